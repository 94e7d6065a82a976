// Stand-in for Aspose.Email.Mapi (paid, not served): Outlook items read with MsgReader and written with MsgKit, with the members this program calls.
using System;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;
using Outlook = MsgReader.Outlook.Storage;

namespace Aspose.Email.Mapi
{
    public class MapiMessage
    {
        private MailMessage mail;
        private IMapiMessageItem item;

        public string Subject { get; set; }
        public string Body { get; set; }
        public string SenderEmailAddress { get; set; }
        public string DisplayTo { get; set; }
        public string DisplayCc { get; set; }
        public DateTime DeliveryTime { get; set; }

        // IPM.Note, IPM.Contact, IPM.Appointment, IPM.Task ...
        public string MessageClass { get; private set; }

        public static MapiMessage FromMailMessage(MailMessage mail)
        {
            MapiMessage message = new MapiMessage();
            message.mail = mail;
            message.MessageClass = "IPM.Note";
            message.Subject = mail.Subject;
            message.Body = mail.Body;
            message.SenderEmailAddress = mail.From.Count > 0 ? mail.From[0].Address : string.Empty;
            message.DisplayTo = string.Join("; ", mail.To.Select(a => string.IsNullOrEmpty(a.DisplayName) ? a.Address : a.DisplayName));
            message.DisplayCc = string.Join("; ", mail.CC.Select(a => string.IsNullOrEmpty(a.DisplayName) ? a.Address : a.DisplayName));
            message.DeliveryTime = mail.Date;
            return message;
        }

        // An Outlook MSG file: a mail, contact, appointment or task.
        public static MapiMessage Load(string fileName)
        {
            using (Outlook.Message msg = new Outlook.Message(fileName, FileAccess.Read))
            {
                MimeMessage mime = new MimeMessage();
                mime.Subject = msg.Subject ?? string.Empty;
                if (msg.Sender != null && !string.IsNullOrEmpty(msg.Sender.Email))
                    mime.From.Add(new MailboxAddress(msg.Sender.DisplayName, msg.Sender.Email));
                foreach (Outlook.Recipient recipient in msg.Recipients.Where(r => !string.IsNullOrEmpty(r.Email)))
                {
                    MailboxAddress address = new MailboxAddress(recipient.DisplayName, recipient.Email);
                    if (recipient.Type == MsgReader.Outlook.RecipientType.Cc)
                        mime.Cc.Add(address);
                    else
                        mime.To.Add(address);
                }
                if (msg.SentOn.HasValue)
                    mime.Date = msg.SentOn.Value;
                BodyBuilder body = new BodyBuilder { TextBody = msg.BodyText, HtmlBody = msg.BodyHtml };
                foreach (Outlook.Attachment attachment in msg.Attachments.OfType<Outlook.Attachment>())
                    body.Attachments.Add(attachment.FileName, attachment.Data);
                mime.Body = body.ToMessageBody();

                MapiMessage message = FromMailMessage(new MailMessage(mime));
                message.MessageClass = "IPM." + msg.Type.ToString().Replace("Email", "Note");
                if (msg.Contact != null && msg.Type.ToString().StartsWith("Contact"))
                    message.item = new MapiContact(msg.Contact, msg.Subject);
                else if (msg.Appointment != null && msg.Type.ToString().StartsWith("Appointment"))
                    message.item = new MapiCalendar(msg.Appointment, msg.Subject, msg.BodyText);
                else if (msg.Task != null && msg.Type.ToString().StartsWith("Task"))
                    message.item = new MapiTask { Subject = msg.Subject, Body = msg.BodyText, StartDate = msg.Task.StartDate.HasValue ? msg.Task.StartDate.Value.DateTime : DateTime.MinValue, DueDate = msg.Task.DueDate.HasValue ? msg.Task.DueDate.Value.DateTime : DateTime.MinValue };
                return message;
            }
        }

        // The contact, appointment or task that this item is; null for a mail.
        public IMapiMessageItem ToMapiMessageItem()
        {
            return item;
        }

        public MailMessage ToMailMessage(MailConversionOptions options)
        {
            return mail;
        }

        public void Save(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
                Save(stream);
        }

        // An Outlook MSG file.
        public void Save(Stream stream)
        {
            MailAddress from = mail.From.Count > 0 ? mail.From[0] : new MailAddress { Address = string.Empty };
            using (MsgKit.Email email = new MsgKit.Email(new MsgKit.Sender(from.Address, from.DisplayName ?? from.Address), Subject, false, false, false))
            {
                foreach (MailAddress to in mail.To)
                    email.Recipients.AddTo(to.Address, to.DisplayName ?? to.Address);
                foreach (MailAddress cc in mail.CC)
                    email.Recipients.AddCc(cc.Address, cc.DisplayName ?? cc.Address);
                if (mail.Date != DateTime.MinValue)
                    email.SentOn = mail.Date.ToUniversalTime();
                email.BodyText = Body;
                if (mail.HtmlBody != null)
                    email.BodyHtml = mail.HtmlBody;
                foreach (Attachment attachment in mail.Attachments)
                {
                    MemoryStream data = new MemoryStream();
                    attachment.Save(data);
                    data.Position = 0;
                    email.Attachments.Add(data, attachment.Name == string.Empty ? "attachment" : attachment.Name);
                }
                email.Save(stream);
            }
        }
    }

    public interface IMapiMessageItem
    {
    }

    public class MapiTask : IMapiMessageItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
    }

    public enum ContactSaveFormat
    {
        VCard
    }

    public enum AppointmentSaveFormat
    {
        Ics
    }

    public class MapiContact : IMapiMessageItem
    {
        private readonly string card;

        internal MapiContact(Outlook.Contact contact, string subject)
        {
            StringBuilder sb = new StringBuilder("BEGIN:VCARD\r\nVERSION:3.0\r\n");
            sb.Append("FN:").Append(contact.DisplayName ?? subject).Append("\r\n");
            sb.Append("N:").Append(contact.SurName).Append(';').Append(contact.GivenName).Append(';').Append(contact.MiddleName).Append(";;\r\n");
            Line(sb, "ORG:", contact.Company);
            Line(sb, "TITLE:", contact.Function);
            Line(sb, "EMAIL;TYPE=INTERNET:", contact.Email1EmailAddress);
            Line(sb, "EMAIL;TYPE=INTERNET:", contact.Email2EmailAddress);
            Line(sb, "TEL;TYPE=WORK:", contact.BusinessTelephoneNumber);
            Line(sb, "TEL;TYPE=HOME:", contact.HomeTelephoneNumber);
            Line(sb, "TEL;TYPE=CELL:", contact.CellularTelephoneNumber);
            card = sb.Append("END:VCARD\r\n").ToString();
        }

        internal static void Line(StringBuilder sb, string key, string value)
        {
            if (!string.IsNullOrEmpty(value))
                sb.Append(key).Append(value.Replace("\r\n", "\\n").Replace("\n", "\\n")).Append("\r\n");
        }

        public void Save(Stream stream, ContactSaveFormat format)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(card);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    public class MapiCalendar : IMapiMessageItem
    {
        private readonly string calendar;

        internal MapiCalendar(Outlook.Appointment appointment, string subject, string body)
        {
            StringBuilder sb = new StringBuilder("BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//QuadeRio//EN\r\nBEGIN:VEVENT\r\n");
            sb.Append("UID:").Append(Guid.NewGuid()).Append("\r\n");
            if (appointment.Start.HasValue)
                sb.Append("DTSTART:").Append(appointment.Start.Value.UtcDateTime.ToString("yyyyMMdd'T'HHmmss'Z'")).Append("\r\n");
            if (appointment.End.HasValue)
                sb.Append("DTEND:").Append(appointment.End.Value.UtcDateTime.ToString("yyyyMMdd'T'HHmmss'Z'")).Append("\r\n");
            MapiContact.Line(sb, "SUMMARY:", subject);
            MapiContact.Line(sb, "LOCATION:", appointment.Location);
            MapiContact.Line(sb, "DESCRIPTION:", body);
            calendar = sb.Append("END:VEVENT\r\nEND:VCALENDAR\r\n").ToString();
        }

        public void Save(Stream stream, AppointmentSaveFormat format)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(calendar);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    public class MapiAttachment
    {
    }
}
