/*
 * Runs the MBOX extraction passes and the folder scan that fills the source tree. Both run methods
 * walk srcMboxFiles in order, pick an output folder for each file, hand the file to
 * ReadFolderStructure, then log, reset the controls, report and open the output in Explorer.
 * ScanMailboxFolders walks a source directory and adds mail-like files and mail-bearing subfolders
 * to FolderTree through AddTreeNode. AddPathNodes then builds nested nodes under each parsed file.
 * Tree additions go through FolderTree.Invoke, and the new node comes back in the shared
 * SelectedTreeNode field, so callers read that field right after each Invoke.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using EmbeddedResources;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {

        /// <summary>
        /// Handles each queued source file with ReadFolderStructure in mode 4, then reports and
        /// opens the results. Any exception from the loop or the reporting ends the run with its
        /// message in a plain message box, and ResetControlState is then not reached.
        /// </summary>
        private void RunExtraction()
        {
            try
            {
                int loopIndex = 0;
                while (loopIndex < srcMboxFiles.Count)
                {
                    // Cancellation is checked here only between files, so a file already handed to
                    // ReadFolderStructure is not interrupted by this check.
                    if (IsCancelled == true)
                    {
                        break;
                    }
                    string singleMboxFile = string.Empty;
                    // The file name is the text after the last backslash, e.g. C:\mail\a.mbox
                    // gives a.mbox. A path with no backslash leaves the name empty.
                    int intLastIndexOfBackSlash = srcMboxFiles[loopIndex].ToString().LastIndexOf(@"\");

                    if (intLastIndexOfBackSlash != -1)
                        singleMboxFile = srcMboxFiles[loopIndex].ToString().Substring(intLastIndexOfBackSlash + 1);

                    string directory = string.Empty;

                    // With IncludeAttachments checked, every file writes straight into the output
                    // folder. Otherwise each file gets its own subfolder named after it, e.g.
                    // D:\out\a.mbox. An empty name turns that into D:\out\, so CreateDirectory
                    // only ensures the output folder itself.
                    if (IncludeAttachments.Checked == true)
                    {
                        directory = outputPathTextBox.Text;
                    }
                    else
                    {
                        directory = outputPathTextBox.Text + @"\" + singleMboxFile;

                        // CreateDirectory also creates missing parent folders and does nothing if
                        // the folder already exists.
                        System.IO.Directory.CreateDirectory(directory);
                    }

                    string stLogFile = directory + @"\" + singleMboxFile + @"_Log.txt";
                    // ReadFolderStructure gets the folder chosen above and the full source path;
                    // what mode 4 selects is decided inside that method.
                    ReadFolderStructure(4, null, directory, srcMboxFiles[loopIndex].ToString(), "", null);
                    loopIndex = loopIndex + 1;

                }

                string msg;
                // When IsRegistryFound is set, an extra notice is shown before the completion
                // message; msg is overwritten just below either way.
                if (IsRegistryFound == true)
                {
                    msg = StringResources.ReadString(28025);
                    TopMostMessageBox.Show(msg, LicenseText);
                }

                // A cancelled run reports a resource message instead of the success text, and both
                // get the trimmed output path appended.
                if (IsCancelled == true)
                {
                    msg = StringResources.ReadString(28307);
                }
                else
                    msg = "Conversion Completed Successfully";
                msg += " \n Output Directory is : " + outputPathTextBox.Text.Trim();

                //Saving Log file
                try
                {
                    // Log writes are best effort: a failure in AppendToLogFile is swallowed, so
                    // the completion message and the Explorer launch still happen.
                    string logEntry = StringResources.ReadString(28470) + outputPathTextBox.Text.Trim();
                    AppendToLogFile(logEntry);
                    if (IsCancelled == true)
                        AppendToLogFile(StringResources.ReadString(28509));
                    else
                        AppendToLogFile(StringResources.ReadString(28558));
                }
                catch
                { }

                // The output path is read before ResetControlState, so the folder opened at the
                // end is the one this run used, whatever the reset does to the text box.
                string outputDirectory = outputPathTextBox.Text;
                ResetControlState();

                TopMostMessageBox.Show(msg, LicenseText);

                #region code to open redirect pdf

                // The help PDF is looked up in the installation folder and opened through Explorer
                // only if it is there; a missing file is not an error.
                String strPDFFile = strInstallationPath + @"\Aspose.Email.MBOXAttachmentExtractor.pdf";

                if (File.Exists(strPDFFile))
                {
                    Process.Start("explorer.exe", strPDFFile);
                }
                #endregion
                // Explorer is started only if the output folder exists at this point.
                if (System.IO.Directory.Exists(outputDirectory))
                    Process.Start("explorer.exe", outputDirectory);
            }
            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same flow as RunExtraction, with these differences: every file always gets
        /// its own subfolder, MailboxName is set to the file name, ReadFolderStructure runs in mode
        /// 3, the registry notice uses another resource, and the PDF is looked up in DataDirectory.
        /// </summary>
        private void RunExtractionWithTimestamp()
        {
            try
            {
                int loopIndex = 0;
                while (loopIndex < srcMboxFiles.Count)
                {
                    if (IsCancelled == true)
                    {
                        break;
                    }
                    string singleMboxFile = string.Empty;
                    int intLastIndexOfBackSlash = srcMboxFiles[loopIndex].ToString().LastIndexOf(@"\");

                    if (intLastIndexOfBackSlash != -1)
                    {
                        singleMboxFile = srcMboxFiles[loopIndex].ToString().Substring(intLastIndexOfBackSlash + 1);
                        // MailboxName keeps its previous value when the path has no backslash, so
                        // it reflects the current file only for paths that contain one.
                        MailboxName = singleMboxFile;
                    }

                    // There is no IncludeAttachments branch here, so a per-file folder is created
                    // in every case.
                    string directory = outputPathTextBox.Text + @"\" + singleMboxFile;
                    System.IO.Directory.CreateDirectory(directory);

                    ReadFolderStructure(3, null, directory, srcMboxFiles[loopIndex].ToString(), "", null);
                    loopIndex = loopIndex + 1;
                }

                string msg;
                if (IsRegistryFound == true)
                {
                    msg = StringResources.ReadString(28662);
                    TopMostMessageBox.Show(msg, LicenseText);
                }

                if (IsCancelled == true)
                {
                    msg = StringResources.ReadString(28307);
                }
                else
                    msg = "Conversion Completed Successfully";
                msg += " \n Output Directory is : " + outputPathTextBox.Text.Trim();

                //Saving Log file
                try
                {
                    string logEntry = StringResources.ReadString(28470) + outputPathTextBox.Text.Trim();
                    AppendToLogFile(logEntry);
                    if (IsCancelled == true)
                        AppendToLogFile(StringResources.ReadString(28509));
                    else
                        AppendToLogFile(StringResources.ReadString(28558));
                }
                catch
                { }

                string outputDirectory = outputPathTextBox.Text;
                ResetControlState();

                TopMostMessageBox.Show(msg, LicenseText);

                // Here the PDF comes from DataDirectory, not from the installation folder.
                String strPDFFile = DataDirectory + @"\Aspose.Email.MBOXAttachmentExtractor.pdf";

                if (File.Exists(strPDFFile))
                    Process.Start("explorer.exe", strPDFFile);

                if (System.IO.Directory.Exists(outputDirectory))
                {
                    Process.Start("explorer.exe", outputDirectory);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Returns the text before the last backslash, e.g. C:\a\b gives C:\a and C:\ gives C:. A
        /// path with no backslash comes back unchanged.
        /// </summary>
        private string GetParentPath(string strPath)
        {
            string strTmp;
            int intIndexPos = strPath.LastIndexOf(@"\");
            if (intIndexPos != -1)
            {
                strTmp = strPath.Substring(0, intIndexPos);
            }
            else
                strTmp = strPath;
            return strTmp;
        }

        /// <summary>
        /// Decides whether the window may close. While WorkerThread is set, the close is refused
        /// after a notice. Otherwise the user is asked, and Yes ends the processes matched below.
        /// Exceptions are swallowed, so one thrown before e.Cancel is set lets the close go ahead.
        /// </summary>
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {

            try
            {


                string confirmStr;
                MessageBoxButtons btn;
                DialogResult dlg;

                if (WorkerThread != null)
                {

                    // The worker is paused while the modal notice is up and resumed after the
                    // notice is dismissed, so work halts only while the dialog is open.
                    WorkerThread.Suspend();

                    confirmStr = "Note : We are processing your requested file and allowing this operation to be cancelled might cause invalid result. Hence please continue.";


                    btn = MessageBoxButtons.OK;

                    MessageBox.Show(confirmStr, LicenseText,
                        btn, MessageBoxIcon.Exclamation);

                    if (WorkerThread != null)
                    {
                        WorkerThread.Resume();
                    }

                    // Setting Cancel keeps the form open; the notice offers only OK, so a running
                    // job cannot be stopped from here.
                    e.Cancel = true;
                    return;
                }


                confirmStr = "Do you want to stop the operation?";
                btn = MessageBoxButtons.YesNo;
                dlg = MessageBox.Show(confirmStr, LicenseText, btn,
                    MessageBoxIcon.Question);

                if (dlg == DialogResult.Yes)
                {

                    // The match is a substring test on the lower-cased process name, so every
                    // running process whose name contains that text is ended, which may include
                    // this one.
                    Process[] processes = Process.GetProcesses();

                    for(int i=0;i< processes.Length; i++)
                    {
                        Process currentProcess = processes[i];
                        string currentProcessName = currentProcess.ProcessName.ToLower();
                        if (currentProcessName.Contains("mboxattachmentextractorwizard"))
                        {
                            currentProcess.Kill();
                        }
                    }
                    
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch
            { }
        }

     

        /// <summary>
        /// These three resize handlers have empty bodies, so raising them has no effect.
        /// </summary>
        private void HandleFormResizeBegin(object sender, EventArgs e)
        {

        }

        private void HandleFormResizeEnd(object sender, EventArgs e)
        {

        }

        private void HandleFormSizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the default output folder when the output option changes, but only while
        /// SelectAllCheckBox is visible; a hidden box leaves everything unchanged. Both branches
        /// set OutputKind to DocumentStructure.
        /// </summary>
        private void HandleOutputOptionChanged(object sender, EventArgs e)
        {
            int separatorIndex;

            if (SelectAllCheckBox.Visible == true)
            {
                if (SelectAllCheckBox.Checked == true)
                {

                    // When checked, output goes to the parent of strSourceDirectory, e.g.
                    // C:\mail\in gives C:\mail, and browsing is disabled so the path stays put.
                    separatorIndex = strSourceDirectory.LastIndexOf(@"\");
                    if (separatorIndex != -1)
                    {
                        outputPathTextBox.Text = strSourceDirectory.Substring(0, separatorIndex);
                    }
                    else
                        outputPathTextBox.Text = strSourceDirectory;

                    OutputKind = "DocumentStructure";
                    browseButton.Enabled = false;
                }
                else
                {


                    // When unchecked, output goes to a desktop folder named with today's date as
                    // day, abbreviated month and year, and browsing is enabled. The folder is not
                    // created here.
                    DateTime dt = DateTime.Now;
                    string DateAndTime = dt.ToString("dd-MMM-yyyy");
                    string desktoppath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    desktoppath = desktoppath + @"\MBOXAttachmentExtractor-Output-" + DateAndTime;
                    outputPathTextBox.Text = desktoppath;
                    OutputKind = "DocumentStructure";
                    browseButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Launches the program whose path is resource 29214, passing RegistryPath as its argument,
        /// only if that file exists. It waits for the program to exit, then reloads the
        /// installation settings and reapplies the default options. The form does not respond while
        /// it waits.
        /// </summary>
        private void RunExternalTool(object sender, EventArgs e)
        {
            if (File.Exists(StringResources.ReadString(29214)))
            {
                Process theProcess = Process.Start(StringResources.ReadString(29214), RegistryPath);
                theProcess.WaitForExit();
                LoadInstallationSettings();
                SetDefaultOptions();
            }
        }

        /// <summary>
        /// Opens the purchase page with the shell's default handler for web addresses.
        /// </summary>
        private void OpenPurchaseLink(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo("http://www.vendor.example/purchase/buy.aspx#generic"));
        }

        /// <summary>
        /// Adds one node and returns it through SelectedTreeNode, which callers read after
        /// FolderTree.Invoke returns. The first node added to an empty tree goes to the top level
        /// whatever treeNodes is. Each node's key equals its text, and AddPathNodes relies on that
        /// when it looks nodes up with ContainsKey.
        /// </summary>
        public void AddTreeNode(TreeNode treeNodes, string strSource, int iImage, int yImage)
        {
            // ItemsLabel shows the last added name as progress text.
            ItemsLabel.Text = strSource + " is added to the tree view.";

            if (FolderTree.Nodes.Count == 0)
            {
                SelectedTreeNode = FolderTree.Nodes.Add(strSource, strSource, iImage, yImage);
                // Nodes[0] is the node just added, since the tree was empty.
                FolderTree.SelectedNode = FolderTree.Nodes[0];
                SelectedTreeNode.Checked = true;
                FolderTree.Focus();
            }
            else
            {
                SelectedTreeNode = treeNodes.Nodes.Add(strSource, strSource, iImage, yImage);
                // Only a child named "- Mail Messages" starts checked; other children keep the
                // default unchecked state.
                if (strSource == "- Mail Messages")
                {
                    SelectedTreeNode.Checked = true;
                }

            }
        }

        /// <summary>
        /// Adds the mail files and mail-bearing subfolders under strsDirectory to the tree,
        /// recursing into a subfolder only if it holds at least one mail file somewhere beneath it.
        /// A subfolder that cannot be listed is skipped; any other exception ends the scan of that
        /// level silently.
        /// </summary>
        private void ScanMailboxFolders(string strsDirectory, TreeNode parentNode)
        {

            try
            {
                string strTemp = System.IO.Path.GetTempPath();
                strTemp += @"ASP_OUTLOOK";
                string dir = string.Empty;
                // Only this level's files are listed here; subfolders are handled in the second
                // pass below.
                String[] givenFiles = Directory.GetFiles(strsDirectory, "*.*", SearchOption.TopDirectoryOnly);
                for (int ctr = 0; ctr < givenFiles.Length; ctr++)
                {
                    // IsScanCancelled stops the scan of files at this level, but the subfolder pass
                    // below still runs.
                    if (IsScanCancelled == true)
                    {
                        break;
                    }

                    dir = givenFiles[ctr];
                    // A file counts as mail by its extension (.eml, .emlx or .msg, in any case)
                    // or, failing that, by a first line that starts with To: or From:.
                    if (dir.ToLower().EndsWith(".eml") || dir.ToLower().EndsWith(".emlx") || dir.ToLower().EndsWith(".msg") || dir.ToLower().StartsWith(".eml"))
                    {
                        string strFileName = string.Empty;
                        int indexofBack = dir.LastIndexOf(Path.DirectorySeparatorChar);
                        if (indexofBack != -1)
                        {
                            strFileName = dir.Substring(indexofBack + 1);
                        }

                        // Invoke blocks until the UI thread has added the node, so
                        // SelectedTreeNode holds the new file node on the next line. Image 23 is
                        // used for files here and 22 for folders below.
                        FolderTree.Invoke(new Add(AddTreeNode), parentNode, strFileName, 23, 23);

                        TreeNode fileNode = SelectedTreeNode;
                        // If ScanMboxFile reports success, the file node's children are checked
                        // and a "- Mail Messages" child is added under it through AddPathNodes.
                        bool ret = ScanMboxFile(fileNode, dir, true);
                        if (ret == true)
                        {
                            CheckChildNodes(fileNode);
                            AddPathNodes(@"- Mail Messages", fileNode);
                        }

                    }
                    else
                    {
                        // A file without a mail extension is sniffed: only its first line is read,
                        // and any failure to open or read it leaves looksLikeMail false.
                        bool looksLikeMail = false;
                        StreamReader reader = null;

                        try
                        {
                            reader = null;
                            reader = new StreamReader(dir);
                            if (reader != null)
                            {
                                string strLine = reader.ReadLine();
                                // If the file is empty, ReadLine returns null, and the exception
                                // is swallowed, so the file is skipped. The catch closes the
                                // reader on that path.
                                if (strLine.IndexOf("To: ") == 0 || strLine.IndexOf("From: ") == 0)
                                {
                                    looksLikeMail = true;
                                }
                                // Close the reader
                                reader.Close();
                            }
                        }
                        catch
                        {
                            if (reader != null)
                                reader.Close();
                        }
                        if (looksLikeMail == true)
                        {
                            string strFileName = string.Empty;
                            int indexofBack = dir.LastIndexOf(Path.DirectorySeparatorChar);
                            if (indexofBack != -1)
                            {
                                strFileName = dir.Substring(indexofBack + 1);
                            }

                            // The node handling here is the same as for files with a mail
                            // extension.
                            FolderTree.Invoke(new Add(AddTreeNode), parentNode, strFileName, 23, 23);

                            TreeNode fileNode = SelectedTreeNode;
                            bool ret = ScanMboxFile(fileNode, dir, true);
                            if (ret == true)
                            {
                                CheckChildNodes(fileNode);
                                AddPathNodes(@"- Mail Messages", fileNode);
                            }

                        }
                    }

                }


                //If this is a directory, process each file contained in this directory.
                #region for directory only
                dir = string.Empty;
                String[] dirs = Directory.GetDirectories(strsDirectory, "*.*", SearchOption.TopDirectoryOnly);
                for (int dirctr = 0; dirctr < dirs.Length; dirctr++)
                {
                    dir = dirs[dirctr];
                    string strFolderName = string.Empty;
                    int indexofBackSlash = dir.LastIndexOf(Path.DirectorySeparatorChar);
                    if (indexofBackSlash != -1)
                    {
                        strFolderName = dir.Substring(indexofBackSlash + 1);
                    }
                    // This is a recursive search of the whole subtree, used only to decide whether
                    // the folder deserves a node. Deep trees are therefore read again on each
                    // level of recursion. A folder somewhere below that denies access makes the
                    // listing throw; only this folder is then left out, not its siblings.
                    String[] insideFiles = new String[0];
                    try
                    {
                        insideFiles = Directory.GetFiles(dir, "*.*", SearchOption.AllDirectories);
                    }
                    catch
                    {
                    }
                    // A folder counts if any file anywhere below it passes the same extension or
                    // first-line test, and the search stops at the first match. An empty or
                    // unreadable subtree gets no node.
                    if (insideFiles.Length > 0)
                    {
                        bool bResult = false;
                        for (int inctr = 0; inctr < insideFiles.Length; inctr++)
                        {
                            string insideFile = insideFiles[inctr];
                            if (insideFile.ToLower().EndsWith(".eml") || insideFile.ToLower().EndsWith(".emlx") || insideFile.ToLower().EndsWith(".msg") || insideFile.ToLower().StartsWith(".eml"))
                            {
                                bResult = true;
                                break;
                            }
                            else
                            {
                                bool looksLikeMail = false;
                                 StreamReader reader = null;

                                try
                                {
                                    reader = null;
                                    reader = new StreamReader(insideFile);
                                    if (reader != null)
                                    {
                                        string strLine = reader.ReadLine();
                                        if (strLine.IndexOf("To: ") == 0 || strLine.IndexOf("From: ") == 0)
                                        {
                                            looksLikeMail = true;
                                        }
                                        // Close the reader
                                        reader.Close();
                                    }
                                }
                                catch
                                {
                                    if (reader != null)
                                        reader.Close();
                                }
                                if (looksLikeMail == true)
                                {
                                    bResult = true;
                                    break;
                                }


                            }
                        }
                        if (bResult == true)
                        {

                            // The folder node is added first and then scanned recursively. A
                            // folder with no mail files of its own still appears when mail lies
                            // deeper below it.
                            FolderTree.Invoke(new Add(AddTreeNode), parentNode, strFolderName, 22, 22);
                            TreeNode folderNode = SelectedTreeNode;
                            ScanMailboxFolders(dir, folderNode);
                        }

                    }
                }
                #endregion
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Splits uniqueKey on '/' and adds one nested node per segment, reusing an existing child
        /// with the same key. For example, "A/B" adds A under parentNode and B under A.
        /// </summary>
        private void AddPathNodes(string uniqueKey, TreeNode parentNode)
        {
            // Any exception ends the walk quietly and keeps the nodes added so far.
            try
            {
                string logicalPath = string.Empty;
                bool flg = true;
                // Each pass takes the text up to the first '/' as the segment; flg stays true only
                // while a slash was found.
                while (flg)
                {
                    int idx = uniqueKey.IndexOf('/', 0);
                    if (idx != -1)
                    {
                        flg = true;
                        logicalPath = uniqueKey.Substring(0, idx);
                    }
                    else
                    {
                        flg = false;
                        logicalPath = uniqueKey;
                    }
                    string lstr = logicalPath;
                    int ImgIndex = 22;
                    // The icon comes from the first keyword the lower-cased, trimmed segment
                    // contains, tested in this order. For example, "Sent Items" gets 17, while
                    // "Notes sent" gets 8 because notes is tested first. A segment with no match
                    // keeps the folder image 22.
                    if (lstr.ToLower().Trim().Contains("inbox") || lstr.ToLower().Trim().Contains(StringResources.ReadString(29389)) || lstr.ToLower().Trim().Contains(StringResources.ReadString(29408)) || lstr.ToLower().Trim().Contains(StringResources.ReadString(21754)))
                    {
                        ImgIndex = 3;
                    }
                    else if (lstr.ToLower().Trim().Contains("calendar"))
                    {
                        ImgIndex = 2;
                    }
                    else if (lstr.ToLower().Trim().Contains("contacts"))
                    {
                        ImgIndex = 4;
                    }
                    else if (lstr.ToLower().Trim().Contains("journal"))
                    {
                        ImgIndex = 5;
                    }
                    else if (lstr.ToLower().Trim().Contains("notes"))
                    {
                        ImgIndex = 8;
                    }
                    else if (lstr.ToLower().Trim().Contains("sent"))
                    {
                        ImgIndex = 17;
                    }
                    else if (lstr.ToLower().Trim().Contains("tasks"))
                    {
                        ImgIndex = 13;
                    }
                    else if (lstr.ToLower().Trim().Contains("deleted items"))
                    {
                        ImgIndex = 18;
                    }

                    TreeNode tn = null;
                    // An existing child with this key is reused, so repeated paths do not
                    // duplicate nodes.
                    if (!parentNode.Nodes.ContainsKey(lstr))
                    {
                        FolderTree.Invoke(new Add(AddTreeNode), parentNode, lstr, ImgIndex, ImgIndex);
                        tn = SelectedTreeNode;
                        // Only a newly added "- Mail Messages" node makes CheckParentNode run on
                        // its parent; a reused one does not.
                        if (lstr == "- Mail Messages")
                        {
                            CheckParentNode(parentNode);
                        }
                    }
                    else
                    {
                        tn = parentNode.Nodes[lstr];
                    }

                    // After a slash, the consumed part is removed and the rest is handled by
                    // recursion under this segment's node. For example, with "A/B/", A is added,
                    // the rest "B/" recurses, B is added, the remainder is empty, and the loop
                    // stops, so a trailing slash adds no empty node.
                    if (flg)
                    {
                        uniqueKey = uniqueKey.Remove(0, idx + 1);
                        if (uniqueKey.Length > 0)
                        {
                            AddPathNodes(uniqueKey, tn);
                            return;
                        }
                        flg = false;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
