/*
 * Keeps the host control in step with the results page's layout. Resizing the preview-map or
 * metadata panels grows the buddy control's extensions and the parent's minimum size. The Metadata
 * and Disclaimer links of the details popup select the dataset or fetch and show its disclaimer.
 * Other methods disable or enable the server toolbar and tab covers, marshalling to the UI thread
 * when needed, and copy search criteria from the search page while clearing cached results.
 * SetControlDistances sizes the splitters from the parent's size and sets the
 * previousPanel2Width/previousPanel2HHeight baselines that the SizeChanged handlers later advance.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Ixritra.Dap.Common;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using System.Runtime.InteropServices;

namespace Ixritra.GX.Seeker
{
    [TranslationAttribute("core", "GX/Seeker")]
    public partial class ResultsPageControl : TranslateUserControl
    {
        //****************  Event Handlers Below  ***************************

        //This event resizes Panel2 to make room for preview map
        private void Panel2_SizeChanged(object sender, EventArgs e)
        {
            // This is the change since the last recorded width. For example, a previous width of
            // 200 and a new width of 230 add 30 to PREVIEW_MAP_EXTENSION, and the parent's minimum
            // width becomes PARENT_ORIGINAL_WIDTH plus the new extension.
            int widthChange = splitContainer.Panel2.Width - previousPanel2Width;

            if (widthChange != 0)
            {
                if (previewMapShowing && BuddyFindDataControl != null)
                {
                    BuddyFindDataControl.PREVIEW_MAP_EXTENSION += widthChange;
                    // The baseline advances only while the preview map is showing, so changes made
                    // while it is hidden are folded into the next delta.
                    previousPanel2Width = splitContainer.Panel2.Width;
                    BuddyFindDataControl.Parent.MinimumSize = new Size(BuddyFindDataControl.PARENT_ORIGINAL_WIDTH + BuddyFindDataControl.PREVIEW_MAP_EXTENSION, BuddyFindDataControl.Parent.MinimumSize.Height);
                    // Images are reloaded only when the panel widens, since a larger area may need
                    // new tiles.
                    if (widthChange > 0)
                    {
                        previewMap.RefreshImages();
                    }
                }
            }
        }

        //This event resizes splitContainer2.Panel2 to make room for metadata
        private void Panel2H_SizeChanged(object sender, EventArgs e)
        {
            // This is the height counterpart of the width handler. It grows METADATA_EXTENSION and
            // the parent's minimum height by the change since previousPanel2HHeight.
            int heightChange = splitContainer2.Panel2.Height - previousPanel2HHeight;

            if (heightChange != 0)
            {
                if (metadataShowing && BuddyFindDataControl != null)
                {
                    BuddyFindDataControl.METADATA_EXTENSION += heightChange;
                    previousPanel2HHeight = splitContainer2.Panel2.Height;
                    BuddyFindDataControl.Parent.MinimumSize = new Size(BuddyFindDataControl.Parent.MinimumSize.Width, BuddyFindDataControl.PARENT_ORIGINAL_HEIGHT + BuddyFindDataControl.METADATA_EXTENSION);
                    if (heightChange > 0)
                    {
                        previewMap.RefreshImages();
                    }
                }
            }
        }

        //This event handler handles clicks to the metadata link on the datasetDetailsView
        private void MetadataLinkClicked(object sender, EventArgs e)
        {
            // The popup is hidden before the selection changes underneath it.
            datasetDetailsView.Hide();

            if (viewTabs.SelectedTab.Equals(listTab))
            {
                // Every item is deselected first, so afterwards only the item whose details were
                // shown is selected for the metadata panel.
                for (int index = 0; index < listView.Items.Count; index++)
                {
                    listView.Items[index].Selected = false;
                }

                ListViewItem item = currentDatasetInfoItem as ListViewItem;
                item.Selected = true;
            }
            else if (viewTabs.SelectedTab.Equals(thumbnailsTab))
            {
                for (int index = 0; index < thumbnailsView.Items.Count; index++)
                {
                    thumbnailsView.Items[index].Selected = false;
                }

                ListViewItem item = currentDatasetInfoItem as ListViewItem;
                item.Selected = true;
            }
            else if(viewTabs.SelectedTab.Equals(treeTab))
            {
                // In the tree, setting SelectedNode replaces the selection in one step.
                TreeNode node = currentDatasetInfoItem as TreeNode;
                treeView.SelectedNode = node;
            }

            // Opened only if closed. The selection change above is what points it at the dataset.
            if (!metadataShowing)
            {
                ToggleMetadataExtension(true);
            }
        }

        //This event handler handles clicks to the disclaimer link on the datasetDetailsView
        private void DisclaimerLinkClicked(object sender, EventArgs e)
        {
            datasetDetailsView.Hide();

            DataSet desiredDataset = null;

            // A tree node or an ungrouped list item is looked up in the current results by Name.
            // Grouped list items come from the selection lists and are matched by
            // currentDatasetInfoItemName. The || short-circuits, so the cast only runs for
            // non-TreeNode items.
            if ((currentDatasetInfoItem is TreeNode) || (((ListViewItem)currentDatasetInfoItem).Group == null))
            {
                if (viewTabs.SelectedTab.Equals(listTab) || viewTabs.SelectedTab.Equals(thumbnailsTab))
                {
                    ListViewItem item = currentDatasetInfoItem as ListViewItem;
                    desiredDataset = GetDataSetFromCurrentResults(item.Name);
                }
                else if (viewTabs.SelectedTab.Equals(treeTab))
                {
                    TreeNode node = currentDatasetInfoItem as TreeNode;
                    desiredDataset = GetDataSetFromCurrentResults(node.Name);
                }

            }
            else if (((ListViewItem)currentDatasetInfoItem).Group.Name.Equals(_n("dapListViewGroup")))
            {
                // The first dataset whose UniqueName matches is taken.
                foreach (DataSet dataset in dapSelections)
                {
                    if (dataset.UniqueName.Equals(currentDatasetInfoItemName))
                    {
                        desiredDataset = dataset;
                        break;
                    }
                }
            }
            else if (((ListViewItem)currentDatasetInfoItem).Group.Name.Equals(_n("desktopListViewGroup")))
            {
                foreach (DataSet dataset in desktopSelections)
                {
                    if (dataset.UniqueName.Equals(currentDatasetInfoItemName))
                    {
                        desiredDataset = dataset;
                        break;
                    }
                }
            }
            else if (((ListViewItem)currentDatasetInfoItem).Group.Name.Equals(_n("webListViewGroup")))
            {
                foreach (DappleSearchClient.Layer layer in webSelections)
                {
                    // Web layers match by DappleSearchLayerID as a string. Only DAP layers
                    // qualify, and a DataSet is then built from the layer's fields.
                    if ((Convert.ToString(layer.DappleSearchLayerID)).Equals(currentDatasetInfoItemName) && (layer as DappleSearchClient.DAPLayer != null))
                    {
                        desiredDataset = new DataSet();

                        // The bounds are passed in MaxX, MaxY, MinX, MinY order to this
                        // constructor.
                        desiredDataset.Boundary = new BoundingBox(layer.BoundingBox.MaxX, layer.BoundingBox.MaxY, layer.BoundingBox.MinX, layer.BoundingBox.MinY);
                        desiredDataset.Name = ((DappleSearchClient.DAPLayer)layer).DAPDatasetName;
                        // After Url.EnsureBeginsWithHTTP, trailing slashes are trimmed, so "a/b//"
                        // becomes "a/b".
                        desiredDataset.Url = Url.EnsureBeginsWithHTTP(((DappleSearchClient.DAPLayer)layer).Url).TrimEnd(new char[] { '/' });
                        desiredDataset.Title = ((DappleSearchClient.DAPLayer)layer).LayerTitle;
                        desiredDataset.Type = ((DappleSearchClient.DAPLayer)layer).DAPType;
                        break;
                    }
                }
            }

            // With no matching dataset, nothing further happens.
            if (null != desiredDataset)
            {
                // The command targets the dataset's URL with the configured HTTP timeout, and the
                // login is switched to the find-data control's secure token.
                Ixritra.Dap.Command dapCommand = new Ixritra.Dap.Command(desiredDataset.Url, Ixritra.Dap.Command.Version.DAP_8101, Configuration.HttpTimeout);

                dapCommand.ChangeLogin(BuddyFindDataControl.SecureToken);
                XmlReader reader = null;

                try
                {
                    // Any exception here leaves reader null, and no dialog is shown.
                    reader = dapCommand.GetDisclaimerEx(desiredDataset, null);
                }
                catch
                {
                }

                if (reader != null)
                {
                    //Go to top element, which should be <disclaimer>
                    if (reader.ReadToFollowing("disclaimer"))
                    {
                        // The element's base64 content is decoded into a new temp file in 64 KB
                        // chunks until a read returns 0. For example, 150,000 bytes are read as
                        // 65536, 65536, 18928, then 0.
                        string path = System.IO.Path.GetTempFileName();
                        System.IO.FileStream fileStreamOut = new System.IO.FileStream(path, System.IO.FileMode.Create);

                        byte[] content = new byte[65536];

                        int n;
                        do
                        {
                            n = reader.ReadElementContentAsBase64(content, 0, 65536);
                            fileStreamOut.Write(content, 0, n);
                        } while (n != 0);

                        if (fileStreamOut != null)
                        {
                            fileStreamOut.Close();
                        }

                        // The dialog title comes from the item's display text, using the same
                        // branch rule as the dataset lookup above.
                        string nameToUse = string.Empty;

                        if ((currentDatasetInfoItem is TreeNode) || (((ListViewItem)currentDatasetInfoItem).Group == null))
                        {
                            if (viewTabs.SelectedTab.Equals(listTab) || viewTabs.SelectedTab.Equals(thumbnailsTab))
                            {
                                ListViewItem item = currentDatasetInfoItem as ListViewItem;
                                nameToUse = item.Text;
                            }
                            else if (viewTabs.SelectedTab.Equals(treeTab))
                            {
                                TreeNode node = currentDatasetInfoItem as TreeNode;
                                nameToUse = node.Text;
                            }

                        }
                        else
                        {
                            nameToUse = ((ListViewItem)currentDatasetInfoItem).Text;
                        }

                        DisclaimerWindow disclaimwin = new DisclaimerWindow(nameToUse, path);
                        // Shown modally with the temp file path, so this handler waits until the
                        // window closes.
                        disclaimwin.ShowDialog();
                    }
                }
            }
        }

        //These event handlers make sure that preview images are not loading when user is in other search tabs
        private void ResultsPageControl_VisibleChanged(object sender, EventArgs e)
        {
            // On hiding, only the preview map's refresh tooltip is cleared.
            if (this.Visible == false)
            {
                previewMap.SetRefreshImagesToolTip(string.Empty);
            }
        }

        public void DisableDesktop()
        {
            tsbDesktopServerManagement.Enabled = false;
        }

        public void DisableImage()
        {
            // Both image server buttons are disabled together.
            tsbImageServerManagement.Enabled = false;
            tsbArcIMSImageServerManagement.Enabled = false;
        }

        /// <summary>
        /// When called off the UI thread, it re-invokes itself synchronously through Invoke and
        /// does the work there.
        /// </summary>
        public void DisableTogglersAndServerBoxes()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Action action = new Action(this.DisableTogglersAndServerBoxes);
                    this.Invoke(action);
                }
                else
                {
                    serverManagementToolStrip.Enabled = false;
                    string thumbs = _("Thumb");
                    // The tab covers are repositioned only when the translated "Thumb" has 3, 5 or
                    // 6 characters. Other lengths only disable the toolbar.
                    if ((thumbs.Length == 5) || (thumbs.Length == 6) || (thumbs.Length == 3))
                    {
                        // The covers go over the two tabs that are not selected, using fixed
                        // indents and widths for each selected tab.
                        if (viewTabs.SelectedTab.Equals(treeTab))
                        {
                            listTabCover.Left = LISTTABCOVER_INDENT_FOR_TREETAB;
                            listTabCover.Width = LISTTABCOVER_LENGTH_FOR_TREETAB;
                            listTabCoverLabel.Left = LISTTABCOVERLABEL_INDENT_FOR_TREETAB;
                            listTabCover.BringToFront();

                            thumbnailsTabCover.Left = THUMBSTABCOVER_INDENT_FOR_TREETAB;
                            thumbnailsTabCover.Width = THUMBSTABCOVER_LENGTH_FOR_TREETAB;
                            thumbnailsTabCoverLabel.Left = THUMBSTABCOVERLABEL_INDENT_FOR_TREETAB;
                            thumbnailsTabCover.BringToFront();
                        }
                        else if (viewTabs.SelectedTab.Equals(listTab))
                        {
                            treeTabCover.Left = TREETABCOVER_INDENT_FOR_LISTTAB;
                            treeTabCover.Width = TREETABCOVER_LENGTH_FOR_LISTTAB;
                            treeTabCoverLabel.Left = TREETABCOVERLABEL_INDENT_FOR_LISTTAB;
                            treeTabCover.BringToFront();

                            thumbnailsTabCover.Left = THUMBSTABCOVER_INDENT_FOR_LISTTAB;
                            thumbnailsTabCover.Width = THUMBSTABCOVER_LENGTH_FOR_LISTTAB;
                            thumbnailsTabCoverLabel.Left = THUMBSTABCOVERLABEL_INDENT_FOR_LISTTAB;
                            thumbnailsTabCover.BringToFront();
                        }
                        else
                        {
                            treeTabCover.Left = TREETABCOVER_INDENT_FOR_THUMBSTAB;
                            treeTabCover.Width = TREETABCOVER_LENGTH_FOR_THUMBSTAB;
                            treeTabCoverLabel.Left = TREETABCOVERLABEL_INDENT_FOR_THUMBSTAB;
                            treeTabCover.BringToFront();

                            listTabCover.Left = LISTTABCOVER_INDENT_FOR_THUMBSTAB;
                            listTabCover.Width = LISTTABCOVER_LENGTH_FOR_THUMBSTAB;
                            listTabCoverLabel.Left = LISTTABCOVERLABEL_INDENT_FOR_THUMBSTAB;
                            listTabCover.BringToFront();
                        }
                    }
                }
            }
            catch
            { }
            
        }


        /// <summary>
        /// Reverses the disable call. The toolbar is enabled and all three covers are sent behind
        /// the tabs, using the same Invoke pattern.
        /// </summary>
        public void EnableTogglersAndServerBoxes()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Action action = new Action(this.EnableTogglersAndServerBoxes);
                    this.Invoke(action);
                }
                else
                {
                    serverManagementToolStrip.Enabled = true;

                    treeTabCover.SendToBack();
                    listTabCover.SendToBack();
                    thumbnailsTabCover.SendToBack();
                }
            }
            catch
            { }
        }

        //For the search tab to share search criteria with results tab
        public void RefreshSearchCriteria()
        {
            // Search text that contains the instruction placeholder is treated as an empty search.
            searchText = BuddySearchPageControl.SearchText;
            if ((searchText.Contains(BuddySearchPageControl.SearchBoxInstructionText)))
            {
                searchText = string.Empty;
            }
            // The box is copied field by field into the existing searchBoundingBox instance.
            searchBoundingBox.MinX = BuddySearchPageControl.BoundingBox.MinX;
            searchBoundingBox.MinY = BuddySearchPageControl.BoundingBox.MinY;
            searchBoundingBox.MaxX = BuddySearchPageControl.BoundingBox.MaxX;
            searchBoundingBox.MaxY = BuddySearchPageControl.BoundingBox.MaxY;
            // Cached results for every view are cleared, and the count of web results retrieved
            // from the server is reset to 0, so the next display starts from scratch.
            dapResultsForListAndThumbViews.Clear();
            desktopResultsForListAndThumbViews.Clear();
            imageResultsForListAndThumbViews.Clear();
            dappleSearchResultsForListAndThumbViews.Clear();
            dappleSearchResultsForListAndThumbViewsRetrievedFromServer = 0;
            dapAndDesktopResultsForTreeView.Clear();
            arcIMSImageResultsForTreeView.Clear();
        }

        //Responsive design
        public void SetControlDistances()
        {
            // The splitter is put at 84.2% of the parent width, so a width of 1000 gives 842. Each
            // panel's minimum is then pinned to its current size.
            splitContainer.SplitterDistance = Convert.ToInt32((Convert.ToDouble(this.BuddyFindDataControl.Parent.Width)) * .842);
            splitContainer.Panel1MinSize = splitContainer.Panel1.Width;
            splitContainer.Panel2MinSize = splitContainer.Panel2.Width;
            // This resets the baseline that Panel2_SizeChanged measures deltas from, so the layout
            // itself is not counted as a resize.
            previousPanel2Width = splitContainer.Panel2.Width;
            previewMap.SetControlDistances();

            // The splitter is put at 85.4% of the parent height, so a height of 700 gives 597.8,
            // which rounds to 598.
            splitContainer2.SplitterDistance = Convert.ToInt32((Convert.ToDouble(this.BuddyFindDataControl.Parent.Height)) * .854);
            splitContainer2.Panel1MinSize = splitContainer2.Panel1.Height;
            splitContainer2.Panel2MinSize = splitContainer2.Panel2.Height;
            previousPanel2HHeight = splitContainer2.Panel2.Height;

            // The tab tops are 8.1% of the parent height for the tree and 14.91% for the other
            // views. A height of 700 gives 57 and 104, with label distances of 36 and 39.
            TABS_TOP_FOR_TREE_VIEW = Convert.ToInt32((Convert.ToDouble(this.BuddyFindDataControl.Parent.Height)) * .081);
            TABS_TOP_FOR_NON_TREE_DAP_VIEW = Convert.ToInt32((Convert.ToDouble(this.BuddyFindDataControl.Parent.Height)) * .1491);
            TABS_TOP_FOR_NON_TREE_WEB_VIEW = Convert.ToInt32((Convert.ToDouble(this.BuddyFindDataControl.Parent.Height)) * .1491);
            TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW = Convert.ToInt32((Convert.ToDouble(this.BuddyFindDataControl.Parent.Height)) * .1491);
            TABS_TOP_FOR_NON_TREE_IMAGE_VIEW = Convert.ToInt32((Convert.ToDouble(this.BuddyFindDataControl.Parent.Height)) * .1491);
            TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW = Convert.ToInt32((Convert.ToDouble(this.BuddyFindDataControl.Parent.Height)) * .1491);
            TABS_TO_RESULTS_LABEL_DISTANCE = Convert.ToInt32((Convert.ToDouble(this.BuddyFindDataControl.Parent.Height)) * .051);
            TABS_TO_SERVERNAME_LABEL_DISTANCE = Convert.ToInt32((Convert.ToDouble(this.BuddyFindDataControl.Parent.Height)) * .056);
        }

        //Locks the tree view while the checkboxes are removed
        public void RemoveCheckboxFromTreeNode(TreeNode node)
        {
            // Locking on treeView serialises this against any other code locking the same object
            // while the whole subtree is processed.
            lock (treeView)
            {
                RemoveCheckboxFromTreeNodeRecursive(node);
            }
        }

        //This recursive method will remove the checked checkbox from the current node and all child nodes
        //in order to get a node to return to a 'uninfected' look, as detailed in UninfectChildren()
        public void RemoveCheckboxFromTreeNodeRecursive(TreeNode node)
        {
            // Nothing is done once the tree is disposed. Node handles would no longer be valid.
            if (!treeView.IsDisposed)
            {
                if (!IsDatasetNode(node))
                {
                    // Non-dataset nodes get their state image bits under TVIS_STATEIMAGEMASK set
                    // to 0, which removes the checkbox image. Dataset nodes keep theirs.
                    TVITEM item = new TVITEM();
                    item.hItem = node.Handle;
                    item.mask = 0x0008;
                    item.stateMask = TVIS_STATEIMAGEMASK;
                    item.state = 0;

                    // The struct is copied to unmanaged memory for the message and freed once
                    // SendMessage returns, since SendMessage runs synchronously.
                    IntPtr ptrItem = Marshal.AllocHGlobal(Marshal.SizeOf(item));
                    Marshal.StructureToPtr(item, ptrItem, false);

                    SendMessage(treeViewHandle, 0x113F, IntPtr.Zero, ptrItem);
                    Marshal.FreeHGlobal(ptrItem);
                }

                // Recursion continues below every node, so nested folders lose their checkboxes
                // while dataset nodes beneath them keep theirs.
                foreach (TreeNode child in node.Nodes)
                {
                    RemoveCheckboxFromTreeNodeRecursive(child);
                }
            }
        }
    }
}
