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

		private void OnSelectFolderClick(object sender, EventArgs e)
		{
			try
			{
				FolderSelectDialog dialog = new FolderSelectDialog();
                // ShowDialog takes the form's window handle as owner, and FolderInfos and the
                // path fields below are updated only when it returns true.
                if (dialog.ShowDialog(Handle))
				{
                    FolderInfos.Clear();
                    SourceFolderTextBox.Text = dialog.FileName;
                    // Clearing this flag means a mailbox loaded from the earlier folder is no
                    // longer treated as loaded.
                    IsMailboxLoaded = false;
                    this.strSourceDirectory = dialog.FileName;   
				}
			}
			catch (Exception)
			{
				// Any exception from the dialog or the assignments hides the options group instead
				// of showing an error.
				OptionsGroup.Visible = false;
			}
		}

		private void OnConvertTabClick(object sender, EventArgs e)
		{
		}

		private void OnTreeAfterCheck(object sender, TreeViewEventArgs e)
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

		private void OnTreeDrawNode(object sender, DrawTreeNodeEventArgs e)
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

		private void OnStatusLabelClick(object sender, EventArgs e)
		{
		}

		private void OnTabIndexChanged(object sender, EventArgs e)
		{
		}

		private void OnHelpTextChanged(object sender, EventArgs e)
		{
		}

		private void OnServerLabelClick(object sender, EventArgs e)
		{
		}

		private void OnImapLabelClick(object sender, EventArgs e)
		{
		}

		private void OnExchangeLabelClick(object sender, EventArgs e)
		{
		}

		private void OnFolderTreePanelPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnFolderTreeLabelClick(object sender, EventArgs e)
		{
		}

		private void OnMboxLabelClick(object sender, EventArgs e)
		{
		}

		private void OnServerPanelPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnTitleLabelClick(object sender, EventArgs e)
		{
		}

		private void OnPstPanelPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnImapPanelPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnExchangePanelPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnAboutTabClick(object sender, EventArgs e)
		{
		}

		private void OnMboxPanelPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnTreeContextMenuOpening(object sender, CancelEventArgs e)
		{
		}

		private void OnOpenMenuItemClick(object sender, EventArgs e)
		{
		}

		private void OnMenuSeparatorOneClick(object sender, EventArgs e)
		{
		}

		private void OnSaveMenuItemClick(object sender, EventArgs e)
		{
		}

		private void OnMenuSeparatorTwoClick(object sender, EventArgs e)
		{
		}

		private void OnDeleteMenuItemClick(object sender, EventArgs e)
		{
		}

		private void OnSourcePanelPaint(object sender, PaintEventArgs e)
		{
		}

		private void OnRenameMenuItemClick(object sender, EventArgs e)
		{
		}

		private void OnMenuSeparatorThreeClick(object sender, EventArgs e)
		{
		}

		private void OnExpandMenuItemClick(object sender, EventArgs e)
		{
		}

		private void OnCollapseMenuItemClick(object sender, EventArgs e)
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

		private void OnSupportLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The resource string is passed as the file name to start, and each link handler reads
			// a different numbered entry.
			Process.Start(new ProcessStartInfo(StringResources.ReadString(14324)));
		}

		private void OnWebsiteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(new ProcessStartInfo(StringResources.ReadString(15592)));
		}

		private void OnLicenseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(new ProcessStartInfo(StringResources.ReadString(7292)));
		}

		private void OnFormShown(object sender, EventArgs e)
		{
		}
	}
}
