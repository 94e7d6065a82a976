/*
 * Reconfigures the wizard's target panel each time the user picks a row in targetListView.
 * HandleListSelectionChanged first hides and resets a shared block of advanced and account
 * controls. It then branches on the row index stored in providerIndex. Rows 0 and 13 get a local
 * output path with a timestamped file name, a large group of rows gets account fields, row 15
 * searches for a profile folder under the user's application data, and the remaining rows get a
 * timestamped desktop folder. Most branches also set defaultFileName and may adjust saveDialog, so
 * later reads of these fields reflect the last selection.
 */
using System;


using System.Windows.Forms;

using System.IO;

using System.Security;
using Microsoft.Win32;
using Chilkat;
using BrightIdeasSoftware;
using Task = System.Threading.Tasks.Task;
using System.Data.SQLite;

using System.Threading.Tasks;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Util.Store;

using Google.Apis.Auth;
using Google.Apis.Services;
using Google.Apis.Requests;
using Google.Apis.Gmail.v1;
using MailBee.Mime;

using Microsoft.Identity.Client;

using Aspose.Email.Mapi;
using MailMessage = System.Net.Mail.MailMessage;
using App.Resources;

namespace QuadeRio
{
	public partial class Wizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Because the reset block runs before any branch, controls shown for an earlier selection
		/// are hidden again before the new branch decides what to show.
		/// </summary>
		private void HandleListSelectionChanged(object sender,EventArgs e)
		{
			// An index of -1 means no row is selected; returning here leaves the previous layout
			// and providerIndex untouched.
			int selectedindex=targetListView.SelectedIndex; if(selectedindex==-1) return;
startButton.Text=StringTable.Get(15431);
ownFoldersCheckBox.Visible=false;
exchangeDomainLabel.Visible=false;
impersonateCheckBox.Visible=false;
impersonateCheckBox.Text=StringTable.Get(21684);
advancedFlattenCheckBox.Visible=false;
advancedEncodingComboBox.Visible=false;
advancedDebugCheckBox.Visible=false;
advancedPreviewCheckBox.Visible=false;
// The advanced tab is removed on every change, and no branch in this method adds it back.
mainTabControl.TabPages.Remove(advancedTab);
// mailboxesLoaded is cleared only when exchangeSubfolderCheckBox is unchecked, so with that box
// checked a previously loaded mailbox list still counts in the tests below.
if(!exchangeSubfolderCheckBox.Checked)
{
mailboxesLoaded=false;
impersonateCheckBox.Visible=false;
}
// The credential in oauthCredential is dropped on every switch, so one obtained for a row is not
// carried into the next.
oauthCredential=null;
gmailFilterComboBox.Visible=true;
folderLabel.Visible=true;
advancedTabCheck.Checked=false;
advancedTabCheck.Visible=false;
advancedTimeoutLabel.Visible=false;
advancedLogCheckBox.Visible=false;
advancedCacheCheckBox.Visible=false;
advancedKeepAliveCheckBox.Visible=false;
advancedIgnoreCertCheckBox.Visible=false;
advancedUseTlsCheckBox.Visible=false;
advancedUseSslCheckBox.Visible=false;
advancedLogCheckBox.Checked=false;
advancedCacheCheckBox.Checked=false;
advancedKeepAliveCheckBox.Checked=false;
advancedIgnoreCertCheckBox.Checked=false;
advancedUseTlsCheckBox.Checked=false;
advancedUseSslCheckBox.Checked=false;
advancedSeparatorLabel.Visible=false;
quoteCheckBox.Visible=false;
advancedCompareCheckBox.Visible=false;
advancedMaxSizeTextBox.Visible=false;
advancedCompareLabel.Visible=false;
createFolderCheckBox.Visible=false;
advancedSortCheckBox.Visible=false;
advancedSuffixLabel.Text=StringTable.Get(18789);
advancedPrefixLabel.Text=StringTable.Get(19694);
advancedSuffixLabel.Visible=false;
advancedPrefixLabel.Visible=false;
exchangeIncludeCheckBox.Visible=false;
targetListView.Hide();
targetListView.TabStop=true;
OLVListItem item=targetListView.GetItem(selectedindex);
gmailFolderComboBox.Text=item.Text;
folderPathBox.Text="";
browseButton.Enabled=true;
// providerIndex is the raw row index, so every numeric case below depends on the row order in
// targetListView.
providerIndex=selectedindex;
// Row 0 shows the output path and browse button, hides the account fields and turns on the date
// filter.
if(providerIndex==0)
{
gmailFolderLabel.Visible=true;
folderPathBox.Visible=true;
browseButton.Visible=true;
gmailSecurityLabel.Visible=false;
emailTextBox2.Visible=false;
gmailPortLabel.Visible=false;
passwordTextBox2.Visible=false;
gmailHostLabel.Visible=false;
domainLabel.Visible=false;
serverTextBox.Visible=false;
portTextBox.Visible=false;
gmailErrorLabel.Visible=false;
exchangeIncludeCheckBox.Visible=false;
enableDateCheck.Visible=true;
dateCombo.Visible=true;
enableDateCheck.Enabled=true;
// dateCombo follows the current state of enableDateCheck, so a filter that was already checked
// stays usable.
if(enableDateCheck.Checked) dateCombo.Enabled=true; else dateCombo.Enabled=false;
gmailFilterComboBox.Visible=false;
folderLabel.Visible=false;
gmailFilterComboBox.Enabled=false;
folderLabel.Enabled=false;
// The path starts at the desktop; each of the three exits below appends a separator and a
// timestamped name.
folderPathBox.Text=System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
saveDialog.InitialDirectory=folderPathBox.Text;

defaultFileName=StringTable.Get(71231);

advancedFlattenCheckBox.Visible=true;
advancedEncodingComboBox.Visible=true;

	advancedFlattenCheckBox.Enabled=true;
	advancedEncodingComboBox.Enabled=true;



			// KeepTreeCheckBox takes priority over mailboxesLoaded: when both are set, only this
			// exit runs, and saveDialog.Filter keeps its previous value.
			if(KeepTreeCheckBox.Checked)
			{
 var dt1= DateTime.Now;string currdatetime=dt1.ToString(StringTable.Get(10252));
string PSTfilename=string.Empty;
// Example: in a branded edition the name is folderPrefix, then a table string, then the timestamp;
// otherwise it is the timestamp alone.
if(isBrandedEdition) PSTfilename=folderPrefix+StringTable.Get(10314)+currdatetime; else PSTfilename=currdatetime;
saveDialog.FileName = PSTfilename;
 folderPathBox.Text = folderPathBox.Text + StringTable.Get(10249) +PSTfilename; 
		return;
		}
		// With mailboxes loaded, the branded prefix is not applied (unlike the other two exits),
		// and impersonateCheckBox is shown.
		if(mailboxesLoaded)
		{
		impersonateCheckBox.Visible=true;
		gmailFilterComboBox.Visible=false;
		folderLabel.Visible=false;		
var dt1= DateTime.Now;string pstName=dt1.ToString(StringTable.Get(10252));
saveDialog.FileName = pstName;
saveDialog.Filter =StringTable.Get(31784);
		 folderPathBox.Text = folderPathBox.Text + StringTable.Get(10249) +pstName+StringTable.Get(53436);return;
}
		// The default exit builds the name the same way as the tree exit, but it also sets the
		// filter and appends a table string after the name.
		var now= DateTime.Now;string pstfilename=now.ToString(StringTable.Get(10252));
string pstPSTfilename=string.Empty;
if(isBrandedEdition) pstPSTfilename=folderPrefix+StringTable.Get(10314)+pstfilename; else pstPSTfilename=pstfilename;
saveDialog.FileName = pstPSTfilename;
saveDialog.Filter =StringTable.Get(31784);
		 folderPathBox.Text = folderPathBox.Text + StringTable.Get(10249) +pstPSTfilename +StringTable.Get(53436);return;
}
// All remaining rows start with the date filter hidden; the account branch below turns it back on.
enableDateCheck.Visible=false;
 dateCombo.Visible=false;

	enableDateCheck.Enabled=false;
	dateCombo.Enabled=false;
// In the account-based rows, the local path is hidden, the email field is shown and label texts
// are chosen per row.
if(providerIndex==18  ||providerIndex==19 || providerIndex==20 || providerIndex==21 
|| providerIndex==25  || providerIndex==26   || providerIndex==27    || providerIndex==29   || providerIndex==30   || providerIndex==31   || providerIndex==32  || providerIndex==28 || providerIndex==34)  
 {
ownFoldersCheckBox.Visible=true;
exchangeDomainLabel.Visible=true;
gmailFilterComboBox.Visible=false;
folderLabel.Visible=false;
// Rows 18, 20 and 29 also show the prefix and suffix labels with a row-specific suffix text; row
// 28 reuses row 27's label text.
if(providerIndex==25 || providerIndex==34) gmailSecurityLabel.Text=StringTable.Get(22199);  else if(providerIndex==26) gmailSecurityLabel.Text=StringTable.Get(71476); else if(providerIndex==27) gmailSecurityLabel.Text=StringTable.Get(81137); else if(providerIndex==18) {
		gmailSecurityLabel.Text=StringTable.Get(81184);
		advancedSuffixLabel.Visible = true; 
			advancedPrefixLabel.Visible = true;
				advancedSuffixLabel.Text = StringTable.Get(71726); 
			advancedPrefixLabel.Visible = true;
			advancedPrefixLabel.Text = StringTable.Get(81233); }
else if(providerIndex==29)
		{
		gmailSecurityLabel.Text=StringTable.Get(81703);
		advancedSuffixLabel.Visible = true; 
			advancedPrefixLabel.Visible = true;
				advancedSuffixLabel.Text = StringTable.Get(81742); 
			advancedPrefixLabel.Visible = true;
			advancedPrefixLabel.Text = StringTable.Get(81233);
		}
 else if(providerIndex==19) gmailSecurityLabel.Text=StringTable.Get(30886); else if(providerIndex==20)
{
gmailSecurityLabel.Text=StringTable.Get(81851);
advancedSuffixLabel.Visible = true; 
			advancedPrefixLabel.Visible = true;
				advancedSuffixLabel.Text = StringTable.Get(72088); 
			advancedPrefixLabel.Visible = true;
			advancedPrefixLabel.Text = StringTable.Get(81233);
		} 
else if(providerIndex==21)  gmailSecurityLabel.Text=StringTable.Get(81898); else if(providerIndex==30) gmailSecurityLabel.Text=StringTable.Get(81945); else if(providerIndex==31) gmailSecurityLabel.Text=StringTable.Get(81990); else if(providerIndex==32) gmailSecurityLabel.Text=StringTable.Get(82027); else if(providerIndex==28) gmailSecurityLabel.Text=StringTable.Get(81137); 

// These eight rows can show advancedTabCheck, but only when the tree option or loaded mailboxes
// are present and ServerType, a field separate from providerIndex, is not 19.
if(providerIndex==18 || providerIndex==20 || providerIndex==21 || providerIndex==29 || providerIndex==30 || providerIndex==31 || providerIndex==32 || providerIndex==28  )
{
if(KeepTreeCheckBox.Checked || mailboxesLoaded)
		{
		if(ServerType!=19)
		{
		advancedTabCheck.Visible=true;
		advancedTimeoutLabel.Visible=true;
		}
		}			
}
// Each time rows 25, 26, 27 or 34 are chosen, the debug box is set on and preview off, replacing
// earlier choices. Impersonation is cleared unless mailboxes are already loaded.
if(providerIndex==25 || providerIndex==26 || providerIndex==27  || providerIndex==34)
{
 advancedDebugCheckBox.Visible=true;
advancedPreviewCheckBox.Visible=true;
       advancedDebugCheckBox.Checked=true;
       advancedPreviewCheckBox.Checked=false;
impersonateCheckBox.Visible=true;
impersonateCheckBox.Text=StringTable.Get(19299);
		if(!mailboxesLoaded) impersonateCheckBox.Checked=false;
	}
	
enableDateCheck.Visible=true;
dateCombo.Visible=true;
	enableDateCheck.Enabled=true;
	if(enableDateCheck.Checked) dateCombo.Enabled=true; else dateCombo.Enabled=false;

defaultFileName=StringTable.Get(70890);

gmailFilterComboBox.Visible=false;
folderLabel.Visible=false;
gmailFilterComboBox.Enabled=false;
folderLabel.Enabled=false;
// exchangeIncludeCheckBox appears for every account row except 19, 25, 26, 27 and 34.
if(providerIndex!=19 && providerIndex!=25 && providerIndex!=26 && providerIndex!=27 && providerIndex!=34)
exchangeIncludeCheckBox.Visible=true;
else
exchangeIncludeCheckBox.Visible=false;
			gmailFolderLabel.Visible=false;
		folderPathBox.Visible=false;
		browseButton.Visible=false;
		
	gmailSecurityLabel.Visible=true;
	emailTextBox2.Visible=true;
	
	
	// Rows 25 and 34 ask for no password.
	if(providerIndex==25 ||providerIndex==34 )
	{
	gmailPortLabel.Visible=false;
	passwordTextBox2.Visible=false;
	}
	else
	{
	 gmailPortLabel.Visible=true;
	passwordTextBox2.Visible=true;
	}
	
		 // folderPathBox is hidden but still receives the bare timestamp, so anything reading its
		 // text gets that value rather than a path.
		 var dt1= DateTime.Now;string currdatetime=dt1.ToString(StringTable.Get(10252));
   folderPathBox.Text=currdatetime;
   
   // Rows 26 and 27 ask only for a server. Row 28 asks for server, domain and port and shows the
   // error label. Other account rows hide all the host fields.
   if(providerIndex==26 || providerIndex==27)
   {
				gmailHostLabel.Visible=true;
				
		gmailHostLabel.Text=StringTable.Get(71660);
		
				serverTextBox.Visible=true;
	domainLabel.Visible=false;
	portTextBox.Visible=false;
	}
	else if(providerIndex==28)
	{
	gmailHostLabel.Text=StringTable.Get(82068);
	
				gmailHostLabel.Visible=true;
				domainLabel.Visible=true;
				serverTextBox.Visible=true;
				portTextBox.Visible=true;
			gmailErrorLabel.Visible=true;
	
	
	}
	else
	{
	gmailHostLabel.Visible=false;
	
				gmailHostLabel.Visible=false;
				domainLabel.Visible=false;
				serverTextBox.Visible=false;
			portTextBox.Visible=false;
		gmailErrorLabel.Visible=false;
	}
	// Returning here skips the generic layout below.
	return;
}
// Row 13 mirrors row 0's local-path layout, but the date filter stays hidden. The loaded-mailbox
// and default exits use a second timestamp format and a different filter.
if(providerIndex==13)
{
gmailFolderLabel.Visible=true;
folderPathBox.Visible=true;
browseButton.Visible=true;
	gmailSecurityLabel.Visible=false;
	emailTextBox2.Visible=false;
	gmailPortLabel.Visible=false;
	passwordTextBox2.Visible=false;
	gmailHostLabel.Visible=false;
				domainLabel.Visible=false;
				serverTextBox.Visible=false;
				portTextBox.Visible=false;
				gmailErrorLabel.Visible=false;
	exchangeIncludeCheckBox.Visible=false;
	gmailFilterComboBox.Visible=false;
folderLabel.Visible=false;
gmailFilterComboBox.Enabled=false;
folderLabel.Enabled=false;
folderPathBox.Text=System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
saveDialog.InitialDirectory=folderPathBox.Text;

defaultFileName=StringTable.Get(71231); 

// As in row 0, the tree option wins; it uses the first timestamp format and leaves the filter
// untouched.
if(KeepTreeCheckBox.Checked)
			{
 var dt1= DateTime.Now;string currdatetime=dt1.ToString(StringTable.Get(10252));
string PSTfilename=string.Empty;
if(isBrandedEdition) PSTfilename=folderPrefix+StringTable.Get(10314)+currdatetime; else PSTfilename=currdatetime;
saveDialog.FileName = PSTfilename;
 folderPathBox.Text = folderPathBox.Text + StringTable.Get(10249) +PSTfilename; 
		return;
		}
		if(mailboxesLoaded)
		{
		// Unlike row 0, this loaded-mailbox exit keeps the branded prefix and appends nothing
		// after the name.
		var dt1= DateTime.Now;string currdatetime=dt1.ToString(StringTable.Get(63207));
string nsfName=string.Empty;
if(isBrandedEdition) nsfName=folderPrefix+StringTable.Get(10314)+currdatetime; else nsfName=currdatetime;
saveDialog.FileName = nsfName;
saveDialog.Filter =StringTable.Get(79990);
		 folderPathBox.Text = folderPathBox.Text + StringTable.Get(10249) +nsfName;return;
}
		// The default exit appends a different table string after the name than row 0 does.
		var now= DateTime.Now;string currentdatetime=now.ToString(StringTable.Get(63207));
string nsfFileName=string.Empty;
if(isBrandedEdition) nsfFileName=folderPrefix+StringTable.Get(10314)+currentdatetime; else nsfFileName=currentdatetime;
saveDialog.FileName = nsfFileName;
saveDialog.Filter =StringTable.Get(79990);
		 folderPathBox.Text = folderPathBox.Text + StringTable.Get(10249) +nsfFileName +StringTable.Get(53802);return;
}
		
	else 
		{
 // Every other row starts from the generic layout, with the filter combo and local path shown and
 // the account fields hidden; the checks below refine it.
 gmailFilterComboBox.Visible=true;
folderLabel.Visible=true;
gmailFilterComboBox.Enabled=true;
folderLabel.Enabled=true;
 		gmailFolderLabel.Visible=true;
		folderPathBox.Visible=true;
		browseButton.Visible=true;	
		gmailSecurityLabel.Visible=false;
		emailTextBox2.Visible=false;
		gmailPortLabel.Visible=false;
		passwordTextBox2.Visible=false;
				gmailHostLabel.Visible=false;
				domainLabel.Visible=false;
				serverTextBox.Visible=false;
				portTextBox.Visible=false;
				gmailErrorLabel.Visible=false;
		}
		// Row 15 looks for an existing profile folder instead of an output path. isPstOpen is
		// cleared first, so it ends true only if a folder is found.
		if(providerIndex==15)
		{
				isPstOpen=false;
				gmailFilterComboBox.Visible=false;
folderLabel.Visible=false;
gmailFilterComboBox.Enabled=false;
folderLabel.Enabled=false;
		string profilesFolder=System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
		profilesFolder=profilesFolder + StringTable.Get(76490);
		
		// If the profiles folder is absent, the user is warned and the method returns with
		// folderPathBox still empty from the earlier reset and defaultFileName unchanged.
		if(!Directory.Exists(profilesFolder))
		{
		string notInstalledMessage=StringTable.Get(82099);
DialogResult dialogResult1 =MessageBox.Show(notInstalledMessage, messageCaption, MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
return;
		}
		
		string defaultProfile=string.Empty;
		
		// This reads the second line of a settings file and strips a table string from it. A
		// missing file is swallowed by the catch. So is a one-line file, where ReadLine returns
		// null and Replace throws. Either way defaultProfile stays empty or null.
		try
		{
		using(System.IO.StreamReader sr = new System.IO.StreamReader(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+StringTable.Get(82239)))
		{
			sr.ReadLine();  //skip  the header
			 defaultProfile=sr.ReadLine();
			 defaultProfile=defaultProfile.Replace(StringTable.Get(82290),"");
			 }
				}
		catch
		{
		}
		
		defaultFileName=StringTable.Get(70890);


DirectoryInfo informationDir = new DirectoryInfo(profilesFolder);
string foldername=string.Empty;
	// The default profile is used only if it is non-empty and its folder exists. Otherwise the
	// first subfolder whose name ends with a table string is taken, in the order
	// EnumerateDirectories yields.
	if(Directory.Exists(profilesFolder+StringTable.Get(10249)+defaultProfile) && !string.IsNullOrEmpty(defaultProfile))
		{
		foldername=profilesFolder+StringTable.Get(10249)+defaultProfile;
		}
	else
		{
foreach (DirectoryInfo directory in informationDir.EnumerateDirectories())
		{
		
		
		if(directory.Name.EndsWith(StringTable.Get(82325)))
			{
		foldername=directory.FullName;
			break;
			}
		}
		}
		 
		// An empty foldername means neither lookup matched. On a match, a table string is appended
		// and the result becomes both sourcePstPath and the shown path.
		if(foldername.Length>0)
		{
		isPstOpen=true;
		foldername=foldername+StringTable.Get(82342);
		
sourcePstPath=foldername;

		folderPathBox.Text=sourcePstPath;
		return;
		}
		
		
		// When no profile matches, the user is warned and the method returns with isPstOpen still
		// false.
		string noProfileMessage=StringTable.Get(82381);
DialogResult result=MessageBox.Show(noProfileMessage,messageCaption, MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
	return;
		}
		
		// Rows 14 and 16 offer impersonation only once mailboxes are loaded. Row 22 shows
		// connection options, and rows 23 and 24 show export options.
		if(providerIndex==4 || providerIndex==12  || providerIndex==14 || providerIndex==16  || providerIndex==17|| providerIndex==22 ||providerIndex==23 ||providerIndex==24)
			{
					gmailFilterComboBox.Visible=false;
folderLabel.Visible=false;
gmailFilterComboBox.Enabled=false;
folderLabel.Enabled=false;
	if(providerIndex==14  || providerIndex==16)
	{
	if(mailboxesLoaded)
	{
	impersonateCheckBox.Visible=true;
	if(providerIndex==16) impersonateCheckBox.Text=StringTable.Get(70791); else impersonateCheckBox.Text=StringTable.Get(70834); 
	   		}
	}
			
		else if(providerIndex==22)
		{
		advancedLogCheckBox.Visible=true;
		advancedCacheCheckBox.Visible=true;
		advancedKeepAliveCheckBox.Visible=true;
		advancedIgnoreCertCheckBox.Visible=true;
		advancedUseTlsCheckBox.Visible=true;
		advancedUseSslCheckBox.Visible=true;
		// These defaults are reapplied on every selection of row 22, overwriting the user's
		// earlier settings; the ignore-certificate box starts unchecked.
		advancedLogCheckBox.Checked=true;
		advancedCacheCheckBox.Checked=true;
		advancedKeepAliveCheckBox.Checked=true;
		advancedIgnoreCertCheckBox.Checked=false;
		advancedUseTlsCheckBox.Checked=true;
		advancedUseSslCheckBox.Checked=true;
		}
		else if(providerIndex==23)
		{
		quoteCheckBox.Text=StringTable.Get(25701);
		quoteCheckBox.Visible=true;
		advancedCompareCheckBox.Visible=true;
		advancedMaxSizeTextBox.Visible=true;
		advancedCompareLabel.Visible=true;
		createFolderCheckBox.Visible=true;
		createFolderCheckBox.Checked=true;
		// Row 23 hides the separator box and text box that row 24 shows; the reset block at the
		// top does not set these two.
		separatorCheckBox.Visible=false;
		advancedSeparatorTextBox.Visible=false;
		}
		else if(providerIndex==24)
		{
		advancedSeparatorLabel.Visible=true;
		quoteCheckBox.Text=StringTable.Get(82549);
		quoteCheckBox.Visible=true;
		advancedCompareCheckBox.Visible=true;
		advancedMaxSizeTextBox.Visible=true;
		advancedCompareLabel.Visible=true;
		createFolderCheckBox.Visible=true;
		createFolderCheckBox.Checked=false;
		startButton.Text=StringTable.Get(70877);
		separatorCheckBox.Visible=true;
		advancedSeparatorTextBox.Visible=true;
		// isNodeChecked forces createFolderCheckBox on. When it ends up unchecked, the path label
		// and box are hidden, though the desktop path is still written below.
		if(isNodeChecked) createFolderCheckBox.Checked=true;
		if(!createFolderCheckBox.Checked)
		{
		gmailFolderLabel.Visible=false;
		folderPathBox.Visible=false;
		}
		}
	}
	else
	{
				gmailFilterComboBox.Visible=true;
folderLabel.Visible=true;
gmailFilterComboBox.Enabled=true;
folderLabel.Enabled=true;
	}
	// Row 33 only adds the sort option and otherwise keeps the generic layout.
	if(providerIndex==33) advancedSortCheckBox.Visible=true;
	 var today= DateTime.Now;string stamp=today.ToString(StringTable.Get(10252));
	   string desktop=System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
	// Example: in a branded edition the path is the desktop, a separator, folderPrefix, a table
	// string and the timestamp; otherwise it is the desktop, a separator and the timestamp.
	if(isBrandedEdition)    desktop=desktop+StringTable.Get(10249)+folderPrefix+StringTable.Get(10314)+stamp;    else	desktop=desktop+StringTable.Get(10249)+stamp; 
	   folderPathBox.Text=desktop; 
defaultFileName=StringTable.Get(70890);
	 
	return;
}	
	}
}
