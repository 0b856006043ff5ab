namespace Spracheditor
{
    public partial class MainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.öffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.speichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speichernunterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allesExportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allesImportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.allesImportierenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Loader = new System.ComponentModel.BackgroundWorker();
            this.Importer = new System.ComponentModel.BackgroundWorker();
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
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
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
            this.allesImportierenToolStripMenuItem,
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
            // allesImportierenToolStripMenuItem
            // 
            resources.ApplyResources(this.allesImportierenToolStripMenuItem, "allesImportierenToolStripMenuItem");
            this.allesImportierenToolStripMenuItem.Image = global::Spracheditor.Properties.Resources.arrow_left;
            this.allesImportierenToolStripMenuItem.Name = "allesImportierenToolStripMenuItem";
            this.allesImportierenToolStripMenuItem.Click += new System.EventHandler(this.showImportAllDialog);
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
            this.nodeExportAll,
            this.allesImportierenToolStripMenuItem1});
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
            // allesImportierenToolStripMenuItem1
            // 
            this.allesImportierenToolStripMenuItem1.Image = global::Spracheditor.Properties.Resources.arrow_left;
            this.allesImportierenToolStripMenuItem1.Name = "allesImportierenToolStripMenuItem1";
            resources.ApplyResources(this.allesImportierenToolStripMenuItem1, "allesImportierenToolStripMenuItem1");
            this.allesImportierenToolStripMenuItem1.Click += new System.EventHandler(this.showImportAllDialog);
            // 
            // Loader
            // 
            this.Loader.WorkerReportsProgress = true;
            this.Loader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Loader_DoWork);
            this.Loader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Loader_RunWorkerCompleted);
            this.Loader.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Loader_ProgressChanged);
            // 
            // Importer
            // 
            this.Importer.WorkerReportsProgress = true;
            this.Importer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Importer_DoWork);
            this.Importer.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Importer_RunWorkerCompleted);
            this.Importer.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Importer_ProgressChanged);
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
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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
        private System.Windows.Forms.ToolStripMenuItem allesImportierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allesImportierenToolStripMenuItem1;
        private System.ComponentModel.BackgroundWorker Importer;
    }
}
