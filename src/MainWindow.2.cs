using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using Spracheditor.Exceptions;
using Spracheditor.Sound;
using Spracheditor.Sound.LogicalBitstream;
using Spracheditor.Properties;

namespace Spracheditor
{
	/// <summary>
	/// Main editor window. Holds at most one loaded voice file in _loadable, shows its clips in
	/// listView1 and routes play, export, import, save and mail actions to that file.
	/// </summary>
	public class MainWindow : System.Windows.Forms.Form
	{
        private Loadable            _loadable;
        private OggPlayManager      _oggPlayer;
        /// <summary>
        /// Raised once for each started playback and lowered when one completes.
        /// </summary>
        private int                 _playid = 0;
        private int                 _volume = 0;
        private ListViewItem         _selected;
        private AboutForm           _af;
        /// <summary>
        /// True from SendAsync until sendFileCompleted, and blocks a second send.
        /// </summary>
        private bool                _sendingMail = false;
        private SmtpClient          _client;
        /// <summary>
        /// Set only after an import and checked when the window closes.
        /// </summary>
        private bool                _changed = false;
       
        private System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Ascend.Windows.Forms.GradientPanel gradientPanel2;
        private System.Windows.Forms.Label label_filename;
        private System.Windows.Forms.Label label_size;
        private System.Windows.Forms.Label label_type;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem öffnenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem speichernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem speichernunterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extrasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anpassenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripMenuItem allesExportierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wiedergabeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importierenToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem nodeExportAll;
        private System.Windows.Forms.ToolStripMenuItem nodeWiedergabe;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem nodeExport;
        private System.Windows.Forms.ToolStripMenuItem nodeImport;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private Ascend.Windows.Forms.GradientCaption gradientCaption1;
        private Ascend.Windows.Forms.GradientPanel gradientPanel1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.ToolStripButton öffnenToolStripButton;
        private System.Windows.Forms.ToolStripButton speichernToolStripButton;
        private System.Windows.Forms.ToolStripButton hilfeToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripImport;
        private System.Windows.Forms.ToolStripButton toolStripExport;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.ComponentModel.BackgroundWorker Loader;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripProgressBar loadingProgressbar;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webseiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sprachdateiHochladenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fehlerberichtSendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem hochladenAbbrechenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader listview1Nr;
        private System.Windows.Forms.ColumnHeader listview1Name;
		private System.ComponentModel.IContainer components = null;

		public MainWindow()
		{			
			InitializeComponent();
	
            // One player for the window's lifetime. Its completion event keeps _playid in step
            // with running playbacks.
            _oggPlayer = new OggPlayManager(this, true, OggPlayManager.SampleSize.SixteenBits);
            _oggPlayer.PlayOggFileResult += new EventHandler<OggPlayEventArgs>(onPlayingComplete);
		}

        /// <summary>
        /// Loading starts right away, before the window is shown, and finishes on the worker.
        /// </summary>
        public MainWindow(String file)
            :this()
        {
            openFile(file);
        }

        private void showOpenFileDialog(Object sender, System.EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                openFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Open and every editing control stay disabled until Loader_RunWorkerCompleted. This keeps
        /// a second RunWorkerAsync from starting while the worker is busy, which would throw
        /// InvalidOperationException.
        /// </summary>
        private void openFile(String file)
        {
            öffnenToolStripMenuItem.Enabled = false;
            öffnenToolStripButton.Enabled = false;

            speichernToolStripButton.Enabled = false;
            speichernToolStripMenuItem.Enabled = false;
            speichernunterToolStripMenuItem.Enabled = false;
            allesExportierenToolStripMenuItem.Enabled = false;
            exportierenToolStripMenuItem.Enabled = false;
            importierenToolStripMenuItem.Enabled = false;
            schließenToolStripMenuItem.Enabled = false;
            wiedergabeToolStripMenuItem.Enabled = false;
            toolStripButton1.Enabled = false;
            toolStripImport.Enabled = false;
            toolStripExport.Enabled = false;
            loadingProgressbar.Visible = true;

            Loader.RunWorkerAsync(file);
        }

		/// <summary>
		/// Keeps a single About window. Closing it disposes the form, so a new one is created in
		/// that case; otherwise the open one is focused.
		/// </summary>
		private void about(Object sender, System.EventArgs e)
		{
            if (_af == null) {
                _af = new AboutForm();
				_af.Show();
            } else {
                if (_af.IsDisposed) {
                    _af = new AboutForm();
                    _af.Show();
                } else {
                    _af.Focus();
                }
            }
		}

		/// <summary>
		/// FilterIndex is 1-based. The second filter is preselected only when the loaded object's
		/// exact type is OGGFile.
		/// </summary>
		private void showSaveFileDialog(Object sender, System.EventArgs e)
		{
            if (_loadable != null)
            {
                saveFileDialog2.FileName = _loadable.Filename();
                if (_loadable.GetType() == typeof(OGGFile))
                {
                    saveFileDialog2.FilterIndex = 2; 
                }
                else
                {
                    saveFileDialog2.FilterIndex = 1;
                }

                if (saveFileDialog2.ShowDialog() == DialogResult.OK)
                {
                    try {
                        _loadable.Save(saveFileDialog2.FileName);
                    } catch (Exception exc) {
                        MessageBox.Show(exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                } 
            }
		}

        private void quit(Object sender, System.EventArgs e)
        {
            Close();
        }

        

		/// <summary>
		/// The suggested name is the stream identifier plus ".ogg".
		/// </summary>
		private void showExportDialog(Object sender, System.EventArgs e)
		{
            try {
                if (_selected != null)
                {
                    int stream = _selected.Index;
                    saveFileDialog1.FileName = _loadable.OggStreamIdentifier(stream) + ".ogg"; 
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        _loadable.OggStream(stream).Save(saveFileDialog1.FileName);
                    }
                }
            } catch (Exception exc) {
                MessageBox.Show(exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void nodeChanged(ListViewItem item)
        {
            try {
                _selected = item;
                gradientCaption1.Text = item.Text;
                AOggStream tmpStream = _loadable.OggStream(_selected.Index);  
                // Details and the play/export context entries are filled in only for a non-empty
                // stream.
                if (!tmpStream.isEmpty()) {
                    nodeWiedergabe.Enabled = true;
                    nodeExport.Enabled = true;
                    StringBuilder tmp = new StringBuilder();
                    tmp.AppendLine("\n\t" + Resources.Number + ": " + _selected.Index);
                    tmp.AppendLine("\t" + Resources.Size + ": " + SizeManager.FormatSize(tmpStream.Length));
                    tmp.AppendLine("\t" + Resources.Offset + ": " + SizeManager.FormatSize(tmpStream.Offset));
                    tmp.AppendLine("\t" + Resources.Duration + ": " + tmpStream.Duration + " s");

                    tmp.AppendLine("\n\t" + Resources.Samplingrate + ": " 
                        + (tmpStream.SamplingRate + " Hz"));
                    tmp.AppendLine("\t" + Resources.Channels + ": " + tmpStream.Channels);
                    // Bitrate is divided by 1024 and shown with two decimals, e.g. 65536 becomes
                    // "64.00" kbps. The separator depends on the current culture.
                    tmp.AppendLine("\t" + Resources.Bitrate + ": " + (((float) tmpStream.Bitrate) / 1024).ToString("N") + " kbps");

                    tmp.AppendLine("\t" + Resources.Serial + ": " + tmpStream.Serial);
                    tmp.AppendLine("\t" + Resources.Segments + ": " + tmpStream.Streams);
                    tmp.AppendLine("\t" + Resources.Vendor + ": " + tmpStream.Vendor);   
                    
                    richTextBox1.Text = tmp.ToString();
                }
            } catch (Exception exc) {
                MessageBox.Show(exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each playback gets a fresh id from the pre-increment, so the first one is 1. The clip's
        /// bytes are handed over wrapped in a MemoryStream.
        /// </summary>
        private void play(Object sender, System.EventArgs e)
		{
            try
            {
                if (_selected != null)
                {
                   _oggPlayer.PlayOggFile(new MemoryStream(_loadable.OggStream(_selected.Index).Bitstream), ++_playid, _volume, 0);
                }
            } catch (Exception exc) {
                MessageBox.Show(exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

        private void stop(Object sender, System.EventArgs e)
        {
            while (_playid > 0)
            {
                _oggPlayer.StopOggFile(_playid--);
            }
        }

        /// <summary>
        /// Each finished playback lowers the counter again. A failure reason is shown to the user.
        /// </summary>
        private void onPlayingComplete(Object sender, OggPlayEventArgs e)
        {
            if (!e.Success) {
                MessageBox.Show(e.ReasonForFailure);
            }
            _playid--;
        }

        /// <summary>
        /// Writes one file per stream into the chosen folder, named after the stream identifier.
        /// The first failure ends the loop, and files already written stay on disk.
        /// </summary>
        private void showExportAllDialog(Object sender, System.EventArgs e)
        {
            try {
                if(_loadable != null)
                {
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        for (int c = 0; c < _loadable.Count() ; c++)
                        {
                            _loadable.OggStream(c).Save
                                (folderBrowserDialog1.SelectedPath + "\\" + _loadable.OggStreamIdentifier(c) + ".ogg");
                        }
                    }
                }
            } catch (Exception exc) {
                MessageBox.Show(exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		/// <summary>
		/// The whole chosen file replaces the selected stream's bitstream byte for byte. An empty
		/// file is rejected with an InvalidDataException before anything is changed.
		/// </summary>
		private void showImportDialog(Object sender, System.EventArgs e)
		{
            if (openFileDialog2.ShowDialog() == DialogResult.OK) {

                try {
                    using (FileStream _file = new FileStream(openFileDialog2.FileName, FileMode.Open, FileAccess.Read))
                    {
                        byte[] readIn = new Byte[_file.Length];
                        BinaryReader reader = new BinaryReader(_file);
                        if (_file.Length > 0)
                        {
                            reader.Read(readIn, 0, (int)_file.Length);
                            reader.Close();
                            _loadable.OggStream(_selected.Index).Bitstream = readIn;
                            label_size.Text = Resources.Overall + ": " + SizeManager.FormatSize(_loadable.Length()) + " / 4,6 MB"; ;
                            // ProgressBar.Value must not exceed the Maximum set in
                            // InitializeComponent. A larger total throws
                            // ArgumentOutOfRangeException, which the catch below reports.
                            progressBar1.Value = _loadable.Length();
                            progressBar1.Visible = true;
                        }
                        else
                        {
                            throw ExceptionFactory.InvalidDataException(Resources.EmptyFile);
                        }
                        nodeChanged(_selected);
                    } _changed = true;
                } catch (Exception exc) {
                    MessageBox.Show(exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
		}

		/// <summary>
		/// Writes back to the path the file was loaded from.
		/// </summary>
		private void save(Object sender, System.EventArgs e)
		{
            try {
                if (_loadable != null)
                {
                    _loadable.Save(_loadable.Fullpath());
                } 
            } catch (Exception exc) {
                MessageBox.Show(exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

        /// <summary>
        /// Drops the loaded file and clears the view. Open stays enabled, so a new file can be
        /// loaded afterwards.
        /// </summary>
        private void close(Object sender, System.EventArgs e)
        {
            speichernToolStripButton.Enabled = false;
            speichernToolStripMenuItem.Enabled = false;
            speichernunterToolStripMenuItem.Enabled = false;
            allesExportierenToolStripMenuItem.Enabled = false;
            exportierenToolStripMenuItem.Enabled = false;
            importierenToolStripMenuItem.Enabled = false;
            schließenToolStripMenuItem.Enabled = false;
            wiedergabeToolStripMenuItem.Enabled = false;
            toolStripButton1.Enabled = false;
            toolStripImport.Enabled = false;
            toolStripExport.Enabled = false;

            listView1.Items.Clear();
            richTextBox1.Clear();
            gradientCaption1.Text = String.Empty;
            label_filename.Text = String.Empty;
            label_size.Text = String.Empty;
            label_type.Text = String.Empty;
            progressBar1.Visible = false;

            _loadable = null;
        }

        /// <summary>
        /// Runs on the worker thread, so it must not touch any control. Exceptions are stored as
        /// the result instead of thrown. The completed handler then tells success from failure by
        /// the result's type.
        /// </summary>
        private void Loader_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            try {
                e.Result = new Loadable((string)e.Argument, worker);
            } catch (Exception exc) {
                e.Result = exc;
            }
        }

        /// <summary>
        /// Runs on the UI thread once loading ends. Open is always re-enabled here, whether the
        /// load succeeded or not.
        /// </summary>
        private void Loader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            loadingProgressbar.Visible = false;
            statusLabel.Text = Resources.Ready;
            öffnenToolStripButton.Enabled = true;
            öffnenToolStripMenuItem.Enabled = true;
            
            // Exact type match: only a Loadable itself counts as success. Any other result is
            // treated as the exception caught in Loader_DoWork.
            if (e.Result.GetType() == typeof(Loadable))
            {
                _loadable = (Loadable)e.Result;

                label_filename.Text = Path.GetFileNameWithoutExtension(_loadable.Filename());
                listView1.Items.Clear();

                // Items always go into Groups[0], the first group ever added to the list.
                listView1.Groups.Add(new ListViewGroup("Ogg Vorbis"));

                // Items are added in stream order, so an item's Index equals its stream index. The
                // export, import, play and detail code relies on this.
                for (int c = 0; c < _loadable.Count() ; c++)
                {
                    listView1.Items.Add(new ListViewItem
                        (new String[] { _loadable.OggStreamIdentifier(c), _loadable.OggStreamDescription(c) },
                        listView1.Groups[0]));
                    // Set inside the loop, so a file with no streams leaves the list without a
                    // context menu.
                    listView1.ContextMenuStrip = contextMenuStrip2;
                }

                label_type.Text = _loadable.Identifier();
                label_size.Text = Resources.Overall + ": " + SizeManager.FormatSize(_loadable.Length()) + " / 4,6 MB"; ;
                progressBar1.Value = _loadable.Length();
                progressBar1.Visible = true;
            }
            else
            {
                MessageBox.Show(((Exception)e.Result).Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // openFile never clears _loadable, so after a failed load the previously opened file
            // is still loaded and its controls are re-enabled.
            if (_loadable != null) {
                speichernToolStripButton.Enabled = true;
                speichernToolStripMenuItem.Enabled = true;
                exportierenToolStripMenuItem.Enabled = true;
                importierenToolStripMenuItem.Enabled = true;
                speichernunterToolStripMenuItem.Enabled = true;
                allesExportierenToolStripMenuItem.Enabled = true;
                schließenToolStripMenuItem.Enabled = true;
                wiedergabeToolStripMenuItem.Enabled = true;
                toolStripButton1.Enabled = true;
                toolStripImport.Enabled = true;
                toolStripExport.Enabled = true;
            }
        }

        /// <summary>
        /// Expects a string in UserState and a percentage within the bar's range, which is 0 to 100
        /// by default.
        /// </summary>
        private void Loader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            loadingProgressbar.Value = e.ProgressPercentage;
            statusLabel.Text = (string)e.UserState;
        }

        private void visitWebsite(Object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor-site.example");
        }
        
        /// <summary>
        /// The file is saved to a temp file that becomes the attachment. The temp path is passed as
        /// userState so sendFileCompleted can delete it. Only one send may run at a time, which
        /// _sendingMail enforces.
        /// </summary>
        private void sendFile(Object sender, System.EventArgs e)
        {
            try {
                if (_loadable != null && !_sendingMail) {
                    SendFile file = new SendFile();
                    if (file.ShowDialog() == DialogResult.OK) {
                        MailMessage msg = new MailMessage("upload@mailbox.example", "upload@mailbox.example","Route 66 Sprachdatei", file.Description);

                        String tmp = Path.GetTempFileName();
                        _loadable.Save(tmp);
                        Attachment attachment = new Attachment(tmp, "application/octet-stream");
                        msg.Attachments.Add(attachment);      
                        _client = new SmtpClient("mail.gmx.net");
                        _client.Credentials = new System.Net.NetworkCredential("upload@mailbox.example","<SMTP_PASSWORD>");
                        _client.SendCompleted += new SendCompletedEventHandler(sendFileCompleted);
                        _client.SendAsync(msg, tmp);
                        _sendingMail = true;
    
                        MessageBox.Show(Resources.Sending, Resources.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        sprachdateiHochladenToolStripMenuItem.Enabled = false;
                        hochladenAbbrechenToolStripMenuItem.Enabled = true;     
                    }
                } else {
                    if (_sendingMail)
                        MessageBox.Show(Resources.AlreadySending, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                        MessageBox.Show(Resources.NoFile, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            } catch {
                // Any exception while preparing or starting the send is reported with the
                // connection message.
                MessageBox.Show(Resources.NoConnection, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// SendAsync was started on the UI thread, so this handler is raised there and may use
        /// message boxes and menu items. The flag is cleared first so a new send is possible
        /// whatever the outcome. A failed temp-file delete is ignored.
        /// </summary>
        private void sendFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            _sendingMail = false;
            try {
                File.Delete((string)e.UserState);
            } catch { }
            
            if (e.Cancelled) 
            {
                MessageBox.Show(Resources.SendCanceled, Resources.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (e.Error != null)
            {
                MessageBox.Show(Resources.SendError + e.Error.ToString(), Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(Resources.FileSent, Resources.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            sprachdateiHochladenToolStripMenuItem.Enabled = true;
            hochladenAbbrechenToolStripMenuItem.Enabled = false;
        }

        private void SendFileCancel(Object sender, System.EventArgs e)
        {
            if (_sendingMail = _client != null)
            {
               _client.SendAsyncCancel(); 
            }
        }

        /// <summary>
        /// Prompts only when _changed is set, which happens only after an import. Cancel keeps the
        /// window open, Yes saves before closing, and No closes without saving.
        /// </summary>
        private void onClosing(object sender, FormClosingEventArgs e)
        {
            if (_changed)
            {
                DialogResult result = MessageBox.Show(Resources.FileChanged, Resources.Save, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (result == DialogResult.Yes)
                    {
                        save(sender, null);
                    }
                    this.Dispose();
                } 
            }
        }

        /// <summary>
        /// Only a single dropped file is opened. Dropping several shows a message and loads none of
        /// them.
        /// </summary>
        private void MainWindow_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop); 
            if (files.Length > 1)
                MessageBox.Show(Resources.DragDropTooMany, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                if (files[0] != null) openFile(files[0]);
        }

        /// <summary>
        /// Only file drops set an effect. Any other data keeps DragDropEffects.None, so DragDrop is
        /// never raised for it.
        /// </summary>
        private void MainWindow_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.All;     
        }

        /// <summary>
        /// Raised on both selection and deselection, and e.Item is the affected item in either
        /// case.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            _selected = e.Item;
            nodeChanged(_selected);
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems != null) play(sender, e);
        }

		protected override void Dispose(bool disposing)
        {
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listView1 = new System.Windows.Forms.ListView();
            this.listview1Nr = new System.Windows.Forms.ColumnHeader();
            this.listview1Name = new System.Windows.Forms.ColumnHeader();
            this.gradientPanel1 = new Ascend.Windows.Forms.GradientPanel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nodeWiedergabe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.nodeExport = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeImport = new System.Windows.Forms.ToolStripMenuItem();
            this.gradientCaption1 = new Ascend.Windows.Forms.GradientCaption();
            this.gradientPanel2 = new Ascend.Windows.Forms.GradientPanel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label_size = new System.Windows.Forms.Label();
            this.label_type = new System.Windows.Forms.Label();
            this.label_filename = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.öffnenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.speichernToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.hilfeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.öffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.speichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speichernunterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allesExportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wiedergabeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anpassenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webseiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.sprachdateiHochladenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hochladenAbbrechenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.fehlerberichtSendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.loadingProgressbar = new System.Windows.Forms.ToolStripProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nodeExportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.Loader = new System.ComponentModel.BackgroundWorker();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gradientPanel1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.gradientPanel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gradientPanel2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gradientPanel1);
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.listview1Nr,
            this.listview1Name});
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Tile;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            // 
            // listview1Nr
            // 
            resources.ApplyResources(this.listview1Nr, "listview1Nr");
            // 
            // listview1Name
            // 
            resources.ApplyResources(this.listview1Name, "listview1Name");
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Controls.Add(this.richTextBox1);
            this.gradientPanel1.Controls.Add(this.gradientCaption1);
            resources.ApplyResources(this.gradientPanel1, "gradientPanel1");
            this.gradientPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gradientPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.gradientPanel1.Name = "gradientPanel1";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ContextMenuStrip = this.contextMenuStrip2;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nodeWiedergabe,
            this.toolStripSeparator1,
            this.nodeExport,
            this.nodeImport});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            // 
            // nodeWiedergabe
            // 
            resources.ApplyResources(this.nodeWiedergabe, "nodeWiedergabe");
            this.nodeWiedergabe.Image = global::Spracheditor.Properties.Resources.control_play;
            this.nodeWiedergabe.Name = "nodeWiedergabe";
            this.nodeWiedergabe.Click += new System.EventHandler(this.play);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // nodeExport
            // 
            this.nodeExport.Image = global::Spracheditor.Properties.Resources.arrow_right;
            this.nodeExport.Name = "nodeExport";
            resources.ApplyResources(this.nodeExport, "nodeExport");
            this.nodeExport.Click += new System.EventHandler(this.showExportDialog);
            // 
            // nodeImport
            // 
            this.nodeImport.Image = global::Spracheditor.Properties.Resources.arrow_left;
            this.nodeImport.Name = "nodeImport";
            resources.ApplyResources(this.nodeImport, "nodeImport");
            this.nodeImport.Click += new System.EventHandler(this.showImportDialog);
            // 
            // gradientCaption1
            // 
            this.gradientCaption1.AntiAlias = true;
            this.gradientCaption1.Border = new Ascend.Border(0);
            this.gradientCaption1.BorderColor = new Ascend.BorderColor(System.Drawing.Color.Green);
            resources.ApplyResources(this.gradientCaption1, "gradientCaption1");
            this.gradientCaption1.ForeColor = System.Drawing.Color.White;
            this.gradientCaption1.GradientHighColor = System.Drawing.Color.Lime;
            this.gradientCaption1.GradientLowColor = System.Drawing.Color.Green;
            this.gradientCaption1.Name = "gradientCaption1";
            // 
            // gradientPanel2
            // 
            this.gradientPanel2.AntiAlias = true;
            this.gradientPanel2.BorderColor = new Ascend.BorderColor(System.Drawing.SystemColors.ControlDarkDark);
            this.gradientPanel2.Controls.Add(this.progressBar1);
            this.gradientPanel2.Controls.Add(this.label_size);
            this.gradientPanel2.Controls.Add(this.label_type);
            this.gradientPanel2.Controls.Add(this.label_filename);
            resources.ApplyResources(this.gradientPanel2, "gradientPanel2");
            this.gradientPanel2.GradientHighColor = System.Drawing.Color.Lime;
            this.gradientPanel2.GradientLowColor = System.Drawing.Color.Green;
            this.gradientPanel2.Name = "gradientPanel2";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Maximum = 4915125;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // label_size
            // 
            resources.ApplyResources(this.label_size, "label_size");
            this.label_size.ForeColor = System.Drawing.Color.White;
            this.label_size.Name = "label_size";
            // 
            // label_type
            // 
            resources.ApplyResources(this.label_type, "label_type");
            this.label_type.ForeColor = System.Drawing.Color.White;
            this.label_type.Name = "label_type";
            // 
            // label_filename
            // 
            resources.ApplyResources(this.label_filename, "label_filename");
            this.label_filename.ForeColor = System.Drawing.Color.White;
            this.label_filename.Name = "label_filename";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.öffnenToolStripButton,
            this.speichernToolStripButton,
            this.toolStripSeparator5,
            this.toolStripImport,
            this.toolStripExport,
            this.toolStripSeparator6,
            this.toolStripButton1,
            this.toolStripSeparator7,
            this.hilfeToolStripButton,
            this.toolStripSeparator3});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Stretch = true;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // öffnenToolStripButton
            // 
            this.öffnenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.öffnenToolStripButton, "öffnenToolStripButton");
            this.öffnenToolStripButton.Name = "öffnenToolStripButton";
            this.öffnenToolStripButton.Click += new System.EventHandler(this.showOpenFileDialog);
            // 
            // speichernToolStripButton
            // 
            this.speichernToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.speichernToolStripButton, "speichernToolStripButton");
            this.speichernToolStripButton.Name = "speichernToolStripButton";
            this.speichernToolStripButton.Click += new System.EventHandler(this.save);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripImport
            // 
            resources.ApplyResources(this.toolStripImport, "toolStripImport");
            this.toolStripImport.Image = global::Spracheditor.Properties.Resources.arrow_left;
            this.toolStripImport.Name = "toolStripImport";
            this.toolStripImport.Click += new System.EventHandler(this.showImportDialog);
            // 
            // toolStripExport
            // 
            resources.ApplyResources(this.toolStripExport, "toolStripExport");
            this.toolStripExport.Image = global::Spracheditor.Properties.Resources.arrow_right;
            this.toolStripExport.Name = "toolStripExport";
            this.toolStripExport.Click += new System.EventHandler(this.showExportDialog);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Image = global::Spracheditor.Properties.Resources.control_play;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.play);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // hilfeToolStripButton
            // 
            this.hilfeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.hilfeToolStripButton.Image = global::Spracheditor.Properties.Resources.information;
            resources.ApplyResources(this.hilfeToolStripButton, "hilfeToolStripButton");
            this.hilfeToolStripButton.Name = "hilfeToolStripButton";
            this.hilfeToolStripButton.Click += new System.EventHandler(this.about);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.bearbeitenToolStripMenuItem,
            this.extrasToolStripMenuItem,
            this.hilfeToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.öffnenToolStripMenuItem,
            this.toolStripSeparator2,
            this.speichernToolStripMenuItem,
            this.speichernunterToolStripMenuItem,
            this.allesExportierenToolStripMenuItem,
            this.schließenToolStripMenuItem,
            this.toolStripSeparator4,
            this.beendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            resources.ApplyResources(this.dateiToolStripMenuItem, "dateiToolStripMenuItem");
            // 
            // öffnenToolStripMenuItem
            // 
            resources.ApplyResources(this.öffnenToolStripMenuItem, "öffnenToolStripMenuItem");
            this.öffnenToolStripMenuItem.Name = "öffnenToolStripMenuItem";
            this.öffnenToolStripMenuItem.Click += new System.EventHandler(this.showOpenFileDialog);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // speichernToolStripMenuItem
            // 
            resources.ApplyResources(this.speichernToolStripMenuItem, "speichernToolStripMenuItem");
            this.speichernToolStripMenuItem.Name = "speichernToolStripMenuItem";
            this.speichernToolStripMenuItem.Click += new System.EventHandler(this.save);
            // 
            // speichernunterToolStripMenuItem
            // 
            resources.ApplyResources(this.speichernunterToolStripMenuItem, "speichernunterToolStripMenuItem");
            this.speichernunterToolStripMenuItem.Name = "speichernunterToolStripMenuItem";
            this.speichernunterToolStripMenuItem.Click += new System.EventHandler(this.showSaveFileDialog);
            // 
            // allesExportierenToolStripMenuItem
            // 
            resources.ApplyResources(this.allesExportierenToolStripMenuItem, "allesExportierenToolStripMenuItem");
            this.allesExportierenToolStripMenuItem.Image = global::Spracheditor.Properties.Resources.arrow_right;
            this.allesExportierenToolStripMenuItem.Name = "allesExportierenToolStripMenuItem";
            this.allesExportierenToolStripMenuItem.Click += new System.EventHandler(this.showExportAllDialog);
            // 
            // schließenToolStripMenuItem
            // 
            resources.ApplyResources(this.schließenToolStripMenuItem, "schließenToolStripMenuItem");
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.close);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Image = global::Spracheditor.Properties.Resources.door_in;
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            resources.ApplyResources(this.beendenToolStripMenuItem, "beendenToolStripMenuItem");
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.quit);
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wiedergabeToolStripMenuItem,
            this.exportierenToolStripMenuItem,
            this.importierenToolStripMenuItem});
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            resources.ApplyResources(this.bearbeitenToolStripMenuItem, "bearbeitenToolStripMenuItem");
            // 
            // wiedergabeToolStripMenuItem
            // 
            resources.ApplyResources(this.wiedergabeToolStripMenuItem, "wiedergabeToolStripMenuItem");
            this.wiedergabeToolStripMenuItem.Image = global::Spracheditor.Properties.Resources.control_play;
            this.wiedergabeToolStripMenuItem.Name = "wiedergabeToolStripMenuItem";
            this.wiedergabeToolStripMenuItem.Click += new System.EventHandler(this.play);
            // 
            // exportierenToolStripMenuItem
            // 
            resources.ApplyResources(this.exportierenToolStripMenuItem, "exportierenToolStripMenuItem");
            this.exportierenToolStripMenuItem.Image = global::Spracheditor.Properties.Resources.arrow_right;
            this.exportierenToolStripMenuItem.Name = "exportierenToolStripMenuItem";
            this.exportierenToolStripMenuItem.Click += new System.EventHandler(this.showExportDialog);
            // 
            // importierenToolStripMenuItem
            // 
            resources.ApplyResources(this.importierenToolStripMenuItem, "importierenToolStripMenuItem");
            this.importierenToolStripMenuItem.Image = global::Spracheditor.Properties.Resources.arrow_left;
            this.importierenToolStripMenuItem.Name = "importierenToolStripMenuItem";
            this.importierenToolStripMenuItem.Click += new System.EventHandler(this.showImportDialog);
            // 
            // extrasToolStripMenuItem
            // 
            this.extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anpassenToolStripMenuItem,
            this.optionenToolStripMenuItem});
            this.extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
            resources.ApplyResources(this.extrasToolStripMenuItem, "extrasToolStripMenuItem");
            // 
            // anpassenToolStripMenuItem
            // 
            resources.ApplyResources(this.anpassenToolStripMenuItem, "anpassenToolStripMenuItem");
            this.anpassenToolStripMenuItem.Name = "anpassenToolStripMenuItem";
            // 
            // optionenToolStripMenuItem
            // 
            resources.ApplyResources(this.optionenToolStripMenuItem, "optionenToolStripMenuItem");
            this.optionenToolStripMenuItem.Name = "optionenToolStripMenuItem";
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.supportToolStripMenuItem,
            this.infoToolStripMenuItem});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            resources.ApplyResources(this.hilfeToolStripMenuItem, "hilfeToolStripMenuItem");
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.webseiteToolStripMenuItem,
            this.toolStripSeparator8,
            this.sprachdateiHochladenToolStripMenuItem,
            this.hochladenAbbrechenToolStripMenuItem,
            this.toolStripSeparator9,
            this.fehlerberichtSendenToolStripMenuItem});
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            resources.ApplyResources(this.supportToolStripMenuItem, "supportToolStripMenuItem");
            // 
            // webseiteToolStripMenuItem
            // 
            this.webseiteToolStripMenuItem.Name = "webseiteToolStripMenuItem";
            resources.ApplyResources(this.webseiteToolStripMenuItem, "webseiteToolStripMenuItem");
            this.webseiteToolStripMenuItem.Click += new System.EventHandler(this.visitWebsite);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // sprachdateiHochladenToolStripMenuItem
            // 
            this.sprachdateiHochladenToolStripMenuItem.Name = "sprachdateiHochladenToolStripMenuItem";
            resources.ApplyResources(this.sprachdateiHochladenToolStripMenuItem, "sprachdateiHochladenToolStripMenuItem");
            this.sprachdateiHochladenToolStripMenuItem.Click += new System.EventHandler(this.sendFile);
            // 
            // hochladenAbbrechenToolStripMenuItem
            // 
            resources.ApplyResources(this.hochladenAbbrechenToolStripMenuItem, "hochladenAbbrechenToolStripMenuItem");
            this.hochladenAbbrechenToolStripMenuItem.Name = "hochladenAbbrechenToolStripMenuItem";
            this.hochladenAbbrechenToolStripMenuItem.Click += new System.EventHandler(this.SendFileCancel);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // fehlerberichtSendenToolStripMenuItem
            // 
            this.fehlerberichtSendenToolStripMenuItem.Name = "fehlerberichtSendenToolStripMenuItem";
            resources.ApplyResources(this.fehlerberichtSendenToolStripMenuItem, "fehlerberichtSendenToolStripMenuItem");
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Image = global::Spracheditor.Properties.Resources.information;
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            resources.ApplyResources(this.infoToolStripMenuItem, "infoToolStripMenuItem");
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.about);
            // 
            // statusbar
            // 
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.toolStripStatusLabel2,
            this.loadingProgressbar});
            resources.ApplyResources(this.statusbar, "statusbar");
            this.statusbar.Name = "statusbar";
            this.statusbar.SizingGrip = false;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            resources.ApplyResources(this.statusLabel, "statusLabel");
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.Spring = true;
            // 
            // loadingProgressbar
            // 
            this.loadingProgressbar.Name = "loadingProgressbar";
            resources.ApplyResources(this.loadingProgressbar, "loadingProgressbar");
            this.loadingProgressbar.Step = 1;
            this.loadingProgressbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "db";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "ogg";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.DefaultExt = "db";
            resources.ApplyResources(this.saveFileDialog2, "saveFileDialog2");
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.DefaultExt = "ogg";
            resources.ApplyResources(this.openFileDialog2, "openFileDialog2");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nodeExportAll});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // nodeExportAll
            // 
            this.nodeExportAll.Image = global::Spracheditor.Properties.Resources.arrow_right;
            this.nodeExportAll.Name = "nodeExportAll";
            resources.ApplyResources(this.nodeExportAll, "nodeExportAll");
            this.nodeExportAll.Click += new System.EventHandler(this.showExportAllDialog);
            // 
            // Loader
            // 
            this.Loader.WorkerReportsProgress = true;
            this.Loader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Loader_DoWork);
            this.Loader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Loader_RunWorkerCompleted);
            this.Loader.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Loader_ProgressChanged);
            // 
            // MainWindow
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusbar);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainWindow";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainWindow_DragDrop);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.onClosing);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainWindow_DragEnter);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.gradientPanel1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.gradientPanel2.ResumeLayout(false);
            this.gradientPanel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
