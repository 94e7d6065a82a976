using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using App.Resources;
using BrightIdeasSoftware;
using Xunit;

namespace QuadeRio.Tests
{
    public partial class WizardTests
    {
        // After a file source, the Exchange Server row with "List all mailboxes (admin account)": the admin's login loads the mailbox list.
        static Wizard AdminLogin(int messages)
        {
            Mailbox("admin");
            string mail = Path.Combine(NewFolder("admin"), "Mail");
            WriteEmls(Path.Combine(mail, "Inbox"), Enumerable.Range(0, messages).Select(i => "Item " + i).ToArray());
            Wizard w = Open();
            Scan(w, 94, mail).Nodes[0].Nodes[0].Checked = true;
            ClickRow(w, "targetListView2", 26);
            Get<CheckBox>(w, "listMailboxesCheckBox").Checked = true;
            Migrate(w, "admin", "secret");
            return w;
        }

        // A right click on a grid row, then a click on a menu item.
        static void Map(Wizard w, int row, string choice)
        {
            DataGridView grid = Get<DataGridView>(w, "reportGrid");
            typeof(DataGridView).GetMethod("OnCellMouseDown", All).Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, row, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)) });
            Get<ContextMenuStrip>(w, "gridMenu").Items.Cast<ToolStripItem>().Single(i => i.Text == choice).PerformClick();
        }

        // Waits for the jobs of the mapped run, the window answering their updates.
        static void WaitForJobs(Wizard w)
        {
            while (Get<Thread[]>(w, "workerThreads").Any(t => t != null && t.IsAlive))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        static string Value(Wizard w, int row)
        {
            return Convert.ToString(Get<DataGridView>(w, "reportGrid").Rows[row].Cells[1].Value);
        }

        [Fact]
        public void TheAdminGridMapsMailboxes()
        {
            Wizard w = AdminLogin(1);
            DataGridView grid = Get<DataGridView>(w, "reportGrid");
            Assert.Equal(new[] { "admin@example.test", "ann@example.test", "bob@example.test", "cat@example.test", "dan@example.test" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            Assert.Equal("advancedTab", Get<TabControl>(w, "mainTabControl").SelectedTab.Name);
            Map(w, 2, "cat@example.test");
            Assert.Equal("cat@example.test", Value(w, 2));
            Map(w, 2, StringTable.Get(70907));
            Assert.Equal(string.Empty, Value(w, 2));
        }

        // Start with mapped rows: a job per mailbox in the job list, each ending done, both mailboxes holding the folder.
        [Fact]
        public void AMappedRunMigratesEachMailbox()
        {
            Wizard w = AdminLogin(3);
            Map(w, 2, "bob@example.test");
            Map(w, 3, "cat@example.test");
            int bob = Count("bob", "Inbox"), cat = Count("cat", "Inbox");
            Get<CheckBox>(w, "ownFoldersCheckBox2").Checked = true;
            Click(w, "actionButton");
            WaitForJob(w, "workerThread");
            WaitForJobs(w);
            var rows = Get<ObjectListView>(w, "jobListView").Objects.Cast<SourceUser>().ToArray();
            Assert.Equal(new[] { "bob@example.test", "cat@example.test" }, rows.Select(r => r.Name));
            Assert.All(rows, r => Assert.Equal(StringTable.Get(11637), r.Status));
            Assert.Equal(new[] { bob + 3, cat + 3 }, new[] { Count("bob", "Inbox"), Count("cat", "Inbox") });
        }
    

        static void Pump(Func<bool> until)
        {
            while (!until())
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // The job list: pause (the status shows it, the count stands still), resume, stop ending it early; the list exported as CSV.
        [Fact]
        public void AJobOfTheListPausesResumesAndStops()
        {
            Wizard w = AdminLogin(250);
            Map(w, 1, "ann@example.test");
            Click(w, "actionButton");
            WaitForJob(w, "workerThread");
            ObjectListView list = Get<ObjectListView>(w, "jobListView");
            SourceUser job = list.Objects.Cast<SourceUser>().Single();
            Pump(() => job.Items > 0);
            list.SelectedIndex = 0;
            ToolStripMenuItem toggle = Get<ToolStripMenuItem>(w, "stopJobMenuItem");
            Answer(DialogResult.No);
            toggle.PerformClick();
            int paused = job.Items;
            Thread.Sleep(300);
            Application.DoEvents();
            Assert.Equal(StringTable.Get(84012), job.Status);
            Assert.Equal(paused, job.Items);

            toggle.PerformClick();
            Assert.Equal(StringTable.Get(11628), job.Status);
            Pump(() => job.Items > paused);

            Answer(DialogResult.Yes);
            toggle.PerformClick();
            WaitForJobs(w);
            Assert.Equal(StringTable.Get(11654), job.Status);
            Assert.InRange(job.Items, paused + 1, 249);

            Answer(DialogResult.OK); // the Explorer that shows the file can't be started under Mono, and the program says so
            Click(w, "exportJobListButton");
            string csv = Directory.GetFiles(Get<string>(w, "installFolderPath") + StringTable.Get(35119), "*" + StringTable.Get(56479)).OrderBy(File.GetLastWriteTime).Last();
            Assert.Matches("ann@example.test,[0-9]+," + StringTable.Get(11654), File.ReadAllText(csv));
        }
    }
}
