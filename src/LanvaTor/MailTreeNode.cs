using System.Windows.Forms;

namespace LanvaTor
{
    /// <summary>
    /// A tree node of a mailbox: keeps the mailbox's path and its message count.
    /// </summary>
    public class MailTreeNode : TreeNode
    {
        private string filePath;

        private int fileCount;

        public MailTreeNode()
        {
        }

        public MailTreeNode(string text) : base(text)
        {
        }

        public void Dofile_Path(string path)
        {
            this.filePath = path;
        }

        public string GetFile_Path()
        {
            return this.filePath;
        }

        public void SETFCount(int count)
        {
            this.fileCount = count;
        }

        public int GetFCount()
        {
            return this.fileCount;
        }
    }
}
