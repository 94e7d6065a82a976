using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace QuadeRio
{
    public partial class Wizard
    {
        // Adds a folder node (a root node when parent is null); its key is its text.
        private void AddTreeNode(TreeNode parent, string text, int imageIndex, int selectedImageIndex)
        {
            if (parent == null)
                LastAddedNode = FolderTree.Nodes.Add(text, text, imageIndex, selectedImageIndex);
            else
                LastAddedNode = parent.Nodes.Add(text, text, imageIndex, selectedImageIndex);
        }

        private void RenameNode(TreeNode node, string text, string tag)
        {
            node.Text = text;
            node.Name = text;
            node.Tag = tag;
        }

        // The Stop of a folder listing: the scan or login ends at the next folder.
        private void CancelListing(object sender, EventArgs e)
        {
            IsCancelled = true;
        }

        // The checked folders: their paths (the source path a node carries in its Tag, else the tree path), and their tags in the same order.
        private List<string> GetNodes(TreeNodeCollection nodes, ref List<string> tags)
        {
            List<string> paths = new List<string>();
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    paths.Add(node.Tag == null ? node.FullPath : node.Tag.ToString());
                    tags.Add(node.Tag == null ? string.Empty : node.Tag.ToString());
                }
                paths.AddRange(GetNodes(node.Nodes, ref tags));
            }
            return paths;
        }

        // Makes a header value usable as a folder name.
        private void SanitizeText(ref string text)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                text = text.Replace(c.ToString(), "");
            text = text.Trim();
        }

        private void ReleaseScanResources()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        // -1: the path can't be read, 1: a mailbox (an mbox file or a folder of messages), 0: another file.
        private int CheckMboxFile(string fileName)
        {
            if (Directory.Exists(fileName))
                return 1;
            try
            {
                using (StreamReader reader = new StreamReader(fileName))
                {
                    string line = reader.ReadLine();
                    return line != null && line.StartsWith("From ") ? 1 : 0;
                }
            }
            catch
            {
                return -1;
            }
        }
    }
}
