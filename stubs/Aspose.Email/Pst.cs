// Stand-in for Aspose.Email.Storage.Pst (paid, not served): an Outlook data file in a plain format of its own
// (a magic line, then appended records of folders and MIME messages), with the members this program calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage : IDisposable
    {
        private static readonly byte[] Magic = Encoding.ASCII.GetBytes("QuadeRio PST 1\n");
        private readonly FileStream file;
        private readonly List<FolderInfo> folders = new List<FolderInfo>();

        private PersonalStorage(FileStream file)
        {
            this.file = file;
            Store = new MessageStore(this);
        }

        public FolderInfo RootFolder
        {
            get { return folders[0]; }
        }

        public MessageStore Store { get; private set; }

        public static PersonalStorage Create(string fileName, FileFormatVersion version)
        {
            PersonalStorage pst = new PersonalStorage(new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read));
            pst.file.Write(Magic, 0, Magic.Length);
            pst.NewFolder(null, string.Empty, "IPF.Note");
            return pst;
        }

        // Reads back a file that Create wrote; any other file is refused.
        public static PersonalStorage FromFile(string fileName)
        {
            FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            PersonalStorage pst = new PersonalStorage(file);
            try
            {
                byte[] magic = new byte[Magic.Length];
                if (file.Read(magic, 0, magic.Length) != magic.Length || !magic.SequenceEqual(Magic))
                    throw new InvalidDataException("The file is not a personal storage file: " + fileName);
                BinaryReader reader = new BinaryReader(file, Encoding.UTF8);
                while (file.Position < file.Length)
                {
                    char kind = reader.ReadChar();
                    if (kind == 'F')
                    {
                        int parent = reader.ReadInt32();
                        pst.folders.Add(new FolderInfo(pst, parent < 0 ? null : pst.folders[parent], reader.ReadString(), reader.ReadString()));
                    }
                    else if (kind == 'M')
                    {
                        FolderInfo folder = pst.folders[reader.ReadInt32()];
                        string subject = reader.ReadString();
                        int length = reader.ReadInt32();
                        folder.Contents.Add(new MessageInfo(subject, file.Position, length));
                        file.Seek(length, SeekOrigin.Current);
                    }
                    else if (kind == 'N')
                        pst.Store.DisplayName = reader.ReadString();
                    else
                        throw new InvalidDataException("The personal storage file is damaged: " + fileName);
                }
                if (pst.folders.Count == 0)
                    throw new InvalidDataException("The personal storage file is empty: " + fileName);
            }
            catch
            {
                file.Dispose();
                throw;
            }
            return pst;
        }

        internal FolderInfo NewFolder(FolderInfo parent, string name, string containerClass)
        {
            FolderInfo folder = new FolderInfo(this, parent, name, containerClass);
            Append(w =>
            {
                w.Write('F');
                w.Write(parent == null ? -1 : folders.IndexOf(parent));
                w.Write(name);
                w.Write(containerClass);
            });
            folders.Add(folder);
            return folder;
        }

        internal MessageInfo NewMessage(FolderInfo folder, MapiMessage message)
        {
            MemoryStream mime = new MemoryStream();
            message.ToMailMessage(new MailConversionOptions()).Save(mime, SaveOptions.DefaultEml);
            MessageInfo info = null;
            Append(w =>
            {
                w.Write('M');
                w.Write(folders.IndexOf(folder));
                w.Write(message.Subject ?? string.Empty);
                w.Write((int)mime.Length);
                w.Flush();
                info = new MessageInfo(message.Subject ?? string.Empty, file.Position, (int)mime.Length);
                w.Write(mime.ToArray());
            });
            return info;
        }

        // Writes a record at the end of the file and flushes it, so the file's size grows as items are added.
        internal void Append(Action<BinaryWriter> record)
        {
            file.Seek(0, SeekOrigin.End);
            BinaryWriter writer = new BinaryWriter(file, Encoding.UTF8);
            record(writer);
            writer.Flush();
            file.Flush();
        }

        public MapiMessage ExtractMessage(MessageInfo info)
        {
            byte[] bytes = new byte[info.Length];
            file.Seek(info.Offset, SeekOrigin.Begin);
            file.Read(bytes, 0, bytes.Length);
            return MapiMessage.FromMailMessage(MailMessage.Load(new MemoryStream(bytes)));
        }

        public void Dispose()
        {
            file.Dispose();
        }
    }

    public class MessageStore
    {
        private readonly PersonalStorage pst;

        internal MessageStore(PersonalStorage pst)
        {
            this.pst = pst;
        }

        internal string DisplayName { get; set; }

        public void ChangeDisplayName(string displayName)
        {
            DisplayName = displayName;
            pst.Append(w =>
            {
                w.Write('N');
                w.Write(displayName);
            });
        }
    }

    public class FolderInfo
    {
        private readonly PersonalStorage pst;
        internal readonly List<MessageInfo> Contents = new List<MessageInfo>();
        private readonly List<FolderInfo> subFolders = new List<FolderInfo>();

        internal FolderInfo(PersonalStorage pst, FolderInfo parent, string name, string containerClass)
        {
            this.pst = pst;
            DisplayName = name;
            ContainerClass = containerClass;
            if (parent != null)
                parent.subFolders.Add(this);
        }

        public string DisplayName { get; private set; }
        public string ContainerClass { get; private set; }

        public int ContentCount
        {
            get { return Contents.Count; }
        }

        public bool HasSubFolders
        {
            get { return subFolders.Count > 0; }
        }

        public FolderInfoCollection GetSubFolders()
        {
            FolderInfoCollection list = new FolderInfoCollection();
            list.AddRange(subFolders);
            return list;
        }

        // The sub-folder of that name, or null.
        public FolderInfo GetSubFolder(string name)
        {
            return subFolders.FirstOrDefault(f => string.Equals(f.DisplayName, name, StringComparison.OrdinalIgnoreCase));
        }

        public FolderInfo AddSubFolder(string name)
        {
            if (GetSubFolder(name) != null)
                throw new InvalidOperationException("The folder already exists: " + name);
            return pst.NewFolder(this, name, "IPF.Note");
        }

        public string AddMessage(MapiMessage message)
        {
            Contents.Add(pst.NewMessage(this, message));
            return (Contents.Count - 1).ToString();
        }

        public MessageInfoCollection GetContents()
        {
            MessageInfoCollection list = new MessageInfoCollection();
            list.AddRange(Contents);
            return list;
        }
    }

    public class FolderInfoCollection : List<FolderInfo>
    {
    }

    public class MessageInfo
    {
        internal MessageInfo(string subject, long offset, int length)
        {
            Subject = subject;
            Offset = offset;
            Length = length;
        }

        public string Subject { get; private set; }
        internal long Offset { get; private set; }
        internal int Length { get; private set; }
    }

    public class MessageInfoCollection : List<MessageInfo>
    {
    }

    public enum FileFormatVersion
    {
        Unicode
    }
}
