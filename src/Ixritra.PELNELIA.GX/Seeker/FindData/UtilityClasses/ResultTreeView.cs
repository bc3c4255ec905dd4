/*
 * Shows search results as a tree with one top-level node per enabled server of the currently
 * displayed server type, folder nodes from each server's catalog hierarchy, and dataset leaf
 * nodes. A node's Tag tells its kind: a Tuple<Server, bool> marks a server or folder node, a
 * Dataset marks a dataset node, and placeholder, "retrieving" and error nodes have no such tag.
 * Adding a server or refreshing one queues PopulateCounts and PopulateHierarchy, and a refresh
 * also queues PopulateDatasets; expanding an unfetched server or folder node queues
 * PopulateDatasets. These run on the thread pool and apply their results to the control through
 * SafeInvoke. ServerNodesOnRefreshing, guarded by a lock, records which of these tasks are running
 * for each node key, and the spinning server icon is reset once that list empties. Tree selection,
 * checks, context-menu commands and collapses are passed on to listeners through the public
 * events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;

using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityDialogs;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    [TranslationAttribute("core", "GX/Seeker")]
    internal class ResultTreeView : TranslateClass
    {
        /// <summary>
        /// Translated caption of the temporary child node shown while a folder's datasets are being
        /// fetched.
        /// </summary>
        private readonly string nameForRetrievingDatasetNode;
        /// <summary>
        /// Text of the dummy child that AddFolderNode puts under a leaf folder so it can be
        /// expanded; AfterExpand and MouseUp recognise the dummy by comparing against this text.
        /// </summary>
        private static string nameForTempNodeInCleanFolder = _n("temp");
        /// <summary>
        /// Name given to the "retrieving" child so AddDatasetsToTreeView can remove it with
        /// RemoveByKey.
        /// </summary>
        private static string keyForRetrievingDatasetNode = _n("retrieveKey");

        internal ResultsControl resultControl;
        private TreeView treeView;
        private ContextMenuStrip contextMenuServerSelectedTreeView;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ContextMenuStrip contextMenuFolderSelectedTreeView;
        private ToolStripMenuItem selectToolStripMenuItem;
        private ToolStripMenuItem deselectToolStripMenuItem;
        private ToolStripMenuItem zoomToToolStripMenuItem;
        private ToolStripMenuItem showMetadataToolStripMenuItem;
        /// <summary>
        /// Server type whose servers are listed; PopulateTree sets it, and ServersUpdated and
        /// AddTreeNodes add only servers of this type.
        /// </summary>
        internal ServerType currentDisplayed = ServerType.Unknown;
        public event EventHandler<DatasetArgs> DatasetSelected;
        public event EventHandler<DatasetArgs> DatasetZoomTo;
        public event EventHandler<DatasetArgs> DatasetShowMetadata;
        public event EventHandler ResetMetadata;
        public event EventHandler<DatasetCheckedArgs> DatasetChecked;
        public event EventHandler<ServerArgs> ServerChanged;
        /// <summary>
        /// Dataset node whose details popup is showing. It is written on the UI thread and read by
        /// UpdateDatasetInfoPanel on the thread pool.
        /// </summary>
        private TreeNode currentDatasetInfoItem = null;
        public Ixritra.PELNELIA.GX.Seeker.FindData.UtilityDialogs.DatasetInfo datasetDetailsView = new Ixritra.PELNELIA.GX.Seeker.FindData.UtilityDialogs.DatasetInfo();
        /// <summary>
        /// Set only during "Select All Datasets" so that SelectDataset calls made while nodes are
        /// being checked leave the tree's selected node alone.
        /// </summary>
        private bool selectAll = false;
        private ServerIconRefresher serverIconRefresher;

        /// <summary>
        /// Background jobs that can be pending for one node; the server icon keeps showing
        /// "refreshing" until none are left.
        /// </summary>
        private enum PopulatingTask { Count, Hierarchy, Datasets };
        /// <summary>
        /// Keyed by TreeNode.Name ("{url}|/" for a server), holding the tasks still running for
        /// that node; every access is under lock on this dictionary.
        /// </summary>
        private Dictionary<string, List<PopulatingTask>> ServerNodesOnRefreshing = new Dictionary<string, List<PopulatingTask>>();

        #region native tree view interop
        /// <summary>
        /// TVIF_STATE tells the native control that only the state and stateMask members of the
        /// TVITEM are to be applied.
        /// </summary>
        public const Int32 TVIF_STATE = 0x8;
        /// <summary>
        /// The state-image bits hold the checkbox image, so setting them to 0 under this mask hides
        /// an item's checkbox.
        /// </summary>
        public const Int32 TVIS_STATEIMAGEMASK = 0xF000;
        public const Int32 TV_FIRST = 0x1100;
        /// <summary>
        /// TVM_SETITEM is 0x1100 + 63 = 0x113F.
        /// </summary>
        public const Int32 TVM_SETITEM = TV_FIRST + 63;

        /// <summary>
        /// Managed copy of the Win32 TVITEM structure, sequential so it marshals field for field;
        /// CharSet.Auto picks the Unicode form on current Windows.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct TVITEM
        {
            public int mask;
            public IntPtr hItem;
            public int state;
            public int stateMask;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }

        /// <summary>
        /// Synchronous window-message send; the TVITEM buffer passed in lParam only has to live
        /// until the call returns.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam,
                                         IntPtr lParam);
        #endregion

        /// <summary>
        /// Attaches to an existing TreeView, hooks its events and builds the two context menus: a
        /// server menu with Refresh only, and a folder/dataset menu whose items MouseUp shows or
        /// hides.
        /// </summary>
        public ResultTreeView(ResultsControl resultControl, TreeView treeView)
        {
            nameForRetrievingDatasetNode = _("retrieving...");
            this.treeView = treeView;
            this.resultControl = resultControl;
            // Image indices used all through this class (folder, server, error, refresh, data
            // types) refer to this shared list.
            this.treeView.ImageList = DataTypeImageList.DataTypeImages;
            this.treeView.AfterCollapse += new TreeViewEventHandler(treeView_AfterCollapse);
            this.treeView.AfterExpand += new TreeViewEventHandler(treeView_AfterExpand);
            this.treeView.MouseUp += new MouseEventHandler(treeView_MouseUp);
            this.treeView.MouseMove += new MouseEventHandler(treeView_MouseMove);
            this.treeView.MouseLeave += new EventHandler(treeView_MouseLeave);
            this.treeView.Leave += new EventHandler(treeView_Leave);
            this.treeView.AfterCheck += new TreeViewEventHandler(treeView_AfterCheck);
            this.treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
            treeView.ShowNodeToolTips = true;

            refreshToolStripMenuItem = new ToolStripMenuItem();
            refreshToolStripMenuItem.Name = _n("refreshToolStripMenuItem");
            refreshToolStripMenuItem.Text = _("&Refresh");
            refreshToolStripMenuItem.Click += new EventHandler(refreshToolStripMenuItem_Click);

            contextMenuServerSelectedTreeView = new ContextMenuStrip();
            contextMenuServerSelectedTreeView.Items.AddRange(new ToolStripItem[] { refreshToolStripMenuItem });
            contextMenuServerSelectedTreeView.Name = _n("contextMenuServerSelectedTreeView");


            selectToolStripMenuItem = new ToolStripMenuItem();
            selectToolStripMenuItem.Name = _n("selectToolStripMenuItem");
            selectToolStripMenuItem.Text = _("&Select All Datasets");
            selectToolStripMenuItem.Click += new EventHandler(selectToolStripMenuItem_Click);

            deselectToolStripMenuItem = new ToolStripMenuItem();
            deselectToolStripMenuItem.Name = _n("deselectToolStripMenuItem");
            deselectToolStripMenuItem.Text = _("&Deselect All Datasets");
            deselectToolStripMenuItem.Click += new EventHandler(deselectToolStripMenuItem_Click);

            zoomToToolStripMenuItem = new ToolStripMenuItem();
            zoomToToolStripMenuItem.Name = _n("zoomToToolStripMenuItem");
            zoomToToolStripMenuItem.Text = _("&Zoom To Dataset");
            zoomToToolStripMenuItem.Click += new EventHandler(zoomToToolStripMenuItem_Click);

            showMetadataToolStripMenuItem = new ToolStripMenuItem();
            showMetadataToolStripMenuItem.Name = _n("showMetadataToolStripMenuItem");
            showMetadataToolStripMenuItem.Text = _("&Show Metadata");
            showMetadataToolStripMenuItem.Click += new EventHandler(showMetadataToolStripMenuItem_Click);

            contextMenuFolderSelectedTreeView = new ContextMenuStrip();
            contextMenuFolderSelectedTreeView.Items.AddRange(new ToolStripItem[] {selectToolStripMenuItem, 
                                                                                 deselectToolStripMenuItem,
                                                                                 zoomToToolStripMenuItem,
                                                                                 showMetadataToolStripMenuItem});
            contextMenuFolderSelectedTreeView.Name = _n("contextMenuFolderSelectedTreeView");

            // Draws the refreshing and normal icons on server nodes; ShowRefreshing and
            // ResetServerIcon are paired through CheckToResetServerIcon.
            serverIconRefresher = new ServerIconRefresher(treeView);
        }

        /// <summary>
        /// Rebuilds the whole tree so every server's count, hierarchy and datasets are fetched
        /// again with the current search.
        /// </summary>
        public void NewSearch()
        {
            PopulateTree();
        }

        /// <summary>
        /// A missing server or a change of server type requires a full rebuild, since the tree
        /// lists one type only. Otherwise it expands the selected server's top-level node and
        /// collapses the others, and the expansion may queue a dataset fetch through
        /// treeView_AfterExpand.
        /// </summary>
        public void NewServerSelected()
        {
            if (resultControl.CurrentSelectedServer == null ||
                currentDisplayed != resultControl.CurrentSelectedServer.Type)
            {
                PopulateTree();
                return;
            }

            foreach (TreeNode node in treeView.Nodes)
            {
                // Skips top-level nodes that carry no server tuple.
                Tuple<Server, bool> nodeInfo = node.Tag as Tuple<Server, bool>;
                if (nodeInfo != null)
                {
                    if (nodeInfo.Item1 == resultControl.CurrentSelectedServer)
                    {
                        node.Expand();
                    }
                    else
                    {
                        node.Collapse();
                    }
                }
            }
        }

        /// <summary>
        /// Brings the top-level nodes in line with the server list: nodes whose URL is missing or
        /// disabled are removed, then enabled servers of the displayed type without a node are
        /// added.
        /// </summary>
        public void ServersUpdated()
        {
            // Removal is collected first because removing from treeView.Nodes inside its own
            // foreach would invalidate the enumerator.
            List<TreeNode> nodesToBeRemoved = new List<TreeNode>();
            foreach (TreeNode node in treeView.Nodes)
            {
                Tuple<Server, bool> nodeInfo = node.Tag as Tuple<Server, bool>;
                if (nodeInfo != null)
                {
                    if (!Servers.Instance.ListOfServers.Contains(nodeInfo.Item1.Url) ||
                        !Servers.Instance.ListOfServers[nodeInfo.Item1.Url].Enabled)
                    {
                        nodesToBeRemoved.Add(node);
                    }
                }
            }

            foreach (TreeNode node in nodesToBeRemoved)
            {
                treeView.Nodes.Remove(node);
            }

            //add servers
            foreach (Server server in Servers.Instance.ListOfServers.Servers.Where(x => x.Type == currentDisplayed).Where(x => x.Enabled).OrderBy(x => x.Name))
            {
                // The same "{url}|/" key AddServerToTree uses as the node Name, which is what
                // ContainsKey matches against.
                string nodeKey = string.Format("{0}|/", server.Url);
                if (!treeView.Nodes.ContainsKey(nodeKey))
                {
                    AddServerToTree(server);
                }
            }
        }

        /// <summary>
        /// Unchecks the dataset's node under each top-level server whose URL matches the dataset's
        /// server URL, ignoring case and trailing slashes on the dataset side.
        /// </summary>
        public void UnselectDataset(Dataset.Dataset dataset)
        {
            foreach (TreeNode node in treeView.Nodes)
            {
                Tuple<Server, bool> nodeInfo = node.Tag as Tuple<Server, bool>;
                if (nodeInfo != null)
                {
                    if (nodeInfo.Item1.Url.Equals(dataset.ServerUrl.TrimEnd('/'), StringComparison.InvariantCultureIgnoreCase))
                    {
                        ChangeSelectStatusOfDatasetNode(node, dataset, false);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the dataset's node under the matching server node(s); a null dataset does
        /// nothing.
        /// </summary>
        public void SelectDataset(Dataset.Dataset dataset)
        {
            if (dataset == null)
            {
                return;
            }

            foreach (TreeNode node in treeView.Nodes)
            {
                Tuple<Server, bool> nodeInfo = node.Tag as Tuple<Server, bool>;
                if (nodeInfo != null)
                {
                    if (nodeInfo.Item1.Url.Equals(dataset.ServerUrl.TrimEnd('/'), StringComparison.InvariantCultureIgnoreCase))
                    {
                        ChangeSelectStatusOfDatasetNode(node, dataset, true);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search below node for the first dataset node whose Dataset.Name equals
        /// dataset.Name. Non-dataset children are searched recursively. It returns true as soon as
        /// one is found so the whole recursion stops, and false if none exists. Setting Checked
        /// raises AfterCheck, and therefore the ServerChanged and DatasetChecked events.
        /// </summary>
        private bool ChangeSelectStatusOfDatasetNode(TreeNode node, Dataset.Dataset dataset, bool checkedStatus)
        {
            for (int nodeIndex = 0; nodeIndex < node.Nodes.Count; nodeIndex++)
            {
                TreeNode currentNode = node.Nodes[nodeIndex];
                if (currentNode.Tag is Dataset.Dataset)
                {
                    if (((Dataset.Dataset)currentNode.Tag).Name == dataset.Name)
                    {
                        node.Nodes[nodeIndex].Checked = checkedStatus;
                        // If all datasets become unselected, the result panel won't highlight any dataset
                        // Add this if to keep the results in the panel highlighted
                        if (checkedStatus && !selectAll)
                        {
                            // Selecting the node raises AfterSelect, which passes the dataset on
                            // through DatasetSelected.
                            treeView.SelectedNode = node.Nodes[nodeIndex];
                        }
                        return true;
                    }
                }
                else
                {
                    if (ChangeSelectStatusOfDatasetNode(currentNode, dataset, checkedStatus))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sends the selected dataset and its parent's server when a dataset node is selected. Any
        /// other node sends an empty DatasetArgs so listeners can clear their selection.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.DatasetSelected != null)
            {
                if (IsDatasetNode(e.Node))
                {
                    // Dataset nodes always sit directly under a node tagged with a server tuple,
                    // so the parent tag supplies the server.
                    Tuple<Server, bool> parentInfo = e.Node.Parent.Tag as Tuple<Server, bool>;
                    DatasetSelected(sender, new DatasetArgs(parentInfo.Item1, e.Node.Tag as Dataset.Dataset));
                }
                else
                {
                    DatasetSelected(sender, new DatasetArgs(null, null));
                }
            }
        }

        /// <summary>
        /// Runs for user clicks and for programmatic Checked changes alike. For dataset nodes it
        /// first reports the owning server, then the dataset with its new check state.
        /// </summary>
        private void treeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (IsDatasetNode(e.Node))
            {
                Tuple<Server, bool> parentInfo = e.Node.Parent.Tag as Tuple<Server, bool>;
                if (this.ServerChanged != null)
                {
                    ServerChanged.Invoke(sender, new ServerArgs(parentInfo.Item1));
                }
                
                if (this.DatasetChecked != null)
                {
                    DatasetChecked(sender, new DatasetCheckedArgs(parentInfo.Item1, (e.Node.Tag as Dataset.Dataset), e.Node.Checked));
                }
            }
        }

        /// <summary>
        /// The details popup is hidden both when the mouse leaves and when focus leaves the tree.
        /// </summary>
        private void treeView_MouseLeave(object sender, EventArgs e)
        {
            datasetDetailsView.DetailsHide();
        }

        private void treeView_Leave(object sender, EventArgs e)
        {
            datasetDetailsView.DetailsHide();
        }

        /// <summary>
        /// Shows the details popup only while the cursor is over a dataset node's icon, not its
        /// text. Repeated moves over the same node do nothing until the cursor leaves it, and any
        /// other position hides the popup.
        /// </summary>
        private void treeView_MouseMove(object sender, MouseEventArgs e)
        {
            TreeNode node = treeView.GetNodeAt(e.X, e.Y);
            if (node != null && IsDatasetNode(node))
            {
                if (node != currentDatasetInfoItem)
                {
                    Rectangle iconArea = node.Bounds;
                    // The icon is drawn left of the text bounds, so the hit area starts one image
                    // width plus 3 px of padding left of node.Bounds. With 16 px images and text
                    // starting at X = 40, it covers X 21–36.
                    iconArea.X -= (treeView.ImageList.ImageSize.Width + 3);//icon position + width of icon + padding
                    iconArea.Width = treeView.ImageList.ImageSize.Width;
                    if (iconArea.Contains(treeView.PointToClient(Cursor.Position)))
                    {
                        Point loc = treeView.PointToScreen(new Point(iconArea.Right, node.Bounds.Top));
                        Rectangle screenBounds = treeView.RectangleToScreen(treeView.Bounds);
                        // The popup sits 2 px right of the icon and 18 px below the row's top, and
                        // its left edge is kept at least 15 px inside the right edge of the tree's
                        // rectangle in screen coordinates.
                        datasetDetailsView.SetTopLeft(Math.Min(loc.X + 2, screenBounds.Right-15), loc.Y + 18);
                        string infoTitle = node.Text;
                        // Long titles are cut to 30 characters plus "...": a 42-character name
                        // shows its first 30 characters followed by "...".
                        if (infoTitle.Length > 30)
                        {
                            infoTitle = string.Format("{0}...", infoTitle.Substring(0, 30));
                        }
                        datasetDetailsView.SetTitle(infoTitle);
                        // Must be set before queuing UpdateDatasetInfoPanel, which reads this
                        // field to decide which dataset to render.
                        currentDatasetInfoItem = node;
                        datasetDetailsView.DetailsShow(resultControl);
                        DelegateWorkToThreadPool.QueueWorkItem(UpdateDatasetInfoPanel);
                    }
                    else
                    {
                        currentDatasetInfoItem = null;
                        datasetDetailsView.DetailsHide();
                    }
                }
            }
            else
            {
                currentDatasetInfoItem = null;
                datasetDetailsView.DetailsHide();
            }
        }

        /// <summary>
        /// Swaps closed-folder icons to open ones. For server and folder nodes that have not
        /// fetched datasets yet, it adds a "retrieving" child, marks the node fetched and queues
        /// PopulateDatasets for the node's folder path.
        /// </summary>
        private void treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node.ImageIndex.Equals(DataTypeImageList.FolderClosedIndex))
            {
                e.Node.ImageIndex = DataTypeImageList.FolderOpenIndex;
                e.Node.SelectedImageIndex = DataTypeImageList.FolderOpenIndex;
            }

            // Dataset nodes have no children, so in practice this is a server or folder node
            // tagged with a server tuple.
            if (!this.IsDatasetNode(e.Node))
            {
                Tuple<Server, bool> serverInfo = e.Node.Tag as Tuple<Server, bool>;
                if (ServerChanged != null)
                {
                    ServerChanged.Invoke(sender, new ServerArgs(serverInfo.Item1));
                }
                
                if (!serverInfo.Item2)
                {
                    // expand the node and populate datasets in current folder with a queued work item
                    string datasetKey = string.Empty;
                    // Builds the path from the expanded node up to, but not including, the server
                    // root. Folder B under folder A under a server gives "A/B/", trimmed to "A/B"
                    // below; the server node itself gives an empty path.
                    for (TreeNode currentNode = e.Node; currentNode.Parent != null; currentNode = currentNode.Parent)
                    {
                        datasetKey = string.Format("{0}/{1}", currentNode.Text, datasetKey);
                    }

                    // Drops the dummy "temp" child that AddFolderNode added to make a leaf folder
                    // expandable, so it doesn't stay next to the real datasets.
                    if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == nameForTempNodeInCleanFolder)
                    {
                        e.Node.Nodes.Clear();
                    }

                    TreeNode TemporaryNode = new TreeNode(nameForRetrievingDatasetNode, DataTypeImageList.RefreshImageIndex, DataTypeImageList.RefreshImageIndex);
                    TemporaryNode.Name = keyForRetrievingDatasetNode;
                    e.Node.Nodes.Add(TemporaryNode);
                    // The retrieving node has no Dataset tag, so its checkbox is hidden like any
                    // other non-dataset node.
                    RemoveCheckboxFromTreeNode(TemporaryNode);

                    //mark the node as populated so its datasets are not retrieved again
                    e.Node.Tag = Tuple.Create<Server, bool>(serverInfo.Item1, true);
                    
                    // Uses the same refreshing icon as a server; PopulateDatasets resets it
                    // through CheckToResetServerIcon for tuple-tagged nodes.
                    this.serverIconRefresher.ShowRefreshing(e.Node);
                    DelegateWorkToThreadPool.QueueWorkItem(PopulateDatasets, Tuple.Create<Server, TreeNode, string>(serverInfo.Item1, e.Node, datasetKey.TrimEnd('/')));
                    // Expanding again after adding the child keeps the node open showing the
                    // retrieving placeholder.
                    e.Node.Expand();
                }
            }
        }

        /// <summary>
        /// Mirrors AfterExpand for folder icons. Collapsing a node with either server icon raises
        /// ResetMetadata, with null event args.
        /// </summary>
        private void treeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            int tempValue;


            tempValue = e.Node.ImageIndex; //list of checks to reset the collapsed node image to it's view state

            if (tempValue.Equals(DataTypeImageList.FolderOpenIndex))
            {
                e.Node.ImageIndex = DataTypeImageList.FolderClosedIndex;
                e.Node.SelectedImageIndex = DataTypeImageList.FolderClosedIndex;
                return;
            }
            
            tempValue = e.Node.ImageIndex;//a collapsed server node resets the metadata
            if (tempValue.Equals(DataTypeImageList.EnabledServerIndex))
            {
                if (this.ResetMetadata != null)
                {
                    ResetMetadata.Invoke(sender, null);
                }
            }
            else if (e.Node.ImageIndex.Equals(DataTypeImageList.DisabledServerIndex))
            {
                if (this.ResetMetadata != null)
                {
                    ResetMetadata.Invoke(sender, null);
                }
            }
            
        }

        /// <summary>
        /// Only top-level server nodes can be refreshed. Their children are cleared, including any
        /// error node, so ServerFailedPopulating no longer blocks the fetches, and count, hierarchy
        /// and root-level datasets are queued again.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode serverNode = treeView.SelectedNode;
            if (serverNode == null || serverNode.Parent != null)
            {
                return;
            }

            Tuple<Server, bool> nodeInfo = serverNode.Tag as Tuple<Server, bool>;
            Server server = nodeInfo.Item1;
            serverNode.Nodes.Clear();
            serverIconRefresher.ShowRefreshing(serverNode);
            DelegateWorkToThreadPool.QueueWorkItem(PopulateCounts, Tuple.Create<Server, TreeNode>(server, serverNode));
            DelegateWorkToThreadPool.QueueWorkItem(PopulateHierarchy, Tuple.Create<Server, TreeNode>(server, serverNode));
            DelegateWorkToThreadPool.QueueWorkItem(PopulateDatasets, Tuple.Create<Server, TreeNode, string>(server, serverNode, string.Empty));
        }

        /// <summary>
        /// A right click first selects the node under the cursor, because every menu command acts
        /// on treeView.SelectedNode. The menu then depends on the node kind: top-level nodes get
        /// Refresh, folders with at least one direct dataset child get Select All or Deselect All,
        /// and dataset nodes get Zoom To and Show Metadata.
        /// </summary>
        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                TreeNode node = treeView.GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    treeView.SelectedNode = node;
                    if (node.Parent == null)
                    {
                      //for servers only refresh
                      contextMenuServerSelectedTreeView.Show(treeView, e.X, e.Y);
                      return;
                    }
                    else if (node.Tag is Tuple<Server, bool>)
                    { 
                        // Tracks whether any direct child is a real dataset and whether every such
                        // child is checked, which picks between the Select All and Deselect All
                        // commands. Deeper levels are not looked at.
                        bool firstNodeDisplayed = false;
                        bool allNodesChecked = true;
                        
                        foreach (TreeNode tNode in treeView.SelectedNode.Nodes)
                        {
                            if (tNode.Tag is Dataset.Dataset && tNode.Text != nameForTempNodeInCleanFolder)
                            {
                                firstNodeDisplayed = true;
                                if (!tNode.Checked)
                                {
                                    allNodesChecked = false;
                                }
                            }
                        }

                        //if there are any dataset nodes show the right click context menu
                        if (firstNodeDisplayed)
                        {
                            // Both menus share one ContextMenuStrip, so every item is hidden first
                            // and only the relevant one is shown again.
                            zoomToToolStripMenuItem.Visible = false;
                            showMetadataToolStripMenuItem.Visible = false;
                            deselectToolStripMenuItem.Visible = false;
                            selectToolStripMenuItem.Visible = false;

                            
                            //if all nodes are checked dispaly deselect
                            if(allNodesChecked)
                            {
                                deselectToolStripMenuItem.Visible = true;
                            }
                            //otherwise display select all
                            else
                            {
                                selectToolStripMenuItem.Visible = true;
                            }
                            contextMenuFolderSelectedTreeView.Show(treeView, e.X, e.Y);
                            return;
                        }
                    }
                    else if (node.Tag is Dataset.Dataset)
                    {
                        zoomToToolStripMenuItem.Visible = true;
                        showMetadataToolStripMenuItem.Visible = true;

                        deselectToolStripMenuItem.Visible = false;
                        selectToolStripMenuItem.Visible = false;

                        contextMenuFolderSelectedTreeView.Show(treeView, e.X, e.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Checks every direct dataset child of the selected folder, raising AfterCheck for each
        /// one that changes.
        /// </summary>
        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectAll = true;
            foreach (TreeNode node in treeView.SelectedNode.Nodes)
            {
                if (node.Tag is Dataset.Dataset)
                {
                    node.Checked = true;
                }
            }
            selectAll = false;
        }

        private void deselectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in treeView.SelectedNode.Nodes)
            {
                if (node.Tag is Dataset.Dataset)
                {
                    node.Checked = false;
                }
            }
        }

        /// <summary>
        /// The dataset is checked first (raising DatasetChecked if it wasn't), then DatasetZoomTo
        /// goes out with the parent's server.
        /// </summary>
        private void zoomToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsDatasetNode(treeView.SelectedNode))
            {
                SelectNodeIfUnselected(treeView.SelectedNode);

                if (DatasetZoomTo != null)
                {
                    Tuple<Server, bool> parentInfo = treeView.SelectedNode.Parent.Tag as Tuple<Server, bool>;
                    DatasetZoomTo.Invoke(sender, new DatasetArgs(parentInfo.Item1, treeView.SelectedNode.Tag as Dataset.Dataset));
                }
            }
        }

        /// <summary>
        /// Same sequence as zoom: ensure the node is checked, then raise DatasetShowMetadata.
        /// </summary>
        private void showMetadataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsDatasetNode(treeView.SelectedNode))
            {
                SelectNodeIfUnselected(treeView.SelectedNode);

                if (DatasetShowMetadata != null)
                {
                    Tuple<Server, bool> parentInfo = treeView.SelectedNode.Parent.Tag as Tuple<Server, bool>;
                    DatasetShowMetadata.Invoke(sender, new DatasetArgs(parentInfo.Item1, treeView.SelectedNode.Tag as Dataset.Dataset));
                }
            }
        }

        private void SelectNodeIfUnselected(TreeNode node)
        {
            if (!node.Checked)
            {
                node.Checked = true;
            }
        }

        /// <summary>
        /// Runs on the thread pool. It renders a thumbnail of the hovered dataset through its
        /// server and shows it only if the same dataset is still hovered after the render, so a
        /// slow render can't overwrite the popup of a later node.
        /// </summary>
        private void UpdateDatasetInfoPanel(object info)
        {
            // Copied into a local because the UI thread may change or clear the field while this
            // method runs.
            TreeNode hoveredNode = currentDatasetInfoItem;
            if (hoveredNode == null)
            {
                return;
            }

            Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset dataset = hoveredNode.Tag as Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset;
            Tuple<Server, bool> parentInfo = hoveredNode.Parent.Tag as Tuple<Server, bool>;
            if (parentInfo == null || dataset == null)
            {
                return;
            }

            Image datasetImage = parentInfo.Item1.RenderDatasetThumbnail(dataset, datasetDetailsView.ThumbnailWidth, datasetDetailsView.ThumbnailHeight);

            TreeNode stillHoveredNode = currentDatasetInfoItem;
            if (stillHoveredNode != null && stillHoveredNode.Tag == dataset)
            {
                datasetDetailsView.SetThumbnail(datasetImage);
            }
        }

        /// <summary>
        /// Clears the tree and re-adds the servers for the type of the currently selected server,
        /// or ServerType.Unknown if none is selected. Each AddServerToTree call queues fresh count
        /// and hierarchy work.
        /// </summary>
        private void PopulateTree()
        {
            this.currentDisplayed = resultControl.CurrentSelectedServer == null ? ServerType.Unknown : resultControl.CurrentSelectedServer.Type;
            treeView.Nodes.Clear();
            AddTreeNodes();
        }

        /// <summary>
        /// Thread-pool job taking (server, node, folder path). It registers the Datasets task for
        /// the node and searches the server under that path with the current search settings,
        /// sorting the result. On success it replaces the node's dataset children, and on exception
        /// it swaps the children for an error node. Nothing is fetched if the node already shows an
        /// error.
        /// </summary>
        private void PopulateDatasets(object info)
        {
            Tuple<Server, TreeNode, string> tupleInfo = info as Tuple<Server, TreeNode, string>;
            Server server = tupleInfo.Item1;
            TreeNode serverNode = tupleInfo.Item2;
            List<Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset> datasets = null;

            lock (ServerNodesOnRefreshing)
            {
                if (!ServerNodesOnRefreshing.ContainsKey(serverNode.Name))
                {
                    ServerNodesOnRefreshing.Add(serverNode.Name, new List<PopulatingTask> { PopulatingTask.Datasets });
                }
                else if (!ServerNodesOnRefreshing[serverNode.Name].Contains(PopulatingTask.Datasets))
                {
                    ServerNodesOnRefreshing[serverNode.Name].Add(PopulatingTask.Datasets);
                }
            }

            if (!ServerFailedPopulating(serverNode))
            {
                try
                {
                    // Older DAP servers (DAP12_1_or_Lower) are always searched with "entirely
                    // within" off, whatever the current setting.
                    bool onlyEntirelyWithin = this.resultControl.CurrentEntirelyWithin;
                    if (server.Type == ServerType.DAP &&
                        ((DAPServer)server).Version == Connection.ServerType.DAP12_1_or_Lower)
                    {
                        onlyEntirelyWithin = false;
                    }
                    datasets = server.Search(tupleInfo.Item3,
                    resultControl.CurrentFreeTextSearch,
                    resultControl.CurrentSMQSearch,
                    this.resultControl.CurrentAOI,
                    onlyEntirelyWithin,
                    1,
                    0,
                    0);
                    datasets.Sort(new DatasetSorter());
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(String.Format("{0} Exception in PopulateDatasets([{1}]):\n{2}\n\tInner exception:{3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), server.Name, ex.Message, ex.InnerException == null ? "None" : ex.InnerException.Message));
                    AddErrorNodeForHierarchyPopulatingFailure(serverNode);                    
                }

                if (datasets != null)
                {
                    AddDatasetsToTreeView(datasets, serverNode);
                }
                // no datasets found, only remove the dataset folder node when there is nothing found AND it's not being refreshed
                else if (!IsServerNode(serverNode) && serverNode.Parent != null)
                {
                    serverNode.Parent.Nodes.Remove(serverNode);
                }
            }

            // Only nodes tagged with a server tuple release the Datasets task and possibly reset
            // the icon.
            if (IsServerNode(serverNode))
            {
                CheckToResetServerIcon(serverNode, PopulatingTask.Datasets);
            }
        }

        /// <summary>
        /// Applied on the UI thread. It removes the retrieving placeholder and every existing
        /// dataset child, keeps folder children, then appends the new datasets in list order. New
        /// nodes are pre-checked when their Name matches a dataset in
        /// SeekerMainForm.SelectedDatasets.
        /// </summary>
        private void AddDatasetsToTreeView(List<Dataset.Dataset> datasets, TreeNode folderNode)
        {
            treeView.SafeInvoke(() =>
            {
                //remove Retrieve dataset node
                folderNode.Nodes.RemoveByKey(keyForRetrievingDatasetNode);

                //remove old datasets from the folder
                List<int> removedNodesIndex = new List<int>();
                // Collects indices first, then removes them, since removing inside the scan would
                // shift the remaining items under the loop.
                for (int i = 0; i < folderNode.Nodes.Count; i++)
                {
                    if (folderNode.Nodes[i].Tag is Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset)
                    {
                        removedNodesIndex.Add(i);
                    }
                }
                for (int i = 0; i < removedNodesIndex.Count; i++)
                {
                    // Each earlier removal shifts later items one place left, hence the "- i". For
                    // indices [1, 3, 4], it removes at 1, then 3−1=2, then 4−2=2.
                    folderNode.Nodes.RemoveAt(removedNodesIndex[i] - i);
                }

                //add all the new datase nodes to the treeview
                foreach (Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset newDataset in datasets)
                {
                    TreeNode metadataNode = new TreeNode(newDataset.Title, DataTypeImageList.GetImageIndex(newDataset.Type), DataTypeImageList.GetImageIndex(newDataset.Type));
                    metadataNode.ForeColor = SystemColors.ControlText;
                    metadataNode.Name = newDataset.Name;
                    metadataNode.Tag = newDataset;
                    folderNode.Nodes.Add(metadataNode);
                    foreach (var selectedDataset in SeekerMainForm.SelectedDatasets)
                    {
                        if (selectedDataset.Item1.Name == newDataset.Name)
                        {
                            // Setting Checked here raises AfterCheck, so listeners receive
                            // DatasetChecked for each restored selection.
                            metadataNode.Checked = true;
                            break;
                        }
                    }
                }
            }, false);
        }

        /// <summary>
        /// Adds every enabled server of the displayed type, ordered by name.
        /// </summary>
        private void AddTreeNodes()
        {
            foreach (Server server in Servers.Instance.ListOfServers.Servers.Where(x => x.Type == currentDisplayed).Where(x => x.Enabled).OrderBy(x => x.Name))
            {
                AddServerToTree(server);
            }
        }

        /// <summary>
        /// Creates a server node named "{url}|/" with an unfetched tuple tag and places it before
        /// the first existing node whose text sorts after the server name; with "Alpha" and "Gamma"
        /// present, "Beta" goes to index 1. If none sorts after, it is appended. Its checkbox is
        /// then hidden, it shows as refreshing, and count and hierarchy fetches are queued.
        /// </summary>
        private void AddServerToTree(Server server)
        {
            //add server name with no count
            TreeNode serverNode = new TreeNode(server.Name, DataTypeImageList.EnabledServerIndex, DataTypeImageList.EnabledServerIndex);
            serverNode.ForeColor = SystemColors.ControlText;
            serverNode.Tag = Tuple.Create<Server, bool>(server, false);
            serverNode.Name = string.Format("{0}|/", server.Url); ;
            int serverNodePosition = -1;
            for (int i = 0; i < treeView.Nodes.Count; i++)
            {
                if (treeView.Nodes[i].Text.CompareTo(serverNode.Text) > 0)
                {
                    serverNodePosition = i;
                    break;
                }
            }
            if (serverNodePosition != -1)
            {
                treeView.Nodes.Insert(serverNodePosition, serverNode);
            }
            else
            {
                treeView.Nodes.Add(serverNode);
            }

            RemoveCheckboxFromTreeNode(serverNode);
            this.serverIconRefresher.ShowRefreshing(serverNode);
            DelegateWorkToThreadPool.QueueWorkItem(PopulateCounts, Tuple.Create<Server, TreeNode>(server, serverNode));
            DelegateWorkToThreadPool.QueueWorkItem(PopulateHierarchy, Tuple.Create<Server, TreeNode>(server, serverNode));
        }


        /// <summary>
        /// Called as each background task finishes. It removes that task from the node's pending
        /// list, and when the list becomes empty it drops the entry and restores the server icon.
        /// Tasks register themselves only when their work item starts running, so the icon resets
        /// whenever the list empties, even if queued tasks have not started yet.
        /// </summary>
        private void CheckToResetServerIcon(TreeNode serverTreeNode, PopulatingTask populatingTask)
        {
            lock (ServerNodesOnRefreshing)
            {
                if (ServerNodesOnRefreshing.ContainsKey(serverTreeNode.Name))
                {
                    if (ServerNodesOnRefreshing[serverTreeNode.Name].Contains(populatingTask))
                    {
                        ServerNodesOnRefreshing[serverTreeNode.Name].Remove(populatingTask);
                    }

                    if (ServerNodesOnRefreshing[serverTreeNode.Name].Count == 0)
                    {
                        ServerNodesOnRefreshing.Remove(serverTreeNode.Name);
                        this.serverIconRefresher.ResetServerIcon(serverTreeNode);
                    }
                }
            }
        }

        /// <summary>
        /// Thread-pool job that reads the server's catalog hierarchy for the current search. Unless
        /// the node already shows an error, it builds the folder nodes off-screen and grafts them
        /// on through the UI thread. An exception replaces the children with an error node.
        /// </summary>
        private void PopulateHierarchy(object info)
        {
            Server server = (info as Tuple<Server, TreeNode>).Item1;
            TreeNode serverNode = (info as Tuple<Server, TreeNode>).Item2;
            List<Ixritra.PELNELIA.GX.Classes.HierarchyDirectory> baseDir = null;

            lock (ServerNodesOnRefreshing)
            {
                if (!ServerNodesOnRefreshing.ContainsKey(serverNode.Name))
                {
                    ServerNodesOnRefreshing.Add(serverNode.Name, new List<PopulatingTask> { PopulatingTask.Hierarchy });
                }
                else if (!ServerNodesOnRefreshing[serverNode.Name].Contains(PopulatingTask.Hierarchy))
                {
                    ServerNodesOnRefreshing[serverNode.Name].Add(PopulatingTask.Hierarchy);
                }
            }

            if (!ServerFailedPopulating(serverNode))
            {
                try
                {
                    baseDir = server.GetCatalogHierarchy(
                resultControl.CurrentFreeTextSearch,
                resultControl.CurrentSMQSearch,
                resultControl.CurrentAOI,
                resultControl.CurrentEntirelyWithin);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(String.Format("{0} Exception in PopulateHierarchy([{1}]):\n{2}\n\tInner exception:{3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), server.Name, ex.Message, ex.InnerException == null ? "None" : ex.InnerException.Message));
                    AddErrorNodeForHierarchyPopulatingFailure(serverNode);
                }

                // A hierarchy counts only if the first directory has children. Then the server
                // stays unfetched (false), so expanding it will list its root-level datasets. With
                // no hierarchy it is marked fetched (true), and expanding it queues nothing.
                if (baseDir != null && baseDir.Count > 0 && baseDir[0].Children.Count > 0)
                {
                    // Folders are built under a detached node whose Tag holds the target server
                    // node. AddHierarchyToTreeView uses that reference to drop the result if the
                    // tree was rebuilt in the meantime.
                    TreeNode tempNode = new TreeNode();
                    tempNode.Tag = serverNode;
                    foreach (Ixritra.PELNELIA.GX.Classes.HierarchyDirectory folder in baseDir)
                    {
                        AddFolderNode(tempNode, folder, server);
                    }
                    serverNode.Tag = Tuple.Create<Server, bool>(server, false);

                    AddHierarchyToTreeView(server, tempNode);
                }
                else
                {
                    serverNode.Tag = Tuple.Create<Server, bool>(server, true);
                }
            }

            CheckToResetServerIcon(serverNode, PopulatingTask.Hierarchy);
        }

        /// <summary>
        /// Runs on the UI thread. It looks up the server node by its "{url}|/" key and adds the
        /// built folders only if that is still the same node instance the work was started for. The
        /// new folders get their checkboxes hidden, and the node is expanded if it is the currently
        /// selected server.
        /// </summary>
        private void AddHierarchyToTreeView(Server server, TreeNode tempNode)
        {
            treeView.SafeInvoke(() =>
            {
                TreeNode currentNode = treeView.Nodes[string.Format("{0}|/", server.Url)];
                if (currentNode == null || currentNode != tempNode.Tag)
                {
                    return;
                }
                foreach (TreeNode newNode in tempNode.Nodes)
                {
                    currentNode.Nodes.Add(newNode);
                }
                RemoveCheckboxFromTreeNode(currentNode);

                //if this is the selected server expand it to rebuild the tree
                if (server == resultControl.CurrentSelectedServer)
                {
                    currentNode.Expand();
                }
            }, false);
        }

        /// <summary>
        /// Recursively adds folder nodes tagged as unfetched, naming each "{parent name}/{folder
        /// name}". A folder with an empty name adds no node of its own, so its children attach to
        /// the parent. Each folder without children gets a "temp" dummy so the tree shows an expand
        /// glyph; the dummy has no tag.
        /// </summary>
        private void AddFolderNode(TreeNode parent, Ixritra.PELNELIA.GX.Classes.HierarchyDirectory folder, Server server)
        {
            TreeNode currentNode = parent;
            if (!string.IsNullOrEmpty(folder.Name))
            {
                currentNode = new TreeNode(folder.Name, DataTypeImageList.FolderClosedIndex, DataTypeImageList.FolderClosedIndex);
                currentNode.ForeColor = SystemColors.ControlText;
                currentNode.Tag = Tuple.Create<Server, bool>(server, false);
                currentNode.Name = string.Format("{0}/{1}", parent.Name, folder.Name);
                parent.Nodes.Add(currentNode);
            }

            foreach (Ixritra.PELNELIA.GX.Classes.HierarchyDirectory childFolder in folder.Children)
            {
                AddFolderNode(currentNode, childFolder, server);
            }

            if (folder.Children.Count == 0)
            {
                TreeNode datasetNode = new TreeNode(nameForTempNodeInCleanFolder);//dummy node to allow expanding
                datasetNode.ForeColor = SystemColors.ControlText;
                currentNode.Nodes.Add(datasetNode);
            }
        }

        /// <summary>
        /// Replaces all of the node's children with one textless node showing the error icon and a
        /// refresh hint as tooltip. ServerFailedPopulating detects this node by its icon, so later
        /// hierarchy and dataset fetches are skipped until Refresh clears it.
        /// </summary>
        private void AddErrorNodeForHierarchyPopulatingFailure(TreeNode serverNode)
        {
            treeView.SafeInvoke(() =>
            {
                serverNode.Nodes.Clear();
                TreeNode errorNode = new TreeNode();
                errorNode.Text = "";
                errorNode.ToolTipText = string.Format(_("Failed to retrieve hierarchy/datasets. Right click the server name to Refresh."), serverNode.Text);
                errorNode.ImageIndex = errorNode.SelectedImageIndex = DataTypeImageList.ErrorImageIndex;
                serverNode.Nodes.Add(errorNode);
                RemoveCheckboxFromTreeNode(errorNode);
            }, false);
        }

        /// <summary>
        /// Thread-pool job that asks the server how many results match the current search and
        /// writes "Name (n)" into the node text, or "Name (-)" if the call threw. It runs even when
        /// the node shows an error.
        /// </summary>
        private void PopulateCounts(object info)
        {
            Server server = (info as Tuple<Server, TreeNode>).Item1;
            TreeNode serverNode = (info as Tuple<Server, TreeNode>).Item2;
            // -1 marks "no count", since a successful call yields zero or more.
            int count = -1;

            lock (ServerNodesOnRefreshing)
            {
                if (!ServerNodesOnRefreshing.ContainsKey(serverNode.Name))
                {
                    ServerNodesOnRefreshing.Add(serverNode.Name, new List<PopulatingTask> { PopulatingTask.Count });
                }
                else if (!ServerNodesOnRefreshing[serverNode.Name].Contains(PopulatingTask.Count))
                {
                    ServerNodesOnRefreshing[serverNode.Name].Add(PopulatingTask.Count);
                }
            }

            try
            {
                count = server.GetSearchCount(resultControl.CurrentFreeTextSearch,
                                              resultControl.CurrentSMQSearch,
                                              resultControl.CurrentAOI,
                                              resultControl.CurrentEntirelyWithin,
                                              0,
                                              0);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("{0} Exception in PopulateCounts([{1}]):\n{2}\n\tInner exception:{3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), server.Name, ex.Message, ex.InnerException == null ? "None" : ex.InnerException.Message));
            }
            if (count >= 0)
            {
                AddCountToTreeView(serverNode, count);
            }
            else
            {
                AddDashToTreeView(serverNode);
            }

            CheckToResetServerIcon(serverNode, PopulatingTask.Count);
        }

        /// <summary>
        /// Rebuilds the text from the server name in the tag, so repeated refreshes replace the old
        /// count instead of adding to it.
        /// </summary>
        private void AddCountToTreeView(TreeNode node, int count)
        {
            treeView.SafeInvoke(() =>
            {
                Tuple<Server, bool> nodeInfo = node.Tag as Tuple<Server, bool>;
                node.Text = string.Format("{0} ({1})", nodeInfo.Item1.Name, count);
            }, false);
        }

        private void AddDashToTreeView(TreeNode node)
        {
            treeView.SafeInvoke(() =>
            {
                Tuple<Server, bool> nodeInfo = node.Tag as Tuple<Server, bool>;
                node.Text = string.Format("{0} (-)", nodeInfo.Item1.Name);
            }, false);
        }

        /// <summary>
        /// Updates checks in wedget, locks since we found an intermitant issue 
        /// </summary>
        /// <param name="node"></param>
        private void RemoveCheckboxFromTreeNode(TreeNode node)
        {
            lock (treeView)
            {
                RemoveCheckboxFromTreeNodeRecursive(node);
            }
        }

        /// <summary>
        /// Does nothing once the control is disposed. It hides the checkbox of every non-dataset
        /// node in the subtree, leaving dataset nodes checkable. Reading node.Handle makes the
        /// native item exist before the message is sent.
        /// </summary>
        private void RemoveCheckboxFromTreeNodeRecursive(TreeNode node)
        {
            if (!treeView.IsDisposed)
            {
                if (!IsDatasetNode(node))
                {

                    TVITEM tvI = new TVITEM();
                    tvI.hItem = node.Handle;
                    tvI.mask = TVIF_STATE;
                    tvI.stateMask = TVIS_STATEIMAGEMASK;
                    tvI.state = 0;
                    tvI.lpszText = null;
                    tvI.lParam = IntPtr.Zero;
                    tvI.iSelectedImage = tvI.iImage = tvI.cchTextMax = tvI.cChildren = 0;
                    // The TVITEM is copied into unmanaged memory for the message and freed right
                    // after, since SendMessage returns only once the control has applied it.
                    IntPtr ptrItem = Marshal.AllocHGlobal(Marshal.SizeOf(tvI));
                    Marshal.StructureToPtr(tvI, ptrItem, false);
                    SendMessage(treeView.Handle, TVM_SETITEM, IntPtr.Zero, ptrItem);
                    Marshal.FreeHGlobal(ptrItem);
                }
                foreach (TreeNode childNode in node.Nodes)
                {
                    RemoveCheckboxFromTreeNodeRecursive(childNode);
                }
            }
        }

        private bool IsDatasetNode(TreeNode node)
        {
            return node.Tag is Dataset.Dataset;
        }

        /// <summary>
        /// True for any tuple-tagged node, which includes folder nodes as well as top-level server
        /// nodes.
        /// </summary>
        private bool IsServerNode(TreeNode node)
        {
            return node.Tag is Tuple<Server, bool>;
        }

        /// <summary>
        /// A node counts as failed when its first child carries the error image that
        /// AddErrorNodeForHierarchyPopulatingFailure sets.
        /// </summary>
        private bool ServerFailedPopulating(TreeNode serverNode)
        {
            return serverNode.FirstNode != null && serverNode.FirstNode.ImageIndex == DataTypeImageList.ErrorImageIndex;
        }
    }
}
