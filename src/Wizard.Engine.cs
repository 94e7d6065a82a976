using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Resources;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Storage.Pst;

namespace QuadeRio
{
    // The conversion and migration engine: written by the jobs that run through it (scan, login, convert, upload, migrate).
    public partial class Wizard
    {
        // The local-source scan: fills FolderTree with the source's folders and mailboxes, each node's Tag its path.
        private void FillTreeNew()
        {
            gzipCompressor = new Chilkat.Gzip();
            outputFolder = Path.GetTempPath().TrimEnd('\\', '/');
            isMailSyncing = isCompressionEnabled;
            if (isCalendarSyncing || string.IsNullOrEmpty(strSourceDirectory))
                strSourceDirectory = sendSubjectTextBox.Text;
            string root = strSourceDirectory.TrimEnd('\\', '/');
            FolderTree.Invoke(new AddNew(AddNew1), new object[] { null, Path.GetFileName(root), 22, 22 });
            TreeNode rootNode = LastAddedNode;
            rootNode.Tag = root;
            SetNodeImageIndex(rootNode);
            if (isCalendarSyncing)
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
                foreach (TabPage page in mainTabControl.TabPages)
                    page.Enabled = true;
            }));
        }

        private bool IsSource(int id)
        {
            return currentFolderFilter.IndexOf(StringTable.GetString(id), 0, StringComparison.OrdinalIgnoreCase) == 0;
        }

        // One folder of the source: its mail files or mailboxes, then its sub-folders (maildir folders are mailboxes).
        private void ScanSourceFolder(TreeNode rootNode, string root, string folder)
        {
            if (IsSource(1082) || IsSource(644))
            {
                int count = Directory.GetFiles(folder).Count(f => f.EndsWith("." + StringTable.GetString(IsSource(1082) ? 1082 : 644), StringComparison.OrdinalIgnoreCase));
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
                        MakeTreeViewMenu(pst.RootFolder, pst, node, 0, "");
                        TagNodes(node, file);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (ShouldSkipFile(file))
            {
                string mbox = isContactSyncing ? outputFolder + StringTable.GetString(85218) : file;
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
                    FolderTree.Invoke(new AddNew(AddNew1), new object[] { node, Path.GetFileName(tag), 22, 22 });
                    child = LastAddedNode;
                    child.Tag = tag;
                }
                node = child;
            }
            if (count >= 0)
                FolderTree.Invoke(new RenameTreeNode(RenameTreeNode1), new object[] { node, Path.GetFileName((string)node.Tag) + " (" + count + ")", node.Tag });
            ExpandNodeSafely(node.Parent ?? node);
            return node;
        }

        // The nodes added under a file's node get the file's path in front of their own (folder path or name).
        private void TagNodes(TreeNode node, string file)
        {
            foreach (TreeNode child in node.Nodes)
            {
                string tag = child.Tag as string;
                if (tag == null || !Path.IsPathRooted(tag))
                    child.Tag = file + StringTable.GetString(10249) + (tag ?? child.Text);
                TagNodes(child, file);
            }
        }

        private void ReadFolderStructure(int type, object source, FolderInfo pstRoot, string sourcePath, string targetPath, string folderName, object client, object imap, object filter)
        {
            throw new NotImplementedException();
        }

        private void ReadFolderStructureNew(int fileIndex, int type, object source, string destinationPath, string sourcePath, string folderName, Aspose.Email.Clients.Imap.ImapClient imapClient, Chilkat.Imap chilkatImapClient, object filter, string mboxFile)
        {
            throw new NotImplementedException();
        }

        private void Office365Option()
        {
            throw new NotImplementedException();
        }

        private void Office365WorkerProc()
        {
            throw new NotImplementedException();
        }

        private void ExchangeWorkerProc()
        {
            throw new NotImplementedException();
        }

        private void StartImapWorker()
        {
            throw new NotImplementedException();
        }

        private void processImportGmailOption()
        {
            throw new NotImplementedException();
        }

        private void OSMMigrationProcess()
        {
            throw new NotImplementedException();
        }

        private void Application_RunMigration(int step)
        {
            throw new NotImplementedException();
        }

        private void RunJob1()
        {
            throw new NotImplementedException();
        }

        private void RunJob2()
        {
            throw new NotImplementedException();
        }

        private void RunJob4()
        {
            throw new NotImplementedException();
        }

        private void RunJob5()
        {
            throw new NotImplementedException();
        }

        private void RunJob6()
        {
            throw new NotImplementedException();
        }

        private void RunJob8()
        {
            throw new NotImplementedException();
        }

        private void RunJob9()
        {
            throw new NotImplementedException();
        }

        private void RunJob10()
        {
            throw new NotImplementedException();
        }

        private void RunJob12()
        {
            throw new NotImplementedException();
        }

        private void RunJob13()
        {
            throw new NotImplementedException();
        }

        private void RunJob14()
        {
            throw new NotImplementedException();
        }

        private void RunJob15()
        {
            throw new NotImplementedException();
        }

        private void RunJob16()
        {
            throw new NotImplementedException();
        }

        private void RunJob17()
        {
            throw new NotImplementedException();
        }

        private void RunJob22()
        {
            throw new NotImplementedException();
        }

        private void RunJob23()
        {
            throw new NotImplementedException();
        }

        private void RunJob24()
        {
            throw new NotImplementedException();
        }

        private void RunJob33()
        {
            throw new NotImplementedException();
        }
    }
}
