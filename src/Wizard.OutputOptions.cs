/*
 * Resets the output choices of the saving page and builds a file name for each message.
 * ResetOptions puts the saving controls back to their first entries and builds a time-stamped
 * destination under the Desktop. In the branded edition it can also preselect a saving option by
 * calling the same handler that a click on targetListView runs. BuildFileName turns a message's
 * subject, sender and date into a name in the pattern chosen by FilenameOrder, which ResetOptions
 * sets back to 0 together with gmailFilterComboBox.
 */
using System;
using System.Windows.Forms;
using App.Resources;

namespace QuadeRio
{
    public partial class Wizard : Form
    {
        /// <summary>
        /// Puts the saving page back in its starting state and fills in a fresh destination path
        /// and file name taken from the current time. Every path through the method ends in the
        /// single return, which gives true.
        /// </summary>
        private bool ResetOptions()
        {
            dateCombo.SelectedIndex = 0;
            FilenameOrder = 0;
            gmailFilterComboBox.SelectedIndex = 0;
            gmailFolderComboBox.SelectedIndex = 0;
            providerIndex = 0;
            gmailFilterComboBox.Visible = false;
            folderLabel.Visible = false;
            gmailFilterComboBox.Enabled = false;
            folderLabel.Enabled = false;
            advancedPanel.Visible = false;
            targetListView.SelectedIndex = 0;
            formatLabel.Visible = true;
            gmailFolderComboBox.Visible = true;
            advancedFlattenCheckBox.Visible = true;
            advancedEncodingComboBox.Visible = true;
            advancedEncodingComboBox.SelectedIndex = 0;
            // The split-size list is only usable while the split check box is ticked, so its
            // enabled state follows that check box.
            if (enableDateCheck.Checked)
                dateCombo.Enabled = true;
            else
                dateCombo.Enabled = false;
            folderPathBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // This runs before the time-stamped name is appended, so the dialog opens in the
            // Desktop folder itself rather than in the new subfolder.
            saveDialog.InitialDirectory = folderPathBox.Text;

            defaultFileName = StringTable.Get(71231);


            // Each of the three branches appends entry 10249 and a name made from the current time
            // to the Desktop path. Only the KeepTreeCheckBox branch leaves entry 53436 off the
            // end. The mailboxesLoaded branch never adds folderPrefix, even in the branded
            // edition.
            if (KeepTreeCheckBox.Checked)
            {
                DateTime dt = DateTime.Now;
                String dt1 = dt.ToString(StringTable.Get(10252));
                String filname = String.Empty;
                if (isBrandedEdition)
                    filname = folderPrefix + StringTable.Get(10314) + dt1;
                else
                    filname = dt1;
                saveDialog.FileName = filname;
                folderPathBox.Text = folderPathBox.Text + StringTable.Get(10249) + filname;
            }
            else if (mailboxesLoaded)
            {
                DateTime dt = DateTime.Now;
                String dt1 = dt.ToString(StringTable.Get(10252));
                saveDialog.FileName = dt1;
                folderPathBox.Text = folderPathBox.Text + StringTable.Get(10249) + dt1 + StringTable.Get(53436);
            }
            else
            {
                DateTime dt = DateTime.Now;
                String dt1 = dt.ToString(StringTable.Get(10252));
                String filname = String.Empty;
                if (isBrandedEdition)
                    filname = folderPrefix + StringTable.Get(10314) + dt1;
                else
                    filname = dt1;
                saveDialog.FileName = filname;
                folderPathBox.Text = folderPathBox.Text + StringTable.Get(10249) + filname + StringTable.Get(53436);
            }
            // fullOutputPath is built from the Desktop path and a second reading of the clock, and
            // not from folderPathBox. It therefore never carries entry 53436 or any path the user
            // has typed.
            DateTime dt2;
            dt2 = DateTime.Now;
            String dt3 = dt2.ToString(StringTable.Get(10252));
            String folderpath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (isBrandedEdition)
                fullOutputPath = folderpath + StringTable.Get(10249) + folderPrefix + StringTable.Get(10314) + dt3;
            else
                fullOutputPath = folderpath + StringTable.Get(10249) + dt3;

            // In the branded edition a matching selectedFilter picks a fixed row of targetListView
            // and hides the saving-option picker. Calling HandleListSelectionChanged directly then
            // applies that row as if it had been clicked. providerIndex is kept equal to the
            // chosen row.
            if (isBrandedEdition && selectedFilter == StringTable.Get(10593))
            {
                targetListView.SelectedIndex = 22;
                providerIndex = 22;
                formatLabel.Visible = false;
                gmailFolderComboBox.Visible = false;
                EventArgs e = new EventArgs();
                HandleListSelectionChanged(targetListView, e);
            }
            else if (isBrandedEdition && selectedFilter == StringTable.Get(10628))
            {
                targetListView.SelectedIndex = 23;
                providerIndex = 23;
                formatLabel.Visible = false;
                gmailFolderComboBox.Visible = false;
                EventArgs e1 = new EventArgs();
                HandleListSelectionChanged(targetListView, e1);
            }
            else if (isBrandedEdition && selectedFilter == StringTable.Get(10667))
            {
                targetListView.SelectedIndex = 24;
                providerIndex = 24;
                formatLabel.Visible = false;
                gmailFolderComboBox.Visible = false;
                EventArgs e1 = new EventArgs();
                HandleListSelectionChanged(targetListView, e1);
            }
            else if (isBrandedEdition && selectedFilter == StringTable.Get(10696))
            {
                targetListView.SelectedIndex = 2;
                providerIndex = 2;
                formatLabel.Visible = false;
                gmailFolderComboBox.Visible = false;
                EventArgs e = new EventArgs();
                HandleListSelectionChanged(targetListView, e);
            }
            else if (!includeContacts)
            {
                // Each Remove shifts the following rows up by one, so ten removals at index 25
                // delete the rows that were at 25 through 34. The list must therefore hold at
                // least 35 rows, or Items[25] throws.
                targetListView.Items[25].Remove();
                targetListView.Items[25].Remove();
                targetListView.Items[25].Remove();
                targetListView.Items[25].Remove();
                targetListView.Items[25].Remove();
                targetListView.Items[25].Remove();
                targetListView.Items[25].Remove();
                targetListView.Items[25].Remove();
                targetListView.Items[25].Remove();
                targetListView.Items[25].Remove();
                exchangeSubfolderCheckBox.Visible = false;
            }

            // These defaults are set on every call, after any preset above, so a preset cannot
            // change them.
            quoteCheckBox.Checked = true;
            advancedCompareCheckBox.Checked = false;
            advancedMaxSizeTextBox.Enabled = false;
            createFolderCheckBox.Checked = true;
            return true;
        }
        /// <summary>
        /// Builds one output name from the message and the pattern number in FilenameOrder. i is
        /// used only by pattern 10. Each part that cannot be read stays empty instead of stopping
        /// the build.
        /// </summary>
        private string BuildFileName(Aspose.Email.Mapi.MapiMessage mapiMsg, Aspose.Email.MailMessage msg, int i, string emailtoPrintAndType)
        {
            string final = string.Empty;
            string strSubject = string.Empty;
            string strfrom = string.Empty;
            string stryear = string.Empty;
            string strMonth = string.Empty;
            string strDay = string.Empty;
            string strHour = string.Empty;
            string strMin = string.Empty;
            string strSecond = string.Empty;
            try
            {
                // A null Subject throws on ToString. The empty catch below then leaves strSubject
                // empty, so the name simply lacks that part.
                if (msg.Subject.ToString().Length > 0)
                {
                    strSubject = msg.Subject.ToString();
                    // Replaces the characters Windows forbids in file names, plus tab and line
                    // breaks, with underscores. For example, a subject of a:b?c becomes a_b_c.
                    strSubject = strSubject.Replace(':', '_');
                    strSubject = strSubject.Replace('*', '_');
                    strSubject = strSubject.Replace('?', '_');
                    strSubject = strSubject.Replace('>', '_');
                    strSubject = strSubject.Replace('<', '_');
                    strSubject = strSubject.Replace('|', '_');
                    strSubject = strSubject.Replace('"', '_');
                    strSubject = strSubject.Replace('\\', '_');
                    strSubject = strSubject.Replace('/', '_');
                    strSubject = strSubject.Replace('\t', '_');
                    strSubject = strSubject.Replace('\n', '_');
                    strSubject = strSubject.Replace('\r', '_');
                }
            }
            catch
            { }
            try
            {
                // The sender gets the same character cleaning as the subject. The whole result of
                // From.ToString is used, so any display name and address both end up in the name.
                if (msg.From.ToString().Length > 0)
                {
                    strfrom = msg.From.ToString();
                    strfrom = strfrom.Replace(':', '_');
                    strfrom = strfrom.Replace('*', '_');
                    strfrom = strfrom.Replace('?', '_');
                    strfrom = strfrom.Replace('>', '_');
                    strfrom = strfrom.Replace('<', '_');
                    strfrom = strfrom.Replace('|', '_');
                    strfrom = strfrom.Replace('"', '_');
                    strfrom = strfrom.Replace('\\', '_');
                    strfrom = strfrom.Replace('/', '_');
                    strfrom = strfrom.Replace('\t', '_');
                    strfrom = strfrom.Replace('\n', '_');
                    strfrom = strfrom.Replace('\r', '_');
                }
            }
            catch
            { }
            try
            {
                // If the message's Date renders as entry 34104, the parts are taken from
                // mapiMsg.DeliveryTime instead. All six parts are read inside one try, so a
                // failure partway keeps the parts already read and leaves the rest empty.
                if (msg.Date.ToString() != StringTable.Get(34104))
                {
                    // The year is formatted without entry 71244, while the day, month, hour,
                    // minute and second all use it.
                    strDay = msg.Date.Day.ToString(StringTable.Get(71244));
                    strMonth = msg.Date.Month.ToString(StringTable.Get(71244));
                    stryear = msg.Date.Year.ToString();
                    strHour = msg.Date.Hour.ToString(StringTable.Get(71244));
                    strMin = msg.Date.Minute.ToString(StringTable.Get(71244));
                    strSecond = msg.Date.Second.ToString(StringTable.Get(71244));
                }
                else
                {
                    strDay = mapiMsg.DeliveryTime.Day.ToString(StringTable.Get(71244));
                    strMonth = mapiMsg.DeliveryTime.Month.ToString(StringTable.Get(71244));
                    stryear = mapiMsg.DeliveryTime.Year.ToString();
                    strHour = mapiMsg.DeliveryTime.Hour.ToString(StringTable.Get(71244));
                    strMin = mapiMsg.DeliveryTime.Minute.ToString(StringTable.Get(71244));
                    strSecond = mapiMsg.DeliveryTime.Second.ToString(StringTable.Get(71244));
                }
            }
            catch
            { }
            // The eleven branches follow, in order, the eleven naming patterns listed in
            // gmailFilterComboBox. Pattern 0 matches Subject_DD-MM-YYYY and pattern 10 matches
            // Auto Increment. Patterns 5 and 6 join the hour and minute with no separator, and
            // pattern 9 joins year, month and day the same way. Pattern 10 ignores the message
            // entirely: with i = 7 the name is just 7.
            if (FilenameOrder == 0)
                final = strSubject + StringTable.Get(10314) + strDay + StringTable.Get(27341) + strMonth + StringTable.Get(27341) + stryear;
            else if (FilenameOrder == 1)
                final = strfrom + StringTable.Get(10314) + strSubject + StringTable.Get(10314) + stryear + StringTable.Get(27341) + strMonth + StringTable.Get(27341) + strDay;
            else if (FilenameOrder == 2)
                final = strfrom + StringTable.Get(10314) + strSubject + StringTable.Get(10314) + strDay + StringTable.Get(27341) + strMonth + StringTable.Get(27341) + stryear;
            else if (FilenameOrder == 3)
                final = strDay + StringTable.Get(27341) + strMonth + StringTable.Get(27341) + stryear + StringTable.Get(10314) + strfrom + StringTable.Get(10314) + strSubject;
            else if (FilenameOrder == 4)
                final = stryear + StringTable.Get(27341) + strMonth + StringTable.Get(27341) + strDay + StringTable.Get(7284) + strHour + StringTable.Get(10314) + strMin + StringTable.Get(10314) + strSecond + StringTable.Get(10314) + strfrom + StringTable.Get(10314) + strSubject;
            else if (FilenameOrder == 5)
                final = stryear + StringTable.Get(27341) + strMonth + StringTable.Get(27341) + strDay + StringTable.Get(27341) + strHour + strMin;
            else if (FilenameOrder == 6)
                final = strfrom + StringTable.Get(10314) + stryear + StringTable.Get(27341) + strMonth + StringTable.Get(27341) + strDay + StringTable.Get(27341) + strHour + strMin;
            else if (FilenameOrder == 7)
                final = strMonth + StringTable.Get(27341) + strDay + StringTable.Get(27341) + stryear + StringTable.Get(10314) + strSubject + StringTable.Get(10314) + strfrom;
            else if (FilenameOrder == 8)
                final = stryear + StringTable.Get(27341) + strMonth + StringTable.Get(27341) + strDay + StringTable.Get(10314) + strfrom + StringTable.Get(10314) + strSubject;
            else if (FilenameOrder == 9)
                final = stryear + strMonth + strDay + StringTable.Get(10314) + strSubject + StringTable.Get(10314) + strfrom;
            else if (FilenameOrder == 10)
                final = i.ToString();

            // No extension is added here. Any FilenameOrder outside 0 to 10 returns an empty
            // string.
            return final;
        }
    }
}
