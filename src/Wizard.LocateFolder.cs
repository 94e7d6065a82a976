/*
 * Opens a fresh EWS connection for the wizard and finds the Exchange folder that a copy step reads
 * from or writes to. The work runs in stages. It drops the previous client and gets a new OAuth
 * token silently through the MSAL client application. It then builds the client, reads mailbox
 * info, optionally switches to an impersonated mailbox, and finally picks a parent folder URI and
 * path. The client, mailbox and folder go back through ref parameters, and the wizard fields read
 * here, such as clientApplication, ewsUrl and folderPathPrefix, must be set before the call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Exchange.WebService;
using Microsoft.Identity.Client;
using App.Resources;
namespace QuadeRio
{
    public partial class Wizard : Form
    {
        /// <summary>
        /// On return, client, mailbox and folderInfo hold the new values. folderPath, sourcePath
        /// and targetPath are passed by value, so rewriting them below only steers the lookup
        /// inside this call. Every exception is rethrown to the caller except the two that are
        /// deliberately ignored.
        /// </summary>
        private void ConnectAndLocateFolder(int step, string impersonatedUser, ref ExchangeFolderInfo folderInfo, string folderPath, string sourcePath, string targetPath, bool isCalendar, bool isContacts, ref IEWSClient client, ref ExchangeMailboxInfo mailbox)
        {
            try
            {
                // Any exception from disposing the old client is ignored, including one from a
                // null client, so a stale or missing client never stops the reconnect.
                try
                {
                    client.Dispose();
                }
                catch { }

                string[] scopes = { StringTable.GetString(45738) };
                // .Result blocks the calling thread until the token cache answers. Only the first
                // cached account is used, and FirstOrDefault passes null when the cache is empty.
                var accounts = clientApplication.GetAccountsAsync().Result;

                // WithForceRefresh skips any cached access token, so each reconnect gets a newly
                // issued one. A failure surfaces from .Result as an AggregateException and is
                // rethrown.
                var result = clientApplication.AcquireTokenSilent(scopes, accounts.FirstOrDefault())
                    .WithForceRefresh(true)
                    .ExecuteAsync().Result;

                string accessToken = result.AccessToken;

                // The credential is stored in a field rather than a local, so it outlives this
                // call.
                oauthCredential = new OAuthNetworkCredential(accessToken);

                if (oauthCredential != null)
                {
                    client = EWSClient.GetEWSClient(ewsUrl, oauthCredential);
                }
                else
                    client = EWSClient.GetEWSClient(ewsUrl, emailTextBox2.Text, passwordTextBox2.Text);

                // Folder paths below are looked up with this setting on. The contacts and calendar
                // branches turn it off only around their own lookup.
                client.UseSlashAsFolderSeparator = true;

                // This reads mailbox info for the signed-in address first; it is replaced when
                // impersonation applies.
                mailbox = client.GetMailboxInfo(emailTextBox2.Text);

                // Impersonation applies only when the box is both checked and visible, and only
                // for steps 11 and 23. For example, step 23 with a user other than table entry
                // 11368 switches mailbox, while step 12 keeps the signed-in one.
                if (impersonateCheckBox.Checked == true)
                {
                    if (impersonateCheckBox.Visible == true)
                    {
                        if (step == 11 || step == 23)
                        {
                            if (impersonatedUser != StringTable.GetString(11368))
                            {
                                try
                                {
                                    try
                                    {
                                        // A failure to impersonate is ignored here, but a failure
                                        // in the following GetMailboxInfo is not, so an
                                        // unreachable impersonated mailbox still aborts the call.
                                        client.ImpersonateUser(ItemChoice.SmtpAddress, impersonatedUser);
                                    }
                                    catch (Exception) { };

                                    // From here on, every folder URI comes from the impersonated
                                    // mailbox.
                                    mailbox = client.GetMailboxInfo(impersonatedUser);

                                }
                                catch { throw; }
                            }

                        }
                    };
                }

                // For steps 11 and 23, own-folders mode maps the source path onto the matching
                // well-known folder and creates missing subfolders. It then returns before the
                // contacts, calendar and generic lookup further down.
                if (ownFoldersCheckBox.Checked == true)
                {

                    if (step == 11 || step == 23)
                    {
                        try
                        {
                            // This table-string swap is the reverse of the one that builds
                            // targetPath in each branch below.
                            folderPath = sourcePath.Replace(StringTable.GetString(35230), StringTable.GetString(10249));
                            sourcePath = folderPath;

                            var deletedItemsName = StringTable.GetString(42535);
                            var inboxName = StringTable.GetString(42562);
                            var outboxName = StringTable.GetString(42573);
                            var draftsName = StringTable.GetString(42586);
                            var sentItemsName = StringTable.GetString(42599);
                            // fold6 keeps the swapped path for the ending tests, while sourcePath
                            // is trimmed further inside the branches.
                            var fold6 = folderPath;

                            var calendarName = StringTable.GetString(238); var contactsName = StringTable.GetString(391);

                            // Localized folder names replace the defaults only when
                            // enableDateCheck is ticked. They are used only in the containment
                            // tests joined with entry 10249, never in the EndsWith tests, which
                            // always use the fixed table entries.
                            if (enableDateCheck.Checked == true)
                                LoadLocalizedStrings(ref deletedItemsName, ref inboxName, ref outboxName, ref draftsName, ref sentItemsName, ref calendarName, ref contactsName);

                            try
                            {
                                var kk = fold6;

                                // The chain is ordered, and the first lowercase path ending that
                                // matches picks an existing well-known folder without creating
                                // anything. Only when no ending matches do the containment tests
                                // run, and those create subfolders.
                                if (kk.ToLower().EndsWith(StringTable.GetString(1106)))
                                    folderInfo = client.GetFolderInfo(mailbox.NotesUri);
                                else if (kk.ToLower().EndsWith(StringTable.GetString(4311)))
                                    folderInfo = client.GetFolderInfo(mailbox.TasksUri);
                                else if (kk.ToLower().EndsWith(StringTable.GetString(42562)))
                                    folderInfo = client.GetFolderInfo(mailbox.InboxUri);
                                else if (kk.ToLower().EndsWith(StringTable.GetString(42535)) || kk.ToLower().EndsWith(StringTable.GetString(63374)))
                                    folderInfo = client.GetFolderInfo(mailbox.DeletedItemsUri);
                                else if (kk.ToLower().EndsWith(StringTable.GetString(42586)))
                                    folderInfo = client.GetFolderInfo(mailbox.DraftsUri);
                                else if (kk.ToLower().EndsWith(StringTable.GetString(42599)) || kk.ToLower().EndsWith(StringTable.GetString(42648)))
                                    folderInfo = client.GetFolderInfo(mailbox.SentItemsUri);
                                else if (kk.ToLower().EndsWith(StringTable.GetString(42573)))
                                    folderInfo = client.GetFolderInfo(mailbox.OutboxUri);
                                else if (kk.ToLower().EndsWith(StringTable.GetString(54339)))
                                    folderInfo = client.GetFolderInfo(mailbox.JournalUri);
                                else if (sourcePath.IndexOf(StringTable.GetString(54373), StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    // Removing the matched marker leaves only the subfolder part
                                    // below the well-known folder.
                                    sourcePath = sourcePath.Replace(StringTable.GetString(54386), "");

                                    // Every branch applies the same swap of entry 10249 for entry
                                    // 35230, so target paths always use one form.
                                    targetPath = sourcePath.Replace(StringTable.GetString(10249), StringTable.GetString(35230));

                                    // FolderExists sets folderInfo through its out parameter. A
                                    // null result is taken as missing and leads to creation on the
                                    // next line.
                                    client.FolderExists(mailbox.NotesUri, targetPath, out folderInfo);

                                    if (folderInfo == null)
                                        folderInfo = client.CreateFolder(mailbox.NotesUri, targetPath);
                                }
                                else if (sourcePath.IndexOf(StringTable.GetString(54399), StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    sourcePath = sourcePath.Replace(StringTable.GetString(54412), "");

                                    targetPath = sourcePath.Replace(StringTable.GetString(10249), StringTable.GetString(35230));

                                    client.FolderExists(mailbox.TasksUri, targetPath, out folderInfo);

                                    if (folderInfo == null)
                                        folderInfo = client.CreateFolder(mailbox.TasksUri, targetPath);
                                }
                                else if (sourcePath.IndexOf(StringTable.GetString(54425), StringComparison.OrdinalIgnoreCase) != -1 || sourcePath.IndexOf(inboxName + StringTable.GetString(10249), StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    // The localized inbox name plus entry 10249 is stripped first,
                                    // then the fixed marker, so either spelling leaves only the
                                    // subfolder part.
                                    if (sourcePath.IndexOf(inboxName + StringTable.GetString(10249), StringComparison.OrdinalIgnoreCase) != -1)
                                        sourcePath = sourcePath.Replace(inboxName + StringTable.GetString(10249), "");

                                    sourcePath = sourcePath.Replace(StringTable.GetString(54438), "");

                                    targetPath = sourcePath.Replace(StringTable.GetString(10249), StringTable.GetString(35230));

                                    client.FolderExists(mailbox.InboxUri, targetPath, out folderInfo);

                                    if (folderInfo == null)
                                        folderInfo = client.CreateFolder(mailbox.InboxUri, targetPath);
                                }
                                else if (sourcePath.IndexOf(StringTable.GetString(54451), StringComparison.OrdinalIgnoreCase) != -1 || sourcePath.IndexOf(deletedItemsName + StringTable.GetString(10249), StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    // This repeats the inbox branch's two-step stripping, using
                                    // the localized deleted-items name.
                                    if (sourcePath.IndexOf(deletedItemsName + StringTable.GetString(10249), StringComparison.OrdinalIgnoreCase) != -1)
                                        sourcePath = sourcePath.Replace(deletedItemsName + StringTable.GetString(10249), "");

                                    sourcePath = sourcePath.Replace(StringTable.GetString(54480), "");

                                    targetPath = sourcePath.Replace(StringTable.GetString(10249), StringTable.GetString(35230));

                                    client.FolderExists(mailbox.DeletedItemsUri, targetPath, out folderInfo);

                                    if (folderInfo == null)
                                        folderInfo = client.CreateFolder(mailbox.DeletedItemsUri, targetPath);
                                }
                                else if (sourcePath.IndexOf(StringTable.GetString(54509), StringComparison.OrdinalIgnoreCase) != -1 || sourcePath.IndexOf(draftsName + StringTable.GetString(10249), StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    if (sourcePath.IndexOf(draftsName + StringTable.GetString(10249), StringComparison.OrdinalIgnoreCase) != -1)
                                        sourcePath = sourcePath.Replace(draftsName + StringTable.GetString(10249), "");

                                    sourcePath = sourcePath.Replace(StringTable.GetString(54524), "");

                                    targetPath = sourcePath.Replace(StringTable.GetString(10249), StringTable.GetString(35230));

                                    client.FolderExists(mailbox.DraftsUri, targetPath, out folderInfo);

                                    if (folderInfo == null)
                                        folderInfo = client.CreateFolder(mailbox.DraftsUri, targetPath);
                                }
                                else if (sourcePath.IndexOf(StringTable.GetString(54539), StringComparison.OrdinalIgnoreCase) != -1 || sourcePath.IndexOf(StringTable.GetString(54562), StringComparison.OrdinalIgnoreCase) != -1 || sourcePath.IndexOf(sentItemsName + StringTable.GetString(10249), StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    // Sent items accept three spellings. Both fixed markers and
                                    // the localized name are stripped so none of them stays in the
                                    // subfolder path.
                                    if (sourcePath.IndexOf(sentItemsName + StringTable.GetString(10249), StringComparison.OrdinalIgnoreCase) != -1)
                                        sourcePath = sourcePath.Replace(sentItemsName + StringTable.GetString(10249), "");

                                    sourcePath = sourcePath.Replace(StringTable.GetString(54573), "");
                                    sourcePath = sourcePath.Replace(StringTable.GetString(54562), "");

                                    targetPath = sourcePath.Replace(StringTable.GetString(10249), StringTable.GetString(35230));

                                    client.FolderExists(mailbox.SentItemsUri, targetPath, out folderInfo);

                                    if (folderInfo == null)
                                        folderInfo = client.CreateFolder(mailbox.SentItemsUri, targetPath);
                                }
                                else if (sourcePath.IndexOf(StringTable.GetString(54596), StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    sourcePath = sourcePath.Replace(StringTable.GetString(54611), "");

                                    targetPath = sourcePath.Replace(StringTable.GetString(10249), StringTable.GetString(35230));

                                    client.FolderExists(mailbox.OutboxUri, targetPath, out folderInfo);

                                    if (folderInfo == null)
                                        folderInfo = client.CreateFolder(mailbox.OutboxUri, targetPath);
                                }
                                else if (sourcePath.IndexOf(StringTable.GetString(54626), StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    sourcePath = sourcePath.Replace(StringTable.GetString(54643), "");

                                    targetPath = sourcePath.Replace(StringTable.GetString(10249), StringTable.GetString(35230));

                                    client.FolderExists(mailbox.JournalUri, targetPath, out folderInfo);

                                    if (folderInfo == null)
                                        folderInfo = client.CreateFolder(mailbox.JournalUri, targetPath);
                                }
                                else
                                {
                                    // No well-known folder matched, so the path is resolved from
                                    // the mailbox root.
                                    targetPath = sourcePath.Replace(StringTable.GetString(10249), StringTable.GetString(35230));

                                    try
                                    {
                                        // If checking or creating the full path under the root
                                        // throws, the catch retries with fallbackFolderName under
                                        // the root. An exception from that retry propagates.
                                        client.FolderExists(mailbox.RootUri, targetPath, out folderInfo);

                                        if (folderInfo == null)
                                            folderInfo = client.CreateFolder(mailbox.RootUri, targetPath);
                                    }
                                    catch (Exception)
                                    {
                                        client.FolderExists(mailbox.RootUri, fallbackFolderName, out folderInfo);

                                        if (folderInfo == null)
                                            folderInfo = client.CreateFolder(mailbox.RootUri, fallbackFolderName);
                                    }
                                }
                            }
                            catch { throw; }
                        }
                        catch { throw; }
                        // Own-folders mode ends here with folderInfo set, unless an exception was
                        // rethrown.
                        return;
                    }
                }

                // Outside own-folders mode the code only looks folders up. folderInfo may stay
                // null, because nothing is created here.
                if (isContacts)
                {
                    targetPath = sourcePath.Replace(StringTable.GetString(10249), StringTable.GetString(35230));
                    // The lookup path is the folderPathPrefix field, then entry 35230, then the
                    // swapped source path; it overwrites the folderPath argument.
                    folderPath = folderPathPrefix + StringTable.GetString(35230) + targetPath;
                    // The separator setting is off only for this lookup and is turned back on
                    // afterwards, so later calls on the client see it on.
                    client.UseSlashAsFolderSeparator = false;
                    client.FolderExists(mailbox.ContactsUri, folderPath, out folderInfo);
                    client.UseSlashAsFolderSeparator = true;
                }
                else if (isCalendar)
                {
                    // The calendar branch mirrors the contacts branch but searches under the
                    // calendar folder.
                    targetPath = sourcePath.Replace(StringTable.GetString(10249), StringTable.GetString(35230));
                    folderPath = folderPathPrefix + StringTable.GetString(35230) + targetPath;
                    client.UseSlashAsFolderSeparator = false;
                    client.FolderExists(mailbox.CalendarUri, folderPath, out folderInfo);
                    client.UseSlashAsFolderSeparator = true;
                }
                else
                {
                    // Generic items search the given folderPath unchanged, under a parent chosen
                    // by the debug checkbox.
                    var destUri = string.Empty;

                    // The root URI is used when the checkbox is hidden or checked. Only a visible
                    // but unchecked box selects the fixed table string as the parent.
                    if (advancedDebugCheckBox.Visible == false)
                        destUri = mailbox.RootUri;
                    else if (advancedDebugCheckBox.Checked == true)
                        destUri = mailbox.RootUri;
                    else
                        destUri = StringTable.GetString(40526);

                    // Like the contacts and calendar branches, this only looks up, and folderInfo
                    // is null if nothing matches.
                    client.FolderExists(destUri, folderPath, out folderInfo);
                }
            }
            catch (Exception) { throw; };
        }
    }
}
