using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using EmbeddedResources;

namespace PSTConverterWizard
{
    #region "Primary Form Class"
    
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Builds the form's control tree; layout is suspended until every control is added, then
        /// resumed once.
        /// </summary>
        void InitializeComponent()
        {
            Components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MainWindow ) );
            this.mainTabs = new System.Windows.Forms.TabControl();
            this.ConvertTab = new System.Windows.Forms.TabPage();
            this.actionButton = new System.Windows.Forms.Button();
            this.IconList = new System.Windows.Forms.ImageList(this.Components);
            this.BrowseButton = new System.Windows.Forms.Button();
            this.FolderTreePanel = new System.Windows.Forms.Panel();
            this.SummaryPanel = new System.Windows.Forms.Panel();
            this.ForceUtf8CheckBox = new System.Windows.Forms.CheckBox();
            this.PstOptionRadio = new System.Windows.Forms.RadioButton();
            this.MboxOptionRadio = new System.Windows.Forms.RadioButton();
            this.UseSslCheckBox = new System.Windows.Forms.CheckBox();
            this.AutoDetectCheckBox = new System.Windows.Forms.CheckBox();
            this.FileCountLabel = new System.Windows.Forms.Label();
            this.ModeLabel = new System.Windows.Forms.Label();
            this.SkipEmptyCheckBox = new System.Windows.Forms.CheckBox();
            this.EncodingComboBox = new System.Windows.Forms.ComboBox();
            this.ReportCheckBox = new System.Windows.Forms.CheckBox();
            this.OverwriteCheckBox = new System.Windows.Forms.CheckBox();
            this.KeepHierarchyCheckBox = new System.Windows.Forms.CheckBox();
            this.SplitSizeTextBox = new System.Windows.Forms.TextBox();
            this.FileNameLabel = new System.Windows.Forms.Label();
            this.FileNameTextBox = new System.Windows.Forms.TextBox();
            this.DestinationLabel = new System.Windows.Forms.Label();
            this.PstSizeLimitCheckBox = new System.Windows.Forms.CheckBox();
            this.IncludeAttachments = new System.Windows.Forms.CheckBox();
            this.PstSizeLimitComboBox = new System.Windows.Forms.ComboBox();
            this.IncludeDeletedItems = new System.Windows.Forms.CheckBox();
            this.SelectAllCheckBox = new System.Windows.Forms.CheckBox();
            this.FileNameLayoutComboBox = new System.Windows.Forms.ComboBox();
            this.FileNameLayoutLabel = new System.Windows.Forms.Label();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.UserTextBox = new System.Windows.Forms.TextBox();
            this.HostLabel = new System.Windows.Forms.Label();
            this.HostTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.ProtocolLabel = new System.Windows.Forms.Label();
            this.FolderLabel = new System.Windows.Forms.Label();
            this.ProtocolComboBox = new System.Windows.Forms.ComboBox();
            this.outputPathTextBox = new System.Windows.Forms.TextBox();
            this.ProgressLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.OptionsGroup = new System.Windows.Forms.GroupBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.ItemsLabel = new System.Windows.Forms.Label();
            this.ItemProgressBar = new System.Windows.Forms.ProgressBar();
            this.SourceFileLabel = new System.Windows.Forms.Label();
            this.ChooseFileButton = new System.Windows.Forms.Button();
            this.SelectFolderButton = new System.Windows.Forms.Button();
            this.SourceFolderTextBox = new System.Windows.Forms.TextBox();
            this.FolderTreeLabel = new System.Windows.Forms.Label();
            this.SplitFilesCheckBox = new System.Windows.Forms.CheckBox();
            this.SplitSizeLabel = new System.Windows.Forms.Label();
            this.FolderTree = new System.Windows.Forms.TreeView();
            this.ButtonIcons = new System.Windows.Forms.ImageList(this.Components);
            this.SingleFileRadio = new System.Windows.Forms.RadioButton();
            this.OverwriteLabel = new System.Windows.Forms.Label();
            this.FolderPerItemRadio = new System.Windows.Forms.RadioButton();
            this.HelpText = new System.Windows.Forms.RichTextBox();
            this.StartButton = new System.Windows.Forms.Button();
            this.ServerPanel = new System.Windows.Forms.Panel();
            this.ServerLabel = new System.Windows.Forms.Label();
            this.PstPanel = new System.Windows.Forms.Panel();
            this.ImapPanel = new System.Windows.Forms.Panel();
            this.ImapLabel = new System.Windows.Forms.Label();
            this.ExchangePanel = new System.Windows.Forms.Panel();
            this.ExchangeLabel = new System.Windows.Forms.Label();
            this.MboxPanel = new System.Windows.Forms.Panel();
            this.MboxLabel = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.ImapOptionsPanel = new System.Windows.Forms.Panel();
            this.NextButton = new System.Windows.Forms.Button();
            this.BackButton = new System.Windows.Forms.Button();
            this.ProgressTab = new System.Windows.Forms.TabPage();
            this.FilePanel = new System.Windows.Forms.Panel();
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.AddFileButton = new System.Windows.Forms.Button();
            this.RemoveFileButton = new System.Windows.Forms.Button();
            this.FileListGroup = new System.Windows.Forms.GroupBox();
            this.FileGrid = new System.Windows.Forms.DataGridView();
            this.AboutTab = new System.Windows.Forms.TabPage();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.LicenseLabel = new System.Windows.Forms.Label();
            this.LicenseLink = new System.Windows.Forms.LinkLabel();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.WebsiteLink = new System.Windows.Forms.LinkLabel();
            this.CopyrightLabel = new System.Windows.Forms.Label();
            this.SupportLink = new System.Windows.Forms.LinkLabel();
            this.DescriptionLabel = new System.Windows.Forms.Label();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.AuthorLabel = new System.Windows.Forms.Label();
            this.TreeIconList = new System.Windows.Forms.ImageList(this.Components);
            this.SourcePanel = new System.Windows.Forms.Panel();
            this.DateLabel = new System.Windows.Forms.Label();
            this.FilterLabel = new System.Windows.Forms.Label();
            this.OpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            this.SaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RenameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSeparatorThree = new System.Windows.Forms.ToolStripSeparator();
            this.ExpandMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CollapseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeContextMenu = new System.Windows.Forms.ContextMenuStrip( this.Components );
            this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.OpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.ConvertWorker = new System.ComponentModel.BackgroundWorker();
            this.ExportWorker = new System.ComponentModel.BackgroundWorker();
            this.ImportDialog = new System.Windows.Forms.OpenFileDialog();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemoveColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.FileContextMenu = new System.Windows.Forms.ContextMenuStrip( this.Components );
            this.ScanWorker = new System.ComponentModel.BackgroundWorker();
            this.mainTabs.SuspendLayout();
            this.ConvertTab.SuspendLayout();
            this.FolderTreePanel.SuspendLayout();
            this.SummaryPanel.SuspendLayout();
            this.OptionsGroup.SuspendLayout();
            this.ServerPanel.SuspendLayout();
            this.ImapOptionsPanel.SuspendLayout();
            this.ProgressTab.SuspendLayout();
            this.FilePanel.SuspendLayout();
            this.ButtonPanel.SuspendLayout();
            this.FileListGroup.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize) ( this.FileGrid ) ).BeginInit();
            this.AboutTab.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize) ( this.LogoPictureBox ) ).BeginInit();
            this.SourcePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTabs
            // 
            this.mainTabs.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.mainTabs.Controls.Add( this.ConvertTab );
            this.mainTabs.Controls.Add( this.ProgressTab );
            this.mainTabs.Controls.Add( this.AboutTab );
            this.mainTabs.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.mainTabs.ImageList = this.IconList;
            this.mainTabs.ItemSize = new System.Drawing.Size( 94, 21 );
            this.mainTabs.Location = new System.Drawing.Point( 9, 122 );
            this.mainTabs.Margin = new System.Windows.Forms.Padding( 4 );
            this.mainTabs.Multiline = true;
            this.mainTabs.Name = StringResources.ReadString(7417);
            this.mainTabs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mainTabs.SelectedIndex = 0;
            this.mainTabs.ShowToolTips = true;
            this.mainTabs.Size = new System.Drawing.Size( 910, 554 );
            this.mainTabs.TabIndex = 18;
            this.mainTabs.SelectedIndexChanged += new System.EventHandler( this.OnTabIndexChanged );
            this.mainTabs.Click += new System.EventHandler( this.OnTabSelected );
            // 
            // ConvertTab
            // 
            this.ConvertTab.Controls.Add( this.actionButton );
            this.ConvertTab.Controls.Add( this.BrowseButton );
            this.ConvertTab.Controls.Add( this.FolderTreePanel );
            this.ConvertTab.Controls.Add( this.HelpText );
            this.ConvertTab.Controls.Add( this.StartButton );
            this.ConvertTab.Controls.Add( this.ServerPanel );
            this.ConvertTab.Controls.Add( this.StatusLabel );
            this.ConvertTab.Controls.Add( this.ImapOptionsPanel );
            this.ConvertTab.ImageKey = StringResources.ReadString(7430);
            this.ConvertTab.Location = new System.Drawing.Point( 4, 25 );
            this.ConvertTab.Margin = new System.Windows.Forms.Padding( 4 );
            this.ConvertTab.Name = StringResources.ReadString(7443);
            this.ConvertTab.Padding = new System.Windows.Forms.Padding( 4 );
            this.ConvertTab.Size = new System.Drawing.Size( 902, 525 );
            this.ConvertTab.TabIndex = 0;
            this.ConvertTab.Text = StringResources.ReadString(5979);
            this.ConvertTab.ToolTipText = StringResources.ReadString(7462);
            this.ConvertTab.UseVisualStyleBackColor = true;
            this.ConvertTab.Click += new System.EventHandler( this.OnConvertTabClick );
            // 
            // actionButton
            // 
            this.actionButton.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.actionButton.BackColor = System.Drawing.Color.Transparent;
            this.actionButton.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Bold );
            this.actionButton.ImageKey = StringResources.ReadString(2130);
            this.actionButton.ImageList = this.IconList;
            this.actionButton.Location = new System.Drawing.Point( 754, 464 );
            this.actionButton.Margin = new System.Windows.Forms.Padding( 4 );
            this.actionButton.Name = StringResources.ReadString(2179);
            this.actionButton.Size = new System.Drawing.Size( 131, 39 );
            this.actionButton.TabIndex = 7;
            this.actionButton.Text = StringResources.ReadString(6023);
            this.actionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.actionButton.UseVisualStyleBackColor = false;
            this.actionButton.Click += new System.EventHandler( this.HandleNextClick );
            // 
            // IconList
            // 
            this.IconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.IconList.ImageSize = new System.Drawing.Size( 16, 16 );
            this.IconList.TransparentColor = System.Drawing.Color.White;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.BrowseButton.BackColor = System.Drawing.Color.Transparent;
            this.BrowseButton.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.BrowseButton.ForeColor = System.Drawing.Color.Black;
            this.BrowseButton.ImageKey = StringResources.ReadString(2130);
            this.BrowseButton.ImageList = this.IconList;
            this.BrowseButton.Location = new System.Drawing.Point( 611, 464 );
            this.BrowseButton.Margin = new System.Windows.Forms.Padding( 4 );
            this.BrowseButton.Name = StringResources.ReadString(2139);
            this.BrowseButton.Size = new System.Drawing.Size( 131, 39 );
            this.BrowseButton.TabIndex = 23;
            this.BrowseButton.Text = StringResources.ReadString(7519);
            this.BrowseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BrowseButton.UseVisualStyleBackColor = false;
            this.BrowseButton.Click += new System.EventHandler( this.HandleCancelClick );
            // 
            // FolderTreePanel
            // 
            this.FolderTreePanel.BackColor = System.Drawing.Color.White;
            this.FolderTreePanel.Controls.Add( this.SummaryPanel );
            this.FolderTreePanel.Controls.Add( this.OptionsGroup );
            this.FolderTreePanel.Controls.Add( this.SourceFileLabel );
            this.FolderTreePanel.Controls.Add( this.ChooseFileButton );
            this.FolderTreePanel.Controls.Add( this.SelectFolderButton );
            this.FolderTreePanel.Controls.Add( this.SourceFolderTextBox );
            this.FolderTreePanel.Controls.Add( this.FolderTreeLabel );
            this.FolderTreePanel.Controls.Add( this.SplitFilesCheckBox );
            this.FolderTreePanel.Controls.Add( this.SplitSizeLabel );
            this.FolderTreePanel.Controls.Add( this.FolderTree );
            this.FolderTreePanel.Controls.Add( this.SingleFileRadio );
            this.FolderTreePanel.Controls.Add( this.OverwriteLabel );
            this.FolderTreePanel.Controls.Add( this.FolderPerItemRadio );
            this.FolderTreePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FolderTreePanel.Location = new System.Drawing.Point( 4, 4 );
            this.FolderTreePanel.Margin = new System.Windows.Forms.Padding( 4 );
            this.FolderTreePanel.Name = StringResources.ReadString(7544);
            this.FolderTreePanel.Size = new System.Drawing.Size( 894, 441 );
            this.FolderTreePanel.TabIndex = 22;
            this.FolderTreePanel.Paint += new System.Windows.Forms.PaintEventHandler( this.OnFolderTreePanelPaint );
            // 
            // SummaryPanel
            // 
            this.SummaryPanel.BackColor = System.Drawing.Color.White;
            this.SummaryPanel.Controls.Add( this.ForceUtf8CheckBox );
            this.SummaryPanel.Controls.Add( this.PstOptionRadio );
            this.SummaryPanel.Controls.Add( this.MboxOptionRadio );
            this.SummaryPanel.Controls.Add( this.UseSslCheckBox );
            this.SummaryPanel.Controls.Add( this.AutoDetectCheckBox );
            this.SummaryPanel.Controls.Add( this.FileCountLabel );
            this.SummaryPanel.Controls.Add( this.ModeLabel );
            this.SummaryPanel.Controls.Add( this.SkipEmptyCheckBox );
            this.SummaryPanel.Controls.Add( this.EncodingComboBox );
            this.SummaryPanel.Controls.Add( this.ReportCheckBox );
            this.SummaryPanel.Controls.Add( this.OverwriteCheckBox );
            this.SummaryPanel.Controls.Add( this.KeepHierarchyCheckBox );
            this.SummaryPanel.Controls.Add( this.SplitSizeTextBox );
            this.SummaryPanel.Controls.Add( this.FileNameLabel );
            this.SummaryPanel.Controls.Add( this.FileNameTextBox );
            this.SummaryPanel.Controls.Add( this.DestinationLabel );
            this.SummaryPanel.Controls.Add( this.PstSizeLimitCheckBox );
            this.SummaryPanel.Controls.Add( this.IncludeAttachments );
            this.SummaryPanel.Controls.Add( this.PstSizeLimitComboBox );
            this.SummaryPanel.Controls.Add( this.IncludeDeletedItems );
            this.SummaryPanel.Controls.Add( this.SelectAllCheckBox );
            this.SummaryPanel.Controls.Add( this.FileNameLayoutComboBox );
            this.SummaryPanel.Controls.Add( this.FileNameLayoutLabel );
            this.SummaryPanel.Controls.Add( this.PasswordLabel );
            this.SummaryPanel.Controls.Add( this.UserTextBox );
            this.SummaryPanel.Controls.Add( this.HostLabel );
            this.SummaryPanel.Controls.Add( this.HostTextBox );
            this.SummaryPanel.Controls.Add( this.browseButton );
            this.SummaryPanel.Controls.Add( this.ProtocolLabel );
            this.SummaryPanel.Controls.Add( this.FolderLabel );
            this.SummaryPanel.Controls.Add( this.ProtocolComboBox );
            this.SummaryPanel.Controls.Add( this.outputPathTextBox );
            this.SummaryPanel.Controls.Add( this.ProgressLabel );
            this.SummaryPanel.Controls.Add( this.progressBar );
            this.SummaryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SummaryPanel.Location = new System.Drawing.Point( 0, 0 );
            this.SummaryPanel.Margin = new System.Windows.Forms.Padding( 4 );
            this.SummaryPanel.Name = StringResources.ReadString(7577);
            this.SummaryPanel.Size = new System.Drawing.Size( 894, 441 );
            this.SummaryPanel.TabIndex = 91;
            // 
            // ForceUtf8CheckBox
            // 
            this.ForceUtf8CheckBox.AutoSize = true;
            this.ForceUtf8CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ForceUtf8CheckBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F );
            this.ForceUtf8CheckBox.ForeColor = System.Drawing.Color.Black;
            this.ForceUtf8CheckBox.Location = new System.Drawing.Point( 516, 254 );
            this.ForceUtf8CheckBox.Margin = new System.Windows.Forms.Padding( 3, 2, 3, 2 );
            this.ForceUtf8CheckBox.Name = StringResources.ReadString(7600);
            this.ForceUtf8CheckBox.Size = new System.Drawing.Size( 218, 24 );
            this.ForceUtf8CheckBox.TabIndex = 207;
            this.ForceUtf8CheckBox.Text = StringResources.ReadString(7639);
            this.ForceUtf8CheckBox.UseVisualStyleBackColor = true;
            this.ForceUtf8CheckBox.Visible = false;
            this.ForceUtf8CheckBox.CheckedChanged += new System.EventHandler( this.OnForceUtf8CheckedChanged );
            // 
            // PstOptionRadio
            // 
            this.PstOptionRadio.AutoSize = true;
            this.PstOptionRadio.Location = new System.Drawing.Point( 251, 288 );
            this.PstOptionRadio.Name = StringResources.ReadString(7682);
            this.PstOptionRadio.Size = new System.Drawing.Size( 215, 24 );
            this.PstOptionRadio.TabIndex = 211;
            this.PstOptionRadio.Text = StringResources.ReadString(7739);
            this.PstOptionRadio.UseVisualStyleBackColor = true;
            this.PstOptionRadio.CheckedChanged += new System.EventHandler( this.OnPstOptionCheckedChanged );
            // 
            // MboxOptionRadio
            // 
            this.MboxOptionRadio.AutoSize = true;
            this.MboxOptionRadio.Checked = true;
            this.MboxOptionRadio.Location = new System.Drawing.Point( 251, 252 );
            this.MboxOptionRadio.Name = StringResources.ReadString(7776);
            this.MboxOptionRadio.Size = new System.Drawing.Size( 207, 24 );
            this.MboxOptionRadio.TabIndex = 210;
            this.MboxOptionRadio.TabStop = true;
            this.MboxOptionRadio.Text = StringResources.ReadString(7835);
            this.MboxOptionRadio.UseVisualStyleBackColor = true;
            this.MboxOptionRadio.CheckedChanged += new System.EventHandler( this.OnMboxOptionCheckedChanged );
            // 
            // UseSslCheckBox
            // 
            this.UseSslCheckBox.AutoSize = true;
            this.UseSslCheckBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F );
            this.UseSslCheckBox.ForeColor = System.Drawing.Color.Black;
            this.UseSslCheckBox.Location = new System.Drawing.Point( 3, 83 );
            this.UseSslCheckBox.Name = StringResources.ReadString(7874);
            this.UseSslCheckBox.Size = new System.Drawing.Size( 334, 24 );
            this.UseSslCheckBox.TabIndex = 209;
            this.UseSslCheckBox.Text = StringResources.ReadString(7907);
            this.UseSslCheckBox.UseVisualStyleBackColor = true;
            this.UseSslCheckBox.Visible = false;
            this.UseSslCheckBox.CheckedChanged += new System.EventHandler( this.OnUseSslCheckedChanged );
            // 
            // AutoDetectCheckBox
            // 
            this.AutoDetectCheckBox.AutoSize = true;
            this.AutoDetectCheckBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F );
            this.AutoDetectCheckBox.ForeColor = System.Drawing.Color.Black;
            this.AutoDetectCheckBox.Location = new System.Drawing.Point( 15, 97 );
            this.AutoDetectCheckBox.Name = StringResources.ReadString(7978);
            this.AutoDetectCheckBox.Size = new System.Drawing.Size( 259, 24 );
            this.AutoDetectCheckBox.TabIndex = 208;
            this.AutoDetectCheckBox.Text = StringResources.ReadString(8011);
            this.AutoDetectCheckBox.UseVisualStyleBackColor = true;
            this.AutoDetectCheckBox.Visible = false;
            this.AutoDetectCheckBox.CheckedChanged += new System.EventHandler( this.OnAutoDetectCheckedChanged );
            // 
            // FileCountLabel
            // 
            this.FileCountLabel.AutoSize = true;
            this.FileCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileCountLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.FileCountLabel.ForeColor = System.Drawing.Color.Black;
            this.FileCountLabel.Location = new System.Drawing.Point( 44, 382 );
            this.FileCountLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.FileCountLabel.Name = StringResources.ReadString(8064);
            this.FileCountLabel.Size = new System.Drawing.Size( 423, 18 );
            this.FileCountLabel.TabIndex = 198;
            this.FileCountLabel.Text = StringResources.ReadString(8093);
            this.FileCountLabel.Visible = false;
            // 
            // ModeLabel
            // 
            this.ModeLabel.Font = new System.Drawing.Font( StringResources.ReadString(8210), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.ModeLabel.ForeColor = System.Drawing.Color.Black;
            this.ModeLabel.Location = new System.Drawing.Point( 205, 122 );
            this.ModeLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.ModeLabel.Name = StringResources.ReadString(8223);
            this.ModeLabel.Size = new System.Drawing.Size( 561, 22 );
            this.ModeLabel.TabIndex = 197;
            this.ModeLabel.Text = StringResources.ReadString(8260);
            this.ModeLabel.Visible = false;
            // 
            // SkipEmptyCheckBox
            // 
            this.SkipEmptyCheckBox.AutoSize = true;
            this.SkipEmptyCheckBox.Enabled = false;
            this.SkipEmptyCheckBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.SkipEmptyCheckBox.ForeColor = System.Drawing.Color.Blue;
            this.SkipEmptyCheckBox.Location = new System.Drawing.Point( 208, 96 );
            this.SkipEmptyCheckBox.Margin = new System.Windows.Forms.Padding( 3, 2, 3, 2 );
            this.SkipEmptyCheckBox.Name = StringResources.ReadString(8404);
            this.SkipEmptyCheckBox.Size = new System.Drawing.Size( 142, 24 );
            this.SkipEmptyCheckBox.TabIndex = 196;
            this.SkipEmptyCheckBox.Text = StringResources.ReadString(8431);
            this.SkipEmptyCheckBox.UseVisualStyleBackColor = true;
            this.SkipEmptyCheckBox.Visible = false;
            this.SkipEmptyCheckBox.CheckedChanged += new System.EventHandler( this.OnSkipEmptyCheckedChanged );
            // 
            // EncodingComboBox
            // 
            this.EncodingComboBox.DisplayMember = StringResources.ReadString(8452);
            this.EncodingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EncodingComboBox.Enabled = false;
            this.EncodingComboBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.EncodingComboBox.FormattingEnabled = true;
            this.EncodingComboBox.Items.AddRange( new object[] {
                StringResources.ReadString(8455),
                StringResources.ReadString(8470),
                StringResources.ReadString(8481),
                StringResources.ReadString(8494),
                StringResources.ReadString(8507),
                StringResources.ReadString(8522),
                StringResources.ReadString(8537),
                StringResources.ReadString(8556),
                StringResources.ReadString(8567)} );
            this.EncodingComboBox.Location = new System.Drawing.Point( 343, 89 );
            this.EncodingComboBox.Name = StringResources.ReadString(8582);
            this.EncodingComboBox.Size = new System.Drawing.Size( 215, 26 );
            this.EncodingComboBox.TabIndex = 195;
            this.EncodingComboBox.Visible = false;
            this.EncodingComboBox.SelectedIndexChanged += new System.EventHandler( this.OnFormatIndexChanged );
            // 
            // ReportCheckBox
            // 
            this.ReportCheckBox.AutoSize = true;
            this.ReportCheckBox.Checked = true;
            this.ReportCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ReportCheckBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F );
            this.ReportCheckBox.Location = new System.Drawing.Point( 8, 113 );
            this.ReportCheckBox.Name = StringResources.ReadString(8615);
            this.ReportCheckBox.Size = new System.Drawing.Size( 185, 24 );
            this.ReportCheckBox.TabIndex = 194;
            this.ReportCheckBox.Text = StringResources.ReadString(8648);
            this.ReportCheckBox.UseVisualStyleBackColor = true;
            this.ReportCheckBox.Visible = false;
            this.ReportCheckBox.CheckedChanged += new System.EventHandler( this.OnFormatCheckChanged );
            // 
            // OverwriteCheckBox
            // 
            this.OverwriteCheckBox.AutoSize = true;
            this.OverwriteCheckBox.Location = new System.Drawing.Point( 672, 12 );
            this.OverwriteCheckBox.Name = StringResources.ReadString(8679);
            this.OverwriteCheckBox.Size = new System.Drawing.Size( 192, 24 );
            this.OverwriteCheckBox.TabIndex = 187;
            this.OverwriteCheckBox.Text = StringResources.ReadString(8718);
            this.OverwriteCheckBox.UseVisualStyleBackColor = true;
            this.OverwriteCheckBox.Visible = false;
            // 
            // KeepHierarchyCheckBox
            // 
            this.KeepHierarchyCheckBox.AutoSize = true;
            this.KeepHierarchyCheckBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.KeepHierarchyCheckBox.ForeColor = System.Drawing.Color.DarkGreen;
            this.KeepHierarchyCheckBox.Location = new System.Drawing.Point( 90, 15 );
            this.KeepHierarchyCheckBox.Name = StringResources.ReadString(8751);
            this.KeepHierarchyCheckBox.Size = new System.Drawing.Size( 200, 22 );
            this.KeepHierarchyCheckBox.TabIndex = 147;
            this.KeepHierarchyCheckBox.Text = StringResources.ReadString(8796);
            this.KeepHierarchyCheckBox.UseVisualStyleBackColor = true;
            this.KeepHierarchyCheckBox.Visible = false;
            // 
            // SplitSizeTextBox
            // 
            this.SplitSizeTextBox.BackColor = System.Drawing.Color.White;
            this.SplitSizeTextBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.SplitSizeTextBox.Location = new System.Drawing.Point( 103, 45 );
            this.SplitSizeTextBox.Margin = new System.Windows.Forms.Padding( 4 );
            this.SplitSizeTextBox.Name = StringResources.ReadString(8843);
            this.SplitSizeTextBox.Size = new System.Drawing.Size( 86, 27 );
            this.SplitSizeTextBox.TabIndex = 144;
            this.SplitSizeTextBox.Text = StringResources.ReadString(8870);
            this.SplitSizeTextBox.Visible = false;
            // 
            // FileNameLabel
            // 
            this.FileNameLabel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.FileNameLabel.AutoSize = true;
            this.FileNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileNameLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 11.25F );
            this.FileNameLabel.ForeColor = System.Drawing.Color.Black;
            this.FileNameLabel.Location = new System.Drawing.Point( 99, 17 );
            this.FileNameLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.FileNameLabel.Name = StringResources.ReadString(8877);
            this.FileNameLabel.Size = new System.Drawing.Size( 152, 23 );
            this.FileNameLabel.TabIndex = 146;
            this.FileNameLabel.Text = StringResources.ReadString(8900);
            this.FileNameLabel.Visible = false;
            // 
            // FileNameTextBox
            // 
            this.FileNameTextBox.BackColor = System.Drawing.Color.White;
            this.FileNameTextBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.FileNameTextBox.Location = new System.Drawing.Point( 17, 15 );
            this.FileNameTextBox.Margin = new System.Windows.Forms.Padding( 4 );
            this.FileNameTextBox.Name = StringResources.ReadString(8929);
            this.FileNameTextBox.Size = new System.Drawing.Size( 222, 27 );
            this.FileNameTextBox.TabIndex = 143;
            this.FileNameTextBox.Visible = false;
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.BackColor = System.Drawing.Color.Transparent;
            this.DestinationLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 11.25F );
            this.DestinationLabel.ForeColor = System.Drawing.Color.Black;
            this.DestinationLabel.Location = new System.Drawing.Point( 34, 44 );
            this.DestinationLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.DestinationLabel.Name = StringResources.ReadString(8952);
            this.DestinationLabel.Size = new System.Drawing.Size( 124, 23 );
            this.DestinationLabel.TabIndex = 145;
            this.DestinationLabel.Text = StringResources.ReadString(8971);
            this.DestinationLabel.Visible = false;
            // 
            // PstSizeLimitCheckBox
            // 
            this.PstSizeLimitCheckBox.AutoSize = true;
            this.PstSizeLimitCheckBox.Location = new System.Drawing.Point( 557, 39 );
            this.PstSizeLimitCheckBox.Margin = new System.Windows.Forms.Padding( 3, 2, 3, 2 );
            this.PstSizeLimitCheckBox.Name = StringResources.ReadString(8994);
            this.PstSizeLimitCheckBox.Size = new System.Drawing.Size( 109, 24 );
            this.PstSizeLimitCheckBox.TabIndex = 127;
            this.PstSizeLimitCheckBox.Text = StringResources.ReadString(9021);
            this.PstSizeLimitCheckBox.UseVisualStyleBackColor = true;
            this.PstSizeLimitCheckBox.Visible = false;
            this.PstSizeLimitCheckBox.CheckedChanged += new System.EventHandler( this.OnLimitCheckChanged );
            // 
            // IncludeAttachments
            // 
            this.IncludeAttachments.AutoSize = true;
            this.IncludeAttachments.Enabled = false;
            this.IncludeAttachments.Location = new System.Drawing.Point( 20, 75 );
            this.IncludeAttachments.Margin = new System.Windows.Forms.Padding( 3, 2, 3, 2 );
            this.IncludeAttachments.Name = StringResources.ReadString(9040);
            this.IncludeAttachments.Size = new System.Drawing.Size( 315, 24 );
            this.IncludeAttachments.TabIndex = 126;
            this.IncludeAttachments.Text = StringResources.ReadString(9083);
            this.IncludeAttachments.UseVisualStyleBackColor = true;
            this.IncludeAttachments.Visible = false;
            // 
            // PstSizeLimitComboBox
            // 
            this.PstSizeLimitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PstSizeLimitComboBox.Enabled = false;
            this.PstSizeLimitComboBox.FormattingEnabled = true;
            this.PstSizeLimitComboBox.Items.AddRange( new object[] {
                StringResources.ReadString(9146),
                StringResources.ReadString(9155),
                StringResources.ReadString(9164)} );
            this.PstSizeLimitComboBox.Location = new System.Drawing.Point( 675, 36 );
            this.PstSizeLimitComboBox.Margin = new System.Windows.Forms.Padding( 3, 2, 3, 2 );
            this.PstSizeLimitComboBox.Name = StringResources.ReadString(9175);
            this.PstSizeLimitComboBox.Size = new System.Drawing.Size( 80, 26 );
            this.PstSizeLimitComboBox.TabIndex = 125;
            this.PstSizeLimitComboBox.Visible = false;
            this.PstSizeLimitComboBox.SelectedIndexChanged += new System.EventHandler( this.OnLimitIndexChanged );
            // 
            // IncludeDeletedItems
            // 
            this.IncludeDeletedItems.AutoSize = true;
            this.IncludeDeletedItems.Location = new System.Drawing.Point( 251, 39 );
            this.IncludeDeletedItems.Margin = new System.Windows.Forms.Padding( 3, 2, 3, 2 );
            this.IncludeDeletedItems.Name = StringResources.ReadString(9210);
            this.IncludeDeletedItems.Size = new System.Drawing.Size( 237, 24 );
            this.IncludeDeletedItems.TabIndex = 124;
            this.IncludeDeletedItems.Text = StringResources.ReadString(9233);
            this.IncludeDeletedItems.UseVisualStyleBackColor = true;
            this.IncludeDeletedItems.Visible = false;
            // 
            // SelectAllCheckBox
            // 
            this.SelectAllCheckBox.AutoSize = true;
            this.SelectAllCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SelectAllCheckBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.SelectAllCheckBox.ForeColor = System.Drawing.Color.DarkGreen;
            this.SelectAllCheckBox.Location = new System.Drawing.Point( 20, 42 );
            this.SelectAllCheckBox.Margin = new System.Windows.Forms.Padding( 3, 2, 3, 2 );
            this.SelectAllCheckBox.Name = StringResources.ReadString(9276);
            this.SelectAllCheckBox.Size = new System.Drawing.Size( 401, 22 );
            this.SelectAllCheckBox.TabIndex = 123;
            this.SelectAllCheckBox.Text = StringResources.ReadString(9313);
            this.SelectAllCheckBox.UseVisualStyleBackColor = true;
            this.SelectAllCheckBox.CheckedChanged += new System.EventHandler( this.HandleOutputOptionChanged );
            // 
            // FileNameLayoutComboBox
            // 
            this.FileNameLayoutComboBox.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.FileNameLayoutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FileNameLayoutComboBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.FileNameLayoutComboBox.FormattingEnabled = true;
            this.FileNameLayoutComboBox.Items.AddRange( new object[] {
                StringResources.ReadString(9404),
                StringResources.ReadString(9459),
                StringResources.ReadString(9528),
                StringResources.ReadString(9597),
                StringResources.ReadString(9666),
                StringResources.ReadString(9753),
                StringResources.ReadString(9798),
                StringResources.ReadString(9855),
                StringResources.ReadString(9924),
                StringResources.ReadString(9993)} );
            this.FileNameLayoutComboBox.Location = new System.Drawing.Point( 90, 44 );
            this.FileNameLayoutComboBox.Margin = new System.Windows.Forms.Padding( 4 );
            this.FileNameLayoutComboBox.Name = StringResources.ReadString(10022);
            this.FileNameLayoutComboBox.Size = new System.Drawing.Size( 587, 26 );
            this.FileNameLayoutComboBox.TabIndex = 122;
            this.FileNameLayoutComboBox.Visible = false;
            this.FileNameLayoutComboBox.SelectedIndexChanged += new System.EventHandler( this.StoreComboSelection );
            // 
            // FileNameLayoutLabel
            // 
            this.FileNameLayoutLabel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.FileNameLayoutLabel.AutoSize = true;
            this.FileNameLayoutLabel.BackColor = System.Drawing.Color.Transparent;
            this.FileNameLayoutLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.FileNameLayoutLabel.ForeColor = System.Drawing.Color.Black;
            this.FileNameLayoutLabel.Location = new System.Drawing.Point( 4, 44 );
            this.FileNameLayoutLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.FileNameLayoutLabel.Name = StringResources.ReadString(10059);
            this.FileNameLayoutLabel.Size = new System.Drawing.Size( 211, 23 );
            this.FileNameLayoutLabel.TabIndex = 121;
            this.FileNameLayoutLabel.Text = StringResources.ReadString(10090);
            this.FileNameLayoutLabel.Visible = false;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.PasswordLabel.AutoSize = true;
            this.PasswordLabel.BackColor = System.Drawing.Color.Transparent;
            this.PasswordLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.PasswordLabel.ForeColor = System.Drawing.Color.Black;
            this.PasswordLabel.Location = new System.Drawing.Point( 4, 21 );
            this.PasswordLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.PasswordLabel.Name = StringResources.ReadString(10131);
            this.PasswordLabel.Size = new System.Drawing.Size( 208, 23 );
            this.PasswordLabel.TabIndex = 120;
            this.PasswordLabel.Text = StringResources.ReadString(10170);
            this.PasswordLabel.Visible = false;
            // 
            // UserTextBox
            // 
            this.UserTextBox.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.UserTextBox.BackColor = System.Drawing.Color.White;
            this.UserTextBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.UserTextBox.Location = new System.Drawing.Point( 131, 96 );
            this.UserTextBox.Margin = new System.Windows.Forms.Padding( 4 );
            this.UserTextBox.Name = StringResources.ReadString(10209);
            this.UserTextBox.Size = new System.Drawing.Size( 10, 27 );
            this.UserTextBox.TabIndex = 117;
            this.UserTextBox.Visible = false;
            // 
            // HostLabel
            // 
            this.HostLabel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.HostLabel.AutoSize = true;
            this.HostLabel.BackColor = System.Drawing.Color.Transparent;
            this.HostLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.HostLabel.ForeColor = System.Drawing.Color.Black;
            this.HostLabel.Location = new System.Drawing.Point( 30, 21 );
            this.HostLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.HostLabel.Name = StringResources.ReadString(10252);
            this.HostLabel.Size = new System.Drawing.Size( 116, 23 );
            this.HostLabel.TabIndex = 118;
            this.HostLabel.Text = StringResources.ReadString(10287);
            this.HostLabel.Visible = false;
            // 
            // HostTextBox
            // 
            this.HostTextBox.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.HostTextBox.BackColor = System.Drawing.Color.White;
            this.HostTextBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.HostTextBox.Location = new System.Drawing.Point( 70, 15 );
            this.HostTextBox.Margin = new System.Windows.Forms.Padding( 4 );
            this.HostTextBox.Name = StringResources.ReadString(10308);
            this.HostTextBox.Size = new System.Drawing.Size( 113, 27 );
            this.HostTextBox.TabIndex = 119;
            this.HostTextBox.UseSystemPasswordChar = true;
            this.HostTextBox.Visible = false;
            // 
            // browseButton
            // 
            this.browseButton.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.browseButton.BackColor = System.Drawing.Color.Transparent;
            this.browseButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.browseButton.FlatAppearance.BorderSize = 0;
            this.browseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.browseButton.Font = new System.Drawing.Font( StringResources.ReadString(10347), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.browseButton.ForeColor = System.Drawing.Color.White;
            this.browseButton.Image = ( (System.Drawing.Image) ( resources.GetObject( StringResources.ReadString(10390) ) ) );
            this.browseButton.Location = new System.Drawing.Point( 850, 178 );
            this.browseButton.Margin = new System.Windows.Forms.Padding( 4 );
            this.browseButton.Name = StringResources.ReadString(10417);
            this.browseButton.Size = new System.Drawing.Size( 37, 36 );
            this.browseButton.TabIndex = 116;
            this.browseButton.UseVisualStyleBackColor = false;
            this.browseButton.Click += new System.EventHandler( this.ChooseOutputPath );
            // 
            // ProtocolLabel
            // 
            this.ProtocolLabel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ProtocolLabel.AutoSize = true;
            this.ProtocolLabel.BackColor = System.Drawing.Color.Transparent;
            this.ProtocolLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.ProtocolLabel.ForeColor = System.Drawing.Color.Black;
            this.ProtocolLabel.Location = new System.Drawing.Point( 48, 185 );
            this.ProtocolLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.ProtocolLabel.Name = StringResources.ReadString(10432);
            this.ProtocolLabel.Size = new System.Drawing.Size( 183, 23 );
            this.ProtocolLabel.TabIndex = 115;
            this.ProtocolLabel.Text = StringResources.ReadString(10445);
            // 
            // FolderLabel
            // 
            this.FolderLabel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.FolderLabel.AutoSize = true;
            this.FolderLabel.BackColor = System.Drawing.Color.Transparent;
            this.FolderLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.FolderLabel.ForeColor = System.Drawing.Color.Black;
            this.FolderLabel.Location = new System.Drawing.Point( 4, 11 );
            this.FolderLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.FolderLabel.Name = StringResources.ReadString(10482);
            this.FolderLabel.Size = new System.Drawing.Size( 234, 23 );
            this.FolderLabel.TabIndex = 114;
            this.FolderLabel.Text = StringResources.ReadString(10495);
            this.FolderLabel.Visible = false;
            // 
            // ProtocolComboBox
            // 
            this.ProtocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProtocolComboBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.ProtocolComboBox.FormattingEnabled = true;
            this.ProtocolComboBox.Items.AddRange( new object[] {
                StringResources.ReadString(10542),
                StringResources.ReadString(10549),
                StringResources.ReadString(10556),
                StringResources.ReadString(10563),
                StringResources.ReadString(10572),
                StringResources.ReadString(10579),
                StringResources.ReadString(10588),
                StringResources.ReadString(10597),
                StringResources.ReadString(10604),
                StringResources.ReadString(10611),
                StringResources.ReadString(10618),
                StringResources.ReadString(10625),
                StringResources.ReadString(10660),
                StringResources.ReadString(10667),
                StringResources.ReadString(10678),
                StringResources.ReadString(10701),
                StringResources.ReadString(10712),
                StringResources.ReadString(10719),
                StringResources.ReadString(10742),
                StringResources.ReadString(10755),
                StringResources.ReadString(10770),
                StringResources.ReadString(10793),
                StringResources.ReadString(10852),
                StringResources.ReadString(10883),
                StringResources.ReadString(10926),
                StringResources.ReadString(10947),
                StringResources.ReadString(10978),
                StringResources.ReadString(11023),
                StringResources.ReadString(11032),
                StringResources.ReadString(11047),
                StringResources.ReadString(11066)} );
            this.ProtocolComboBox.Location = new System.Drawing.Point( 251, 10 );
            this.ProtocolComboBox.Margin = new System.Windows.Forms.Padding( 4 );
            this.ProtocolComboBox.Name = StringResources.ReadString(11097);
            this.ProtocolComboBox.Size = new System.Drawing.Size( 414, 26 );
            this.ProtocolComboBox.TabIndex = 113;
            this.ProtocolComboBox.Visible = false;
            this.ProtocolComboBox.SelectedIndexChanged += new System.EventHandler( this.ApplyModeLayout );
            // 
            // outputPathTextBox
            // 
            this.outputPathTextBox.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.outputPathTextBox.BackColor = System.Drawing.Color.White;
            this.outputPathTextBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.outputPathTextBox.Location = new System.Drawing.Point( 251, 183 );
            this.outputPathTextBox.Margin = new System.Windows.Forms.Padding( 4 );
            this.outputPathTextBox.Name = StringResources.ReadString(11134);
            this.outputPathTextBox.ReadOnly = true;
            this.outputPathTextBox.Size = new System.Drawing.Size( 587, 27 );
            this.outputPathTextBox.TabIndex = 110;
            // 
            // ProgressLabel
            // 
            this.ProgressLabel.AutoSize = true;
            this.ProgressLabel.BackColor = System.Drawing.Color.Transparent;
            this.ProgressLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.ProgressLabel.ForeColor = System.Drawing.Color.Black;
            this.ProgressLabel.Location = new System.Drawing.Point( 44, 347 );
            this.ProgressLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.ProgressLabel.Name = StringResources.ReadString(11149);
            this.ProgressLabel.Size = new System.Drawing.Size( 262, 18 );
            this.ProgressLabel.TabIndex = 112;
            this.ProgressLabel.Text = StringResources.ReadString(11188);
            this.ProgressLabel.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.progressBar.BackColor = System.Drawing.Color.Red;
            this.progressBar.ForeColor = System.Drawing.Color.Red;
            this.progressBar.Location = new System.Drawing.Point( 45, 368 );
            this.progressBar.Margin = new System.Windows.Forms.Padding( 4 );
            this.progressBar.Name = StringResources.ReadString(11261);
            this.progressBar.Size = new System.Drawing.Size( 798, 10 );
            this.progressBar.Step = 1;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 111;
            this.progressBar.Visible = false;
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.BackColor = System.Drawing.Color.OldLace;
            this.OptionsGroup.Controls.Add( this.cancelButton );
            this.OptionsGroup.Controls.Add( this.ItemsLabel );
            this.OptionsGroup.Controls.Add( this.ItemProgressBar );
            this.OptionsGroup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.OptionsGroup.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.OptionsGroup.Location = new System.Drawing.Point( 103, 154 );
            this.OptionsGroup.Margin = new System.Windows.Forms.Padding( 4 );
            this.OptionsGroup.Name = StringResources.ReadString(11298);
            this.OptionsGroup.Padding = new System.Windows.Forms.Padding( 4 );
            this.OptionsGroup.Size = new System.Drawing.Size( 605, 139 );
            this.OptionsGroup.TabIndex = 93;
            this.OptionsGroup.TabStop = false;
            this.OptionsGroup.Text = StringResources.ReadString(11317);
            this.OptionsGroup.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb( ( (int) ( ( (byte) ( 56 ) ) ) ), ( (int) ( ( (byte) ( 79 ) ) ) ), ( (int) ( ( (byte) ( 117 ) ) ) ) );
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelButton.FlatAppearance.BorderSize = 0;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButton.Font = new System.Drawing.Font( StringResources.ReadString(10347), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.cancelButton.ForeColor = System.Drawing.Color.White;
            this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point( 240, 94 );
            this.cancelButton.Margin = new System.Windows.Forms.Padding( 5 );
            this.cancelButton.Name = StringResources.ReadString(11384);
            this.cancelButton.Size = new System.Drawing.Size( 125, 37 );
            this.cancelButton.TabIndex = 84;
            this.cancelButton.Text = StringResources.ReadString(6532);
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Visible = false;
            this.cancelButton.Click += new System.EventHandler( this.OnStopScanClick );
            // 
            // ItemsLabel
            // 
            this.ItemsLabel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ItemsLabel.AutoSize = true;
            this.ItemsLabel.Font = new System.Drawing.Font( StringResources.ReadString(11405), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.ItemsLabel.Location = new System.Drawing.Point( 44, 31 );
            this.ItemsLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.ItemsLabel.Name = StringResources.ReadString(11446);
            this.ItemsLabel.Size = new System.Drawing.Size( 73, 17 );
            this.ItemsLabel.TabIndex = 83;
            this.ItemsLabel.Text = StringResources.ReadString(11465);
            // 
            // ItemProgressBar
            // 
            this.ItemProgressBar.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ItemProgressBar.BackColor = System.Drawing.Color.Red;
            this.ItemProgressBar.ForeColor = System.Drawing.Color.Red;
            this.ItemProgressBar.Location = new System.Drawing.Point( 45, 58 );
            this.ItemProgressBar.Margin = new System.Windows.Forms.Padding( 4 );
            this.ItemProgressBar.Name = StringResources.ReadString(11484);
            this.ItemProgressBar.Size = new System.Drawing.Size( 504, 12 );
            this.ItemProgressBar.Step = 1;
            this.ItemProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.ItemProgressBar.TabIndex = 60;
            // 
            // SourceFileLabel
            // 
            this.SourceFileLabel.AutoSize = true;
            this.SourceFileLabel.Location = new System.Drawing.Point( 235, 181 );
            this.SourceFileLabel.Name = StringResources.ReadString(11509);
            this.SourceFileLabel.Size = new System.Drawing.Size( 26, 20 );
            this.SourceFileLabel.TabIndex = 90;
            this.SourceFileLabel.Text = StringResources.ReadString(11524);
            // 
            // ChooseFileButton
            // 
            this.ChooseFileButton.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.ChooseFileButton.Image = ( (System.Drawing.Image) ( resources.GetObject( StringResources.ReadString(11529) ) ) );
            this.ChooseFileButton.Location = new System.Drawing.Point( 34, 176 );
            this.ChooseFileButton.Margin = new System.Windows.Forms.Padding( 3, 2, 3, 2 );
            this.ChooseFileButton.Name = StringResources.ReadString(11564);
            this.ChooseFileButton.Size = new System.Drawing.Size( 176, 34 );
            this.ChooseFileButton.TabIndex = 28;
            this.ChooseFileButton.Text = StringResources.ReadString(11587);
            this.ChooseFileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ChooseFileButton.UseVisualStyleBackColor = true;
            this.ChooseFileButton.Click += new System.EventHandler( this.OnChooseFileClick );
            // 
            // SelectFolderButton
            // 
            this.SelectFolderButton.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.SelectFolderButton.Image = ( (System.Drawing.Image) ( resources.GetObject( StringResources.ReadString(11622) ) ) );
            this.SelectFolderButton.Location = new System.Drawing.Point( 286, 176 );
            this.SelectFolderButton.Margin = new System.Windows.Forms.Padding( 3, 2, 3, 2 );
            this.SelectFolderButton.Name = StringResources.ReadString(11671);
            this.SelectFolderButton.Size = new System.Drawing.Size( 205, 34 );
            this.SelectFolderButton.TabIndex = 27;
            this.SelectFolderButton.Text = StringResources.ReadString(11708);
            this.SelectFolderButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SelectFolderButton.UseVisualStyleBackColor = true;
            this.SelectFolderButton.Click += new System.EventHandler( this.OnSelectFolderClick );
            // 
            // SourceFolderTextBox
            // 
            this.SourceFolderTextBox.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.SourceFolderTextBox.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.SourceFolderTextBox.Location = new System.Drawing.Point( 35, 220 );
            this.SourceFolderTextBox.Margin = new System.Windows.Forms.Padding( 4 );
            this.SourceFolderTextBox.Multiline = true;
            this.SourceFolderTextBox.Name = StringResources.ReadString(11747);
            this.SourceFolderTextBox.ReadOnly = true;
            this.SourceFolderTextBox.Size = new System.Drawing.Size( 830, 32 );
            this.SourceFolderTextBox.TabIndex = 25;
            // 
            // FolderTreeLabel
            // 
            this.FolderTreeLabel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.FolderTreeLabel.AutoSize = true;
            this.FolderTreeLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.FolderTreeLabel.Location = new System.Drawing.Point( 34, 140 );
            this.FolderTreeLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.FolderTreeLabel.Name = StringResources.ReadString(11782);
            this.FolderTreeLabel.Size = new System.Drawing.Size( 444, 20 );
            this.FolderTreeLabel.TabIndex = 20;
            this.FolderTreeLabel.Text = StringResources.ReadString(11807);
            this.FolderTreeLabel.Click += new System.EventHandler( this.OnFolderTreeLabelClick );
            // 
            // SplitFilesCheckBox
            // 
            this.SplitFilesCheckBox.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.SplitFilesCheckBox.AutoSize = true;
            this.SplitFilesCheckBox.ForeColor = System.Drawing.Color.Navy;
            this.SplitFilesCheckBox.Location = new System.Drawing.Point( 440, 43 );
            this.SplitFilesCheckBox.Margin = new System.Windows.Forms.Padding( 3, 2, 3, 2 );
            this.SplitFilesCheckBox.Name = StringResources.ReadString(11910);
            this.SplitFilesCheckBox.Size = new System.Drawing.Size( 203, 24 );
            this.SplitFilesCheckBox.TabIndex = 130;
            this.SplitFilesCheckBox.Text = StringResources.ReadString(11941);
            this.SplitFilesCheckBox.UseVisualStyleBackColor = true;
            this.SplitFilesCheckBox.Visible = false;
            this.SplitFilesCheckBox.CheckedChanged += new System.EventHandler( this.OnSplitFilesCheckedChanged );
            // 
            // SplitSizeLabel
            // 
            this.SplitSizeLabel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.SplitSizeLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.SplitSizeLabel.ForeColor = System.Drawing.Color.FromArgb( ( (int) ( ( (byte) ( 64 ) ) ) ), ( (int) ( ( (byte) ( 64 ) ) ) ), ( (int) ( ( (byte) ( 64 ) ) ) ) );
            this.SplitSizeLabel.Location = new System.Drawing.Point( 16, 67 );
            this.SplitSizeLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.SplitSizeLabel.Name = StringResources.ReadString(11978);
            this.SplitSizeLabel.Size = new System.Drawing.Size( 849, 48 );
            this.SplitSizeLabel.TabIndex = 131;
            this.SplitSizeLabel.Text = StringResources.ReadString(12013);
            this.SplitSizeLabel.Visible = false;
            // 
            // FolderTree
            // 
            this.FolderTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FolderTree.CheckBoxes = true;
            this.FolderTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FolderTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.FolderTree.Font = new System.Drawing.Font( StringResources.ReadString(1804), 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.FolderTree.FullRowSelect = true;
            this.FolderTree.ImageIndex = 0;
            this.FolderTree.ImageList = this.ButtonIcons;
            this.FolderTree.ImeMode = System.Windows.Forms.ImeMode.On;
            this.FolderTree.Indent = 15;
            this.FolderTree.Location = new System.Drawing.Point( 0, 0 );
            this.FolderTree.Margin = new System.Windows.Forms.Padding( 4 );
            this.FolderTree.Name = StringResources.ReadString(12269);
            this.FolderTree.SelectedImageIndex = 0;
            this.FolderTree.Size = new System.Drawing.Size( 894, 441 );
            this.FolderTree.TabIndex = 24;
            this.FolderTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler( this.OnTreeAfterCheck );
            this.FolderTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler( this.OnTreeBeforeExpand );
            this.FolderTree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler( this.OnTreeDrawNode );
            this.FolderTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this.OnTreeAfterSelect );
            // 
            // ButtonIcons
            // 
            this.ButtonIcons.ImageStream = ( (System.Windows.Forms.ImageListStreamer) ( resources.GetObject( StringResources.ReadString(12294) ) ) );
            this.ButtonIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.ButtonIcons.Images.SetKeyName( 0, StringResources.ReadString(12339) );
            this.ButtonIcons.Images.SetKeyName( 1, StringResources.ReadString(1729) );
            this.ButtonIcons.Images.SetKeyName( 2, StringResources.ReadString(12358) );
            this.ButtonIcons.Images.SetKeyName( 3, StringResources.ReadString(12383) );
            this.ButtonIcons.Images.SetKeyName( 4, StringResources.ReadString(12406) );
            this.ButtonIcons.Images.SetKeyName( 5, StringResources.ReadString(12439) );
            this.ButtonIcons.Images.SetKeyName( 6, StringResources.ReadString(12460) );
            this.ButtonIcons.Images.SetKeyName( 7, StringResources.ReadString(12481) );
            this.ButtonIcons.Images.SetKeyName( 8, StringResources.ReadString(12502) );
            this.ButtonIcons.Images.SetKeyName( 9, StringResources.ReadString(12521) );
            this.ButtonIcons.Images.SetKeyName( 10, StringResources.ReadString(12544) );
            this.ButtonIcons.Images.SetKeyName( 11, StringResources.ReadString(12561) );
            this.ButtonIcons.Images.SetKeyName( 12, StringResources.ReadString(12578) );
            this.ButtonIcons.Images.SetKeyName( 13, StringResources.ReadString(12605) );
            this.ButtonIcons.Images.SetKeyName( 14, StringResources.ReadString(12624) );
            this.ButtonIcons.Images.SetKeyName( 15, StringResources.ReadString(12645) );
            this.ButtonIcons.Images.SetKeyName( 16, StringResources.ReadString(12668) );
            this.ButtonIcons.Images.SetKeyName( 17, StringResources.ReadString(12689) );
            this.ButtonIcons.Images.SetKeyName( 18, StringResources.ReadString(12718) );
            this.ButtonIcons.Images.SetKeyName( 19, StringResources.ReadString(12737) );
            this.ButtonIcons.Images.SetKeyName( 20, StringResources.ReadString(12758) );
            this.ButtonIcons.Images.SetKeyName( 21, StringResources.ReadString(12779) );
            this.ButtonIcons.Images.SetKeyName( 22, StringResources.ReadString(12804) );
            this.ButtonIcons.Images.SetKeyName( 23, StringResources.ReadString(12829) );
            this.ButtonIcons.Images.SetKeyName( 24, StringResources.ReadString(12862) );
            // 
            // SingleFileRadio
            // 
            this.SingleFileRadio.AutoSize = true;
            this.SingleFileRadio.Font = new System.Drawing.Font( StringResources.ReadString(1804), 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.SingleFileRadio.Location = new System.Drawing.Point( 8, 11 );
            this.SingleFileRadio.Name = StringResources.ReadString(12881);
            this.SingleFileRadio.Size = new System.Drawing.Size( 423, 24 );
            this.SingleFileRadio.TabIndex = 132;
            this.SingleFileRadio.Text = StringResources.ReadString(12924);
            this.SingleFileRadio.UseVisualStyleBackColor = true;
            this.SingleFileRadio.Visible = false;
            // 
            // OverwriteLabel
            // 
            this.OverwriteLabel.AutoSize = true;
            this.OverwriteLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.OverwriteLabel.ForeColor = System.Drawing.Color.Green;
            this.OverwriteLabel.Location = new System.Drawing.Point( 453, 16 );
            this.OverwriteLabel.Name = StringResources.ReadString(13003);
            this.OverwriteLabel.Size = new System.Drawing.Size( 161, 20 );
            this.OverwriteLabel.TabIndex = 134;
            this.OverwriteLabel.Text = StringResources.ReadString(13020);
            this.OverwriteLabel.Visible = false;
            // 
            // FolderPerItemRadio
            // 
            this.FolderPerItemRadio.AutoSize = true;
            this.FolderPerItemRadio.Font = new System.Drawing.Font( StringResources.ReadString(1804), 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.FolderPerItemRadio.Location = new System.Drawing.Point( 8, 41 );
            this.FolderPerItemRadio.Name = StringResources.ReadString(13055);
            this.FolderPerItemRadio.Size = new System.Drawing.Size( 403, 24 );
            this.FolderPerItemRadio.TabIndex = 133;
            this.FolderPerItemRadio.Text = StringResources.ReadString(13098);
            this.FolderPerItemRadio.UseVisualStyleBackColor = true;
            this.FolderPerItemRadio.Visible = false;
            // 
            // HelpText
            // 
            this.HelpText.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.HelpText.BackColor = System.Drawing.SystemColors.Info;
            this.HelpText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HelpText.Font = new System.Drawing.Font( StringResources.ReadString(1804), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.HelpText.Location = new System.Drawing.Point( 21, 16 );
            this.HelpText.Margin = new System.Windows.Forms.Padding( 4 );
            this.HelpText.Name = StringResources.ReadString(13173);
            this.HelpText.ReadOnly = true;
            this.HelpText.Size = new System.Drawing.Size( 862, 319 );
            this.HelpText.TabIndex = 21;
            this.HelpText.Text = "";
            this.HelpText.TextChanged += new System.EventHandler( this.OnHelpTextChanged );
            // 
            // StartButton
            // 
            this.StartButton.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.StartButton.BackColor = System.Drawing.Color.Transparent;
            this.StartButton.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.StartButton.ImageKey = StringResources.ReadString(7430);
            this.StartButton.ImageList = this.IconList;
            this.StartButton.Location = new System.Drawing.Point( 19, 464 );
            this.StartButton.Margin = new System.Windows.Forms.Padding( 4 );
            this.StartButton.Name = StringResources.ReadString(13198);
            this.StartButton.Size = new System.Drawing.Size( 56, 39 );
            this.StartButton.TabIndex = 4;
            this.StartButton.Text = StringResources.ReadString(13219);
            this.StartButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.StartButton.UseVisualStyleBackColor = false;
            this.StartButton.Click += new System.EventHandler( this.HandleHelpLinkClick );
            // 
            // ServerPanel
            // 
            this.ServerPanel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ServerPanel.BackColor = System.Drawing.SystemColors.Info;
            this.ServerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ServerPanel.Controls.Add( this.ServerLabel );
            this.ServerPanel.Controls.Add( this.PstPanel );
            this.ServerPanel.Controls.Add( this.ImapPanel );
            this.ServerPanel.Controls.Add( this.ImapLabel );
            this.ServerPanel.Controls.Add( this.ExchangePanel );
            this.ServerPanel.Controls.Add( this.ExchangeLabel );
            this.ServerPanel.Controls.Add( this.MboxPanel );
            this.ServerPanel.Controls.Add( this.MboxLabel );
            this.ServerPanel.Location = new System.Drawing.Point( 875, 71 );
            this.ServerPanel.Margin = new System.Windows.Forms.Padding( 4 );
            this.ServerPanel.Name = StringResources.ReadString(13224);
            this.ServerPanel.Size = new System.Drawing.Size( 13, 353 );
            this.ServerPanel.TabIndex = 16;
            this.ServerPanel.Visible = false;
            this.ServerPanel.Paint += new System.Windows.Forms.PaintEventHandler( this.OnServerPanelPaint );
            // 
            // ServerLabel
            // 
            this.ServerLabel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ServerLabel.AutoSize = true;
            this.ServerLabel.Location = new System.Drawing.Point( 33, 324 );
            this.ServerLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.ServerLabel.Name = StringResources.ReadString(13241);
            this.ServerLabel.Size = new System.Drawing.Size( 90, 20 );
            this.ServerLabel.TabIndex = 22;
            this.ServerLabel.Text = StringResources.ReadString(13254);
            this.ServerLabel.Click += new System.EventHandler( this.OnServerLabelClick );
            // 
            // PstPanel
            // 
            this.PstPanel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.PstPanel.BackColor = System.Drawing.Color.Blue;
            this.PstPanel.Location = new System.Drawing.Point( 11, 323 );
            this.PstPanel.Margin = new System.Windows.Forms.Padding( 4 );
            this.PstPanel.Name = StringResources.ReadString(13273);
            this.PstPanel.Size = new System.Drawing.Size( 20, 18 );
            this.PstPanel.TabIndex = 21;
            this.PstPanel.Paint += new System.Windows.Forms.PaintEventHandler( this.OnPstPanelPaint );
            // 
            // ImapPanel
            // 
            this.ImapPanel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ImapPanel.BackColor = System.Drawing.SystemColors.Control;
            this.ImapPanel.Location = new System.Drawing.Point( 11, 254 );
            this.ImapPanel.Margin = new System.Windows.Forms.Padding( 4 );
            this.ImapPanel.Name = StringResources.ReadString(13286);
            this.ImapPanel.Size = new System.Drawing.Size( 5, 2 );
            this.ImapPanel.TabIndex = 18;
            this.ImapPanel.Paint += new System.Windows.Forms.PaintEventHandler( this.OnImapPanelPaint );
            // 
            // ImapLabel
            // 
            this.ImapLabel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ImapLabel.AutoSize = true;
            this.ImapLabel.Location = new System.Drawing.Point( 33, 296 );
            this.ImapLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.ImapLabel.Name = StringResources.ReadString(13299);
            this.ImapLabel.Size = new System.Drawing.Size( 138, 20 );
            this.ImapLabel.TabIndex = 20;
            this.ImapLabel.Text = StringResources.ReadString(13314);
            this.ImapLabel.Click += new System.EventHandler( this.OnImapLabelClick );
            // 
            // ExchangePanel
            // 
            this.ExchangePanel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.ExchangePanel.BackColor = System.Drawing.Color.Red;
            this.ExchangePanel.Location = new System.Drawing.Point( 11, 295 );
            this.ExchangePanel.Margin = new System.Windows.Forms.Padding( 4 );
            this.ExchangePanel.Name = StringResources.ReadString(13345);
            this.ExchangePanel.Size = new System.Drawing.Size( 20, 18 );
            this.ExchangePanel.TabIndex = 19;
            this.ExchangePanel.Paint += new System.Windows.Forms.PaintEventHandler( this.OnExchangePanelPaint );
            // 
            // ExchangeLabel
            // 
            this.ExchangeLabel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ExchangeLabel.AutoSize = true;
            this.ExchangeLabel.Location = new System.Drawing.Point( 32, 266 );
            this.ExchangeLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.ExchangeLabel.Name = StringResources.ReadString(13358);
            this.ExchangeLabel.Size = new System.Drawing.Size( 177, 20 );
            this.ExchangeLabel.TabIndex = 18;
            this.ExchangeLabel.Text = StringResources.ReadString(13373);
            this.ExchangeLabel.Click += new System.EventHandler( this.OnExchangeLabelClick );
            // 
            // MboxPanel
            // 
            this.MboxPanel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.MboxPanel.BackColor = System.Drawing.Color.Gray;
            this.MboxPanel.Location = new System.Drawing.Point( 11, 266 );
            this.MboxPanel.Margin = new System.Windows.Forms.Padding( 4 );
            this.MboxPanel.Name = StringResources.ReadString(13412);
            this.MboxPanel.Size = new System.Drawing.Size( 20, 18 );
            this.MboxPanel.TabIndex = 17;
            this.MboxPanel.Paint += new System.Windows.Forms.PaintEventHandler( this.OnMboxPanelPaint );
            // 
            // MboxLabel
            // 
            this.MboxLabel.AutoSize = true;
            this.MboxLabel.Font = new System.Drawing.Font( StringResources.ReadString(11405), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.MboxLabel.Location = new System.Drawing.Point( 5, 7 );
            this.MboxLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.MboxLabel.Name = StringResources.ReadString(13425);
            this.MboxLabel.Size = new System.Drawing.Size( 123, 17 );
            this.MboxLabel.TabIndex = 0;
            this.MboxLabel.Text = StringResources.ReadString(13440);
            this.MboxLabel.Click += new System.EventHandler( this.OnMboxLabelClick );
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Location = new System.Drawing.Point( 13, 16 );
            this.StatusLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.StatusLabel.Name = StringResources.ReadString(13473);
            this.StatusLabel.Size = new System.Drawing.Size( 0, 20 );
            this.StatusLabel.TabIndex = 3;
            this.StatusLabel.Click += new System.EventHandler( this.OnStatusLabelClick );
            // 
            // ImapOptionsPanel
            // 
            this.ImapOptionsPanel.BackColor = System.Drawing.Color.OldLace;
            this.ImapOptionsPanel.Controls.Add( this.NextButton );
            this.ImapOptionsPanel.Controls.Add( this.BackButton );
            this.ImapOptionsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ImapOptionsPanel.Location = new System.Drawing.Point( 4, 445 );
            this.ImapOptionsPanel.Margin = new System.Windows.Forms.Padding( 4 );
            this.ImapOptionsPanel.Name = StringResources.ReadString(13502);
            this.ImapOptionsPanel.Size = new System.Drawing.Size( 894, 76 );
            this.ImapOptionsPanel.TabIndex = 27;
            // 
            // NextButton
            // 
            this.NextButton.Image = ( (System.Drawing.Image) ( resources.GetObject( StringResources.ReadString(13515) ) ) );
            this.NextButton.Location = new System.Drawing.Point( 195, 20 );
            this.NextButton.Margin = new System.Windows.Forms.Padding( 3, 2, 3, 2 );
            this.NextButton.Name = StringResources.ReadString(13542);
            this.NextButton.Size = new System.Drawing.Size( 196, 38 );
            this.NextButton.TabIndex = 29;
            this.NextButton.Text = StringResources.ReadString(13557);
            this.NextButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler( this.RunExternalTool );
            // 
            // BackButton
            // 
            this.BackButton.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.BackButton.BackColor = System.Drawing.Color.Transparent;
            this.BackButton.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.BackButton.ImageKey = StringResources.ReadString(7430);
            this.BackButton.Location = new System.Drawing.Point( 79, 20 );
            this.BackButton.Margin = new System.Windows.Forms.Padding( 4 );
            this.BackButton.Name = StringResources.ReadString(13592);
            this.BackButton.Size = new System.Drawing.Size( 104, 39 );
            this.BackButton.TabIndex = 28;
            this.BackButton.Text = StringResources.ReadString(13607);
            this.BackButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BackButton.UseVisualStyleBackColor = false;
            this.BackButton.Click += new System.EventHandler( this.OpenPurchaseLink );
            // 
            // ProgressTab
            // 
            this.ProgressTab.Controls.Add( this.FilePanel );
            this.ProgressTab.Location = new System.Drawing.Point( 4, 25 );
            this.ProgressTab.Name = StringResources.ReadString(13624);
            this.ProgressTab.Padding = new System.Windows.Forms.Padding( 3 );
            this.ProgressTab.Size = new System.Drawing.Size( 902, 525 );
            this.ProgressTab.TabIndex = 3;
            this.ProgressTab.Text = StringResources.ReadString(13657);
            this.ProgressTab.UseVisualStyleBackColor = true;
            // 
            // FilePanel
            // 
            this.FilePanel.Controls.Add( this.ButtonPanel );
            this.FilePanel.Controls.Add( this.FileListGroup );
            this.FilePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilePanel.Location = new System.Drawing.Point( 3, 3 );
            this.FilePanel.Margin = new System.Windows.Forms.Padding( 4 );
            this.FilePanel.Name = StringResources.ReadString(13698);
            this.FilePanel.Size = new System.Drawing.Size( 896, 519 );
            this.FilePanel.TabIndex = 30;
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.BackColor = System.Drawing.Color.OldLace;
            this.ButtonPanel.Controls.Add( this.AddFileButton );
            this.ButtonPanel.Controls.Add( this.RemoveFileButton );
            this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonPanel.Location = new System.Drawing.Point( 0, 443 );
            this.ButtonPanel.Margin = new System.Windows.Forms.Padding( 4 );
            this.ButtonPanel.Name = StringResources.ReadString(13735);
            this.ButtonPanel.Size = new System.Drawing.Size( 896, 76 );
            this.ButtonPanel.TabIndex = 31;
            // 
            // AddFileButton
            // 
            this.AddFileButton.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.AddFileButton.BackColor = System.Drawing.Color.Transparent;
            this.AddFileButton.Enabled = false;
            this.AddFileButton.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Bold );
            this.AddFileButton.ImageKey = StringResources.ReadString(2130);
            this.AddFileButton.ImageList = this.IconList;
            this.AddFileButton.Location = new System.Drawing.Point( 750, 17 );
            this.AddFileButton.Margin = new System.Windows.Forms.Padding( 4 );
            this.AddFileButton.Name = StringResources.ReadString(13748);
            this.AddFileButton.Size = new System.Drawing.Size( 131, 39 );
            this.AddFileButton.TabIndex = 31;
            this.AddFileButton.Text = StringResources.ReadString(13775);
            this.AddFileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AddFileButton.UseVisualStyleBackColor = false;
            this.AddFileButton.Click += new System.EventHandler( this.OnNextClick );
            // 
            // RemoveFileButton
            // 
            this.RemoveFileButton.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.RemoveFileButton.BackColor = System.Drawing.Color.Transparent;
            this.RemoveFileButton.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.RemoveFileButton.ForeColor = System.Drawing.Color.Black;
            this.RemoveFileButton.ImageKey = StringResources.ReadString(2130);
            this.RemoveFileButton.ImageList = this.IconList;
            this.RemoveFileButton.Location = new System.Drawing.Point( 607, 17 );
            this.RemoveFileButton.Margin = new System.Windows.Forms.Padding( 4 );
            this.RemoveFileButton.Name = StringResources.ReadString(13790);
            this.RemoveFileButton.Size = new System.Drawing.Size( 131, 39 );
            this.RemoveFileButton.TabIndex = 32;
            this.RemoveFileButton.Text = StringResources.ReadString(7519);
            this.RemoveFileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RemoveFileButton.UseVisualStyleBackColor = false;
            this.RemoveFileButton.Click += new System.EventHandler( this.OnResetClick );
            // 
            // FileListGroup
            // 
            this.FileListGroup.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                            | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.FileListGroup.Controls.Add( this.FileGrid );
            this.FileListGroup.Location = new System.Drawing.Point( 6, 36 );
            this.FileListGroup.Margin = new System.Windows.Forms.Padding( 4, 3, 4, 3 );
            this.FileListGroup.Name = StringResources.ReadString(13825);
            this.FileListGroup.Padding = new System.Windows.Forms.Padding( 4, 3, 4, 3 );
            this.FileListGroup.Size = new System.Drawing.Size( 885, 303 );
            this.FileListGroup.TabIndex = 7;
            this.FileListGroup.TabStop = false;
            this.FileListGroup.Text = StringResources.ReadString(13862);
            // 
            // FileGrid
            // 
            this.FileGrid.AllowUserToAddRows = false;
            this.FileGrid.AllowUserToDeleteRows = false;
            this.FileGrid.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                            | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.FileGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.FileGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.FileGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FileGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FileGrid.Location = new System.Drawing.Point( 19, 27 );
            this.FileGrid.Margin = new System.Windows.Forms.Padding( 4, 3, 4, 3 );
            this.FileGrid.MultiSelect = false;
            this.FileGrid.Name = StringResources.ReadString(13935);
            this.FileGrid.ReadOnly = true;
            this.FileGrid.RowHeadersVisible = false;
            this.FileGrid.RowTemplate.Height = 23;
            this.FileGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FileGrid.Size = new System.Drawing.Size( 846, 261 );
            this.FileGrid.TabIndex = 1;
            this.FileGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.OnFileGridCellClick );
            // 
            // AboutTab
            // 
            this.AboutTab.Controls.Add( this.LogoPictureBox );
            this.AboutTab.Controls.Add( this.LicenseLabel );
            this.AboutTab.Controls.Add( this.LicenseLink );
            this.AboutTab.Controls.Add( this.VersionLabel );
            this.AboutTab.Controls.Add( this.WebsiteLink );
            this.AboutTab.Controls.Add( this.CopyrightLabel );
            this.AboutTab.Controls.Add( this.SupportLink );
            this.AboutTab.Controls.Add( this.DescriptionLabel );
            this.AboutTab.Controls.Add( this.TitleLabel );
            this.AboutTab.Controls.Add( this.AuthorLabel );
            this.AboutTab.ImageKey = StringResources.ReadString(13960);
            this.AboutTab.Location = new System.Drawing.Point( 4, 25 );
            this.AboutTab.Margin = new System.Windows.Forms.Padding( 4 );
            this.AboutTab.Name = StringResources.ReadString(13969);
            this.AboutTab.Size = new System.Drawing.Size( 902, 525 );
            this.AboutTab.TabIndex = 2;
            this.AboutTab.Text = StringResources.ReadString(13986);
            this.AboutTab.ToolTipText = StringResources.ReadString(13997);
            this.AboutTab.UseVisualStyleBackColor = true;
            this.AboutTab.Click += new System.EventHandler( this.OnAboutTabClick );
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Image = ( (System.Drawing.Image) ( resources.GetObject( StringResources.ReadString(14060) ) ) );
            this.LogoPictureBox.Location = new System.Drawing.Point( 43, 46 );
            this.LogoPictureBox.Margin = new System.Windows.Forms.Padding( 4 );
            this.LogoPictureBox.Name = StringResources.ReadString(14095);
            this.LogoPictureBox.Size = new System.Drawing.Size( 333, 74 );
            this.LogoPictureBox.TabIndex = 25;
            this.LogoPictureBox.TabStop = false;
            // 
            // LicenseLabel
            // 
            this.LicenseLabel.AutoSize = true;
            this.LicenseLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.LicenseLabel.Location = new System.Drawing.Point( 39, 246 );
            this.LicenseLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.LicenseLabel.Name = StringResources.ReadString(14118);
            this.LicenseLabel.Size = new System.Drawing.Size( 68, 17 );
            this.LicenseLabel.TabIndex = 22;
            this.LicenseLabel.Text = StringResources.ReadString(14131);
            // 
            // LicenseLink
            // 
            this.LicenseLink.AutoSize = true;
            this.LicenseLink.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.LicenseLink.Location = new System.Drawing.Point( 141, 245 );
            this.LicenseLink.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.LicenseLink.Name = StringResources.ReadString(14148);
            this.LicenseLink.Size = new System.Drawing.Size( 476, 18 );
            this.LicenseLink.TabIndex = 21;
            this.LicenseLink.TabStop = true;
            this.LicenseLink.Text = StringResources.ReadString(7292);
            this.LicenseLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.OnLicenseLinkClicked );
            // 
            // VersionLabel
            // 
            this.VersionLabel.AutoSize = true;
            this.VersionLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.VersionLabel.Location = new System.Drawing.Point( 39, 288 );
            this.VersionLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.VersionLabel.Name = StringResources.ReadString(14169);
            this.VersionLabel.Size = new System.Drawing.Size( 87, 17 );
            this.VersionLabel.TabIndex = 20;
            this.VersionLabel.Text = StringResources.ReadString(14182);
            // 
            // WebsiteLink
            // 
            this.WebsiteLink.AutoSize = true;
            this.WebsiteLink.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.WebsiteLink.Location = new System.Drawing.Point( 141, 287 );
            this.WebsiteLink.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.WebsiteLink.Name = StringResources.ReadString(14203);
            this.WebsiteLink.Size = new System.Drawing.Size( 191, 18 );
            this.WebsiteLink.TabIndex = 19;
            this.WebsiteLink.TabStop = true;
            this.WebsiteLink.Text = StringResources.ReadString(14224);
            this.WebsiteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.OnWebsiteLinkClicked );
            // 
            // CopyrightLabel
            // 
            this.CopyrightLabel.AutoSize = true;
            this.CopyrightLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.CopyrightLabel.Location = new System.Drawing.Point( 39, 267 );
            this.CopyrightLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.CopyrightLabel.Name = StringResources.ReadString(14269);
            this.CopyrightLabel.Size = new System.Drawing.Size( 86, 17 );
            this.CopyrightLabel.TabIndex = 18;
            this.CopyrightLabel.Text = StringResources.ReadString(14282);
            // 
            // SupportLink
            // 
            this.SupportLink.AutoSize = true;
            this.SupportLink.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.SupportLink.Location = new System.Drawing.Point( 141, 266 );
            this.SupportLink.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.SupportLink.Name = StringResources.ReadString(14303);
            this.SupportLink.Size = new System.Drawing.Size( 213, 18 );
            this.SupportLink.TabIndex = 15;
            this.SupportLink.TabStop = true;
            this.SupportLink.Text = StringResources.ReadString(14324);
            this.SupportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.OnSupportLinkClicked );
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.AutoSize = true;
            this.DescriptionLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.DescriptionLabel.Location = new System.Drawing.Point( 36, 197 );
            this.DescriptionLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.DescriptionLabel.Name = StringResources.ReadString(14375);
            this.DescriptionLabel.Size = new System.Drawing.Size( 427, 20 );
            this.DescriptionLabel.TabIndex = 17;
            this.DescriptionLabel.Text = StringResources.ReadString(14388);
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.TitleLabel.Location = new System.Drawing.Point( 37, 171 );
            this.TitleLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.TitleLabel.Name = StringResources.ReadString(14481);
            this.TitleLabel.Size = new System.Drawing.Size( 120, 20 );
            this.TitleLabel.TabIndex = 16;
            this.TitleLabel.Text = StringResources.ReadString(14494);
            this.TitleLabel.Click += new System.EventHandler( this.OnTitleLabelClick );
            // 
            // AuthorLabel
            // 
            this.AuthorLabel.AutoSize = true;
            this.AuthorLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.AuthorLabel.ForeColor = System.Drawing.Color.FromArgb( ( (int) ( ( (byte) ( 56 ) ) ) ), ( (int) ( ( (byte) ( 79 ) ) ) ), ( (int) ( ( (byte) ( 117 ) ) ) ) );
            this.AuthorLabel.Location = new System.Drawing.Point( 37, 144 );
            this.AuthorLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.AuthorLabel.Name = StringResources.ReadString(14521);
            this.AuthorLabel.Size = new System.Drawing.Size( 541, 25 );
            this.AuthorLabel.TabIndex = 14;
            this.AuthorLabel.Text = StringResources.ReadString(5639);
            // 
            // TreeIconList
            // 
            this.TreeIconList.ImageStream = ( (System.Windows.Forms.ImageListStreamer) ( resources.GetObject( StringResources.ReadString(14534) ) ) );
            this.TreeIconList.TransparentColor = System.Drawing.Color.Transparent;
            this.TreeIconList.Images.SetKeyName( 0, StringResources.ReadString(12779) );
            this.TreeIconList.Images.SetKeyName( 1, StringResources.ReadString(1729) );
            this.TreeIconList.Images.SetKeyName( 2, StringResources.ReadString(12804) );
            this.TreeIconList.Images.SetKeyName( 3, StringResources.ReadString(12383) );
            this.TreeIconList.Images.SetKeyName( 4, StringResources.ReadString(12406) );
            this.TreeIconList.Images.SetKeyName( 5, StringResources.ReadString(12439) );
            this.TreeIconList.Images.SetKeyName( 6, StringResources.ReadString(12460) );
            this.TreeIconList.Images.SetKeyName( 7, StringResources.ReadString(12481) );
            this.TreeIconList.Images.SetKeyName( 8, StringResources.ReadString(12502) );
            this.TreeIconList.Images.SetKeyName( 9, StringResources.ReadString(12521) );
            this.TreeIconList.Images.SetKeyName( 10, StringResources.ReadString(12544) );
            this.TreeIconList.Images.SetKeyName( 11, StringResources.ReadString(12561) );
            this.TreeIconList.Images.SetKeyName( 12, StringResources.ReadString(12578) );
            this.TreeIconList.Images.SetKeyName( 13, StringResources.ReadString(12605) );
            this.TreeIconList.Images.SetKeyName( 14, StringResources.ReadString(12624) );
            this.TreeIconList.Images.SetKeyName( 15, StringResources.ReadString(12645) );
            this.TreeIconList.Images.SetKeyName( 16, StringResources.ReadString(12668) );
            this.TreeIconList.Images.SetKeyName( 17, StringResources.ReadString(12689) );
            this.TreeIconList.Images.SetKeyName( 18, StringResources.ReadString(12718) );
            this.TreeIconList.Images.SetKeyName( 19, StringResources.ReadString(12737) );
            this.TreeIconList.Images.SetKeyName( 20, StringResources.ReadString(12758) );
            this.TreeIconList.Images.SetKeyName( 21, "" );
            this.TreeIconList.Images.SetKeyName( 22, "" );
            this.TreeIconList.Images.SetKeyName( 23, StringResources.ReadString(12804) );
            this.TreeIconList.Images.SetKeyName( 24, StringResources.ReadString(12829) );
            // 
            // SourcePanel
            // 
            this.SourcePanel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.SourcePanel.AutoSize = true;
            this.SourcePanel.BackColor = System.Drawing.Color.FromArgb( ( (int) ( ( (byte) ( 56 ) ) ) ), ( (int) ( ( (byte) ( 79 ) ) ) ), ( (int) ( ( (byte) ( 117 ) ) ) ) );
            this.SourcePanel.Controls.Add( this.DateLabel );
            this.SourcePanel.Controls.Add( this.FilterLabel );
            this.SourcePanel.Location = new System.Drawing.Point( 1, 2 );
            this.SourcePanel.Margin = new System.Windows.Forms.Padding( 4 );
            this.SourcePanel.Name = StringResources.ReadString(14585);
            this.SourcePanel.Size = new System.Drawing.Size( 932, 112 );
            this.SourcePanel.TabIndex = 19;
            this.SourcePanel.Paint += new System.Windows.Forms.PaintEventHandler( this.OnSourcePanelPaint );
            // 
            // DateLabel
            // 
            this.DateLabel.AutoSize = true;
            this.DateLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.DateLabel.ForeColor = System.Drawing.Color.White;
            this.DateLabel.Location = new System.Drawing.Point( 23, 64 );
            this.DateLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.DateLabel.Name = StringResources.ReadString(14598);
            this.DateLabel.Size = new System.Drawing.Size( 546, 20 );
            this.DateLabel.TabIndex = 1;
            this.DateLabel.Text = StringResources.ReadString(14613);
            // 
            // FilterLabel
            // 
            this.FilterLabel.AutoSize = true;
            this.FilterLabel.Font = new System.Drawing.Font( StringResources.ReadString(1804), 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.FilterLabel.ForeColor = System.Drawing.Color.White;
            this.FilterLabel.Location = new System.Drawing.Point( 17, 25 );
            this.FilterLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.FilterLabel.Name = StringResources.ReadString(14736);
            this.FilterLabel.Size = new System.Drawing.Size( 820, 41 );
            this.FilterLabel.TabIndex = 0;
            this.FilterLabel.Text = StringResources.ReadString(5639);
            // 
            // OpenMenuItem
            // 
            this.OpenMenuItem.Name = StringResources.ReadString(14751);
            this.OpenMenuItem.Size = new System.Drawing.Size( 32, 19 );
            this.OpenMenuItem.Click += new System.EventHandler( this.OnOpenMenuItemClick );
            // 
            // MenuSeparatorOne
            // 
            this.MenuSeparatorOne.Name = StringResources.ReadString(14798);
            this.MenuSeparatorOne.Size = new System.Drawing.Size( 210, 6 );
            this.MenuSeparatorOne.Click += new System.EventHandler( this.OnMenuSeparatorOneClick );
            // 
            // SaveMenuItem
            // 
            this.SaveMenuItem.Name = StringResources.ReadString(14837);
            this.SaveMenuItem.Size = new System.Drawing.Size( 32, 19 );
            this.SaveMenuItem.Click += new System.EventHandler( this.OnSaveMenuItemClick );
            // 
            // MenuSeparatorTwo
            // 
            this.MenuSeparatorTwo.Name = StringResources.ReadString(14878);
            this.MenuSeparatorTwo.Size = new System.Drawing.Size( 210, 6 );
            this.MenuSeparatorTwo.Click += new System.EventHandler( this.OnMenuSeparatorTwoClick );
            // 
            // DeleteMenuItem
            // 
            this.DeleteMenuItem.Name = StringResources.ReadString(14917);
            this.DeleteMenuItem.Size = new System.Drawing.Size( 32, 19 );
            this.DeleteMenuItem.Click += new System.EventHandler( this.OnDeleteMenuItemClick );
            // 
            // RenameMenuItem
            // 
            this.RenameMenuItem.Name = StringResources.ReadString(14982);
            this.RenameMenuItem.Size = new System.Drawing.Size( 32, 19 );
            this.RenameMenuItem.Click += new System.EventHandler( this.OnRenameMenuItemClick );
            // 
            // MenuSeparatorThree
            // 
            this.MenuSeparatorThree.Name = StringResources.ReadString(15075);
            this.MenuSeparatorThree.Size = new System.Drawing.Size( 210, 6 );
            this.MenuSeparatorThree.Click += new System.EventHandler( this.OnMenuSeparatorThreeClick );
            // 
            // ExpandMenuItem
            // 
            this.ExpandMenuItem.Name = StringResources.ReadString(15114);
            this.ExpandMenuItem.Size = new System.Drawing.Size( 32, 19 );
            this.ExpandMenuItem.Click += new System.EventHandler( this.OnExpandMenuItemClick );
            // 
            // CollapseMenuItem
            // 
            this.CollapseMenuItem.Name = StringResources.ReadString(15191);
            this.CollapseMenuItem.Size = new System.Drawing.Size( 32, 19 );
            this.CollapseMenuItem.Click += new System.EventHandler( this.OnCollapseMenuItemClick );
            // 
            // TreeContextMenu
            // 
            this.TreeContextMenu.Name = StringResources.ReadString(15246);
            this.TreeContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.TreeContextMenu.ShowImageMargin = false;
            this.TreeContextMenu.Size = new System.Drawing.Size( 36, 4 );
            this.TreeContextMenu.Opening += new System.ComponentModel.CancelEventHandler( this.OnTreeContextMenuOpening );
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = StringResources.ReadString(15261);
            // 
            // OpenDialog
            // 
            this.OpenDialog.FileName = StringResources.ReadString(15292);
            // 
            // ExportWorker
            // 
            this.ExportWorker.DoWork += new System.ComponentModel.DoWorkEventHandler( this.OnExportDoWork );
            // 
            // ImportDialog
            // 
            this.ImportDialog.Filter = StringResources.ReadString(15323);
            this.ImportDialog.Multiselect = true;
            // 
            // NameColumn
            // 
            this.NameColumn.HeaderText = StringResources.ReadString(15408);
            this.NameColumn.Name = StringResources.ReadString(15429);
            this.NameColumn.ReadOnly = true;
            this.NameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.NameColumn.Width = 180;
            // 
            // SizeColumn
            // 
            this.SizeColumn.HeaderText = StringResources.ReadString(15448);
            this.SizeColumn.Name = StringResources.ReadString(15477);
            this.SizeColumn.ReadOnly = true;
            this.SizeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SizeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.SizeColumn.Width = 450;
            // 
            // RemoveColumn
            // 
            this.RemoveColumn.HeaderText = StringResources.ReadString(15500);
            this.RemoveColumn.Name = StringResources.ReadString(15513);
            this.RemoveColumn.ReadOnly = true;
            this.RemoveColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RemoveColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // FileContextMenu
            // 
            this.FileContextMenu.Name = StringResources.ReadString(15538);
            this.FileContextMenu.Size = new System.Drawing.Size( 61, 4 );
            // 
            // ScanWorker
            // 
            this.ScanWorker.DoWork += new System.ComponentModel.DoWorkEventHandler( this.OnScanDoWork );
            // 
            // MainWindow
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 928, 675 );
            this.Controls.Add( this.SourcePanel );
            this.Controls.Add( this.mainTabs );
            this.Icon = ( (System.Drawing.Icon) ( resources.GetObject( StringResources.ReadString(2574) ) ) );
            this.Margin = new System.Windows.Forms.Padding( 4 );
            this.MinimumSize = new System.Drawing.Size( 861, 701 );
            this.Name = StringResources.ReadString(15571);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.ReadString(13986);
            this.Activated += new System.EventHandler( this.HandleNoOpEvent );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.HandleFormClosing );
            this.Load += new System.EventHandler( this.HandleFormLoad );
            this.ResizeBegin += new System.EventHandler( this.HandleFormResizeBegin );
            this.ResizeEnd += new System.EventHandler( this.HandleFormResizeEnd );
            this.SizeChanged += new System.EventHandler( this.HandleFormSizeChanged );
            this.mainTabs.ResumeLayout( false );
            this.ConvertTab.ResumeLayout( false );
            this.ConvertTab.PerformLayout();
            this.FolderTreePanel.ResumeLayout( false );
            this.FolderTreePanel.PerformLayout();
            this.SummaryPanel.ResumeLayout( false );
            this.SummaryPanel.PerformLayout();
            this.OptionsGroup.ResumeLayout( false );
            this.OptionsGroup.PerformLayout();
            this.ServerPanel.ResumeLayout( false );
            this.ServerPanel.PerformLayout();
            this.ImapOptionsPanel.ResumeLayout( false );
            this.ProgressTab.ResumeLayout( false );
            this.FilePanel.ResumeLayout( false );
            this.ButtonPanel.ResumeLayout( false );
            this.FileListGroup.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize) ( this.FileGrid ) ).EndInit();
            this.AboutTab.ResumeLayout( false );
            this.AboutTab.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize) ( this.LogoPictureBox ) ).EndInit();
            this.SourcePanel.ResumeLayout( false );
            this.SourcePanel.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
#endregion
}
