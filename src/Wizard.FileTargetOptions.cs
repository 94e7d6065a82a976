/*
 * Validates the wizard's account fields for an Office 365, Exchange or IMAP target, opens a test
 * connection, and on success hands off to a background worker thread. Each option method reads the
 * account, password and server text boxes and connects through Aspose's EWS client or Chilkat's
 * IMAP client. It records shared state such as Client, primaryMailbox, mailboxesLoaded, serverHost
 * and loginUser, then calls a start method. The start methods re-enter themselves on the UI thread
 * through Invoke when needed, lock the input controls and launch the worker. When the mailbox list
 * check box is ticked, the EWS paths stop after loading the list instead of starting a worker, and
 * most failure paths show a message box and call EnableControls.
 */
#define TRACE
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using Google.Apis.Auth.OAuth2;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Clients.Exchange;
using App.Resources;

namespace QuadeRio
{
    public partial class Wizard : Form
    {

        /// <summary>
        /// Selects the IMAP provider branch in IMAPOptionNew; the starting value -1 matches none of
        /// the tested values, so no host is chosen there and the empty-field warning text stays
        /// blank.
        /// </summary>
        private int providerIndex = -1;


        /// <summary>
        /// Holds the EWS client built by the most recent Office 365 or Exchange option call; both
        /// paths overwrite it before use, and the Exchange error handling checks it for null.
        /// </summary>
        public IEWSClient Client { get; set; }


        /// <summary>
        /// Gets the OAuth token from SignInOffice365 for the trimmed account name and pairs it with
        /// that name in an OAuthNetworkCredential. It then builds the EWS client at ewsUrl and
        /// fetches mailbox info as a connection test. Any exception from sign-in, client creation
        /// or GetMailboxInfo lands in the outer catch, which shows a message and re-enables the
        /// controls.
        /// </summary>
        public void Office365OptionForFiles()
        {
            try
            {
                string username = accountTextBox.Text.Trim();
                // The credential goes into the oauthCredential field rather than a local, so it
                // outlives this call.
                oauthCredential = new Aspose.Email.Clients.OAuthNetworkCredential(username, SignInOffice365(username));
                Client = EWSClient.GetEWSClient(ewsUrl, oauthCredential);

                // Fetching mailbox info is the connection test; an exception here skips straight
                // to the outer catch.
                mailboxInfo = Client.GetMailboxInfo();

                if (Client == null)
                {
                    string message54 = "No Credentials Provided For Google Account !!!";
                    MessageBoxButtons buttons9 = MessageBoxButtons.OK;
                    DialogResult result4 = MessageBox.Show(message54, messageCaption, buttons9, MessageBoxIcon.Exclamation);
                    EnableControls();
                    return;

                }
                primaryMailbox = mailboxInfo;
                // With the list option on, the mailboxes are loaded into contacts and the method
                // returns in mode 0 without starting a worker. If GetMailboxes throws, the empty
                // catch lets control fall through to StartOffice365Worker with mailboxesLoaded
                // left unchanged.
                if (listMailboxesCheckBox.Checked)
                {
                    try
                    {
                        contacts = Client.GetMailboxes();
                        mailboxesLoaded = true;
                        SetMailboxMode(0);

                        return;
                    }
                    catch { }
                }
                else
                {
                    // Cleared so that later code sees no mailbox list was fetched in this run.
                    mailboxesLoaded = false;
                }
                StartOffice365Worker();
            }
            catch (System.Exception)
            {
                string message54 = "No Credentials Provided For Office 365 Account !!!";
                MessageBoxButtons buttons9 = MessageBoxButtons.OK;
                DialogResult result4 = MessageBox.Show(message54, messageCaption, buttons9, MessageBoxIcon.Exclamation);
                EnableControls();
            }
        }

        /// <summary>
        /// Launches Office365WorkerProc on a new thread from the UI thread. When called from
        /// another thread, it calls itself again through Invoke, which blocks until the UI-thread
        /// call finishes, so the control changes below only ever happen on the UI thread.
        /// </summary>
        private void StartOffice365Worker()
        {
            try
            {
                // InvokeRequired is true when this runs on a thread other than the one that
                // created the tab page.
                if (!this.savingTabPage2.InvokeRequired)
                {
                    actionButton.Enabled = true;
                    this.workerThread = new Thread(new ThreadStart(this.Office365WorkerProc));
                    if (this.workerThread != null)
                    {
                        // The caption comes from the string table and is set, with the account,
                        // password and browse controls locked, before the thread starts.
                        this.actionButton.Text = StringTable.Get(11628);
                        this.browseButton2.Enabled = false;
                        this.accountTextBox.Enabled = false;
                        this.passwordTextBox.Enabled = false;
                    }
                    // Starting only after the controls are locked means the worker never runs
                    // while they are still editable.
                    this.workerThread.Start();
                }
                else
                {
                    Wizard.Office365StartCallback method = new Wizard.Office365StartCallback(this.StartOffice365Worker);
                    this.Invoke(method, new object[0]);
                }
            }
            catch
            {
                // Any failure, such as thread creation or Invoke throwing, unlocks the controls
                // again.
                this.EnableControls();
            }
        }

        #region Exchange Option
        /// <summary>
        /// Tests an on-premises Exchange login over EWS with a domain, user name and password split
        /// from the form fields. If the mailbox list is wanted, it loads it and stops; otherwise it
        /// starts the Exchange worker.
        /// </summary>
        public void ExchangeServerOptionForFiles()
        {
            try
            {
                // All three fields are tested after trimming, so a value of only spaces counts as
                // empty; the password itself is still passed untrimmed to the client.
                if (accountTextBox.Text.Trim() == string.Empty || passwordTextBox.Text.Trim() == string.Empty || serverTextBox2.Text.Trim() == string.Empty)
                {
                    string message54 = "Please Verify Your User Name or Password or Domain !!!";
                    MessageBoxButtons buttons9 = MessageBoxButtons.OK;
                    DialogResult result4 = MessageBox.Show(message54, messageCaption, buttons9, MessageBoxIcon.Exclamation);
                    EnableControls();
                    return;

                }

                try
                {
                    // Progress display is set up before connecting: mode 0 when the mailbox list
                    // is wanted, otherwise UpdateProgress(-1).
                    if (listMailboxesCheckBox.Checked)
                        SetMailboxMode(0);
                    else
                    {
                        UpdateProgress(-1);

                    }

                    // The EWS endpoint is the untrimmed server text placed between two
                    // string-table fragments.
                    string serviceUrl = StringTable.Get(71060) + serverTextBox2.Text + StringTable.Get(71077);
                    // The account text is split on the first occurrence of one separator, or of a
                    // second one if the first is absent. For example, with a separator at index 4
                    // in a ten-character account, characters 0 to 3 become the domain and 5 to 9
                    // the user name; with no separator, the whole text is the user name and the
                    // domain stays empty.
                    int separatorIndex = accountTextBox.Text.IndexOf(StringTable.Get(10249));
                    if (separatorIndex == -1)
                        separatorIndex = accountTextBox.Text.IndexOf(StringTable.Get(35230));
                    string userName = string.Empty;
                    string domainName = string.Empty;
                    if (separatorIndex != -1)
                    {
                        domainName = accountTextBox.Text.Substring(0, separatorIndex);
                        userName = accountTextBox.Text.Substring(separatorIndex + 1);
                    }
                    else
                        userName = accountTextBox.Text;
                    try
                    {
                        // Trimming after the split drops spaces on either side of the separator.
                        domainName = domainName.Trim();
                        userName = userName.Trim();
                    }
                    catch { }

                    Client = EWSClient.GetEWSClient(serviceUrl, userName, passwordTextBox.Text, domainName);
                    // Folder paths from this client use a forward slash as the separator.
                    Client.UseSlashAsFolderSeparator = true;

                    // Fetching mailbox info is the connection test; an exception here goes to the
                    // inner catch below.
                    mailboxInfo = Client.GetMailboxInfo();

                    if (Client == null)
                    {
                        string message54 = "No Credentials Provided For Gmail Account !!!";
                        MessageBoxButtons buttons9 = MessageBoxButtons.OK;
                        DialogResult result4 = MessageBox.Show(message54, messageCaption, buttons9, MessageBoxIcon.Exclamation);
                        EnableControls();
                        return;

                    }
                    primaryMailbox = mailboxInfo;

                    // As on the Office 365 path, a loaded list ends the method in mode 1 without
                    // starting a worker, and a GetMailboxes failure falls through to
                    // StartExchangeWorker.
                    if (listMailboxesCheckBox.Checked)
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
                catch (System.Exception)
                {
                    // Only a failure that left Client null stops here; when Client is set, the
                    // exception is swallowed and execution continues to StartExchangeWorker.
                    if (Client == null)
                    {
                        string message54 = "No Credentials Provided For Gmail Account !!!";
                        MessageBoxButtons buttons9 = MessageBoxButtons.OK;
                        DialogResult result4 = MessageBox.Show(message54, messageCaption, buttons9, MessageBoxIcon.Exclamation);
                        EnableControls();
                        return;
                    }
                }

                // Reached when the list option is off, when loading the list threw, or after a
                // swallowed exception with Client set.
                StartExchangeWorker();
            }
            catch (System.Exception)
            {
                // Catches exceptions raised before the inner try, such as from the field checks.
                string message54 = "Please Provide Valid User Name or Password for IMAP Account !!!";
                MessageBoxButtons buttons9 = MessageBoxButtons.OK;
                DialogResult result4 = MessageBox.Show(message54, messageCaption, buttons9, MessageBoxIcon.Exclamation);
                EnableControls();
            }
        }
        #endregion Exchange Option

        /// <summary>
        /// Follows the same pattern as StartOffice365Worker, but runs ExchangeWorkerProc and also
        /// locks the server box.
        /// </summary>
        private void StartExchangeWorker()
        {
            try
            {
                if (!this.savingTabPage2.InvokeRequired)
                {
                    actionButton.Enabled = true;
                    this.workerThread = new Thread(new ThreadStart(this.ExchangeWorkerProc));
                    if (this.workerThread != null)
                    {
                        this.actionButton.Text = StringTable.Get(11628);
                        this.browseButton2.Enabled = false;
                        this.accountTextBox.Enabled = false;
                        this.passwordTextBox.Enabled = false;
                        this.serverTextBox2.Enabled = false;
                    }
                    this.workerThread.Start();
                }
                else
                {
                    Wizard.ExchangeStartCallback method = new Wizard.ExchangeStartCallback(this.StartExchangeWorker);
                    this.Invoke(method, new object[0]);
                }
            }
            catch
            {
                this.EnableControls();
            }
        }
        /// <summary>
        /// Tests IMAP access for the selected provider with a Chilkat client, creating the target
        /// folder on the server as part of the test. It starts the worker only if connect, login
        /// and folder creation all succeed. providerIndex chooses the host: fixed hosts for the
        /// webmail providers, the domain part of the address for 32, and the server and port boxes
        /// for 28; for 31, a failure leads to two further hosts in turn.
        /// </summary>
        public void IMAPOptionNew()
        {
            try
            {
                if (accountTextBox.Text.Trim() == string.Empty ||
                    passwordTextBox.Text.Trim() == string.Empty)
                {
                    string st2 = string.Empty;
                    // The warning text depends on the provider; for any other index it stays
                    // empty, and an empty message box is shown.
                    if (providerIndex == 18)
                        st2 = "Gmail Configuration Information Is Changed, Please Verify Whether Email and Password Fields Are Fill !!!";
                    else if (providerIndex == 29)
                        st2 = "Gmail Workspace Information Is Changed, Please Verify Whether Email and Password Fields Are Fill !!!";
                    else if (providerIndex == 20)
                        st2 = "Yahoo Configuration Information Is Changed, Please Verify Whether User Name and Password Fields Are Fill !!!";
                    else if (providerIndex == 21)
                        st2 = "AOL Configuration Information Is Changed, Please Verify Whether Username and Password Fields Are Fill !!!";
                    else if (providerIndex == 30)
                        st2 = "Hotmail Configuration Information Is Changed, Please Verify Whether Email and Password Fields Are Fill !!!";
                    else if (providerIndex == 31)
                        st2 = "Outlook.com Configuration Information Is Changed, Please Verify Whether Email and Password Fields Are Fill !!!";
                    else if (providerIndex == 32)
                        st2 = "Google Workspace Configuration Information Is Changed, Please Verify Whether Email and Password Fields Are Fill !!!";
                    else if (providerIndex == 28)
                        st2 = "Other IMAP Server Configuration Information Is Changed, Please Verify Whether Server, Email Address and Password Fields Are Fill !!!";

                    string message13 = st2;
                    MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                    DialogResult result17 = MessageBox.Show(message13, messageCaption, buttons2, MessageBoxIcon.Exclamation);
                    EnableControls();
                    return;
                }

                string folderName = folderNameTextBox.Text;
                // For index 21, the AOL and AIM address suffixes are cut from the folder name, so
                // a folder name typed as such an address keeps only the text around the suffix.
                if (providerIndex == 21)
                {
                    folderName = folderNameTextBox.Text;
                    folderName = folderName.Replace("@aol.com", "");
                    folderName = folderName.Replace("@aim.com", "");
                }
                Chilkat.Imap imap;
                try
                {
                    bool success1;

                    imap = new Chilkat.Imap();
                    // The component must be unlocked before any connect or login call; if
                    // unlocking fails, the method shows a message and returns.
                    success1 = imap.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success1 != true)
                    {
                        string message31 = "Please Check Your Login Credentials";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result2 = MessageBox.Show(message31, messageCaption, buttons, MessageBoxIcon.Hand);
                        return;
                    }
                }
                catch
                {
                    string message31 = "Please Check Your Login Credentials";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result2 = MessageBox.Show(message31, messageCaption, buttons, MessageBoxIcon.Hand);
                    return;
                }

                try
                {


                    UpdateProgress(-1);

                    string email = string.Empty;

                    bool success;


                    // Every branch uses port 993 except 28, which takes the port from its text
                    // box. For an index outside the listed ones, serverHost and serverPort keep
                    // whatever values they already had.
                    if (providerIndex == 18 || providerIndex == 29)
                    {
                        serverHost = "imap.gmail.com";
                        serverPort = 993;
                    }
                    else if (providerIndex == 20)
                    {
                        serverHost = "imap.mail.yahoo.com";
                        serverPort = 993;
                    }
                    else if (providerIndex == 21)
                    {
                        serverHost = "imap.aol.com";
                        serverPort = 993;
                    }
                    else if (providerIndex == 30)
                    {
                        serverHost = "imap-mail.outlook.com";
                        serverPort = 993;
                    }
                    else if (providerIndex == 31)
                    {
                        serverHost = "imap-mail.outlook.com";
                        serverPort = 993;
                    }
                    else if (providerIndex == 32)
                    {
                        // The host is the text after the first '@' of the account, so an address
                        // at example.org yields example.org; without an '@', serverHost is left
                        // unchanged.
                        int atSymbol = accountTextBox.Text.IndexOf('@');
                        if (atSymbol != -1)
                        {
                            serverHost = (accountTextBox.Text.Substring(atSymbol + 1));
                        }
                        serverPort = 993;
                    }
                    else if (providerIndex == 28)
                    {
                        // int.TryParse writes straight into serverPort, so a non-numeric port both
                        // sets it to 0 and takes this error path.
                        if (serverTextBox2.Text.Trim() == string.Empty ||
                            !int.TryParse(portTextBox2.Text, out serverPort))
                        {
                            string Checker13 = string.Empty;

                            if (serverTextBox2.Text.Trim() == string.Empty) Checker13 = "Server Address Cannot Be Empty !!!";

                            else Checker13 = "IMAP Port Cannot Be Empty !!!";

                            MessageBoxButtons buttons1 = MessageBoxButtons.OK;

                            MessageBox.Show(Checker13, messageCaption, buttons1, MessageBoxIcon.Exclamation);

                            // The advanced option check box is cleared along with the error.
                            advancedTabCheck.Checked = false;

                            EnableControls();

                            return;
                        }

                        serverHost = serverTextBox2.Text;

                    }
                    loginUser = accountTextBox.Text;
                    loginPassword = passwordTextBox.Text;

                    email = loginUser;
                    
                    // SSL and the port are set before Connect, which uses them for the connection.
                    imap.Ssl = true;
                    imap.Port = serverPort;
                    success = imap.Connect(serverHost);
                    // successlogin starts true, so when Connect fails the failure is carried by
                    // success alone; after a connect, it ends up holding the result of the last
                    // login or folder-creation step.
                    bool successlogin = true;
                    if (success == true)
                    {
                        successlogin = imap.Login(email, loginPassword); 
                        if (successlogin == true)
                        {
                            // Creating the target folder doubles as a write test. If the plain
                            // name is refused, it is retried under INBOX with a dot, so Backup
                            // becomes INBOX.Backup. Only that fallback name is passed to
                            // SetTargetFolder and sets mailboxCreated.
                            successlogin = imap.CreateMailbox(folderName);
                            if (successlogin == false)
                            {
                                folderName = "INBOX" + "." + folderName;
                                successlogin = imap.CreateMailbox(folderName);
                                if (successlogin == true)
                                {
                                    SetTargetFolder(folderName);
                                    mailboxCreated = true;
                                }

                            }
                            bool success3 = imap.Disconnect();
                        }
                        else
                            imap.Disconnect();
                        // For index 31, a failed login or folder creation on the first host leads
                        // to a second host and, if needed, a third. Each retry resets the folder
                        // name from the text box and reuses the same port and SSL setting, and the
                        // retries run only when the first Connect succeeded.
                        if (successlogin != true && providerIndex == 31)
                        {
                            serverHost = "outlook.live.com";
                            serverPort = 993;
                            folderName = folderNameTextBox.Text;


                            success = imap.Connect(serverHost);
                            successlogin = true;

                            if (success == true)
                            {
                                successlogin = imap.Login(email, loginPassword);
                                if (successlogin == true)
                                {
                                    successlogin = imap.CreateMailbox(folderName);
                                    if (successlogin == false)
                                    {
                                        folderName = "INBOX" + "." + folderName;
                                        successlogin = imap.CreateMailbox(folderName);
                                        if (successlogin == true)
                                        {
                                            SetTargetFolder(folderName);
                                            mailboxCreated = true;
                                        }

                                    }
                                    bool success3 = imap.Disconnect();
                                }
                                else
                                    imap.Disconnect();

                                // The third host is tried only when the second host connected but
                                // its login or folder creation failed.
                                if (successlogin != true)
                                {
                                    serverHost = "outlook.com";
                                    serverPort = 993;
                                    folderName = folderNameTextBox.Text;


                                    success = imap.Connect(serverHost);
                                    successlogin = true;

                                    if (success == true)
                                    {
                                        successlogin = imap.Login(email, loginPassword);
                                        if (successlogin == true)
                                        {
                                            successlogin = imap.CreateMailbox(folderName);
                                            if (successlogin == false)
                                            {
                                                folderName = "INBOX" + "." + folderName;
                                                successlogin = imap.CreateMailbox(folderName);
                                                if (successlogin == true)
                                                {
                                                    SetTargetFolder(folderName);
                                                    mailboxCreated = true;
                                                }

                                            }
                                            bool success3 = imap.Disconnect();
                                        }
                                        else
                                            imap.Disconnect();
                                    }
                                }
                            }
                        }
                    }
                    // A failed step on whichever host was tried last ends here with a
                    // provider-specific message; for the Gmail and Yahoo indices, a help page is
                    // also opened in the default browser.
                    if (!success || !successlogin)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        if (providerIndex == 18 || providerIndex == 29)
                        {
                            DialogResult result = MessageBox.Show("Authentication Failed! Either Credentials or Server Port / Information is Wrong" + "\n" + "Please verify IMAP is enabled or not please follow this link https://support.google.com/mail/topic/7103?h1-en for help and troubleshoot" + "\n" + "After verification kindly try again", messageCaption, buttons, MessageBoxIcon.Exclamation);
                            Process.Start(new ProcessStartInfo("https://support.google.com/mail/topic/7103?hl=en"));
                        }
                        else if (providerIndex == 20)
                        {
                            MessageBox.Show("Credentials Are Not Accepted By 3rd Party Software Please Create Application Password Help With This Application Password Link Please in Help Section (Click Help Button Top Right Corner)", messageCaption, buttons, MessageBoxIcon.Exclamation);
                            Process.Start("https://login.yahoo.com/account/security");
                        }
                        else if (providerIndex == 21 || providerIndex == 30 || providerIndex == 31 || providerIndex == 32 || providerIndex == 28)
                            MessageBox.Show("Authentication Failed! Either Credentials or Server Port / Information is Wrong" + "\n" + "Please confirm Credentials or Server Port Information and Try again", messageCaption, buttons, MessageBoxIcon.Exclamation);
                        EnableControls();
                        return;
                    }
                    else
                    {
                        // On success, the shared loginUser holds the address that logged in.
                        loginUser = email;
                    }
                }
                catch (System.Exception)
                {
                    // An exception from Connect, Login or CreateMailbox gets the same
                    // provider-specific messages as a plain failure.
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    if (providerIndex == 18 || providerIndex == 29)
                    {
                        DialogResult result = MessageBox.Show("Authentication Failed! Either Credentials or Server Port / Information is Wrong" + "\n" + "Please verify IMAP is enabled or not please follow this link https://support.google.com/mail/topic/7103?h1-en for help and troubleshoot" + "\n" + "After verification kindly try again", messageCaption, buttons, MessageBoxIcon.Exclamation);
                        Process.Start(new ProcessStartInfo("https://support.google.com/mail/topic/7103?hl=en"));
                    }
                    else if (providerIndex == 20)
                    {
                        DialogResult result = MessageBox.Show("Credentials Are Not Accepted By 3rd Party Software Please Create Application Password Help With This Application Password Link Please in Help Section (Click Help Button Top Right Corner)", messageCaption, buttons, MessageBoxIcon.Exclamation);
                        Process.Start("https://login.yahoo.com/account/security");
                    }
                    else if (providerIndex == 21 || providerIndex == 30 || providerIndex == 31 || providerIndex == 32 || providerIndex == 28)
                    {
                        DialogResult result15 = MessageBox.Show("Authentication Failed! Either Credentials or Server Port / Information is Wrong" + "\n" + "Please confirm Credentials or Server Port Information and Try again", messageCaption, buttons, MessageBoxIcon.Exclamation);
                    }
                    EnableControls();
                    return;
                }
                // Reached only after the test connection and folder creation succeeded.
                StartWorkerThreadSafe();
            }
            catch (System.Exception)
            {
                // Catches exceptions outside the inner handlers, such as those raised while
                // reading the fields or building the folder name.
                string message12 = "Please Provide Valid User Name or Password for IMAP Account !!!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result1 = MessageBox.Show(message12, messageCaption, buttons, MessageBoxIcon.Exclamation);
                EnableControls();
            }

        }
    }
}
