using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LanvaTor
{
    /// <summary>
    /// The mail folder that the user picked, and the layout of its mailboxes.
    /// </summary>
    internal class StoragePaths
    {
        private string folderPath = string.Empty;

        public DialogResult ShowBrowseDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.folderPath = dialog.SelectedPath;
                }
                return result;
            }
        }

        public string FolderPath()
        {
            return this.folderPath;
        }

        /// <summary>
        /// The file layout, where the folder holds mailbox files of the extensions that
        /// Dashboard.CreateTreeviewNodes builds its tree from; else the profile layout, an empty string.
        /// </summary>
        public string FindMailLayout()
        {
            string[] extensions = new[] { ResourceStrings.GetString(-887109497), ResourceStrings.GetString(-887109485), ResourceStrings.GetString(-887109473), ResourceStrings.GetString(-887109462) };
            if (Dashboard.GetFilesWithExtensions(new DirectoryInfo(this.folderPath), extensions).Any())
            {
                return ResourceStrings.GetString(-887110975);
            }
            return string.Empty;
        }
    }
}
