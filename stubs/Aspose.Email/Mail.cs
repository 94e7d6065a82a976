// Stand-in for Aspose.Email (paid, not served): a message over MimeKit, with the members this program calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using Aspose.Email.Mapi;
using Aspose.Email.Mime;
using MimeKit;

namespace Aspose.Email
{
    public class MailMessage
    {
        internal readonly MimeMessage Mime;

        public MailMessage() : this(new MimeMessage())
        {
        }

        internal MailMessage(MimeMessage mime)
        {
            Mime = mime;
        }

        // An EML (MIME) or an Outlook MSG file.
        public static MailMessage Load(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                byte[] magic = new byte[4];
                int read = stream.Read(magic, 0, 4);
                if (read == 4 && magic[0] == 0xD0 && magic[1] == 0xCF && magic[2] == 0x11 && magic[3] == 0xE0)
                    return MapiMessage.Load(fileName).ToMailMessage(new MailConversionOptions());
                stream.Position = 0;
                return Load(stream);
            }
        }

        public static MailMessage Load(Stream stream)
        {
            return new MailMessage(MimeMessage.Load(stream));
        }

        public string Subject
        {
            get { return Mime.Subject ?? string.Empty; }
            set { Mime.Subject = value; }
        }

        public MailAddressCollection From
        {
            get { return MailAddressCollection.Of(Mime.From); }
        }

        public MailAddressCollection To
        {
            get { return MailAddressCollection.Of(Mime.To); }
        }

        public MailAddressCollection CC
        {
            get { return MailAddressCollection.Of(Mime.Cc); }
        }

        // The sent date in local time; DateTime.MinValue when the message has none.
        public DateTime Date
        {
            get { return Mime.Date == DateTimeOffset.MinValue ? DateTime.MinValue : Mime.Date.LocalDateTime; }
        }

        // The plain text body, or the HTML body's text when there is no plain part.
        public string Body
        {
            get
            {
                if (Mime.TextBody != null)
                    return Mime.TextBody;
                if (Mime.HtmlBody == null)
                    return string.Empty;
                string text = System.Text.RegularExpressions.Regex.Replace(Mime.HtmlBody, "<[^>]*>", string.Empty);
                return WebUtility.HtmlDecode(text).Trim();
            }
        }

        public string HtmlBody
        {
            get { return Mime.HtmlBody; }
        }

        public HeaderCollection Headers
        {
            get
            {
                HeaderCollection headers = new HeaderCollection();
                foreach (Header header in Mime.Headers)
                    headers.Add(header.Field, header.Value);
                return headers;
            }
        }

        // The attached files and other non-body parts (vCards, calendars ...).
        public List<Attachment> Attachments
        {
            get { return Mime.Attachments.OfType<MimePart>().Select(p => new Attachment(p)).ToList(); }
        }

        public void Save(string fileName, SaveOptions options)
        {
            using (FileStream stream = File.Create(fileName))
                Save(stream, options);
        }

        public void Save(Stream stream, SaveOptions options)
        {
            if (options.Format == SaveFormat.Msg)
                MapiMessage.FromMailMessage(this).Save(stream);
            else if (options.Format == SaveFormat.Html)
                using (StreamWriter writer = new StreamWriter(stream, new System.Text.UTF8Encoding(false), 4096, true))
                    writer.Write(HeaderHtml() + HtmlText());
            else if (options.Format == SaveFormat.Mhtml)
                ToMhtml().WriteTo(stream);
            else
                Mime.WriteTo(stream);
        }

        // The headers as the top of a page.
        private string HeaderHtml()
        {
            string row = "<tr><td><b>{0}:</b></td><td>{1}</td></tr>";
            return "<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Subject) + "</title></head><body><table>"
                + string.Format(row, "From", WebUtility.HtmlEncode(From.ToString()))
                + string.Format(row, "To", WebUtility.HtmlEncode(To.ToString()))
                + string.Format(row, "Date", Date)
                + string.Format(row, "Subject", WebUtility.HtmlEncode(Subject)) + "</table><hr>";
        }

        private string HtmlText()
        {
            string body = Mime.HtmlBody ?? "<pre>" + WebUtility.HtmlEncode(Body) + "</pre>";
            return body + "</body></html>";
        }

        // A web archive: the page and the message's inline parts.
        private MimeMessage ToMhtml()
        {
            MimeMessage page = new MimeMessage();
            page.Subject = Subject;
            page.Date = Mime.Date;
            Multipart related = new Multipart("related");
            related.Add(new TextPart("html") { Text = HeaderHtml() + HtmlText() });
            foreach (MimePart part in Mime.BodyParts.OfType<MimePart>().Where(p => p.ContentId != null))
                related.Add(part);
            page.Body = related;
            return page;
        }
    }

    public class Attachment
    {
        private readonly MimePart part;

        internal Attachment(MimePart part)
        {
            this.part = part;
        }

        public string Name
        {
            get { return part.FileName ?? string.Empty; }
        }

        // The MIME type, e.g. "text/vcard".
        public string ContentType
        {
            get { return part.ContentType.MimeType; }
        }

        public void Save(Stream stream)
        {
            part.Content.DecodeTo(stream);
        }
    }

    public class MailAddress
    {
        public string DisplayName { get; set; }
        public string Address { get; set; }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(DisplayName))
                return Address ?? string.Empty;
            return DisplayName + " <" + Address + ">";
        }
    }

    public class MailAddressCollection : List<MailAddress>
    {
        internal static MailAddressCollection Of(InternetAddressList list)
        {
            MailAddressCollection addresses = new MailAddressCollection();
            foreach (MailboxAddress mailbox in list.Mailboxes)
                addresses.Add(new MailAddress { DisplayName = mailbox.Name, Address = mailbox.Address });
            return addresses;
        }

        public override string ToString()
        {
            return string.Join(", ", this.Select(a => a.ToString()));
        }
    }

    public enum SaveFormat
    {
        Eml,
        Msg,
        Mhtml,
        Html
    }

    public class SaveOptions
    {
        private SaveOptions(SaveFormat format)
        {
            Format = format;
        }

        internal SaveFormat Format { get; private set; }

        public static SaveOptions DefaultEml { get; } = new SaveOptions(SaveFormat.Eml);
        public static SaveOptions DefaultMsgUnicode { get; } = new SaveOptions(SaveFormat.Msg);
        public static SaveOptions DefaultMhtml { get; } = new SaveOptions(SaveFormat.Mhtml);
        public static SaveOptions DefaultHtml { get; } = new SaveOptions(SaveFormat.Html);
    }

    public class MailConversionOptions
    {
    }
}

namespace Aspose.Email.Mime
{
    public class HeaderCollection : NameValueCollection
    {
    }
}
