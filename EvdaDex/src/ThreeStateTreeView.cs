/*
 * A WinForms tree view that shows three-state check boxes by drawing its own check-box bitmaps and
 * handing them to the native control as its state image list. The constructor draws the bitmaps,
 * InitializeStateList installs them through a Win32 message, and SetState picks the image for one
 * node by writing its state-image index. When a user checks a node that is a ThreeStateTreeNode,
 * the node's own Toggle runs before the base event is raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SettingsClass;
using PritaTia.SSpacker;

namespace EvdaDex
{
    public class ThreeStateTreeView : TreeView
    {
        private const uint TV_FIRST = 0x1100;

        private const uint TVSIL_NORMAL = 0;
        private const uint TVSIL_STATE = 2;

        private const uint TVM_SETIMAGELIST = (TV_FIRST + 9);
        private const uint TVM_GETNEXTITEM = (TV_FIRST + 10);

        private const uint TVIF_HANDLE = 0x0010;
        private const uint TVIF_STATE = 0x0008;
        /// <summary>
        /// The state-image index lives in bits 12 to 15 of an item's state, so this mask changes
        /// only those bits and leaves other state flags alone.
        /// </summary>
        private const uint TVIS_STATEIMAGEMASK = 0xF000;
        private const uint TVM_SETITEM = (TV_FIRST + 13);

        private const uint TVGN_ROOT = 0x0;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("User32", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, uint wParam, ref TVITEM lParam); 

        [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Auto)]
        private struct TVITEM
        {
            public uint mask;
            public IntPtr hItem;
            public uint state;
            public uint stateMask;
            public IntPtr pszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }

        private System.ComponentModel.IContainer components;
        private ImageList stateImageList;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.stateImageList = new System.Windows.Forms.ImageList(this.components);

            this.SuspendLayout();

            this.stateImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.stateImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.stateImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ResumeLayout(false);
        }
        
        private bool useThreeStateCheckBoxes = true;
        /// <summary>
        /// Keeps the image list from being sent to the native control more than once.
        /// </summary>
        private bool initialized = false;

        public ThreeStateTreeView() : base()
        {
            // This must run first because it creates stateImageList, which the images below are
            // added to.
            InitializeComponent();

            // __initialize the state image list
            Image blankimage = new Bitmap(16, 16);
            Image normalimage = new Bitmap(16, 16);
            Image checkedimage = new Bitmap(16, 16);
            Image mixedimage = new Bitmap(16, 16);
            CheckBoxRenderer.DrawCheckBox(Graphics.FromImage(normalimage), new Point(0, 0), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            CheckBoxRenderer.DrawCheckBox(Graphics.FromImage(checkedimage), new Point(0, 0), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
            CheckBoxRenderer.DrawCheckBox(Graphics.FromImage(mixedimage), new Point(0, 0), System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal);
            // __add the images to the ImageList
            stateImageList.Images.Add(blankimage);
            stateImageList.Images.Add(normalimage);
            stateImageList.Images.Add(checkedimage);
            stateImageList.Images.Add(mixedimage);
        }

        public bool UseThreeStateCheckBoxes
        {
            get { return useThreeStateCheckBoxes; }
            set { useThreeStateCheckBoxes = value; }
        }

        public void SetState(TreeNode node, ThreeStateTreeNode.CheckBoxState state)
        {
            TVITEM item = new TVITEM();
            item.mask = TVIF_STATE | TVIF_HANDLE;
            // The state value is shifted into the state-image bits. For example, a numeric value
            // of 2 becomes 0x2000, which selects list position 2, the checked bitmap.
            item.state = ((uint)state) << 12;
            item.stateMask = TVIS_STATEIMAGEMASK;
            item.hItem = node.Handle;
            item.pszText = IntPtr.Zero;
            item.cchTextMax = 0;
            item.iImage = 0;
            item.iSelectedImage = 0;
            item.cChildren = 0;
            item.lParam = IntPtr.Zero;

            // wParam is unused for TVM_SETITEM, so zero is passed.
            SendMessage(this.Handle, TVM_SETITEM, 0, ref item);
        }

        public void InitializeStateList()
        {
            if (this.UseThreeStateCheckBoxes)
                if (!initialized)
                {
                    // TVSIL_STATE installs the list as the state image list rather than the normal
                    // icon list.
                    SendMessage(this.Handle, TVM_SETIMAGELIST, (IntPtr)TVSIL_STATE, this.stateImageList.Handle);
                    initialized = true;
                }
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            if (this.UseThreeStateCheckBoxes)
                switch (e.Action)
                {
                    // Only mouse and keyboard checks toggle the node. Checks set from code arrive
                    // with another action and skip the toggle.
                    case TreeViewAction.ByMouse:
                    case TreeViewAction.ByKeyboard:
                        // __conversion of third state check box  
                        if (e.Node is ThreeStateTreeNode)
                        {
                            ((ThreeStateTreeNode)e.Node).Toggle();
                        }
                        break;
                }
            // The base call is reached whether or not three-state mode is on, so AfterCheck
            // handlers are still raised.
            base.OnAfterCheck(e);
        }
    }
}
