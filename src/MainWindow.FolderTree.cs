/*
 * Builds a tree of mailbox files and folders and handles the form's events around it.
 * OnChooseFileClick sets IsMailboxLoaded, and FillTree, which OnExportDoWork runs on a background
 * worker, rebuilds a temporary working directory. FillTree then either scans the source folder or
 * adds a machine root, a source directory node and one node per chosen file under it.
 * RefreshTreeView moves itself to the UI thread, sorts the tree and selects the first root, which
 * can raise OnTreeAfterSelect. LoadSelectedFolder then joins the selected node's ancestor names,
 * finds the first prefix that is an existing file, and either starts ScanWorker on it or updates
 * FolderFilter. These methods share FolderFilter, strSourceDirectory, TreeNodeList,
 * LastSelectedNode, IsScanCancelled and FolderInfos.
 */
namespace PSTConverterWizard
{
    using Aspose.Email.Mapi;
    using Aspose.Email.Storage.Pst;
    using EmbeddedResources;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Windows.Forms;

    public partial class MainWindow : Form
    {
        /// <summary>
        /// Runs off the UI thread, so every node is added through FolderTree.Invoke, and
        /// RefreshTreeView at the end does the UI work. It reads ImportDialog and
        /// SourceFolderTextBox, and it writes strSourceDirectory and FolderFilter. Any exception
        /// stops the fill silently and leaves whatever nodes were already added.
        /// </summary>
        public void FillTree()
        {
            string strpath = Path.GetTempPath();
            // The resource string is appended directly to the temp path, so no separator is
            // inserted between them.
            strpath += StringResources.ReadString(29305);

            // An existing working directory is deleted with its contents and made again, so each
            // fill starts empty. Failures here are ignored, and the tree is still built.
            try
            {
                bool exists = System.IO.Directory.Exists(strpath);

                if (!exists)
                {
                    System.IO.Directory.CreateDirectory(strpath);
                }
                else
                {
                    System.IO.Directory.Delete(strpath, true);
                    System.IO.Directory.CreateDirectory(strpath);
                }
            }
            catch
            {
            }

            try
            {
                // LoadSelectedFolder treats nodes in this list as ready to scan, so stale entries
                // from an earlier fill must not survive.
                this.TreeNodeList.Clear();

                if (!this.IsMailboxLoaded)
                {
                    // AddTreeNode runs on the UI thread and the new node is then read back from
                    // SelectedTreeNode. Each Invoke must finish before that read, or the wrong
                    // parent is used.
                    this.FolderTree.Invoke(new Add(this.AddTreeNode), new object[] { null, Environment.MachineName, 21, 21 });

                    TreeNode node = this.SelectedTreeNode;

                    // The source directory node hangs under the machine root, and the scan below
                    // puts its results under the source directory node.
                    this.FolderTree.Invoke(new Add(this.AddTreeNode), new object[] { node, this.strSourceDirectory, 0, 0 });

                    node = this.SelectedTreeNode;

                    // Without loaded mailbox files, the folder in the source folder box is scanned under
                    // a root for the machine and the source directory.
                    this.ScanMailboxFolders(this.SourceFolderTextBox.Text, node);

                    this.RefreshTreeView();
                }
                else
                {
                    string strFile = string.Empty;
                    // These are the same file names that OnChooseFileClick saw when it set
                    // IsMailboxLoaded and the source folder text.
                    string[] files = this.ImportDialog.FileNames;
                    int total = files.Length;

                    if (files.Length > 0)
                    {
                        string strPath = string.Empty;
                        // For example, with "C:\mail\a.mbox" the index is 7, strPath becomes
                        // "C:\mail\" and strSourceDirectory becomes "C:\mail". Only the first file
                        // decides the directory node, so every file is placed under it.
                        int separatorIndex = files[0].LastIndexOf(Path.DirectorySeparatorChar);

                        // With no directory separator in the first path no nodes are added, but
                        // FolderFilter is still set and the tree is refreshed.
                        if (separatorIndex != -1)
                        {
                            strPath = files[0].Substring(0, separatorIndex + 1);
                            this.strSourceDirectory = files[0].Substring(0, separatorIndex);

                            this.FolderTree.Invoke(new Add(this.AddTreeNode), new object[] { null, Environment.MachineName, 21, 21 });

                            TreeNode node = this.SelectedTreeNode;

                            this.FolderTree.Invoke(new Add(this.AddTreeNode), new object[] { node, this.strSourceDirectory, 0, 0 });

                            node = this.SelectedTreeNode;

                            for (int fileIndex = 0; (fileIndex < total); fileIndex++)
                            {
                                strFile = files[fileIndex];

                                string strFileName = string.Empty;
                                // Only the part after the last directory separator is the node
                                // text. Without one the text stays empty.
                                int ind = strFile.LastIndexOf(Path.DirectorySeparatorChar);

                                if (ind != -1)
                                {
                                    strFileName = strFile.Substring(ind + 1);
                                }

                                // Only names longer than five characters are checked, so a name of
                                // exactly five characters is kept whole. Replace removes every
                                // occurrence of the resource text, not just the trailing one.
                                if (strFileName.Length > 5)
                                {
                                    string extn = strFileName.Substring((strFileName.Length - 5), 5);
                                    if (extn == StringResources.ReadString(29427))
                                        strFileName = strFileName.Replace(StringResources.ReadString(29427), "");
                                }

                                // Each file gets its own node under the source directory node, and
                                // that node is passed to the scan.
                                this.FolderTree.Invoke(new Add(this.AddTreeNode), new object[] { node, strFileName, 23, 23 });

                                TreeNode objchildNode = this.SelectedTreeNode;

                                // The scan is given the full file path rather than the shortened
                                // node text.
                                bool scanned = this.ScanMboxFile(objchildNode, strFile, true);

                                if (scanned)
                                {
                                    this.SortChildNodes(objchildNode);
                                    // After a successful scan, a child with the text of resource
                                    // 29284 is added. LoadSelectedFolder later treats a lone child
                                    // with this text as a placeholder and clears it.
                                    this.AddPathNodes(StringResources.ReadString(29284), objchildNode);
                                }
                            }
                        }

                        // RefreshTreeView replaces this value with the first root's FullPath
                        // whenever the tree has nodes. The file path therefore lasts only when no
                        // node was added.
                        this.FolderFilter = files[0];
                        this.RefreshTreeView();
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Adds one node whose key is ParentFolder and whose text is value, and picks its image
        /// from the first test that matches. An empty value adds nothing and records nothing. Each
        /// added node is also recorded in FolderInfos, with its name and the full path from
        /// folderInfo.
        /// </summary>
        public void AddNode(string ParentFolder, TreeNodeCollection nodes, string value, FolderInfo folderInfo)
        {
            try
            {
                if (value.Length > 0)
                {
                    nodes.Add(ParentFolder, value);

                    // The order of these tests matters, because a text that contains several
                    // resource strings gets only the image of the first match. Only the node text
                    // is lowercased and trimmed, not the resource string. The ContainerClass test
                    // here is a starts-with check, because IndexOf must return 0.
                    if (value.ToLower().Trim().Contains(StringResources.ReadString(21754)) || (folderInfo.ContainerClass.IndexOf(StringResources.ReadString(29438), 0) == 0))
                    {
                        nodes[(nodes.Count - 1)].ImageIndex = 3;
                    }
                    else if (value.ToLower().Trim().Contains(StringResources.ReadString(21669)))
                    {
                        nodes[(nodes.Count - 1)].ImageIndex = 4;
                    }
                    else if (value.ToLower().Trim().Contains(StringResources.ReadString(21720)))
                    {
                        nodes[(nodes.Count - 1)].ImageIndex = 5;
                    }
                    else if (value.ToLower().Trim().Contains(StringResources.ReadString(21696)))
                    {
                        nodes[(nodes.Count - 1)].ImageIndex = 8;
                    }
                    else if (value.ToLower().Trim().Contains(StringResources.ReadString(21771)) || (folderInfo.ContainerClass == StringResources.ReadString(29461)))
                    {
                        nodes[(nodes.Count - 1)].ImageIndex = 2;
                    }
                    else if (value.ToLower().Trim().Contains(StringResources.ReadString(21707)))
                    {
                        nodes[(nodes.Count - 1)].ImageIndex = 14;
                    }
                    else if (value.ToLower().Trim().Contains(StringResources.ReadString(21733)))
                    {
                        nodes[(nodes.Count - 1)].ImageIndex = 17;
                    }
                    else if (value.ToLower().Trim().Contains(StringResources.ReadString(21799)))
                    {
                        nodes[(nodes.Count - 1)].ImageIndex = 18;
                    }
                    else if (value.ToLower().Trim().Contains(StringResources.ReadString(29492)))
                    {
                        nodes[(nodes.Count - 1)].ImageIndex = 9;
                    }
                    else if (value.ToLower().Trim().Contains(StringResources.ReadString(21827)))
                    {
                        nodes[(nodes.Count - 1)].ImageIndex = 13;
                    }
                    else if (value.ToLower().Trim().Contains(StringResources.ReadString(29507)))
                    {
                        nodes[(nodes.Count - 1)].ImageIndex = 6;
                    }

                    // The record is added even when no image test matched, in which case the node
                    // keeps its default image.
                    FolderInfoClass fileInfo = new FolderInfoClass();
                    fileInfo.FolderName = value;
                    fileInfo.Parent = folderInfo.RetrieveFullPath();

                    this.FolderInfos.Add(fileInfo);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When called from a worker thread, it calls itself again through a blocking Invoke, so
        /// the body only runs on the UI thread.
        /// </summary>
        private void RefreshTreeView()
        {
            try
            {
                if (!this.FolderTree.InvokeRequired)
                {
                    // Clearing IsScanCancelled here means a stop chosen during one scan does not
                    // carry over to the next.
                    this.cancelButton.Visible = false;
                    this.IsScanCancelled = false;
                    this.OptionsGroup.Visible = false;

                    this.FolderTree.Sort();

                    if (this.FolderTree.Nodes.Count > 0)
                    {
                        // Selecting the first root can raise OnTreeAfterSelect, which loads that
                        // root with the FolderFilter set on the line before.
                        this.FolderFilter = this.FolderTree.Nodes[0].FullPath;
                        this.FolderTree.SelectedNode = this.FolderTree.Nodes[0];
                        this.FolderTree.Focus();
                        // If the root has no children, FirstNode is null and the exception is
                        // swallowed here, so the focus and filter already set are kept.
                        try
                        {
                            this.FolderTree.SelectedNode.Expand();
                            TreeNode node = this.FolderTree.SelectedNode.FirstNode;

                            node.Expand();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // With an empty tree, the filter falls back to the source directory.
                        this.FolderFilter = this.strSourceDirectory;
                        this.FolderTree.ExpandAll();
                        this.FolderTree.Focus();
                    }
                }
                else
                {
                    MainWindow.CompleteHandler d = new CompleteHandler(this.RefreshTreeView);
                    this.Invoke(d);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Background worker entry point, which makes FillTree run off the UI thread.
        /// </summary>
        private void OnExportDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.FillTree();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The choice takes effect only when FillTree runs later, because this handler only records
        /// it. IsMailboxLoaded switches FillTree to the per-file branch.
        /// </summary>
        private void OnChooseFileClick(object sender, EventArgs e)
        {
            try
            {
                DialogResult dReslt = ImportDialog.ShowDialog();

                string[] files;
                int total;

                // Folder records are cleared only when the user does not cancel.
                if (dReslt != DialogResult.Cancel)
                {
                    this.FolderInfos.Clear();

                    this.IsMailboxLoaded = true;

                    files = this.ImportDialog.FileNames;
                    total = files.Length;

                    if (total > 0)
                    {
                        int separatorIndex = files[0].LastIndexOf(Path.DirectorySeparatorChar);
                        if (separatorIndex != -1)
                        {
                            string strPath = files[0].Substring(0, separatorIndex);
                            // The text box gets the first file's directory without its trailing
                            // separator.
                            this.SourceFolderTextBox.Text = strPath;
                        }
                    }
                }
            }
            catch
            {
                this.OptionsGroup.Visible = false;
            }
        }

        /// <summary>
        /// IsScanCancelled is set to the user's answer, so choosing No also clears a stop that was
        /// requested earlier.
        /// </summary>
        private void OnStopScanClick(object sender, EventArgs e)
        {
            string message = StringResources.ReadString(6541);
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result = MessageBox.Show(message, this.LicenseText, buttons, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
                this.IsScanCancelled = true;
            else
                this.IsScanCancelled = false;
        }

        private void OnLimitIndexChanged(object sender, EventArgs e)
        {
            // The index is stored as it is, and it is -1 when nothing is selected.
            this.PstSizeLimitIndex = this.PstSizeLimitComboBox.SelectedIndex;
        }

        private void OnLimitCheckChanged(object sender, EventArgs e)
        {
            // The size limit box can be used only while the check box is ticked.
            if (this.PstSizeLimitCheckBox.Checked)
                this.PstSizeLimitComboBox.Enabled = true;
            else
                this.PstSizeLimitComboBox.Enabled = false;
        }

        private void OnSplitFilesCheckedChanged(object sender, EventArgs e)
        {
        }

        private void OnOpenWebsiteClick(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(StringResources.ReadString(29514));
        }

        private void OnEmptyClick(object sender, EventArgs e)
        {
        }

        private void OnFormatIndexChanged(object sender, EventArgs e)
        {
            // The encoding box's index is stored in LanguageIndex.
            this.LanguageIndex = this.EncodingComboBox.SelectedIndex;
        }

        private void OnFormatCheckChanged(object sender, EventArgs e)
        {
            // The report check box controls whether the encoding box is enabled.
            if (this.ReportCheckBox.Checked)
                this.EncodingComboBox.Enabled = true;
            else
                this.EncodingComboBox.Enabled = false;
        }

        private void OnLayoutChanged(object sender, EventArgs e)
        {
        }

        private void OnResizeEvent(object sender, EventArgs e)
        {
        }

        private void OnShownEvent(object sender, EventArgs e)
        {
        }

        private void OnLoadEvent(object sender, EventArgs e)
        {
        }

        private void OnFileGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only data rows in the column with index 2 open the menu, because the header row has
            // index -1.
            if (e.RowIndex < 0 || e.ColumnIndex != 2) return;

            // The row index is kept in the menu's Tag, so the menu's item handlers can tell which
            // row was clicked.
            this.FileContextMenu.Tag = e.RowIndex;
            this.FileContextMenu.Show(Cursor.Position);
        }

        /// <summary>
        /// Every readable row value goes into ExcludedFolders, which is rebuilt from scratch each
        /// time. The flag stays true only when every readable row equals resource 7407, and then a
        /// warning is shown and the tab stays as it is. So an empty grid also shows the warning.
        /// </summary>
        private void OnNextClick(object sender, EventArgs e)
        {
            bool flag = true;

            this.ExcludedFolders.Clear();

            foreach (DataGridViewRow row in this.FileGrid.Rows)
            {
                try
                {
                    // A null cell value throws here, so that row is skipped completely and neither
                    // adds to the list nor clears the flag.
                    string strVal = row.Cells[1].Value.ToString();
                    try
                    {
                        // For example, a marker at index 4 leads to Remove(0, 5), which drops the
                        // first five characters. Then every occurrence of two more resource
                        // strings is removed.
                        int markerIndex = strVal.IndexOf(StringResources.ReadString(17060), 0);

                        if (markerIndex != -1)
                        {
                            strVal = strVal.Remove(0, (markerIndex + 1));
                            strVal = (strVal.Replace(StringResources.ReadString(29593), "")).Replace(StringResources.ReadString(17065), "");
                        }
                    }
                    catch
                    {
                    }
                    this.ExcludedFolders.Add(strVal);

                    if (strVal != StringResources.ReadString(7407))
                    {
                        flag = false;
                    }
                }
                catch
                {
                }
            }
            if (flag)
            {
                string message = StringResources.ReadString(29596);
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, this.LicenseText, buttons, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Once at least one row has another value, adding files is disabled and the first
                // tab is shown.
                this.AddFileButton.Enabled = false;
                this.mainTabs.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns to the first tab, hides the progress controls and output path controls, and
        /// shows the user and host controls again. The output kind and the action button text are
        /// set back to their resource values.
        /// </summary>
        private void OnResetClick(object sender, EventArgs e)
        {
            this.mainTabs.SelectedIndex = 0;
            this.progressBar.Visible = false;
            this.ProgressLabel.Visible = false;
            this.ProgressLabel.Text = "";
            this.OutputKind = StringResources.ReadString(7048);
            this.FileNameLayoutComboBox.Enabled = false;
            this.FileNameLayoutComboBox.Visible = false;
            this.FileNameLayoutLabel.Visible = false;
            this.ProtocolLabel.Visible = false;
            this.outputPathTextBox.Visible = false;
            this.browseButton.Visible = false;
            this.PasswordLabel.Visible = true;
            this.UserTextBox.Visible = true;
            this.HostLabel.Visible = true;
            this.HostTextBox.Visible = true;
            this.UserTextBox.Enabled = true;
            this.HostTextBox.Enabled = true;
            this.FileNameTextBox.Enabled = true;
            this.SplitSizeTextBox.Enabled = true;
            this.actionButton.Text = StringResources.ReadString(6096);
        }

        private void OnTabSelected(object sender, EventArgs e)
        {
            // The tab text is trimmed before it is compared with resource 6067.
            string selectedTabText = this.mainTabs.SelectedTab.Text.Trim();

            if (selectedTabText == StringResources.ReadString(6067))
            {
                this.actionButton.Text = StringResources.ReadString(6023);
                // Modes 24, 25 and 26 with the box checked get the same button text that
                // OnSkipEmptyCheckedChanged sets, so both paths agree.
                if (((this.selectedMode == (int)SaveOptions.ExtractAttachment) || (this.selectedMode == (int)SaveOptions.ConvertEmailsToFile) || (this.selectedMode == (int)SaveOptions.ExportContacts)) && (this.SkipEmptyCheckBox.Checked))
                {
                    this.actionButton.Text = StringResources.ReadString(6096);
                }
            }
        }

        private void OnSkipEmptyCheckedChanged(object sender, EventArgs e)
        {
            // Uses the same pair of button texts as OnTabSelected, so the text agrees whichever
            // handler runs last.
            if (this.SkipEmptyCheckBox.Checked)
                this.actionButton.Text = StringResources.ReadString(6096);
            else
                this.actionButton.Text = StringResources.ReadString(6023);
        }

        private void OnSourceIndexChanged(object sender, EventArgs e)
        {
            // Stores the encoding box's index in LanguageIndex, as OnFormatIndexChanged does.
            this.LanguageIndex = this.EncodingComboBox.SelectedIndex;
        }

        private void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // While the scan worker is busy, the selection is set back to LastSelectedNode,
                // and nothing is loaded.
                if (this.ScanWorker != null && this.ScanWorker.IsBusy)
                {
                    this.FolderTree.SelectedNode = this.LastSelectedNode;
                    return;
                }
            }
            catch
            {
            }
            try
            {
                this.LoadSelectedFolder();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works from the selected node's Name values, not from its text. It gives up at once while
        /// FolderFilter is empty, which is the case before any fill has set it. The outcome is
        /// either a background scan of a mailbox file or a new FolderFilter.
        /// </summary>
        private void LoadSelectedFolder()
        {
            string strdest = string.Empty;
            try
            {
                string strfile = string.Empty;
                List<string> directory_name = new List<string>();
                TreeNode nod;
                string str, path, part;
                bool flag;
                int i, j, count;
                TreeNode node;
                List<object> workerArgs;

                if (this.FolderFilter != string.Empty)
                {
                    strfile = string.Empty;
                    directory_name.Clear();

                    directory_name.Add(this.FolderTree.SelectedNode.Name);
                    this.LastSelectedNode = this.FolderTree.SelectedNode;

                    // Ancestor names are collected upward, and the machine root is skipped, so the
                    // list runs from the selected node to the outermost directory.
                    nod = this.FolderTree.SelectedNode.Parent;
                    while (nod != null)
                    {
                        if (nod.Name != Environment.MachineName)
                        {
                            directory_name.Add(nod.Name);
                        }
                        nod = nod.Parent;
                    }
                    str = string.Empty;
                    path = string.Empty;

                    flag = false;
                    int index = 0;

                    // Names are joined from the outermost inward with separator 7414, until the
                    // first prefix that is an existing file. For example, with the names Inbox,
                    // a.mbox and C:\mail, i=1 finds the file, so path is the file path, index is 0
                    // and flag is true. If the selected node is the file itself, index is -1.
                    for (i = directory_name.Count - 1; (i >= 0); i--)
                    {
                        part = directory_name[i];
                        str += part;

                        if (File.Exists(str))
                        {
                            index = (i - 1);
                            flag = true;

                            path = str;
                            break;
                        }
                        if (i != 0)
                            str += StringResources.ReadString(7414);
                    }

                    // Counts all descendants at every depth. A lone child holding the placeholder
                    // text from FillTree is removed, so the count drops to 0.
                    count = this.FolderTree.SelectedNode.GetNodeCount(true);
                    try
                    {
                        if (count == 1)
                        {
                            node = this.FolderTree.SelectedNode.Nodes[0];

                            if (node.Text == StringResources.ReadString(29284))
                            {
                                this.FolderTree.SelectedNode.Nodes.Clear();
                                count = this.FolderTree.SelectedNode.GetNodeCount(true);
                            }
                        }
                    }
                    catch
                    {
                    }

                    bool btstatus = false;

                    // A node in TreeNodeList is scanned even when it already has children.
                    for (j = 0; j < this.TreeNodeList.Count; j++)
                    {
                        if ((this.FolderTree.SelectedNode == this.TreeNodeList[j]))
                        {
                            btstatus = true;
                            break;
                        }
                    }
                    // A scan starts either when the selected node is the file itself, a file was
                    // found and the node has no real children, or when the node is in
                    // TreeNodeList.
                    if ((index == -1 && flag && count <= 0) || btstatus)
                    {
                        // If ScanMboxFile fails, the code falls through and only updates
                        // FolderFilter.
                        bool scanned = this.ScanMboxFile(this.FolderTree.SelectedNode, path, true);

                        if (scanned)
                        {
                            this.OptionsGroup.Visible = true;
                            this.cancelButton.Visible = true;

                            workerArgs = new List<object>();
                            workerArgs.Add(this.FolderTree.SelectedNode);
                            workerArgs.Add(path);

                            // The worker receives a two-item list: the node first and then the
                            // file path. Returning here leaves FolderFilter as it was.
                            this.ScanWorker.RunWorkerAsync(workerArgs);

                            return;
                        }
                    }

                    strfile = string.Empty;

                    if ((flag) && (index >= 0))
                    {
                        // Joins the names below the file, from the outermost down to the selected
                        // node, with separator 24887. This separator differs from the one used for
                        // the file path.
                        for (int tnCount = index; tnCount >= 0; tnCount--)
                        {
                            part = directory_name[tnCount];
                            strfile += part;
                            if (tnCount != 0)
                                strfile += StringResources.ReadString(24887);
                        }
                    }

                    // Inside a mailbox file the filter is the file path followed by the folder
                    // path inside it; otherwise it is the joined node path.
                    if (path.Length > 0)
                        this.FolderFilter = path + (strfile.Length > 0 ? StringResources.ReadString(7414) + strfile : string.Empty);
                    else
                        this.FolderFilter = str;
                    str = str.Replace(this.FolderFilter, string.Empty);
                }
                else
                {
                    // The selection is ignored until a fill or refresh has set FolderFilter.
                    return;
                }
            }
            catch
            {
            }
        }
    }
}
