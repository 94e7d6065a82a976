// Stand-in for Chilkat.Imap (paid, not served): the members this program calls, over MailKit; UnlockComponent always refuses.
using System;
using System.IO;
using System.Text;
using MailKit;
using MimeKit;
using ImapClient = MailKit.Net.Imap.ImapClient;

namespace Chilkat
{
    public class Imap : Stubs.MailKitClient<ImapClient>
    {
        public bool Ssl { get; set; }
        public int Port { get; set; } = 143;

        public bool UnlockComponent(string unlockCode)
        {
            return false;
        }

        // Ssl set and port 993: SSL from the start; otherwise STARTTLS when the server offers it.
        public bool Connect(string hostname)
        {
            return Connect(hostname, Port, Ssl && Port == 993, null, 0);
        }

        // Creates the folder and any missing parents ("A/B"); false when it fails or already exists.
        public bool CreateMailbox(string mailbox)
        {
            try
            {
                char delimiter = client.PersonalNamespaces[0].DirectorySeparator;
                string[] names = mailbox.Split(new char[] { '/', delimiter }, StringSplitOptions.RemoveEmptyEntries);
                IMailFolder parent = client.GetFolder(client.PersonalNamespaces[0]);
                for (int i = 0; i < names.Length; i++)
                {
                    IMailFolder folder = FindSubfolder(parent, names[i]);
                    if (folder == null)
                        folder = parent.Create(names[i], true);
                    else if (i == names.Length - 1)
                        return false;
                    parent = folder;
                }
                return names.Length > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static IMailFolder FindSubfolder(IMailFolder parent, string name)
        {
            foreach (IMailFolder folder in parent.GetSubfolders(false))
            {
                bool inbox = folder.FullName.Equals("INBOX", StringComparison.OrdinalIgnoreCase) && name.Equals("INBOX", StringComparison.OrdinalIgnoreCase);
                if ((folder.Name == name || inbox) && (folder.Attributes & FolderAttributes.NonExistent) == 0)
                    return folder;
            }
            return null;
        }

        // The server's name for a "A/B" path.
        private string ServerName(string mailbox)
        {
            char delimiter = client.PersonalNamespaces[0].DirectorySeparator;
            return mailbox.Replace('/', delimiter);
        }

        public bool DeleteMailbox(string mailbox)
        {
            try
            {
                client.GetFolder(ServerName(mailbox)).Delete();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Appends the MIME text as a message to the folder.
        public bool AppendMime(string mailbox, string mimeText)
        {
            try
            {
                MimeMessage message;
                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(mimeText)))
                    message = MimeMessage.Load(stream);
                IMailFolder folder = client.GetFolder(ServerName(mailbox));
                folder.Append(new AppendRequest(message, MessageFlags.None));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
