using System;
using System.Reflection;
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
                Assert.Equal(ResourceStrings.GetString(-887107682), dashboard.Text);
                Assert.True(Field<ToolStripButton>(dashboard, "trilToolStripButton").Available);
                Assert.True(Field<ToolStripButton>(dashboard, "toolStripButton8").Available);
            }
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
