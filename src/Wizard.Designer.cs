using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using App.Resources;


namespace QuadeRio
{
    public partial class Wizard
    {
        private void HandleUnused(object sender, System.EventArgs e)
        {
        }

        private void OpenHelpLinkOne(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (isBusy)
            {
                Process chilkatlog = Process.Start(defaultPath);
                return;
            }
            else if (gmailMode)
            {
                Process chilkatlog = Process.Start(StringTable.Get(5031));
                return;
            }
            else if (isDocsLink)
            {
                Process chilkatlog = Process.Start(StringTable.Get(5118));
                return;
            }
            else if (isImporting)
            {
                Process chilkatlog = Process.Start(StringTable.Get(5201));
                return;
            }
            else if (isCancelled)
            {
                Process chilkatlog = Process.Start(StringTable.Get(5288));
                return;
            }
            else
            {
                Process.Start(new ProcessStartInfo(StringTable.Get(34004)));
            }
        }

        private void OpenHelpLinkTwo(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (isBusy)
            {
                Process chilkatlog = Process.Start(defaultPath);
                return;
            }
            else if (gmailMode)
            {
                Process chilkatlog = Process.Start(StringTable.Get(5031));
                return;
            }
            else if (isDocsLink)
            {
                Process chilkatlog = Process.Start(StringTable.Get(5118));
                return;
            }
            else if (isImporting)
            {
                Process.Start(StringTable.Get(5201));
                return;
            }
            else if (isCancelled)
            {
                Process chilkatlog = Process.Start(StringTable.Get(5288));
                return;
            }
            else
            {
                Process.Start(new System.Diagnostics.ProcessStartInfo(StringTable.Get(34004)));
            }
        }

        private void OpenDownloadLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (gmailMode)
            {
                Process.Start(StringTable.Get(5547));
                return;
            }
            else if (isDocsLink)
            {
                Process ok = Process.Start(StringTable.Get(5604));
                return;
            }
            else if (isImporting)
            {
                Process ok = Process.Start(StringTable.Get(5667));
                return;
            }
            else if (isCancelled)
            {
                Process ok = Process.Start(StringTable.Get(5732));
                return;
            }
            else if (isConnected)
            {
                Process ok = Process.Start(StringTable.Get(5797));
                return;
            }
            else if (isExporting)
            {
                Process ok = Process.Start(StringTable.Get(5854));
                return;
            }
            else
            {
                Process ok = Process.Start(StringTable.Get(5854));
            }
        }

        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (ServerType == 0 || ServerType == 1)
                if (exchangeSubfolderCheckBox.Checked)
                    emptylogfile(false, "");
        }
    }
}
