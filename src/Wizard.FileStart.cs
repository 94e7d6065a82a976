/*
 * Starts a file job from a wizard form and shows its status while it runs. When clicked, the start
 * handler does one of two things, chosen by the action button's caption: it asks the user a yes/no
 * question while the worker thread is paused, or it launches the file-job background worker.
 * ScanFolders has the shape of a DoWork handler. It resolves each checked tree entry to a path
 * that exists on disk and refills the source-folder, mbox-file and folder-name lists from the
 * results. The status setters re-enter themselves on the UI thread through Invoke when called from
 * another thread, then update the labels, the progress bar and the action button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using App.Resources;

namespace QuadeRio
{
    public partial class Wizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selecting index 0 before reading the first selected item means the list must hold at
        /// least one item when this runs.
        /// </summary>
        private void FocusResultsList(object sender, EventArgs e)
        {
            targetListView2.Visible = true;
            targetListView2.SelectedIndex = 0;
            targetListView2.Focus();
            targetListView2.FocusedItem = targetListView2.SelectedItems[0];
        }

        /// <summary>
        /// The button caption picks the mode: a caption equal to one table entry asks a question
        /// and stores the answer in UserConfirmed, and any other caption starts the file job. Any
        /// exception that escapes is shown as raw text in a message box.
        /// </summary>
        private void OnStartClicked(object sender, EventArgs e)
        {
            try
            {
                if (actionButton.Text == StringTable.Get(11628))
                {

                    // The worker thread is paused while the modal question is open and resumed
                    // afterwards, so it does not keep working while the answer is pending. Both
                    // calls are skipped when no thread exists.
                    if (workerThread != null) workerThread.Suspend();
                    string sMessage = StringTable.Get(67360);
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    if (MessageBox.Show(sMessage, this.messageCaption, buttons, MessageBoxIcon.Question) == DialogResult.Yes)
                        UserConfirmed = true;
                    else
                        UserConfirmed = false;
                    if (workerThread != null) workerThread.Resume();

                }
                else
                {

                    // The contact worker is checked only when the folder filter begins with the
                    // given table string (case-insensitive, match at index 0). If that worker is
                    // busy, an error is shown and the job is not started. Exceptions from this
                    // check are swallowed, and the job then starts.
                    if (currentFolderFilter.IndexOf(StringTable.Get(67185), 0, System.StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        try
                        {
                            if (contactBackgroundWorker != null && contactBackgroundWorker.IsBusy)
                            {
                                string sMessageP = StringTable.Get(87693);
                                MessageBoxButtons buttonsP = MessageBoxButtons.OK;
                                DialogResult resultP = MessageBox.Show(sMessageP, this.messageCaption, buttonsP, MessageBoxIcon.Error);

                                return;
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Calling RunWorkerAsync on a worker that is still running throws
                    // InvalidOperationException, which the outer catch shows in a message box.
                    fileJobBackgroundWorker.RunWorkerAsync();


                }
            }
            catch (Exception ex)
            {
                DialogResult result1 = MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has run this same method with the
        /// same argument. On the UI thread, the method only toggles the range label.
        /// </summary>
        private void SetMessageVisible(bool bShow)
        {
            try
            {
                if (savingTabPage2.InvokeRequired)
                {
                    SetFlagCallback d = new SetFlagCallback(SetMessageVisible);
                    object[] paramsArray = new object[] { bShow };
                    object retVal = this.Invoke(d, paramsArray);
                }
                else
                {
                    if (bShow)
                        calendarRangeLabel.Visible = true;
                    else
                        calendarRangeLabel.Visible = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// True disables the action button and shows the busy label, and false reverses both, so
        /// the job cannot be started again while the node collection in ScanFolders is running.
        /// </summary>
        private void SetBusyState(bool bShow)
        {
            try
            {
                if (savingTabPage2.InvokeRequired)
                {
                    SetBusyCallback d = new SetBusyCallback(SetBusyState);
                    object[] paramsArray = new object[] { bShow };
                    object retVal = this.Invoke(d, paramsArray);
                }
                else
                {
                    if (bShow)
                    {
                        actionButton.Enabled = false;
                        busyLabel.Visible = true;
                    }
                    else
                    {
                        actionButton.Enabled = true;
                        busyLabel.Visible = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The method works in two passes. The first shows the bar and the label and moves the bar
        /// only for positive values, so 0, -1 and -2 leave the bar where it was. The second pass
        /// picks the label text from the same value.
        /// </summary>
        private void UpdateProgress(int value)
        {
            try
            {
                if (savingTabPage2.InvokeRequired)
                {
                    SetProgressCallback d = new SetProgressCallback(UpdateProgress);
                    object[] paramsArray = new object[] { value };
                    object retVal = this.Invoke(d, paramsArray);
                }
                else
                {
                    calendarSyncProgressBar.Visible = true;
                    calendarAttendeeLabel.Visible = true;
                    // A value above the bar's Maximum makes the Value setter throw
                    // ArgumentOutOfRangeException, which the empty catch below swallows.
                    if (value > 0)
                        calendarSyncProgressBar.Value = value;
                }
            }
            catch
            {
            }

            // The values -1 and 0 each show a fixed string. The value 1 shows the current folder,
            // a separator and a suffix. Any other value except -2 also puts the number in the
            // text. The value -2 leaves the text unchanged.
            try
            {
                if (calendarAttendeeLabel.InvokeRequired)
                {
                    SetProgressCallback d = new SetProgressCallback(UpdateProgress);
                    object[] paramsArray = new object[] { value };
                    object retVal = this.Invoke(d, paramsArray);
                }
                else if (value == -1)
                {
                    calendarAttendeeLabel.Visible = true;
                    calendarAttendeeLabel.Text = StringTable.Get(87877);
                }
                else if (value == 0)
                {
                    calendarAttendeeLabel.Visible = true;
                    calendarAttendeeLabel.Text = StringTable.Get(11956);
                }
                else if (value == 1)
                {
                    calendarAttendeeLabel.Visible = true;
                    string sTemp = string.Empty;
                    // providerIndex 23 selects a different suffix from the table than every other
                    // index, both here and in the general case below.
                    if (providerIndex == 23)
                        sTemp = sTemp + currentFolder
                                      + StringTable.Get(11565)
                                      + StringTable.Get(87936);
                    else
                        sTemp = sTemp + currentFolder
                                      + StringTable.Get(11565)
                                      + StringTable.Get(87981);
                    calendarAttendeeLabel.Text = sTemp;
                }
                else if (value != -2)
                {
                    // Example: with value 5, the text becomes currentFolder, then the separator
                    // string, then "5", then the suffix chosen by providerIndex.
                    calendarAttendeeLabel.Visible = true;
                    string sTemp = string.Empty;
                    if (providerIndex == 23)
                        sTemp = sTemp + currentFolder
                                      + StringTable.Get(11565)
                                      + value.ToString()
                                      + StringTable.Get(88020);

                    else
                        sTemp = sTemp + currentFolder
                                      + StringTable.Get(11565)
                                      + value.ToString()
                                      + StringTable.Get(88065);

                    calendarAttendeeLabel.Text = sTemp;
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// The hide flag wins: when it is true, the range label is hidden and statusMessage is
        /// ignored.
        /// </summary>
        private void SetMessage(string statusMessage, bool bhideFlag)
        {
            try
            {
                if (savingTabPage2.InvokeRequired)
                {
                    SetStatusCallback d = new SetStatusCallback(SetMessage);
                    object[] paramsArray = new object[] { statusMessage, bhideFlag };
                    object retVal = this.Invoke(d, paramsArray);
                }
                else
                {
                    if (bhideFlag)
                        calendarRangeLabel.Visible = false;
                    else
                    {
                        calendarRangeLabel.Visible = true;
                        calendarRangeLabel.Text = statusMessage;
                    }

                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// The collection of checked nodes is bracketed by the busy state, and the rest of the scan
        /// runs with the button enabled again. Rebuilding the lists is only a sequence of string
        /// checks and disk existence checks.
        /// </summary>
        private void ScanFolders(object sender, DoWorkEventArgs e)
        {
            try
            {
                SetBusyState(true);

                System.Collections.Generic.List<string> Files = new System.Collections.Generic.List<string>();

                // GetNodes returns the checked paths and fills Files through ref. Files[i] is
                // later paired with the i-th checked path, so the code expects both lists in the
                // same order.
                List<string> SelectedCheckBoxItems = GetNodes(FolderTree.Nodes, ref Files);

                SetBusyState(false);


                // With nothing checked, a warning is shown and the previous lists are kept. The
                // three lists are cleared only when there is something to refill them with.
                if (SelectedCheckBoxItems.Count == 0)
                {
                   

                    string sMessage = StringTable.Get(88104);
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(sMessage, this.messageCaption, buttons, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    folderNames.Clear();
                    srcMboxFiles.Clear();
                    srcFoldersList.Clear();
                }

                strSourceDirectory = sourcePathTextBox.Text;

                ListSelectedPath = SelectedCheckBoxItems;

                for (int i = 0; i < ListSelectedPath.Count; i++)
                {
                    string pathtemp = ListSelectedPath[i];
                    bool searchup = true;
                    string MboxPath = string.Empty;
                    // The loop walks up the path. It accepts the first candidate that is an
                    // existing file, a directory holding one of three named subfolders, or any
                    // existing directory. Otherwise it cuts off the last backslash segment and
                    // tries again. Example: if C:\a\b\c is missing and C:\a\b exists, the result
                    // is C:\a\b. If no backslash remains, MboxPath stays empty.
                    while (searchup)
                    {
                        if (File.Exists(pathtemp))
                        {
                            MboxPath = pathtemp;
                            break;
                        }
                        if (Directory.Exists(pathtemp + StringTable.Get(67221))
                             || Directory.Exists(pathtemp + StringTable.Get(67228))
                             || Directory.Exists(pathtemp + StringTable.Get(67235)))
                        {
                            MboxPath = pathtemp;
                            break;
                        }
                        else if (Directory.Exists(pathtemp))
                        {
                            MboxPath = pathtemp;
                            break;
                        }
                        else
                        {
                            int lastindex = pathtemp.LastIndexOf('\\');
                            if (lastindex == -1)
                            {
                                searchup = false;
                                break;
                            }
                            else
                                pathtemp = pathtemp.Substring(0, lastindex);
                        } // else condition of path check
                    } // end of while

                    // An unresolved path adds nothing to the source lists, but its folder name is
                    // still recorded below.
                    if (MboxPath != "")
                    {
                        bool bPathIsAvailabe = false;
                        // The duplicate test is ordinal and case-sensitive. Because both source
                        // lists are appended together or not at all, they stay index-aligned.
                        for (int j = 0; j < srcFoldersList.Count; j++)
                        {
                            if (MboxPath == srcFoldersList[j].ToString())
                            {
                                bPathIsAvailabe = true;
                                break;
                            }
                        } // for (int j = 0; j < srcFoldersList.Count; j++)

                        if (!bPathIsAvailabe)
                        {
                            // When the filter begins with either table string, the resolved path
                            // goes into both lists. Otherwise the mbox list gets the matching
                            // Files entry.
                            if (currentFolderFilter.IndexOf(StringTable.Get(67185), 0, System.StringComparison.OrdinalIgnoreCase) == 0
                            || currentFolderFilter.IndexOf(StringTable.Get(1192), 0, System.StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                int iIndexMbox1 = srcFoldersList.Add(MboxPath);
                                int iIndexMbox2 = srcMboxFiles.Add(MboxPath);
                            }
                            else
                            {
                                int iIndexFolders = srcFoldersList.Add(MboxPath);
                                srcMboxFiles.Add(Files[i]);
                            }

                        } // if (!bPathIsAvailabe)
                    } // if (MboxPath != "")

                    try
                    {
                        // The source directory and one separator character are stripped, then
                        // everything from the next backslash on. Example: source D:\src and
                        // selection D:\src\Inbox\Sub give Inbox\Sub and then Inbox. A selection
                        // shorter than the prefix makes Substring throw, and the catch skips that
                        // name.
                        string path = SelectedCheckBoxItems[i].ToString();
                        path = path.Substring(strSourceDirectory.Length + 1);
                        int index = path.IndexOf('\\');
                        if (index != -1)
                            path = path.Substring(0, index);

                        bool bExsists = false;
                        // The comparison is case-insensitive, so Inbox and inbox are recorded
                        // once.
                        for (int j = 0; j < folderNames.Count; j++)
                        {
                            try
                            {
                                if (string.Compare(path, folderNames[j], System.StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    bExsists = true;
                                    break;
                                }
                            }
                            catch { }

                        } // for
                        if (!bExsists)
                            folderNames.Add(path);


                    }
                    catch { }

                } // for (int i = 0; i < ListSelectedPath.Count; i++)
            }
            catch
            {
                ;
                // The rethrow keeps the original stack. When this runs under a BackgroundWorker,
                // the worker reports the exception through RunWorkerCompleted's Error property.
                throw;
            }
        }

    } // public partial class Wizard : System.Windows.Forms.Form
} // namespace QuadeRio
