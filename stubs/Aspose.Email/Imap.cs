// Stand-in for Aspose.Email.Clients and Aspose.Email.Clients.Imap (paid, not served): the types and members this program calls; the IMAP client works over MailKit.
using System;
using System.Collections.Generic;
using System.Net;
using MailKit;
using MailKit.Security;

namespace Aspose.Email.Clients
{
    public class EmailClient : IDisposable
    {
        // The MailKit client of the derived class; null until it has one.
        internal MailService Service;
        private int timeout = 100000;

        // In milliseconds.
        public int Timeout
        {
            get { return timeout; }
            set
            {
                timeout = value;
                if (Service != null)
                    Service.Timeout = value;
            }
        }

        public void Dispose()
        {
            if (Service == null)
                return;
            try
            {
                if (Service.IsConnected)
                    Service.Disconnect(true);
            }
            catch (Exception)
            {
            }
            Service.Dispose();
            Service = null;
        }
    }

    // Only keeps the token; nothing signs in with it here.
    public class OAuthNetworkCredential : NetworkCredential
    {
        public OAuthNetworkCredential(string accessToken)
        {
            AccessToken = accessToken;
        }

        public OAuthNetworkCredential(string user, string accessToken)
        {
            UserName = user;
            AccessToken = accessToken;
        }

        public string AccessToken { get; }
    }
}

namespace Aspose.Email.Clients.Imap
{
    public class ImapClient : EmailClient
    {
        private readonly MailKit.Net.Imap.ImapClient client;

        // Connects and logs in; throws when the host can't be reached or the login is refused.
        public ImapClient(string host, int port, string user, string password)
        {
            client = new MailKit.Net.Imap.ImapClient();
            client.ServerCertificateValidationCallback = (s, c, h, e) => true;
            client.Timeout = Timeout;
            Service = client;
            try
            {
                client.Connect(host, port, port == 993 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.Auto);
                client.Authenticate(user, password);
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        // The server's hierarchy delimiter.
        public string Delimiter
        {
            get { return client.PersonalNamespaces[0].DirectorySeparator.ToString(); }
        }

        // Throws when the folder does not exist.
        public ImapFolderInfo GetFolderInfo(string folderName)
        {
            IMailFolder folder = client.GetFolder(folderName);
            return new ImapFolderInfo { Name = folder.FullName, TotalMessageCount = CountOf(folder) };
        }

        // The direct sub-folders of the folder (of the personal namespace's top level for an empty name).
        public ImapFolderInfoCollection ListFolders(string folderName, bool recursive)
        {
            IMailFolder parent;
            if (string.IsNullOrEmpty(folderName))
                parent = client.GetFolder(client.PersonalNamespaces[0]);
            else
                parent = client.GetFolder(folderName);
            ImapFolderInfoCollection folders = new ImapFolderInfoCollection();
            foreach (IMailFolder folder in parent.GetSubfolders(false))
            {
                if ((folder.Attributes & FolderAttributes.NonExistent) != 0)
                    continue;
                folders.Add(new ImapFolderInfo { Name = folder.FullName, TotalMessageCount = CountOf(folder) });
            }
            return folders;
        }

        // The number of messages; 0 for a folder that can't hold any.
        private static int CountOf(IMailFolder folder)
        {
            if ((folder.Attributes & (FolderAttributes.NoSelect | FolderAttributes.NonExistent)) != 0)
                return 0;
            folder.Status(StatusItems.Count);
            return folder.Count;
        }

        public bool ExistFolder(string folderName)
        {
            try
            {
                IMailFolder folder = client.GetFolder(folderName);
                return (folder.Attributes & FolderAttributes.NonExistent) == 0;
            }
            catch (FolderNotFoundException)
            {
                return false;
            }
        }

        // Creates the folder and its missing parents; throws when it fails (e.g. it exists).
        public void CreateFolder(string folderName)
        {
            char delimiter = client.PersonalNamespaces[0].DirectorySeparator;
            string[] names = folderName.Split(new char[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);
            if (names.Length == 0)
                throw new ArgumentException("No folder name.", nameof(folderName));
            if (ExistFolder(folderName))
                throw new InvalidOperationException("The folder " + folderName + " already exists.");
            IMailFolder parent = client.GetFolder(client.PersonalNamespaces[0]);
            for (int i = 0; i < names.Length - 1; i++)
            {
                string path = string.Join(delimiter.ToString(), names, 0, i + 1);
                parent = ExistFolder(path) ? client.GetFolder(path) : parent.Create(names[i], true);
            }
            parent.Create(names[names.Length - 1], true);
        }

        public void DeleteFolder(string folderName)
        {
            client.GetFolder(folderName).Delete();
        }

        // Appends the message; the new UID, or an empty string when the server gives none.
        public string AppendMessage(string folderName, MailMessage message)
        {
            IMailFolder folder = client.GetFolder(folderName);
            UniqueId? uid = folder.Append(new AppendRequest(message.Mime, MessageFlags.None));
            return uid.HasValue ? uid.Value.Id.ToString() : string.Empty;
        }
    }

    public class ImapFolderInfo
    {
        public string Name { get; set; }
        public int TotalMessageCount { get; set; }
    }

    public class ImapFolderInfoCollection : List<ImapFolderInfo>
    {
    }

    public class ImapMessageInfo
    {
        public string Subject { get; set; }
        public MailAddressCollection From { get; set; } = new MailAddressCollection();
        public MailAddressCollection To { get; set; } = new MailAddressCollection();
        public DateTime InternalDate { get; set; }
    }
}
