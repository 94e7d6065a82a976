/*
 * Chooses the Exchange folder that restored items go into, and starts a new PST file when the
 * current one grows past a chosen size. ResolveFolder can rebuild an OAuth EWS connection and
 * switch to another user's mailbox. It then maps a source folder path onto a well-known folder, a
 * folder beneath one, a contacts or calendar folder, or a folder under a root, and returns the
 * result through its ref parameter. FindOrCreateFolder is its helper for looking up or creating a
 * child folder. CheckPstSize measures the file at currentPstPath and, past the limit, disposes
 * archiveStorage, creates the next numbered Unicode PST and rebuilds the current folder path
 * inside it. Both methods share Client, mailboxInfo, archiveStorage, currentPstPath and
 * pstPartNumber.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Identity.Client;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Storage.Pst;
using App.Resources;

namespace QuadeRio
{
    public partial class Wizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// The result comes back only through pstRootFolder. refFolderName, CurrentFolder and
        /// FolderName are value parameters, so the rewrites made to them here are used only as
        /// inputs to the lookups. Only the own-folders branch creates missing folders; the
        /// contacts, calendar and root branches only look folders up.
        /// </summary>
        private void ResolveFolder(int nBkpType, string mailboxAddress, ref ExchangeFolderInfo pstRootFolder, string refFolderName, string CurrentFolder, string FolderName, bool createCalendarFolder, bool createContactFolder)
        {
            try
            {
                // With an OAuth credential present, a fresh token is taken and the EWS client
                // rebuilt before any lookup. With password credentials the existing Client and
                // mailboxInfo are reused as they are.
                if (oauthCredential != null)
                {
                // Errors while disposing are ignored, so a broken earlier client does not stop the
                // reconnect.
                try
                {
                    // Dispose existing connections
                    Client?.Dispose();
                }
                catch { }

                string[] scopes = new string[] { "https://outlook.office365.com/.default" }; // For EWS
                // .Result blocks until the identity client answers. Silent acquisition uses the
                // first cached account, and the forced refresh asks for a new token instead of a
                // cached one. If acquisition fails, the exception leaves the method through the
                // outer catch.
                var accounts = clientApplication.GetAccountsAsync().Result;
                var result = clientApplication.AcquireTokenSilent(scopes, accounts.FirstOrDefault()).WithForceRefresh(true).ExecuteAsync().Result;

                // Create OAuth2 credentials for EWS
                string oAuthToken = result.AccessToken;
                oauthCredential = new OAuthNetworkCredential(oAuthToken);

                // Initialize EWS client with OAuth2 credentials
                if (oauthCredential != null)
                    Client = EWSClient.GetEWSClient(ewsUrl, oauthCredential);
                else
                    Client = EWSClient.GetEWSClient(ewsUrl, emailTextBox2.Text, passwordTextBox2.Text);
                // The slash separator stays on for later path lookups; the contacts and calendar
                // branches turn it off for one call and then restore it.
                Client.UseSlashAsFolderSeparator = true;
                // mailboxInfo describes the signed-in address from emailTextBox2, and
                // impersonation below may replace it.
                mailboxInfo = Client.GetMailboxInfo(emailTextBox2.Text);
                }

                // CurrentFolder is matched in folderSeparator form and converted back to
                // pathSeparator form for each FolderName passed to EWS.
                string folderSeparator = StringTable.Get(10249);
                string pathSeparator = StringTable.Get(35230);
                // The loop body runs once. The break at the end of the own-folders branch skips
                // the contacts, calendar and root lookups that follow.
                do
                {
                    // Impersonation runs only when the checkbox is both visible and ticked,
                    // nBkpType is 11 or 23, and a real address rather than the alias placeholder
                    // is selected.
                    if (impersonateCheckBox.Checked && impersonateCheckBox.Visible)
                    {
                        if (nBkpType == 11 || nBkpType == 23)
                        {
                            if (mailboxAddress != "No Impersonation - Restore Under Alias")
                            {
                                try
                                {
                                    // Impersonation might not be required for a valid user having FullAccess Rights
                                    try
                                    {
                                        // A failure here is swallowed. The GetMailboxInfo call
                                        // that follows decides whether the mailbox can be reached,
                                        // and its exception is rethrown.
                                        Client.ImpersonateUser(ItemChoice.SmtpAddress, mailboxAddress);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // After this, every URI comes from the target user's mailbox.
                                    // The field keeps this value after the method returns, so
                                    // later calls also use it.
                                    ExchangeMailboxInfo userMbxInfo = Client.GetMailboxInfo(mailboxAddress);
                                    // assign the parent folder as the user's mailbox root
                                    mailboxInfo = userMbxInfo;
                                }
                                catch
                                {
                                    throw;
                                }
                            }
                        }
                    }

                    // Own-folders mode maps the source path onto the target mailbox's own folder
                    // structure and creates any folders that are missing.
                    if (ownFoldersCheckBox.Checked && (nBkpType == 11 || nBkpType == 23))
                    {
                        try
                        {
                            // sourcePath keeps this converted copy unchanged for the suffix tests,
                            // while CurrentFolder is trimmed inside the branches below.
                            refFolderName = CurrentFolder.Replace(pathSeparator, folderSeparator);
                            CurrentFolder = refFolderName;
                            string deletedItemsName = StringTable.Get(42535);
                            string inboxName = StringTable.Get(42562);
                            string outboxName = StringTable.Get(42573);
                            string draftsName = StringTable.Get(42586);
                            string sentItemsName = StringTable.Get(42599);
                            string sourcePath = refFolderName;
                            string calendarName = StringTable.Get(238);
                            string contactsName = StringTable.Get(391);
                            // When enableDateCheck is ticked, LoadLocalizedStrings can replace the
                            // default names through ref. The inbox, deleted items, drafts and sent
                            // items names then feed the "name plus separator" tests below.
                            if (enableDateCheck.Checked)
                                LoadLocalizedStrings(ref deletedItemsName, ref inboxName, ref outboxName, ref draftsName, ref sentItemsName, ref calendarName, ref contactsName);
                            try
                            {
                                // Suffix tests are tried first. A path ending in a well-known name
                                // maps straight to that existing folder, with nothing created.
                                // Only if none of them match are the contains tests tried; these
                                // strip the matched text and find or create the rest beneath that
                                // folder. The first match wins. EndsWith runs on the lowercased
                                // path, so a table value matches only if it is lowercase.
                                string lowerPath = sourcePath.ToLower();
                                if (lowerPath.EndsWith(StringTable.Get(1106)))
                                    pstRootFolder = Client.GetFolderInfo(mailboxInfo.NotesUri);
                                else if (lowerPath.EndsWith(StringTable.Get(4311)))
                                    pstRootFolder = Client.GetFolderInfo(mailboxInfo.TasksUri);
                                else if (lowerPath.EndsWith(StringTable.Get(42562)))
                                    pstRootFolder = Client.GetFolderInfo(mailboxInfo.InboxUri);
                                else if (lowerPath.EndsWith(StringTable.Get(42535)) || lowerPath.EndsWith(StringTable.Get(63374)))
                                    pstRootFolder = Client.GetFolderInfo(mailboxInfo.DeletedItemsUri);
                                else if (lowerPath.EndsWith(StringTable.Get(42586)))
                                    pstRootFolder = Client.GetFolderInfo(mailboxInfo.DraftsUri);
                                else if (lowerPath.EndsWith(StringTable.Get(42599)) || lowerPath.EndsWith(StringTable.Get(42648)))
                                    pstRootFolder = Client.GetFolderInfo(mailboxInfo.SentItemsUri);
                                else if (lowerPath.EndsWith(StringTable.Get(42573)))
                                    pstRootFolder = Client.GetFolderInfo(mailboxInfo.OutboxUri);
                                else if (lowerPath.EndsWith(StringTable.Get(54339)))
                                    pstRootFolder = Client.GetFolderInfo(mailboxInfo.JournalUri);
                                else if (CurrentFolder.IndexOf(StringTable.Get(54373), StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    // Replace removes every occurrence of the marker, not only a
                                    // leading one. The rest of the path is then found or created
                                    // under the notes folder.
                                    CurrentFolder = CurrentFolder.Replace(StringTable.Get(54386), "");
                                    FolderName = CurrentFolder.Replace(folderSeparator, pathSeparator);
                                    FindOrCreateFolder(mailboxInfo.NotesUri, FolderName, ref pstRootFolder);
                                }
                                else if (CurrentFolder.IndexOf(StringTable.Get(54399), StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    CurrentFolder = CurrentFolder.Replace(StringTable.Get(54412), "");
                                    FolderName = CurrentFolder.Replace(folderSeparator, pathSeparator);
                                    FindOrCreateFolder(mailboxInfo.TasksUri, FolderName, ref pstRootFolder);
                                }
                                else if (CurrentFolder.IndexOf(StringTable.Get(54425), StringComparison.OrdinalIgnoreCase) != -1 || CurrentFolder.IndexOf(inboxName + folderSeparator, StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    // This branch matches either a table marker or the localized
                                    // inbox name followed by a separator. The localized prefix is
                                    // removed first and then the marker. For example, inboxName +
                                    // folderSeparator + "Projects" leaves "Projects" to be found
                                    // or created under the inbox.
                                    if (CurrentFolder.IndexOf(inboxName + folderSeparator, StringComparison.OrdinalIgnoreCase) != -1)
                                        CurrentFolder = CurrentFolder.Replace(inboxName + folderSeparator, "");
                                    CurrentFolder = CurrentFolder.Replace(StringTable.Get(54438), "");
                                    FolderName = CurrentFolder.Replace(folderSeparator, pathSeparator);
                                    FindOrCreateFolder(mailboxInfo.InboxUri, FolderName, ref pstRootFolder);
                                }
                                else if (CurrentFolder.IndexOf(StringTable.Get(54451), StringComparison.OrdinalIgnoreCase) != -1 || CurrentFolder.IndexOf(deletedItemsName + folderSeparator, StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    if (CurrentFolder.IndexOf(deletedItemsName + folderSeparator, StringComparison.OrdinalIgnoreCase) != -1)
                                        CurrentFolder = CurrentFolder.Replace(deletedItemsName + folderSeparator, "");
                                    CurrentFolder = CurrentFolder.Replace(StringTable.Get(54480), "");
                                    FolderName = CurrentFolder.Replace(folderSeparator, pathSeparator);
                                    FindOrCreateFolder(mailboxInfo.DeletedItemsUri, FolderName, ref pstRootFolder);
                                }
                                else if (CurrentFolder.IndexOf(StringTable.Get(54509), StringComparison.OrdinalIgnoreCase) != -1 || CurrentFolder.IndexOf(draftsName + folderSeparator, StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    if (CurrentFolder.IndexOf(draftsName + folderSeparator, StringComparison.OrdinalIgnoreCase) != -1)
                                        CurrentFolder = CurrentFolder.Replace(draftsName + folderSeparator, "");
                                    CurrentFolder = CurrentFolder.Replace(StringTable.Get(54524), "");
                                    FolderName = CurrentFolder.Replace(folderSeparator, pathSeparator);
                                    FindOrCreateFolder(mailboxInfo.DraftsUri, FolderName, ref pstRootFolder);
                                }
                                else if (CurrentFolder.IndexOf(StringTable.Get(54539), StringComparison.OrdinalIgnoreCase) != -1 || CurrentFolder.IndexOf(StringTable.Get(54562), StringComparison.OrdinalIgnoreCase) != -1 || CurrentFolder.IndexOf(sentItemsName + folderSeparator, StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    // The sent items branch accepts two table markers and the
                                    // localized name, and all of them are stripped before the
                                    // lookup.
                                    if (CurrentFolder.IndexOf(sentItemsName + folderSeparator, StringComparison.OrdinalIgnoreCase) != -1)
                                        CurrentFolder = CurrentFolder.Replace(sentItemsName + folderSeparator, "");
                                    CurrentFolder = CurrentFolder.Replace(StringTable.Get(54573), "");
                                    CurrentFolder = CurrentFolder.Replace(StringTable.Get(54562), "");
                                    FolderName = CurrentFolder.Replace(folderSeparator, pathSeparator);
                                    FindOrCreateFolder(mailboxInfo.SentItemsUri, FolderName, ref pstRootFolder);
                                }
                                else if (CurrentFolder.IndexOf(StringTable.Get(54596), StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    CurrentFolder = CurrentFolder.Replace(StringTable.Get(54611), "");
                                    FolderName = CurrentFolder.Replace(folderSeparator, pathSeparator);
                                    FindOrCreateFolder(mailboxInfo.OutboxUri, FolderName, ref pstRootFolder);
                                }
                                else if (CurrentFolder.IndexOf(StringTable.Get(54626), StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    CurrentFolder = CurrentFolder.Replace(StringTable.Get(54643), "");
                                    FolderName = CurrentFolder.Replace(folderSeparator, pathSeparator);
                                    FindOrCreateFolder(mailboxInfo.JournalUri, FolderName, ref pstRootFolder);
                                }
                                else
                                {
                                    // Paths that match nothing go under the mailbox root. If that
                                    // fails, fallbackFolderName under the root is used instead,
                                    // and an exception from this second try propagates.
                                    FolderName = CurrentFolder.Replace(folderSeparator, pathSeparator);
                                    try
                                    {
                                        FindOrCreateFolder(mailboxInfo.RootUri, FolderName, ref pstRootFolder);
                                    }
                                    catch (Exception)
                                    {
                                        // Fall back to the default folder under the mailbox root
                                        FindOrCreateFolder(mailboxInfo.RootUri, fallbackFolderName, ref pstRootFolder);
                                    }
                                }
                            }
                            catch
                            {
                                throw;
                            }
                        }
                        catch
                        {
                            throw;
                        }
                        // Ends the single pass once the own-folders target is resolved.
                        break;
                    }

                    // If both flags are set, contacts takes precedence. The name looked up is
                    // folderPathPrefix joined to the converted path, and the folder is only looked
                    // up, never created.
                    if (createContactFolder)
                    {
                        FolderName = CurrentFolder.Replace(folderSeparator, pathSeparator);
                        refFolderName = folderPathPrefix + pathSeparator + FolderName;
                        // The slash separator is switched off for this single lookup and restored
                        // right after it.
                        Client.UseSlashAsFolderSeparator = false;
                        Client.FolderExists(mailboxInfo.ContactsUri, refFolderName, out pstRootFolder);
                        Client.UseSlashAsFolderSeparator = true;
                    }
                    else if (createCalendarFolder)
                    {
                        FolderName = CurrentFolder.Replace(folderSeparator, pathSeparator);
                        refFolderName = folderPathPrefix + pathSeparator + FolderName;
                        Client.UseSlashAsFolderSeparator = false;
                        Client.FolderExists(mailboxInfo.CalendarUri, refFolderName, out pstRootFolder);
                        Client.UseSlashAsFolderSeparator = true;
                    }
                    else
                    {
                        // This path uses refFolderName exactly as the caller passed it, because
                        // only the own-folders branch rewrites it and that branch breaks out
                        // first.
                        string targetRootUri = string.Empty;
                        // The mailbox root is used unless the option is shown and left unchecked
                        if (!advancedDebugCheckBox.Visible)
                        {
                            // If the option is hidden, or visible and ticked, the mailbox root is
                            // used. If it is visible and unticked, a string-table value is used as
                            // the parent URI.
                            targetRootUri = mailboxInfo.RootUri;
                        }
                        else if (advancedDebugCheckBox.Checked)
                        {
                            targetRootUri = mailboxInfo.RootUri;
                        }
                        else
                        {
                            targetRootUri = StringTable.Get(40526);
                        }

                        Client.FolderExists(targetRootUri, refFolderName, out pstRootFolder);
                    }
                }
                while (false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Relies on FolderExists leaving folder null when no match is found, and only then creates
        /// the folder under parentUri. An existing folder is returned as it is, so repeated calls
        /// with the same name create no duplicates.
        /// </summary>
        private void FindOrCreateFolder(string parentUri, string folderName, ref ExchangeFolderInfo folder)
        {
            Client.FolderExists(parentUri, folderName, out folder);
            if (folder == null)
                folder = Client.CreateFolder(parentUri, folderName);
        }

        /// <summary>
        /// When the file is within the limit, nothing changes. Past the limit, both ref folder
        /// parameters are replaced by folders in the new store: folderInfo_WriteBkp gets the new
        /// root, and folderInfo_Write ends at the rebuilt path.
        /// </summary>
        public void CheckPstSize(ref FolderInfo folderInfo_Write, string strTreePath, string strCurrentFolder, ref FolderInfo folderInfo_WriteBkp)
        {
            try
            {
                // A missing file at currentPstPath makes FileInfo.Length throw, and the outer
                // catch passes that exception on.
                long length = new FileInfo(currentPstPath).Length;
                // The limits are kilobyte counts times 1024. Index 0 gives 2097152 × 1024 =
                // 2,147,483,648 bytes (2 GiB), and indexes 1 to 5 give 5, 10, 20, 25 and 30 GiB.
                // Any other index keeps the 2 GiB default.
                long maxSize = 2097152L * 1024L;

                if (splitSizeIndex == 0)
                {
                    maxSize = 2097152L * 1024L;
                }
                else if (splitSizeIndex == 1)
                {
                    maxSize = 5242880L * 1024L;
                }
                else if (splitSizeIndex == 2)
                {
                    maxSize = 10485760L * 1024L;
                }
                else if (splitSizeIndex == 3)
                {
                    maxSize = 20971520L * 1024L;
                }
                else if (splitSizeIndex == 4)
                {
                    maxSize = 26214400L * 1024L;
                }
                else if (splitSizeIndex == 5)
                {
                    maxSize = 31457280L * 1024L;
                }

                // The test is strictly greater, so a file of exactly the limit stays in use.
                if (length > maxSize)
                {
                    isFolderListed = true;
                    // The counter is raised before naming, so a counter at 1 produces the suffix
                    // _2.
                    pstPartNumber++;

                    // Dispose the current store before creating a new store.

                    archiveStorage.Dispose();

                    // Construct the name of the next PST store.

                    string newPstName = pstBasePath;
                    // The name is built from pstBasePath, not currentPstPath, so suffixes do not
                    // pile up: base "mail.pst" with part 2 becomes "mail_2.pst". This relies on
                    // the name ending in a four-character extension such as ".pst".
                    newPstName = newPstName.Remove(newPstName.Length - 4, 4);
                    newPstName = newPstName + "_" + pstPartNumber.ToString() + ".pst";
                    // Updating currentPstPath makes the next size check measure the new file.
                    currentPstPath = newPstName;

                    // Create the new Unicode PST file
                    archiveStorage = Aspose.Email.Storage.Pst.PersonalStorage.Create(newPstName, Aspose.Email.Storage.Pst.FileFormatVersion.Unicode);

                    // Set the display name
                    string displayName = exportFolderPath + "_" + pstPartNumber.ToString();
                    // The store's display name is exportFolderPath with the same part suffix as
                    // the file name.
                    archiveStorage.Store.ChangeDisplayName(displayName);

                    // folderInfo_WriteBkp stays at the new root, while folderInfo_Write moves down
                    // the rebuilt path.
                    folderInfo_Write = archiveStorage.RootFolder;
                    folderInfo_WriteBkp = folderInfo_Write;

                    //get folder path
                    try
                    {
                        // Rebuilds strCurrentFolder one backslash-separated level at a time. An
                        // exception here is swallowed, which leaves folderInfo_Write at the
                        // deepest level reached so far.
                        string strCurFolder = strCurrentFolder.Substring(0, strCurrentFolder.Length);

                        int ind = 1;
                        while (ind != -1)
                        {
                            ind = strCurFolder.IndexOf('\\');
                            if (ind != -1)
                            {
                                string strFolName = strCurFolder.Substring(0, ind);
                                try
                                {
                                    // Cuts a segment at its last space: "Sent Items 5" becomes
                                    // "Sent Items". A segment with no space makes Substring throw
                                    // on -1, and the catch keeps the segment whole.
                                    strFolName = strFolName.Substring(0, strFolName.LastIndexOf(" "));
                                }
                                catch
                                {
                                }

                                // An existing subfolder is reused, so parents shared by many
                                // folders are not created twice in the new store.
                                Aspose.Email.Storage.Pst.FolderInfo folderInfoExist = folderInfo_Write.GetSubFolder(strFolName);
                                if (folderInfoExist == null)
                                    folderInfo_Write = folderInfo_Write.AddSubFolder(strFolName);
                                else
                                    folderInfo_Write = folderInfoExist;

                                // Drops the segment and its backslash; the final segment, which
                                // has no backslash, is handled by the else branch, which ends the
                                // loop.
                                strCurFolder = strCurFolder.Remove(0, ind + 1);
                            }
                            else
                            {
                                try
                                {
                                    // The last segment gets the same trim at its final space, and
                                    // folderInfo_Write ends pointing at the found or created
                                    // folder.
                                    strCurFolder = strCurFolder.Substring(0, strCurFolder.LastIndexOf(" "));
                                }
                                catch
                                {
                                }
                                Aspose.Email.Storage.Pst.FolderInfo folderInfoExist = folderInfo_Write.GetSubFolder(strCurFolder);
                                if (folderInfoExist == null)
                                {
                                    Aspose.Email.Storage.Pst.FolderInfo folderInfoNew = folderInfo_Write.AddSubFolder(strCurFolder);
                                    folderInfo_Write = folderInfoNew;
                                    break;
                                }
                                else
                                {
                                    folderInfo_Write = folderInfoExist;
                                    break;
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
            catch
            {
                // Errors outside the path rebuild, such as a failed file-size read or store
                // creation, reach the caller.
                throw;
            }
        }
    }
}
