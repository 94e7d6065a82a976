using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Resources;
using Xunit;

namespace QuadeRio.Tests
{
    public partial class WizardTests
    {
        // Chooses an account row (15 POP3 Account, 16 IMAP Server), fills the login page with the local server and presses Login.
        static Wizard Login(int row, string user, string password, string proxy = null)
        {
            MailServer.Start();
            Wizard w = Open();
            ClickRow(w, "accountListView", row);
            Get<TextBox>(w, "sourceHostTextBox").Text = "127.0.0.1";
            Get<TextBox>(w, "sourcePortTextBox").Text = (row == 15 ? MailServer.Pop3Port : MailServer.ImapPort).ToString();
            Get<TextBox>(w, "sourceUserTextBox").Text = user;
            Get<TextBox>(w, "sourcePasswordTextBox").Text = password;
            Get<CheckBox>(w, "UseProxyCheckBox").Checked = proxy != null;
            Get<TextBox>(w, "proxyTextBox").Text = proxy ?? string.Empty;
            Click(w, "loginButton");
            WaitForJob(w, "loginThread");
            Application.DoEvents();
            return w;
        }

        static TreeNode Account(Wizard w)
        {
            return Get<TreeView>(w, "FolderTree").Nodes[0].Nodes[0];
        }

        [Fact]
        public void LoggingInListsTheAccountFolders()
        {
            Wizard w = Login(16, "alice@example.test", "secret");
            TreeView tree = Get<TreeView>(w, "FolderTree");
            Assert.Equal(Environment.MachineName, tree.Nodes[0].Text);
            Assert.Equal(StringTable.Get(18187), Account(w).Text);
            Assert.Equal(new[] { "INBOX (3)", "Work (2)" }, Texts(Account(w).Nodes));
            Assert.Equal(new[] { "2025 (2)" }, Texts(Account(w).Nodes[1].Nodes));
            Assert.True(Pages(w).All(p => p.Enabled));
        }

        // Wrong password and empty boxes give the program's messages; POP3 lists the inbox; the proxy settings are handed on.
        [Fact]
        public void LoginErrorsPop3AndProxy()
        {
            Wizard w = Login(16, "alice@example.test", "wrong");
            Assert.Equal(new[] { StringTable.Get(70114) }, Said);
            Assert.Empty(Get<TreeView>(w, "FolderTree").Nodes);
            Assert.True(Get<Button>(w, "loginButton").Enabled);

            Get<TextBox>(w, "sourceUserTextBox").Text = "";
            Answer(DialogResult.OK);
            Click(w, "loginButton");
            Assert.Empty(Get<TreeView>(w, "FolderTree").Nodes);

            Assert.Equal(new[] { "INBOX (3)" }, Texts(Account(Login(15, "alice@example.test", "secret")).Nodes));

            Assert.Equal(new[] { "INBOX (3)", "Work (2)" }, Texts(Account(Login(16, "alice@example.test", "secret", "127.0.0.1:" + MailServer.ProxyPort)).Nodes));
            Assert.Contains("127.0.0.1." + MailServer.ImapPort, File.ReadAllText(Path.Combine(MailServer.Root, "danted.log")));
            Login(16, "alice@example.test", "secret", "127.0.0.1:1");
            Assert.Equal(new[] { StringTable.Get(70114) }, Said);
        }
    

        // After an account source: picks a target row, sets the output and presses Start; waits for the job and answers its messages.
        static void ConvertAccount(Wizard w, int row, string output)
        {
            ClickRow(w, "targetListView", row);
            Get<TextBox>(w, "folderPathBox").Text = output;
            Click(w, "startButton");
            WaitForJob(w, "calendarThread");
        }

        // The checked account folder is read from the server and written like a file source's; the filters apply.
        [Fact]
        public void ConvertingFromAnAccountWritesItsMessages()
        {
            Wizard w = Login(16, "alice@example.test", "secret");
            Account(w).Nodes[1].Checked = true;
            string output = NewFolder("account");
            ConvertAccount(w, 2, output);
            Assert.Equal(new[] { "Budget", "Plan" }, Subjects(Path.Combine(output, "Work"), "*.eml"));

            string pst = Path.Combine(output, "work.pst");
            ConvertAccount(w, 0, pst);
            using (var store = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(pst))
                Assert.Equal(2, store.RootFolder.GetSubFolder("Work").ContentCount);

            Get<CheckBox>(w, "useFiltersCheckBox").Checked = true;
            Get<CheckBox>(w, "advancedRecurseCheckBox").Checked = true;
            Answer(DialogResult.OK);
            ConvertAccount(w, 2, NewFolder("nofilter"));
            Assert.Equal(StringTable.Get(15431), Get<Button>(w, "startButton").Text);

            Get<TextBox>(w, "advancedFilterTextBox").Text = "plan";
            output = NewFolder("filtered");
            ConvertAccount(w, 2, output);
            Assert.Equal(new[] { "Plan" }, Subjects(Path.Combine(output, "Work"), "*.eml"));
        }
    }
}
