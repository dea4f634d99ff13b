/*
 * Handles part of the main wizard window's events. Browsing for a source folder clears the
 * collected folder list and the loaded-mailbox flag, then stores the chosen path in both the text
 * box and the source-directory field. In the folder tree, selecting a node expands its whole
 * subtree and copies its check state to its direct children. Top-level nodes have their checkbox
 * hidden each time they are drawn. Three link handlers start a process from a numbered string
 * resource, and many other handlers have empty bodies and do nothing when raised.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using EmbeddedResources;
using FolderSelect;
namespace PSTConverterWizard
{
	public partial class MainWindow : Form
	{
		private void OnFirstLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void OnSecondLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void OnThirdLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void OnBrowseClicked(object sender, EventArgs e)
		{
			try
			{
                // FolderInfos is cleared before the dialog opens, so it ends up empty even when
                // the user cancels.
                FolderInfos.Clear();
				FolderSelectDialog fsd = new FolderSelectDialog();
                // ShowDialog takes the form's window handle as owner, and the path fields below
                // are updated only when it returns true.
                if (fsd.ShowDialog(Handle))
				{
                    OutputTextBox.Text = fsd.FileName;
                    // Clearing this flag means a mailbox loaded from the earlier folder is no
                    // longer treated as loaded.
                    IsMailboxLoaded = false;
                    this.strSourceDirectory = fsd.FileName;   
				}
			}
			catch (Exception)
			{
				// Any exception from the dialog or the assignments hides the options group instead
				// of showing an error.
				OptionsGroup.Visible = false;
			}
		}

		private void OnHostFormShown(object sender, EventArgs e)
		{
		}

		private void OnTreeNodeSelected(object sender, TreeViewEventArgs e)
		{
            e.Node.ExpandAll();
            // Leaf nodes have no children to update, so only nodes with children copy their check
            // state down.
            if (e.Node.Nodes.Count != 0)
            {
                if (e.Node.Checked)
                {
                    SetChildNodesChecked(e.Node);
                }
                else
                {
                    SetChildNodesUnchecked(e.Node);
                }
            }
		}

		private void OnDrawTreeNode(object sender, DrawTreeNodeEventArgs e)
		{
            if (e.Node.Level == 0)
            {
                // Only roots (level 0) lose their checkbox, and every deeper level keeps its own.
                e.Node.HideCheckBox();
            }
            // The tree still paints the node itself, so only the hidden checkbox differs from
            // normal drawing.
            e.DrawDefault = true;
		}

        private void SetChildNodesChecked(TreeNode node)
        {
            // This loop sets only direct children and does not recurse into grandchildren.
            foreach (TreeNode item in node.Nodes)
            {
                item.Checked = node.Checked;
            }
        }

        private void SetChildNodesUnchecked(TreeNode node)
        {
            // Both helpers copy the parent's current Checked value, so an unchecked parent clears
            // each direct child.
            foreach (TreeNode item in node.Nodes)
            {
                item.Checked = node.Checked;
            }
        }

		private void OnStatusPanelClick(object sender, EventArgs e)
		{
		}

		private void OnTimerTick(object sender, EventArgs e)
		{
		}

		private void OnProgressChanged(object sender, EventArgs e)
		{
		}

		private void OnCancelButtonClick(object sender, EventArgs e)
		{
		}

		private void OnNextButtonClick(object sender, EventArgs e)
		{
		}

		private void OnBackButtonClick(object sender, EventArgs e)
		{
		}

		private void OnHeaderPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnFooterLoad(object sender, EventArgs e)
		{
		}

		private void OnFooterResize(object sender, EventArgs e)
		{
		}

		private void OnSidebarPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnSidebarResize(object sender, EventArgs e)
		{
		}

		private void OnLogPanelPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnDetailsPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnSummaryPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnAboutClick(object sender, EventArgs e)
		{
		}

		private void OnStatusBarPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnFormClosing(object sender, CancelEventArgs e)
		{
		}

		private void OnMenuOpening(object sender, EventArgs e)
		{
		}

		private void OnHelpRequested(object sender, EventArgs e)
		{
		}

		private void OnFieldsValidated(object sender, EventArgs e)
		{
		}

		private void OnWindowActivated(object sender, EventArgs e)
		{
		}

		private void OnWindowDeactivated(object sender, EventArgs e)
		{
		}

		private void OnToolbarPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnSettingsChanged(object sender, EventArgs e)
		{
		}

		private void OnRefreshClick(object sender, EventArgs e)
		{
		}

		private void OnExportClick(object sender, EventArgs e)
		{
		}

		private void OnImportClick(object sender, EventArgs e)
		{
		}

		private void OnFilterChanged(object sender, EventArgs e)
		{
		}

		private void OnSortChanged(object sender, EventArgs e)
		{
		}

		private void OnSelectionReset(object sender, EventArgs e)
		{
		}

		private void OpenProjectPage(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The resource string is passed as the file name to start, and each link handler reads
			// a different numbered entry.
			Process.Start(new ProcessStartInfo(StringResources.ReadString(14324)));
		}

		private void OpenReleaseNotes(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process process = Process.Start(new ProcessStartInfo(StringResources.ReadString(15592)));
		}

		private void OpenSupportPage(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(new ProcessStartInfo(StringResources.ReadString(7292)));
		}

		private void OnFormShown(object sender, EventArgs e)
		{
		}
	}
}
