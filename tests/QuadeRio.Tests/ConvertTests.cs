using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using App.Resources;
using Xunit;

namespace QuadeRio.Tests
{
    public partial class WizardTests
    {
        // The EML folder of the scan test: Inbox (3, two from ann) and Sent (2), scanned and both checked.
        static Wizard ScannedMail(out string mail)
        {
            mail = Path.Combine(NewFolder("convert"), "Mail");
            WriteEmls(Path.Combine(mail, "Inbox"), "Invoice March", "Invoice April", "Lunch");
            WriteEmls(Path.Combine(mail, "Sent"), "Report", "Minutes");
            Wizard w = Open();
            foreach (TreeNode node in Scan(w, 94, mail).Nodes[0].Nodes)
                node.Checked = true;
            return w;
        }

        // Picks a target row on page T, sets the output and presses Start; waits for the job and answers its summary.
        static void Convert(Wizard w, int row, string output)
        {
            ClickRow(w, "exchangeListView", row);
            if (output != null)
                Get<TextBox>(w, "folderNameTextBox").Text = output;
            Click(w, "actionButton");
            WaitFor(Get<System.ComponentModel.BackgroundWorker>(w, "calendarBackgroundWorker"));
            WaitForJob(w, "workerThread");
        }

        // Waits for a job thread, answering its messages (summary, questions) with OK / Yes.
        static void WaitForJob(Wizard w, string thread)
        {
            Thread job = Get<Thread>(w, thread);
            while (job != null && job.IsAlive)
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is Wizard) && f.Visible && f.Width > 1).ToList())
                    form.DialogResult = DialogResult.OK;
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        static string[] Subjects(string folder, string pattern)
        {
            return Directory.GetFiles(folder, pattern).Select(f => Aspose.Email.MailMessage.Load(f).Subject).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void ConvertingToEmlWritesAFileAMessage()
        {
            string mail;
            Wizard w = ScannedMail(out mail);
            string output = NewFolder("eml");
            Convert(w, 2, output);

            Assert.Equal(new[] { "Invoice April", "Invoice March", "Lunch" }, Subjects(Path.Combine(output, "Inbox"), "*.eml"));
            Assert.Equal(new[] { "Minutes", "Report" }, Subjects(Path.Combine(output, "Sent"), "*.eml"));
            Assert.Equal(StringTable.Get(15431), Get<Button>(w, "actionButton").Text);

            string pst = Path.Combine(output, "out.pst");
            Convert(w, 0, pst);
            using (var store = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(pst))
            {
                Assert.Equal(new[] { "Inbox", "Sent" }, store.RootFolder.GetSubFolders().Select(f => f.DisplayName));
                Assert.Equal(new[] { 3, 2 }, store.RootFolder.GetSubFolders().Select(f => f.ContentCount));
            }
        }
    }
}
