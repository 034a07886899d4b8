/*
 * Fills a fixed, centred About box with the assembly's name and version once its controls are
 * built, and lets Enter press Close.
 */
using System.Reflection;
using System.Windows.Forms;

namespace LanvaTor
{
    /// <summary>
    /// Shows the program's name and version, read from its assembly.
    /// </summary>
    public sealed class AboutDialog : Form
    {
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Button closeButton;

        public AboutDialog()
        {
            // Has to run first, because the labels are null until it creates them.
            InitializeComponent();
            AssemblyName assemblyName = typeof(AboutDialog).Assembly.GetName();
            nameLabel.Text = assemblyName.Name;
            versionLabel.Text = "Version " + assemblyName.Version.ToString();
        }

        private void InitializeComponent()
        {
            this.nameLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Bold);
            this.nameLabel.Location = new System.Drawing.Point(12, 12);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(256, 24);
            // 
            // versionLabel
            // 
            this.versionLabel.Location = new System.Drawing.Point(12, 40);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(256, 20);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(193, 68);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Close";
            // 
            // AboutDialog
            // 
            this.AcceptButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(280, 103);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
