/*
 * Handles mouse input on the three result views (list, thumbnails and tree). A right click opens a
 * dataset or folder context menu whose items are enabled from the check and selection state.
 * Hovering over an item's icon shows the dataset details popup, and a double click toggles a
 * dataset node's check. currentRightClickedItem records which item the menu was opened on, and the
 * menu Click handlers read it back. currentDatasetInfoItem, with its index and name, records what
 * the popup shows, so repeated moves over the same item do not reposition it.
 * singleCheckingNodeFromContextMenu is raised only around single programmatic check changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixritra.Dap.Common;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;

namespace Ixritra.GX.Seeker
{
    [TranslationAttribute("core", "GX/Seeker")]
    public partial class ResultsPageControl : TranslateUserControl
    {
        //Handle MouseUp when a user right clicks
        private void listView_MouseUp(object sender, MouseEventArgs e)
        {
            //Right clicks bring up a context menu
            if (e.Button.Equals(MouseButtons.Right))
            {
                // GetItemAt returns null over empty space, and then no menu is shown at all.
                ListViewItem item = listView.GetItemAt(e.X, e.Y);

                //A click on an item will bring up a context menu for the specific item and
                //will then select the item
                if (item != null)
                {
                    //We only bring up context menu when only one item is selected
                    if (listView.SelectedItems.Count == 1)
                    {
                        // The Click handlers use this to find the dataset. The multi-selection
                        // branch below leaves this field as it was.
                        currentRightClickedItem = item;

                        // Preview is offered only for checked items. Checking is what "add to
                        // selections" does.
                        if (item.Checked)
                        {
                            goToPreviewImageToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            goToPreviewImageToolStripMenuItem.Enabled = false;
                        }

                        showMetadataToolStripMenuItem.Enabled = true;

                        // Adding is offered only while the item is not yet checked.
                        if (item.Checked)
                        {
                            addToSelectionsToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            addToSelectionsToolStripMenuItem.Enabled = true;
                        }
                    }
                    else if (listView.SelectedItems.Count > 1)
                    {
                        // Starts disabled and turns on at the first unchecked selected item. For
                        // example, with three selected items of which one is unchecked, the item
                        // is enabled.
                        addToSelectionsToolStripMenuItem.Enabled = false;
                        foreach (ListViewItem selectedItem in listView.SelectedItems)
                        {
                            if (!selectedItem.Checked)
                            {
                                addToSelectionsToolStripMenuItem.Enabled = true;
                                break;
                            }
                        }

                        // Preview and metadata act on one item, so they are off for several.
                        goToPreviewImageToolStripMenuItem.Enabled = false;
                        showMetadataToolStripMenuItem.Enabled = false;
                    }

                    // Shown for any hit item, even when the selection count is zero. In that case
                    // neither branch ran and the items keep their previous enabled states.
                    datasetContextMenuStrip.Show(this.listView, e.X, e.Y);
                }
            }
        }

        private void listView_MouseMove(object sender, MouseEventArgs e)
        {
            // The item may be null here, and datasetDetailsMouseMove then hides the popup.
            ListViewItem item = listView.GetItemAt(e.X, e.Y);
            datasetDetailsMouseMove(item);
        }

        private void listView_MouseLeave(object sender, EventArgs e)
        {
            datasetDetailsView.DetailsHide();
        }

        private void thumbnailsView_MouseUp(object sender, MouseEventArgs e)
        {
            //Right clicks bring up a context menu
            if (e.Button.Equals(MouseButtons.Right))
            {
                ListViewItem item = thumbnailsView.GetItemAt(e.X, e.Y);

                //A click on an item will bring up a context menu for the specific item and
                //will then select the item
                if (item != null)
                {
                    //We only bring up context menu when only one item is selected
                    if (thumbnailsView.SelectedItems.Count == 1)
                    {
                        currentRightClickedItem = item;

                        // Same rules as the list view, except that preview stays disabled on the
                        // Image server type even for a checked item.
                        if (item.Checked && CurrentServerType != ResultsPageControl.DisplayedServerType.Image)
                        {
                            goToPreviewImageToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            goToPreviewImageToolStripMenuItem.Enabled = false;
                        }

                        showMetadataToolStripMenuItem.Enabled = true;

                        if (item.Checked)
                        {
                            addToSelectionsToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            addToSelectionsToolStripMenuItem.Enabled = true;
                        }
                    }
                    else if (thumbnailsView.SelectedItems.Count > 1)
                    {
                        addToSelectionsToolStripMenuItem.Enabled = false;
                        foreach (ListViewItem selectedItem in thumbnailsView.SelectedItems)
                        {
                            if (!selectedItem.Checked)
                            {
                                addToSelectionsToolStripMenuItem.Enabled = true;
                                break;
                            }
                        }

                        goToPreviewImageToolStripMenuItem.Enabled = false;
                        showMetadataToolStripMenuItem.Enabled = false;
                    }

                    datasetContextMenuStrip.Show(this.thumbnailsView, e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// Shows the details popup only while the cursor is over the item's icon portion. Hovering
        /// the text or empty space hides it, and moving within the already shown item does nothing.
        /// </summary>
        public void datasetDetailsMouseMove(ListViewItem item)
        {
            if (item != null)
            {
                // Skipping the current item avoids re-placing the popup and re-queuing the info
                // update on every mouse move.
                if (item != currentDatasetInfoItem)
                {
                    Rectangle rect = item.GetBounds(ItemBoundsPortion.Icon);
                    // Cursor.Position is in screen coordinates, so it is converted to the view's
                    // client coordinates before testing against the icon bounds.
                    if (rect.Contains(item.ListView.PointToClient(Cursor.Position)))
                    {
                        Point pos = item.ListView.PointToScreen(new Point(rect.Right, item.Bounds.Top));
                        Rectangle screenRect = item.ListView.RectangleToScreen(item.ListView.Bounds);
                        // Placed 2 px right of the icon, level with the item's top, and clamped to
                        // 15 px inside the view's right edge. For example, an icon right edge at
                        // screen X 900 with a view edge at 905 gives min(902, 890) = 890.
                        datasetDetailsView.SetTopLeft(Math.Min(pos.X + 2, screenRect.Right - 15), pos.Y);

                        string str = item.Text;
                        // Long titles keep their first 30 characters plus "...". A 42-character
                        // name therefore shows as 33 characters.
                        if (str.Length > 30)
                            str = string.Format("{0}...", str.Substring(0, 30));
                        datasetDetailsView.SetTitle(str);

                        // Besides the reference, the index and name are kept.
                        // DisclaimerLinkClicked matches currentDatasetInfoItemName against the
                        // selection lists.
                        currentDatasetInfoItem = item;
                        currentDatasetInfoItemIndex = item.Index;
                        currentDatasetInfoItemName = item.Name;

                        datasetDetailsView.DetailsShow(this);
                        // The panel is shown first and filled on the thread pool, so this mouse
                        // handler returns without waiting for the dataset information.
                        DelegateWorkToThreadPool.QueueWorkItem(UpdateDatasetInfoPanel);
                    }
                    else
                    {
                        datasetDetailsView.DetailsHide();
                    }
                }
            }
            else
            {
                datasetDetailsView.DetailsHide();
            }
        }

        public void HideDetails()
        {
            datasetDetailsView.DetailsHide(); 
        }

        /// <summary>
        /// Tree counterpart of the list version. It works only for dataset nodes, and because a
        /// TreeNode exposes no icon bounds, the icon rectangle is derived from the text bounds.
        /// </summary>
        private void datasetDetailsMouseMove(TreeNode node)
        {
            if (node != null)
            {
                if (IsDatasetNode(node))
                {
                    if (node != currentDatasetInfoItem)
                    {
                        Rectangle rect = node.Bounds;
                        // The icon sits left of the text, so the rectangle is shifted left by the
                        // image width plus 3 and given the image width. With text at X 60 and 16
                        // px images, the icon rectangle spans 41 to 57.
                        rect.X = rect.X - (treeView.ImageList.ImageSize.Width + 3);
                        rect.Width = treeView.ImageList.ImageSize.Width;
                        if (rect.Contains(treeView.PointToClient(Cursor.Position)))
                        {
                            Point pos = treeView.PointToScreen(new Point(rect.Right, node.Bounds.Top));
                            Rectangle screenRect = treeView.RectangleToScreen(treeView.Bounds);
                            datasetDetailsView.SetTopLeft(Math.Min(pos.X + 2, screenRect.Right - 15), pos.Y);

                            string str = node.Text;
                            if (str.Length > 30)
                                str = string.Format("{0}...", str.Substring(0, 30));
                            datasetDetailsView.SetTitle(str);

                            currentDatasetInfoItem = node;
                            currentDatasetInfoItemIndex = node.Index;
                            currentDatasetInfoItemName = node.Name;
                            datasetDetailsView.DetailsShow(this);
                            DelegateWorkToThreadPool.QueueWorkItem(UpdateDatasetInfoPanel);
                        }
                        else
                        {
                            datasetDetailsView.DetailsHide();
                        }
                    }
                }
                else
                {
                    // Folder and other non-dataset nodes never show the popup.
                    datasetDetailsView.DetailsHide();
                }
            }
            else
            {
                datasetDetailsView.DetailsHide();
            }
        }

        //This event handler handles treeview mouse down events so we know whether to allow check infection or not
        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button is tracked. This flag is cleared again in treeView_MouseUp.
            if (e.Button.Equals(MouseButtons.Left))
            {
                leftMouseButtonIsDown = true;
            }
        }

        //This event handler handles treeview mouse up events
        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Left))
            {
                // The left button release only clears the flag; context menus come from right
                // clicks.
                leftMouseButtonIsDown = false;
            }
            else if (e.Button.Equals(MouseButtons.Right)) //Right clicks bring up a context menu
            {
                // GetNodeAt is null below the last node, and then nothing happens.
                TreeNode node = treeView.GetNodeAt(e.X, e.Y);

                //A click on an node will highlight the node!
                if (node != null)
                {
                    // Unlike the list views, a right click here also selects the node under the
                    // cursor.
                    treeView.SelectedNode = node;

                    //The context menu for treenodes is only for nodes that represent datasets
                    if (IsDatasetNode(node))
                    {
                        // Read later by the dataset menu's Click handlers.
                        currentRightClickedItem = node;

                        // Adding is offered only for an unchecked node.
                        if (node.Checked)
                        {
                            addToSelectionsToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            addToSelectionsToolStripMenuItem.Enabled = true;
                        }

                        // Preview is offered only for a checked node. Unlike the thumbnails view,
                        // the server type is not tested here.
                        if (node.Checked)
                        {
                            goToPreviewImageToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            goToPreviewImageToolStripMenuItem.Enabled = false;
                        }

                        showMetadataToolStripMenuItem.Enabled = true;

                        datasetContextMenuStrip.Show(treeView, e.X, e.Y);
                    }
                    else
                    {
                        //The context menu for tree nodes is for nodes that represent a catalog (all other nodes)

                        //Make sure the node is not a "NO RESULTS" node
                        if (!node.ForeColor.Equals(Color.Gray))
                        {
                            // The add-all item is removed first and re-added only when it applies.
                            // This keeps one copy in the menu and leaves it out for folders
                            // without displayed datasets.
                            folderContextMenuStrip.Items.Remove(addAllDisplayedDatasetsToCart);

                            // The item is offered only while no single-level add to the tree is in
                            // progress, that is, while the counter is zero.
                            if (addingItemsToTreeViewSingleLevelCount == 0)
                            {
                                int numDatasetsInFolder = GetNumberOfCurrentlyDisplayedDatasetNodes(node);

                                if (numDatasetsInFolder > 0)
                                {
                                    // For example, 12 displayed datasets give "Add all 12
                                    // displayed datasets to cart". It is disabled when they are
                                    // all already checked.
                                    this.addAllDisplayedDatasetsToCart.Text = string.Format(_("Add all {0} displayed datasets to cart"), Convert.ToString(numDatasetsInFolder));
                                    this.addAllDisplayedDatasetsToCart.Enabled = !AllDisplayedDatasetsAreChecked(node);
                                    folderContextMenuStrip.Items.Add(this.addAllDisplayedDatasetsToCart);
                                }
                            }

                            // The folder node is stored too, so folder menu handlers can act on
                            // it.
                            currentRightClickedItem = node;
                            folderContextMenuStrip.Show(treeView, e.X, e.Y);
                        }
                    }
                }
            }
        }

        private void treeView_MouseMove(object sender, MouseEventArgs e)
        {
            TreeNode node = treeView.GetNodeAt(e.X, e.Y);
            // Passes a possibly null node, which the overload treats as leaving all items.
            datasetDetailsMouseMove(node);
        }

        private void treeView_MouseLeave(object sender, EventArgs e)
        {
            datasetDetailsView.DetailsHide();
        }

        private void treeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeNode node = treeView.GetNodeAt(e.X, e.Y);
            
            //A double click toggles the check state of a dataset node
            if (node != null)
            {
                if (IsDatasetNode(node))
                {
                    // The flag is true only during this one assignment, so anything reacting to
                    // the check change sees it set. It is cleared straight after.
                    singleCheckingNodeFromContextMenu = true;
                    node.Checked = !node.Checked;
                    singleCheckingNodeFromContextMenu = false;
                }
            }
        }

        private void showMetadataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentRightClickedItem != null)
            {
                // Opens the metadata extension only if it is closed. An already open panel is left
                // as is.
                if (!metadataShowing)
                {
                    ToggleMetadataExtension(true);
                }
            }
        }

        private void addToSelectionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The active tab decides the source. The tree uses the right-clicked node, while the
            // list and thumbnails views check every selected item.
            if (viewTabs.SelectedTab.Equals(treeTab))
            {
                if (currentRightClickedItem != null)
                {
                    TreeNode currentNode = (TreeNode)currentRightClickedItem;
                    if (!currentNode.Checked)
                    {
                        // The flag is held only around the single check assignment, as in the
                        // double-click handler.
                        singleCheckingNodeFromContextMenu = true;
                        currentNode.Checked = true;
                        singleCheckingNodeFromContextMenu = false;
                    }
                }
            }
            else if (viewTabs.SelectedTab.Equals(listTab))
            {
                // All selected items are checked, matching the multi-selection rule that enables
                // this item.
                foreach (ListViewItem selectedItem in listView.SelectedItems)
                {
                    if (!selectedItem.Checked)
                    {
                        selectedItem.Checked = true;
                    }
                }
            }
            else if (viewTabs.SelectedTab.Equals(thumbnailsTab))
            {
                foreach (ListViewItem selectedItem in thumbnailsView.SelectedItems)
                {
                    if (!selectedItem.Checked)
                    {
                        selectedItem.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the preview map if needed, then centres it on the right-clicked dataset.
        /// </summary>
        private void goToPreviewImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentRightClickedItem != null)
            {
                if (!previewMapShowing)
                {
                    TogglePreviewMapExtension(true);
                }

                // previewMapShowing is read again after the toggle, and navigation happens only if
                // it is now set.
                if (previewMapShowing)
                {
                    // The lookup helper depends on the server type. List items handle
                    // NotDetermined/Desktop, Web and Image, while tree nodes handle
                    // NotDetermined/Desktop and ArcImage. Any other combination does nothing.
                    if (currentRightClickedItem is ListViewItem)
                    {
                        if (CurrentServerType == DisplayedServerType.NotDetermined || CurrentServerType == DisplayedServerType.Desktop)
                        {
                            DataSet dataset = GetDataSetFromCurrentResults(((ListViewItem)currentRightClickedItem).Name);
                            previewMap.GoToDataSet(dataset);
                        }
                        else if (CurrentServerType == DisplayedServerType.Web)
                        {
                            DappleSearchClient.Layer layer = GetDappleSearchLayerFromCurrentResults(((ListViewItem)currentRightClickedItem).Name);
                            previewMap.GoToDataSet(layer);
                        }
                        else if (CurrentServerType == DisplayedServerType.Image)
                        {
                            ImageLayer imageLayer = GetImageLayerFromCurrentResults(((ListViewItem)currentRightClickedItem).Name);
                            previewMap.GoToDataSet(imageLayer);
                        }
                    }
                    else if (currentRightClickedItem is TreeNode)
                    {
                        if (CurrentServerType == DisplayedServerType.NotDetermined || CurrentServerType == DisplayedServerType.Desktop)
                        {
                            DataSet dataset = GetDataSetFromCurrentResults(((TreeNode)currentRightClickedItem).Name);
                            previewMap.GoToDataSet(dataset);
                        }
                        else if (CurrentServerType == DisplayedServerType.ArcImage)
                        {
                            ImageLayer imageLayer = GetImageLayerFromCurrentResults(((TreeNode)currentRightClickedItem).Name);
                            previewMap.GoToDataSet(imageLayer);
                        }
                    }
                }
            }
        }
    }
}
