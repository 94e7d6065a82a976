/*
 * Reconfigures the wizard form each time the chosen source row in accountListView changes, after
 * first asking whether to discard any folders already loaded into FolderTree. The row index
 * becomes ServerType, and the text in the row's second column picks one of two layouts. The
 * account layout resets labels, check boxes and connection fields to a baseline, then applies one
 * branch per ServerType value. The file layout sets the tab order, the calendar status choices and
 * a default source directory according to the prefix of the row text. In branded editions,
 * selectedFilter first remaps the row index before the per-type branches run. The method writes
 * fields of the partial class, including ServerType, selectedSourceIndex, sourceGroup,
 * AccountName, serverAddress, sourcePort and strSourceDirectory.
 */
using System;
using System.Windows.Forms;
using App.Resources;
namespace QuadeRio
{
    public partial class Wizard : System.Windows.Forms.Form
    {
		/// <summary>
		/// sender and e are never read. All input comes from the current selection in
		/// accountListView and from fields such as isBrandedEdition, selectedFilter and
		/// includeContacts. Several branches end in return statements. These skip only the last
		/// lines of their own branch, because nothing runs after the branch chains.
		/// </summary>
		private void OnSelectionChanged(object sender, EventArgs e)
		{
			// A non-empty FolderTree means folders were loaded for the previous source, so
			// switching must be confirmed and those folders discarded. With an empty tree the
			// method goes straight to applying the new row.
			if (FolderTree.Nodes.Count > 0)
			{
				// Choosing the row that is already applied does nothing and shows no prompt. If
				// restoring the old index after a No answer raises this handler again, the two
				// indexes are equal and it returns at once instead of prompting in a loop.
				if (selectedSourceIndex == accountListView.SelectedIndex)
					return;
				// The question text comes from the string table and is shown in a Yes/No box
				// titled with messageCaption.
				string text = StringTable.GetString(71249);
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				if (MessageBox.Show(text, messageCaption, buttons, MessageBoxIcon.Question) == DialogResult.No)
				{
					// On No, the list goes back to selectedSourceIndex, the row last applied, and
					// nothing else changes, so the loaded folders remain in place.
					accountListView.SelectedIndex = selectedSourceIndex;
					return;
				}
				// ResetUi and ResetFolders each sit in their own try. An exception from the first
				// does not skip the second, and neither stops the tree from being cleared or the
				// new row from being applied.
				try
				{
					ResetUi();
				}
				catch { }
				try
				{
					ResetFolders();
				}
				catch { }
				if (FolderTree != null)
					FolderTree.Nodes.Clear();
			}
			// ServerType starts as the raw row index. In the branded edition the mapping further
			// down may replace it with a different code before the per-type branches read it.
			ServerType = accountListView.SelectedIndex;
			// -1 means no row is selected. Returning here leaves selectedSourceIndex and the
			// current layout untouched.
			if (ServerType == -1)
				return;
			// The stored index lets a repeated event for the same row be ignored and lets a
			// refused switch restore this row.
			selectedSourceIndex = ServerType;
			// Column 1 of the selected row is compared with string-table entry 10205. A match
			// picks the account layout; any other text picks the file layout in the else branch.
			sourceGroup = accountListView.GetSubItem(ServerType, 1).Text;

			if (sourceGroup == StringTable.GetString(10205))
			{
				// All the tab and target-list steps share one try. An exception at any step skips
				// the rest of this block, including the branded target preselection, but the
				// baseline reset that follows still runs.
				try
				{
					// In this layout the own-folders box, domain label and impersonation box are
					// hidden, and the impersonation box text is still reset.
					ownFoldersCheckBox.Visible = false;
					exchangeDomainLabel.Visible = false;
					impersonateCheckBox.Visible = false;
					impersonateCheckBox.Text = StringTable.GetString(21684);
					// Every candidate page is removed before three are inserted at 0, 1 and 2.
					// This gives the order account, saving, advanced no matter which layout was
					// showing before.
					mainTabControl.TabPages.Remove(advancedTab);
					mainTabControl.TabPages.Remove(logTabPage);
					mainTabControl.TabPages.Remove(optionsTabPage);
					mainTabControl.TabPages.Remove(sourceFilesTabPage);
					mainTabControl.TabPages.Remove(savingTabPage2);
					mainTabControl.TabPages.Remove(accountTabPage);
					mainTabControl.TabPages.Remove(savingTabPage);
					mainTabControl.TabPages.Remove(advancedTabPage);
					mainTabControl.TabPages.Insert(0, accountTabPage);
					mainTabControl.TabPages.Insert(1, savingTabPage);
					mainTabControl.TabPages.Insert(2, advancedTabPage);
					// The first tab is selected. targetListView defaults to row 0, which the
					// branded checks below may replace.
					mainTabControl.SelectedIndex = 0;
					targetListView.SelectedIndex = 0;
					advancedTemplateGroupBox.Visible = false;

					// All four tests compare the same selectedFilter against different entries, so
					// at most one applies. Outside the branded edition, or with no match, row 0
					// stays selected.
					if (isBrandedEdition && selectedFilter == StringTable.GetString(10593))
						targetListView.SelectedIndex = 22;
					else if (isBrandedEdition && selectedFilter == StringTable.GetString(10628))
						targetListView.SelectedIndex = 23;
					else if (isBrandedEdition && selectedFilter == StringTable.GetString(10667))
						targetListView.SelectedIndex = 24;
					else if (isBrandedEdition && selectedFilter == StringTable.GetString(10696))
						targetListView.SelectedIndex = 2;
				}
				catch { }

				// Baseline: each control that some per-type branch changes is set back here first.
				// Settings from the previously chosen type, such as a hidden password box or a
				// visible connection group, therefore do not carry over.
				optionsRetryLabel.Visible = true;

				// In the branded edition, KeepTreeCheckBox and reportTitleLabel follow
				// includeContacts; otherwise both are shown.
				if (isBrandedEdition)
				{
					if (includeContacts)
					{
						KeepTreeCheckBox.Visible = true;
						reportTitleLabel.Visible = true;
					}
					else
					{
						KeepTreeCheckBox.Visible = false;
						reportTitleLabel.Visible = false;
					}
				}
				else
				{
					KeepTreeCheckBox.Visible = true;
					reportTitleLabel.Visible = true;
				}

				// The proxy box is shown, and both it and the KeepTree box are unchecked. The
				// subfolder box, URL label, connection group and advanced header controls are
				// hidden until a branch shows them.
				UseProxyCheckBox.Visible = true;
				KeepTreeCheckBox.Checked = false;
				UseProxyCheckBox.Checked = false;
				exchangeSubfolderCheckBox.Visible = false;
				exchangeSubfolderCheckBox.Checked = false;
				exchangeUrlLabel.Visible = false;
				authGroupBox.Enabled = true;
				connectionGroupBox.Visible = false;
				// The password box is masked and emptied on every switch, so a password typed for
				// the earlier source is not kept.
				sourcePasswordTextBox.UseSystemPasswordChar = true;
				advancedHeaderLabel.Visible = false;
				advancedHeaderTextBox.Visible = false;
				advancedResetButton.Visible = false;
				sourcePasswordTextBox.Text = "";
				// The port box gets its default text from the string table and the host box is
				// emptied; many branches below fill the host again.
				sourcePortTextBox.Text = StringTable.GetString(3212);
				sourceHostTextBox.Text = string.Empty;
				clientIdLabel.Text = StringTable.GetString(3069);
				tenantLabel.Text = StringTable.GetString(3096);
				exchangeVersionLabel.Visible = false;
				// serverAddress is emptied here. A type whose branch sets no address, such as
				// ServerType 7, 8 or 74, therefore ends with an empty one.
				serverAddress = string.Empty;
				credentialsLabel.Text = StringTable.GetString(18789);
				advancedSizeLabel.Visible = false;
				tenantLabel.Visible = true;
				sourcePasswordTextBox.Visible = true;

				// Clearing fallbackCredential means a credential kept for the earlier source is
				// not carried to the new one.
				fallbackCredential = null;
				// sourcePort is parsed from portTextBox; if that text is not an integer,
				// int.TryParse leaves sourcePort at 0. Some branches overwrite it afterwards:
				// types 11, 83 and 84 set 143, and type 91 sets 1143.
				int.TryParse(portTextBox.Text, out sourcePort);
				// This reads the same index stored above. The branded mapping below starts from
				// it.
				ServerType = accountListView.SelectedIndex;

				// For the branded filters tested in this chain, rows 0 to 2 map to other
				// ServerType codes and their settings are applied inline. Because this is an
				// else-if chain, a matching branded branch skips every generic ServerType branch
				// below. Example: a filter equal to entry 10508 with row 0 gives ServerType 76
				// with empty host and address, the same values the generic 76 branch sets. A row
				// of 3 or more under such a filter keeps its raw index and gets only the baseline.
				if (isBrandedEdition && selectedFilter == StringTable.GetString(10508))
				{
					if (ServerType == 0)
					{
						ServerType = 76;
						sourceHostTextBox.Text = "";
						AccountName = StringTable.GetString(71383);
						serverAddress = "";
					}
					else if (ServerType == 1)
					{
						ServerType = 79;
						sourceHostTextBox.Text = "";
						AccountName = StringTable.GetString(71402);
						serverAddress = "";
					}
					else if (ServerType == 2)
					{
						ServerType = 77;
						sourceHostTextBox.Text = "";
						AccountName = StringTable.GetString(71413);
						serverAddress = "";
					}
				}
				else if (isBrandedEdition && (selectedFilter == StringTable.GetString(10370) || selectedFilter == StringTable.GetString(10403)))
				{
					// Row 0 under these two filters becomes ServerType 7, with the same
					// AccountName the generic 7 branch uses.
					if (ServerType == 0)
					{
						ServerType = 7;
						AccountName = StringTable.GetString(71438);
					}
					else if (ServerType == 1)
					{
						// Row 1 becomes ServerType 5. These lines repeat the generic 5 setup: they
						// hide the tenant label, the password box, and the retry, proxy, tree and
						// report options.
						ServerType = 5;
						reportTitleLabel.Visible = false;
						optionsRetryLabel.Visible = false;
						KeepTreeCheckBox.Visible = false;
						UseProxyCheckBox.Visible = false;
						tenantLabel.Visible = false;
						sourcePasswordTextBox.Visible = false;
						exchangeUrlLabel.Text = StringTable.GetString(19104);
						AccountName = StringTable.GetString(53876);
						// With includeContacts, the subfolder box is shown. If it is unchecked the
						// method returns, so the URL and version labels stay hidden from the
						// baseline; if it is checked, both are shown. The return skips only those
						// two lines. Without includeContacts, the subfolder box stays hidden.
						if (includeContacts)
						{
							exchangeSubfolderCheckBox.Text = StringTable.GetString(19299);
							exchangeSubfolderCheckBox.Visible = true;
							if (!exchangeSubfolderCheckBox.Checked)
							{
								return;
							}
							exchangeUrlLabel.Visible = true;
							exchangeVersionLabel.Visible = true;
						}
						else
						{
							exchangeSubfolderCheckBox.Visible = false;
						}
					}
					else if (ServerType == 2)
					{
						// Row 2 becomes ServerType 41. It shows the connection group without a
						// caption and hides the email label and port box, like the generic 41
						// branch, but takes its client id and name label texts from other
						// string-table entries.
						ServerType = 41;
						reportTitleLabel.Visible = false;
						optionsRetryLabel.Visible = false;
						KeepTreeCheckBox.Visible = false;
						UseProxyCheckBox.Visible = false;
						exchangeUrlLabel.Text = StringTable.GetString(30285);
						connectionGroupBox.Visible = true;
						connectionGroupBox.Text = string.Empty;
						emailLabel.Visible = false;
						sourcePortTextBox.Visible = false;
						clientIdLabel.Text = StringTable.GetString(71476);
						tenantLabel.Text = StringTable.GetString(3096);
						nameLabel.Text = StringTable.GetString(71513);
						AccountName = StringTable.GetString(67609);

						// This is the same subfolder gate as in the ServerType 5 setup above.
						if (includeContacts)
						{
							exchangeSubfolderCheckBox.Text = StringTable.GetString(19299);
							exchangeSubfolderCheckBox.Visible = true;
							if (!exchangeSubfolderCheckBox.Checked)
							{
								return;
							}
							exchangeUrlLabel.Visible = true;
							exchangeVersionLabel.Visible = true;
						}
						else
						{
							exchangeSubfolderCheckBox.Visible = false;
						}
					}
				}
				else if (isBrandedEdition && (selectedFilter == StringTable.GetString(10471) || selectedFilter == StringTable.GetString(10777)))
				{
					// Under these two filters, row 0 becomes ServerType 9 with the same host,
					// AccountName and serverAddress as the generic 9 branch. Rows 1 and 2 repeat
					// the ServerType 5 and 41 setups.
					if (ServerType == 0)
					{
						ServerType = 9;
						sourceHostTextBox.Text = StringTable.GetString(71538);
						AccountName = StringTable.GetString(71579);
						serverAddress = StringTable.GetString(71598);
					}
					else if (ServerType == 1)
					{
						ServerType = 5;
						reportTitleLabel.Visible = false;
						optionsRetryLabel.Visible = false;
						KeepTreeCheckBox.Visible = false;
						UseProxyCheckBox.Visible = false;
						tenantLabel.Visible = false;
						sourcePasswordTextBox.Visible = false;
						exchangeUrlLabel.Text = StringTable.GetString(19104);
						AccountName = StringTable.GetString(53876);
						if (includeContacts)
						{
							exchangeSubfolderCheckBox.Text = StringTable.GetString(19299);
							exchangeSubfolderCheckBox.Visible = true;
							if (!exchangeSubfolderCheckBox.Checked)
							{
								return;
							}
							exchangeUrlLabel.Visible = true;
							exchangeVersionLabel.Visible = true;
						}
						else
						{
							exchangeSubfolderCheckBox.Visible = false;
						}
					}
					else if (ServerType == 2)
					{
						// Unlike the branded 41 mapping before it, this one also fills the host
						// box with a string-table entry.
						ServerType = 41;
						reportTitleLabel.Visible = false;
						optionsRetryLabel.Visible = false;
						KeepTreeCheckBox.Visible = false;
						UseProxyCheckBox.Visible = false;
						exchangeUrlLabel.Text = StringTable.GetString(30285);
						connectionGroupBox.Visible = true;
						connectionGroupBox.Text = string.Empty;
						emailLabel.Visible = false;
						sourcePortTextBox.Visible = false;
						clientIdLabel.Text = StringTable.GetString(71627);
						tenantLabel.Text = StringTable.GetString(3096);
						nameLabel.Text = StringTable.GetString(71660);
						sourceHostTextBox.Text = StringTable.GetString(71687);
						AccountName = StringTable.GetString(67609);

						if (includeContacts)
						{
							exchangeSubfolderCheckBox.Text = StringTable.GetString(19299);
							exchangeSubfolderCheckBox.Visible = true;
							if (!exchangeSubfolderCheckBox.Checked)
							{
								return;
							}
							exchangeUrlLabel.Visible = true;
							exchangeVersionLabel.Visible = true;
						}
						else
						{
							exchangeSubfolderCheckBox.Visible = false;
						}
					}
				}
				else if (isBrandedEdition && selectedFilter == StringTable.GetString(10746))
				{
					// Under this filter, row 0 maps to 41 and row 1 maps to 75. Both repeat their
					// generic branches, including the subfolder gate.
					if (ServerType == 0)
					{
						ServerType = 41;
						reportTitleLabel.Visible = false;
						optionsRetryLabel.Visible = false;
						KeepTreeCheckBox.Visible = false;
						UseProxyCheckBox.Visible = false;
						exchangeUrlLabel.Text = StringTable.GetString(30285);
						connectionGroupBox.Visible = true;
						connectionGroupBox.Text = string.Empty;
						emailLabel.Visible = false;
						sourcePortTextBox.Visible = false;
						clientIdLabel.Text = StringTable.GetString(71627);
						tenantLabel.Text = StringTable.GetString(3096);
						nameLabel.Text = StringTable.GetString(71660);
						AccountName = StringTable.GetString(67609);

						if (includeContacts)
						{
							exchangeSubfolderCheckBox.Text = StringTable.GetString(19299);
							exchangeSubfolderCheckBox.Visible = true;
							if (!exchangeSubfolderCheckBox.Checked)
							{
								return;
							}
							exchangeUrlLabel.Visible = true;
							exchangeVersionLabel.Visible = true;
						}
						else
						{
							exchangeSubfolderCheckBox.Visible = false;
						}
					}
					else if (ServerType == 1)
					{
						// Among the fields set here, ServerType 75 differs from 41 only in its
						// client id label text, which uses entry 3069.
						ServerType = 75;
						reportTitleLabel.Visible = false;
						optionsRetryLabel.Visible = false;
						KeepTreeCheckBox.Visible = false;
						UseProxyCheckBox.Visible = false;
						exchangeUrlLabel.Text = StringTable.GetString(30285);
						connectionGroupBox.Visible = true;
						connectionGroupBox.Text = string.Empty;
						emailLabel.Visible = false;
						sourcePortTextBox.Visible = false;
						clientIdLabel.Text = StringTable.GetString(3069);
						tenantLabel.Text = StringTable.GetString(3096);
						nameLabel.Text = StringTable.GetString(71660);
						AccountName = StringTable.GetString(67609);

						if (includeContacts)
						{
							exchangeSubfolderCheckBox.Text = StringTable.GetString(19299);
							exchangeSubfolderCheckBox.Visible = true;
							if (!exchangeSubfolderCheckBox.Checked)
							{
								return;
							}
							exchangeUrlLabel.Visible = true;
							exchangeVersionLabel.Visible = true;
						}
						else
						{
							exchangeSubfolderCheckBox.Visible = false;
						}
					}
				}
				else if (ServerType == 0 || ServerType == 1)
				{
					// The generic branches run when the edition is not branded or when
					// selectedFilter matches none of the branded tests. Rows 0 and 1 share one
					// setup: host, address, credentials text, the size label, and the client and
					// tenant label texts.
					sourceHostTextBox.Text = StringTable.GetString(68647);
					AccountName = StringTable.GetString(50801);
					serverAddress = StringTable.GetString(70557);
					credentialsLabel.Text = StringTable.GetString(71726);
					advancedSizeLabel.Visible = true;
					advancedSizeLabel.Text = StringTable.GetString(71833);
					clientIdLabel.Text = StringTable.GetString(3069);
					tenantLabel.Text = StringTable.GetString(72023);
					exchangeUrlLabel.Text = StringTable.GetString(19104);
					// This replaces the AccountName set at the top of this branch, so entry 53876
					// is the value that remains.
					AccountName = StringTable.GetString(53876);
					// This is the same subfolder gate as in the ServerType 5 setup.
					if (includeContacts)
					{
						exchangeSubfolderCheckBox.Text = StringTable.GetString(19299);
						exchangeSubfolderCheckBox.Visible = true;
						if (!exchangeSubfolderCheckBox.Checked)
						{
							return;
						}
						exchangeUrlLabel.Visible = true;
						exchangeVersionLabel.Visible = true;
					}
					else
					{
						exchangeSubfolderCheckBox.Visible = false;
					}
				}
				else if (ServerType == 2)
				{
					// Row 2 fills only host, AccountName and serverAddress; every other control
					// keeps its baseline state.
					sourceHostTextBox.Text = StringTable.GetString(68729);
					AccountName = StringTable.GetString(72048);
					serverAddress = StringTable.GetString(70599);
				}
				else if (ServerType == 3 || ServerType == 4)
				{
					// Rows 3 and 4 share host, address, the credentials text and the size label
					// setup.
					sourceHostTextBox.Text = StringTable.GetString(68676);
					AccountName = StringTable.GetString(72069);
					serverAddress = StringTable.GetString(70578);
					credentialsLabel.Text = StringTable.GetString(72088);
					advancedSizeLabel.Visible = true;
					advancedSizeLabel.Text = StringTable.GetString(71833);
					clientIdLabel.Text = StringTable.GetString(3069);
					tenantLabel.Text = StringTable.GetString(72023);
				}
				else if (ServerType == 5 || ServerType == 6 || ServerType == 92)
				{
					// Types 5, 6 and 92 share this block. All three hide the retry, proxy, tree
					// and report options. Types 5 and 92 also hide tenant and password and go
					// through the subfolder gate. Type 6 instead hides the subfolder box and takes
					// its own AccountName.
					if (ServerType == 5 || ServerType == 92)
					{
						tenantLabel.Visible = false;
						sourcePasswordTextBox.Visible = false;
					}
					reportTitleLabel.Visible = false;
					optionsRetryLabel.Visible = false;
					KeepTreeCheckBox.Visible = false;
					UseProxyCheckBox.Visible = false;
					if (ServerType == 5 || ServerType == 92)
					{
						exchangeUrlLabel.Text = StringTable.GetString(19104);
						AccountName = StringTable.GetString(53876);
						if (includeContacts)
						{
							exchangeSubfolderCheckBox.Text = StringTable.GetString(19299);
							exchangeSubfolderCheckBox.Visible = true;
							if (!exchangeSubfolderCheckBox.Checked)
							{
								return;
							}
							exchangeUrlLabel.Visible = true;
							exchangeVersionLabel.Visible = true;
						}
						else
						{
							exchangeSubfolderCheckBox.Visible = false;
						}
					}
					else
					{
						exchangeSubfolderCheckBox.Visible = false;
						AccountName = StringTable.GetString(71453);
					}
				}
				else if (ServerType == 7)
				{
					// Types 7 and 8 set only AccountName, so the host and serverAddress stay empty
					// from the baseline.
					AccountName = StringTable.GetString(71438);
				}
				else if (ServerType == 8)
				{
					AccountName = StringTable.GetString(72195);
				}
				else if (ServerType == 9)
				{
					// Most generic branches from here on set the same three values, each from its
					// own string-table entry: host box text, AccountName and serverAddress.
					// Branches that do more are noted where they occur.
					sourceHostTextBox.Text = StringTable.GetString(71538);
					AccountName = StringTable.GetString(71579);
					serverAddress = StringTable.GetString(71598);
				}
				else if (ServerType == 10)
				{
					sourceHostTextBox.Text = StringTable.GetString(72212);
					AccountName = StringTable.GetString(72237);
					serverAddress = StringTable.GetString(72244);
				}
				else if (ServerType == 11)
				{
					sourceHostTextBox.Text = StringTable.GetString(72261);
					AccountName = StringTable.GetString(72298);
					serverAddress = StringTable.GetString(72317);
					// sourcePort is overwritten with 143 after the parse above. The port text box
					// keeps its baseline text, so the field and the box can differ.
					sourcePort = 143;
				}
				else if (ServerType == 12)
				{
					sourceHostTextBox.Text = StringTable.GetString(72346);
					AccountName = StringTable.GetString(72379);
					serverAddress = StringTable.GetString(72394);
				}
				else if (ServerType == 13)
				{
					sourceHostTextBox.Text = StringTable.GetString(72419);
					AccountName = StringTable.GetString(72458);
					serverAddress = StringTable.GetString(72465);
				}
				else if (ServerType == 14)
				{
					sourceHostTextBox.Text = StringTable.GetString(72482);
					AccountName = StringTable.GetString(72513);
					serverAddress = StringTable.GetString(72526);
					credentialsLabel.Text = StringTable.GetString(72549);
					advancedSizeLabel.Visible = true;
					advancedSizeLabel.Text = StringTable.GetString(71833);
					clientIdLabel.Text = StringTable.GetString(3069);
					tenantLabel.Text = StringTable.GetString(72023);
				}
				else if (ServerType == 15)
				{
					// Types 15, 16, 80 and 81 show the connection group with the email label and
					// port box, set the name label text and clear serverAddress. The host stays
					// empty from the baseline.
					serverAddress = string.Empty;
					connectionGroupBox.Visible = true;
					emailLabel.Visible = true;
					sourcePortTextBox.Visible = true;
					nameLabel.Text = StringTable.GetString(3290);
					connectionGroupBox.Text = string.Empty;
					AccountName = StringTable.GetString(72658);
				}
				else if (ServerType == 16)
				{
					serverAddress = string.Empty;
					connectionGroupBox.Visible = true;
					emailLabel.Visible = true;
					sourcePortTextBox.Visible = true;
					nameLabel.Text = StringTable.GetString(3290);
					connectionGroupBox.Text = string.Empty;
					AccountName = StringTable.GetString(18187);
					// Only the branded edition with the filter in entry 33382 reaches the
					// replacement name label and AccountName texts. In every other case one of
					// these returns ends the method, which at this point skips nothing else.
					if (!isBrandedEdition)
						return;
					if (!(selectedFilter == StringTable.GetString(33382)))
						return;
					nameLabel.Text = StringTable.GetString(33434);
					AccountName = StringTable.GetString(72673);
				}
				else if (ServerType == 17 || ServerType == 28 || ServerType == 29 || ServerType == 30 || ServerType == 31 || ServerType == 32)
				{
					// Types 17 and 28 to 32 share the host and serverAddress entries; only
					// AccountName differs by type.
					sourceHostTextBox.Text = StringTable.GetString(72702);
					if (ServerType == 17)
						AccountName = StringTable.GetString(72729);
					else if (ServerType == 28)
						AccountName = StringTable.GetString(72746);
					else if (ServerType == 29)
						AccountName = StringTable.GetString(72761);
					else if (ServerType == 30)
						AccountName = StringTable.GetString(72778);
					else if (ServerType == 31)
						AccountName = StringTable.GetString(72797);
					else if (ServerType == 32)
						AccountName = StringTable.GetString(72814);
					serverAddress = StringTable.GetString(72835);
				}
				else if (ServerType == 18)
				{
					sourceHostTextBox.Text = StringTable.GetString(72854);
					AccountName = StringTable.GetString(72879);
					serverAddress = StringTable.GetString(72894);
				}
				else if (ServerType == 19)
				{
					sourceHostTextBox.Text = StringTable.GetString(72911);
					AccountName = StringTable.GetString(72944);
					serverAddress = StringTable.GetString(72957);
					exchangeSubfolderCheckBox.Visible = false;
				}
				else if (ServerType == 20)
				{
					sourceHostTextBox.Text = StringTable.GetString(72980);
					AccountName = StringTable.GetString(73005);
					serverAddress = StringTable.GetString(73014);
				}
				else if (ServerType == 21)
				{
					sourceHostTextBox.Text = StringTable.GetString(73031);
					AccountName = StringTable.GetString(73054);
					serverAddress = StringTable.GetString(73067);
				}
				else if (ServerType == 22)
				{
					sourceHostTextBox.Text = StringTable.GetString(73082);
					AccountName = StringTable.GetString(73113);
					serverAddress = StringTable.GetString(73120);
				}
				else if (ServerType == 23)
				{
					sourceHostTextBox.Text = StringTable.GetString(73143);
					AccountName = StringTable.GetString(73172);
					serverAddress = StringTable.GetString(73183);
				}
				else if (ServerType == 24)
				{
					sourceHostTextBox.Text = StringTable.GetString(73204);
					AccountName = StringTable.GetString(73231);
					serverAddress = StringTable.GetString(73240);
				}
				else if (ServerType == 25)
				{
					sourceHostTextBox.Text = StringTable.GetString(73259);
					AccountName = StringTable.GetString(73298);
					serverAddress = StringTable.GetString(73319);
				}
				else if (ServerType == 26)
				{
					sourceHostTextBox.Text = StringTable.GetString(73350);
					AccountName = StringTable.GetString(73375);
					serverAddress = StringTable.GetString(73382);
				}
				else if (ServerType == 27)
				{
					sourceHostTextBox.Text = StringTable.GetString(73399);
					AccountName = StringTable.GetString(73424);
					serverAddress = StringTable.GetString(73431);
				}
				else if (ServerType == 33 || ServerType == 34 || ServerType == 35 || ServerType == 36 || ServerType == 37)
				{
					// Types 33 to 37 start with an empty host and address. Only 34 gets a host
					// text and shows the connection group.
					sourceHostTextBox.Text = "";
					if (ServerType == 33)
						AccountName = StringTable.GetString(73448);
					else if (ServerType == 34)
					{
						AccountName = StringTable.GetString(73465);
						sourceHostTextBox.Text = StringTable.GetString(73484);
						connectionGroupBox.Visible = true;
					}
					else if (ServerType == 35)
						AccountName = StringTable.GetString(73531);
					else if (ServerType == 36)
						AccountName = StringTable.GetString(73550);
					else if (ServerType == 37)
						AccountName = StringTable.GetString(73571);
					serverAddress = "";
				}
				else if (ServerType == 38)
				{
					sourceHostTextBox.Text = StringTable.GetString(73594);
					AccountName = StringTable.GetString(73619);
					serverAddress = StringTable.GetString(73628);
				}
				else if (ServerType == 39)
				{
					sourceHostTextBox.Text = StringTable.GetString(73641);
					AccountName = StringTable.GetString(73668);
					serverAddress = StringTable.GetString(73685);
				}
				else if (ServerType == 40)
				{
					AccountName = StringTable.GetString(73704);
					serverAddress = "";
				}
				else if (ServerType == 41)
				{
					// Generic ServerType 41 hides the retry, proxy, tree and report options. It
					// shows the connection group without its caption, hides the email label and
					// port box, and ends with the same subfolder gate as ServerType 5.
					reportTitleLabel.Visible = false;
					optionsRetryLabel.Visible = false;
					KeepTreeCheckBox.Visible = false;
					UseProxyCheckBox.Visible = false;
					exchangeUrlLabel.Text = StringTable.GetString(30285);
					connectionGroupBox.Visible = true;
					connectionGroupBox.Text = string.Empty;
					emailLabel.Visible = false;
					sourcePortTextBox.Visible = false;
					clientIdLabel.Text = StringTable.GetString(71627);
					tenantLabel.Text = StringTable.GetString(3096);
					nameLabel.Text = StringTable.GetString(71660);
					AccountName = StringTable.GetString(67609);

					if (includeContacts)
					{
						exchangeSubfolderCheckBox.Text = StringTable.GetString(19299);
						exchangeSubfolderCheckBox.Visible = true;
						if (!exchangeSubfolderCheckBox.Checked)
						{
							return;
						}
						exchangeUrlLabel.Visible = true;
						exchangeVersionLabel.Visible = true;
					}
					else
					{
						exchangeSubfolderCheckBox.Visible = false;
					}
				}
				else if (ServerType == 42)
				{
					// Types 42 and 43 share AccountName and serverAddress but take their host text
					// from different entries. Type 45 reuses the same serverAddress entry with its
					// own host and AccountName.
					sourceHostTextBox.Text = StringTable.GetString(72419);
					AccountName = StringTable.GetString(73721);
					serverAddress = StringTable.GetString(73736);
				}
				else if (ServerType == 43)
				{
					sourceHostTextBox.Text = StringTable.GetString(68676);
					AccountName = StringTable.GetString(73721);
					serverAddress = StringTable.GetString(73736);
				}
				else if (ServerType == 44)
				{
					sourceHostTextBox.Text = StringTable.GetString(72419);
					AccountName = StringTable.GetString(73761);
					serverAddress = StringTable.GetString(73768);
				}
				else if (ServerType == 45)
				{
					sourceHostTextBox.Text = StringTable.GetString(73785);
					AccountName = StringTable.GetString(73820);
					serverAddress = StringTable.GetString(73736);
				}
				else if (ServerType == 46)
				{
					sourceHostTextBox.Text = StringTable.GetString(73829);
					AccountName = StringTable.GetString(73854);
					serverAddress = StringTable.GetString(73863);
				}
				else if (ServerType == 47)
				{
					sourceHostTextBox.Text = StringTable.GetString(73880);
					AccountName = StringTable.GetString(73909);
					serverAddress = StringTable.GetString(73920);
				}
				else if (ServerType == 48)
				{
					sourceHostTextBox.Text = StringTable.GetString(73941);
					AccountName = StringTable.GetString(73966);
					serverAddress = StringTable.GetString(73973);
				}
				else if (ServerType == 49)
				{
					sourceHostTextBox.Text = StringTable.GetString(73990);
					AccountName = StringTable.GetString(74031);
					serverAddress = StringTable.GetString(74054);
				}
				else if (ServerType == 50)
				{
					sourceHostTextBox.Text = StringTable.GetString(74087);
					AccountName = StringTable.GetString(74124);
					serverAddress = StringTable.GetString(74139);
				}
				else if (ServerType == 51)
				{
					sourceHostTextBox.Text = StringTable.GetString(68676);
					AccountName = StringTable.GetString(74164);
					serverAddress = StringTable.GetString(74177);
				}
				else if (ServerType == 52)
				{
					sourceHostTextBox.Text = StringTable.GetString(74200);
					AccountName = StringTable.GetString(74239);
					serverAddress = StringTable.GetString(74260);
				}
				else if (ServerType == 53)
				{
					sourceHostTextBox.Text = StringTable.GetString(74291);
					AccountName = StringTable.GetString(74326);
					serverAddress = StringTable.GetString(74345);
				}
				else if (ServerType == 54)
				{
					sourceHostTextBox.Text = StringTable.GetString(74372);
					AccountName = StringTable.GetString(74401);
					serverAddress = StringTable.GetString(74408);
				}
				else if (ServerType == 55)
				{
					sourceHostTextBox.Text = StringTable.GetString(74429);
					AccountName = StringTable.GetString(74466);
					serverAddress = StringTable.GetString(74481);
				}
				else if (ServerType == 56)
				{
					sourceHostTextBox.Text = StringTable.GetString(74510);
					AccountName = StringTable.GetString(74539);
					serverAddress = StringTable.GetString(74558);
				}
				else if (ServerType == 57)
				{
					sourceHostTextBox.Text = StringTable.GetString(74579);
					AccountName = StringTable.GetString(74610);
					serverAddress = StringTable.GetString(74625);
				}
				else if (ServerType == 58)
				{
					sourceHostTextBox.Text = StringTable.GetString(74648);
					AccountName = StringTable.GetString(74685);
					serverAddress = StringTable.GetString(74706);
				}
				else if (ServerType == 59)
				{
					sourceHostTextBox.Text = StringTable.GetString(74727);
					AccountName = StringTable.GetString(74764);
					serverAddress = StringTable.GetString(74779);
				}
				else if (ServerType == 60)
				{
					sourceHostTextBox.Text = StringTable.GetString(74796);
					AccountName = StringTable.GetString(74829);
					serverAddress = StringTable.GetString(74848);
				}
				else if (ServerType == 61)
				{
					sourceHostTextBox.Text = StringTable.GetString(74873);
					AccountName = StringTable.GetString(74906);
					serverAddress = StringTable.GetString(74937);
				}
				else if (ServerType == 62)
				{
					sourceHostTextBox.Text = StringTable.GetString(74960);
					AccountName = StringTable.GetString(75005);
					serverAddress = StringTable.GetString(75030);
				}
				else if (ServerType == 63)
				{
					sourceHostTextBox.Text = StringTable.GetString(75055);
					AccountName = StringTable.GetString(75086);
					serverAddress = StringTable.GetString(75101);
				}
				else if (ServerType == 64)
				{
					sourceHostTextBox.Text = StringTable.GetString(75124);
					AccountName = StringTable.GetString(75155);
					serverAddress = StringTable.GetString(75170);
				}
				else if (ServerType == 65)
				{
					sourceHostTextBox.Text = StringTable.GetString(75193);
					AccountName = StringTable.GetString(75234);
					serverAddress = StringTable.GetString(75259);
				}
				else if (ServerType == 66)
				{
					sourceHostTextBox.Text = StringTable.GetString(75292);
					AccountName = StringTable.GetString(75323);
					serverAddress = StringTable.GetString(75346);
				}
				else if (ServerType == 67)
				{
					sourceHostTextBox.Text = StringTable.GetString(75369);
					AccountName = StringTable.GetString(75408);
					serverAddress = StringTable.GetString(75421);
				}
				else if (ServerType == 68)
				{
					// Types 67, 68 and 69 share one host entry but each sets its own AccountName
					// and serverAddress.
					sourceHostTextBox.Text = StringTable.GetString(75369);
					AccountName = StringTable.GetString(75452);
					serverAddress = StringTable.GetString(75473);
				}
				else if (ServerType == 69)
				{
					sourceHostTextBox.Text = StringTable.GetString(75369);
					AccountName = StringTable.GetString(75496);
					serverAddress = StringTable.GetString(75527);
				}
				else if (ServerType == 70)
				{
					sourceHostTextBox.Text = StringTable.GetString(75568);
					AccountName = StringTable.GetString(75603);
					serverAddress = StringTable.GetString(75620);
				}
				else if (ServerType == 71)
				{
					// Types 71, 73, 76, 77, 79 and 89 clear host and address and set only
					// AccountName.
					sourceHostTextBox.Text = "";
					AccountName = StringTable.GetString(75647);
					serverAddress = "";
				}
				else if (ServerType == 72)
				{
					sourceHostTextBox.Text = StringTable.GetString(75662);
					AccountName = StringTable.GetString(75685);
					serverAddress = StringTable.GetString(75698);
				}
				else if (ServerType == 73)
				{
					sourceHostTextBox.Text = "";
					AccountName = StringTable.GetString(75713);
					serverAddress = "";
				}
				else if (ServerType == 74)
				{
					// Type 74 hides the subfolder box and keeps the baseline host and address.
					exchangeSubfolderCheckBox.Visible = false;
					AccountName = StringTable.GetString(67808);
				}
				else if (ServerType == 75)
				{
					// This uses the same layout as 41, but the client id label text comes from
					// entry 3069. The branded mapping to 75 does not reach this branch, because it
					// applies its own inline copy.
					reportTitleLabel.Visible = false;
					optionsRetryLabel.Visible = false;
					KeepTreeCheckBox.Visible = false;
					UseProxyCheckBox.Visible = false;
					exchangeUrlLabel.Text = StringTable.GetString(30285);
					connectionGroupBox.Visible = true;
					connectionGroupBox.Text = string.Empty;
					emailLabel.Visible = false;
					sourcePortTextBox.Visible = false;
					clientIdLabel.Text = StringTable.GetString(3069);
					tenantLabel.Text = StringTable.GetString(3096);
					nameLabel.Text = StringTable.GetString(71660);
					AccountName = StringTable.GetString(67609);

					if (includeContacts)
					{
						exchangeSubfolderCheckBox.Text = StringTable.GetString(19299);
						exchangeSubfolderCheckBox.Visible = true;
						if (!exchangeSubfolderCheckBox.Checked)
						{
							return;
						}
						exchangeUrlLabel.Visible = true;
						exchangeVersionLabel.Visible = true;
					}
					else
					{
						exchangeSubfolderCheckBox.Visible = false;
					}
				}
				else if (ServerType == 76)
				{
					sourceHostTextBox.Text = "";
					AccountName = StringTable.GetString(71383);
					serverAddress = "";
				}
				else if (ServerType == 77)
				{
					sourceHostTextBox.Text = "";
					AccountName = StringTable.GetString(71413);
					serverAddress = "";
				}
				else if (ServerType == 78)
				{
					sourceHostTextBox.Text = StringTable.GetString(75726);
					AccountName = StringTable.GetString(75757);
					serverAddress = StringTable.GetString(75766);
				}
				else if (ServerType == 79)
				{
					sourceHostTextBox.Text = "";
					AccountName = StringTable.GetString(71402);
					serverAddress = "";
				}
				else if (ServerType == 80)
				{
					serverAddress = string.Empty;
					connectionGroupBox.Visible = true;
					emailLabel.Visible = true;
					sourcePortTextBox.Visible = true;
					nameLabel.Text = StringTable.GetString(3290);
					connectionGroupBox.Text = string.Empty;
					AccountName = StringTable.GetString(75789);
				}
				else if (ServerType == 81)
				{
					serverAddress = string.Empty;
					connectionGroupBox.Visible = true;
					emailLabel.Visible = true;
					sourcePortTextBox.Visible = true;
					nameLabel.Text = StringTable.GetString(3290);
					connectionGroupBox.Text = string.Empty;
					AccountName = StringTable.GetString(75808);
				}
				else if (ServerType == 82)
				{
					serverAddress = string.Empty;
					connectionGroupBox.Visible = true;
					emailLabel.Visible = true;
					sourcePortTextBox.Visible = true;
					// Among the connection-group types, only 82 also sets the client id label text
					// and uses its own name label entry.
					clientIdLabel.Text = StringTable.GetString(75819);
					nameLabel.Text = StringTable.GetString(75848);
					connectionGroupBox.Text = string.Empty;
					AccountName = StringTable.GetString(75873);
				}
				else if (ServerType == 83)
				{
					// Types 83 and 84 clear host and address and, like type 11, set sourcePort to
					// 143.
					sourceHostTextBox.Text = "";
					AccountName = StringTable.GetString(75884);
					serverAddress = "";
					sourcePort = 143;
				}
				else if (ServerType == 84)
				{
					sourceHostTextBox.Text = "";
					AccountName = StringTable.GetString(75897);
					serverAddress = "";
					sourcePort = 143;
				}
				else if (ServerType == 85)
				{
					sourceHostTextBox.Text = StringTable.GetString(75920);
					AccountName = StringTable.GetString(75953);
					serverAddress = StringTable.GetString(75968);
				}
				else if (ServerType == 86)
				{
					sourceHostTextBox.Text = StringTable.GetString(75993);
					AccountName = StringTable.GetString(76030);
					serverAddress = StringTable.GetString(76041);
				}
				else if (ServerType == 87)
				{
					sourceHostTextBox.Text = StringTable.GetString(76060);
					AccountName = StringTable.GetString(76087);
					serverAddress = StringTable.GetString(76098);
				}
				else if (ServerType == 88)
				{
					// Type 88 fills the host but leaves serverAddress empty.
					sourceHostTextBox.Text = StringTable.GetString(76117);
					AccountName = StringTable.GetString(76160);
					serverAddress = "";
				}
				else if (ServerType == 89)
				{
					sourceHostTextBox.Text = "";
					AccountName = StringTable.GetString(76179);
					serverAddress = "";
				}
				else if (ServerType == 90)
				{
					// Type 90 takes the 41 layout with its own AccountName. Instead of the
					// subfolder gate, it always hides the subfolder box and the URL and version
					// labels.
					reportTitleLabel.Visible = false;
					optionsRetryLabel.Visible = false;
					KeepTreeCheckBox.Visible = false;
					UseProxyCheckBox.Visible = false;
					exchangeUrlLabel.Text = StringTable.GetString(30285);
					connectionGroupBox.Visible = true;
					connectionGroupBox.Text = string.Empty;
					emailLabel.Visible = false;
					sourcePortTextBox.Visible = false;
					clientIdLabel.Text = StringTable.GetString(71627);
					tenantLabel.Text = StringTable.GetString(3096);
					nameLabel.Text = StringTable.GetString(71660);
					AccountName = StringTable.GetString(76214);
					exchangeUrlLabel.Visible = false;
					exchangeVersionLabel.Visible = false;
					exchangeSubfolderCheckBox.Visible = false;
				}
				else if (ServerType == 91)
				{
					// Type 91 shows the connection group like type 15 and sets the port both in
					// sourcePort and in the port box text. AccountName is assigned twice, and the
					// later entry, 76333, is the one kept.
					sourceHostTextBox.Text = StringTable.GetString(76251);
					AccountName = StringTable.GetString(76270);
					serverAddress = StringTable.GetString(76293);
					connectionGroupBox.Visible = true;
					emailLabel.Visible = true;
					sourcePortTextBox.Visible = true;
					sourcePort = 1143;
					sourcePortTextBox.Text = StringTable.GetString(76324);
					nameLabel.Text = StringTable.GetString(3290);
					connectionGroupBox.Text = string.Empty;
					AccountName = StringTable.GetString(76333);
					credentialsLabel.Text = StringTable.GetString(76360);
					advancedSizeLabel.Visible = true;
					advancedSizeLabel.Text = StringTable.GetString(71833);
				}
			}
			else
			{
				// The file layout applies when the group column does not match. It resets the
				// calendar status list, and then the prefix of the row text picks the tab layout
				// and a default source directory.
				try
				{
					// Ten default entries are added, with the first selected; two prefix branches
					// below rebuild the list with one extra leading entry. Because of the try, a
					// failure leaves the list partly filled and skips hiding the two check boxes.
					calendarStatusComboBox.Items.Clear();
					calendarStatusComboBox.Items.Add(StringTable.GetString(22534));
					calendarStatusComboBox.Items.Add(StringTable.GetString(22589));
					calendarStatusComboBox.Items.Add(StringTable.GetString(22658));
					calendarStatusComboBox.Items.Add(StringTable.GetString(22727));
					calendarStatusComboBox.Items.Add(StringTable.GetString(22796));
					calendarStatusComboBox.Items.Add(StringTable.GetString(22883));
					calendarStatusComboBox.Items.Add(StringTable.GetString(22928));
					calendarStatusComboBox.Items.Add(StringTable.GetString(22985));
					calendarStatusComboBox.Items.Add(StringTable.GetString(23054));
					calendarStatusComboBox.Items.Add(StringTable.GetString(23188));
					calendarStatusComboBox.SelectedIndex = 0;
					hideSystemFoldersCheckBox.Visible = false;
					calendarSyncCheckBox.Visible = false;
				}
				catch { }

				// The row text is tested against the prefixes in order. The first prefix that
				// matches wins, and if none matches only the status list reset above applies.
				currentFolderFilter = accountListView.SelectedItem.Text;

				// IndexOf from position 0 returning 0 acts as a case-insensitive ordinal
				// starts-with test.
				if (currentFolderFilter.IndexOf(StringTable.GetString(76467), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					sendPlainRadioButton.Text = StringTable.GetString(28706);
					sendRecipientLabel.Text = string.Empty;
					sendHtmlRadioButton.Text = StringTable.GetString(28840);
					sendSubjectLabel.Text = StringTable.GetString(28500);
					sendPlainRadioButton.Visible = true;
					sendHtmlRadioButton.Visible = true;
					sendRecipientLabel.Visible = true;
					sendSubjectLabel.Text = StringTable.GetString(28500);

					// This follows the same remove-then-insert pattern as the account layout,
					// giving the order source files, saving, advanced.
					mainTabControl.TabPages.Remove(advancedTab);
					mainTabControl.TabPages.Remove(logTabPage);
					mainTabControl.TabPages.Remove(optionsTabPage);
					mainTabControl.TabPages.Remove(accountTabPage);
					mainTabControl.TabPages.Remove(savingTabPage);
					mainTabControl.TabPages.Remove(sourceFilesTabPage);
					mainTabControl.TabPages.Remove(savingTabPage2);
					mainTabControl.TabPages.Remove(advancedTabPage);
					mainTabControl.TabPages.Insert(0, sourceFilesTabPage);
					mainTabControl.TabPages.Insert(1, savingTabPage2);
					mainTabControl.TabPages.Insert(2, advancedTabPage);
					mainTabControl.SelectedIndex = 0;

					try
					{
						// The first radio button starts checked. If the folder below exists it
						// becomes the source directory; otherwise the second button is checked,
						// the first is disabled and both pickers are enabled.
						sendPlainRadioButton.Checked = true;
						sendHtmlRadioButton.Checked = false;
						sendHtmlRadioButton.Enabled = true;

						// The candidate path is the roaming application data folder with a
						// string-table suffix appended by plain concatenation, with no separator
						// added.
						string tSource = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
						tSource += StringTable.GetString(76490);

						if (System.IO.Directory.Exists(tSource))
						{
							// When the folder exists, the recipient label, the path box and
							// strSourceDirectory all hold the same path, folderInfos is emptied,
							// and isFileSelection is set to false.
							sendRecipientLabel.Text = tSource;
							sendPlainRadioButton.Enabled = true;
							folderInfos.Clear();
							sourcePathTextBox.Text = sendRecipientLabel.Text;
							isFileSelection = false;
							strSourceDirectory = sendRecipientLabel.Text;
						}
						else
						{
							sendPlainRadioButton.Checked = false;
							sendHtmlRadioButton.Checked = true;
							sendPlainRadioButton.Enabled = false;
							selectFilesButton.Enabled = true;
							selectFolderButton.Enabled = true;
						}
					}
					catch { }
				}
				else if (currentFolderFilter.IndexOf(StringTable.GetString(1082), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					// This prefix and the next rebuild the status list with entry 76533 first,
					// giving eleven items with that entry selected. The source path is emptied and
					// both pickers are enabled.
					try
					{
						calendarStatusComboBox.Items.Clear();
						calendarStatusComboBox.Items.Add(StringTable.GetString(76533));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22534));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22589));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22658));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22727));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22796));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22883));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22928));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22985));
						calendarStatusComboBox.Items.Add(StringTable.GetString(23054));
						calendarStatusComboBox.Items.Add(StringTable.GetString(23188));
						calendarStatusComboBox.SelectedIndex = 0;
					}
					catch { }

					mainTabControl.TabPages.Remove(advancedTab);
					mainTabControl.TabPages.Remove(logTabPage);
					mainTabControl.TabPages.Remove(optionsTabPage);
					mainTabControl.TabPages.Remove(accountTabPage);
					mainTabControl.TabPages.Remove(savingTabPage);
					mainTabControl.TabPages.Remove(sourceFilesTabPage);
					mainTabControl.TabPages.Remove(savingTabPage2);
					mainTabControl.TabPages.Remove(advancedTabPage);
					mainTabControl.TabPages.Insert(0, sourceFilesTabPage);
					mainTabControl.TabPages.Insert(1, savingTabPage2);
					mainTabControl.TabPages.Insert(2, advancedTabPage);
					mainTabControl.SelectedIndex = 0;

					// The radio buttons and recipient label are hidden. Between this branch and
					// the next two, only the subject label text differs.
					sendPlainRadioButton.Visible = false;
					sendHtmlRadioButton.Visible = false;
					sendRecipientLabel.Visible = false;
					sourcePathTextBox.Text = "";
					selectFilesButton.Enabled = true;
					selectFolderButton.Enabled = true;
					sendSubjectLabel.Text = StringTable.GetString(76570);
				}
				else if (currentFolderFilter.IndexOf(StringTable.GetString(644), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					try
					{
						calendarStatusComboBox.Items.Clear();
						calendarStatusComboBox.Items.Add(StringTable.GetString(76533));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22534));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22589));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22658));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22727));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22796));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22883));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22928));
						calendarStatusComboBox.Items.Add(StringTable.GetString(22985));
						calendarStatusComboBox.Items.Add(StringTable.GetString(23054));
						calendarStatusComboBox.Items.Add(StringTable.GetString(23188));
						calendarStatusComboBox.SelectedIndex = 0;
					}
					catch { }

					mainTabControl.TabPages.Remove(advancedTab);
					mainTabControl.TabPages.Remove(logTabPage);
					mainTabControl.TabPages.Remove(optionsTabPage);
					mainTabControl.TabPages.Remove(accountTabPage);
					mainTabControl.TabPages.Remove(savingTabPage);
					mainTabControl.TabPages.Remove(sourceFilesTabPage);
					mainTabControl.TabPages.Remove(savingTabPage2);
					mainTabControl.TabPages.Remove(advancedTabPage);
					mainTabControl.TabPages.Insert(0, sourceFilesTabPage);
					mainTabControl.TabPages.Insert(1, savingTabPage2);
					mainTabControl.TabPages.Insert(2, advancedTabPage);
					mainTabControl.SelectedIndex = 0;
					sendPlainRadioButton.Visible = false;
					sendHtmlRadioButton.Visible = false;
					sendRecipientLabel.Visible = false;
					sourcePathTextBox.Text = "";
					selectFilesButton.Enabled = true;
					selectFolderButton.Enabled = true;
					sendSubjectLabel.Text = StringTable.GetString(76639);
				}
				else if (currentFolderFilter.IndexOf(StringTable.GetString(67185), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					// This prefix keeps the ten-entry status list built at the start of the file
					// layout.
					mainTabControl.TabPages.Remove(advancedTab);
					mainTabControl.TabPages.Remove(logTabPage);
					mainTabControl.TabPages.Remove(optionsTabPage);
					mainTabControl.TabPages.Remove(accountTabPage);
					mainTabControl.TabPages.Remove(savingTabPage);
					mainTabControl.TabPages.Remove(sourceFilesTabPage);
					mainTabControl.TabPages.Remove(savingTabPage2);
					mainTabControl.TabPages.Remove(advancedTabPage);
					mainTabControl.TabPages.Insert(0, sourceFilesTabPage);
					mainTabControl.TabPages.Insert(1, savingTabPage2);
					mainTabControl.TabPages.Insert(2, advancedTabPage);
					mainTabControl.SelectedIndex = 0;

					sendPlainRadioButton.Visible = false;
					sendHtmlRadioButton.Visible = false;
					sendRecipientLabel.Visible = false;
					sourcePathTextBox.Text = "";
					selectFilesButton.Enabled = true;
					selectFolderButton.Enabled = true;
					sendSubjectLabel.Text = StringTable.GetString(76710);
				}
				else if (currentFolderFilter.IndexOf(StringTable.GetString(1192), 0, StringComparison.OrdinalIgnoreCase) == 0)
				{
					// The last prefix also shows the calendar sync and hide-system-folders boxes,
					// which the file-layout reset hid, and looks for matching data files in two
					// folders in turn.
					calendarSyncCheckBox.Visible = true;
					hideSystemFoldersCheckBox.Visible = true;
					sendPlainRadioButton.Text = StringTable.GetString(76799);
					sendRecipientLabel.Text = StringTable.GetString(28628);
					sendHtmlRadioButton.Text = StringTable.GetString(76878);
					sendSubjectLabel.Text = StringTable.GetString(76953);
					sendPlainRadioButton.Visible = true;
					sendHtmlRadioButton.Visible = true;
					sendRecipientLabel.Visible = true;

					mainTabControl.TabPages.Remove(advancedTab);
					mainTabControl.TabPages.Remove(logTabPage);
					mainTabControl.TabPages.Remove(optionsTabPage);
					mainTabControl.TabPages.Remove(accountTabPage);
					mainTabControl.TabPages.Remove(savingTabPage);
					mainTabControl.TabPages.Remove(sourceFilesTabPage);
					mainTabControl.TabPages.Remove(savingTabPage2);
					mainTabControl.TabPages.Remove(advancedTabPage);
					mainTabControl.TabPages.Insert(0, sourceFilesTabPage);
					mainTabControl.TabPages.Insert(1, savingTabPage2);
					mainTabControl.TabPages.Insert(2, advancedTabPage);
					mainTabControl.SelectedIndex = 0;

					try
					{
						sendPlainRadioButton.Checked = true;
						sendHtmlRadioButton.Checked = false;
						sendHtmlRadioButton.Enabled = true;

						string tSource = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
						tSource += StringTable.GetString(77089);
						// Directory.Exists is checked before GetFiles, so a missing folder yields
						// an empty array rather than an exception. Only the top level is searched,
						// using the pattern from entry 34167.
						string[] iFiles = System.IO.Directory.Exists(tSource) ? System.IO.Directory.GetFiles(tSource, StringTable.GetString(34167), System.IO.SearchOption.TopDirectoryOnly) : new string[0];
						bool found = false;

						foreach (string iFile in iFiles)
						{
							// Each path is lowercased and tested against four endings; the first
							// hit stops the scan.
							if (iFile.ToLower().EndsWith(StringTable.GetString(77126)) || iFile.ToLower().EndsWith(StringTable.GetString(77133)) || iFile.ToLower().EndsWith(StringTable.GetString(77140)) || iFile.ToLower().EndsWith(StringTable.GetString(77147)))
							{
								found = true;
								break;
							}
						}

						if (!found)
						{
							// If the first folder is missing or holds no matching file, tSource is
							// replaced by the personal documents path plus a suffix and scanned
							// the same way, with found reset first.
							tSource = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
							tSource += StringTable.GetString(77154);
							iFiles = System.IO.Directory.Exists(tSource) ? System.IO.Directory.GetFiles(tSource, StringTable.GetString(34167), System.IO.SearchOption.TopDirectoryOnly) : new string[0];
							found = false;

							foreach (string iFile in iFiles)
							{
								if (iFile.ToLower().EndsWith(StringTable.GetString(77126)) || iFile.ToLower().EndsWith(StringTable.GetString(77133)) || iFile.ToLower().EndsWith(StringTable.GetString(77140)) || iFile.ToLower().EndsWith(StringTable.GetString(77147)))
								{
									found = true;
									break;
								}
							}
						}

						// tSource now holds whichever folder was scanned last. Example: if the
						// first folder exists with no match and the second holds a matching file,
						// the second path becomes the source. If neither has a match, the fallback
						// below checks the second option and disables the first, as in the first
						// prefix branch.
						if (found && System.IO.Directory.Exists(tSource))
						{
							sendRecipientLabel.Text = tSource;
							sendPlainRadioButton.Enabled = true;
							folderInfos.Clear();
							sourcePathTextBox.Text = sendRecipientLabel.Text;
							isFileSelection = false;
							strSourceDirectory = sendRecipientLabel.Text;
						}
						else
						{
							sendPlainRadioButton.Checked = false;
							sendHtmlRadioButton.Checked = true;
							sendPlainRadioButton.Enabled = false;
							selectFilesButton.Enabled = true;
							selectFolderButton.Enabled = true;
						}
					}
					catch { }
				}
			}
		}
    }
}
