using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Spracheditor.Sound;
using Xunit;

namespace Spracheditor.Tests
{
    /// <summary>
    /// Each job through MainWindow's own menus, buttons and dialogs.
    /// </summary>
    public class MainWindowTests
    {
        readonly string dir = Gui.TempDir();
        readonly string voice;
        static readonly byte[] shortClip = File.ReadAllBytes(Gui.Data("short.ogg"));
        static readonly byte[] longClip = File.ReadAllBytes(Gui.Data("long.ogg"));

        public MainWindowTests()
        {
            voice = Gui.VoiceFile(dir);
        }

        static MainWindow Start(string file)
        {
            MainWindow window = file == null ? new MainWindow() : new MainWindow(file);
            window.Show();
            if (file != null)
                Gui.WaitFor(() => Text(window, "label_type") != "");
            return window;
        }

        static string Text(MainWindow window, string control)
        {
            return ((Control)Gui.Get(window, control)).Text;
        }

        static ListView List(MainWindow window)
        {
            return (ListView)Gui.Get(window, "listView1");
        }

        static void Import(MainWindow window, int clip, string file)
        {
            List(window).Items[clip].Selected = true;
            Gui.Answer(Gui.Choose((FileDialog)Gui.Get(window, "openFileDialog2"), file));
            Gui.Click(window, "importierenToolStripMenuItem");
        }

        [Fact]
        public void OpenListsTheClipsAndShowsTheFile()
        {
            Gui.Run(() =>
            {
                MainWindow window = Start(voice);
                ListView list = List(window);
                Assert.Equal(76, list.Items.Count);
                Assert.Equal("R66_00", list.Items[0].Text);
                Assert.Equal("Willkommen", list.Items[0].SubItems[1].Text);
                Assert.Equal("Rastplatz", list.Items[75].SubItems[1].Text);
                Assert.Equal("voice", Text(window, "label_filename"));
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

        [Fact]
        public void DroppingAMissingFileShowsAMessageAndKeepsTheOpenOne()
        {
            Gui.Run(() =>
            {
                MainWindow window = Start(voice);
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(dir, "none.db") });
                typeof(MainWindow).GetMethod("MainWindow_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(window, new object[] { window, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All) });
                Gui.WaitFor(() => Gui.Messages.Count == 1 && Text(window, "label_type") != "");
                Assert.Equal("Die Datei none.db wurde nicht gefunden.", Gui.Messages[0]);
                Assert.Equal("voice", Text(window, "label_filename"));
                Assert.True(((ToolStripItem)Gui.Get(window, "speichernToolStripMenuItem")).Enabled);
            });
        }

        [Fact]
        public void SelectingAClipShowsItsDetails()
        {
            Gui.Run(() =>
            {
                MainWindow window = Start(voice);
                List(window).Items[3].Selected = true;
                Assert.Equal("R66_03", Text(window, "gradientCaption1"));
                string details = Text(window, "richTextBox1");
                foreach (string line in new[] { "Nummer: 3", "Dauer: 5 s", "Abtastrate: 22050 Hz", "Kanäle: 2", "Segmente: 1", "Encoder: Xiph.Org libVorbis" })
                    Assert.Contains(line, details);
            });
        }

        [Fact]
        public void PlayingTheSelectedClipEndsWithSuccess()
        {
            Gui.Run(() =>
            {
                MainWindow window = Start(voice);
                OggPlayEventArgs result = null;
                ((OggPlayManager)Gui.Get(window, "_oggPlayer")).PlayOggFileResult += (s, e) => result = e;
                List(window).Items[0].Selected = true;
                Gui.Click(window, "wiedergabeToolStripMenuItem");
                Gui.WaitFor(() => result != null);
                Assert.True(result.Success);
                Assert.Equal(0, (int)Gui.Get(window, "_playid"));

                // A short clip ends while a long one plays; the next clip gets an id of its own.
                List<int> ids = new List<int>();
                ((OggPlayManager)Gui.Get(window, "_oggPlayer")).PlayOggFileResult += (s, e) => { lock (ids) ids.Add(e.PlayId); };
                Gui.Click(window, "wiedergabeToolStripMenuItem");
                List(window).Items[3].Selected = true;
                Gui.Click(window, "wiedergabeToolStripMenuItem");
                Gui.WaitFor(() => { lock (ids) return ids.Count == 1; });
                List(window).Items[0].Selected = true;
                Gui.Click(window, "wiedergabeToolStripMenuItem");
                Gui.WaitFor(() => { lock (ids) return ids.Count == 3; });
                Assert.Equal(3, ids.Distinct().Count());
            });
        }

        [Fact]
        public void ExportAndImportAClip()
        {
            Gui.Run(() =>
            {
                MainWindow window = Start(voice);
                List(window).Items[0].Selected = true;
                string exported = Path.Combine(dir, "clip.ogg");
                Gui.Answer(Gui.Choose((FileDialog)Gui.Get(window, "saveFileDialog1"), exported));
                Gui.Click(window, "exportierenToolStripMenuItem");
                Assert.Equal(shortClip, File.ReadAllBytes(exported));

                string size = Text(window, "label_size");
                Import(window, 1, Gui.Data("long.ogg"));
                Assert.Contains("Dauer: 5 s", Text(window, "richTextBox1"));
                Assert.NotEqual(size, Text(window, "label_size"));
                Assert.True((bool)Gui.Get(window, "_changed"));

                string empty = Path.Combine(dir, "empty.ogg");
                File.WriteAllBytes(empty, new byte[0]);
                Import(window, 2, empty);
                Assert.Equal(new[] { "Die Datei ist leer." }, Gui.Messages);
            });
        }

        [Fact]
        public void ExportAllThenImportAllSkipsAMissingClipAndQuitSavesOnYes()
        {
            Gui.Run(() =>
            {
                MainWindow window = Start(voice);
                FolderBrowserDialog folderDialog = (FolderBrowserDialog)Gui.Get(window, "folderBrowserDialog1");
                string folder = Gui.TempDir();
                Gui.Answer(Gui.Folder(folderDialog, folder));
                Gui.Click(window, "allesExportierenToolStripMenuItem");
                Assert.Equal(76, Directory.GetFiles(folder, "*.ogg").Length);
                Assert.Equal(longClip, File.ReadAllBytes(Path.Combine(folder, "R66_03.ogg")));

                File.Delete(Path.Combine(folder, "R66_05.ogg"));
                File.Copy(Gui.Data("long.ogg"), Path.Combine(folder, "R66_00.ogg"), true);
                Gui.Answer(Gui.Folder(folderDialog, folder), Gui.Reply(DialogResult.Ignore));
                Gui.Click(window, "allesImportierenToolStripMenuItem");
                // The file can't be closed under the running import.
                Gui.Click(window, "schließenToolStripMenuItem");
                ToolStripItem importAll = (ToolStripItem)Gui.Get(window, "allesImportierenToolStripMenuItem");
                Gui.WaitFor(() => importAll.Enabled);
                Assert.Equal(new[] { "Die Datei R66_05.ogg wurde nicht gefunden." }, Gui.Messages);
                Assert.Equal(76, List(window).Items.Count);

                Gui.Answer(Gui.Reply(DialogResult.Yes));
                Gui.Click(window, "beendenToolStripMenuItem");
                Assert.True(window.IsDisposed);
                Assert.Contains("Die Sprachdatei wurde geändert.", Gui.Messages[1]);
            });
            Assert.Equal(longClip, new OGGFile(voice).OggStream(0).Bitstream);
        }

        [Fact]
        public void SaveWritesTheFileBackAndSaveAsToAnotherName()
        {
            Gui.Run(() =>
            {
                MainWindow window = Start(voice);
                Import(window, 1, Gui.Data("long.ogg"));
                Gui.Click(window, "speichernToolStripMenuItem");
                Assert.Equal(longClip, new OGGFile(voice).OggStream(1).Bitstream);

                SaveFileDialog saveAs = (SaveFileDialog)Gui.Get(window, "saveFileDialog2");
                string copy = Path.Combine(dir, "copy.db");
                Gui.Answer(Gui.Choose(saveAs, copy));
                Gui.Click(window, "speichernunterToolStripMenuItem");
                Assert.Equal(2, saveAs.FilterIndex);
                Assert.Equal(File.ReadAllBytes(voice), File.ReadAllBytes(copy));
            });
        }

        [Fact]
        public void CloseEmptiesTheWindow()
        {
            Gui.Run(() =>
            {
                MainWindow window = Start(voice);
                Gui.Click(window, "schließenToolStripMenuItem");
                Assert.Empty(List(window).Items);
                Assert.Equal("", Text(window, "label_filename"));
                Assert.Null(Gui.Get(window, "_loadable"));
                Assert.False(((ToolStripItem)Gui.Get(window, "speichernToolStripMenuItem")).Enabled);
            });
        }

        [Fact]
        public void AboutShowsOneWindowAtATime()
        {
            Gui.Run(() =>
            {
                MainWindow window = Start(null);
                Gui.Click(window, "hilfeToolStripButton");
                Form about = (Form)Gui.Get(window, "_af");
                Assert.True(about.Visible);
                Assert.Contains("Spracheditor", ((Control)Gui.Get(about, "label1")).Text);
                Gui.Click(window, "infoToolStripMenuItem");
                Assert.Same(about, Gui.Get(window, "_af"));
                about.Close();
                Gui.Click(window, "infoToolStripMenuItem");
                Assert.NotSame(about, Gui.Get(window, "_af"));
            });
        }

        [Fact]
        public void UploadWithNoFileOpenWarns()
        {
            Gui.Run(() =>
            {
                Gui.Click(Start(null), "sprachdateiHochladenToolStripMenuItem");
                Assert.Equal(new[] { "Es ist keine Sprachdatei geöffnet." }, Gui.Messages);
            });
        }

        [Fact]
        public void UploadMailsTheVoiceFileWithItsDescription()
        {
            // The test configuration points the mail settings at this server.
            ProcessStartInfo start = new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:2525");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process server = Process.Start(start))
            {
                System.Text.StringBuilder mail = new System.Text.StringBuilder();
                server.OutputDataReceived += (s, e) => { lock (mail) mail.AppendLine(e.Data); };
                server.BeginOutputReadLine();
                try
                {
                    Gui.WaitFor(() =>
                    {
                        try { new TcpClient("127.0.0.1", 2525).Close(); return true; }
                        catch (SocketException) { return false; }
                    });
                    Gui.Run(() =>
                    {
                        MainWindow window = Start(voice);
                        Gui.Answer(form =>
                        {
                            ((Control)Gui.Get(form, "richTextBox1")).Text = "Meine Stimme";
                            ((Button)Gui.Get(form, "button1")).PerformClick();
                        });
                        Gui.Click(window, "sprachdateiHochladenToolStripMenuItem");
                        Gui.WaitFor(() => Gui.Messages.Count == 2);
                        Assert.Equal(new[] { "Die Sprachdatei wird hochgeladen.", "Die Sprachdatei wurde hochgeladen." }, Gui.Messages);
                    });
                    Gui.WaitFor(() => { lock (mail) return mail.ToString().Contains("END MESSAGE"); });
                }
                finally
                {
                    server.Kill();
                    server.WaitForExit();
                }
                string text;
                lock (mail) text = mail.ToString();
                Assert.Contains("Meine Stimme", text);
                Match attachment = Regex.Match(text, @"content-transfer-encoding: base64\r?\n(?:.+\r?\n)*\r?\n((?:[A-Za-z0-9+/=]+\r?\n)+)", RegexOptions.IgnoreCase);
                Assert.Equal(File.ReadAllBytes(voice), Convert.FromBase64String(attachment.Groups[1].Value));
            }
        }

        [Fact]
        public void UploadReportsAFailedSendAndEndsACancelledOne()
        {
            Gui.Run(() =>
            {
                MainWindow window = Start(voice);
                ToolStripItem upload = (ToolStripItem)Gui.Get(window, "sprachdateiHochladenToolStripMenuItem");
                Action<Form> confirm = form => ((Button)Gui.Get(form, "button1")).PerformClick();
                Gui.Answer(confirm);
                upload.PerformClick();
                Gui.WaitFor(() => Gui.Messages.Count == 2);
                Assert.StartsWith("Fehler beim Hochladen: ", Gui.Messages[1]);
                Assert.True(upload.Enabled);

                // A server that answers each command after a pause, so the send is still running.
                TcpListener slow = new TcpListener(IPAddress.Loopback, 2525);
                slow.Start();
                new Thread(() =>
                {
                    using (TcpClient client = slow.AcceptTcpClient())
                    using (StreamReader reader = new StreamReader(client.GetStream()))
                    using (StreamWriter writer = new StreamWriter(client.GetStream()))
                    {
                        writer.AutoFlush = true;
                        writer.Write("220 slow\r\n");
                        while (reader.ReadLine() != null)
                        {
                            Thread.Sleep(200);
                            writer.Write("250 ok\r\n");
                        }
                    }
                }) { IsBackground = true }.Start();
                Gui.Messages.Clear();
                Gui.Answer(confirm);
                upload.PerformClick();
                Gui.Click(window, "hochladenAbbrechenToolStripMenuItem");
                Gui.WaitFor(() => Gui.Messages.Count == 2);
                slow.Stop();
                Assert.Equal("Das Hochladen wurde abgebrochen.", Gui.Messages[1]);
                Assert.True(upload.Enabled);
            });
        }
    }
}
