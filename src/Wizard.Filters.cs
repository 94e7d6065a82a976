/*
 * Decides whether one mail message passes the wizard's advanced filter. There is one method for
 * each message form: a MAPI message, a Chilkat email, a POP3 header with an optional full MailBee
 * message, an Aspose mail message, and an IMAP header with an optional full MailBee message. Each
 * method first reduces the message to a subject string, a sender string, a recipients string and a
 * date. It then runs up to four checks, switched on and fed by the form's checkboxes, text boxes
 * and date pickers. A message passes when no check is enabled or when every enabled check matches,
 * and an exception inside one check is swallowed, so that check counts as unmatched.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using App.Resources;


namespace QuadeRio
{
	public partial class Wizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// MAPI form of the filter. The caller supplies the sender and the delivery time, while msg
		/// supplies the subject and the DisplayTo recipient string.
		/// </summary>
		private bool MatchesMapiFilter(Aspose.Email.Mapi.MapiMessage msg,string senderAddress,DateTime deliveryTime)
		{
			string subject = msg.Subject;
			string Sender = string.Empty;
			try
			{
				Sender = senderAddress;
			}
			catch{}
			string SendTo = string.Empty;
			try
			{
				SendTo = msg.DisplayTo;
			}
			catch{};
			DateTime thisDate=deliveryTime;
			// The caller's deliveryTime is used unless its string form equals string table entry
			// 34104. In that case the message's own DeliveryTime, cut to its date part, is used
			// instead.
			if (deliveryTime.ToString()!=StringTable.GetString(34104))
				thisDate=deliveryTime;
			else
				thisDate=msg.DeliveryTime.Date;

			// ENofActiveCB counts the enabled checks and ENofMatches counts the enabled checks
			// that matched. The return value at the end depends only on these two numbers.
			int ENofActiveCB=0;
			int ENofMatches=0;
			
			try{
				// The subject check is enabled by advancedRecurseCheckBox and looks for the
				// advancedFilterTextBox text inside the subject, ignoring case. The counter is
				// raised before the subject is read, so a null subject makes Length throw. The
				// catch swallows it and this enabled check then counts as unmatched.
				if (advancedRecurseCheckBox.Checked==true)
				{
					ENofActiveCB=ENofActiveCB+1;
					if (subject.Length>0)
					{
						subject.Trim();
						// Only the message side is rewritten to turn these characters into '_';
						// the filter text stays as typed. For example, the subject "Re: Invoice"
						// becomes "Re_ Invoice" and still matches "invoice", but a filter of "Re:"
						// can never match it.
						subject =subject.Replace(':','_');
						subject =subject.Replace('*','_');
						subject =subject.Replace('?','_');
						subject =subject.Replace('>','_');
						subject =subject.Replace('<','_');
						subject =subject.Replace('|','_');
						subject =subject.Replace('"','_');
						subject =subject.Replace('\\','_');
						subject =subject.Replace('/','_');
						subject =subject.Replace('\t','_');
						subject =subject.Replace('\n','_');
					}
					
					
					
					string subjectValue=advancedFilterTextBox.Text.ToString();
					
					// An empty subject or an empty filter box leaves this enabled check unmatched,
					// so ticking the box while the text is blank rejects every message.
					if (subject.Length>0 && subjectValue.Length>0)
					{
						if (subject.ToLower().IndexOf(subjectValue.ToLower(),0)!=-1)
						{
							ENofMatches=ENofMatches+1;
						}
					}
				}
			}
			catch{};
			
			try
			{
				// The sender check, enabled by advancedCompressCheckBox, follows the subject
				// steps: it rewrites the caller's sender string and searches it for the
				// advancedTempTextBox text, ignoring case.
				if (advancedCompressCheckBox.Checked==true)
				{
					ENofActiveCB=ENofActiveCB+1;
					if (Sender.Length>0)
					{
						string trimmedSender=Sender.Trim();
						Sender =Sender.Replace(':','_');
						Sender =Sender.Replace('*','_');
						Sender =Sender.Replace('?','_');
						Sender =Sender.Replace('>','_');
						Sender =Sender.Replace('<','_');
						Sender =Sender.Replace('|','_');
						Sender =Sender.Replace('"','_');
						Sender =Sender.Replace('\\','_');
						Sender =Sender.Replace('/','_');
						Sender =Sender.Replace('\t','_');
						Sender =Sender.Replace('\n','_');
					}
					
					
					string SenderValue=advancedTempTextBox.Text.ToString();
					
					if (Sender.Length>0) 
						if (SenderValue.Length>0)
							if (Sender.ToLower().IndexOf(SenderValue.ToLower(),0)!=-1)
					{
						ENofMatches=ENofMatches+1;
					}
				}
			}
			catch{};

			try
			{
				// The recipient check, enabled by advancedHiddenCheckBox, searches the DisplayTo
				// string for the advancedNoteTextBox text in the same way.
				if (advancedHiddenCheckBox.Checked==true)
				{
					ENofActiveCB=ENofActiveCB+1;

					if (SendTo.Length>0)
					{
						string trimmedSendTo=SendTo.Trim();
							SendTo =SendTo.Replace(':','_');
						SendTo =SendTo.Replace('*','_');
						SendTo =SendTo.Replace('?','_');
						SendTo =SendTo.Replace('>','_');
						SendTo =SendTo.Replace('<','_');
						SendTo =SendTo.Replace('|','_');
						SendTo =SendTo.Replace('"','_');
						SendTo =SendTo.Replace('\\','_');
						SendTo =SendTo.Replace('/','_');
						SendTo =SendTo.Replace('\t','_');
						SendTo =SendTo.Replace('\n','_');
					}
					
					string SendToValue=advancedNoteTextBox.Text.ToString();
					if (SendTo.Length>0) 
						if (SendToValue.Length>0) 
							if (SendTo.ToLower().IndexOf(SendToValue.ToLower(),0)!=-1)
					{
						ENofMatches=ENofMatches+1;
					}
				}
			}
			catch{};
			
			try
			{
				// The date check drops the time of day from the message date and from both picker
				// values. The message day must be on or after the from-day and strictly before the
				// to-day. With a from-day of the 3rd and a to-day of the 7th, a message on the 6th
				// at 23:59 matches and one on the 7th at 00:01 does not.
				if (advancedDeleteCheckBox.Checked==true)
				{
					ENofActiveCB=ENofActiveCB+1;
					DateTime FromDate=fromDatePicker.Value;
					DateTime ToDate=toDatePicker.Value;
					DateTime FromDateOnly=new DateTime (FromDate.Year,FromDate.Month,FromDate.Day);
					DateTime thisDateOnly=new DateTime (thisDate.Year,thisDate.Month,thisDate.Day);
						if (DateTime.Compare(thisDateOnly,FromDateOnly)>=0)
						{
							DateTime ToDateOnly=new DateTime (ToDate.Year,ToDate.Month,ToDate.Day);
							if (DateTime.Compare(thisDateOnly,ToDateOnly)<0)
							{
								ENofMatches=ENofMatches+1;
							}
						}
				}
			}
			catch{};
									
			// If no check is enabled, the message passes. Otherwise it passes only when every
			// enabled check matched. For example, with subject and date enabled, a matching
			// subject and an out-of-range date give 2 active and 1 match, so the result is false.
			if (ENofActiveCB==0) 
				return true;
			if (ENofMatches>0)
				if (ENofActiveCB==ENofMatches)
					return true;
			
			return false;
		}


		/// <summary>
		/// Chilkat form of the filter. The subject, sender, recipients and date all come from the
		/// Chilkat email itself.
		/// </summary>
		private bool MatchesChilkatFilter(Chilkat.Email thisMsg)
		{
			string subject;
			// The subject is read outside any try. A null value is still caught later, because the
			// Length call inside the subject check throws into that check's catch.
			subject =subject =thisMsg.Subject;
			string Sender = string.Empty;
			try
			{
				// The sender is the from name and the from address joined by string table entry
				// 34143. The assignment happens only after the whole expression succeeds, so if a
				// read throws, Sender stays empty and an enabled sender check fails.
				Sender = thisMsg.FromName + StringTable.GetString(34143) + thisMsg.FromAddress;
			}
			catch{}
			string SendTo = string.Empty;
			try
			{
				// Each of the NumTo recipients appends its name, the 34143 separator, its address
				// and entry 34101 to SendTo. If a read throws part way, the recipients appended
				// before it are kept.
				for( int i = 0; i < thisMsg.NumTo; i++ ){
					string toAddr, dispNm;
					dispNm =  thisMsg.GetToName(i);
					toAddr = thisMsg.GetToAddr(i);
					SendTo = SendTo + dispNm + StringTable.GetString(34143) + toAddr + StringTable.GetString(34101);
				}
			}
			catch{};
			// EmailDate is read outside any try, so if reading it throws, the exception leaves
			// this method instead of being counted as an unmatched check.
			DateTime thisDate=thisMsg.EmailDate;
			
			int ENofActiveCB=0;
			int ENofMatches=0;
			
			try{
				// This subject check works as in the MAPI form, but it also turns carriage returns
				// into '_'.
				if (advancedRecurseCheckBox.Checked==true)
				{
					ENofActiveCB=ENofActiveCB+1;
					if (subject.Length>0)
					{
						subject.Trim();
						subject =subject.Replace(':','_');
						subject =subject.Replace('*','_');
						subject =subject.Replace('?','_');
						subject =subject.Replace('>','_');
						subject =subject.Replace('<','_');
						subject =subject.Replace('|','_');
						subject =subject.Replace('"','_');
						subject =subject.Replace('\\','_');
						subject =subject.Replace('/','_');
						subject =subject.Replace('\t','_');
						subject =subject.Replace('\n','_');
						subject =subject.Replace('\r','_');
					}
					
					
					string subjectValue=advancedFilterTextBox.Text.ToString();
					
					if (subject.Length>0)
					{
						if (subjectValue.Length>0)
						{
						if (subject.ToLower().IndexOf(subjectValue.ToLower(),0)!=-1)
						{
							ENofMatches=ENofMatches+1;
						}
						}
					}
				}
			}
			catch{};
			
			try
			{
				// The sender check searches the name-and-address string for the
				// advancedTempTextBox text, ignoring case.
				if (advancedCompressCheckBox.Checked==true)
				{
					ENofActiveCB=ENofActiveCB+1;
					if (Sender.Length>0)
					{
						string trimmedSender=Sender.Trim();
						Sender =Sender.Replace(':','_');
						Sender =Sender.Replace('*','_');
						Sender =Sender.Replace('?','_');
						Sender =Sender.Replace('>','_');
						Sender =Sender.Replace('<','_');
						Sender =Sender.Replace('|','_');
						Sender =Sender.Replace('"','_');
						Sender =Sender.Replace('\\','_');
						Sender =Sender.Replace('/','_');
						Sender =Sender.Replace('\t','_');
						Sender =Sender.Replace('\n','_');
					}
					
					
					string SenderValue=advancedTempTextBox.Text.ToString();
					
					if (Sender.Length>0) 
						if (SenderValue.Length>0)
							if (Sender.ToLower().IndexOf(SenderValue.ToLower(),0)!=-1)
					{
						ENofMatches=ENofMatches+1;
					}
				}
			}
			catch{};

			try
			{
				// The recipient check searches the joined recipient list, so a filter text can
				// match any single recipient's name or address.
				if (advancedHiddenCheckBox.Checked==true)
				{
					ENofActiveCB=ENofActiveCB+1;

					if (SendTo.Length>0)
					{
						string trimmedSendTo=SendTo.Trim();
						SendTo =SendTo.Replace(':','_');
						SendTo =SendTo.Replace('*','_');
						SendTo =SendTo.Replace('?','_');
						SendTo =SendTo.Replace('>','_');
						SendTo =SendTo.Replace('<','_');
						SendTo =SendTo.Replace('|','_');
						SendTo =SendTo.Replace('"','_');
						SendTo =SendTo.Replace('\\','_');
						SendTo =SendTo.Replace('/','_');
						SendTo =SendTo.Replace('\t','_');
						SendTo =SendTo.Replace('\n','_');
					}
					
					string SendToValue=advancedNoteTextBox.Text.ToString();
					if (SendTo.Length>0) 
						if (SendToValue.Length>0) 
							if (SendTo.ToLower().IndexOf(SendToValue.ToLower(),0)!=-1)
					{
						ENofMatches=ENofMatches+1;
					}
				}
			}
			catch{};
			
			try
			{
				// The date range is the same as in the MAPI form: the from-day is included, the
				// to-day is excluded, and times of day are ignored.
				if (advancedDeleteCheckBox.Checked==true)
				{
					ENofActiveCB=ENofActiveCB+1;
					DateTime FromDate=fromDatePicker.Value;
					DateTime ToDate=toDatePicker.Value;
					DateTime FromDateOnly=new DateTime (FromDate.Year,FromDate.Month,FromDate.Day);
					DateTime thisDateOnly=new DateTime (thisDate.Year,thisDate.Month,thisDate.Day);
					if (DateTime.Compare(thisDateOnly,FromDateOnly)>=0)
					{
						DateTime ToDateOnly=new DateTime (ToDate.Year,ToDate.Month,ToDate.Day);
						if (DateTime.Compare(thisDateOnly,ToDateOnly)<0)
						{
							ENofMatches=ENofMatches+1;
						}
					}
				}
			}
			catch{};
			// The pass rule is the same: no enabled checks, or every enabled check matched.
			if (ENofActiveCB==0) return true;
			if (ENofMatches>0)
				if (ENofActiveCB==ENofMatches)
					return true;
			
			return false;
		}

		/// <summary>
		/// POP3 form of the filter. For every field, the full message fullMsg is used when it is
		/// not null; otherwise the header summary msgInfo is used.
		/// </summary>
		private bool MatchesPop3Filter(Aspose.Email.Clients.Pop3.Pop3MessageInfo msgInfo,MailBee.Mime.MailMessage fullMsg)
		{
			string subject = string.Empty;
			try
			{
				if (null!=fullMsg)
					subject =fullMsg.Subject;
				else
					subject =msgInfo.Subject;
			}
			catch{}
			string  Sender = string.Empty;
			try
			{
				if (null!=fullMsg)
				{
					// From a full message, the sender is the display name, the 34143 separator and
					// the address. From the header, each From entry's string form is followed by
					// entry 34101.
					Sender=fullMsg.From.DisplayName + StringTable.GetString(34143) + fullMsg.From.Email;
				}
				else
				{
					try
					{
						for( int i=0; i<msgInfo.From.Count; i++ )
							Sender+=msgInfo.From[i].ToString()+StringTable.GetString(34101);
					}
					catch{}
				}
			}
			catch{}
			string SendTo = string.Empty;
			// Recipients from a full message are built as display name, 34143 and address;
			// recipients from the header use each entry's string form. In both cases entry 34101
			// follows each recipient.
			if (null!=fullMsg)
			{
				try
				{
					for(int i=0;i<fullMsg.To.Count;i++)
					{
						SendTo+=fullMsg.To[i].DisplayName+StringTable.GetString(34143)+fullMsg.To[i].Email+StringTable.GetString(34101);
					}
				}
				catch{};
			}
			else
			{
				try
				{
					for(int i=0;i<msgInfo.To.Count;i++)
						SendTo+=msgInfo.To[i].ToString()+StringTable.GetString(34101);
				}
				catch{};
			}
			// If the date cannot be read, thisDate keeps DateTime's default value in year 1. That
			// lies before any from-day a DateTimePicker allows, so an enabled date check fails.
			DateTime thisDate=new DateTime();
			try
			{
				if (null!=fullMsg)
					thisDate=fullMsg.Date;
				else
					thisDate=msgInfo.Date;
			}
			catch{}

			int ENofActiveCB=0;
			int ENofMatches=0;

			// These are the same four checks as in the other forms. This form has no outer catch,
			// so only exceptions thrown inside the individual check blocks are absorbed.
			try{
				if (advancedRecurseCheckBox.Checked==true)
				{
					ENofActiveCB=ENofActiveCB+1;
					if (subject.Length>0)
					{
						subject.Trim();
						subject =subject.Replace(':','_');
						subject =subject.Replace('*','_');
						subject =subject.Replace('?','_');
						subject =subject.Replace('>','_');
						subject =subject.Replace('<','_');
						subject =subject.Replace('|','_');
						subject =subject.Replace('"','_');
						subject =subject.Replace('\\','_');
						subject =subject.Replace('/','_');
						subject =subject.Replace('\t','_');
						subject =subject.Replace('\n','_');
						subject =subject.Replace('\r','_');
					}

					string subjectValue=advancedFilterTextBox.Text.ToString();

					if (subject.Length>0)
						if (subjectValue.Length>0)
							if (subject.ToLower().IndexOf(subjectValue.ToLower(),0)!=-1)
					{
						ENofMatches=ENofMatches+1;
					}
				}
			}
			catch{};

			try
			{
				// The sender check works on whichever sender string was built above, full-message
				// or header form.
				if (advancedCompressCheckBox.Checked==true)
				{
					ENofActiveCB=ENofActiveCB+1;
					if (Sender.Length>0)
					{
						string trimmedSender=Sender.Trim();
						Sender =Sender.Replace(':','_');
						Sender =Sender.Replace('*','_');
						Sender =Sender.Replace('?','_');
						Sender =Sender.Replace('>','_');
						Sender =Sender.Replace('<','_');
						Sender =Sender.Replace('|','_');
						Sender =Sender.Replace('"','_');
						Sender =Sender.Replace('\\','_');
						Sender =Sender.Replace('/','_');
						Sender =Sender.Replace('\t','_');
						Sender =Sender.Replace('\n','_');
					}

					string SenderValue=advancedTempTextBox.Text.ToString();

					if (Sender.Length>0)
						if (SenderValue.Length>0)
							if (Sender.ToLower().IndexOf(SenderValue.ToLower(),0)!=-1)
					{
						ENofMatches=ENofMatches+1;
					}
				}
			}
			catch{};

			try
			{
				if (advancedHiddenCheckBox.Checked==true)
				{
					ENofActiveCB=ENofActiveCB+1;

					if (SendTo.Length>0)
					{
						string trimmedSendTo=SendTo.Trim();
						SendTo =SendTo.Replace(':','_');
						SendTo =SendTo.Replace('*','_');
						SendTo =SendTo.Replace('?','_');
						SendTo =SendTo.Replace('>','_');
						SendTo =SendTo.Replace('<','_');
						SendTo =SendTo.Replace('|','_');
						SendTo =SendTo.Replace('"','_');
						SendTo =SendTo.Replace('\\','_');
						SendTo =SendTo.Replace('/','_');
						SendTo =SendTo.Replace('\t','_');
						SendTo =SendTo.Replace('\n','_');
					}

					string SendToValue=advancedNoteTextBox.Text.ToString();
					if (SendTo.Length>0)
						if (SendToValue.Length>0)
							if (SendTo.ToLower().IndexOf(SendToValue.ToLower(),0)!=-1)
					{
						ENofMatches=ENofMatches+1;
					}
				}
			}
			catch{};

			try
			{
				// The date check uses the same inclusive from-day and exclusive to-day, with times
				// of day dropped.
				if (advancedDeleteCheckBox.Checked==true)
				{
					ENofActiveCB=ENofActiveCB+1;
					DateTime FromDate=fromDatePicker.Value;
					DateTime ToDate=toDatePicker.Value;
					DateTime FromDateOnly=new DateTime (FromDate.Year,FromDate.Month,FromDate.Day);
					DateTime thisDateOnly=new DateTime (thisDate.Year,thisDate.Month,thisDate.Day);
					if (DateTime.Compare(thisDateOnly,FromDateOnly)>=0)
					{
						DateTime ToDateOnly=new DateTime (ToDate.Year,ToDate.Month,ToDate.Day);
						if (DateTime.Compare(thisDateOnly,ToDateOnly)<0)
						{
							ENofMatches=ENofMatches+1;
						}
					}
				}
			}
			catch{};

			// The message passes when no check is enabled, or when the match count equals the
			// enabled count.
			if (ENofActiveCB==0) return true;
			if (ENofMatches>0)
				if (ENofActiveCB==ENofMatches)
					return true;
			return false;
		}

		/// <summary>
		/// Aspose form of the filter. The whole body sits inside a try whose catch returns true, so
		/// an exception escaping the inner blocks lets the message pass rather than rejecting it.
		/// </summary>
		private bool MatchesAsposeFilter(Aspose.Email.MailMessage thisMsg)
		{
			try
			{
				string subject;
				subject =subject =string.Empty;
				try
				{
					subject =thisMsg.Subject;
				}
				catch{}
				string  Sender = string.Empty;
				try
				{
					// Each From entry's string form is followed by entry 34101. Each To entry
					// contributes its DisplayName, the 34143 separator, its Address and entry
					// 34101.
					for( int i=0; i<thisMsg.From.Count; i++ )
						Sender+=thisMsg.From[i].ToString()+StringTable.GetString(34101);
				}
				catch{}
				string SendTo = string.Empty;
				try
				{
					for(int i=0;i<thisMsg.To.Count;i++)
						SendTo+=thisMsg.To[i].DisplayName+StringTable.GetString(34143)+thisMsg.To[i].Address+StringTable.GetString(34101);
				}
				catch{};

				// If reading Date throws, thisDate keeps the year-1 default, so an enabled date
				// check fails.
				DateTime thisDate=new DateTime();
				
				try
				{
					thisDate=thisMsg.Date;
					if (thisDate.ToString().IndexOf(StringTable.GetString(34148))!=-1) thisDate=thisMsg.Date;
				}
				catch{}
				
				
				int ENofActiveCB=0;
				int ENofMatches=0;
				
				try{
					// The subject check replaces carriage returns as well as the other characters
					// before the case-insensitive search.
					if (advancedRecurseCheckBox.Checked==true)
					{
						ENofActiveCB=ENofActiveCB+1;
						if (subject.Length>0)
						{
							subject.Trim();
							subject =subject.Replace(':','_');
							subject =subject.Replace('*','_');
							subject =subject.Replace('?','_');
							subject =subject.Replace('>','_');
							subject =subject.Replace('<','_');
							subject =subject.Replace('|','_');
							subject =subject.Replace('"','_');
							subject =subject.Replace('\\','_');
							subject =subject.Replace('/','_');
							subject =subject.Replace('\t','_');
							subject =subject.Replace('\n','_');
							subject =subject.Replace('\r','_');
						}
						
						
						string subjectValue=advancedFilterTextBox.Text.ToString();
						
						if (subject.Length>0)
							if (subjectValue.Length>0)
								if (subject.ToLower().IndexOf(subjectValue.ToLower(),0)!=-1)
						{
							ENofMatches=ENofMatches+1;
						}
					}
				}
				catch{};
				
				try
				{
					// The sender check uses advancedTempTextBox. A From list that could not be
					// read leaves Sender empty, which makes the enabled check fail.
					if (advancedCompressCheckBox.Checked==true)
					{
						ENofActiveCB=ENofActiveCB+1;
						if (Sender.Length>0)
						{
							string trimmedSender=Sender.Trim();
							Sender =Sender.Replace(':','_');
							Sender =Sender.Replace('*','_');
							Sender =Sender.Replace('?','_');
							Sender =Sender.Replace('>','_');
							Sender =Sender.Replace('<','_');
							Sender =Sender.Replace('|','_');
							Sender =Sender.Replace('"','_');
							Sender =Sender.Replace('\\','_');
							Sender =Sender.Replace('/','_');
							Sender =Sender.Replace('\t','_');
							Sender =Sender.Replace('\n','_');
						}
						
						
						string SenderValue=advancedTempTextBox.Text.ToString();
						
						if (Sender.Length>0) if (SenderValue.Length>0) 
							if (Sender.ToLower().IndexOf(SenderValue.ToLower(),0)!=-1)
						{
							ENofMatches=ENofMatches+1;
						}
					}
				}
				catch{};

				try
				{
					// The recipient check uses advancedNoteTextBox against the joined To list.
					if (advancedHiddenCheckBox.Checked==true)
					{
						ENofActiveCB=ENofActiveCB+1;
						
						if (SendTo.Length>0)
						{
							string trimmedSendTo=SendTo.Trim();
							SendTo =SendTo.Replace(':','_');
							SendTo =SendTo.Replace('*','_');
							SendTo =SendTo.Replace('?','_');
							SendTo =SendTo.Replace('>','_');
							SendTo =SendTo.Replace('<','_');
							SendTo =SendTo.Replace('|','_');
							SendTo =SendTo.Replace('"','_');
							SendTo =SendTo.Replace('\\','_');
							SendTo =SendTo.Replace('/','_');
							SendTo =SendTo.Replace('\t','_');
							SendTo =SendTo.Replace('\n','_');
						}
						
						string SendToValue=advancedNoteTextBox.Text.ToString();
						if (SendTo.Length>0) 
							if (SendToValue.Length>0) 
								if (SendTo.ToLower().IndexOf(SendToValue.ToLower(),0)!=-1)
						{
							ENofMatches=ENofMatches+1;
						}
					}
				}
				catch{};
				
				try
				{
					// The date check follows the same day-only rule: on or after the from-day and
					// before the to-day.
					if (advancedDeleteCheckBox.Checked==true)
					{
						ENofActiveCB=ENofActiveCB+1;
						DateTime FromDate=fromDatePicker.Value;
						DateTime ToDate=toDatePicker.Value;
						DateTime FromDateOnly=new DateTime (FromDate.Year,FromDate.Month,FromDate.Day);
						DateTime thisDateOnly=new DateTime (thisDate.Year,thisDate.Month,thisDate.Day);
						if (DateTime.Compare(thisDateOnly,FromDateOnly)>=0)
						{
							DateTime ToDateOnly=new DateTime (ToDate.Year,ToDate.Month,ToDate.Day);
							if (DateTime.Compare(thisDateOnly,ToDateOnly)<0)
							{
								ENofMatches=ENofMatches+1;
							}
						}
					}
				}
				catch{};
										
				// The outcome is the same as in the other forms: pass when nothing is enabled or
				// when every enabled check matched.
				if (ENofActiveCB==0) return true;
				if (ENofMatches>0)
					if (ENofActiveCB==ENofMatches)
						return true;
				return false;			
			}
			catch
			{
				// Reaching this catch means something outside the guarded steps failed, and the
				// message is treated as passing.
				return true;
			}

		}



		/// <summary>
		/// IMAP form of the filter. For each field, thisMsg2, the full MailBee message, is used
		/// when it is not null; otherwise the header summary thisMsg is used.
		/// </summary>
		private bool MatchesImapFilter(Aspose.Email.Clients.Imap.ImapMessageInfo thisMsg,MailBee.Mime.MailMessage thisMsg2)
		{
			try
			{
				string subject;
				subject =subject =string.Empty;
				try
				{
					if (null!=thisMsg2)
						subject =thisMsg2.Subject;
					else
						subject =thisMsg.Subject;
				}
				catch{}
				string  Sender = string.Empty;
				try
				{
					if (null!=thisMsg2)
					{
						// From the full message, the sender is the display name, the 34143
						// separator and the email address. From the header, each From entry's
						// string form is followed by entry 34101.
						Sender=thisMsg2.From.DisplayName + StringTable.GetString(34143) + thisMsg2.From.Email;
					}
					else
						for( int i=0; i<thisMsg.From.Count; i++ )
							Sender+=thisMsg.From[i].ToString()+StringTable.GetString(34101);
				}
				catch{}
				string SendTo = string.Empty;
				// Recipients from the full message are built from display name and email;
				// recipients from the header use each entry's string form. Entry 34101 follows
				// each recipient in both cases.
				if (null!=thisMsg2)
				{
					try
					{
						for(int i=0;i<thisMsg2.To.Count;i++)
						{
							SendTo+=thisMsg2.To[i].DisplayName+StringTable.GetString(34143)+thisMsg2.To[i].Email+StringTable.GetString(34101);
						}
					}
					catch{};
				}
				else
				{
					try
					{
						for(int i=0;i<thisMsg.To.Count;i++)
							SendTo+=thisMsg.To[i].ToString()+StringTable.GetString(34101);
					}
					catch{};
				}
				DateTime thisDate=new DateTime();
				try
				{
					// For a full message, Date is replaced by DateReceived when Date's string form
					// contains string table entry 34148. Without a full message, the header's
					// InternalDate is used.
					if (null!=thisMsg2)
					{
						thisDate=thisMsg2.Date;
						if (thisDate.ToString().IndexOf(StringTable.GetString(34148))!=-1) thisDate=thisMsg2.DateReceived;
					}
					else
						thisDate=thisMsg.InternalDate;
				}
				catch{}
				
				int ENofActiveCB=0;
				int ENofMatches=0;
				
				try{
					// The subject check, with carriage returns also replaced, runs a
					// case-insensitive search for the advancedFilterTextBox text.
					if (advancedRecurseCheckBox.Checked==true)
					{
						ENofActiveCB=ENofActiveCB+1;
						if (subject.Length>0)
						{
							subject.Trim();
							subject =subject.Replace(':','_');
							subject =subject.Replace('*','_');
							subject =subject.Replace('?','_');
							subject =subject.Replace('>','_');
							subject =subject.Replace('<','_');
							subject =subject.Replace('|','_');
							subject =subject.Replace('"','_');
							subject =subject.Replace('\\','_');
							subject =subject.Replace('/','_');
							subject =subject.Replace('\t','_');
							subject =subject.Replace('\n','_');
							subject =subject.Replace('\r','_');
						}
						
						
						string subjectValue=advancedFilterTextBox.Text.ToString();
						
						if (subject.Length>0) 
							if (subjectValue.Length>0)
						{
							if (subject.ToLower().IndexOf(subjectValue.ToLower(),0)!=-1)
							{
								ENofMatches=ENofMatches+1;
							}
						}
					}
				}
				catch{};
				
				try
				{
					// The sender check searches for the advancedTempTextBox text. An empty sender
					// or an empty box leaves this enabled check unmatched.
					if (advancedCompressCheckBox.Checked==true)
					{
						ENofActiveCB=ENofActiveCB+1;
						if (Sender.Length>0)
						{
							string trimmedSender=Sender.Trim();
							Sender =Sender.Replace(':','_');
							Sender =Sender.Replace('*','_');
							Sender =Sender.Replace('?','_');
							Sender =Sender.Replace('>','_');
							Sender =Sender.Replace('<','_');
							Sender =Sender.Replace('|','_');
							Sender =Sender.Replace('"','_');
							Sender =Sender.Replace('\\','_');
							Sender =Sender.Replace('/','_');
							Sender =Sender.Replace('\t','_');
							Sender =Sender.Replace('\n','_');
						}
						
						
						string SenderValue=advancedTempTextBox.Text.ToString();
						
						if (Sender.Length>0) 
							if (SenderValue.Length>0) 
						{
							if (Sender.ToLower().IndexOf(SenderValue.ToLower(),0)!=-1)
							{
								ENofMatches=ENofMatches+1;
							}
						}
					}
				}
				catch{};

				try
				{
					// The recipient check searches the joined recipient string for the
					// advancedNoteTextBox text.
					if (advancedHiddenCheckBox.Checked==true)
					{
						ENofActiveCB=ENofActiveCB+1;
						
						if (SendTo.Length>0)
						{
							string trimmedSendTo=SendTo.Trim();
							SendTo =SendTo.Replace(':','_');
							SendTo =SendTo.Replace('*','_');
							SendTo =SendTo.Replace('?','_');
							SendTo =SendTo.Replace('>','_');
							SendTo =SendTo.Replace('<','_');
							SendTo =SendTo.Replace('|','_');
							SendTo =SendTo.Replace('"','_');
							SendTo =SendTo.Replace('\\','_');
							SendTo =SendTo.Replace('/','_');
							SendTo =SendTo.Replace('\t','_');
							SendTo =SendTo.Replace('\n','_');
						}
						
						string SendToValue=advancedNoteTextBox.Text.ToString();
						if (SendTo.Length>0) 
							if (SendToValue.Length>0) 
						{
							if (SendTo.ToLower().IndexOf(SendToValue.ToLower(),0)!=-1)
							{
								ENofMatches=ENofMatches+1;
							}
						}
					}
				}
				catch{};
				
				try
				{
					// The date check keeps the day-only comparison: the from-day is inclusive and
					// the to-day is exclusive.
					if (advancedDeleteCheckBox.Checked==true)
					{
						ENofActiveCB=ENofActiveCB+1;
						DateTime FromDate=fromDatePicker.Value;
						DateTime ToDate=toDatePicker.Value;
						DateTime FromDateOnly=new DateTime (FromDate.Year,FromDate.Month,FromDate.Day);
						DateTime thisDateOnly=new DateTime (thisDate.Year,thisDate.Month,thisDate.Day);
						if (DateTime.Compare(thisDateOnly,FromDateOnly)>=0)
						{
							DateTime ToDateOnly=new DateTime (ToDate.Year,ToDate.Month,ToDate.Day);
							if (DateTime.Compare(thisDateOnly,ToDateOnly)<0)
							{
								ENofMatches=ENofMatches+1;
							}
						}
					}
				}
				catch{};
										
				// The message passes when no check is enabled, or when every enabled check
				// matched.
				if (ENofActiveCB==0) return true;
				if (ENofMatches>0)
					if (ENofActiveCB==ENofMatches)
						return true;
				return false;			
			}
			catch
			{
				// As in the Aspose form, an exception that escapes the inner blocks makes the
				// message pass.
				return true;
			}

		}
	}
}
