/*
 * Checks Dashboard as it is just after construction, without showing it, along with the texts from
 * ResourceStrings and the menu handlers that check list items by image index. Parallel runs are
 * turned off for the whole assembly because CloseDialogs closes every modal form in the process,
 * and all tests share Application.OpenForms.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanvaTor.Tests
{
    public class StartTests
    {
        [Fact]
        public void DashboardStartsInTheDemoState()
        {
            using (Dashboard dashboard = new Dashboard())
            {
                // The window title and the two available buttons are the construction-time state.
                // The five columns back the five sub-items that ReadingTests reads.
                Assert.Equal(ResourceStrings.GetString(-887107682), dashboard.Text);
                Assert.True(TestSupport.Field<ToolStripButton>(dashboard, "trilToolStripButton").Available);
                Assert.True(TestSupport.Field<ToolStripButton>(dashboard, "toolStripButton8").Available);
                Assert.Equal(5, TestSupport.Field<ListView>(dashboard, "lvMessages").Columns.Count);
            }
        }

        [Fact]
        public void EachStringStandsInAsItsOwnNumberAndAValidFilter()
        {
            // The asserts check that each text is stable, that different numbers give different
            // texts, and that a text begins with its number's decimal digits.
            // SaveFileDialog.Filter throws on a malformed pattern, so setting it proves each text
            // is a valid filter.
            string msgFilter = ResourceStrings.GetString(-887109194);
            string emlFilter = ResourceStrings.GetString(-887109305);
            Assert.Equal(msgFilter, ResourceStrings.GetString(-887109194));
            Assert.NotEqual(msgFilter, emlFilter);
            Assert.StartsWith("-887109194", msgFilter);
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = msgFilter;
                dialog.Filter = emlFilter;
            }
        }

        [Fact]
        public void SelectItemsCheckMessagesByTheirImageIndex()
        {
            using (Dashboard dashboard = new Dashboard())
            {
                ListView list = TestSupport.Field<ListView>(dashboard, "lvMessages");
                // Adds one item per image index from 0 to 3: read, read with attachment, unread,
                // and unread with attachment, as ReadingTests shows.
                for (int imageIndex = 0; imageIndex < 4; imageIndex++)
                {
                    list.Items.Add(new ListViewItem { ImageIndex = imageIndex });
                }
                string Checked(string handler)
                {
                    TestSupport.Call(dashboard, handler, dashboard, System.EventArgs.Empty);
                    // Joins the image indexes of the checked items in list order, so 13 means the
                    // items with indexes 1 and 3.
                    return string.Concat(list.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => i.ImageIndex));
                }
                Assert.Equal("0123", Checked("allToolStripMenuItem_Click"));
                Assert.Equal("13", Checked("hasAttachmentToolStripMenuItem_Click"));
                // Each handler replaces the earlier checks, so picking no-attachment after
                // has-attachment gives 02, not 0123.
                Assert.Equal("02", Checked("noAttachmentToolStripMenuItem_Click"));
                Assert.Equal("01", Checked("readToolStripMenuItem_Click"));
                Assert.Equal("23", Checked("unreadToolStripMenuItem_Click"));
                Assert.Equal(string.Empty, Checked("clearToolStripMenuItem_Click"));
                // Setting the check box checks every item, and clearing it unchecks them all.
                TestSupport.Field<CheckBox>(dashboard, "selectAllCheckBox").Checked = true;
                Assert.Equal(4, list.CheckedItems.Count);
                TestSupport.Field<CheckBox>(dashboard, "selectAllCheckBox").Checked = false;
                Assert.Empty(list.CheckedItems);
            }
        }
    }
}
