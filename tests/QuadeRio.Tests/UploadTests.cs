using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Resources;
using MailKit;
using Xunit;

namespace QuadeRio.Tests
{
    public partial class WizardTests
    {
        // The messages of a server folder (user bob unless given), by subject.
        static string[] ServerSubjects(string folder, string user = "bob@example.test")
        {
            using (var client = MailServer.Connect(user))
            {
                IMailFolder box = client.GetFolder(folder.Replace('/', client.PersonalNamespaces[0].DirectorySeparator));
                box.Open(FolderAccess.ReadOnly);
                return Enumerable.Range(0, box.Count).Select(i => box.GetMessage(i).Subject).OrderBy(t => t).ToArray();
            }
        }

        // After a file source: the "IMAP Server" target row with the local server's address and a user's login.
        static void Upload(Wizard w, string user, string password)
        {
            ClickRow(w, "targetListView2", 28);
            Get<TextBox>(w, "serverTextBox2").Text = "127.0.0.1";
            Get<TextBox>(w, "portTextBox2").Text = MailServer.ImapPort.ToString();
            Get<TextBox>(w, "accountTextBox").Text = user;
            Get<TextBox>(w, "passwordTextBox").Text = password;
            Click(w, "actionButton");
            WaitForJob(w, "workerThread");
        }

        [Fact]
        public void UploadingAFileSourceMakesTheDatedFolder()
        {
            MailServer.Start();
            Wizard w = ScannedMail(out _);
            Upload(w, "carol@example.test", "secret");
            string folder = Get<TextBox>(w, "folderNameTextBox").Text;
            Assert.Equal(new[] { "Invoice April", "Invoice March", "Lunch" }, ServerSubjects(folder + "/Inbox", "carol@example.test"));
            Assert.Equal(new[] { "Minutes", "Report" }, ServerSubjects(folder + "/Sent", "carol@example.test"));
            Assert.Contains(StringTable.Get(34470), Said);
        }
    

        // After an account source: the checked account folder of alice into bob's account on the same server.
        [Fact]
        public void UploadingAnAccountFolderCopiesItsMessages()
        {
            Wizard w = Login(16, "alice@example.test", "secret");
            Account(w).Nodes[1].Checked = true;
            ClickRow(w, "targetListView", 28);
            Get<TextBox>(w, "serverTextBox").Text = "127.0.0.1";
            Get<TextBox>(w, "portTextBox").Text = MailServer.ImapPort.ToString();
            Get<TextBox>(w, "emailTextBox2").Text = "bob@example.test";
            Get<TextBox>(w, "passwordTextBox2").Text = "secret";
            Click(w, "startButton");
            WaitForJob(w, "calendarThread");
            Assert.Contains(Said, m => m.StartsWith(StringTable.Get(34470)));
            Assert.Equal(new[] { "Budget", "Plan" }, ServerSubjects(Said.First().Substring(Said.First().LastIndexOf(": ") + 2) + "/Work"));
        }

        // A wrong target password gives the program's message and the page reset; a folder the server refuses gets the fallback name.
        [Fact]
        public void UploadErrorsAndTheFallbackFolder()
        {
            MailServer.Start();
            Wizard w = ScannedMail(out _);
            Upload(w, "dave@example.test", "wrong");
            Assert.Contains(Said, m => m.StartsWith("Oops, the specified logins are incorrectly provided"));
            Assert.Equal(StringTable.Get(15431), Get<Button>(w, "actionButton").Text);

            MailServer.Connect("dave@example.test").Dispose();
            foreach (int minute in new[] { 0, 1 })
                File.WriteAllText(Path.Combine(MailServer.Root, "mail", "dave@example.test", "." + System.DateTime.Now.AddMinutes(minute).ToString(StringTable.Get(10252))), "");
            Upload(w, "dave@example.test", "secret");
            string folder = Get<TextBox>(w, "folderNameTextBox").Text;
            Assert.StartsWith("Zzz ", folder);
            Assert.Equal(new[] { "Invoice April", "Invoice March", "Lunch" }, ServerSubjects(folder + "/Inbox", "dave@example.test"));
        }
    }
}
