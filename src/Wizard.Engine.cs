using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Resources;
using Aspose.Email;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Storage.Pst;

namespace QuadeRio
{
    // The conversion and migration engine: scan, login, convert, upload, migrate.
    public partial class Wizard
    {
        // The local-source scan: fills FolderTree with the source's folders and mailboxes, each node's Tag its path.
        private void FillTreeUsingLocalFiles()
        {
            gzipCompressor = new Chilkat.Gzip();
            unzipFolder = Path.GetTempPath().TrimEnd('\\', '/');
            checkGzip = isCompressionEnabled;
            strSourceDirectory = sourcePathTextBox.Text;
            string root = strSourceDirectory.TrimEnd('\\', '/');
            FolderTree.Invoke(new AddScanNodeCallback(AddScanNode), new object[] { null, Path.GetFileName(root), 22, 22 });
            TreeNode rootNode = LastAddedNode;
            rootNode.Tag = root;
            SetNodeImageIndex(rootNode);
            if (isFileSelection)
            {
                foreach (string file in importFileDialog.FileNames)
                    if (!IsCancelled)
                        AddSourceItem(rootNode, root, file);
            }
            else
                ScanSourceFolder(rootNode, root, root);
            ExpandNodeSafely(rootNode);
            ReleaseScanResources();
            Invoke(new InvokeHandler(delegate
            {
                calendarGroupBox.Visible = false;
                ShowTreePages();
            }));
        }

        private bool IsSource(int id)
        {
            return currentFolderFilter.IndexOf(StringTable.GetString(id), 0, StringComparison.OrdinalIgnoreCase) == 0;
        }

        // A mail account (the login page), not local files, is the source.
        private bool IsAccountSource
        {
            get { return sourceGroup == StringTable.GetString(10205); }
        }

        // The folder path of a source entry, or for the files at the source's top the source's own name.
        private string FolderName(string name)
        {
            return name.Length > 0 ? name : Path.GetFileName(strSourceDirectory.TrimEnd('\\', '/'));
        }

        private static bool HasExtension(string file, int id)
        {
            return file.EndsWith("." + StringTable.GetString(id), StringComparison.OrdinalIgnoreCase);
        }

        // One folder of the source: its mail files or mailboxes, then its sub-folders (maildir folders are mailboxes).
        private void ScanSourceFolder(TreeNode rootNode, string root, string folder)
        {
            if (IsSource(1082) || IsSource(644))
            {
                int count = Directory.GetFiles(folder).Count(f => HasExtension(f, IsSource(1082) ? 1082 : 644));
                if (count > 0)
                    AddSourceNode(rootNode, root, folder, count);
            }
            else
            {
                foreach (string file in Directory.GetFiles(folder).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                {
                    if (IsCancelled)
                        return;
                    if (!IsSource(76467) || Path.GetExtension(file).Length == 0)
                        AddSourceItem(rootNode, root, folder + StringTable.GetString(10249) + Path.GetFileName(file));
                }
            }
            foreach (string sub in Directory.GetDirectories(folder).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                if (IsCancelled)
                    return;
                string path = folder + StringTable.GetString(10249) + Path.GetFileName(sub);
                if (IsSource(67185) && Directory.Exists(path + StringTable.GetString(67221)))
                    AddSourceNode(rootNode, root, path, Directory.GetFiles(path + StringTable.GetString(67221)).Length + Directory.GetFiles(path + StringTable.GetString(67228)).Length);
                else
                    ScanSourceFolder(rootNode, root, path);
            }
        }

        // A file of the source: a message file, an mbox file (nodes by Delivered-To under it) or an Outlook data file (its folder tree).
        private void AddSourceItem(TreeNode rootNode, string root, string file)
        {
            if (IsSource(1082) || IsSource(644))
            {
                AddSourceNode(rootNode, root, file, -1);
            }
            else if (IsSource(1192))
            {
                string ext = Path.GetExtension(file).TrimStart('.').ToLower();
                if (ext != StringTable.GetString(77126) && ext != StringTable.GetString(77133))
                    return;
                try
                {
                    using (PersonalStorage pst = PersonalStorage.FromFile(file))
                    {
                        TreeNode node = AddSourceNode(rootNode, root, file, -1);
                        AddPstFolderNodes(pst.RootFolder, pst, node, 0, "");
                        TagNodes(node, file);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (IsMailboxFile(file))
            {
                string mbox = isGzipFile ? unzipFolder + StringTable.GetString(85218) : file;
                int count;
                using (MboxrdStorageReader reader = new MboxrdStorageReader(new FileStream(mbox, FileMode.Open, FileAccess.Read), false))
                    count = reader.GetTotalItemsCount();
                TreeNode node = AddSourceNode(rootNode, root, file, count);
                ImportMboxFile(node, mbox, false);
                TagNodes(node, file);
            }
        }

        // The node of a source path, nested under the root as on disk ("Name.sbd" folders under the mailbox "Name"),
        // named "Name (count)" when it holds items.
        private TreeNode AddSourceNode(TreeNode rootNode, string root, string path, int count)
        {
            TreeNode node = rootNode;
            string current = root;
            string[] names = path.Length > root.Length ? path.Substring(root.Length + 1).Split('\\', '/') : new string[0];
            foreach (string name in names)
            {
                current += StringTable.GetString(10249) + name;
                string tag = name.EndsWith(StringTable.GetString(54660)) ? current.Substring(0, current.Length - 4) : current;
                TreeNode child = node.Nodes.Cast<TreeNode>().FirstOrDefault(n => tag.Equals(n.Tag));
                if (child == null)
                {
                    FolderTree.Invoke(new AddScanNodeCallback(AddScanNode), new object[] { node, Path.GetFileName(tag), 22, 22 });
                    child = LastAddedNode;
                    child.Tag = tag;
                }
                node = child;
            }
            if (count >= 0)
                FolderTree.Invoke(new RenameNodeCallback(RenameNode), new object[] { node, Path.GetFileName((string)node.Tag) + " (" + count + ")", node.Tag });
            for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
                ExpandNodeSafely(parent);
            return node;
        }

        // The nodes added under a file's node get the file's path in front of their own (folder path or name), and are shown.
        private void TagNodes(TreeNode node, string file)
        {
            ExpandNodeSafely(node);
            foreach (TreeNode child in node.Nodes)
            {
                string tag = child.Tag as string;
                if (tag == null || !Path.IsPathRooted(tag))
                    child.Tag = file + StringTable.GetString(10249) + (tag ?? child.Text);
                TagNodes(child, file);
            }
        }

        // A message read from the source: the message, its Outlook item, its file name, and whether it passes the Filters page.
        private class SourceItem
        {
            public MailMessage Mail;
            public MapiMessage Mapi;
            public string FileName = string.Empty;
            public bool Matches = true;
            public FolderInfo Folder;
        }

        // The one reading loop: each checked source folder's messages that pass the filters go to the target of
        // type 0 (the PST pstRoot, or a new PST per source when null), 11 / 23 (the EWS mailbox) or 1 (the file format
        // of the chosen target row). itemCount is the number of items written.
        private void ReadFolderStructure(int type, object source, FolderInfo pstRoot, string sourcePath, string targetPath, string folderName, object client, object imap, object filter)
        {
            bool accountSource = IsAccountSource;
            string output = accountSource ? folderPathBox.Text : folderNameTextBox.Text;
            ComboBox naming = accountSource ? gmailFilterComboBox : calendarStatusComboBox;
            FilenameOrder = Math.Max(0, naming.SelectedIndex) - (naming.Items.Count == 11 && !accountSource ? 1 : 0);
            bool split = accountSource ? enableDateCheck.Checked : calendarPrivateCheckBox.Checked;
            splitSizeIndex = accountSource ? dateCombo.SelectedIndex : calendarTimeZoneComboBox.SelectedIndex;
            languageIndex = split ? splitSizeIndex : 0;
            itemCount = 0;
            string[][] entries = SourceEntries();
            for (int i = 0; i < entries.Length && !UserConfirmed && !JobFlag(1); i++)
            {
                string name = entries[i][1];
                currentFolder = FolderName(name);
                FolderInfo folder = null;
                object writer = null;
                int count = 0;
                try
                {
                    List<SourceItem> items = new List<SourceItem>();
                    foreach (SourceItem item in ReadMessages(entries[i][0]))
                    {
                        if (UserConfirmed || JobFlag(1))
                            break;
                        if (JobFlag(2))
                        {
                            jobSignals[Array.IndexOf(workerThreads, System.Threading.Thread.CurrentThread)] = 0;
                            break;
                        }
                        if (!item.Matches || (advancedCompareCheckBox.Checked && (providerIndex == 23 || providerIndex == 24) && MessageSize(item.Mail) > ToMegabytes(advancedMaxSizeTextBox.Text)))
                            continue;
                        if (advancedSortCheckBox.Checked && providerIndex == 33)
                        {
                            items.Add(item);
                            continue;
                        }
                        WriteItem(type, output, name, targetPath, item, count, split, ref pstRoot, ref folder, ref writer);
                        count++;
                        ShowItemCount(accountSource, count);
                    }
                    foreach (SourceItem item in items.OrderBy(m => m.Mail.Date))
                    {
                        if (UserConfirmed || JobFlag(1))
                            break;
                        WriteItem(type, output, name, targetPath, item, count, split, ref pstRoot, ref folder, ref writer);
                        count++;
                    }
                }
                catch (Exception ex)
                {
                    AppendLogLineToFolder(" |--" + currentFolder + " : " + ex.Message);
                }
                EndFolder(output, name, writer);
                itemCount += count;
                AppendLogLineToFolder(" |--" + currentFolder + " : " + count + StringTable.Get(88065));
                if (accountSource)
                    UpdateAccountProgress(i + 1);
            }
            if (type == 1)
                EndJob(output);
        }

        private static long MessageSize(MailMessage mail)
        {
            MemoryStream stream = new MemoryStream();
            mail.Save(stream, SaveOptions.DefaultEml);
            return stream.Length;
        }

        private static long ToMegabytes(string text)
        {
            long size;
            return long.TryParse(text.Trim(), out size) ? size * 1048576L : long.MaxValue;
        }

        private void ShowItemCount(bool accountSource, int count)
        {
            int slot = Array.IndexOf(workerThreads, System.Threading.Thread.CurrentThread);
            if (slot >= 0)
            {
                sourceUsers[slot].Items++;
                SetJobStatus(sourceUsers[slot], null);
            }
            if (accountSource)
                UpdateStatus(currentFolder + StringTable.Get(11565) + count + StringTable.Get(88065), false);
            else
                UpdateProgress(count);
        }

        // What the job reads: { source path, folder name under the target } for each checked folder, mbox or Outlook folder.
        private string[][] SourceEntries()
        {
            List<string[]> entries = new List<string[]>();
            if (IsAccountSource)
            {
                AccountEntries(FolderTree.Nodes[0].Nodes[0].Nodes, string.Empty, entries);
                return entries.ToArray();
            }
            string root = strSourceDirectory.TrimEnd('\\', '/');
            foreach (string path in srcMboxFiles.Cast<object>().Select(p => p.ToString()).Distinct())
            {
                if (IsSource(1192))
                {
                    foreach (string folder in ListSelectedPath.Where(p => p.StartsWith(path + StringTable.GetString(10249))))
                    {
                        string inner = folder.Substring(path.Length + 1);
                        entries.Add(new string[] { folder, inner.IndexOf('\\') < 0 ? string.Empty : inner.Substring(inner.IndexOf('\\') + 1) });
                    }
                    continue;
                }
                string name = path.Length > root.Length ? path.Substring(root.Length + 1) : string.Empty;
                if (File.Exists(path) && !IsSource(76467))
                    name = name.Length == 0 || !IsSource(67185) ? Path.GetDirectoryName(name.Replace('\\', '/')) ?? string.Empty : Path.GetFileNameWithoutExtension(name.Replace('\\', '/'));
                entries.Add(new string[] { path, name.Replace('/', '\\').Replace(StringTable.GetString(54660) + StringTable.GetString(10249), StringTable.GetString(10249)) });
            }
            return entries.ToArray();
        }

        // The checked folders below the account node: { the server's folder (its name, or its URI for EWS), the folder path by names }.
        private void AccountEntries(TreeNodeCollection nodes, string parent, List<string[]> entries)
        {
            foreach (TreeNode node in nodes)
            {
                string name = parent + node.Text.Substring(0, node.Text.LastIndexOf(" (") > 0 ? node.Text.LastIndexOf(" (") : node.Text.Length);
                string tag = node.Tag as string;
                if (node.Checked && tag != null)
                    entries.Add(new string[] { IsExchangeSource || tag.LastIndexOf(" (") < 0 ? tag : tag.Substring(0, tag.LastIndexOf(" (")), name });
                AccountEntries(node.Nodes, name + StringTable.GetString(10249), entries);
            }
        }

        // The messages of a source path: a folder of EML / MSG files, a maildir folder, a message file, an mbox file
        // (gzip-compressed ones unpacked first) or a folder inside an Outlook data file ("file\\folder\\...").
        private IEnumerable<SourceItem> ReadMessages(string path)
        {
            if (IsAccountSource && IsExchangeSource)
            {
                foreach (ExchangeMessageInfo info in ewsClient.ListMessages(path))
                {
                    MailMessage mail = ewsClient.FetchMessage(info.UniqueUri);
                    yield return new SourceItem { Mail = mail, Matches = !useFiltersCheckBox.Checked || MatchesAsposeFilter(mail) };
                }
                yield break;
            }
            if (IsAccountSource && ServerType == 15)
            {
                MailBee.Pop3Mail.Pop3 pop3 = ConnectPop3();
                try
                {
                    for (int i = 1; i <= pop3.InboxMessageCount; i++)
                    {
                        MailBee.Mime.MailMessage message = pop3.DownloadEntireMessage(i);
                        if (message != null)
                            yield return new SourceItem { Mail = MailMessage.Load(new MemoryStream(message.GetMessageRawData())), Matches = !useFiltersCheckBox.Checked || MatchesPop3Filter(null, message) };
                    }
                }
                finally
                {
                    pop3.Disconnect();
                }
                yield break;
            }
            if (IsAccountSource)
            {
                MailBee.ImapMail.Imap imap = ConnectImap();
                try
                {
                    imap.SelectFolder(path);
                    for (int i = 1; i <= imap.MessageCount; i++)
                    {
                        MailBee.Mime.MailMessage message = imap.DownloadEntireMessage(i, false);
                        if (message != null)
                            yield return new SourceItem { Mail = MailMessage.Load(new MemoryStream(message.GetMessageRawData())), Matches = !useFiltersCheckBox.Checked || MatchesImapFilter(null, message) };
                    }
                }
                finally
                {
                    imap.Disconnect();
                }
                yield break;
            }
            if (Directory.Exists(path))
            {
                bool maildir = Directory.Exists(path + StringTable.GetString(67221));
                IEnumerable<string> files = maildir
                    ? Directory.GetFiles(path + StringTable.GetString(67221)).Concat(Directory.GetFiles(path + StringTable.GetString(67228)))
                    : Directory.GetFiles(path).Where(f => HasExtension(f, 644) || HasExtension(f, 1082));
                foreach (string file in files.OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                    yield return ReadMessageFile(file);
                yield break;
            }
            if (IsSource(1192))
            {
                string file = srcMboxFiles.Cast<object>().Select(p => p.ToString()).First(p => path.StartsWith(p + StringTable.GetString(10249)));
                using (PersonalStorage pst = PersonalStorage.FromFile(file))
                {
                    FolderInfo folder = pst.RootFolder;
                    foreach (string name in path.Substring(file.Length + 1).Split('\\').Skip(1))
                        folder = folder.GetSubFolder(name);
                    foreach (MessageInfo info in folder.GetContents())
                    {
                        MapiMessage mapi = pst.ExtractMessage(info);
                        yield return new SourceItem { Mapi = mapi, Mail = mapi.ToMailMessage(new MailConversionOptions()), Folder = folder, Matches = !useFiltersCheckBox.Checked || MatchesMapiFilter(mapi, mapi.SenderEmailAddress, mapi.DeliveryTime) };
                    }
                }
                yield break;
            }
            if (HasExtension(path, 644) || HasExtension(path, 1082))
            {
                yield return ReadMessageFile(path);
                yield break;
            }
            if (!IsMailboxFile(path))
                yield break;
            string mbox = isGzipFile ? unzipFolder + StringTable.GetString(85218) : path;
            using (MboxrdStorageReader reader = new MboxrdStorageReader(new FileStream(mbox, FileMode.Open, FileAccess.Read), false))
            {
                for (MailMessage mail = reader.ReadNextMessage(); mail != null; mail = reader.ReadNextMessage())
                    yield return new SourceItem { Mail = mail, Matches = !useFiltersCheckBox.Checked || MatchesAsposeFilter(mail) };
            }
        }

        private SourceItem ReadMessageFile(string file)
        {
            SourceItem item = new SourceItem { FileName = Path.GetFileNameWithoutExtension(file.Replace('\\', '/')) };
            if (HasExtension(file, 1082))
            {
                item.Mapi = MapiMessage.Load(file);
                item.Mail = item.Mapi.ToMailMessage(new MailConversionOptions());
                item.Matches = !useFiltersCheckBox.Checked || MatchesMapiFilter(item.Mapi, item.Mapi.SenderEmailAddress, item.Mapi.DeliveryTime);
            }
            else
            {
                item.Mail = MailMessage.Load(file);
                item.Matches = !useFiltersCheckBox.Checked || MatchesAsposeFilter(item.Mail);
            }
            return item;
        }

        // The upload of one source (a folder, an mbox file or an account folder: mboxFile) into the IMAP folder destinationPath
        // ("/" between its parts), created when it isn't there, through whichever client is given; the filters apply.
        private void UploadFolderToImap(int fileIndex, int type, object source, string destinationPath, string sourcePath, string folderName, Aspose.Email.Clients.Imap.ImapClient imapClient, Chilkat.Imap chilkatImapClient, object filter, string mboxFile)
        {
            string target = destinationPath.Trim('/');
            if (imapClient != null)
            {
                target = target.Replace(StringTable.Get(35230), imapClient.Delimiter);
                if (target.Length > 0 && !imapClient.ExistFolder(target))
                    imapClient.CreateFolder(target);
            }
            else if (target.Length > 0)
                chilkatImapClient.CreateMailbox(target);
            if (target.Length == 0)
                target = "INBOX";
            int count = 0;
            foreach (SourceItem item in ReadMessages(mboxFile))
            {
                if (UserConfirmed || JobFlag(1))
                    break;
                if (!item.Matches)
                    continue;
                if (imapClient != null)
                    imapClient.AppendMessage(target, item.Mail);
                else
                {
                    MemoryStream mime = new MemoryStream();
                    item.Mail.Save(mime, SaveOptions.DefaultEml);
                    chilkatImapClient.AppendMime(target, System.Text.Encoding.UTF8.GetString(mime.ToArray()));
                }
                count++;
                itemCount++;
                ShowItemCount(IsAccountSource, count);
            }
            AppendLogLineToFolder(" |--" + currentFolder + " : " + count + StringTable.Get(88065));
        }

        // The account targets after an account source (targetBackgroundWorker): the IMAP rows, Exchange Server / Hosted Exchange, Office 365.
        private void StartAccountTarget()
        {
            if (providerIndex == 26 || providerIndex == 27)
                ExchangeServerOption();
            else if (providerIndex != 25 && providerIndex != 34)
                IMAPOption();
            else
            {
                try
                {
                    oauthCredential = new Aspose.Email.Clients.OAuthNetworkCredential(emailTextBox2.Text.Trim(), SignInOffice365(emailTextBox2.Text.Trim()));
                    Client = EWSClient.GetEWSClient(ewsUrl, oauthCredential);
                    Client.UseSlashAsFolderSeparator = true;
                    mailboxInfo = Client.GetMailboxInfo(emailTextBox2.Text.Trim());
                }
                catch (Exception)
                {
                    MessageBox.Show(StringTable.Get(71114), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    oauthCredential = null;
                    ResetUi();
                    return;
                }
                StartExportWorker();
            }
        }

        // The account targets after a file source (targetBackgroundWorker2): the IMAP rows, Exchange Server / Hosted Exchange, Office 365.
        private void OnAccountTargetWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (providerIndex == 26 || providerIndex == 27)
                ExchangeServerOptionForFiles();
            else if (providerIndex == 25 || providerIndex == 34)
                Office365OptionForFiles();
            else
                ImapOptionForFiles();
        }

        // The Office 365 / Exchange threads after a file source: ExportToOffice365 / ExportToExchangeServer, with this page's
        // target folder, keep-the-tree box and login handed to the controls that they read; the source's name stands for the user.
        private void Office365WorkerProc()
        {
            HandOverTargetPage();
            ExportToOffice365();
        }

        private void ExchangeWorkerProc()
        {
            HandOverTargetPage();
            ExportToExchangeServer();
        }

        private void HandOverTargetPage()
        {
            Invoke(new InvokeHandler(delegate
            {
                folderPathBox.Text = folderNameTextBox.Text;
                ownFoldersCheckBox.Checked = ownFoldersCheckBox2.Checked;
                enableDateCheck.Checked = calendarPrivateCheckBox.Checked;
                emailTextBox2.Text = accountTextBox.Text;
                UserName = FolderName(string.Empty);
            }));
        }

        // The Microsoft sign-in of an Office 365 row: a silent token for the account, else the interactive sign-in.
        private string SignInOffice365(string user)
        {
            string[] scopes = { StringTable.GetString(45738) };
            try
            {
                return clientApplication.AcquireTokenSilent(scopes, clientApplication.GetAccountsAsync().Result.FirstOrDefault()).ExecuteAsync().Result.AccessToken;
            }
            catch (AggregateException)
            {
                return clientApplication.AcquireTokenInteractive(scopes).WithLoginHint(user).ExecuteAsync().Result.AccessToken;
            }
        }

        // The upload thread after a file source: the checked folders and mbox files into the IMAP target.
        private void UploadFilesToImap()
        {
            itemCount = 0;
            ExportMailboxes();
        }

        // The upload thread after an account source: the checked account folders into the target folder that IMAPOption made.
        private void UploadAccountToImap()
        {
            Chilkat.Imap imap = new Chilkat.Imap();
            try
            {
                itemCount = 0;
                imap.UnlockComponent(StringTable.Get(88342));
                imap.Ssl = true;
                imap.Port = serverPort;
                if (!imap.Connect(serverHost) || !imap.Login(loginUser, loginPassword))
                    throw new InvalidOperationException(StringTable.Get(70114));
                string[][] entries = SourceEntries();
                for (int i = 0; i < entries.Length && !UserConfirmed; i++)
                {
                    currentFolder = entries[i][1];
                    UploadFolderToImap(i, 21, null, folderPathBox.Text + StringTable.Get(35230) + entries[i][1].Replace(StringTable.GetString(10249), StringTable.Get(35230)), entries[i][0], "", null, imap, null, entries[i][0]);
                    UpdateAccountProgress(i + 1);
                }
                imap.Disconnect();
                string message = (UserConfirmed ? StringTable.Get(34431) : StringTable.Get(34470)) + StringTable.Get(39705) + folderPathBox.Text;
                AppendLogLineToFolder(StringTable.Get(34252) + folderPathBox.Text);
                AppendLogLineToFolder(UserConfirmed ? StringTable.Get(34291) : StringTable.Get(34346));
                ResetUi();
                TopMostMessageBox.Show(message, messageCaption);
            }
            catch (Exception ex)
            {
                imap.Disconnect();
                MessageBox.Show(ex.Message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ResetUi();
            }
        }

        // The file targets' job threads: the reading loop with the writer of the chosen row.
        private void RunJob1()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob2()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob4()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob5()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob6()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob8()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob9()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob10()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob12()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob13()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob14()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob15()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob16()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob17()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob22()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob23()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob24()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }

        private void RunJob33()
        {
            ReadFolderStructure(1, null, null, "", "", "", null, null, null);
        }
    }
}
