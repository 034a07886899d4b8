/*
 * Gives the tests reflection access by name, a message pump and mailbox fixtures. A test usually
 * calls NewDashboard, then MailFolder or TempFolder, then Tree to run the folder walk, then
 * ShowMailbox to select a node and wait for its reading thread. Fixture text uses the mbox layout:
 * each message begins with a line starting "From " and a space, and body lines that would look
 * like one are quoted with a leading >.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace LanvaTor.Tests
{
    /// <summary>
    /// Reaches Dashboard's and the dialogs' private members, waits on the program's threads, and
    /// makes a folder of mailboxes for the tests.
    /// </summary>
    internal static class TestSupport
    {
        /// <summary>
        /// Holds three messages. The first is read through Status: RO and has quoted From lines in
        /// its body. The second is unread and has a base64 PDF part. The third is HTML only and
        /// read through X-Mozilla-Status: 0001. A blank line ends each message before the next
        /// separator.
        /// </summary>
        internal const string Inbox =
            "From alice@example.com Mon Jan  6 10:00:00 2025\n" +
            "From: Alice Example <alice@example.com>\n" +
            "To: Bob Example <bob@example.com>\n" +
            "Cc: Carol <carol@example.com>\n" +
            "Subject: Read message\n" +
            "Date: Mon, 06 Jan 2025 10:00:00 +0000\n" +
            "Status: RO\n" +
            "\n" +
            "Hello Bob.\n" +
            ">From the archive.\n" +
            ">>From deeper.\n" +
            "\n" +
            "From carol@example.com Tue Jan  7 11:00:00 2025\n" +
            "From: Carol <carol@example.com>\n" +
            "To: Bob Example <bob@example.com>\n" +
            "Subject: Unread with PDF\n" +
            "Date: Tue, 07 Jan 2025 11:00:00 +0000\n" +
            "MIME-Version: 1.0\n" +
            "Content-Type: multipart/mixed; boundary=\"XYZ\"\n" +
            "\n" +
            "--XYZ\n" +
            "Content-Type: text/plain\n" +
            "\n" +
            "See the report.\n" +
            "--XYZ\n" +
            "Content-Type: application/pdf; name=\"report.pdf\"\n" +
            "Content-Disposition: attachment; filename=\"report.pdf\"\n" +
            "Content-Transfer-Encoding: base64\n" +
            "\n" +
            "JVBERi0xLjQgdGVzdA==\n" +
            "--XYZ--\n" +
            "\n" +
            "From dave@example.com Wed Jan  8 12:00:00 2025\n" +
            "From: Dave <dave@example.com>\n" +
            "To: Bob Example <bob@example.com>\n" +
            "Subject: HTML only\n" +
            "Date: Wed, 08 Jan 2025 12:00:00 +0000\n" +
            "X-Mozilla-Status: 0001\n" +
            "Content-Type: text/html\n" +
            "\n" +
            "<html><body><h1>Hello</h1><p>This is <b>HTML</b> only.</p></body></html>\n";

        /// <summary>
        /// A new folder with the mbox Inbox (three messages), the mbox Sent.mbox, sub/Archive and a
        /// text file that is no mbox.
        /// </summary>
        internal static string MailFolder()
        {
            // Each call makes a new folder, so no two tests share files.
            string folder = TempFolder();
            File.WriteAllText(Path.Combine(folder, "Inbox"), Inbox);
            File.WriteAllText(Path.Combine(folder, "Sent.mbox"), Message("Reply", "Status: RO\n"));
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "sub", "Archive"), Message("Old news", string.Empty));
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "Just some notes.\n");
            return folder;
        }

        /// <summary>
        /// Builds one mbox message that starts with its separator line. headers is placed as given
        /// after Date, so it must be empty or end with a newline, because the blank line after it
        /// starts the body.
        /// </summary>
        internal static string Message(string subject, string headers)
        {
            return "From bob@example.com Thu Jan  9 09:00:00 2025\n" +
                "From: Bob Example <bob@example.com>\nTo: Alice <alice@example.com>\n" +
                "Subject: " + subject + "\nDate: Thu, 09 Jan 2025 09:00:00 +0000\n" + headers + "\nText of " + subject + ".\n";
        }

        internal static string TempFolder()
        {
            // A GUID in N format, 32 hex digits, keeps runs apart. Nothing here deletes the
            // folder.
            string folder = Path.Combine(Path.GetTempPath(), "lanvator-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        internal static T Field<T>(object owner, string name)
        {
            // Walks up the base types because GetField does not return private fields declared on
            // a base class. A name found nowhere throws MissingFieldException.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        internal static void SetField(object owner, string name, object value)
        {
            // Looks only on the runtime type, not on its bases.
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        internal static object Call(object owner, string name, params object[] arguments)
        {
            // Takes the first non-public instance method with the given name and argument count,
            // whatever the parameter types. An exception thrown inside it reaches the test wrapped
            // in TargetInvocationException.
            MethodInfo method = owner.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(m => m.Name == name && m.GetParameters().Length == arguments.Length);
            return method.Invoke(owner, arguments);
        }

        /// <summary>
        /// A Dashboard shown, so that its threads can Invoke on the test's thread.
        /// </summary>
        internal static Dashboard NewDashboard()
        {
            Dashboard dashboard = new Dashboard();
            dashboard.Show();
            // DoEvents runs the messages queued by Show before the test goes on.
            Application.DoEvents();
            return dashboard;
        }

        /// <summary>
        /// The tree that Open builds for a folder in the profile layout, shown in Dashboard's tree.
        /// </summary>
        internal static MailTreeNode Tree(Dashboard dashboard, string folder)
        {
            // The root uses this resource text. CreateTreeDirectory returns the node for the
            // folder, and that node goes under the root.
            MailTreeNode root = new MailTreeNode(ResourceStrings.GetString(-887107875));
            root.Nodes.Add((MailTreeNode)Call(dashboard, "CreateTreeDirectory", new DirectoryInfo(folder), root));
            Field<TreeView>(dashboard, "foldertreeView").Nodes.Add(root);
            return root;
        }

        internal static MailTreeNode Node(TreeNode root, string fileName)
        {
            // Only nodes with a file path are matched, and the first one with that file name wins.
            // If none matches, First throws InvalidOperationException.
            return MailExportForm.AllNodes(root.Nodes).OfType<MailTreeNode>().First(n => n.GetFilePath() != null && Path.GetFileName(n.GetFilePath()) == fileName);
        }

        /// <summary>
        /// Clicks a mailbox node as the tree's AfterSelect does, and waits for the reading thread.
        /// </summary>
        internal static ListView ShowMailbox(Dashboard dashboard, TreeNode node)
        {
            Call(dashboard, "foldertreeView_AfterSelect", dashboard, new TreeViewEventArgs(node));
            // Read after the handler, so this is the thread the selection started, or null if none
            // was started.
            Thread reading = Field<Thread>(dashboard, "nThread");
            // Pumping instead of joining lets the thread's Invoke calls run on this thread. A
            // plain Join would block them, and both threads would wait forever.
            Pump(() => reading == null || !reading.IsAlive);
            // A last DoEvents runs UI work that was still queued when the thread ended.
            Application.DoEvents();
            return Field<ListView>(dashboard, "lvMessages");
        }

        internal static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Gives up after 20 seconds without failing, leaving the caller's asserts to catch a
            // read that never ended.
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action while a timer closes every dialog that it opens; gives those dialogs.
        /// </summary>
        internal static List<Form> CloseDialogs(Action action)
        {
            List<Form> closed = new List<Form>();
            // A Windows Forms timer ticks on this thread, and a modal dialog runs its own message
            // loop, so ticks keep firing while the action blocks in ShowDialog.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                timer.Tick += (sender, e) =>
                {
                    // ToList copies the open forms first, since closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        dialog.Close();
                        closed.Add(dialog);
                    }
                };
                timer.Start();
                action();
            }
            // The list is empty if the action opened no modal form.
            return closed;
        }
    }
}
