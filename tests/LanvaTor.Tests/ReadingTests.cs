/*
 * Drives Dashboard's reading path from start to end. Each test writes mailbox files into a fresh
 * temp folder and builds the folder tree through TestSupport.Tree. It then selects a node through
 * TestSupport.ShowMailbox and checks the message list, header labels, status text and tree counts.
 * Handlers and fields are reached by their private names through TestSupport, so renaming one in
 * Dashboard breaks these tests at run time, not at compile time. Every test makes its own shown
 * Dashboard and disposes it at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LanvaTor.Tests
{
    public class ReadingTests
    {
        [Fact]
        public void OpenBuildsATreeOfEveryMailboxWithItsCount()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                string folder = TestSupport.MailFolder();
                MailTreeNode root = TestSupport.Tree(dashboard, folder);
                // Whatever text ResourceStrings gives for this number sits between a node's name
                // and its message count, so each assert compares a prefix such as the name, that
                // text, then 3 for Inbox.
                string count = ResourceStrings.GetString(-887109163);
                Assert.StartsWith("Inbox" + count + "3", TestSupport.Node(root, "Inbox").Text);
                Assert.StartsWith("Sent.mbox" + count + "1", TestSupport.Node(root, "Sent.mbox").Text);
                Assert.StartsWith("Archive" + count + "1", TestSupport.Node(root, "Archive").Text);
                // The text file still gets a node, and its count is 0.
                Assert.StartsWith("notes.txt" + count + "0", TestSupport.Node(root, "notes.txt").Text);
                // The four files counted are Inbox, Sent.mbox, Archive and notes.txt, so a file
                // with no messages still adds to mailboxCount.
                Assert.Equal(4, TestSupport.Field<int>(dashboard, "mailboxCount"));
            }
        }

        [Fact]
        public void CancellingOpenShowsNoMessageBox()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                // CloseDialogs closes each modal form as soon as it appears, and closing the first
                // one acts as cancelling it. Exactly one must open, so no message box may follow
                // the cancel.
                Assert.Single(TestSupport.CloseDialogs(() => TestSupport.Call(dashboard, "BrowseMailFolder")));
            }
        }

        [Fact]
        public void AFolderWithNoMailboxGivesNoMailboxNode()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                string folder = TestSupport.TempFolder();
                // An empty subdirectory gives the walk a folder to visit that holds no file.
                Directory.CreateDirectory(Path.Combine(folder, "empty"));
                MailTreeNode root = TestSupport.Tree(dashboard, folder);
                // Nodes with a file path are the mailbox nodes, so none may appear at any depth.
                Assert.DoesNotContain(MailExportForm.AllNodes(root.Nodes).OfType<MailTreeNode>(), n => n.GetFilePath() != null);
                Assert.Equal(0, TestSupport.Field<int>(dashboard, "mailboxCount"));
            }
        }

        [Fact]
        public void AMailboxListsItsMessagesAndTheFirstFillsTheHeader()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                MailTreeNode root = TestSupport.Tree(dashboard, TestSupport.MailFolder());
                ListView list = TestSupport.ShowMailbox(dashboard, TestSupport.Node(root, "Inbox"));
                Assert.Equal(3, list.Items.Count);
                // Image indexes follow the read and attachment flags. The first message has
                // Status: RO and no attachment (0). The second has no status and a PDF part (3).
                // The third is read through X-Mozilla-Status: 0001 and has no attachment (0).
                Assert.Equal(new[] { 0, 3, 0 }, list.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
                // Sub-item 1 holds the sender, 2 the recipient, 3 the subject and 4 the
                // year-bearing date.
                ListViewItem second = list.Items[1];
                Assert.StartsWith("Carol", second.SubItems[1].Text);
                Assert.StartsWith("Bob Example", second.SubItems[2].Text);
                Assert.Equal("Unread with PDF", second.SubItems[3].Text);
                Assert.Contains("2025", second.SubItems[4].Text);
                // Showing a mailbox selects its first message, and the status label ends with the
                // message count.
                Assert.True(list.Items[0].Selected);
                Assert.EndsWith("3", TestSupport.Field<ToolStripStatusLabel>(dashboard, "lbltxt").Text);

                // The selection is changed by hand, so DoEvents must run the selection handling
                // before the labels are read.
                list.Items[0].Selected = false;
                list.Items[1].Selected = true;
                Application.DoEvents();
                Assert.EndsWith("Unread with PDF", TestSupport.Field<Label>(dashboard, "lblSubject").Text);
                Assert.EndsWith("Carol", TestSupport.Field<Label>(dashboard, "lblfrom").Text);
                ListView attachments = TestSupport.Field<ListView>(dashboard, "lvAttachments");
                // Only the PDF part is listed as an attachment, not the text/plain part.
                Assert.Equal("report.pdf", attachments.Items.Cast<ListViewItem>().Single().Text);

                TabControl tabs = TestSupport.Field<TabControl>(dashboard, "tabControl1");
                // prvTxt_Click moves to the second tab. lblDetails_Click moves back to the first
                // and flips the address panel's visibility from whatever it was.
                TestSupport.Call(dashboard, "prvTxt_Click", dashboard, EventArgs.Empty);
                Assert.Equal(1, tabs.SelectedIndex);
                Panel addresses = TestSupport.Field<Panel>(dashboard, "panel1");
                bool shown = addresses.Visible;
                TestSupport.Call(dashboard, "lblDetails_Click", dashboard, EventArgs.Empty);
                Assert.Equal(0, tabs.SelectedIndex);
                Assert.NotEqual(shown, addresses.Visible);
            }
        }

        [Fact]
        public void ReadAndAttachmentFlagsPickTheIcon()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                string folder = TestSupport.TempFolder();
                // Splitting Inbox on a blank line followed by a separator gives the second message
                // without its leading From, which the next line puts back.
                string attached = TestSupport.Inbox.Split(new[] { "\n\nFrom " }, StringSplitOptions.None)[1];
                // The first message has no status header, so it is unread with no attachment (2).
                // The second gains X-Mozilla-Status: 0001 before its MIME header, so it is read
                // with an attachment (1).
                File.WriteAllText(Path.Combine(folder, "Flags"), TestSupport.Message("Plain", string.Empty) +
                    "\nFrom " + attached.Replace("MIME-Version", "X-Mozilla-Status: 0001\nMIME-Version"));
                ListView list = TestSupport.ShowMailbox(dashboard, TestSupport.Node(TestSupport.Tree(dashboard, folder), "Flags"));
                Assert.Equal(new[] { 2, 1 }, list.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
            }
        }

        [Fact]
        public void AFileThatIsNoMboxHoldsNoMessage()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                MailTreeNode root = TestSupport.Tree(dashboard, TestSupport.MailFolder());
                // The text file's node can be selected but lists nothing.
                Assert.Empty(TestSupport.ShowMailbox(dashboard, TestSupport.Node(root, "notes.txt")).Items);
            }
        }

        [Fact]
        public void AMessageFolderListsItsEmlAndEmlxFiles()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                string folder = TestSupport.TempFolder();
                // A directory with this resource-string name inside Saved is read as a folder of
                // single-message files, not as an mbox.
                string messages = Path.Combine(folder, "Saved", ResourceStrings.GetString(-887109135));
                Directory.CreateDirectory(messages);
                string eml = TestSupport.Message("From eml", "Status: RO\n");
                // Dropping the first line removes the mbox separator, which leaves a bare message
                // as a .eml file holds it.
                File.WriteAllText(Path.Combine(messages, "1.eml"), eml.Substring(eml.IndexOf('\n') + 1));
                // Both messages start with the same separator line, so the index taken from eml
                // also fits this one.
                byte[] emlx = Encoding.ASCII.GetBytes(TestSupport.Message("From emlx", string.Empty).Substring(eml.IndexOf('\n') + 1));
                // The .emlx layout written here is the message's byte count padded to ten
                // characters on its own line, then the message bytes, then a property list.
                File.WriteAllText(Path.Combine(messages, "2.emlx"), emlx.Length.ToString().PadRight(10) + "\n" + Encoding.ASCII.GetString(emlx) + "<?xml version=\"1.0\"?><plist version=\"1.0\"><dict/></plist>\n");

                // The node for the message folder carries the folder path itself, its Tag is the
                // folder's name, and it counts the two files.
                MailTreeNode node = MailExportForm.AllNodes(TestSupport.Tree(dashboard, folder).Nodes).OfType<MailTreeNode>().Single(n => n.GetFilePath() == messages);
                Assert.Equal(ResourceStrings.GetString(-887109135), node.Tag);
                Assert.Equal(2, node.GetFileCount());
                ListView list = TestSupport.ShowMailbox(dashboard, node);
                // Subjects are sorted because the order of files in a directory is not fixed.
                Assert.Equal(new[] { "From eml", "From emlx" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).OrderBy(s => s));
            }
        }

        [Fact]
        public void AMessageWithNoAddressKeepsEachValueInItsColumn()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                string folder = TestSupport.TempFolder();
                // Removing the From and To lines leaves a message with no addresses. A second
                // message follows it, so a shift of values across columns would also show in that
                // message's subject.
                File.WriteAllText(Path.Combine(folder, "Unaddressed"), TestSupport.Message("No address", string.Empty).Replace("From: Bob Example <bob@example.com>\nTo: Alice <alice@example.com>\n", string.Empty) +
                    "\n" + TestSupport.Message("After", string.Empty));
                ListView list = TestSupport.ShowMailbox(dashboard, TestSupport.Node(TestSupport.Tree(dashboard, folder), "Unaddressed"));
                Assert.Equal(new[] { "No address", "After" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
            }
        }

        [Fact]
        public void AMessageThatFailsToReadIsSkippedAndTheRestListed()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                string folder = TestSupport.TempFolder();
                // An extra separator line comes before each message, which gives pieces with no
                // headers. Only the two real subjects may be listed.
                File.WriteAllText(Path.Combine(folder, "Damaged"), "From x@example.com Thu Jan  9 09:00:00 2025\n" + TestSupport.Message("Before", string.Empty) + "\nFrom x@example.com Thu Jan  9 09:00:00 2025\n" + TestSupport.Message("After", string.Empty));
                string messages = Path.Combine(folder, "Saved", ResourceStrings.GetString(-887109135));
                Directory.CreateDirectory(messages);
                foreach (string subject in new[] { "First", "Last" })
                {
                    string eml = TestSupport.Message(subject, string.Empty);
                    File.WriteAllText(Path.Combine(messages, subject + ".eml"), eml.Substring(eml.IndexOf('\n') + 1));
                }
                // A zero-byte .eml sits beside two good ones and must not be listed.
                File.WriteAllText(Path.Combine(messages, "Empty.eml"), string.Empty);
                MailTreeNode root = TestSupport.Tree(dashboard, folder);

                ListView list = TestSupport.ShowMailbox(dashboard, TestSupport.Node(root, "Damaged"));
                Assert.Equal(new[] { "Before", "After" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
                list = TestSupport.ShowMailbox(dashboard, MailExportForm.AllNodes(root.Nodes).OfType<MailTreeNode>().Single(n => n.GetFilePath() == messages));
                Assert.Equal(new[] { "First", "Last" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).OrderBy(s => s));
                // Once the read ends, even with skipped messages, the progress bar must be hidden
                // again.
                Assert.False(TestSupport.Field<ToolStripProgressBar>(dashboard, "progressBar").Visible);
            }
        }

        [Fact]
        public void AMailboxChosenWhileAnotherIsReadIsListedAlone()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                MailTreeNode root = TestSupport.Tree(dashboard, TestSupport.MailFolder());
                TestSupport.Call(dashboard, "foldertreeView_AfterSelect", dashboard, new TreeViewEventArgs(TestSupport.Node(root, "Inbox")));
                // nThread is the reading thread started by the first selection. The sleep lets it
                // get under way before the second selection.
                Thread first = TestSupport.Field<Thread>(dashboard, "nThread");
                Thread.Sleep(300);
                TestSupport.Call(dashboard, "foldertreeView_AfterSelect", dashboard, new TreeViewEventArgs(TestSupport.Node(root, "Sent.mbox")));
                // The second selection must end the first read within a second.
                Assert.True(first.Join(1000));
                // Selecting Sent.mbox again and waiting gives its list. That list must hold its
                // one message and nothing left over from Inbox.
                ListView list = TestSupport.ShowMailbox(dashboard, TestSupport.Node(root, "Sent.mbox"));
                Assert.Equal(new[] { "Reply" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
            }
        }

        [Fact]
        public void TheTreeAndAnEarlierReadLeaveNoMailboxOpen()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                string folder = TestSupport.MailFolder();
                // A directory named after a mailbox plus this resource string holds that mailbox's
                // child mailboxes.
                string subfolders = Path.Combine(folder, "Inbox.x" + ResourceStrings.GetString(-887109170));
                Directory.CreateDirectory(subfolders);
                File.WriteAllText(Path.Combine(subfolders, "Child"), TestSupport.Message("Child", string.Empty));
                MailTreeNode root = TestSupport.Tree(dashboard, folder);
                TestSupport.ShowMailbox(dashboard, TestSupport.Node(root, "Inbox"));
                TestSupport.ShowMailbox(dashboard, TestSupport.Node(root, "Sent.mbox"));
                // subfolders is an absolute path, so Path.Combine with folder returns it unchanged
                // for the child mailbox.
                foreach (string mailbox in new[] { "Inbox", Path.Combine("sub", "Archive"), Path.Combine(subfolders, "Child") })
                {
                    // Opening with FileShare.None throws if the tree build or either read still
                    // holds a handle, and that fails the test.
                    new FileStream(Path.Combine(folder, mailbox), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
                }
            }
        }

        [Fact]
        public void StopEndsTheReadAndShowsTheCount()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                MailTreeNode root = TestSupport.Tree(dashboard, TestSupport.MailFolder());
                TestSupport.ShowMailbox(dashboard, TestSupport.Node(root, "Inbox"));
                // The label is shown by hand so the test can see the click hide it.
                TestSupport.Field<ToolStripStatusLabel>(dashboard, "stopLabel").Visible = true;
                TestSupport.Call(dashboard, "stopLabel_Click", dashboard, EventArgs.Empty);
                Assert.False(TestSupport.Field<ToolStripStatusLabel>(dashboard, "stopLabel").Visible);
                // The status still ends with the count from the finished read.
                Assert.EndsWith("3", TestSupport.Field<ToolStripStatusLabel>(dashboard, "lbltxt").Text);
            }
        }

        [Fact]
        public void TheProfileSearchAtStartFindsNothingAndDoesNoHarm()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                // Load is run by hand here. In the test environment it must add no tree node and
                // must hide the background picture.
                TestSupport.Call(dashboard, "dashboard_Load", dashboard, EventArgs.Empty);
                Assert.Empty(TestSupport.Field<TreeView>(dashboard, "foldertreeView").Nodes);
                Assert.False(TestSupport.Field<PictureBox>(dashboard, "picBckGround").Visible);
            }
        }
    }
}
