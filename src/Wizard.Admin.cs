using System;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using App.Resources;
using Aspose.Email.Clients.Exchange.WebService;

namespace QuadeRio
{
    public partial class Wizard
    {
        // The mailbox list of an admin login: unmapped, it fills the "Select Mailboxes (Admin)" grid (a row per mailbox,
        // the menu offering the mailboxes as the row's target); once rows are mapped, Start runs a job per mapped mailbox.
        private void ShowMailboxes()
        {
            if (InvokeRequired)
            {
                Invoke(new InvokeHandler(ShowMailboxes));
                return;
            }
            if (reportGrid.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells[1].Value).Length > 0))
            {
                RunMappedMailboxJobs(0);
                RunMappedMailboxJobs(1);
                return;
            }
            reportGrid.Rows.Clear();
            while (gridMenu.Items.Count > 1)
                gridMenu.Items.RemoveAt(0);
            foreach (Aspose.Email.PersonalInfo.Contact mailbox in contacts)
            {
                reportGrid.Rows.Add(mailbox.EmailAddresses.Email1.Address, string.Empty);
                gridMenu.Items.Insert(gridMenu.Items.Count - 1, new ToolStripMenuItem(mailbox.EmailAddresses.Email1.Address, null, OnGridMenuItemClick));
            }
            if (!mainTabControl.TabPages.Contains(advancedTab))
                mainTabControl.TabPages.Add(advancedTab);
            mainTabControl.SelectedTab = advancedTab;
            ResetUi();
            EnableControls();
        }

        // The grid row that its menu is opened on; a click on the Action cell opens the menu too.
        private void OnGridCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            gridMenu.Tag = e.RowIndex;
            if (e.ColumnIndex == 2 && e.Button == MouseButtons.Left)
                gridMenu.Show(Cursor.Position);
        }

        // The mapped run: step 0 makes the job list (a SourceUser row a mapped mailbox), step 1 starts a thread a job.
        private void RunMappedMailboxJobs(int step)
        {
            if (step == 0)
            {
                sourceUsers = reportGrid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).Where(v => v.Length > 0)
                    .DefaultIfEmpty(loginUser).Select(v => new SourceUser { Name = v, Status = string.Empty }).ToList();
                workerThreads = new Thread[sourceUsers.Count];
                taskIndexes = Enumerable.Range(0, sourceUsers.Count).ToList();
                jobSignals = new int[sourceUsers.Count].ToList();
                jobListView.SetObjects(sourceUsers);
                if (!mainTabControl.TabPages.Contains(jobsTabPage))
                    mainTabControl.TabPages.Add(jobsTabPage);
                mainTabControl.SelectedTab = jobsTabPage;
                return;
            }
            for (int i = 0; i < workerThreads.Length; i++)
            {
                workerThreads[i] = new Thread(new ParameterizedThreadStart(RunMailboxJob));
                workerThreads[i].Start(i);
            }
        }

        // One job of the mapped run: the checked folders into its mailbox (impersonated; an IMAP target: the upload of
        // IMAPOption's account), one mailbox at a time, its row's status and item count kept up to date; jobSignals 1
        // stops it, 2 skips its current folder.
        private void RunMailboxJob(object index)
        {
            int slot = (int)index;
            SourceUser user = sourceUsers[slot];
            lock (sourceUsers)
            {
                SetJobStatus(user, StringTable.GetString(11628));
                string status;
                try
                {
                    if (providerIndex != 25 && providerIndex != 26 && providerIndex != 27 && providerIndex != 34)
                        UploadAccountToImap();
                    else
                    {
                        Client.ImpersonateUser(ItemChoice.SmtpAddress, user.Name);
                        mailboxInfo = Client.GetMailboxInfo(user.Name);
                        bool keepTree = IsAccountSource ? ownFoldersCheckBox.Checked : ownFoldersCheckBox2.Checked;
                        folderPathPrefix = keepTree ? string.Empty : (IsAccountSource ? folderPathBox.Text : folderNameTextBox.Text) + StringTable.GetString(10314) + FolderName(string.Empty);
                        if (!keepTree)
                            createdFolder = Client.CreateFolder(mailboxInfo.RootUri, folderPathPrefix);
                        ReadFolderStructure(providerIndex == 25 || providerIndex == 34 ? 11 : 23, null, null, string.Empty, user.Name, string.Empty, null, null, null);
                    }
                    status = StringTable.GetString(jobSignals[slot] == 1 ? 11654 : 11637);
                }
                catch (Exception ex)
                {
                    status = ex.Message;
                }
                SetJobStatus(user, status);
                AppendLogLineToFolder(user.Name + " : " + user.Items + StringTable.Get(88065) + " : " + status);
                Directory.CreateDirectory(installFolderPath + StringTable.GetString(35119));
                File.AppendAllText(installFolderPath + StringTable.GetString(35119) + StringTable.GetString(10249) + user.Name + ".txt", DateTime.Now + " : " + user.Items + StringTable.Get(88065) + " : " + status + Environment.NewLine);
            }
            if (workerThreads.All(t => t == Thread.CurrentThread || !t.IsAlive))
            {
                if (IsAccountSource)
                    ResetUi();
                else
                    EnableControls();
            }
        }

        // The control flag of the job that runs on this thread (jobSignals), if it is a job of the mapped run.
        private bool JobFlag(int value)
        {
            int slot = Array.IndexOf(workerThreads, Thread.CurrentThread);
            return slot >= 0 && jobSignals[slot] == value;
        }

        private void SetJobStatus(SourceUser user, string status)
        {
            Invoke(new InvokeHandler(delegate
            {
                if (status != null)
                    user.Status = status;
                jobListView.UpdateObject(user);
            }));
        }
    }
}
