using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using App.Resources;
using Aspose.Email;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Storage.Pst;
using Domino;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using MiniExcelLibs;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace QuadeRio
{
    // The writers of the targets, one per format, fed message by message by ReadFolderStructure.
    public partial class Wizard
    {
        private void WriteItem(int type, string output, string name, string mailbox, SourceItem item, int index, bool split, ref FolderInfo root, ref FolderInfo folder, ref object writer)
        {
            MapiMessage mapi = item.Mapi ?? MapiMessage.FromMailMessage(item.Mail);
            string separator = StringTable.GetString(10249);
            if (type == 11 || type == 23)
            {
                if (writer == null)
                {
                    ExchangeFolderInfo target = null;
                    string path = FolderName(name).Replace(separator, StringTable.Get(35230));
                    if (item.Folder != null)
                        ResolveExchangeFolder(type, mailbox, ref target, name, item.Folder, Path.GetFileName(path), false, false, false, true, false, false);
                    else
                        ResolveFolder(type, mailbox, ref target, folderPathPrefix + StringTable.Get(35230) + path, path, path, false, false);
                    if (target == null)
                        FindOrCreateFolder(createdFolder != null && folderPathPrefix.Length > 0 ? createdFolder.Uri : mailboxInfo.RootUri, path, ref target);
                    writer = target;
                }
                Client.AppendMessage(((ExchangeFolderInfo)writer).Uri, item.Mail);
                return;
            }
            if (type == 0)
            {
                if (root == null)
                {
                    Directory.CreateDirectory(output);
                    currentPstPath = pstBasePath = output + separator + (AccountName.Length > 0 ? AccountName : FolderName(string.Empty)) + StringTable.GetString(35221);
                    exportFolderPath = Path.GetFileNameWithoutExtension(currentPstPath);
                    archiveStorage = PersonalStorage.Create(currentPstPath, FileFormatVersion.Unicode);
                    root = archiveStorage.RootFolder;
                }
                string[] parts = name.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
                if (folder == null)
                {
                    folder = root;
                    foreach (string part in parts)
                        folder = folder.GetSubFolder(part) ?? folder.AddSubFolder(part);
                }
                if (split)
                    CheckPstSize(ref folder, string.Empty, string.Join(separator, parts.Select(p => p + " (0)")), ref root);
                folder.AddMessage(mapi);
                return;
            }
            string dir = output + (name.Length > 0 ? separator + name : string.Empty);
            if (providerIndex != 4 && providerIndex != 12 && providerIndex != 13 && providerIndex != 15 && providerIndex != 23 && providerIndex != 24)
                Directory.CreateDirectory(dir);
            string file = output + separator + FolderName(name);
            switch (providerIndex)
            {
                case 1:
                    mapi.Save(FileFor(dir, item, mapi, index, ".msg"));
                    break;
                case 3:
                    using (FileStream stream = File.Create(FileFor(dir, item, mapi, index, ".emlx")))
                    {
                        MemoryStream mime = new MemoryStream();
                        item.Mail.Save(mime, SaveOptions.DefaultEml);
                        byte[] head = Encoding.ASCII.GetBytes(mime.Length + "\n");
                        byte[] plist = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<plist version=\"1.0\">\n<dict>\n\t<key>flags</key>\n\t<integer>0</integer>\n</dict>\n</plist>\n");
                        stream.Write(head, 0, head.Length);
                        mime.WriteTo(stream);
                        stream.Write(plist, 0, plist.Length);
                    }
                    break;
                case 4:
                case 15:
                    if (writer == null)
                        writer = new MboxrdStorageWriter(providerIndex == 4 ? FolderFile(file, ".mbox") : ThunderbirdFile(output, name), false);
                    ((MboxrdStorageWriter)writer).WriteMessage(item.Mail);
                    break;
                case 5:
                    WritePdf(FileFor(dir, item, mapi, index, ".pdf"), TextLines(item.Mail));
                    break;
                case 6:
                    item.Mail.Save(FileFor(dir, item, mapi, index, ".html"), SaveOptions.DefaultHtml);
                    break;
                case 7:
                    item.Mail.Save(FileFor(dir, item, mapi, index, ".mht"), SaveOptions.DefaultMhtml);
                    break;
                case 8:
                case 9:
                    File.WriteAllText(FileFor(dir, item, mapi, index, providerIndex == 8 ? ".doc" : ".rtf"), RtfText(TextLines(item.Mail)), Encoding.ASCII);
                    break;
                case 10:
                    File.WriteAllLines(FileFor(dir, item, mapi, index, ".txt"), TextLines(item.Mail));
                    break;
                case 12:
                    if (writer == null)
                        writer = new StreamWriter(FolderFile(file, ".csv"), true, Encoding.UTF8);
                    MapiTask task = mapi.ToMapiMessageItem() as MapiTask;
                    ((StreamWriter)writer).WriteLine(task != null ? BuildTaskRow(task) : BuildMessageRow(mapi));
                    break;
                case 13:
                    if (writer == null)
                    {
                        NotesSession session = new NotesSession();
                        session.Initialize(string.Empty);
                        writer = session.GetDatabase(string.Empty, output, true);
                    }
                    NotesDocument document = ((NotesDatabase)writer).CreateDocument();
                    document.ReplaceItemValue("Form", "Memo");
                    document.ReplaceItemValue("$Folder", name);
                    document.ReplaceItemValue("From", item.Mail.From.ToString());
                    document.ReplaceItemValue("SendTo", item.Mail.To.ToString());
                    document.ReplaceItemValue("PostedDate", item.Mail.Date);
                    document.ReplaceItemValue("Subject", item.Mail.Subject);
                    document.ReplaceItemValue("Body", item.Mail.Body);
                    document.Save(true, false);
                    break;
                case 16:
                case 17:
                    WriteParts(dir, item, mapi, index);
                    break;
                case 23:
                    if (writer == null)
                        writer = new List<Dictionary<string, object>>();
                    ((List<Dictionary<string, object>>)writer).Add(Fields(item.Mail).ToDictionary(f => f[0], f => (object)f[1]));
                    break;
                case 24:
                    string delimiter = separatorCheckBox.Checked && advancedSeparatorTextBox.Text.Length > 0 ? advancedSeparatorTextBox.Text.Replace("\\t", "\t") : ",";
                    if (writer == null)
                    {
                        writer = new StreamWriter(FolderFile(file, delimiter == "\t" ? ".tsv" : ".csv"), false, Encoding.UTF8);
                        ((StreamWriter)writer).WriteLine(string.Join(delimiter, Fields(item.Mail).Select(f => Delimited(f[0], delimiter))));
                    }
                    ((StreamWriter)writer).WriteLine(string.Join(delimiter, Fields(item.Mail).Select(f => Delimited(f[1], delimiter))));
                    break;
                case 33:
                    Directory.CreateDirectory(dir + StringTable.GetString(67221));
                    Directory.CreateDirectory(dir + StringTable.GetString(67235));
                    Directory.CreateDirectory(dir + StringTable.GetString(67228));
                    item.Mail.Save(dir + StringTable.GetString(67228) + separator + DateTime.Now.Ticks + "." + index + ".quaderio", SaveOptions.DefaultEml);
                    break;
                default:
                    item.Mail.Save(FileFor(dir, item, mapi, index, ".eml"), SaveOptions.DefaultEml);
                    break;
            }
        }

        // The end of a folder: the per-folder file (mbox, CSV, workbook, database) is closed.
        private void EndFolder(string output, string name, object writer)
        {
            List<Dictionary<string, object>> rows = writer as List<Dictionary<string, object>>;
            if (rows != null)
            {
                MiniExcel.SaveAs(FolderFile(output + StringTable.GetString(10249) + FolderName(name), ".xlsx"), rows, true, "Sheet1", ExcelType.XLSX, null, true);
            }
            IDisposable disposable = writer as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }

        // The end of a file job: the Zimbra archive, the log, the page reset and the summary.
        private void EndJob(string output)
        {
            if (providerIndex == 14 && impersonateCheckBox.Checked && impersonateCheckBox.Visible)
                PackTgz(output, Path.ChangeExtension(targetPstPath, ".tgz"));
            string message = (UserConfirmed ? StringTable.Get(34431) : StringTable.Get(34470)) + "\n\n \t" + output;
            if (itemCount == 0)
                message += "\n\n" + StringTable.Get(88286);
            AppendLogLineToFolder(UserConfirmed ? StringTable.Get(34291) : StringTable.Get(34346));
            if (IsAccountSource)
                ResetUi();
            else
                EnableControls();
            TopMostMessageBox.Show(message, messageCaption);
        }

        // A message's file: named by the naming option (or its own name), made safe, not overwriting another.
        private string FileFor(string dir, SourceItem item, MapiMessage mapi, int index, string extension)
        {
            string name = FilenameOrder < 0 && item.FileName.Length > 0 ? item.FileName : BuildFileName(mapi, item.Mail, index, string.Empty);
            SanitizeFileName(ref name);
            if (name.Length > 100)
                name = name.Substring(0, 100);
            if (name.Length == 0)
                name = index.ToString();
            string path = dir + StringTable.GetString(10249) + name + extension;
            if (File.Exists(path))
                path = dir + StringTable.GetString(10249) + name + StringTable.GetString(10314) + index + extension;
            return path;
        }

        // A file for a whole folder, beside the folder's own path.
        private static string FolderFile(string path, string extension)
        {
            string parent = Path.GetDirectoryName(path.Replace('\\', '/'));
            if (!string.IsNullOrEmpty(parent))
                Directory.CreateDirectory(parent);
            return path + extension;
        }

        // The Thunderbird layout of a folder path: "A\B" is the mbox file B in A.sbd, beside the mbox file A.
        private string ThunderbirdFile(string output, string name)
        {
            string path = output;
            string[] parts = FolderName(name).Split(new[] { StringTable.GetString(10249) }, StringSplitOptions.RemoveEmptyEntries);
            Directory.CreateDirectory(path);
            for (int i = 0; i < parts.Length - 1; i++)
            {
                path += StringTable.GetString(10249) + parts[i];
                if (!File.Exists(path))
                    File.Create(path).Close();
                path += StringTable.GetString(54660);
                Directory.CreateDirectory(path);
            }
            return path + StringTable.GetString(10249) + parts[parts.Length - 1];
        }

        // The contact (VCF) or calendar (ICS) items of a message: an Outlook contact / appointment, or vCard / iCalendar parts.
        private void WriteParts(string dir, SourceItem item, MapiMessage mapi, int index)
        {
            bool cards = providerIndex == 16;
            List<byte[]> parts = new List<byte[]>();
            MemoryStream stream = new MemoryStream();
            IMapiMessageItem outlookItem = mapi.ToMapiMessageItem();
            if (cards && outlookItem is MapiContact)
                ((MapiContact)outlookItem).Save(stream, ContactSaveFormat.VCard);
            else if (!cards && outlookItem is MapiCalendar)
                ((MapiCalendar)outlookItem).Save(stream, AppointmentSaveFormat.Ics);
            if (stream.Length > 0)
                parts.Add(stream.ToArray());
            foreach (Attachment attachment in item.Mail.Attachments)
            {
                if ((cards && (attachment.ContentType == "text/vcard" || attachment.ContentType == "text/x-vcard" || attachment.ContentType == "text/directory"))
                    || (!cards && attachment.ContentType == "text/calendar"))
                {
                    stream = new MemoryStream();
                    attachment.Save(stream);
                    parts.Add(stream.ToArray());
                }
            }
            foreach (byte[] part in parts)
            {
                if (cards && !(impersonateCheckBox.Checked && impersonateCheckBox.Visible))
                {
                    using (FileStream all = new FileStream(exportRootPath, FileMode.Append))
                    {
                        all.Write(part, 0, part.Length);
                        if (part.Length > 0 && part[part.Length - 1] != '\n')
                            all.Write(new byte[] { 13, 10 }, 0, 2);
                    }
                }
                else
                    File.WriteAllBytes(FileFor(dir, item, mapi, index, cards ? ".vcf" : ".ics"), part);
            }
        }

        private static IEnumerable<string[]> Fields(MailMessage mail)
        {
            yield return new[] { "Date", mail.Date.ToString() };
            yield return new[] { "From", mail.From.ToString() };
            yield return new[] { "To", mail.To.ToString() };
            yield return new[] { "Cc", mail.CC.ToString() };
            yield return new[] { "Subject", mail.Subject };
            yield return new[] { "Body", mail.Body };
        }

        private string Delimited(string value, string delimiter)
        {
            if (quoteCheckBox.Checked)
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value.Replace(delimiter, " ").Replace("\r", " ").Replace("\n", " ");
        }

        // The headers, then the text body.
        private static List<string> TextLines(MailMessage mail)
        {
            List<string> lines = Fields(mail).Take(5).Where(f => f[1].Length > 0).Select(f => f[0] + ": " + f[1]).ToList();
            lines.Add(string.Empty);
            lines.AddRange(mail.Body.Replace("\r\n", "\n").Split('\n'));
            return lines;
        }

        private static string RtfText(IEnumerable<string> lines)
        {
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs20\r\n");
            foreach (string line in lines)
            {
                foreach (char c in line)
                {
                    if (c == '\\' || c == '{' || c == '}')
                        rtf.Append('\\').Append(c);
                    else if (c > 127)
                        rtf.Append("\\u").Append((int)(short)c).Append('?');
                    else
                        rtf.Append(c);
                }
                rtf.Append("\\par\r\n");
            }
            return rtf.Append('}').ToString();
        }

        private static void WritePdf(string path, List<string> lines)
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new PdfFontResolver();
            using (PdfDocument pdf = new PdfDocument())
            {
                XFont font = new XFont("Text", 10);
                XGraphics page = null;
                double y = 0;
                foreach (string text in lines.SelectMany(l => l.Length == 0 ? new[] { l } : Enumerable.Range(0, (l.Length + 89) / 90).Select(i => l.Substring(i * 90, Math.Min(90, l.Length - i * 90)))))
                {
                    if (page == null || y > 800)
                    {
                        if (page != null)
                            page.Dispose();
                        page = XGraphics.FromPdfPage(pdf.AddPage());
                        y = 40;
                    }
                    page.DrawString(text, font, XBrushes.Black, 40, y);
                    y += 14;
                }
                page.Dispose();
                pdf.Save(path);
            }
        }

        // One font for the PDF pages: Arial on Windows, else a DejaVu font of the system.
        private class PdfFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo("Text");
            }

            public byte[] GetFont(string faceName)
            {
                string arial = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "Fonts", "arial.ttf");
                if (File.Exists(arial))
                    return File.ReadAllBytes(arial);
                return File.ReadAllBytes(Directory.GetFiles("/usr/share/fonts", "DejaVuSans.ttf", SearchOption.AllDirectories).First());
            }
        }

        // The Zimbra archive: the output folder as a gzip-compressed tar.
        private static void PackTgz(string folder, string archive)
        {
            string root = folder.Replace('\\', '/');
            using (TarOutputStream tar = new TarOutputStream(new GZipOutputStream(File.Create(archive)), Encoding.UTF8))
            {
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    byte[] bytes = File.ReadAllBytes(file);
                    TarEntry entry = TarEntry.CreateTarEntry(file.Replace('\\', '/').Substring(root.Length).TrimStart('/'));
                    entry.Size = bytes.Length;
                    tar.PutNextEntry(entry);
                    tar.Write(bytes, 0, bytes.Length);
                    tar.CloseEntry();
                }
            }
        }
    }
}
