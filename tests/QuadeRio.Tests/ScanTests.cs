using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QuadeRio.Tests
{
    public partial class WizardTests
    {
        static string NewFolder(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "quaderio-" + name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            return folder;
        }

        internal static string Eml(string subject, string from = "ann@example.test", int day = 1)
        {
            return "From: " + from + "\r\nTo: bob@example.test\r\nSubject: " + subject + "\r\nDate: " + day + " Mar 2025 10:00:00 +0000\r\n"
                + "Message-ID: <" + Guid.NewGuid().ToString("N") + "@example.test>\r\nContent-Type: text/plain\r\n\r\nBody of " + subject + "\r\n";
        }

        static string Mbox(params string[] subjects)
        {
            return string.Concat(subjects.Select(s => "From ann@example.test Sat Mar  1 10:00:00 2025\n" + Eml(s).Replace("\r\n", "\n") + "\n"));
        }

        static void WriteEmls(string folder, params string[] subjects)
        {
            Directory.CreateDirectory(folder);
            for (int i = 0; i < subjects.Length; i++)
                File.WriteAllText(Path.Combine(folder, "m" + i + ".eml"), Eml(subjects[i], i < 2 ? "ann@example.test" : "carl@example.test", i + 1));
        }

        static void WaitFor(BackgroundWorker worker)
        {
            Application.DoEvents();
            while (worker.IsBusy)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        // A click on a button, on the page that holds it.
        static void Click(Wizard w, string button)
        {
            Button control = Get<Button>(w, button);
            TabPage page = control.Parent as TabPage;
            if (page != null)
                Get<TabControl>(w, "mainTabControl").SelectedTab = page;
            Application.DoEvents();
            control.PerformClick();
        }

        // Chooses a file source row, types the folder into the source box and presses Next.
        static TreeView Scan(Wizard w, int row, string folder)
        {
            ClickRow(w, "accountListView", row);
            Get<TextBox>(w, "sourcePathTextBox").Text = folder;
            Click(w, "nextButton");
            WaitFor(Get<BackgroundWorker>(w, "scanBackgroundWorker"));
            return Get<TreeView>(w, "FolderTree");
        }

        static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void ScanningAnEmlFolderShowsItsFoldersWithCounts()
        {
            string mail = Path.Combine(NewFolder("scan"), "Mail");
            WriteEmls(Path.Combine(mail, "Inbox"), "One", "Two", "Three");
            WriteEmls(Path.Combine(mail, "Sent"), "Four", "Five");
            TreeView tree = Scan(Open(), 94, mail);

            Assert.Equal(new[] { "Mail" }, Texts(tree.Nodes));
            Assert.Equal(new[] { "Inbox (3)", "Sent (2)" }, Texts(tree.Nodes[0].Nodes));
        }
    

        // The mailbox sniff, the gzip box and maildir folders: what is a mailbox, and its count.
        [Fact]
        public void ScanningMboxFilesFindsMailboxesOnly()
        {
            string folder = NewFolder("mbox");
            File.WriteAllText(Path.Combine(folder, "archive.mbox"), Mbox("A", "B"));
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "nothing to see here\n");
            using (GZipStream gz = new GZipStream(File.Create(Path.Combine(folder, "packed.gz")), CompressionMode.Compress))
            {
                byte[] bytes = Encoding.ASCII.GetBytes(Mbox("C", "D", "E"));
                gz.Write(bytes, 0, bytes.Length);
            }
            WriteEmls(Path.Combine(folder, "Box", "cur"), "F");
            WriteEmls(Path.Combine(folder, "Box", "new"), "G");
            Directory.CreateDirectory(Path.Combine(folder, "Box", "tmp"));

            Wizard w = Open();
            TreeView tree = Scan(w, 95, folder);
            Assert.Equal(new[] { "archive.mbox (2)", "Box (2)" }, Texts(tree.Nodes[0].Nodes));

            Get<CheckBox>(w, "gzipCheckBox").Checked = true;
            tree = Scan(w, 95, folder);
            Assert.Equal(new[] { "archive.mbox (2)", "packed.gz (3)", "Box (2)" }, Texts(tree.Nodes[0].Nodes));
        }

        // A Thunderbird profile: mailboxes without extension, "Name.sbd" folders under the mailbox "Name".
        [Fact]
        public void ScanningAThunderbirdProfileNestsItsFolders()
        {
            string profiles = NewFolder("tb");
            string local = Path.Combine(profiles, "x.default", "Mail", "Local Folders");
            Directory.CreateDirectory(Path.Combine(local, "Archives.sbd"));
            File.WriteAllText(Path.Combine(local, "Inbox"), Mbox("A", "B", "C"));
            File.WriteAllText(Path.Combine(local, "Inbox.msf"), "// <!-- <mdb:mork:z v=\"1.4\"/> -->");
            File.WriteAllText(Path.Combine(local, "Archives"), Mbox("D"));
            File.WriteAllText(Path.Combine(local, "Archives.sbd", "2025"), Mbox("E", "F"));
            File.WriteAllText(Path.Combine(profiles, "x.default", "prefs.js"), "user_pref(\"From \", 1);");

            Wizard w = Open();
            TreeNode root = Scan(w, 96, profiles).Nodes[0];
            TreeNode folders = root.Nodes[0].Nodes[0].Nodes[0];
            Assert.Equal("Local Folders", folders.Text);
            Assert.Equal(new[] { "Archives (1)", "Inbox (3)" }, Texts(folders.Nodes));
            Assert.Equal(new[] { "2025 (2)" }, Texts(folders.Nodes[0].Nodes));

            // Converted to EML, every mailbox is a folder, a .sbd mailbox one inside its parent's.
            foreach (TreeNode node in new[] { folders.Nodes[0], folders.Nodes[0].Nodes[0], folders.Nodes[1] })
                node.Checked = true;
            string output = NewFolder("tbeml");
            ConvertFiles(w, 2, output);
            string box = Path.Combine(output, "x.default", "Mail", "Local Folders");
            Assert.Equal(new[] { 1, 2, 3 }, new[] { "Archives", Path.Combine("Archives", "2025"), "Inbox" }.Select(f => Directory.GetFiles(Path.Combine(box, f), "*.eml").Length));
        }
    

        static Aspose.Email.Mapi.MapiMessage Mapi(string subject)
        {
            return Aspose.Email.Mapi.MapiMessage.FromMailMessage(Aspose.Email.MailMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(Eml(subject)))));
        }

        // An Outlook data file: its folders with counts, junk hidden on request; a file that isn't one gives the message.
        [Fact]
        public void ScanningOutlookFilesReadsTheirFolders()
        {
            string folder = NewFolder("pst");
            using (var pst = Aspose.Email.Storage.Pst.PersonalStorage.Create(Path.Combine(folder, "a.pst"), Aspose.Email.Storage.Pst.FileFormatVersion.Unicode))
            {
                var inbox = pst.RootFolder.AddSubFolder("Inbox");
                inbox.AddMessage(Mapi("A"));
                inbox.AddMessage(Mapi("B"));
                pst.RootFolder.AddSubFolder("Junk E-mail").AddMessage(Mapi("C"));
            }
            File.WriteAllText(Path.Combine(folder, "b.pst"), "not a data file");

            Wizard w = Open();
            Get<CheckBox>(w, "hideSystemFoldersCheckBox").Checked = true;
            Answer(DialogResult.OK);
            TreeNode file = Scan(w, 97, folder).Nodes[0].Nodes[0];
            Assert.Equal("a.pst", file.Text);
            TreeNode top = file.Nodes[0];
            Assert.Equal(new[] { "Inbox\\2 messages" }, Texts(top.Nodes));
            Assert.Single(Get<TreeView>(w, "FolderTree").Nodes[0].Nodes);
        }
    }
}
