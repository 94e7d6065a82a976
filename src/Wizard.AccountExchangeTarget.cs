using System;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Clients.Exchange.WebService;
using App.Resources;

namespace QuadeRio
{
    public partial class Wizard : Form
    {
        private void ResetUi()
        {
            try
            {
                if (!gmailProgressBar.InvokeRequired)
                {
                    this.itemCount = 0;

                    collectedAddresses.Clear();
                    mailboxCreated = false;
                    gmailRefreshButton.Visible = false;

                    IsCancelled = false;
                    gmailAccountGroupBox.Visible = false;

                    startButton.Text = StringTable.Get(15431);
                    loginButton.Enabled = true;

                    gmailProgressBar.Visible = false;
                    gmailSearchLabel.Visible = false;
                    folderLabel2.Visible = false;

                    isFolderListed = false;
                    pstPartNumber = 0;
                    UserConfirmed = false;
                    gmailFolderComboBox.Enabled = true;
                    useFiltersCheckBox.Enabled = true;
                    advancedOverwriteCheckBox.Enabled = true;

                    if (advancedTabCheck.Checked)
                    {
                        if (advancedTabCheck.Visible)
                            this.mainTabControl.TabPages.Remove(this.advancedTab);
                    }

                    if (providerIndex == 4 || providerIndex == 12 || providerIndex == 14 || providerIndex == 16 || providerIndex == 17 || providerIndex == 22 || providerIndex == 23 || providerIndex == 24)
                    {
                        gmailFilterComboBox.Visible = false;
                        folderLabel.Visible = false;

                        gmailFilterComboBox.Enabled = false;
                        folderLabel.Enabled = false;

                        if ((providerIndex == 14 || providerIndex == 16) && this.mailboxesLoaded)
                        {
                            impersonateCheckBox.Visible = true;

                            if (providerIndex == 16)
                                impersonateCheckBox.Text = StringTable.Get(70791);
                            if (providerIndex == 14)
                                impersonateCheckBox.Text = StringTable.Get(70834);
                        }

                        if (providerIndex == 24)
                            this.startButton.Text = StringTable.Get(70877);
                    }
                    else if (providerIndex == 0 || providerIndex == 13)
                    {
                        gmailFilterComboBox.Visible = false;
                        folderLabel.Visible = false;

                        gmailFilterComboBox.Enabled = false;
                        folderLabel.Enabled = false;
                    }
                    else
                    {
                        gmailFilterComboBox.Visible = true;
                        folderLabel.Visible = true;

                        gmailFilterComboBox.Enabled = true;
                        folderLabel.Enabled = true;
                    }

                    exchangeIncludeCheckBox.Enabled = true;

                    if (providerIndex == 18 || providerIndex == 19 || providerIndex == 20 || providerIndex == 21 || providerIndex == 25 || providerIndex == 26 || providerIndex == 27 || providerIndex == 29 || providerIndex == 30 || providerIndex == 31 || providerIndex == 32 || providerIndex == 28 || providerIndex == 34)
                    {
                        if (Client != null) // if we already have a connection we dispose it
                        {
                            try
                            {
                                Client.Dispose();
                            }
                            catch { }
                            Client = null;
                        }

                        defaultFileName = StringTable.Get(70890);

                        gmailFilterComboBox.Visible = false;
                        folderLabel.Visible = false;
                        gmailFilterComboBox.Enabled = false;
                        folderLabel.Enabled = false;

                        folderPathBox.Visible = false;
                        browseButton.Visible = false;
                        gmailSecurityLabel.Visible = true;
                        emailTextBox2.Visible = true;

                        if (providerIndex != 25 && providerIndex != 34)
                        {
                            gmailPortLabel.Visible = true;
                            passwordTextBox2.Visible = true;
                        }

                        emailTextBox2.Enabled = true;
                        passwordTextBox2.Enabled = true;
                        serverTextBox.Enabled = true;
                        portTextBox.Enabled = true;
                        sourceHostTextBox.Enabled = true;
                        sourcePortTextBox.Enabled = true;

                        if (providerIndex == 26 || providerIndex == 27)
                        {
                            gmailHostLabel.Visible = true;
                            serverTextBox.Visible = true;

                            domainLabel.Visible = false;
                            portTextBox.Visible = false;
                        }
                        else if (providerIndex == 28)
                        {
                            gmailHostLabel.Visible = true;
                            domainLabel.Visible = true;
                            serverTextBox.Visible = true;
                            portTextBox.Visible = true;
                            gmailErrorLabel.Visible = true;
                        }
                        else
                        {
                            gmailHostLabel.Visible = false;
                            domainLabel.Visible = false;
                            serverTextBox.Visible = false;
                            portTextBox.Visible = false;
                            gmailErrorLabel.Visible = false;
                        }
                    }

                    if (advancedTabCheck.Checked)
                    {
                        if (advancedTabCheck.Visible)
                        {
                            emailTextBox2.Visible = false;
                            passwordTextBox2.Visible = false;
                            gmailSecurityLabel.Visible = false;
                            gmailPortLabel.Visible = false;

                            if (providerIndex == 28)
                            {
                                serverTextBox.Visible = false;
                                portTextBox.Visible = false;
                                gmailHostLabel.Visible = false;
                                domainLabel.Visible = false;
                                gmailErrorLabel.Visible = false;
                            }
                        }
                    }

                    folderPathBox.Enabled = true;
                    browseButton.Enabled = true;
                    folderPathBox.Text = string.Empty;

                    useFiltersCheckBox.Enabled = true;
                    advancedOverwriteCheckBox.Enabled = true;

                    if (advancedOverwriteCheckBox.Checked)
                    {
                        advancedSkipErrorsCheckBox.Enabled = true;
                        advancedVerboseCheckBox.Enabled = true;
                    }
                    else
                    {
                        advancedSkipErrorsCheckBox.Enabled = false;
                        advancedVerboseCheckBox.Enabled = false;
                    }

                    advancedDeleteCheckBox.Enabled = true;
                    advancedCompressCheckBox.Enabled = true;
                    advancedRecurseCheckBox.Enabled = true;
                    advancedMarkCheckBox.Enabled = true;
                    advancedHeaderCheckBox.Enabled = true;
                    advancedHiddenCheckBox.Enabled = true;

                    fromDatePicker.Enabled = true;
                    toDatePicker.Enabled = true;
                    advancedTempTextBox.Enabled = true;
                    advancedFilterTextBox.Enabled = true;
                    advancedPrefixTextBox.Enabled = true;
                    advancedNoteTextBox.Enabled = true;
                    gmailFolderComboBox.Enabled = true;
                    useFiltersCheckBox.Enabled = true;

                    authGroupBox.Enabled = true;
                    connectionGroupBox.Enabled = true;
                    loginButton.Enabled = true;
                    stopLoginButton.Enabled = true;
                }
                else
                {
                    ResetUiAction resetUi = new ResetUiAction(ResetUi);
                    this.Invoke(resetUi);
                }
            }
            catch { }
        }

        private void ResetCleanupState()
        {
            try
            {
                if (!progressLabel.InvokeRequired)
                {
                    loginButton.Enabled = true;
                    progressLabel.Visible = false;
                    stopLoginButton.Enabled = false;
                    advancedTemplateGroupBox.Visible = false;
                    isCleaning = false;
                }
                else
                {
                    CleanupUiAction resetCleanup = new CleanupUiAction(ResetCleanupState);
                    this.Invoke(resetCleanup);
                }
            }
            catch
            {
            }
        }

        private void OnGridMenuItemClick(object sender, EventArgs e)
        {
            if (!(sender is ToolStripItem))
                return;
            ToolStripItem item = sender as ToolStripItem;

            if (item.Text == StringTable.Get(70907))
                reportGrid.Rows[(int)gridMenu.Tag].Cells[1].Value = string.Empty;
            else
                reportGrid.Rows[(int)gridMenu.Tag].Cells[1].Value = item.Text;
        }

        private void StartExportWorker()
        {
            try
            {
                if (!gmailSizeLabel.InvokeRequired)
                {
                    startButton.Enabled = true;
                    calendarThread = new Thread(new ThreadStart(ExportToOffice365));

                    if (calendarThread != null)
                    {
                        startButton.Text = StringTable.Get(11628);
                        browseButton.Enabled = false;
                        emailTextBox2.Enabled = false;
                        passwordTextBox2.Enabled = false;
                    }

                    calendarThread.Start();
                }
                else
                {
                    StartExportAction startExport = new StartExportAction(StartExportWorker);
                    this.Invoke(startExport);
                }
            }
            catch
            {
                ResetUi();
            }
        }

        public void ExchangeServerOption()
        {
            try
            {
                if (emailTextBox2.Text.Trim() == string.Empty || passwordTextBox2.Text.Trim() == string.Empty || serverTextBox.Text.Trim() == string.Empty)
                {
                    string message = StringTable.Get(70922);
                    DialogResult dr = MessageBox.Show(message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ResetUi();
                    return;
                }

                try
                {
                    if (impersonateCheckBox.Checked && impersonateCheckBox.Visible)
                        SetMailboxMode(0);
                    else
                        SetUserStatus(-1);

                    int securityProtocol = (int)ServicePointManager.SecurityProtocol;
                    try
                    {
                        if (securityProtocol != 0)
                            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    }
                    catch { }

                    string ewsUrl = StringTable.Get(71060) + serverTextBox.Text + StringTable.Get(71077);
                    int separatorIndex = emailTextBox2.Text.IndexOf(StringTable.Get(10249));
                    string userName = string.Empty;
                    string domain = string.Empty;

                    if (separatorIndex != -1)
                    {
                        domain = emailTextBox2.Text.Substring(0, separatorIndex);
                        userName = emailTextBox2.Text.Substring(separatorIndex + 1);
                    }
                    else
                    {
                        userName = emailTextBox2.Text;
                    }

                    Client = EWSClient.GetEWSClient(ewsUrl, userName, passwordTextBox2.Text, domain);
                    Client.UseSlashAsFolderSeparator = true;
                    mailboxInfo = Client.GetMailboxInfo();

                    if (Client == null)
                    {
                        string message = StringTable.Get(71114);
                        MessageBox.Show(message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        ResetUi();
                        return;
                    }

                    if (impersonateCheckBox.Checked && impersonateCheckBox.Visible)
                    {
                        try
                        {
                            contacts = Client.GetMailboxes();
                            mailboxesLoaded = true;
                            SetMailboxMode(1);
                            return;
                        }
                        catch { }
                    }
                    else
                    {
                        mailboxesLoaded = false;
                    }
                }
                catch (Exception)
                {
                    if (Client == null)
                    {
                        string message = StringTable.Get(71114);
                        DialogResult dr = MessageBox.Show(message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        ResetUi();
                        return;
                    }
                }

                StartMailboxWorker();
            }
            catch (Exception)
            {
                string message = StringTable.Get(70484);
                DialogResult dr = MessageBox.Show(message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ResetUi();
            }
        }

        private void StartMailboxWorker()
        {
            try
            {
                if (!gmailSizeLabel.InvokeRequired)
                {
                    startButton.Enabled = true;
                    calendarThread = new Thread(new ThreadStart(ExportToExchangeServer));

                    if (calendarThread != null)
                    {
                        startButton.Text = StringTable.Get(11628);
                        browseButton.Enabled = false;
                        emailTextBox2.Enabled = false;
                        passwordTextBox2.Enabled = false;
                        serverTextBox.Enabled = false;
                    }

                    calendarThread.Start();
                }
                else
                {
                    StartMailboxAction startMailbox = new StartMailboxAction(StartMailboxWorker);
                    this.Invoke(startMailbox);
                }
            }
            catch
            {
                ResetUi();
            }
        }

        private void OnBackgroundWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                StartAccountTarget();
            }
            catch { }
        }
    }
}
