/*
 * Sets up the wizard form's starting state in its constructor. It reads an install folder from a
 * registry value, loads three image lists from files under that folder, fills the account and
 * target list views, sets link label texts, and decides which tab pages can be used. The icon set
 * and the account entries are chosen by the same branch order over isBrandedEdition and
 * selectedFilter, so the two stay in step. Order matters: the install folder must be settled
 * before any icon loads, and six tab pages are removed before the rest are enabled or disabled by
 * position. Most of the fields below start empty or at -1, and the constructor does not touch
 * them.
 */
using App.Resources;
using Aspose.Email.Mapi;
using BrightIdeasSoftware;
using Microsoft.Win32;
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Collections.Generic;

namespace QuadeRio
{
    public partial class Wizard : Form
    {
        /// <summary>
        /// Starts true; the constructor never reads or changes it.
        /// </summary>
        private bool isFirstPass = true;
        private string unzipFolder = string.Empty;
        /// <summary>
        /// Field initializers run before the constructor body, so each table-backed field already
        /// holds its StringTable value when the constructor branches on it.
        /// </summary>
        private string titleText = StringTable.Get(100378);
        /// <summary>
        /// The constructor compares this against many table entries to choose the icon set and
        /// account entries and to decide whether the account list is sorted, grouped or hidden. In
        /// the branded edition it is also the text the registry key name is built from.
        /// </summary>
        private string selectedFilter = StringTable.Get(100385);
        /// <summary>
        /// Read once by the constructor: in the branded edition, a match against table entry 32913
        /// appends a table suffix to installFolderPath.
        /// </summary>
        private string expectedHost = StringTable.Get(4484);
        private string folderPrefix = StringTable.Get(100414);
        private string errorMessage = StringTable.Get(100449);
        private string defaultPath = StringTable.Get(5986);
        /// <summary>
        /// Starts at 1; the constructor does not change it.
        /// </summary>
        private int MailProtocol = 1;
        /// <summary>
        /// Starts at 3; the constructor does not read it.
        /// </summary>
        private int pageCount = 3;
        private string fullOutputPath = string.Empty;
        private string destinationFilePath = string.Empty;
        /// <summary>
        /// These source/destination list pairs start empty, and the constructor does not fill them.
        /// </summary>
        private List<string> sourceFolderNames = new List<string>();
        private List<string> destinationFolderNames = new List<string>();
        private string ProxyHost = string.Empty;
        private string ProxyPort = string.Empty;
        private List<string> sourceAttachmentNames = new List<string>();
        private List<string> destinationAttachmentNames = new List<string>();
        private string OutputFolder = string.Empty;
        private string jobStartTime = string.Empty;
        private List<string> sourceContacts2 = new List<string>();
        private List<string> destinationContacts = new List<string>();
        private List<string> sourceTasks = new List<string>();
        private List<string> destinationTasks = new List<string>();
        private List<string> sourceNotes = new List<string>();
        private List<string> destinationNotes = new List<string>();
        private string exportLogPath = string.Empty;
        private string importLogPath = string.Empty;
        private string currentFolderFilter = "";
        private string sourceGroup = "";
        /// <summary>
        /// Starts at -1, a value no list position can take, until another member assigns it.
        /// </summary>
        private int ServerType = -1;
        /// <summary>
        /// Also starts at -1, a value no list position can take.
        /// </summary>
        private int selectedSourceIndex = -1;
        private List<string> collectedAddresses = new List<string>();
        private string searchText = string.Empty;
        private string serverAddress = string.Empty;
        private string AccountName = string.Empty;
        private string sourceHost = string.Empty;
        /// <summary>
        /// Both sourcePort and serverPort start at 993, and the constructor does not change either.
        /// </summary>
        private int sourcePort = 993;
        /// <summary>
        /// primaryHost and ewsUrl are both initialised from the same table entry, 100484.
        /// </summary>
        private string primaryHost = StringTable.Get(100484);
        private string ewsUrl = StringTable.Get(100484);
        private string loginName = string.Empty;
        private string loginPassword2 = string.Empty;
        private string UserName = string.Empty;
        private string Password = string.Empty;
        private string serverHost = string.Empty;
        private int serverPort = 993;
        private string loginUser = string.Empty;
        private string loginPassword = string.Empty;
        /// <summary>
        /// Filled from the registry value in the constructor and, in the branded edition, possibly
        /// extended by a suffix. Every icon file path starts with it, so if the registry read fails
        /// it stays empty and every icon path is built from an empty prefix.
        /// </summary>
        private string installFolderPath = string.Empty;
        private string fallbackFolderName = string.Empty;
        private string folderIconPath = string.Empty;
        private string FolderDelimiter = "";
        private string wizardTitle = StringTable.Get(100357);
        private string wizardSubtitle = string.Empty;
        private bool isSourceSelected = true;
        private string selectedFolderPath = string.Empty;
        /// <summary>
        /// This list and the other typed collections nearby start empty; the constructor adds
        /// nothing to them.
        /// </summary>
        private List<FolderInfoClass> folderInfos = new List<FolderInfoClass>();
        private List<string> folderNames = new List<string>();
        private List<TreeNode> processedNodes = new List<TreeNode>();
        private List<MapiTask> mapiTasks = new List<MapiTask>();
        private string logFilePath = string.Empty;
        /// <summary>
        /// A public, untyped ArrayList, so any object can be stored and readers must cast what they
        /// take out. The same holds for srcFoldersList.
        /// </summary>
        public System.Collections.ArrayList srcMboxFiles = new ArrayList();
        public System.Collections.ArrayList srcFoldersList = new ArrayList();
        private string sourcePstPath = string.Empty;
        private string targetPstPath = string.Empty;
        private string mboxFolderPath = string.Empty;
        private string exportRootPath = string.Empty;
        private string importRootPath = string.Empty;
        private string exportFileName = string.Empty;
        private string defaultFileName = string.Empty;
        private bool includeAttachments = true;
        private bool includeContacts = true;
        private string workingDirectory = string.Empty;
        private string backupDirectory = string.Empty;
        /// <summary>
        /// Set once in the constructor from keyPath and then used as the subkey opened under
        /// HKEY_CLASSES_ROOT.
        /// </summary>
        private string registryPath = string.Empty;
        private string messageCaption = string.Empty;
        private int progressStep = 1;
        private string sourceProfileName = string.Empty;
        private string targetProfileName = string.Empty;
        private List<string> pendingFileNames = new List<string>();
        /// <summary>
        /// Starts at -1, a value no list position can take.
        /// </summary>
        private int pendingIndex = -1;
        private List<string> attachmentNames = new List<string>();
        private List<int> itemIndexes = new List<int>();
        private List<MapiAttachment> mapiAttachments = new List<MapiAttachment>();
        private List<SourceUser> sourceUsers = new List<SourceUser>();
        /// <summary>
        /// Three slots, all null until threads are stored in them; the constructor does not fill
        /// them.
        /// </summary>
        private Thread[] workerThreads = new Thread[3];
        private List<int> taskIndexes = new List<int>();
        private List<int> jobSignals = new List<int>();
        private string archiveName = string.Empty;
        private string lastMessage = string.Empty;
        private string lastSelectedPath = string.Empty;

        /// <summary>
        /// All setup runs once, when the form is built. Every step after InitializeComponent works
        /// on designer-created controls, so that call has to stay first.
        /// </summary>
        public Wizard()
        {
            InitializeComponent();
            // One resolver instance backs all three ImageGetter delegates attached further down.
            // Its count field is set to -1 before each attachment.
            IconResolver resolver = new IconResolver();
            string keyPath = string.Empty;
            // The branded edition uses selectedFilter as the key text; every other case uses table
            // entry 32211.
            if (isBrandedEdition)
                keyPath = selectedFilter;
            else
                keyPath = StringTable.Get(32211);
            // The key text becomes UTF-8 bytes, goes through GetBytes with the argument 10, and
            // the returned bytes are read back as UTF-8 to form registryPath.
            byte[] StringBytes = Encoding.UTF8.GetBytes(keyPath);
            byte[] bytes = this.GetBytes(StringBytes, 10);
            registryPath = Encoding.UTF8.GetString(bytes);
            // Any exception from the registry is swallowed, leaving installFolderPath as it was.
            // OpenSubKey returns null when the subkey does not exist, which the null check handles
            // without an exception.
            try
            {
                var src = Registry.ClassesRoot.OpenSubKey(registryPath);
                if (src != null)
                {
                    try
                    {
                        // The value is kept only when it exists and its text is not empty;
                        // otherwise installFolderPath keeps its earlier value.
                        var rv = src.GetValue(StringTable.Get(32236));
                        if (rv != null)
                            if (rv.ToString() != string.Empty)
                                installFolderPath = rv.ToString();
                    }
                    catch { }
                }
            }
            catch { }

            // This runs after the registry read whatever its outcome, so the suffix is appended
            // even when installFolderPath is still empty.
            if (isBrandedEdition)
            {
                if (expectedHost == StringTable.Get(32913))
                    installFolderPath += StringTable.Get(33174);
            }
            // Called after installFolderPath is final and before any image list is filled.
            CreateSignInClient();
            try
            {
                // The position of each name in this list becomes its image's index in
                // sourceIconList. When a file fails to load, nothing is added for it and every
                // later image moves down one index.
                var ImageNames = new List<string>();

                // The first matching branch wins. For example, in the branded edition with
                // selectedFilter equal to entry 10508, exactly three names are queued. Outside the
                // branded edition, execution always reaches the final else and queues 98 names.
                if (isBrandedEdition && selectedFilter == StringTable.Get(10508))
                {
                    ImageNames.Add(StringTable.Get(100579));
                    ImageNames.Add(StringTable.Get(100606));
                    ImageNames.Add(StringTable.Get(100625));
                }
                else if (isBrandedEdition && (selectedFilter == StringTable.Get(10370)
                    || selectedFilter == StringTable.Get(10403)))
                {
                    ImageNames.Add(StringTable.Get(100658));
                    ImageNames.Add(StringTable.Get(100681));
                    ImageNames.Add(StringTable.Get(100710));
                }
                else if (isBrandedEdition && (selectedFilter == StringTable.Get(10471) || selectedFilter == StringTable.Get(10777)))
                {
                    ImageNames.Add(StringTable.Get(100747));
                    ImageNames.Add(StringTable.Get(100681));
                    ImageNames.Add(StringTable.Get(100710));
                }
                else if (isBrandedEdition && selectedFilter == StringTable.Get(10746))
                {
                    ImageNames.Add(StringTable.Get(100710));
                    ImageNames.Add(StringTable.Get(100710));
                }
                else
                {
                    // The same name can appear at several positions in this list, giving separate
                    // indexes that all show one picture.
                    ImageNames.Add(StringTable.Get(32096));
                    ImageNames.Add(StringTable.Get(100774));
                    ImageNames.Add(StringTable.Get(100797));
                    ImageNames.Add(StringTable.Get(100826));
                    ImageNames.Add(StringTable.Get(100845));
                    ImageNames.Add(StringTable.Get(100681));
                    ImageNames.Add(StringTable.Get(100870));
                    ImageNames.Add(StringTable.Get(100658));
                    ImageNames.Add(StringTable.Get(100893));
                    ImageNames.Add(StringTable.Get(100747));
                    ImageNames.Add(StringTable.Get(100918));
                    ImageNames.Add(StringTable.Get(100937));
                    ImageNames.Add(StringTable.Get(100958));
                    ImageNames.Add(StringTable.Get(100979));
                    ImageNames.Add(StringTable.Get(100994));
                    ImageNames.Add(StringTable.Get(101015));
                    ImageNames.Add(StringTable.Get(101038));
                    ImageNames.Add(StringTable.Get(101059));
                    ImageNames.Add(StringTable.Get(101084));
                    ImageNames.Add(StringTable.Get(101107));
                    ImageNames.Add(StringTable.Get(101128));
                    ImageNames.Add(StringTable.Get(101145));
                    ImageNames.Add(StringTable.Get(101166));
                    ImageNames.Add(StringTable.Get(101181));
                    ImageNames.Add(StringTable.Get(101200));
                    ImageNames.Add(StringTable.Get(101217));
                    ImageNames.Add(StringTable.Get(101246));
                    ImageNames.Add(StringTable.Get(101283));
                    ImageNames.Add(StringTable.Get(101298));
                    ImageNames.Add(StringTable.Get(101313));
                    ImageNames.Add(StringTable.Get(101330));
                    ImageNames.Add(StringTable.Get(101351));
                    ImageNames.Add(StringTable.Get(101368));
                    ImageNames.Add(StringTable.Get(101389));
                    ImageNames.Add(StringTable.Get(101414));
                    ImageNames.Add(StringTable.Get(101441));
                    ImageNames.Add(StringTable.Get(101468));
                    ImageNames.Add(StringTable.Get(101497));
                    ImageNames.Add(StringTable.Get(101528));
                    ImageNames.Add(StringTable.Get(101545));
                    ImageNames.Add(StringTable.Get(101562));
                    ImageNames.Add(StringTable.Get(100710));
                    ImageNames.Add(StringTable.Get(101587));
                    ImageNames.Add(StringTable.Get(101587));
                    ImageNames.Add(StringTable.Get(101610));
                    ImageNames.Add(StringTable.Get(101637));
                    ImageNames.Add(StringTable.Get(101654));
                    ImageNames.Add(StringTable.Get(101671));
                    ImageNames.Add(StringTable.Get(101690));
                    ImageNames.Add(StringTable.Get(101705));
                    ImageNames.Add(StringTable.Get(101736));
                    ImageNames.Add(StringTable.Get(101759));
                    ImageNames.Add(StringTable.Get(101780));
                    ImageNames.Add(StringTable.Get(101809));
                    ImageNames.Add(StringTable.Get(101836));
                    ImageNames.Add(StringTable.Get(101851));
                    ImageNames.Add(StringTable.Get(101874));
                    ImageNames.Add(StringTable.Get(101903));
                    ImageNames.Add(StringTable.Get(101918));
                    ImageNames.Add(StringTable.Get(100958));
                    ImageNames.Add(StringTable.Get(100958));
                    ImageNames.Add(StringTable.Get(101939));
                    ImageNames.Add(StringTable.Get(101964));
                    ImageNames.Add(StringTable.Get(101989));
                    ImageNames.Add(StringTable.Get(102012));
                    ImageNames.Add(StringTable.Get(102035));
                    ImageNames.Add(StringTable.Get(102056));
                    ImageNames.Add(StringTable.Get(102079));
                    ImageNames.Add(StringTable.Get(102108));
                    ImageNames.Add(StringTable.Get(102108));
                    ImageNames.Add(StringTable.Get(102139));
                    ImageNames.Add(StringTable.Get(102164));
                    ImageNames.Add(StringTable.Get(102199));
                    ImageNames.Add(StringTable.Get(102220));
                    ImageNames.Add(StringTable.Get(100870));
                    ImageNames.Add(StringTable.Get(100710));
                    ImageNames.Add(StringTable.Get(100579));
                    ImageNames.Add(StringTable.Get(100625));
                    ImageNames.Add(StringTable.Get(102241));
                    ImageNames.Add(StringTable.Get(100606));
                    ImageNames.Add(StringTable.Get(101038));
                    ImageNames.Add(StringTable.Get(101038));
                    ImageNames.Add(StringTable.Get(102258));
                    ImageNames.Add(StringTable.Get(102273));
                    ImageNames.Add(StringTable.Get(102294));
                    ImageNames.Add(StringTable.Get(102321));
                    ImageNames.Add(StringTable.Get(100937));
                    ImageNames.Add(StringTable.Get(100937));
                    ImageNames.Add(StringTable.Get(100937));
                    ImageNames.Add(StringTable.Get(100937));
                    ImageNames.Add(StringTable.Get(100937));
                    ImageNames.Add(StringTable.Get(100937));
                    ImageNames.Add(StringTable.Get(100681));
                    ImageNames.Add(StringTable.Get(102344));
                    ImageNames.Add(StringTable.Get(102361));
                    ImageNames.Add(StringTable.Get(102376));
                    ImageNames.Add(StringTable.Get(102391));
                    ImageNames.Add(StringTable.Get(102422));
                }

                // The transparent colour is set before any image is added to the list.
                sourceIconList.TransparentColor = System.Drawing.Color.Transparent;
                // Each name is tried on its own. A missing or unreadable file only skips that
                // image, and the outer catch covers anything else.
                for (int i = 0; i < ImageNames.Count; i++)
                {
                    try
                    {
                        // The path is installFolderPath, then the table separator 102437, then the
                        // name. Image.FromFile keeps the file open until the image is disposed, so
                        // the picture is copied into a new Bitmap and the original is disposed to
                        // release the file.
                        System.Drawing.Image img = System.Drawing.Image.FromFile(installFolderPath + StringTable.Get(102437) + ImageNames[i]);
                        sourceIconList.Images.Add(new System.Drawing.Bitmap(img));
                        img.Dispose();
                    }
                    catch { }
                }
            }
            catch { }

            try
            {
                // These 35 names fill targetIconList in order, no matter which edition or filter
                // is active; repeated names give repeated pictures at separate indexes.
                var exchangeImageNames = new List<string>();
                exchangeImageNames.Add(StringTable.Get(102458));
                exchangeImageNames.Add(StringTable.Get(102473));
                exchangeImageNames.Add(StringTable.Get(102488));
                exchangeImageNames.Add(StringTable.Get(102488));
                exchangeImageNames.Add(StringTable.Get(102503));
                exchangeImageNames.Add(StringTable.Get(102520));
                exchangeImageNames.Add(StringTable.Get(102535));
                exchangeImageNames.Add(StringTable.Get(102552));
                exchangeImageNames.Add(StringTable.Get(102567));
                exchangeImageNames.Add(StringTable.Get(102582));
                exchangeImageNames.Add(StringTable.Get(102597));
                exchangeImageNames.Add(StringTable.Get(102612));
                exchangeImageNames.Add(StringTable.Get(102655));
                exchangeImageNames.Add(StringTable.Get(102670));
                exchangeImageNames.Add(StringTable.Get(102220));
                exchangeImageNames.Add(StringTable.Get(102391));
                exchangeImageNames.Add(StringTable.Get(102701));
                exchangeImageNames.Add(StringTable.Get(102716));
                exchangeImageNames.Add(StringTable.Get(32096));
                exchangeImageNames.Add(StringTable.Get(100870));
                exchangeImageNames.Add(StringTable.Get(100826));
                exchangeImageNames.Add(StringTable.Get(100797));
                exchangeImageNames.Add(StringTable.Get(102488));
                exchangeImageNames.Add(StringTable.Get(102767));
                exchangeImageNames.Add(StringTable.Get(102767));
                exchangeImageNames.Add(StringTable.Get(100681));
                exchangeImageNames.Add(StringTable.Get(100710));
                exchangeImageNames.Add(StringTable.Get(100710));
                exchangeImageNames.Add(StringTable.Get(101038));
                exchangeImageNames.Add(StringTable.Get(100774));
                exchangeImageNames.Add(StringTable.Get(101562));
                exchangeImageNames.Add(StringTable.Get(100893));
                exchangeImageNames.Add(StringTable.Get(102164));
                exchangeImageNames.Add(StringTable.Get(102816));
                exchangeImageNames.Add(StringTable.Get(100681));

                targetIconList.TransparentColor = System.Drawing.Color.Transparent;
                for (int i = 0; i < exchangeImageNames.Count; i++)
                {
                    try
                    {
                        // Target and tree icons are loaded through table separator 102839, not the
                        // 102437 used for source icons.
                        System.Drawing.Image img = System.Drawing.Image.FromFile(installFolderPath + StringTable.Get(102839) + exchangeImageNames[i]);
                        targetIconList.Images.Add(new System.Drawing.Bitmap(img));
                        img.Dispose();
                    }
                    catch { }
                }
            }
            catch { }

            try
            {
                // These 34 names are close to the target list but not identical: two extra names
                // are inserted and the tail differs. The same file can therefore sit at different
                // indexes; for example, 102503 is fifth in targetIconList but sixth in
                // treeStateIconList.
                var treeImageNames = new List<string>();
                treeImageNames.Add(StringTable.Get(102458));
                treeImageNames.Add(StringTable.Get(102473));
                treeImageNames.Add(StringTable.Get(102488));
                treeImageNames.Add(StringTable.Get(102488));
                treeImageNames.Add(StringTable.Get(102860));
                treeImageNames.Add(StringTable.Get(102503));
                treeImageNames.Add(StringTable.Get(102520));
                treeImageNames.Add(StringTable.Get(102535));
                treeImageNames.Add(StringTable.Get(102552));
                treeImageNames.Add(StringTable.Get(102567));
                treeImageNames.Add(StringTable.Get(102582));
                treeImageNames.Add(StringTable.Get(102597));
                treeImageNames.Add(StringTable.Get(102612));
                treeImageNames.Add(StringTable.Get(102883));
                treeImageNames.Add(StringTable.Get(102655));
                treeImageNames.Add(StringTable.Get(102670));
                treeImageNames.Add(StringTable.Get(102220));
                treeImageNames.Add(StringTable.Get(102391));
                treeImageNames.Add(StringTable.Get(102701));
                treeImageNames.Add(StringTable.Get(102716));
                treeImageNames.Add(StringTable.Get(32096));
                treeImageNames.Add(StringTable.Get(100870));
                treeImageNames.Add(StringTable.Get(100826));
                treeImageNames.Add(StringTable.Get(100797));
                treeImageNames.Add(StringTable.Get(102488));
                treeImageNames.Add(StringTable.Get(102767));
                treeImageNames.Add(StringTable.Get(100681));
                treeImageNames.Add(StringTable.Get(100710));
                treeImageNames.Add(StringTable.Get(100710));
                treeImageNames.Add(StringTable.Get(101038));
                treeImageNames.Add(StringTable.Get(100774));
                treeImageNames.Add(StringTable.Get(101562));
                treeImageNames.Add(StringTable.Get(100893));
                treeImageNames.Add(StringTable.Get(102164));

                // The transparent colour is set before the loop, as with the other two image
                // lists.
                treeStateIconList.TransparentColor = System.Drawing.Color.Transparent;
                for (int i = 0; i < treeImageNames.Count; i++)
                {
                    try
                    {
                        // Each load is guarded the same way as the other two lists: a failure
                        // skips that image and shifts every later index.
                        System.Drawing.Image img = System.Drawing.Image.FromFile(installFolderPath + StringTable.Get(102839) + treeImageNames[i]);
                        treeStateIconList.Images.Add(new System.Drawing.Bitmap(img));
                        img.Dispose();
                    }
                    catch { }
                }
            }
            catch { }

            // AddRange appends the three designer columns in the order given, which sets their
            // left-to-right order in reportGrid.
            DataGridViewColumnCollection columns = reportGrid.Columns;
            DataGridViewColumn[] dgcV = new DataGridViewColumn[] { reportNameColumn, reportValueColumn, reportActionColumn };
            columns.AddRange(dgcV);

            // Remove only detaches these six pages from mainTabControl. From here on, TabPages[n]
            // counts only the pages that remain.
            mainTabControl.TabPages.Remove(advancedTab);
            mainTabControl.TabPages.Remove(logTabPage);
            mainTabControl.TabPages.Remove(optionsTabPage);
            mainTabControl.TabPages.Remove(jobsTabPage);
            mainTabControl.TabPages.Remove(sourceFilesTabPage);
            mainTabControl.TabPages.Remove(savingTabPage2);

            // The first flag that is true decides the text, checked in this order: gmailMode,
            // isDocsLink, isImporting, isCancelled, isConnected, isExporting. The isExporting case
            // and the no-flag case set the same text.
            if (gmailMode)
                domainLabel2.Text = StringTable.Get(6075);
            else if (isDocsLink)
                domainLabel2.Text = StringTable.Get(6150);
            else if (isImporting)
                domainLabel2.Text = StringTable.Get(4731);
            else if (isCancelled)
                domainLabel2.Text = StringTable.Get(6233);
            else if (isConnected)
                domainLabel2.Text = StringTable.Get(6326);
            else if (isExporting)
                domainLabel2.Text = StringTable.Get(6419);
            else
                domainLabel2.Text = StringTable.Get(6419);

            // docsLinkLabel and signupLinkLabel get identical texts for every flag. They differ
            // only when no flag is set: 7229 for this label, 34004 for signupLinkLabel.
            if (gmailMode)
                docsLinkLabel.Text = StringTable.Get(6950);
            else if (isDocsLink)
                docsLinkLabel.Text = StringTable.Get(7001);
            else if (isImporting)
                docsLinkLabel.Text = StringTable.Get(7058);
            else if (isCancelled)
                docsLinkLabel.Text = StringTable.Get(7117);
            else if (isConnected)
                docsLinkLabel.Text = StringTable.Get(7176);
            else if (isExporting)
                docsLinkLabel.Text = StringTable.Get(7229);
            else
                docsLinkLabel.Text = StringTable.Get(7229);

            // Uses the same flag order as the labels above, with its own set of table entries.
            if (gmailMode)
                forgotPasswordLinkLabel.Text = StringTable.Get(6609);
            else if (isDocsLink)
                forgotPasswordLinkLabel.Text = StringTable.Get(6652);
            else if (isImporting)
                forgotPasswordLinkLabel.Text = StringTable.Get(6701);
            else if (isCancelled)
                forgotPasswordLinkLabel.Text = StringTable.Get(6752);
            else if (isConnected)
                forgotPasswordLinkLabel.Text = StringTable.Get(6803);
            else if (isExporting)
                forgotPasswordLinkLabel.Text = StringTable.Get(6846);
            else
                forgotPasswordLinkLabel.Text = StringTable.Get(6846);

            if (gmailMode)
                signupLinkLabel.Text = StringTable.Get(6950);
            else if (isDocsLink)
                signupLinkLabel.Text = StringTable.Get(7001);
            else if (isImporting)
                signupLinkLabel.Text = StringTable.Get(7058);
            else if (isCancelled)
                signupLinkLabel.Text = StringTable.Get(7117);
            else if (isConnected)
                signupLinkLabel.Text = StringTable.Get(7176);
            else if (isExporting)
                signupLinkLabel.Text = StringTable.Get(7229);
            else
                signupLinkLabel.Text = StringTable.Get(34004);

            // Reset before the resolver is attached to accountNameColumn.
            resolver.count = -1;
            // Each entry pairs a name with a second table value. The branches below follow the
            // same order as the icon branches, so the entry count in each branded case matches its
            // icon count: three, three, three and two.
            List<NamedValue> objs = new List<NamedValue>();

            // In the branded edition with selectedFilter equal to entry 10508, only these three
            // entries are listed.
            if (isBrandedEdition && selectedFilter == StringTable.Get(10508))
            {
                objs.Add(new NamedValue(StringTable.Get(102902), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(102937), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(102964), StringTable.Get(10205)));
            }
            else if (isBrandedEdition && (selectedFilter == StringTable.Get(10370)
                || selectedFilter == StringTable.Get(10403)))
            {
                objs.Add(new NamedValue(StringTable.Get(103005), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103032), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103069), StringTable.Get(10205)));
            }
            else if (isBrandedEdition && (selectedFilter == StringTable.Get(10471) || selectedFilter == StringTable.Get(10777)))
            {
                objs.Add(new NamedValue(StringTable.Get(103116), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103147), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103188), StringTable.Get(10205)));
            }
            else if (isBrandedEdition && selectedFilter == StringTable.Get(10746))
            {
                objs.Add(new NamedValue(StringTable.Get(103239), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103270), StringTable.Get(10205)));
            }
            else
            {
                // Outside the branded edition this list holds 98 entries. The first 93 share the
                // second value 10205, and the last five use 104437.
                objs.Add(new NamedValue(StringTable.Get(50801), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103315), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(72048), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103348), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103369), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103420), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(71453), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(71438), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103441), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(71579), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103472), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103479), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(72379), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103498), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(72513), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103505), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103532), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(72729), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(72879), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(72944), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73005), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73054), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73113), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103555), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73231), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73298), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73375), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73424), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(72746), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(72761), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(72778), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(72797), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(72814), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73448), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73465), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73531), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73550), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73571), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103566), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103583), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103602), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103239), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103621), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103670), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73761), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(73820), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103723), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103742), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103763), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(74031), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103780), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(74164), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(74239), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(74326), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103805), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103822), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103847), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103868), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103885), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103908), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103925), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103946), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103979), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(75086), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(75155), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(104006), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(104033), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(104058), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(104099), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(104122), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(75603), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(104155), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(75685), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(104182), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(67808), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103270), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(102902), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(102964), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(104207), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(102937), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(104232), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(104247), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(104310), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(75884), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(75897), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(75953), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(76030), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(76087), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(76160), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(76179), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(104347), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(76270), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(103032), StringTable.Get(10205)));
                objs.Add(new NamedValue(StringTable.Get(104384), StringTable.Get(104437)));
                objs.Add(new NamedValue(StringTable.Get(104468), StringTable.Get(104437)));
                objs.Add(new NamedValue(StringTable.Get(104503), StringTable.Get(104437)));
                objs.Add(new NamedValue(StringTable.Get(104540), StringTable.Get(104437)));
                objs.Add(new NamedValue(StringTable.Get(104581), StringTable.Get(104437)));
            }

            // The delegate is attached before SetObjects fills the view.
            accountNameColumn.ImageGetter = new ImageGetterDelegate(resolver.NextImageIndex);
            // The view receives listfinal, not objs. Each entry passes through the
            // NamedValue(NamedValue) constructor on the way.
            List<NamedValue> listfinal = new List<NamedValue>();
            foreach (NamedValue obj in objs)
                listfinal.Add(new NamedValue(obj));
            accountListView.View = System.Windows.Forms.View.Details;
            accountListView.SetObjects(listfinal);

            // The list is sorted and grouped when the edition is not branded, or when
            // selectedFilter matches none of the six entries that have their own branded branch
            // above. Grouping uses column 1, in descending order. For example, a branded filter
            // equal to 10746 leaves the three-line list unsorted and ungrouped.
            if (!isBrandedEdition
                || ((selectedFilter != StringTable.Get(10471))
                && (selectedFilter != StringTable.Get(10370))
                && (selectedFilter != StringTable.Get(10403))
                && (selectedFilter != StringTable.Get(10508))
                && (selectedFilter != StringTable.Get(10746))
                && (selectedFilter != StringTable.Get(10777))))
            {
                accountListView.Sort();
                accountListView.BuildGroups(accountListView.GetColumn(1), System.Windows.Forms.SortOrder.Descending);
            }

            // This block runs only in the branded edition when selectedFilter matches none of
            // thirteen entries: the six from the check above plus seven more. Outside the branded
            // edition it never runs. A branded filter equal to 10541 is sorted and grouped above
            // but stays visible here.
            if (isBrandedEdition
                && (selectedFilter != StringTable.Get(10471))
                && (selectedFilter != StringTable.Get(10370))
                && (selectedFilter != StringTable.Get(10403))
                && (selectedFilter != StringTable.Get(10508))
                && (selectedFilter != StringTable.Get(10541))
                && (selectedFilter != StringTable.Get(10566))
                && (selectedFilter != StringTable.Get(10593))
                && (selectedFilter != StringTable.Get(10628))
                && (selectedFilter != StringTable.Get(10667))
                && (selectedFilter != StringTable.Get(10696))
                && (selectedFilter != StringTable.Get(10725))
                && (selectedFilter != StringTable.Get(10746))
                && (selectedFilter != StringTable.Get(10777)))
            {
                // The account list and the folder tree are hidden, and the options logo is shown
                // in their place.
                this.accountListView.Visible = false;
                this.FolderTree.Visible = false;
                optionsLogoPictureBox.Visible = true;
                // A row is selected from retryAttempts, and OnSelectionChanged is called directly
                // with ColumnClickEventArgs built from the same value, so the handler runs without
                // any user click.
                this.accountListView.SelectedIndex = retryAttempts;
                System.Windows.Forms.ColumnClickEventArgs Ccea = new System.Windows.Forms.ColumnClickEventArgs(retryAttempts);
                OnSelectionChanged(this.accountListView, Ccea);
            }

            // The resolver is reset again before the target list gets its delegate. objs1 holds 35
            // entries; only the one for 103532 uses 54877 as its second value, and the rest use
            // 7284.
            resolver.count = -1;
            List<NamedValue> objs1 = new List<NamedValue>();
            objs1.Add(new NamedValue(StringTable.Get(22490), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104626), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104633), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104640), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104649), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104658), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104665), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104674), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104681), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104688), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104695), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104702), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104737), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104744), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(75713), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104767), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(94152), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104790), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(50801), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(71453), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104797), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(72048), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104808), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104851), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104902), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(103420), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(103239), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(103270), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(103532), StringTable.Get(54877)));
            objs1.Add(new NamedValue(StringTable.Get(103315), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(103602), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104951), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(75647), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(104982), StringTable.Get(7284)));
            objs1.Add(new NamedValue(StringTable.Get(103032), StringTable.Get(7284)));
            // The delegate is attached before SetObjects, in the same order used for the account
            // list.
            targetNameColumn.ImageGetter = new ImageGetterDelegate(resolver.NextImageIndex);
            List<NamedValue> listfinal1 = new List<NamedValue>();
            foreach (NamedValue obj in objs1) listfinal1.Add(new NamedValue(obj));
            targetListView.View = System.Windows.Forms.View.Details;
            targetListView.SetObjects(listfinal1);
            // The count is reset once more for targetNameColumn2. Both target views are given the
            // same listfinal1 list, so they show the same NamedValue objects.
            resolver.count = -1;
            this.targetNameColumn2.ImageGetter = new ImageGetterDelegate(resolver.NextImageIndex);
            this.targetListView2.View = System.Windows.Forms.View.Details;
            this.targetListView2.SetObjects(listfinal1);
            // These layout values are set here, after InitializeComponent, so they take effect
            // over the designer's values.
            this.mainTabControl.Location = new System.Drawing.Point(0, 110);
            this.mainTabControl.Height = 535;
            this.helpLinkLabel.Location = new System.Drawing.Point(1200, 24);
            // The root node takes the machine name, with image index 0 for both its normal and
            // selected states.
            this.selectedFolderNode = new TreeNode(Environment.MachineName, 0, 0);

            // KeepTreeCheckBox holds its designer value at this point, and the indexes count only
            // the pages left after the removals. With it checked, pages 2 and 3 are disabled;
            // unchecked, pages 1 and 2.
            if (this.KeepTreeCheckBox.Checked)
            {
                this.mainTabControl.TabPages[2].Enabled = false;
                this.mainTabControl.TabPages[3].Enabled = false;
            }
            else
            {
                this.mainTabControl.TabPages[1].Enabled = false;
                this.mainTabControl.TabPages[2].Enabled = false;
            }
            // UseProxyCheckBox extends the disabled range by one page. With both boxes checked,
            // pages 2, 3 and 4 end up disabled, so at least five pages must remain. With only
            // UseProxy checked, pages 1, 2 and 3 are disabled.
            if (this.UseProxyCheckBox.Checked)
            {
                if (this.KeepTreeCheckBox.Checked)
                {
                    this.mainTabControl.TabPages[3].Enabled = false;
                    this.mainTabControl.TabPages[4].Enabled = false;
                }
                else
                {
                    this.mainTabControl.TabPages[2].Enabled = false;
                    this.mainTabControl.TabPages[3].Enabled = false;
                }
            }
        }
    }
}
