/*
 * Rebuilds the form's Exchange Web Services connection from a freshly refreshed OAuth token. Each
 * method disposes the current client, silently gets a new access token for the first cached
 * account, wraps it in a credential and creates a new client at ewsUrl. It then reads mailbox
 * information for the address typed into the form. Both methods overwrite the shared Client,
 * oauthCredential and mailboxInfo fields and differ only in which text boxes they read.
 */
using App.Resources;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Exchange.WebService;
using Google.Apis;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Gmail.v1;
using Google.Apis.PeopleService.v1;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using Microsoft.Identity.Client;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace QuadeRio
{
    public partial class Wizard : Form
    {
        private void ConnectToMailbox()
        {
            try
            {
                try
                {
                    // Disposal errors are swallowed so that a missing or already broken client
                    // does not stop the reconnect.
                    this.Client.Dispose();
                }
                catch
                {
                }

                var scopes = new[] { StringTable.Get(45738) };
                var accounts = clientApplication.GetAccountsAsync().Result;
                // Blocking on Result makes the call synchronous, and WithForceRefresh(true)
                // bypasses any cached token. With no cached account, FirstOrDefault passes null,
                // and any token failure leaves the method.
                var result = clientApplication.AcquireTokenSilent(scopes, accounts.FirstOrDefault()).WithForceRefresh(true).ExecuteAsync().Result;
                var token = result.AccessToken;
                this.oauthCredential = new OAuthNetworkCredential(token);

                if (oauthCredential != null)
                    this.Client = EWSClient.GetEWSClient(ewsUrl, this.oauthCredential);
                else
                    this.Client = EWSClient.GetEWSClient(ewsUrl, accountTextBox.Text, passwordTextBox.Text);

                this.Client.UseSlashAsFolderSeparator = true;
                // The mailbox info must be fetched again because it belongs to the client just
                // replaced.
                this.mailboxInfo = this.Client.GetMailboxInfo(accountTextBox.Text);
            }
            catch
            {
                // A bare throw rethrows the exception with its stack trace intact.
                throw;
            }
        }


        /// <summary>
        /// Same sequence as ConnectToMailbox, but the account name comes from emailTextBox2.
        /// </summary>
        private void ConnectToAlternateMailbox()
        {
            try
            {
                try
                {
                    this.Client.Dispose();
                }
                catch
                {
                }

                var scopes = new[] { StringTable.Get(45738) };
                var accounts = clientApplication.GetAccountsAsync().Result;
                var result = clientApplication.AcquireTokenSilent(scopes, accounts.FirstOrDefault()).WithForceRefresh(true).ExecuteAsync().Result;
                var token = result.AccessToken;
                this.oauthCredential = new OAuthNetworkCredential(token);

                if (oauthCredential != null)
                    this.Client = EWSClient.GetEWSClient(ewsUrl, this.oauthCredential);
                else
                    this.Client = EWSClient.GetEWSClient(ewsUrl, emailTextBox2.Text, passwordTextBox2.Text);

                this.Client.UseSlashAsFolderSeparator = true;
                this.mailboxInfo = this.Client.GetMailboxInfo(emailTextBox2.Text);
            }
            catch
            {
                throw;
            }
        }
    }
}
