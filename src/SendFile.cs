/*
 * A modal input dialog with a label, a rich text box, and OK and Cancel buttons, set up from
 * resources. Whatever text the box holds when the form closes becomes Description.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Spracheditor
{
    public class SendFile : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        public SendFile()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Stays empty until the form has closed at least once.
        /// </summary>
        string _description = "";

        public string Description
        {
            get
            {
                return this._description;
            }
        }
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Spracheditor.SendFile));
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            label1.AccessibleDescription = null;
            label1.AccessibleName = null;
            resources.ApplyResources(label1, "label1");
            label1.Font = null;
            label1.Name = "label1";
            button1.AccessibleDescription = null;
            button1.AccessibleName = null;
            resources.ApplyResources(button1, "button1");
            button1.BackgroundImage = null;
            button1.DialogResult = DialogResult.OK;
            button1.Font = null;
            button1.Name = "button1";
            button1.UseVisualStyleBackColor = true;
            button2.AccessibleDescription = null;
            button2.AccessibleName = null;
            resources.ApplyResources(button2, "button2");
            button2.BackgroundImage = null;
            button2.DialogResult = DialogResult.Cancel;
            button2.Font = null;
            button2.Name = "button2";
            button2.UseVisualStyleBackColor = true;
            richTextBox1.AccessibleDescription = null;
            richTextBox1.AccessibleName = null;
            resources.ApplyResources(richTextBox1, "richTextBox1");
            richTextBox1.BackgroundImage = null;
            richTextBox1.Font = null;
            richTextBox1.Name = "richTextBox1";
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = null;
            CancelButton = button2;
            ControlBox = false;
            Controls.Add(this.richTextBox1);
            Controls.Add(this.button2);
            Controls.Add(this.button1);
            Controls.Add(this.label1);
            Font = null;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "SendFile";
            ShowIcon = false;
            ShowInTaskbar = false;
            TopMost = true;
            this.FormClosing += new FormClosingEventHandler(SendFile_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs on both OK and Cancel, and Escape also closes the form through CancelButton.
        /// Callers should check DialogResult before using Description.
        /// </summary>
        private void SendFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            this._description = this.richTextBox1.Text;
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }
}
