/*
 * Finds or creates the Exchange folder that a source folder's items should be copied into, using
 * the EWS client and the mailbox info held on the wizard form. It first rebuilds the client with a
 * refreshed OAuth token when one is in use, and optionally switches the mailbox by impersonation.
 * It then takes either a name-matching path or a path-prefix path. The name-matching path maps
 * names onto the mailbox's well-known folders or their subfolders; the path-prefix path places the
 * folder under folderPathPrefix. The result comes back through the ref parameter currentFolder;
 * `Client`, `mailboxInfo` and the separator flag are form state shared with the rest of the
 * wizard.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Aspose.Email.Clients;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Storage.Pst;

using App.Resources;

namespace QuadeRio
{
 
    public partial class Wizard : Form
    {
 
        /// <summary>
        /// Only MigrationType, sTarget, currentFolder, parentFolderPath, oInfo and currentName are
        /// read here; the other flags in the signature are not consulted. On success currentFolder
        /// holds an existing or newly created folder. Failures from the token refresh, mailbox
        /// lookup or folder calls propagate to the caller, because every outer catch only rethrows.
        /// </summary>
        private void ResolveExchangeFolder(int MigrationType, string sTarget, ref ExchangeFolderInfo currentFolder, string parentFolderPath, FolderInfo oInfo, string currentName, bool isForPersonalFolder, bool blnIsTopFolder, bool blnMigrateSubFolders, bool blnIsMail, bool isForThisUser, bool blnIsMailBox)
        {
            try
            {
                // With OAuth in use, the client is rebuilt for every call so each folder operation
                // runs on a freshly refreshed token rather than the one the client was created
                // with.
                if (oauthCredential != null)
                {
                try
                {
                    // Errors from disposing the old client are ignored so the rebuild still goes
                    // ahead.
                    Client.Dispose();
                }
                catch
                {
                }

                string[] userScopes = { StringTable.Get(45738) };
                // The async MSAL calls are blocked on with .Result, so this runs synchronously on
                // the calling thread. The first cached account is the one refreshed.
                var accounts = clientApplication.GetAccountsAsync().Result;
                // WithForceRefresh(true) asks for a new token even if the cached one has not
                // expired.
                var result = clientApplication.AcquireTokenSilent(userScopes, accounts.FirstOrDefault()).WithForceRefresh(true).ExecuteAsync().Result;
                string access_token = result.AccessToken;

                oauthCredential = new OAuthNetworkCredential(access_token);
                if(oauthCredential != null)
                    Client = EWSClient.GetEWSClient(this.ewsUrl, oauthCredential);
                else
                {
                    Client = EWSClient.GetEWSClient(this.ewsUrl, this.accountTextBox.Text, this.passwordTextBox.Text);
                }
                // Folder paths below are built with "/" between levels, so the client must treat
                // slash as the separator. The typed CreateFolder calls further down switch this
                // off briefly and turn it back on.
                Client.UseSlashAsFolderSeparator = true;
                // Rebuilding the client means mailboxInfo is fetched again, so the well-known
                // folder URIs below refer to the signed-in account's mailbox.
                mailboxInfo = Client.GetMailboxInfo(accountTextBox.Text);
                }
                // Switching to another mailbox only happens when the mailbox list option is on,
                // the migration type is 11 or 23, and the target is a specific mailbox rather than
                // "All Mail".
                if (this.listMailboxesCheckBox.Checked)
                {
                    if (MigrationType == 11 || MigrationType == 23)
                    {
                        if (sTarget != "All Mail")
                        {
                            try
                            {
                                try
                                {
                                    // An impersonation failure is swallowed. The following
                                    // GetMailboxInfo call still runs and decides whether this step
                                    // fails.
                                    Client.ImpersonateUser(ItemChoice.SmtpAddress, sTarget);
                                }
                                catch (Exception) { }

                                ExchangeMailboxInfo rootEmailInfo = Client.GetMailboxInfo(sTarget);
                                // From here on, every URI taken from mailboxInfo points into the
                                // target mailbox, so folders are found or created there.
                                mailboxInfo = rootEmailInfo;
                            }
                            catch
                            {
                                throw;
                            }
                        }
                    }
                }

                ExchangeFolderInfo parentFolder = new ExchangeFolderInfo();
                try
                {
                    string origFolderName;
                    // Only the last backslash-separated segment of the parent path is kept as the
                    // working name. For example, "Top\Inbox-Projects" gives "Inbox-Projects", and
                    // a path with no backslash is used whole.
                    int i = parentFolderPath.LastIndexOf("\\");
                    if (i != -1)
                        origFolderName = parentFolderPath.Substring(i + 1);
                    else
                        origFolderName = parentFolderPath;

                    // The name-matching path runs only when the own-folders option is on and the
                    // migration type is 11 or 23. Any other combination takes the path-prefix
                    // branch further down.
                    if (this.ownFoldersCheckBox2.Checked && (MigrationType == 11 || MigrationType == 23))
                    {
                        // English defaults for the localized folder prefixes tested below. They
                        // are replaced only when the localization option is on.
                        string inboxName = "Inbox";
                        string outboxName = "Outbox";
                        string draftsName = "Drafts";
                        string deletedItemsName = "DeletedItems";
                        string sentItemsName = "SentItems";
                        string calendarName = "Calendar";
                        string contactsName = "Contacts";


                        // enableDateCheck acts as the switch for localizing folder names here and
                        // in the path-prefix branch.
                        if(enableDateCheck.Checked)
                        {
                            LoadLocalizedStrings(ref deletedItemsName, ref inboxName, ref outboxName, ref draftsName, ref sentItemsName, ref calendarName, ref contactsName);
                        }


                        try
                        {
                            string destFolderName = string.Empty;

                            if(enableDateCheck.Checked)
                            {
                                // destFolderName stays empty unless localization runs and returns
                                // a non-empty name. Only then is currentName replaced, and the
                                // checks that follow test originalTargetFolder instead.
                                destFolderName = LocalizeFolderName(ref currentName);
                            }

                            string originalTargetFolder = currentName;
                            

                            if (destFolderName.Length > 0)
                                currentName = destFolderName;



                            // The lowercased original name is tested against string-table suffixes
                            // in a fixed order, and the first match selects a well-known folder
                            // directly. Nothing is created in these branches. Two suffixes lead to
                            // Sent Items, and the calendar and contacts tests skip names that also
                            // end with a second, excluded suffix.
                            if (originalTargetFolder.ToLower().EndsWith(StringTable.Get(1106)))
                                currentFolder = Client.GetFolderInfo(mailboxInfo.NotesUri);
                            else if (originalTargetFolder.ToLower().EndsWith(StringTable.Get(4311)))
                                currentFolder = Client.GetFolderInfo(mailboxInfo.TasksUri);
                            else if (originalTargetFolder.ToLower().EndsWith(StringTable.Get(42562)))
                                currentFolder = Client.GetFolderInfo(mailboxInfo.InboxUri);
                            else if (originalTargetFolder.ToLower().EndsWith(StringTable.Get(42535)))
                                currentFolder = Client.GetFolderInfo(mailboxInfo.DeletedItemsUri);
                            else if (originalTargetFolder.ToLower().EndsWith(StringTable.Get(42586)))
                                currentFolder = Client.GetFolderInfo(mailboxInfo.DraftsUri);
                            else if (originalTargetFolder.ToLower().EndsWith(StringTable.Get(42599)) || originalTargetFolder.ToLower().EndsWith(StringTable.Get(42648)))
                                currentFolder = Client.GetFolderInfo(mailboxInfo.SentItemsUri);
                            else if (originalTargetFolder.ToLower().EndsWith(StringTable.Get(42573)))
                                currentFolder = Client.GetFolderInfo(mailboxInfo.OutboxUri);
                            else if (originalTargetFolder.ToLower().EndsWith(StringTable.Get(54339)))
                                currentFolder = Client.GetFolderInfo(mailboxInfo.JournalUri);
                            else if (originalTargetFolder.ToLower().EndsWith(StringTable.Get(238)) && !originalTargetFolder.ToLower().EndsWith(StringTable.Get(63966)))
                                currentFolder = Client.GetFolderInfo(mailboxInfo.CalendarUri);
                            else if (originalTargetFolder.ToLower().EndsWith(StringTable.Get(391)) && !originalTargetFolder.ToLower().EndsWith(StringTable.Get(54354)))
                                currentFolder = Client.GetFolderInfo(mailboxInfo.ContactsUri);
                            else
                            {
                                // When no suffix matches, the name is searched anywhere, ignoring
                                // case, for a marker such as "NOTES-". Branches are tried in
                                // order, so a name holding several markers goes to the first
                                // matching folder. The marker is removed and the rest is found or
                                // created beneath that well-known folder.
                                if (origFolderName.IndexOf("NOTES-", StringComparison.OrdinalIgnoreCase) != -1)
                                {

                                    origFolderName = origFolderName.Replace("NOTES-", "");

                                    string destinationMailFolderName = origFolderName.Replace("\\", "/");

                                    // FolderExists hands back the match through currentFolder. A
                                    // null result means a subfolder with the remaining name is
                                    // created under Notes, and the new folder becomes the result.
                                    Client.FolderExists(mailboxInfo.NotesUri, destinationMailFolderName, out currentFolder);
                                    if (currentFolder == null)
                                        currentFolder = Client.CreateFolder(mailboxInfo.NotesUri, destinationMailFolderName);
                                }
                                else if (origFolderName.IndexOf("TASKS-", StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    origFolderName = origFolderName.Replace("TASKS-", "");

                                    string destinationMailFolderName = origFolderName.Replace("\\", "/");

                                    bool found = Client.FolderExists(mailboxInfo.TasksUri, destinationMailFolderName, out currentFolder);
                                    if (currentFolder == null)
                                        currentFolder = Client.CreateFolder(mailboxInfo.TasksUri, destinationMailFolderName);
                                }
                                else if (origFolderName.IndexOf("INBOX-", StringComparison.OrdinalIgnoreCase) != -1 || origFolderName.IndexOf(inboxName + "-", StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    // The localized Inbox prefix is removed first and the English
                                    // "INBOX-" second. With default strings both are Inbox, so the
                                    // second Replace finds nothing left.
                                    if (origFolderName.IndexOf(inboxName + "-", StringComparison.OrdinalIgnoreCase) != -1)
                                        origFolderName = origFolderName.Replace(inboxName + "-", "");

                                    origFolderName = origFolderName.Replace("INBOX-", "");

                                    string destinationMailFolderName = origFolderName.Replace("\\", "/");

                                    bool found = Client.FolderExists(mailboxInfo.InboxUri, destinationMailFolderName, out currentFolder);
                                    if (currentFolder == null)
                                        currentFolder = Client.CreateFolder(mailboxInfo.InboxUri, destinationMailFolderName);
                                }
                                else if (origFolderName.IndexOf("DELETED ITEMS-", StringComparison.OrdinalIgnoreCase) != -1 ||
                                    (origFolderName.IndexOf(deletedItemsName + "-", StringComparison.OrdinalIgnoreCase) != -1))
                                {
                                    // Same two-step stripping as Inbox: the localized Deleted
                                    // Items prefix first, then the English one.
                                    if (origFolderName.IndexOf(deletedItemsName + "-", StringComparison.OrdinalIgnoreCase) != -1)
                                        origFolderName = origFolderName.Replace(deletedItemsName + "-", "");

                                    origFolderName = origFolderName.Replace("DELETED ITEMS-", "");

                                    string destinationMailFolderName = origFolderName.Replace("\\", "/");

                                    bool found = Client.FolderExists(mailboxInfo.DeletedItemsUri, destinationMailFolderName, out currentFolder);
                                    if (currentFolder == null)
                                        currentFolder = Client.CreateFolder(mailboxInfo.DeletedItemsUri, destinationMailFolderName);
                                }
                                else if (origFolderName.IndexOf("DRAFTS-", StringComparison.OrdinalIgnoreCase) != -1 || origFolderName.IndexOf(draftsName + "-", StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    if (origFolderName.IndexOf(draftsName + "-", StringComparison.OrdinalIgnoreCase) != -1)
                                        origFolderName = origFolderName.Replace(draftsName + "-", "");

                                    origFolderName = origFolderName.Replace("DRAFTS-", "");

                                    string destinationMailFolderName = origFolderName.Replace("\\", "/");

                                    bool found = Client.FolderExists(mailboxInfo.DraftsUri, destinationMailFolderName, out currentFolder);
                                    if (currentFolder == null)
                                        currentFolder = Client.CreateFolder(mailboxInfo.DraftsUri, destinationMailFolderName);
                                }
                                else if (origFolderName.IndexOf("SENT ITEMS-", StringComparison.OrdinalIgnoreCase) != -1 || (origFolderName.IndexOf("SENT-", StringComparison.OrdinalIgnoreCase) != -1 ||
                                    origFolderName.IndexOf(sentItemsName + "-", StringComparison.OrdinalIgnoreCase) != -1))
                                {
                                    // Sent Items accepts three markers: "SENT ITEMS-", "SENT-" and
                                    // the localized name. All three are removed before the lookup.
                                    if (origFolderName.IndexOf(sentItemsName + "-", StringComparison.OrdinalIgnoreCase) != -1)
                                        origFolderName = origFolderName.Replace(sentItemsName + "-", "");

                                    origFolderName = origFolderName.Replace("SENT ITEMS-", "");
                                    origFolderName = origFolderName.Replace("SENT-", "");

                                    string destinationMailFolderName = origFolderName.Replace("\\", "/");

                                    bool found = Client.FolderExists(mailboxInfo.SentItemsUri, destinationMailFolderName, out currentFolder);
                                    if (currentFolder == null)
                                        currentFolder = Client.CreateFolder(mailboxInfo.SentItemsUri, destinationMailFolderName);
                                }
                                else if (origFolderName.IndexOf("OUTBOX-", StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    origFolderName = origFolderName.Replace("OUTBOX-", "");

                                    string destinationMailFolderName = origFolderName.Replace("\\", "/");

                                    bool found = Client.FolderExists(mailboxInfo.OutboxUri, destinationMailFolderName, out currentFolder);
                                    if (currentFolder == null)
                                        currentFolder = Client.CreateFolder(mailboxInfo.OutboxUri, destinationMailFolderName);
                                }
                                else if (origFolderName.IndexOf("JOURNAL-", StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    origFolderName = origFolderName.Replace("JOURNAL-", "");

                                    string destinationMailFolderName = origFolderName.Replace("\\", "/");

                                    bool found = Client.FolderExists(mailboxInfo.JournalUri, destinationMailFolderName, out currentFolder);
                                    if (currentFolder == null)
                                        currentFolder = Client.CreateFolder(mailboxInfo.JournalUri, destinationMailFolderName);
                                }
                                else if (origFolderName.IndexOf("CALENDAR-", StringComparison.OrdinalIgnoreCase) != -1 || origFolderName.IndexOf(calendarName + "-", StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    // Calendar and Contacts remove their markers by index with
                                    // Remove, so the match ignores case. Only the first occurrence
                                    // of each marker is removed. For example, "Calendar-Team" with
                                    // the default name finds index 0, removes "Calendar-".length =
                                    // 9 characters and leaves "Team". The English test that
                                    // follows then finds nothing.
                                    int index = origFolderName.IndexOf(calendarName + "-", StringComparison.OrdinalIgnoreCase);
                                    if (index != -1)
                                        origFolderName = origFolderName.Remove(index, calendarName.Length + 1);

                                    index = origFolderName.IndexOf("CALENDAR-", StringComparison.OrdinalIgnoreCase);
                                    // 9 is the length of "CALENDAR-".
                                    if (index != -1)
                                        origFolderName = origFolderName.Remove(index, 9);

                                    origFolderName = origFolderName.Replace("CALENDAR\\", "");

                                    string destinationMailFolderName = origFolderName.Replace("\\", "/");

                                    bool found = Client.FolderExists(mailboxInfo.CalendarUri, destinationMailFolderName, out currentFolder);
                                    if (currentFolder == null)
                                    {
                                        // The typed CreateFolder overload is called with the slash
                                        // separator turned off and switched back on right after.
                                        // This branch has no catch around it to restore the flag.
                                        Client.UseSlashAsFolderSeparator = false;
                                        // Appointment type makes the new subfolder a calendar
                                        // folder rather than a mail folder.
                                        currentFolder = Client.CreateFolder(mailboxInfo.CalendarUri, destinationMailFolderName, ExchangeFolderType.Appointment);
                                        Client.UseSlashAsFolderSeparator = true;
                                    }
                                }
                                else if (origFolderName.IndexOf("CONTACTS-", StringComparison.OrdinalIgnoreCase) != -1 || origFolderName.IndexOf(contactsName + "-", StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    int index = origFolderName.IndexOf(contactsName + "-", StringComparison.OrdinalIgnoreCase);
                                    if (index != -1)
                                        origFolderName = origFolderName.Remove(index, contactsName.Length + 1);

                                    index = origFolderName.IndexOf("CONTACTS-", StringComparison.OrdinalIgnoreCase);
                                    // 9 is also the length of "CONTACTS-".
                                    if (index != -1)
                                        origFolderName = origFolderName.Remove(index, 9);

                                    origFolderName = origFolderName.Replace("CONTACTS\\", "");

                                    string destinationMailFolderName = origFolderName.Replace("\\", "/");

                                    bool found = Client.FolderExists(mailboxInfo.ContactsUri, destinationMailFolderName, out currentFolder);
                                    if (currentFolder == null)
                                    {
                                        Client.UseSlashAsFolderSeparator = false;
                                        // Contact type makes the new subfolder hold contacts.
                                        currentFolder = Client.CreateFolder(mailboxInfo.ContactsUri, destinationMailFolderName, ExchangeFolderType.Contact);
                                        Client.UseSlashAsFolderSeparator = true;
                                    }
                                }
                                else
                                {
                                    // A folder with no recognized marker is placed under the
                                    // mailbox root, with its type chosen from the source container
                                    // class. A class starting with "IPF.Note" becomes a mail
                                    // folder, exactly "IPF.Appointment" becomes a calendar, and
                                    // any other class gets an untyped folder.
                                    if (oInfo.ContainerClass.IndexOf("IPF.Note") == 0)
                                    {
                                        try
                                        {
                                            string destinationMailFolderName = origFolderName.Replace("\\", "/");

                                            bool found = Client.FolderExists(mailboxInfo.RootUri, destinationMailFolderName, out currentFolder);
                                            if (currentFolder == null)
                                            {
                                                Client.UseSlashAsFolderSeparator = false;
                                                currentFolder = Client.CreateFolder(mailboxInfo.RootUri, destinationMailFolderName, ExchangeFolderType.Note);
                                                Client.UseSlashAsFolderSeparator = true;
                                            }
                                        }
                                        catch
                                        {
                                            // Restores the separator before rethrowing, so a
                                            // failed create leaves the shared client in slash mode
                                            // for later calls.
                                            Client.UseSlashAsFolderSeparator = true;
                                            throw;
                                        }
                                    }
                                    else if (oInfo.ContainerClass == "IPF.Appointment")
                                    {
                                        try
                                        {
                                            string destinationMailFolderName = origFolderName.Replace("\\", "/");

                                            bool found = Client.FolderExists(mailboxInfo.RootUri, destinationMailFolderName, out currentFolder);
                                            if (currentFolder == null)
                                            {
                                                Client.UseSlashAsFolderSeparator = false;
                                                currentFolder = Client.CreateFolder(mailboxInfo.RootUri, destinationMailFolderName, ExchangeFolderType.Appointment);
                                                Client.UseSlashAsFolderSeparator = true;
                                            }
                                        }
                                        catch
                                        {
                                            Client.UseSlashAsFolderSeparator = true;
                                            throw;
                                        }
                                    }
                                    else
                                    {
                                        string destinationMailFolderName = origFolderName.Replace("\\", "/");


                                        try
                                        {
                                            bool found = Client.FolderExists(mailboxInfo.RootUri, destinationMailFolderName, out currentFolder);
                                            if (currentFolder == null)
                                                currentFolder = Client.CreateFolder(mailboxInfo.RootUri, destinationMailFolderName);
                                        }
                                        catch
                                        {
                                            // If the lookup or create with the working name
                                            // throws, one retry is made with currentName, which
                                            // may be the localized name. A second failure
                                            // propagates.
                                            bool found = Client.FolderExists(mailboxInfo.RootUri, currentName, out currentFolder);
                                            if (currentFolder == null)
                                                currentFolder = Client.CreateFolder(mailboxInfo.RootUri, currentName);
                                        }
                                    }
                                }
                            }

                        }
                        catch
                        {
                            throw;
                        }
                    }
                    else
                    {
                        // Path-prefix branch. The working name can optionally be rebuilt segment
                        // by segment, localizing each one, before it is appended to
                        // folderPathPrefix.
                        if (enableDateCheck.Checked)
                        {
                            int separatorIndex = 0;
                            int level = 0;
                            string remainingPath = origFolderName;
                            string convertedPath = string.Empty;

                            // The loop cuts one backslash-separated segment per pass, and the last
                            // segment ends it through the else branch. For remainingPath "Top\Sub"
                            // with own-folders on: pass 0 gives segment "Top", which is blanked
                            // because level is 0, so convertedPath is "". The next pass sees no
                            // separator and appends "Sub", giving "Sub".
                            while (separatorIndex != -1)
                            {
                                separatorIndex = remainingPath.IndexOf('\\');
                                if (separatorIndex != -1)
                                {
                                    string segment = remainingPath.Substring(0, separatorIndex);
                                    // A segment longer than five characters that ends with the
                                    // five-character string-table value has that value removed.
                                    // Replace removes every occurrence, not only the trailing one.
                                    if (segment.Length > 5 && segment.Substring(segment.Length - 5, 5) == StringTable.Get(64061))
                                        segment = segment.Replace(StringTable.Get(64061), "");

                                    string convertedSegment = string.Empty;
                                    if (enableDateCheck.Checked)
                                        convertedSegment = LocalizeFolderName(ref segment);
                                    if (convertedSegment.Length > 0)
                                        segment = convertedSegment;

                                    // With own-folders on, the first level is dropped from the
                                    // rebuilt path. This is reached only when the migration type
                                    // is not 11 or 23.
                                    if (level == 0 && ownFoldersCheckBox2.Checked)
                                        segment = string.Empty;

                                    // The backslash is added only between non-empty prefixes. This
                                    // keeps a blanked first level from leaving a leading
                                    // separator.
                                    if (convertedPath.Length == 0)
                                        convertedPath += segment;
                                    else
                                        convertedPath = convertedPath + "\\" + segment;

                                    remainingPath = remainingPath.Remove(0, separatorIndex + 1);
                                }
                                else
                                {
                                    string convertedLast = string.Empty;
                                    if (enableDateCheck.Checked)
                                        convertedLast = LocalizeFolderName(ref remainingPath);
                                    if (convertedLast.Length > 0)
                                        remainingPath = convertedLast;

                                    if (convertedPath.Length == 0)
                                        convertedPath += remainingPath;
                                    else
                                        convertedPath = convertedPath + "\\" + remainingPath;
                                    // The last segment has been appended, so the loop ends here.
                                    // level is not incremented for it.
                                    break;
                                }
                                level++;
                            }

                            origFolderName = convertedPath;
                        }

                        string destinationMailFolderName = origFolderName;



                        if (oInfo.ContainerClass.IndexOf("IPF.Note") == 0)
                        {
                            try
                            {
                                destinationMailFolderName = destinationMailFolderName.Replace("\\", "/");
                                // Mail folders are looked up and created under the mailbox root at
                                // folderPathPrefix/name, with backslashes already turned into
                                // slashes.
                                string targetFolderPath = folderPathPrefix + "/" + destinationMailFolderName;
                                var issue = Client.FolderExists(mailboxInfo.RootUri, targetFolderPath, out currentFolder);
                                if (currentFolder == null)
                                {
                                    Client.UseSlashAsFolderSeparator = false;
                                    currentFolder = Client.CreateFolder(mailboxInfo.RootUri, targetFolderPath, ExchangeFolderType.Note);
                                    Client.UseSlashAsFolderSeparator = true;
                                }
                            }
                            catch
                            {
                                Client.UseSlashAsFolderSeparator = true;
                                throw;
                            }
                        }
                        else if (oInfo.ContainerClass == "IPF.Appointment")
                        {
                            try
                            {
                                destinationMailFolderName = destinationMailFolderName.Replace("\\", "/");
                                string targetFolderPath = folderPathPrefix + "/" + destinationMailFolderName;
                                // Calendar folders go under the Calendar folder rather than the
                                // root, using the same prefixed path.
                                bool tempbool = Client.FolderExists(mailboxInfo.CalendarUri, targetFolderPath, out currentFolder);
                                if (currentFolder == null)
                                {
                                    Client.UseSlashAsFolderSeparator = false;
                                    currentFolder = Client.CreateFolder(mailboxInfo.CalendarUri, targetFolderPath, ExchangeFolderType.Appointment);
                                    Client.UseSlashAsFolderSeparator = true;
                                }
                            }
                            catch
                            {
                                Client.UseSlashAsFolderSeparator = true;
                                throw;
                            }
                        }
                        else
                        {
                            destinationMailFolderName = destinationMailFolderName.Replace("\\", "/");
                            string targetFolderPath = folderPathPrefix + "/" + destinationMailFolderName;
                            string destUri = string.Empty;

                            // Other folder classes use the mailbox root as parent only when the
                            // advanced debug option is on or providerIndex is 30. Otherwise the
                            // parent is a fixed string-table value.
                            if (advancedDebugCheckBox.Checked || providerIndex == 30)
                                destUri = mailboxInfo.RootUri;
                            else
                                destUri = StringTable.Get(40526);


                            // The lookup result goes into currentFolder. The create runs only when
                            // no folder was found, and it keeps the client in slash-separator
                            // mode.
                            var tempbool = Client.FolderExists(destUri, targetFolderPath, out currentFolder);
                            if (currentFolder == null)
                            {
                                try
                                {
                                    currentFolder = Client.CreateFolder(destUri, targetFolderPath);
                                }
                                catch { throw; }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch
            {
                throw;
            }
        }
        
    }
}
