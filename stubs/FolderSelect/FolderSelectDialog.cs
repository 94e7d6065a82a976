// Stand-in for FolderSelect.FolderSelectDialog (a Vista folder-picker snippet, not served): a FolderBrowserDialog.
using System.Windows.Forms;

namespace FolderSelect
{
    public class FolderSelectDialog
    {
        private readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

        // The chosen folder.
        public string FileName
        {
            get { return this.dialog.SelectedPath; }
        }

        public bool ShowDialog()
        {
            return this.dialog.ShowDialog() == DialogResult.OK;
        }
    }
}
