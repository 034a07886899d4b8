/*
 * Shows a fixed, centred notice that saving needs the full version, with one Close button that
 * returns OK and answers Enter.
 */
using System.Windows.Forms;

namespace LanvaTor
{
    /// <summary>
    /// Tells the user that the feature needs the full version.
    /// </summary>
    public sealed class DemoNoticeDialog : Form
    {
        private System.Windows.Forms.Label noticeLabel;
        private System.Windows.Forms.Button closeButton;

        public DemoNoticeDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.noticeLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // noticeLabel
            // 
            this.noticeLabel.Location = new System.Drawing.Point(12, 12);
            this.noticeLabel.Name = "noticeLabel";
            this.noticeLabel.Size = new System.Drawing.Size(336, 48);
            this.noticeLabel.Text = "This is the demo version of LanvaTor. Saving messages and attachments needs the full version.";
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(273, 68);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Close";
            // 
            // DemoNoticeDialog
            // 
            this.AcceptButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(360, 103);
            this.Controls.Add(this.noticeLabel);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DemoNoticeDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Demo version";
            this.ResumeLayout(false);
        }
    }
}
