/*
 * Event handlers and helpers for a wizard form: choosing an output location, showing the target
 * list, opening a permissions page in the browser, and showing a message box above other windows.
 * The shared defaultFileName field links the handlers. SetSaveFilePath sets it to a string-table
 * entry, and BrowseOutput compares it with that same entry to decide whether to show the save-file
 * dialog or the folder dialog. The two browse handlers differ only in which text box receives the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;



namespace QuadeRio
{
    public partial class Wizard
    {
        /// <summary>
        /// Shows a MessageBox owned by a throwaway 1x1 form that is made top-most, so the box
        /// appears above other windows; the form is disposed after the box closes.
        /// </summary>
        public static class TopMostMessageBox
        {
            public static DialogResult Show(string message)
            {
                return Show(message, string.Empty, MessageBoxButtons.OK);
            }

            public static DialogResult Show(string message, string title)
            {
                return Show(message, title, MessageBoxButtons.OK);
            }

            /// <summary>
            /// The two shorter overloads forward here with an empty title and an OK button.
            /// </summary>
            public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
            {
                var topmostForm = new Form
                {
                    Size = new Size(1, 1),
                    StartPosition = FormStartPosition.Manual
                };

                var rect = SystemInformation.VirtualScreen;
                topmostForm.Location = new Point(rect.Bottom + 10, rect.Right + 10);
                topmostForm.Show();
                topmostForm.Focus();
                topmostForm.BringToFront();
                topmostForm.TopMost = true;

                // The call blocks until the user dismisses the box and returns the clicked button,
                // which is passed back after the owner form is disposed.
                var result = MessageBox.Show(topmostForm, message, title, buttons);

                topmostForm.Dispose();

                return result;
            }
        }

        /// <summary>
        /// Holds a display label and a path; Label and Value read and write the two fields passed
        /// to the constructor.
        /// </summary>
        private class OptionPair
        {
            private string label;
            private string iPath;


            public OptionPair(string label,string iPath)
            {
                this.label = label;
                    this.iPath = iPath;
                
            }
            public string Label 
            {
                get { return label; }
                set { label = value; }
            }
            public string Value 
            {
                get { return iPath; }
                set { iPath = value; }
            }

            /// <summary>
            /// Returns a one-item list whose value is the user profile root path.
            /// </summary>
            internal static List<OptionPair> DefaultOptions()
            {
                OptionPair UD = new OptionPair("abc@gmail.com", "C:\\Users");
                return new List<OptionPair>() {UD};
            }
        }


        /// <summary>
        /// Both branches build a name from a fixed prefix and the current local time formatted as
        /// day-month-year, then 12-hour hour-minute with AM/PM.
        /// </summary>
        private void SetSaveFilePath(object sender, EventArgs e)
        {
            // With auto-naming on, the text box gets a Desktop path without an extension and the
            // folder dialog's selection is cleared; otherwise the same name gets ".eml" appended,
            // forming a file path.
            if (autoNameCheckBox.Checked == true)
            {
                folderNameTextBox.Text = String.Empty;
                exportFolderDialog.SelectedPath = String.Empty;
                DateTime now = DateTime.Now;
                string dateTime = now.ToString("dd-MM-yyyy hh-mm tt");
                string filename = "CloudBkpRestore" + " " + dateTime;
                saveDialog.FileName = filename;
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                path = path + "\\" + "CloudBkpRestore" + " " + dateTime;
                folderNameTextBox.Text = path;
                // Both branches store the same string-table entry, which is the value BrowseOutput
                // tests to pick the save-file dialog.
                defaultFileName = App.Resources.StringTable.Get(71231);
            }
            else
            {
                defaultFileName = App.Resources.StringTable.Get(71231);
                DateTime now = DateTime.Now;
                string dateTime = now.ToString("dd-MM-yyyy hh-mm tt");
                string filename = "CloudBkpRestore" + " " + dateTime;
                saveDialog.FileName = filename;
                folderNameTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                folderNameTextBox.Text = folderNameTextBox.Text + "\\" + filename + ".eml";
            }
        }

        // After an account source: the target list comes back when the chosen target's box is opened.
        private void ShowTargetList(object sender, EventArgs e)
        {
            targetListView.Visible = true;
            targetListView.Focus();
        }

        // Output browse after an account source (browseButton) and after a file source (browseButton2): a file in single-file mode, else a folder.
        private void BrowseOutputPath(object sender, EventArgs e)
        {
            folderPathBox.Text = BrowseOutput(folderPathBox.Text);
        }

        private void BrowseOutputPath2(object sender, EventArgs e)
        {
            folderNameTextBox.Text = BrowseOutput(folderNameTextBox.Text);
        }

        /// <summary>
        /// Returns the chosen file name or folder path, or the unchanged current text when the
        /// dialog is cancelled, so cancelling never blanks the box.
        /// </summary>
        private string BrowseOutput(string current)
        {
            if (defaultFileName == App.Resources.StringTable.Get(71231))
            {
                if (saveDialog.ShowDialog() == DialogResult.OK)
                    return saveDialog.FileName;
            }
            else if (exportFolderDialog.ShowDialog() == DialogResult.OK)
                return exportFolderDialog.SelectedPath;
            return current;
        }

        private void OnDialogLoad(object sender, EventArgs e)
        {

        }

        private void OnDialogClosed(object sender, EventArgs e)
        {
            
        }








        /// <summary>
        /// Opens a permissions page chosen first by providerIndex and then by gmailMode: indexes 18
        /// and 29 share one page, while index 20 and every other index each pick between two pages
        /// by gmailMode.
        /// </summary>
        private void OpenHelpPage(object sender, EventArgs e)
        {
            if (providerIndex == 18 || providerIndex ==29)
            {
                Process.Start(new ProcessStartInfo("https://myaccount.google.com/u/0/permissions"));
                
            }

            else if (providerIndex == 20)
            {
                if (gmailMode)
                {
                    Process.Start(@"https://myaccount.microsoft.com/?ref=MeControl&v=profile#apps");
                }
                else
                {
                    Process.Start(new ProcessStartInfo("https://account.live.com/consent/Manage"));
                }
            }
            else
            {
                if (gmailMode)
                {
                    Process.Start(new ProcessStartInfo("https://account.microsoft.com/privacy/app-permissions"));
                }
                else
                {
                    Process.Start(new ProcessStartInfo("https://account.live.com/consent/Manage"));
                }
            }    
        }
    }
}
