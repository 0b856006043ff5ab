using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Spracheditor.Tests
{
    public class MainWindowTests
    {
        static MainWindow Start(string file)
        {
            MainWindow window = file == null ? new MainWindow() : new MainWindow(file);
            window.Show();
            if (file != null)
                Gui.WaitFor(() => ((Label)Gui.Get(window, "label_type")).Text != "");
            return window;
        }

        static string Text(MainWindow window, string control)
        {
            return ((Control)Gui.Get(window, control)).Text;
        }

        [Fact]
        public void OpenListsTheClipsAndShowsTheFile()
        {
            string dir = Gui.TempDir();
            string voice = Gui.VoiceFile(dir);
            Gui.Run(() =>
            {
                MainWindow window = Start(voice);
                ListView list = (ListView)Gui.Get(window, "listView1");
                Assert.Equal(76, list.Items.Count);
                Assert.Equal("R66_00", list.Items[0].Text);
                Assert.Equal("Willkommen", list.Items[0].SubItems[1].Text);
                Assert.Equal("Rastplatz", list.Items[75].SubItems[1].Text);
                Assert.Equal("voice", Text(window, "label_filename"));
                Assert.Equal("S60 RS-6", Text(window, "label_type"));
                Assert.StartsWith("Gesamt: ", Text(window, "label_size"));

                string other = Path.Combine(dir, "other.db");
                File.Copy(voice, other);
                Gui.Answer(Gui.Choose((FileDialog)Gui.Get(window, "openFileDialog1"), other));
                Gui.Click(window, "öffnenToolStripMenuItem");
                Gui.WaitFor(() => Text(window, "label_filename") == "other");
                Assert.Equal(76, list.Items.Count);
                Assert.Empty(Gui.Messages);
            });
        }
    }
}
