// Stand-in for MailBee.Mime (paid, not served): the message members this program reads.
using System;
using System.Collections.Generic;

namespace MailBee.Mime
{
    public class MailMessage
    {
        public string Subject { get; set; }
        public EmailAddress From { get; set; }
        public EmailAddressCollection To { get; set; }
        public DateTime Date { get; set; }
        public DateTime DateReceived { get; set; }
    }

    public class EmailAddress
    {
        public string DisplayName { get; set; }
        public string Email { get; set; }
    }

    public class EmailAddressCollection : List<EmailAddress>
    {
    }
}
