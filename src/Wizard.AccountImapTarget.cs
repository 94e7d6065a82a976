/*
 * Checks the IMAP target credentials typed into the wizard, picks an IMAP host and port from
 * providerIndex or the form fields, and tests the account by connecting over SSL, logging in and
 * creating the target folder before any migration starts. IMAPOption runs this test with a
 * short-lived Chilkat.Imap object. It writes the chosen host, port, user and password into form
 * fields that outlive the call (serverHost, serverPort, loginUser, loginPassword), and it may
 * redirect the target folder through SetTargetFolder. Only after the test succeeds does it hand
 * off, either to RunMappedMailboxJobs for the advanced path or to StartWorker, which locks the
 * form and starts UploadAccountToImap on a new thread. Each failure path shows a message box and
 * calls ResetUi.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using Microsoft.Identity.Client;
using System.Security.Cryptography.X509Certificates;

using Google.Apis.Auth.OAuth2;
using Google.Apis.Gmail.v1;
using Google.Apis.PeopleService.v1;
using static Google.Apis.Requests.BatchRequest;

using Google.Apis.PeopleService.v1.Data;
using Google.Apis.Auth;

using Google.Apis.Services;

using App.Resources;

namespace QuadeRio
{
    public partial class Wizard : System.Windows.Forms.Form
    {
        #region globalIMAP
        /// <summary>
        /// Entry point for an IMAP target run. Each validation or connection failure returns early
        /// after a message, so nothing is started unless every step below succeeds.
        /// </summary>
        public void IMAPOption()
        {
            try
            {
                // Resets the processed-message count so this run starts from zero.
                processedMessages = 0;
                // Both fields are trimmed, so whitespace-only input counts as empty. The warning
                // text is chosen by providerIndex; for an index not listed, sWarning stays empty
                // and the box still shows.
                if (emailTextBox2.Text.Trim() == string.Empty || passwordTextBox2.Text.Trim() == string.Empty)
                {
                    string sWarning = string.Empty;
                    if (providerIndex == 18)
                        sWarning = StringTable.GetString(67823);
                    else if (providerIndex == 29)
                        sWarning = StringTable.GetString(67918);
                    else if (providerIndex == 20)
                        sWarning = StringTable.GetString(68035);
                    else if (providerIndex == 21)
                        sWarning = StringTable.GetString(68130);
                    else if (providerIndex == 30)
                        sWarning = StringTable.GetString(68235);
                    else if (providerIndex == 31)
                        sWarning = StringTable.GetString(68338);
                    else if (providerIndex == 32)
                        sWarning = StringTable.GetString(68453);
                    else if (providerIndex == 28)
                        sWarning = StringTable.GetString(68552);
                    MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
                    MessageBox.Show(sWarning, messageCaption, messageBoxButtons, MessageBoxIcon.Exclamation);
                    // Unchecks the advanced option before ResetUi, so a retry does not go down the
                    // mapped-mailbox path unless the user sets it again.
                    advancedTabCheck.Checked = false;
                    ResetUi();
                    return;
                }
                Chilkat.Imap imapobject;

                String sFolder = folderPathBox.Text;
                if (providerIndex == 21)
                {
                    sFolder = folderPathBox.Text;

                    sFolder = sFolder.Replace("@yahoo.com", "");
                    sFolder = sFolder.Replace("@yahoo.in", "");
                }
                try
                {
                    // If construction or the unlock call throws, the method stops before any
                    // connection is tried. The bool returned by UnlockComponent is not checked
                    // afterwards.
                    imapobject = new Chilkat.Imap();
                    bool success = imapobject.UnlockComponent("CHILKAT_UNLOCK_CODE");
                }
                catch (Exception exc)
                {

                    MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
                    MessageBox.Show("Problem loading mail service", messageCaption, messageBoxButtons, MessageBoxIcon.Error);
                    return;

                }


                try
                {


                    SetUserStatus(-1);
                    string sUserName;
                    bool bConnectionEstablished, bExists2;
                    // Fixed providers all use port 993, which matches the implicit-SSL connection
                    // set up below. For an index not matched here, serverHost and serverPort keep
                    // whatever values they already had.
                    if (providerIndex == 18 ||
                        providerIndex == 29)
                    {
                        serverHost = StringTable.GetString(68647);
                        serverPort = 993;
                    }
                    else if (providerIndex == 20)
                    {
                        serverHost = StringTable.GetString(68676);
                        serverPort = 993;
                    }
                    else if (providerIndex == 21)
                    {
                        serverHost = StringTable.GetString(68729);
                        serverPort = 993;
                    }
                    else if (providerIndex == 30)
                    {
                        serverHost = StringTable.GetString(68774);
                        serverPort = 993;
                    }
                    else if (providerIndex == 31)
                    {
                        serverHost = StringTable.GetString(68831);
                        serverPort = 993;
                    }
                    else if (providerIndex == 32)
                    {
                        int iIndexOfAt = emailTextBox2.Text.IndexOf('@');
                        if (iIndexOfAt != -1)
                            serverHost = emailTextBox2.Text.Substring(iIndexOfAt + 1);
                        serverPort = 993;
                    }
                    else if (providerIndex == 28)
                    {
                        // Manual settings. An empty server is reported before a bad port. A failed
                        // TryParse leaves serverPort at 0, but the method returns before that
                        // value is used.
                        if (serverTextBox.Text.Trim() == string.Empty ||
                            !Int32.TryParse(portTextBox.Text, out serverPort))
                        {
                            string str = string.Empty;
                            if (serverTextBox.Text.Trim() == string.Empty)
                                str = "Please enter server name.";
                            else
                                str = "Please enter port number.";
                            MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
                            MessageBox.Show(str, messageCaption, messageBoxButtons, MessageBoxIcon.Exclamation);
                            advancedTabCheck.Checked = false;
                            ResetUi();
                            return;
                        }
                        serverHost = serverTextBox.Text;

                    }
                    // Credentials are stored in form fields rather than locals, so they remain set
                    // after this method returns.
                    loginUser = emailTextBox2.Text;
                    loginPassword = passwordTextBox2.Text;
                    sUserName = loginUser;

                    // Ssl and Port must be set before Connect, because Connect uses them for the
                    // session it opens.
                    imapobject.Ssl = true;
                    imapobject.Port = serverPort;


                    bConnectionEstablished = imapobject.Connect(serverHost);


                    // bExists2 starts true so that a failed Connect is reported only through
                    // bConnectionEstablished. The check at the end of the probe tests both flags.
                    bExists2 = true;
                    if (bConnectionEstablished)
                    {
                        bExists2 = imapobject.Login(sUserName, loginPassword);
                        if (bExists2)
                        {
                            // Tries to create the folder as typed. If that fails, it retries under
                            // "Migrated1/", so "Archive" becomes "Migrated1/Archive". Only a
                            // successful retry calls SetTargetFolder and sets mailboxCreated.
                            bExists2 = imapobject.CreateMailbox(sFolder);

                            if (!bExists2)
                            {

                                sFolder = "Migrated1/" + sFolder;
                                bExists2 = imapobject.CreateMailbox(sFolder);
                                if (bExists2)
                                {
                                    SetTargetFolder(sFolder);
                                    mailboxCreated = true;
                                }
                            }
                        }
                        // The test connection is closed whether or not login and folder creation
                        // succeeded.
                        imapobject.Disconnect();
                        // For providerIndex 31 only: if the first host connected but login or
                        // folder creation failed, the same steps are repeated against two fixed
                        // hosts in turn. This block is reached only when the first Connect
                        // succeeded.
                        if (bExists2 == false && providerIndex == 31)
                        {
                            serverHost = "mail.office365.com";
                            serverPort = 993;
                            // sFolder is reloaded from the form, so the "Migrated1/" prefix from
                            // the failed attempt is not added twice.
                            sFolder = folderPathBox.Text;
                            bConnectionEstablished = imapobject.Connect(serverHost);
                            bExists2 = true;
                            if (bConnectionEstablished)
                            {
                                bExists2 = imapobject.Login(sUserName, loginPassword);
                                if (bExists2)
                                {
                                    bExists2 = imapobject.CreateMailbox(sFolder);
                                    if (!bExists2)
                                    {
                                        sFolder = "Migrated1/" + sFolder;
                                        bExists2 = imapobject.CreateMailbox(sFolder);
                                        if (bExists2)
                                        {
                                            SetTargetFolder(sFolder);
                                            mailboxCreated = true;
                                        }
                                    }
                                }
                                imapobject.Disconnect();
                                // Second fallback host. It runs only if the first fallback
                                // connected but still failed to log in or create a folder.
                                if (bExists2 == false)
                                {
                                    serverHost = "outlook.office365.com";
                                    serverPort = 993;
                                    sFolder = folderPathBox.Text;
                                    bConnectionEstablished = imapobject.Connect(serverHost);
                                    bExists2 = true;
                                    if (bConnectionEstablished)
                                    {
                                        bExists2 = imapobject.Login(sUserName, loginPassword);
                                        if (bExists2)
                                        {
                                            bExists2 = imapobject.CreateMailbox(sFolder);
                                            if (!bExists2)
                                            {
                                                sFolder = "Migrated1/" + sFolder;
                                                bExists2 = imapobject.CreateMailbox(sFolder);
                                                if (bExists2)
                                                {
                                                    SetTargetFolder(sFolder);
                                                    mailboxCreated = true;
                                                }
                                            }
                                        }
                                        bool bCHECK = imapobject.Disconnect();
                                    }
                                }
                            }
                        }
                    }
                    // Any unsuccessful Connect, Login or folder creation ends here. The message
                    // wording depends on providerIndex, and an unlisted index shows no box but
                    // still resets the form.
                    if (!bConnectionEstablished || !bExists2)
                    {

                        MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
                        if (providerIndex == 18 || providerIndex == 29) {
                            MessageBox.Show("Unable to establish successful mailbox connection. Please check the Email Address, Password & Imap/Smtp setting. Also verify less secure app option is ON on the setting of gmail account.", messageCaption, messageBoxButtons, MessageBoxIcon.Exclamation);
                        } else if (providerIndex == 20)
                        {
                            MessageBox.Show("Verify if IMAP are enabled in both source and target account at the moment", messageCaption, messageBoxButtons, MessageBoxIcon.Exclamation);
                        } else if (providerIndex == 21
                            || providerIndex == 30
                            || providerIndex == 31
                            || providerIndex == 32
                            || providerIndex == 28)
                        {
                            MessageBox.Show("Unable to establish successful mailbox connection. Please check the Email Address, Password & Imap/Smtp setting.", messageCaption, messageBoxButtons, MessageBoxIcon.Exclamation);
                        }

                        advancedTabCheck.Checked = false;
                        ResetUi();
                        return;
                    }
                    loginUser = sUserName;

                }


                catch (Exception exc)
                {
                    MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
                    if (providerIndex == 18 || providerIndex == 29)
                    {
                        MessageBox.Show("Unable to establish successful mailbox connection. Please check the Email Address, Password & Imap/Smtp setting. Also verify less secure app option is ON on the setting of gmail account.", messageCaption, messageBoxButtons, MessageBoxIcon.Exclamation);
                    }
                    else if (providerIndex == 20)
                    {
                        MessageBox.Show("Verify if IMAP are enabled in both source and target account at the moment", messageCaption, messageBoxButtons, MessageBoxIcon.Exclamation);
                    }
                    else if (providerIndex == 21
                        || providerIndex == 30
                        || providerIndex == 31
                        || providerIndex == 32
                        || providerIndex == 28)
                    {
                        MessageBox.Show("Unable to establish successful mailbox connection. Please check the Email Address, Password & Imap/Smtp setting.", messageCaption, messageBoxButtons, MessageBoxIcon.Exclamation);
                    }

                    advancedTabCheck.Checked = false;
                    ResetUi();
                    return;
                }

                // The advanced path runs only when the checkbox is both checked and visible. A
                // checked but hidden box falls through to StartWorker.
                if (advancedTabCheck.Checked == true && advancedTabCheck.Visible == true)
                {


                    // The two mapped runs are called in order, 0 then 1, on the calling thread.
                    RunMappedMailboxJobs(0);
                    RunMappedMailboxJobs(1);



                }
                else
                {
                    StartWorker();
                }
            }
            catch
            {
                string sMessage = "Unable to proceed with the migration process, plesae verify the configuration settings";
                MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
                MessageBox.Show(sMessage, messageCaption, messageBoxButtons, MessageBoxIcon.Exclamation);
                ResetUi();
            }
        }
        #endregion
        #region StartWorker()
        /// <summary>
        /// Locks the wizard's inputs and starts the upload thread. When called from another thread
        /// it re-invokes itself on the UI thread first.
        /// </summary>
        private void StartWorker()
        {
            try
            {
                // Every control on the form shares the form's UI thread, so checking one control
                // tells whether this call is on that thread.
                if (!this.useFiltersCheckBox.InvokeRequired)
                {
                    this.loginButton.Enabled = true;
                    // The thread runs UploadAccountToImap. Creating it does not start it, so the
                    // form can be locked first.
                    calendarThread = new System.Threading.Thread(UploadAccountToImap);
                    if (calendarThread != null)
                    {
                        // The start button gets new text, and every setting input is disabled so
                        // the options cannot change while the upload thread runs.
                        startButton.Text = StringTable.Get(11628);
                        browseButton.Enabled = false;
                        emailTextBox2.Enabled = false;
                        passwordTextBox2.Enabled = false;
                        serverTextBox.Enabled = false;
                        portTextBox.Enabled = false;
                        exchangeIncludeCheckBox.Enabled = false;
                        useFiltersCheckBox.Enabled = false;
                        advancedOverwriteCheckBox.Enabled = false;
                        advancedSkipErrorsCheckBox.Enabled = false;
                        advancedVerboseCheckBox.Enabled = false;
                        advancedDeleteCheckBox.Enabled = false;
                        advancedCompressCheckBox.Enabled = false;
                        advancedRecurseCheckBox.Enabled = false;
                        advancedMarkCheckBox.Enabled = false;
                        advancedHeaderCheckBox.Enabled = false;
                        advancedHiddenCheckBox.Enabled = false;
                        fromDatePicker.Enabled = false;
                        toDatePicker.Enabled = false;
                        advancedTempTextBox.Enabled = false;
                        advancedFilterTextBox.Enabled = false;
                        advancedPrefixTextBox.Enabled = false;
                        advancedNoteTextBox.Enabled = false;


                    }
                    // Started only after the UI is locked, so the worker never runs while settings
                    // are still editable.
                    calendarThread.Start();
                }
                else
                {
                    // Invoke blocks until StartWorker has run on the UI thread, where
                    // InvokeRequired is false and the first branch executes.
                    InvokeHandler d = new InvokeHandler(StartWorker);
                    Object ret = this.Invoke(d, new object[] { });
                }
            }
            catch
            {
                // If anything in setup throws, including Invoke or Start, the form is reset and
                // nothing further is attempted.
                ResetUi();
                return;
            }
        }
        #endregion

    }
}
