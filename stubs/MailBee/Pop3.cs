// Stand-in for MailBee.Pop3Mail (paid, not served): the POP3 members this program calls, over MailKit.
using System;
using MailBee.Proxy;
using MailKit.Net.Pop3;

namespace MailBee.Pop3Mail
{
    public class Pop3 : Stubs.MailKitClient<Pop3Client>
    {
        public ProxySettings Proxy { get; } = new ProxySettings();

        // Port 995 is SSL from the start; other ports use STLS when the server offers it.
        public bool Connect(string serverName, int port)
        {
            return Connect(serverName, port, port == 995, Proxy.Name, Proxy.Port);
        }

        public int InboxMessageCount { get; private set; }

        protected override void LoggedIn()
        {
            InboxMessageCount = client.Count;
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
    }
}
