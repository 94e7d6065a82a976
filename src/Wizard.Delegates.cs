using System.Windows.Forms;

namespace QuadeRio
{
    public partial class Wizard
    {
        private delegate void ResetUiAction();
        private delegate void CleanupUiAction();
        private delegate void StartExportAction();
        private delegate void StartMailboxAction();
        private delegate void StartWorkerThreadCallback();
        private delegate void StartWorkerThreadSafeCallback();
        private delegate void Office365StartCallback();
        private delegate void ExchangeStartCallback();
        private delegate void InvokeHandler();
        private delegate void SetFlagCallback(bool value);
        private delegate void SetBusyCallback(bool value);
        private delegate void SetProgressCallback(int value);
        private delegate void SetStatusCallback(string text, bool value);
        private delegate void SetStatusDelegate(string text, bool value);
        private delegate void AddScanNodeCallback(TreeNode parent, string text, int imageIndex, int selectedImageIndex);
        private delegate void AddTreeNodeCallback(TreeNode parent, string text, int imageIndex, int selectedImageIndex);
        private delegate void RenameNodeCallback(TreeNode node, string text, string tag);
        private delegate void SetNodeImageDelegate(TreeNode node);
        private delegate void ExpandNodeDelegate(TreeNode node);
    }
}
