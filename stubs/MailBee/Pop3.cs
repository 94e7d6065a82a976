// Stand-in for MailBee.Pop3Mail (paid, not served): the POP3 members this program calls.
using System;
using MailBee.Proxy;

namespace MailBee.Pop3Mail
{
    public class Pop3
    {
        public ProxySettings Proxy { get; } = new ProxySettings();
        public int InboxMessageCount { get; set; }

        public bool Connect(string serverName, int port) { throw new NotImplementedException(); }
        public bool Login(string accountName, string password) { throw new NotImplementedException(); }
        public bool Disconnect() { throw new NotImplementedException(); }
    }
}
