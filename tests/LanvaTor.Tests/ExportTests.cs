/*
 * Exports messages from the test mail folder through three export forms, filling in their controls
 * as a user would, then checks the status text and the files written. It also tests
 * MailExportForm's file naming, its Write method and ReadMessages for each kind of tree node. The
 * Export helper shows the form before clicking. Files lists paths relative to the output folder,
 * sorted, so the expected arrays compare in order.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using Xunit;

namespace LanvaTor.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Chooses the format and the folder as a user does, clicks Export, and gives the report.
        /// </summary>
        private static string Export(Form dialog, string format, string folder)
        {
            // The form must be shown before the click, since Button.PerformClick does nothing for
            // a button that cannot be selected; the click runs the handler at once, so the label
            // already holds the report.
            dialog.Show();
            TestSupport.Field<ComboBox>(dialog, "formatComboBox").SelectedItem = format;
            TestSupport.Field<TextBox>(dialog, "folderTextBox").Text = folder;
            TestSupport.Field<Button>(dialog, "exportButton").PerformClick();
            string report = TestSupport.Field<Label>(dialog, "statusLabel").Text;
            dialog.Close();
            return report;
        }

        private static string[] Files(string folder, string pattern)
        {
            // Substring drops the folder and the one separator after it, giving paths relative to
            // the folder; sorting makes the result independent of the order the file system lists
            // them in.
            return Directory.GetFiles(folder, pattern, SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1)).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void BatchWritesTheCheckedMessages()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                ListView list = TestSupport.ShowMailbox(dashboard, TestSupport.Node(TestSupport.Tree(dashboard, TestSupport.MailFolder()), "Inbox"));
                // Items 0 and 2 are ticked. CheckedIndices gives them in ascending order, and each
                // index is read from the dashboard's messageList, so the list items and that list
                // must line up.
                list.Items[0].Checked = true;
                list.Items[2].Checked = true;
                string folder = TestSupport.TempFolder();
                List<MapiMessage> checkedMessages = list.CheckedIndices.Cast<int>().Select(i => MapiMessage.FromMailMessage(TestSupport.Field<List<MailMessage>>(dashboard, "messageList")[i])).ToList();
                // The expected file names are the two messages' subjects with the .eml extension
                // of the chosen format.
                Assert.Equal("2 messages written.", Export(new BatchMessageDialog(checkedMessages), "EML", folder));
                Assert.Equal(new[] { "HTML only.eml", "Read message.eml" }, Files(folder, "*"));
                // Loading one file back and reading its subject shows the file holds a whole
                // message, not just the right name.
                Assert.Equal("HTML only", MailMessage.Load(Path.Combine(folder, "HTML only.eml")).Subject);
            }
        }

        [Fact]
        public void ExportWritesTheTickedMailboxIntoAFolderOfItsOwn()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                TestSupport.Tree(dashboard, TestSupport.MailFolder());
                // The empty layout string is what FindMailLayout returns when the folder holds no
                // mailbox files, the profile layout.
                TreeExportDialog dialog = new TreeExportDialog(TestSupport.Field<TreeView>(dashboard, "foldertreeView"), string.Empty);
                TreeView ticks = TestSupport.Field<TreeView>(dialog, "exportTreeView");
                // Single also proves that exactly one node's text starts with "Inbox"; only that
                // node is ticked.
                MailExportForm.AllNodes(ticks.Nodes).Single(n => n.Text.StartsWith("Inbox")).Checked = true;
                string folder = TestSupport.TempFolder();
                // The three Inbox messages land in a folder named after the mailbox, each with the
                // .msg extension of the MSG format.
                Assert.Equal("3 messages written.", Export(dialog, "MSG", folder));
                Assert.Equal(new[] { "Inbox/HTML only.msg", "Inbox/Read message.msg", "Inbox/Unread with PDF.msg" }, Files(folder, "*"));
            }
        }

        [Fact]
        public void BatchExportWritesEveryMailbox()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                TestSupport.Tree(dashboard, TestSupport.MailFolder());
                string folder = TestSupport.TempFolder();
                // BatchExportDialog needs no ticks: all five messages of the three mailboxes are
                // written, each under a folder named for its mailbox, and Sent.mbox keeps its
                // extension in the folder name.
                Assert.Equal("5 messages written.", Export(new BatchExportDialog(TestSupport.Field<TreeView>(dashboard, "foldertreeView"), string.Empty), "HTML", folder));
                Assert.Equal(new[] { "Archive/Old news.html", "Inbox/HTML only.html", "Inbox/Read message.html", "Inbox/Unread with PDF.html", "Sent.mbox/Reply.html" }, Files(folder, "*"));
                // The HTML file must carry the message's own HTML markup, not escaped text.
                Assert.Contains("<b>HTML</b>", File.ReadAllText(Path.Combine(folder, "Inbox", "HTML only.html")));
            }
        }

        [Fact]
        public void NoFolderChosenWritesNothing()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                TestSupport.Tree(dashboard, TestSupport.MailFolder());
                string folder = TestSupport.TempFolder();
                // A folder name of only white space counts as no folder chosen, and the report
                // asks for one.
                Assert.Equal("Choose a folder first.", Export(new BatchExportDialog(TestSupport.Field<TreeView>(dashboard, "foldertreeView"), string.Empty), "EML", " "));
                Assert.Empty(Files(folder, "*"));
            }
        }

        [Fact]
        public void FileNamesFollowTheSaveHandlersRules()
        {
            // Each of / : ? and | becomes a hyphen while the space stays, so "a/b:c? d|" gives
            // "a-b-c- d-".
            Assert.Equal("a-b-c- d-", MailExportForm.FileName("a/b:c? d|"));
            // A 250-character name is cut to 200 characters.
            Assert.Equal(200, MailExportForm.FileName(new string('x', 250)).Length);
            // An empty or a null subject both give the same fallback name from the string table.
            Assert.Equal(ResourceStrings.GetString(-887109213), MailExportForm.FileName(string.Empty));
            Assert.Equal(ResourceStrings.GetString(-887109213), MailExportForm.FileName(null));

            string folder = TestSupport.TempFolder();
            MapiMessage message = MapiMessage.FromMailMessage(MailMessage.Load(WriteEml(folder, "Same")));
            // Format 2 writes .rtf here. A second write of the same message does not overwrite the
            // first file but adds " (1)" before the extension.
            Assert.Equal(Path.Combine(folder, "Same.rtf"), MailExportForm.Write(message, folder, 2));
            Assert.Equal(Path.Combine(folder, "Same (1).rtf"), MailExportForm.Write(message, folder, 2));
            Assert.StartsWith("{\\rtf1", File.ReadAllText(Path.Combine(folder, "Same (1).rtf")));
        }

        private static string WriteEml(string folder, string subject)
        {
            string path = Path.Combine(folder, "source.eml");
            string message = TestSupport.Message(subject, string.Empty);
            // Drops TestSupport.Message's text up to and including the first newline and writes
            // the rest as the .eml file.
            File.WriteAllText(path, message.Substring(message.IndexOf('\n') + 1));
            return path;
        }

        [Fact]
        public void OnlyMailboxNodesHoldMessages()
        {
            string folder = TestSupport.MailFolder();
            string inbox = Path.Combine(folder, "Inbox");
            // A MailTreeNode whose path is the Inbox mailbox file, with this tag, reads all three
            // of its messages.
            MailTreeNode mbox = new MailTreeNode("Inbox");
            mbox.SetFilePath(inbox);
            mbox.Tag = ResourceStrings.GetString(-887109566);
            Assert.Equal(3, MailExportForm.ReadMessages(mbox, string.Empty).Count);

            // With this tag the node is a folder of message files, and ReadMessages loads the one
            // .eml written into it.
            MailTreeNode messageFolder = new MailTreeNode("Saved");
            messageFolder.SetFilePath(Directory.CreateDirectory(Path.Combine(folder, "saved")).FullName);
            messageFolder.Tag = ResourceStrings.GetString(-887109135);
            WriteEml(messageFolder.GetFilePath(), "One");
            Assert.Equal("One", MailExportForm.ReadMessages(messageFolder, string.Empty).Single().Subject);

            // A plain folder tag, and a plain TreeNode with no tag, both give an empty list rather
            // than null, since Assert.Empty would fail on null.
            MailTreeNode plainFolder = new MailTreeNode("sub");
            plainFolder.Tag = ResourceStrings.GetString(-887109455);
            Assert.Empty(MailExportForm.ReadMessages(plainFolder, string.Empty));
            Assert.Empty(MailExportForm.ReadMessages(new TreeNode("root"), string.Empty));

            // In the file layout the path comes from the node's Name instead of a MailTreeNode
            // path. A Name that is no mailbox file gives no messages.
            TreeNode fileLayoutMbox = new TreeNode("Inbox") { Name = inbox };
            Assert.Equal(3, MailExportForm.ReadMessages(fileLayoutMbox, ResourceStrings.GetString(-887110975)).Count);
            Assert.Empty(MailExportForm.ReadMessages(new TreeNode("sub") { Name = "sub" }, ResourceStrings.GetString(-887110975)));
        }
    }
}
