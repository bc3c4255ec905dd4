/*
 * Adds tri-state check boxes to a TreeView by storing each node's state in its StateImageIndex and
 * drawing one box image per state. A mouse click on the state image, or the space key, toggles a
 * node; the toggle pushes the new state down to descendants that have a visible box and then
 * recomputes each ancestor from its children. SetState changes a single node and recomputes only
 * its ancestors, leaving its children unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.DotNetTools
{
    /// <summary>
    /// Carries the node whose check state changed and its new state.
    /// </summary>
    public class TreeNodeCheckedEventArgs : EventArgs
    {
        public TreeNodeCheckedEventArgs(TreeNode node, TriStateTreeView.CheckBoxState state)
        {
            Node = node;
            State = state;
        }

        public TreeNode Node { get; private set; }
        public TriStateTreeView.CheckBoxState State { get; private set; }
    }

    public delegate void TreeNodeCheckedEventHandler(object sender, TreeNodeCheckedEventArgs e);

    /// <summary>
    /// A tree view whose nodes carry a check box with three states. Clicking a box checks or
    /// unchecks the node and all its children; a parent whose children differ shows Indeterminate.
    /// Every change of state raises TreeNodeChecked.
    /// </summary>
    public class TriStateTreeView : TreeView
    {
        /// <summary>
        /// The state image indices: None and Hidden show no box.
        /// </summary>
        public enum CheckBoxState
        {
            /// <summary>
            /// The values double as positions in StateImageList, so the images added in the
            /// constructor must stay in this order.
            /// </summary>
            None = -1,
            Hidden = 0,
            Unchecked = 1,
            Checked = 2,
            Indeterminate = 3
        }

        public event TreeNodeCheckedEventHandler TreeNodeChecked;

        public TriStateTreeView()
        {
            // Index 0 is a blank bitmap, which is how Hidden draws nothing; indices 1 to 3 hold
            // the drawn boxes in enum order.
            StateImageList = new ImageList();
            StateImageList.ImageSize = new Size(16, 16);
            StateImageList.Images.Add(new Bitmap(16, 16));
            StateImageList.Images.Add(DrawBox(CheckBoxState.Unchecked));
            StateImageList.Images.Add(DrawBox(CheckBoxState.Checked));
            StateImageList.Images.Add(DrawBox(CheckBoxState.Indeterminate));
        }

        private static Bitmap DrawBox(CheckBoxState state)
        {
            Bitmap bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.FillRectangle(Brushes.White, 2, 2, 12, 12);
                g.DrawRectangle(Pens.Black, 2, 2, 12, 12);
                // Unchecked draws only the empty box; Checked adds a tick and Indeterminate adds a
                // gray square.
                if (state == CheckBoxState.Checked)
                    g.DrawLines(new Pen(Color.Black, 2), new[] { new Point(4, 8), new Point(7, 11), new Point(12, 4) });
                else if (state == CheckBoxState.Indeterminate)
                    g.FillRectangle(Brushes.Gray, 5, 5, 7, 7);
            }
            return bmp;
        }

        public CheckBoxState GetState(TreeNode node)
        {
            // A node whose state image index was never set reads as None, because a TreeNode's
            // default index is negative.
            return node.StateImageIndex < 0 ? CheckBoxState.None : (CheckBoxState)node.StateImageIndex;
        }

        /// <summary>
        /// Sets the node's state, raises TreeNodeChecked, and updates its parents' states.
        /// </summary>
        public void SetState(TreeNode node, CheckBoxState state)
        {
            node.StateImageIndex = (int)state;
            OnTreeNodeChecked(new TreeNodeCheckedEventArgs(node, state));
            UpdateParentState(node.Parent);
        }

        protected virtual void OnTreeNodeChecked(TreeNodeCheckedEventArgs e)
        {
            if (TreeNodeChecked != null)
                TreeNodeChecked(this, e);
        }

        private void SetStateWithChildren(TreeNode node, CheckBoxState state)
        {
            node.StateImageIndex = (int)state;
            OnTreeNodeChecked(new TreeNodeCheckedEventArgs(node, state));
            // Descendants without a box (None or Hidden) are skipped along with their whole
            // subtree, so a hidden node stops the change from reaching the nodes below it.
            foreach (TreeNode child in node.Nodes)
                if (GetState(child) > CheckBoxState.Hidden)
                    SetStateWithChildren(child, state);
        }

        private void UpdateParentState(TreeNode parent)
        {
            // Parents without a visible box are not recomputed, which also stops the walk up the
            // tree at that level.
            if (parent == null || GetState(parent) <= CheckBoxState.Hidden)
                return;
            CheckBoxState state = CheckBoxState.None;
            foreach (TreeNode child in parent.Nodes)
            {
                CheckBoxState childState = GetState(child);
                if (childState <= CheckBoxState.Hidden)
                    continue;
                // Folds the visible children into one state: Checked and Checked give Checked;
                // Checked and Unchecked give Indeterminate, which then stays for every later
                // child.
                state = (state == CheckBoxState.None || state == childState) ? childState : CheckBoxState.Indeterminate;
            }
            // When no child has a visible box, or the parent already has the computed state, the
            // parent is left unchanged and no event is raised, which ends the upward walk.
            if (state != CheckBoxState.None && state != GetState(parent))
            {
                parent.StateImageIndex = (int)state;
                OnTreeNodeChecked(new TreeNodeCheckedEventArgs(parent, state));
                UpdateParentState(parent.Parent);
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            // Only clicks that land on the state image toggle the node; clicks on the label just
            // select it as usual.
            TreeViewHitTestInfo info = HitTest(e.Location);
            if (info.Location == TreeViewHitTestLocations.StateImage)
                ToggleNode(e.Node);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space && SelectedNode != null)
                ToggleNode(SelectedNode);
        }

        private void ToggleNode(TreeNode node)
        {
            CheckBoxState state = GetState(node);
            if (state <= CheckBoxState.Hidden)
                return;
            // Indeterminate and Unchecked both become Checked; only Checked becomes Unchecked.
            SetStateWithChildren(node, state == CheckBoxState.Checked ? CheckBoxState.Unchecked : CheckBoxState.Checked);
            UpdateParentState(node.Parent);
        }
    }
}
