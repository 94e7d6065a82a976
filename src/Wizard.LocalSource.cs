/*
 * Handles the wizard's source-selection and job-control events: picking a source folder or files,
 * validating that choice and starting a background scan that fills a folder tree, and pausing,
 * resuming or signalling the worker thread behind the selected job row. Job handlers map the
 * list's selected row through taskIndexes to a slot in workerThreads and jobSignals, while
 * sourceUsers is indexed by the row itself, so these collections must stay in step with the list.
 * The prefix of currentFolderFilter chooses the file-dialog filter, the empty-source message, and
 * whether IsMailboxFile reads file content. Tree updates from the worker go through Invoke when
 * called off the UI thread.
 */
using App.Resources;
using BrightIdeasSoftware;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace QuadeRio
{
	public partial class Wizard : Form
	{
		/// <summary>
		/// If the stop item's text equals either of two table strings, this only opens the install
		/// subfolder and returns. Otherwise a live, unsuspended thread gets a yes/no prompt, and
		/// any other thread takes the resume branch. Any exception from the lookups is swallowed by
		/// the outer catch, so the handler then does nothing visible.
		/// </summary>
		private void ToggleSelectedThread(object sender, EventArgs e)
		{
			try
			{
				int selectedIndex = this.jobListView.SelectedIndex;

				if (this.stopJobMenuItem.Text == StringTable.GetString(11637) || this.stopJobMenuItem.Text == StringTable.GetString(11654))
				{
					string folder = this.installFolderPath + StringTable.GetString(35119);
					if (Directory.Exists(folder))
					{
						Process.Start(StringTable.GetString(35136), folder);
					}
					return;
				}

				// The row index is translated to a worker slot here, but sourceUsers below is read
				// with the row index directly.
				int num = this.taskIndexes[selectedIndex];
				if (this.workerThreads[num] != null)
				{
					try
					{
						if (this.workerThreads[num].IsAlive && this.workerThreads[num].ThreadState != System.Threading.ThreadState.Suspended)
						{
							string text = StringTable.GetString(83903);
							if (MessageBox.Show(text, this.messageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								// Yes does not touch the thread; it stores 1 in that slot's
								// jobSignals entry and returns, leaving any reaction to code that
								// reads jobSignals.
								this.jobSignals[num] = 1;
								return;
							}
							// No suspends the thread and first writes the same status string to
							// the row and the stop item, so the list shows it through
							// UpdateObject.
							SourceUser sourceUser = this.sourceUsers[selectedIndex];
							if (sourceUser != null)
							{
								this.stopJobMenuItem.Text = StringTable.GetString(84012);
								sourceUser.Status = StringTable.GetString(84012);
								this.jobListView.UpdateObject(sourceUser);
							}
							this.workerThreads[num].Suspend();
							return;
						}
						SourceUser sourceUser2 = this.sourceUsers[selectedIndex];
						if (sourceUser2 != null)
						{
							sourceUser2.Status = StringTable.GetString(11628);
							this.stopJobMenuItem.Text = StringTable.GetString(11628);
							this.jobListView.UpdateObject(sourceUser2);
						}
						// Resume on a thread that has already ended throws ThreadStateException,
						// which the inner catch absorbs after the row and menu text have already
						// been changed.
						this.workerThreads[num].Resume();
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
		}

		private void OpenSourceDirectory(object sender, EventArgs e)
		{
			// Same path as the first branch of ToggleSelectedThread; nothing happens when the
			// folder does not exist.
			string text = this.installFolderPath + StringTable.GetString(35119);
			if (Directory.Exists(text))
			{
				Process.Start(StringTable.GetString(35136), text);
			}
		}

		private void ExportListToFile(object sender, EventArgs e)
		{
			try
			{
				DateTime now = DateTime.Now;
				// The file name embeds the current time, so two exports that format to the same
				// timestamp map to one path and the second one silently does nothing.
				string text = now.ToString(StringTable.GetString(10252));
				string text2 = this.installFolderPath + StringTable.GetString(84025) + text + StringTable.GetString(56479);
				if (!File.Exists(text2))
				{
					string s = string.Empty;
					// The list view's rows are exported to CSV text in memory before the file is
					// created.
					OLVExporter olve = new OLVExporter(this.jobListView);
					OLVExporter.ExportFormat exportFormat = OLVExporter.ExportFormat.CSV;
					s = olve.ExportTo(exportFormat);
					// The writer is created outside the try, and the finally disposes it even if
					// Write throws; that exception then reaches the outer catch and is shown, and
					// the file is only launched after a successful write.
					StreamWriter streamWriter = new StreamWriter(text2);
					try
					{
						streamWriter.Write(s);
					}
					finally
					{
						if (streamWriter != null)
						{
							streamWriter.Dispose();
						}
					}
					Process.Start(StringTable.GetString(35136), text2);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Stores signal 2 only after two consecutive Yes answers; unlike ToggleSelectedThread, a
		/// suspended or ended thread gets no prompt at all.
		/// </summary>
		private void ConfirmSuspendThread(object sender, EventArgs e)
		{
			try
			{
				int selectedIndex = this.jobListView.SelectedIndex;
				int num = this.taskIndexes[selectedIndex];
				if (this.workerThreads[num] != null)
				{
					try
					{
						if (this.workerThreads[num].IsAlive)
						{
							if (this.workerThreads[num].ThreadState != System.Threading.ThreadState.Suspended)
							{
								string text = StringTable.GetString(84078);
								MessageBoxButtons buttons = MessageBoxButtons.YesNo;
								if (MessageBox.Show(text, this.messageCaption, buttons, MessageBoxIcon.Question) == DialogResult.Yes && MessageBox.Show(StringTable.GetString(84197), this.messageCaption, buttons, MessageBoxIcon.Asterisk) == DialogResult.Yes)
								{
									this.jobSignals[num] = 2;
								}
							}
						}
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
		}

		private void PauseOrResumeSelected(object sender, EventArgs e)
		{
			try
			{
				int selectedIndex = this.jobListView.SelectedIndex;
				// A selected index of -1 means no row is selected, so the handler returns without
				// touching any thread.
				if (selectedIndex != -1)
				{
					int num = this.taskIndexes[selectedIndex];
					if (this.workerThreads[num] != null)
					{
						try
						{
							if (this.workerThreads[num].IsAlive && this.workerThreads[num].ThreadState != System.Threading.ThreadState.Suspended)
							{
								// The menu text is set before Suspend or Resume, so it changes
								// even when that call throws and the catch swallows it.
								this.pauseJobMenuItem.Text = StringTable.GetString(84012);
								this.workerThreads[num].Suspend();
							}
							else
							{
								this.pauseJobMenuItem.Text = StringTable.GetString(16392);
								this.workerThreads[num].Resume();
							}
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
			}
		}

		private void HandleTreeMouseNoop(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Syncs both menu items with the selected row: the stop item always copies the row's
		/// Status, and the pause item's text depends on whether the thread is running unsuspended.
		/// </summary>
		private void RefreshSelectedStatus(object sender, EventArgs e)
		{
			try
			{
				int selectedIndex = this.jobListView.SelectedIndex;
				if (selectedIndex != -1)
				{
					int num = this.taskIndexes[selectedIndex];
					if (this.workerThreads[num] != null)
					{
						try
						{
							// sourceUser may be null; dereferencing it throws, which the inner
							// catch absorbs, leaving both menu texts unchanged.
							SourceUser sourceUser = this.sourceUsers[selectedIndex];
							if (this.workerThreads[num].IsAlive && this.workerThreads[num].ThreadState != System.Threading.ThreadState.Suspended)
							{
								this.pauseJobMenuItem.Text = StringTable.GetString(16392);
								this.stopJobMenuItem.Text = sourceUser.Status;
								return;
							}
							// For a suspended or ended thread, a Status equal to the string
							// ToggleSelectedThread writes when it suspends gives the pause item
							// the 16392 text; any other Status gives it the 84012 text.
							if (sourceUser.Status == StringTable.GetString(84012))
							{
								this.pauseJobMenuItem.Text = StringTable.GetString(16392);
							}
							else
							{
								this.pauseJobMenuItem.Text = StringTable.GetString(84012);
							}
							this.stopJobMenuItem.Text = sourceUser.Status;
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
			}
		}

		private void BrowseSourceFolder(object sender, EventArgs e)
		{
			try
			{
				// folderInfos is cleared before the dialog opens, so it stays empty even when the
				// user cancels.
				this.folderInfos.Clear();
				FolderSelect.FolderSelectDialog folderSelectDialog = new FolderSelect.FolderSelectDialog();
				if (folderSelectDialog.ShowDialog())
				{
					this.sourcePathTextBox.Text = folderSelectDialog.FileName;
					this.isFileSelection = false;
					// Folder mode: isFileSelection false and strSourceDirectory set to the chosen
					// folder.
					this.strSourceDirectory = folderSelectDialog.FileName;
				}
			}
			catch
			{
				this.calendarGroupBox.Visible = false;
			}
		}

		private void BrowseSourceFile(object sender, EventArgs e)
		{
			try
			{
				this.folderInfos.Clear();
				// IndexOf(...) == 0 tests whether currentFolderFilter starts with the table
				// string, ignoring case; the first match in this chain wins, in the same order
				// ValidateAndBuildTree uses.
				if (this.currentFolderFilter.IndexOf(StringTable.GetString(1082), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					this.importFileDialog.Filter = StringTable.GetString(84443);
				}
				else if (this.currentFolderFilter.IndexOf(StringTable.GetString(644), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					this.importFileDialog.Filter = StringTable.GetString(84474);
				}
				else if (this.currentFolderFilter.IndexOf(StringTable.GetString(67185), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					this.importFileDialog.Filter = StringTable.GetString(84507);
				}
				else if (this.currentFolderFilter.IndexOf(StringTable.GetString(1192), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					this.importFileDialog.Filter = StringTable.GetString(84592);
				}
				else
				{
					this.importFileDialog.Filter = StringTable.GetString(84667);
				}
				if (this.importFileDialog.ShowDialog() != DialogResult.Cancel)
				{
					this.isFileSelection = true;
					string[] fileNames = this.importFileDialog.FileNames;
					if (fileNames.Length != 0)
					{
						// Only the first file's directory is shown: for "C:\mail\a.eml" the last
						// separator is at index 7, giving "C:\mail". strSourceDirectory is not
						// changed here.
						int num = fileNames[0].ToString().LastIndexOfAny(new char[] { '\\', '/' });

						if (num != -1)
						{
							string text = fileNames[0].Substring(0, num);
							this.sourcePathTextBox.Text = text;
						}
					}
				}
			}
			catch
			{
				this.calendarGroupBox.Visible = false;
			}
		}

		/// <summary>
		/// Returns false as soon as any step throws, leaving every later step undone; true means
		/// all resets ran.
		/// </summary>
		private bool ResetWizardState()
		{
			try
			{
				this.FilenameOrder = 0;
				this.calendarStatusComboBox.SelectedIndex = 0;
				this.calendarOrganizerComboBox.SelectedIndex = 0;
				this.providerIndex = 0;
				this.calendarTimeZoneComboBox.SelectedIndex = 0;
				this.calendarFormatComboBox.SelectedIndex = 0;

				this.calendarStatusComboBox.Enabled = false;

				// The time zone combo's enabled state mirrors the private check box at the moment
				// of the reset.
				if (this.calendarPrivateCheckBox.Checked)
				{
					this.calendarTimeZoneComboBox.Enabled = true;
				}
				else
				{
					this.calendarTimeZoneComboBox.Enabled = false;
				}
				this.folderNameTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				this.saveDialog.InitialDirectory = this.folderNameTextBox.Text;
				this.defaultFileName = StringTable.GetString(71231);
				string text;
				DateTime now = DateTime.Now;
				// One timestamp feeds the save dialog's file name, the folder path text and
				// wizardSubtitle, so all three carry the same time.
				text = now.ToString(StringTable.GetString(10252));
				string text2 = StringTable.GetString(84778) + text;
				this.saveDialog.FileName = text2;
				this.folderNameTextBox.Text = this.folderNameTextBox.Text + StringTable.GetString(10249) + text2 + StringTable.GetString(53436);
				this.calendarRangeLabel.Text = StringTable.GetString(29476);
				this.calendarRangeLabel.Visible = false;
				string text3 = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				text3 = text3 + StringTable.GetString(10249) + this.wizardTitle + StringTable.GetString(10314) + text;
				this.wizardSubtitle = text3;
				if (!this.includeContacts)
				{
					// Each removal shifts the next item into position 25, so these ten calls
					// delete items 25 through 34; a list with fewer than 35 items throws, returns
					// false and leaves the check box visible.
					this.targetListView2.Items[25].Remove();
					this.targetListView2.Items[25].Remove();
					this.targetListView2.Items[25].Remove();
					this.targetListView2.Items[25].Remove();
					this.targetListView2.Items[25].Remove();
					this.targetListView2.Items[25].Remove();
					this.targetListView2.Items[25].Remove();
					this.targetListView2.Items[25].Remove();
					this.targetListView2.Items[25].Remove();
					this.targetListView2.Items[25].Remove();
					this.exchangeSubfolderCheckBox.Visible = false;
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		private void ApplyPresetSource(object sender, EventArgs e)
		{
			// Uses the label's text as the source folder and disables both browse buttons until
			// ClearSourceSelection enables them again.
			this.selectFilesButton.Enabled = false;
			this.selectFolderButton.Enabled = false;
			this.sourcePathTextBox.Text = this.sendRecipientLabel.Text;
			this.isFileSelection = false;
			this.strSourceDirectory = this.sendRecipientLabel.Text;
		}

		private void ClearSourceSelection(object sender, EventArgs e)
		{
			this.selectFilesButton.Enabled = true;
			this.selectFolderButton.Enabled = true;
			this.sourcePathTextBox.Text = string.Empty;
			this.strSourceDirectory = string.Empty;
		}

		private void SetOptionFlagFromCheckbox(object sender, EventArgs e)
		{
			// isCompressionEnabled follows the check box and is read by AddScanNode when choosing
			// child images.
			if (this.gzipCheckBox.Checked)
			{
				this.isCompressionEnabled = true;
				return;
			}
			this.isCompressionEnabled = false;
		}

		private void ValidateAndBuildTree(object sender, EventArgs e)
		{
			// An empty source path only shows a message chosen by the same filter-prefix order as
			// BrowseSourceFile, and no scan starts.
			if (this.sourcePathTextBox.Text.Length == 0)
			{
				string text = string.Empty;
				if (this.currentFolderFilter.IndexOf(StringTable.GetString(1082), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					text = StringTable.GetString(84801);
				}
				else if (this.currentFolderFilter.IndexOf(StringTable.GetString(644), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					text = StringTable.GetString(84874);
				}
				else if (this.currentFolderFilter.IndexOf(StringTable.GetString(67185), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					text = StringTable.GetString(84963);
				}
				else if (this.currentFolderFilter.IndexOf(StringTable.GetString(1192), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					text = StringTable.GetString(85038);
				}
				else
				{
					text = StringTable.GetString(85129);
				}
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MessageBox.Show(text, this.messageCaption, buttons, MessageBoxIcon.Exclamation);
				return;
			}
			this.accountListView.Visible = false;
			this.IsCancelled = false;
			if (this.selectedFolderNode != null)
			{
				this.selectedFolderNode.Nodes.Clear();
			}
			if (this.FolderTree != null)
			{
				this.FolderTree.Nodes.Clear();
			}
			this.mainTabControl.SelectedIndex = 1;
			this.calendarGroupBox.Visible = true;
			this.stopScanButton.Visible = true;
			this.FolderTree.ImageList = this.sendIconList;
			// The worker must not already be running: RunWorkerAsync throws
			// InvalidOperationException when it is busy, and this handler does not catch it.
			this.scanBackgroundWorker.RunWorkerAsync();
		}

		private void BuildTreeWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Runs on the worker thread; because the exception is caught here,
				// RunWorkerCompleted sees no Error.
				this.FillTreeUsingLocalFiles();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private bool IsMailboxFile(string FileToCheck)
		{
			// Two filter prefixes and empty files return true without reading any content.
			if (this.currentFolderFilter.IndexOf(StringTable.GetString(1082), 0, StringComparison.OrdinalIgnoreCase) == 0 || this.currentFolderFilter.IndexOf(StringTable.GetString(644), 0, StringComparison.OrdinalIgnoreCase) == 0)
			{
				return true;
			}
			if (new FileInfo(FileToCheck).Length == 0L)
			{
				return true;
			}
			bool flag;
			try
			{
				// isGzipFile is a field reset on every call and left set for later readers.
				this.isGzipFile = false;
				if (this.checkGzip)
				{
					byte[] array = null;
					// With checkGzip set, files of at least 5 bytes are tested for the gzip ID
					// bytes 0x1F 0x8B followed by method 8 (deflate); a match is decompressed to a
					// fixed file under unzipFolder, and that copy is checked instead.
					FileStream fileStream = new FileStream(FileToCheck, FileMode.Open, FileAccess.Read);
					BinaryReader binaryReader = new BinaryReader(fileStream);
					if (new FileInfo(FileToCheck).Length >= 5L)
					{
						array = binaryReader.ReadBytes(10);
						if (array[0] == 31 && array[1] == 139 && array[2] == 8)
						{
							this.isGzipFile = true;
						}
					}
					fileStream.Close();
					if (this.isGzipFile)
					{
						string text = this.unzipFolder;
						text += StringTable.GetString(85218);
						if (File.Exists(text))
						{
							File.Delete(text);
						}
						this.gzipCompressor.UncompressFile(FileToCheck, text);
						FileToCheck = text;
					}
				}
			}
			catch
			{
			}
			flag = false;
			try
			{
				byte[] array2 = null;
				FileStream fileStream2 = new FileStream(FileToCheck, FileMode.Open, FileAccess.Read);
				if (fileStream2 != null)
				{
					BinaryReader binaryReader2 = new BinaryReader(fileStream2);
					long length = new FileInfo(FileToCheck).Length;
					// At most the first 5000 bytes are decoded as UTF-8 and searched for either
					// table string: a 12000-byte file is judged on 5000 bytes, a 300-byte file on
					// all 300. A file that cannot be opened yields false.
					if (length > 5000L)
					{
						array2 = binaryReader2.ReadBytes(5000);
						string @string = Encoding.UTF8.GetString(array2);
						flag = @string.Contains(StringTable.GetString(85239));
						if (!flag)
						{
							flag = @string.Contains(StringTable.GetString(85250));
						}
					}
					else
					{
						array2 = binaryReader2.ReadBytes((int)length);
						string string2 = Encoding.UTF8.GetString(array2);
						flag = string2.Contains(StringTable.GetString(85239));
						if (!flag)
						{
							flag = string2.Contains(StringTable.GetString(85250));
						}
					}
					fileStream2.Close();
				}
			}
			catch
			{
			}
			return flag;
		}

		public void AddScanNode(TreeNode treeNodes, string strSource, int iImage, int yImage)
		{
			// It touches controls without checking InvokeRequired, so callers off the UI thread
			// must marshal it. The first call creates the root and ignores treeNodes; later calls
			// add under treeNodes and record the new node in LastAddedNode.
			this.calendarStatusLabel.Text = strSource + StringTable.GetString(67423);
			if (this.FolderTree.Nodes.Count == 0)
			{
				this.LastAddedNode = this.FolderTree.Nodes.Add(strSource, strSource, iImage, yImage);
				this.FolderTree.SelectedNode = this.FolderTree.Nodes[0];
				this.FolderTree.Focus();
				return;
			}
			if (this.isCompressionEnabled)
			{
				// With compression enabled, direct children of a root node get image 23 for both
				// states instead of the passed indexes.
				if (treeNodes.Level == 0)
				{
					this.LastAddedNode = treeNodes.Nodes.Add(strSource, strSource, 23, 23);
					return;
				}
				this.LastAddedNode = treeNodes.Nodes.Add(strSource, strSource, iImage, yImage);
				return;
			}
			this.LastAddedNode = treeNodes.Nodes.Add(strSource, strSource, iImage, yImage);
		}

		private void SetNodeImageIndex(TreeNode node)
		{
			try
			{
				// Off the UI thread the method re-invokes itself through Invoke, which blocks the
				// worker until image 24 is set on the UI thread; any exception is swallowed.
				if (!this.FolderTree.InvokeRequired)
				{
					node.ImageIndex = 24;
					node.SelectedImageIndex = 24;
				}
				else
				{
					SetNodeImageDelegate method = new SetNodeImageDelegate(this.SetNodeImageIndex);
					object[] args = new object[] { node };
					this.Invoke(method, args);
				}
			}
			catch
			{
			}
		}

		private void ExpandNodeSafely(TreeNode node)
		{
			try
			{
				// Same marshalling pattern as SetNodeImageIndex, so Expand always runs on the
				// tree's thread.
				if (!this.FolderTree.InvokeRequired)
				{
					node.Expand();
				}
				else
				{
					ExpandNodeDelegate method = new ExpandNodeDelegate(this.ExpandNodeSafely);
					object[] args = new object[] { node };
					this.Invoke(method, args);
				}
			}
			catch
			{
			}
		}
	}
}
