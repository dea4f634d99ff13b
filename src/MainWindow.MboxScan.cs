/*
 * The form scans an mbox file with Aspose's MboxrdStorageReader, reading one message at a time and
 * looking for an "x-yahoo-meeting" header. The values of that header are cleaned, split on commas
 * and passed with a root node to AddPathNodes. AddPathToTree builds slash-separated paths as
 * nested FolderTree nodes, and when it is called off the UI thread it re-runs itself there through
 * Invoke. OnScanDoWork is the background entry point for a full scan: root is listed in
 * TreeNodeList while the scan runs, and IsScanCancelled is checked before each message. Checkbox
 * and radio handlers keep the connection and output options consistent, and TopMostMessageBox
 * shows dialogs owned by a topmost helper form.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mime;
using Aspose.Email.Storage.Mbox;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace PSTConverterWizard
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        // asynch add nodes
        public delegate void Add(System.Windows.Forms.TreeNode treeNodes, string strSource, int iImage, int yImage);
        public delegate void FillTreeHandler();
        private delegate void ScreenNumberHandler(int iScreenNo);
        private delegate void ActionHandler();
        private delegate void CompleteHandler();
        private delegate void VisibilityHandler(bool blShow);
        private delegate void TotalCountHandler(int Total);
        private delegate void ProgressTotalHandler(int Total);
        private delegate void CountHandler(int Total);
        private delegate void NodeHandler(TreeNode objNode);
        private delegate void NodeCallback(TreeNode objNode);
        private delegate void PathHandler(string strPath);
        /// <summary>
        /// AddPathHandler matches AddPathToTree's signature, so that method can pass itself to
        /// Invoke.
        /// </summary>
        private delegate void AddPathHandler(TreeNode treeNodes, string strFolderName);

        /// <summary>
        /// Walks a slash-separated path one segment at a time, adding missing child nodes by key
        /// and recursing into the next level. For example, "a/b/c" yields a -&gt; b -&gt; c under
        /// parentNode, and existing nodes are reused rather than duplicated. A path with no slash
        /// adds a single node. An empty segment, as from "a//b", becomes a node whose key and text
        /// are empty.
        /// </summary>
        private void AddPathToTree(TreeNode parentNode, string mailboxPath)
        {
            // InvokeRequired is true when this runs on a thread other than the one that created
            // FolderTree, such as the scan worker. In that case the else branch hands the same
            // arguments to the UI thread.
            if (!FolderTree.InvokeRequired)
            {
                // Any exception while adding nodes is swallowed, so the call returns with whatever
                // nodes were added before the failure.
                try
                {
                    // Each call handles one segment and passes the rest to a recursive call, so in
                    // the normal cases the loop is left by break after its first pass.
                    while (true)
                    {
                        int i = mailboxPath.IndexOf('/', 0);
                        if (i != -1)
                        {
                            String tmpRoot = mailboxPath.Substring(0, i);
                            // For "a/b/c", tmpRoot becomes "a" and mailboxPath becomes "b/c" for
                            // the next level.
                            mailboxPath = mailboxPath.Remove(0, i + 1);
                            // TreeNodeCollection key lookups ignore case, so "Inbox" and "inbox"
                            // share one node.
                            if (!parentNode.Nodes.ContainsKey(tmpRoot))
                            {
                                // Key and text are both the segment, so later calls find this node
                                // by ContainsKey. 19 and 20 are the image and selected-image
                                // indexes.
                                TreeNode newSubNode = parentNode.Nodes.Add(tmpRoot, tmpRoot, 19, 20);
                                AddPathToTree(newSubNode, mailboxPath);
                                break;
                            }
                            // The segment already exists, so its node is located by key and the
                            // remainder of the path goes beneath it.
                            int nodeIndex = parentNode.Nodes.IndexOfKey(tmpRoot);
                            if (nodeIndex != -1)
                            {
                                AddPathToTree(parentNode.Nodes[nodeIndex], mailboxPath);
                                break;
                            }
                        }
                        else
                        {
                            // No slash remains, so this is the last segment. It is added only if
                            // no sibling already has that key.
                            if (!parentNode.Nodes.ContainsKey(mailboxPath))
                            {
                                parentNode.Nodes.Add(mailboxPath, mailboxPath, 19, 20);
                            }
                            break;
                        }
                    }
                }
                catch { }
            }
            else
            {
                AddPathHandler CallAddTreeNodes = new AddPathHandler(AddPathToTree);
                object[] args = new object[2] { parentNode, mailboxPath };
                // Invoke blocks the worker until the UI thread has finished adding the nodes.
                Invoke(CallAddTreeNodes, args);
            }
        }

        /// <summary>
        /// Returns true if any message read carried the header, including when the scan was
        /// cancelled partway. Returns false for a directory, for an empty file, when the first
        /// message lacks the header, or when opening or reading fails before the loop. With
        /// blnSingle true, it stops at the first matching message and never touches TreeNodeList or
        /// the tree, so it acts as a quick check of whether a file qualifies.
        /// </summary>
        private bool ScanMboxFile(TreeNode root, string filePath, bool blnSingle)
        {
            try
            {
                // The inner catch resets the controls. The outer catch still yields false if that
                // reset itself throws.
                try
                {
                    bool blnMtgReq = false;
                    int nMessageCount = 0;

                    // GetAttributes throws for a missing path, which lands in the inner catch and
                    // returns false.
                    FileAttributes fa = File.GetAttributes(filePath);

                    if ((fa & FileAttributes.Directory) != FileAttributes.Directory)
                    {
                        FileStream fileStreamInput = new FileStream(filePath, FileMode.Open, FileAccess.Read);

                        MboxrdStorageReader reader = new MboxrdStorageReader(fileStreamInput, false);
                        // The first message is read before the loop so that it can be tested on
                        // its own when nMessageCount is 0. If the file has no messages, msg is
                        // null and the loop is skipped.
                        MailMessage msg = reader.ReadNextMessage();
                        if (!blnSingle)
                        {
                            bool blnExists = false;
                            // Adds root only if it is not already listed. The comparison is by
                            // reference, so a second call for the same node does not add a
                            // duplicate.
                            for (int i = 0; i < TreeNodeList.Count; i++)
                            {
                                if (root == TreeNodeList[i])
                                {
                                    blnExists = true;
                                    break;
                                }
                            }
                            if (!blnExists)
                                TreeNodeList.Add(root);
                        }
                        while (msg != null)
                        {
                            // Cancellation is checked before each message, and a break still goes
                            // through the stream and reader cleanup below.
                            if (IsScanCancelled) break;

                            try
                            {
                                bool blnHeaderFound = false;

                                HeaderCollection hc = msg.Headers;
                                // Only header names are compared. The == comparison is ordinal and
                                // case-sensitive.
                                for (int hdrs = 0; hdrs < hc.Count; hdrs++)
                                {
                                    // A header whose name cannot be read is skipped rather than
                                    // ending the search.
                                    try
                                    {
                                        string key = hc.GetKey(hdrs);
                                        if (key == "x-yahoo-meeting")
                                        {
                                            blnHeaderFound = true;
                                            break;
                                        }
                                    }
                                    catch { }
                                }

                                if (blnHeaderFound)
                                {
                                    blnMtgReq = true;
                                    // In single mode one matching message is enough to answer, so
                                    // no values are parsed.
                                    if (blnSingle) break;

                                    // A message may carry the header more than once, and each
                                    // value is processed separately.
                                    string[] mtgReqValues = hc.GetValues("x-yahoo-meeting");
                                    for (int mt = 0; mt < mtgReqValues.Length; mt++)
                                    {
                                        try
                                        {
                                            string strMtgReqIndicator = mtgReqValues[mt];
                                            // For a value like "<Inbox/Meetings,Archive>;",
                                            // stripping leaves "Inbox/Meetings,Archive". Trim
                                            // applies only to the whole string, not to each
                                            // comma-separated item.
                                            strMtgReqIndicator = strMtgReqIndicator.Replace("<", "");
                                            strMtgReqIndicator = strMtgReqIndicator.Replace(">", "");
                                            strMtgReqIndicator = strMtgReqIndicator.Replace(";", "");
                                            strMtgReqIndicator = strMtgReqIndicator.Replace("-", "");
                                            strMtgReqIndicator = strMtgReqIndicator.Trim();

                                            // Normalization runs after stripping and before the
                                            // comma split.
                                            NormalizeConvertedText(ref strMtgReqIndicator);
                                            // Splits on commas. "Inbox/Meetings,Archive" sends
                                            // "Inbox/Meetings" and then "Archive" to AddPathNodes
                                            // under root.
                                            while (true)
                                            {
                                                int iIndex = strMtgReqIndicator.IndexOf(',', 0);
                                                if (iIndex != -1)
                                                {
                                                    String tmpRoot = strMtgReqIndicator.Substring(0, iIndex);
                                                    strMtgReqIndicator = strMtgReqIndicator.Remove(0, iIndex + 1);
                                                    AddPathNodes(tmpRoot, root);
                                                }
                                                else
                                                {
                                                    AddPathNodes(strMtgReqIndicator, root);
                                                    break;
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                                else
                                {
                                    // If the first message lacks the header, the whole file is
                                    // rejected at once. Later messages without it are just
                                    // skipped. The stream and reader are closed and root leaves
                                    // TreeNodeList here, as in the cleanup below.
                                    if (nMessageCount == 0)
                                    {
                                        fileStreamInput.Close();
                                        reader.Dispose();
                                        TreeNodeList.Remove(root);
                                        return false;
                                    }
                                }
                                // The count is used only to tell the first message from later
                                // ones.
                                nMessageCount++;
                                // A failed read is tried once more. If the retry also throws, the
                                // catch below sets msg to null, which ends the scan of this file.
                                try
                                {
                                    msg = reader.ReadNextMessage();
                                }
                                catch
                                {
                                    msg = reader.ReadNextMessage();
                                }
                            }
                            catch { msg = null; }
                        }
                        // This is reached when the loop ends by end of file, cancellation, a
                        // single-mode match or a failed read.
                        ResetControlState();
                        fileStreamInput.Close();

                        reader.Dispose();

                        // root is taken out of TreeNodeList only when the scan ran to the end.
                        // After a stopped scan it stays listed.
                        if (!IsScanCancelled && !blnSingle)
                        {
                            for (int i = 0; i < TreeNodeList.Count; i++)
                            {
                                if (root == TreeNodeList[i])
                                {
                                    TreeNodeList.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    // blnMtgReq stays false for a directory, because the whole file branch is
                    // skipped.
                    return blnMtgReq;
                }
                catch
                {
                    // On failure here the stream and reader are not closed by this method, and
                    // root may stay in TreeNodeList.
                    ResetControlState();
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Expanding a node also selects it, so selection follows whatever the user opens.
        /// </summary>
        private void OnTreeBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (FolderTree.SelectedNode != e.Node)
            {
                FolderTree.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// The worker argument must be a List&lt;object&gt; holding the root TreeNode at index 0
        /// and the file path at index 1. A bad argument is swallowed, and the scan result is
        /// discarded.
        /// </summary>
        private void OnScanDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<object> genericlist = e.Argument as List<object>;
                TreeNode rootNode = (TreeNode)genericlist[0];
                string fileName = (string)genericlist[1];
                ScanMboxFile(rootNode, fileName, false);
            }
            catch { }
        }

        /// <summary>
        /// Together with OnUseSslCheckedChanged, this keeps exactly one of AutoDetect and UseSsl
        /// checked. Unchecking AutoDetect while UseSsl is unchecked re-checks it at once. Setting
        /// Checked raises the other handler only when the value actually changes.
        /// </summary>
        private void OnAutoDetectCheckedChanged(object sender, EventArgs e)
        {
            if (AutoDetectCheckBox.Checked)
            {
                UseSslCheckBox.Checked = false;
            }
            else if (!UseSslCheckBox.Checked)
            {
                AutoDetectCheckBox.Checked = true;
                KeepHierarchyCheckBox.Visible = true;
            }
        }

        private void OnUseSslCheckedChanged(object sender, EventArgs e)
        {
            // KeepHierarchy is offered only with auto-detect. Choosing SSL hides and clears it, so
            // a hidden box never stays checked.
            if (UseSslCheckBox.Checked)
            {
                AutoDetectCheckBox.Checked = false;
                KeepHierarchyCheckBox.Visible = false;
                KeepHierarchyCheckBox.Checked = false;
            }
            else
            {
                AutoDetectCheckBox.Checked = true;
                KeepHierarchyCheckBox.Visible = true;
            }
        }

        private void OnForceUtf8CheckedChanged(object sender, EventArgs e)
        {
        }

        private void OnMboxOptionCheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both radios in a switch. Each handler acts only on the
            // radio that became checked.
            if (MboxOptionRadio.Checked)
            {
                // For mbox output, ForceUtf8 is shown, enabled and checked by default. The PST
                // handler reverses all three.
                ForceUtf8CheckBox.Checked = true;
                ForceUtf8CheckBox.Visible = true;
                ForceUtf8CheckBox.Enabled = true;
            }
        }

        private void OnPstOptionCheckedChanged(object sender, EventArgs e)
        {
            if (PstOptionRadio.Checked)
            {
                ForceUtf8CheckBox.Checked = false;
                ForceUtf8CheckBox.Visible = false;
                ForceUtf8CheckBox.Enabled = false;
            }
        }

        /// <summary>
        /// Requires rootNode to have at least one child, or the second Expand throws.
        /// </summary>
        private void InitializeTree()
        {
            FolderTree.Nodes.Add(this.rootNode);
            FolderTree.Nodes[0].Expand();
            FolderTree.Nodes[0].Nodes[0].Expand();
        }

        /// <summary>
        /// Matches RemoteCertificateValidationCallback, and accepts a server certificate only when
        /// validation reported no policy errors.
        /// </summary>
        private static bool AcceptValidCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        // The class below allows one to have a topmost MessageBox, so that we're assured warning messages are properly visible to the user!

        public static class TopMostMessageBox
        {
            //If Invisuble form is owner then Messagebox  will be Topmost .

            public static DialogResult Show(string message)
            {
                // Uses an empty title and an OK button.
                return Show(message, string.Empty, MessageBoxButtons.OK);
            }

            public static DialogResult Show(string message, string title)
            {
                return Show(message, title, MessageBoxButtons.OK);
            }

            public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
            {
                // The 1x1 helper form is shown, focused and made topmost, then passed as owner so
                // the dialog opens above other windows. It is disposed once the dialog returns.
                Form TopmostFrm = new Form();

                TopmostFrm.Size = new System.Drawing.Size(1, 1);
                TopmostFrm.StartPosition = FormStartPosition.Manual;
                System.Drawing.Rectangle rect = SystemInformation.VirtualScreen;
                TopmostFrm.Location = new System.Drawing.Point(rect.Bottom + 10, rect.Right + 10);
                TopmostFrm.Show();
                TopmostFrm.Focus();
                TopmostFrm.BringToFront();
                TopmostFrm.TopMost = true;

                DialogResult result = MessageBox.Show(TopmostFrm, message, title, buttons);

                TopmostFrm.Dispose();
                return result;
            }
        }
    }
}
