// Stand-in for MailBee.Pop3Mail (paid, not served): the POP3 members this program calls, over MailKit.
using System;
using MailKit.Net.Pop3;

namespace MailBee.Pop3Mail
{
    public class Pop3 : MailClient<Pop3Client>
    {
        public Pop3() : base(995)
        {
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
