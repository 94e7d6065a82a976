using System;
using System.Threading;
using System.Windows.Forms;
using App.Resources;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Exchange.WebService;

namespace QuadeRio
{
    public partial class Wizard
    {
        // The Exchange / Office 365 source rows: listed through EWS.
        private bool IsExchangeSource
        {
            get { return ServerType == 5 || ServerType == 6 || ServerType == 41 || ServerType == 74 || ServerType == 75 || ServerType == 90 || ServerType == 92; }
        }

        // The Login button of the account page: the account's fields into the login state, then its folders listed on a worker.
        private void OnLoginClicked(object sender, EventArgs e)
        {
            sourceHost = sourceHostTextBox.Text.Trim();
            if (connectionGroupBox.Visible && sourcePortTextBox.Visible)
                int.TryParse(sourcePortTextBox.Text.Trim(), out sourcePort);
            UserName = sourceUserTextBox.Text.Trim();
            Password = sourcePasswordTextBox.Text;
            if (UserName.Length == 0 || (sourcePasswordTextBox.Visible && Password.Length == 0) || (connectionGroupBox.Visible && (sourceHost.Length == 0 || sourcePort <= 0)))
            {
                string message = IsExchangeSource ? StringTable.GetString(70922) : connectionGroupBox.Visible ? StringTable.GetString(68552) : StringTable.GetString(18789);
                MessageBox.Show(message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (serverAddress.Length > 0 && UserName.IndexOf('@') < 0)
                UserName += serverAddress;
            string[] proxy = proxyTextBox.Text.Trim().Split(':');
            ProxyHost = proxy[0];
            ProxyPort = proxy.Length > 1 ? proxy[1] : "1080";
            FolderTree.Nodes.Clear();
            IsCancelled = false;
            loginButton.Enabled = false;
            stopLoginButton.Enabled = true;
            progressLabel.Visible = true;
            isCleaning = true;
            loginThread = new Thread(new ThreadStart(ListAccountFolders));
            loginThread.Start();
        }

        // The folder listing of the login: machine > account > folders (n); on failure its message and the page reset.
        private void ListAccountFolders()
        {
            if (IsExchangeSource)
                FillTreeUsingExchange();
            else if (ServerType == 15)
                FillTreeUsingPop3();
            else
                FillTreeUsingImap();
            Invoke(new InvokeHandler(delegate
            {
                ResetCleanupState();
                if (FolderTree.Nodes.Count > 0 && FolderTree.Nodes[0].Nodes.Count > 0)
                {
                    ShowTreePages();
                    accountListView.Visible = false;
                    FolderTree.ExpandAll();
                    mainTabControl.SelectedIndex = 1;
                }
                else if (!IsCancelled)
                {
                    MessageBox.Show(StringTable.GetString(IsExchangeSource ? 71114 : 70114), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ResetUi();
                }
            }));
        }

        // An Exchange / Office 365 mailbox as the source: domain\\user and password (Office 365: Microsoft's sign-in), then
        // machine > account > the mailbox's folders (n) through AddFolderNodes.
        private void FillTreeUsingExchange()
        {
            try
            {
                string user = UserName;
                string domain = string.Empty;
                int separator = user.IndexOf(StringTable.Get(10249));
                if (separator != -1)
                {
                    domain = user.Substring(0, separator);
                    user = user.Substring(separator + 1);
                }
                if (ServerType == 5 || ServerType == 92)
                    ewsClient = EWSClient.GetEWSClient(ewsUrl, new OAuthNetworkCredential(UserName, SignInOffice365(UserName)));
                else
                    ewsClient = EWSClient.GetEWSClient(StringTable.Get(71060) + sourceHost + StringTable.Get(71077), user, Password, domain);
                ewsClient.UseSlashAsFolderSeparator = true;
                ExchangeMailboxInfo mailbox = ewsClient.GetMailboxInfo();
                FolderTree.Invoke(new AddTreeNodeCallback(AddTreeNode), new object[] { null, Environment.MachineName, 24, 24 });
                FolderTree.Invoke(new AddTreeNodeCallback(AddTreeNode), new object[] { LastAddedNode, AccountName, 0, 0 });
                LastAddedNode.Tag = AccountName;
                AddFolderNodes(string.Empty, LastAddedNode, null, ewsClient, ewsClient.ListSubFolders(ewsClient.GetFolderInfo(mailbox.RootUri)));
            }
            catch
            {
            }
        }

        // With a folder tree loaded, the Saving Options and Filters pages can be used.
        private void ShowTreePages()
        {
            foreach (TabPage page in mainTabControl.TabPages)
                page.Enabled = true;
        }

        // The proxy box is shown with its check box.
        private void OnProxyVisibleChanged(object sender, EventArgs e)
        {
            proxyTextBox.Visible = UseProxyCheckBox.Visible;
        }

        // The proxy of the login, when "Connect through a proxy server" is ticked.
        private void SetProxy(MailBee.Proxy.ProxySettings proxy)
        {
            if (UseProxyCheckBox.Checked)
            {
                proxy.Name = ProxyHost;
                proxy.Port = Convert.ToInt32(ProxyPort);
                proxy.Protocol = MailBee.Proxy.ProxyProtocol.Socks5;
            }
        }

        // The login's account, connected and logged in, for the job that reads it.
        private MailBee.ImapMail.Imap ConnectImap()
        {
            MailBee.ImapMail.Imap imap = new MailBee.ImapMail.Imap();
            SetProxy(imap.Proxy);
            if (!imap.Connect(sourceHost, sourcePort) || !imap.Login(UserName, Password))
            {
                imap.Disconnect();
                throw new InvalidOperationException(StringTable.GetString(70114));
            }
            return imap;
        }

        private MailBee.Pop3Mail.Pop3 ConnectPop3()
        {
            MailBee.Pop3Mail.Pop3 pop3 = new MailBee.Pop3Mail.Pop3();
            SetProxy(pop3.Proxy);
            if (!pop3.Connect(sourceHost, sourcePort) || !pop3.Login(UserName, Password))
            {
                pop3.Disconnect();
                throw new InvalidOperationException(StringTable.GetString(70114));
            }
            return pop3;
        }
    }
}
