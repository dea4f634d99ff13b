// Stand-in for the outside FolderSelect.FolderSelectDialog folder picker; the framework's
// FolderBrowserDialog does the picking.
using System;
using System.Windows.Forms;

namespace FolderSelect
{
    public class FolderSelectDialog
    {
        public string FileName { get; private set; }

        public bool ShowDialog(IntPtr owner)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(Control.FromHandle(owner)) != DialogResult.OK)
                    return false;
                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
