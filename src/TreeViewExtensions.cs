using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PSTConverterWizard
{
    /// <summary>
    /// A collection of extension methods that allow you to hide a CheckBox from a TreeNode
    /// </summary>
    public static class TreeViewExtensions
    {
        #region Win32 Declarations

        // Found in Microsoft Platform SDK/Include/commctrl.h
        private const int TVIF_STATE = 0x8;
        /// <summary>
        /// A mask over bits 12 to 15 of the item state, which hold the state-image index. Checkbox
        /// images live there.
        /// </summary>
        private const int TVIS_STATEIMAGEMASK = 0xF000;
        private const int TV_FIRST = 0x1100;
        /// <summary>
        /// 0x1100 + 63 gives 0x113F.
        /// </summary>
        private const int TVM_SETITEM = TV_FIRST + 63;

        /// <summary>
        /// The layout must match the native TVITEM field order exactly, or SendMessage will read
        /// the wrong fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 8)]
        private struct TreeViewItemEx
        {
            public int Mask;
            public IntPtr ItemHandle;
            public int State;
            public int StateMask;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string Text;
            public int TextMax;
            public int ImageIndex;
            public int SelectedImageIndex;
            public int ChildCount;
            public IntPtr LParam;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, ref TreeViewItemEx lParam);

        #endregion

        /// <summary>
        /// Hide the Checkbox from the provided TreeNode
        /// </summary>
        public static void HideCheckBox(this TreeNode node)
        {
            // Setting only the state-image bits to 0 removes the node's checkbox image and leaves
            // its other state bits unchanged. Both node.Handle and node.TreeView.Handle need the
            // node to belong to a TreeView, or the TreeView property is null.
            TreeViewItemEx tvi = new TreeViewItemEx();

            // Prepare the value for the hItem key from the TVITEM structure
            tvi.ItemHandle = node.Handle;
            // Prepare the value for the mask key from the TVITEM structure
            tvi.Mask = TVIF_STATE;
            // Prepare the value for the stateMask key from the TVITEM structure
            // bitmask
            tvi.StateMask = TVIS_STATEIMAGEMASK;
            // Prepare the value for the state key from the TVITEM structure
            // no state image at all
            tvi.State = 0;

            // The first parameter is the window handle of the TreeView,
            // the second parameter is the message we want to send to the TreeView control
            // and the last parameter is the structure to be handled by the receiving TreeView
            SendMessage(node.TreeView.Handle, TVM_SETITEM, IntPtr.Zero, ref tvi);
        }
    }
}
