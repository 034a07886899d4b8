/*
 * A Windows Forms window for browsing mailbox files and the messages inside them. A folder is
 * chosen through StoragePaths, or found under the roaming application-data folder at load, and is
 * walked into a folder tree whose mailbox nodes carry a file path and a message count. Selecting a
 * node starts nThread, which reads each message with Aspose.Email into messageList and adds a
 * matching row to lvMessages. Selecting a row shows its headers, its sanitized HTML body and its
 * attachments. Because messageList and lvMessages are filled in the same order, handlers map a
 * selected or checked row to its message by row index. With no license or a demo license, the
 * message and attachment save handlers show DemoNoticeDialog instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;
using Aspose.Email;
using LanvaTor;
using TreeksLicensingLibrary2.EasyIntegration;
using Ganss.Xss;
namespace LanvaTor
{
    public sealed class Dashboard : Form
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton exportToolStripButton;
        private System.Windows.Forms.ToolStripButton batchExportToolStripButton;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton trilToolStripButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lbltxt;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip notifyContextMenu;
        private System.Windows.Forms.ToolStripMenuItem quitMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView foldertreeView;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage mailTabPage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblfrom;
        private System.Windows.Forms.Label lblbcc;
        private System.Windows.Forms.Label lblto;
        private System.Windows.Forms.Label lblcc;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TabPage attachmentsTabPage;
        private System.Windows.Forms.Panel saveAllPanel;
        private System.Windows.Forms.Label saveAllLabel;
        private System.Windows.Forms.ListView lvAttachments;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label prvTxt;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ContextMenuStrip messageContextMenu;
        private System.Windows.Forms.ToolStripMenuItem emlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rtfToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem htmlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mhtmlToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip attachmentContextMenu;
        private System.Windows.Forms.ToolStripMenuItem saveAttachmentMenuItem;
        private System.Windows.Forms.ImageList messageImageList;
        private System.Windows.Forms.ToolStripMenuItem saveEmailToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.CheckBox selectAllCheckBox;
        private System.Windows.Forms.ListView lvMessages;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem websiteToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hasAttachmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noAttachmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unreadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ImageList attachmentLargeImageList;
        private System.Windows.Forms.ImageList menuImageList;
        private System.Windows.Forms.ImageList attachmentImageList;
        private System.Windows.Forms.ToolStripButton batchToolStripButton;
        private System.Windows.Forms.ImageList folderImageList;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripStatusLabel stopLabel;
        private System.Windows.Forms.PictureBox picBckGround;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.ToolStripButton logoToolStripButton;

        /// <summary>
        /// Holds the loaded messages. Entry i is the message behind row i of lvMessages, because
        /// both readers add to the list and to the view in the same order. Both are emptied
        /// together before each read.
        /// </summary>
        List<MailMessage> messageList = new List<MailMessage>();
        /// <summary>
        /// Holds the current message's attachments. Entry i matches row i of lvAttachments, because
        /// AttachmentsShow clears both and then appends to both in one loop. The save handlers
        /// index it with the selected row's position.
        /// </summary>
        List<MapiAttachment> attachmentList = new List<MapiAttachment>();
        /// <summary>
        /// Collects file paths found by GetOutlookCacheFile. A non-empty list alone lets
        /// batchExportToolStripButton_Click open the batch export dialog, even when the tree is
        /// empty.
        /// </summary>
        List<string> mboxFilesList = new List<string>();
        /// <summary>
        /// The thread reading the selected mailbox or message folder. Before a new read starts, and
        /// before dialogs open, a running nThread is aborted. This keeps a second reader from
        /// appending to messageList and lvMessages at the same time.
        /// </summary>
        Thread nThread;
        /// <summary>
        /// The thread that runs BrowseMailFolder, or SearchTheDirectory at load.
        /// </summary>
        Thread thread;
        Thread threadBackgroundSearch;
        /// <summary>
        /// The reader shared between foldertreeView_AfterSelect, which creates it on the UI thread,
        /// and MboxReadMessage and MboxReadNextMessage, which read from it on nThread. The previous
        /// reader is disposed before it is replaced.
        /// </summary>
        MboxrdStorageReader mboxReader;
        DirectoryInfo rootdir = null;
        /// <summary>
        /// The license object. A null MyLicense, or a license with IsDemo set, counts as demo mode.
        /// The constructor checks this for the toolbar and title, and each save handler checks it
        /// before writing anything.
        /// </summary>
        TLLInterface Easy_Integration = new TLLInterface(AppResources.PopupProductId(), ResourceStrings.GetString(-887109872));
        /// <summary>
        /// The number of messages added to lvMessages by the current read. The status label shows
        /// it when a read finishes and when the user stops one.
        /// </summary>
        int messageCount = 0;
        /// <summary>
        /// The layout name returned by StoragePaths.FindMailLayout. When it equals the resource
        /// string -887110975, the plain recursive tree (CreateTreeviewNodes) and the first branch
        /// of foldertreeView_AfterSelect are used. Any other value selects the MailTreeNode tree.
        /// The value is also passed to both export dialogs.
        /// </summary>
        string emailFindMethod = string.Empty;
        /// <summary>
        /// Counts the mailbox and message-folder nodes created during a browse. BrowseMailFolder
        /// resets it first. If the browse ends with OK and the count is still zero, it shows a
        /// message and clears the tree.
        /// </summary>
        int mailboxCount = 0;
        /// <summary>
        /// Characters replaced with '-' when a message subject becomes a default file name in the
        /// save handlers. It is internal static, so other classes in the assembly can reuse the
        /// same set.
        /// </summary>
        internal static char[] illegalChar = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|', '[', ']', '^', '`', '~', '\t', '\n' };
        char[] illegalCharWithData = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '(', ')', ' ' };

        /// <summary>
        /// Extensions of files that CreateTreeDirectory does not open as mailboxes. They are
        /// compared with FileInfo.Extension through Contains. An entry therefore matches only in
        /// exactly that form, including the leading dot and the same letter case.
        /// </summary>
        string[] skippedExtensions = new string[] {
            ResourceStrings.GetString(-887107951), ResourceStrings.GetString(-887107940), ResourceStrings.GetString(-887107928),
            ResourceStrings.GetString(-887107913), ResourceStrings.GetString(-887108030), ResourceStrings.GetString(-887108023),
            ResourceStrings.GetString(-887108012), ResourceStrings.GetString(-887107997), ResourceStrings.GetString(-887107987),
            ResourceStrings.GetString(-887107976), ResourceStrings.GetString(-887108090), ResourceStrings.GetString(-887108083),
            ResourceStrings.GetString(-887108072), ResourceStrings.GetString(-887108057), ResourceStrings.GetString(-887108046),
            ResourceStrings.GetString(-887108040), ResourceStrings.GetString(-887107644), ResourceStrings.GetString(-887107632),
            ResourceStrings.GetString(-887107617), ResourceStrings.GetString(-887107607), ResourceStrings.GetString(-887107592) };

        /// <summary>
        /// Supplies the folder dialog, the layout detection and the chosen folder path for
        /// BrowseMailFolder.
        /// </summary>
        StoragePaths storagePaths = new StoragePaths();
        /// <summary>
        /// Designer container for the image lists, context menus and notify icon. Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="Dashboard"/> class.
        /// </summary>
        public Dashboard()
        {
            // InitializeComponent must run first, because the lines below set properties on
            // controls it creates.
            InitializeComponent();
            // The Aspose.Email license is applied here, before any mailbox or message is read.
            Aspose.Email.License license = new Aspose.Email.License();
            license.SetLicense(ResourceStrings.GetString(-887107705));
            messageList = new List<MailMessage>();
            // InitializeComponent starts the form maximized. These positions and sizes match the
            // non-Normal branch of dashboard_Resize, so the first layout fits that state before
            // any Resize event has fired.
            prvTxt.Location = new System.Drawing.Point(350, 16);
            tabControl1.Location = new System.Drawing.Point(0, 110);
            tabControl1.Size = new System.Drawing.Size(269, 520);
            panel1.Size = new System.Drawing.Size(450, 120);
            mboxFilesList = new List<string>();
            // In demo mode both toolStripButton8 and trilToolStripButton are shown. With a full
            // license both are hidden. The two branches also take the title from different
            // resource strings.
            if (Easy_Integration.MyLicense == null || Easy_Integration.MyLicense.IsDemo)
            {
                trilToolStripButton.Visible = true;
                toolStripButton8.Visible = true;
                this.Text = ResourceStrings.GetString(-887107682);
            }
            else
            {
                trilToolStripButton.Visible = false;
                toolStripButton8.Visible = false;
                this.Text = ResourceStrings.GetString(-887107744);
            }

        }
        private void dashboard_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Application.Exit raises FormClosing on the open form. Quitting from the tray menu
        /// therefore still goes through the confirmation in dashboard_FormClosing.
        /// </summary>
        private void quitMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Handler for both the Open toolbar button and the Open menu item, as wired in
        /// InitializeComponent.
        /// </summary>
        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            if (nThread != null)
            {
                if (nThread.ThreadState == System.Threading.ThreadState.Running)
                {
                    // Only a thread in the Running state is aborted here. The progress bar and
                    // stop label are hidden by hand, because MboxReadMessage hides them only after
                    // its last message.
                    nThread.Abort();
                    progressBar.Visible = false;
                    stopLabel.Visible = false;
                }
            }
            // The old tree is cleared on the UI thread before the browse starts, so nodes from two
            // folders are never mixed.
            foldertreeView.Nodes.Clear();
            threadBackgroundSearch = new Thread(ThreadBackgroundSearchHandle);
            // The browse runs on its own STA thread, so the directory walk and the opening of
            // every candidate file to count messages do not block the UI. The dialog itself is
            // shown on the UI thread through Invoke.
            thread = new Thread(this.BrowseMailFolder);
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
        }
        /// <summary>
        /// Lets the user pick a folder and builds the folder tree from it.
        /// </summary>
        private void BrowseMailFolder()
        {
            try
            {
                // result is declared outside the delegate. Invoke blocks until the dialog closes,
                // so the value is set before the test below reads it.
                DialogResult result = DialogResult.None;
                // Reset so the empty-folder check at the end counts only mailboxes found in this
                // browse.
                mailboxCount = 0;
                this.Invoke((MethodInvoker)delegate
                {
                    result = storagePaths.ShowBrowseDialog();
                });
                if (result == DialogResult.OK)
                {
                    // The layout decides which builder runs. The first branch builds plain
                    // TreeNodes whose Name is a file path. The second builds MailTreeNodes that
                    // keep the path and count through SetFilePath and SetFileCount.
                    emailFindMethod = storagePaths.FindMailLayout();
                    if (emailFindMethod == ResourceStrings.GetString(-887110975))
                    {
                        TreeNode root = new TreeNode();
                        DirectoryInfo di = new DirectoryInfo(storagePaths.FolderPath());
                        this.Invoke((MethodInvoker)delegate
                        {
                            picBckGround.Visible = true;
                        });
                        // This runs on the browse thread, away from the UI. CreateTreeviewNodes
                        // returns null for a folder with no mailbox in its subtree. Nodes.Add then
                        // throws, the empty catch ends the browse, and the zero-mailbox message is
                        // not shown.
                        root = CreateTreeviewNodes(di);
                        this.Invoke((MethodInvoker)delegate
                        {
                            foldertreeView.Nodes.Add(root);
                        });
                    }
                    else
                    {
                        // Root node for the second layout. Image index 0 is its icon, while
                        // folders and mailboxes below it use index 1.
                        MailTreeNode root = new MailTreeNode(ResourceStrings.GetString(-887107875));
                        root.ImageIndex = 0;
                        root.SelectedImageIndex = 0;
                        this.Invoke((MethodInvoker)delegate
                        {
                            picBckGround.Visible = true;
                        });
                        rootdir = new DirectoryInfo(storagePaths.FolderPath());
                        // The known subfolders are scanned only when the DirectoryInfo's full name
                        // equals the returned path exactly. If not, the fallback below walks the
                        // whole folder.
                        if (rootdir != null && rootdir.FullName == storagePaths.FolderPath())
                        {
                            foreach (DirectoryInfo subDir in rootdir.EnumerateDirectories())
                            {
                                // Subfolders with either of these two names contribute each of
                                // their own subfolders as top-level branches. A subfolder with the
                                // third name is added as a branch itself.
                                if ((subDir.Name == ResourceStrings.GetString(-887107845)) || (subDir.Name == ResourceStrings.GetString(-887107958)))
                                {
                                    foreach (DirectoryInfo directoryInfo in subDir.EnumerateDirectories())
                                    {
                                        root.Nodes.Add(CreateTreeDirectory(directoryInfo, root));
                                    }
                                }

                                if (subDir.Name == ResourceStrings.GetString(-887107798))
                                {
                                    root.Nodes.Add(CreateTreeDirectory(subDir, root));
                                }
                            }
                        }

                        // Fallback when none of the known subfolder names is present: the chosen
                        // folder is walked as one branch under the root.
                        if (root.Nodes.Count <= 0)
                        {
                            rootdir = new DirectoryInfo(storagePaths.FolderPath());
                            root.Nodes.Add(CreateTreeDirectory(rootdir, root));
                        }

                        this.Invoke((MethodInvoker)delegate
                        {
                            foldertreeView.Nodes.Add(root);
                        });
                    }
                }

                // Any reader left from the previous tree is aborted, so it cannot keep adding rows
                // for a mailbox that is no longer shown.
                if (nThread != null)
                {
                    nThread.Abort();
                }

                this.Invoke((MethodInvoker)delegate
                {
                    if (this.foldertreeView.Nodes.Count > 0)
                    {
                        foldertreeView.Nodes[0].EnsureVisible();
                    }

                    // The dialog was accepted but no mailbox or message folder was counted. The
                    // user is told and the empty tree is removed. A cancelled dialog skips this
                    // test.
                    if (result == DialogResult.OK && mailboxCount <= 0)
                    {
                        MessageBox.Show(ResourceStrings.GetString(-887107778), ResourceStrings.GetString(-887109387), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        foldertreeView.Nodes.Clear();
                    }
                });
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs after success, cancel or a swallowed error alike. It hides the busy picture
                // and progress bar, empties the preview and message list, and restores each header
                // label to its bare caption. The tree is then expanded and scrolled to its first
                // node.
                this.Invoke((MethodInvoker)delegate
                {
                    picBckGround.Visible = false;
                    progressBar.Visible = false;
                    stopLabel.Visible = false;
                    webBrowser1.DocumentText = string.Empty;
                    lvMessages.Items.Clear();
                    lblDate.Text = ResourceStrings.GetString(-887106795);
                    lblSubject.Text = ResourceStrings.GetString(-887108928);
                    lblfrom.Text = ResourceStrings.GetString(-887109363);
                    lblto.Text = ResourceStrings.GetString(-887109345);
                    lblcc.Text = ResourceStrings.GetString(-887109333);
                    lblbcc.Text = ResourceStrings.GetString(-887109321);
                    lbltxt.Text = ResourceStrings.GetString(-887107886);
                    foldertreeView.ExpandAll();
                    if (foldertreeView.Nodes.Count > 0)
                    {
                        foldertreeView.Nodes[0].EnsureVisible();
                    }
                });
            }
        }
        /// <summary>
        /// Creates the tree directory.
        /// </summary>
        /// <param name="directoryInfo">The directory info.</param>
        private void CreateTreeDirectory(DirectoryInfo directoryInfo)
        {
            // Walks the folders depth-first until it reaches a folder whose full path ends with
            // the resource string -887111055. That folder becomes rootdir and is not descended
            // further. If more than one folder matches, the last one visited wins.
            if (directoryInfo.FullName.EndsWith(ResourceStrings.GetString(-887111055)))
            {
                rootdir = directoryInfo;
            }
            else
            {
                var subdirs = directoryInfo.GetDirectories();
                if ((subdirs.Length != 0))
                {
                    foreach (var subdir in subdirs)
                    {
                        CreateTreeDirectory(subdir);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the tree view nodes.
        /// </summary>
        /// <param name="directoryInfo">The directory info.</param>
        /// <returns>TreeNode.</returns>
        private TreeNode CreateTreeviewNodes(DirectoryInfo directoryInfo)
        {
            // Builds the node for one folder, or returns null when the folder's subtree holds no
            // mailbox file. A null result lets the caller drop empty folders. Mailbox children are
            // plain TreeNodes whose Name is the file's full path, which foldertreeView_AfterSelect
            // later opens.
            TreeNode childNode = new TreeNode();
            TreeNode dirNode = new TreeNode();
            try
            {
                // This extension list only gates whether the folder is examined at all. The loop
                // below matches a longer list of name endings. A folder with no subfolders, whose
                // only candidates end with one of the other suffixes, therefore gets no node.
                var enumerableFileList = GetFilesWithExtensions(directoryInfo, new[] { ResourceStrings.GetString(-887109497), ResourceStrings.GetString(-887109485), ResourceStrings.GetString(-887109473), ResourceStrings.GetString(-887109462) });

                if (Enumerable.Count(enumerableFileList) > 0 || directoryInfo.EnumerateDirectories().Any())
                {
                    dirNode = new TreeNode(directoryInfo.Name);
                    dirNode.Name = directoryInfo.Name;
                    // The folder tag and image index 1 separate folder nodes from mailbox nodes.
                    // Mailbox nodes get the tag -887109566 and index 3.
                    dirNode.Tag = ResourceStrings.GetString(-887109455);
                    dirNode.ImageIndex = 1;
                    dirNode.SelectedImageIndex = 1;
                    foreach (var subfile in directoryInfo.EnumerateFiles())
                    {
                        if (subfile.Name.EndsWith(ResourceStrings.GetString(-887109566)) || subfile.Name.EndsWith(ResourceStrings.GetString(-887109497)) || subfile.Name.EndsWith(ResourceStrings.GetString(-887109485)) || subfile.Name.EndsWith(ResourceStrings.GetString(-887109473)) || subfile.Name.EndsWith(ResourceStrings.GetString(-887109462)) || subfile.Name.EndsWith(ResourceStrings.GetString(-887109559)) || subfile.Name.EndsWith(ResourceStrings.GetString(-887109547)) || subfile.Name.EndsWith(ResourceStrings.GetString(-887109535)) || subfile.Name.EndsWith(ResourceStrings.GetString(-887109518)) || subfile.Name.EndsWith(ResourceStrings.GetString(-887109505)) || subfile.Name.EndsWith(ResourceStrings.GetString(-887109622)) || subfile.Name.EndsWith(ResourceStrings.GetString(-887109615)) || subfile.Name.EndsWith(ResourceStrings.GetString(-887109604)))
                        {
                            string mboxFile = subfile.FullName;
                            string mboxName = subfile.Name;
                            // Each matching file is opened only to count its messages for the node
                            // text, as in "name" + separator + count + suffix. The reader is
                            // disposed right away. The file is reopened when the node is selected.
                            FileStream fileStream = new FileStream(mboxFile, FileMode.Open, FileAccess.Read);
                            MboxrdStorageReader fileReader = new MboxrdStorageReader(fileStream, false);
                            childNode = new TreeNode(mboxName + ResourceStrings.GetString(-887109589) + fileReader.GetTotalItemsCount().ToString() + ResourceStrings.GetString(-887109584));
                            fileReader.Dispose();
                            childNode.Name = mboxFile;
                            childNode.Tag = ResourceStrings.GetString(-887109566);
                            childNode.ImageIndex = 3;
                            childNode.SelectedImageIndex = 3;
                            dirNode.Nodes.Add(childNode);
                            // Counts this mailbox for the zero-mailbox check in BrowseMailFolder.
                            mailboxCount++;
                        }
                    }
                    foreach (var dir in directoryInfo.EnumerateDirectories())
                    {
                        // Recursion into subfolders. A null result, meaning no mailbox below, is
                        // skipped.
                        var child = CreateTreeviewNodes(dir);
                        if (child != null)
                        {
                            dirNode.Nodes.Add(child);
                        }
                    }
                    // A folder that had files or subfolders but yielded no mailbox node is turned
                    // into null, so it disappears from the tree.
                    if (dirNode.Nodes.Count == 0)
                    {
                        dirNode = null;
                    }
                }
                else
                {
                    dirNode = null;
                }
            }
            catch (Exception)
            {
            }
            // If an exception was swallowed above, dirNode is returned as far as it was built.
            // That may be a partly filled node or the blank node created on entry.
            return dirNode;
        }

        /// <summary>
        /// Gets the files of a directory whose extension is one of the given extensions.
        /// </summary>
        /// <param name="di">The directory.</param>
        /// <param name="extensions">The extensions.</param>
        /// <returns>IEnumerable&lt;FileInfo&gt;.</returns>
        /// <exception cref="ArgumentNullException">extensions</exception>
        public static IEnumerable<FileInfo> GetFilesWithExtensions(DirectoryInfo di, string[] extensions)
        {
            // The parameter name comes from a resource string. The check fails early, before
            // enumeration, instead of later inside the Where predicate.
            if (extensions == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString(-887109575));
            }

            // Enumeration is lazy, so files are listed only when the caller counts or iterates.
            // Matching uses string equality on Extension, so it is case-sensitive and includes the
            // dot.
            return di.EnumerateFiles().Where(file => extensions.Contains(file.Extension));
        }

        /// <summary>
        /// Creates the tree directory.
        /// </summary>
        /// <param name="directoryInfo">The directory info.</param>
        /// <param name="rootNode">The root node.</param>
        /// <returns>MailTreeNode.</returns>
        private MailTreeNode CreateTreeDirectory(DirectoryInfo directoryInfo, MailTreeNode rootNode)
        {
            // Always returns a node, never null. A folder with no files and no subfolders returns
            // the blank node made here, and the recursive caller drops it through its empty-Text
            // test. rootNode is the parent under construction, used to find a node that already
            // exists for the same mailbox.
            MailTreeNode dirNode = new MailTreeNode();
            MailTreeNode childNode = new MailTreeNode();
            try
            {
                var files = directoryInfo.GetFiles();
                var dircount = directoryInfo.GetDirectories().Length;
                if (dircount != 0 || files.Length != 0)
                {
                    bool isMboxFile = false;
                    // A folder ending with suffix -887109170, but not with -887107607, is treated
                    // as the companion of a mailbox file in the same parent.
                    // Path.GetFileNameWithoutExtension drops the text from the last dot, so for a
                    // folder named Work.x the sibling file Work is looked up.
                    if (directoryInfo.Name.EndsWith(ResourceStrings.GetString(-887109170)) && !directoryInfo.Name.EndsWith(ResourceStrings.GetString(-887107607)))
                    {
                        var fileinfo = directoryInfo.Parent.GetFiles(Path.GetFileNameWithoutExtension(directoryInfo.Name));
                        if (fileinfo.Length != 0)
                        {
                            // The sibling file is opened just to count its messages for the node
                            // text. The reader is disposed before any node is touched.
                            FileStream fileStream = new FileStream(fileinfo[0].FullName, FileMode.Open, FileAccess.Read);
                            MboxrdStorageReader mboxrdStorageReader = new MboxrdStorageReader(fileStream, false);
                            int mboxFileCount = mboxrdStorageReader.GetTotalItemsCount();
                            string mailshowfile = fileinfo[0].Name + ResourceStrings.GetString(-887109163) + mboxFileCount.ToString() + ResourceStrings.GetString(-887109584);
                            mboxrdStorageReader.Dispose();
                            // FindNode returns the parent's child with exactly this text, or a
                            // blank node. A match means the mailbox already has a node, so that
                            // node becomes dirNode and this folder's contents merge into it. The
                            // caller's reference check then keeps it from being added twice.
                            var rnode = FindNode(rootNode, mailshowfile);
                            if (rnode.Text != mailshowfile)
                            {
                                dirNode = new MailTreeNode(fileinfo[0].Name + ResourceStrings.GetString(-887109589) + mboxFileCount.ToString() + ResourceStrings.GetString(-887109584));
                                // Name is set to the marker string -887109149. The path and count
                                // kept through SetFilePath and SetFileCount are what
                                // foldertreeView_AfterSelect uses to open the mailbox. The tag
                                // marks it as a mailbox file, not a message folder.
                                dirNode.Name = ResourceStrings.GetString(-887109149);
                                dirNode.SetFilePath(fileinfo[0].FullName);
                                dirNode.SetFileCount(mboxFileCount);
                                dirNode.Tag = ResourceStrings.GetString(-887109566);
                                dirNode.ImageIndex = 1;
                                dirNode.SelectedImageIndex = 2;
                                mailboxCount++;
                            }
                            else
                            {
                                dirNode = rnode;
                            }
                        }
                        else
                        {
                            // No sibling file exists, so the folder becomes a plain folder node,
                            // shown without the text after its last dot.
                            dirNode = new MailTreeNode(Path.GetFileNameWithoutExtension(directoryInfo.Name));
                            dirNode.Name = ResourceStrings.GetString(-887109149);
                            dirNode.Tag = ResourceStrings.GetString(-887109455);
                            dirNode.ImageIndex = 1;
                        }
                    }
                    else if (!directoryInfo.Name.EndsWith(ResourceStrings.GetString(-887107607)))
                    {
                        // A folder with a subfolder matching the pattern -887109135 is a message
                        // folder, holding one message per file. The first match is used. Its file
                        // count becomes the node's count, and its path is what EMLX_MessageShow
                        // enumerates.
                        var dirs = directoryInfo.GetDirectories(ResourceStrings.GetString(-887109135));
                        if (dirs.Length != 0)
                        {
                            // isMboxFile set to true stops both the file loop and the subfolder
                            // recursion below. A message folder is therefore shown as one node
                            // with no children.
                            isMboxFile = true;
                            int filecount = dirs[0].GetFiles().Length;

                            dirNode = new MailTreeNode(directoryInfo.Name + ResourceStrings.GetString(-887109163) + filecount.ToString() + ResourceStrings.GetString(-887109584));
                            dirNode.SetFilePath(dirs[0].FullName);
                            try
                            {
                                // The inner try keeps an exception from this pattern lookup from
                                // discarding the node that was just built.
                                if (directoryInfo.GetDirectories(directoryInfo.Name + ResourceStrings.GetString(-887109170)).Length != 0)
                                {
                                    dirNode.Name = ResourceStrings.GetString(-887109149);
                                }
                            }
                            catch (Exception) { }
                            dirNode.SetFileCount(filecount);
                            // This tag is what foldertreeView_AfterSelect tests to route the node
                            // to EMLX_MessageShow instead of the mailbox reader.
                            dirNode.Tag = ResourceStrings.GetString(-887109135);
                            dirNode.ToolTipText = dirs[0].FullName;
                            dirNode.ImageIndex = 1;
                            dirNode.SelectedImageIndex = 2;
                            mailboxCount++;
                        }
                        else
                        {
                            // Ordinary folder with no message-folder subfolder: a plain folder
                            // node that can still receive file and subfolder children below.
                            dirNode = new MailTreeNode(directoryInfo.Name);
                            dirNode.Name = ResourceStrings.GetString(-887109149);
                            dirNode.Tag = ResourceStrings.GetString(-887109455);
                            dirNode.ImageIndex = 1;
                        }
                    }

                    // In a folder that is not a message folder, each file not yet present as a
                    // child key and not carrying a skipped extension is opened as a mailbox to
                    // count its messages. A file that cannot be read makes the outer catch end
                    // this folder's scan, returning what was built so far.
                    if (!isMboxFile)
                    {
                        foreach (var file in files)
                        {
                            // ContainsKey looks children up by their Name property, the TreeNode
                            // key.
                            if (!dirNode.Nodes.ContainsKey(file.Name) && !skippedExtensions.Contains(file.Extension))
                            {
                                FileStream fileStream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read);
                                MboxrdStorageReader mboxrdStorageReader = new MboxrdStorageReader(fileStream, false);
                                int mboxfilecount = mboxrdStorageReader.GetTotalItemsCount();
                                mboxrdStorageReader.Dispose();
                                childNode = new MailTreeNode(file.Name + ResourceStrings.GetString(-887109163) + mboxfilecount.ToString() + ResourceStrings.GetString(-887109584));
                                childNode.SetFilePath(file.FullName);
                                try
                                {
                                    // The companion-folder lookup is wrapped in its own try, so an
                                    // exception from it does not drop the file's node. The marker
                                    // Name is set only when such a folder exists.
                                    if (directoryInfo.GetDirectories(file.FullName + ResourceStrings.GetString(-887109170)).Length != 0)
                                    {
                                        childNode.Name = ResourceStrings.GetString(-887109149);
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                childNode.Tag = ResourceStrings.GetString(-887109566);
                                childNode.SetFileCount(mboxfilecount);
                                childNode.ToolTipText = file.FullName;
                                childNode.ImageIndex = 1;
                                childNode.SelectedImageIndex = 2;
                                dirNode.Nodes.Add(childNode);
                                // Each file node counts toward mailboxCount, which decides whether
                                // BrowseMailFolder reports an empty folder.
                                mailboxCount++;
                            }
                        }
                    }

                    // Recursion is skipped for folders ending with suffix -887107607 and for
                    // message folders.
                    if (directoryInfo.GetDirectories().Length != 0 && !directoryInfo.Name.EndsWith(ResourceStrings.GetString(-887107607)))
                    {
                        foreach (var childDirInfo in directoryInfo.EnumerateDirectories())
                        {
                            if (!isMboxFile)
                            {
                                // The child is built with this folder's node as its parent, so a
                                // companion folder can find and reuse the mailbox node already
                                // added here.
                                var childDirNode = CreateTreeDirectory(childDirInfo, dirNode);
                                var existingNode = FindNode(dirNode, childDirNode.Text);

                                // An empty-Text result (an empty folder) is dropped. A result that
                                // is the very node FindNode returns is a reused existing child and
                                // is not added again.
                                if ((childDirNode.Text != string.Empty) && (existingNode != childDirNode))
                                {
                                    dirNode.Nodes.Add(childDirNode);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return dirNode;
        }

        /// <summary>
        /// Finds the direct child node with the given text.
        /// </summary>
        /// <param name="rootNode">The node whose children are searched.</param>
        /// <param name="key">The text to match.</param>
        /// <returns>The matching node, or a new empty node.</returns>
        private MailTreeNode FindNode(MailTreeNode rootNode, string key)
        {
            // Searches only the direct children of rootNode. When nothing matches it returns a
            // fresh blank node instead of null, so callers can compare Text or references without
            // a null check.
            MailTreeNode foundNode = new MailTreeNode();
            foreach (MailTreeNode tNode in rootNode.Nodes)
            {
                if (tNode.Text == key)
                {
                    foundNode = tNode;
                    break;
                }
            }
            return foundNode;
        }

        /// <summary>
        /// Handler for the Export toolbar button and the Export menu item.
        /// </summary>
        private void exportToolStripButton_Click(object sender, EventArgs e)
        {
            if (nThread != null)
            {
                if (nThread.ThreadState == System.Threading.ThreadState.Running)
                {
                    nThread.Abort();
                    progressBar.Visible = false;
                    stopLabel.Visible = false;
                }
            }
            // With a tree loaded, the export dialog receives the tree and the layout name. With no
            // tree, the button starts a browse instead.
            if (foldertreeView.Nodes.Count > 0)
            {
                var obj = new TreeExportDialog(foldertreeView, emailFindMethod);
                obj.ShowDialog();
            }
            else
            {
                thread = new Thread(this.BrowseMailFolder);
                thread.SetApartmentState(System.Threading.ApartmentState.STA);
                thread.Start();
            }
        }

        /// <summary>
        /// Starts reading the selected node's messages. The branch follows the layout chosen in
        /// BrowseMailFolder, because the two trees keep the mailbox path in different places: the
        /// node Name in the first, and GetFilePath in the second.
        /// </summary>
        private void foldertreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (emailFindMethod == ResourceStrings.GetString(-887110975))
            {
                try
                {
                    DirectoryInfo di = new DirectoryInfo(e.Node.FullPath);

                    // In the first layout, a mailbox node's Name is its full file path (set in
                    // CreateTreeviewNodes). The node is recognized by the ending of its Name, or
                    // by its Text, against the resource strings.
                    if (e.Node.Name.EndsWith(ResourceStrings.GetString(-887109566)) || e.Node.Name.EndsWith(ResourceStrings.GetString(-887109497)) || e.Node.Name.EndsWith(ResourceStrings.GetString(-887109485)) || e.Node.Name.EndsWith(ResourceStrings.GetString(-887109121)) || e.Node.Name.EndsWith(ResourceStrings.GetString(-887109462)) || e.Node.Name.EndsWith(ResourceStrings.GetString(-887109473)) || e.Node.Name.EndsWith(ResourceStrings.GetString(-887109497)) || e.Node.Text == ResourceStrings.GetString(-887109559) || e.Node.Text == ResourceStrings.GetString(-887109547) || e.Node.Text == ResourceStrings.GetString(-887109535) || e.Node.Text == ResourceStrings.GetString(-887109518) || e.Node.Text == ResourceStrings.GetString(-887109505) || e.Node.Text == ResourceStrings.GetString(-887109622) || e.Node.Text == ResourceStrings.GetString(-887109615) || e.Node.Text == ResourceStrings.GetString(-887109604))
                    {
                        e.Node.SelectedImageIndex = 3;
                        FileStream fileStream = new FileStream(e.Node.Name, FileMode.Open, FileAccess.Read);
                        // The previous reader is disposed before the new one replaces it in the
                        // shared field that MboxReadMessage reads.
                        mboxReader?.Dispose();
                        mboxReader = new MboxrdStorageReader(fileStream, false);
                    }
                    else
                    {
                        // A folder node gets the folder selection image. The method returns
                        // without starting a read, so the message list keeps its previous
                        // contents.
                        e.Node.SelectedImageIndex = 2;
                        return;
                    }

                    // A running reader is aborted before the new one starts. Otherwise both would
                    // append to messageList and lvMessages.
                    if (nThread != null)
                    {
                        if (nThread.IsAlive)
                        {
                            nThread.Abort();
                        }
                    }

                    nThread = new Thread(MboxReadMessage);
                    nThread.Start();
                }
                catch (Exception)
                {
                    // If the file cannot be opened, the node gets the folder selection image and
                    // no read starts.
                    e.Node.SelectedImageIndex = 2;
                }
            }
            else
            {
                try
                {
                    // Nodes tagged as message folders in CreateTreeDirectory are read file by
                    // file. Their path and expected count are taken from the node and captured by
                    // the lambda, on the UI thread, before the thread starts.
                    if ((e.Node.Tag != null) && e.Node.Tag.ToString() == ResourceStrings.GetString(-887109135))
                    {
                        if (nThread != null)
                        {
                            if (nThread.IsAlive)
                            {
                                nThread.Abort();
                            }
                        }

                        MailTreeNode childNode = (MailTreeNode)e.Node;
                        nThread = new Thread(() => EMLX_MessageShow(new DirectoryInfo(childNode.GetFilePath()), childNode.GetFileCount()));
                        nThread.Start();
                    }
                    else
                    {
                        DirectoryInfo di = new DirectoryInfo(e.Node.FullPath);
                        // Other nodes are opened as mailbox files from their stored path. If
                        // opening fails, the empty catch leaves the current list as it is and no
                        // thread starts.
                        FileStream fileStream = new FileStream(((MailTreeNode)e.Node).GetFilePath(), FileMode.Open, FileAccess.Read);
                        mboxReader?.Dispose();
                        mboxReader = new MboxrdStorageReader(fileStream, false);

                        if (nThread != null)
                        {
                            if (nThread.IsAlive)
                            {
                                nThread.Abort();
                            }
                        }

                        nThread = new Thread(MboxReadMessage);
                        nThread.Start();
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Runs on nThread. It drains mboxReader, appending each message to messageList and a row
        /// to lvMessages in the same order, so that row index equals list index.
        /// </summary>
        private void MboxReadMessage()
        {
            try
            {
                messageList.Clear();
                messageCount = 0;
                this.Invoke((MethodInvoker)delegate
                {
                    lvMessages.Items.Clear();
                    progressBar.Visible = true;
                    progressBar.Value = 0;
                    // Maximum is set inside a synchronous Invoke, before the first read.
                    // MboxReadNextMessage uses it as its retry limit, so it must hold the new
                    // mailbox's count first.
                    progressBar.Maximum = mboxReader.GetTotalItemsCount();
                    stopLabel.Visible = true;
                });
                MailMessage objMessage = MboxReadNextMessage();
                while (objMessage != null)
                {
                    messageList.Add(objMessage);
                    MapiMessage msg = MapiMessage.FromMailMessage(objMessage);
                    ListViewItem item = new ListViewItem();
                    // The icon index encodes the read and attachment state: read without
                    // attachment 0, read with attachment 1, unread with attachment 3, unread
                    // without attachment 2. The selection menu handlers decode rows by these exact
                    // numbers.
                    if (((MapiMessageFlags.MSGFLAG_READ & msg.Flags) == MapiMessageFlags.MSGFLAG_READ) && !((MapiMessageFlags.MSGFLAG_HASATTACH & msg.Flags) == MapiMessageFlags.MSGFLAG_HASATTACH))
                    {
                        item.ImageIndex = 0;
                    }
                    else if (((MapiMessageFlags.MSGFLAG_READ & msg.Flags) == MapiMessageFlags.MSGFLAG_READ) && ((MapiMessageFlags.MSGFLAG_HASATTACH & msg.Flags) == MapiMessageFlags.MSGFLAG_HASATTACH))
                    {
                        item.ImageIndex = 1;
                    }
                    else if (!((MapiMessageFlags.MSGFLAG_READ & msg.Flags) == MapiMessageFlags.MSGFLAG_READ) && ((MapiMessageFlags.MSGFLAG_HASATTACH & msg.Flags) == MapiMessageFlags.MSGFLAG_HASATTACH))
                    {
                        item.ImageIndex = 3;
                    }
                    else
                    {
                        item.ImageIndex = 2;
                    }
                    // From can be null. The null-conditional operator then yields empty parts, and
                    // the cell holds only the separator strings.
                    item.SubItems.Add(objMessage.From?.DisplayName + ResourceStrings.GetString(-887109237) + objMessage.From?.Address + ResourceStrings.GetString(-887109229));
                    try
                    {
                        // To[0] throws for a message without recipients. The catch puts an empty
                        // cell instead, so every row keeps the same four sub-items: from, to,
                        // subject, date.
                        item.SubItems.Add(objMessage.To[0].DisplayName + ResourceStrings.GetString(-887109237) + objMessage.To[0].Address + ResourceStrings.GetString(-887109229));
                    }
                    catch (Exception)
                    {
                        item.SubItems.Add(string.Empty);
                    }
                    item.SubItems.Add(objMessage.Subject);
                    item.SubItems.Add(objMessage.Date.ToLongDateString() + ResourceStrings.GetString(-887109221) + objMessage.Date.ToLongTimeString());
                    // Each row is added on the UI thread right after its message is appended to
                    // messageList, which preserves the index pairing.
                    this.Invoke((MethodInvoker)delegate
                    {
                        lvMessages.Items.Add(item);
                    });

                    objMessage = MboxReadNextMessage();
                    messageCount++;
                }
                this.Invoke((MethodInvoker)delegate
                {
                    try
                    {
                        // Selecting the first row raises SelectedIndexChanged, which fills the
                        // preview. For an empty mailbox, Items[0] throws and the catch skips the
                        // remaining updates.
                        lvMessages.Items[0].Selected = true;
                        lbltxt.Text = ResourceStrings.GetString(-887107886) + messageCount.ToString();
                        progressBar.Visible = false;
                        stopLabel.Visible = false;
                    }
                    catch (Exception)
                    {
                    }
                });

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The mailbox's next message, or null at its end. A message that fails to read is skipped;
        /// a reader that fails more times in a row than the mailbox holds messages is read no further.
        /// </summary>
        private MailMessage MboxReadNextMessage()
        {
            // Each failed read is retried up to Maximum + 1 times in a row before giving up. For a
            // mailbox of 3 messages, attempts run with failures 0 to 3. A successful read returns
            // at once, so the counter starts again on the next call.
            for (int failures = 0; failures <= progressBar.Maximum; failures++)
            {
                try
                {
                    return mboxReader.ReadNextMessage();
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Runs on nThread for message-folder nodes. It loads each file of the folder as one
        /// message, in the order EnumerateFiles returns them, and fills messageList and lvMessages
        /// in step.
        /// </summary>
        private void EMLX_MessageShow(DirectoryInfo folder, int fileCount)
        {
            try
            {
                messageList.Clear();
                messageCount = 0;
                this.Invoke((MethodInvoker)delegate
                {
                    lvMessages.Items.Clear();
                    progressBar.Visible = true;
                    // The bar's maximum is the file count stored on the node when the tree was
                    // built. If files were added since, the cap check below keeps Increment from
                    // passing it.
                    progressBar.Maximum = fileCount;
                    progressBar.Value = 0;
                    stopLabel.Visible = true;
                });
                foreach (var file in folder.EnumerateFiles())
                {
                    MailMessage objMessage;
                    try
                    {
                        objMessage = MailMessage.Load(file.FullName);
                    }
                    catch (Exception)
                    {
                        // A file that does not load as a message is skipped. It adds no row and no
                        // list entry, so the two stay aligned, and it does not count toward
                        // messageCount.
                        continue;
                    }
                    MapiMessage msg = MapiMessage.FromMailMessage(objMessage);
                    messageList.Add(objMessage);
                    ListViewItem item = new ListViewItem();
                    if (((MapiMessageFlags.MSGFLAG_READ & msg.Flags) == MapiMessageFlags.MSGFLAG_READ) && !((MapiMessageFlags.MSGFLAG_HASATTACH & msg.Flags) == MapiMessageFlags.MSGFLAG_HASATTACH))
                    {
                        item.ImageIndex = 0;
                    }
                    else if (((MapiMessageFlags.MSGFLAG_READ & msg.Flags) == MapiMessageFlags.MSGFLAG_READ) && ((MapiMessageFlags.MSGFLAG_HASATTACH & msg.Flags) == MapiMessageFlags.MSGFLAG_HASATTACH))
                    {
                        item.ImageIndex = 1;
                    }
                    else if (!((MapiMessageFlags.MSGFLAG_READ & msg.Flags) == MapiMessageFlags.MSGFLAG_READ) && ((MapiMessageFlags.MSGFLAG_HASATTACH & msg.Flags) == MapiMessageFlags.MSGFLAG_HASATTACH))
                    {
                        item.ImageIndex = 3;
                    }
                    else
                    {
                        item.ImageIndex = 2;
                    }

                    try
                    {
                        // From and To share one try. With no recipients, the From cell stays and a
                        // single empty cell replaces To, so the row still ends with subject and
                        // date in the same columns.
                        item.SubItems.Add(objMessage.From?.DisplayName + ResourceStrings.GetString(-887109237) + objMessage.From?.Address + ResourceStrings.GetString(-887109229));
                        item.SubItems.Add(objMessage.To[0].DisplayName + ResourceStrings.GetString(-887109237) + objMessage.To[0].Address + ResourceStrings.GetString(-887109229));
                    }
                    catch (Exception)
                    {
                        item.SubItems.Add(string.Empty);
                    }
                    item.SubItems.Add(objMessage.Subject);
                    item.SubItems.Add(objMessage.Date.ToLongDateString() + ResourceStrings.GetString(-887109221) + objMessage.Date.ToLongTimeString());
                    this.Invoke((MethodInvoker)delegate
                    {
                        try
                        {
                            lvMessages.Items.Add(item);
                            // The increment is capped, so files beyond the node's stored count do
                            // not push Value over Maximum.
                            if (progressBar.Value < progressBar.Maximum)
                            {
                                progressBar.Increment(1);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    });
                    messageCount++;
                }
                this.Invoke((MethodInvoker)delegate
                {
                    progressBar.Visible = false;
                    stopLabel.Visible = false;
                });
            }
            catch (Exception)
            {
            }
        }

        private void dashboard_Resize(object sender, EventArgs e)
        {
            // In the Normal state the form is centered and the preview uses the smaller layout.
            // Maximized and minimized use the larger values, the same ones the constructor applies
            // for the initial maximized state.
            if (WindowState == FormWindowState.Normal)
            {
                CenterToScreen();
                tabControl1.Size = new System.Drawing.Size(269, 280);
                prvTxt.Location = new System.Drawing.Point(180, 16);
                tabControl1.Location = new System.Drawing.Point(0, 110);
                panel1.Size = new System.Drawing.Size(450, 120);
                saveAllLabel.Location = new System.Drawing.Point(75, 8);
            }
            else
            {
                tabControl1.Size = new System.Drawing.Size(269, 520);
                prvTxt.Location = new System.Drawing.Point(350, 16);
                panel1.Size = new System.Drawing.Size(450, 120);
                saveAllLabel.Location = new System.Drawing.Point(166, 8);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void lblDetails_Click(object sender, EventArgs e)
        {
            // Switches to the first tab, where panel1 lives, and toggles the sender and recipient
            // panel over the body.
            tabControl1.SelectTab(0);
            if (!panel1.Visible)
            {
                panel1.Visible = true;
            }
            else
            {
                panel1.Visible = false;
            }
        }

        private void prvTxt_Click(object sender, EventArgs e)
        {
            // Toggles between the attachments tab (index 1) and the mail tab (index 0).
            if (tabControl1.SelectedTab != tabControl1.TabPages[1])
            {
                tabControl1.SelectedTab = tabControl1.TabPages[1];
            }
            else
            {
                tabControl1.SelectedTab = tabControl1.TabPages[0];
            }
        }

        private void selectAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the check box's state to every row, so unchecking it clears all checks,
            // including ones made by hand.
            foreach (ListViewItem item in lvMessages.Items)
            {
                item.Checked = selectAllCheckBox.Checked;
            }
        }

        private void lvMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The mail tab is brought forward first, so the new message's body is visible even
                // if the attachments tab was open.
                tabControl1.SelectedTab = tabControl1.TabPages[0];
                if (lvMessages.SelectedItems.Count > 0)
                {
                    // The selected row's index is also the index in messageList. The message is
                    // converted to MapiMessage to read its display fields and HTML body.
                    MapiMessage msg = MapiMessage.FromMailMessage(messageList[lvMessages.Items.IndexOf(lvMessages.SelectedItems[0])]);
                    lblDate.Text = msg.DeliveryTime.ToLongDateString() + ResourceStrings.GetString(-887109221) + msg.DeliveryTime.ToLongTimeString();
                    lblfrom.Text = ResourceStrings.GetString(-887109363) + msg.SenderName;
                    lblto.Text = ResourceStrings.GetString(-887109345) + msg.DisplayTo;
                    lblcc.Text = ResourceStrings.GetString(-887109333) + msg.DisplayCc;
                    lblbcc.Text = ResourceStrings.GetString(-887109321) + msg.DisplayBcc;
                    lblSubject.Text = ResourceStrings.GetString(-887108928) + msg.Subject;
                    // The body is sanitized before it reaches the WebBrowser control.
                    // AttachmentsShow then rebuilds the attachment list for the same message.
                    webBrowser1.DocumentText = SafeHtml(msg.BodyHtml);
                    AttachmentsShow(msg);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The mail's HTML without scripts, and without the addresses that the browser would load by itself; links stay.
        /// </summary>
        internal static string SafeHtml(string html)
        {
            // A new sanitizer is built on each call. The style tag and the mailto scheme are added
            // to its defaults.
            HtmlSanitizer sanitizer = new HtmlSanitizer();
            sanitizer.AllowedTags.Add("style");
            sanitizer.AllowedSchemes.Add("mailto");
            // Only an anchor's href whose value is the URL being checked is kept. Every other URL
            // has SanitizedUrl set to null, so the sanitizer drops it: image sources, backgrounds,
            // and url() in style text, where the tag is not an anchor. For example, an img src is
            // removed, while an a href to a web page stays.
            sanitizer.FilterUrl += (sender, e) =>
            {
                if (e.Tag.LocalName != "a" || e.Tag.GetAttribute("href") != e.OriginalUrl)
                {
                    e.SanitizedUrl = null;
                }
            };
            return sanitizer.Sanitize(html);
        }

        private void AttachmentsShow(MapiMessage msgObj)
        {
            // Both lists are cleared before filling, so entry i of attachmentList stays the
            // attachment behind row i of lvAttachments.
            lvAttachments.Items.Clear();
            attachmentList.Clear();
            try
            {
                if (msgObj.Attachments.Count > 0)
                {
                    foreach (MapiAttachment attach in msgObj.Attachments)
                    {
                        attachmentList.Add(attach);
                        System.Windows.Forms.ListViewItem atc = new System.Windows.Forms.ListViewItem();
                        // The extension comes from DisplayName while the row shows FileName.
                        // Path.GetExtension includes the dot, and the comparisons below are
                        // case-sensitive.
                        string extension = Path.GetExtension(attach.DisplayName);
                        atc.Text = attach.FileName;
                        // Each branch picks an icon index from 0 to 14 in attachmentImageList, in
                        // this order. The first match wins, and any other extension gets index 15.
                        if (extension == ResourceStrings.GetString(-887107928))
                        {
                            atc.ImageIndex = 0;
                        }
                        else if (extension == ResourceStrings.GetString(-887108911))
                        {
                            atc.ImageIndex = 1;
                        }
                        else if (extension == ResourceStrings.GetString(-887108072))
                        {
                            atc.ImageIndex = 2;
                        }
                        else if (extension == ResourceStrings.GetString(-887107644) || extension == ResourceStrings.GetString(-887108900))
                        {
                            atc.ImageIndex = 3;
                        }
                        else if (extension == ResourceStrings.GetString(-887108885) || extension == ResourceStrings.GetString(-887108874) || extension == ResourceStrings.GetString(-887108867) || extension == ResourceStrings.GetString(-887108983) || extension == ResourceStrings.GetString(-887108972) || extension == ResourceStrings.GetString(-887108960) || extension == ResourceStrings.GetString(-887108945) || extension == ResourceStrings.GetString(-887108934))
                        {
                            atc.ImageIndex = 4;
                        }
                        else if (extension == ResourceStrings.GetString(-887109055) || extension == ResourceStrings.GetString(-887109044) || extension == ResourceStrings.GetString(-887109029) || extension == ResourceStrings.GetString(-887109018))
                        {
                            atc.ImageIndex = 5;
                        }
                        else if (extension == ResourceStrings.GetString(-887109011) || extension == ResourceStrings.GetString(-887108999) || extension == ResourceStrings.GetString(-887109116) || extension == ResourceStrings.GetString(-887109101) || extension == ResourceStrings.GetString(-887109090) || extension == ResourceStrings.GetString(-887109083) || extension == ResourceStrings.GetString(-887109011))
                        {
                            atc.ImageIndex = 6;
                        }
                        else if (extension == ResourceStrings.GetString(-887109069) || extension == ResourceStrings.GetString(-887109058))
                        {
                            atc.ImageIndex = 7;
                        }
                        else if (extension == ResourceStrings.GetString(-887108662) || extension == ResourceStrings.GetString(-887108655))
                        {
                            atc.ImageIndex = 8;
                        }
                        else if (extension == ResourceStrings.GetString(-887108643) || extension == ResourceStrings.GetString(-887108632) || extension == ResourceStrings.GetString(-887108620) || extension == ResourceStrings.GetString(-887108733))
                        {
                            atc.ImageIndex = 9;
                        }
                        else if (extension.StartsWith(ResourceStrings.GetString(-887108727)))
                        {
                            atc.ImageIndex = 10;
                        }
                        else if (extension == ResourceStrings.GetString(-887108716) || extension == ResourceStrings.GetString(-887108701) || extension == ResourceStrings.GetString(-887108690) || extension == ResourceStrings.GetString(-887108683))
                        {
                            atc.ImageIndex = 11;
                        }
                        else if (extension == ResourceStrings.GetString(-887108800))
                        {
                            atc.ImageIndex = 12;
                        }
                        else if (extension == ResourceStrings.GetString(-887108785) || extension == ResourceStrings.GetString(-887108774) || extension == ResourceStrings.GetString(-887108768))
                        {
                            atc.ImageIndex = 13;
                        }
                        else if (extension == ResourceStrings.GetString(-887108753))
                        {
                            atc.ImageIndex = 14;
                        }
                        else
                        {
                            atc.ImageIndex = 15;
                        }

                        lvAttachments.Items.Add(atc);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void saveAttachmentMenuItem_Click(object sender, EventArgs e)
        {
            // Demo mode shows the notice instead of saving.
            if (Easy_Integration.MyLicense == null || Easy_Integration.MyLicense.IsDemo)
            {
                var obj = new DemoNoticeDialog();
                obj.ShowDialog();
            }
            else
            {
                if (lvAttachments.SelectedItems.Count > 0)
                {
                    // The selected row's position indexes attachmentList, which AttachmentsShow
                    // filled in row order.
                    MapiAttachment attach = attachmentList[lvAttachments.Items.IndexOf(lvAttachments.SelectedItems[0])];
                    // The save dialog's filter is built from the two extensions joined by a
                    // resource string. The default name is the attachment's file name without any
                    // directory part.
                    saveFileDialog.Filter = Path.GetExtension(attach.FileName) + ResourceStrings.GetString(-887108742) + Path.GetExtension(attach.DisplayName);
                    saveFileDialog.FileName = Path.GetFileName(attach.FileName);

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        attach.Save(saveFileDialog.FileName);
                }
                else
                {
                    MessageBox.Show(ResourceStrings.GetString(-887108861));
                }
            }
        }

        private void lvAttachments_DoubleClick(object sender, EventArgs e)
        {
            // Same path as saveAttachmentMenuItem_Click: a double click saves the selected
            // attachment through the save dialog.
            if (Easy_Integration.MyLicense == null || Easy_Integration.MyLicense.IsDemo)
            {
                var obj = new DemoNoticeDialog();
                obj.ShowDialog();
            }
            else
            {
                if (lvAttachments.SelectedItems.Count > 0)
                {
                    MapiAttachment attach = attachmentList[lvAttachments.Items.IndexOf(lvAttachments.SelectedItems[0])];
                    saveFileDialog.Filter = Path.GetExtension(attach.FileName) + ResourceStrings.GetString(-887108742) + Path.GetExtension(attach.DisplayName);
                    saveFileDialog.FileName = Path.GetFileName(attach.FileName);

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        attach.Save(saveFileDialog.FileName);
                }
                else
                {
                    MessageBox.Show(ResourceStrings.GetString(-887108861));
                }
            }
        }

        private void saveAllLabel_Click(object sender, EventArgs e)
        {
            // Demo mode shows the notice instead of saving.
            if (Easy_Integration.MyLicense == null || Easy_Integration.MyLicense.IsDemo)
            {
                var obj = new DemoNoticeDialog();
                obj.ShowDialog();
            }
            else
            {
                try
                {
                    // With no selected message, SelectedItems[0] throws and the catch ends the
                    // handler before any dialog opens.
                    MapiMessage msgObj = MapiMessage.FromMailMessage(messageList[lvMessages.Items.IndexOf(lvMessages.SelectedItems[0])]);
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK && msgObj.Attachments.Count > 0)
                    {
                        // A folder is created by appending a resource string to the chosen path.
                        // Each attachment is saved to the chosen path, followed by another
                        // resource string and the attachment's file name without its directory
                        // part. The confirmation shows only when at least one attachment existed.
                        Directory.CreateDirectory(folderBrowserDialog1.SelectedPath + ResourceStrings.GetString(-887108825));
                        foreach (MapiAttachment attach in msgObj.Attachments)
                        {
                            attach.Save(folderBrowserDialog1.SelectedPath + ResourceStrings.GetString(-887108811) + Path.GetFileName(attach.FileName));
                        }
                        MessageBox.Show(ResourceStrings.GetString(-887106360));

                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void saveAllPanel_Click(object sender, EventArgs e)
        {
            // Same flow as saveAllLabel_Click, so a click on the panel around the label also saves
            // all attachments. Only the confirmation string differs.
            if (Easy_Integration.MyLicense == null || Easy_Integration.MyLicense.IsDemo)
            {
                var obj = new DemoNoticeDialog();
                obj.ShowDialog();
            }
            else
            {
                try
                {
                    MapiMessage msgObj = MapiMessage.FromMailMessage(messageList[lvMessages.Items.IndexOf(lvMessages.SelectedItems[0])]);
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK && msgObj.Attachments.Count > 0)
                    {
                        Directory.CreateDirectory(folderBrowserDialog1.SelectedPath + ResourceStrings.GetString(-887108825));
                        foreach (MapiAttachment attach in msgObj.Attachments)
                        {
                            attach.Save(folderBrowserDialog1.SelectedPath + ResourceStrings.GetString(-887108811) + Path.GetFileName(attach.FileName));
                        }
                        MessageBox.Show(ResourceStrings.GetString(-887106392));

                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void allToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvMessages.Items)
            {
                item.Checked = true;
            }
        }

        private void hasAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rows with icon 1 or 3, which MboxReadMessage and EMLX_MessageShow give to messages
            // with attachments, are checked. All other rows are unchecked.
            foreach (ListViewItem item in lvMessages.Items)
            {
                if (item.ImageIndex == 1 || item.ImageIndex == 3)
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }
        }

        private void noAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Icons 0 and 2 mark messages without attachments.
            foreach (ListViewItem item in lvMessages.Items)
            {
                if (item.ImageIndex == 0 || item.ImageIndex == 2)
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }
        }

        private void readToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Icons 0 and 1 mark messages flagged as read.
            foreach (ListViewItem item in lvMessages.Items)
            {
                if (item.ImageIndex == 0 || item.ImageIndex == 1)
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }
        }

        private void unreadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Icons 2 and 3 mark unread messages.
            foreach (ListViewItem item in lvMessages.Items)
            {
                if (item.ImageIndex == 2 || item.ImageIndex == 3)
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both branches uncheck, so every row ends unchecked whatever its icon.
            foreach (ListViewItem item in lvMessages.Items)
            {
                if (item.ImageIndex == 1 || item.ImageIndex == 3)
                {
                    item.Checked = false;
                }
                else
                {
                    item.Checked = false;
                }
            }
        }

        /// <summary>
        /// Handles the FormClosed event of the dashboard.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void dashboard_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Application.Exit ends the message loop for all forms. It runs only after
            // dashboard_FormClosing let the close go ahead.
            System.Windows.Forms.Application.Exit();
        }
        private void saveEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Demo mode shows the notice instead of saving.
            if (Easy_Integration.MyLicense == null || Easy_Integration.MyLicense.IsDemo)
            {
                var obj = new DemoNoticeDialog();
                obj.ShowDialog();
            }
            else if (lvMessages.SelectedItems.Count > 0)
            {
                string subject = messageList[lvMessages.Items.IndexOf(lvMessages.SelectedItems[0])].Subject;
                // The default file name comes from the subject. An empty or null subject becomes a
                // resource string. Otherwise each character in illegalChar becomes '-', so "Re:
                // a/b" turns into "Re- a-b".
                if (subject == string.Empty || subject == null)
                {
                    subject = ResourceStrings.GetString(-887109213);
                }
                else
                {
                    foreach (char c in illegalChar)
                    {
                        subject = subject.Replace(c, '-');
                    }
                }

                // Remove keeps the first 200 characters, so a 250-character subject loses its last
                // 50.
                if (subject.Length > 200)
                {
                    subject = subject.Remove(200, subject.Length - 200);
                }

                saveFileDialog.FileName = subject;
                saveFileDialog.Filter = ResourceStrings.GetString(-887109194);
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The row index is read again after the dialog. MultiSelect is off, so it is
                    // the same single selected row as above.
                    messageList[lvMessages.Items.IndexOf(lvMessages.SelectedItems[0])].Save(saveFileDialog.FileName, SaveOptions.DefaultMsg);
                }
            }
            else
            {
                MessageBox.Show(ResourceStrings.GetString(-887108861));
            }
        }


        private void emlToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Same naming and save flow as saveEmailToolStripMenuItem_Click, saving as EML with
            // the EML filter.
            if (Easy_Integration.MyLicense == null || Easy_Integration.MyLicense.IsDemo)
            {
                var obj = new DemoNoticeDialog();
                obj.ShowDialog();
            }
            else if (lvMessages.SelectedItems.Count > 0)
            {
                string subject = messageList[lvMessages.Items.IndexOf(lvMessages.SelectedItems[0])].Subject;
                if (subject == string.Empty || subject == null)
                {
                    subject = ResourceStrings.GetString(-887109213);
                }
                else
                {
                    foreach (char c in illegalChar)
                    {
                        subject = subject.Replace(c, '-');
                    }
                }

                if (subject.Length > 200)
                {
                    subject = subject.Remove(200, subject.Length - 200);
                }

                saveFileDialog.FileName = subject;
                saveFileDialog.Filter = ResourceStrings.GetString(-887109305);

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    messageList[lvMessages.Items.IndexOf(lvMessages.SelectedItems[0])].Save(saveFileDialog.FileName, SaveOptions.DefaultEml);

                }
            }
            else
            {
                MessageBox.Show(ResourceStrings.GetString(-887108861));
            }
        }

        private void rtfToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Same naming flow, but the message is converted to MapiMessage first, because the RTF
            // body is read from it.
            if (Easy_Integration.MyLicense == null || Easy_Integration.MyLicense.IsDemo)
            {
                var obj = new DemoNoticeDialog();
                obj.ShowDialog();
            }
            else if (lvMessages.SelectedItems.Count > 0)
            {
                MapiMessage message = MapiMessage.FromMailMessage(messageList[lvMessages.Items.IndexOf(lvMessages.SelectedItems[0])]);
                string subject = message.Subject;
                if (subject == string.Empty || subject == null)
                {
                    subject = ResourceStrings.GetString(-887109213);
                }
                else
                {
                    foreach (char c in illegalChar)
                    {
                        subject = subject.Replace(c, '-');
                    }
                }

                if (subject.Length > 200)
                {
                    subject = subject.Remove(200, subject.Length - 200);
                }

                saveFileDialog.FileName = subject;
                saveFileDialog.Filter = ResourceStrings.GetString(-887109292);

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // FileMode.Create truncates an existing file. The using blocks close the
                    // writer and the stream even if Write throws.
                    using (FileStream fileStreamRtf = new FileStream(saveFileDialog.FileName, FileMode.Create))
                    using (TextWriter txtWrite = new StreamWriter(fileStreamRtf))
                    {
                        txtWrite.Write(message.BodyRtf);
                        txtWrite.Flush();
                    }
                }
            }
            else
            {
                MessageBox.Show(ResourceStrings.GetString(-887108861));
            }
        }

        private void htmlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same naming and save flow, saving as HTML.
            if (Easy_Integration.MyLicense == null || Easy_Integration.MyLicense.IsDemo)
            {
                var obj = new DemoNoticeDialog();
                obj.ShowDialog();
            }
            else if (lvMessages.SelectedItems.Count > 0)
            {
                string subject = messageList[lvMessages.Items.IndexOf(lvMessages.SelectedItems[0])].Subject;
                if (subject == string.Empty || subject == null)
                {
                    subject = ResourceStrings.GetString(-887109213);
                }
                else
                {
                    foreach (char c in illegalChar)
                    {
                        subject = subject.Replace(c, '-');
                    }
                }

                if (subject.Length > 200)
                {
                    subject = subject.Remove(200, subject.Length - 200);
                }

                saveFileDialog.FileName = subject;
                saveFileDialog.Filter = ResourceStrings.GetString(-887109275);

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    messageList[lvMessages.Items.IndexOf(lvMessages.SelectedItems[0])].Save(saveFileDialog.FileName, SaveOptions.DefaultHtml);
                }
            }
            else
            {
                MessageBox.Show(ResourceStrings.GetString(-887108861));
            }
        }

        private void mhtmlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same naming and save flow, saving as MHTML.
            if (Easy_Integration.MyLicense == null || Easy_Integration.MyLicense.IsDemo)
            {
                var obj = new DemoNoticeDialog();
                obj.ShowDialog();
            }
            else if (lvMessages.SelectedItems.Count > 0)
            {
                string subject = messageList[lvMessages.Items.IndexOf(lvMessages.SelectedItems[0])].Subject;
                if (subject == string.Empty || subject == null)
                {
                    subject = ResourceStrings.GetString(-887109213);
                }
                else
                {
                    foreach (char c in illegalChar)
                    {
                        subject = subject.Replace(c, '-');
                    }
                }

                if (subject.Length > 200)
                {
                    subject = subject.Remove(200, subject.Length - 200);
                }

                saveFileDialog.FileName = subject;
                saveFileDialog.Filter = ResourceStrings.GetString(-887109256);

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    messageList[lvMessages.Items.IndexOf(lvMessages.SelectedItems[0])].Save(saveFileDialog.FileName, SaveOptions.DefaultMhtml);
                }
            }
            else
            {
                MessageBox.Show(ResourceStrings.GetString(-887108861));
            }
        }

        private void batchExportToolStripButton_Click(object sender, EventArgs e)
        {
            if (nThread != null)
            {
                if (nThread.ThreadState == System.Threading.ThreadState.Running)
                {
                    nThread.Abort();
                    progressBar.Visible = false;
                    stopLabel.Visible = false;
                }
            }
            // Either a non-empty mboxFilesList or a loaded tree opens the batch export dialog.
            // Otherwise the button starts a browse, as Export does.
            if (mboxFilesList.Count > 0 || foldertreeView.Nodes.Count > 0)
            {
                var obj = new BatchExportDialog(foldertreeView, emailFindMethod);
                obj.ShowDialog();
            }
            else
            {
                thread = new Thread(this.BrowseMailFolder);
                thread.SetApartmentState(System.Threading.ApartmentState.STA);
                thread.Start();
            }
        }

        private void lvMessages_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvMessages.SelectedItems.Count > 0)
            {
                // A double click opens the selected message, found by row index, in a separate
                // preview dialog.
                int index = lvMessages.Items.IndexOf(lvMessages.SelectedItems[0]);
                MapiMessage message = MapiMessage.FromMailMessage(messageList[index]);
                var obj = new MessagePreviewDialog(message);
                obj.ShowDialog();
            }
            else
            {
                MessageBox.Show(ResourceStrings.GetString(-887108861));
            }
        }

        private void stopLabel_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops the current read and keeps the rows added so far. The status shows how
                // many were listed.
                if (nThread != null)
                {
                    nThread.Abort();
                }

                progressBar.Visible = false;
                stopLabel.Visible = false;
                lbltxt.Text = ResourceStrings.GetString(-887107886) + messageCount.ToString();
                // Selecting the first row fills the preview. With no rows this throws and the
                // catch ignores it.
                lvMessages.Items[0].Selected = true;
            }
            catch (Exception)
            {
            }
        }

        private void websiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Process.Start hands the resource string to the shell, which opens it with its
            // associated program.
            Process.Start(ResourceStrings.GetString(-887106552));
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            Process.Start(ResourceStrings.GetString(-887109818));
        }

        private void ShowDemoNotice(object sender, EventArgs e)
        {
            DemoNoticeDialog obj = new DemoNoticeDialog();
            obj.ShowDialog();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutDialog obj = new AboutDialog();
            obj.ShowDialog();
        }

        private void trilToolStripButton_Click(object sender, EventArgs e)
        {
            // A running reader is aborted before the modal notice opens.
            if (nThread != null)
            {
                if (nThread.ThreadState == System.Threading.ThreadState.Running)
                {
                    nThread.Abort();
                    progressBar.Visible = false;
                    stopLabel.Visible = false;
                }
            }
            DemoNoticeDialog obj = new DemoNoticeDialog();
            obj.ShowDialog();
        }

        private void batchToolStripButton_Click(object sender, EventArgs e)
        {
            if (nThread != null)
            {
                if (nThread.ThreadState == System.Threading.ThreadState.Running)
                {
                    nThread.Abort();
                    progressBar.Visible = false;
                    stopLabel.Visible = false;
                }
            }
            // Checked rows are required. With rows present but none checked, or with no rows at
            // all, the same notice is shown.
            if (lvMessages.CheckedItems.Count <= 0 && lvMessages.Items.Count > 0)
            {
                MessageBox.Show(ResourceStrings.GetString(-887106082), ResourceStrings.GetString(-887106155), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (lvMessages.CheckedItems.Count > 0)
            {
                List<MapiMessage> checkedMessages = new List<MapiMessage>();
                // CheckedIndices are row indexes, which equal messageList indexes. Each checked
                // message is converted to MapiMessage for the batch dialog.
                foreach (int index in lvMessages.CheckedIndices)
                {
                    checkedMessages.Add(MapiMessage.FromMailMessage(messageList[index]));
                }
                BatchMessageDialog obj = new BatchMessageDialog(checkedMessages);
                obj.ShowDialog();
            }
            else
            {
                MessageBox.Show(ResourceStrings.GetString(-887106082), ResourceStrings.GetString(-887106155), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void GetOutlookCacheFile(DirectoryInfo directory)
        {
            try
            {
                // Adds every file in this folder that matches the search pattern and has no
                // extension, then repeats for each subfolder. An exception ends the scan of the
                // current folder and its subfolders, while entries already added stay.
                foreach (var item in directory.EnumerateFiles(ResourceStrings.GetString(-887106137)).Where(file => file.Extension == string.Empty))
                {
                    mboxFilesList.Add(item.FullName);
                }

                if (directory.GetDirectories().Length != 0)
                {
                    foreach (var subdir in directory.GetDirectories())
                    {
                        GetOutlookCacheFile(subdir);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void dashboard_Load(object sender, EventArgs e)
        {
            // Runs before the form is first shown, on the UI thread.
            StartDirectorySearch();
        }

        private void StartDirectorySearch()
        {
            // Called from Load, so Invoke runs this delegate at once on the same UI thread.
            this.Invoke((MethodInvoker)delegate
            {
                picBckGround.Visible = true;
            });
            // The search covers only the roaming application-data folder plus this resource path.
            // When that folder is missing, no thread starts and the tree stays empty until the
            // user browses.
            string FolderPathApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + ResourceStrings.GetString(-887106131);
            if (Directory.Exists(FolderPathApplicationData))
            {
                threadBackgroundSearch = new Thread(ThreadBackgroundSearchHandle);
                thread = new Thread(SearchTheDirectory);
                thread.Start();
            }

            // The busy picture is hidden as soon as the thread has started. SearchTheDirectory
            // shows it again from its own Invoke.
            this.Invoke((MethodInvoker)delegate
            {
                picBckGround.Visible = false;
            });
        }

        private void SearchTheDirectory()
        {
            string FolderPathApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + ResourceStrings.GetString(-887106131);
            // The whole search runs inside Invoke, so the folder walk and the mailbox counting in
            // CreateTreeDirectory happen on the UI thread, while the worker thread only waits for
            // it.
            this.Invoke((MethodInvoker)delegate
            {
                picBckGround.Visible = true;
                foreach (var item in Directory.EnumerateDirectories(FolderPathApplicationData))
                {
                    // The first subfolder whose path ends with the resource string, ignoring case,
                    // is used. The loop breaks after it, so later matches are ignored.
                    if (item.EndsWith(ResourceStrings.GetString(-887111055), StringComparison.InvariantCultureIgnoreCase))
                    {
                        FolderPathApplicationData = string.Concat(FolderPathApplicationData, ResourceStrings.GetString(-887111168), Path.GetFileName(item));
                        rootdir = new DirectoryInfo(FolderPathApplicationData);
                        foldertreeView.Nodes.Clear();
                        MailTreeNode node = new MailTreeNode(ResourceStrings.GetString(-887107875));
                        foldertreeView.Nodes.Add(node);
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 0;
                        foreach (var childDir in rootdir.EnumerateDirectories())
                        {
                            // As in BrowseMailFolder, only subfolders with these two names
                            // contribute branches, one for each of their own subfolders.
                            if (childDir.Name == ResourceStrings.GetString(-887107845) || childDir.Name == ResourceStrings.GetString(-887107958))
                            {
                                foreach (var subDir in childDir.EnumerateDirectories())
                                {
                                    node.Nodes.Add(this.CreateTreeDirectory(subDir, node));
                                }

                            }
                        }

                        foldertreeView.ExpandAll();
                        break;
                    }
                }
                picBckGround.Visible = false;
            });
        }
        private void ThreadBackgroundSearchHandle()
        {
            // Only shows the busy picture. Invoke blocks this thread until the UI thread has run
            // the delegate.
            this.Invoke((MethodInvoker)delegate
            {
                picBckGround.Visible = true;
            });
        }
        private void dashboard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes lets the form close, and dashboard_FormClosed then exits the application. No or
            // Cancel sets e.Cancel and the window stays open. Application.Exit also raises this
            // event, so the quit and exit menu items go through the same prompt.
            DialogResult dialogResultClosing = MessageBox.Show(ResourceStrings.GetString(-887106231), ResourceStrings.GetString(-887109387), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            if (dialogResultClosing == DialogResult.No || dialogResultClosing == System.Windows.Forms.DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A running reader is aborted before the modal options dialog opens.
            if (nThread != null)
            {
                if (nThread.ThreadState == System.Threading.ThreadState.Running)
                {
                    nThread.Abort();
                    progressBar.Visible = false;
                    stopLabel.Visible = false;
                }
            }
            OptionsDialog obj = new OptionsDialog();
            obj.ShowDialog();
        }

        private void logoToolStripButton_Click(object sender, EventArgs e)
        {
            Process.Start(ResourceStrings.GetString(-887106302));
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container's components are released here. Forms and dialogs
            // created in handlers are not tracked by it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and event wiring. The Open and Export menu items share the toolbar
        /// buttons' handlers. The form starts maximized, which is why the constructor applies the
        /// maximized layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dashboard));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.exportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.batchToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.batchExportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.trilToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.logoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbltxt = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.stopLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.quitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.picBckGround = new System.Windows.Forms.PictureBox();
            this.foldertreeView = new System.Windows.Forms.TreeView();
            this.folderImageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.selectAllCheckBox = new System.Windows.Forms.CheckBox();
            this.lvMessages = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.messageContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rtfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.htmlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mhtmlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messageImageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.prvTxt = new System.Windows.Forms.Label();
            this.lblDetails = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.mailTabPage = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblfrom = new System.Windows.Forms.Label();
            this.lblbcc = new System.Windows.Forms.Label();
            this.lblto = new System.Windows.Forms.Label();
            this.lblcc = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.attachmentsTabPage = new System.Windows.Forms.TabPage();
            this.saveAllPanel = new System.Windows.Forms.Panel();
            this.saveAllLabel = new System.Windows.Forms.Label();
            this.lvAttachments = new System.Windows.Forms.ListView();
            this.attachmentContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveAttachmentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attachmentImageList = new System.Windows.Forms.ImageList(this.components);
            this.attachmentLargeImageList = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hasAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unreadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.notifyContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBckGround)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.messageContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.mailTabPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.attachmentsTabPage.SuspendLayout();
            this.saveAllPanel.SuspendLayout();
            this.attachmentContextMenu.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripButton,
            this.exportToolStripButton,
            this.batchToolStripButton,
            this.batchExportToolStripButton,
            this.toolStripButton8,
            this.trilToolStripButton,
            this.logoToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = ResourceStrings.GetString(-887106274);
            this.toolStrip1.Size = new System.Drawing.Size(1028, 37);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = ResourceStrings.GetString(-887106259);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.Image = AppResources.OpenImage();
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = ResourceStrings.GetString(-887105854);
            this.openToolStripButton.Size = new System.Drawing.Size(77, 34);
            this.openToolStripButton.Text = ResourceStrings.GetString(-887108443);
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // exportToolStripButton
            // 
            this.exportToolStripButton.Image = AppResources.ExportImage();
            this.exportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportToolStripButton.Name = ResourceStrings.GetString(-887105839);
            this.exportToolStripButton.Size = new System.Drawing.Size(73, 34);
            this.exportToolStripButton.Text = ResourceStrings.GetString(-887105819);
            this.exportToolStripButton.Click += new System.EventHandler(this.exportToolStripButton_Click);
            // 
            // batchToolStripButton
            // 
            this.batchToolStripButton.Image = AppResources.BatchImage();
            this.batchToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.batchToolStripButton.Name = ResourceStrings.GetString(-887105802);
            this.batchToolStripButton.Size = new System.Drawing.Size(110, 34);
            this.batchToolStripButton.Text = ResourceStrings.GetString(-887105902);
            this.batchToolStripButton.Click += new System.EventHandler(this.batchToolStripButton_Click);
            // 
            // batchExportToolStripButton
            // 
            this.batchExportToolStripButton.Image = AppResources.BatchExportImage();
            this.batchExportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.batchExportToolStripButton.Name = ResourceStrings.GetString(-887105882);
            this.batchExportToolStripButton.Size = new System.Drawing.Size(116, 34);
            this.batchExportToolStripButton.Text = ResourceStrings.GetString(-887105864);
            this.batchExportToolStripButton.Click += new System.EventHandler(this.batchExportToolStripButton_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = AppResources.BuyImage();
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = ResourceStrings.GetString(-887105966);
            this.toolStripButton8.Size = new System.Drawing.Size(87, 34);
            this.toolStripButton8.Text = ResourceStrings.GetString(-887105951);
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // trilToolStripButton
            // 
            this.trilToolStripButton.Image = AppResources.KeyImage();
            this.trilToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.trilToolStripButton.Name = ResourceStrings.GetString(-887105933);
            this.trilToolStripButton.Size = new System.Drawing.Size(82, 34);
            this.trilToolStripButton.Text = ResourceStrings.GetString(-887111614);
            this.trilToolStripButton.Click += new System.EventHandler(this.trilToolStripButton_Click);
            // 
            // logoToolStripButton
            // 
            this.logoToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.logoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.logoToolStripButton.Image = AppResources.LogoImage();
            this.logoToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.logoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.logoToolStripButton.Name = ResourceStrings.GetString(-887106037);
            this.logoToolStripButton.Size = new System.Drawing.Size(161, 34);
            this.logoToolStripButton.Text = ResourceStrings.GetString(-887106015);
            this.logoToolStripButton.Click += new System.EventHandler(this.logoToolStripButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(67, 130, 197);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbltxt,
            this.progressBar,
            this.stopLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 571);
            this.statusStrip1.Name = ResourceStrings.GetString(-887105992);
            this.statusStrip1.Size = new System.Drawing.Size(1028, 22);
            this.statusStrip1.TabIndex = 8;
            // 
            // lbltxt
            // 
            this.lbltxt.ForeColor = System.Drawing.Color.White;
            this.lbltxt.Name = ResourceStrings.GetString(-887105586);
            this.lbltxt.Size = new System.Drawing.Size(51, 17);
            this.lbltxt.Text = ResourceStrings.GetString(-887105572);
            // 
            // progressBar
            // 
            this.progressBar.Margin = new System.Windows.Forms.Padding(400, 3, 1, 3);
            this.progressBar.Name = ResourceStrings.GetString(-887105556);
            this.progressBar.Size = new System.Drawing.Size(200, 19);
            this.progressBar.Visible = false;
            // 
            // stopLabel
            // 
            this.stopLabel.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.stopLabel.ForeColor = System.Drawing.Color.White;
            this.stopLabel.Image = AppResources.StopImage();
            this.stopLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stopLabel.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.stopLabel.Name = ResourceStrings.GetString(-887105661);
            this.stopLabel.Size = new System.Drawing.Size(54, 20);
            this.stopLabel.Text = ResourceStrings.GetString(-887105647);
            this.stopLabel.Visible = false;
            this.stopLabel.Click += new System.EventHandler(this.stopLabel_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.notifyContextMenu;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.GetString(-887105636))));
            this.notifyIcon1.Visible = true;
            // 
            // notifyContextMenu
            // 
            this.notifyContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.notifyContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quitMenuItem});
            this.notifyContextMenu.Name = ResourceStrings.GetString(-887105610);
            this.notifyContextMenu.Size = new System.Drawing.Size(98, 30);
            // 
            // quitMenuItem
            // 
            this.quitMenuItem.Image = AppResources.ExitImage();
            this.quitMenuItem.Name = ResourceStrings.GetString(-887105709);
            this.quitMenuItem.Size = new System.Drawing.Size(97, 26);
            this.quitMenuItem.Text = ResourceStrings.GetString(-887105681);
            this.quitMenuItem.Click += new System.EventHandler(this.quitMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 61);
            this.splitContainer1.Name = ResourceStrings.GetString(-887105670);
            this.splitContainer1.Panel1.Controls.Add(this.picBckGround);
            this.splitContainer1.Panel1.Controls.Add(this.foldertreeView);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1028, 510);
            this.splitContainer1.SplitterDistance = 198;
            this.splitContainer1.TabIndex = 14;
            // 
            // picBckGround
            // 
            this.picBckGround.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(-887105773))));
            this.picBckGround.Location = new System.Drawing.Point(51, 124);
            this.picBckGround.Name = ResourceStrings.GetString(-887105749);
            this.picBckGround.Size = new System.Drawing.Size(156, 54);
            this.picBckGround.TabIndex = 3;
            this.picBckGround.TabStop = false;
            this.picBckGround.Visible = false;
            // 
            // foldertreeView
            // 
            this.foldertreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.foldertreeView.Font = new System.Drawing.Font(ResourceStrings.GetString(-887110431), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.foldertreeView.ImageIndex = 1;
            this.foldertreeView.ImageList = this.folderImageList;
            this.foldertreeView.Location = new System.Drawing.Point(0, 0);
            this.foldertreeView.Name = ResourceStrings.GetString(-887105735);
            this.foldertreeView.SelectedImageIndex = 3;
            this.foldertreeView.Size = new System.Drawing.Size(198, 510);
            this.foldertreeView.TabIndex = 0;
            this.foldertreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.foldertreeView_AfterSelect);
            // 
            // folderImageList
            // 
            this.folderImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.GetString(-887107380))));
            this.folderImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.folderImageList.Images.SetKeyName(0, ResourceStrings.GetString(-887107348));
            this.folderImageList.Images.SetKeyName(1, ResourceStrings.GetString(-887107445));
            this.folderImageList.Images.SetKeyName(2, ResourceStrings.GetString(-887107422));
            this.folderImageList.Images.SetKeyName(3, ResourceStrings.GetString(-887107404));
            this.folderImageList.Images.SetKeyName(4, ResourceStrings.GetString(-887107512));
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = ResourceStrings.GetString(-887107490);
            this.splitContainer2.Panel1.Controls.Add(this.selectAllCheckBox);
            this.splitContainer2.Panel1.Controls.Add(this.lvMessages);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(826, 510);
            this.splitContainer2.SplitterDistance = 400;
            this.splitContainer2.TabIndex = 0;
            // 
            // selectAllCheckBox
            // 
            this.selectAllCheckBox.AutoSize = true;
            this.selectAllCheckBox.Location = new System.Drawing.Point(4, 6);
            this.selectAllCheckBox.Name = ResourceStrings.GetString(-887107472);
            this.selectAllCheckBox.Size = new System.Drawing.Size(15, 14);
            this.selectAllCheckBox.TabIndex = 1;
            this.selectAllCheckBox.Tag = ResourceStrings.GetString(-887107576);
            this.selectAllCheckBox.UseVisualStyleBackColor = true;
            this.selectAllCheckBox.CheckedChanged += new System.EventHandler(this.selectAllCheckBox_CheckedChanged);
            // 
            // lvMessages
            // 
            this.lvMessages.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lvMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvMessages.CheckBoxes = true;
            this.lvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvMessages.ContextMenuStrip = this.messageContextMenu;
            this.lvMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMessages.Font = new System.Drawing.Font(ResourceStrings.GetString(-887110431), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvMessages.FullRowSelect = true;
            this.lvMessages.GridLines = true;
            this.lvMessages.HideSelection = false;
            this.lvMessages.Location = new System.Drawing.Point(0, 0);
            this.lvMessages.MultiSelect = false;
            this.lvMessages.Name = ResourceStrings.GetString(-887107559);
            this.lvMessages.Size = new System.Drawing.Size(398, 508);
            this.lvMessages.SmallImageList = this.messageImageList;
            this.lvMessages.TabIndex = 0;
            this.lvMessages.UseCompatibleStateImageBehavior = false;
            this.lvMessages.View = System.Windows.Forms.View.Details;
            this.lvMessages.SelectedIndexChanged += new System.EventHandler(this.lvMessages_SelectedIndexChanged);
            this.lvMessages.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvMessages_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = string.Empty;
            this.columnHeader1.Width = 49;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = ResourceStrings.GetString(-887107540);
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = ResourceStrings.GetString(-887107525);
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = ResourceStrings.GetString(-887107136);
            this.columnHeader4.Width = 150;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = ResourceStrings.GetString(-887107118);
            this.columnHeader5.Width = 150;
            // 
            // messageContextMenu
            // 
            this.messageContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.messageContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveEmailToolStripMenuItem,
            this.emlToolStripMenuItem,
            this.rtfToolStripMenuItem,
            this.htmlToolStripMenuItem,
            this.mhtmlToolStripMenuItem});
            this.messageContextMenu.Name = ResourceStrings.GetString(-887107102);
            this.messageContextMenu.Size = new System.Drawing.Size(177, 214);
            // 
            // saveEmailToolStripMenuItem
            // 
            this.saveEmailToolStripMenuItem.Image = AppResources.MsgImage();
            this.saveEmailToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveEmailToolStripMenuItem.Name = ResourceStrings.GetString(-887107078);
            this.saveEmailToolStripMenuItem.Size = new System.Drawing.Size(176, 42);
            this.saveEmailToolStripMenuItem.Text = ResourceStrings.GetString(-887107173);
            this.saveEmailToolStripMenuItem.Click += new System.EventHandler(this.saveEmailToolStripMenuItem_Click);
            // 
            // emlToolStripMenuItem
            // 
            this.emlToolStripMenuItem.Image = AppResources.EmlImage();
            this.emlToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.emlToolStripMenuItem.Name = ResourceStrings.GetString(-887107159);
            this.emlToolStripMenuItem.Size = new System.Drawing.Size(176, 42);
            this.emlToolStripMenuItem.Text = ResourceStrings.GetString(-887107250);
            this.emlToolStripMenuItem.Click += new System.EventHandler(this.emlToolStripMenuItem_Click);
            // 
            // rtfToolStripMenuItem
            // 
            this.rtfToolStripMenuItem.Image = AppResources.RtfImage();
            this.rtfToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.rtfToolStripMenuItem.Name = ResourceStrings.GetString(-887107236);
            this.rtfToolStripMenuItem.Size = new System.Drawing.Size(176, 42);
            this.rtfToolStripMenuItem.Text = ResourceStrings.GetString(-887107203);
            this.rtfToolStripMenuItem.Click += new System.EventHandler(this.rtfToolStripMenuItem_Click);
            // 
            // htmlToolStripMenuItem
            // 
            this.htmlToolStripMenuItem.Image = AppResources.HtmlImage();
            this.htmlToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.htmlToolStripMenuItem.Name = ResourceStrings.GetString(-887107309);
            this.htmlToolStripMenuItem.Size = new System.Drawing.Size(176, 42);
            this.htmlToolStripMenuItem.Text = ResourceStrings.GetString(-887107279);
            this.htmlToolStripMenuItem.Click += new System.EventHandler(this.htmlToolStripMenuItem_Click);
            // 
            // mhtmlToolStripMenuItem
            // 
            this.mhtmlToolStripMenuItem.Image = AppResources.MhtmlImage();
            this.mhtmlToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mhtmlToolStripMenuItem.Name = ResourceStrings.GetString(-887106876);
            this.mhtmlToolStripMenuItem.Size = new System.Drawing.Size(176, 42);
            this.mhtmlToolStripMenuItem.Text = ResourceStrings.GetString(-887106837);
            this.mhtmlToolStripMenuItem.Click += new System.EventHandler(this.mhtmlToolStripMenuItem_Click);
            // 
            // messageImageList
            // 
            this.messageImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.GetString(-887106817))));
            this.messageImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.messageImageList.Images.SetKeyName(0, ResourceStrings.GetString(-887106913));
            this.messageImageList.Images.SetKeyName(1, ResourceStrings.GetString(-887106898));
            this.messageImageList.Images.SetKeyName(2, ResourceStrings.GetString(-887107004));
            this.messageImageList.Images.SetKeyName(3, ResourceStrings.GetString(-887106987));
            this.messageImageList.Images.SetKeyName(4, ResourceStrings.GetString(-887106959));
            this.messageImageList.Images.SetKeyName(5, ResourceStrings.GetString(-887107068));
            this.messageImageList.Images.SetKeyName(6, ResourceStrings.GetString(-887107033));
            this.messageImageList.Images.SetKeyName(7, ResourceStrings.GetString(-887107012));
            this.messageImageList.Images.SetKeyName(8, ResourceStrings.GetString(-887106602));
            this.messageImageList.Images.SetKeyName(9, ResourceStrings.GetString(-887106591));
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = ResourceStrings.GetString(-887106572);
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.headerPanel);
            this.splitContainer3.Panel1MinSize = 60;
            this.splitContainer3.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer3.Size = new System.Drawing.Size(420, 508);
            this.splitContainer3.SplitterDistance = 65;
            this.splitContainer3.SplitterWidth = 1;
            this.splitContainer3.TabIndex = 0;
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.headerPanel.Controls.Add(this.prvTxt);
            this.headerPanel.Controls.Add(this.lblDetails);
            this.headerPanel.Controls.Add(this.lblSubject);
            this.headerPanel.Controls.Add(this.lblDate);
            this.headerPanel.Controls.Add(this.pictureBox1);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerPanel.Font = new System.Drawing.Font(ResourceStrings.GetString(-887110431), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = ResourceStrings.GetString(-887106674);
            this.headerPanel.Size = new System.Drawing.Size(420, 65);
            this.headerPanel.TabIndex = 14;
            // 
            // prvTxt
            // 
            this.prvTxt.AutoSize = true;
            this.prvTxt.Font = new System.Drawing.Font(ResourceStrings.GetString(-887110431), 9F);
            this.prvTxt.ForeColor = System.Drawing.Color.Blue;
            this.prvTxt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.prvTxt.Location = new System.Drawing.Point(200, 14);
            this.prvTxt.Name = ResourceStrings.GetString(-887106660);
            this.prvTxt.Size = new System.Drawing.Size(92, 15);
            this.prvTxt.TabIndex = 3;
            this.prvTxt.Text = ResourceStrings.GetString(-887106633);
            this.prvTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.prvTxt.Click += new System.EventHandler(this.prvTxt_Click);
            // 
            // lblDetails
            // 
            this.lblDetails.AutoSize = true;
            this.lblDetails.ForeColor = System.Drawing.Color.Blue;
            this.lblDetails.Image = AppResources.DetailsImage();
            this.lblDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDetails.Location = new System.Drawing.Point(102, 71);
            this.lblDetails.Name = ResourceStrings.GetString(-887106737);
            this.lblDetails.Size = new System.Drawing.Size(72, 15);
            this.lblDetails.TabIndex = 2;
            this.lblDetails.Text = ResourceStrings.GetString(-887106721);
            this.lblDetails.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDetails.Click += new System.EventHandler(this.lblDetails_Click);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(102, 46);
            this.lblSubject.Name = ResourceStrings.GetString(-887106698);
            this.lblSubject.Size = new System.Drawing.Size(70, 15);
            this.lblSubject.TabIndex = 1;
            this.lblSubject.Text = ResourceStrings.GetString(-887108928);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(102, 16);
            this.lblDate.Name = ResourceStrings.GetString(-887106811);
            this.lblDate.Size = new System.Drawing.Size(64, 15);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = ResourceStrings.GetString(-887106795);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = AppResources.UserImage();
            this.pictureBox1.Location = new System.Drawing.Point(6, 4);
            this.pictureBox1.Name = ResourceStrings.GetString(-887110445);
            this.pictureBox1.Size = new System.Drawing.Size(81, 82);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.mailTabPage);
            this.tabControl1.Controls.Add(this.attachmentsTabPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font(ResourceStrings.GetString(-887110431), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = ResourceStrings.GetString(-887106779);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(420, 442);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl1.TabIndex = 15;
            // 
            // mailTabPage
            // 
            this.mailTabPage.Controls.Add(this.panel1);
            this.mailTabPage.Controls.Add(this.webBrowser1);
            this.mailTabPage.Font = new System.Drawing.Font(ResourceStrings.GetString(-887110431), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mailTabPage.Location = new System.Drawing.Point(4, 4);
            this.mailTabPage.Name = ResourceStrings.GetString(-887107958);
            this.mailTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mailTabPage.Size = new System.Drawing.Size(412, 414);
            this.mailTabPage.TabIndex = 0;
            this.mailTabPage.Text = ResourceStrings.GetString(-887107958);
            this.mailTabPage.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblfrom);
            this.panel1.Controls.Add(this.lblbcc);
            this.panel1.Controls.Add(this.lblto);
            this.panel1.Controls.Add(this.lblcc);
            this.panel1.Font = new System.Drawing.Font(ResourceStrings.GetString(-887110431), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = ResourceStrings.GetString(-887106754);
            this.panel1.Size = new System.Drawing.Size(266, 119);
            this.panel1.TabIndex = 17;
            this.panel1.Visible = false;
            // 
            // lblfrom
            // 
            this.lblfrom.AutoSize = true;
            this.lblfrom.Location = new System.Drawing.Point(12, 9);
            this.lblfrom.Name = ResourceStrings.GetString(-887104306);
            this.lblfrom.Size = new System.Drawing.Size(55, 15);
            this.lblfrom.TabIndex = 1;
            this.lblfrom.Text = ResourceStrings.GetString(-887104290);
            // 
            // lblbcc
            // 
            this.lblbcc.AutoSize = true;
            this.lblbcc.Location = new System.Drawing.Point(13, 93);
            this.lblbcc.Name = ResourceStrings.GetString(-887104279);
            this.lblbcc.Size = new System.Drawing.Size(36, 15);
            this.lblbcc.TabIndex = 1;
            this.lblbcc.Text = ResourceStrings.GetString(-887109321);
            // 
            // lblto
            // 
            this.lblto.AutoSize = true;
            this.lblto.Location = new System.Drawing.Point(12, 37);
            this.lblto.Name = ResourceStrings.GetString(-887104264);
            this.lblto.Size = new System.Drawing.Size(32, 15);
            this.lblto.TabIndex = 1;
            this.lblto.Text = ResourceStrings.GetString(-887109345);
            // 
            // lblcc
            // 
            this.lblcc.AutoSize = true;
            this.lblcc.Location = new System.Drawing.Point(13, 65);
            this.lblcc.Name = ResourceStrings.GetString(-887104374);
            this.lblcc.Size = new System.Drawing.Size(30, 15);
            this.lblcc.TabIndex = 1;
            this.lblcc.Text = ResourceStrings.GetString(-887109333);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(3, 3);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = ResourceStrings.GetString(-887104364);
            this.webBrowser1.Size = new System.Drawing.Size(406, 408);
            this.webBrowser1.TabIndex = 0;
            // 
            // attachmentsTabPage
            // 
            this.attachmentsTabPage.Controls.Add(this.saveAllPanel);
            this.attachmentsTabPage.Controls.Add(this.lvAttachments);
            this.attachmentsTabPage.ImageIndex = 1;
            this.attachmentsTabPage.Location = new System.Drawing.Point(4, 4);
            this.attachmentsTabPage.Name = ResourceStrings.GetString(-887104347);
            this.attachmentsTabPage.Size = new System.Drawing.Size(412, 414);
            this.attachmentsTabPage.TabIndex = 6;
            this.attachmentsTabPage.Text = ResourceStrings.GetString(-887104347);
            this.attachmentsTabPage.UseVisualStyleBackColor = true;
            // 
            // saveAllPanel
            // 
            this.saveAllPanel.BackColor = System.Drawing.Color.SteelBlue;
            this.saveAllPanel.Controls.Add(this.saveAllLabel);
            this.saveAllPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.saveAllPanel.Location = new System.Drawing.Point(0, 382);
            this.saveAllPanel.Name = ResourceStrings.GetString(-887104325);
            this.saveAllPanel.Size = new System.Drawing.Size(412, 32);
            this.saveAllPanel.TabIndex = 18;
            this.saveAllPanel.Click += new System.EventHandler(this.saveAllPanel_Click);
            // 
            // saveAllLabel
            // 
            this.saveAllLabel.AutoSize = true;
            this.saveAllLabel.Font = new System.Drawing.Font(ResourceStrings.GetString(-887110431), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveAllLabel.ForeColor = System.Drawing.Color.White;
            this.saveAllLabel.Location = new System.Drawing.Point(166, 8);
            this.saveAllLabel.Margin = new System.Windows.Forms.Padding(200, 0, 3, 0);
            this.saveAllLabel.Name = ResourceStrings.GetString(-887104426);
            this.saveAllLabel.Size = new System.Drawing.Size(137, 16);
            this.saveAllLabel.TabIndex = 0;
            this.saveAllLabel.Text = ResourceStrings.GetString(-887104401);
            this.saveAllLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.saveAllLabel.Click += new System.EventHandler(this.saveAllLabel_Click);
            // 
            // lvAttachments
            // 
            this.lvAttachments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvAttachments.ContextMenuStrip = this.attachmentContextMenu;
            this.lvAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAttachments.HideSelection = false;
            this.lvAttachments.LargeImageList = this.attachmentImageList;
            this.lvAttachments.Location = new System.Drawing.Point(0, 0);
            this.lvAttachments.Name = ResourceStrings.GetString(-887104501);
            this.lvAttachments.Size = new System.Drawing.Size(412, 414);
            this.lvAttachments.SmallImageList = this.attachmentImageList;
            this.lvAttachments.TabIndex = 5;
            this.lvAttachments.UseCompatibleStateImageBehavior = false;
            this.lvAttachments.DoubleClick += new System.EventHandler(this.lvAttachments_DoubleClick);
            // 
            // attachmentContextMenu
            // 
            this.attachmentContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.attachmentContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAttachmentMenuItem});
            this.attachmentContextMenu.Name = ResourceStrings.GetString(-887104479);
            this.attachmentContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.attachmentContextMenu.Size = new System.Drawing.Size(119, 30);
            this.attachmentContextMenu.Text = ResourceStrings.GetString(-887104062);
            // 
            // saveAttachmentMenuItem
            // 
            this.saveAttachmentMenuItem.Image = AppResources.ExportImage();
            this.saveAttachmentMenuItem.Name = ResourceStrings.GetString(-887104051);
            this.saveAttachmentMenuItem.Size = new System.Drawing.Size(118, 26);
            this.saveAttachmentMenuItem.Text = ResourceStrings.GetString(-887104017);
            this.saveAttachmentMenuItem.Click += new System.EventHandler(this.saveAttachmentMenuItem_Click);
            // 
            // attachmentImageList
            // 
            this.attachmentImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.GetString(-887104007))));
            this.attachmentImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.attachmentImageList.Images.SetKeyName(0, ResourceStrings.GetString(-887104097));
            this.attachmentImageList.Images.SetKeyName(1, ResourceStrings.GetString(-887104082));
            this.attachmentImageList.Images.SetKeyName(2, ResourceStrings.GetString(-887104072));
            this.attachmentImageList.Images.SetKeyName(3, ResourceStrings.GetString(-887104182));
            this.attachmentImageList.Images.SetKeyName(4, ResourceStrings.GetString(-887104171));
            this.attachmentImageList.Images.SetKeyName(5, ResourceStrings.GetString(-887104155));
            this.attachmentImageList.Images.SetKeyName(6, ResourceStrings.GetString(-887104137));
            this.attachmentImageList.Images.SetKeyName(7, ResourceStrings.GetString(-887104252));
            this.attachmentImageList.Images.SetKeyName(8, ResourceStrings.GetString(-887104233));
            this.attachmentImageList.Images.SetKeyName(9, ResourceStrings.GetString(-887104217));
            this.attachmentImageList.Images.SetKeyName(10, ResourceStrings.GetString(-887104200));
            this.attachmentImageList.Images.SetKeyName(11, ResourceStrings.GetString(-887103799));
            this.attachmentImageList.Images.SetKeyName(12, ResourceStrings.GetString(-887103777));
            this.attachmentImageList.Images.SetKeyName(13, ResourceStrings.GetString(-887103767));
            this.attachmentImageList.Images.SetKeyName(14, ResourceStrings.GetString(-887103748));
            this.attachmentImageList.Images.SetKeyName(15, ResourceStrings.GetString(-887103858));
            // 
            // attachmentLargeImageList
            // 
            this.attachmentLargeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.GetString(-887103847))));
            this.attachmentLargeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.attachmentLargeImageList.Images.SetKeyName(0, ResourceStrings.GetString(-887104097));
            this.attachmentLargeImageList.Images.SetKeyName(1, ResourceStrings.GetString(-887104082));
            this.attachmentLargeImageList.Images.SetKeyName(2, ResourceStrings.GetString(-887104072));
            this.attachmentLargeImageList.Images.SetKeyName(3, ResourceStrings.GetString(-887104182));
            this.attachmentLargeImageList.Images.SetKeyName(4, ResourceStrings.GetString(-887104171));
            this.attachmentLargeImageList.Images.SetKeyName(5, ResourceStrings.GetString(-887104155));
            this.attachmentLargeImageList.Images.SetKeyName(6, ResourceStrings.GetString(-887104137));
            this.attachmentLargeImageList.Images.SetKeyName(7, ResourceStrings.GetString(-887104252));
            this.attachmentLargeImageList.Images.SetKeyName(8, ResourceStrings.GetString(-887104233));
            this.attachmentLargeImageList.Images.SetKeyName(9, ResourceStrings.GetString(-887104217));
            this.attachmentLargeImageList.Images.SetKeyName(10, ResourceStrings.GetString(-887104200));
            this.attachmentLargeImageList.Images.SetKeyName(11, ResourceStrings.GetString(-887103799));
            this.attachmentLargeImageList.Images.SetKeyName(12, ResourceStrings.GetString(-887103777));
            this.attachmentLargeImageList.Images.SetKeyName(13, ResourceStrings.GetString(-887103767));
            this.attachmentLargeImageList.Images.SetKeyName(14, ResourceStrings.GetString(-887103748));
            this.attachmentLargeImageList.Images.SetKeyName(15, ResourceStrings.GetString(-887103858));
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = ResourceStrings.GetString(-887109566);
            this.openFileDialog1.Filter = ResourceStrings.GetString(-887103809);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripSeparator1,
            this.exportToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = ResourceStrings.GetString(-887103925);
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = ResourceStrings.GetString(-887103897);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = AppResources.OpenImage();
            this.openToolStripMenuItem.Name = ResourceStrings.GetString(-887103886);
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.openToolStripMenuItem.Text = ResourceStrings.GetString(-887103986);
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = ResourceStrings.GetString(-887103970);
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = AppResources.ExportImage();
            this.exportToolStripMenuItem.Name = ResourceStrings.GetString(-887103948);
            this.exportToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.exportToolStripMenuItem.Text = ResourceStrings.GetString(-887103532);
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = ResourceStrings.GetString(-887103516);
            this.toolStripSeparator2.Size = new System.Drawing.Size(164, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = AppResources.ExitImage();
            this.exitToolStripMenuItem.Name = ResourceStrings.GetString(-887103614);
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.exitToolStripMenuItem.Text = ResourceStrings.GetString(-887105681);
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.websiteToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = ResourceStrings.GetString(-887103585);
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = ResourceStrings.GetString(-887103557);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(-887103674))));
            this.aboutToolStripMenuItem.Name = ResourceStrings.GetString(-887103637);
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.aboutToolStripMenuItem.Text = ResourceStrings.GetString(-887103734);
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // websiteToolStripMenuItem
            // 
            this.websiteToolStripMenuItem.Image = AppResources.WebImage();
            this.websiteToolStripMenuItem.Name = ResourceStrings.GetString(-887103723);
            this.websiteToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.websiteToolStripMenuItem.Text = ResourceStrings.GetString(-887103682);
            this.websiteToolStripMenuItem.Click += new System.EventHandler(this.websiteToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = AppResources.KeyImage();
            this.optionsToolStripMenuItem.Name = ResourceStrings.GetString(-887105325);
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.optionsToolStripMenuItem.Text = ResourceStrings.GetString(-887105292);
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.selectToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = ResourceStrings.GetString(-887105395);
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1028, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = ResourceStrings.GetString(-887105379);
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem,
            this.hasAttachmentToolStripMenuItem,
            this.noAttachmentToolStripMenuItem,
            this.readToolStripMenuItem,
            this.unreadToolStripMenuItem,
            this.clearToolStripMenuItem});
            this.selectToolStripMenuItem.Name = ResourceStrings.GetString(-887105358);
            this.selectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.selectToolStripMenuItem.Text = ResourceStrings.GetString(-887105461);
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.Image = AppResources.CheckImage();
            this.allToolStripMenuItem.Name = ResourceStrings.GetString(-887105452);
            this.allToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.allToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.allToolStripMenuItem.Text = ResourceStrings.GetString(-887105419);
            this.allToolStripMenuItem.Click += new System.EventHandler(this.allToolStripMenuItem_Click);
            // 
            // hasAttachmentToolStripMenuItem
            // 
            this.hasAttachmentToolStripMenuItem.Image = AppResources.AttachmentImage();
            this.hasAttachmentToolStripMenuItem.Name = ResourceStrings.GetString(-887105528);
            this.hasAttachmentToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.A)));
            this.hasAttachmentToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.hasAttachmentToolStripMenuItem.Text = ResourceStrings.GetString(-887105484);
            this.hasAttachmentToolStripMenuItem.Click += new System.EventHandler(this.hasAttachmentToolStripMenuItem_Click);
            // 
            // noAttachmentToolStripMenuItem
            // 
            this.noAttachmentToolStripMenuItem.Image = AppResources.EnvelopeImage();
            this.noAttachmentToolStripMenuItem.Name = ResourceStrings.GetString(-887105074);
            this.noAttachmentToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.A)));
            this.noAttachmentToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.noAttachmentToolStripMenuItem.Text = ResourceStrings.GetString(-887105031);
            this.noAttachmentToolStripMenuItem.Click += new System.EventHandler(this.noAttachmentToolStripMenuItem_Click);
            // 
            // readToolStripMenuItem
            // 
            this.readToolStripMenuItem.Image = AppResources.EnvelopeImage();
            this.readToolStripMenuItem.Name = ResourceStrings.GetString(-887105130);
            this.readToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.R)));
            this.readToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.readToolStripMenuItem.Text = ResourceStrings.GetString(-887105102);
            this.readToolStripMenuItem.Click += new System.EventHandler(this.readToolStripMenuItem_Click);
            // 
            // unreadToolStripMenuItem
            // 
            this.unreadToolStripMenuItem.Image = AppResources.CheckImage();
            this.unreadToolStripMenuItem.Name = ResourceStrings.GetString(-887105095);
            this.unreadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.U)));
            this.unreadToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.unreadToolStripMenuItem.Text = ResourceStrings.GetString(-887105189);
            this.unreadToolStripMenuItem.Click += new System.EventHandler(this.unreadToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Image = AppResources.ClearImage();
            this.clearToolStripMenuItem.Name = ResourceStrings.GetString(-887105180);
            this.clearToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.C)));
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.clearToolStripMenuItem.Text = ResourceStrings.GetString(-887105266);
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // menuImageList
            // 
            this.menuImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.GetString(-887105248))));
            this.menuImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.menuImageList.Images.SetKeyName(0, ResourceStrings.GetString(-887104832));
            this.menuImageList.Images.SetKeyName(1, ResourceStrings.GetString(-887104815));
            // 
            // Dashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 593);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.GetString(-887110038))));
            this.Name = ResourceStrings.GetString(-887104793);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ResourceStrings.GetString(-887109964);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dashboard_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.dashboard_FormClosed);
            this.Load += new System.EventHandler(this.dashboard_Load);
            this.Shown += new System.EventHandler(this.dashboard_Shown);
            this.Resize += new System.EventHandler(this.dashboard_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.notifyContextMenu.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBckGround)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.messageContextMenu.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.mailTabPage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.attachmentsTabPage.ResumeLayout(false);
            this.saveAllPanel.ResumeLayout(false);
            this.saveAllPanel.PerformLayout();
            this.attachmentContextMenu.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
