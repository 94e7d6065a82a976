/*
 * Handles the wizard's start button, which either launches a mail job or, while one is running,
 * pauses it to ask the user a yes/no question. For a launch, it checks that each enabled option
 * has its text filled in, collects the folders checked in FolderTree into srcMboxFiles, and writes
 * a start header to the log. It then chooses a route by providerIndex: some providers run on
 * targetBackgroundWorker, and the others get a worker thread in calendarThread after their output
 * folder is prepared. Changing startButton's text to the running label sends the next click to the
 * pause-and-confirm branch at the top.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Media;
using System.Data.SQLite;
using System.Threading;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Web;
using System.Security.Cryptography;
using App.Resources;

namespace QuadeRio
{
    public partial class Wizard : Form
    {
        private void OnFinishClicked(object sender, EventArgs e)
        {
            try
            {
                // startButton holds this string only after a job has been launched further down,
                // so a click while a job runs lands here instead of starting a second job.
                if (startButton.Text == StringTable.Get(11628))
                {
                    // The worker thread, if one exists, is held still while the modal question is
                    // open. The answer goes into UserConfirmed, and the thread is resumed whatever
                    // the user picked.
                    calendarThread?.Suspend();
                    if (MessageBox.Show(StringTable.Get(67360), messageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        UserConfirmed = true;
                    else
                        UserConfirmed = false;

                    calendarThread?.Resume();
                    return;
                }

                // Each advanced option whose checkbox is ticked needs its paired text box filled.
                // The first empty one shows its own warning and ends the click, so the user sees
                // at most one warning per attempt and nothing has been changed yet.
                if (useFiltersCheckBox.Checked)
                {
                    if (advancedRecurseCheckBox.Checked && string.IsNullOrEmpty(advancedFilterTextBox.Text))
                    {
                        MessageBox.Show(StringTable.Get(78646), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    if (advancedCompressCheckBox.Checked && string.IsNullOrEmpty(advancedTempTextBox.Text))
                    {
                        MessageBox.Show(StringTable.Get(78723), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    if (advancedHiddenCheckBox.Checked && string.IsNullOrEmpty(advancedNoteTextBox.Text))
                    {
                        MessageBox.Show(StringTable.Get(78794), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    if (advancedDedupCheckBox.Checked && string.IsNullOrEmpty(advancedSuffixTextBox.Text))
                    {
                        MessageBox.Show(StringTable.Get(78861), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    if (advancedMarkCheckBox.Checked && string.IsNullOrEmpty(advancedPrefixTextBox.Text))
                    {
                        MessageBox.Show(StringTable.Get(78954), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // The separator check stands apart from useFiltersCheckBox, so a ticked separator
                // option is checked even when filters are off.
                if (separatorCheckBox.Checked)
                {
                    if (string.IsNullOrEmpty(advancedSeparatorTextBox.Text))
                    {
                        MessageBox.Show(StringTable.Get(79037), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // The local lists shadow the fields of the same name. GetNodes walks from the
                // tree's root nodes, returns the selected paths and can also fill the tag list
                // through the ref argument.
                var ListSelectedTags = new List<string>();
                var ListSelectedPath = GetNodes(FolderTree.Nodes, ref ListSelectedTags);

                // An empty selection stops the launch before any state changes. Provider 24 gets
                // its own wording for this warning.
                if (ListSelectedPath.Count == 0)
                {
                    string msg = StringTable.Get(79158);
                    if (providerIndex == 24)
                        msg = StringTable.Get(79300);

                    MessageBox.Show(msg, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // srcMboxFiles is cleared before it is refilled, so a second launch from the same
                // form does not keep paths from the last one.
                srcMboxFiles.Clear();
                // The freshly built lists are copied into the fields through this, because the
                // local names hide the fields.
                this.ListSelectedTags = ListSelectedTags;
                this.ListSelectedPath = ListSelectedPath;

                // Each selected path goes into srcMboxFiles as a string, in tree order.
                for (int i = 0; i < ListSelectedPath.Count; i++)
                    srcMboxFiles.Add(ListSelectedPath[i].ToString());

                exportFileName = strSourceDirectory;
                // The progress bar gets one step per source entry. For example, three checked
                // folders give a Maximum of 3.
                gmailProgressBar.Maximum = srcMboxFiles.Count;

                if (srcMboxFiles.Count == 0)
                {
                    MessageBox.Show(StringTable.Get(79462), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Provider 24 asks for one more confirmation. Answering No returns before any
                // logging or UI change.
                if (providerIndex == 24)
                    if (MessageBox.Show(StringTable.Get(79493), messageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;

                // Provider 34 skips the progress reset, while every other provider calls
                // UpdateAccountProgress with -1 first.
                if (providerIndex != 34)
                    UpdateAccountProgress(-1);

                // All logging sits in its own try with an empty catch, so a failure to write the
                // log never stops the job from starting.
                try
                {
                    // When the log file already exists in the install folder, two empty lines are
                    // added before the new header, so this run's entry follows the earlier ones
                    // with a gap.
                    if (File.Exists($"{installFolderPath}{StringTable.Get(35090)}"))
                    {
                        AppendLogLineToFolder("");
                        AppendLogLineToFolder("");
                    }

                    // The formatted start time is kept in jobStartTime. The provider 15 branch
                    // below reuses it to name its log file and folder, so both share the timestamp
                    // written in this header.
                    var strStart = DateTime.Now.ToString(StringTable.Get(10252));
                    jobStartTime = strStart;

                    string strStartMsg = StringTable.Get(50812) + strStart;
                    AppendLogLineToFolder(StringTable.Get(50853));
                    AppendLogLineToFolder(strStartMsg);
                    AppendLogLineToFolder(StringTable.Get(50853));

                    // Exactly one line naming the source is logged for each providerIndex from 0
                    // to 34. Any other value logs no such line.
                    if (providerIndex == 0) AppendLogLineToFolder(StringTable.Get(51011));
                    else if (providerIndex == 1) AppendLogLineToFolder(StringTable.Get(51046));
                    else if (providerIndex == 2) AppendLogLineToFolder(StringTable.Get(51081));
                    else if (providerIndex == 3) AppendLogLineToFolder(StringTable.Get(51116));
                    else if (providerIndex == 4) AppendLogLineToFolder(StringTable.Get(51153));
                    else if (providerIndex == 5) AppendLogLineToFolder(StringTable.Get(51190));
                    else if (providerIndex == 6) AppendLogLineToFolder(StringTable.Get(51225));
                    else if (providerIndex == 7) AppendLogLineToFolder(StringTable.Get(51262));
                    else if (providerIndex == 8) AppendLogLineToFolder(StringTable.Get(51297));
                    else if (providerIndex == 9) AppendLogLineToFolder(StringTable.Get(51332));
                    else if (providerIndex == 10) AppendLogLineToFolder(StringTable.Get(51367));
                    else if (providerIndex == 11) AppendLogLineToFolder(StringTable.Get(51402));
                    else if (providerIndex == 12) AppendLogLineToFolder(StringTable.Get(51465));
                    else if (providerIndex == 13) AppendLogLineToFolder(StringTable.Get(51500));
                    else if (providerIndex == 14) AppendLogLineToFolder(StringTable.Get(51551));
                    else if (providerIndex == 15) AppendLogLineToFolder(StringTable.Get(51592));
                    else if (providerIndex == 16) AppendLogLineToFolder(StringTable.Get(51643));
                    else if (providerIndex == 17) AppendLogLineToFolder(StringTable.Get(51678));
                    else if (providerIndex == 18) AppendLogLineToFolder(StringTable.Get(51713));
                    else if (providerIndex == 19) AppendLogLineToFolder(StringTable.Get(51752));
                    else if (providerIndex == 20) AppendLogLineToFolder(StringTable.Get(51803));
                    else if (providerIndex == 21) AppendLogLineToFolder(StringTable.Get(51842));
                    else if (providerIndex == 22) AppendLogLineToFolder(StringTable.Get(51891));
                    else if (providerIndex == 23) AppendLogLineToFolder(StringTable.Get(51962));
                    else if (providerIndex == 24) AppendLogLineToFolder(StringTable.Get(52041));
                    else if (providerIndex == 25) AppendLogLineToFolder(StringTable.Get(52118));
                    else if (providerIndex == 26) AppendLogLineToFolder(StringTable.Get(52167));
                    else if (providerIndex == 27) AppendLogLineToFolder(StringTable.Get(52226));
                    else if (providerIndex == 28) AppendLogLineToFolder(StringTable.Get(52299));
                    else if (providerIndex == 29) AppendLogLineToFolder(StringTable.Get(52350));
                    else if (providerIndex == 30) AppendLogLineToFolder(StringTable.Get(52411));
                    else if (providerIndex == 31) AppendLogLineToFolder(StringTable.Get(52458));
                    else if (providerIndex == 32) AppendLogLineToFolder(StringTable.Get(52517));
                    else if (providerIndex == 33) AppendLogLineToFolder(StringTable.Get(52560));
                    else if (providerIndex == 34) AppendLogLineToFolder(StringTable.Get(52603));
                }
                catch { }

                // For ServerType 0 or 1 with the Exchange subfolder option on, the jobs page is
                // taken out and put back at index 2, and its list is emptied for the new run. The
                // page is brought to the front only when advancedTabCheck is clear.
                if ((ServerType == 0 || ServerType == 1) && exchangeSubfolderCheckBox.Checked)
                {
                    mainTabControl.TabPages.Remove(jobsTabPage);
                    mainTabControl.TabPages.Insert(2, jobsTabPage);
                    jobListView.ClearObjects();
                    jobListView.Objects = null;

                    if (!advancedTabCheck.Checked)
                        mainTabControl.SelectedIndex = 2;
                }

                // These providers run on targetBackgroundWorker rather than on a dedicated thread,
                // and they skip the folder checks in the else branch.
                if (providerIndex == 18 || providerIndex == 19 || providerIndex == 20 || providerIndex == 21 || providerIndex == 25 || providerIndex == 26 || providerIndex == 27 || providerIndex == 29 || providerIndex == 30 || providerIndex == 31 || providerIndex == 32 || providerIndex == 28 || providerIndex == 34)
                {
                    // Provider 21 formats its start stamp with a different pattern than the
                    // others. The stamp replaces the text in folderPathBox.
                    string strBegin = string.Empty;
                    if (providerIndex == 21)
                        strBegin = DateTime.Now.ToString(StringTable.Get(79697));
                    else
                        strBegin = DateTime.Now.ToString(StringTable.Get(10252));

                    folderPathBox.Text = strBegin;
                    // Provider 34 keeps the idle button text and leaves the second login fields
                    // enabled, so a later click on it does not reach the pause-and-confirm branch.
                    if (providerIndex != 34)
                    {
                        startButton.Text = StringTable.Get(11628);
                        emailTextBox2.Enabled = false;
                        passwordTextBox2.Enabled = false;
                    }

                    // The source and connection controls are locked so the settings cannot change
                    // while the worker uses them.
                    sourceHostTextBox.Enabled = false;
                    sourcePortTextBox.Enabled = false;
                    gmailFolderComboBox.Enabled = false;
                    useFiltersCheckBox.Enabled = false;
                    advancedOverwriteCheckBox.Enabled = false;
                    advancedSkipErrorsCheckBox.Enabled = false;
                    advancedVerboseCheckBox.Enabled = false;
                    exchangeIncludeCheckBox.Enabled = false;
                    authGroupBox.Enabled = false;
                    connectionGroupBox.Enabled = false;
                    loginButton.Enabled = false;
                    stopLoginButton.Enabled = false;

                    // The busy state is shown before the worker starts. RunWorkerAsync throws
                    // InvalidOperationException if the worker is still busy, and the outer catch
                    // then shows that exception.
                    ShowAccountBusy(true, StringTable.Get(79708));
                    targetBackgroundWorker.RunWorkerAsync();
                }
                else
                {
                    // A destination path is required. The one exception is provider 24 with folder
                    // creation off, which may start with an empty path. Otherwise the user gets a
                    // warning and ResetUi runs.
                    if (!string.IsNullOrEmpty(folderPathBox.Text.Trim()) || (string.IsNullOrEmpty(folderPathBox.Text.Trim()) && !createFolderCheckBox.Checked && providerIndex == 24))
                    {
                        // defaultFileName picks between two groups of providers. If it matches
                        // neither string, nothing starts and no message is shown.
                        if (defaultFileName == StringTable.Get(70890))
                        {
                            // The destination folder is created when it is missing, except for
                            // provider 15, which builds its own folder below. It is also skipped
                            // when the Exchange subfolder mode is active with ServerType 0 or 1.
                            // For provider 24, the folder is created only if createFolderCheckBox
                            // is ticked.
                            if (!Directory.Exists(folderPathBox.Text) && providerIndex != 15)
                                if ((ServerType != 0 && ServerType != 1) || !exchangeSubfolderCheckBox.Checked)
                                {
                                    if (providerIndex == 24)
                                    {
                                        if (createFolderCheckBox.Checked)
                                            Directory.CreateDirectory(folderPathBox.Text);
                                    }
                                    else
                                        Directory.CreateDirectory(folderPathBox.Text);
                                }

                            // calendarThread is reset first, so that a provider with no case below
                            // leaves it null. In that case nothing starts and the controls stay
                            // enabled. Providers 0 and 13 are handled only in the other
                            // defaultFileName branch.
                            calendarThread = null;
                            if (providerIndex == 2 || providerIndex == 3)
                                calendarThread = new Thread(RunJob2);
                            else if (providerIndex == 1)
                                calendarThread = new Thread(RunJob1);
                            else if (providerIndex == 4)
                                calendarThread = new Thread(RunJob4);
                            else if (providerIndex == 5)
                                calendarThread = new Thread(RunJob5);
                            else if (providerIndex == 6 || providerIndex == 7)
                                calendarThread = new Thread(RunJob6);
                            else if (providerIndex == 8)
                                calendarThread = new Thread(RunJob8);
                            else if (providerIndex == 9)
                                calendarThread = new Thread(RunJob9);
                            else if (providerIndex == 10)
                                calendarThread = new Thread(RunJob10);
                            else if (providerIndex == 11)
                                calendarThread = new Thread(RunJob2);
                            else if (providerIndex == 12)
                                calendarThread = new Thread(RunJob12);
                            else if (providerIndex == 14)
                            {
                                // Provider 14 keeps the chosen folder in both mboxFolderPath and
                                // targetPstPath. Outside Exchange subfolder mode, targetPstPath
                                // gets a separator, this timestamp and a suffix added, and
                                // folderPathBox gets its own suffix. The possibly extended
                                // folderPathBox path is then created.
                                string strConvertBegin = DateTime.Now.ToString(StringTable.Get(79769));
                                mboxFolderPath = folderPathBox.Text;
                                targetPstPath = folderPathBox.Text;

                                if ((ServerType != 0 && ServerType != 1) || !exchangeSubfolderCheckBox.Checked)
                                {
                                    targetPstPath += $"{StringTable.Get(10249)}{strConvertBegin}{StringTable.Get(35221)}";
                                    folderPathBox.Text += StringTable.Get(61084);
                                }

                                Directory.CreateDirectory(folderPathBox.Text);
                                calendarThread = new Thread(RunJob14);
                            }
                            else if (providerIndex == 15)
                            {
                                // Provider 15 writes next to sourcePstPath, not into the chosen
                                // folder. It creates an empty file named with the job start time
                                // and then a folder whose name adds one more suffix to that name.
                                // folderPathBox then shows that folder.
                                gmailFilterComboBox.Enabled = false;
                                folderLabel.Enabled = false;

                                string strStart = jobStartTime;
                                logFilePath = $"{sourcePstPath}{StringTable.Get(10249)}{StringTable.Get(79790)}{strStart}";

                                // File.Create returns an open stream, and it is closed at once so
                                // the file is left empty and unlocked.
                                System.IO.FileStream ioStrFile = System.IO.File.Create(logFilePath);
                                ioStrFile.Close();

                                logFilePath = $"{sourcePstPath}{StringTable.Get(10249)}{StringTable.Get(79790)}{strStart}{StringTable.Get(54660)}";
                                Directory.CreateDirectory(logFilePath);

                                folderPathBox.Text = logFilePath;
                                calendarThread = new Thread(RunJob15);
                            }
                            else if (providerIndex == 16)
                            {
                                // Provider 16 follows the same pattern as provider 14, but the
                                // timestamped path goes into exportRootPath and the suffixes
                                // differ.
                                string strConvertBegin = DateTime.Now.ToString(StringTable.Get(79769));
                                mboxFolderPath = folderPathBox.Text;
                                exportRootPath = folderPathBox.Text;

                                if ((ServerType != 0 && ServerType != 1) || !exchangeSubfolderCheckBox.Checked)
                                {
                                    exportRootPath += $"{StringTable.Get(10249)}{strConvertBegin}{StringTable.Get(34219)}";
                                    folderPathBox.Text += StringTable.Get(79809);
                                }

                                Directory.CreateDirectory(folderPathBox.Text);

                                calendarThread = new Thread(RunJob16);
                            }
                            else if (providerIndex == 17)
                                calendarThread = new Thread(RunJob17);
                            else if (providerIndex == 22)
                                calendarThread = new Thread(RunJob22);
                            else if (providerIndex == 23)
                                calendarThread = new Thread(RunJob23);
                            else if (providerIndex == 24)
                                calendarThread = new Thread(RunJob24);
                            else if (providerIndex == 33)
                                calendarThread = new Thread(RunJob33);

                            // The controls are locked only when a thread was actually created.
                            // Setting the running label is what routes the next click to the
                            // pause-and-confirm branch.
                            if (calendarThread != null)
                            {
                                startButton.Text = StringTable.Get(11628);
                                browseButton.Enabled = false;
                                gmailFilterComboBox.Enabled = false;
                                folderLabel.Enabled = false;
                                gmailFolderComboBox.Enabled = false;
                                useFiltersCheckBox.Enabled = false;
                                advancedOverwriteCheckBox.Enabled = false;
                                advancedSkipErrorsCheckBox.Enabled = false;
                                advancedVerboseCheckBox.Enabled = false;
                                advancedDeleteCheckBox.Enabled = false;
                                advancedCompressCheckBox.Enabled = false;
                                advancedRecurseCheckBox.Enabled = false;
                                advancedMarkCheckBox.Enabled = false;
                                advancedHeaderCheckBox.Enabled = false;
                                advancedHiddenCheckBox.Enabled = false;
                                fromDatePicker.Enabled = false;
                                toDatePicker.Enabled = false;
                                advancedTempTextBox.Enabled = false;
                                advancedFilterTextBox.Enabled = false;
                                advancedPrefixTextBox.Enabled = false;
                                advancedNoteTextBox.Enabled = false;
                                gmailFolderComboBox.Enabled = false;
                                exchangeIncludeCheckBox.Enabled = false;
                                authGroupBox.Enabled = false;
                                connectionGroupBox.Enabled = false;
                                loginButton.Enabled = false;
                                stopLoginButton.Enabled = false;
                            }

                            // The thread is started only after the controls are locked, so the
                            // user cannot change settings once the job is running. A null thread
                            // starts nothing.
                            calendarThread?.Start();
                        }
                        else if (defaultFileName == StringTable.Get(71231))
                        {
                            // In this group, only provider 0 (ExportToPst) and provider 13 get a
                            // thread. Any other provider leaves calendarThread null.
                            calendarThread = null;
                            if (providerIndex == 0)
                                calendarThread = new Thread(ExportToPst);
                            else if (providerIndex == 13)
                                calendarThread = new Thread(RunJob13);

                            // This locking set is the same as in the first group except for
                            // browseButton, which stays enabled here.
                            if (calendarThread != null)
                            {
                                startButton.Text = StringTable.Get(11628);
                                gmailFilterComboBox.Enabled = false;
                                folderLabel.Enabled = false;
                                gmailFolderComboBox.Enabled = false;
                                useFiltersCheckBox.Enabled = false;
                                advancedOverwriteCheckBox.Enabled = false;
                                advancedSkipErrorsCheckBox.Enabled = false;
                                advancedVerboseCheckBox.Enabled = false;
                                advancedDeleteCheckBox.Enabled = false;
                                advancedCompressCheckBox.Enabled = false;
                                advancedRecurseCheckBox.Enabled = false;
                                advancedMarkCheckBox.Enabled = false;
                                advancedHeaderCheckBox.Enabled = false;
                                advancedHiddenCheckBox.Enabled = false;
                                fromDatePicker.Enabled = false;
                                toDatePicker.Enabled = false;
                                advancedTempTextBox.Enabled = false;
                                advancedFilterTextBox.Enabled = false;
                                advancedPrefixTextBox.Enabled = false;
                                advancedNoteTextBox.Enabled = false;
                                gmailFolderComboBox.Enabled = false;
                                exchangeIncludeCheckBox.Enabled = false;
                                authGroupBox.Enabled = false;
                                connectionGroupBox.Enabled = false;
                                loginButton.Enabled = false;
                                stopLoginButton.Enabled = false;
                            }

                            calendarThread?.Start();
                        }
                    }
                    else
                    {
                        // The path warning is followed by ResetUi. By this point the log header
                        // and the tab changes above have already been applied.
                        MessageBox.Show(StringTable.Get(79818), messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        ResetUi();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown in the handler, including file, folder and worker failures,
                // is shown to the user in full through ex.ToString().
                DialogResult result = MessageBox.Show(ex.ToString());
            }
        }
    }
}
