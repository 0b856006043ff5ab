/*
 * Loads a file of Ogg streams on the Loader worker, lists one entry per stream, shows each
 * stream's properties, plays it, and exports or replaces single streams or all of them as .ogg
 * files named by stream identifier. _loadable holds the loaded OGGFile. _selected holds the list
 * item whose Index is used as the stream index, which works because items are added in stream
 * order. Loading and import-all run on BackgroundWorkers: before starting one, the handlers
 * disable the entries that would restart it or replace _loadable, and the RunWorkerCompleted
 * handlers enable them again. _playid counts playbacks so they can be stopped, _changed drives the
 * save prompt on closing, and _client with _sendingMail track one asynchronous mail upload at a
 * time.
 */
namespace Spracheditor
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using Spracheditor.Sound;
    using System.IO;
    using Spracheditor.Properties;
    using Spracheditor.Exceptions;
    using System.Net.Mail;
    using System.Net;

    /// <summary>
    /// MainWindow derives from Form
    /// </summary>
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Create the Window
        /// </summary>
        public MainWindow()
        {
            // InitializeComponent has to run first, because it creates the controls and the Loader
            // and Importer workers that every other member uses.
            this.InitializeComponent();
            // A single player instance serves every playback started from this window; it is built
            // with this form and a 16-bit sample size.
            this._oggPlayer = new OggPlayManager(this, true, OggPlayManager.SampleSize.SixteenBits);
            // Each playback that ends raises PlayOggFileResult, which onPlayingComplete handles to
            // report a failure and count the play id down.
            this._oggPlayer.PlayOggFileResult += new EventHandler<OggPlayEventArgs>(this.onPlayingComplete);
        }

        /// <summary>
        /// Create the Window and open a file, given in fileName
        /// </summary>
        /// <param name="file">File to open</param>
        public MainWindow(string file)
            : this()
        {
            // Chaining to the parameterless constructor makes sure the controls, workers and
            // player exist before openFile starts. The load itself finishes later on the Loader
            // worker, so the window appears before the file is listed.
            this.openFile(file);
        }

        /// <summary>
        /// Loaded voice file
        /// </summary>
        private OGGFile _loadable;

        /// <summary>
        /// selected Item
        /// </summary>
        private ListViewItem _selected;

        /// <summary>
        /// Volume
        /// </summary>
        private int _volume = 0;

        /// <summary>
        /// about
        /// </summary>
        private AboutForm _af;

        /// <summary>
        /// Play Counter
        /// </summary>
        private int _playid = 0;

        /// <summary>
        /// Player
        /// </summary>
        private OggPlayManager _oggPlayer;

        /// <summary>
        /// SMTP Client
        /// </summary>
        private SmtpClient _client;

        /// <summary>
        /// Is Mail being sent
        /// </summary>
        private bool _sendingMail = false;

        /// <summary>
        /// File changed true/false
        /// </summary>
        private bool _changed = false;

        /// <summary>
        /// Display OpenFileDialog
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void showOpenFileDialog(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the current file and the UI untouched.
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.openFile(this.openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// opens a file asynchronously
        /// </summary>
        /// <param name="file">filename</param>
        private void openFile(string file)
        {
            // Every entry that reads or replaces _loadable, including open, is disabled while
            // Loader runs. Loader_RunWorkerCompleted always enables open again, and enables the
            // rest only if a file is loaded afterwards.
            this.öffnenToolStripMenuItem.Enabled = false;
            this.öffnenToolStripButton.Enabled = false;
            this.speichernToolStripButton.Enabled = false;
            this.speichernToolStripMenuItem.Enabled = false;
            this.speichernunterToolStripMenuItem.Enabled = false;
            this.allesExportierenToolStripMenuItem.Enabled = false;
            this.allesImportierenToolStripMenuItem.Enabled = false;
            this.exportierenToolStripMenuItem.Enabled = false;
            this.importierenToolStripMenuItem.Enabled = false;
            this.schließenToolStripMenuItem.Enabled = false;
            this.wiedergabeToolStripMenuItem.Enabled = false;
            this.toolStripButton1.Enabled = false;
            this.toolStripImport.Enabled = false;
            this.toolStripExport.Enabled = false;

            // The status bar progress bar shows Loader's reported percentage until the worker
            // completes.
            this.loadingProgressbar.Visible = true;
            // The path goes in as the worker argument, and Loader_DoWork builds the OGGFile from
            // it on a background thread.
            Loader.RunWorkerAsync(file);
        }

        /// <summary>
        /// Display About Form
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void about(object sender, EventArgs e)
        {
            // A closed About window is disposed, so a new one is created in that case; an open one
            // is only brought to the front, so at most one exists.
            if (this._af == null || this._af.IsDisposed)
            {
                this._af = new AboutForm();
                this._af.Show();
            }
            else
            {
                this._af.Focus();
            }
        }

        /// <summary>
        /// Display Save File Dialog
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void showSaveFileDialog(object sender, EventArgs e)
        {
            if (this._loadable != null)
            {
                // The dialog is prefilled with the loaded file's own name.
                this.saveFileDialog2.FileName = this._loadable.Filename();
                // This is an exact type comparison, so only OGGFile itself gets filter 2 and any
                // subclass gets filter 1; FilterIndex counts from 1.
                if (this._loadable.GetType() == typeof(OGGFile))
                {
                    this.saveFileDialog2.FilterIndex = 2;
                }
                else
                {
                    this.saveFileDialog2.FilterIndex = 1;
                }
                if (this.saveFileDialog2.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Any failure here, such as an unwritable target, is shown as a message,
                        // and the loaded data stays in memory as it was.
                        this._loadable.Save(this.saveFileDialog2.FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Quit application
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void quit(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Export selected File
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void showExportDialog(object sender, EventArgs e)
        {
            try
            {
                // Without a selected item nothing happens and no dialog opens.
                if (this._selected != null)
                {
                    // The item's index is the stream index, because Loader_RunWorkerCompleted adds
                    // one item per stream in stream order.
                    int loc = this._selected.Index;
                    // The proposed name is the stream identifier plus .ogg, the same naming that
                    // showExportAllDialog writes and Importer_DoWork reads back.
                    this.saveFileDialog1.FileName = this._loadable.OggStreamIdentifier(loc) + ".ogg";
                    if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Only this one stream's data is written, as a standalone file.
                        this._loadable.OggStream(loc).Save(this.saveFileDialog1.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Node changed
        /// </summary>
        /// <param name="item">Listviewitem.Item</param>
        private void nodeChanged(ListViewItem item)
        {
            try
            {
                // This runs both on selection changes and after an import, so the caption and the
                // detail text are rebuilt from the stream's current data.
                this._selected = item;
                this.gradientCaption1.Text = item.Text;
                AOggStream s = this._loadable.OggStream(this._selected.Index);
                // For an empty stream, the play and export context entries and the detail text
                // keep whatever state the previous selection left.
                if (!s.isEmpty())
                {
                    nodeWiedergabe.Enabled = true;
                    nodeExport.Enabled = true;
                    StringBuilder sb = new StringBuilder();
                    // Each line is a resource label plus a value; the leading newlines and tabs
                    // only space the text inside the read-only box.
                    sb.AppendLine(string.Format("\n\t" + Resources.Number + ": {0}", this._selected.Index));
                    // SizeManager.FormatSize turns the byte counts for length and offset into
                    // readable sizes.
                    sb.AppendLine(string.Format("\t" + Resources.Size + ": {0}", SizeManager.FormatSize(s.Length)));
                    sb.AppendLine(string.Format("\t" + Resources.Offset + ": {0}", SizeManager.FormatSize(s.Offset)));
                    sb.AppendLine(string.Format("\t" + Resources.Duration + ": {0} s", s.Duration));
                    sb.AppendLine(string.Format("\n\t" + Resources.Samplingrate + ": {0} Hz", s.SamplingRate));
                    sb.AppendLine(string.Format("\t" + Resources.Channels + ": {0}", s.Channels));
                    // The bitrate is divided by 1024 and formatted with N, so 131072 is shown as
                    // 128.00 kbps in a culture with two decimal digits.
                    sb.AppendLine(string.Format("\t" + Resources.Bitrate + ": {0:N} kbps", (s.Bitrate / 1024.0f)));
                    sb.AppendLine(string.Format("\t" + Resources.Serial + ": {0}", s.Serial));
                    sb.AppendLine(string.Format("\t" + Resources.Segments + ": {0}", s.Streams));
                    sb.AppendLine(string.Format("\t" + Resources.Vendor + ": {0}", s.Vendor));
                    this.richTextBox1.Text = sb.ToString();

                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the stream's data appears as a message box; _selected
                // has already been changed by then.
                MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Play selected Stream
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void play(object sender, EventArgs e)
        {
            try
            {
                // With no selection, play does nothing.
                if (this._selected != null)
                {
                    // Each call gets its own id. The bitstream is wrapped in a MemoryStream, so
                    // playback reads from memory and not from disk.
                    this._oggPlayer.PlayOggFile(new MemoryStream(this._loadable.OggStream(this._selected.Index).Bitstream), ++this._playid, this._volume, 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stop playing
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void stop(object sender, EventArgs e)
        {
            // Stops every id from the current counter down to 1 and leaves _playid at 0. With a
            // counter of 3, it stops ids 3, 2 and 1.
            while (this._playid > 0)
            {
                this._oggPlayer.StopOggFile(this._playid--);
            }
        }

        /// <summary>
        /// Fired when playing has finished
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void onPlayingComplete(object sender, OggPlayEventArgs e)
        {
            if (!e.Success)
            {
                // A failed playback shows the player's reason in a plain message box.
                MessageBox.Show(e.ReasonForFailure);
            }
            // Only the newest playback lowers the counter that play raised, so it stays at or
            // above every id still playing; a stopped one was already counted off by stop.
            if (e.PlayId == this._playid && !e.StopRequest)
                this._playid--;
        }

        /// <summary>
        /// Showing Dialog for saving Bitstream
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void showExportAllDialog(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written when no file is loaded or the folder dialog is cancelled.
                if (this._loadable != null && this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The first stream that fails to save ends the loop through the catch, so
                    // streams before it are already written and those after it are not.
                    for (int i = 0; i < this._loadable.Count(); i++)
                    {
                        // The file name is the chosen folder, a backslash, the stream identifier
                        // and .ogg; Importer_DoWork looks for exactly this name.
                        this._loadable.OggStream(i).Save(this.folderBrowserDialog1.SelectedPath + @"\" + this._loadable.OggStreamIdentifier(i) + ".ogg");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Showing Dialog for importing all Streams
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void showImportAllDialog(object sender, EventArgs e)
        {
            // Cancelling the folder dialog starts nothing.
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Both import-all entries are disabled so Importer is not started while it is
                // busy, and open and close so _loadable is not replaced under it.
                // Importer_RunWorkerCompleted enables them again.
                this.allesImportierenToolStripMenuItem.Enabled = false;
                this.allesImportierenToolStripMenuItem1.Enabled = false;
                this.öffnenToolStripMenuItem.Enabled = false;
                this.öffnenToolStripButton.Enabled = false;
                this.schließenToolStripMenuItem.Enabled = false;
                this.loadingProgressbar.Visible = true;
                // The folder path is the worker argument; Importer_DoWork looks there for one
                // identifier-named .ogg file per stream.
                Importer.RunWorkerAsync(this.folderBrowserDialog1.SelectedPath);
            }
        }

        /// <summary>
        /// Showing Dialog for importing Bitstream
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void showImportDialog(object sender, EventArgs e)
        {
            if (this.openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The whole file is read into one buffer sized to its length, and that buffer
                    // becomes the selected stream's new bitstream.
                    using (FileStream fs = new FileStream(this.openFileDialog2.FileName, FileMode.Open, FileAccess.Read))
                    {
                        byte[] buffer = new byte[fs.Length];
                        BinaryReader br = new BinaryReader(fs);
                        // An empty file is rejected with an InvalidDataException that the catch
                        // below shows, so the stream keeps its old data.
                        if (fs.Length > 0)
                        {
                            // The length is cast to int, so the read assumes the file is smaller
                            // than int.MaxValue bytes.
                            br.Read(buffer, 0, (int)fs.Length);
                            br.Close();
                            // This expects an item to be selected, because the stream index comes
                            // from _selected.
                            this._loadable.OggStream(this._selected.Index).Bitstream = buffer;
                            // Replacing a stream changes the overall size, so the label and the
                            // bar are refreshed from _loadable.Length(). The bar's Maximum, set in
                            // the designer, bounds the value it accepts.
                            this.label_size.Text = Resources.Overall + ": " + SizeManager.FormatSize(this._loadable.Length()) + " / 4,6 MB";
                            this.progressBar1.Value = this._loadable.Length();
                            this.progressBar1.Visible = true;
                        }
                        else
                        {
                            throw ExceptionFactory.InvalidDataException(Resources.EmptyFile);
                        }
                        // Rebuilds the detail text so it shows the new stream's properties.
                        this.nodeChanged(this._selected);
                    }
                    // This line is only reached when no exception occurred, so a failed import
                    // does not mark the file as changed and does not cause a save prompt in
                    // onClosing.
                    this._changed = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Save File
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void save(object sender, EventArgs e)
        {
            try
            {
                if (this._loadable != null)
                {
                    // Writes back to the OGGFile's own full path, overwriting that file; with no
                    // file loaded, save does nothing.
                    this._loadable.Save(this._loadable.Fullpath());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Close File
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameter</param>
        private void close(object sender, EventArgs e)
        {
            // Mirrors the disabling in openFile, except that open stays enabled so another file
            // can be loaded.
            this.speichernToolStripButton.Enabled = false;
            this.speichernToolStripMenuItem.Enabled = false;
            this.speichernunterToolStripMenuItem.Enabled = false;
            this.allesExportierenToolStripMenuItem.Enabled = false;
            this.allesImportierenToolStripMenuItem.Enabled = false;
            this.exportierenToolStripMenuItem.Enabled = false;
            this.importierenToolStripMenuItem.Enabled = false;
            this.schließenToolStripMenuItem.Enabled = false;
            this.wiedergabeToolStripMenuItem.Enabled = false;
            this.toolStripButton1.Enabled = false;
            this.toolStripImport.Enabled = false;
            this.toolStripExport.Enabled = false;
            this.listView1.Items.Clear();
            this.richTextBox1.Clear();
            this.gradientCaption1.Text = string.Empty;
            this.label_filename.Text = string.Empty;
            this.label_size.Text = string.Empty;
            this.label_type.Text = string.Empty;
            this.progressBar1.Visible = false;
            // Dropping the reference makes the null checks in save, showSaveFileDialog,
            // showExportAllDialog and sendFile skip their work.
            this._loadable = null;
        }

        /// <summary>
        /// Async File reading
        /// </summary>
        /// <param name="sender">BackgroundWorker</param>
        /// <param name="e">Parameter</param>
        private void Loader_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            try
            {
                // This runs on the worker thread. OGGFile receives the worker so it can report
                // progress, which arrives in Loader_ProgressChanged.
                e.Result = new OGGFile((string)e.Argument, worker);
            }
            catch (Exception ex)
            {
                // The exception is stored as the result instead of being rethrown, so
                // Loader_RunWorkerCompleted tells success from failure by the result's type.
                e.Result = ex;
            }
        }

        /// <summary>
        /// After File reading
        /// </summary>
        /// <param name="sender">BackgroundWorker</param>
        /// <param name="e">Parameter</param>
        private void Loader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs on the UI thread, and open is re-enabled whatever the outcome.
            this.loadingProgressbar.Visible = false;
            this.statusLabel.Text = Resources.Ready;
            this.öffnenToolStripButton.Enabled = true;
            this.öffnenToolStripMenuItem.Enabled = true;
            // e.Result is never null here, because Loader_DoWork always stores either an OGGFile
            // or the caught exception.
            if (e.Result.GetType() == typeof(OGGFile))
            {
                this._loadable = (OGGFile)e.Result;
                this.label_filename.Text = Path.GetFileNameWithoutExtension(this._loadable.Filename());
                this.listView1.Items.Clear();
                // A group is added on each successful load, and all items go into the first group
                // in the collection.
                this.listView1.Groups.Add(new System.Windows.Forms.ListViewGroup("Ogg Vorbis"));
                for (int i = 0; i < this._loadable.Count(); i++)
                {
                    // The item text is the stream identifier and its sub-item is the description;
                    // the item index equals the stream index, which the other handlers rely on.
                    this.listView1.Items.Add(new System.Windows.Forms.ListViewItem(new string[] { this._loadable.OggStreamIdentifier(i), this._loadable.OggStreamDescription(i) }, this.listView1.Groups[0]));
                    this.listView1.ContextMenuStrip = this.contextMenuStrip2;
                }
                this.label_type.Text = this._loadable.Identifier();
                this.label_size.Text = Resources.Overall + ": " + SizeManager.FormatSize(this._loadable.Length()) + " / 4,6 MB";
                this.progressBar1.Value = this._loadable.Length();
                this.progressBar1.Visible = true;
            }
            else
            {
                // On failure, the previously loaded _loadable, if there was one, is kept and stays
                // usable.
                MessageBox.Show(((Exception)e.Result).Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // After a failed load, these entries come back if an earlier file is still loaded, and
            // stay disabled if none is.
            if (this._loadable != null)
            {
                this.speichernToolStripButton.Enabled = true;
                this.speichernToolStripMenuItem.Enabled = true;
                this.exportierenToolStripMenuItem.Enabled = true;
                this.importierenToolStripMenuItem.Enabled = true;
                this.speichernunterToolStripMenuItem.Enabled = true;
                this.allesExportierenToolStripMenuItem.Enabled = true;
                this.allesImportierenToolStripMenuItem.Enabled = true;
                this.schließenToolStripMenuItem.Enabled = true;
                this.wiedergabeToolStripMenuItem.Enabled = true;
                this.toolStripButton1.Enabled = true;
                this.toolStripImport.Enabled = true;
                this.toolStripExport.Enabled = true;
            }
        }

        /// <summary>
        /// When the ProgressChanged in the load worker should change
        /// </summary>
        /// <param name="sender">BackgroundWorker</param>
        /// <param name="e">Parameter</param>
        private void Loader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The percentage OGGFile reports is passed straight to the status bar progress bar.
            this.loadingProgressbar.Value = e.ProgressPercentage;
            // UserState is cast to string, so OGGFile has to report either a string or null as its
            // state.
            this.statusLabel.Text = (string)e.UserState;
        }

        /// <summary>
        /// visit the developer's Webpage
        /// </summary>
        /// <param name="sender">MenuItem</param>
        /// <param name="e">Parameter</param>
        private void visitWebsite(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.voice-editor.example");
        }

        /// <summary>
        /// Send File to developer
        /// </summary>
        /// <param name="sender">MenuItem</param>
        /// <param name="e">Parameter</param>
        private void sendFile(object sender, EventArgs e)
        {
            try
            {
                // A send only starts when a file is loaded and no other send is running.
                if (this._loadable != null && !this._sendingMail)
                {
                    SendFile SF = new SendFile();
                    // The SendFile dialog supplies the description that becomes the mail body.
                    if (SF.ShowDialog() == DialogResult.OK)
                    {
                        MailMessage mail = new MailMessage("voicefiles@mail.example", "voicefiles@mail.example", "Route 66 Sprachdatei", SF.Description);

                        // The current, possibly edited contents are saved to a new temporary file
                        // and attached, so the user's own file is not touched.
                        string file = Path.GetTempFileName();
                        this._loadable.Save(file);
                        Attachment attachment = new Attachment(file, "application/octet-stream");
                        mail.Attachments.Add(attachment);

                        // Host and port come from the program's configuration (system.net/mailSettings).
                        this._client = new SmtpClient();
                        this._client.Credentials = new NetworkCredential("voicefiles@mail.example", "<SMTP_PASSWORD>");
                        // Disposing the mail first closes the attachment, so sendFileCompleted can
                        // delete the temporary file.
                        this._client.SendCompleted += delegate { mail.Dispose(); };
                        this._client.SendCompleted += new SendCompletedEventHandler(sendFileCompleted);
                        // The temporary path is the user token; it comes back as e.UserState in
                        // sendFileCompleted, which deletes the file.
                        this._client.SendAsync(mail, file);
                        this._sendingMail = true;
                        // Switched before the message box: the send can complete inside its message
                        // loop and switch them back.
                        this.sprachdateiHochladenToolStripMenuItem.Enabled = false;
                        this.hochladenAbbrechenToolStripMenuItem.Enabled = true;
                        MessageBox.Show(Resources.Sending, Resources.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (this._sendingMail)
                {
                    MessageBox.Show(Resources.AlreadySending, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(Resources.NoFile, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
                // Any exception in this block, including a failed save of the temporary file, is
                // reported with the no-connection text.
                MessageBox.Show(Resources.NoConnection, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// After the file has been sent
        /// </summary>
        /// <param name="sender">SmtpClient</param>
        /// <param name="e">Parameter</param>
        private void sendFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The flag is cleared first, so a new upload can start even while one of the message
            // boxes below is still open.
            this._sendingMail = false;
            // Deletion errors are ignored, for example when the file is still in use or already
            // gone.
            try { File.Delete((string)e.UserState); }
            catch { }
            // After SendFileCancel, the sender no longer equals _client, so the send is reported
            // as cancelled even when the client itself reports success.
            if (e.Cancelled || sender != this._client)
            {
                MessageBox.Show(Resources.SendCanceled, Resources.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (e.Error != null)
            {
                // The full exception text is appended, not just its message.
                MessageBox.Show(Resources.SendError + e.Error.ToString(), Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(Resources.FileSent, Resources.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.sprachdateiHochladenToolStripMenuItem.Enabled = true;
            this.hochladenAbbrechenToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Cancel file sending
        /// </summary>
        /// <param name="sender">MenuItem</param>
        /// <param name="e">Parameter</param>
        private void SendFileCancel(object sender, EventArgs e)
        {
            // The assignment sets _sendingMail to whether a client exists, and the branch runs
            // only in that case; sendFileCompleted clears the flag once the cancelled send
            // completes.
            if (this._sendingMail = this._client != null)
            {
                this._client.SendAsyncCancel();
                // Mono's SmtpClient reports a cancelled send as a completed one; letting go of
                // the client marks it as cancelled for sendFileCompleted.
                this._client = null;
            }
        }

        /// <summary>
        /// Form Closing
        /// </summary>
        /// <param name="sender">Form</param>
        /// <param name="e">Parameter</param>
        private void onClosing(object sender, FormClosingEventArgs e)
        {
            // Without unsaved changes, the window closes with no prompt.
            if (this._changed == true)
            {
                DialogResult result = MessageBox.Show(Resources.FileChanged, Resources.Save, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    // Cancel keeps the window open and leaves the changes in memory.
                    e.Cancel = true;
                }
                else
                {
                    if (result == DialogResult.Yes)
                    {
                        // Yes saves to the file's own path through the same handler as the save
                        // button before the window goes away; No discards the changes.
                        this.save(sender, null);
                    }
                    base.Dispose();
                }
            }
        }

        /// <summary>
        /// Form Drag and drop event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Parameter</param>
        private void MainWindow_DragDrop(object sender, DragEventArgs e)
        {
            // The data holds the dropped paths; a single path is opened through openFile, while
            // more than one only shows a message.
            string[] s = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (s.Length <= 1)
            {
                if (s[0] != null)
                {
                    this.openFile(s[0]);
                }
            }
            else
            {
                MessageBox.Show(Resources.DragDropTooMany, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Form Drag and drop event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Parameter</param>
        private void MainWindow_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get an allowed effect; any other data leaves the effect at None, so
            // DragDrop is not raised for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// When listview selection has changed
        /// </summary>
        /// <param name="sender">ListView</param>
        /// <param name="e">Parameter</param>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // ItemSelectionChanged also fires for the item being deselected, and this handler does
            // not check e.IsSelected, so that item also becomes _selected and is shown.
            this._selected = e.Item;
            this.nodeChanged(this._selected);
        }

        /// <summary>
        /// Play selected item
        /// </summary>
        /// <param name="sender">ListView</param>
        /// <param name="e">Parameter</param>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // play works on _selected, which the selection handler has already set, not on
            // SelectedItems.
            if (this.listView1.SelectedItems != null)
                this.play(sender, e);
        }

        /// <summary>
        /// Async Stream importing
        /// </summary>
        /// <param name="sender">BackgroundWorker</param>
        /// <param name="e">Parameter</param>
        private void Importer_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // This runs on the worker thread and reads and writes _loadable directly, while the
            // import-all, open and close items are disabled.
            if (this._loadable != null)
            {
                // Walks every stream in index order and reports progress before each one.
                for (int i = 0; i < this._loadable.Count(); i++)
                {
                    // The percentage is the share of streams already handled: for the fourth of 12
                    // streams, i is 3, so it reports 25, and the last stream reports less than
                    // 100.
                    worker.ReportProgress((int)(((float)i / (float)this._loadable.Count()) * 100.0f), this._loadable.OggStreamIdentifier(i));
                    try
                    {
                        try
                        {
                            // The expected file is the stream identifier plus .ogg in the chosen
                            // folder, which is the name showExportAllDialog writes.
                            using (FileStream fs = new FileStream((string)e.Argument + @"\" + this._loadable.OggStreamIdentifier(i) + ".ogg", FileMode.Open, FileAccess.Read))
                            {
                                byte[] buffer = new byte[fs.Length];
                                BinaryReader br = new BinaryReader(fs);
                                if (fs.Length > 0)
                                {
                                    br.Read(buffer, 0, (int)fs.Length);
                                    br.Close();
                                    // The stream's bitstream is replaced directly from this worker
                                    // thread.
                                    this._loadable.OggStream(i).Bitstream = buffer;
                                }
                                else
                                {
                                    throw ExceptionFactory.InvalidDataException(Resources.EmptyFile);
                                }
                            }
                            // Set for each stream imported, so a single successful file is enough
                            // for onClosing to ask about saving.
                            this._changed = true;
                        }
                        catch (FileNotFoundException)
                        {
                            // A missing file is rethrown with a message that names the expected
                            // file, and the outer catch shows it.
                            throw ExceptionFactory.FileNotFoundException(string.Format(Resources.FileNotFound, this._loadable.OggStreamIdentifier(i) + ".ogg"));
                        }
                    }
                    catch (Exception ex)
                    {
                        // For each failing stream the user chooses: Abort ends the import, Retry
                        // reads the same stream again, and Ignore goes on to the next one.
                        DialogResult dr = MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
                        if (dr == DialogResult.Abort)
                        {
                            break;
                        }
                        else if (dr == DialogResult.Retry)
                        {
                            // The decrement cancels the loop's increment, so the same index is
                            // read again.
                            i--;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress; the status line shows the reading text
        /// plus the identifier of the stream being read.
        /// </summary>
        private void Importer_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.loadingProgressbar.Value = e.ProgressPercentage;
            this.statusLabel.Text = Resources.ReadingStreams + " " + (string)e.UserState;
        }

        /// <summary>
        /// Runs after the import ends, whether by finishing or by Abort. It refreshes the total
        /// size, which imported streams change, and re-enables what showImportAllDialog disabled.
        /// </summary>
        private void Importer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.label_size.Text = Resources.Overall + ": " + SizeManager.FormatSize(this._loadable.Length()) + " / 4,6 MB";
            this.progressBar1.Value = this._loadable.Length();
            this.progressBar1.Visible = true;
            this.allesImportierenToolStripMenuItem.Enabled = true;
            this.allesImportierenToolStripMenuItem1.Enabled = true;
            this.öffnenToolStripMenuItem.Enabled = true;
            this.öffnenToolStripButton.Enabled = true;
            this.schließenToolStripMenuItem.Enabled = true;
            this.loadingProgressbar.Visible = false;
            this.statusLabel.Text = Resources.Ready;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the two context menus created with it in InitializeComponent, so
            // disposing it disposes them too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
