using System;
using System.IO;
using App.Resources;

namespace QuadeRio
{
    public partial class Wizard
    {
        // The saving page of a file source after an error or a finished job: everything a start disabled is usable again.
        private void RestoreUiState()
        {
            if (savingTabPage2.InvokeRequired)
            {
                Invoke(new ResetUiAction(RestoreUiState));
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

        private void ResetControls()
        {
            RestoreUiState();
        }

        private void EnableControls()
        {
            RestoreUiState();
        }

        private void exittooptions()
        {
            RestoreUiState();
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

        private void UpdateConnectionStatus(int state)
        {
            SetUserStatus(state);
        }

        private void UpdateImpersonationStatus(int state)
        {
            SetMailboxMode(state);
        }

        private void SetMailboxMode(int state)
        {
            SetUserStatus(state);
            if (state == 1)
                ShowMailboxes();
        }

        // The progress label after a file source, written on the UI thread the way UpdateProgress writes it.
        private void UpdateProgressText(int value)
        {
            UpdateProgress(value);
        }

        // The progress after an account source: -1 starts it again from nothing.
        private void RemoveFromTempFile(int value)
        {
            if (gmailProgressBar.InvokeRequired)
            {
                Invoke(new SetProgressCallback(RemoveFromTempFile), new object[] { value });
                return;
            }
            gmailProgressBar.Value = value < 0 ? 0 : Math.Min(value, gmailProgressBar.Maximum);
        }

        // The busy state after an account source: shows or hides the progress and its message.
        private void FrmUpDown(bool show, string text)
        {
            if (gmailProgressBar.InvokeRequired)
            {
                Invoke(new InvokeHandler(delegate { FrmUpDown(show, text); }));
                return;
            }
            gmailProgressBar.Visible = show;
            gmailSearchLabel.Visible = show;
            gmailSearchLabel.Text = text;
        }

        // The target folder that was actually created (the fallback name when the wanted one failed): the upload goes there.
        private void appendusertoarchives(string folder)
        {
            if (InvokeRequired)
            {
                Invoke(new InvokeHandler(delegate { appendusertoarchives(folder); }));
                return;
            }
            archiveName = folder;
            if (IsAccountSource)
                folderPathBox.Text = folder;
            else
                folderNameTextBox.Text = folder;
        }

        private void SaveDetails(string folder)
        {
            appendusertoarchives(folder);
        }

        private void SetTargetFolder(string folder)
        {
            appendusertoarchives(folder);
        }

        // A signed-in (OAuth) account needs no password check before the upload starts.
        private bool Requestservice()
        {
            return oauthCredential != null;
        }

        private void AppendLogLineToFolder(string line)
        {
            try
            {
                File.AppendAllText(imageFolderPath + StringTable.Get(35090), line + Environment.NewLine);
            }
            catch { }
        }

        private void emptylogfile(bool append, string text)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(imageFolderPath + StringTable.Get(35090), append))
                    writer.Write(text);
            }
            catch { }
        }
    }
}
