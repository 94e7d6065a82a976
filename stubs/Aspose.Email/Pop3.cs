// Stand-in for Aspose.Email.Clients.Pop3 (paid, not served): the message info type this program reads.
using System;

namespace Aspose.Email.Clients.Pop3
{
    public class Pop3MessageInfo
    {
        public string Subject { get; set; }
        public MailAddressCollection From { get; set; } = new MailAddressCollection();
        public MailAddressCollection To { get; set; } = new MailAddressCollection();
        public DateTime Date { get; set; }
    }
}
