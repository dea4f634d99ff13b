/*
 * Rebuilds the wizard's options form whenever the source mode changes, then records the file-name
 * layout choice. ApplyModeLayout first hides mode-specific controls and clears the output path. It
 * then reads the selected index into selectedMode and picks a branch. Mode 0 and mode 17 get a
 * timestamped default file on the desktop; a group of account-style modes shows user and host
 * fields; modes 20 and 21 look for a local profile folder; the rest get a timestamped desktop
 * output path. Each branch also sets the shared OutputKind, and some set SearchText and
 * IsProfileFound for later use. StoreComboSelection copies the layout combo's index into
 * FileNameLayout.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EmbeddedResources;

namespace PSTConverterWizard
{
    /// <summary>
    /// Main window of the wizard.
    /// </summary>
    public partial class MainWindow
    {
        // An event handler that lays out the form for the selected source mode
        private void ApplyModeLayout(object sender, EventArgs e)
        {
            // Reset the controls to their default state
            actionButton.Text = StringResources.ReadString(6023);
            // Hiding these optional controls first lets each branch below show only its own. Label
            // and tab texts set by branches (PasswordLabel, ProgressTab, FileListGroup, ModeLabel)
            // are not reset, so they keep the last mode's text unless the new branch sets them
            // again.
            DestinationLabel.Visible = false;
            FileNameTextBox.Visible = false;
            FileNameLabel.Visible = false;
            SplitSizeTextBox.Visible = false;
            ModeLabel.Visible = false;
            SkipEmptyCheckBox.Visible = false;
            // Clearing the path means an early return or a failed profile lookup below leaves the
            // box empty.
            outputPathTextBox.Text = "";
            // The browse button is re-enabled here because only the select-all path further down
            // disables it.
            browseButton.Enabled = true;
            SelectAllCheckBox.Checked = false;
            KeepHierarchyCheckBox.Visible = false; OverwriteCheckBox.Visible = false; AutoDetectCheckBox.Visible = false; UseSslCheckBox.Visible = false;
            // The progress tab is removed on every mode change, and this handler never adds it
            // back.
            mainTabs.TabPages.Remove(ProgressTab);
            // Store the current selected index
            selectedMode = ProtocolComboBox.SelectedIndex;
            // Index 0
            if (selectedMode == 0)
            {
                // Display the controls related to the file source
                ProtocolLabel.Visible = true; outputPathTextBox.Visible = true; browseButton.Visible = true;

                // Hide the controls that have no relevancy for the option selected
                PasswordLabel.Visible = false; UserTextBox.Visible = false; HostLabel.Visible = false; HostTextBox.Visible = false;
                // Mode 0 uses the path controls, so every account and destination field is hidden.
                DestinationLabel.Visible = false; FileNameLabel.Visible = false; FileNameTextBox.Visible = false; SplitSizeTextBox.Visible = false;
                SelectAllCheckBox.Visible = false;
                // The layout combo box is both disabled and hidden for mode 0, whatever state an
                // earlier mode left it in.
                FileNameLayoutComboBox.Enabled = false; FileNameLayoutComboBox.Visible = false; FileNameLayoutLabel.Visible = false;
                // Initialize the save file dialog
                outputPathTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // The dialog's starting folder is taken while the box still holds only the desktop
                // folder. After the file name is appended below, the text would no longer be a
                // plain folder path.
                this.saveFileDialog.InitialDirectory = outputPathTextBox.Text; // Initialize save file dialog with the folder path

                // Mode 0 and mode 17 share this OutputKind value; all other branches that set it
                // use a different resource.
                OutputKind = StringResources.ReadString(15651);
                // Mode 0 and mode 17 use different save-dialog filters (15261 here, 16369 for mode
                // 17).
                this.saveFileDialog.Filter = StringResources.ReadString(15261);

                // Default save path
                string strTime = DateTime.Now.ToString(StringResources.ReadString(6672));
                // The default file name is a resource prefix followed by the formatted local time,
                // so each selection yields a new name. The box then becomes desktop folder +
                // separator resource + name + extension resource.
                string strFileName = StringResources.ReadString(15664) + strTime;
                // Set the file name in the save file dialog
                this.saveFileDialog.FileName = strFileName;
                // Assign the default save folder with the file name for the TextBox control
                outputPathTextBox.Text = outputPathTextBox.Text + StringResources.ReadString(7414) + strFileName + StringResources.ReadString(15687);

                // Only the file source offers deleted items and the PST size limit; the other
                // modes disable them and enable attachments instead.
                IncludeDeletedItems.Enabled = true; PstSizeLimitCheckBox.Enabled = true; PstSizeLimitComboBox.Enabled = true;
                // Attachments are disabled only for mode 0; the else branch below enables them for
                // every other mode.
                IncludeAttachments.Enabled = false;
            }
            else
            {
                // This makes the layout combo visible for every non-zero mode. Most branches below
                // hide it again. Mode 17 only disables it, so there it stays visible but greyed
                // out.
                FileNameLayoutComboBox.Visible = true; FileNameLayoutLabel.Visible = true;
                IncludeAttachments.Enabled = true;
                // These three stay disabled for every non-zero mode, whatever branch follows.
                IncludeDeletedItems.Enabled = false; PstSizeLimitCheckBox.Enabled = false; PstSizeLimitComboBox.Enabled = false;

                // These modes swap the path controls for account fields. The inner chain only sets
                // per-mode labels and checkboxes; the shared layout follows the chain.
                if (selectedMode == 13 || selectedMode == 14 || selectedMode == 15 || selectedMode == (int)SaveOptions.ExtractAttachment || selectedMode == (int)SaveOptions.ConvertEmailsToFile
                    || selectedMode == (int)SaveOptions.ExportContacts || selectedMode == 27 || selectedMode == 28 || selectedMode == 29 || selectedMode == 30)
                {
                    // Server based sources
                    if (selectedMode == 13)
                    {
                        // Each mode in this group puts its own resource text on PasswordLabel.
                        PasswordLabel.Text = StringResources.ReadString(15696);
                        // Modes 13, 15, 27–30 and the three SaveOptions modes show the hierarchy
                        // checkbox; mode 14 does not.
                        KeepHierarchyCheckBox.Visible = true;
                    }
                    else if (selectedMode == 14)
                    {
                        PasswordLabel.Text = StringResources.ReadString(10170);
                    }
                    else if (selectedMode == 15)
                    {
                        PasswordLabel.Text = StringResources.ReadString(15745);
                        KeepHierarchyCheckBox.Visible = true;
                    }
                    else if (selectedMode == (int)SaveOptions.ExtractAttachment)
                    {
                        // The three SaveOptions modes also retitle the progress tab and the file
                        // list group.
                        ProgressTab.Text = StringResources.ReadString(15790);
                        FileListGroup.Text = StringResources.ReadString(15821);
                        PasswordLabel.Text = StringResources.ReadString(15870);
                        KeepHierarchyCheckBox.Visible = true;
                        // SkipEmptyCheckBox is shown only for the three SaveOptions modes; the
                        // reset hides it for all others.
                        SkipEmptyCheckBox.Visible = true;
                        ModeLabel.Visible = true;
                        ModeLabel.Text = StringResources.ReadString(15915);
                        // The action button keeps the default text set at the top unless
                        // skip-empty is already checked when the mode is chosen.
                        if (SkipEmptyCheckBox.Checked)
                            actionButton.Text = StringResources.ReadString(6096);
                        // The auto-detect and SSL checkboxes appear only for the three SaveOptions
                        // modes.
                        AutoDetectCheckBox.Visible = true;
                        UseSslCheckBox.Visible = true;
                        // Selecting the mode always resets these to auto-detect on and SSL off,
                        // dropping any earlier choice.
                        AutoDetectCheckBox.Checked = true;
                        UseSslCheckBox.Checked = false;
                    }
                    else if (selectedMode == (int)SaveOptions.ConvertEmailsToFile)
                    {
                        // The ConvertEmailsToFile branch matches the ExportContacts branch except
                        // for PasswordLabel's text. ExtractAttachment differs from both in its
                        // ModeLabel text as well.
                        ProgressTab.Text = StringResources.ReadString(15790);
                        FileListGroup.Text = StringResources.ReadString(15821);
                        PasswordLabel.Text = StringResources.ReadString(16049);
                        KeepHierarchyCheckBox.Visible = true;
                        SkipEmptyCheckBox.Visible = true;
                        ModeLabel.Visible = true;
                        ModeLabel.Text = StringResources.ReadString(8260);
                        if (SkipEmptyCheckBox.Checked)
                            actionButton.Text = StringResources.ReadString(6096);
                        AutoDetectCheckBox.Visible = true;
                        UseSslCheckBox.Visible = true;
                        AutoDetectCheckBox.Checked = true;
                        UseSslCheckBox.Checked = false;
                    }
                    else if (selectedMode == (int)SaveOptions.ExportContacts)
                    {
                        ProgressTab.Text = StringResources.ReadString(15790);
                        FileListGroup.Text = StringResources.ReadString(15821);
                        PasswordLabel.Text = StringResources.ReadString(16086);
                        KeepHierarchyCheckBox.Visible = true;
                        SkipEmptyCheckBox.Visible = true;
                        ModeLabel.Visible = true;
                        ModeLabel.Text = StringResources.ReadString(8260);
                        if (SkipEmptyCheckBox.Checked)
                            actionButton.Text = StringResources.ReadString(6096);
                        AutoDetectCheckBox.Visible = true;
                        UseSslCheckBox.Visible = true;
                        AutoDetectCheckBox.Checked = true;
                        UseSslCheckBox.Checked = false;
                    }
                    else if (selectedMode == 27)
                    {
                        // Modes 27 to 30 differ only in PasswordLabel's text and all show the
                        // hierarchy checkbox.
                        PasswordLabel.Text = StringResources.ReadString(16133);
                        KeepHierarchyCheckBox.Visible = true;
                    }
                    else if (selectedMode == 28)
                    {
                        PasswordLabel.Text = StringResources.ReadString(16176);
                        KeepHierarchyCheckBox.Visible = true;
                    }
                    else if (selectedMode == 29)
                    {
                        PasswordLabel.Text = StringResources.ReadString(16229);
                        KeepHierarchyCheckBox.Visible = true;
                    }
                    else if (selectedMode == 30)
                    {
                        PasswordLabel.Text = StringResources.ReadString(16274);
                        KeepHierarchyCheckBox.Visible = true;
                    }

                    // Every mode in this group uses the same OutputKind, set after the per-mode
                    // chain.
                    OutputKind = StringResources.ReadString(7048);
                    SelectAllCheckBox.Visible = false;
                    // The layout combo made visible above is hidden again for the whole account
                    // group.
                    FileNameLayoutComboBox.Enabled = false; FileNameLayoutComboBox.Visible = false; FileNameLayoutLabel.Visible = false;

                    // Overwrite is hidden for mode 14 and the three SaveOptions modes, and shown
                    // for 13, 15 and 27–30.
                    if (selectedMode == 14 || selectedMode == (int)SaveOptions.ExtractAttachment || selectedMode == (int)SaveOptions.ConvertEmailsToFile || selectedMode == (int)SaveOptions.ExportContacts)
                        OverwriteCheckBox.Visible = false;
                    else
                        OverwriteCheckBox.Visible = true;

                    // Display the account controls instead of the path controls
                    ProtocolLabel.Visible = false; outputPathTextBox.Visible = false; browseButton.Visible = false;
                    // The user and host fields replace the hidden path box and browse button.
                    PasswordLabel.Visible = true; UserTextBox.Visible = true; HostLabel.Visible = true; HostTextBox.Visible = true;

                    // The path box is hidden in these modes but still gets the formatted local
                    // time, not a folder path.
                    string strTime = DateTime.Now.ToString(StringResources.ReadString(6672));
                    outputPathTextBox.Text = strTime;

                    // SkipEmptyCheckBox.Enabled is set only in these branches and is never reset,
                    // so it keeps its previous state in other modes.
                    if (selectedMode == (int)SaveOptions.ExtractAttachment)
                    {
                        SkipEmptyCheckBox.Enabled = true;
                    }
                    else if (selectedMode == (int)SaveOptions.ConvertEmailsToFile || selectedMode == (int)SaveOptions.ExportContacts)
                    {
                        // ConvertEmailsToFile and ExportContacts show the destination label and
                        // name box but keep the file name label and split size hidden.
                        DestinationLabel.Visible = true;
                        DestinationLabel.Text = StringResources.ReadString(16311);
                        FileNameTextBox.Visible = true;
                        FileNameLabel.Visible = false;
                        SplitSizeTextBox.Visible = false;
                        SkipEmptyCheckBox.Enabled = true;
                    }
                    else if (selectedMode == 27)
                    {
                        // Mode 27 is the only mode that shows all destination fields, including
                        // the split size box.
                        DestinationLabel.Visible = true;
                        DestinationLabel.Text = StringResources.ReadString(16338);
                        FileNameLabel.Visible = true;
                        FileNameTextBox.Visible = true;
                        SplitSizeTextBox.Visible = true;
                    }
                    else
                    {
                        // Modes 13, 14, 15, 28, 29 and 30 keep every destination field hidden,
                        // matching the reset.
                        DestinationLabel.Visible = false; FileNameLabel.Visible = false; FileNameTextBox.Visible = false; SplitSizeTextBox.Visible = false;
                    }
                }
                else if (selectedMode == 17)
                {
                    // Mode 17 uses the same path layout as mode 0 but with its own filter and
                    // extension.
                    ProtocolLabel.Visible = true; outputPathTextBox.Visible = true; browseButton.Visible = true;
                    PasswordLabel.Visible = false; UserTextBox.Visible = false; HostLabel.Visible = false; HostTextBox.Visible = false;
                    DestinationLabel.Visible = false; FileNameLabel.Visible = false; FileNameTextBox.Visible = false; SplitSizeTextBox.Visible = false;
                    SelectAllCheckBox.Visible = false;
                    // Unlike mode 0, the file-name layout combo box is only disabled here and keeps its
                    // visibility from the previous layout.
                    FileNameLayoutComboBox.Enabled = false;
                    outputPathTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    this.saveFileDialog.InitialDirectory = outputPathTextBox.Text;
                    // OutputKind matches mode 0.
                    OutputKind = StringResources.ReadString(15651);

                    // Default save path
                    string strTime = DateTime.Now.ToString(StringResources.ReadString(6672));
                    string strFileName = StringResources.ReadString(15664) + strTime;
                    this.saveFileDialog.FileName = strFileName;
                    this.saveFileDialog.Filter = StringResources.ReadString(16369);
                    // Same composition as mode 0: desktop + separator resource + timestamped name
                    // + this mode's extension resource.
                    outputPathTextBox.Text = outputPathTextBox.Text + StringResources.ReadString(7414) + strFileName + StringResources.ReadString(16400);
                }
                else
                {
                    // Every sub-branch below (20, 21 and the rest) disables and hides the layout
                    // combo again, so this setting does not last.
                    FileNameLayoutComboBox.Enabled = true; FileNameLayoutComboBox.Visible = true; FileNameLayoutLabel.Visible = true;
                    ProtocolLabel.Visible = true; outputPathTextBox.Visible = true; browseButton.Visible = true;
                    PasswordLabel.Visible = false; UserTextBox.Visible = false; HostLabel.Visible = false; HostTextBox.Visible = false;
                    DestinationLabel.Visible = false; FileNameLabel.Visible = false; FileNameTextBox.Visible = false; SplitSizeTextBox.Visible = false;

                    // Modes 20 and 21 look for a profile folder on disk instead of proposing a
                    // desktop file.
                    if (selectedMode == 20)
                    {
                        SelectAllCheckBox.Visible = false;
                        // IsProfileFound is cleared first so it is true only if this lookup
                        // succeeds.
                        IsProfileFound = false;
                        FileNameLayoutComboBox.Enabled = false; FileNameLayoutComboBox.Visible = false; FileNameLayoutLabel.Visible = false;

                        // Locate the profile root folder of the email client
                        string strProfileRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        // The resource suffix is appended to the roaming application data folder
                        // with no separator added in code.
                        strProfileRoot += StringResources.ReadString(16409);
                        // Without the profile root there is nothing to scan, so the handler warns
                        // and returns early, leaving IsProfileFound false and the output path empty
                        // from the reset above.
                        if (!Directory.Exists(strProfileRoot))
                        {
                            // The warning uses LicenseText as its caption.
                            MessageBox.Show(StringResources.ReadString(16452), LicenseText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        // Read the default profile name from the profile settings file
                        string strProfileName = string.Empty;
                        // Any failure while reading the settings file is swallowed. strProfileName
                        // then stays empty, or null if the second ReadLine returned null before
                        // Replace threw. IsNullOrEmpty below handles both.
                        try
                        {
                            string strSettingsFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            strSettingsFile += StringResources.ReadString(16592);
                            using (StreamReader reader = new StreamReader(strSettingsFile))
                            {
                                // The first line is skipped. The profile name is taken from the
                                // second line after removing a resource substring.
                                reader.ReadLine();
                                strProfileName = reader.ReadLine();
                                strProfileName = strProfileName.Replace(StringResources.ReadString(16643), "");
                            }
                        }
                        catch
                        {
                        }

                        OutputKind = StringResources.ReadString(7048);
                        DirectoryInfo rootInfo = new DirectoryInfo(strProfileRoot);
                        string strProfilePath = string.Empty;
                        // A named profile is used only when its folder exists under the root;
                        // otherwise the folder scan below is used.
                        if (!string.IsNullOrEmpty(strProfileName) && Directory.Exists(strProfileRoot + StringResources.ReadString(7414) + strProfileName))
                        {
                            strProfilePath = strProfileRoot + StringResources.ReadString(7414) + strProfileName;
                        }
                        else
                        {
                            // Take the first profile folder that matches
                            foreach (DirectoryInfo dir in rootInfo.EnumerateDirectories())
                            {
                                // Only immediate subfolders of the root are checked, in the order
                                // the file system returns them. The first name ending with the
                                // resource suffix wins.
                                if (dir.Name.EndsWith(StringResources.ReadString(16678)))
                                {
                                    strProfilePath = dir.FullName;
                                    break;
                                }
                            }
                        }

                        // An empty path means neither the named profile nor any matching folder
                        // was found, and IsProfileFound stays false.
                        if (strProfilePath.Length > 0)
                        {
                            // IsProfileFound is set only once a profile path exists, so it stays false
                            // whenever no source folder could be located.
                            IsProfileFound = true;
                            // The same sub-path resource is appended here and in mode 21.
                            // SearchText and the output box then hold the same full path.
                            strProfilePath += StringResources.ReadString(16695);
                            SearchText = strProfilePath;
                            outputPathTextBox.Text = SearchText;
                        }
                        else
                        {
                            // This second warning means the root exists but no usable profile
                            // folder was found.
                            MessageBox.Show(StringResources.ReadString(16734), LicenseText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else if (selectedMode == 21)
                    {
                        SelectAllCheckBox.Visible = false;
                        IsProfileFound = false;
                        FileNameLayoutComboBox.Enabled = false; FileNameLayoutComboBox.Visible = false; FileNameLayoutLabel.Visible = false;

                        // Mode 21 starts from the local, not roaming, application data folder.
                        string strProfileRoot = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                        strProfileRoot += StringResources.ReadString(16902);
                        // Unlike mode 20, a missing profile root here gives no message; IsProfileFound
                        // simply stays false and the output path stays empty.
                        if (Directory.Exists(strProfileRoot))
                        {
                            // OutputKind is set once the root exists, even if the sub-path check
                            // below then fails.
                            OutputKind = StringResources.ReadString(7048);
                            strProfileRoot += StringResources.ReadString(16695);
                            // Both the root and root plus sub-path must exist before
                            // IsProfileFound is set.
                            if (Directory.Exists(strProfileRoot))
                            {
                                IsProfileFound = true;
                                SearchText = strProfileRoot;
                                outputPathTextBox.Text = SearchText;
                            }
                        }
                    }
                    else
                    {
                        // Remaining modes such as 19 and 22 hide the layout combo and the
                        // select-all checkbox.
                        FileNameLayoutComboBox.Enabled = false; FileNameLayoutComboBox.Visible = false; FileNameLayoutLabel.Visible = false;
                        SelectAllCheckBox.Visible = false;
                        if (selectedMode == 19)
                            SelectAllCheckBox.Visible = false;

                        // With select-all, output goes next to the source: the text before the
                        // last backslash of strSourceDirectory. For example, "C:\Mail\inbox" gives
                        // "C:\Mail".
                        if (SelectAllCheckBox.Checked)
                        {
                            // Use the folder of the source directory
                            int iSep = strSourceDirectory.ToString().LastIndexOf('\\');
                            // If there is no backslash, the whole source string is used as the
                            // output folder.
                            if (iSep != -1)
                                outputPathTextBox.Text = strSourceDirectory.Substring(0, iSep);
                            else
                                outputPathTextBox.Text = strSourceDirectory;
                            OutputKind = StringResources.ReadString(7048);
                            // The browse button is disabled so the derived folder cannot be
                            // changed; the reset at the top re-enables it next time.
                            browseButton.Enabled = false;
                        }
                        else
                        {
                            // Default save path on the desktop
                            string strTime = DateTime.Now.ToString(StringResources.ReadString(6672));
                            // The desktop folder is followed directly by resource text, with no
                            // separator added in code.
                            string strOutput = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                            // Mode 22 gets a prefix, the timestamp and a trailing resource; other
                            // modes get a different prefix and the timestamp only.
                            if (selectedMode == 22)
                                strOutput += string.Concat(StringResources.ReadString(16911), strTime, StringResources.ReadString(16938));
                            else
                                strOutput += string.Concat(StringResources.ReadString(16947), strTime);
                            outputPathTextBox.Text = strOutput;
                            // Both select-all outcomes use the same OutputKind as the account
                            // group.
                            OutputKind = StringResources.ReadString(7048);
                        }
                    }
                }
            }
        }

        // An event handler
        private void StoreComboSelection(object sender, EventArgs e)
        {
            // Get the selected index
            FileNameLayout = FileNameLayoutComboBox.SelectedIndex;
        }
    }
}
