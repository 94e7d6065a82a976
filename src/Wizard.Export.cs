using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Threading; //for multi-threading
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Exchange.WebService;
using System.Net.NetworkInformation;
using System.Net.Configuration;
using System.Windows.Forms.Design;
using App.Resources;
namespace QuadeRio
{
	public partial class Wizard : Form
	{
		private void ExportToOffice365()
		{
			try
			{
				if ((ServerType != 0 && ServerType != 1) || exchangeSubfolderCheckBox.Checked == false)
				{
					if (KeepTreeCheckBox.Checked == false)
					{
						string SubFolderName = String.Empty;
						if (ownFoldersCheckBox.Checked == false)
						{
							SubFolderName = folderPathBox.Text.ToString() + "_" + UserName;
						}
						else
						{
							SubFolderName = String.Empty;
						}
						folderPathPrefix = SubFolderName;
						var service = Client;
						String HierarchyFolderName = String.Empty;
						if (!advancedDebugCheckBox.Visible)
						{
							HierarchyFolderName = mailboxInfo.RootUri;
						}
						else
						{
							if (advancedDebugCheckBox.Checked)
							{
								HierarchyFolderName = mailboxInfo.RootUri;
							}
							else
							{
								HierarchyFolderName = "msgfolderroot";
							}
						}
						if (ownFoldersCheckBox.Checked == false)
						{
							createdFolder = service.CreateFolder(HierarchyFolderName, SubFolderName);
						}
					}
				}
				ReadFolderStructure(11, null, null, "", "", "", null, null, null);
				String OutputMessage = null;
				if (UserConfirmed == true)
				{
					OutputMessage = "1. All your accessible items from all selected folder(s) are successfully exported to a Folder on Live.";
				}
				else
				{
					OutputMessage = "1. All contacts from cabinet files are successfully exported to a Folder on Live.";
				}
				try
				{
					String InformationLog = String.Empty;
					if (ownFoldersCheckBox.Checked == true)
					{
						InformationLog = "Output Location : Folder Tree";
					}
					else
					{
						InformationLog = "Output Location : Folder Tree" + folderPathBox.Text.Trim();
					}
					AppendLogLineToFolder(InformationLog);
					if (UserConfirmed == true)
					{
						AppendLogLineToFolder(" |--Migration Mode: Contacts only (.NET)");
					}
					else
					{
						AppendLogLineToFolder(" |--Migration Mode: Full Migration (.NET)");
					}
				}
				catch
				{
				}
				String Location = folderPathBox.Text.Trim();
				if (ownFoldersCheckBox.Checked == true)
				{
					if (providerIndex == 25 || providerIndex == 34)
					{
						OutputMessage = OutputMessage + " and all your accessible items are successfully exported to a folder on Live.";
					}
					else
					{
						OutputMessage = OutputMessage + " and all your accessible items are successfully exported to the folder(s) one the Live account.";
					}
				}
				else
				{
					if (providerIndex == 25 || providerIndex == 34)
					{
						OutputMessage = OutputMessage + " and all your accessible items are successfully exported to a folder on Live.\n\n \t" + Location;
					}
					else
					{
						OutputMessage = OutputMessage + " and all your accessible items are successfully exported to the folder(s) one the Live account.\n\n \t" + Location;
					}
				}
				ResetUi();
				EnableControls();
				if ((ServerType != 0 && ServerType != 1) || exchangeSubfolderCheckBox.Checked == false)
				{
					DialogResult DR = TopMostMessageBox.Show(OutputMessage, messageCaption);
				}
				if (isNodeChecked == true)
				{
					String Verification = null;
					if (isBrandedEdition == true)
					{
						Verification = expectedHost + "\n\nDo you want to Verify the output folder and account?";
					}
					else
					{
						Verification = "Do you want to Verify the output folder and account?";
					}
					TopMostMessageBox.Show(Verification, messageCaption);
				}
				String OutputFile = installFolderPath + StringTable.Get(35090);
				if ((ServerType == 0 || ServerType == 1) && exchangeSubfolderCheckBox.Checked == true)
				{
					OutputFile = installFolderPath + StringTable.Get(35090);
					if (Directory.Exists(OutputFile))
					{
						System.Diagnostics.Process.Start("explorer.exe", OutputFile);
					}
				}
				else
				{
					if (File.Exists(OutputFile))
					{
						System.Diagnostics.Process.Start("explorer.exe", OutputFile);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				ResetUi();
			}
		}
		private void ExportToExchangeServer()
		{
			try
			{
				if ((ServerType != 0 && ServerType != 1) || exchangeSubfolderCheckBox.Checked == false)
				{
					if (KeepTreeCheckBox.Checked == false)
					{
						string SubFolderName = String.Empty;
						if (ownFoldersCheckBox.Checked == false)
						{
							SubFolderName = folderPathBox.Text.ToString() + "_" + UserName;
						}
						else
						{
							SubFolderName = String.Empty;
						}
						folderPathPrefix = SubFolderName;
						var service = Client;
						String HierarchyFolderName = String.Empty;
						if (!advancedDebugCheckBox.Visible)
						{
							HierarchyFolderName = mailboxInfo.RootUri;
						}
						else
						{
							if (advancedDebugCheckBox.Checked)
							{
								HierarchyFolderName = mailboxInfo.RootUri;
							}
							else
							{
								HierarchyFolderName = "msgfolderroot";
							}
						}
						if (ownFoldersCheckBox.Checked == false)
						{
							createdFolder = service.CreateFolder(HierarchyFolderName, SubFolderName);
						}// create folder on Live
					}
				}
				ReadFolderStructure(23, null, null, "", "", "", null, null, null);
				String OutputMessage = null;
				if (UserConfirmed == true)
				{
					OutputMessage = "1. All your accessible items from all selected folder(s) are successfully exported to a Folder on Live.";
				}
				else
				{
					OutputMessage = "1. All contacts from cabinet files are successfully exported to a Folder on Live.";
				}
				try
				{
					String InformationLog = String.Empty;
					if (ownFoldersCheckBox.Checked == true)
					{
						InformationLog = "Output Location : Folder Tree";
					}
					else
					{
						InformationLog = "Output Location : Folder Tree" + folderPathBox.Text.Trim();
					}
					AppendLogLineToFolder(InformationLog);
					if (UserConfirmed == true)
					{
						AppendLogLineToFolder(" |--Migration Mode: Contacts only (.NET)");
					}
					else
					{
						AppendLogLineToFolder(" |--Migration Mode: Full Migration (.NET)");
					}
				}
				catch
				{
				}
				String Location = folderPathBox.Text.Trim();
				if (ownFoldersCheckBox.Checked == true)
				{
					OutputMessage = OutputMessage + " and all your accessible items are successfully exported to a folder(s) on Live.";
				}
				else
				{
					OutputMessage = OutputMessage + " and all your accessible items are successfully exported to a folder(s) on Live.\n\n \t" + Location;
				}
				ResetUi();
				EnableControls();
				if ((ServerType != 0 && ServerType != 1) || exchangeSubfolderCheckBox.Checked == false)
				{
					DialogResult DR = TopMostMessageBox.Show(OutputMessage, messageCaption);
				}
				if (isNodeChecked == true)
				{
					String Verification = null;
					if (isBrandedEdition == true)
					{
						Verification = expectedHost + "\n\nDo you want to Verify the output folder and account?";
					}
					else
					{
						Verification = "Do you want to Verify the output folder and account?";
					}
					DialogResult DR = TopMostMessageBox.Show(Verification, messageCaption);
				}
				String OutputFile = installFolderPath + StringTable.Get(35090);
				if ((ServerType == 0 || ServerType == 1) && exchangeSubfolderCheckBox.Checked == true)
				{
					OutputFile = installFolderPath + StringTable.Get(35090);
					if (Directory.Exists(OutputFile))
					{
						System.Diagnostics.Process.Start("explorer.exe", OutputFile);
					}
				}
				else
				{
					if (File.Exists(OutputFile))
					{
						System.Diagnostics.Process.Start("explorer.exe", OutputFile);
					}
				}
			}
			catch (Exception ex)
			{
				DialogResult dr = MessageBox.Show(ex.Message);
				ResetUi();
			}
		}
		private void ExportToPst()
		{
			try
			{
				try
				{
					if (KeepTreeCheckBox.Checked == false)
					{
						if ((ServerType == 0 || ServerType == 1) && exchangeSubfolderCheckBox.Checked == true)
						{
							ReadFolderStructure(0, null, null, "", "", "", null, null, null);
						}
						else
						{
							archiveStorage = Aspose.Email.Storage.Pst.PersonalStorage.Create(folderPathBox.Text.Trim(), Aspose.Email.Storage.Pst.FileFormatVersion.Unicode);
							archiveStorage.Store.ChangeDisplayName(saveDialog.FileName);
							pstBasePath = folderPathBox.Text;
							currentPstPath = pstBasePath;
							exportFolderPath = saveDialog.FileName;
							pstPartNumber = 0;
							ReadFolderStructure(0, null, archiveStorage.RootFolder, "", "", "", null, null, null);
						}
					}
					else
					{
						ReadFolderStructure(0, null, null, "", "", "", null, null, null);
					}
				}
				catch
				{
					if (archiveStorage != null)
						archiveStorage.Dispose();
					throw;
				}
				try
				{
					if (archiveStorage != null)
					{
						archiveStorage.Dispose();
					}
				}
				catch
				{
				}
				String OutputMessage;
				if (UserConfirmed == true)
				{
					OutputMessage = "1. All your accessible items from all selected folder(s) are successfully exported to a Folder on Live.";
				}
				else
				{
					OutputMessage = "1. All contacts from cabinet files are successfully exported to a Folder on Live.";
				}
				String Location = folderPathBox.Text.Trim();
				if (KeepTreeCheckBox.Checked == false)
				{
					if (mailboxesLoaded == true && impersonateCheckBox.Checked == true)
					{
						int Index = folderPathBox.Text.LastIndexOf('\\');
						if (Index != -1)
						{
							Location = folderPathBox.Text.Substring(0);
							Location = Location.Remove(Index + 1);
						}
					}
					else
					{
						if (advancedFlattenCheckBox.Checked == true)
						{
							Location = Location.Substring(0, Location.Length);
							Location = Location + "_Contacts.csv";
						}
					}
				}
				OutputMessage = OutputMessage + "\n\n \t" + Location;
				try
				{
					String InformationLog = "Output Location : Folder Tree" + Location;
					AppendLogLineToFolder(InformationLog);
					if (UserConfirmed == true)
					{
						AppendLogLineToFolder(" |--Migration Mode: Contacts only (.NET)");
					}
					else
					{
						AppendLogLineToFolder(" |--Migration Mode: Full Migration (.NET)");
					}
				}
				catch
				{
				}
				String LocationEmail = String.Empty;
				if (KeepTreeCheckBox.Checked == false)
				{
					int Index = folderPathBox.Text.LastIndexOf('\\');
					if (Index != -1)
					{
						LocationEmail = folderPathBox.Text.Substring(0);
						LocationEmail = LocationEmail.Remove(Index + 1);
					}
				}
				else
				{
					LocationEmail = folderPathBox.Text;
				}
				ResetUi();
				EnableControls();
				if ((ServerType != 0 && ServerType != 1) || exchangeSubfolderCheckBox.Checked == false)
				{
					DialogResult DR = TopMostMessageBox.Show(OutputMessage, messageCaption);
				}
				if (isNodeChecked == true)
				{
					String Verification = null;
					if (isBrandedEdition == true)
					{
						Verification = expectedHost + "\n\nDo you want to Verify the output folder and account?";
					}
					else
					{
						Verification = "Do you want to Verify the output folder and account?";
					}
					TopMostMessageBox.Show(Verification, messageCaption);
				}
				String OutputFile = installFolderPath + StringTable.Get(35090);
				if ((ServerType == 0 || ServerType == 1) && exchangeSubfolderCheckBox.Checked == true)
				{
					OutputFile = installFolderPath + StringTable.Get(35090);
					if (Directory.Exists(OutputFile))
					{
						System.Diagnostics.Process.Start("explorer.exe", OutputFile);
					}
				}
				else
				{
					if (File.Exists(OutputFile))
					{
						System.Diagnostics.Process.Start("explorer.exe", OutputFile);
					}
				}
				if (Directory.Exists(LocationEmail))
				{
					System.Diagnostics.Process.Start("explorer.exe", LocationEmail);
				}
			}
			catch (Exception ex)
			{
				DialogResult dr = MessageBox.Show(ex.Message);
				ResetUi();
				EnableControls();
			}
		}
		// The well-known folder names in the mailbox language (languageIndex), in the words of LocalizeFolderName.
		private void LoadLocalizedStrings(ref String deletedItems, ref String inbox, ref String outbox, ref String drafts, ref String sentItems, ref String calendar, ref String contacts)
		{
			String[] names = { deletedItems, inbox, outbox, drafts, sentItems, calendar, contacts };
			for (int i = 0; i < names.Length; i++)
			{
				String english = names[i];
				String localized = LocalizeFolderName(ref english);
				if (localized.Length > 0)
					names[i] = localized;
			}
			deletedItems = names[0];
			inbox = names[1];
			outbox = names[2];
			drafts = names[3];
			sentItems = names[4];
			calendar = names[5];
			contacts = names[6];
		}
		private void LoadLoginHelpStrings(ref String Cloud, ref String LoginScope, ref String Reason, ref String Reason2, ref String Suggestion, ref String Suggestion2, ref String Suggestion3)
		{
			if (languageIndex == 1)
			{
				Cloud = "on Live";
				LoginScope = "cloudmig-live-tenant";
				Reason = "1. App Password is not generated or Live Two Factor Authentication is not Turned On.";
				Reason2 = "\n\n\t1. Access denied to data.";
				Suggestion = "Make sure to generate a Unique APP Password and Turn On Live Two Factor Authentication!";
				Suggestion2 = "\nYou cannot authenticate using your Live password or physical Yubi Key. ";
				Suggestion3 = "\n\nFor more information, kindly Login using your live email address and APP password.";
			}
			else if (languageIndex == 2)
			{
				Cloud = "for iCloud Migration";
				LoginScope = "iCloud-mig";
				Reason = "1. App Password is not generated or iCloud Two Factor Authentication is not Turned On.";
				Reason2 = "\n\n\t1. Access denied to data.";
				Suggestion2 = "\nYou cannot authenticate using your iCloud password or physical Yubi Key. ";
				Suggestion3 = "\n\nFor more information, kindly Login using your iCloud email address and APP password.";
			}
			else if (languageIndex == 3)
			{
				Cloud = "for Zoho Migration";
				LoginScope = "Zoho-mig";
				Reason = "1. App Password is not generated or Zoho Two Factor Authentication is not Turned On.";
				Reason2 = "\n\n\t1. Access denied to data.";
				Suggestion2 = "\nYou cannot authenticate using your Zoho password or physical Yubi Key. ";
				Suggestion3 = "\n\nFor more information, kindly Login using your Zoho email address and APP password.";
			}
			else if (languageIndex == 4)
			{
				Cloud = "on Google";
				LoginScope = "Google-mig";
				Reason = "1. Google Console scopes are not updated or app is not verified by Google.";
				Reason2 = "\n\n\t1. Access denied to data.";
				Suggestion2 = "\nOR ";
				Suggestion3 = "\nEnable 2-Step Verification and App Paswords";
			}
			else if (languageIndex == 5)
			{
				Cloud = "for Open XChange Migration";
				LoginScope = "Dovecot-mig";
				Reason = "1. The username entered is not valid.";
				Reason2 = "\n\n\t1. Access denied to data.";
				Suggestion2 = "\nOR ";
				Suggestion3 = "\nEnable 2-Step Verification and App Paswords";
			}
			else if (languageIndex == 6)
			{
				Cloud = "for IMAP Mailbox Migration";
				LoginScope = "IMAP-mig";
				Reason = "1. The username entered is not valid.";
				Reason2 = "\n\n\t1. Access denied to data.";
				Suggestion2 = "\nOR ";
				Suggestion3 = "\nEnable 2-Step Verification and App Paswords";
			}
			else if (languageIndex == 7)
			{
				Cloud = "for IMAP Mailbox Migration";
				LoginScope = "outlook-mig";
				Reason = "1. Two factor authentication is not turned on.";
				Reason2 = "\n\n\t1. Access denied to data.";
				Suggestion2 = "\nOR ";
				Suggestion3 = "\nEnable 2-Step Verification and App Paswords";
			}
			else if (languageIndex == 8)
			{
				Cloud = "for AOL Mailbox Migration";
				LoginScope = "aol-mig";
				Reason = "1. Username appears to be incorrect or password is incorrect.";
				Reason2 = "\n\n\t1. Access denied to data.";
				Suggestion2 = "\nOR ";
				Suggestion3 = "\nEnable 2-Step Verification and App Paswords";
			}
		}
	}
}
