// Stand-in for Chilkat.Email (paid, not served): the members this program reads, over a MimeKit message.
using System;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace Chilkat
{
    public class Email
    {
        private MimeMessage mime = new MimeMessage();

        public string Subject
        {
            get { return mime.Subject ?? string.Empty; }
            set { mime.Subject = value; }
        }

        public string FromName
        {
            get { return mime.From.Mailboxes.Select(m => m.Name).FirstOrDefault() ?? string.Empty; }
            set { Sender().Name = value; }
        }

        public string FromAddress
        {
            get { return mime.From.Mailboxes.Select(m => m.Address).FirstOrDefault() ?? string.Empty; }
            set { Sender().Address = value; }
        }

        public int NumTo
        {
            get { return mime.To.Mailboxes.Count(); }
        }

        // The Date header in local time; DateTime.MinValue when the message has none.
        public DateTime EmailDate
        {
            get { return mime.Date == DateTimeOffset.MinValue ? DateTime.MinValue : mime.Date.LocalDateTime; }
            set { mime.Date = value; }
        }

        public string GetToName(int index)
        {
            return mime.To.Mailboxes.ElementAt(index).Name ?? string.Empty;
        }

        public string GetToAddr(int index)
        {
            return mime.To.Mailboxes.ElementAt(index).Address ?? string.Empty;
        }

        // Parses the MIME text; false when it is not a message.
        public bool SetFromMimeText(string mimeText)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(mimeText)))
                    mime = MimeMessage.Load(stream);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string GetMime()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                mime.WriteTo(stream);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        // The first From mailbox, added when the message has none (for the setters).
        private MailboxAddress Sender()
        {
            MailboxAddress sender = mime.From.Mailboxes.FirstOrDefault();
            if (sender == null)
            {
                sender = new MailboxAddress(string.Empty, string.Empty);
                mime.From.Add(sender);
            }
            return sender;
        }
    }
}
