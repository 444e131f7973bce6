using System.Windows.Forms;

namespace EvdaDex
{
    /// <summary>
    /// Tree node with a three-state check box. Toggling gives the children the new state and
    /// recomputes the parents: all children checked is checked, none is unchecked, else mixed.
    /// </summary>
    public class ThreeStateTreeNode : TreeNode
    {
        // The values are the indexes of the state images of ThreeStateTreeView.
        public enum CheckBoxState
        {
            None = 0,
            Unchecked = 1,
            Checked = 2,
            Mixed = 3
        }

        private CheckBoxState state = CheckBoxState.Unchecked;
        private bool toggling = false;

        public CheckBoxState State
        {
            get { return state; }
            set
            {
                state = value;
                // Setting Checked from code raises AfterCheck with TreeViewAction.Unknown, which does not toggle.
                if (Checked != (value != CheckBoxState.Unchecked))
                {
                    Checked = value != CheckBoxState.Unchecked;
                }
                ThreeStateTreeView view = TreeView as ThreeStateTreeView;
                if (view != null && view.IsHandleCreated && view.UseThreeStateCheckBoxes)
                {
                    view.SetState(this, value);
                }
            }
        }

        public void Toggle()
        {
            // Setting Checked below may come back here while the click is still being handled.
            if (toggling)
            {
                return;
            }
            toggling = true;
            try
            {
                SetStateDown(this, state == CheckBoxState.Checked ? CheckBoxState.Unchecked : CheckBoxState.Checked);
                for (ThreeStateTreeNode node = Parent as ThreeStateTreeNode; node != null; node = node.Parent as ThreeStateTreeNode)
                {
                    node.State = node.ChildrenState();
                }
            }
            finally
            {
                toggling = false;
            }
        }

        private static void SetStateDown(ThreeStateTreeNode node, CheckBoxState value)
        {
            node.State = value;
            foreach (TreeNode child in node.Nodes)
            {
                if (child is ThreeStateTreeNode)
                {
                    SetStateDown((ThreeStateTreeNode)child, value);
                }
            }
        }

        private CheckBoxState ChildrenState()
        {
            bool anyChecked = false, anyUnchecked = false;
            foreach (TreeNode child in Nodes)
            {
                if (child is ThreeStateTreeNode)
                {
                    CheckBoxState childState = ((ThreeStateTreeNode)child).State;
                    anyChecked |= childState != CheckBoxState.Unchecked;
                    anyUnchecked |= childState != CheckBoxState.Checked;
                }
            }
            if (!anyChecked && !anyUnchecked)
            {
                return state;
            }
            return anyChecked && anyUnchecked ? CheckBoxState.Mixed : (anyChecked ? CheckBoxState.Checked : CheckBoxState.Unchecked);
        }
    }
}
