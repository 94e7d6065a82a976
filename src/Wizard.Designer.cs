using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using App.Resources;


namespace QuadeRio
{
    public partial class Wizard
    {
        private void HandleUnused(object sender, System.EventArgs e)
        {
        }

        private void OpenHelpLinkOne(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (isBrandedEdition)
            {
                Process.Start(defaultPath);
                return;
            }
            else if (gmailMode)
            {
                Process.Start(StringTable.Get(5031));
                return;
            }
            else if (isDocsLink)
            {
                Process.Start(StringTable.Get(5118));
                return;
            }
            else if (isImporting)
            {
                Process.Start(StringTable.Get(5201));
                return;
            }
            else if (isCancelled)
            {
                Process.Start(StringTable.Get(5288));
                return;
            }
            else
            {
                Process.Start(new ProcessStartInfo(StringTable.Get(34004)));
            }
        }

        private void OpenHelpLinkTwo(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (isBrandedEdition)
            {
                Process.Start(defaultPath);
                return;
            }
            else if (gmailMode)
            {
                Process.Start(StringTable.Get(5031));
                return;
            }
            else if (isDocsLink)
            {
                Process.Start(StringTable.Get(5118));
                return;
            }
            else if (isImporting)
            {
                Process.Start(StringTable.Get(5201));
                return;
            }
            else if (isCancelled)
            {
                Process.Start(StringTable.Get(5288));
                return;
            }
            else
            {
                Process.Start(new System.Diagnostics.ProcessStartInfo(StringTable.Get(34004)));
            }
        }

        private void OpenDownloadLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (gmailMode)
            {
                Process.Start(StringTable.Get(5547));
                return;
            }
            else if (isDocsLink)
            {
                Process.Start(StringTable.Get(5604));
                return;
            }
            else if (isImporting)
            {
                Process.Start(StringTable.Get(5667));
                return;
            }
            else if (isCancelled)
            {
                Process.Start(StringTable.Get(5732));
                return;
            }
            else if (isConnected)
            {
                Process.Start(StringTable.Get(5797));
                return;
            }
            else if (isExporting)
            {
                Process.Start(StringTable.Get(5854));
                return;
            }
            else
            {
                Process.Start(StringTable.Get(5854));
            }
        }

        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (ServerType == 0 || ServerType == 1)
                if (exchangeSubfolderCheckBox.Checked)
                    emptylogfile(false, "");
        }


        private void InitializeComponent()
        {
            this.componentContainer = new System.ComponentModel.Container();
            this.sourceIconList = new System.Windows.Forms.ImageList(this.componentContainer);
            this.targetIconList = new System.Windows.Forms.ImageList(this.componentContainer);
            this.sendIconList = new System.Windows.Forms.ImageList(this.componentContainer);
            this.treeStateIconList = new System.Windows.Forms.ImageList(this.componentContainer);
            this.accountNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.accountTypeColumn = new BrightIdeasSoftware.OLVColumn();
            this.targetNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.targetGroupColumn = new BrightIdeasSoftware.OLVColumn();
            this.targetNameColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.targetGroupColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.jobStatusColumn = new BrightIdeasSoftware.OLVColumn();
            this.jobMailboxColumn = new BrightIdeasSoftware.OLVColumn();
            this.jobItemsColumn = new BrightIdeasSoftware.OLVColumn();
            this.reportNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reportValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reportActionColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.stopJobMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseJobMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelJobMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jobListMenu = new System.Windows.Forms.ContextMenuStrip(this.componentContainer);
            this.clearMappingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenu = new System.Windows.Forms.ContextMenuStrip(this.componentContainer);
            this.targetBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.scanBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.fileJobBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.contactBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.targetBackgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.exportFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.importFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveDialog = new System.Windows.Forms.SaveFileDialog();
            this.domainLabel2 = new System.Windows.Forms.Label();
            this.docsLinkLabel = new System.Windows.Forms.LinkLabel();
            this.signupLinkLabel = new System.Windows.Forms.LinkLabel();
            this.forgotPasswordLinkLabel = new System.Windows.Forms.LinkLabel();
            this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.accountListView = new BrightIdeasSoftware.ObjectListView();
            this.FolderTree = new System.Windows.Forms.TreeView();
            this.optionsLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.accountTabPage = new System.Windows.Forms.TabPage();
            this.savingTabPage = new System.Windows.Forms.TabPage();
            this.advancedTabPage = new System.Windows.Forms.TabPage();
            this.sourceFilesTabPage = new System.Windows.Forms.TabPage();
            this.savingTabPage2 = new System.Windows.Forms.TabPage();
            this.jobsTabPage = new System.Windows.Forms.TabPage();
            this.advancedTab = new System.Windows.Forms.TabPage();
            this.logTabPage = new System.Windows.Forms.TabPage();
            this.optionsTabPage = new System.Windows.Forms.TabPage();
            this.credentialsLabel = new System.Windows.Forms.Label();
            this.advancedSizeLabel = new System.Windows.Forms.Label();
            this.connectionGroupBox = new System.Windows.Forms.GroupBox();
            this.authGroupBox = new System.Windows.Forms.GroupBox();
            this.exchangeSubfolderCheckBox = new System.Windows.Forms.CheckBox();
            this.exchangeUrlLabel = new System.Windows.Forms.Label();
            this.exchangeVersionLabel = new System.Windows.Forms.Label();
            this.KeepTreeCheckBox = new System.Windows.Forms.CheckBox();
            this.reportTitleLabel = new System.Windows.Forms.Label();
            this.UseProxyCheckBox = new System.Windows.Forms.CheckBox();
            this.proxyTextBox = new System.Windows.Forms.TextBox();
            this.optionsRetryLabel = new System.Windows.Forms.Label();
            this.progressLabel = new System.Windows.Forms.Label();
            this.loginButton = new System.Windows.Forms.Button();
            this.stopLoginButton = new System.Windows.Forms.Button();
            this.nameLabel = new System.Windows.Forms.Label();
            this.sourceHostTextBox = new System.Windows.Forms.TextBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.sourcePortTextBox = new System.Windows.Forms.TextBox();
            this.clientIdLabel = new System.Windows.Forms.Label();
            this.sourceUserTextBox = new System.Windows.Forms.TextBox();
            this.tenantLabel = new System.Windows.Forms.Label();
            this.sourcePasswordTextBox = new System.Windows.Forms.TextBox();
            this.formatLabel = new System.Windows.Forms.Label();
            this.gmailFolderComboBox = new System.Windows.Forms.ComboBox();
            this.gmailAccountGroupBox = new System.Windows.Forms.GroupBox();
            this.targetListView = new BrightIdeasSoftware.ObjectListView();
            this.gmailFolderLabel = new System.Windows.Forms.Label();
            this.folderPathBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.gmailSecurityLabel = new System.Windows.Forms.Label();
            this.emailTextBox2 = new System.Windows.Forms.TextBox();
            this.gmailPortLabel = new System.Windows.Forms.Label();
            this.passwordTextBox2 = new System.Windows.Forms.TextBox();
            this.gmailHostLabel = new System.Windows.Forms.Label();
            this.serverTextBox = new System.Windows.Forms.TextBox();
            this.domainLabel = new System.Windows.Forms.Label();
            this.portTextBox = new System.Windows.Forms.TextBox();
            this.gmailErrorLabel = new System.Windows.Forms.Label();
            this.advancedSuffixLabel = new System.Windows.Forms.Label();
            this.advancedPrefixLabel = new System.Windows.Forms.Label();
            this.folderLabel = new System.Windows.Forms.Label();
            this.gmailFilterComboBox = new System.Windows.Forms.ComboBox();
            this.enableDateCheck = new System.Windows.Forms.CheckBox();
            this.dateCombo = new System.Windows.Forms.ComboBox();
            this.advancedFlattenCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedEncodingComboBox = new System.Windows.Forms.ComboBox();
            this.exchangeIncludeCheckBox = new System.Windows.Forms.CheckBox();
            this.ownFoldersCheckBox = new System.Windows.Forms.CheckBox();
            this.exchangeDomainLabel = new System.Windows.Forms.Label();
            this.impersonateCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedDebugCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedPreviewCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedSortCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedSeparatorLabel = new System.Windows.Forms.Label();
            this.advancedTabCheck = new System.Windows.Forms.CheckBox();
            this.advancedTimeoutLabel = new System.Windows.Forms.Label();
            this.gmailProgressBar = new System.Windows.Forms.ProgressBar();
            this.gmailSearchLabel = new System.Windows.Forms.Label();
            this.folderLabel2 = new System.Windows.Forms.Label();
            this.gmailSizeLabel = new System.Windows.Forms.Label();
            this.startButton = new System.Windows.Forms.Button();
            this.gmailRefreshButton = new System.Windows.Forms.Button();
            this.useFiltersCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedRecurseCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedFilterTextBox = new System.Windows.Forms.TextBox();
            this.advancedCompressCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedTempTextBox = new System.Windows.Forms.TextBox();
            this.advancedHiddenCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedNoteTextBox = new System.Windows.Forms.TextBox();
            this.advancedDedupCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedSuffixTextBox = new System.Windows.Forms.TextBox();
            this.advancedMarkCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedPrefixTextBox = new System.Windows.Forms.TextBox();
            this.advancedDeleteCheckBox = new System.Windows.Forms.CheckBox();
            this.fromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.toDatePicker = new System.Windows.Forms.DateTimePicker();
            this.advancedOverwriteCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedSkipErrorsCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedVerboseCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedHeaderCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedPanel = new System.Windows.Forms.Panel();
            this.quoteCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedCompareCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedMaxSizeTextBox = new System.Windows.Forms.TextBox();
            this.advancedCompareLabel = new System.Windows.Forms.Label();
            this.createFolderCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedUseSslCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedUseTlsCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedIgnoreCertCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedKeepAliveCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedCacheCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedLogCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedHeaderLabel = new System.Windows.Forms.Label();
            this.advancedHeaderTextBox = new System.Windows.Forms.TextBox();
            this.advancedResetButton = new System.Windows.Forms.Button();
            this.advancedTemplateGroupBox = new System.Windows.Forms.GroupBox();
            this.separatorCheckBox = new System.Windows.Forms.CheckBox();
            this.advancedSeparatorTextBox = new System.Windows.Forms.TextBox();
            this.sendSubjectLabel = new System.Windows.Forms.Label();
            this.sendPlainRadioButton = new System.Windows.Forms.RadioButton();
            this.sendRecipientLabel = new System.Windows.Forms.Label();
            this.sendHtmlRadioButton = new System.Windows.Forms.RadioButton();
            this.sourcePathTextBox = new System.Windows.Forms.TextBox();
            this.selectFolderButton = new System.Windows.Forms.Button();
            this.selectFilesButton = new System.Windows.Forms.Button();
            this.gzipCheckBox = new System.Windows.Forms.CheckBox();
            this.hideSystemFoldersCheckBox = new System.Windows.Forms.CheckBox();
            this.calendarSyncCheckBox = new System.Windows.Forms.CheckBox();
            this.nextButton = new System.Windows.Forms.Button();
            this.calendarOrganizerComboBox = new System.Windows.Forms.ComboBox();
            this.calendarGroupBox = new System.Windows.Forms.GroupBox();
            this.targetListView2 = new BrightIdeasSoftware.ObjectListView();
            this.calendarPathLabel = new System.Windows.Forms.Label();
            this.folderNameTextBox = new System.Windows.Forms.TextBox();
            this.browseButton2 = new System.Windows.Forms.Button();
            this.autoNameCheckBox = new System.Windows.Forms.CheckBox();
            this.calendarEndLabel = new System.Windows.Forms.Label();
            this.accountTextBox = new System.Windows.Forms.TextBox();
            this.calendarBodyLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.calendarLocationLabel = new System.Windows.Forms.Label();
            this.serverTextBox2 = new System.Windows.Forms.TextBox();
            this.calendarNameLabel = new System.Windows.Forms.Label();
            this.portTextBox2 = new System.Windows.Forms.TextBox();
            this.exchangeMailboxLabel = new System.Windows.Forms.Label();
            this.exchangeServerLabel = new System.Windows.Forms.Label();
            this.calendarTimeZoneLabel = new System.Windows.Forms.Label();
            this.calendarHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.calendarStartLabel = new System.Windows.Forms.Label();
            this.calendarStatusComboBox = new System.Windows.Forms.ComboBox();
            this.calendarPrivateCheckBox = new System.Windows.Forms.CheckBox();
            this.calendarTimeZoneComboBox = new System.Windows.Forms.ComboBox();
            this.calendarFormatLabel = new System.Windows.Forms.Label();
            this.calendarFormatComboBox = new System.Windows.Forms.ComboBox();
            this.ownFoldersCheckBox2 = new System.Windows.Forms.CheckBox();
            this.calendarAllDayCheckBox = new System.Windows.Forms.CheckBox();
            this.listMailboxesCheckBox = new System.Windows.Forms.CheckBox();
            this.calendarSyncProgressBar = new System.Windows.Forms.ProgressBar();
            this.calendarAttendeeLabel = new System.Windows.Forms.Label();
            this.calendarRangeLabel = new System.Windows.Forms.Label();
            this.busyLabel = new System.Windows.Forms.Label();
            this.actionButton = new System.Windows.Forms.Button();
            this.calendarStatusLabel = new System.Windows.Forms.Label();
            this.stopScanButton = new System.Windows.Forms.Button();
            this.jobListView = new BrightIdeasSoftware.ObjectListView();
            this.jobButtonPanel = new System.Windows.Forms.Panel();
            this.exportJobListButton = new System.Windows.Forms.Button();
            this.openLogFolderButton = new System.Windows.Forms.Button();
            this.reportGroupBox = new System.Windows.Forms.GroupBox();
            this.reportGrid = new System.Windows.Forms.DataGridView();
            this.mainTabControl.SuspendLayout();
            this.accountTabPage.SuspendLayout();
            this.savingTabPage.SuspendLayout();
            this.advancedTabPage.SuspendLayout();
            this.sourceFilesTabPage.SuspendLayout();
            this.savingTabPage2.SuspendLayout();
            this.jobsTabPage.SuspendLayout();
            this.advancedTab.SuspendLayout();
            this.logTabPage.SuspendLayout();
            this.optionsTabPage.SuspendLayout();
            this.connectionGroupBox.SuspendLayout();
            this.authGroupBox.SuspendLayout();
            this.gmailAccountGroupBox.SuspendLayout();
            this.advancedPanel.SuspendLayout();
            this.advancedTemplateGroupBox.SuspendLayout();
            this.calendarGroupBox.SuspendLayout();
            this.jobButtonPanel.SuspendLayout();
            this.reportGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // sourceIconList
            // 
            this.sourceIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.sourceIconList.ImageSize = new System.Drawing.Size(16, 16);
            this.sourceIconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // targetIconList
            // 
            this.targetIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.targetIconList.ImageSize = new System.Drawing.Size(16, 16);
            this.targetIconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // sendIconList
            // 
            this.sendIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.sendIconList.ImageSize = new System.Drawing.Size(16, 16);
            this.sendIconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // treeStateIconList
            // 
            this.treeStateIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.treeStateIconList.ImageSize = new System.Drawing.Size(16, 16);
            this.treeStateIconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // accountNameColumn
            // 
            this.accountNameColumn.AspectName = "Name";
            this.accountNameColumn.Width = 300;
            this.accountNameColumn.Name = "accountNameColumn";
            this.accountNameColumn.Text = "Source";
            // 
            // accountTypeColumn
            // 
            this.accountTypeColumn.AspectName = "Group";
            this.accountTypeColumn.Width = 80;
            this.accountTypeColumn.Name = "accountTypeColumn";
            this.accountTypeColumn.Text = "Group";
            // 
            // targetNameColumn
            // 
            this.targetNameColumn.AspectName = "Name";
            this.targetNameColumn.Width = 560;
            this.targetNameColumn.Name = "targetNameColumn";
            this.targetNameColumn.Text = "Saving Option";
            // 
            // targetGroupColumn
            // 
            this.targetGroupColumn.AspectName = "Group";
            this.targetGroupColumn.Width = 200;
            this.targetGroupColumn.Name = "targetGroupColumn";
            this.targetGroupColumn.Text = "Group";
            // 
            // targetNameColumn2
            // 
            this.targetNameColumn2.AspectName = "Name";
            this.targetNameColumn2.Width = 560;
            this.targetNameColumn2.Name = "targetNameColumn2";
            this.targetNameColumn2.Text = "Saving Option";
            // 
            // targetGroupColumn2
            // 
            this.targetGroupColumn2.AspectName = "Group";
            this.targetGroupColumn2.Width = 200;
            this.targetGroupColumn2.Name = "targetGroupColumn2";
            this.targetGroupColumn2.Text = "Group";
            // 
            // jobStatusColumn
            // 
            this.jobStatusColumn.AspectName = "Status";
            this.jobStatusColumn.Width = 300;
            this.jobStatusColumn.Name = "jobStatusColumn";
            this.jobStatusColumn.Text = "Job Status";
            // 
            // jobMailboxColumn
            // 
            this.jobMailboxColumn.AspectName = "Name";
            this.jobMailboxColumn.Width = 380;
            this.jobMailboxColumn.Name = "jobMailboxColumn";
            this.jobMailboxColumn.Text = "Mailbox";
            // 
            // jobItemsColumn
            // 
            this.jobItemsColumn.AspectName = "Items";
            this.jobItemsColumn.Width = 120;
            this.jobItemsColumn.Name = "jobItemsColumn";
            this.jobItemsColumn.Text = "Items";
            // 
            // reportNameColumn
            // 
            this.reportNameColumn.ReadOnly = true;
            this.reportNameColumn.Width = 250;
            this.reportNameColumn.Name = "reportNameColumn";
            this.reportNameColumn.HeaderText = "Name";
            // 
            // reportValueColumn
            // 
            this.reportValueColumn.Width = 350;
            this.reportValueColumn.Name = "reportValueColumn";
            this.reportValueColumn.HeaderText = "Value";
            // 
            // reportActionColumn
            // 
            this.reportActionColumn.Width = 120;
            this.reportActionColumn.Name = "reportActionColumn";
            this.reportActionColumn.HeaderText = "Action";
            // 
            // stopJobMenuItem
            // 
            this.stopJobMenuItem.Size = new System.Drawing.Size(160, 22);
            this.stopJobMenuItem.Name = "stopJobMenuItem";
            this.stopJobMenuItem.Text = "Stop";
            this.stopJobMenuItem.Click += new System.EventHandler(this.ToggleSelectedThread);
            // 
            // pauseJobMenuItem
            // 
            this.pauseJobMenuItem.Size = new System.Drawing.Size(160, 22);
            this.pauseJobMenuItem.Name = "pauseJobMenuItem";
            this.pauseJobMenuItem.Text = "Pause";
            this.pauseJobMenuItem.Click += new System.EventHandler(this.PauseOrResumeSelected);
            // 
            // cancelJobMenuItem
            // 
            this.cancelJobMenuItem.Size = new System.Drawing.Size(160, 22);
            this.cancelJobMenuItem.Name = "cancelJobMenuItem";
            this.cancelJobMenuItem.Text = "Cancel Job";
            this.cancelJobMenuItem.Click += new System.EventHandler(this.ConfirmSuspendThread);
            // 
            // jobListMenu
            // 
            this.jobListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stopJobMenuItem,
            this.pauseJobMenuItem,
            this.cancelJobMenuItem});
            this.jobListMenu.Size = new System.Drawing.Size(161, 70);
            this.jobListMenu.Name = "jobListMenu";
            // 
            // clearMappingMenuItem
            // 
            this.clearMappingMenuItem.Text = StringTable.Get(70907);
            this.clearMappingMenuItem.Size = new System.Drawing.Size(160, 22);
            this.clearMappingMenuItem.Name = "clearMappingMenuItem";
            this.clearMappingMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // gridMenu
            // 
            this.gridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearMappingMenuItem});
            this.gridMenu.Size = new System.Drawing.Size(161, 26);
            this.gridMenu.Name = "gridMenu";
            // 
            // targetBackgroundWorker
            // 
            this.targetBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnBackgroundWork);
            this.targetBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnWorkerCompleted);
            // 
            // scanBackgroundWorker
            // 
            this.scanBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BuildTreeWorkerDoWork);
            // 
            // fileJobBackgroundWorker
            // 
            this.fileJobBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ScanFolders);
            this.targetBackgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnAccountTargetWork);
            this.fileJobBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnProcessingCompleted);
            // 
            // contactBackgroundWorker
            // 
            // 
            // targetBackgroundWorker2
            // 
            // 
            // exportFolderDialog
            // 
            // 
            // importFileDialog
            // 
            this.importFileDialog.Multiselect = true;
            // 
            // saveDialog
            // 
            // 
            // domainLabel2
            // 
            this.domainLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.domainLabel2.Location = new System.Drawing.Point(12, 12);
            this.domainLabel2.Name = "domainLabel2";
            this.domainLabel2.Size = new System.Drawing.Size(760, 40);
            this.domainLabel2.Text = "Back up, convert and migrate your mail";
            // 
            // docsLinkLabel
            // 
            this.docsLinkLabel.AutoSize = true;
            this.docsLinkLabel.Location = new System.Drawing.Point(14, 62);
            this.docsLinkLabel.Name = "docsLinkLabel";
            this.docsLinkLabel.Text = "Visit our website";
            this.docsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenHelpLinkTwo);
            // 
            // signupLinkLabel
            // 
            this.signupLinkLabel.AutoSize = true;
            this.signupLinkLabel.Location = new System.Drawing.Point(14, 84);
            this.signupLinkLabel.Name = "signupLinkLabel";
            this.signupLinkLabel.Text = "Sign up";
            this.signupLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenHelpLinkTwo);
            // 
            // forgotPasswordLinkLabel
            // 
            this.forgotPasswordLinkLabel.AutoSize = true;
            this.forgotPasswordLinkLabel.Location = new System.Drawing.Point(300, 62);
            this.forgotPasswordLinkLabel.Name = "forgotPasswordLinkLabel";
            this.forgotPasswordLinkLabel.Text = "Download";
            this.forgotPasswordLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenDownloadLink);
            // 
            // helpLinkLabel
            // 
            this.helpLinkLabel.AutoSize = true;
            this.helpLinkLabel.Location = new System.Drawing.Point(1200, 24);
            this.helpLinkLabel.Name = "helpLinkLabel";
            this.helpLinkLabel.Text = "Help";
            this.helpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenHelpLinkOne);
            // 
            // accountListView
            // 
            this.accountListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.accountNameColumn,
            this.accountTypeColumn});
            this.accountListView.FullRowSelect = true;
            this.accountListView.HideSelection = false;
            this.accountListView.MultiSelect = false;
            this.accountListView.UseCompatibleStateImageBehavior = false;
            this.accountListView.View = System.Windows.Forms.View.Details;
            this.accountListView.SmallImageList = this.sourceIconList;
            this.accountListView.Location = new System.Drawing.Point(866, 132);
            this.accountListView.Name = "accountListView";
            this.accountListView.Size = new System.Drawing.Size(404, 510);
            this.accountListView.Click += new System.EventHandler(this.OnSelectionChanged);
            // 
            // FolderTree
            // 
            this.FolderTree.CheckBoxes = true;
            this.FolderTree.HideSelection = false;
            this.FolderTree.ImageList = this.sendIconList;
            this.FolderTree.Location = new System.Drawing.Point(866, 132);
            this.FolderTree.Name = "FolderTree";
            this.FolderTree.Size = new System.Drawing.Size(404, 510);
            this.FolderTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleTreeMouseNoop);
            // 
            // optionsLogoPictureBox
            // 
            this.optionsLogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.optionsLogoPictureBox.TabStop = false;
            this.optionsLogoPictureBox.Visible = false;
            this.optionsLogoPictureBox.Location = new System.Drawing.Point(866, 132);
            this.optionsLogoPictureBox.Name = "optionsLogoPictureBox";
            this.optionsLogoPictureBox.Size = new System.Drawing.Size(404, 510);
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.accountTabPage);
            this.mainTabControl.Controls.Add(this.savingTabPage);
            this.mainTabControl.Controls.Add(this.advancedTabPage);
            this.mainTabControl.Controls.Add(this.sourceFilesTabPage);
            this.mainTabControl.Controls.Add(this.savingTabPage2);
            this.mainTabControl.Controls.Add(this.jobsTabPage);
            this.mainTabControl.Controls.Add(this.advancedTab);
            this.mainTabControl.Controls.Add(this.logTabPage);
            this.mainTabControl.Controls.Add(this.optionsTabPage);
            this.mainTabControl.Location = new System.Drawing.Point(0, 110);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.Size = new System.Drawing.Size(860, 535);
            // 
            // accountTabPage
            // 
            this.accountTabPage.Controls.Add(this.credentialsLabel);
            this.accountTabPage.Controls.Add(this.advancedSizeLabel);
            this.accountTabPage.Controls.Add(this.connectionGroupBox);
            this.accountTabPage.Controls.Add(this.authGroupBox);
            this.accountTabPage.Controls.Add(this.exchangeSubfolderCheckBox);
            this.accountTabPage.Controls.Add(this.exchangeUrlLabel);
            this.accountTabPage.Controls.Add(this.exchangeVersionLabel);
            this.accountTabPage.Controls.Add(this.KeepTreeCheckBox);
            this.accountTabPage.Controls.Add(this.reportTitleLabel);
            this.accountTabPage.Controls.Add(this.UseProxyCheckBox);
            this.accountTabPage.Controls.Add(this.proxyTextBox);
            this.accountTabPage.Controls.Add(this.optionsRetryLabel);
            this.accountTabPage.Controls.Add(this.progressLabel);
            this.accountTabPage.Controls.Add(this.loginButton);
            this.accountTabPage.Controls.Add(this.stopLoginButton);
            this.accountTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.accountTabPage.Location = new System.Drawing.Point(4, 22);
            this.accountTabPage.Name = "accountTabPage";
            this.accountTabPage.Size = new System.Drawing.Size(852, 509);
            this.accountTabPage.TabIndex = 0;
            this.accountTabPage.Text = "Login";
            this.accountTabPage.UseVisualStyleBackColor = true;
            // 
            // savingTabPage
            // 
            this.savingTabPage.Controls.Add(this.formatLabel);
            this.savingTabPage.Controls.Add(this.gmailFolderComboBox);
            this.savingTabPage.Controls.Add(this.gmailAccountGroupBox);
            this.savingTabPage.Controls.Add(this.targetListView);
            this.savingTabPage.Controls.Add(this.gmailFolderLabel);
            this.savingTabPage.Controls.Add(this.folderPathBox);
            this.savingTabPage.Controls.Add(this.browseButton);
            this.savingTabPage.Controls.Add(this.gmailSecurityLabel);
            this.savingTabPage.Controls.Add(this.emailTextBox2);
            this.savingTabPage.Controls.Add(this.gmailPortLabel);
            this.savingTabPage.Controls.Add(this.passwordTextBox2);
            this.savingTabPage.Controls.Add(this.gmailHostLabel);
            this.savingTabPage.Controls.Add(this.serverTextBox);
            this.savingTabPage.Controls.Add(this.domainLabel);
            this.savingTabPage.Controls.Add(this.portTextBox);
            this.savingTabPage.Controls.Add(this.gmailErrorLabel);
            this.savingTabPage.Controls.Add(this.advancedSuffixLabel);
            this.savingTabPage.Controls.Add(this.advancedPrefixLabel);
            this.savingTabPage.Controls.Add(this.folderLabel);
            this.savingTabPage.Controls.Add(this.gmailFilterComboBox);
            this.savingTabPage.Controls.Add(this.enableDateCheck);
            this.savingTabPage.Controls.Add(this.dateCombo);
            this.savingTabPage.Controls.Add(this.advancedFlattenCheckBox);
            this.savingTabPage.Controls.Add(this.advancedEncodingComboBox);
            this.savingTabPage.Controls.Add(this.exchangeIncludeCheckBox);
            this.savingTabPage.Controls.Add(this.ownFoldersCheckBox);
            this.savingTabPage.Controls.Add(this.exchangeDomainLabel);
            this.savingTabPage.Controls.Add(this.impersonateCheckBox);
            this.savingTabPage.Controls.Add(this.advancedDebugCheckBox);
            this.savingTabPage.Controls.Add(this.advancedPreviewCheckBox);
            this.savingTabPage.Controls.Add(this.advancedSortCheckBox);
            this.savingTabPage.Controls.Add(this.advancedSeparatorLabel);
            this.savingTabPage.Controls.Add(this.advancedTabCheck);
            this.savingTabPage.Controls.Add(this.advancedTimeoutLabel);
            this.savingTabPage.Controls.Add(this.gmailProgressBar);
            this.savingTabPage.Controls.Add(this.gmailSearchLabel);
            this.savingTabPage.Controls.Add(this.folderLabel2);
            this.savingTabPage.Controls.Add(this.gmailSizeLabel);
            this.savingTabPage.Controls.Add(this.startButton);
            this.savingTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.savingTabPage.Location = new System.Drawing.Point(4, 22);
            this.savingTabPage.Name = "savingTabPage";
            this.savingTabPage.Size = new System.Drawing.Size(852, 509);
            this.savingTabPage.TabIndex = 1;
            this.savingTabPage.Text = "Saving Options";
            this.savingTabPage.UseVisualStyleBackColor = true;
            // 
            // advancedTabPage
            // 
            this.advancedTabPage.Controls.Add(this.useFiltersCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedRecurseCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedFilterTextBox);
            this.advancedTabPage.Controls.Add(this.advancedCompressCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedTempTextBox);
            this.advancedTabPage.Controls.Add(this.advancedHiddenCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedNoteTextBox);
            this.advancedTabPage.Controls.Add(this.advancedDedupCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedSuffixTextBox);
            this.advancedTabPage.Controls.Add(this.advancedMarkCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedPrefixTextBox);
            this.advancedTabPage.Controls.Add(this.advancedDeleteCheckBox);
            this.advancedTabPage.Controls.Add(this.fromDatePicker);
            this.advancedTabPage.Controls.Add(this.toDatePicker);
            this.advancedTabPage.Controls.Add(this.advancedOverwriteCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedSkipErrorsCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedVerboseCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedHeaderCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedPanel);
            this.advancedTabPage.Controls.Add(this.quoteCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedCompareCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedMaxSizeTextBox);
            this.advancedTabPage.Controls.Add(this.advancedCompareLabel);
            this.advancedTabPage.Controls.Add(this.createFolderCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedUseSslCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedUseTlsCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedIgnoreCertCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedKeepAliveCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedCacheCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedLogCheckBox);
            this.advancedTabPage.Controls.Add(this.advancedHeaderLabel);
            this.advancedTabPage.Controls.Add(this.advancedHeaderTextBox);
            this.advancedTabPage.Controls.Add(this.advancedResetButton);
            this.advancedTabPage.Controls.Add(this.advancedTemplateGroupBox);
            this.advancedTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.advancedTabPage.Location = new System.Drawing.Point(4, 22);
            this.advancedTabPage.Name = "advancedTabPage";
            this.advancedTabPage.Size = new System.Drawing.Size(852, 509);
            this.advancedTabPage.TabIndex = 2;
            this.advancedTabPage.Text = "Filters";
            this.advancedTabPage.UseVisualStyleBackColor = true;
            // 
            // sourceFilesTabPage
            // 
            this.sourceFilesTabPage.Controls.Add(this.sendSubjectLabel);
            this.sourceFilesTabPage.Controls.Add(this.sendPlainRadioButton);
            this.sourceFilesTabPage.Controls.Add(this.sendRecipientLabel);
            this.sourceFilesTabPage.Controls.Add(this.sendHtmlRadioButton);
            this.sourceFilesTabPage.Controls.Add(this.sourcePathTextBox);
            this.sourceFilesTabPage.Controls.Add(this.selectFolderButton);
            this.sourceFilesTabPage.Controls.Add(this.selectFilesButton);
            this.sourceFilesTabPage.Controls.Add(this.gzipCheckBox);
            this.sourceFilesTabPage.Controls.Add(this.hideSystemFoldersCheckBox);
            this.sourceFilesTabPage.Controls.Add(this.calendarSyncCheckBox);
            this.sourceFilesTabPage.Controls.Add(this.nextButton);
            this.sourceFilesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.sourceFilesTabPage.Location = new System.Drawing.Point(4, 22);
            this.sourceFilesTabPage.Name = "sourceFilesTabPage";
            this.sourceFilesTabPage.Size = new System.Drawing.Size(852, 509);
            this.sourceFilesTabPage.TabIndex = 3;
            this.sourceFilesTabPage.Text = "Source Files";
            this.sourceFilesTabPage.UseVisualStyleBackColor = true;
            // 
            // savingTabPage2
            // 
            this.savingTabPage2.Controls.Add(this.calendarOrganizerComboBox);
            this.savingTabPage2.Controls.Add(this.calendarGroupBox);
            this.savingTabPage2.Controls.Add(this.targetListView2);
            this.savingTabPage2.Controls.Add(this.calendarPathLabel);
            this.savingTabPage2.Controls.Add(this.folderNameTextBox);
            this.savingTabPage2.Controls.Add(this.browseButton2);
            this.savingTabPage2.Controls.Add(this.autoNameCheckBox);
            this.savingTabPage2.Controls.Add(this.calendarEndLabel);
            this.savingTabPage2.Controls.Add(this.accountTextBox);
            this.savingTabPage2.Controls.Add(this.calendarBodyLabel);
            this.savingTabPage2.Controls.Add(this.passwordTextBox);
            this.savingTabPage2.Controls.Add(this.calendarLocationLabel);
            this.savingTabPage2.Controls.Add(this.serverTextBox2);
            this.savingTabPage2.Controls.Add(this.calendarNameLabel);
            this.savingTabPage2.Controls.Add(this.portTextBox2);
            this.savingTabPage2.Controls.Add(this.exchangeMailboxLabel);
            this.savingTabPage2.Controls.Add(this.exchangeServerLabel);
            this.savingTabPage2.Controls.Add(this.calendarTimeZoneLabel);
            this.savingTabPage2.Controls.Add(this.calendarHelpLinkLabel);
            this.savingTabPage2.Controls.Add(this.calendarStartLabel);
            this.savingTabPage2.Controls.Add(this.calendarStatusComboBox);
            this.savingTabPage2.Controls.Add(this.calendarPrivateCheckBox);
            this.savingTabPage2.Controls.Add(this.calendarTimeZoneComboBox);
            this.savingTabPage2.Controls.Add(this.calendarFormatLabel);
            this.savingTabPage2.Controls.Add(this.calendarFormatComboBox);
            this.savingTabPage2.Controls.Add(this.ownFoldersCheckBox2);
            this.savingTabPage2.Controls.Add(this.calendarAllDayCheckBox);
            this.savingTabPage2.Controls.Add(this.listMailboxesCheckBox);
            this.savingTabPage2.Controls.Add(this.calendarSyncProgressBar);
            this.savingTabPage2.Controls.Add(this.calendarAttendeeLabel);
            this.savingTabPage2.Controls.Add(this.calendarRangeLabel);
            this.savingTabPage2.Controls.Add(this.busyLabel);
            this.savingTabPage2.Controls.Add(this.actionButton);
            this.savingTabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.savingTabPage2.Location = new System.Drawing.Point(4, 22);
            this.savingTabPage2.Name = "savingTabPage2";
            this.savingTabPage2.Size = new System.Drawing.Size(852, 509);
            this.savingTabPage2.TabIndex = 4;
            this.savingTabPage2.Text = "Saving Options";
            this.savingTabPage2.UseVisualStyleBackColor = true;
            // 
            // jobsTabPage
            // 
            this.jobsTabPage.Controls.Add(this.jobListView);
            this.jobsTabPage.Controls.Add(this.jobButtonPanel);
            this.jobsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.jobsTabPage.Location = new System.Drawing.Point(4, 22);
            this.jobsTabPage.Name = "jobsTabPage";
            this.jobsTabPage.Size = new System.Drawing.Size(852, 509);
            this.jobsTabPage.TabIndex = 5;
            this.jobsTabPage.Text = "Jobs";
            this.jobsTabPage.UseVisualStyleBackColor = true;
            // 
            // advancedTab
            // 
            this.advancedTab.Controls.Add(this.reportGroupBox);
            this.advancedTab.Padding = new System.Windows.Forms.Padding(3);
            this.advancedTab.Location = new System.Drawing.Point(4, 22);
            this.advancedTab.Name = "advancedTab";
            this.advancedTab.Size = new System.Drawing.Size(852, 509);
            this.advancedTab.TabIndex = 6;
            this.advancedTab.Text = "Report";
            this.advancedTab.UseVisualStyleBackColor = true;
            // 
            // logTabPage
            // 
            this.logTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.logTabPage.Location = new System.Drawing.Point(4, 22);
            this.logTabPage.Name = "logTabPage";
            this.logTabPage.Size = new System.Drawing.Size(852, 509);
            this.logTabPage.TabIndex = 7;
            this.logTabPage.Text = "Log";
            this.logTabPage.UseVisualStyleBackColor = true;
            // 
            // optionsTabPage
            // 
            this.optionsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.optionsTabPage.Location = new System.Drawing.Point(4, 22);
            this.optionsTabPage.Name = "optionsTabPage";
            this.optionsTabPage.Size = new System.Drawing.Size(852, 509);
            this.optionsTabPage.TabIndex = 8;
            this.optionsTabPage.Text = "Options";
            this.optionsTabPage.UseVisualStyleBackColor = true;
            // 
            // credentialsLabel
            // 
            this.credentialsLabel.Location = new System.Drawing.Point(16, 12);
            this.credentialsLabel.Name = "credentialsLabel";
            this.credentialsLabel.Size = new System.Drawing.Size(820, 40);
            this.credentialsLabel.TabIndex = 0;
            this.credentialsLabel.Text = "Select a source in the list on the right, then enter its login details.";
            // 
            // advancedSizeLabel
            // 
            this.advancedSizeLabel.Visible = false;
            this.advancedSizeLabel.Location = new System.Drawing.Point(16, 56);
            this.advancedSizeLabel.Name = "advancedSizeLabel";
            this.advancedSizeLabel.Size = new System.Drawing.Size(820, 30);
            this.advancedSizeLabel.TabIndex = 1;
            this.advancedSizeLabel.Text = "Use an app password if two-step verification is on.";
            // 
            // connectionGroupBox
            // 
            this.connectionGroupBox.Controls.Add(this.nameLabel);
            this.connectionGroupBox.Controls.Add(this.sourceHostTextBox);
            this.connectionGroupBox.Controls.Add(this.emailLabel);
            this.connectionGroupBox.Controls.Add(this.sourcePortTextBox);
            this.connectionGroupBox.Visible = false;
            this.connectionGroupBox.Location = new System.Drawing.Point(16, 92);
            this.connectionGroupBox.Name = "connectionGroupBox";
            this.connectionGroupBox.Size = new System.Drawing.Size(820, 60);
            this.connectionGroupBox.TabIndex = 2;
            this.connectionGroupBox.Text = "Server";
            // 
            // authGroupBox
            // 
            this.authGroupBox.Controls.Add(this.clientIdLabel);
            this.authGroupBox.Controls.Add(this.sourceUserTextBox);
            this.authGroupBox.Controls.Add(this.tenantLabel);
            this.authGroupBox.Controls.Add(this.sourcePasswordTextBox);
            this.authGroupBox.Location = new System.Drawing.Point(16, 160);
            this.authGroupBox.Name = "authGroupBox";
            this.authGroupBox.Size = new System.Drawing.Size(820, 90);
            this.authGroupBox.TabIndex = 3;
            this.authGroupBox.Text = "Account";
            // 
            // exchangeSubfolderCheckBox
            // 
            this.exchangeSubfolderCheckBox.Visible = false;
            this.exchangeSubfolderCheckBox.Location = new System.Drawing.Point(16, 260);
            this.exchangeSubfolderCheckBox.Name = "exchangeSubfolderCheckBox";
            this.exchangeSubfolderCheckBox.Size = new System.Drawing.Size(600, 24);
            this.exchangeSubfolderCheckBox.TabIndex = 4;
            this.exchangeSubfolderCheckBox.Text = "List all mailboxes (admin account)";
            this.exchangeSubfolderCheckBox.UseVisualStyleBackColor = true;
            // 
            // exchangeUrlLabel
            // 
            this.exchangeUrlLabel.Visible = false;
            this.exchangeUrlLabel.Location = new System.Drawing.Point(34, 286);
            this.exchangeUrlLabel.Name = "exchangeUrlLabel";
            this.exchangeUrlLabel.Size = new System.Drawing.Size(800, 20);
            this.exchangeUrlLabel.TabIndex = 5;
            this.exchangeUrlLabel.Text = "Exchange server address";
            // 
            // exchangeVersionLabel
            // 
            this.exchangeVersionLabel.Visible = false;
            this.exchangeVersionLabel.Location = new System.Drawing.Point(34, 308);
            this.exchangeVersionLabel.Name = "exchangeVersionLabel";
            this.exchangeVersionLabel.Size = new System.Drawing.Size(800, 20);
            this.exchangeVersionLabel.TabIndex = 6;
            this.exchangeVersionLabel.Text = "Exchange version";
            // 
            // KeepTreeCheckBox
            // 
            this.KeepTreeCheckBox.Location = new System.Drawing.Point(16, 334);
            this.KeepTreeCheckBox.Name = "KeepTreeCheckBox";
            this.KeepTreeCheckBox.Size = new System.Drawing.Size(600, 24);
            this.KeepTreeCheckBox.TabIndex = 7;
            this.KeepTreeCheckBox.Text = "Log in as domain administrator";
            this.KeepTreeCheckBox.UseVisualStyleBackColor = true;
            // 
            // reportTitleLabel
            // 
            this.reportTitleLabel.Location = new System.Drawing.Point(34, 360);
            this.reportTitleLabel.Name = "reportTitleLabel";
            this.reportTitleLabel.Size = new System.Drawing.Size(800, 20);
            this.reportTitleLabel.TabIndex = 8;
            this.reportTitleLabel.Text = "All mailboxes of the domain are listed.";
            // 
            // UseProxyCheckBox
            // 
            this.UseProxyCheckBox.Location = new System.Drawing.Point(16, 386);
            this.UseProxyCheckBox.Name = "UseProxyCheckBox";
            this.UseProxyCheckBox.Size = new System.Drawing.Size(280, 24);
            this.UseProxyCheckBox.TabIndex = 9;
            this.UseProxyCheckBox.Text = "Connect through a proxy server";
            this.UseProxyCheckBox.UseVisualStyleBackColor = true;
            this.UseProxyCheckBox.VisibleChanged += new System.EventHandler(this.OnProxyVisibleChanged);
            // 
            // proxyTextBox
            // 
            this.proxyTextBox.Location = new System.Drawing.Point(300, 388);
            this.proxyTextBox.Name = "proxyTextBox";
            this.proxyTextBox.Size = new System.Drawing.Size(240, 20);
            this.proxyTextBox.TabIndex = 10;
            // 
            // optionsRetryLabel
            // 
            this.optionsRetryLabel.Location = new System.Drawing.Point(34, 412);
            this.optionsRetryLabel.Name = "optionsRetryLabel";
            this.optionsRetryLabel.Size = new System.Drawing.Size(800, 20);
            this.optionsRetryLabel.TabIndex = 10;
            this.optionsRetryLabel.Text = "The SOCKS5 proxy server and its port (for example proxy.example.com:1080) go in the box beside.";
            // 
            // progressLabel
            // 
            this.progressLabel.Visible = false;
            this.progressLabel.Location = new System.Drawing.Point(16, 446);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(500, 20);
            this.progressLabel.TabIndex = 11;
            this.progressLabel.Text = "Connecting...";
            // 
            // loginButton
            // 
            this.loginButton.Location = new System.Drawing.Point(640, 440);
            this.loginButton.Name = "loginButton";
            this.loginButton.Size = new System.Drawing.Size(96, 30);
            this.loginButton.TabIndex = 12;
            this.loginButton.Text = "Login";
            this.loginButton.UseVisualStyleBackColor = true;
            this.loginButton.Click += new System.EventHandler(this.OnLoginClicked);
            // 
            // stopLoginButton
            // 
            this.stopLoginButton.Enabled = false;
            this.stopLoginButton.Location = new System.Drawing.Point(742, 440);
            this.stopLoginButton.Name = "stopLoginButton";
            this.stopLoginButton.Size = new System.Drawing.Size(96, 30);
            this.stopLoginButton.TabIndex = 13;
            this.stopLoginButton.Text = "Stop";
            this.stopLoginButton.UseVisualStyleBackColor = true;
            this.stopLoginButton.Click += new System.EventHandler(this.CancelListing);
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(12, 27);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(120, 20);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "IMAP Server:";
            // 
            // sourceHostTextBox
            // 
            this.sourceHostTextBox.Location = new System.Drawing.Point(140, 24);
            this.sourceHostTextBox.Name = "sourceHostTextBox";
            this.sourceHostTextBox.Size = new System.Drawing.Size(360, 20);
            this.sourceHostTextBox.TabIndex = 1;
            // 
            // emailLabel
            // 
            this.emailLabel.Location = new System.Drawing.Point(520, 27);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(50, 20);
            this.emailLabel.TabIndex = 2;
            this.emailLabel.Text = "Port:";
            // 
            // sourcePortTextBox
            // 
            this.sourcePortTextBox.Location = new System.Drawing.Point(576, 24);
            this.sourcePortTextBox.Name = "sourcePortTextBox";
            this.sourcePortTextBox.Size = new System.Drawing.Size(80, 20);
            this.sourcePortTextBox.TabIndex = 3;
            this.sourcePortTextBox.Text = "993";
            // 
            // clientIdLabel
            // 
            this.clientIdLabel.Location = new System.Drawing.Point(12, 27);
            this.clientIdLabel.Name = "clientIdLabel";
            this.clientIdLabel.Size = new System.Drawing.Size(120, 20);
            this.clientIdLabel.TabIndex = 0;
            this.clientIdLabel.Text = "Email Address:";
            // 
            // sourceUserTextBox
            // 
            this.sourceUserTextBox.Location = new System.Drawing.Point(140, 24);
            this.sourceUserTextBox.Name = "sourceUserTextBox";
            this.sourceUserTextBox.Size = new System.Drawing.Size(360, 20);
            this.sourceUserTextBox.TabIndex = 1;
            // 
            // tenantLabel
            // 
            this.tenantLabel.Location = new System.Drawing.Point(12, 57);
            this.tenantLabel.Name = "tenantLabel";
            this.tenantLabel.Size = new System.Drawing.Size(120, 20);
            this.tenantLabel.TabIndex = 2;
            this.tenantLabel.Text = "Password:";
            // 
            // sourcePasswordTextBox
            // 
            this.sourcePasswordTextBox.UseSystemPasswordChar = true;
            this.sourcePasswordTextBox.Location = new System.Drawing.Point(140, 54);
            this.sourcePasswordTextBox.Name = "sourcePasswordTextBox";
            this.sourcePasswordTextBox.Size = new System.Drawing.Size(360, 20);
            this.sourcePasswordTextBox.TabIndex = 3;
            // 
            // formatLabel
            // 
            this.formatLabel.Location = new System.Drawing.Point(16, 14);
            this.formatLabel.Name = "formatLabel";
            this.formatLabel.Size = new System.Drawing.Size(150, 20);
            this.formatLabel.TabIndex = 0;
            this.formatLabel.Text = "Select Saving Option:";
            // 
            // gmailFolderComboBox
            // 
            this.gmailFolderComboBox.Items.AddRange(new object[] {
            "Select Saving Option"});
            this.gmailFolderComboBox.Location = new System.Drawing.Point(180, 10);
            this.gmailFolderComboBox.Name = "gmailFolderComboBox";
            this.gmailFolderComboBox.Size = new System.Drawing.Size(400, 21);
            this.gmailFolderComboBox.TabIndex = 1;
            this.gmailFolderComboBox.Click += new System.EventHandler(this.ShowTargetList);
            this.gmailFolderComboBox.DropDown += new System.EventHandler(this.ShowTargetList);
            // 
            // gmailAccountGroupBox
            // 
            this.gmailAccountGroupBox.Controls.Add(this.gmailRefreshButton);
            this.gmailAccountGroupBox.Visible = false;
            this.gmailAccountGroupBox.Location = new System.Drawing.Point(596, 0);
            this.gmailAccountGroupBox.Name = "gmailAccountGroupBox";
            this.gmailAccountGroupBox.Size = new System.Drawing.Size(240, 38);
            this.gmailAccountGroupBox.TabIndex = 2;
            this.gmailAccountGroupBox.Text = "Mailboxes";
            // 
            // targetListView
            // 
            this.targetListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.targetNameColumn,
            this.targetGroupColumn});
            this.targetListView.FullRowSelect = true;
            this.targetListView.HideSelection = false;
            this.targetListView.MultiSelect = false;
            this.targetListView.UseCompatibleStateImageBehavior = false;
            this.targetListView.View = System.Windows.Forms.View.Details;
            this.targetListView.SmallImageList = this.targetIconList;
            this.targetListView.Location = new System.Drawing.Point(16, 40);
            this.targetListView.Name = "targetListView";
            this.targetListView.Size = new System.Drawing.Size(820, 400);
            this.targetListView.TabIndex = 3;
            this.targetListView.Click += new System.EventHandler(this.HandleListSelectionChanged);
            // 
            // gmailFolderLabel
            // 
            this.gmailFolderLabel.Location = new System.Drawing.Point(16, 48);
            this.gmailFolderLabel.Name = "gmailFolderLabel";
            this.gmailFolderLabel.Size = new System.Drawing.Size(150, 20);
            this.gmailFolderLabel.TabIndex = 4;
            this.gmailFolderLabel.Text = "Destination Path:";
            // 
            // folderPathBox
            // 
            this.folderPathBox.Location = new System.Drawing.Point(180, 45);
            this.folderPathBox.Name = "folderPathBox";
            this.folderPathBox.Size = new System.Drawing.Size(520, 20);
            this.folderPathBox.TabIndex = 5;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(710, 42);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(110, 26);
            this.browseButton.TabIndex = 6;
            this.browseButton.Text = "Browse...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.BrowseOutputPath);
            // 
            // gmailSecurityLabel
            // 
            this.gmailSecurityLabel.Visible = false;
            this.gmailSecurityLabel.Location = new System.Drawing.Point(16, 78);
            this.gmailSecurityLabel.Name = "gmailSecurityLabel";
            this.gmailSecurityLabel.Size = new System.Drawing.Size(150, 20);
            this.gmailSecurityLabel.TabIndex = 7;
            this.gmailSecurityLabel.Text = "Email Address:";
            // 
            // emailTextBox2
            // 
            this.emailTextBox2.Visible = false;
            this.emailTextBox2.Location = new System.Drawing.Point(180, 75);
            this.emailTextBox2.Name = "emailTextBox2";
            this.emailTextBox2.Size = new System.Drawing.Size(360, 20);
            this.emailTextBox2.TabIndex = 8;
            // 
            // gmailPortLabel
            // 
            this.gmailPortLabel.Visible = false;
            this.gmailPortLabel.Location = new System.Drawing.Point(16, 106);
            this.gmailPortLabel.Name = "gmailPortLabel";
            this.gmailPortLabel.Size = new System.Drawing.Size(150, 20);
            this.gmailPortLabel.TabIndex = 9;
            this.gmailPortLabel.Text = "Password:";
            // 
            // passwordTextBox2
            // 
            this.passwordTextBox2.UseSystemPasswordChar = true;
            this.passwordTextBox2.Visible = false;
            this.passwordTextBox2.Location = new System.Drawing.Point(180, 103);
            this.passwordTextBox2.Name = "passwordTextBox2";
            this.passwordTextBox2.Size = new System.Drawing.Size(360, 20);
            this.passwordTextBox2.TabIndex = 10;
            // 
            // gmailHostLabel
            // 
            this.gmailHostLabel.Visible = false;
            this.gmailHostLabel.Location = new System.Drawing.Point(16, 134);
            this.gmailHostLabel.Name = "gmailHostLabel";
            this.gmailHostLabel.Size = new System.Drawing.Size(150, 20);
            this.gmailHostLabel.TabIndex = 11;
            this.gmailHostLabel.Text = "IMAP Host:";
            // 
            // serverTextBox
            // 
            this.serverTextBox.Visible = false;
            this.serverTextBox.Location = new System.Drawing.Point(180, 131);
            this.serverTextBox.Name = "serverTextBox";
            this.serverTextBox.Size = new System.Drawing.Size(360, 20);
            this.serverTextBox.TabIndex = 12;
            // 
            // domainLabel
            // 
            this.domainLabel.Visible = false;
            this.domainLabel.Location = new System.Drawing.Point(560, 134);
            this.domainLabel.Name = "domainLabel";
            this.domainLabel.Size = new System.Drawing.Size(50, 20);
            this.domainLabel.TabIndex = 13;
            this.domainLabel.Text = "Port:";
            // 
            // portTextBox
            // 
            this.portTextBox.Visible = false;
            this.portTextBox.Location = new System.Drawing.Point(616, 131);
            this.portTextBox.Name = "portTextBox";
            this.portTextBox.Size = new System.Drawing.Size(80, 20);
            this.portTextBox.TabIndex = 14;
            this.portTextBox.Text = "993";
            // 
            // gmailErrorLabel
            // 
            this.gmailErrorLabel.Visible = false;
            this.gmailErrorLabel.Location = new System.Drawing.Point(16, 158);
            this.gmailErrorLabel.Name = "gmailErrorLabel";
            this.gmailErrorLabel.Size = new System.Drawing.Size(820, 20);
            this.gmailErrorLabel.TabIndex = 15;
            this.gmailErrorLabel.Text = "Enter the IMAP host and port of the target server.";
            // 
            // advancedSuffixLabel
            // 
            this.advancedSuffixLabel.Visible = false;
            this.advancedSuffixLabel.Location = new System.Drawing.Point(16, 180);
            this.advancedSuffixLabel.Name = "advancedSuffixLabel";
            this.advancedSuffixLabel.Size = new System.Drawing.Size(820, 34);
            this.advancedSuffixLabel.TabIndex = 16;
            this.advancedSuffixLabel.Text = "Sign-in help";
            // 
            // advancedPrefixLabel
            // 
            this.advancedPrefixLabel.Visible = false;
            this.advancedPrefixLabel.Location = new System.Drawing.Point(16, 216);
            this.advancedPrefixLabel.Name = "advancedPrefixLabel";
            this.advancedPrefixLabel.Size = new System.Drawing.Size(820, 34);
            this.advancedPrefixLabel.TabIndex = 17;
            this.advancedPrefixLabel.Text = "App access help";
            // 
            // folderLabel
            // 
            this.folderLabel.Location = new System.Drawing.Point(16, 256);
            this.folderLabel.Name = "folderLabel";
            this.folderLabel.Size = new System.Drawing.Size(150, 20);
            this.folderLabel.TabIndex = 18;
            this.folderLabel.Text = "File Naming Option:";
            // 
            // gmailFilterComboBox
            // 
            this.gmailFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gmailFilterComboBox.Items.AddRange(new object[] {
            "Subject_DD-MM-YYYY",
            "From_Subject_YYYY-MM-DD",
            "From_Subject_DD-MM-YYYY",
            "DD-MM-YYYY_From_Subject",
            "YYYY-MM-DD HH-MM-SS_From_Subject",
            "YYYY-MM-DD-HHMM",
            "From_YYYY-MM-DD-HHMM",
            "MM-DD-YYYY_Subject_From",
            "YYYY-MM-DD_From_Subject",
            "YYYYMMDD_Subject_From",
            "Auto Increment"});
            this.gmailFilterComboBox.Location = new System.Drawing.Point(180, 253);
            this.gmailFilterComboBox.Name = "gmailFilterComboBox";
            this.gmailFilterComboBox.Size = new System.Drawing.Size(300, 21);
            this.gmailFilterComboBox.TabIndex = 19;
            // 
            // enableDateCheck
            // 
            this.enableDateCheck.Location = new System.Drawing.Point(16, 282);
            this.enableDateCheck.Name = "enableDateCheck";
            this.enableDateCheck.Size = new System.Drawing.Size(160, 24);
            this.enableDateCheck.TabIndex = 20;
            this.enableDateCheck.Text = "Split resultant file";
            this.enableDateCheck.UseVisualStyleBackColor = true;
            // 
            // dateCombo
            // 
            this.dateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dateCombo.Items.AddRange(new object[] {
            "2 GB",
            "5 GB",
            "10 GB",
            "20 GB",
            "25 GB",
            "30 GB"});
            this.dateCombo.Enabled = false;
            this.dateCombo.Location = new System.Drawing.Point(180, 283);
            this.dateCombo.Name = "dateCombo";
            this.dateCombo.Size = new System.Drawing.Size(120, 21);
            this.dateCombo.TabIndex = 21;
            // 
            // advancedFlattenCheckBox
            // 
            this.advancedFlattenCheckBox.Location = new System.Drawing.Point(16, 310);
            this.advancedFlattenCheckBox.Name = "advancedFlattenCheckBox";
            this.advancedFlattenCheckBox.Size = new System.Drawing.Size(160, 24);
            this.advancedFlattenCheckBox.TabIndex = 22;
            this.advancedFlattenCheckBox.Text = "Save contacts as CSV";
            this.advancedFlattenCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedEncodingComboBox
            // 
            this.advancedEncodingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advancedEncodingComboBox.Items.AddRange(new object[] {
            "UTF-8",
            "Unicode",
            "ASCII"});
            this.advancedEncodingComboBox.Location = new System.Drawing.Point(180, 311);
            this.advancedEncodingComboBox.Name = "advancedEncodingComboBox";
            this.advancedEncodingComboBox.Size = new System.Drawing.Size(120, 21);
            this.advancedEncodingComboBox.TabIndex = 23;
            // 
            // exchangeIncludeCheckBox
            // 
            this.exchangeIncludeCheckBox.Visible = false;
            this.exchangeIncludeCheckBox.Location = new System.Drawing.Point(16, 338);
            this.exchangeIncludeCheckBox.Name = "exchangeIncludeCheckBox";
            this.exchangeIncludeCheckBox.Size = new System.Drawing.Size(380, 24);
            this.exchangeIncludeCheckBox.TabIndex = 24;
            this.exchangeIncludeCheckBox.Text = "Include all folders";
            this.exchangeIncludeCheckBox.UseVisualStyleBackColor = true;
            // 
            // ownFoldersCheckBox
            // 
            this.ownFoldersCheckBox.Visible = false;
            this.ownFoldersCheckBox.Location = new System.Drawing.Point(16, 364);
            this.ownFoldersCheckBox.Name = "ownFoldersCheckBox";
            this.ownFoldersCheckBox.Size = new System.Drawing.Size(380, 24);
            this.ownFoldersCheckBox.TabIndex = 25;
            this.ownFoldersCheckBox.Text = "Create the folders in the target";
            this.ownFoldersCheckBox.UseVisualStyleBackColor = true;
            // 
            // exchangeDomainLabel
            // 
            this.exchangeDomainLabel.Visible = false;
            this.exchangeDomainLabel.Location = new System.Drawing.Point(34, 390);
            this.exchangeDomainLabel.Name = "exchangeDomainLabel";
            this.exchangeDomainLabel.Size = new System.Drawing.Size(360, 20);
            this.exchangeDomainLabel.TabIndex = 26;
            this.exchangeDomainLabel.Text = "Folders are created under a new root folder.";
            // 
            // impersonateCheckBox
            // 
            this.impersonateCheckBox.Visible = false;
            this.impersonateCheckBox.Location = new System.Drawing.Point(16, 412);
            this.impersonateCheckBox.Name = "impersonateCheckBox";
            this.impersonateCheckBox.Size = new System.Drawing.Size(380, 24);
            this.impersonateCheckBox.TabIndex = 27;
            this.impersonateCheckBox.Text = "Use impersonation";
            this.impersonateCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedDebugCheckBox
            // 
            this.advancedDebugCheckBox.Visible = false;
            this.advancedDebugCheckBox.Location = new System.Drawing.Point(420, 338);
            this.advancedDebugCheckBox.Name = "advancedDebugCheckBox";
            this.advancedDebugCheckBox.Size = new System.Drawing.Size(400, 24);
            this.advancedDebugCheckBox.TabIndex = 28;
            this.advancedDebugCheckBox.Text = "Map well-known folder names";
            this.advancedDebugCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedPreviewCheckBox
            // 
            this.advancedPreviewCheckBox.Visible = false;
            this.advancedPreviewCheckBox.Location = new System.Drawing.Point(420, 364);
            this.advancedPreviewCheckBox.Name = "advancedPreviewCheckBox";
            this.advancedPreviewCheckBox.Size = new System.Drawing.Size(400, 24);
            this.advancedPreviewCheckBox.TabIndex = 29;
            this.advancedPreviewCheckBox.Text = "Keep the folder hierarchy";
            this.advancedPreviewCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedSortCheckBox
            // 
            this.advancedSortCheckBox.Visible = false;
            this.advancedSortCheckBox.Location = new System.Drawing.Point(420, 282);
            this.advancedSortCheckBox.Name = "advancedSortCheckBox";
            this.advancedSortCheckBox.Size = new System.Drawing.Size(400, 24);
            this.advancedSortCheckBox.TabIndex = 30;
            this.advancedSortCheckBox.Text = "Sort by date";
            this.advancedSortCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedSeparatorLabel
            // 
            this.advancedSeparatorLabel.Visible = false;
            this.advancedSeparatorLabel.Location = new System.Drawing.Point(420, 310);
            this.advancedSeparatorLabel.Name = "advancedSeparatorLabel";
            this.advancedSeparatorLabel.Size = new System.Drawing.Size(400, 20);
            this.advancedSeparatorLabel.TabIndex = 31;
            this.advancedSeparatorLabel.Text = "Separator";
            // 
            // advancedTabCheck
            // 
            this.advancedTabCheck.Visible = false;
            this.advancedTabCheck.Location = new System.Drawing.Point(420, 390);
            this.advancedTabCheck.Name = "advancedTabCheck";
            this.advancedTabCheck.Size = new System.Drawing.Size(400, 24);
            this.advancedTabCheck.TabIndex = 32;
            this.advancedTabCheck.Text = "Run in the background";
            this.advancedTabCheck.UseVisualStyleBackColor = true;
            // 
            // advancedTimeoutLabel
            // 
            this.advancedTimeoutLabel.Visible = false;
            this.advancedTimeoutLabel.Location = new System.Drawing.Point(438, 414);
            this.advancedTimeoutLabel.Name = "advancedTimeoutLabel";
            this.advancedTimeoutLabel.Size = new System.Drawing.Size(380, 20);
            this.advancedTimeoutLabel.TabIndex = 33;
            this.advancedTimeoutLabel.Text = "The job list is not shown.";
            // 
            // gmailProgressBar
            // 
            this.gmailProgressBar.Visible = false;
            this.gmailProgressBar.Location = new System.Drawing.Point(16, 410);
            this.gmailProgressBar.Name = "gmailProgressBar";
            this.gmailProgressBar.Size = new System.Drawing.Size(600, 18);
            this.gmailProgressBar.TabIndex = 34;
            // 
            // gmailSearchLabel
            // 
            this.gmailSearchLabel.Visible = false;
            this.gmailSearchLabel.Location = new System.Drawing.Point(16, 436);
            this.gmailSearchLabel.Name = "gmailSearchLabel";
            this.gmailSearchLabel.Size = new System.Drawing.Size(600, 18);
            this.gmailSearchLabel.TabIndex = 35;
            this.gmailSearchLabel.Text = "Status";
            // 
            // folderLabel2
            // 
            this.folderLabel2.Visible = false;
            this.folderLabel2.Location = new System.Drawing.Point(16, 456);
            this.folderLabel2.Name = "folderLabel2";
            this.folderLabel2.Size = new System.Drawing.Size(600, 18);
            this.folderLabel2.TabIndex = 36;
            this.folderLabel2.Text = "Folder";
            // 
            // gmailSizeLabel
            // 
            this.gmailSizeLabel.Location = new System.Drawing.Point(620, 446);
            this.gmailSizeLabel.Name = "gmailSizeLabel";
            this.gmailSizeLabel.Size = new System.Drawing.Size(90, 18);
            this.gmailSizeLabel.TabIndex = 37;
            this.gmailSizeLabel.Text = "";
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(720, 440);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(116, 34);
            this.startButton.TabIndex = 38;
            this.startButton.Text = "Convert";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.OnFinishClicked);
            // 
            // gmailRefreshButton
            // 
            this.gmailRefreshButton.Visible = false;
            this.gmailRefreshButton.Location = new System.Drawing.Point(150, 10);
            this.gmailRefreshButton.Name = "gmailRefreshButton";
            this.gmailRefreshButton.Size = new System.Drawing.Size(84, 24);
            this.gmailRefreshButton.TabIndex = 0;
            this.gmailRefreshButton.Text = "Refresh";
            this.gmailRefreshButton.UseVisualStyleBackColor = true;
            // 
            // useFiltersCheckBox
            // 
            this.useFiltersCheckBox.Location = new System.Drawing.Point(16, 12);
            this.useFiltersCheckBox.Name = "useFiltersCheckBox";
            this.useFiltersCheckBox.Size = new System.Drawing.Size(300, 24);
            this.useFiltersCheckBox.TabIndex = 0;
            this.useFiltersCheckBox.Text = "Use message filters";
            this.useFiltersCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedRecurseCheckBox
            // 
            this.advancedRecurseCheckBox.Location = new System.Drawing.Point(34, 40);
            this.advancedRecurseCheckBox.Name = "advancedRecurseCheckBox";
            this.advancedRecurseCheckBox.Size = new System.Drawing.Size(140, 24);
            this.advancedRecurseCheckBox.TabIndex = 1;
            this.advancedRecurseCheckBox.Text = "Subject:";
            this.advancedRecurseCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedFilterTextBox
            // 
            this.advancedFilterTextBox.Location = new System.Drawing.Point(180, 42);
            this.advancedFilterTextBox.Name = "advancedFilterTextBox";
            this.advancedFilterTextBox.Size = new System.Drawing.Size(400, 20);
            this.advancedFilterTextBox.TabIndex = 2;
            // 
            // advancedCompressCheckBox
            // 
            this.advancedCompressCheckBox.Location = new System.Drawing.Point(34, 68);
            this.advancedCompressCheckBox.Name = "advancedCompressCheckBox";
            this.advancedCompressCheckBox.Size = new System.Drawing.Size(140, 24);
            this.advancedCompressCheckBox.TabIndex = 3;
            this.advancedCompressCheckBox.Text = "From:";
            this.advancedCompressCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedTempTextBox
            // 
            this.advancedTempTextBox.Location = new System.Drawing.Point(180, 70);
            this.advancedTempTextBox.Name = "advancedTempTextBox";
            this.advancedTempTextBox.Size = new System.Drawing.Size(400, 20);
            this.advancedTempTextBox.TabIndex = 4;
            // 
            // advancedHiddenCheckBox
            // 
            this.advancedHiddenCheckBox.Location = new System.Drawing.Point(34, 96);
            this.advancedHiddenCheckBox.Name = "advancedHiddenCheckBox";
            this.advancedHiddenCheckBox.Size = new System.Drawing.Size(140, 24);
            this.advancedHiddenCheckBox.TabIndex = 5;
            this.advancedHiddenCheckBox.Text = "To:";
            this.advancedHiddenCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedNoteTextBox
            // 
            this.advancedNoteTextBox.Location = new System.Drawing.Point(180, 98);
            this.advancedNoteTextBox.Name = "advancedNoteTextBox";
            this.advancedNoteTextBox.Size = new System.Drawing.Size(400, 20);
            this.advancedNoteTextBox.TabIndex = 6;
            // 
            // advancedDedupCheckBox
            // 
            this.advancedDedupCheckBox.Location = new System.Drawing.Point(34, 124);
            this.advancedDedupCheckBox.Name = "advancedDedupCheckBox";
            this.advancedDedupCheckBox.Size = new System.Drawing.Size(140, 24);
            this.advancedDedupCheckBox.TabIndex = 7;
            this.advancedDedupCheckBox.Text = "Cc:";
            this.advancedDedupCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedSuffixTextBox
            // 
            this.advancedSuffixTextBox.Location = new System.Drawing.Point(180, 126);
            this.advancedSuffixTextBox.Name = "advancedSuffixTextBox";
            this.advancedSuffixTextBox.Size = new System.Drawing.Size(400, 20);
            this.advancedSuffixTextBox.TabIndex = 8;
            // 
            // advancedMarkCheckBox
            // 
            this.advancedMarkCheckBox.Location = new System.Drawing.Point(34, 152);
            this.advancedMarkCheckBox.Name = "advancedMarkCheckBox";
            this.advancedMarkCheckBox.Size = new System.Drawing.Size(140, 24);
            this.advancedMarkCheckBox.TabIndex = 9;
            this.advancedMarkCheckBox.Text = "Bcc:";
            this.advancedMarkCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedPrefixTextBox
            // 
            this.advancedPrefixTextBox.Location = new System.Drawing.Point(180, 154);
            this.advancedPrefixTextBox.Name = "advancedPrefixTextBox";
            this.advancedPrefixTextBox.Size = new System.Drawing.Size(400, 20);
            this.advancedPrefixTextBox.TabIndex = 10;
            // 
            // advancedDeleteCheckBox
            // 
            this.advancedDeleteCheckBox.Location = new System.Drawing.Point(34, 180);
            this.advancedDeleteCheckBox.Name = "advancedDeleteCheckBox";
            this.advancedDeleteCheckBox.Size = new System.Drawing.Size(140, 24);
            this.advancedDeleteCheckBox.TabIndex = 11;
            this.advancedDeleteCheckBox.Text = "Date range:";
            this.advancedDeleteCheckBox.UseVisualStyleBackColor = true;
            // 
            // fromDatePicker
            // 
            this.fromDatePicker.Location = new System.Drawing.Point(180, 182);
            this.fromDatePicker.Name = "fromDatePicker";
            this.fromDatePicker.Size = new System.Drawing.Size(200, 20);
            this.fromDatePicker.TabIndex = 12;
            // 
            // toDatePicker
            // 
            this.toDatePicker.Location = new System.Drawing.Point(400, 182);
            this.toDatePicker.Name = "toDatePicker";
            this.toDatePicker.Size = new System.Drawing.Size(200, 20);
            this.toDatePicker.TabIndex = 13;
            // 
            // advancedOverwriteCheckBox
            // 
            this.advancedOverwriteCheckBox.Location = new System.Drawing.Point(16, 216);
            this.advancedOverwriteCheckBox.Name = "advancedOverwriteCheckBox";
            this.advancedOverwriteCheckBox.Size = new System.Drawing.Size(300, 24);
            this.advancedOverwriteCheckBox.TabIndex = 14;
            this.advancedOverwriteCheckBox.Text = "Overwrite existing files";
            this.advancedOverwriteCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedSkipErrorsCheckBox
            // 
            this.advancedSkipErrorsCheckBox.Location = new System.Drawing.Point(16, 242);
            this.advancedSkipErrorsCheckBox.Name = "advancedSkipErrorsCheckBox";
            this.advancedSkipErrorsCheckBox.Size = new System.Drawing.Size(300, 24);
            this.advancedSkipErrorsCheckBox.TabIndex = 15;
            this.advancedSkipErrorsCheckBox.Text = "Skip damaged messages";
            this.advancedSkipErrorsCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedVerboseCheckBox
            // 
            this.advancedVerboseCheckBox.Location = new System.Drawing.Point(16, 268);
            this.advancedVerboseCheckBox.Name = "advancedVerboseCheckBox";
            this.advancedVerboseCheckBox.Size = new System.Drawing.Size(300, 24);
            this.advancedVerboseCheckBox.TabIndex = 16;
            this.advancedVerboseCheckBox.Text = "Write a detailed log";
            this.advancedVerboseCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedHeaderCheckBox
            // 
            this.advancedHeaderCheckBox.Location = new System.Drawing.Point(16, 294);
            this.advancedHeaderCheckBox.Name = "advancedHeaderCheckBox";
            this.advancedHeaderCheckBox.Size = new System.Drawing.Size(300, 24);
            this.advancedHeaderCheckBox.TabIndex = 17;
            this.advancedHeaderCheckBox.Text = "Add a header row";
            this.advancedHeaderCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedPanel
            // 
            this.advancedPanel.Controls.Add(this.separatorCheckBox);
            this.advancedPanel.Controls.Add(this.advancedSeparatorTextBox);
            this.advancedPanel.Location = new System.Drawing.Point(16, 320);
            this.advancedPanel.Name = "advancedPanel";
            this.advancedPanel.Size = new System.Drawing.Size(400, 60);
            this.advancedPanel.TabIndex = 18;
            // 
            // quoteCheckBox
            // 
            this.quoteCheckBox.Visible = false;
            this.quoteCheckBox.Location = new System.Drawing.Point(430, 216);
            this.quoteCheckBox.Name = "quoteCheckBox";
            this.quoteCheckBox.Size = new System.Drawing.Size(400, 24);
            this.quoteCheckBox.TabIndex = 19;
            this.quoteCheckBox.Text = "Notify when done";
            this.quoteCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedCompareCheckBox
            // 
            this.advancedCompareCheckBox.Visible = false;
            this.advancedCompareCheckBox.Location = new System.Drawing.Point(430, 242);
            this.advancedCompareCheckBox.Name = "advancedCompareCheckBox";
            this.advancedCompareCheckBox.Size = new System.Drawing.Size(200, 24);
            this.advancedCompareCheckBox.TabIndex = 20;
            this.advancedCompareCheckBox.Text = "Skip messages larger than";
            this.advancedCompareCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedMaxSizeTextBox
            // 
            this.advancedMaxSizeTextBox.Visible = false;
            this.advancedMaxSizeTextBox.Location = new System.Drawing.Point(640, 244);
            this.advancedMaxSizeTextBox.Name = "advancedMaxSizeTextBox";
            this.advancedMaxSizeTextBox.Size = new System.Drawing.Size(80, 20);
            this.advancedMaxSizeTextBox.TabIndex = 21;
            // 
            // advancedCompareLabel
            // 
            this.advancedCompareLabel.Visible = false;
            this.advancedCompareLabel.Location = new System.Drawing.Point(726, 247);
            this.advancedCompareLabel.Name = "advancedCompareLabel";
            this.advancedCompareLabel.Size = new System.Drawing.Size(100, 20);
            this.advancedCompareLabel.TabIndex = 22;
            this.advancedCompareLabel.Text = "MB";
            // 
            // createFolderCheckBox
            // 
            this.createFolderCheckBox.Visible = false;
            this.createFolderCheckBox.Location = new System.Drawing.Point(430, 268);
            this.createFolderCheckBox.Name = "createFolderCheckBox";
            this.createFolderCheckBox.Size = new System.Drawing.Size(400, 24);
            this.createFolderCheckBox.TabIndex = 23;
            this.createFolderCheckBox.Text = "Create the destination folder";
            this.createFolderCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedUseSslCheckBox
            // 
            this.advancedUseSslCheckBox.Visible = false;
            this.advancedUseSslCheckBox.Location = new System.Drawing.Point(430, 294);
            this.advancedUseSslCheckBox.Name = "advancedUseSslCheckBox";
            this.advancedUseSslCheckBox.Size = new System.Drawing.Size(200, 24);
            this.advancedUseSslCheckBox.TabIndex = 24;
            this.advancedUseSslCheckBox.Text = "Use SSL";
            this.advancedUseSslCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedUseTlsCheckBox
            // 
            this.advancedUseTlsCheckBox.Visible = false;
            this.advancedUseTlsCheckBox.Location = new System.Drawing.Point(640, 294);
            this.advancedUseTlsCheckBox.Name = "advancedUseTlsCheckBox";
            this.advancedUseTlsCheckBox.Size = new System.Drawing.Size(190, 24);
            this.advancedUseTlsCheckBox.TabIndex = 25;
            this.advancedUseTlsCheckBox.Text = "Use TLS";
            this.advancedUseTlsCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedIgnoreCertCheckBox
            // 
            this.advancedIgnoreCertCheckBox.Visible = false;
            this.advancedIgnoreCertCheckBox.Location = new System.Drawing.Point(430, 320);
            this.advancedIgnoreCertCheckBox.Name = "advancedIgnoreCertCheckBox";
            this.advancedIgnoreCertCheckBox.Size = new System.Drawing.Size(200, 24);
            this.advancedIgnoreCertCheckBox.TabIndex = 26;
            this.advancedIgnoreCertCheckBox.Text = "Ignore certificate errors";
            this.advancedIgnoreCertCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedKeepAliveCheckBox
            // 
            this.advancedKeepAliveCheckBox.Visible = false;
            this.advancedKeepAliveCheckBox.Location = new System.Drawing.Point(640, 320);
            this.advancedKeepAliveCheckBox.Name = "advancedKeepAliveCheckBox";
            this.advancedKeepAliveCheckBox.Size = new System.Drawing.Size(190, 24);
            this.advancedKeepAliveCheckBox.TabIndex = 27;
            this.advancedKeepAliveCheckBox.Text = "Keep connection alive";
            this.advancedKeepAliveCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedCacheCheckBox
            // 
            this.advancedCacheCheckBox.Visible = false;
            this.advancedCacheCheckBox.Location = new System.Drawing.Point(430, 346);
            this.advancedCacheCheckBox.Name = "advancedCacheCheckBox";
            this.advancedCacheCheckBox.Size = new System.Drawing.Size(200, 24);
            this.advancedCacheCheckBox.TabIndex = 28;
            this.advancedCacheCheckBox.Text = "Cache folder list";
            this.advancedCacheCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedLogCheckBox
            // 
            this.advancedLogCheckBox.Visible = false;
            this.advancedLogCheckBox.Location = new System.Drawing.Point(640, 346);
            this.advancedLogCheckBox.Name = "advancedLogCheckBox";
            this.advancedLogCheckBox.Size = new System.Drawing.Size(190, 24);
            this.advancedLogCheckBox.TabIndex = 29;
            this.advancedLogCheckBox.Text = "Log each message";
            this.advancedLogCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedHeaderLabel
            // 
            this.advancedHeaderLabel.Location = new System.Drawing.Point(16, 390);
            this.advancedHeaderLabel.Name = "advancedHeaderLabel";
            this.advancedHeaderLabel.Size = new System.Drawing.Size(150, 20);
            this.advancedHeaderLabel.TabIndex = 30;
            this.advancedHeaderLabel.Text = "Header text:";
            // 
            // advancedHeaderTextBox
            // 
            this.advancedHeaderTextBox.Location = new System.Drawing.Point(180, 387);
            this.advancedHeaderTextBox.Name = "advancedHeaderTextBox";
            this.advancedHeaderTextBox.Size = new System.Drawing.Size(400, 20);
            this.advancedHeaderTextBox.TabIndex = 31;
            // 
            // advancedResetButton
            // 
            this.advancedResetButton.Location = new System.Drawing.Point(590, 384);
            this.advancedResetButton.Name = "advancedResetButton";
            this.advancedResetButton.Size = new System.Drawing.Size(90, 26);
            this.advancedResetButton.TabIndex = 32;
            this.advancedResetButton.Text = "Reset";
            this.advancedResetButton.UseVisualStyleBackColor = true;
            // 
            // advancedTemplateGroupBox
            // 
            this.advancedTemplateGroupBox.Visible = false;
            this.advancedTemplateGroupBox.Location = new System.Drawing.Point(16, 420);
            this.advancedTemplateGroupBox.Name = "advancedTemplateGroupBox";
            this.advancedTemplateGroupBox.Size = new System.Drawing.Size(820, 80);
            this.advancedTemplateGroupBox.TabIndex = 33;
            this.advancedTemplateGroupBox.Text = "Please wait";
            // 
            // separatorCheckBox
            // 
            this.separatorCheckBox.Location = new System.Drawing.Point(0, 4);
            this.separatorCheckBox.Name = "separatorCheckBox";
            this.separatorCheckBox.Size = new System.Drawing.Size(160, 24);
            this.separatorCheckBox.TabIndex = 0;
            this.separatorCheckBox.Text = "Field separator:";
            this.separatorCheckBox.UseVisualStyleBackColor = true;
            // 
            // advancedSeparatorTextBox
            // 
            this.advancedSeparatorTextBox.Location = new System.Drawing.Point(164, 6);
            this.advancedSeparatorTextBox.Name = "advancedSeparatorTextBox";
            this.advancedSeparatorTextBox.Size = new System.Drawing.Size(60, 20);
            this.advancedSeparatorTextBox.TabIndex = 1;
            // 
            // sendSubjectLabel
            // 
            this.sendSubjectLabel.Location = new System.Drawing.Point(16, 14);
            this.sendSubjectLabel.Name = "sendSubjectLabel";
            this.sendSubjectLabel.Size = new System.Drawing.Size(820, 20);
            this.sendSubjectLabel.TabIndex = 0;
            this.sendSubjectLabel.Text = "Select the source files or folder:";
            // 
            // sendPlainRadioButton
            // 
            this.sendPlainRadioButton.Location = new System.Drawing.Point(16, 42);
            this.sendPlainRadioButton.Name = "sendPlainRadioButton";
            this.sendPlainRadioButton.Size = new System.Drawing.Size(600, 24);
            this.sendPlainRadioButton.TabIndex = 1;
            this.sendPlainRadioButton.Text = "Use the location found on this computer";
            this.sendPlainRadioButton.UseVisualStyleBackColor = true;
            this.sendPlainRadioButton.Click += new System.EventHandler(this.ApplyPresetSource);
            // 
            // sendRecipientLabel
            // 
            this.sendRecipientLabel.Location = new System.Drawing.Point(34, 68);
            this.sendRecipientLabel.Name = "sendRecipientLabel";
            this.sendRecipientLabel.Size = new System.Drawing.Size(800, 20);
            this.sendRecipientLabel.TabIndex = 2;
            this.sendRecipientLabel.Text = "";
            // 
            // sendHtmlRadioButton
            // 
            this.sendHtmlRadioButton.Location = new System.Drawing.Point(16, 94);
            this.sendHtmlRadioButton.Name = "sendHtmlRadioButton";
            this.sendHtmlRadioButton.Size = new System.Drawing.Size(600, 24);
            this.sendHtmlRadioButton.TabIndex = 3;
            this.sendHtmlRadioButton.Text = "Choose the location";
            this.sendHtmlRadioButton.UseVisualStyleBackColor = true;
            this.sendHtmlRadioButton.Click += new System.EventHandler(this.ClearSourceSelection);
            // 
            // sourcePathTextBox
            // 
            this.sourcePathTextBox.Location = new System.Drawing.Point(16, 126);
            this.sourcePathTextBox.Name = "sourcePathTextBox";
            this.sourcePathTextBox.Size = new System.Drawing.Size(580, 20);
            this.sourcePathTextBox.TabIndex = 4;
            // 
            // selectFolderButton
            // 
            this.selectFolderButton.Location = new System.Drawing.Point(606, 123);
            this.selectFolderButton.Name = "selectFolderButton";
            this.selectFolderButton.Size = new System.Drawing.Size(110, 26);
            this.selectFolderButton.TabIndex = 5;
            this.selectFolderButton.Text = "Select Folder...";
            this.selectFolderButton.UseVisualStyleBackColor = true;
            this.selectFolderButton.Click += new System.EventHandler(this.BrowseSourceFolder);
            // 
            // selectFilesButton
            // 
            this.selectFilesButton.Location = new System.Drawing.Point(722, 123);
            this.selectFilesButton.Name = "selectFilesButton";
            this.selectFilesButton.Size = new System.Drawing.Size(114, 26);
            this.selectFilesButton.TabIndex = 6;
            this.selectFilesButton.Text = "Select Files...";
            this.selectFilesButton.UseVisualStyleBackColor = true;
            this.selectFilesButton.Click += new System.EventHandler(this.BrowseSourceFile);
            // 
            // gzipCheckBox
            // 
            this.gzipCheckBox.Location = new System.Drawing.Point(16, 160);
            this.gzipCheckBox.Name = "gzipCheckBox";
            this.gzipCheckBox.Size = new System.Drawing.Size(600, 24);
            this.gzipCheckBox.TabIndex = 7;
            this.gzipCheckBox.Text = "The files are compressed (gzip)";
            this.gzipCheckBox.UseVisualStyleBackColor = true;
            this.gzipCheckBox.CheckedChanged += new System.EventHandler(this.SetOptionFlagFromCheckbox);
            // 
            // hideSystemFoldersCheckBox
            // 
            this.hideSystemFoldersCheckBox.Visible = false;
            this.hideSystemFoldersCheckBox.Location = new System.Drawing.Point(16, 186);
            this.hideSystemFoldersCheckBox.Name = "hideSystemFoldersCheckBox";
            this.hideSystemFoldersCheckBox.Size = new System.Drawing.Size(600, 24);
            this.hideSystemFoldersCheckBox.TabIndex = 8;
            this.hideSystemFoldersCheckBox.Text = "Hide junk and system folders";
            this.hideSystemFoldersCheckBox.UseVisualStyleBackColor = true;
            // 
            // calendarSyncCheckBox
            // 
            this.calendarSyncCheckBox.Visible = false;
            this.calendarSyncCheckBox.Location = new System.Drawing.Point(16, 212);
            this.calendarSyncCheckBox.Name = "calendarSyncCheckBox";
            this.calendarSyncCheckBox.Size = new System.Drawing.Size(600, 24);
            this.calendarSyncCheckBox.TabIndex = 9;
            this.calendarSyncCheckBox.Text = "Show item counts";
            this.calendarSyncCheckBox.UseVisualStyleBackColor = true;
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(720, 440);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(116, 34);
            this.nextButton.TabIndex = 10;
            this.nextButton.Text = "Next";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.ValidateAndBuildTree);
            // 
            // calendarOrganizerComboBox
            // 
            this.calendarOrganizerComboBox.Items.AddRange(new object[] {
            "Select Saving Option"});
            this.calendarOrganizerComboBox.Location = new System.Drawing.Point(180, 10);
            this.calendarOrganizerComboBox.Name = "calendarOrganizerComboBox";
            this.calendarOrganizerComboBox.Size = new System.Drawing.Size(400, 21);
            this.calendarOrganizerComboBox.TabIndex = 0;
            this.calendarOrganizerComboBox.Click += new System.EventHandler(this.FocusResultsList);
            this.calendarOrganizerComboBox.DropDown += new System.EventHandler(this.FocusResultsList);
            // 
            // calendarGroupBox
            // 
            this.calendarGroupBox.Controls.Add(this.calendarStatusLabel);
            this.calendarGroupBox.Controls.Add(this.stopScanButton);
            this.calendarGroupBox.Visible = false;
            this.calendarGroupBox.Location = new System.Drawing.Point(596, 0);
            this.calendarGroupBox.Name = "calendarGroupBox";
            this.calendarGroupBox.Size = new System.Drawing.Size(240, 38);
            this.calendarGroupBox.TabIndex = 1;
            this.calendarGroupBox.Text = "Scanning";
            // 
            // targetListView2
            // 
            this.targetListView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.targetNameColumn2,
            this.targetGroupColumn2});
            this.targetListView2.FullRowSelect = true;
            this.targetListView2.HideSelection = false;
            this.targetListView2.MultiSelect = false;
            this.targetListView2.UseCompatibleStateImageBehavior = false;
            this.targetListView2.View = System.Windows.Forms.View.Details;
            this.targetListView2.SmallImageList = this.targetIconList;
            this.targetListView2.Location = new System.Drawing.Point(16, 40);
            this.targetListView2.Name = "targetListView2";
            this.targetListView2.Size = new System.Drawing.Size(820, 400);
            this.targetListView2.TabIndex = 2;
            this.targetListView2.Click += new System.EventHandler(this.HandleSelectionChanged);
            // 
            // calendarPathLabel
            // 
            this.calendarPathLabel.Location = new System.Drawing.Point(16, 48);
            this.calendarPathLabel.Name = "calendarPathLabel";
            this.calendarPathLabel.Size = new System.Drawing.Size(150, 20);
            this.calendarPathLabel.TabIndex = 3;
            this.calendarPathLabel.Text = "Destination Path:";
            // 
            // folderNameTextBox
            // 
            this.folderNameTextBox.Location = new System.Drawing.Point(180, 45);
            this.folderNameTextBox.Name = "folderNameTextBox";
            this.folderNameTextBox.Size = new System.Drawing.Size(520, 20);
            this.folderNameTextBox.TabIndex = 4;
            // 
            // browseButton2
            // 
            this.browseButton2.Location = new System.Drawing.Point(710, 42);
            this.browseButton2.Name = "browseButton2";
            this.browseButton2.Size = new System.Drawing.Size(110, 26);
            this.browseButton2.TabIndex = 5;
            this.browseButton2.Text = "Browse...";
            this.browseButton2.UseVisualStyleBackColor = true;
            this.browseButton2.Click += new System.EventHandler(this.BrowseOutputPath2);
            // 
            // autoNameCheckBox
            // 
            this.autoNameCheckBox.Visible = false;
            this.autoNameCheckBox.Location = new System.Drawing.Point(180, 70);
            this.autoNameCheckBox.Name = "autoNameCheckBox";
            this.autoNameCheckBox.Size = new System.Drawing.Size(520, 24);
            this.autoNameCheckBox.TabIndex = 6;
            this.autoNameCheckBox.Text = "Save in a new folder";
            this.autoNameCheckBox.UseVisualStyleBackColor = true;
            this.autoNameCheckBox.CheckedChanged += new System.EventHandler(this.SetSaveFilePath);
            // 
            // calendarEndLabel
            // 
            this.calendarEndLabel.Visible = false;
            this.calendarEndLabel.Location = new System.Drawing.Point(16, 100);
            this.calendarEndLabel.Name = "calendarEndLabel";
            this.calendarEndLabel.Size = new System.Drawing.Size(150, 20);
            this.calendarEndLabel.TabIndex = 7;
            this.calendarEndLabel.Text = "Email Address:";
            // 
            // accountTextBox
            // 
            this.accountTextBox.Visible = false;
            this.accountTextBox.Location = new System.Drawing.Point(180, 97);
            this.accountTextBox.Name = "accountTextBox";
            this.accountTextBox.Size = new System.Drawing.Size(360, 20);
            this.accountTextBox.TabIndex = 8;
            // 
            // calendarBodyLabel
            // 
            this.calendarBodyLabel.Visible = false;
            this.calendarBodyLabel.Location = new System.Drawing.Point(16, 126);
            this.calendarBodyLabel.Name = "calendarBodyLabel";
            this.calendarBodyLabel.Size = new System.Drawing.Size(150, 20);
            this.calendarBodyLabel.TabIndex = 9;
            this.calendarBodyLabel.Text = "Password:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.passwordTextBox.Visible = false;
            this.passwordTextBox.Location = new System.Drawing.Point(180, 123);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(360, 20);
            this.passwordTextBox.TabIndex = 10;
            // 
            // calendarLocationLabel
            // 
            this.calendarLocationLabel.Visible = false;
            this.calendarLocationLabel.Location = new System.Drawing.Point(16, 152);
            this.calendarLocationLabel.Name = "calendarLocationLabel";
            this.calendarLocationLabel.Size = new System.Drawing.Size(150, 20);
            this.calendarLocationLabel.TabIndex = 11;
            this.calendarLocationLabel.Text = "Server:";
            // 
            // serverTextBox2
            // 
            this.serverTextBox2.Visible = false;
            this.serverTextBox2.Location = new System.Drawing.Point(180, 149);
            this.serverTextBox2.Name = "serverTextBox2";
            this.serverTextBox2.Size = new System.Drawing.Size(360, 20);
            this.serverTextBox2.TabIndex = 12;
            // 
            // calendarNameLabel
            // 
            this.calendarNameLabel.Visible = false;
            this.calendarNameLabel.Location = new System.Drawing.Point(560, 152);
            this.calendarNameLabel.Name = "calendarNameLabel";
            this.calendarNameLabel.Size = new System.Drawing.Size(50, 20);
            this.calendarNameLabel.TabIndex = 13;
            this.calendarNameLabel.Text = "Port:";
            // 
            // portTextBox2
            // 
            this.portTextBox2.Visible = false;
            this.portTextBox2.Location = new System.Drawing.Point(616, 149);
            this.portTextBox2.Name = "portTextBox2";
            this.portTextBox2.Size = new System.Drawing.Size(80, 20);
            this.portTextBox2.TabIndex = 14;
            this.portTextBox2.Text = "993";
            // 
            // exchangeMailboxLabel
            // 
            this.exchangeMailboxLabel.Visible = false;
            this.exchangeMailboxLabel.Location = new System.Drawing.Point(16, 175);
            this.exchangeMailboxLabel.Name = "exchangeMailboxLabel";
            this.exchangeMailboxLabel.Size = new System.Drawing.Size(150, 72);
            this.exchangeMailboxLabel.TabIndex = 18;
            this.exchangeMailboxLabel.Text = "Sign-in help";
            // 
            // exchangeServerLabel
            // 
            this.exchangeServerLabel.Visible = false;
            this.exchangeServerLabel.Location = new System.Drawing.Point(560, 175);
            this.exchangeServerLabel.Name = "exchangeServerLabel";
            this.exchangeServerLabel.Size = new System.Drawing.Size(276, 72);
            this.exchangeServerLabel.TabIndex = 19;
            this.exchangeServerLabel.Text = "App access help";
            // 
            // calendarTimeZoneLabel
            // 
            this.calendarTimeZoneLabel.Visible = false;
            this.calendarTimeZoneLabel.Location = new System.Drawing.Point(16, 252);
            this.calendarTimeZoneLabel.Name = "calendarTimeZoneLabel";
            this.calendarTimeZoneLabel.Size = new System.Drawing.Size(820, 20);
            this.calendarTimeZoneLabel.TabIndex = 20;
            this.calendarTimeZoneLabel.Text = "Server help";
            // 
            // calendarHelpLinkLabel
            // 
            this.calendarHelpLinkLabel.Visible = false;
            this.calendarHelpLinkLabel.AutoSize = true;
            this.calendarHelpLinkLabel.Location = new System.Drawing.Point(16, 274);
            this.calendarHelpLinkLabel.Name = "calendarHelpLinkLabel";
            this.calendarHelpLinkLabel.TabIndex = 21;
            this.calendarHelpLinkLabel.Text = "Revoke app access";
            this.calendarHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenHelpPage);
            // 
            // calendarStartLabel
            // 
            this.calendarStartLabel.Location = new System.Drawing.Point(16, 300);
            this.calendarStartLabel.Name = "calendarStartLabel";
            this.calendarStartLabel.Size = new System.Drawing.Size(150, 20);
            this.calendarStartLabel.TabIndex = 22;
            this.calendarStartLabel.Text = "File Naming Option:";
            // 
            // calendarStatusComboBox
            // 
            this.calendarStatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calendarStatusComboBox.Items.AddRange(new object[] {
            "Subject_DD-MM-YYYY",
            "From_Subject_YYYY-MM-DD",
            "From_Subject_DD-MM-YYYY",
            "DD-MM-YYYY_From_Subject",
            "YYYY-MM-DD HH-MM-SS_From_Subject",
            "YYYY-MM-DD-HHMM",
            "From_YYYY-MM-DD-HHMM",
            "MM-DD-YYYY_Subject_From",
            "YYYY-MM-DD_From_Subject",
            "YYYYMMDD_Subject_From",
            "Auto Increment"});
            this.calendarStatusComboBox.Location = new System.Drawing.Point(180, 297);
            this.calendarStatusComboBox.Name = "calendarStatusComboBox";
            this.calendarStatusComboBox.Size = new System.Drawing.Size(300, 21);
            this.calendarStatusComboBox.TabIndex = 23;
            // 
            // calendarPrivateCheckBox
            // 
            this.calendarPrivateCheckBox.Location = new System.Drawing.Point(16, 326);
            this.calendarPrivateCheckBox.Name = "calendarPrivateCheckBox";
            this.calendarPrivateCheckBox.Size = new System.Drawing.Size(160, 24);
            this.calendarPrivateCheckBox.TabIndex = 24;
            this.calendarPrivateCheckBox.Text = "Split resultant file";
            this.calendarPrivateCheckBox.UseVisualStyleBackColor = true;
            // 
            // calendarTimeZoneComboBox
            // 
            this.calendarTimeZoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calendarTimeZoneComboBox.Items.AddRange(new object[] {
            "2 GB",
            "5 GB",
            "10 GB",
            "20 GB",
            "25 GB",
            "30 GB"});
            this.calendarTimeZoneComboBox.Enabled = false;
            this.calendarTimeZoneComboBox.Location = new System.Drawing.Point(180, 327);
            this.calendarTimeZoneComboBox.Name = "calendarTimeZoneComboBox";
            this.calendarTimeZoneComboBox.Size = new System.Drawing.Size(120, 21);
            this.calendarTimeZoneComboBox.TabIndex = 25;
            // 
            // calendarFormatLabel
            // 
            this.calendarFormatLabel.Visible = false;
            this.calendarFormatLabel.Location = new System.Drawing.Point(16, 356);
            this.calendarFormatLabel.Name = "calendarFormatLabel";
            this.calendarFormatLabel.Size = new System.Drawing.Size(150, 20);
            this.calendarFormatLabel.TabIndex = 26;
            this.calendarFormatLabel.Text = "Encoding:";
            // 
            // calendarFormatComboBox
            // 
            this.calendarFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calendarFormatComboBox.Items.AddRange(new object[] {
            "UTF-8",
            "Unicode",
            "ASCII"});
            this.calendarFormatComboBox.Visible = false;
            this.calendarFormatComboBox.Location = new System.Drawing.Point(180, 353);
            this.calendarFormatComboBox.Name = "calendarFormatComboBox";
            this.calendarFormatComboBox.Size = new System.Drawing.Size(120, 21);
            this.calendarFormatComboBox.TabIndex = 27;
            // 
            // ownFoldersCheckBox2
            // 
            this.ownFoldersCheckBox2.Visible = false;
            this.ownFoldersCheckBox2.Location = new System.Drawing.Point(16, 382);
            this.ownFoldersCheckBox2.Name = "ownFoldersCheckBox2";
            this.ownFoldersCheckBox2.Size = new System.Drawing.Size(380, 24);
            this.ownFoldersCheckBox2.TabIndex = 28;
            this.ownFoldersCheckBox2.Text = "Migrate into the mailbox's own folders";
            this.ownFoldersCheckBox2.UseVisualStyleBackColor = true;
            // 
            // calendarAllDayCheckBox
            // 
            this.calendarAllDayCheckBox.Visible = false;
            this.calendarAllDayCheckBox.Location = new System.Drawing.Point(420, 382);
            this.calendarAllDayCheckBox.Name = "calendarAllDayCheckBox";
            this.calendarAllDayCheckBox.Size = new System.Drawing.Size(400, 24);
            this.calendarAllDayCheckBox.TabIndex = 29;
            this.calendarAllDayCheckBox.Text = "Include all folders";
            this.calendarAllDayCheckBox.UseVisualStyleBackColor = true;
            // 
            // listMailboxesCheckBox
            // 
            this.listMailboxesCheckBox.Visible = false;
            this.listMailboxesCheckBox.Location = new System.Drawing.Point(16, 408);
            this.listMailboxesCheckBox.Name = "listMailboxesCheckBox";
            this.listMailboxesCheckBox.Size = new System.Drawing.Size(380, 24);
            this.listMailboxesCheckBox.TabIndex = 30;
            this.listMailboxesCheckBox.Text = "List all mailboxes (admin account)";
            this.listMailboxesCheckBox.UseVisualStyleBackColor = true;
            // 
            // calendarSyncProgressBar
            // 
            this.calendarSyncProgressBar.Visible = false;
            this.calendarSyncProgressBar.Location = new System.Drawing.Point(16, 410);
            this.calendarSyncProgressBar.Name = "calendarSyncProgressBar";
            this.calendarSyncProgressBar.Size = new System.Drawing.Size(600, 18);
            this.calendarSyncProgressBar.TabIndex = 31;
            // 
            // calendarAttendeeLabel
            // 
            this.calendarAttendeeLabel.Visible = false;
            this.calendarAttendeeLabel.Location = new System.Drawing.Point(16, 436);
            this.calendarAttendeeLabel.Name = "calendarAttendeeLabel";
            this.calendarAttendeeLabel.Size = new System.Drawing.Size(600, 18);
            this.calendarAttendeeLabel.TabIndex = 32;
            this.calendarAttendeeLabel.Text = "Progress";
            // 
            // calendarRangeLabel
            // 
            this.calendarRangeLabel.Visible = false;
            this.calendarRangeLabel.Location = new System.Drawing.Point(16, 456);
            this.calendarRangeLabel.Name = "calendarRangeLabel";
            this.calendarRangeLabel.Size = new System.Drawing.Size(600, 18);
            this.calendarRangeLabel.TabIndex = 33;
            this.calendarRangeLabel.Text = "Status";
            // 
            // busyLabel
            // 
            this.busyLabel.Visible = false;
            this.busyLabel.Location = new System.Drawing.Point(620, 446);
            this.busyLabel.Name = "busyLabel";
            this.busyLabel.Size = new System.Drawing.Size(96, 18);
            this.busyLabel.TabIndex = 34;
            this.busyLabel.Text = "Please wait...";
            // 
            // actionButton
            // 
            this.actionButton.Location = new System.Drawing.Point(720, 440);
            this.actionButton.Name = "actionButton";
            this.actionButton.Size = new System.Drawing.Size(116, 34);
            this.actionButton.TabIndex = 35;
            this.actionButton.Text = "Convert";
            this.actionButton.UseVisualStyleBackColor = true;
            this.actionButton.Click += new System.EventHandler(this.OnStartClicked);
            // 
            // calendarStatusLabel
            // 
            this.calendarStatusLabel.Location = new System.Drawing.Point(6, 16);
            this.calendarStatusLabel.Name = "calendarStatusLabel";
            this.calendarStatusLabel.Size = new System.Drawing.Size(150, 18);
            this.calendarStatusLabel.TabIndex = 0;
            this.calendarStatusLabel.Text = "";
            // 
            // stopScanButton
            // 
            this.stopScanButton.Visible = false;
            this.stopScanButton.Location = new System.Drawing.Point(160, 10);
            this.stopScanButton.Name = "stopScanButton";
            this.stopScanButton.Size = new System.Drawing.Size(74, 24);
            this.stopScanButton.TabIndex = 1;
            this.stopScanButton.Text = "Stop";
            this.stopScanButton.UseVisualStyleBackColor = true;
            this.stopScanButton.Click += new System.EventHandler(this.CancelListing);
            // 
            // jobListView
            // 
            this.jobListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.jobMailboxColumn,
            this.jobItemsColumn,
            this.jobStatusColumn});
            this.jobListView.FullRowSelect = true;
            this.jobListView.HideSelection = false;
            this.jobListView.MultiSelect = false;
            this.jobListView.UseCompatibleStateImageBehavior = false;
            this.jobListView.View = System.Windows.Forms.View.Details;
            this.jobListView.ContextMenuStrip = this.jobListMenu;
            this.jobListView.Location = new System.Drawing.Point(8, 8);
            this.jobListView.Name = "jobListView";
            this.jobListView.Size = new System.Drawing.Size(836, 410);
            this.jobListView.TabIndex = 0;
            this.jobListView.SelectedIndexChanged += new System.EventHandler(this.RefreshSelectedStatus);
            // 
            // jobButtonPanel
            // 
            this.jobButtonPanel.Controls.Add(this.exportJobListButton);
            this.jobButtonPanel.Controls.Add(this.openLogFolderButton);
            this.jobButtonPanel.Location = new System.Drawing.Point(8, 426);
            this.jobButtonPanel.Name = "jobButtonPanel";
            this.jobButtonPanel.Size = new System.Drawing.Size(836, 44);
            this.jobButtonPanel.TabIndex = 1;
            // 
            // exportJobListButton
            // 
            this.exportJobListButton.Location = new System.Drawing.Point(596, 8);
            this.exportJobListButton.Name = "exportJobListButton";
            this.exportJobListButton.Size = new System.Drawing.Size(116, 30);
            this.exportJobListButton.TabIndex = 0;
            this.exportJobListButton.Text = "Export List";
            this.exportJobListButton.UseVisualStyleBackColor = true;
            this.exportJobListButton.Click += new System.EventHandler(this.ExportListToFile);
            // 
            // openLogFolderButton
            // 
            this.openLogFolderButton.Location = new System.Drawing.Point(718, 8);
            this.openLogFolderButton.Name = "openLogFolderButton";
            this.openLogFolderButton.Size = new System.Drawing.Size(116, 30);
            this.openLogFolderButton.TabIndex = 1;
            this.openLogFolderButton.Text = "Open Log Folder";
            this.openLogFolderButton.UseVisualStyleBackColor = true;
            this.openLogFolderButton.Click += new System.EventHandler(this.OpenSourceDirectory);
            // 
            // reportGroupBox
            // 
            this.reportGroupBox.Controls.Add(this.reportGrid);
            this.reportGroupBox.Location = new System.Drawing.Point(8, 8);
            this.reportGroupBox.Name = "reportGroupBox";
            this.reportGroupBox.Size = new System.Drawing.Size(836, 492);
            this.reportGroupBox.TabIndex = 0;
            this.reportGroupBox.Text = "Report";
            // 
            // reportGrid
            // 
            this.reportGrid.AllowUserToAddRows = false;
            this.reportGrid.AllowUserToDeleteRows = false;
            this.reportGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.reportGrid.ContextMenuStrip = this.gridMenu;
            this.reportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportGrid.Location = new System.Drawing.Point(3, 16);
            this.reportGrid.Name = "reportGrid";
            this.reportGrid.Size = new System.Drawing.Size(830, 473);
            this.reportGrid.TabIndex = 0;
            this.reportGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnGridCellMouseDown);
            // 
            // Wizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 650);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Wizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CloudBkpRestore";
            this.Controls.Add(this.domainLabel2);
            this.Controls.Add(this.docsLinkLabel);
            this.Controls.Add(this.signupLinkLabel);
            this.Controls.Add(this.forgotPasswordLinkLabel);
            this.Controls.Add(this.helpLinkLabel);
            this.Controls.Add(this.accountListView);
            this.Controls.Add(this.FolderTree);
            this.Controls.Add(this.optionsLogoPictureBox);
            this.Controls.Add(this.mainTabControl);
            this.Load += new System.EventHandler(this.OnDialogLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnDialogClosed);
            this.mainTabControl.ResumeLayout(false);
            this.accountTabPage.ResumeLayout(false);
            this.accountTabPage.PerformLayout();
            this.savingTabPage.ResumeLayout(false);
            this.savingTabPage.PerformLayout();
            this.advancedTabPage.ResumeLayout(false);
            this.advancedTabPage.PerformLayout();
            this.sourceFilesTabPage.ResumeLayout(false);
            this.sourceFilesTabPage.PerformLayout();
            this.savingTabPage2.ResumeLayout(false);
            this.savingTabPage2.PerformLayout();
            this.jobsTabPage.ResumeLayout(false);
            this.jobsTabPage.PerformLayout();
            this.advancedTab.ResumeLayout(false);
            this.advancedTab.PerformLayout();
            this.logTabPage.ResumeLayout(false);
            this.logTabPage.PerformLayout();
            this.optionsTabPage.ResumeLayout(false);
            this.optionsTabPage.PerformLayout();
            this.connectionGroupBox.ResumeLayout(false);
            this.connectionGroupBox.PerformLayout();
            this.authGroupBox.ResumeLayout(false);
            this.authGroupBox.PerformLayout();
            this.gmailAccountGroupBox.ResumeLayout(false);
            this.gmailAccountGroupBox.PerformLayout();
            this.advancedPanel.ResumeLayout(false);
            this.advancedPanel.PerformLayout();
            this.advancedTemplateGroupBox.ResumeLayout(false);
            this.advancedTemplateGroupBox.PerformLayout();
            this.calendarGroupBox.ResumeLayout(false);
            this.calendarGroupBox.PerformLayout();
            this.jobButtonPanel.ResumeLayout(false);
            this.jobButtonPanel.PerformLayout();
            this.reportGroupBox.ResumeLayout(false);
            this.reportGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
