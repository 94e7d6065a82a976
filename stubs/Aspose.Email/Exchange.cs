// Stand-in for Aspose.Email.Clients.Exchange(.WebService) (paid, not served): the types and members this program calls; bodies filled by the jobs that use them.
using System;
using System.Collections.Generic;
using System.Net;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.PersonalInfo;

namespace Aspose.Email.Clients.Exchange
{
    public class ExchangeFolderInfo
    {
        public string DisplayName { get; set; }
        public string Uri { get; set; }
        public int TotalCount { get; set; }
    }

    public class ExchangeFolderInfoCollection : List<ExchangeFolderInfo>
    {
    }

    public class ExchangeMailboxInfo
    {
        public string RootUri { get; set; }
        public string InboxUri { get; set; }
        public string DeletedItemsUri { get; set; }
        public string DraftsUri { get; set; }
        public string SentItemsUri { get; set; }
        public string OutboxUri { get; set; }
        public string JournalUri { get; set; }
        public string NotesUri { get; set; }
        public string TasksUri { get; set; }
        public string CalendarUri { get; set; }
        public string ContactsUri { get; set; }
    }

    public enum ExchangeFolderType
    {
        CalendarFolder,
        ContactsFolder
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
    }

    public static class EWSClient
    {
        public static IEWSClient GetEWSClient(string url, ICredentials credentials)
        {
            throw new NotImplementedException();
        }

        public static IEWSClient GetEWSClient(string url, string user, string password)
        {
            throw new NotImplementedException();
        }

        public static IEWSClient GetEWSClient(string url, string user, string password, string domain)
        {
            throw new NotImplementedException();
        }
    }

    public enum ItemChoice
    {
        SmtpAddress
    }
}
