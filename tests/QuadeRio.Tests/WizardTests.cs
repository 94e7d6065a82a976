using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using BrightIdeasSoftware;
using Xunit;

namespace QuadeRio.Tests
{
    public partial class WizardTests : IClassFixture<MailServerFixture>
    {
        public WizardTests(MailServerFixture server)
        {
        }

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static T Get<T>(Wizard w, string name)
        {
            return (T)typeof(Wizard).GetField(name, All).GetValue(w);
        }

        static string Text(Wizard w, string control)
        {
            return Get<Control>(w, control).Text;
        }

        static TabPage[] Pages(Wizard w)
        {
            return Get<TabControl>(w, "mainTabControl").TabPages.Cast<TabPage>().ToArray();
        }

        // The window as Program shows it; its install folder (the job log) a temporary one.
        static Wizard Open()
        {
            Wizard w = new Wizard();
            typeof(Wizard).GetField("installFolderPath", All).SetValue(w, Path.GetTempPath().TrimEnd('/'));
            w.Show();
            Application.DoEvents();
            return w;
        }

        // A click on a list row, as the user makes it (on the page that holds the list).
        static void ClickRow(Wizard w, string list, int row)
        {
            ObjectListView view = Get<ObjectListView>(w, list);
            TabPage page = view.Parent as TabPage;
            if (page != null)
                Get<TabControl>(w, "mainTabControl").SelectedTab = page;
            Application.DoEvents();
            view.SelectedIndex = row;
            typeof(Control).GetMethod("OnClick", All).Invoke(view, new object[] { EventArgs.Empty });
        }

        // Answers the next message box with the given button, as the user would.
        static void Answer(DialogResult answer)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is Wizard)).ToList())
                {
                    timer.Stop();
                    form.DialogResult = answer;
                }
            };
            timer.Start();
        }

        static string Desktop
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Desktop); }
        }

        [Fact]
        public void StartShowsSourceAndTargetRows()
        {
            Wizard w = new Wizard();
            ObjectListView sources = Get<ObjectListView>(w, "accountListView");
            Assert.Equal(98, sources.Items.Count);
            Assert.Equal(new[] { StringTable.Get(104437), StringTable.Get(10205) }, sources.Groups.Cast<ListViewGroup>().Select(g => g.Header));
            Assert.Equal(5, sources.Groups[0].Items.Count);
            Assert.Equal(35, Get<ObjectListView>(w, "targetListView").Items.Count);
            Assert.Equal(35, Get<ObjectListView>(w, "targetListView2").Items.Count);
            Assert.Equal(new[] { "accountTabPage", "savingTabPage", "advancedTabPage" }, Pages(w).Select(p => p.Name));
        }

        [Fact]
        public void StartReadsTheInstallFolderFromTheRegistry()
        {
            string folder = Path.Combine(Path.GetTempPath(), "quaderio-install");
            using (var key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("CloudBkpRest"))
            {
                object old = key.GetValue("InstallPath");
                key.SetValue("InstallPath", folder);
                try
                {
                    Assert.Equal(folder, Get<string>(new Wizard(), "installFolderPath"));
                }
                finally
                {
                    if (old != null)
                        key.SetValue("InstallPath", old);
                    else
                        key.DeleteValue("InstallPath");
                }
            }
        }

        [Fact]
        public void AnAccountSourceShowsItsLoginPage()
        {
            Wizard w = Open();
            ClickRow(w, "accountListView", 0);
            Assert.Equal("accountTabPage", Pages(w)[0].Name);
            Assert.Equal(StringTable.Get(68647), Text(w, "sourceHostTextBox"));
            Assert.Equal(StringTable.Get(3212), Text(w, "sourcePortTextBox"));
            Assert.Equal(StringTable.Get(53876), Get<string>(w, "AccountName"));

            ClickRow(w, "accountListView", 41);
            Assert.Equal(StringTable.Get(71660), Text(w, "nameLabel"));
            Assert.Equal(StringTable.Get(67609), Get<string>(w, "AccountName"));

            ClickRow(w, "accountListView", 89);
            Assert.Equal("", Text(w, "sourceHostTextBox"));
            Assert.Equal(StringTable.Get(76179), Get<string>(w, "AccountName"));
        }

        [Fact]
        public void AFileSourceShowsTheBrowsePageAndFindsThunderbird()
        {
            string config = Path.Combine(Path.GetTempPath(), "quaderio-config");
            Directory.CreateDirectory(Path.Combine(config, "Thunderbird", "Profiles"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            Wizard w = Open();

            ClickRow(w, "accountListView", 94);
            Assert.Equal(new[] { "sourceFilesTabPage", "savingTabPage2", "advancedTabPage" }, Pages(w).Select(p => p.Name));
            Assert.Equal("", Text(w, "sourcePathTextBox"));

            ClickRow(w, "accountListView", 96);
            string profiles = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringTable.Get(76490);
            Assert.Equal(profiles, Text(w, "sourcePathTextBox"));
            Assert.Equal(profiles, Get<string>(w, "strSourceDirectory"));
        }

        [Fact]
        public void ChangingTheSourceAfterAScanAsksFirst()
        {
            Wizard w = Open();
            ClickRow(w, "accountListView", 94);
            TreeView tree = Get<TreeView>(w, "FolderTree");
            tree.Nodes.Add("Inbox");

            Answer(DialogResult.No);
            ClickRow(w, "accountListView", 0);
            Assert.Equal(94, Get<ObjectListView>(w, "accountListView").SelectedIndex);
            Assert.Single(tree.Nodes);

            Answer(DialogResult.Yes);
            ClickRow(w, "accountListView", 0);
            Assert.Empty(tree.Nodes);
            Assert.Equal("accountTabPage", Pages(w)[0].Name);
        }

        [Fact]
        public void AnAccountSourcesTargetFillsTheOutput()
        {
            Wizard w = Open();
            ClickRow(w, "accountListView", 0);

            ClickRow(w, "targetListView", 0);
            Assert.Equal(StringTable.Get(71231), Get<string>(w, "defaultFileName"));
            Assert.StartsWith(Desktop + StringTable.Get(10249), Text(w, "folderPathBox"));
            Assert.EndsWith(StringTable.Get(53436), Text(w, "folderPathBox"));

            ClickRow(w, "targetListView", 2);
            Assert.Equal(StringTable.Get(70890), Get<string>(w, "defaultFileName"));
            Assert.StartsWith(Desktop, Text(w, "folderPathBox"));

            ClickRow(w, "targetListView", 18);
            Assert.Equal(StringTable.Get(70890), Get<string>(w, "defaultFileName"));
            Assert.Equal(StringTable.Get(81184), Text(w, "gmailSecurityLabel"));
        }

        [Fact]
        public void AFileSourcesTargetFillsTheOutputAndNamesItself()
        {
            Wizard w = Open();
            ClickRow(w, "accountListView", 94);

            ClickRow(w, "targetListView2", 0);
            Assert.Equal(StringTable.Get(71231), Get<string>(w, "defaultFileName"));
            Assert.EndsWith(StringTable.Get(53436), Text(w, "folderNameTextBox"));

            Get<CheckBox>(w, "autoNameCheckBox").Checked = true;
            Assert.StartsWith(Desktop + "\\CloudBkpRestore ", Text(w, "folderNameTextBox"));
            Assert.Equal(StringTable.Get(71231), Get<string>(w, "defaultFileName"));

            ClickRow(w, "targetListView2", 2);
            Assert.Equal(StringTable.Get(70890), Get<string>(w, "defaultFileName"));
        }
    }
}
