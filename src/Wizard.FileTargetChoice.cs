/*
 * Reconfigures the wizard's target panel whenever a new entry is selected in targetListView2. It
 * first hides and unchecks the optional controls and resets shared label texts. It then copies the
 * item's text into calendarOrganizerComboBox and stores the list position in providerIndex, which
 * every later branch tests. Positions 0 and 13 get a file-path layout with a Desktop-based default
 * name in saveDialog. A fixed set of positions gets an account layout with per-position label
 * texts and optional server fields, position 15 searches the application data folder for a source
 * folder and sets isPstOpen and sourcePstPath, and the rest get a timestamped Desktop path.
 */
using System;
using System.Windows.Forms;
using App.Resources;

namespace QuadeRio {
    public partial class Wizard : Form {

        /// <summary>
        /// Handles a selection change in the target list; all of the panel's layout is derived from
        /// the selected row's position, not from the item's data.
        /// </summary>
        private void HandleSelectionChanged(object sender, EventArgs e) {
            int selectedIndex = targetListView2.SelectedIndex;
            // SelectedIndex is -1 when the selection is cleared, which also raises this event;
            // returning here leaves the current layout and providerIndex unchanged.
            if (selectedIndex == -1) return;
            // Resets the action button caption; the 25, 26 and 27 branches may replace it again
            // when listMailboxesCheckBox is checked.
            actionButton.Text = StringTable.Get(15431);
            calendarLocationLabel.Visible = false;
            serverTextBox2.Visible = false;
            calendarNameLabel.Visible = false;
            portTextBox2.Visible = false;
            calendarTimeZoneLabel.Visible = false;
            listMailboxesCheckBox.Visible = false;
            // Clears any path left over from a previous selection before a branch writes its own
            // default.
            folderNameTextBox.Text = "";
            actionButton.Enabled = true;
            calendarFormatLabel.Visible = false;
            calendarFormatComboBox.Visible = false;
            ownFoldersCheckBox2.Visible = false;
            calendarAllDayCheckBox.Visible = false;
            calendarHelpLinkLabel.Visible = false;
            autoNameCheckBox.Visible = false;
            advancedLogCheckBox.Visible = false;
            advancedCacheCheckBox.Visible = false;
            advancedKeepAliveCheckBox.Visible = false;
            advancedIgnoreCertCheckBox.Visible = false;
            advancedUseTlsCheckBox.Visible = false;
            advancedUseSslCheckBox.Visible = false;
            // The advanced options are unchecked as well as hidden, so values preset for position
            // 22 do not carry over when another entry is chosen.
            advancedLogCheckBox.Checked = false;
            advancedCacheCheckBox.Checked = false;
            advancedKeepAliveCheckBox.Checked = false;
            advancedIgnoreCertCheckBox.Checked = false;
            advancedUseTlsCheckBox.Checked = false;
            advancedUseSslCheckBox.Checked = false;

            quoteCheckBox.Visible = false;
            advancedCompareCheckBox.Visible = false;
            advancedMaxSizeTextBox.Visible = false;
            advancedCompareLabel.Visible = false;
            createFolderCheckBox.Visible = false;
            // Restores the default Exchange label texts, because the 18 and 29 branches overwrite
            // them and would otherwise keep their custom wording.
            exchangeMailboxLabel.Text = StringTable.Get(18789);
            exchangeServerLabel.Text = StringTable.Get(19694);
            exchangeMailboxLabel.Visible = false;
            exchangeServerLabel.Visible = false;

            // The list is hidden once a choice is made; its text is copied into
            // calendarOrganizerComboBox below.
            targetListView2.Hide();
            targetListView2.TabStop = true;
            BrightIdeasSoftware.OLVListItem item = targetListView2.GetItem(selectedIndex);
            calendarOrganizerComboBox.Text = item.Text;
            // providerIndex is the list position, so the numeric tests below depend on the order
            // of items in targetListView2; inserting or reordering rows changes which layout each
            // entry gets.
            providerIndex = selectedIndex;
            // Position 0 is handled in full here and returns early, so it skips the
            // calendarSyncCheckBox re-enable and the hiding of the private and time zone controls
            // that follow.
            if (providerIndex == 0) {
                calendarPathLabel.Visible = true;
                folderNameTextBox.Visible = true;
                browseButton2.Visible = true;
                calendarEndLabel.Visible = false;
                accountTextBox.Visible = false;
                calendarBodyLabel.Visible = false;
                passwordTextBox.Visible = false;
                calendarLocationLabel.Visible = false;
                calendarNameLabel.Visible = false;
                serverTextBox2.Visible = false;
                portTextBox2.Visible = false;
                calendarStatusComboBox.Enabled = false;
                calendarStatusComboBox.Visible = false;
                calendarStartLabel.Visible = false;
                // The Desktop folder is the starting directory for both the visible path and the
                // save dialog.
                folderNameTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                saveDialog.InitialDirectory = folderNameTextBox.Text;
                defaultFileName = StringTable.Get(71231);
                saveDialog.Filter = StringTable.Get(31784);
                DateTime dateTime = DateTime.Now;
                // Formats the current time with a pattern from the string table; the result is
                // used as part of the default file name.
                string str = dateTime.ToString(StringTable.Get(10252));
                // With exactly one source file, its name is worked into the default name; with
                // none or several, a fixed prefix is used instead.
                if (srcMboxFiles.Count == 1) {
                    string sourceFileName = string.Empty;
                    // Takes the text after the last backslash and drops its last four characters,
                    // e.g. C:\Mail\inbox.abc gives inbox.abc and then inbox. If there is no
                    // backslash, neither saveDialog.FileName nor the text box is changed, so the
                    // box keeps the bare Desktop path.
                    int slash = srcMboxFiles[0].ToString().LastIndexOf('\\');
                    if (slash != -1) {
                        sourceFileName = srcMboxFiles[0].ToString().Substring(slash + 1);
                        sourceFileName = sourceFileName.Substring(0, sourceFileName.Length - 4);
                        string str2 = str + StringTable.Get(10314) + sourceFileName;
                        saveDialog.FileName = str2;
                        // The full path is shown as Desktop folder, separator, generated name and
                        // an extension-like suffix from the string table.
                        folderNameTextBox.Text = folderNameTextBox.Text + StringTable.Get(10249) + str2 + StringTable.Get(53436);
                    }
                } else {
                    // The prefix is placed before the timestamp here, while the single-file case
                    // puts the timestamp first.
                    string str2 = StringTable.Get(84778) + str;
                    saveDialog.FileName = str2;
                    folderNameTextBox.Text = saveDialog.InitialDirectory + StringTable.Get(10249) + str2 + StringTable.Get(53436);
                }
                calendarPrivateCheckBox.Visible = true;
                calendarTimeZoneComboBox.Visible = true;
                calendarPrivateCheckBox.Enabled = true;
                // The time zone combo box follows calendarPrivateCheckBox, so it is usable only
                // while that box is checked; the same pairing is repeated in each branch below.
                if (calendarPrivateCheckBox.Checked) calendarTimeZoneComboBox.Enabled = true;
                else calendarTimeZoneComboBox.Enabled = false;

                autoNameCheckBox.Visible = true;
                autoNameCheckBox.Text = StringTable.Get(21684);
                // calendarSyncCheckBox is disabled for position 0 and re-enabled below for every
                // other position.
                calendarSyncCheckBox.Enabled = false;

                return;
            }
            calendarSyncCheckBox.Enabled = true;

            // These controls are shown again only by the account branches that need them.
            calendarPrivateCheckBox.Visible = false;
            calendarTimeZoneComboBox.Visible = false;
            calendarPrivateCheckBox.Enabled = false;
            calendarTimeZoneComboBox.Enabled = false;

            enableDateCheck.Visible = false;
            dateCombo.Visible = false;
            enableDateCheck.Enabled = false;
            dateCombo.Enabled = false;

            // Positions in this list get the account layout (account and password fields instead
            // of a path). The test is repeated by value, so a new account-type position has to be
            // added here and in the specific cases below.
            if (providerIndex == 18 || providerIndex == 19 || providerIndex == 20 || providerIndex == 21 || providerIndex == 25 || providerIndex == 26 || providerIndex == 27 || providerIndex == 29 || providerIndex == 30 || providerIndex == 31 || providerIndex == 32 || providerIndex == 28 || providerIndex == 34) {
                ownFoldersCheckBox2.Visible = true;
                calendarStatusComboBox.Visible = false;
                calendarStartLabel.Visible = false;
                // Positions 25 and 34 share one setup; they also hide the password row and the
                // all-day box further down.
                if (providerIndex == 25 || providerIndex == 34) {
                    advancedTab.Text = StringTable.Get(87252);
                    reportGroupBox.Text = StringTable.Get(87283);
                    calendarEndLabel.Text = StringTable.Get(22199);
                    ownFoldersCheckBox2.Visible = true;
                    calendarPrivateCheckBox.Visible = true;
                    calendarTimeZoneComboBox.Visible = true;
                    calendarPrivateCheckBox.Enabled = true;
                    if (calendarPrivateCheckBox.Checked) calendarTimeZoneComboBox.Enabled = true;
                    else calendarTimeZoneComboBox.Enabled = false;
                    // listMailboxesCheckBox is shown and enabled here; if it is already checked
                    // the action button gets a different caption.
                    listMailboxesCheckBox.Visible = true;
                    calendarTimeZoneLabel.Visible = true;
                    calendarTimeZoneLabel.Text = StringTable.Get(19104);
                    if (listMailboxesCheckBox.Checked) actionButton.Text = StringTable.Get(87235);
                    listMailboxesCheckBox.Enabled = true;
                } else if (providerIndex == 26) {
                    advancedTab.Text = StringTable.Get(87252);
                    reportGroupBox.Text = StringTable.Get(87283);
                    calendarEndLabel.Text = StringTable.Get(71476);
                    ownFoldersCheckBox2.Visible = true;
                    calendarPrivateCheckBox.Visible = true;
                    calendarTimeZoneComboBox.Visible = true;
                    calendarPrivateCheckBox.Enabled = true;
                    if (calendarPrivateCheckBox.Checked) calendarTimeZoneComboBox.Enabled = true;
                    else calendarTimeZoneComboBox.Enabled = false;
                    listMailboxesCheckBox.Visible = true;
                    calendarTimeZoneLabel.Visible = true;
                    calendarTimeZoneLabel.Text = StringTable.Get(30285);
                    if (listMailboxesCheckBox.Checked) actionButton.Text = StringTable.Get(87235);
                }
                else if (providerIndex == 27)
                {
                    calendarEndLabel.Text = StringTable.Get(81137);
                    advancedTab.Text = StringTable.Get(87252);
                    reportGroupBox.Text = StringTable.Get(87283);
                    ownFoldersCheckBox2.Visible = true;
                    calendarPrivateCheckBox.Visible = true;
                    calendarTimeZoneComboBox.Visible = true;
                    calendarPrivateCheckBox.Enabled = true;
                    if (calendarPrivateCheckBox.Checked) calendarTimeZoneComboBox.Enabled = true;
                    else calendarTimeZoneComboBox.Enabled = false;
                    listMailboxesCheckBox.Visible = true;
                    calendarTimeZoneLabel.Visible = true;
                    calendarTimeZoneLabel.Text = StringTable.Get(30285);
                    if (listMailboxesCheckBox.Checked) actionButton.Text = StringTable.Get(87235);
                }
                else if (providerIndex == 18)
                {
                    calendarEndLabel.Text = StringTable.Get(81184);
                    calendarHelpLinkLabel.Visible = true;
                    ownFoldersCheckBox2.Visible = true;
                    calendarPrivateCheckBox.Visible = true;
                    calendarTimeZoneComboBox.Visible = true;
                    calendarPrivateCheckBox.Enabled = true;
                    if (calendarPrivateCheckBox.Checked) calendarTimeZoneComboBox.Enabled = true;
                    else calendarTimeZoneComboBox.Enabled = false;

                    exchangeMailboxLabel.Visible = true;
                    exchangeServerLabel.Visible = true;
                    exchangeMailboxLabel.Text = StringTable.Get(71726);
                    exchangeServerLabel.Visible = true;
                    exchangeServerLabel.Text = StringTable.Get(81233);
                }
                else if (providerIndex == 29)
                {
                    calendarEndLabel.Text = StringTable.Get(81703);
                    calendarHelpLinkLabel.Visible = true;
                    ownFoldersCheckBox2.Visible = true;
                    calendarPrivateCheckBox.Visible = true;
                    calendarTimeZoneComboBox.Visible = true;
                    calendarPrivateCheckBox.Enabled = true;
                    if (calendarPrivateCheckBox.Checked) calendarTimeZoneComboBox.Enabled = true;
                    else calendarTimeZoneComboBox.Enabled = false;

                    exchangeMailboxLabel.Visible = true;
                    exchangeServerLabel.Visible = true;
                    exchangeMailboxLabel.Text = StringTable.Get(87332);
                    exchangeServerLabel.Visible = true;
                    exchangeServerLabel.Text = StringTable.Get(81233);
                }
                else if (providerIndex == 19) {
                    calendarEndLabel.Text = StringTable.Get(30886);
                } else if (providerIndex == 20) {
                    calendarEndLabel.Text = StringTable.Get(87462);
                    ownFoldersCheckBox2.Visible = true;
                    calendarPrivateCheckBox.Visible = true;
                    calendarTimeZoneComboBox.Visible = true;
                    calendarPrivateCheckBox.Enabled = true;
                    if (calendarPrivateCheckBox.Checked) calendarTimeZoneComboBox.Enabled = true;
                    else calendarTimeZoneComboBox.Enabled = false;
                } else if (providerIndex == 21) {
                    calendarEndLabel.Text = StringTable.Get(87511);
                    ownFoldersCheckBox2.Visible = true;
                    calendarPrivateCheckBox.Visible = true;
                    calendarTimeZoneComboBox.Visible = true;
                    calendarPrivateCheckBox.Enabled = true;
                    if (calendarPrivateCheckBox.Checked) calendarTimeZoneComboBox.Enabled = true;
                    else calendarTimeZoneComboBox.Enabled = false;
                } else if (providerIndex == 30) {
                    calendarEndLabel.Text = StringTable.Get(87560);
                    ownFoldersCheckBox2.Visible = true;
                    calendarPrivateCheckBox.Visible = true;
                    calendarTimeZoneComboBox.Visible = true;
                    calendarPrivateCheckBox.Enabled = true;
                    if (calendarPrivateCheckBox.Checked) calendarTimeZoneComboBox.Enabled = true;
                    else calendarTimeZoneComboBox.Enabled = false;
                } else if (providerIndex == 31) {
                    calendarEndLabel.Text = StringTable.Get(87609);
                    ownFoldersCheckBox2.Visible = true;
                    calendarPrivateCheckBox.Visible = true;
                    calendarTimeZoneComboBox.Visible = true;
                    calendarPrivateCheckBox.Enabled = true;
                    if (calendarPrivateCheckBox.Checked) calendarTimeZoneComboBox.Enabled = true;
                    else calendarTimeZoneComboBox.Enabled = false;
                } else if (providerIndex == 32) {
                    calendarEndLabel.Text = StringTable.Get(87648);
                    ownFoldersCheckBox2.Visible = true;
                    calendarPrivateCheckBox.Visible = true;
                    calendarTimeZoneComboBox.Visible = true;
                    calendarPrivateCheckBox.Enabled = true;
                    if (calendarPrivateCheckBox.Checked) calendarTimeZoneComboBox.Enabled = true;
                    else calendarTimeZoneComboBox.Enabled = false;
                } else if (providerIndex == 28) {
                    calendarEndLabel.Text = StringTable.Get(81137);
                    ownFoldersCheckBox2.Visible = true;
                    calendarPrivateCheckBox.Visible = true;
                    calendarTimeZoneComboBox.Visible = true;
                    calendarPrivateCheckBox.Enabled = true;
                    if (calendarPrivateCheckBox.Checked) calendarTimeZoneComboBox.Enabled = true;
                    else calendarTimeZoneComboBox.Enabled = false;
                }
                // All account positions share the same defaultFileName and hide the status combo
                // box.
                defaultFileName = StringTable.Get(70890);
                calendarStatusComboBox.Enabled = false;
                calendarStatusComboBox.Visible = false;
                calendarStartLabel.Visible = false;

                // The all-day box is shown for the account positions except 19, 25, 26, 27 and 34;
                // for example, position 20 shows it and position 26 hides it.
                if (providerIndex != 19 && providerIndex != 25 && providerIndex != 26 && providerIndex != 27 && providerIndex != 34) calendarAllDayCheckBox.Visible = true;
                else calendarAllDayCheckBox.Visible = false;
                // Swaps the path row for the account row.
                calendarPathLabel.Visible = false;
                folderNameTextBox.Visible = false;
                browseButton2.Visible = false;
                calendarEndLabel.Visible = true;
                accountTextBox.Visible = true;
                calendarBodyLabel.Visible = true;
                passwordTextBox.Visible = true;
                // Positions 25 and 34 hide calendarBodyLabel and passwordTextBox, so those two
                // show the account field without a password field.
                if (providerIndex == 25 || providerIndex == 34) {
                    calendarBodyLabel.Visible = false;
                    passwordTextBox.Visible = false;
                } else {
                    calendarBodyLabel.Visible = true;
                    passwordTextBox.Visible = true;
                }
                DateTime dateTime = DateTime.Now;
                string str = dateTime.ToString(StringTable.Get(10252));
                // folderNameTextBox is hidden in this branch but still receives the formatted
                // timestamp as its text.
                folderNameTextBox.Text = str;
                // Positions 26 and 27 add one server field without a port, position 28 adds server
                // and port, and all other account positions hide both.
                if (providerIndex == 26 || providerIndex == 27) {
                    calendarLocationLabel.Visible = true;
                    calendarLocationLabel.Text = StringTable.Get(71660);
                    serverTextBox2.Visible = true;
                    calendarNameLabel.Visible = false;
                    portTextBox2.Visible = false;
                    listMailboxesCheckBox.Enabled = true;
                }
                else if (providerIndex == 28) {
                    calendarLocationLabel.Visible = true;
                    calendarLocationLabel.Text = StringTable.Get(82068);
                    calendarNameLabel.Visible = true;
                    serverTextBox2.Visible = true;
                    portTextBox2.Visible = true;
                }
                else {
                    calendarLocationLabel.Visible = false;
                    calendarNameLabel.Visible = false;
                    serverTextBox2.Visible = false;
                    portTextBox2.Visible = false;
                }
            }
            else if (providerIndex == 13) {
                calendarPathLabel.Visible = true;
                folderNameTextBox.Visible = true;
                browseButton2.Visible = true;
                calendarEndLabel.Visible = false;
                accountTextBox.Visible = false;
                calendarBodyLabel.Visible = false;
                passwordTextBox.Visible = false;
                calendarLocationLabel.Visible = false;
                calendarNameLabel.Visible = false;
                serverTextBox2.Visible = false;
                portTextBox2.Visible = false;
                calendarStatusComboBox.Enabled = false;
                calendarStatusComboBox.Visible = false;
                calendarStartLabel.Visible = false;
                folderNameTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                saveDialog.InitialDirectory = folderNameTextBox.Text;
                defaultFileName = StringTable.Get(71231);
                DateTime dateTime = DateTime.Now;
                string str1 = dateTime.ToString(StringTable.Get(63207));
                // Here the name is always the fixed prefix followed by the timestamp.
                string str2 = StringTable.Get(84778) + str1;
                saveDialog.FileName = str2;
                saveDialog.Filter = StringTable.Get(79990);
                folderNameTextBox.Text = folderNameTextBox.Text + StringTable.Get(10249) + str2 + StringTable.Get(53802);
            }
            else {
                // The remaining positions start from a path layout with the status combo box
                // enabled; sub-branches narrow this further.
                calendarStatusComboBox.Enabled = true;

                calendarPathLabel.Visible = true;
                folderNameTextBox.Visible = true;
                browseButton2.Visible = true;
                calendarEndLabel.Visible = false;
                accountTextBox.Visible = false;
                calendarBodyLabel.Visible = false;
                passwordTextBox.Visible = false;
                calendarLocationLabel.Visible = false;
                calendarNameLabel.Visible = false;
                serverTextBox2.Visible = false;
                portTextBox2.Visible = false;
                // Position 15 looks for an existing source under the user's application data
                // folder instead of proposing a new output path, and returns without the Desktop
                // default below.
                if (providerIndex == 15) {
                    // isPstOpen is cleared first so that it remains false when no folder is found
                    // or either message box is shown.
                    isPstOpen = false;
                    calendarStatusComboBox.Enabled = false;
                    string str = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    str += StringTable.Get(76490);
                    // If the base folder is missing, the user is warned and nothing else is set;
                    // defaultFileName and the path text box keep their earlier values.
                    if (!System.IO.Directory.Exists(str)) {
                        string str2 = StringTable.Get(82099);
                        DialogResult dialogResult = MessageBox.Show(str2, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else {
                        string str3 = string.Empty;
                        try {
                            // Reads a settings file under application data: the first line is
                            // discarded, the second line has a string-table token removed and is
                            // kept as a folder name.
                            using (System.IO.StreamReader streamReader = new System.IO.StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringTable.Get(82239))) {
                                string str4 = streamReader.ReadLine();
                                str3 = streamReader.ReadLine();
                                str3 = str3.Replace(StringTable.Get(82290), "");
                            }
                        }
                        catch { }

                        defaultFileName = StringTable.Get(70890);
                        System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(str);
                        string str5 = string.Empty;
                        // Uses the named folder when it exists and the name is non-empty;
                        // otherwise the scan below picks a folder by its name suffix.
                        if (System.IO.Directory.Exists(str + StringTable.Get(10249) + str3) && !string.IsNullOrEmpty(str3)) {
                            str5 = str + StringTable.Get(10249) + str3;
                        }
                        else {
                            // Takes the first subfolder returned by EnumerateDirectories whose
                            // name ends with the string-table suffix; the enumeration order is not
                            // sorted, so with several matches the pick is not defined by name.
                            foreach (System.IO.DirectoryInfo directoryInfo2 in directoryInfo.EnumerateDirectories()) {
                                if (directoryInfo2.Name.EndsWith(StringTable.Get(82325))) {
                                    str5 = directoryInfo2.FullName;
                                    break;
                                }
                            }
                        }
                        // An empty result means no folder was found by either route, and the user
                        // is told so.
                        if (str5.Length > 0) {
                            isPstOpen = true;
                            // A fixed part is appended to the folder path to form sourcePstPath,
                            // which is also shown in the path box.
                            str5 += StringTable.Get(82342);
                            sourcePstPath = str5;
                            folderNameTextBox.Text = sourcePstPath;
                        }
                        else {
                            string str6 = StringTable.Get(82381);
                            DialogResult dialogResult2 = MessageBox.Show(str6, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    return;
                }
                else if (providerIndex == 4 || providerIndex == 12 || providerIndex == 14 || providerIndex == 16 || providerIndex == 17 || providerIndex == 22 || providerIndex == 23 || providerIndex == 24) {
                    calendarStatusComboBox.Enabled = false;
                    calendarStatusComboBox.Visible = false;
                    calendarStartLabel.Visible = false;
                    if (providerIndex == 22) {
                        advancedLogCheckBox.Visible = true;
                        advancedCacheCheckBox.Visible = true;
                        advancedKeepAliveCheckBox.Visible = true;
                        advancedIgnoreCertCheckBox.Visible = true;
                        advancedUseTlsCheckBox.Visible = true;
                        advancedUseSslCheckBox.Visible = true;
                        // Position 22 starts with every advanced option checked except
                        // advancedIgnoreCertCheckBox.
                        advancedLogCheckBox.Checked = true;
                        advancedCacheCheckBox.Checked = true;
                        advancedKeepAliveCheckBox.Checked = true;
                        advancedIgnoreCertCheckBox.Checked = false;
                        advancedUseTlsCheckBox.Checked = true;
                        advancedUseSslCheckBox.Checked = true;
                    }
                    else if (providerIndex == 23) {
                        // Position 23 reveals the quote, compare, maximum size and create-folder
                        // controls; they keep their previous checked states and text, since only
                        // visibility was reset at the top.
                        quoteCheckBox.Visible = true;
                        advancedCompareCheckBox.Visible = true;
                        advancedMaxSizeTextBox.Visible = true;
                        advancedCompareLabel.Visible = true;
                        createFolderCheckBox.Visible = true;
                    }
                }
                else {
                    // Every other position, such as 1 or 33, shows and enables the status combo
                    // box.
                    calendarStatusComboBox.Enabled = true;
                    calendarStatusComboBox.Visible = true;
                    calendarStartLabel.Visible = true;
                }
                // The default output path for this branch is the Desktop folder, a string-table
                // separator and the formatted timestamp, with no file extension added.
                DateTime dateTime = DateTime.Now;
                string str7 = dateTime.ToString(StringTable.Get(10252));
                string str8 = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                str8 = str8 + StringTable.Get(87210) + str7;
                folderNameTextBox.Text = str8;
                defaultFileName = StringTable.Get(70890);
            }
        }
    }
}
