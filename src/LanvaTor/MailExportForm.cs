using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;

namespace LanvaTor
{
    /// <summary>
    /// What the conversion and export dialogs share: the choice of format and folder, the messages
    /// of a mailbox node as the tree selection in Dashboard reads them, and one message written in one of the
    /// five formats of the message menu, named from its subject as Dashboard's save handlers name it.
    /// </summary>
    internal abstract class MailExportForm : Form
    {
        internal static readonly string[] Formats = new string[] { "MSG", "EML", "RTF", "HTML", "MHTML" };

        /// <summary>
        /// How each format is saved; RTF has none, its text is written as the RTF save handler writes it.
        /// </summary>
        private static readonly SaveOptions[] FormatOptions = new SaveOptions[] { SaveOptions.DefaultMsg, SaveOptions.DefaultEml, null, SaveOptions.DefaultHtml, SaveOptions.DefaultMhtml };

        private System.Windows.Forms.Panel optionsPanel;
        private System.Windows.Forms.Label formatLabel;
        private System.Windows.Forms.ComboBox formatComboBox;
        private System.Windows.Forms.Label folderLabel;
        private System.Windows.Forms.TextBox folderTextBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Button cancelButton;

        protected MailExportForm()
        {
            InitializeComponent();
            formatComboBox.Items.AddRange(Formats);
            formatComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes the dialog's messages into the folder in the format; returns how many it wrote.
        /// </summary>
        protected abstract int Export(string folder, int format);

        /// <summary>
        /// The path of the mailbox that a node stands for, or null where it stands for none.
        /// </summary>
        internal static string MailboxPath(TreeNode node, string emailFindMethod)
        {
            if (emailFindMethod == ResourceStrings.GetString(-887110975))
            {
                return File.Exists(node.Name) ? node.Name : null;
            }
            MailTreeNode mailNode = node as MailTreeNode;
            return mailNode == null ? null : mailNode.GetFilePath();
        }

        /// <summary>
        /// Reads the messages of a mailbox node: a folder of one-file messages where the node is
        /// tagged as one, else an mbox; none where the node has no mailbox.
        /// </summary>
        internal static List<MailMessage> ReadMessages(TreeNode node, string emailFindMethod)
        {
            List<MailMessage> messages = new List<MailMessage>();
            string path = MailboxPath(node, emailFindMethod);
            if (path == null)
            {
                return messages;
            }
            if (IsMessageFolder(node))
            {
                foreach (FileInfo file in new DirectoryInfo(path).EnumerateFiles())
                {
                    messages.Add(MailMessage.Load(file.FullName));
                }
                return messages;
            }
            using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                MboxrdStorageReader reader = new MboxrdStorageReader(fileStream, false);
                for (MailMessage message = reader.ReadNextMessage(); message != null; message = reader.ReadNextMessage())
                {
                    messages.Add(message);
                }
            }
            return messages;
        }

        /// <summary>
        /// Whether the node stands for a folder of one-file messages, as the tree selection in Dashboard tells it.
        /// </summary>
        private static bool IsMessageFolder(TreeNode node)
        {
            return node.Tag != null && node.Tag.ToString() == ResourceStrings.GetString(-887109135);
        }

        /// <summary>
        /// Writes every message of each mailbox node into a folder of its own, named for the mailbox.
        /// </summary>
        internal static int ExportMailboxes(IEnumerable<TreeNode> nodes, string emailFindMethod, string folder, int format)
        {
            int count = 0;
            foreach (TreeNode node in nodes)
            {
                List<MailMessage> messages = ReadMessages(node, emailFindMethod);
                if (messages.Count == 0)
                {
                    continue;
                }
                string path = MailboxPath(node, emailFindMethod);
                if (IsMessageFolder(node))
                {
                    path = Path.GetDirectoryName(path);
                }
                string mailboxFolder = UniquePath(Path.Combine(folder, Path.GetFileName(path)), string.Empty);
                Directory.CreateDirectory(mailboxFolder);
                foreach (MailMessage message in messages)
                {
                    Write(MapiMessage.FromMailMessage(message), mailboxFolder, format);
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Every node of the tree, each before its children.
        /// </summary>
        internal static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// Writes one message into the folder in one of the five formats, under a name of its own.
        /// </summary>
        internal static string Write(MapiMessage message, string folder, int format)
        {
            string path = UniquePath(Path.Combine(folder, FileName(message.Subject)), "." + Formats[format].ToLowerInvariant());
            if (FormatOptions[format] == null)
            {
                File.WriteAllText(path, message.BodyRtf);
            }
            else
            {
                message.Save(path, FormatOptions[format]);
            }
            return path;
        }

        /// <summary>
        /// The file name that Dashboard's save handlers give a message of this subject.
        /// </summary>
        internal static string FileName(string subject)
        {
            if (subject == string.Empty || subject == null)
            {
                subject = ResourceStrings.GetString(-887109213);
            }
            else
            {
                foreach (char c in Dashboard.illegalChar)
                {
                    subject = subject.Replace(c, '-');
                }
            }

            if (subject.Length > 200)
            {
                subject = subject.Remove(200, subject.Length - 200);
            }
            return subject;
        }

        /// <summary>
        /// The path with the extension, numbered where a file or folder of that name is there already.
        /// </summary>
        internal static string UniquePath(string path, string extension)
        {
            string unique = path + extension;
            for (int i = 1; File.Exists(unique) || Directory.Exists(unique); i++)
            {
                unique = path + " (" + i.ToString() + ")" + extension;
            }
            return unique;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    folderTextBox.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            if (folderTextBox.Text.Trim() == string.Empty)
            {
                statusLabel.Text = "Choose a folder first.";
                return;
            }
            try
            {
                Directory.CreateDirectory(folderTextBox.Text);
                int count = Export(folderTextBox.Text, formatComboBox.SelectedIndex);
                statusLabel.Text = count.ToString() + " messages written.";
            }
            catch (Exception ex)
            {
                statusLabel.Text = ex.Message;
            }
        }

        private void InitializeComponent()
        {
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.formatLabel = new System.Windows.Forms.Label();
            this.formatComboBox = new System.Windows.Forms.ComboBox();
            this.folderLabel = new System.Windows.Forms.Label();
            this.folderTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.exportButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.optionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // optionsPanel
            // 
            this.optionsPanel.Controls.Add(this.formatLabel);
            this.optionsPanel.Controls.Add(this.formatComboBox);
            this.optionsPanel.Controls.Add(this.folderLabel);
            this.optionsPanel.Controls.Add(this.folderTextBox);
            this.optionsPanel.Controls.Add(this.browseButton);
            this.optionsPanel.Controls.Add(this.statusLabel);
            this.optionsPanel.Controls.Add(this.exportButton);
            this.optionsPanel.Controls.Add(this.cancelButton);
            this.optionsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Size = new System.Drawing.Size(440, 110);
            // 
            // formatLabel
            // 
            this.formatLabel.Location = new System.Drawing.Point(12, 15);
            this.formatLabel.Name = "formatLabel";
            this.formatLabel.Size = new System.Drawing.Size(50, 18);
            this.formatLabel.Text = "Format:";
            // 
            // formatComboBox
            // 
            this.formatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.formatComboBox.Location = new System.Drawing.Point(68, 12);
            this.formatComboBox.Name = "formatComboBox";
            this.formatComboBox.Size = new System.Drawing.Size(100, 21);
            this.formatComboBox.TabIndex = 0;
            // 
            // folderLabel
            // 
            this.folderLabel.Location = new System.Drawing.Point(12, 45);
            this.folderLabel.Name = "folderLabel";
            this.folderLabel.Size = new System.Drawing.Size(50, 18);
            this.folderLabel.Text = "Folder:";
            // 
            // folderTextBox
            // 
            this.folderTextBox.Location = new System.Drawing.Point(68, 42);
            this.folderTextBox.Name = "folderTextBox";
            this.folderTextBox.Size = new System.Drawing.Size(279, 20);
            this.folderTextBox.TabIndex = 1;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(353, 40);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "Browse...";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(12, 80);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(254, 18);
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(272, 75);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 3;
            this.exportButton.Text = "Export";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(353, 75);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Close";
            // 
            // MailExportForm
            // 
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(440, 110);
            this.Controls.Add(this.optionsPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
