/*
 * Handles the image-server side of the results page: context-menu handlers that refresh, remove,
 * enable or disable image and ArcIMS image servers; toolbar handlers that switch the page into
 * Image or ArcImage mode; and tree helpers that count, check and purge displayed dataset nodes.
 * Server state lives in BuddyFindDataControl.ListOfImageServers. This partial keeps the selected
 * image URL, per-view visited flags and cached result lists, which decide whether a view is
 * reloaded or restored. Slow loads are queued through DelegateWorkToThreadPool.QueueWorkItem. Menu
 * items carry their server URL in Tag, and tree node names carry url|path pairs that are split on
 * '|'. It also caches DAP catalog hierarchy documents per URL, places the not-available label,
 * offsets paging controls for translated text and turns wildcards into regexes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Ixritra.Dap.Common;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.Seeker.GxNetUITFP;
using SeekerContracts.Aip.DownloadService;
using SeekerContracts.Aip.DownloadService.Local.FileSystem;
using SeekerContracts.Aip.QueryService;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Seeker
{
    public partial class ResultsPageControl : TranslateUserControl
    {
        /// <summary>
        /// Acts only when the page is in Image mode and the clicked item's Tag URL is the selected
        /// image server; any other combination does nothing. Both branches drop the cached list and
        /// thumbnail results. The tree-tab branch defers the reload by clearing
        /// visitedImageListAndThumbViews, while the other queues a background refresh with the
        /// reload flag true.
        /// </summary>
        private void refreshImageItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if ((CurrentServerType == DisplayedServerType.Image) && (selectedImageServerURL == (item.Tag as string)))
            {
                if (viewTabs.SelectedTab.Equals(treeTab))    //faster to just refresh tree than 3 views if it's not currently selected but should be used
                {
                    imageResultsForListAndThumbViews.Clear();
                    visitedImageListAndThumbViews = false;
                }
                else
                {
                    imageResultsForListAndThumbViews.Clear();
                    DelegateWorkToThreadPool.QueueWorkItem(RefreshListAndThumbnailsViewsForImage, true);
                }
            }
        }

        /// <summary>
        /// The menu item's Tag holds the server URL, so the refresh touches only that one server's
        /// tree node.
        /// </summary>
        private void refreshArcIMSImageItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            RefreshOneArcIMSImageServerNode(item.Tag as string);
        }

        /// <summary>
        /// The URL leaves the server list before reselecting, so the search in
        /// ChangeSelectedImageURLToFirstOneInList can no longer pick the removed server. If the
        /// removed URL was not the selected one, the selection is left as it is.
        /// </summary>
        private void removeImageItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            BuddyFindDataControl.RemoveImageURL(item.Tag as string);
            ChangeSelectedImageURLToFirstOneInList(item.Tag as string);
        }

        /// <summary>
        /// ArcIMS servers are not tied to selectedImageServerURL here, so removal only drops the
        /// list entry and that server's tree node.
        /// </summary>
        private void removeArcIMSImageItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            BuddyFindDataControl.RemoveImageURL(item.Tag as string);
            RemoveOneArcIMSImageServerNode(item.Tag as string);
        }

        /// <summary>
        /// Selection moves only when the current URL equals the argument. The first URL in list
        /// order that is both an Esri image service and enabled wins, and if none qualifies,
        /// selectedImageServerURL keeps its old value. Example: with A selected and just disabled,
        /// and B and C enabled Esri services listed after it, B becomes selected.
        /// </summary>
        public void ChangeSelectedImageURLToFirstOneInList(string onlyIfCurrentSelectedImageURLIsThisOne)
        {
            if (selectedImageServerURL == onlyIfCurrentSelectedImageURLIsThisOne)
            {
                foreach (string url in BuddyFindDataControl.ListOfImageServers.Urls)
                {
                    if ((BuddyFindDataControl.ListOfImageServers.GetServerType(url) == ImageServerListProperties.ImageServerType.EsriImageService) &&
                        BuddyFindDataControl.ListOfImageServers.GetEnabled(url))
                    {
                        selectedImageServerURL = url;
                        break;
                    }
                }

                // The refresh here mirrors refreshImageItem_Click and runs only in Image mode; in
                // any other mode only the stored URL changes.
                if (CurrentServerType == DisplayedServerType.Image)
                {
                    if (viewTabs.SelectedTab.Equals(treeTab))    //faster to just refresh tree than 3 views if it's not currently selected but should be used
                    {
                        imageResultsForListAndThumbViews.Clear();
                        visitedImageListAndThumbViews = false;
                    }
                    else
                    {
                        imageResultsForListAndThumbViews.Clear();
                        DelegateWorkToThreadPool.QueueWorkItem(RefreshListAndThumbnailsViewsForImage, true);
                    }
                }
            }
        }

        /// <summary>
        /// The toggle direction comes from comparing the item's current text with what _ returns
        /// for "Disable", so the menu text doubles as the enabled state. Only the disabling branch
        /// reselects, because enabling a server never has to move the current selection away from
        /// it.
        /// </summary>
        private void disableImageItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item.Text.Equals(_("Disable")))
            {
                BuddyFindDataControl.ListOfImageServers.SetEnabled(item.Tag as string, false);    //should cause change event that refreshes list of image servers in tree view too
                item.Text = _("Enable");
                item.ForeColor = Color.Gray;
                ChangeSelectedImageURLToFirstOneInList(item.Tag as string);
            }
            else
            {
                BuddyFindDataControl.ListOfImageServers.SetEnabled(item.Tag as string, true);    //should cause change event that refreshes list of image servers in tree view too
                item.Text = _("Disable");
                item.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Same text-driven toggle as disableImageItem_Click, but the tree is updated directly.
        /// Disabling calls DisableOneArcIMSImageServerNode, and enabling reloads the node through
        /// RefreshOneArcIMSImageServerNode.
        /// </summary>
        private void disableArcIMSImageItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item.Text.Equals(_("Disable")))
            {
                BuddyFindDataControl.ListOfImageServers.SetEnabled(item.Tag as string, false);    //should cause change event that refreshes list of image servers in tree view too
                item.Text = _("Enable");
                item.ForeColor = Color.Gray;
                DisableOneArcIMSImageServerNode(item.Tag as string);
            }
            else
            {
                BuddyFindDataControl.ListOfImageServers.SetEnabled(item.Tag as string, true);    //should cause change event that refreshes list of image servers in tree view too
                item.Text = _("Disable");
                item.ForeColor = SystemColors.ControlText;
                RefreshOneArcIMSImageServerNode(item.Tag as string);
            }
        }

        /// <summary>
        /// Nothing happens if Image mode is already active, so repeated clicks do not reload. A
        /// switch resets both per-session visited flags, then lays out the tabs and fills whichever
        /// tab is selected.
        /// </summary>
        private void tsbImageServerManagement_ButtonClick(object sender, EventArgs e)
        {
            if (CurrentServerType != DisplayedServerType.Image)
            {
                CurrentServerType = DisplayedServerType.Image;
                visitedTreeViewInCurrentServerSession = false;
                visitedListAndThumbViewsInCurrentServerSession = false;
                
                // Only the list and thumbnail tabs use a per-mode top offset. Each branch moves
                // Top to the image offset and shrinks Height by the same difference, which keeps
                // the bottom edge fixed: if the image offset sat 20 pixels below the DAP one, Top
                // grows by 20 and Height drops by 20. If Top matches none of the four known
                // offsets, it stays put and only the labels move.
                if (viewTabs.SelectedTab.Equals(listTab) || viewTabs.SelectedTab.Equals(thumbnailsTab))
                {
                    if (viewTabs.Top == TABS_TOP_FOR_NON_TREE_DAP_VIEW)
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_IMAGE_VIEW;
                        viewTabs.Height -= ((TABS_TOP_FOR_NON_TREE_IMAGE_VIEW - TABS_TOP_FOR_NON_TREE_DAP_VIEW));                       
                    }
                    else if (viewTabs.Top == TABS_TOP_FOR_NON_TREE_WEB_VIEW)
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_IMAGE_VIEW;
                        viewTabs.Height -= ((TABS_TOP_FOR_NON_TREE_IMAGE_VIEW - TABS_TOP_FOR_NON_TREE_WEB_VIEW));
                    }
                    else if (viewTabs.Top == TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW)
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_IMAGE_VIEW;
                        viewTabs.Height -= ((TABS_TOP_FOR_NON_TREE_IMAGE_VIEW - TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW));
                    }
                    else if (viewTabs.Top == TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW)
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_IMAGE_VIEW;
                        viewTabs.Height -= ((TABS_TOP_FOR_NON_TREE_IMAGE_VIEW - TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW));
                    }
                    
                    // Both labels sit at fixed distances above the tabs, so they are recomputed
                    // from the target offset rather than shifted.
                    resultsLabel.Top = TABS_TOP_FOR_NON_TREE_IMAGE_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE;
                    serverNameLabel.Top = TABS_TOP_FOR_NON_TREE_IMAGE_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE;
                }

                // The tree is emptied, paging is hidden and the explanatory label is centred in
                // its place.
                if (viewTabs.SelectedTab.Equals(treeTab))
                {
                    treeView.Nodes.Clear();

                    HidePagingControls();
                    SetMultilineTextForControl(tabNotAvailableLabel1, NO_TREEVIEW_FOR_WMS_TEXT, 40);
                    tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_TREEVIEW_FOR_WMS();

                    visitedTreeViewInCurrentServerSession = true;
                }
                else
                {
                    // For the list and thumbnail tabs, the label is blanked and parked at the
                    // origin.
                    ShowPagingControls();
                    SetMultilineTextForControl(tabNotAvailableLabel1, String.Empty, 40);
                    tabNotAvailableLabel1.Location = new Point(0, 0);

                    // The reload argument is read before visitedImageListAndThumbViews is set to
                    // true. As a result, only the first visit, or one after the flag was cleared,
                    // passes true; later switches pass false.
                    DelegateWorkToThreadPool.QueueWorkItem(RefreshListAndThumbnailsViewsForImage, !visitedImageListAndThumbViews);
                    visitedImageListAndThumbViews = true;
                    visitedListAndThumbViewsInCurrentServerSession = true;
                }

                RefreshServerButtonStates();
            }
        }

        /// <summary>
        /// ArcImage counterpart of tsbImageServerManagement_ButtonClick. Here paging is hidden on
        /// every tab, and only the tree tab gets content, while the list and thumbnail tabs show a
        /// not-available label.
        /// </summary>
        private void tsbArcIMSImageServerManagement_ButtonClick(object sender, EventArgs e)
        {
            if (CurrentServerType != DisplayedServerType.ArcImage)
            {
                CurrentServerType = DisplayedServerType.ArcImage;
                visitedTreeViewInCurrentServerSession = false;
                visitedListAndThumbViewsInCurrentServerSession = false;
             
                // Same bottom-preserving move as in Image mode, but targeting the ArcIMS offset,
                // with a branch for coming from Image mode instead of ArcIMS.
                if (viewTabs.SelectedTab.Equals(listTab) || viewTabs.SelectedTab.Equals(thumbnailsTab))
                {
                    if (viewTabs.Top == TABS_TOP_FOR_NON_TREE_DAP_VIEW)
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW;
                        viewTabs.Height -= ((TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW - TABS_TOP_FOR_NON_TREE_DAP_VIEW));
                    }
                    else if (viewTabs.Top == TABS_TOP_FOR_NON_TREE_WEB_VIEW)
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW;
                        viewTabs.Height -= ((TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW - TABS_TOP_FOR_NON_TREE_WEB_VIEW));
                    }
                    else if (viewTabs.Top == TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW)
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW;
                        viewTabs.Height -= ((TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW - TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW));
                    }
                    else if (viewTabs.Top == TABS_TOP_FOR_NON_TREE_IMAGE_VIEW)
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW;
                        viewTabs.Height -= ((TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW - TABS_TOP_FOR_NON_TREE_IMAGE_VIEW));
                    }
                    
                    resultsLabel.Top = TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE;
                    serverNameLabel.Top = TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE;
                }

                HidePagingControls();
                
                if (viewTabs.SelectedTab.Equals(treeTab))
                {
                    SetMultilineTextForControl(tabNotAvailableLabel1, String.Empty, 40);
                    tabNotAvailableLabel1.Location = new Point(0, 0);

                    treeView.Nodes.Clear();
                    
                    if (!visitedArcIMSImageTreeView)    //first time only, load list of ArcIMS image datasets and folders
                    {
                        // The tree is built on a worker thread. visitedArcIMSImageTreeView is set
                        // true right after queuing, so a second switch before the build finishes
                        // takes the restore branch with whatever arcIMSTreeNode holds then,
                        // possibly null.
                        DelegateWorkToThreadPool.QueueWorkItem(CreateArcIMSTreeNode);
                    }
                    else    //restore last loaded list of ArcIMS image datasets and folders
                    {
                        // On later visits, the cached children of arcIMSTreeNode are re-added to
                        // the emptied tree; a null cache leaves the tree empty.
                        if (arcIMSTreeNode != null)
                        {
                            foreach (TreeNode node in arcIMSTreeNode.Nodes)
                            {
                                treeView.Nodes.Add(node);
                            }
                        }
                        
                        foreach (TreeNode node in treeView.Nodes)
                        {
                            UpdateTreeViewChecks(node);
                        }

                        //the ArcIMSImageDataset checkboxes aren't used but the treeview does remember the server nodes as checked...instead of modifying the imageserverlist properties - just remove the checkbox for the server nodes
                        foreach (TreeNode node in treeView.Nodes)                                                                             
                        {
                            RemoveCheckboxFromTreeNode(node);
                        }                                                                                                                           
                    }

                    visitedArcIMSImageTreeView = true;
                    visitedTreeViewInCurrentServerSession = true;
                }
                else
                {
                    SetupListAndThumbnailsView(null, string.Empty);
                    
                    // The message and its position depend on which non-tree tab is selected; both
                    // ArcIMS messages sit at y 33 rather than the tree messages' 50.
                    if (viewTabs.SelectedTab.Equals(listTab))
                    {
                        SetMultilineTextForControl(tabNotAvailableLabel1, NO_LISTVIEW_FOR_ARCIMS_TEXT, 40);
                        tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_LISTVIEW_FOR_ARCIMS();
                    }
                    else
                    {
                        SetMultilineTextForControl(tabNotAvailableLabel1, NO_THUMBSVIEW_FOR_ARCIMS_TEXT, 40);
                        tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_THUMBSVIEW_FOR_ARCIMS();
                    }
                    
                    visitedListAndThumbViewsInCurrentServerSession = true;
                }

                RefreshServerButtonStates();
            }
        }

        /// <summary>
        /// Reads the per-URL cache of catalog hierarchy documents. Returns null when the URL is
        /// absent, and also when null was stored for it.
        /// </summary>
        internal XmlDocument GetCatalogHierarchy(string url)
        {
            if (listOfCatalogHierachiesForDapServers.ContainsKey(url))
            {
                return listOfCatalogHierachiesForDapServers[url];
            }

            return null;
        }

        /// <summary>
        /// An existing key is always overwritten, even with null, while a new key is added only for
        /// a non-null document. Example: Add(u, doc) then Add(u, null) leaves u present, but
        /// GetCatalogHierarchy(u) returns null.
        /// </summary>
        internal void AddCatalogHierarchy(string url, XmlDocument document)
        {
            if (listOfCatalogHierachiesForDapServers.ContainsKey(url))
            {
                listOfCatalogHierachiesForDapServers[url] = document;
            }
            else if (document != null)
            {
                listOfCatalogHierachiesForDapServers.Add(url, document);
            }
        }

        /// <summary>
        /// Removing an absent URL is a no-op.
        /// </summary>
        internal void RemoveCatalogHierarchy(string url)
        {
            if (listOfCatalogHierachiesForDapServers.ContainsKey(url))
            {
                listOfCatalogHierachiesForDapServers.Remove(url);
            }
        }

        /// <summary>
        /// Works on the node captured by the last right-click; a null or non-node value changes
        /// nothing. The children are discarded and a placeholder child is added, so the final
        /// Expand runs through the tree's expand events against an emptied folder.
        /// </summary>
        private void refreshFolderContents_Click(object sender, EventArgs e)
        {
            TreeNode node = currentRightClickedItem as TreeNode;

            if (node != null)
            {
                node.Collapse();
                node.Nodes.Clear();

                // Node names have the form url|path. For a top-level DAP server node, the part
                // before the first '|' keys the cached hierarchy, which is dropped before
                // AddDatasetTotalsToDapServerTreeNodes runs for that URL.
                if ((CurrentServerType == DisplayedServerType.DAP) && (node.Level == 0))
                {
                    string[] nameParts;
                    string url;

                    nameParts = node.Name.Split('|');
                    url = nameParts[0];

                    RemoveCatalogHierarchy(url);
                    AddDatasetTotalsToDapServerTreeNodes(url);
                }
                
                TreeNode tempNode = new TreeNode();
                tempNode.Name = nameForTempNodeInCleanFolder;      //temp node that is removed upon expanding - the functionality changes (or CollapsingTreeNode and ExpandingTreeNode event handlers don't fire) if this node is not here
                node.Nodes.Add(tempNode);

                node.Collapse();
                RemoveAllCurrentResultsUnderThisTreeNode(node);    //need to do after collapse and before expanding - causes concurrency issues within the current querying done by this node
                // selectingTreeNode is true only while Expand runs, so handlers raised
                // synchronously inside Expand see it set.
                selectingTreeNode = true;
                node.Expand();
                selectingTreeNode = false;    //OK to re-enable even if queries not yet complete since they will just be asking for whatever will be currently displayed so will not do any harm
            }
        }

        /// <summary>
        /// The flag is reset right after the call because setting TreeNode.Checked raises the check
        /// events synchronously, inside CheckAllDisplayedDatasets.
        /// </summary>
        private void addAllDisplayedDatasetsToCart_Click(object sender, EventArgs e)
        {
            TreeNode node = currentRightClickedItem as TreeNode;

            if (node != null)
            {
                multiCheckingNodesFromContextMenu = true;    //to make sure we don't create an image layer group when they're all checked - doing so results in a persistent checked node issue which is bad for a couple reasons discussed elsewhere where said booleans are used (search for multiCheckingNodesFromContextMenu)
                CheckAllDisplayedDatasets(node);
                multiCheckingNodesFromContextMenu = false;
            }
        }

        /// <summary>
        /// Counts datasets visible under node by walking only expanded branches, so a collapsed
        /// node contributes 0 even if it has loaded children. Folders and the placeholder child
        /// both take the recursive branch, where an unexpanded placeholder adds 0. Example: an
        /// expanded folder with two datasets and a collapsed subfolder of five returns 2.
        /// </summary>
        private int GetNumberOfCurrentlyDisplayedDatasetNodes(TreeNode node)
        {
            int numDatasetNodes = 0;

            if (node.IsExpanded)    //expanded first
            {
                foreach (TreeNode childNode in node.Nodes)
                {
                    if (IsDatasetNode(childNode) && (!childNode.Name.Equals(nameForTempNodeInCleanFolder)))    //dataset node that has at least already been requested and displayed
                    {
                        numDatasetNodes++;
                    }
                    else    //folder node or waiting for async results for list of datasets to display
                    {
                        numDatasetNodes += GetNumberOfCurrentlyDisplayedDatasetNodes(childNode);
                    }
                }
            }

            return numDatasetNodes;
        }

        /// <summary>
        /// Same walk as the counter, stopping at the first unchecked displayed dataset. A collapsed
        /// or empty node returns true, so a branch with nothing displayed counts as all checked.
        /// </summary>
        private bool AllDisplayedDatasetsAreChecked(TreeNode node)
        {
            bool allAreChecked = true;

            if (node.IsExpanded)    //expanded first
            {
                foreach (TreeNode childNode in node.Nodes)
                {
                    if (IsDatasetNode(childNode) && (!childNode.Name.Equals(nameForTempNodeInCleanFolder)))    //dataset node that has at least already been requested and displayed
                    {
                        if (!childNode.Checked)
                        {
                            allAreChecked = false;
                            break;
                        }
                    }
                    else    //folder node or waiting for async results for list of datasets to display
                    {
                        if (!AllDisplayedDatasetsAreChecked(childNode))
                        {
                            allAreChecked = false;
                            break;
                        }
                    }
                }
            }

            return allAreChecked;
        }

        /// <summary>
        /// Only displayed, unchecked datasets are changed; collapsed branches are skipped, so
        /// datasets not on screen keep their state.
        /// </summary>
        private void CheckAllDisplayedDatasets(TreeNode node)
        {
            if (node.IsExpanded)    //expanded first
            {
                foreach (TreeNode childNode in node.Nodes)
                {
                    if (IsDatasetNode(childNode) && (!childNode.Name.Equals(nameForTempNodeInCleanFolder)))    //dataset node that has at least already been requested and displayed
                    {
                        if (!childNode.Checked)
                        {
                            childNode.Checked = true;
                        }
                    }
                    else    //folder node or waiting for async results for list of datasets to display
                    {
                        CheckAllDisplayedDatasets(childNode);
                    }
                }
            }
        }

        /// <summary>
        /// Classification is by icon: anything not showing an enabled or disabled server icon, or
        /// an open or closed folder icon, is a dataset. The ArcIMS image service icon marks a
        /// non-dataset only in ArcImage mode; in any other mode, a node with that icon counts as a
        /// dataset.
        /// </summary>
        private bool IsDatasetNode(TreeNode node)
        {
            if ((!node.ImageIndex.Equals(DataTypeImageList.EnabledServerIndex)) &&
                (!node.ImageIndex.Equals(DataTypeImageList.DisabledServerIndex)) &&
                (!node.ImageIndex.Equals(DataTypeImageList.FolderClosedIndex)) &&
                (!node.ImageIndex.Equals(DataTypeImageList.FolderOpenIndex)) &&
                ((!node.ImageIndex.Equals(DataTypeImageList.ArcIMSImageServiceIndex)) || (CurrentServerType != DisplayedServerType.ArcImage)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Drops cached tree results that belong to a server or folder node; dataset nodes are
        /// ignored. The URL is the part of the node name before the first '|', and only the list
        /// for the current mode (DAP or ArcImage) is touched.
        /// </summary>
        private void RemoveAllCurrentResultsUnderThisTreeNode(TreeNode node)
        {
            if (!IsDatasetNode(node))
            {
                string[] nameParts;
                string url;

                nameParts = node.Name.Split('|');
                url = nameParts[0];

                if (CurrentServerType == DisplayedServerType.DAP)
                {
                    // RemoveAt(i--) steps back after each removal, so the loop re-examines the
                    // item that slid into slot i.
                    for (int i = 0; i < dapAndDesktopResultsForTreeView.Count; i++)
                    {
                        DataSet dataset = dapAndDesktopResultsForTreeView[i];

                        if (dataset.Url.Equals(url))
                        {
                            if (node.Level == 0)
                            {
                                dapAndDesktopResultsForTreeView.RemoveAt(i--);
                            }
                            else
                            {
                                // The folder path is normalised to have no leading slash and a
                                // trailing slash before the prefix match. For example,
                                // "/Geology/Maps" becomes "Geology/Maps/", which matches
                                // "Geology/Maps/Soils" but not "Geology/Mapsets".
                                string hierarchy = nameParts[1];
                                if (hierarchy.StartsWith("/")) { hierarchy = hierarchy.Remove(0, 1); }
                                if (!hierarchy.EndsWith("/")) { hierarchy = string.Format("{0}/", hierarchy); }

                                if (dataset.Hierarchy.StartsWith(hierarchy))
                                {
                                    dapAndDesktopResultsForTreeView.RemoveAt(i--);
                                }
                            }
                        }
                    }
                }
                else if (CurrentServerType == DisplayedServerType.ArcImage)
                {
                    for (int i = 0; i < arcIMSImageResultsForTreeView.Count; i++)
                    {
                        ImageLayer imageLayer = arcIMSImageResultsForTreeView[i];
                        string checkURL = string.Format("http://{0}{1}", imageLayer.ServerData.Host, imageLayer.ServerData.Path);

                        if (checkURL.Equals(url))
                        {
                            if (node.Level == 0)
                            {
                                arcIMSImageResultsForTreeView.RemoveAt(i--);
                            }
                            else
                            {
                                // Below server level, a layer's folder is its title text before
                                // the first colon: a layer titled "Elevation:DEM" belongs to
                                // folder "Elevation". Layers whose title has no colon are never
                                // removed at this level.
                                string name = nameParts[1];

                                if (imageLayer.LayerData.Title.Contains(":"))
                                {
                                    string folderName = imageLayer.LayerData.Title.Substring(0, imageLayer.LayerData.Title.IndexOf(':'));

                                    if (folderName.Equals(name))
                                    {
                                        arcIMSImageResultsForTreeView.RemoveAt(i--);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps text to maxLineLength through the shared GetData helper, then adjusts z-order for
        /// tabNotAvailableLabel1 only. The two ArcIMS list and thumbnail messages go to the back,
        /// and any other text comes to the front.
        /// </summary>
        private void SetMultilineTextForControl(Control control, String text, int maxLineLength)
        {
            GetData.GetData.SetMultilineTextForControl(control, text, maxLineLength);

            if (control.Name == _n("tabNotAvailableLabel1"))
            {
                if ((text == NO_LISTVIEW_FOR_ARCIMS_TEXT) || (text == NO_THUMBSVIEW_FOR_ARCIMS_TEXT))
                {
                    tabNotAvailableLabel1.SendToBack();    //needed or this label will be in ResultsPageControl instead of here and get covered up - need to make user aware of what search controls (data type, image library, output target selections) are available in the left windows in the dockable panel
                }
                else
                {
                    tabNotAvailableLabel1.BringToFront();    //ensure displayed for other cases
                }
            }
        }

        /// <summary>
        /// Every label locator here centres tabNotAvailableLabel1 across viewTabs; they differ only
        /// in the fixed y, 50 for the tree messages and 33 for the ArcIMS list and thumbnail ones.
        /// Example: tabs 401 wide and a label 100 wide give 200.5 - 50 = 150.5, which
        /// Convert.ToInt32 rounds to the even 150.
        /// </summary>
        private Point GetLabelLocationFor_NO_TREEVIEW_FOR_DAP_ENTIRELY_WITHIN()
        {
            return (new Point(Convert.ToInt32((((double)viewTabs.Width) / 2.0) - (((double)tabNotAvailableLabel1.Width) / 2.0)), 50));
        }

        private Point GetLabelLocationFor_NO_TREEVIEW_FOR_DESKTOP_ENTIRELY_WITHIN()
        {
            return (new Point(Convert.ToInt32((((double)viewTabs.Width) / 2.0) - (((double)tabNotAvailableLabel1.Width) / 2.0)), 50));
        }

        private Point GetLabelLocationFor_NO_TREEVIEW_FOR_WEB()
        {
            return (new Point(Convert.ToInt32((((double)viewTabs.Width) / 2.0) - (((double)tabNotAvailableLabel1.Width) / 2.0)), 50));
        }

        private Point GetLabelLocationFor_NO_TREEVIEW_FOR_WMS()
        {
            return (new Point(Convert.ToInt32((((double)viewTabs.Width) / 2.0) - (((double)tabNotAvailableLabel1.Width) / 2.0)), 50));
        }

        private Point GetLabelLocationFor_NO_LISTVIEW_FOR_ARCIMS()
        {
            return (new Point(Convert.ToInt32((((double)viewTabs.Width) / 2.0) - (((double)tabNotAvailableLabel1.Width) / 2.0)), 33));
        }

        private Point GetLabelLocationFor_NO_THUMBSVIEW_FOR_ARCIMS()
        {
            return (new Point(Convert.ToInt32((((double)viewTabs.Width) / 2.0) - (((double)tabNotAvailableLabel1.Width) / 2.0)), 33));
        }

        /// <summary>
        /// Offsets depend only on the length of what _ returns for "Thumb": 6 characters shift by
        /// 22, 3 by 3, 7 by 13 and 10 by 49, and any other length leaves the layout unchanged. Each
        /// control moves right and narrows by the same amount, so its right edge stays put: Left
        /// 100 and Width 300 become 122 and 278, still ending at 400. Offsets are added to current
        /// values, so a second call shifts everything again.
        /// </summary>
        private void ShiftViewTabsCoversForTranslation()
        {
            string statusThumbString = _("Thumb");
            
            if (statusThumbString.Length == 6)
            {
                viewTabsCover.Left += 22; viewTabsCover.Width -= 22;
                dapPagingControl.Left += 22; dapPagingControl.Width -= 22;
                webPagingControl.Left += 22; webPagingControl.Width -= 22;
                desktopPagingControl.Left += 22; desktopPagingControl.Width -= 22;
                imagePagingControl.Left += 22; imagePagingControl.Width -= 22;
            }
            else if (statusThumbString.Length == 3)
            {
                viewTabsCover.Left += 3; viewTabsCover.Width -= 3;
                dapPagingControl.Left += 3; dapPagingControl.Width -= 3;
                webPagingControl.Left += 3; webPagingControl.Width -= 3;
                desktopPagingControl.Left += 3; desktopPagingControl.Width -= 3;
                imagePagingControl.Left += 3; imagePagingControl.Width -= 3;
            }
            else if (statusThumbString.Length == 7)
            {
                viewTabsCover.Left += 13; viewTabsCover.Width -= 13;
                dapPagingControl.Left += 13; dapPagingControl.Width -= 13;
                webPagingControl.Left += 13; webPagingControl.Width -= 13;
                desktopPagingControl.Left += 13; desktopPagingControl.Width -= 13;
                imagePagingControl.Left += 13; imagePagingControl.Width -= 13;
            }
            else if (statusThumbString.Length == 10)
            {
                viewTabsCover.Left += 49; viewTabsCover.Width -= 49;
                dapPagingControl.Left += 49; dapPagingControl.Width -= 49;
                webPagingControl.Left += 49; webPagingControl.Width -= 49;
                desktopPagingControl.Left += 49; desktopPagingControl.Width -= 49;
                imagePagingControl.Left += 49; imagePagingControl.Width -= 49;
            }
        }
        
        /// <summary>
        /// Regex.Escape turns * into \* and ? into \?, which are then replaced by .* and . and
        /// anchored at both ends. For example, "*.tif" yields "^.*\.tif$" and "img?.png" yields
        /// "^img.\.png$"; every other character matches literally.
        /// </summary>
        public static string WildcardToRegex(string wildCardPattern)
        {
            return "^" + System.Text.RegularExpressions.Regex.Escape(wildCardPattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
        }
    }
}
