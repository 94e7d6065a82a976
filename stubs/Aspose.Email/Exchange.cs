// Stand-in for Aspose.Email.Clients.Exchange(.WebService) (paid; an Exchange server can't be had here): an EWS client over a mailbox store on local disk, with the members this program calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.PersonalInfo;

namespace Aspose.Email.Clients.Exchange
{
    public class ExchangeFolderInfo
    {
        public string DisplayName { get; set; }
        public string Uri { get; set; }

        // Items directly in the folder.
        public int TotalCount { get; set; }

        // Folders directly below the folder.
        public int ChildFolderCount { get; set; }
    }

    public class ExchangeFolderInfoCollection : List<ExchangeFolderInfo>
    {
    }

    public class ExchangeMessageInfo
    {
        public string UniqueUri { get; set; }
    }

    public class ExchangeMessageInfoCollection : List<ExchangeMessageInfo>
    {
    }

    // The URIs of a mailbox's root and well-known folders.
    public class ExchangeMailboxInfo
    {
        internal ExchangeMailboxInfo(string rootUri)
        {
            RootUri = rootUri;
            InboxUri = rootUri + "/Inbox";
            DeletedItemsUri = rootUri + "/Deleted Items";
            DraftsUri = rootUri + "/Drafts";
            SentItemsUri = rootUri + "/Sent Items";
            OutboxUri = rootUri + "/Outbox";
            JournalUri = rootUri + "/Journal";
            NotesUri = rootUri + "/Notes";
            TasksUri = rootUri + "/Tasks";
            CalendarUri = rootUri + "/Calendar";
            ContactsUri = rootUri + "/Contacts";
        }

        public string RootUri { get; private set; }
        public string InboxUri { get; private set; }
        public string DeletedItemsUri { get; private set; }
        public string DraftsUri { get; private set; }
        public string SentItemsUri { get; private set; }
        public string OutboxUri { get; private set; }
        public string JournalUri { get; private set; }
        public string NotesUri { get; private set; }
        public string TasksUri { get; private set; }
        public string CalendarUri { get; private set; }
        public string ContactsUri { get; private set; }
    }

    public enum ExchangeFolderType
    {
        Note,
        Appointment,
        Contact,
        Task
    }
}

namespace Aspose.Email.Clients.Exchange.WebService
{
    public interface IEWSClient : IDisposable
    {
        bool UseSlashAsFolderSeparator { get; set; }
        ExchangeMailboxInfo GetMailboxInfo();
        ExchangeMailboxInfo GetMailboxInfo(string mailbox);
        Contact[] GetMailboxes();
        void ImpersonateUser(ItemChoice choice, string user);
        ExchangeFolderInfo GetFolderInfo(string folderUri);
        bool FolderExists(string parentUri, string folderName, out ExchangeFolderInfo folder);
        ExchangeFolderInfo CreateFolder(string parentUri, string folderName);
        ExchangeFolderInfo CreateFolder(string parentUri, string folderName, ExchangeFolderType folderType);
        ExchangeFolderInfoCollection ListSubFolders(ExchangeFolderInfo folder);
        ExchangeMessageInfoCollection ListMessages(string folderUri);
        Aspose.Email.MailMessage FetchMessage(string uniqueUri);
        string AppendMessage(string folderUri, Aspose.Email.MailMessage message);
    }

    // The store stands for the server: the URL is never reached.
    public static class EWSClient
    {
        public static IEWSClient GetEWSClient(string url, ICredentials credentials)
        {
            if (credentials == null)
                throw new ArgumentNullException(nameof(credentials));
            NetworkCredential network = credentials as NetworkCredential;
            // A plain user name and password is a basic sign-in; an OAuth token is taken on trust.
            bool basic = network != null && !(network is OAuthNetworkCredential)
                && !string.IsNullOrEmpty(network.UserName) && !string.IsNullOrEmpty(network.Password);
            return new DiskEWSClient(StoreRoot(), network == null ? null : network.UserName, network == null ? null : network.Password, basic);
        }

        public static IEWSClient GetEWSClient(string url, string user, string password)
        {
            return new DiskEWSClient(StoreRoot(), user, password, true);
        }

        // The domain of a domain\user sign-in plays no part in the store.
        public static IEWSClient GetEWSClient(string url, string user, string password, string domain)
        {
            return GetEWSClient(url, user, password);
        }

        private static string StoreRoot()
        {
            string root = ConfigurationManager.AppSettings["EwsStoreRoot"];
            if (string.IsNullOrWhiteSpace(root))
                throw new WebException("Unable to connect to the remote server: no mailbox store is set (appSettings key EwsStoreRoot).", WebExceptionStatus.ConnectFailure);
            if (!Directory.Exists(root))
                throw new WebException("Unable to connect to the remote server: the mailbox store " + root + " does not exist.", WebExceptionStatus.ConnectFailure);
            return Path.GetFullPath(root);
        }
    }

    public enum ItemChoice
    {
        SmtpAddress
    }

    // A client over ROOT/users.txt and a folder tree per mailbox, ROOT/<address>/<folder>/<folder>/<guid>.eml.
    // A folder URI is its path from ROOT with '/' between the parts; a folder name's '/', '\' and
    // other characters a file name can't hold are kept on disk as %XX.
    internal sealed class DiskEWSClient : IEWSClient
    {
        private static readonly string[] WellKnownFolders =
        {
            "Inbox", "Sent Items", "Deleted Items", "Drafts", "Outbox", "Journal", "Notes", "Tasks", "Calendar", "Contacts"
        };

        private readonly string root;
        private readonly List<StoreUser> users;
        private StoreUser signedIn;
        private string current;

        // The store's users are read once; a sign-in checks the password, an OAuth client only names its user.
        internal DiskEWSClient(string root, string user, string password, bool signIn)
        {
            this.root = root;
            users = ReadUsers(root);
            signedIn = FindUser(user, true);
            if (signIn && (signedIn == null || password == null || !string.Equals(signedIn.Password, password, StringComparison.Ordinal)))
                throw new WebException("The request failed with HTTP status 401: Unauthorized.", WebExceptionStatus.ProtocolError);
            current = signedIn == null ? null : signedIn.Address;
            foreach (StoreUser known in users)
                EnsureMailbox(known.Address);
        }

        public bool UseSlashAsFolderSeparator { get; set; }

        public ExchangeMailboxInfo GetMailboxInfo()
        {
            EnsureMailbox(CurrentMailbox());
            return new ExchangeMailboxInfo(current);
        }

        public ExchangeMailboxInfo GetMailboxInfo(string mailbox)
        {
            StoreUser user = FindUser(mailbox, true);
            if (user == null)
                throw new ArgumentException("There is no mailbox " + mailbox + " in the store.");
            // An OAuth sign-in learns whose mailbox it is here.
            if (current == null)
            {
                signedIn = user;
                current = user.Address;
            }
            EnsureMailbox(user.Address);
            return new ExchangeMailboxInfo(user.Address);
        }

        public Contact[] GetMailboxes()
        {
            List<Contact> contacts = new List<Contact>();
            foreach (StoreUser user in users.OrderBy(u => u.Address, StringComparer.Ordinal))
            {
                string name = user.Address.Split('@')[0];
                Contact contact = new Contact();
                contact.DisplayName = name;
                contact.EmailAddresses.Email1 = new EmailAddress { Address = user.Address, DisplayName = name };
                contacts.Add(contact);
            }
            return contacts.ToArray();
        }

        public void ImpersonateUser(ItemChoice choice, string user)
        {
            if (signedIn == null || !signedIn.IsAdmin)
                throw new UnauthorizedAccessException("The account does not have permission to impersonate the requested user.");
            StoreUser target = FindUser(user, false);
            if (target == null)
                throw new ArgumentException("There is no mailbox " + user + " in the store.");
            EnsureMailbox(target.Address);
            current = target.Address;
        }

        public ExchangeFolderInfo GetFolderInfo(string folderUri)
        {
            string uri = NormalizeUri(folderUri);
            return FolderInfo(uri, ExistingFolder(uri));
        }

        public bool FolderExists(string parentUri, string folderName, out ExchangeFolderInfo folder)
        {
            string uri = NormalizeUri(parentUri);
            string path = ExistingFolder(uri);
            foreach (string name in FolderNames(folderName))
            {
                string child = FindChild(path, name);
                if (child == null)
                {
                    folder = null;
                    return false;
                }
                path = child;
                uri += "/" + Path.GetFileName(child);
            }
            folder = FolderInfo(uri, path);
            return true;
        }

        public ExchangeFolderInfo CreateFolder(string parentUri, string folderName)
        {
            string uri = NormalizeUri(parentUri);
            string path = ExistingFolder(uri);
            string[] names = FolderNames(folderName);
            for (int i = 0; i < names.Length; i++)
            {
                string child = FindChild(path, names[i]);
                if (child != null && i == names.Length - 1)
                    throw new InvalidOperationException("A folder with the specified name already exists.");
                if (child == null)
                {
                    child = Path.Combine(path, Encode(names[i]));
                    Directory.CreateDirectory(child);
                }
                path = child;
                uri += "/" + Path.GetFileName(child);
            }
            return FolderInfo(uri, path);
        }

        // The store keeps no folder classes; every folder holds items alike.
        public ExchangeFolderInfo CreateFolder(string parentUri, string folderName, ExchangeFolderType folderType)
        {
            return CreateFolder(parentUri, folderName);
        }

        public ExchangeFolderInfoCollection ListSubFolders(ExchangeFolderInfo folder)
        {
            if (folder == null)
                throw new ArgumentNullException(nameof(folder));
            string uri = NormalizeUri(folder.Uri);
            ExchangeFolderInfoCollection children = new ExchangeFolderInfoCollection();
            foreach (string child in Directory.GetDirectories(ExistingFolder(uri)))
                children.Add(FolderInfo(uri + "/" + Path.GetFileName(child), child));
            children.Sort((a, b) =>
            {
                int order = string.Compare(a.DisplayName, b.DisplayName, StringComparison.OrdinalIgnoreCase);
                return order != 0 ? order : string.CompareOrdinal(a.DisplayName, b.DisplayName);
            });
            return children;
        }

        public ExchangeMessageInfoCollection ListMessages(string folderUri)
        {
            string uri = NormalizeUri(folderUri);
            ExchangeMessageInfoCollection messages = new ExchangeMessageInfoCollection();
            IEnumerable<FileInfo> items = new DirectoryInfo(ExistingFolder(uri)).GetFiles("*.eml")
                .OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name, StringComparer.Ordinal);
            foreach (FileInfo item in items)
                messages.Add(new ExchangeMessageInfo { UniqueUri = uri + "/" + item.Name });
            return messages;
        }

        public MailMessage FetchMessage(string uniqueUri)
        {
            string uri = NormalizeUri(uniqueUri);
            int slash = uri.LastIndexOf('/');
            string name = slash < 0 ? string.Empty : uri.Substring(slash + 1);
            string path = slash < 0 ? null : Path.Combine(ExistingFolder(uri.Substring(0, slash)), name);
            if (path == null || !name.EndsWith(".eml", StringComparison.OrdinalIgnoreCase) || !File.Exists(path))
                throw new InvalidOperationException("The specified object was not found in the store: " + uniqueUri);
            return MailMessage.Load(path);
        }

        public string AppendMessage(string folderUri, MailMessage message)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));
            string uri = NormalizeUri(folderUri);
            string name = Guid.NewGuid().ToString() + ".eml";
            message.Save(Path.Combine(ExistingFolder(uri), name), SaveOptions.DefaultEml);
            return uri + "/" + name;
        }

        // Nothing is held open; the client stays usable.
        public void Dispose()
        {
        }

        // The user whose address, or whose address's local part, is the given name (a domain\ prefix is dropped).
        private StoreUser FindUser(string name, bool localPartToo)
        {
            if (string.IsNullOrWhiteSpace(name))
                return null;
            name = name.Trim();
            int backslash = name.LastIndexOf('\\');
            if (backslash >= 0)
                name = name.Substring(backslash + 1);
            StoreUser user = users.FirstOrDefault(u => string.Equals(u.Address, name, StringComparison.OrdinalIgnoreCase));
            if (user == null && localPartToo)
                user = users.FirstOrDefault(u => string.Equals(u.Address.Split('@')[0], name, StringComparison.OrdinalIgnoreCase));
            return user;
        }

        // users.txt: address:password or address:password:admin, a line each.
        private static List<StoreUser> ReadUsers(string root)
        {
            List<StoreUser> users = new List<StoreUser>();
            string file = Path.Combine(root, "users.txt");
            if (!File.Exists(file))
                return users;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                int colon = line.IndexOf(':');
                if (line.Length == 0 || colon <= 0)
                    continue;
                StoreUser user = new StoreUser();
                user.Address = line.Substring(0, colon).Trim().ToLowerInvariant();
                user.Password = line.Substring(colon + 1);
                if (user.Password.EndsWith(":admin", StringComparison.OrdinalIgnoreCase))
                {
                    user.IsAdmin = true;
                    user.Password = user.Password.Substring(0, user.Password.Length - ":admin".Length);
                }
                users.Add(user);
            }
            return users;
        }

        private string CurrentMailbox()
        {
            if (current == null)
                throw new InvalidOperationException("No mailbox is chosen yet: call GetMailboxInfo(address) first.");
            return current;
        }

        private void EnsureMailbox(string address)
        {
            string mailbox = Path.Combine(root, address);
            foreach (string name in WellKnownFolders)
                Directory.CreateDirectory(Path.Combine(mailbox, name));
        }

        // The URI with its mailbox part in lower case; "msgfolderroot" is the current mailbox's root.
        // Only the current mailbox may be reached, unless the signed-in user is an admin.
        private string NormalizeUri(string uri)
        {
            if (string.IsNullOrWhiteSpace(uri))
                throw new ArgumentException("A folder URI is needed.");
            if (string.Equals(uri, "msgfolderroot", StringComparison.OrdinalIgnoreCase))
                return CurrentMailbox();
            string[] parts = uri.Trim().TrimEnd('/').Split('/');
            foreach (string part in parts)
            {
                if (part.Length == 0 || part == "." || part == ".." || part.IndexOf('\\') >= 0 || part.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    throw new ArgumentException("Not a folder URI of the store: " + uri);
            }
            parts[0] = parts[0].ToLowerInvariant();
            StoreUser owner = FindUser(parts[0], false);
            if (owner == null)
                throw new ArgumentException("There is no mailbox " + parts[0] + " in the store.");
            if (owner.Address != CurrentMailbox() && !signedIn.IsAdmin)
                throw new UnauthorizedAccessException("Access is denied to the mailbox " + owner.Address + ".");
            if (!Directory.Exists(Path.Combine(root, owner.Address)))
                EnsureMailbox(owner.Address);
            return string.Join("/", parts);
        }

        private string ExistingFolder(string uri)
        {
            string path = Path.Combine(root, uri.Replace('/', Path.DirectorySeparatorChar));
            if (!Directory.Exists(path))
                throw new InvalidOperationException("The specified folder could not be found in the store: " + uri);
            return path;
        }

        private static ExchangeFolderInfo FolderInfo(string uri, string path)
        {
            string name = uri.IndexOf('/') < 0 ? uri : Decode(Path.GetFileName(path));
            return new ExchangeFolderInfo
            {
                DisplayName = name,
                Uri = uri,
                TotalCount = Directory.GetFiles(path, "*.eml").Length,
                ChildFolderCount = Directory.GetDirectories(path).Length
            };
        }

        // With the slash as separator "A/B/C" is a path of three folders; otherwise one folder's name.
        private string[] FolderNames(string folderName)
        {
            if (string.IsNullOrEmpty(folderName))
                throw new ArgumentException("A folder name is needed.");
            string[] names = UseSlashAsFolderSeparator ? folderName.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries) : new[] { folderName };
            if (names.Length == 0)
                throw new ArgumentException("A folder name is needed.");
            return names;
        }

        // The child folder of that name; folder names compare without regard to case, as on the server.
        private static string FindChild(string path, string name)
        {
            string exact = Path.Combine(path, Encode(name));
            if (Directory.Exists(exact))
                return exact;
            return Directory.GetDirectories(path)
                .FirstOrDefault(d => string.Equals(Decode(Path.GetFileName(d)), name, StringComparison.OrdinalIgnoreCase));
        }

        private static string Encode(string name)
        {
            StringBuilder encoded = new StringBuilder();
            foreach (char c in name)
            {
                if (c == '%' || c == '/' || c == '\\' || c < ' ' || "<>:\"|?*".IndexOf(c) >= 0)
                    encoded.Append('%').Append(((int)c).ToString("X2"));
                else
                    encoded.Append(c);
            }
            if (name == "." || name == "..")
                return encoded.ToString().Replace(".", "%2E");
            return encoded.ToString();
        }

        private static string Decode(string name)
        {
            StringBuilder decoded = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                int code;
                if (name[i] == '%' && i + 2 < name.Length && int.TryParse(name.Substring(i + 1, 2), System.Globalization.NumberStyles.HexNumber, null, out code))
                {
                    decoded.Append((char)code);
                    i += 2;
                }
                else
                {
                    decoded.Append(name[i]);
                }
            }
            return decoded.ToString();
        }

        internal class StoreUser
        {
            public string Address;
            public string Password;
            public bool IsAdmin;
        }
    }
}
