using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Resources;
using BrightIdeasSoftware;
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

        // Picks a target row after a file source, sets the output and presses Start; waits for the job and answers its summary.
        static void ConvertFiles(Wizard w, int row, string output)
        {
            if (Get<ObjectListView>(w, "targetListView2").SelectedIndex != row)
                ClickRow(w, "targetListView2", row);
            if (output != null)
                Get<TextBox>(w, "folderNameTextBox").Text = output;
            Click(w, "actionButton");
            WaitForJob(w, "workerThread");
        }

        // The texts of the messages that the last job showed.
        static readonly System.Collections.Generic.List<string> Said = new System.Collections.Generic.List<string>();

        // Waits for a job thread, answering the messages it shows (summary, questions) with Yes / OK, also inside modal loops.
        static void WaitForJob(Wizard w, string thread)
        {
            Said.Clear();
            var answer = new System.Windows.Forms.Timer { Interval = 50 };
            answer.Tick += delegate
            {
                Form[] forms;
                try
                {
                    forms = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (Exception)
                {
                    return;
                }
                foreach (Form form in forms.Where(f => f.Visible && f.DialogResult == DialogResult.None))
                {
                    var text = form.GetType().GetField("msgbox_text", All);
                    if (text == null)
                        continue;
                    Said.Add((string)text.GetValue(form));
                    form.DialogResult = DialogResult.Yes;
                }
            };
            answer.Start();
            string[] workers = { "fileJobBackgroundWorker", "targetBackgroundWorker2", "targetBackgroundWorker", "scanBackgroundWorker" };
            Func<bool> busy = () => workers.Any(n => Get<System.ComponentModel.BackgroundWorker>(w, n).IsBusy) || (Get<Thread>(w, thread) != null && Get<Thread>(w, thread).IsAlive);
            for (int idle = 0; idle < 3; idle = busy() ? 0 : idle + 1)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            answer.Stop();
        }

        static string[] Subjects(string folder, string pattern)
        {
            return Directory.GetFiles(folder, pattern).Select(f => Aspose.Email.MailMessage.Load(f).Subject).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void ConvertingWritesEmlFilesAndAPst()
        {
            Wizard w = ScannedMail(out _);
            string output = NewFolder("eml");
            ConvertFiles(w, 2, output);

            Assert.Equal(new[] { "Invoice April", "Invoice March", "Lunch" }, Subjects(Path.Combine(output, "Inbox"), "*.eml"));
            Assert.Equal(new[] { "Minutes", "Report" }, Subjects(Path.Combine(output, "Sent"), "*.eml"));
            Assert.Equal(StringTable.Get(15431), Get<Button>(w, "actionButton").Text);

            string pst = Path.Combine(output, "out.pst");
            ConvertFiles(w, 0, pst);
            using (var store = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(pst))
            {
                Assert.Equal(new[] { "Inbox", "Sent" }, store.RootFolder.GetSubFolders().Select(f => f.DisplayName));
                Assert.Equal(new[] { 3, 2 }, store.RootFolder.GetSubFolders().Select(f => f.ContentCount));
            }

            // A PST whose folder is gone: its error is shown, not the summary, and Start is back.
            ConvertFiles(w, 0, Path.Combine(output, "gone", "out.pst"));
            Assert.Contains("gone", Said.First());
            Assert.DoesNotContain("successfully", Said.First());
            Assert.Equal(StringTable.Get(15431), Get<Button>(w, "actionButton").Text);
        }
    

        static string Read(string folder, string pattern)
        {
            return string.Concat(Directory.GetFiles(folder, pattern).Select(File.ReadAllText));
        }

        // Every file target row from the EML folder: each output opens as its format and holds the subjects.
        [Fact]
        public void EveryFileTargetWritesItsFormat()
        {
            Wizard w = ScannedMail(out _);
            string lunch = "Lunch";
            Func<int, string> run = row =>
            {
                string output = NewFolder("row" + row);
                ConvertFiles(w, row, row == 13 ? output + "/mail.nsf" : output);
                return output;
            };
            string inbox = Path.Combine(run(1), "Inbox");
            Assert.Contains(lunch, Subjects(inbox, "*.msg"));
            Assert.Equal("IPM.Note", Aspose.Email.Mapi.MapiMessage.Load(Directory.GetFiles(inbox, "*.msg")[0]).MessageClass);
            string emlx = File.ReadAllText(Directory.GetFiles(Path.Combine(run(3), "Inbox"), "*.emlx")[0]);
            Assert.Equal(emlx.IndexOf("<?xml") - emlx.IndexOf('\n') - 1, int.Parse(emlx.Substring(0, emlx.IndexOf('\n'))));
            using (var reader = new Aspose.Email.Storage.Mbox.MboxrdStorageReader(File.OpenRead(Path.Combine(run(4), "Inbox.mbox")), false))
                Assert.Equal(3, reader.GetTotalItemsCount());
            using (var pdf = PdfSharp.Pdf.IO.PdfReader.Open(Directory.GetFiles(Path.Combine(run(5), "Inbox"), "*.pdf")[0]))
                Assert.Equal(1, pdf.PageCount);
            Assert.Contains("<title>" + lunch + "</title>", Read(Path.Combine(run(6), "Inbox"), "*.html"));
            Assert.Contains(lunch, Subjects(Path.Combine(run(7), "Inbox"), "*.mht"));
            Assert.StartsWith("{\\rtf1", Read(Path.Combine(run(8), "Inbox"), "*.doc"));
            Assert.Contains("Subject: " + lunch + "\\par", Read(Path.Combine(run(9), "Inbox"), "*.rtf"));
            Assert.Contains("Subject: " + lunch + Environment.NewLine, Read(Path.Combine(run(10), "Inbox"), "*.txt"));
            Assert.Contains(lunch, Subjects(Path.Combine(run(11), "Inbox"), "*.eml"));
            string[] csv = File.ReadAllLines(Path.Combine(run(12), "Inbox.csv"));
            Assert.Equal(3, csv.Count(l => l.Contains("\"Invoice") || l.Contains("\"Lunch")));
            Assert.Equal(3, csv.Count(l => l.Contains("\"bob@example.test\"")));
            Assert.Contains("Subject: " + lunch, File.ReadAllText(Path.Combine(run(13), "mail.nsf")));
            Assert.Contains(lunch, Subjects(Path.Combine(run(14) + "_Zimbra", "Inbox"), "*.eml"));
            Assert.Contains(lunch, Subjects(Path.Combine(run(22), "Inbox"), "*.eml"));
            Assert.Contains(lunch, MiniExcelLibs.MiniExcel.Query(Path.Combine(run(23), "Inbox.xlsx"), true).Select(r => (string)((System.Collections.Generic.IDictionary<string, object>)r)["Subject"]));
            Assert.Equal("Date,From,To,Cc,Subject,Body", File.ReadAllLines(Path.Combine(run(24), "Inbox.csv"))[0]);
            Assert.Equal(3, Directory.GetFiles(Path.Combine(run(33), "Inbox", "new")).Length);

            // A subject with double quotes stays one field of its CSV row.
            string quoted = NewFolder("quoted");
            WriteEmls(Path.Combine(quoted, "Inbox"), "Say \"hi\"");
            w = Open();
            Scan(w, 94, quoted).Nodes[0].Nodes[0].Checked = true;
            Assert.Contains(",\"Say hi\",", File.ReadAllText(Path.Combine(run(12), "Inbox.csv")));
        }
    

        // Outlook contact and appointment items (MSG files): the VCF target writes the cards into one file, the ICS target an event file.
        [Fact]
        public void ContactAndCalendarTargetsWriteTheOutlookItems()
        {
            string msg = Path.Combine(NewFolder("items"), "Items");
            Directory.CreateDirectory(msg);
            using (var contact = new MsgKit.Contact(new MsgKit.Sender("ann@example.test", "Ann"), "Ann Smith", false, false))
            {
                contact.GivenName = "Ann";
                contact.SurName = "Smith";
                contact.Email1 = new MsgKit.Address("ann@example.test", "Ann Smith");
                contact.Save(Path.Combine(msg, "ann.msg"));
            }
            using (var meeting = new MsgKit.Appointment(new MsgKit.Sender("ann@example.test", "Ann"), "Planning", false))
            {
                meeting.Location = "Room 1";
                meeting.MeetingStart = new DateTime(2025, 3, 1, 9, 0, 0, DateTimeKind.Utc);
                meeting.MeetingEnd = new DateTime(2025, 3, 1, 10, 0, 0, DateTimeKind.Utc);
                meeting.Save(Path.Combine(msg, "planning.msg"));
            }
            Wizard w = Open();
            TreeNode root = Scan(w, 93, msg).Nodes[0];
            Assert.Equal("Items (2)", root.Text);
            root.Checked = true;

            string output = NewFolder("vcf");
            ConvertFiles(w, 16, output);
            string cards = File.ReadAllText(Directory.GetFiles(output, "*.vcf").Single());
            Assert.Contains("FN:Ann Smith", cards);
            Assert.Contains("EMAIL;TYPE=INTERNET:ann@example.test", cards);

            output = NewFolder("ics");
            ConvertFiles(w, 17, output);
            string ics = Read(output, "*.ics");
            Assert.Contains("SUMMARY:Planning", ics);
            Assert.Contains("DTSTART:20250301T090000Z", ics);

            // Mails with a vCard part (ending before the boundary, with no line break): each card on lines of its own.
            string eml = Path.Combine(NewFolder("cards"), "Cards");
            Directory.CreateDirectory(eml);
            foreach (string name in new[] { "Ann", "Bob" })
                File.WriteAllText(Path.Combine(eml, name + ".eml"), "From: ann@example.test\r\nSubject: " + name + "\r\nContent-Type: multipart/mixed; boundary=b\r\n\r\n--b\r\nContent-Type: text/plain\r\n\r\nCard\r\n"
                    + "--b\r\nContent-Type: text/vcard\r\nContent-Disposition: attachment; filename=card.vcf\r\n\r\nBEGIN:VCARD\r\nVERSION:3.0\r\nFN:" + name + "\r\nEND:VCARD\r\n--b--\r\n");
            w = Open();
            Scan(w, 94, eml).Nodes[0].Checked = true;
            output = NewFolder("vcf");
            ConvertFiles(w, 16, output);
            string[] lines = File.ReadAllLines(Directory.GetFiles(output, "*.vcf").Single());
            Assert.Equal(new[] { "BEGIN:VCARD", "END:VCARD", "BEGIN:VCARD", "END:VCARD" }, lines.Where(l => l.EndsWith("VCARD")));
        }
    

        static string Log(Wizard w)
        {
            return File.ReadAllText(Get<string>(w, "installFolderPath") + StringTable.Get(35090));
        }

        // Thunderbird as the target: the profile's Local Folders gets an mbox file and its .sbd folder, which the Thunderbird source reads back.
        [Fact]
        public void ConvertingToThunderbirdWritesIntoTheProfile()
        {
            string config = Path.Combine(Path.GetTempPath(), "quaderio-config");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            string profiles = Path.Combine(config, "Thunderbird", "Profiles");
            if (Directory.Exists(profiles))
                Directory.Delete(profiles, true);
            string local = Path.Combine(profiles, "t.default", "Mail", "Local Folders");
            Directory.CreateDirectory(local);
            ConvertFiles(ScannedMail(out _), 15, null);

            string box = Directory.GetFiles(local).Single();
            Assert.StartsWith(StringTable.Get(79790), Path.GetFileName(box));
            Assert.Equal(new[] { "Inbox", "Sent" }, Directory.GetFiles(box + ".sbd").Select(Path.GetFileName).OrderBy(n => n));
            TreeNode folders = Scan(Open(), 96, profiles).Nodes[0].Nodes[0].Nodes[0].Nodes[0].Nodes[0];
            Assert.Equal(new[] { "Inbox (3)", "Sent (2)" }, Texts(folders.Nodes));
        }

        // Stop while a job runs: asked, and Yes ends it at the next message with what it has and a log line.
        [Fact]
        public void StoppingAJobEndsItEarly()
        {
            string folder = NewFolder("stop");
            File.WriteAllText(Path.Combine(folder, "big.mbox"), Mbox(Enumerable.Range(0, 300).Select(i => "Message " + i).ToArray()));
            Wizard w = Open();
            Scan(w, 95, folder).Nodes[0].Nodes[0].Checked = true;
            string output = NewFolder("stopped");
            ClickRow(w, "targetListView2", 2);
            Get<TextBox>(w, "folderNameTextBox").Text = output;
            Click(w, "actionButton");
            WaitFor(Get<System.ComponentModel.BackgroundWorker>(w, "fileJobBackgroundWorker"));
            while (!Directory.Exists(Path.Combine(output, "big")) || Directory.GetFiles(Path.Combine(output, "big")).Length == 0)
                Thread.Sleep(1);
            Answer(DialogResult.Yes);
            Click(w, "actionButton");
            WaitForJob(w, "workerThread");

            Assert.InRange(Directory.GetFiles(Path.Combine(output, "big")).Length, 1, 299);
            Assert.Contains(StringTable.Get(34431) + "\n", Said.Single());
            Assert.EndsWith(StringTable.Get(34291) + Environment.NewLine, Log(w));
        }

        // The Filters page: a subject filter keeps the matching messages only; a date range outside all messages writes none, and the summary says so.
        [Fact]
        public void TheFiltersChooseTheMessages()
        {
            Wizard w = ScannedMail(out _);
            Get<CheckBox>(w, "useFiltersCheckBox").Checked = true;
            Get<CheckBox>(w, "advancedRecurseCheckBox").Checked = true;
            Get<TextBox>(w, "advancedFilterTextBox").Text = "invoice";
            string output = NewFolder("filtered");
            ConvertFiles(w, 2, output);
            Assert.Equal(new[] { "Invoice April", "Invoice March" }, Subjects(Path.Combine(output, "Inbox"), "*.eml"));
            Assert.False(Directory.Exists(Path.Combine(output, "Sent")));

            Get<CheckBox>(w, "advancedRecurseCheckBox").Checked = false;
            Get<CheckBox>(w, "advancedDeleteCheckBox").Checked = true;
            Get<DateTimePicker>(w, "fromDatePicker").Value = new DateTime(2024, 1, 1);
            Get<DateTimePicker>(w, "toDatePicker").Value = new DateTime(2024, 2, 1);
            output = NewFolder("none");
            ConvertFiles(w, 2, output);
            Assert.Empty(Directory.GetFileSystemEntries(output));
            Assert.EndsWith(StringTable.Get(88286), Said.Single());
        }

        // The naming option: the source file's own name, or a layout of date, sender and subject.
        [Fact]
        public void TheNamingOptionNamesTheFiles()
        {
            Wizard w = ScannedMail(out _);
            ClickRow(w, "targetListView2", 2);
            ComboBox naming = Get<ComboBox>(w, "calendarStatusComboBox");
            naming.SelectedIndex = 0;
            string output = NewFolder("named");
            ConvertFiles(w, 2, output);
            Assert.Equal(new[] { "m0.eml", "m1.eml", "m2.eml" }, Directory.GetFiles(Path.Combine(output, "Inbox")).Select(Path.GetFileName).OrderBy(n => n));

            naming.SelectedIndex = 9;
            output = NewFolder("named");
            ConvertFiles(w, 2, output);
            Assert.Contains("2025-03-03_carl@example.test_Lunch.eml", Directory.GetFiles(Path.Combine(output, "Inbox")).Select(Path.GetFileName));
        }
    

        static void Set(Wizard w, string name, object value)
        {
            typeof(Wizard).GetField(name, All).SetValue(w, value);
        }

        // The PST split: past the chosen size the next file "..._1.pst" starts, with the folder chain of the current folder.
        [Fact]
        public void APstPastItsSizeGoesOnInANewFile()
        {
            string folder = NewFolder("split");
            string first = Path.Combine(folder, "out.pst");
            string big = Path.Combine(folder, "big");
            using (FileStream file = File.Create(big))
                file.SetLength((2L << 30) + 1);
            var pst = Aspose.Email.Storage.Pst.PersonalStorage.Create(first, Aspose.Email.Storage.Pst.FileFormatVersion.Unicode);
            Wizard w = new Wizard();
            Set(w, "archiveStorage", pst);
            Set(w, "pstBasePath", first);
            Set(w, "currentPstPath", first);
            Set(w, "exportFolderPath", "out");
            object[] args = { pst.RootFolder.AddSubFolder("Inbox"), "", "Inbox (2)\\Old Mail (1)", pst.RootFolder };
            MethodInfo check = typeof(Wizard).GetMethod("CheckPstSize", All);
            check.Invoke(w, args);
            Assert.False(File.Exists(Path.Combine(folder, "out_1.pst")));

            Set(w, "currentPstPath", big);
            check.Invoke(w, args);
            ((Aspose.Email.Storage.Pst.FolderInfo)args[0]).AddMessage(Mapi("A"));
            Get<Aspose.Email.Storage.Pst.PersonalStorage>(w, "archiveStorage").Dispose();
            using (var second = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(Path.Combine(folder, "out_1.pst")))
                Assert.Equal(1, second.RootFolder.GetSubFolder("Inbox").GetSubFolder("Old Mail").ContentCount);
            using (var again = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(first))
                Assert.Equal(0, again.RootFolder.GetSubFolder("Inbox").ContentCount);

            // The next file can't be made (its folder is gone): the writer hears of it.
            Set(w, "pstBasePath", Path.Combine(folder, "gone", "out.pst"));
            Set(w, "currentPstPath", big);
            Assert.Throws<TargetInvocationException>(() => check.Invoke(w, args));
        }
    }
}
