using System;
using System.IO;
using App.Resources;

namespace QuadeRio
{
    public partial class Wizard
    {
        // The saving page of a file source after an error or a finished job: everything a start disabled is usable again.
        private void EnableControls()
        {
            if (savingTabPage2.InvokeRequired)
            {
                Invoke(new ResetUiAction(EnableControls));
                return;
            }
            UserConfirmed = false;
            IsCancelled = false;
            mailboxCreated = false;
            actionButton.Text = StringTable.Get(15431);
            actionButton.Enabled = true;
            browseButton2.Enabled = true;
            accountTextBox.Enabled = true;
            passwordTextBox.Enabled = true;
            serverTextBox2.Enabled = true;
            portTextBox2.Enabled = true;
            calendarStatusComboBox.Enabled = true;
            calendarOrganizerComboBox.Enabled = true;
            calendarFormatComboBox.Enabled = true;
            calendarSyncProgressBar.Visible = false;
            calendarAttendeeLabel.Visible = false;
        }

        // Login state of an account target: -1 connecting, 0 loading mailboxes, 1 mailbox list loaded.
        private void SetUserStatus(int state)
        {
            if (state == -1)
                UpdateStatus("Connecting...", false);
            else if (state == 0)
                UpdateStatus("Loading mailboxes...", false);
            else
                UpdateStatus("Mailbox list loaded", false);
        }

        private void SetMailboxMode(int state)
        {
            SetUserStatus(state);
            if (state == 1)
                ShowMailboxes();
        }

        // The progress after an account source: -1 starts it again from nothing.
        private void UpdateAccountProgress(int value)
        {
            if (gmailProgressBar.InvokeRequired)
            {
                Invoke(new SetProgressCallback(UpdateAccountProgress), new object[] { value });
                return;
            }
            gmailProgressBar.Value = value < 0 ? 0 : Math.Min(value, gmailProgressBar.Maximum);
        }

        // The busy state after an account source: shows or hides the progress and its message.
        private void ShowAccountBusy(bool show, string text)
        {
            if (gmailProgressBar.InvokeRequired)
            {
                Invoke(new InvokeHandler(delegate { ShowAccountBusy(show, text); }));
                return;
            }
            gmailProgressBar.Visible = show;
            gmailSearchLabel.Visible = show;
            gmailSearchLabel.Text = text;
        }

        // The target folder that was actually created (the fallback name when the wanted one failed): the upload goes there.
        private void SetTargetFolder(string folder)
        {
            if (InvokeRequired)
            {
                Invoke(new InvokeHandler(delegate { SetTargetFolder(folder); }));
                return;
            }
            archiveName = folder;
            if (IsAccountSource)
                folderPathBox.Text = folder;
            else
                folderNameTextBox.Text = folder;
        }

        // A signed-in (OAuth) account needs no password check before the upload starts.
        private bool IsOAuthSignedIn()
        {
            return oauthCredential != null;
        }

        private void AppendLogLineToFolder(string line)
        {
            try
            {
                File.AppendAllText(installFolderPath + StringTable.Get(35090), line + Environment.NewLine);
            }
            catch { }
        }

        private void emptylogfile(bool append, string text)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(installFolderPath + StringTable.Get(35090), append))
                    writer.Write(text);
            }
            catch { }
        }
    }
}
