using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Spracheditor.Tests
{
    /// <summary>
    /// Drives the program as a user does: a test body runs on a UI thread of its own, and a
    /// timer there answers each modal dialog with the next queued answer (Cancel when none is
    /// left), keeping the text of every message box in Messages.
    /// </summary>
    static class Gui
    {
        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        public static readonly List<string> Messages = new List<string>();

        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Writes a voice file of 76 clips laid out as OGGFile.Save does; clip 3 is the long one.
        /// </summary>
        public static string VoiceFile(string dir)
        {
            byte[] shortClip = File.ReadAllBytes(Data("short.ogg")), longClip = File.ReadAllBytes(Data("long.ogg"));
            string path = Path.Combine(dir, "voice.db");
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
                for (int i = 0; i < 76; i++)
                {
                    byte[] clip = i == 3 ? longClip : shortClip;
                    w.Write(Encoding.ASCII.GetBytes("R66_" + i.ToString("00")));
                    w.Write((byte)0);
                    w.Write((int)w.BaseStream.Position + 8);
                    w.Write(clip.Length);
                    w.Write(clip);
                }
            return path;
        }

        /// <summary>
        /// One UI thread serves every test, since Mono's Windows Forms marshals to the first.
        /// </summary>
        static readonly BlockingCollection<Action> jobs = new BlockingCollection<Action>();

        static Gui()
        {
            Thread thread = new Thread(() =>
            {
                HashSet<Form> answered = new HashSet<Form>();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                        if (form.Modal && form.Visible && answered.Add(form))
                        {
                            // A dialog shows the same form each time it opens.
                            form.VisibleChanged += (o, a) => answered.Remove(form);
                            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            if (text != null)
                                Messages.Add((string)text.GetValue(form));
                            if (answers.Count > 0)
                                answers.Dequeue()(form);
                            else
                                form.DialogResult = DialogResult.Cancel;
                        }
                };
                timer.Start();
                foreach (Action job in jobs.GetConsumingEnumerable())
                    job();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                jobs.Add(() =>
                {
                    answers.Clear();
                    Messages.Clear();
                    try
                    {
                        body();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                        form.Dispose();
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
                throw new TargetInvocationException(error);
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms)
                yield return form;
        }

        public static void Answer(params Action<Form>[] next)
        {
            foreach (Action<Form> answer in next)
                answers.Enqueue(answer);
        }

        public static Action<Form> Reply(DialogResult result)
        {
            // The form may belong to a worker thread, as the Importer's message boxes do.
            return form => form.BeginInvoke((Action)(() => form.DialogResult = result));
        }

        /// <summary>
        /// Types path into a file dialog and presses its Open or Save button.
        /// </summary>
        public static Action<Form> Choose(FileDialog dialog, string path)
        {
            return form =>
            {
                ((ComboBox)Get(dialog, "fileNameComboBox")).Text = path;
                ((Button)Get(dialog, "openSaveButton")).PerformClick();
            };
        }

        public static Action<Form> Folder(FolderBrowserDialog dialog, string path)
        {
            return form =>
            {
                dialog.SelectedPath = path;
                ((Button)Get(dialog, "okButton")).PerformClick();
            };
        }

        /// <summary>
        /// Pumps the UI thread's messages until done holds, for at most 30 seconds.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > 30)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static object Get(object owner, string field)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (info != null)
                    return info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        public static void Click(object owner, string item)
        {
            ((ToolStripItem)Get(owner, item)).PerformClick();
        }
    }
}
