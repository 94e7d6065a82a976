// Stand-in for MailBee.ImapMail (paid, not served): the IMAP members this program calls, over MailKit.
using System;
using System.Collections.Generic;
using MailBee.Proxy;
using MailKit;
using MimeKit;
using ImapClient = MailKit.Net.Imap.ImapClient;

namespace MailBee.ImapMail
{
    public class Imap : Stubs.MailKitClient<ImapClient>
    {
        private IMailFolder selected;

        public ProxySettings Proxy { get; } = new ProxySettings();

        // Port 993 is SSL from the start; other ports use STARTTLS when the server offers it.
        public bool Connect(string serverName, int port)
        {
            return Connect(serverName, port, port == 993, Proxy.Name, Proxy.Port);
        }

        public int MessageCount { get; private set; }

        // Every folder of every namespace, nested ones included; null when the list fails.
        public FolderCollection DownloadFolders()
        {
            try
            {
                FolderCollection folders = new FolderCollection();
                List<FolderNamespace> namespaces = new List<FolderNamespace>();
                namespaces.AddRange(client.PersonalNamespaces);
                namespaces.AddRange(client.SharedNamespaces);
                namespaces.AddRange(client.OtherNamespaces);
                AddFolder(folders, client.Inbox);
                foreach (FolderNamespace space in namespaces)
                {
                    foreach (IMailFolder folder in client.GetFolders(space, StatusItems.None, false))
                        AddFolder(folders, folder);
                }
                return folders;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static void AddFolder(FolderCollection folders, IMailFolder folder)
        {
            if (folder == null || string.IsNullOrEmpty(folder.FullName) || (folder.Attributes & FolderAttributes.NonExistent) != 0)
                return;
            foreach (Folder known in folders)
            {
                if (known.Name == folder.FullName)
                    return;
            }
            folders.Add(new Folder { Name = folder.FullName, Delimiter = folder.DirectorySeparator.ToString() });
        }

        // Opens the folder read-only and sets MessageCount.
        public bool SelectFolder(string folderName)
        {
            try
            {
                IMailFolder folder = client.GetFolder(folderName);
                folder.Open(FolderAccess.ReadOnly);
                selected = folder;
                MessageCount = folder.Count;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // A message of the selected folder by 1-based sequence number or by UID; null when it fails.
        public MailBee.Mime.MailMessage DownloadEntireMessage(long index, bool indexIsUid)
        {
            try
            {
                MimeMessage message;
                if (indexIsUid)
                    message = selected.GetMessage(new UniqueId((uint)index));
                else
                    message = selected.GetMessage((int)(index - 1));
                return new MailBee.Mime.MailMessage(message);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public class Folder
    {
        public string Name { get; set; }
        public string Delimiter { get; set; }
    }

    public class FolderCollection : List<Folder>
    {
    }
}
