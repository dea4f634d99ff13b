/*
 * Runs a step-based conversion wizard on the form, with CurrentStep as the shared state for every
 * step. HandleNextClick checks the step being entered. Entering step 3 starts ExportWorker, which
 * fills FolderTree. Leaving step 3 turns the checked tree paths into srcMboxFiles (distinct file
 * paths) and PendingFiles (distinct file names). From step 5 on, it starts a WorkerThread that
 * does the extraction, or pauses that thread to ask whether to stop. HandleCancelClick either
 * pauses the running thread around a message or steps back one page. On form load, settings are
 * read, defaults are applied and the certificate callback is registered, in that order.
 */
#region Namespaces

using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Collections.Generic;
using EmbeddedResources;
#endregion

namespace PSTConverterWizard
{
	public partial class MainWindow : System.Windows.Forms.Form
	{
        /// <summary>
        /// CurrentStep + 1 is the step about to be entered. Entering 3 or 4 falls through to the
        /// increment at the bottom once validation passes. Entering 5 or later always returns
        /// early, so CurrentStep stays where it is while a conversion is started or paused.
        /// </summary>
        private void HandleNextClick(object sender, System.EventArgs e)
        {
            if ((CurrentStep + 1) == 3 && (SourceFolderTextBox.Text.Length == 0))
            {
                // The caption of the current tab is changed as well as the message box shown, so
                // the warning stays visible after the box is closed.
                mainTabs.SelectedTab.Text = " Enter virtual printer folder !";
                string strMsg = " Please enter virtual printer folder !";
                MessageBoxButtons mesbut = MessageBoxButtons.OK;
                MessageBox.Show(strMsg, LicenseText, mesbut, MessageBoxIcon.Exclamation);
                return;
            }
            else if ((CurrentStep + 1) == 4)
            {
                // Leaving step 3 while ExportWorker or ScanWorker is still filling the tree would
                // read an incomplete selection, so the move is refused until both finish.
                try
                { if ((ScanWorker != null && ScanWorker.IsBusy) || ExportWorker.IsBusy) { string strMsg = "Please wait for the folder list.\nIt may take some minutes."; MessageBoxButtons mesbut = MessageBoxButtons.OK; MessageBox.Show(strMsg, LicenseText, mesbut, MessageBoxIcon.Stop); return; } }
                catch { }
                //Specify exportable folders
                List<string> selectedPaths = CollectCheckedPaths(this.FolderTree.Nodes);
                // Returning here leaves srcMboxFiles and PendingFiles as they were, because they
                // are cleared only after a non-empty selection is confirmed.
                if (selectedPaths.Count == 0)
                {
                    string strMsg = "Please select exportable folder.";
                    MessageBoxButtons mesbut = MessageBoxButtons.OK;
                    MessageBox.Show(strMsg, LicenseText, mesbut, MessageBoxIcon.Exclamation);
                    return;
                }

                //Clear file list and store source folder
                this.srcMboxFiles.Clear();
                // Both lists are rebuilt from scratch each time step 3 is left, so going back and
                // forward again does not pile up entries.
                this.PendingFiles.Clear();
                // The folder typed in SourceFolderTextBox is recorded as the source directory. Later it
                // is copied into RunSourceDirectory when the run starts.
                this.strSourceDirectory = SourceFolderTextBox.Text;
                this.ListSelectedPath = selectedPaths;

                //Enumerate exportable folders and store selected mbox files
                for (int i = 0; i < this.ListSelectedPath.Count; i++)
                {
                    string strFileName = ListSelectedPath[i];

                    bool isFile = true;
                    bool isFileExist = false;
                    // Trailing segments are stripped until the path names an existing file, so a
                    // checked node inside an mbox maps back to that mbox. For example,
                    // "C:\mail\Inbox.mbox\Sub" fails File.Exists and becomes "C:\mail\Inbox.mbox",
                    // which exists, so the loop stops. If no backslash is left, the path is
                    // dropped.
                    while (isFile)
                    {
                        if (File.Exists(strFileName) == true)
                        {
                            isFileExist = true;
                            break;
                        }
                        int indexChar = strFileName.LastIndexOf('\\');

                        if (indexChar == -1)
                        {
                            isFile = false;
                            break;
                        }
                        strFileName = strFileName.Substring(0, indexChar);
                    }
                    if (isFileExist)
                    {
                        // This is a linear scan with a case-sensitive comparison, so one file
                        // checked through several of its folders is added to srcMboxFiles only
                        // once.
                        bool isFileAdd = false;
                        for (int iCount = 0; iCount < srcMboxFiles.Count; iCount++)
                        {
                            if (strFileName == srcMboxFiles[iCount].ToString())
                            {
                                isFileAdd = true;
                                break;
                            }
                        }
                        if (isFileAdd == false)
                            srcMboxFiles.Add(strFileName);
                        try
                        {
                            string strItem = string.Empty;
                            // strItem is the part after the last backslash, that is, the bare file
                            // name kept in PendingFiles.
                            int indexChar = strFileName.LastIndexOf('\\');
                            if (indexChar != -1)
                            {
                                strItem = strFileName.Substring(indexChar + 1);
                                bool isAdd = false;
                                // A name is skipped when it equals, case-insensitively, a name
                                // already pending. For example, "Inbox.mbox" is still added if
                                // "Inbox" is already in the list.
                                for (int iCount = 0; iCount < PendingFiles.Count; iCount++)
                                {
                                    try
                                    { if (string.Equals(strItem, PendingFiles[iCount], StringComparison.OrdinalIgnoreCase)) { isAdd = true; break; } }
                                    catch { }
                                }
                                if (isAdd == false)
                                    PendingFiles.Add(strItem);
                            }
                        }
                        catch { }
                    }

                }
            }
            else if ((CurrentStep + 1) >= 5)
            {
                try
                {
                    // "Finish" is the label set when a worker is started, so this branch handles a
                    // click during a running conversion.
                    if (this.actionButton.Text == "Finish")
                    {
                        // The thread is paused while the question is open. IsCancelled is written
                        // for both answers, so a "No" clears any earlier "Yes".
                        if (WorkerThread != null)
                            WorkerThread.Suspend();
                        string strMsg = " Do you want to stop the conversion process";
                        MessageBoxButtons mesbut = MessageBoxButtons.YesNo;
                        DialogResult mesres = MessageBox.Show(strMsg, LicenseText, mesbut, MessageBoxIcon.Question);
                        if (mesres == DialogResult.Yes)
                            this.IsCancelled = true;
                        else
                            this.IsCancelled = false;
                        if (WorkerThread != null)
                            WorkerThread.Resume();
                    }
                    else
                    {
                        // The source directory is fixed for this run at start, so later edits to
                        // the step 3 value do not affect it.
                        this.RunSourceDirectory = this.strSourceDirectory;
                        // The progress bar gets one unit per distinct file chosen at step 4.
                        this.progressBar.Maximum = this.srcMboxFiles.Count;
                        if (this.srcMboxFiles.Count == 0)
                        {
                            string strMsg = "Please select exportable folder.";
                            MessageBoxButtons mesbut = MessageBoxButtons.OK;
                            MessageBox.Show(strMsg, LicenseText, mesbut, MessageBoxIcon.Exclamation);
                            return;
                        }

                        try
                        {
                            string strSetupFile = this.DataDirectory + "\\Data\\Log01.txt";
                            
                            // When the log file already exists, two blank lines are written first
                            // to separate this run from earlier ones.
                            if(File.Exists(strSetupFile) == true)
                            {
                                this.AppendToLogFile("");
                                this.AppendToLogFile("");
                            }
                            DateTime timStart = DateTime.Now;
                            string strTimeStart = timStart.ToString("HH:mm:ss");
                            string strLogStart = "Program started at " + strTimeStart;

                            // The start time is framed by the same resource string written before
                            // and after it.
                            this.AppendToLogFile(StringResources.ReadString(6746));
                            this.AppendToLogFile(strLogStart);
                            this.AppendToLogFile(StringResources.ReadString(6746));

                            if (this.MboxOptionRadio.Checked == true)
                            {
                                // Log conversion from MBOX to EML
                                this.AppendToLogFile("                MBOX to EML Conversion");

                            }
                            else
                            {
                                // Log conversion from EML to MBOX
                                this.AppendToLogFile("                EML to MBOX Conversion");
                            }
                        }
                        catch
                        { }
                        ShowProgress(-1);
                        if (outputPathTextBox.Text.Trim() != string.Empty)
                        {
                            // A worker is created and started only when OutputKind holds the text
                            // that SetDefaultOptions, ApplyModeLayout and ChooseOutputPath set.
                            // Otherwise nothing starts, the button label is unchanged, and the
                            // handler still returns without advancing the step.
                            if (this.OutputKind == StringResources.ReadString(7048))
                            {
                                // The output folder is created before the thread starts, except
                                // when selectedMode is 20.
                                if (!Directory.Exists(outputPathTextBox.Text) && selectedMode != 20)
                                    Directory.CreateDirectory(outputPathTextBox.Text);

                                // The radio button decides which extraction entry point the thread
                                // runs.
                                if (this.MboxOptionRadio.Checked == true)
                                {
                                    WorkerThread = new Thread(new ThreadStart(this.RunExtractionWithTimestamp));
                                }
                                else
                                {
                                    WorkerThread = new Thread(new ThreadStart(this.RunExtraction));
                                }

                                // Browse, the file-name layout, the protocol and the conversion
                                // type are locked so they cannot change while the thread runs.
                                if (WorkerThread != null)
                                {
                                    this.actionButton.Text = "Finish";
                                    this.browseButton.Enabled = false;
                                    this.FileNameLayoutComboBox.Enabled = false;
                                    this.ProtocolComboBox.Enabled = false;
                                    this.MboxOptionRadio.Enabled = false;
                                    this.PstOptionRadio.Enabled = false;
                                }
                                WorkerThread.Start();
                            }

                        }
                        
                        else
                        {
                            // Filing in an empty directory name will generate a dialog warning the user
                            // an arbitrary directory cannot be created. 
                            string strMsg = "Please enter virtual printer folder.";
                            MessageBoxButtons mesbut = MessageBoxButtons.OK;
                            MessageBox.Show(strMsg, LicenseText, mesbut, MessageBoxIcon.Exclamation);
                            this.ResetControlState();
                            return;
                        }
                    }

                }
                catch (Exception Exp)
                {
                    // Any exception from starting or pausing is shown as its full text instead of
                    // ending the handler abnormally.
                    MessageBox.Show(Exp.ToString());
                }
                return;

            }
            
            // Reached only when entering step 3 or 4.
            CurrentStep = CurrentStep + 1;

            this.ShowStep(CurrentStep);
            if (CurrentStep == 3)
            {

                // Entering step 3 resets the scan flag and clears the tree and pending names
                // before ExportWorker refills them in the background. The handler returns at once,
                // and the step 4 check blocks moving on until the worker is done.
                IsScanCancelled = false;
                if (rootNode != null)
                    rootNode.Nodes.Clear();
                if (FolderTree != null)
                    this.FolderTree.Nodes.Clear();
                this.PendingFiles.Clear();
                this.OptionsGroup.Visible = true;
                this.cancelButton.Visible = true;
                ExportWorker.RunWorkerAsync();
                return;
            }
        }

        /// <summary>
        /// Once a WorkerThread has been created, this handler only pauses it around a message and
        /// never steps back. Without a thread, a "Yes" returns to the previous step.
        /// </summary>
        private void HandleCancelClick(object sender, System.EventArgs e)
        {
            if (WorkerThread != null)
            {
                if (WorkerThread.IsAlive)
                { WorkerThread.Suspend(); }
                // The thread is suspended only while alive, and resumed under the same check, so a
                // finished thread is not touched.
                string strMsg = StringResources.ReadString(7118);
                MessageBoxButtons mesbut = MessageBoxButtons.OK;
                MessageBox.Show(strMsg, LicenseText, mesbut, MessageBoxIcon.Exclamation);
                if (WorkerThread.IsAlive)
                { WorkerThread.Resume(); }
            }
            else
            {
                string strMsg = "Do you want to stop the conversion process";
                MessageBoxButtons mesbut = MessageBoxButtons.YesNo;
                DialogResult mesres = MessageBox.Show(strMsg, LicenseText, mesbut, MessageBoxIcon.Question);
                if (mesres == DialogResult.Yes)
                {
                    CurrentStep = CurrentStep - 1;
                    ShowStep(CurrentStep);
                }
            }
        }

        private void HandleHelpLinkClick(object sender, System.EventArgs e)
        {
            // The help page opens through the shell's default handler for the address.
            Process.Start(new ProcessStartInfo("http://www.aspose.com/file-tools/mbox-attachment-extractor"));
        }

        /// <summary>
        /// Builds a two-level tree: a machine-name root with the chosen folder under it. Invoke
        /// runs InitializeTree on the form's UI thread and waits for it to finish.
        /// </summary>
        private void BuildSourceTree()
        {
            rootNode = new TreeNode(Environment.MachineName, 0, 0);
            TreeNode node = new TreeNode(SourceFolderTextBox.Text, 2, 2);
            node.Tag = SourceFolderTextBox.Text;
            node.Text = SourceFolderTextBox.Text;
            // This placeholder child gives the folder node an expand glyph before its real
            // contents are loaded.
            node.Nodes.Add("THIS FOLDER HAS MIME FILES");
            rootNode.Nodes.Add(node);
            this.Invoke(new MethodInvoker(this.InitializeTree));
        }

        /// <summary>
        /// Walks the tree depth first and returns the checked paths that are not existing
        /// directories. Children are always visited, so a checked node under an unchecked parent
        /// still counts.
        /// </summary>
        private List<string> CollectCheckedPaths(TreeNodeCollection nodes)
        {
            List<string> list = new List<string>();
            if (nodes != null)
            {
                foreach (TreeNode node in nodes)
                {
                    if (node.Checked)
                    {
                        // Attributes are read only for existing directories. For anything else
                        // they stay 0, so the non-directory test passes and the node is added,
                        // which includes folders inside an mbox file.
                        FileAttributes attributes = 0;
                        if (Directory.Exists(node.FullPath)) { attributes = File.GetAttributes(node.FullPath); }
                        // Every path starts with the machine-name root node (FillTree); this
                        // removes that name and its separator, so the rest is a file path.
                        if ((attributes & FileAttributes.Directory) != FileAttributes.Directory) { string s = Environment.MachineName + "\\"; string strFullPath = node.FullPath.Replace(s, ""); list.Add(strFullPath); }
                    }
                    list.AddRange(CollectCheckedPaths(node.Nodes));
                }
            }
            return list;
        }

        protected override void Dispose(bool disposing)
        {
            // Components is disposed only on an explicit dispose, not from a finalizer.
            if (disposing && Components != null)
            {
                Components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void HandleNoOpEvent(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Set certificate verification programatically
        /// </summary>
        public static void RegisterCertificateValidation()
        {
            // The delegate is created once and cached in CertificateValidator. Each call then adds
            // it to ServicePointManager's callback.
            if (CertificateValidator == null) { CertificateValidator = new RemoteCertificateValidationCallback(ValidateServerCertificate); }
            ServicePointManager.ServerCertificateValidationCallback += CertificateValidator;
        }

        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // A server certificate is accepted only when the SSL layer reports no policy errors at
            // all.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        private void HandleFormLoad(object sender, System.EventArgs e)
        {
            // Settings are loaded before SetDefaultOptions runs, and the certificate callback is
            // registered last.
            LoadInstallationSettings();
            SetDefaultOptions();
            RegisterCertificateValidation();
        }
	}
}
