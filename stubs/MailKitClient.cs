// Not a library's stand-in: the connect, login and disconnect that the MailBee and Chilkat IMAP / POP3 stand-ins share, over MailKit.
using System;
using MailKit;
using MailKit.Net.Proxy;
using MailKit.Security;

namespace Stubs
{
    public abstract class MailKitClient<T> where T : MailService, new()
    {
        protected T client;

        // SSL from the start when ssl is set, else STARTTLS / STLS when the server offers it; through a SOCKS5 proxy when one is named.
        protected bool Connect(string host, int port, bool ssl, string proxyHost, int proxyPort)
        {
            try
            {
                if (client != null)
                    client.Dispose();
                client = new T();
                client.ServerCertificateValidationCallback = (s, c, h, e) => true;
                if (!string.IsNullOrEmpty(proxyHost))
                    client.ProxyClient = new Socks5Client(proxyHost, proxyPort);
                client.Connect(host, port, ssl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.Auto);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Login(string accountName, string password)
        {
            try
            {
                client.Authenticate(accountName, password);
                LoggedIn();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected virtual void LoggedIn()
        {
        }

        public bool Disconnect()
        {
            try
            {
                if (client == null || !client.IsConnected)
                    return false;
                client.Disconnect(true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (client != null)
                    client.Dispose();
                client = null;
            }
        }
    }
}
