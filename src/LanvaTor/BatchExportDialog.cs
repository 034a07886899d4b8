using System.Windows.Forms;

namespace LanvaTor
{
    /// <summary>
    /// Exports every mailbox of the tree at once, into a folder per mailbox.
    /// </summary>
    internal sealed class BatchExportDialog : MailExportForm
    {
        private readonly TreeView treeView;

        private readonly string emailFindMethod;

        public BatchExportDialog(TreeView treeView, string emailFindMethod)
        {
            this.treeView = treeView;
            this.emailFindMethod = emailFindMethod;
            this.Name = "BatchExportDialog";
            this.Text = "Batch export";
        }

        protected override int Export(string folder, int format)
        {
            return ExportMailboxes(AllNodes(treeView.Nodes), emailFindMethod, folder, format);
        }
    }
}
