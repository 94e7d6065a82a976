// Stand-in for Aspose.Email.Clients and Aspose.Email.Clients.Imap (paid, not served): the types and members this program calls; bodies filled by the jobs that use them.
using System;
using System.Collections.Generic;
using System.Net;

namespace Aspose.Email.Clients
{
    public class EmailClient : IDisposable
    {
        public int Timeout { get; set; }

        public void Dispose()
        {
            throw new NotImplementedException();
        }
    }

    public class OAuthNetworkCredential : NetworkCredential
    {
        public OAuthNetworkCredential(string accessToken)
        {
            throw new NotImplementedException();
        }

        public OAuthNetworkCredential(string user, string accessToken)
        {
            throw new NotImplementedException();
        }
    }
}

namespace Aspose.Email.Clients.Imap
{
    public class ImapClient : EmailClient
    {
        public ImapClient(string host, int port, string user, string password)
        {
            throw new NotImplementedException();
        }

        public string Delimiter { get; set; }

        public ImapFolderInfo GetFolderInfo(string folderName)
        {
            throw new NotImplementedException();
        }

        public ImapFolderInfoCollection ListFolders(string folderName, bool recursive)
        {
            throw new NotImplementedException();
        }

        public bool ExistFolder(string folderName)
        {
            throw new NotImplementedException();
        }

        public void CreateFolder(string folderName)
        {
            throw new NotImplementedException();
        }

        public void DeleteFolder(string folderName)
        {
            throw new NotImplementedException();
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
