// Stand-in for MailBee.Pop3Mail (paid, not served): the POP3 members this program calls, over MailKit.
using System;
using MailBee.Proxy;
using MailKit.Net.Pop3;
using MailKit.Net.Proxy;
using MailKit.Security;

namespace MailBee.Pop3Mail
{
    public class Pop3
    {
        private Pop3Client client;

        public ProxySettings Proxy { get; } = new ProxySettings();
        public int InboxMessageCount { get; private set; }

        // Port 995 is SSL from the start; other ports use STLS when the server offers it.
        public bool Connect(string serverName, int port)
        {
            try
            {
                if (client != null)
                    client.Dispose();
                client = new Pop3Client();
                client.ServerCertificateValidationCallback = (s, c, h, e) => true;
                if (!string.IsNullOrEmpty(Proxy.Name))
                    client.ProxyClient = new Socks5Client(Proxy.Name, Proxy.Port);
                client.Connect(serverName, port, port == 995 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.Auto);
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
                InboxMessageCount = client.Count;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // A message by 1-based index; null when it fails.
        public MailBee.Mime.MailMessage DownloadEntireMessage(int index)
        {
            try
            {
                return new MailBee.Mime.MailMessage(client.GetMessage(index - 1));
            }
            catch (Exception)
            {
                return null;
            }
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
