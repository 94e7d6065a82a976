/*
 * Turns Aspose MAPI messages and tasks into rows of quoted, comma-separated fields, and saves
 * messages as EML files in a per-user folder under names built from the subject, sender and
 * delivery date. The two row builders are independent and return their text without writing it
 * anywhere. SaveMessageFile calls BuildFileName, which picks a name layout from the shared
 * FilenameOrder value. SaveMessageFile then checks that the name can be created on disk, falling
 * back to the message counter if it cannot. The form fields OutputFolder, FilenameOrder and
 * providerIndex must be set before saving.
 */
using System;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using System.IO;

namespace QuadeRio
{
    public partial class Wizard : Form
    {
        /// <summary>
        /// Builds six quoted fields, each followed by a comma: delivery time, subject, body,
        /// sender, To and Cc. Each field has its own try, so a failing or null property adds an
        /// empty pair of quotes and the column count stays the same.
        /// </summary>
        private string BuildMessageRow(MapiMessage msg)
        {
            string body = string.Empty;

            try
            {
                // c1 and c2 are the characters with codes 34 and 44, the double quote and the
                // comma. Quotes are removed from each value so a value cannot close its own field
                // early.
                char c1 = Convert.ToChar(34);
                char c2 = Convert.ToChar(44);

                try
                {
                    DateTime dt = msg.DeliveryTime;
                    body = body + c1 + dt.ToString() + c1 + c2;
                }
                catch
                {
                    // Writes an empty field so the later columns do not shift left.
                    body = body + c1 + c1 + c2;
                }
                try
                {
                    body = body + c1 + msg.Subject.Replace(Convert.ToChar(34).ToString(), "") + c1 + c2;
                }
                catch
                {
                    body = body + c1 + c1 + c2;
                }
                try
                {
                    string smsg = msg.Body;
                    smsg = smsg.Replace(Convert.ToChar(34).ToString(), "");
                    // Bodies longer than 32500 characters keep only their first 32500; for
                    // example, a 40000-character body is cut to 32500.
                    if (smsg.Length > 32500)
                        smsg = smsg.Remove(32500);
                    body = body + c1 + smsg + c1 + c2;
                }
                catch
                {
                    body = body + c1 + c1 + c2;
                }
                try
                {
                    string sender = msg.SenderEmailAddress;
                    sender = sender.Replace(Convert.ToChar(34).ToString(), "");
                    // Commas in the address fields become spaces on top of the quote removal, so
                    // "a, b" is written as "a  b". The subject and body keep their commas inside
                    // the quotes.
                    sender = sender.Replace(Convert.ToChar(44), Convert.ToChar(32));

                    body = body + c1 + sender + c1 + c2;
                }
                catch
                {
                    body = body + c1 + c1 + c2;
                }


                try
                {
                    string to = msg.DisplayTo;
                    to = to.Replace(Convert.ToChar(34).ToString(), "");
                    to = to.Replace(Convert.ToChar(44), Convert.ToChar(32));


                    body = body + c1 + to + c1 + c2;
                }
                catch
                {
                    body = body + c1 + c1 + c2;
                }
                try
                {
                    string cc = msg.DisplayCc;
                    cc = cc.Replace(Convert.ToChar(34).ToString(), "");
                    cc = cc.Replace(Convert.ToChar(44), Convert.ToChar(32));


                    body = body + c1 + cc + c1 + c2;

                }
                catch
                {
                    body = body + c1 + c1 + c2;
                }
            }
            catch
            {

            }

            // If something fails outside the per-field blocks, the text built so far is returned,
            // which may be a partial or empty row.
            return body;

        }

        /// <summary>
        /// Builds four quoted, comma-terminated fields for a task: subject, start date, due date
        /// and body. Each field falls back to an empty pair of quotes when reading it throws.
        /// </summary>
        private string BuildTaskRow(MapiTask task)
        {
            string body = string.Empty;

            try
            {
                char c1 = Convert.ToChar(34);
                char c2 = Convert.ToChar(44);

                try
                {
                    body = body + c1 + task.Subject.Replace(Convert.ToChar(34).ToString(), "") + c1 + c2;
                }
                catch
                {
                    body = body + c1 + c1 + c2;
                }
                try
                {
                    // A start date equal to DateTime.MinValue is written as NA. The due date gets
                    // no such check and is written as whatever date it holds.
                    if (task.StartDate == DateTime.MinValue)
                    {
                        body = body + c1 + "NA" + c1 + c2;
                    }
                    else
                    {
                        DateTime dt = task.StartDate;
                        body = body + c1 + dt + c1 + c2;
                    }
                }
                catch
                {
                    body = body + c1 + c1 + c2;
                }
                try
                {
                    DateTime dt = task.DueDate;
                    body = body + c1 + dt + c1 + c2;
                }
                catch
                {
                    body = body + c1 + c1 + c2;
                }
                try
                {

                    string smsg = task.Body;
                    smsg = smsg.Replace(Convert.ToChar(34).ToString(), "");
                    // The body is cut to 32500 characters, the same limit used for message rows.
                    if (smsg.Length > 32500)
                        smsg = smsg.Remove(32500);
                    body = body + c1 + smsg + c1 + c2;
                }
                catch
                {
                    body = body + c1 + c1 + c2;
                }
            }
            catch
            {

            }

            return body;

        }


        /// <summary>
        /// Composes a file name without an extension from the cleaned subject and sender,
        /// zero-padded date parts and the message number. FilenameOrder chooses the layout; a value
        /// outside 0 to 9 returns an empty string.
        /// </summary>
        private string BuildFileName(MapiMessage msg, MailMessage mail, int messageNumber)
        {
            string fileName = string.Empty;
            string from = string.Empty;
            string subject = string.Empty;
            string day = string.Empty;
            string month = string.Empty;
            string year = string.Empty;
            string hour = string.Empty;
            string minute = string.Empty;
            string second = string.Empty;

            try
            {
                // If mail.Subject is null, the exception is swallowed and the subject stays empty,
                // so the name loses only that part.
                if (mail.Subject.ToString().Length > 0)
                {

                    subject = mail.Subject.ToString();
                    // Colon, asterisk, question mark, angle brackets, pipe, double quote, both
                    // slashes, tab, newline and carriage return all become underscores. "Re: a/b?"
                    // becomes "Re_ a_b_".
                    subject = subject.Replace(':', '_');
                    subject = subject.Replace('*', '_');
                    subject = subject.Replace('?', '_');
                    subject = subject.Replace('>', '_');
                    subject = subject.Replace('<', '_');
                    subject = subject.Replace('|', '_');
                    subject = subject.Replace('"', '_');
                    subject = subject.Replace('\\', '_');
                    subject = subject.Replace('/', '_');
                    subject = subject.Replace('\t', '_');
                    subject = subject.Replace('\n', '_');
                    subject = subject.Replace('\r', '_');

                }
            }
            catch
            {
            }

            try
            {

                if (mail.From.ToString().Length > 0)
                {
                    from = mail.From.ToString();

                    from = from.Replace(':', '_');
                    from = from.Replace('*', '_');
                    from = from.Replace('?', '_');
                    from = from.Replace('>', '_');
                    from = from.Replace('<', '_');
                    from = from.Replace('|', '_');
                    from = from.Replace('"', '_');
                    from = from.Replace('\\', '_');
                    from = from.Replace('/', '_');
                    from = from.Replace('\t', '_');
                    from = from.Replace('\n', '_');
                    from = from.Replace('\r', '_');

                }
            }
            catch
            {
            }


            try
            {
                // Each date part is padded to two digits. For 5 March 2021 9:07:03 this gives day
                // 05, month 03, hour 09, minute 07 and second 03, with the year left as 2021.
                day = msg.DeliveryTime.Day.ToString();

                month = msg.DeliveryTime.Month.ToString();
                if (day.Length == 1)
                    day = "0" + day;
                if (month.Length == 1)
                    month = "0" + month;
                year = msg.DeliveryTime.Year.ToString();
                hour = msg.DeliveryTime.Hour.ToString();
                if (hour.Length == 1)
                    hour = "0" + hour;
                minute = msg.DeliveryTime.Minute.ToString();
                if (minute.Length == 1)
                    minute = "0" + minute;
                second = msg.DeliveryTime.Second.ToString();
                if (second.Length == 1)
                    second = "0" + second;
            }
            catch
            {

                // Used when reading msg.DeliveryTime throws, for example when msg is null. This
                // block has no catch of its own, so a failure here propagates to the caller.
                day = mail.Date.Day.ToString();
                month = mail.Date.Month.ToString();
                if (day.Length == 1)
                    day = "0" + day;
                if (month.Length == 1)
                    month = "0" + month;
                year = mail.Date.Year.ToString();
                hour = mail.Date.Hour.ToString();
                if (hour.Length == 1)
                    hour = "0" + hour;
                minute = mail.Date.Minute.ToString();
                if (minute.Length == 1)
                    minute = "0" + minute;
                second = mail.Date.Second.ToString();
                if (second.Length == 1)
                    second = "0" + second;
            }

            // Using the example date, order 0 gives subject_05_03_2021, order 5 gives
            // 2021_03_05_0907 with no separator between hour and minute, and order 9 gives just
            // the message number.
            if (FilenameOrder == 0)
                fileName = subject + "_" + day + "_" + month + "_" + year;
            else if (FilenameOrder == 1)
                fileName = from + "_" + subject + "_" + year + "_" + month + "_" + day;
            else if (FilenameOrder == 2)
                fileName = from + "_" + subject + "_" + day + "_" + month + "_" + year;
            else if (FilenameOrder == 3)
                fileName = day + "_" + month + "_" + year + "_" + from + "_" + subject;
            else if (FilenameOrder == 4)
                fileName = year + "_" + month + "_" + day + "_" + hour + "_" + minute + "_" + second + "_" + from + "_" + subject;
            else if (FilenameOrder == 5)
                fileName = year + "_" + month + "_" + day + "_" + hour + minute;
            else if (FilenameOrder == 6)
                fileName = from + "_" + year + "_" + month + "_" + day + "_" + hour + minute;

            else if (FilenameOrder == 7)
                fileName = month + "_" + day + "_" + year + "_" + subject + "_" + from;
            else if (FilenameOrder == 8)
                fileName = year + "_" + month + "_" + day + "_" + from + "_" + subject;
            else if (FilenameOrder == 9)
                fileName = messageNumber.ToString();

            return fileName;

        }

        /// <summary>
        /// Writes msg as an EML file in a subfolder of OutputFolder named after user, which is
        /// created if missing. Exceptions propagate to the caller.
        /// </summary>
        private void SaveMessageFile(string user, int msgcntr, MailMessage msg, MapiMessage mapi_msg)
        {

            try
            {

                // OutputFolder and user are joined without adding a separator, so OutputFolder
                // must already end with one.
                string UserOnlyPath = OutputFolder + user;
                if (!Directory.Exists(UserOnlyPath))
                {
                    DirectoryInfo di = Directory.CreateDirectory(UserOnlyPath);
                }


                string msgname = string.Empty;
                string MsgPath = string.Empty;
                msgname = BuildFileName(mapi_msg, msg, msgcntr);
                MsgPath = UserOnlyPath + @"\\" + msgname + ".eml";

                // When the name is already taken, the counter is appended, so "Report" becomes
                // "Report_12".
                if (File.Exists(MsgPath))
                {

                    MsgPath = string.Empty;
                    MsgPath = UserOnlyPath + @"\\" + msgname + "_" + msgcntr.ToString() + ".eml";
                }
                // Creates the file to test whether the built name is usable on disk. Failures such
                // as an empty name or an invalid or too-long path are swallowed, and the check
                // below decides what to do.
                try
                {

                    using (File.Create(MsgPath))

                       File.Create(MsgPath).Close();
                }
                catch
                {
                }

                // If the test file exists, it is removed so that Save can write the real file. If
                // it does not exist, the built name is dropped and the counter alone is used as
                // the name.
                if (File.Exists(MsgPath))
                    File.Delete(MsgPath);
                else
                    MsgPath = UserOnlyPath + @"\\" + msgcntr.ToString() + ".eml";

                // A providerIndex of 2 adds a further .enc extension after .eml.
                if (providerIndex == 2)
                    MsgPath = MsgPath + ".enc";

                // The file is written with the default EML save options, from the MailMessage
                // rather than the MAPI message.
                msg.Save(MsgPath, SaveOptions.DefaultEml);
            }
            catch
            {
                // The rethrow passes the exception unchanged with its original stack trace.
                throw;
            }
        }
    }
}
