/*
 * Uploads local mailbox files to an IMAP server, using the Chilkat client when
 * calendarAllDayCheckBox is checked and the Aspose client otherwise. ExportMailboxes connects and
 * logs in, then prepares the destination root folder. It then walks srcMboxFiles and
 * srcFoldersList in step by index, turns each file's path below strSourceDirectory into a remote
 * folder path, and passes it to UploadFolderToImap with whichever client is open. After the loop
 * it closes that client, writes the outcome to the log, shows a provider-specific summary and
 * opens a report file if one exists. UpdateStatus sets the status label from any thread by
 * marshalling the call onto the UI thread.
 */
#pragma warning disable CS8632, CS8600, CS8603, CS8625
using System;
using App.Resources;

namespace QuadeRio
{
	public partial class Wizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// A connection or login failure, or an exception while handling any one file, shows a
		/// message, re-enables the controls and returns. The remaining files are then not uploaded.
		/// </summary>
		private void ExportMailboxes()
		{
			try
			{
				Chilkat.Imap chilkatImap = null;
				Aspose.Email.Clients.Imap.ImapClient asposeImap = null;
				bool success = true;
				// Root folder name typed by the user. In sandbox mode it is cleared later, so
				// destination paths then start at the server's top level.
				string targetFolder = folderNameTextBox.Text.ToString();
				int fileIndex = 0;
				if (this.calendarAllDayCheckBox.Checked)
				{
					try
					{
						chilkatImap = new Chilkat.Imap();
						// If creating or unlocking the client throws, an error box is shown and
						// the method ends without calling EnableControls.
						bool unlocked = chilkatImap.UnlockComponent(StringTable.Get(88342));
					}
					catch
					{
						System.Windows.Forms.MessageBoxButtons unlockButtons = System.Windows.Forms.MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult unlockAnswer = System.Windows.Forms.MessageBox.Show(StringTable.Get(37947), messageCaption, unlockButtons, System.Windows.Forms.MessageBoxIcon.Hand);
						return;
					}
					chilkatImap.Ssl = true;
					chilkatImap.Port = serverPort;

					bool connected = chilkatImap.Connect(serverHost);
					// Login is attempted only after Connect succeeds. success stays true
					// otherwise, so the test below depends on connected for that case.
					if (connected)
						success = chilkatImap.Login(loginUser, loginPassword);
					if (connected == false || success == false)
					{
						chilkatImap.Disconnect();
						System.Windows.Forms.MessageBoxButtons loginButtons = System.Windows.Forms.MessageBoxButtons.OK;
						// Provider-specific hints. For providers 20 and 30, the string table entry
						// 87074 is also opened through the shell; for 22, entry 88837 is opened.
						if (providerIndex == 20 || providerIndex == 30)
						{
							System.Windows.Forms.DialogResult appPasswordAnswer = System.Windows.Forms.MessageBox.Show(StringTable.Get(88397), messageCaption, loginButtons, System.Windows.Forms.MessageBoxIcon.Exclamation);
							System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(StringTable.Get(87074)));
						}
						else if (providerIndex == 22)
						{
							System.Windows.Forms.DialogResult folderRightsAnswer = System.Windows.Forms.MessageBox.Show(StringTable.Get(69608), messageCaption, loginButtons, System.Windows.Forms.MessageBoxIcon.Exclamation);
							System.Diagnostics.Process.Start(StringTable.Get(88837));
						}
						else if (providerIndex == 23 || providerIndex == 31 || providerIndex == 32 || providerIndex == 33 || providerIndex == 29)
							System.Windows.Forms.MessageBox.Show(StringTable.Get(70114), messageCaption, loginButtons, System.Windows.Forms.MessageBoxIcon.Exclamation);
						EnableControls();
						return;
					}
					// Create NEW Folder Base on User Input
					try
					{
						// For providers 23, 31 and 29 in non-sandbox mode, no root folder is
						// created; the name is only read again from the text box.
						if (providerIndex == 23 || providerIndex == 31 || providerIndex == 29)
						{
							if (!ownFoldersCheckBox2.Checked) //Not Sandbox
							{
								targetFolder = folderNameTextBox.Text.ToString();
							}
							else //Sandbox
							{
								try
								{
									// Sandbox: the folder named in the text box is deleted, with
									// any failure ignored. targetFolder is then emptied so uploads
									// are placed without a root prefix.
									bool deleted = chilkatImap.DeleteMailbox(targetFolder);
								}
								catch
								{
								}
								targetFolder = string.Empty;
							}
						}
						else
						{
							if (!ownFoldersCheckBox2.Checked) //Not Sandbox
							{
								// All other providers in non-sandbox mode get the root folder
								// created before any file is uploaded.
								success = chilkatImap.CreateMailbox(targetFolder);
							}
							else //Sandbox
							{
								try
								{
									bool deleted = chilkatImap.DeleteMailbox(targetFolder);
								}
								catch
								{
								}
								targetFolder = string.Empty;
							}
						}
					}
					catch
					{
					}
				}
				else
				{
					try
					{
						// The constructor takes the credentials directly, so a failed connection
						// surfaces here as an exception and takes the same provider-specific path
						// as a failed Chilkat login.
						asposeImap = new Aspose.Email.Clients.Imap.ImapClient(serverHost, serverPort, loginUser, loginPassword);
						asposeImap.Timeout = 400000;
					}
					catch
					{
						System.Windows.Forms.MessageBoxButtons loginButtons = System.Windows.Forms.MessageBoxButtons.OK;
						if (providerIndex == 20 || providerIndex == 30)
						{
							System.Windows.Forms.DialogResult appPasswordAnswer = System.Windows.Forms.MessageBox.Show(StringTable.Get(88397), messageCaption, loginButtons, System.Windows.Forms.MessageBoxIcon.Exclamation);
							System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(StringTable.Get(87074)));
						}
						else if (providerIndex == 22)
						{
							System.Windows.Forms.DialogResult folderRightsAnswer = System.Windows.Forms.MessageBox.Show(StringTable.Get(69608), messageCaption, loginButtons, System.Windows.Forms.MessageBoxIcon.Exclamation);
							System.Diagnostics.Process.Start(StringTable.Get(88837));
						}
						else if (providerIndex == 23 || providerIndex == 31 || providerIndex == 32 || providerIndex == 33 || providerIndex == 29)
						{
							System.Windows.Forms.DialogResult accountAnswer = System.Windows.Forms.MessageBox.Show(StringTable.Get(70114), messageCaption, loginButtons, System.Windows.Forms.MessageBoxIcon.Exclamation);
						}
						EnableControls();
						return;
					}
					// Create NEW Folder Base on User Input
					if (providerIndex == 23 || providerIndex == 31 || providerIndex == 29)
					{
						if (!ownFoldersCheckBox2.Checked) //Not Sandbox
						{
							targetFolder = folderNameTextBox.Text.ToString();
						}
						else //Sandbox
						{
							try
							{
								asposeImap.DeleteFolder(targetFolder);
							}
							catch
							{
							}
							targetFolder = string.Empty;
						}
					}
					else
					{
						if (!ownFoldersCheckBox2.Checked) //Not Sandbox
						{
							// Unlike the Chilkat branch, the root folder is created only when
							// ExistFolder reports it missing.
							if (asposeImap.ExistFolder(targetFolder) == false)
							{
								asposeImap.CreateFolder(targetFolder);
							}
						}
						else //Sandbox
						{
							try
							{
								asposeImap.DeleteFolder(targetFolder);
							}
							catch
							{
							}
							targetFolder = string.Empty;
						}
					}
				}
				// Used to cut the source directory, plus the one character after it, from the
				// front of each file path.
				int sourceLength = strSourceDirectory.Length;
				// Files are matched to srcFoldersList by the same index, so that list needs at
				// least as many entries as srcMboxFiles.
				for (fileIndex = 0; fileIndex <= this.srcMboxFiles.Count - 1; fileIndex++)
				{
					try
					{
						// Checked before each file. Once set, the loop stops and the summary and
						// log use their alternative entries.
						if (this.UserConfirmed)
						{
							break;
						}
						bool isMboxFile = false;
						// A result of 1 marks the entry as a mailbox file, which keeps its last
						// path segment as its own folder in the loop below.
						int mboxCheck = CheckMboxFile(this.srcFoldersList[fileIndex].ToString());
						if (mboxCheck == -1)
						{
							EnableControls();
						}
						else if (mboxCheck == 1)
						{
							isMboxFile = true;
						}
						if (this.calendarAllDayCheckBox.Checked)
						{
							string folderPath = string.Empty;
							string relativePath = string.Empty;
							try
							{
								// Example: source "C:\Mail" (length 7) and file
								// "C:\Mail\Inbox\Work" give "Inbox\Work". A path shorter than that
								// throws, and relativePath stays empty.
								relativePath = this.srcMboxFiles[fileIndex].ToString().Substring(sourceLength + 1);
							}
							catch
							{
							}
							if (relativePath.Length > 4)
							{
								// A four-character suffix equal to table entry 54660 is removed.
								// This happens only when the path is longer than four characters.
								if (relativePath.Substring(relativePath.Length - 4, 4) == StringTable.Get(54660))
								{
									relativePath = relativePath.Remove(relativePath.Length - 4);
								}
							}
							// slashIndex only decides whether the path is split at all. If neither
							// the source directory nor the file path contains a backslash,
							// folderPath stays empty.
							int slashIndex = this.strSourceDirectory.ToString().LastIndexOf('\\');
							if (slashIndex == -1)
							{
								slashIndex = this.srcMboxFiles[fileIndex].ToString().LastIndexOf('\\');
							} //These two lines can help if source des not contain backslashes
							if (slashIndex != -1)
							{
								int nameIndex = this.srcMboxFiles[fileIndex].ToString().LastIndexOf('\\');
								if (nameIndex != -1)
								{
									string fileName = this.srcMboxFiles[fileIndex].ToString().Substring(nameIndex + 1);
									// Example: a 50-character file name loses its first 10
									// characters, and entry 11368 is put in front of the last 40
									// before it is shown as currentFolder.
									if (fileName.Length > 40)
									{
										fileName = fileName.Remove(0, fileName.Length - 40);
										fileName = StringTable.Get(11368) + fileName;
									}
									this.currentFolder = fileName;
								}
								relativePath = relativePath.Replace(StringTable.Get(93018), StringTable.Get(10249));
								// Example with separator S (entry 35230): "Inbox\Sub\Work" becomes
								// "Inbox"+S+"Sub"+S, and the remainder "Work" is appended only
								// when isMboxFile is true.
								while (slashIndex != -1)
								{
									slashIndex = relativePath.IndexOf('\\');
									if (slashIndex != -1)
									{
										string segment = relativePath.Substring(0, slashIndex);
										folderPath = folderPath + segment + StringTable.Get(35230);
										relativePath = relativePath.Remove(0, slashIndex + 1);
									}
									else
									{
										if (isMboxFile)
										{
											folderPath = folderPath + relativePath; //add the last folder name
										}

										break;
									}
								}
							}

							// Removes the trailing separator left when the last segment was not
							// appended. Example: "Inbox"+S+"Sub"+S becomes "Inbox"+S+"Sub".
							if (folderPath.Length > 0 && folderPath.Substring(folderPath.Length - 1) == StringTable.Get(35230))
							{
								folderPath = folderPath.Remove(folderPath.Length - 1);
							}
							string destinationPath = string.Empty; //This is the final root path after substitution ('Path to Start the Migration' parameter) with user input is done
							if (ownFoldersCheckBox2.Checked == false) //Not Sandbox
							{
								// Example: targetFolder "Archive" and folderPath "Inbox" give
								// "Archive"+S+"Inbox". An empty folderPath leaves just
								// "Archive"+S.
								destinationPath = targetFolder + StringTable.Get(35230) + folderPath;
							}
							else //Sandbox
							{
								destinationPath = folderPath;
							}
							this.currentMboxPath = this.srcMboxFiles[fileIndex].ToString();
							// Only the Chilkat client is passed; the Aspose slot is null.
							UploadFolderToImap(fileIndex, 21, null, destinationPath, this.srcFoldersList[fileIndex].ToString(), "", null, chilkatImap, null, this.srcMboxFiles[fileIndex].ToString());
						}
						else
						{
							// Same path derivation as the Chilkat branch; only the client handed
							// to UploadFolderToImap differs.
							string folderPath = string.Empty;
							string relativePath = string.Empty;
							try
							{
								relativePath = this.srcMboxFiles[fileIndex].ToString().Substring(sourceLength + 1);
							}
							catch
							{
							}
							if (relativePath.Length > 4)
							{
								if (relativePath.Substring(relativePath.Length - 4, 4) == StringTable.Get(54660))
								{
									relativePath = relativePath.Remove(relativePath.Length - 4);
								}
							}
							int slashIndex = this.strSourceDirectory.ToString().LastIndexOf('\\');
							if (slashIndex == -1)
							{
								slashIndex = this.srcMboxFiles[fileIndex].ToString().LastIndexOf('\\');
							} //These two lines can help if source des not contain backslashes
							if (slashIndex != -1)
							{
								int nameIndex = this.srcMboxFiles[fileIndex].ToString().LastIndexOf('\\');
								if (nameIndex != -1)
								{
									string fileName = this.srcMboxFiles[fileIndex].ToString().Substring(nameIndex + 1);
									if (fileName.Length > 40)
									{
										fileName = fileName.Remove(0, fileName.Length - 40);
										fileName = StringTable.Get(11368) + fileName;
									}
									this.currentFolder = fileName;
								}
								relativePath = relativePath.Replace(StringTable.Get(93018), StringTable.Get(10249));
								while (slashIndex != -1)
								{
									slashIndex = relativePath.IndexOf('\\');
									if (slashIndex != -1)
									{
										string segment = relativePath.Substring(0, slashIndex);
										folderPath = folderPath + segment + StringTable.Get(35230);
										relativePath = relativePath.Remove(0, slashIndex + 1);
									}
									else
									{
										if (isMboxFile)
										{
											folderPath = folderPath + relativePath; //add the last folder name
										}

										break;
									}
								}
							}

							if (folderPath.Length > 0 && folderPath.Substring(folderPath.Length - 1) == StringTable.Get(35230))
							{
								folderPath = folderPath.Remove(folderPath.Length - 1);
							}
							string destinationPath = string.Empty; //This is the final root path after substitution ('Path to Start the Migration' parameter) with user input is done
							if (ownFoldersCheckBox2.Checked == false) //Not Sandbox
							{
								destinationPath = targetFolder + StringTable.Get(35230) + folderPath;
							}
							else //Sandbox
							{
								destinationPath = folderPath;
							}
							this.currentMboxPath = this.srcMboxFiles[fileIndex].ToString();
							// Only the Aspose client is passed; the Chilkat slot is null.
							UploadFolderToImap(fileIndex, 21, null, destinationPath, this.srcFoldersList[fileIndex].ToString(), "", asposeImap, null, null, this.srcMboxFiles[fileIndex].ToString());
						}
					}
					catch (System.Exception ex)
					{
						// Either client may be null here, depending on the branch taken, hence the
						// null-conditional calls.
						chilkatImap?.Disconnect();
						asposeImap?.Dispose();
						System.Windows.Forms.DialogResult errorAnswer = System.Windows.Forms.MessageBox.Show(ex.Message);
						EnableControls();
						return;
					}
				}

				// CLOSE IMAP CONNECTION
				if (this.calendarAllDayCheckBox.Checked)
				{
					// Errors while closing are ignored, so the summary and log below are still
					// produced.
					try
					{
						bool disconnected = chilkatImap.Disconnect();
					}
					catch
					{
					}
				}
				else
				{
					try
					{
						asposeImap.Dispose();
					}
					catch
					{
					}
				}
				string message = null;
				// The base summary text depends on whether the loop was stopped through
				// UserConfirmed.
				if (this.UserConfirmed)
				{
					message = StringTable.Get(34431);
				}
				else
				{
					message = StringTable.Get(34470);
				}
				string targetName = folderNameTextBox.Text.Trim(); //Where email target are saved in remote destination

				try
				{
					//Write in log
					string logLine = string.Empty;
					// The log records either the root folder name or the sandbox entry, then a
					// second line that depends on UserConfirmed. Logging failures are swallowed.
					if (!ownFoldersCheckBox2.Checked)
					{
						logLine = StringTable.Get(34252) + folderNameTextBox.Text.Trim();
					}
					else
					{
						logLine = StringTable.Get(38034);
					}
					AppendLogLineToFolder(logLine);
					if (this.UserConfirmed)
					{
						AppendLogLineToFolder(StringTable.Get(34291));
					}
					else
					{
						AppendLogLineToFolder(StringTable.Get(34346));
					}
				}
				catch
				{
				}
				// Providers not listed in either chain get only the base message, with no folder
				// name appended.
				if (this.ownFoldersCheckBox2.Checked)
				{
					//Sandbox mode
					if (providerIndex == 20)
					{
						message = message + StringTable.Get(38071);
					}
					else if (providerIndex == 30)
					{
						message = message + StringTable.Get(96509);
					}
					else if (providerIndex == 22)
					{
						message = message + StringTable.Get(38417);
					}
					else if (providerIndex == 23)
					{
						message = message + StringTable.Get(38579);
					}
					else if (providerIndex == 31)
					{
						message = message + StringTable.Get(38751);
					}
					else if (providerIndex == 32)
					{
						message = message + StringTable.Get(38921);
					}
					else if (providerIndex == 33)
					{
						message = message + StringTable.Get(39103);
					}
					else if (providerIndex == 29)
					{
						message = message + StringTable.Get(39269);
					}
				}
				else
				{
					if (providerIndex == 20)
						message = message + StringTable.Get(39419) + targetName;
					else if (providerIndex == 30)
						message = message + StringTable.Get(96675) + targetName;
					else if (providerIndex == 22)
						message = message + StringTable.Get(39705) + targetName;
					else if (providerIndex == 23)
						message = message + StringTable.Get(39837) + targetName;
					else if (providerIndex == 31)
						message = message + StringTable.Get(39979) + targetName;
					else if (providerIndex == 32)
						message = message + StringTable.Get(40119) + targetName;
					else if (providerIndex == 33)
						message = message + StringTable.Get(40271) + targetName;
					else if (providerIndex == 29)
						message = message + StringTable.Get(40407) + targetName;
				}
				EnableControls();
				// Controls are re-enabled before this modal box, so the form is usable again while
				// the summary is open.
				System.Windows.Forms.DialogResult summaryAnswer = Wizard.TopMostMessageBox.Show(message, messageCaption);
				if (this.isNodeChecked)
				{
					message = StringTable.Get(94899);
					Wizard.TopMostMessageBox.Show(message, messageCaption);
				}
				// The report is opened by starting the program named by entry 35136 with the file
				// path as its argument, and only if the file exists.
				string reportFile = this.installFolderPath + StringTable.Get(35090);
				if (System.IO.File.Exists(reportFile))
				{
					System.Diagnostics.Process.Start(StringTable.Get(35136), reportFile);
				}
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.DialogResult failureAnswer = System.Windows.Forms.MessageBox.Show(ex.Message);
				EnableControls();
			}
		}

		private void UpdateStatus(string text, bool bold)
		{
			try
			{
				// savingTabPage2 lives on the same UI thread as gmailSearchLabel, so its
				// InvokeRequired answer also applies to the label.
				if (!this.savingTabPage2.InvokeRequired)
				{
					this.gmailSearchLabel.Text = text;
				}
				else
				{
					Wizard.SetStatusDelegate handler = UpdateStatus;
					object[] args = new object[2];
					args[0] = text;
					args[1] = bold;
					// Invoke blocks until the UI thread has run the call. The re-entered
					// UpdateStatus then takes the direct branch, and any exception is swallowed.
					object result = this.Invoke(handler, args);
				}
			}
			catch
			{
			}
		}
	}
}
#pragma warning restore CS8632, CS8600, CS8603, CS8625
