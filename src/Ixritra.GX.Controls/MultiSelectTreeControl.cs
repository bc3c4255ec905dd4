/*
 * Extends a tri-state tree view with multi-selection. A plain click selects one node, Control
 * toggles a node, and Shift adds the range from an anchor node to the clicked node. OnBeforeSelect
 * records or keeps the anchor in m_firstNode and cancels selections that are not allowed;
 * OnAfterSelect then builds a queue of nodes for the range and passes it to the selection helpers.
 * The selection is held twice: as nodes in m_selectedItems and as keys in m_selectedItemKeys. The
 * keys come from the NodeKeyRequested event, which must have a handler that returns non-null keys
 * before any selection, restore or collapse-state call. Selected nodes are painted in system
 * highlight colors, each change raises MultiSelectionUpdated, and collapsed state is also stored
 * by key so it can be reapplied to a rebuilt tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ixritra.GX.Controls
{
    public partial class MultiSelectTreeControl : TriStateTreeViewWithAlteredExpandCollapse
    {
        /// <summary>
        /// Top-level nodes where the restore and collapse-state walks start; these nodes are also
        /// dropped from the selection whenever another node is added.
        /// </summary>
        public List<TreeNode> m_rootNodes = new List<TreeNode>();
        /// <summary>
        /// Anchor for Shift range selection; it is set on plain clicks and after each Shift range,
        /// and reset to null when the selection becomes empty.
        /// </summary>
        TreeNode m_firstNode;
        private List<TreeNode> m_selectedItems = new List<TreeNode>();
        /// <summary>
        /// Keys of the selected nodes, held without duplicates; unlike the node list they survive
        /// BackupNodeSelection, so RestoreNodeSelection can find the nodes again by key.
        /// </summary>
        private List<string> m_selectedItemKeys = new List<string>();
        /// <summary>
        /// True only while SelectSingleNodeFromRMB assigns SelectedNode, so that OnBeforeSelect
        /// lets that selection through even though its action is Unknown.
        /// </summary>
        private bool allowUnknownSelectionToOccur;

        /// <summary>
        /// Keys of nodes that are not expanded, filled by SaveCurrentlyCollapsedNodes or replaced
        /// by SetNodesCollapsedState.
        /// </summary>
        private List<string> m_CollapsedNodes = new List<string>();

        #region Event Handling

        public event EventHandler MultiSelectionUpdated;
        protected void OnMultiSelectionUpdated()
        {
            if (MultiSelectionUpdated != null)
                MultiSelectionUpdated(this, EventArgs.Empty);
        }

        public event EventHandler<NodeKeyRequestEventArgs> NodeKeyRequested;
        /// <summary>
        /// Gets a node's key from the host and throws if no handler is attached or the handler
        /// leaves NodeKey null, so every add, remove, restore and collapse-state walk fails in
        /// those cases.
        /// </summary>
        protected string OnNodeKeyRequested(TreeNode node)
        {
            if (NodeKeyRequested == null)
                throw new InvalidOperationException("Node key request handler is not assigned");

            var args = new NodeKeyRequestEventArgs(node);
            NodeKeyRequested(this, args);
            if (args.NodeKey == null)
                throw new ApplicationException("Node key request handler did not return a value.");

            return args.NodeKey;
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);

            // A selection with the Unknown action comes from code assigning SelectedNode, and it
            // is cancelled unless SelectSingleNodeFromRMB is running.
            if (!allowUnknownSelectionToOccur && e.Action == TreeViewAction.Unknown)
            {
                e.Cancel = true;
                return;
            }

            // The equality tests match exactly one modifier, so Control and Shift held together
            // match neither test and are handled like a plain click below.
            bool bControlShiftPressed =
                ModifierKeys == Keys.Control ||
                ModifierKeys == Keys.Shift;

            if (bControlShiftPressed)
            {
                // A top-level node cannot join a Control or Shift selection.
                if (e.Node.Parent == null)
                    e.Cancel = true;
            }

            // A Control click on an already selected node deselects it and cancels the tree's own
            // selection, so OnAfterSelect does not run and toggle the node back.
            if (ModifierKeys == Keys.Control && m_selectedItems.Contains(e.Node))
            {
                e.Cancel = true;
                RemoveSingleNodeFromSelection(e.Node);
            }
            else if (ModifierKeys == Keys.Shift && m_firstNode != null)
            {
                //  Don't change the m_firstNode reference yet, this will be needed in OnAfterSelect.
                return;
            }
            else
            {
                // A plain click, a Control click on an unselected node, or a Shift click with no
                // anchor makes this node the new anchor for a later Shift click.
                m_firstNode = e.Node;
            }
        }

        #endregion
        #region Overridden Methods

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);

            // Toggles the node; the already-selected case was normally cancelled in
            // OnBeforeSelect, so this usually adds the node.
            if (ModifierKeys == Keys.Control)
            {
                ControlKeySelectNode(e.Node);
            }
            else if (ModifierKeys == Keys.Shift && m_firstNode != null)
            {
                Queue<TreeNode> myQueue = new Queue<TreeNode>();

                TreeNode uppernode = m_firstNode;
                TreeNode bottomnode = e.Node;

                // The range is chosen in this order: one node is an ancestor of the other (or both
                // are the same node), then the nodes are siblings, then the general walk through
                // visible nodes.
                if (!ShiftSelectEnqueueIfNodesAreDescendant(myQueue, uppernode, bottomnode))
                {
                    if (AreNodesSiblings(uppernode, bottomnode))
                        ShiftSelectEnqueueSimpleCaseSiblings(myQueue, uppernode, bottomnode);
                    else
                        ShiftSelectEnqueueComplexCaseWalkTree(myQueue, uppernode, bottomnode);
                }

                // The queued nodes are added to the existing selection without clearing it, and
                // the clicked node becomes the anchor for the next Shift click.
                AddMultipleNodesToSelection(myQueue);
                m_firstNode = e.Node;
            }
            else
            {
                // A plain click, or a Shift click with no anchor, replaces the whole selection.
                SelectSingleNode(e.Node);
            }
        }

        #endregion
        #region Private Methods

        private void ControlKeySelectNode(TreeNode node)
        {
            if (!m_selectedItems.Contains(node))
                AddSingleNodeToSelection(node);
            else
                RemoveSingleNodeFromSelection(node);
        }

        /// <summary>
        /// Walks the visible order between two unrelated nodes. Both nodes are lifted to the
        /// shallower level, then climbed together until they share a parent, and the indices of
        /// those ancestors tell whether the clicked node lies below or above the anchor. The anchor
        /// is skipped because each step happens before its enqueue, while the clicked node is
        /// included. Example: the anchor is a child of root A (index 0) and the click is a
        /// grandchild under root B (index 2); the ancestors compared are A and B, 0 &lt; 2, so the
        /// walk goes forward.
        /// </summary>
        private void ShiftSelectEnqueueComplexCaseWalkTree(Queue<TreeNode> myQueue, TreeNode uppernode, TreeNode bottomnode)
        {
            TreeNode srchnode = uppernode;
            TreeNode desnode = bottomnode;

            int base_level = Math.Min(srchnode.Level, desnode.Level);
            while (srchnode.Level > base_level)
            {
                srchnode = srchnode.Parent;
            }

            while (desnode.Level > base_level)
            {
                desnode = desnode.Parent;
            }

            // The loop also stops at the top level, where both parents are null.
            while (srchnode.Parent != desnode.Parent)
            {
                srchnode = srchnode.Parent;
                desnode = desnode.Parent;
            }

            if (srchnode.Index < desnode.Index)
            {
                while (uppernode != bottomnode)
                {
                    uppernode = uppernode.NextVisibleNode;

                    // Running past the end of the visible nodes ends the walk and keeps whatever
                    // was queued so far.
                    if (uppernode == null)
                        return;

                    if (!m_selectedItems.Contains(uppernode))
                        myQueue.Enqueue(uppernode);
                }

            }
            else if (srchnode.Index == desnode.Index)
            {
                // The two nodes share the same ancestor at the common level, so the shallower node
                // comes first in visible order and the walk direction follows the levels.
                if (uppernode.Level < bottomnode.Level)
                {
                    while (uppernode != bottomnode)
                    {
                        uppernode = uppernode.NextVisibleNode;

                        if (uppernode == null)
                            return;

                        if (!m_selectedItems.Contains(uppernode))
                            myQueue.Enqueue(uppernode);
                    }
                }
                else
                {
                    while (uppernode != bottomnode)
                    {
                        uppernode = uppernode.PrevVisibleNode;

                        if (uppernode == null)
                            return;

                        if (!m_selectedItems.Contains(uppernode))
                            myQueue.Enqueue(uppernode);
                    }
                }
            }
            else
            {
                // The clicked node lies above the anchor, so the walk goes backwards with
                // PrevVisibleNode.
                while (uppernode != bottomnode)
                {
                    uppernode = uppernode.PrevVisibleNode;

                    if (uppernode == null)
                        return;

                    if (!m_selectedItems.Contains(uppernode))
                        myQueue.Enqueue(uppernode);
                }
            }
        }

        /// <summary>
        /// Queues siblings by index, both ends included, after swapping so the walk runs forward.
        /// Example: an anchor at index 4 and a click at index 1 are swapped, and indices 1 to 4 are
        /// queued unless already selected.
        /// </summary>
        private void ShiftSelectEnqueueSimpleCaseSiblings(Queue<TreeNode> myQueue, TreeNode uppernode, TreeNode bottomnode)
        {
            int upperIndex = uppernode.Index;
            int bottomIndex = bottomnode.Index;

            if (bottomIndex < upperIndex)
            {
                TreeNode tempNode = uppernode;
                uppernode = bottomnode;
                bottomnode = tempNode;
                upperIndex = uppernode.Index;
                bottomIndex = bottomnode.Index;
            }
            
            TreeNode uppernodeClone = uppernode;
            for (; upperIndex <= bottomIndex; upperIndex++)
            {
                if (!m_selectedItems.Contains(uppernodeClone))
                    myQueue.Enqueue(uppernodeClone);
                uppernodeClone = uppernodeClone.NextNode;
            }
        }

        /// <summary>
        /// Returns true when both nodes are top-level, or when node2 is among the children of
        /// node1's parent; only node1's parent is consulted.
        /// </summary>
        private static bool AreNodesSiblings(TreeNode node1, TreeNode node2)
        {
            var node1HasNoParent = node1.Parent == null;
            var node2HasNoParent = node2.Parent == null;
            if (node1HasNoParent && node2HasNoParent)
                return true;

            if (node1.Parent != null)
                if (node1.Parent.Nodes.Contains(node2))
                    return true;

            return false;
        }

        /// <summary>
        /// Handles the case where one node is an ancestor of the other, in either order, swapping
        /// so that uppernode is the ancestor; it returns false so the caller can try the sibling
        /// and general walks.
        /// </summary>
        private bool ShiftSelectEnqueueIfNodesAreDescendant(Queue<TreeNode> myQueue, TreeNode uppernode, TreeNode bottomnode)
        {
            bool bNodesAreDescendant = isParent(uppernode, bottomnode);

            if (!bNodesAreDescendant)
            {
                bNodesAreDescendant = isParent(bottomnode, uppernode);
                if (bNodesAreDescendant)
                { // 2.PARENTS
                    SwapNodes(ref uppernode, ref bottomnode);
                }
            }

            if (bNodesAreDescendant)
            {
                ShiftSelectEnqueueWhereUpperIsBottomsParent(myQueue, uppernode, bottomnode);
            }
            return bNodesAreDescendant;
        }

        private static void SwapNodes(ref TreeNode node1, ref TreeNode node2)
        {
            TreeNode tempNode = node1;
            node1 = node2;
            node2 = tempNode;
        }

        /// <summary>
        /// Queues nodes from the descendant up through its ancestors, stopping at uppernode's
        /// parent, so both uppernode and bottomnode are included.
        /// </summary>
        private void ShiftSelectEnqueueWhereUpperIsBottomsParent(Queue<TreeNode> myQueue, TreeNode uppernode, TreeNode bottomnode)
        {
            TreeNode tempNode = bottomnode;
            while (tempNode != uppernode.Parent)
            { // 3.PARENTS
                if (!m_selectedItems.Contains(tempNode))
                    myQueue.Enqueue(tempNode);

                tempNode = tempNode.Parent;
            }
        }

        /// <summary>
        /// Also returns true when both arguments are the same node; otherwise it climbs childNode's
        /// parents until it meets parentNode or passes the top.
        /// </summary>
        private bool isParent(TreeNode parentNode, TreeNode childNode)
        {
            if (parentNode == childNode)
                return true;

            TreeNode workingNode = childNode;
            var foundNode = false;
            while ((foundNode == false) && workingNode != null)
            {
                workingNode = workingNode.Parent;
                foundNode = (workingNode == parentNode);
            }

            return foundNode;
        }

        private void UpdateSelectedNodesBackgroundColors()
        {
            foreach (TreeNode myNode in m_selectedItems)
            {
                myNode.BackColor = SystemColors.Highlight;
                myNode.ForeColor = SystemColors.HighlightText;
            }
        }

        /// <summary>
        /// Resets the selected nodes to the control's own colors; callers run this before changing
        /// the collections, since nodes dropped afterwards would keep the highlight.
        /// </summary>
        private void ClearSelectedNodesBackgroundColors()
        {
            if (m_selectedItems.Count == 0)
                return;

            Color backColor = BackColor;
            Color foreColor = ForeColor;

            foreach (TreeNode myNode in m_selectedItems)
            {
                myNode.BackColor = backColor;
                myNode.ForeColor = foreColor;
            }
        }

        private void ClearSelectionCollections()
        {
            m_selectedItems.Clear();
            m_selectedItemKeys.Clear();
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Replaces the selection with nodes at every depth; root nodes in m_rootNodes are dropped
        /// again whenever a later node is added.
        /// </summary>
        public void SelectAll()
        {
            ClearSelectedNodesBackgroundColors();
            ClearSelectionCollections();
            SelectAllNodesInCollection(Nodes);
            UpdateSelectedNodesBackgroundColors();
            OnMultiSelectionUpdated();
        }

        public void SelectNone()
        {
            ClearSelectedNodesBackgroundColors();
            ClearSelectionCollections();
            // Clearing SelectedNode removes the tree's own selection as well as the
            // multi-selection.
            SelectedNode = null;
            OnMultiSelectionUpdated();
        }

        public void SelectSingleNode(TreeNode node)
        {
            ClearSelectedNodesBackgroundColors();
            ClearSelectionCollections();
            AddNodeToSelectionCollections(node);
            UpdateSelectedNodesBackgroundColors();
            OnMultiSelectionUpdated();
        }

        /// <summary>
        /// Selects a node.Will also force the 'node selection changed' event to fire.
        /// </summary>
        public void SelectSingleNodeFromRMB(TreeNode node)
        {
            // Only an unselected node changes SelectedNode, which runs OnBeforeSelect and
            // OnAfterSelect as a plain selection. The flag is reset in finally so that a throwing
            // handler cannot leave Unknown selections allowed.
            if (m_selectedItems.Contains(node) == false)
            {
                try
                {
                    allowUnknownSelectionToOccur = true;
                    SelectedNode = node;
                }
                finally
                {
                    allowUnknownSelectionToOccur = false;
                }
            }
        }

        private void AddSingleNodeToSelection(TreeNode node)
        {
            ClearSelectedNodesBackgroundColors();
            AddNodeToSelectionCollections(node);
            UpdateSelectedNodesBackgroundColors();
            OnMultiSelectionUpdated();
        }

        private void RemoveSingleNodeFromSelection(TreeNode node)
        {
            ClearSelectedNodesBackgroundColors();
            RemoveNodeFromSelectionCollections(node);
            UpdateSelectedNodesBackgroundColors();
            OnMultiSelectionUpdated();
        }

        /// <summary>
        /// Colors are not cleared first here because nodes are only added. The queue must already
        /// leave out selected nodes, since the node list itself is not deduplicated.
        /// </summary>
        private void AddMultipleNodesToSelection(IEnumerable<TreeNode> nodes)
        {
            AddNodesToSelectionCollections(nodes);
            UpdateSelectedNodesBackgroundColors();
            OnMultiSelectionUpdated();
        }

        private void SelectAllNodesInCollection(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                AddNodeToSelectionCollections(node);
                SelectAllNodesInCollection(node.Nodes);
            }
        }

        private void AddNodesToSelectionCollections(IEnumerable<TreeNode> nodes)
        {
            foreach (TreeNode node in nodes)
            {
                AddNodeToSelectionCollections(node);
            }
        }

        /// <summary>
        /// Removes both the node and its key; emptying the selection also drops the Shift anchor.
        /// </summary>
        private void RemoveNodeFromSelectionCollections(TreeNode node)
        {
            m_selectedItems.Remove(node);
            string sNodeKey = OnNodeKeyRequested(node);
            if (m_selectedItemKeys.Contains(sNodeKey))
                m_selectedItemKeys.Remove(sNodeKey);

            if (m_selectedItems.Count == 0)
                m_firstNode = null;
        }

        /// <summary>
        /// Root nodes are dropped before each add. The node list accepts duplicates, so callers
        /// either clear it first or check Contains, while the key list is deduplicated here.
        /// </summary>
        private void AddNodeToSelectionCollections(TreeNode node)
        {
            EnsureParentNodesDoNotTakePartInMultiSelection();

            m_selectedItems.Add(node);
            string sNodeKey = OnNodeKeyRequested(node);

            if (!m_selectedItemKeys.Contains(sNodeKey))
                m_selectedItemKeys.Add(sNodeKey);
        }

        private void EnsureParentNodesDoNotTakePartInMultiSelection()
        {
            for (int i = 0; i < m_rootNodes.Count; i++)
            {
                TreeNode potentiallySelectedNode = m_rootNodes[i];
                if (m_selectedItems.Contains(potentiallySelectedNode))
                    RemoveNodeFromSelectionCollections(potentiallySelectedNode);
            }
        }

        /// <summary>
        /// Empties only the node list; the keys remain so RestoreNodeSelection can use them after
        /// the tree's nodes are replaced.
        /// </summary>
        public void BackupNodeSelection()
        {
            m_selectedItems.Clear();
        }

        /// <summary>
        /// Swaps in a fresh key list and re-adds, by key, each node under m_rootNodes whose key was
        /// selected, with children handled before their parents. The node list is not cleared here,
        /// so it starts from whatever BackupNodeSelection or earlier calls left in it.
        /// </summary>
        public void RestoreNodeSelection()
        {
            ClearSelectedNodesBackgroundColors();

            var oldList = m_selectedItemKeys;
            m_selectedItemKeys = new List<string>();
            foreach (TreeNode node in m_rootNodes)
            {
                RestoreNodeSelection(node, oldList);
            }

            UpdateSelectedNodesBackgroundColors();
            OnMultiSelectionUpdated();
        }

        private void RestoreNodeSelection(TreeNode node, List<string> oldList)
        {
            foreach (TreeNode childnode in node.Nodes)
            {
                RestoreNodeSelection(childnode, oldList);
            }

            string nodeName = OnNodeKeyRequested(node);
            if (oldList.Contains(nodeName))
                AddNodeToSelectionCollections(node);
        }

        #endregion
        #region Public Properties

        public bool HasNodesSelected
        {
            get
            {
                return (m_selectedItems.Count > 0);
            }
        }

        public bool HasSingleSelectedNode
        {
            get { return m_selectedItems.Count == 1; }
        }

        public TreeNode SingleSelectedNode
        {
            get
            {
                // Throws unless exactly one node is selected.
                if (!HasSingleSelectedNode)
                    throw new InvalidOperationException();
                return m_selectedItems[0];
            }
        }

        public bool HasMultipleSelectedNodes
        {
            get
            {
                return (m_selectedItems.Count > 1);
            }
        }

        public IEnumerable<TreeNode> AllSelectedNodes
        {
            // Returns the live list, so the result changes as the selection changes.
            get { return m_selectedItems; }
        }

        public bool IsSelected(TreeNode node)
        {
            return m_selectedItems.Contains(node);
        }

        #endregion
        #region Node Expand/Collapse Store/Restore Methods
        /// <summary>
        /// This is really only a convenience method for scenarios where the host application
        /// needs to save the collapse state of the tree in session, as a user-preference or other.
        /// </summary>
        public List<string> GetNodesCollapsedState()
        {
            //  Ensure the current state is captured.
            SaveCurrentlyCollapsedNodes();

            // Returns the field's own list after refreshing it from the tree.
            return m_CollapsedNodes;
        }

        /// <summary>(Re)Sets the cached list of names of nodes that are collapsed
        /// and restores them. This is a convenience method for scenarios where the host application
        /// needs to save the collapse state of the tree in session, as a user-preference or other.</summary>
        public void SetNodesCollapsedState(List<String> collapsedNodes)
        {
            // A null list becomes an empty list, which expands every node reached from
            // m_rootNodes.
            if (null == collapsedNodes)
            {
                collapsedNodes = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Empty<String>());
            }
            m_CollapsedNodes = collapsedNodes;

            //  Restore the state.
            RestoreCurrentlyCollapsedNodes();
        }

        public void RestoreCurrentlyCollapsedNodes()
        {
            foreach (TreeNode node in m_rootNodes)
            {
                RestoreCurrentlyCollapsedNodesFor(node);
            }
        }

        private void RestoreCurrentlyCollapsedNodesFor(TreeNode node)
        {
            foreach (TreeNode childnode in node.Nodes)
            {
                RestoreCurrentlyCollapsedNodesFor(childnode);
            }

            // Children are handled before their parent, and every visited node is explicitly
            // collapsed or expanded according to its key.
            string nodeName = OnNodeKeyRequested(node);
            if (m_CollapsedNodes.Contains(nodeName))
                node.Collapse();
            else
                node.Expand();
        }

        public void SaveCurrentlyCollapsedNodes()
        {
            // Starts a new list each time, so a list returned earlier by GetNodesCollapsedState
            // keeps the state it had then.
            m_CollapsedNodes = new List<string>();

            foreach (TreeNode node in m_rootNodes)
            {
                SaveCurrentlyCollapsedNodesFor(node);
            }
        }

        private void SaveCurrentlyCollapsedNodesFor(TreeNode node)
        {
            //depth first search thru tree
            foreach (TreeNode childnode in node.Nodes)
            {
                SaveCurrentlyCollapsedNodesFor(childnode);
            }

            if (!node.IsExpanded)
            {
                string nodeName = OnNodeKeyRequested(node);
                m_CollapsedNodes.Add(nodeName);
            }
        }

        #endregion
    }
}
