/*
 * Builds the wizard window for a mail conversion tool. Its fields are typed for PST and MBOX
 * storage, IMAP and Exchange Web Services clients, and wizard progress. The constructor lays out
 * the form, loads the help text from an embedded string resource, and opens step 1 through
 * ShowStep. ShowStep switches control visibility for steps 1 to 4 and marshals itself onto the UI
 * thread when called from another thread. LoadInstallationSettings reads per-user registry values
 * into the install path, data directory and window title fields, and may hide the Back and Next
 * buttons. XorBytes returns a byte-wise XOR of an array with one value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Net.Mail;
using System.Threading;

using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Microsoft.Win32;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Clients.Exchange;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        #region Variable Declaration
        private int LanguageIndex = 0;

        /// <summary>
        /// Set by LoadInstallationSettings from a registry value, and the directory is created if
        /// missing. When that leaves it empty, it takes strInstallationPath, which may itself still
        /// be empty.
        /// </summary>
        private string DataDirectory = string.Empty;
        private bool IsEnabled = true;

        /// <summary>
        /// Holds the last step passed to ShowStep. The value -1 means ShowStep has not run yet, and
        /// the constructor's call with step 1 ends that state.
        /// </summary>
        private int LastTabAction = -1;

        private Aspose.Email.PersonalInfo.Contact[] Contacts;

        private System.Windows.Forms.TreeNode LastSelectedNode = null;
        private System.Collections.Generic.List<System.Windows.Forms.TreeNode> TreeNodeList =
            new System.Collections.Generic.List<System.Windows.Forms.TreeNode>();

        private Aspose.Email.Clients.Imap.ImapClient ImapConnection;
        private System.Windows.Forms.TreeNode SelectedTreeNode;

        private int PstSizeLimitIndex;
        private Aspose.Email.Storage.Pst.FolderInfo CurrentFolder;
        private bool IsConverting;

        Aspose.Email.Storage.Mbox.MboxrdStorageWriter MboxWriter = null;
        private System.Collections.Generic.List<string> PendingFiles = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> ExcludedFolders = new System.Collections.Generic.List<string>();
        private bool IsPaused = false;
        private bool IsExporting = false;
        private string CurrentFolderName = string.Empty;
        private int ContactCount = 0;
        private System.Random Rng = new System.Random();
        private bool IsLoggedIn = false;
        /// <summary>
        /// Stays empty unless LoadInstallationSettings finds a non-empty install-path value in the
        /// registry key.
        /// </summary>
        public string strInstallationPath = "";
        public string strSourceDirectory;

        private string ServerName = string.Empty;
        private string ProfileName = string.Empty;
        /// <summary>
        /// Defaults to 993, the standard port for IMAP over TLS.
        /// </summary>
        private int ImapPort = 993;
        private string ExchangeUrl = string.Empty;
        private string ExchangeDomain = string.Empty;
        private string DomainName = string.Empty;
        private string MailboxAddress = string.Empty;
        private string DisplayName = string.Empty;
        private string ExportTarget = null;
        private string FolderFilter = string.Empty;
        private int ImportedCount = 0;

        private bool IsMailboxLoaded = false;
        private int PstFileNumber = 0;
        private Aspose.Email.Storage.Pst.PersonalStorage PstStorage = null;
        private string PstFilePath = string.Empty;

        public System.Collections.ArrayList srcMboxFiles = new System.Collections.ArrayList();

        private bool IsProfileFound = false;
        private string SearchText = string.Empty;
        private string ExportPrefix = string.Empty;
        private string RunSourceDirectory = string.Empty;
        private string OutputKind = string.Empty;

        private bool IsScanCancelled = false;
        private string WindowTitle = string.Empty;
        private string RegistryPath = string.Empty;
        private string LicenseText = string.Empty;

        List<FolderInfoClass> FolderInfos = new List<FolderInfoClass>();
        /// <summary>
        /// Starting step. The constructor passes it to ShowStep, so the form opens on step 1.
        /// </summary>
        private int CurrentStep = 1;

        /// <summary>
        /// Static, so one validator is shared by every MainWindow instance rather than held per
        /// window.
        /// </summary>
        private static System.Net.Security.RemoteCertificateValidationCallback CertificateValidator;

        private bool IsCancelled;
        private System.Threading.Thread WorkerThread;
        private string LastError;
        private System.Threading.Thread ConnectThread;
        private System.Windows.Forms.TreeNode rootNode;
        #endregion

        #region AutoDiscover Variable declaration
        private string SourcePath;
        private string OutputPath;
        private string UserName;
        private string Password;
        private string ServerAddress;
        private string MailboxName;
        private string ExportFileName;
        private Aspose.Email.Clients.Exchange.ExchangeMailboxInfo SourceMailbox;
        private Aspose.Email.Clients.Exchange.ExchangeMailboxInfo TargetMailbox;
        private Aspose.Email.Clients.Exchange.ExchangeFolderInfo SelectedExchangeFolder;
        private Aspose.Email.Clients.Exchange.WebService.IEWSClient ExchangeClient;
        /// <summary>
        /// Public and not initialized in its declaration, so it is null until something assigns it.
        /// </summary>
        public System.Collections.Generic.List<string> ListSelectedPath;

        /// <summary>
        /// Reset to true at the start of each LoadInstallationSettings call. Only a non-empty value
        /// under one registry name turns it false, and then Back and Next are hidden.
        /// </summary>
        private bool IsRegistryFound = true;

        System.Diagnostics.Stopwatch ElapsedTimer = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Exposes the same object as ExchangeClient, so setting either one changes what the other
        /// returns.
        /// </summary>
        public Aspose.Email.Clients.Exchange.WebService.IEWSClient Client
        {
            get { return ExchangeClient; }
            set { ExchangeClient = value; }
        }

        private int FileNameLayout;
        /// <summary>
        /// Compared in step 4 of ShowStep against three SaveOptions members to decide the action
        /// button text.
        /// </summary>
        private int selectedMode;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer Components = null;
        private System.Windows.Forms.TabControl mainTabs;
        private System.Windows.Forms.TabPage ConvertTab;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.ImageList IconList;
        private System.Windows.Forms.ImageList TreeIconList;
        private System.Windows.Forms.RichTextBox HelpText;
        private System.Windows.Forms.Button StartButton;
        private System.Windows.Forms.Panel ServerPanel;
        private System.Windows.Forms.Label ServerLabel;
        private System.Windows.Forms.Panel PstPanel;
        private System.Windows.Forms.Panel ImapPanel;
        private System.Windows.Forms.Label ImapLabel;
        private System.Windows.Forms.Panel ExchangePanel;
        private System.Windows.Forms.Label ExchangeLabel;
        private System.Windows.Forms.Panel MboxPanel;
        private System.Windows.Forms.Label MboxLabel;
        private System.Windows.Forms.Button actionButton;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Panel SourcePanel;
        private System.Windows.Forms.ToolStripMenuItem OpenMenuItem;
        private System.Windows.Forms.ToolStripSeparator MenuSeparatorOne;
        private System.Windows.Forms.ToolStripMenuItem SaveMenuItem;
        private System.Windows.Forms.ToolStripSeparator MenuSeparatorTwo;
        private System.Windows.Forms.ToolStripMenuItem DeleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RenameMenuItem;
        private System.Windows.Forms.ToolStripSeparator MenuSeparatorThree;
        private System.Windows.Forms.ToolStripMenuItem ExpandMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CollapseMenuItem;
        private System.Windows.Forms.ContextMenuStrip TreeContextMenu;
        private System.Windows.Forms.TabPage AboutTab;
        private System.Windows.Forms.Label VersionLabel;
        private System.Windows.Forms.LinkLabel WebsiteLink;
        private System.Windows.Forms.Label CopyrightLabel;
        private System.Windows.Forms.LinkLabel SupportLink;
        private System.Windows.Forms.Label DescriptionLabel;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label AuthorLabel;
        private System.Windows.Forms.Label LicenseLabel;
        private System.Windows.Forms.LinkLabel LicenseLink;
        private System.Windows.Forms.FolderBrowserDialog FolderDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog OpenDialog;
        private System.ComponentModel.BackgroundWorker ConvertWorker;
        private System.Windows.Forms.Panel SummaryPanel;
        private System.Windows.Forms.ComboBox FileNameLayoutComboBox;
        private System.Windows.Forms.Label FileNameLayoutLabel;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.TextBox UserTextBox;
        private System.Windows.Forms.Label HostLabel;
        private System.Windows.Forms.TextBox HostTextBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Label ProtocolLabel;
        private System.Windows.Forms.Label FolderLabel;
        private System.Windows.Forms.ComboBox ProtocolComboBox;
        private System.Windows.Forms.TextBox outputPathTextBox;
        private System.Windows.Forms.Label ProgressLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel ImapOptionsPanel;
        private System.Windows.Forms.Panel FolderTreePanel;
        private System.Windows.Forms.TextBox SourceFolderTextBox;
        private System.Windows.Forms.TreeView FolderTree;
        private System.Windows.Forms.Label FolderTreeLabel;
        private System.Windows.Forms.Label FilterLabel;
        private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.CheckBox SelectAllCheckBox;
        private System.Windows.Forms.Button BackButton;
        private System.Windows.Forms.Button NextButton;
        private System.Windows.Forms.Button SelectFolderButton;
        private System.ComponentModel.BackgroundWorker ExportWorker;
        private System.Windows.Forms.Button ChooseFileButton;
        private System.Windows.Forms.ImageList ButtonIcons;
        private System.Windows.Forms.OpenFileDialog ImportDialog;
        private System.Windows.Forms.Label SourceFileLabel;
        private System.Windows.Forms.GroupBox OptionsGroup;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label ItemsLabel;
        private System.Windows.Forms.ProgressBar ItemProgressBar;
        private System.Windows.Forms.CheckBox PstSizeLimitCheckBox;
        private System.Windows.Forms.CheckBox IncludeAttachments;
        private System.Windows.Forms.ComboBox PstSizeLimitComboBox;
        private System.Windows.Forms.CheckBox IncludeDeletedItems;
        private System.Windows.Forms.CheckBox SplitFilesCheckBox;
        private System.Windows.Forms.Label SplitSizeLabel;
        private System.Windows.Forms.TextBox SplitSizeTextBox;
        private System.Windows.Forms.Label FileNameLabel;
        private System.Windows.Forms.TextBox FileNameTextBox;
        private System.Windows.Forms.Label DestinationLabel;
        private System.Windows.Forms.CheckBox KeepHierarchyCheckBox;
        private System.Windows.Forms.CheckBox OverwriteCheckBox;
        private System.Windows.Forms.Label OverwriteLabel;
        private System.Windows.Forms.RadioButton SingleFileRadio;
        private System.Windows.Forms.RadioButton FolderPerItemRadio;
        private System.Windows.Forms.Label ModeLabel;
        private System.Windows.Forms.CheckBox SkipEmptyCheckBox;
        private System.Windows.Forms.ComboBox EncodingComboBox;
        private System.Windows.Forms.CheckBox ReportCheckBox;
        private System.Windows.Forms.TabPage ProgressTab;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SizeColumn;
        private System.Windows.Forms.DataGridViewButtonColumn RemoveColumn;
        private System.Windows.Forms.ContextMenuStrip FileContextMenu;
        private System.Windows.Forms.Panel FilePanel;
        private System.Windows.Forms.Panel ButtonPanel;
        private System.Windows.Forms.Button AddFileButton;
        private System.Windows.Forms.Button RemoveFileButton;
        private System.Windows.Forms.GroupBox FileListGroup;
        private System.Windows.Forms.DataGridView FileGrid;
        private System.Windows.Forms.Label FileCountLabel;
        private System.ComponentModel.BackgroundWorker ScanWorker;
        private System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.CheckBox UseSslCheckBox;
        private System.Windows.Forms.CheckBox AutoDetectCheckBox;
        private System.Windows.Forms.RadioButton PstOptionRadio;
        private System.Windows.Forms.RadioButton MboxOptionRadio;
        private System.Windows.Forms.CheckBox ForceUtf8CheckBox;
        #endregion

        #region Main Window
        public MainWindow()
        {
            // Must run first, because every later line here touches controls that
            // InitializeComponent creates.
            this.InitializeComponent();

            // HelpText.Rtf expects RTF markup. The resource string read here must be in that
            // format, or the setter throws.
            HelpText.Rtf = EmbeddedResources.StringResources.ReadString(32773);
            // Runs before the grid columns are added. Step 1 shows HelpText and hides the source,
            // tree, summary, options and cancel controls.
            ShowStep(CurrentStep);

            // The order of this array sets the column order: name, then size, then the remove
            // button column.
            this.FileGrid.Columns.AddRange(
                new System.Windows.Forms.DataGridViewColumn[] {
                        this.NameColumn,
                        this.SizeColumn,
                        this.RemoveColumn
                }
            );
        }
        #endregion

        #region Check Registry
        /// <summary>
        /// Reads install settings from a key under HKEY_CURRENT_USER. The key path is built from
        /// two resource strings, and the second one read becomes the prefix. Each of the first
        /// three value reads has its own try block, so one failure does not stop the others. A
        /// missing key, or a failure outside those blocks, is swallowed and leaves the defaults in
        /// place. Afterwards the method sets the window title from one of two resources and always
        /// returns true.
        /// </summary>
        private bool LoadInstallationSettings()
        {
            IsRegistryFound = true;

            RegistryPath = EmbeddedResources.StringResources.ReadString(5496);
            RegistryPath = EmbeddedResources.StringResources.ReadString(5561) + RegistryPath;

            try
            {
                // OpenSubKey opens the key read-only and returns null when it is absent. In that
                // case every value read below is skipped and IsRegistryFound stays true.
                RegistryKey NwRegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegistryPath);
                if (NwRegKey != null)
                {
                    try
                    {
                        object installPathValue = NwRegKey.GetValue(EmbeddedResources.StringResources.ReadString(5580));
                        if ((installPathValue != null)
                            && (installPathValue.ToString() != ""))
                        {
                            strInstallationPath = installPathValue.ToString();
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        object dataDirectoryValue = NwRegKey.GetValue(EmbeddedResources.StringResources.ReadString(5597));
                        if ((dataDirectoryValue != null)
                            && (dataDirectoryValue.ToString() != ""))
                        {
                            DataDirectory = dataDirectoryValue.ToString();
                            // Creates the directory and any missing parents. If creation fails,
                            // the catch keeps DataDirectory set to the path anyway.
                            if (!System.IO.Directory.Exists(DataDirectory))
                            {
                                System.IO.DirectoryInfo dir = System.IO.Directory.CreateDirectory(DataDirectory);
                            }
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Fallback order is the registry data directory first, then the install
                        // path. For example, with only the install-path value present, both fields
                        // end up equal to it.
                        if (DataDirectory.Length == 0)
                        {
                            DataDirectory = strInstallationPath;
                        }
                    }
                    catch
                    {
                    }

                    // Unlike the reads above, this one has no inner try. An exception here goes to
                    // the outer catch, and IsRegistryFound keeps its true value.
                    object registeredValue = NwRegKey.GetValue(EmbeddedResources.StringResources.ReadString(5612));
                    if ((registeredValue != null) &&
                        (registeredValue.ToString() != ""))
                    {
                        // Any non-empty value flips the flag. An empty string or an absent value
                        // keeps it true.
                        IsRegistryFound = false;
                    }
                }
            }
            catch (System.Exception )
            {
            }

            // Both branches load the same license text; only the title resource differs. The false
            // branch also hides Back and Next.
            if (IsRegistryFound)
            {
                LicenseText = EmbeddedResources.StringResources.ReadString(5639);
                WindowTitle = EmbeddedResources.StringResources.ReadString(5726);
            }
            else
            {
                LicenseText = EmbeddedResources.StringResources.ReadString(5639);
                WindowTitle = EmbeddedResources.StringResources.ReadString(5839);

                BackButton.Visible = false;
                NextButton.Visible = false;
            }

            // Applied even when the registry could not be read, since one of the two title
            // resources was chosen above in every case.
            this.Text = WindowTitle;
            return true;
        }
        #endregion

        #region Byte Transformation
            /// <summary>
            /// Returns a new array of the same length, with each byte XORed with iValue, and leaves
            /// the input unchanged. For example, 0x41 with iValue 0x20 gives 0x61, and applying the
            /// same value again restores 0x41. Convert.ToByte throws OverflowException when a
            /// result falls outside 0 to 255, which can happen if iValue is negative or above 255.
            /// An empty array gives an empty result, and a null array throws.
            /// </summary>
            public byte[] XorBytes(byte[] szData, int iValue)
        {
            byte[] szResult = new byte[szData.Length];

            for (int i = 0; i < szData.Length; i++)
            {
                szResult[i] = Convert.ToByte(szData[i] ^ iValue);
            }

            return szResult;
        }
        #endregion

        #region ShowStep
        /// <summary>
        /// Switches the first tab's title and the control visibility for wizard steps 1 to 4; any
        /// other value only updates LastTabAction. When InvokeRequired is true, it re-enters itself
        /// on the UI thread through Invoke, which blocks the caller until that run finishes. Any
        /// exception is swallowed, so a failing resource read or control update can leave a step
        /// partly applied.
        /// </summary>
        private void ShowStep(int step)
        {
            try
            {
                if (this.mainTabs.InvokeRequired)
                {
                    // ScreenNumberHandler wraps this same method, so the Invoke call runs the else
                    // branch on the UI thread with the same step.
                    ScreenNumberHandler cbc = new ScreenNumberHandler(ShowStep);
                    this.Invoke(cbc, new object[] { step });
                }
                else
                {
                    // Recorded before the step branches, so even an unrecognized step number is
                    // stored.
                    LastTabAction = step;

                    if (step == 1)
                    {
                        this.mainTabs.TabPages[0].Text = EmbeddedResources.StringResources.ReadString(5979);
                        // Steps 1 to 3 each take the progress tab out of the tab control, while
                        // step 4 leaves the tab collection as it is.
                        this.mainTabs.TabPages.Remove(this.ProgressTab);
                        this.HelpText.Visible = true;
                        this.BrowseButton.Visible = false;
                        this.FolderTreeLabel.Visible = false;
                        this.SourceFolderTextBox.Visible = false;
                        this.SelectFolderButton.Visible = false;
                        this.ChooseFileButton.Visible = false;
                        this.SourceFileLabel.Visible = false;
                        this.FolderTreePanel.Visible = false;
                        this.FolderTree.Visible = false;
                        this.SummaryPanel.Visible = false;
                        this.OptionsGroup.Visible = false;
                        this.cancelButton.Visible = false;
                    }
                    else if (step == 2)
                    {
                        this.mainTabs.TabPages[0].Text = EmbeddedResources.StringResources.ReadString(5994);
                        this.mainTabs.TabPages.Remove(this.ProgressTab);
                        this.BrowseButton.Visible = true;
                        this.FolderTreePanel.Visible = true;
                        this.SourceFolderTextBox.Visible = true;
                        this.SelectFolderButton.Visible = true;
                        this.ChooseFileButton.Visible = true;
                        this.SourceFileLabel.Visible = true;
                        this.FolderTreeLabel.Visible = true;
                        this.HelpText.Visible = false;
                        this.FolderTree.Visible = false;
                        this.SummaryPanel.Visible = false;
                        this.OptionsGroup.Visible = false;
                        this.cancelButton.Visible = false;

                        this.actionButton.Text = EmbeddedResources.StringResources.ReadString(6023);

                    }
                    else if (step == 3)
                    {
                        this.mainTabs.TabPages[0].Text = EmbeddedResources.StringResources.ReadString(6038);
                        this.mainTabs.TabPages.Remove(this.ProgressTab);
                        // Step 3 shows the tree alone in the folder panel. It leaves OptionsGroup
                        // and cancelButton as the previous step set them.
                        this.FolderTree.Visible = true;
                        this.BrowseButton.Visible = true;
                        this.FolderTreePanel.Visible = true;
                        this.SourceFolderTextBox.Visible = false;
                        this.SelectFolderButton.Visible = false;
                        this.ChooseFileButton.Visible = false;
                        this.SourceFileLabel.Visible = false;
                        this.HelpText.Visible = false;
                        this.FolderTreeLabel.Visible = false;
                        this.SummaryPanel.Visible = false;
                        this.actionButton.Text = EmbeddedResources.StringResources.ReadString(6023);
                    }
                    else if (step == 4)
                    {
                        // Step 4 changes only the summary panel, tree, action button, options and
                        // split controls. The browse button and folder panel keep the state step 3
                        // left them in.
                        this.mainTabs.TabPages[0].Text = EmbeddedResources.StringResources.ReadString(6067);

                        this.SummaryPanel.Visible = true;

                        this.FolderTree.Visible = false;

                        this.actionButton.Text = EmbeddedResources.StringResources.ReadString(6023);

                        // Only these three modes can get the alternate action text, and only when
                        // SkipEmptyCheckBox is checked. Otherwise the text set just above stays.
                        if (
                            selectedMode == (int)SaveOptions.ExtractAttachment
                            || selectedMode == (int)SaveOptions.ConvertEmailsToFile
                            || selectedMode == (int)SaveOptions.ExportContacts
                           )
                        {
                            if (this.SkipEmptyCheckBox.Checked)
                            {
                                this.actionButton.Text = EmbeddedResources.StringResources.ReadString(6096);
                            }
                        }

                        // The split controls are hidden after SetDefaultOptions runs, so they end
                        // hidden whatever that call sets.
                        SetDefaultOptions();

                        this.SplitFilesCheckBox.Visible = false;
                        this.SplitSizeLabel.Visible = false;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
