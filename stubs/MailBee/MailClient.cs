// Stand-in for MailBee (paid, not served): the connect, login and disconnect that its IMAP and POP3 clients share, over MailKit.
using System;
using MailBee.Proxy;
using MailKit;
using MailKit.Net.Proxy;
using MailKit.Security;

namespace MailBee
{
    public abstract class MailClient<T> where T : MailService, new()
    {
        protected T client;
        private readonly int sslPort;

        protected MailClient(int sslPort)
        {
            this.sslPort = sslPort;
        }

        public ProxySettings Proxy { get; } = new ProxySettings();

        // The SSL port is SSL from the start; other ports use STARTTLS / STLS when the server offers it.
        public bool Connect(string serverName, int port)
        {
            try
            {
                if (client != null)
                    client.Dispose();
                client = new T();
                client.ServerCertificateValidationCallback = (s, c, h, e) => true;
                if (!string.IsNullOrEmpty(Proxy.Name))
                    client.ProxyClient = new Socks5Client(Proxy.Name, Proxy.Port);
                client.Connect(serverName, port, port == sslPort ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.Auto);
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
