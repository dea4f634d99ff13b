/*
 * Carries updates from worker threads onto the form's UI thread and uses them to drive the
 * wizard's progress bar, status label, account pick menu, file grid and folder tree. Each method
 * checks InvokeRequired on one of the form's controls and, when called off the UI thread, calls
 * itself again through Control.Invoke with a matching delegate, so the real body only runs on the
 * UI thread. RefreshResults does most of the work: code 0 clears the grid, menu and
 * ExcludedFolders, and code 1 rebuilds ExcludedFolders from Contacts, turns it into menu items and
 * guesses an account for each PendingFiles row. ShowProgress and ShowStatus turn integer codes
 * into label texts, and ApplyLicense hands the email library its licence. Every method swallows
 * all exceptions, so a failure silently ends the current step instead of reaching the worker
 * thread.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;   //Image class
using System.Text;      //string Builder
using Aspose.Email;
using Aspose.Email.Mapi;
using System.Collections.Generic;

namespace PSTConverterWizard
{
	public partial class MainWindow : Form
	{
        #region "thread safe GUI"

        /// <summary>
        /// Takes one code: a positive value moves the bar, 0 resets the account view, 1 fills it
        /// from Contacts and PendingFiles, and -1 shows a message. Code 1 relies on an earlier code
        /// 0, which emptied the grid, the menu and ExcludedFolders.
        /// </summary>
        private void RefreshResults(int iProgress)
        {
            try
            {
                // Invoke is synchronous, so the worker waits until the UI thread has run this same
                // method, where InvokeRequired is false and the else branch runs.
                if (this.SummaryPanel.InvokeRequired)
                {
                    MainWindow.ProgressTotalHandler d = new MainWindow.ProgressTotalHandler(RefreshResults);
                    object[] args = { iProgress };
                    this.Invoke(d, args);
                }
                else
                {
                    this.progressBar.Visible = true;
                    this.ProgressLabel.Visible = true;
                    // Zero and negative values are codes, not positions, so they never reach the
                    // bar. A value outside the bar's Minimum..Maximum range throws, and the outer
                    // catch then skips every code branch below.
                    if (iProgress > 0)
                    {
                        progressBar.Value = iProgress;
                    }
                    try
                    {
                        // Clearing here stops the code 1 pass from appending to the rows and menu
                        // items of an earlier run.
                        if (iProgress == 0)
                        {
                            this.ProgressLabel.Visible = true;
                            this.ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(16972);
                            AddFileButton.Enabled = false;
                            //Accounts
                            FileGrid.Rows.Clear();
                            ExcludedFolders.Clear();
                            FileContextMenu.Items.Clear();
                            // Only modes 24, 25 and 26 change the column 1 header; any other mode
                            // keeps the header already shown.
                            if (this.selectedMode == (int)SaveOptions.ExtractAttachment)
                            {
                                this.FileGrid.Columns[1].HeaderText = EmbeddedResources.StringResources.ReadString(17027);
                            }
                            else if ((this.selectedMode == (int)SaveOptions.ConvertEmailsToFile) || (this.selectedMode == (int)SaveOptions.ExportContacts))
                            {
                                this.FileGrid.Columns[1].HeaderText = EmbeddedResources.StringResources.ReadString(15448);
                            }
                        }
                        else if (iProgress == 1)
                        {
                            #region "Poupulate Accounts and open a new TAB at position 2"
                            // With 100 or more contacts the user picks accounts in a search dialog
                            // instead of getting all of them. If Contacts is null, Length throws
                            // and the catch around this branch ends the whole code 1 step.
                            if (Contacts.Length >= 100)
                            {
                                List<string> list_strED_display_name_search = new List<string>();
                                List<string> list_strED_delivery_address_search = new List<string>();

                                SearchMails searchDialog = new SearchMails(Contacts, selectedMode);

                                // Kept in its own try so the dialog is still shown if setting
                                // these properties fails.
                                try
                                {
                                    searchDialog.strMessageBoxCaption = LicenseText;
                                    searchDialog.iListViewSelectedIndex = selectedMode;
                                }
                                catch { }
                                searchDialog.ShowDialog();
                                // Any other button leaves ExcludedFolders empty, so the full
                                // contact list below is used instead.
                                if (searchDialog.iButtonPressed == 2)//OK button pressed
                                {
                                    list_strED_delivery_address_search = searchDialog.strUserName;
                                    list_strED_display_name_search = searchDialog.strAccountsSelected;
                                    // The two dialog lists are read in step by index; a name list
                                    // shorter than the address list throws on the missing index
                                    // and that pair is skipped. Here the address comes before the
                                    // name, the reverse of the entries built from Contacts below.
                                    for (int icontact = 0; icontact < list_strED_delivery_address_search.Count; icontact++)
                                    {
                                        try
                                        {
                                            string strDN = list_strED_display_name_search[icontact];
                                            string strDE = list_strED_delivery_address_search[icontact];
                                            string strToolStripMenuItem = strDE + EmbeddedResources.StringResources.ReadString(17060) + strDN + EmbeddedResources.StringResources.ReadString(17065);
                                            ExcludedFolders.Add(strToolStripMenuItem);
                                        }
                                        catch { }
                                    }
                                }
                                searchDialog.Dispose();
                            }

                            // Empty when there are fewer than 100 contacts, or when the dialog was
                            // cancelled or returned nothing; then every contact is listed.
                            if (ExcludedFolders.Count == 0)
                            {
                                for (int icontact = 0; icontact < Contacts.Length; icontact++)
                                {
                                    try
                                    {
                                        // A contact without any address throws on index 0 and is
                                        // skipped by the catch.
                                        string strDeliveryAddress = ((Aspose.Email.MailAddress)Contacts[icontact].EmailAddresses[0]).Address;
                                        // Index 0 means the address begins with the resource text,
                                        // compared ignoring case; such a contact uses its second
                                        // address when it has one and keeps the first otherwise.
                                        if (strDeliveryAddress.IndexOf(EmbeddedResources.StringResources.ReadString(5057), 0, StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            if (Contacts[icontact].EmailAddresses.Count > 1)
                                            {
                                                strDeliveryAddress = ((Aspose.Email.MailAddress)Contacts[icontact].EmailAddresses[1]).Address;
                                            }
                                        }

                                        string strEmailDeliveryAddress = strDeliveryAddress;

                                        ListViewItem litem = new ListViewItem();

                                        string[] strComplete = strEmailDeliveryAddress.Split(',');

                                        string strToolStripMenuItem = Contacts[icontact].DisplayName + EmbeddedResources.StringResources.ReadString(17060) + strComplete[0] + EmbeddedResources.StringResources.ReadString(17065);
                                        ExcludedFolders.Add(strToolStripMenuItem);
                                    }
                                    catch { }
                                }
                            }

                            //--------------------------------------List View---------------------
                            mainTabs.TabPages.Remove(ProgressTab);
                            // Removing first and then inserting puts ProgressTab at index 1
                            // whether or not it was already in the tab set, and the selection
                            // below then shows it.
                            mainTabs.TabPages.Insert(1, ProgressTab);
                            this.ProgressLabel.Visible = false;
                            this.ProgressLabel.Text = "";
                            this.progressBar.Visible = false;
                            this.mainTabs.SelectedIndex = 1;
                            this.AddFileButton.Enabled = true;

                            //1. populate the grid rows
                            for (int i = 0; i < PendingFiles.Count; i++)
                            {
                                try
                                {
                                    // The row is written through index i rather than RowAdded,
                                    // which only points at the new row because code 0 emptied the
                                    // grid first.
                                    int RowAdded = FileGrid.Rows.Add();

                                    FileGrid.Rows[i].Cells[0].Value = PendingFiles[i];
                                    FileGrid.Rows[i].Cells[1].Value = EmbeddedResources.StringResources.ReadString(7407);
                                    // The column 1 text set here stays only if the matching pass
                                    // below finds no menu entry for this row.
                                    FileGrid.Rows[i].Cells[2].Value = EmbeddedResources.StringResources.ReadString(15500);
                                }
                                catch { }
                            }

                            //2. populate ToolStripMenuItems
                            ToolStripMenuItem item = null;
                            for (int i = 0; i < ExcludedFolders.Count; i++)
                            {
                                try
                                {
                                    // Items.Add(string) creates a ToolStripMenuItem, so the cast
                                    // holds. Every entry gets the same click handler, and the next
                                    // code 0 clears these items along with their handlers.
                                    item = (ToolStripMenuItem)FileContextMenu.Items.Add(ExcludedFolders[i]);
                                    item.Click += new System.EventHandler(OnMenuItemClick);
                                }
                                catch { }
                            }
                            //3. try to find in the ToolStrip list the given grid address, address by address

                            for (int i_dname = 0; i_dname < PendingFiles.Count; i_dname++)
                            {
                                try
                                {
                                    // Each grid row is tested against every menu entry. The first
                                    // entry that holds the whole address wins and ends the search;
                                    // among entries that hold only its local part, the last one wins.
                                    string strFINDaddress = PendingFiles[i_dname];
                                    for (int i_delv = 0; i_delv < ExcludedFolders.Count; i_delv++)
                                    {
                                        try
                                        {
                                            string strToolStripText_delvADD = ExcludedFolders[i_delv];
                                            if (strToolStripText_delvADD.Contains(strFINDaddress))
                                            {//Case 1
                                                FileGrid.Rows[i_dname].Cells[1].Value = strToolStripText_delvADD;
                                                break;
                                            }
                                            else if (strToolStripText_delvADD.IndexOf(strFINDaddress, 0, StringComparison.OrdinalIgnoreCase) != -1)
                                            {//Case 2 (e.g. ignoring CaSeS)
                                                FileGrid.Rows[i_dname].Cells[1].Value = strToolStripText_delvADD;
                                                break;
                                            }
                                            else
                                            {
                                                string strLeftDomainUser = strFINDaddress;

                                                //Caso 3, tries to find substring before @
                                                int index = strLeftDomainUser.IndexOf('@');
                                                if (index == -1)
                                                {//Case 4 (e.f. tries to find substring before .)
                                                    index = strLeftDomainUser.IndexOf('.');
                                                }
                                                // A value starting with '@' or '.' gives an empty
                                                // prefix, which Contains finds in every entry, so
                                                // the last entry is chosen.
                                                if (index != -1)
                                                {
                                                    //Case 3 or Case 4
                                                    strLeftDomainUser = strLeftDomainUser.Substring(0, index);
                                                    //Case 3
                                                    if (strToolStripText_delvADD.Contains(strLeftDomainUser))
                                                    {
                                                        FileGrid.Rows[i_dname].Cells[1].Value = strToolStripText_delvADD;
                                                    }
                                                    else if (strToolStripText_delvADD.IndexOf(strLeftDomainUser, 0, StringComparison.OrdinalIgnoreCase) != -1)
                                                    {//Case 4 (e.g. ignoring CaSeS)
                                                        FileGrid.Rows[i_dname].Cells[1].Value = strToolStripText_delvADD;
                                                    }
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                                catch { }
                            }
                            #endregion
                        }
                        else if (iProgress == -1)
                        {//None is checked
                            // The bar keeps the visibility set above; only the label text changes.
                            this.ProgressLabel.Visible = true;
                            ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17068);
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Setting both indexes to 24 of the tree's image list keeps the icon the same when the
        /// node is selected. The thread check here uses FolderTree, the control that owns the node.
        /// </summary>
        private void SetNodeIcon(TreeNode folderNode)
        {
            try
            {
                if (!this.FolderTree.InvokeRequired)
                {
                    folderNode.ImageIndex = 24;
                    folderNode.SelectedImageIndex = 24;
                }
                else
                {
                    MainWindow.NodeCallback d = new MainWindow.NodeCallback(SetNodeIcon);
                    object[] args = { folderNode };
                    this.Invoke(d, args);
                }
            }
            catch { }
        }

        /// <summary>
        /// Marshals through FolderTree so the node expands on the thread that owns the tree.
        /// </summary>
        private void ExpandNode(TreeNode folderNode)
        {
            try
            {
                if (!this.FolderTree.InvokeRequired)
                {
                    folderNode.Expand();
                }
                else
                {
                    MainWindow.NodeHandler d = new MainWindow.NodeHandler(ExpandNode);
                    object[] args = { folderNode };
                    this.Invoke(d, args);
                }
            }
            catch { }
        }

        /// <summary>
        /// Checks every direct child of the node, on the thread that owns the tree.
        /// </summary>
        private void CheckChildNodes(TreeNode folderNode)
        {
            try
            {
                if (!this.FolderTree.InvokeRequired)
                {
                    foreach (TreeNode child in folderNode.Nodes)
                    {
                        child.Checked = true;
                    }
                }
                else
                {
                    MainWindow.NodeHandler d = new MainWindow.NodeHandler(CheckChildNodes);
                    object[] args = { folderNode };
                    this.Invoke(d, args);
                }
            }
            catch { }
        }

        /// <summary>
        /// Checks the node itself, on the thread that owns the tree.
        /// </summary>
        private void CheckParentNode(TreeNode folderNode)
        {
            try
            {
                if (!this.FolderTree.InvokeRequired)
                {
                    folderNode.Checked = true;
                }
                else
                {
                    MainWindow.NodeHandler d = new MainWindow.NodeHandler(CheckParentNode);
                    object[] args = { folderNode };
                    this.Invoke(d, args);
                }
            }
            catch { }
        }

        /// <summary>
        /// Orders the node's children by their text, on the thread that owns the tree.
        /// </summary>
        private void SortChildNodes(TreeNode folderNode)
        {
            try
            {
                if (!this.FolderTree.InvokeRequired)
                {
                    TreeNode[] children = new TreeNode[folderNode.Nodes.Count];
                    folderNode.Nodes.CopyTo(children, 0);
                    Array.Sort(children, (first, second) => string.Compare(first.Text, second.Text, StringComparison.CurrentCulture));
                    folderNode.Nodes.Clear();
                    folderNode.Nodes.AddRange(children);
                }
                else
                {
                    MainWindow.NodeHandler d = new MainWindow.NodeHandler(SortChildNodes);
                    object[] args = { folderNode };
                    this.Invoke(d, args);
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows or hides FileCountLabel and nothing else; the check on SummaryPanel works because
        /// all of the form's controls share the UI thread.
        /// </summary>
        private void SetBusyVisible(bool bVisible)
        {
            try
            {
                if (!this.SummaryPanel.InvokeRequired)
                {
                    if (bVisible == true)
                    {
                        this.FileCountLabel.Visible = true;
                    }
                    else
                    {
                        this.FileCountLabel.Visible = false;
                    }
                }
                else
                {
                    MainWindow.VisibilityHandler d = new MainWindow.VisibilityHandler(SetBusyVisible);
                    object[] args = { bVisible };
                    this.Invoke(d, args);
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the bar and then the label text for a count or status code. Each try block checks
        /// and marshals on its own, so a failure in the bar update does not stop the label update.
        /// </summary>
        private void ShowProgress(int iProgress)
        {
            MainWindow.TotalCountHandler d;
            object[] args;
            string strFin;

            //to update a Progressbar and its label
            try
            {
                if (this.SummaryPanel.InvokeRequired)
                {
                    d = new MainWindow.TotalCountHandler(ShowProgress);
                    args = new object[] { iProgress };
                    this.Invoke(d, args);
                }
                else
                {
                    this.progressBar.Visible = true;
                    this.ProgressLabel.Visible = true;
                    // Only positive counts move the bar; codes 0, -1 and -2 leave its value as it
                    // was.
                    if (iProgress > 0)
                    {
                        progressBar.Value = iProgress;
                    }
                }
            }
            catch { }

            try
            {
                if (this.ProgressLabel.InvokeRequired == true)
                {
                    d = new MainWindow.TotalCountHandler(ShowProgress);
                    args = new object[] { iProgress };
                    this.Invoke(d, args);
                }
                else
                {
                    // Codes -1 and 0 use fixed texts, -2 adds LastError after its text, and any
                    // other value prints LastError, a text, the number and a closing text.
                    if (iProgress == -1)
                    {
                        ProgressLabel.Visible = true;
                        ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17157);
                    }
                    else if (iProgress == -2)
                    {
                        ProgressLabel.Visible = true;
                        strFin = String.Empty;
                        strFin = EmbeddedResources.StringResources.ReadString(17218) + this.LastError;
                        ProgressLabel.Text = strFin;
                    }
                    else if (iProgress == 0)
                    {
                        ProgressLabel.Visible = true;
                        ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17243);
                    }
                    else if (iProgress == 1)
                    {
                        ProgressLabel.Visible = true;
                        strFin = String.Empty;
                        strFin = strFin + this.LastError + EmbeddedResources.StringResources.ReadString(17294);
                        strFin = strFin + iProgress.ToString() + EmbeddedResources.StringResources.ReadString(17301);
                        ProgressLabel.Text = strFin;
                    }
                    else
                    {
                        ProgressLabel.Visible = true;
                        strFin = String.Empty;
                        strFin = strFin + this.LastError + EmbeddedResources.StringResources.ReadString(17294);
                        strFin = strFin + iProgress.ToString() + EmbeddedResources.StringResources.ReadString(17338);
                        ProgressLabel.Text = strFin;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Turns a status code into the bar state and a label text; the texts for -1 and -2 also
        /// depend on selectedMode. The first block sets the bar and the label for the negative
        /// codes, and the second sets the label for every code.
        /// </summary>
        private void ShowStatus(int iProgress)
        {
            MainWindow.CountHandler d;
            object[] args;
            string strFin;
            bool cond;

            //to update a Progressbar and its label

            try
            {
                if (this.SummaryPanel.InvokeRequired == false)
                {
                    // Codes -1 and -2 hide the bar as the label shows the result; -3 changes only
                    // the label and leaves the bar as it is.
                    if (iProgress == -1)
                    {
                        ProgressLabel.Visible = true;
                        // Mode 22 has its own text for -1; every other mode shares the second
                        // text.
                        cond = this.selectedMode == 22;
                        if (cond) ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17377);
                        else ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17462);
                        progressBar.Visible = false;
                    }
                    else if (iProgress == -2)
                    {
                        ProgressLabel.Visible = true;
                        // For -2, modes 22 and 23 each have a text and all other modes share a
                        // third.
                        cond = this.selectedMode == 22;
                        if (cond) ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17541);
                        else
                        {
                            cond = this.selectedMode == 23;
                            if (cond) ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17622);
                            else ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17683);
                        }
                        progressBar.Visible = false;
                    }
                    else if (iProgress == -3)
                    {
                        ProgressLabel.Visible = true;
                        ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17758);
                    }
                    else
                    {
                        // Zero and positive codes show the bar, and only a positive code sets its
                        // value; a value outside the bar's range throws and ends this block, not
                        // the label block below.
                        progressBar.Visible = true;
                        ProgressLabel.Visible = true;
                        if (iProgress > 0)
                        {
                            progressBar.Value = iProgress;
                        }
                    }
                }
                else
                {
                    d = new MainWindow.CountHandler(ShowStatus);
                    args = new object[] { iProgress };
                    this.Invoke(d, args);
                }
            }
            catch { }

            try
            {
                // Repeats the thread check for ProgressLabel so the label texts are set on the UI
                // thread even if the first block threw before marshaling.
                if (this.ProgressLabel.InvokeRequired == true)
                {
                    d = new MainWindow.CountHandler(ShowStatus);
                    args = new object[] { iProgress };
                    this.Invoke(d, args);
                }
                else
                {
                    // These three texts match the ones the first block sets, so on the UI thread
                    // they are written twice with the same values.
                    if (iProgress == -1)
                    {
                        ProgressLabel.Visible = true;
                        cond = this.selectedMode == 22;
                        if (cond) ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17377);
                        else ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17462);
                        progressBar.Visible = false;
                    }
                    else if (iProgress == -2)
                    {
                        ProgressLabel.Visible = true;
                        cond = this.selectedMode == 22;
                        if (cond) ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17541);
                        else
                        {
                            cond = this.selectedMode == 23;
                            if (cond) ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17622);
                            else ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17683);
                        }
                        progressBar.Visible = false;
                    }
                    else if (iProgress == -3)
                    {
                        ProgressLabel.Visible = true;
                        ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17758);
                    }
                    else if (iProgress == 0)
                    {
                        // Code 0 has a fixed label text and does not touch the bar's value.
                        ProgressLabel.Visible = true;
                        ProgressLabel.Text = EmbeddedResources.StringResources.ReadString(17823);
                    }
                    else if (iProgress == 1)
                    {
                        // Code 1 joins two fixed texts and shows no number.
                        ProgressLabel.Visible = true;
                        strFin = string.Empty;
                        strFin = strFin + EmbeddedResources.StringResources.ReadString(17872) + EmbeddedResources.StringResources.ReadString(17919);
                        ProgressLabel.Text = strFin;
                    }
                    else if (iProgress > 1)
                    {
                        // Counts above 1 print the number between two texts, e.g. 7 gives text
                        // 17934, "7", then text 17983. Values below -3 match no branch here and
                        // leave the label unchanged.
                        ProgressLabel.Visible = true;
                        strFin = string.Empty;
                        strFin = strFin + EmbeddedResources.StringResources.ReadString(17934) + iProgress.ToString() + EmbeddedResources.StringResources.ReadString(17983);
                        ProgressLabel.Text = strFin;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Hands the library a licence stored in the resources as base64. The decoded bytes go
        /// through a UTF-8 string and back into a stream, which gives the same bytes only when they
        /// are valid UTF-8. A bad base64 string or a rejected licence is swallowed, and the library
        /// then runs with no licence applied.
        /// </summary>
        private void ApplyLicense()
        {
            try
            {
                string strLicenseBase64 = EmbeddedResources.StringResources.ReadString(17996);
                byte[] licenseBytes = Convert.FromBase64String(strLicenseBase64);
                string strLicense = Encoding.UTF8.GetString(licenseBytes);
                MemoryStream licenseStream = new MemoryStream(Encoding.UTF8.GetBytes(strLicense));
                new Aspose.Email.License().SetLicense(licenseStream);
            }
            catch { }
        }

        /// <summary>
        /// Writes the given text into outputPathTextBox, marshaling through SummaryPanel's check,
        /// which holds because every control on the form is owned by the same UI thread.
        /// </summary>
        private void SetInfoText(string strTextSearching)
        {
            try
            {
                if (!this.SummaryPanel.InvokeRequired)
                {
                    outputPathTextBox.Text = strTextSearching;
                }
                else
                {
                    MainWindow.PathHandler d = new MainWindow.PathHandler(SetInfoText);
                    object[] args = { strTextSearching };
                    this.Invoke(d, args);
                }
            }
            catch { }
        }
        #endregion
	}
}
