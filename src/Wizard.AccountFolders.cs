/*
 * Fills the wizard's FolderTree with an account's mail folders, each shown as a node whose text
 * ends in a " (count)" message count. FillTreeUsingImap and FillTreeUsingPop3 connect through
 * MailBee, optionally through a SOCKS5 proxy. They add a machine node and an account node, then
 * pass each folder path to AddPathToTree. AddFolderNodes does the same from Aspose IMAP or
 * Exchange folder listings and recurses into subfolders. AddPathToTree splits a path on a
 * delimiter, finds or creates one node per segment, and hands the node for the latest segment back
 * through the shared LastAddedNode field.
 */
using System;
using System.Windows.Forms;
using MailBee.ImapMail;
using MailBee.Pop3Mail;

namespace QuadeRio
{
    public partial class Wizard : Form
    {
        /// <summary>
        /// Adds one path below node, one level per call. For example, "Parent/Child (5)" with
        /// delimiter "/" first handles "Parent", finding or adding it under node. It then strips
        /// "Parent/", raises val to 1 and recurses with "Child (5)" under that node. No delimiter
        /// remains there, so that node is the leaf and gets uri as its Tag if newly added. The loop
        /// body runs once per call, with later segments handled by the recursive call. Any
        /// exception ends the walk silently and leaves the tree partly built.
        /// </summary>
        private void AddPathToTree(string path, ref TreeNode node, ref int val, string uri, string delimeter)
        {
            try
            {
                string sMyPath = string.Empty;
                bool bMore = true;
                while (bMore)
                {
                    int nStart = -1;
                    // A null or empty delimiter falls back to a backslash when ServerType is 40
                    // and to a forward slash otherwise. The Exchange branch of AddFolderNodes and
                    // the POP3 inbox pass "" to reach this fallback.
                    if (delimeter != null && delimeter.Length > 0) nStart = path.IndexOf(delimeter, 0);
                    else
                    {
                        if (ServerType == 40) nStart = path.IndexOf('\\', 0);
                        else nStart = path.IndexOf('/', 0);
                    }
                    // With no delimiter left, the whole remaining text, count suffix included, is
                    // the last segment, and clearing bMore ends the walk after this level.
                    if (nStart != -1)
                    {
                        bMore = true;
                        sMyPath = path.Substring(0, nStart);
                    }
                    else
                    {
                        bMore = false;
                        sMyPath = path;
                    }
                    // A segment that is exactly one backslash stops the walk without adding a
                    // node.
                    if (sMyPath == "\\") return;
                    
                    string sLastText = sMyPath;
                    // The first keyword test that matches the lower-cased, trimmed segment sets
                    // the image, in the order below. For example, "Sent Archive" fails the archive
                    // test because it contains "sent", skips "folders", and gets 4 from the
                    // drafts/sent test. A segment matching nothing keeps 6.
                    int nImageIndex = 6; //folder
                    if ((sLastText.ToLower().Trim().Contains("archive") ||
                        sLastText.ToLower().Trim().Contains("archives") ||
                        sLastText.ToLower().Trim().Contains("archived") || sLastText.ToLower().Trim().Contains("archiving")) &&
                        !sLastText.ToLower().Trim().Contains("sent"))
                    {
                        nImageIndex = 3; //archive
                    }
                    else if (sLastText.ToLower().Trim().Contains("folders") && !sLastText.ToLower().Trim().Contains("sent"))
                    {
                        nImageIndex = 2;
                    }
                    else if (sLastText.ToLower().Trim().Contains("drafts") || sLastText.ToLower().Trim().Contains("sent"))
                    {
                        nImageIndex = 4; //draftfolder
                    }
                    else if (sLastText.ToLower().Trim().Contains("calendar"))
                    {
                        nImageIndex = 5;
                    }
                    else if (sLastText.ToLower().Trim().Contains("outbox"))
                    {
                        nImageIndex = 8;
                    }
                    else if (sLastText.ToLower().Trim().Contains("deleted") || sLastText.ToLower().Trim().Contains("trash"))
                    {
                        nImageIndex = 17;
                    }
                    else if (sLastText.ToLower().Trim().Contains("recipient"))
                    {
                        nImageIndex = 13;
                    }
                    else if (sLastText.ToLower().Trim().Contains("tasklist"))
                    {
                        nImageIndex = 18;
                    }
                    TreeNode tn = null;
                    // At depth 0, a segment containing two backslashes, the account name and a
                    // backslash maps onto node itself instead of becoming a child of it.
                    string sStorename = @"\\" + AccountName + @"\";
                    if (val == 0 && sLastText.ToLower().Trim().Contains(sStorename.ToLower()))
                    {
                        tn = node;
                    }
                    else
                    {
                        bool bFound = false;

                        int i = -1;
                        // Children match when their text, with any trailing " (...)" suffix
                        // removed on both sides, is equal ignoring case, so a tree node "Inbox
                        // (3)" matches an incoming "INBOX (7)". When LastIndexOf finds no " (",
                        // Substring(0, -1) throws and the empty catch keeps the full text.
                        for (i = 0; i < node.Nodes.Count; i++)
                        {
                            string sSN = node.Nodes[i].Text;
                            try
                            {
                                sSN = sSN.Substring(0, sSN.LastIndexOf(" ("));
                            }
                            catch { }
                            string sLT = sLastText;
                            try
                            {
                                sLT = sLT.Substring(0, sLT.LastIndexOf(" ("));
                            }
                            catch { }
                            if (sSN.ToLower() == sLT.ToLower())
                            {
                                // sSN has its suffix removed but sLastText does not, so an
                                // incoming segment with a count differs here. The matched node is
                                // then passed to RenameNode with the new text and uri, for example
                                // "Inbox" against "INBOX (7)". Rename failures are ignored.
                                if (string.Compare(sSN, sLastText, true) != 0)
                                {
                                    try
                                    {
                                        object ret = FolderTree.Invoke(new RenameNodeCallback(RenameNode),
                                                new object[] { node.Nodes[i], sLastText, uri });
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                bFound = true;
                                break;
                            }
                        }
                        // Invoke runs AddTreeNode on the tree's thread and waits for it, then the
                        // new child is read back from LastAddedNode. Only the final segment
                        // receives uri as its Tag, while intermediate nodes created here get none.
                        if (bFound == false)
                        {
                            object ret = FolderTree.Invoke(new AddTreeNodeCallback(AddTreeNode),
                                        new object[] { node, sLastText, nImageIndex, nImageIndex });
                            tn = LastAddedNode;
                            if (!bMore) tn.Tag = uri;
                        }
                        else
                        {
                            // Setting LastAddedNode on a match too means callers find an existing
                            // matched node there, not just newly created ones. AddFolderNodes
                            // relies on this to hang Exchange subfolders under the right node.
                            tn = node.Nodes[i];
                            LastAddedNode = tn;
                        }
                    }
                    if (bMore)
                    {
                        // Drops the segment and one delimiter character. A trailing delimiter
                        // leaves an empty path, which ends the walk at the current node instead of
                        // recursing.
                        path = path.Remove(0, nStart + 1);
                        if (path.Length > 0)
                        {
                            val++;
                            AddPathToTree(path, ref tn, ref val, uri, delimeter);
                            return;
                        }
                        else bMore = false;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// For the Exchange server types listed first, each folder in exchangeFolderInfoCollection
        /// goes under root and its subfolders are added recursively beneath it. For other types,
        /// IMAP folders under sPath are listed and each name is added from root, split on
        /// imap.Delimiter. The method then recurses with that folder's name as the new sPath and
        /// the same root.
        /// </summary>
        private void AddFolderNodes(string sPath, TreeNode root,
            Aspose.Email.Clients.Imap.ImapClient imap, Aspose.Email.Clients.Exchange.WebService.IEWSClient exchange, Aspose.Email.Clients.Exchange.ExchangeFolderInfoCollection exchangeFolderInfoCollection)
        {
            try
            {
                if (ServerType == 5 ||
                    ServerType == 6 ||
                    ServerType == 41 ||
                    ServerType == 74 ||
                    ServerType == 75 || ServerType == 90 ||
                    ServerType == 92)
                {
                    foreach (Aspose.Email.Clients.Exchange.ExchangeFolderInfo exchangeFolderInfo in exchangeFolderInfoCollection)
                    {
                        try
                        {
                            // Cancellation returns from the whole call, while an exception inside
                            // one folder only skips that folder and its subfolders.
                            if (IsCancelled) return;
                            int nVal = 0;
                            // The empty delimiter means a "/" in a display name splits it into
                            // nested nodes, since none of these server types is 40. The folder's
                            // Uri becomes the leaf Tag.
                            string sName = exchangeFolderInfo.DisplayName + " (" + exchangeFolderInfo.TotalCount + ")";
                            AddPathToTree(sName, ref root, ref nVal, exchangeFolderInfo.Uri, "");
                            Aspose.Email.Clients.Exchange.ExchangeFolderInfoCollection subfolderList = exchange.ListSubFolders(exchangeFolderInfo);
                            // LastAddedNode is the node AddPathToTree left for this folder, so the
                            // listed subfolders are added beneath it.
                            AddFolderNodes(string.Empty, LastAddedNode, imap, exchange, subfolderList);
                        }
                        catch
                        {
                        }
                    }
                    return;
                }
                foreach (Aspose.Email.Clients.Imap.ImapFolderInfo fldinfo in imap.ListFolders(sPath, true))
                {
                    try
                    {
                        if (IsCancelled) return;
                        int nVal = 0;
                        Aspose.Email.Clients.Imap.ImapFolderInfo fi = null;
                        try
                        {
                            // Folder info supplies the message count; if the lookup fails, the
                            // node still appears with a count of 0.
                            fi = imap.GetFolderInfo(fldinfo.Name);
                        }
                        catch
                        {
                        }
                        string name = string.Empty;
                        if (fi == null) name = fldinfo.Name + " (" + 0 + ")";
                        else name = fi.Name + " (" + fi.TotalMessageCount + ")";
                        // sUri keeps the text from before "&amp;" becomes "&", so the leaf's Tag
                        // holds the listed text while its display text is unescaped.
                        string sUri = name;
                        name = name.Replace(@"&amp;", @"&");
                        AddPathToTree(name, ref root, ref nVal, sUri, imap.Delimiter);
                        // No folder collection is passed on, which the IMAP branch never reads
                        // because ServerType stays outside the Exchange list.
                        AddFolderNodes(fldinfo.Name, root, imap, exchange, null);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the tree for a POP3 mailbox, where only the inbox is shown. After connect and
        /// login it adds the machine node and the account node, then one "INBOX (count)" node below
        /// the account. It runs only when MailProtocol is 1, and errors anywhere are swallowed,
        /// keeping whatever was added.
        /// </summary>
        public void FillTreeUsingPop3()
        {
            if (MailProtocol == 1)
            {
                try
                {
                    Pop3 pop3 = new Pop3();

                    if (UseProxyCheckBox.Checked)
                    {
                        pop3.Proxy.Name = ProxyHost;
                        pop3.Proxy.Port = Convert.ToInt32(ProxyPort);
                        pop3.Proxy.Protocol = MailBee.Proxy.ProxyProtocol.Socks5;
                    }
                    if (pop3.Connect(sourceHost, sourcePort))
                    {
                        if (pop3.Login(UserName, Password))
                        {
                            try
                            {
                                TreeNode tn1 = null;
                                // The machine node is reused when a root node keyed by the machine
                                // name already exists, so repeated fills share one top-level node.
                                // The account node below it is added on every call without such a
                                // lookup.
                                if (!FolderTree.Nodes.ContainsKey(Environment.MachineName))
                                {
                                    object ret = FolderTree.Invoke(new AddTreeNodeCallback(AddTreeNode),
                                            new object[]{null, Environment.MachineName, 24, 24});
                                    tn1 = LastAddedNode;
                                }
                                else tn1 = FolderTree.Nodes[Environment.MachineName];
                                object ret1 = FolderTree.Invoke(new AddTreeNodeCallback(AddTreeNode),
                                                    new object[] { tn1, AccountName, 0, 0 });
                                tn1 = LastAddedNode;
                                tn1.Tag = AccountName;
                                tn1 = LastAddedNode;
                                tn1.Tag = AccountName;

                                {
                                    try
                                    {
                                        int Val = 0;
                                        int nMessageCount = 0;
                                        try
                                        {
                                            // If reading InboxMessageCount fails, the count stays
                                            // 0 and the inbox node is still added.
                                            nMessageCount = pop3.InboxMessageCount;
                                        }
                                        catch
                                        {
                                        }
                                        string sFolderName = "INBOX" + " (" + nMessageCount + ")";
                                        string sUri = sFolderName;
                                        sFolderName = sFolderName.Replace(@"&amp;", @"&");
                                        // "INBOX (n)" has no slash or backslash, so with the empty
                                        // delimiter it becomes a single leaf under the account
                                        // node, tagged with sUri.
                                        AddPathToTree(sFolderName, ref tn1, ref Val, sUri, "");
                                    }
                                    catch
                                    {
                                    }
                                }
                                // ResetUi runs after the tree is built, and only when
                                // KeepTreeCheckBox is unchecked.
                                if (KeepTreeCheckBox.Checked == false) ResetUi();
                            }
                            catch { }
                        }
                        // Disconnect is reached whenever Connect succeeded, including when login
                        // failed.
                        bool bDisconnected = pop3.Disconnect();
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Follows the POP3 flow but adds every folder from DownloadFolders. Each full folder name
        /// is split on that folder's own delimiter, starting from the account node with depth reset
        /// to 0.
        /// </summary>
        public void FillTreeUsingImap()
        {
            if (MailProtocol == 1)
            {
                try
                {
                    Imap MyImap = new Imap();

                    if (UseProxyCheckBox.Checked)
                    {
                        MyImap.Proxy.Name = ProxyHost;
                        MyImap.Proxy.Port = Convert.ToInt32(ProxyPort);
                        MyImap.Proxy.Protocol = MailBee.Proxy.ProxyProtocol.Socks5;
                    }
                    if (MyImap.Connect(sourceHost, sourcePort))
                    {
                        if (MyImap.Login(UserName, Password))
                        {
                            try
                            {
                                TreeNode tn1 = null;
                                if (!FolderTree.Nodes.ContainsKey(Environment.MachineName))
                                {
                                    object ret = FolderTree.Invoke(new AddTreeNodeCallback(AddTreeNode),
                                            new object[] { null, Environment.MachineName, 24, 24 });
                                    tn1 = LastAddedNode;
                                }
                                else tn1 = FolderTree.Nodes[Environment.MachineName];
                                object ret1 = FolderTree.Invoke(new AddTreeNodeCallback(AddTreeNode),
                                                    new object[] { tn1, AccountName, 0, 0 });
                                tn1 = LastAddedNode;
                                tn1.Tag = AccountName;
                                tn1 = LastAddedNode;
                                tn1.Tag = AccountName;

                                FolderCollection FolderList = MyImap.DownloadFolders();
                                foreach (Folder Folders in FolderList)
                                {
                                    try
                                    {
                                        // Cancelling stops adding folders but still falls through
                                        // to ResetUi and the disconnect.
                                        if (IsCancelled) break;
                                        int depth = 0;
                                        int nMessageCount = 0;
                                        try
                                        {
                                            // The folder must be selected before MessageCount
                                            // reflects it; a failed select leaves the count at 0.
                                            if (MyImap.SelectFolder(Folders.Name))
                                                nMessageCount = MyImap.MessageCount;
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        string sFolderName = Folders.Name + " (" + nMessageCount + ")";
                                        string sUri = sFolderName;
                                        sFolderName = sFolderName.Replace(@"&amp;", @"&");
                                        AddPathToTree(sFolderName, ref tn1, ref depth, sUri, Folders.Delimiter);
                                    }
                                    catch { }
                                }
                                if (KeepTreeCheckBox.Checked == false) ResetUi();
                            }
                            catch { }
                        }
                        try
                        {
                            // A failed disconnect is ignored, since the tree is already filled by
                            // this point.
                            bool bDisconnected = MyImap.Disconnect();
                        }
                        catch { }
                    }
                }
                catch
                {

                }
            }
        }
    }
}
