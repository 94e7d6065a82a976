/*
 * Checks the user's IMAP logins and target folder before an upload thread starts.
 * ImapOptionForFiles picks a host, port and login for the chosen provider and connects with
 * Aspose.Email. It checks the Inbox and makes sure the archive folder exists. On failure it
 * retries with shorter timeouts before telling the user. Success hands off to
 * StartWorkerThreadSafe, which runs UploadFilesToImap on a new thread and locks the input
 * controls. The connection code sets the fields serverHost, serverPort, loginUser, loginPassword
 * and mailboxCreated, and may call SetTargetFolder.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace QuadeRio
{
public partial class Wizard : Form
    {
        /// <summary>
        /// Each failing branch shows a message box, calls EnableControls and returns without
        /// starting the worker. Only a successful connection, or an OAuth sign-in, reaches
        /// StartWorkerThreadSafe.
        /// </summary>
        public void ImapOptionForFiles()
        {
            // FolderDelimiter is cleared on every call, whichever path follows.
            FolderDelimiter = "";
            // With OAuth signed in, the login and folder checks are skipped and processedMessages
            // is set to 1 rather than 0.
            if (IsOAuthSignedIn())
            {
                processedMessages = 1;
                StartWorkerThreadSafe();
                return;

            }
            processedMessages = 0;

            Aspose.Email.Clients.Imap.ImapClient imapClient = null;
            try
            {
                string MessageString_1;
                // A field that is blank or only whitespace counts as empty, so no connection is
                // attempted.
                if (accountTextBox.Text.Trim() == string.Empty || passwordTextBox.Text.Trim() == string.Empty)
                {
                    MessageString_1 = string.Empty;
                    // If providerIndex matches none of these values, MessageString_1 stays empty
                    // and the message box shows no text.
                    if (providerIndex == 18)
                        MessageString_1 = "You have not specified the migration logins";
                    else if (providerIndex == 29)
                        MessageString_1 = "You have not specified the migration logins";
                    else if (providerIndex == 20)
                        MessageString_1 = "You have not specified the migration logins";
                    else if (providerIndex == 21)
                        MessageString_1 = "You have not specified the server logins";
                    else if (providerIndex == 30)
                        MessageString_1 = "You have not specified the migration logins";
                    else if (providerIndex == 31)
                        MessageString_1 = "You have not specified the migration logins";
                    else if (providerIndex == 32)
                        MessageString_1 = "You have not specified the migration logins";
                    else if (providerIndex == 28)
                        MessageString_1 = "You have not specified the migration logins";
                    MessageBoxButtons MessageBoxButtons_1 = MessageBoxButtons.OK;
                    DialogResult result1 = MessageBox.Show(MessageString_1, messageCaption, MessageBoxButtons_1, MessageBoxIcon.Exclamation);
                    EnableControls();
                    return;
                }
                string archivefolder = folderNameTextBox.Text;
                // Only for providerIndex 21 are both slash kinds in the folder name turned into
                // dots, so "a/b\c" becomes "a.b.c". The existence and creation checks below are
                // also skipped for 21.
                if (providerIndex == 21)
                {
                    archivefolder = folderNameTextBox.Text;
                    archivefolder = archivefolder.Replace("/", ".");
                    archivefolder = archivefolder.Replace(@"\", ".");
                }
                try
                {
                    UpdateProgress(-1);
                    string domainSuffix = string.Empty;
                    // Each provider branch fixes serverHost, port 993 and a domainSuffix. For 30,
                    // 31, 32 and 28 the suffix is empty. An unlisted providerIndex keeps whatever
                    // serverHost and serverPort already held.
                    if (providerIndex == 18 || providerIndex == 29)
                    {
                        domainSuffix = "@gmail.com";
                        serverHost = "imap.gmail.com";
                        serverPort = 993;
                    }
                    else if (providerIndex == 20)
                    {
                        domainSuffix = "@live.fr";
                        serverHost = "imap.live.com";
                        serverPort = 993;
                    }
                    else if (providerIndex == 21)
                    {
                        domainSuffix = "@connectionmail.com";
                        serverHost = "mail.connectionmail.com";
                        serverPort = 993;
                    }
                    else if (providerIndex == 30)
                    {
                        domainSuffix = "";
                        serverHost = "imap.mail.me.com";
                        serverPort = 993;
                    }
                    else if (providerIndex == 31)
                    {
                        domainSuffix = "";
                        serverHost = "imap.lycos.co.uk";
                        serverPort = 993;
                    }
                    else if (providerIndex == 32)
                    {
                        domainSuffix = "";
                        // The host is taken from the account after its first '@', so "name@host"
                        // gives "host". Without an '@', serverHost keeps its previous value.
                        int idxfind = accountTextBox.Text.IndexOf('@');
                        if (idxfind != -1)
                            serverHost = accountTextBox.Text.Substring(idxfind + 1);
                        serverPort = 993;
                    }
                    else if (providerIndex == 28)
                    {
                        // int.TryParse writes serverPort even when it fails, leaving 0 there
                        // before the early return. A blank server name is reported ahead of a bad
                        // port.
                        if (serverTextBox2.Text.Trim() == string.Empty || !int.TryParse(portTextBox2.Text, out serverPort))
                        {
                            string usermessage_importother = string.Empty;
                            if (serverTextBox2.Text.Trim() == string.Empty)
                                usermessage_importother = "You have not specified the imap provider";
                            else usermessage_importother = "You have not specified the imap port";
                            MessageBoxButtons MessageBoxButtons_1 = MessageBoxButtons.OK;
                            MessageBox.Show(usermessage_importother, messageCaption, MessageBoxButtons_1, MessageBoxIcon.Exclamation);
                            advancedTabCheck.Checked = false;
                            EnableControls();
                            return;
                        }
                        domainSuffix = "";
                        serverHost = serverTextBox2.Text;
                    }
                    // On the retry paths below, loginUser still holds the account text exactly as
                    // typed, because the suffixed name is only stored once the first attempt
                    // succeeds.
                    this.loginUser = accountTextBox.Text;
                    this.loginPassword = passwordTextBox.Text;
                    string originalemailname1 = loginUser;
                    // An empty suffix is contained in every string, so for suffix-free providers
                    // the login is always used as typed. For the others the suffix is appended
                    // only when the lowercased, trimmed login lacks it.
                    if (this.loginUser.ToLower().Trim().Contains(domainSuffix))
                    {
                        imapClient = new Aspose.Email.Clients.Imap.ImapClient(serverHost, serverPort, originalemailname1, loginPassword);
                    }
                    else
                    {
                        imapClient = new Aspose.Email.Clients.Imap.ImapClient(serverHost, serverPort, originalemailname1 + domainSuffix, loginPassword);
                        originalemailname1 = originalemailname1 + domainSuffix;
                    }
                    // The timeout is in milliseconds. Each later attempt uses a shorter one:
                    // 40000, then 30000, then 15000.
                    imapClient.Timeout = 40000;
                    // Fetching Inbox info is how the login is tested. Any failure here jumps to
                    // the catch and its retry.
                    imapClient.GetFolderInfo("Inbox");
                    if (providerIndex != 21)
                        if (!imapClient.ExistFolder(archivefolder))
                        {
                            // If creating the folder fails, one more try is made with "Zzz " in
                            // front of the name. Only that renamed folder is passed to
                            // SetTargetFolder and sets mailboxCreated. A second failure throws
                            // into the retry path.
                            try { imapClient.CreateFolder(archivefolder); }
                            catch { archivefolder = "Zzz " + archivefolder; imapClient.CreateFolder(archivefolder); SetTargetFolder(archivefolder); mailboxCreated = true; }
                        }
                    imapClient.Dispose();
                    // The possibly suffixed login is stored for later use only after the check
                    // succeeds.
                    loginUser = originalemailname1;
                }
                catch
                {
                    // The second attempt resets host and port for providers 30 and 31. It then
                    // reconnects with the unsuffixed login and the same Inbox and folder checks.
                    if (providerIndex == 30)
                    {
                        serverHost = "imap.mail.me.com";
                        serverPort = 993;
                    }
                    else if (providerIndex == 31)
                    {
                        serverHost = "imap.lycos.co.uk";
                        serverPort = 993;
                    }
                    try
                    {
                        imapClient.Dispose();
                        // Disposing first drops the client from the failed attempt before a new
                        // one replaces it.
                        imapClient = new Aspose.Email.Clients.Imap.ImapClient(serverHost, serverPort, loginUser, loginPassword);
                        imapClient.Timeout = 30000;
                        imapClient.GetFolderInfo("Inbox");
                        if (providerIndex != 21)
                            if (!imapClient.ExistFolder(archivefolder))
                            {
                                try { imapClient.CreateFolder(archivefolder); }
                                catch { archivefolder = "Zzz " + archivefolder; imapClient.CreateFolder(archivefolder); SetTargetFolder(archivefolder); mailboxCreated = true; }

                            }
                        imapClient.Dispose();
                    }
                    catch
                    {
                        // Every provider except 30 ends here after two failures. Providers 18, 29
                        // and 20 also open an unlock page in the default browser through
                        // Process.Start.
                        if (providerIndex != 30)
                        {
                            imapClient?.Dispose();
                            MessageBoxButtons MessageBoxButtons_3 = MessageBoxButtons.OK;
                            if (providerIndex == 18 || providerIndex == 29)
                            {
                                DialogResult result3 = MessageBox.Show("Oops, either you have specified the wrong gmail user/password provided, or you need to enable imap settings in  your gmail account on the web (http://www.vendor.example/myaccount/wiz29.png) ", messageCaption, MessageBoxButtons_3, MessageBoxIcon.Exclamation);
                                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://accounts.google.com/DisplayUnlockCaptcha"));
                            }
                            else if (providerIndex == 20)
                            {
                                DialogResult result4 = MessageBox.Show("Oops, the specified logins are incorrectly provided, please re-enter your logins", messageCaption, MessageBoxButtons_3, MessageBoxIcon.Exclamation);
                                System.Diagnostics.Process.Start("https://account.live.com/DisplayUnlockCaptcha");
                            }
                            else if (providerIndex == 21 || providerIndex == 30 || providerIndex == 31 || providerIndex == 32 || providerIndex == 28)
                                MessageBox.Show("Oops, the specified logins are incorrectly provided, please re-enter your logins", messageCaption, MessageBoxButtons_3, MessageBoxIcon.Exclamation);
                            EnableControls();
                            return;
                        }
                        // Only providerIndex 30 gets a third attempt, against this fixed host on
                        // port 993.
                        serverHost = "FALLBACK_IMAP_HOST";
                        serverPort = 993;
                        try
                        {
                            imapClient.Dispose();
                            imapClient = new Aspose.Email.Clients.Imap.ImapClient(serverHost, serverPort, loginUser, loginPassword);
                            // The last attempt waits 15000 ms before timing out.
                            imapClient.Timeout = 15000;
                            imapClient.GetFolderInfo("Inbox");
                            if (providerIndex != 21)
                                if (!imapClient.ExistFolder(archivefolder))
                                {
                                    try { imapClient.CreateFolder(archivefolder); }
                                    catch { archivefolder = "Zzz " + archivefolder; imapClient.CreateFolder(archivefolder); SetTargetFolder(archivefolder); mailboxCreated = true; }
                                }
                            imapClient.Dispose();
                        }
                        catch
                        {
                            // Here the third attempt has also failed. The same provider-specific
                            // messages are shown before the controls are re-enabled.
                            imapClient?.Dispose();
                            MessageBoxButtons MessageBoxButtons_4 = MessageBoxButtons.OK;
                            if (providerIndex == 18 || providerIndex == 29)
                            {
                                DialogResult result5 = MessageBox.Show("Oops, either you have specified the wrong gmail user/password provided, or you need to enable imap settings in  your gmail account on the web (http://www.vendor.example/myaccount/wiz29.png) ", messageCaption, MessageBoxButtons_4, MessageBoxIcon.Exclamation);
                                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://accounts.google.com/DisplayUnlockCaptcha"));
                            }
                            else if (providerIndex == 20)
                            {
                                MessageBox.Show("Oops, the specified logins are incorrectly provided, please re-enter your logins", messageCaption, MessageBoxButtons_4, MessageBoxIcon.Exclamation);
                                System.Diagnostics.Process.Start("https://account.live.com/DisplayUnlockCaptcha");
                            }
                            else if (providerIndex == 21 || providerIndex == 30 || providerIndex == 31 || providerIndex == 32 || providerIndex == 28)
                                MessageBox.Show("Oops, the specified logins are incorrectly provided, please re-enter your logins", messageCaption, MessageBoxButtons_4, MessageBoxIcon.Exclamation);
                            EnableControls();
                            return;
                        }
                    }
                }

                // This is reached only when one of the connection attempts succeeded.
                StartWorkerThreadSafe();
            }
            catch (System.Exception)
            {
                // Any exception escaping the steps above ends here with a generic connection
                // message, and the controls are re-enabled.
                string MessageString_4 = "Oops, please ensure you have a stable internet connection! and try again.  ";
                MessageBoxButtons MessageBoxButtons_5 = MessageBoxButtons.OK;
                DialogResult result6 = MessageBox.Show(MessageString_4, messageCaption, MessageBoxButtons_5, MessageBoxIcon.Exclamation);
                EnableControls();
            }
        }
        /// <summary>
        /// Runs UploadFilesToImap on a new background thread. It has the same body as
        /// StartWorkerThreadSafe but marshals itself through a StartWorkerThreadCallback delegate.
        /// </summary>
        private void StartWorkerThread()
        {
            try
            {
                // InvokeRequired on savingTabPage2 tells whether this runs off the UI thread. If
                // so, Invoke re-runs the method on the UI thread and waits for it, so the controls
                // are only touched there.
                if (!this.savingTabPage2.InvokeRequired)
                {
                    actionButton.Enabled = true;
                    workerThread = new System.Threading.Thread(new System.Threading.ThreadStart(UploadFilesToImap));
                    if (!(workerThread == null))
                    {
                        // The action button stays enabled and its caption comes from string table
                        // entry 11628. The account, password, browse, server and port inputs are
                        // disabled while the upload runs.
                        actionButton.Text = App.Resources.StringTable.Get(11628);
                        browseButton2.Enabled = false;
                        accountTextBox.Enabled = false;
                        passwordTextBox.Enabled = false;
                        serverTextBox2.Enabled = false;
                        portTextBox2.Enabled = false;
                    }
                    workerThread.Start();
                }
                else
                {
                    StartWorkerThreadCallback del = new StartWorkerThreadCallback(this.StartWorkerThread);
                    this.Invoke(del, new object[] { });
                }
            }
            catch
            {
                // If creating or starting the thread throws, the controls are re-enabled and
                // nothing else is reported.
                EnableControls();
            }
        }

        /// <summary>
        /// ImapOptionForFiles calls this to start the upload. The flow matches StartWorkerThread:
        /// marshal to the UI thread when needed, create and start the UploadFilesToImap thread,
        /// lock the inputs, and call EnableControls on any exception.
        /// </summary>
        private void StartWorkerThreadSafe()
        {
            try
            {
                if (!this.savingTabPage2.InvokeRequired)
                {
                    actionButton.Enabled = true;
                    workerThread = new System.Threading.Thread(new System.Threading.ThreadStart(UploadFilesToImap));
                    if (!(workerThread == null))
                    {
                        actionButton.Text = App.Resources.StringTable.Get(11628);
                        browseButton2.Enabled = false;
                        accountTextBox.Enabled = false;
                        passwordTextBox.Enabled = false;
                        serverTextBox2.Enabled = false;
                        portTextBox2.Enabled = false;
                    }
                    workerThread.Start();
                }
                else
                {
                    StartWorkerThreadSafeCallback del = new StartWorkerThreadSafeCallback(this.StartWorkerThreadSafe);
                    this.Invoke(del, new object[] { });
                }
            }
            catch
            {
                EnableControls();
            }
        }

        /// <summary>
        /// Changes the caller's variable through ref and also returns the same string. It trims the
        /// name and replaces each of : * ? &gt; &lt; | " \ / tab and newline with '_', so "a:b/c?"
        /// becomes "a_b_c_". Other characters, including carriage return, are left as they are.
        /// </summary>
        private string SanitizeFileName(ref string fileName)
        {
            try
            {
                // A null name makes Trim throw. The empty catch swallows that, and null is
                // returned unchanged.
                fileName = fileName.Trim();
                fileName = fileName.Replace(':', '_');
                fileName = fileName.Replace('*', '_');
                fileName = fileName.Replace('?', '_');
                fileName = fileName.Replace('>', '_');
                fileName = fileName.Replace('<', '_');
                fileName = fileName.Replace('|', '_');
                fileName = fileName.Replace('"', '_');
                fileName = fileName.Replace('\\', '_');
                fileName = fileName.Replace('/', '_');
                fileName = fileName.Replace('\t', '_');
                fileName = fileName.Replace('\n', '_');
            }
            catch
            {
            }
            // If an exception interrupts the replacements, the partly changed name is returned,
            // and the caller's variable holds that same value.
            return fileName;
        }
    }
}
