using System.Windows.Forms;

namespace Spracheditor
{
    /// <summary>
    /// Shows the program's name and version, with an OK button that closes it.
    /// </summary>
    public class AboutForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;

        public AboutForm()
        {
            InitializeComponent();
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
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            label1.Location = new System.Drawing.Point(12, 20);
            label1.Size = new System.Drawing.Size(260, 40);
            System.Reflection.AssemblyName program = typeof(AboutForm).Assembly.GetName();
            label1.Text = program.Name + "\n" + program.Version;
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label1.Name = "label1";
            button1.Location = new System.Drawing.Point(105, 72);
            button1.Size = new System.Drawing.Size(75, 23);
            button1.Text = "OK";
            button1.Name = "button1";
            button1.Click += new System.EventHandler(button1_Click);
            AcceptButton = button1;
            CancelButton = button1;
            ClientSize = new System.Drawing.Size(284, 107);
            Controls.Add(this.button1);
            Controls.Add(this.label1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "AboutForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.Info;
            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components = null;

        private void button1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
