/*
 * Fills a resizable preview window from one MAPI message on construction. The header fields go
 * into labels, the HTML body into a WebBrowser after Dashboard.SafeHtml, and each attachment's
 * display name into a list; Esc or Close dismisses it.
 */
using System.Windows.Forms;
using Aspose.Email.Mapi;

namespace LanvaTor
{
    /// <summary>
    /// Shows one message: its headers, its body and the names of its attachments.
    /// </summary>
    public sealed class MessagePreviewDialog : Form
    {
        private System.Windows.Forms.Label fromLabel;
        private System.Windows.Forms.Label toLabel;
        private System.Windows.Forms.Label ccLabel;
        private System.Windows.Forms.Label subjectLabel;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.WebBrowser bodyBrowser;
        private System.Windows.Forms.ListBox attachmentsListBox;
        private System.Windows.Forms.Button closeButton;

        public MessagePreviewDialog(MapiMessage message)
        {
            InitializeComponent();
            // A null or empty field still shows its prefix, for example "Cc: " with nothing after
            // it.
            fromLabel.Text = "From: " + message.SenderName;
            toLabel.Text = "To: " + message.DisplayTo;
            ccLabel.Text = "Cc: " + message.DisplayCc;
            subjectLabel.Text = "Subject: " + message.Subject;
            // Uses the current culture's long date and long time patterns, joined by a single
            // space.
            dateLabel.Text = "Date: " + message.DeliveryTime.ToLongDateString() + " " + message.DeliveryTime.ToLongTimeString();
            // The raw BodyHtml is never given to the browser directly; only the result of
            // Dashboard.SafeHtml is.
            bodyBrowser.DocumentText = Dashboard.SafeHtml(message.BodyHtml);
            foreach (MapiAttachment attachment in message.Attachments)
            {
                attachmentsListBox.Items.Add(attachment.DisplayName);
            }
        }

        private void InitializeComponent()
        {
            this.fromLabel = new System.Windows.Forms.Label();
            this.toLabel = new System.Windows.Forms.Label();
            this.ccLabel = new System.Windows.Forms.Label();
            this.subjectLabel = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.bodyBrowser = new System.Windows.Forms.WebBrowser();
            this.attachmentsListBox = new System.Windows.Forms.ListBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // fromLabel
            // 
            this.fromLabel.Location = new System.Drawing.Point(12, 9);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(560, 18);
            // 
            // toLabel
            // 
            this.toLabel.Location = new System.Drawing.Point(12, 27);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(560, 18);
            // 
            // ccLabel
            // 
            this.ccLabel.Location = new System.Drawing.Point(12, 45);
            this.ccLabel.Name = "ccLabel";
            this.ccLabel.Size = new System.Drawing.Size(560, 18);
            // 
            // subjectLabel
            // 
            this.subjectLabel.Location = new System.Drawing.Point(12, 63);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new System.Drawing.Size(560, 18);
            // 
            // dateLabel
            // 
            this.dateLabel.Location = new System.Drawing.Point(12, 81);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(560, 18);
            // 
            // bodyBrowser
            // 
            this.bodyBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyBrowser.Location = new System.Drawing.Point(12, 105);
            this.bodyBrowser.Name = "bodyBrowser";
            this.bodyBrowser.Size = new System.Drawing.Size(560, 280);
            // 
            // attachmentsListBox
            // 
            this.attachmentsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.attachmentsListBox.Location = new System.Drawing.Point(12, 391);
            this.attachmentsListBox.Name = "attachmentsListBox";
            this.attachmentsListBox.Size = new System.Drawing.Size(479, 60);
            this.attachmentsListBox.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(497, 428);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            // 
            // MessagePreviewDialog
            // 
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.fromLabel);
            this.Controls.Add(this.toLabel);
            this.Controls.Add(this.ccLabel);
            this.Controls.Add(this.subjectLabel);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.bodyBrowser);
            this.Controls.Add(this.attachmentsListBox);
            this.Controls.Add(this.closeButton);
            this.Name = "MessagePreviewDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Preview";
            this.ResumeLayout(false);
        }
    }
}
