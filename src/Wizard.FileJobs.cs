/*
 * Runs when the background scan finishes and starts the chosen export job. It stops on a scan
 * error or an empty source list, otherwise it writes a job header to the log and builds
 * OutputFolder under the Desktop. It then picks a launch path from providerIndex,
 * currentFolderFilter and defaultFileName. Thirteen provider indices run on
 * targetBackgroundWorker2, while the others get a new workerThread bound to a RunJob method,
 * ExportToPst, or nothing at all. Shared fields such as jobStartTime, targetPstPath,
 * exportRootPath and logFilePath are filled in here before the thread starts, so the job methods
 * can read them.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;

using App.Resources;

using Google.Apis.Auth.OAuth2;
using Google.Apis.Gmail.v1;
using Google.Apis.Json;
using Google.Apis.Services;
using Google.Apis.Util.Store;

using Google.Apis.PeopleService.v1;
using Google.Apis.PeopleService.v1.Data;
using People = Google.Apis.PeopleService.v1.PeopleServiceService;
using PersonData = Google.Apis.PeopleService.v1.Data.Person;
namespace QuadeRio
{
    public partial class Wizard : System.Windows.Forms.Form
    {
		/// <summary>
		/// Handles the first BackgroundWorker's completion. Any exception the scan threw shows up
		/// here as e.Error.
		/// </summary>
		private void OnProcessingCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
			try
			{
				// When the scan failed, the error text is shown and the controls are unlocked. No
				// log lines are written and no job is started.
				if (e.Error != null)
				{
					MessageBox.Show(e.Error.Message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					EnableControls();
					return;
				}
				// The source directory is copied into exportFileName, and the progress bar is
				// sized to the number of source files found.
				exportFileName = strSourceDirectory;
				calendarSyncProgressBar.Maximum = srcMboxFiles.Count;

				string text;
				MessageBoxButtons buttons;
				// With no source files, only a warning is shown. This return does not call
				// EnableControls, so the controls keep whatever state they had.
				if (srcMboxFiles.Count == 0)
				{
					var message = StringTable.GetString(88286);
					buttons = MessageBoxButtons.OK;
					MessageBox.Show(message, messageCaption, buttons, MessageBoxIcon.Exclamation);
					return;
				}
				UpdateProgress(-1);
				string text2;
				DateTime now;
				try
				{
					// Two empty lines go before the header only when the file under
					// installFolderPath already exists.
					if (File.Exists(installFolderPath + StringTable.GetString(35090)))
					{
						AppendLogLineToFolder("");
						AppendLogLineToFolder("");
					}
					now = DateTime.Now;
					// The header timestamp is kept in jobStartTime. The provider 15 branches later
					// reuse it to name their log file and folder, so this assignment must stay
					// ahead of the dispatch below.
					text = now.ToString(StringTable.GetString(10252));
					jobStartTime = text;
					text2 = StringTable.GetString(50812) + text;
					AppendLogLineToFolder(StringTable.GetString(50853));
					AppendLogLineToFolder(text2);
					AppendLogLineToFolder(StringTable.GetString(50853));
					// Each providerIndex from 0 to 34 writes its own log line. Any other value
					// writes none.
					if (providerIndex == 0)
					{
						AppendLogLineToFolder(StringTable.GetString(51011));
					}
					else if (providerIndex == 1)
					{
						AppendLogLineToFolder(StringTable.GetString(51046));
					}
					else if (providerIndex == 2)
					{
						AppendLogLineToFolder(StringTable.GetString(51081));
					}
					else if (providerIndex == 3)
					{
						AppendLogLineToFolder(StringTable.GetString(51116));
					}
					else if (providerIndex == 4)
					{
						AppendLogLineToFolder(StringTable.GetString(51153));
					}
					else if (providerIndex == 5)
					{
						AppendLogLineToFolder(StringTable.GetString(51190));
					}
					else if (providerIndex == 6)
					{
						AppendLogLineToFolder(StringTable.GetString(51225));
					}
					else if (providerIndex == 7)
					{
						AppendLogLineToFolder(StringTable.GetString(51262));
					}
					else if (providerIndex == 8)
					{
						AppendLogLineToFolder(StringTable.GetString(51297));
					}
					else if (providerIndex == 9)
					{
						AppendLogLineToFolder(StringTable.GetString(51332));
					}
					else if (providerIndex == 10)
					{
						AppendLogLineToFolder(StringTable.GetString(51367));
					}
					else if (providerIndex == 11)
					{
						AppendLogLineToFolder(StringTable.GetString(51402));
					}
					else if (providerIndex == 12)
					{
						AppendLogLineToFolder(StringTable.GetString(51465));
					}
					else if (providerIndex == 13)
					{
						AppendLogLineToFolder(StringTable.GetString(51500));
					}
					else if (providerIndex == 14)
					{
						AppendLogLineToFolder(StringTable.GetString(51551));
					}
					else if (providerIndex == 15)
					{
						AppendLogLineToFolder(StringTable.GetString(51592));
					}
					else if (providerIndex == 16)
					{
						AppendLogLineToFolder(StringTable.GetString(51643));
					}
					else if (providerIndex == 17)
					{
						AppendLogLineToFolder(StringTable.GetString(51678));
					}
					else if (providerIndex == 18)
					{
						AppendLogLineToFolder(StringTable.GetString(51713));
					}
					else if (providerIndex == 19)
					{
						AppendLogLineToFolder(StringTable.GetString(51752));
					}
					else if (providerIndex == 20)
					{
						AppendLogLineToFolder(StringTable.GetString(51803));
					}
					else if (providerIndex == 21)
					{
						AppendLogLineToFolder(StringTable.GetString(51842));
					}
					else if (providerIndex == 22)
					{
						AppendLogLineToFolder(StringTable.GetString(51891));
					}
					else if (providerIndex == 23)
					{
						AppendLogLineToFolder(StringTable.GetString(51962));
					}
					else if (providerIndex == 24)
					{
						AppendLogLineToFolder(StringTable.GetString(52041));
					}
					else if (providerIndex == 25)
					{
						AppendLogLineToFolder(StringTable.GetString(52118));
					}
					else if (providerIndex == 26)
					{
						AppendLogLineToFolder(StringTable.GetString(52167));
					}
					else if (providerIndex == 27)
					{
						AppendLogLineToFolder(StringTable.GetString(52226));
					}
					else if (providerIndex == 28)
					{
						AppendLogLineToFolder(StringTable.GetString(52299));
					}
					else if (providerIndex == 29)
					{
						AppendLogLineToFolder(StringTable.GetString(52350));
					}
					else if (providerIndex == 30)
					{
						AppendLogLineToFolder(StringTable.GetString(52411));
					}
					else if (providerIndex == 31)
					{
						AppendLogLineToFolder(StringTable.GetString(52458));
					}
					else if (providerIndex == 32)
					{
						AppendLogLineToFolder(StringTable.GetString(52517));
					}
					else if (providerIndex == 33)
					{
						AppendLogLineToFolder(StringTable.GetString(52560));
					}
					else if (providerIndex == 34)
					{
						AppendLogLineToFolder(StringTable.GetString(52603));
					}
				}
				catch
				{
				}
				// text3 is a second timestamp in the same format. It is used only when wizardTitle
				// equals the compared string table entry.
				now = DateTime.Now;
				string text3 = now.ToString(StringTable.GetString(10252));
				// OutputFolder starts at the user's Desktop, and wizardTitle is appended through
				// string table entries. For example, when the title matches entry 88325, the
				// folder also gets a timestamp suffix, so each run lands in a new folder.
				OutputFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				if (wizardTitle != StringTable.GetString(88325))
				{
					OutputFolder = OutputFolder + StringTable.GetString(10249) + wizardTitle;
				}
				else
				{
					OutputFolder = OutputFolder + StringTable.GetString(10249) + wizardTitle + StringTable.GetString(10314) + text3;
				}
				// IndexOf returns 0 only when currentFolderFilter starts with the entry, ignoring
				// case. That case takes this first branch; every other case falls to the branch
				// further down.
				if (currentFolderFilter.IndexOf(StringTable.GetString(1192), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					// These thirteen providers (18–21, 25–32 and 34) skip the folder check. They
					// run on targetBackgroundWorker2 instead of a thread.
					if (providerIndex == 18 || providerIndex == 19 || providerIndex == 20 || providerIndex == 21 || providerIndex == 25 || providerIndex == 26 || providerIndex == 27 || providerIndex == 29 || providerIndex == 30 || providerIndex == 31 || providerIndex == 32 || providerIndex == 28 || providerIndex == 34)
					{
						string text4 = string.Empty;
						// For these providers, the folder box is filled with a timestamp. Provider
						// 21 uses format entry 79697 and the others use 10252.
						if (providerIndex == 21)
						{
							now = DateTime.Now;
							text4 = now.ToString(StringTable.GetString(79697));
						}
						else
						{
							now = DateTime.Now;
							text4 = now.ToString(StringTable.GetString(10252));
						}
						folderNameTextBox.Text = text4;
						// In this branch, provider 34 keeps the action button text and leaves the
						// account and password boxes enabled. The lower branch disables them for
						// every provider.
						if (providerIndex != 34)
						{
							actionButton.Text = StringTable.GetString(11628);
							accountTextBox.Enabled = false;
							passwordTextBox.Enabled = false;
						}
						// Client is cleared before the worker starts, so the worker does not pick
						// up a client object left over from an earlier run.
						Client = null;
						try
						{
							accountTextBox.Text = accountTextBox.Text.Trim();
							passwordTextBox.Text = passwordTextBox.Text.Trim();
						}
						catch
						{
						}
						// RunWorkerAsync throws InvalidOperationException if the worker is still
						// busy. The outer catch then shows that message and unlocks the controls.
						targetBackgroundWorker2.RunWorkerAsync();
						return;
					}
					string text5;
					// The job proceeds when the folder box is not blank. It also proceeds when the
					// box is blank but providerIndex is 24 and createFolderCheckBox is unchecked.
					// For example, provider 24 with an empty box and the box unchecked goes on,
					// while provider 5 with an empty box gets the warning below.
					if (!(folderNameTextBox.Text.Trim() == string.Empty) || (folderNameTextBox.Text.Trim() == string.Empty && (!createFolderCheckBox.Checked && providerIndex == 24)))
					{
						// defaultFileName picks between two launch groups. If it matches neither
						// entry, no job is started and the method returns without unlocking
						// controls.
						if (defaultFileName == StringTable.GetString(70890))
						{
							// Provider 15 is left out because it builds its own folder under
							// sourcePstPath. Provider 24 gets the folder created only when
							// createFolderCheckBox is checked.
							if (!Directory.Exists(folderNameTextBox.Text) && providerIndex != 15 && (providerIndex != 24 || createFolderCheckBox.Checked))
							{
								DirectoryInfo directoryInfo = Directory.CreateDirectory(folderNameTextBox.Text);
							}
							// workerThread is reset so a thread from an earlier run is never
							// restarted. A provider with no match here, such as 0 or 13, leaves it
							// null, and the null-conditional Start below then does nothing.
							workerThread = null;
							if (providerIndex == 2 || providerIndex == 3)
							{
								workerThread = new Thread(RunJob2);
							}
							else if (providerIndex == 1)
							{
								workerThread = new Thread(RunJob1);
							}
							else if (providerIndex == 4)
							{
								workerThread = new Thread(RunJob4);
							}
							else if (providerIndex == 5)
							{
								workerThread = new Thread(RunJob5);
							}
							else if (providerIndex == 6 || providerIndex == 7)
							{
								workerThread = new Thread(RunJob6);
							}
							else if (providerIndex == 8)
							{
								workerThread = new Thread(RunJob8);
							}
							else if (providerIndex == 9)
							{
								workerThread = new Thread(RunJob9);
							}
							else if (providerIndex == 10)
							{
								workerThread = new Thread(RunJob10);
							}
							else if (providerIndex == 11)
							{
								workerThread = new Thread(RunJob2);
							}
							else if (providerIndex == 12)
							{
								workerThread = new Thread(RunJob12);
							}
							else if (providerIndex == 14)
							{
								// targetPstPath is built from the folder text before that text
								// gets its suffix. The folder box is then pointed at a new
								// subfolder, which is created before RunJob14 starts.
								now = DateTime.Now;
								text5 = now.ToString(StringTable.GetString(79769));
								targetPstPath = folderNameTextBox.Text;
								targetPstPath = targetPstPath + StringTable.GetString(10249) + text5 + StringTable.GetString(35221);
								folderNameTextBox.Text = folderNameTextBox.Text + StringTable.GetString(61084);
								DirectoryInfo directoryInfo2 = Directory.CreateDirectory(folderNameTextBox.Text);
								workerThread = new Thread(RunJob14);
							}
							else if (providerIndex == 15)
							{
								// Provider 15 first creates and closes an empty file named with
								// jobStartTime under sourcePstPath. It then creates a folder with
								// the same name plus a suffix and points the folder box at it.
								calendarStatusComboBox.Enabled = false;
								text5 = jobStartTime;
								logFilePath = sourcePstPath + StringTable.GetString(10249) + StringTable.GetString(79790) + text5;
								FileStream fileStream = File.Create(logFilePath);
								fileStream.Close();
								logFilePath = sourcePstPath + StringTable.GetString(10249) + StringTable.GetString(79790) + text5 + StringTable.GetString(54660);
								DirectoryInfo directoryInfo3 = Directory.CreateDirectory(logFilePath);
								folderNameTextBox.Text = logFilePath;
								workerThread = new Thread(RunJob15);
							}
							else if (providerIndex == 17)
							{
								workerThread = new Thread(RunJob17);
							}
							else if (providerIndex == 22)
							{
								workerThread = new Thread(RunJob22);
							}
							else if (providerIndex == 23)
							{
								workerThread = new Thread(RunJob23);
							}
							else if (providerIndex == 16)
							{
								now = DateTime.Now;
								// exportRootPath is taken from the folder text before the suffix
								// is appended. The order of these two lines matters: swapping them
								// would put the suffix into exportRootPath.
								exportRootPath = folderNameTextBox.Text + StringTable.GetString(10249) + now.ToString(StringTable.GetString(79769)) + StringTable.GetString(34219);
								folderNameTextBox.Text = folderNameTextBox.Text + StringTable.GetString(79809);
								Directory.CreateDirectory(folderNameTextBox.Text);
								workerThread = new Thread(RunJob16);
							}
							else if (providerIndex == 24)
							{
								workerThread = new Thread(RunJob24);
							}
							else if (providerIndex != 24 && providerIndex == 33)
							{
								workerThread = new Thread(RunJob33);
							}
							// The UI is locked only when a job thread was actually created.
							if (workerThread != null)
							{
								actionButton.Text = StringTable.GetString(11628);
								browseButton2.Enabled = false;
								calendarStatusComboBox.Enabled = false;
								calendarOrganizerComboBox.Enabled = false;
							}
							workerThread?.Start();
						}
						else if (defaultFileName == StringTable.GetString(71231))
						{
							workerThread = null;
							// folderPathBox is set to the same folder before ExportToPst or
							// RunJob13 starts. Only providers 0 and 13 launch a thread in this
							// group.
							folderPathBox.Text = folderNameTextBox.Text;
							if (providerIndex == 0)
							{
								workerThread = new Thread(ExportToPst);
							}
							else if (providerIndex == 13)
							{
								workerThread = new Thread(RunJob13);
							}
							if (workerThread != null)
							{
								actionButton.Text = StringTable.GetString(11628);
								calendarStatusComboBox.Enabled = false;
								calendarOrganizerComboBox.Enabled = false;
								calendarFormatComboBox.Enabled = false;
							}
							workerThread?.Start();
						}
						return;
					}
					// A blank folder name, outside the provider 24 exception, is refused with a
					// warning and the controls are unlocked.
					string message = StringTable.GetString(79818);
					buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(message, messageCaption, buttons, MessageBoxIcon.Exclamation);
					EnableControls();
					return;
				}

				// This is the branch for folder filters without the prefix. The same thirteen
				// providers go to targetBackgroundWorker2, but here the account and password boxes
				// are always disabled, even for provider 34.
				if (providerIndex == 18 || providerIndex == 19 || providerIndex == 20 || providerIndex == 21 || providerIndex == 25 || providerIndex == 26 || providerIndex == 27 || providerIndex == 29 || providerIndex == 30 || providerIndex == 31 || providerIndex == 32 || providerIndex == 28 || providerIndex == 34)
				{
					string text6 = string.Empty;
					if (providerIndex == 21)
					{
						now = DateTime.Now;
						text6 = now.ToString(StringTable.GetString(79697));
					}
					else
					{
						now = DateTime.Now;
						text6 = now.ToString(StringTable.GetString(10252));
					}
					folderNameTextBox.Text = text6;
					actionButton.Text = StringTable.GetString(11628);
					accountTextBox.Enabled = false;
					passwordTextBox.Enabled = false;
					Client = null;
					try
					{
						accountTextBox.Text = accountTextBox.Text.Trim();
						passwordTextBox.Text = passwordTextBox.Text.Trim();
					}
					catch
					{
					}
					targetBackgroundWorker2.RunWorkerAsync();
				}
				else if (!(folderNameTextBox.Text.Trim() == string.Empty))
				{
					if (defaultFileName == StringTable.GetString(70890))
					{
						// Unlike the upper branch, provider 24 always gets its folder created
						// here, whatever createFolderCheckBox says.
						if (!Directory.Exists(folderNameTextBox.Text) && providerIndex != 15)
						{
							DirectoryInfo directoryInfo4 = Directory.CreateDirectory(folderNameTextBox.Text);
						}
						// This dispatch matches the upper branch. Providers 2, 3 and 11 share
						// RunJob2, 6 and 7 share RunJob6, and unmatched indices leave workerThread
						// null.
						workerThread = null;
						if (providerIndex == 2 || providerIndex == 3)
						{
							workerThread = new Thread(RunJob2);
						}
						else if (providerIndex == 1)
						{
							workerThread = new Thread(RunJob1);
						}
						else if (providerIndex == 4)
						{
							workerThread = new Thread(RunJob4);
						}
						else if (providerIndex == 5)
						{
							workerThread = new Thread(RunJob5);
						}
						else if (providerIndex == 6 || providerIndex == 7)
						{
							workerThread = new Thread(RunJob6);
						}
						else if (providerIndex == 8)
						{
							workerThread = new Thread(RunJob8);
						}
						else if (providerIndex == 9)
						{
							workerThread = new Thread(RunJob9);
						}
						else if (providerIndex == 10)
						{
							workerThread = new Thread(RunJob10);
						}
						else if (providerIndex == 11)
						{
							workerThread = new Thread(RunJob2);
						}
						else if (providerIndex == 12)
						{
							workerThread = new Thread(RunJob12);
						}
						else if (providerIndex == 14)
						{
							// This is the same provider 14 setup as above. targetPstPath is read
							// from the folder text before the suffix is appended and the subfolder
							// is created.
							now = DateTime.Now;
							string text7 = now.ToString(StringTable.GetString(79769));
							targetPstPath = folderNameTextBox.Text;
							targetPstPath = targetPstPath + StringTable.GetString(10249) + text7 + StringTable.GetString(35221);
							folderNameTextBox.Text = folderNameTextBox.Text + StringTable.GetString(61084);
							Directory.CreateDirectory(folderNameTextBox.Text);
							workerThread = new Thread(RunJob14);
						}
						else if (providerIndex == 15)
						{
							// Provider 15 again names its marker file and log folder with
							// jobStartTime, the header timestamp written earlier.
							calendarStatusComboBox.Enabled = false;
							string text5 = jobStartTime;
							logFilePath = sourcePstPath + StringTable.GetString(10249) + StringTable.GetString(79790) + text5;
							FileStream fileStream2 = File.Create(logFilePath);
							fileStream2.Close();
							logFilePath = sourcePstPath + StringTable.GetString(10249) + StringTable.GetString(79790) + text5 + StringTable.GetString(54660);
							DirectoryInfo directoryInfo5 = Directory.CreateDirectory(logFilePath);
							folderNameTextBox.Text = logFilePath;
							workerThread = new Thread(RunJob15);
						}
						else if (providerIndex == 17)
						{
							workerThread = new Thread(RunJob17);
						}
						else if (providerIndex == 22)
						{
							workerThread = new Thread(RunJob22);
						}
						else if (providerIndex == 23)
						{
							workerThread = new Thread(RunJob23);
						}
						else if (providerIndex == 16)
						{
							// exportRootPath must be computed before the folder text gets its
							// suffix. The suffixed folder is then created for RunJob16.
							now = DateTime.Now;
							exportRootPath = folderNameTextBox.Text + StringTable.GetString(10249) + now.ToString(StringTable.GetString(79769)) + StringTable.GetString(34219);
							folderNameTextBox.Text = folderNameTextBox.Text + StringTable.GetString(79809);
							Directory.CreateDirectory(folderNameTextBox.Text);
							workerThread = new Thread(RunJob16);
						}
						else if (providerIndex == 24)
						{
							workerThread = new Thread(RunJob24);
						}
						else if (providerIndex == 33)
						{
							workerThread = new Thread(RunJob33);
						}
						// Controls are locked only when a thread exists, just as in the upper
						// branch.
						if (workerThread != null)
						{
							actionButton.Text = StringTable.GetString(11628);
							browseButton2.Enabled = false;
							calendarStatusComboBox.Enabled = false;
							calendarOrganizerComboBox.Enabled = false;
						}
						workerThread?.Start();
					}
					else if (defaultFileName == StringTable.GetString(71231))
					{
						// Providers 0 and 13 are the only ones started in this group, and
						// folderPathBox mirrors the chosen folder first.
						workerThread = null;
						folderPathBox.Text = folderNameTextBox.Text;
						if (providerIndex == 0)
						{
							workerThread = new Thread(ExportToPst);
						}
						else if (providerIndex == 13)
						{
							workerThread = new Thread(RunJob13);
						}
						if (workerThread != null)
						{
							actionButton.Text = StringTable.GetString(11628);
							calendarStatusComboBox.Enabled = false;
							calendarOrganizerComboBox.Enabled = false;
							calendarFormatComboBox.Enabled = false;
						}
						workerThread?.Start();
					}
				}
				else
				{
					// A blank folder name stops the job, shows a warning and unlocks the controls.
					string message2 = StringTable.GetString(79818);
					buttons = MessageBoxButtons.OK;
					MessageBox.Show(message2, messageCaption, buttons, MessageBoxIcon.Exclamation);
					EnableControls();
				}
			}
			catch (Exception ex)
			{
				// Any exception thrown during setup is shown with the same caption, and the
				// controls are unlocked so the user can try again.
				MessageBox.Show(ex.Message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				EnableControls();
			}
        }
    }
}
