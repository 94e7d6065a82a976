// Stand-in for Aspose.Email.Storage.Mbox (paid, not served): mbox files read and written with MimeKit, with the members this program calls.
using System;
using System.IO;
using System.Text;
using MimeKit;

namespace Aspose.Email.Storage.Mbox
{
    public class MboxrdStorageReader : IDisposable
    {
        private readonly Stream stream;
        private readonly bool leaveOpen;
        private MimeParser parser;

        public MboxrdStorageReader(Stream stream, bool leaveOpen)
        {
            this.stream = stream;
            this.leaveOpen = leaveOpen;
            this.parser = new MimeParser(stream, MimeFormat.Mbox);
        }

        // The next message, or null after the last one.
        public MailMessage ReadNextMessage()
        {
            if (parser.IsEndOfStream)
                return null;
            try
            {
                return new MailMessage(parser.ParseMessage());
            }
            catch (FormatException)
            {
                return null;
            }
        }

        // The number of messages in the file; the reading position is kept.
        public int GetTotalItemsCount()
        {
            long start = stream.Position;
            stream.Position = 0;
            MimeParser counter = new MimeParser(stream, MimeFormat.Mbox);
            int count = 0;
            try
            {
                while (!counter.IsEndOfStream)
                {
                    counter.ParseMessage();
                    count++;
                }
            }
            catch (FormatException)
            {
            }
            stream.Position = start;
            parser = new MimeParser(stream, MimeFormat.Mbox);
            return count;
        }

        public void Dispose()
        {
            if (!leaveOpen)
                stream.Dispose();
        }
    }

    public class MboxrdStorageWriter : IDisposable
    {
        private readonly Stream stream;
        private readonly bool leaveOpen;

        // Appends to the file, creating it when it isn't there.
        public MboxrdStorageWriter(string fileName, bool leaveOpen)
            : this(new FileStream(fileName, FileMode.Append, FileAccess.Write), false)
        {
        }

        public MboxrdStorageWriter(Stream stream, bool leaveOpen)
        {
            this.stream = stream;
            this.leaveOpen = leaveOpen;
        }

        // A "From " line, then the message with its "From " lines quoted (mboxrd).
        public void WriteMessage(MailMessage message)
        {
            MemoryStream mime = new MemoryStream();
            message.Mime.WriteTo(new FormatOptions { NewLineFormat = NewLineFormat.Unix }, mime);
            string sender = message.From.Count > 0 ? message.From[0].Address : "MAILER-DAEMON";
            DateTime date = message.Date == DateTime.MinValue ? DateTime.Now : message.Date;
            Write(Encoding.ASCII.GetBytes("From " + sender + " " + date.ToUniversalTime().ToString("ddd MMM d HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture) + "\n"));
            byte[] bytes = mime.ToArray();
            int start = 0;
            while (start < bytes.Length)
            {
                int end = Array.IndexOf(bytes, (byte)'\n', start);
                int next = end < 0 ? bytes.Length : end + 1;
                int quotes = start;
                while (quotes < next && bytes[quotes] == (byte)'>')
                    quotes++;
                if (next - quotes >= 5 && Encoding.ASCII.GetString(bytes, quotes, 5) == "From ")
                    Write(new byte[] { (byte)'>' });
                stream.Write(bytes, start, next - start);
                start = next;
            }
            if (bytes.Length > 0 && bytes[bytes.Length - 1] != (byte)'\n')
                Write(new byte[] { (byte)'\n' });
            Write(new byte[] { (byte)'\n' });
            stream.Flush();
        }

        private void Write(byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            if (!leaveOpen)
                stream.Dispose();
        }
    }
}
