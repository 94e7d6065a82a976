using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Resources;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Exchange.WebService;
using Xunit;

namespace QuadeRio.Tests
{
    public partial class WizardTests
    {
        // The tests' mailbox store (EwsStoreRoot of their config): ann, bob, cat, dan and an admin; ann holds
        // Inbox (3), Sent Items (2) and Projects/2025 (1).
        static bool storeMade;

        static IEWSClient Mailbox(string user)
        {
            string root = Path.GetFullPath("quaderio-ews");
            if (!storeMade)
            {
                storeMade = true;
                if (Directory.Exists(root))
                    Directory.Delete(root, true);
                Directory.CreateDirectory(root);
                File.WriteAllText(Path.Combine(root, "users.txt"), string.Join("\n", new[] { "ann", "bob", "cat", "dan" }.Select(u => u + "@example.test:secret")) + "\nadmin@example.test:secret:admin\n");
                IEWSClient ann = EWSClient.GetEWSClient("https://mail.example.test/EWS/Exchange.asmx", "ann", "secret", "EXAMPLE");
                ann.UseSlashAsFolderSeparator = true;
                ExchangeMailboxInfo info = ann.GetMailboxInfo();
                foreach (string subject in new[] { "Invoice March", "Invoice April", "Lunch" })
                    ann.AppendMessage(info.InboxUri, Aspose.Email.MailMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(Eml(subject)))));
                foreach (string subject in new[] { "Report", "Minutes" })
                    ann.AppendMessage(info.SentItemsUri, Aspose.Email.MailMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(Eml(subject)))));
                ann.AppendMessage(ann.CreateFolder(info.RootUri, "Projects/2025").Uri, Aspose.Email.MailMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(Eml("Roadmap")))));
            }
            IEWSClient client = EWSClient.GetEWSClient("https://mail.example.test/EWS/Exchange.asmx", user, "secret");
            client.UseSlashAsFolderSeparator = true;
            return client;
        }

        // The count of messages in a folder of a mailbox ("A/B" below the root).
        static int Count(string user, string folder)
        {
            IEWSClient client = Mailbox(user);
            ExchangeFolderInfo info;
            client.FolderExists(client.GetMailboxInfo().RootUri, folder, out info);
            return info == null ? -1 : client.ListMessages(info.Uri).Count;
        }

        [Fact]
        public void AnExchangeMailboxIsASource()
        {
            Mailbox("ann");
            Wizard w = Open();
            ClickRow(w, "accountListView", 41);
            Get<TextBox>(w, "sourceHostTextBox").Text = "mail.example.test";
            Get<TextBox>(w, "sourceUserTextBox").Text = "EXAMPLE\\ann";
            Get<TextBox>(w, "sourcePasswordTextBox").Text = "secret";
            Click(w, "loginButton");
            WaitForJob(w, "loginThread");
            TreeNode[] folders = Account(w).Nodes.Cast<TreeNode>().ToArray();
            Assert.Contains("Inbox (3)", folders.Select(n => n.Text));
            Assert.Contains("Sent Items (2)", folders.Select(n => n.Text));
            TreeNode projects = folders.Single(n => n.Text == "Projects (0)");
            Assert.Equal(new[] { "2025 (1)" }, Texts(projects.Nodes));

            projects.Nodes[0].Checked = true;
            string output = NewFolder("ews");
            ConvertAccount(w, 2, output);
            Assert.Equal(new[] { "Roadmap" }, Subjects(Path.Combine(output, "Projects", "2025"), "*.eml"));
        }

        // After a file source, to the Exchange Server row: a wrong password is refused; with the right one the dated folder holds the folders.
        static Wizard Migrate(Wizard w, string user, string password)
        {
            ClickRow(w, "targetListView2", 26);
            Get<TextBox>(w, "serverTextBox2").Text = "mail.example.test";
            Get<TextBox>(w, "accountTextBox").Text = "EXAMPLE\\" + user;
            Get<TextBox>(w, "passwordTextBox").Text = password;
            Click(w, "actionButton");
            WaitForJob(w, "workerThread");
            return w;
        }

        [Fact]
        public void MigratingIntoAnExchangeMailbox()
        {
            Mailbox("bob");
            string mail;
            Wizard w = ScannedMail(out mail);
            WriteEmls(Path.Combine(mail, "Clients"), "Contract");
            w = Open();
            foreach (TreeNode node in Scan(w, 94, mail).Nodes[0].Nodes)
                node.Checked = true;
            Migrate(w, "bob", "wrong");
            Assert.Equal(new[] { "No Credentials Provided For Gmail Account !!!" }, Said);
            Assert.Equal(StringTable.Get(15431), Get<Button>(w, "actionButton").Text);

            Migrate(w, "bob", "secret");
            string dated = Get<TextBox>(w, "folderNameTextBox").Text + "_Mail";
            Assert.Equal(new[] { 3, 2, 1 }, new[] { "Inbox", "Sent", "Clients" }.Select(f => Count("bob", dated + "/" + f)));

            Get<CheckBox>(w, "ownFoldersCheckBox2").Checked = true;
            Migrate(w, "cat", "secret");
            Assert.Equal(new[] { 3, 2, 1 }, new[] { "Inbox", "Sent Items", "Clients" }.Select(f => Count("cat", f)));
        }

        // Keep the tree with the mailbox language: a German "Posteingang" folder's sub-folder goes below the mailbox's Inbox.
        [Fact]
        public void LocalizedFolderNamesMapToTheWellKnownFolders()
        {
            Mailbox("dan");
            string mail = Path.Combine(NewFolder("german"), "Mail");
            WriteEmls(Path.Combine(mail, "Posteingang", "Rechnungen"), "Rechnung 1");
            Wizard w = Open();
            Scan(w, 94, mail).Nodes[0].Nodes[0].Nodes[0].Checked = true;
            ClickRow(w, "targetListView2", 26);
            Get<CheckBox>(w, "ownFoldersCheckBox2").Checked = true;
            Get<CheckBox>(w, "calendarPrivateCheckBox").Checked = true;
            Get<ComboBox>(w, "calendarTimeZoneComboBox").SelectedIndex = 3;
            Migrate(w, "dan", "secret");
            Assert.Equal(1, Count("dan", "Inbox/Rechnungen"));
        }
    }
}
