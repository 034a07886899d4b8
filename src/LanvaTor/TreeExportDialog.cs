/*
 * Builds a checkbox copy of the mail tree for the export form. On Export it collects the ticked
 * copies and maps each one back to the original node kept in its Tag. It hands those nodes, with
 * the layout string from the constructor, to the base class's ExportMailboxes.
 */
using System.Linq;
using System.Windows.Forms;

namespace LanvaTor
{
    /// <summary>
    /// Shows a copy of the mail tree to tick, and exports the ticked mailboxes into a folder per
    /// mailbox. Each node of the copy keeps the node of the mail tree that it shows in its Tag.
    /// </summary>
    internal sealed class TreeExportDialog : MailExportForm
    {
        private System.Windows.Forms.TreeView exportTreeView;

        private readonly string emailFindMethod;

        public TreeExportDialog(TreeView treeView, string emailFindMethod)
        {
            InitializeComponent();
            this.emailFindMethod = emailFindMethod;
            // The copies keep the original image indexes, so sharing the image list makes them
            // show the same icons.
            exportTreeView.ImageList = treeView.ImageList;
            CopyNodes(treeView.Nodes, exportTreeView.Nodes);
            exportTreeView.ExpandAll();
        }

        protected override int Export(string folder, int format)
        {
            // Each node's own Checked flag is read, so ticking a parent does not by itself export
            // its children.
            return ExportMailboxes(AllNodes(exportTreeView.Nodes).Where(n => n.Checked).Select(n => (TreeNode)n.Tag), emailFindMethod, folder, format);
        }

        private static void CopyNodes(TreeNodeCollection from, TreeNodeCollection to)
        {
            foreach (TreeNode node in from)
            {
                TreeNode copy = new TreeNode(node.Text, node.ImageIndex, node.SelectedImageIndex);
                copy.Tag = node;
                to.Add(copy);
                CopyNodes(node.Nodes, copy.Nodes);
            }
        }

        private void InitializeComponent()
        {
            this.exportTreeView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // exportTreeView
            // 
            this.exportTreeView.CheckBoxes = true;
            this.exportTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exportTreeView.Name = "exportTreeView";
            this.exportTreeView.TabIndex = 5;
            // 
            // TreeExportDialog
            // 
            this.ClientSize = new System.Drawing.Size(440, 410);
            this.Controls.Add(this.exportTreeView);
            this.Controls.SetChildIndex(this.exportTreeView, 0);
            this.Name = "TreeExportDialog";
            this.Text = "Export";
            this.ResumeLayout(false);
        }
    }
}
