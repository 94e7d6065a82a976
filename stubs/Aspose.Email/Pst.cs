// Stand-in for Aspose.Email.Storage.Pst (paid, not served): the types and members this program calls; bodies filled by the jobs that use them.
using System;
using System.Collections.Generic;

namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage : IDisposable
    {
        public FolderInfo RootFolder { get; set; }
        public MessageStore Store { get; set; }

        public static PersonalStorage Create(string fileName, FileFormatVersion version)
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
            throw new NotImplementedException();
        }
    }

    public class MessageStore
    {
        public void ChangeDisplayName(string displayName)
        {
            throw new NotImplementedException();
        }
    }

    public class FolderInfo
    {
        public string DisplayName { get; set; }
        public string ContainerClass { get; set; }
        public int ContentCount { get; set; }
        public bool HasSubFolders { get; set; }

        public FolderInfoCollection GetSubFolders()
        {
            throw new NotImplementedException();
        }

        public FolderInfo GetSubFolder(string name)
        {
            throw new NotImplementedException();
        }

        public FolderInfo AddSubFolder(string name)
        {
            throw new NotImplementedException();
        }
    }

    public class FolderInfoCollection : List<FolderInfo>
    {
    }

    public enum FileFormatVersion
    {
        Unicode
    }
}
