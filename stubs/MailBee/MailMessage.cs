// Stand-in for MailBee.Mime (paid, not served): the message members this program reads, over a MimeKit message.
using System;
using System.Collections.Generic;
using System.IO;
using MimeKit;
using MimeKit.Utils;

namespace MailBee.Mime
{
    public class MailMessage
    {
        private readonly MimeMessage mime;

        internal MailMessage(MimeMessage mime)
        {
            this.mime = mime;
        }

        public string Subject
        {
            get { return mime.Subject ?? string.Empty; }
        }

        // The first sender; empty names when the message has none.
        public EmailAddress From
        {
            get
            {
                foreach (MailboxAddress mailbox in mime.From.Mailboxes)
                    return new EmailAddress { DisplayName = mailbox.Name ?? string.Empty, Email = mailbox.Address ?? string.Empty };
                return new EmailAddress { DisplayName = string.Empty, Email = string.Empty };
            }
        }

        public EmailAddressCollection To
        {
            get
            {
                EmailAddressCollection addresses = new EmailAddressCollection();
                foreach (MailboxAddress mailbox in mime.To.Mailboxes)
                    addresses.Add(new EmailAddress { DisplayName = mailbox.Name ?? string.Empty, Email = mailbox.Address ?? string.Empty });
                return addresses;
            }
        }

        // The Date header in local time; DateTime.MinValue when the message has none.
        public DateTime Date
        {
            get { return mime.Date == DateTimeOffset.MinValue ? DateTime.MinValue : mime.Date.LocalDateTime; }
        }

        // The date of the last Received: header (the text after its last ';'), else Date.
        public DateTime DateReceived
        {
            get
            {
                string received = null;
                foreach (Header header in mime.Headers)
                {
                    if (header.Id == HeaderId.Received)
                        received = header.Value;
                }
                if (received != null)
                {
                    int semicolon = received.LastIndexOf(';');
                    DateTimeOffset date;
                    if (semicolon != -1 && DateUtils.TryParse(received.Substring(semicolon + 1).Trim(), out date))
                        return date.LocalDateTime;
                }
                return Date;
            }
        }

        // The whole message as MIME bytes.
        public byte[] GetMessageRawData()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                mime.WriteTo(stream);
                return stream.ToArray();
            }
        }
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
