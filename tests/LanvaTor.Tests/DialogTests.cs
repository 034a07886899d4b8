/*
 * Drives the dashboard's event handlers directly through TestSupport and checks the forms they
 * open: the message preview on double-click, the demo notice from each save and trial handler, and
 * the labels of the About and Options dialogs. Each handler call is expected to open exactly one
 * form, which Single asserts.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanvaTor.Tests
{
    public class DialogTests
    {
        [Fact]
        public void DoubleClickPreviewsTheSelectedMessage()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                ListView list = TestSupport.ShowMailbox(dashboard, TestSupport.Node(TestSupport.Tree(dashboard, TestSupport.MailFolder()), "Inbox"));
                // Deselecting the first item leaves only the second selected; the assertions below
                // expect that item to be the message from Carol with the PDF attachment.
                list.Items[0].Selected = false;
                list.Items[1].Selected = true;
                // A left-button event with a click count of 2, at 0,0 and with no wheel delta.
                MouseEventArgs doubleClick = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0);
                Form preview = TestSupport.CloseDialogs(() => TestSupport.Call(dashboard, "lvMessages_MouseDoubleClick", list, doubleClick)).Single();
                Assert.IsType<MessagePreviewDialog>(preview);
                Assert.Equal("Subject: Unread with PDF", TestSupport.Field<Label>(preview, "subjectLabel").Text);
                Assert.Equal("From: Carol", TestSupport.Field<Label>(preview, "fromLabel").Text);
                Assert.Equal("report.pdf", TestSupport.Field<ListBox>(preview, "attachmentsListBox").Items.Cast<string>().Single());

                // With nothing selected the same handler must still open exactly one form, and it
                // must not be the preview.
                list.SelectedItems.Clear();
                Form notice = TestSupport.CloseDialogs(() => TestSupport.Call(dashboard, "lvMessages_MouseDoubleClick", list, doubleClick)).Single();
                Assert.IsNotType<MessagePreviewDialog>(notice);
            }
        }

        [Fact]
        public void GuardedSavesAndTrialShowTheDemoNoticeAndWriteNothing()
        {
            using (Dashboard dashboard = TestSupport.NewDashboard())
            {
                string folder = TestSupport.MailFolder();
                TestSupport.ShowMailbox(dashboard, TestSupport.Node(TestSupport.Tree(dashboard, folder), "Inbox"));
                string[] before = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
                // Each save handler and the trial button is called with the dashboard as sender
                // and empty arguments, and each must open the demo notice and nothing else.
                foreach (string handler in new[] { "saveEmailToolStripMenuItem_Click", "emlToolStripMenuItem_Click", "rtfToolStripMenuItem_Click", "htmlToolStripMenuItem_Click", "mhtmlToolStripMenuItem_Click", "saveAttachmentMenuItem_Click", "saveAllPanel_Click", "trilToolStripButton_Click" })
                {
                    Form notice = TestSupport.CloseDialogs(() => TestSupport.Call(dashboard, handler, dashboard, EventArgs.Empty)).Single();
                    Assert.IsType<DemoNoticeDialog>(notice);
                }
                // The same file list, in the same order, shows that none of the handlers wrote
                // into the mail folder.
                Assert.Equal(before, Directory.GetFiles(folder, "*", SearchOption.AllDirectories));
            }
        }

        [Fact]
        public void AboutShowsTheAssemblysNameAndVersion()
        {
            using (AboutDialog about = new AboutDialog())
            {
                Assert.Equal("LanvaTor", TestSupport.Field<Label>(about, "nameLabel").Text);
                Assert.Equal("Version " + typeof(Dashboard).Assembly.GetName().Version, TestSupport.Field<Label>(about, "versionLabel").Text);
            }
        }

        [Fact]
        public void OptionsShowsTheRefusedLicence()
        {
            using (OptionsDialog options = new OptionsDialog())
            {
                // Only part of the text is checked, so the wording around it can change without
                // breaking the test.
                Assert.Contains("not activated", TestSupport.Field<Label>(options, "licenceLabel").Text);
            }
        }
    }
}
