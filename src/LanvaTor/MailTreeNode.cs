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

        public void SetFilePath(string path)
        {
            this.filePath = path;
        }

        public string GetFilePath()
        {
            return this.filePath;
        }

        public void SetFileCount(int count)
        {
            this.fileCount = count;
        }

        public int GetFileCount()
        {
            return this.fileCount;
        }
    }
}
