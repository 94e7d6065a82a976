// Stand-in for MailBee.ImapMail (paid, not served): the IMAP members this program calls.
using System;
using System.Collections.Generic;
using MailBee.Proxy;

namespace MailBee.ImapMail
{
    public class Imap
    {
        public ProxySettings Proxy { get; } = new ProxySettings();
        public int MessageCount { get; set; }

        public bool Connect(string serverName, int port) { throw new NotImplementedException(); }
        public bool Login(string accountName, string password) { throw new NotImplementedException(); }
        public FolderCollection DownloadFolders() { throw new NotImplementedException(); }
        public bool SelectFolder(string folderName) { throw new NotImplementedException(); }
        public bool Disconnect() { throw new NotImplementedException(); }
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
