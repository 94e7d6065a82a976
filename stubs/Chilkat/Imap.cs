// Stand-in for Chilkat.Imap (paid, not served): the members this program calls; UnlockComponent always refuses.
using System;

namespace Chilkat
{
    public class Imap
    {
        public bool Ssl { get; set; }
        public int Port { get; set; }

        public bool UnlockComponent(string unlockCode)
        {
            return false;
        }

        public bool Connect(string hostname) { throw new NotImplementedException(); }
        public bool Login(string login, string password) { throw new NotImplementedException(); }
        public bool CreateMailbox(string mailbox) { throw new NotImplementedException(); }
        public bool DeleteMailbox(string mailbox) { throw new NotImplementedException(); }
        public bool Disconnect() { throw new NotImplementedException(); }
    }
}
