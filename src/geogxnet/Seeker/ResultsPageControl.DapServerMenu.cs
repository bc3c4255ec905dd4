/*
 * Drives the DAP server drop-down on the results page and keeps the server tree nodes in step with
 * it. Each time the drop-down opens, its server entries are rebuilt from
 * BuddyFindDataControl.ListOfDapServers, with Refresh, Enable/Disable and Remove sub-items tagged
 * with the server URL. The click handlers change selectedDAPServerURL, the enabled flags and the
 * server list, then reset, gray out or rebuild the matching child of the cached dapTreeNode or
 * arcIMSTreeNode. They copy that child into treeView only when CurrentServerType shows that kind
 * of server. List and thumbnail reloads and dataset totals are queued on the thread pool, while
 * tree expand and collapse are marshalled back to the tree's thread.
 */
using System;
using System.Collections.Generic;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Ixritra.DotNetTools;
using Ixritra.GX.GetData;

using Ixritra.GX.Seeker;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Dap.Common;

namespace Ixritra.GX.Seeker
{
    public partial class ResultsPageControl : TranslateUserControl
    {
        #region Form manager for the Server DropDown for the DAP server Tabs menu
        /// <summary>
        /// Runs every time the menu opens, so names, enabled state, the check mark and the
        /// Enable/Disable wording always match the current server list. It also raises the shared
        /// someDropDownIsCurrentlyOpen flag.
        /// </summary>
        private void tbiDapServerManagement_DropDownOpening(object sender, EventArgs e)
        {
            someDropDownIsCurrentlyOpen = true;

            // Clear out all previous entries (but leave the last two: toggle and add)
            var dropDownItemsCount = tbiDapServerManagement.DropDownItems.Count;
            // Removes from index 0 exactly Count-2 times, so only the two trailing fixed items
            // remain. For example, 3 server entries plus 2 fixed items give a count of 5, and
            // three removals leave the 2 fixed ones. With fewer than three items the loop does not
            // run.
            for (var i = 0; i < dropDownItemsCount - 2; i++)
            {
                // Always remove the first item in the list
                tbiDapServerManagement.DropDownItems.RemoveAt(0);
            }

            // Should we enable the "remove" option?
            Boolean allowRemoves = false;
            // If there are more than one available servers...
            int numberOfAvailableServers = 0;
            // Disable and Remove are offered only when more than one server is enabled, so this
            // menu cannot turn off or drop the last enabled server. For example, two enabled and
            // one disabled server give a count of 2, which sets allowRemoves.
            foreach (string url in BuddyFindDataControl.ListOfDapServers.Urls)
            {
                if (BuddyFindDataControl.ListOfDapServers.GetEnabled(url)) numberOfAvailableServers++;
            }
            if (numberOfAvailableServers > 1)
            {
                allowRemoves = true;
            }

            // The loop index is also the insert position, so server entries appear in list order
            // above the two fixed items.
            for (var i = 0; i < BuddyFindDataControl.ListOfDapServers.Count; i++)
            {
                String url = BuddyFindDataControl.ListOfDapServers.Urls[i];
                String text = BuddyFindDataControl.ListOfDapServers.GetName(url);
                Boolean available = BuddyFindDataControl.ListOfDapServers.GetEnabled(url);
                Boolean isDefaultServer = false;
                // The default server keeps its Disable and Remove items greyed out, whatever
                // allowRemoves says.
                if (BuddyFindDataControl.DefaultDapURL == url) isDefaultServer = true;
                try
                {
                    // First create the top level element with the name of the server
                    ToolStripMenuItem serverItem = new ToolStripMenuItem(text);
                    serverItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    // Both Name and Tag hold the URL, and every click handler reads Tag to learn
                    // which server was picked.
                    serverItem.Name = url;
                    serverItem.Tag = url;
                    serverItem.Font = new Font(serverItem.Font, FontStyle.Regular);
                    serverItem.Click += serverItem_Click;
                    // The selected server is always checked, but it is shown in bold only while
                    // the DAP view is the current one.
                    if (selectedDAPServerURL == url)
                    {
                        serverItem.Checked = true;
                        if (CurrentServerType == DisplayedServerType.DAP)
                        {
                            serverItem.Font = new Font(new FontFamily("Arial"), 9.75f, FontStyle.Bold);
                        }
                    }
                    // Add the submenu for "refresh"
                    ToolStripMenuItem refreshItem = new ToolStripMenuItem(_("Refresh"));
                    refreshItem.Tag = url;
                    refreshItem.Name = _n("refreshMenuItem");
                    // Outside the tree tab, only the selected, enabled server can be refreshed,
                    // and only while the DAP view is shown. On the tree tab, each enabled server
                    // has its own node and can be refreshed.
                    if (!viewTabs.SelectedTab.Equals(treeTab)) refreshItem.Enabled = available && selectedDAPServerURL == url && CurrentServerType == DisplayedServerType.DAP;
                    else refreshItem.Enabled = available;
                    refreshItem.Font = new Font(refreshItem.Font, FontStyle.Regular);
                    refreshItem.Click += refreshItem_Click;
                    serverItem.DropDownItems.Add(refreshItem);
                    // Add the submenu for "enable"
                    ToolStripMenuItem enableItem = new ToolStripMenuItem();
                    // An enabled server offers "Disable", subject to the same rule as Remove. A
                    // disabled server is drawn in gray, and its "Enable" item is always clickable.
                    if (available)
                    {
                        enableItem.Text = _("Disable");
                        enableItem.Enabled = allowRemoves && !isDefaultServer;
                        serverItem.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        enableItem.Text = _("Enable");
                        enableItem.Enabled = true;
                        serverItem.ForeColor = Color.Gray;
                    }
                    enableItem.Tag = url;
                    // The name stays "disableMenuItem" for both wordings, because
                    // disableItem_Click chooses its action from the item's current Text, not its
                    // name.
                    enableItem.Name = _n("disableMenuItem");
                    enableItem.Font = new Font(enableItem.Font, FontStyle.Regular);
                    enableItem.Click += disableItem_Click;
                    serverItem.DropDownItems.Add(enableItem);
                    // Add the submenu for "remove"
                    ToolStripMenuItem removeItem = new ToolStripMenuItem(_("Remove"));
                    removeItem.Tag = url;
                    removeItem.Name = _n("removeMenuItem");
                    removeItem.Enabled = allowRemoves && !isDefaultServer;
                    removeItem.Font = new Font(removeItem.Font, FontStyle.Regular);
                    removeItem.Click += removeItem_Click;
                    serverItem.DropDownItems.Add(removeItem);
                    // Finally, insert the submenu at the top of the list
                    tbiDapServerManagement.DropDownItems.Insert(i, serverItem);
                }
                catch
                {
                    // Keep going with the remaining DAP servers
                }
            }
        }

        /// <summary>
        /// Does nothing unless the clicked server is enabled and is not already the selected one.
        /// It then unchecks every top-level menu item, records the new selection and closes the
        /// drop-down before updating the views.
        /// </summary>
        private void serverItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (BuddyFindDataControl.ListOfDapServers.GetEnabled(item.Tag as string) && selectedDAPServerURL.Equals(item.Tag as string) == false)
            {
                foreach (ToolStripItem p in tbiDapServerManagement.DropDownItems)
                {
                    if (p is ToolStripMenuItem) ((ToolStripMenuItem)p).Checked = false;
                }
                selectedDAPServerURL = item.Tag as string;
                item.Checked = true;
                tbiDapServerManagement.DropDown.Close(ToolStripDropDownCloseReason.ItemClicked);
                if (CurrentServerType == DisplayedServerType.DAP)
                {
                    // On the tree tab, only the new server's node is expanded and the cached list
                    // results are dropped. Marking the list views unvisited makes them reload on
                    // their next visit instead of now.
                    if (viewTabs.SelectedTab.Equals(treeTab))
                    {
                        ExpandOneDapServerNodeOnly(selectedDAPServerURL);
                        dapResultsForListAndThumbViews.Clear();
                        visitedDapListAndThumbViews = false;
                    }
                    else
                    {
                        dapResultsForListAndThumbViews.Clear();
                        // On the list or thumbnail tab, the results are cleared and a reload for
                        // the new server is queued at once.
                        DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(RefreshListAndThumbnailsViewsForDap), true);
                    }
                    foreach (ToolStripItem p in tbiDapServerManagement.DropDownItems)
                    {
                        if (p is ToolStripMenuItem)
                        {
                            for (var i = 0; i < ((ToolStripMenuItem)p).DropDownItems.Count; i++)
                            {
                                // Matches the sub-item by the translated name given when the menu
                                // was built. The loop then stops at the first Refresh item of each
                                // entry.
                                if (((ToolStripMenuItem)p).DropDownItems[i].Name.Equals(_n("refreshMenuItem")))
                                {
                                    // Only the newly selected server keeps Refresh enabled, even
                                    // on the tree tab, until the menu is rebuilt on its next
                                    // opening.
                                    if (selectedDAPServerURL.Equals(p.Tag)) ((ToolStripMenuItem)p).DropDownItems[i].Enabled = true;
                                    else ((ToolStripMenuItem)p).DropDownItems[i].Enabled = false;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    dapResultsForListAndThumbViews.Clear();
                    visitedDapListAndThumbViews = false;
                    // When another server type is on show, the button handler is reused to switch
                    // to the DAP view with the new selection.
                    tbiDapServerManagement_ButtonClick(sender, e);
                }
            }
        }

        /// <summary>
        /// Expands the DAP server node whose Tag equals url and collapses every other one; nothing
        /// happens while dapTreeNode is null. selectingTreeNode is raised only for the duration of
        /// each expand or collapse call.
        /// </summary>
        private void ExpandOneDapServerNodeOnly(string url)
        {
            if (dapTreeNode != null)
            {
                for (var i = 0; i < dapTreeNode.Nodes.Count; i++)
                {
                    if (dapTreeNode.Nodes[i].Tag.Equals(url))
                    {
                        selectingTreeNode = true;
                        ExpandTreeNode(dapTreeNode.Nodes[i]);
                        selectingTreeNode = false;
                    }
                    else
                    {
                        selectingTreeNode = true;
                        CollapseTreeNode(dapTreeNode.Nodes[i]);
                        selectingTreeNode = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same expand-one, collapse-the-rest rule as for DAP servers, applied to the children of
        /// desktopTreeNode.
        /// </summary>
        private void ExpandOneDesktopServerNodeOnly(string url)
        {
            if (desktopTreeNode != null)
            {
                for (var i = 0; i < desktopTreeNode.Nodes.Count; i++)
                {
                    if (desktopTreeNode.Nodes[i].Tag.Equals(url))
                    {
                        selectingTreeNode = true;
                        ExpandTreeNode(desktopTreeNode.Nodes[i]);
                        selectingTreeNode = false;
                    }
                    else
                    {
                        selectingTreeNode = true;
                        CollapseTreeNode(desktopTreeNode.Nodes[i]);
                        selectingTreeNode = false;
                    }
                }
            }
        }

        /// <summary>
        /// Called from a thread that does not own treeView, it re-invokes itself through Invoke,
        /// which blocks until node.Expand has run on the owning thread. Any exception, including
        /// one from Invoke, is swallowed.
        /// </summary>
        private void ExpandTreeNode(TreeNode node)
        {
            try
            {
                if (treeView.InvokeRequired)
                {
                    Action<TreeNode> cmethod = ExpandTreeNode;
                    Invoke(cmethod, new object[] { node });
                }
                else node.Expand();
            }
            catch
            {
                // the invoke might fail if the handle does not yet exist, not a problem... it shouldn't anyway
            }
        }

        /// <summary>
        /// Mirror of ExpandTreeNode for collapsing: it uses the same marshalling onto the owning
        /// thread and swallows exceptions in the same way.
        /// </summary>
        private void CollapseTreeNode(TreeNode node)
        {
            try
            {
                if (treeView.InvokeRequired)
                {
                    Action<TreeNode> cmethod = CollapseTreeNode;
                    Invoke(cmethod, new object[] { node });
                }
                else node.Collapse();
            }
            catch
            {
                // the invoke might fail if the handle does not yet exist, not a problem... it shouldn't anyway
            }
        }

        /// <summary>
        /// In the DAP view, refreshing the selected server on the tree tab only marks the list
        /// results stale. On the other tabs the results are cleared and reloaded now. In every case
        /// the server's tree node is then reset.
        /// </summary>
        private void refreshItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (CurrentServerType == DisplayedServerType.DAP)
            {
                if (viewTabs.SelectedTab.Equals(treeTab))
                {
                    // Refreshing another server on the tree tab leaves the cached list results
                    // alone, since they belong to the selected server.
                    if (selectedDAPServerURL == item.Tag as string)
                    {
                        dapResultsForListAndThumbViews.Clear();
                        visitedDapListAndThumbViews = false;
                    }
                }
                else
                {
                    dapResultsForListAndThumbViews.Clear();
                    DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(RefreshListAndThumbnailsViewsForDap), true);
                }
            }
            RefreshOneDapServerNode(item.Tag as string);
        }

        /// <summary>
        /// Refreshes the given dap server node
        /// </summary>
        /// <param name="url">The dap server to refresh</param>
        public void RefreshOneDapServerNode(String url)
        {
            // Finds the first child of dapTreeNode whose Tag equals url. While the DAP view is
            // shown, that node is taken out of treeView and later inserted back at the same index
            // i, which relies on treeView listing nodes in the same order as dapTreeNode.
            if (dapTreeNode != null)
            {
                for (var i = 0; i < dapTreeNode.Nodes.Count; i++)
                {
                    if (dapTreeNode.Nodes[i].Tag.Equals(url))
                    {
                        if (CurrentServerType == DisplayedServerType.DAP) treeView.Nodes.Remove(dapTreeNode.Nodes[i]);
                        dapTreeNode.Nodes[i].Collapse();
                        // Old children are replaced by a single placeholder named
                        // nameForTempNodeInCleanFolder, so the node still shows an expand sign
                        // while holding no real content. The enabled server icon and normal text
                        // color are restored.
                        dapTreeNode.Nodes[i].Nodes.Clear();
                        dapTreeNode.Nodes[i].Text = BuddyFindDataControl.ListOfDapServers.GetName(dapTreeNode.Nodes[i].Tag as string);
                        dapTreeNode.Nodes[i].ImageIndex = DataTypeImageList.EnabledServerIndex;
                        dapTreeNode.Nodes[i].SelectedImageIndex = DataTypeImageList.EnabledServerIndex;
                        dapTreeNode.Nodes[i].ForeColor = SystemColors.ControlText;
                        TreeNode node = new TreeNode();
                        node.Name = nameForTempNodeInCleanFolder;
                        dapTreeNode.Nodes[i].Nodes.Add(node);
                        if (CurrentServerType == DisplayedServerType.DAP)
                        {
                            treeView.Nodes.Insert(i, dapTreeNode.Nodes[i]);
                            RemoveCheckboxFromTreeNode(dapTreeNode.Nodes[i]);
                        }
                        // Remove all old information
                        RemoveCatalogHierarchy(url);
                        RemoveAllCurrentResultsUnderThisTreeNode(dapTreeNode.Nodes[i]);
                        DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(AddDatasetTotalsToDapServerTreeNodes), (dapTreeNode.Nodes[i].Tag as string));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the given ArcIMS image server node
        /// </summary>
        /// <param name="url">The ArcIMS image server to refresh</param>
        public void RefreshOneArcIMSImageServerNode(String url)
        {
            // Same reset as for DAP nodes, applied to arcIMSTreeNode with names from
            // ListOfImageServers and the ArcImage view type. It has no catalog hierarchy removal
            // and queues no dataset totals.
            if (arcIMSTreeNode != null)
            {
                for (var i = 0; i < arcIMSTreeNode.Nodes.Count; i++)
                {
                    if (arcIMSTreeNode.Nodes[i].Tag.Equals(url))
                    {
                        if (CurrentServerType == DisplayedServerType.ArcImage) treeView.Nodes.Remove(arcIMSTreeNode.Nodes[i]);
                        arcIMSTreeNode.Nodes[i].Collapse();
                        arcIMSTreeNode.Nodes[i].Nodes.Clear();
                        arcIMSTreeNode.Nodes[i].Text = BuddyFindDataControl.ListOfImageServers.GetName(arcIMSTreeNode.Nodes[i].Tag as string);
                        arcIMSTreeNode.Nodes[i].ImageIndex = DataTypeImageList.EnabledServerIndex;
                        arcIMSTreeNode.Nodes[i].SelectedImageIndex = DataTypeImageList.EnabledServerIndex;
                        arcIMSTreeNode.Nodes[i].ForeColor = SystemColors.ControlText;
                        TreeNode node = new TreeNode();
                        node.Name = nameForTempNodeInCleanFolder;
                        arcIMSTreeNode.Nodes[i].Nodes.Add(node);
                        if (CurrentServerType == DisplayedServerType.ArcImage)
                        {
                            treeView.Nodes.Insert(i, arcIMSTreeNode.Nodes[i]);
                            RemoveCheckboxFromTreeNode(arcIMSTreeNode.Nodes[i]);
                        }
                        // Remove all old information
                        RemoveAllCurrentResultsUnderThisTreeNode(arcIMSTreeNode.Nodes[i]);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The URL is dropped from the server list before a new selection is picked, and the tree
        /// node is removed last.
        /// </summary>
        private void removeItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            BuddyFindDataControl.RemoveDapURL(item.Tag as string);
            ChangeSelectedDapURLToFirstOneInList(item.Tag as string);
            RemoveOneDapServerNode(item.Tag as string);
        }

        /// <summary>
        /// Changes the <CODE>selectedDAPServerURL</CODE> string to the first enabled server
        /// in the list of DAP servers. This method does this only if the current
        /// <CODE>selectedDAPServerURL</CODE> is identical to the <CODE>onlyIfCurrentSelectedDapURLIsThisOne</CODE>
        /// argument.
        /// </summary>
        /// <param name="onlyIfCurrentSelectedDapURLIsThisOne">A comparing string</param>
        public void ChangeSelectedDapURLToFirstOneInList(string onlyIfCurrentSelectedDapURLIsThisOne)
        {
            // Handle the special case where the server that need removal is the currently selected one
            if (selectedDAPServerURL == onlyIfCurrentSelectedDapURLIsThisOne)
            {
                foreach (string s in BuddyFindDataControl.ListOfDapServers.Urls)
                {
                    if (BuddyFindDataControl.ListOfDapServers.GetEnabled(s))
                    {
                        selectedDAPServerURL = s;
                        break;
                    }
                }
                // The new selection invalidates the list and thumbnail results in the same way a
                // menu selection does.
                if (CurrentServerType == DisplayedServerType.DAP)
                {
                    if (viewTabs.SelectedTab.Equals(treeTab))
                    {
                        dapResultsForListAndThumbViews.Clear();
                        visitedDapListAndThumbViews = false;
                    }
                    else
                    {
                        dapResultsForListAndThumbViews.Clear();
                        DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(RefreshListAndThumbnailsViewsForDap), true);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the given dap server node
        /// </summary>
        /// <param name="url">The dap server to remove</param>
        public void RemoveOneDapServerNode(String url)
        {
            // Builds a fresh folder node from the remaining servers instead of editing dapTreeNode
            // in place. Every child whose Tag equals url is removed, so duplicate URLs all go.
            if (dapTreeNode != null)
            {
                // Rebuild the whole dapTreeNode
                TreeNode p = new TreeNode(DAP_FOLDER_NAME);
                for (var i = 0; i < dapTreeNode.Nodes.Count; i++)
                {
                    if (dapTreeNode.Nodes[i].Tag.Equals(url))
                    {
                        dapTreeNode.Nodes.RemoveAt(i);
                        // RemoveAt shifts the following children down one place. Stepping back
                        // keeps the next child from being skipped.
                        i--;
                    }
                    else
                    {
                        // Rebuild the node
                        TreeNode o = dapTreeNode.Nodes[i].Clone() as TreeNode;
                        // Tag and Name are set explicitly on each clone, because handlers and
                        // lookups here match nodes by Tag.
                        o.Tag = dapTreeNode.Nodes[i].Tag;
                        o.Name = dapTreeNode.Nodes[i].Name;
                        p.Nodes.Add(o);
                    }
                }
                // Copy values back in
                dapTreeNode = p;
                // If neccesary, update treeView
                if (CurrentServerType == DisplayedServerType.DAP)
                {
                    // Remove last bits
                    treeView.Nodes.Clear();
                    // While the DAP view is shown, treeView is rebuilt from the new children and
                    // the checkbox state is reapplied. Checkboxes are then stripped from every
                    // top-level node.
                    foreach (TreeNode child in dapTreeNode.Nodes) treeView.Nodes.Add(child);
                    foreach (TreeNode node in treeView.Nodes)
                    {
                        UpdateTreeViewChecks(node);
                    }
                    foreach (TreeNode node in treeView.Nodes)
                    {
                        RemoveCheckboxFromTreeNode(node);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the given ArcIMS image server node
        /// </summary>
        /// <param name="url">The ArcIMS image server to remove</param>
        public void RemoveOneArcIMSImageServerNode(String url)
        {
            // Same rebuild-by-cloning as RemoveOneDapServerNode, for arcIMSTreeNode under
            // ARCIMS_FOLDER_NAME. It refreshes treeView only while the ArcImage view is shown.
            if (arcIMSTreeNode != null)
            {
                // Rebuild the whole arcIMSTreeNode
                TreeNode p = new TreeNode(ARCIMS_FOLDER_NAME);
                for (var i = 0; i < arcIMSTreeNode.Nodes.Count; i++)
                {
                    if (arcIMSTreeNode.Nodes[i].Tag.Equals(url))
                    {
                        arcIMSTreeNode.Nodes.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        // Rebuild the node
                        TreeNode o = arcIMSTreeNode.Nodes[i].Clone() as TreeNode;
                        o.Tag = arcIMSTreeNode.Nodes[i].Tag;
                        o.Name = arcIMSTreeNode.Nodes[i].Name;
                        p.Nodes.Add(o);
                    }
                }
                // Copy values back in
                arcIMSTreeNode = p;
                // If neccessary, update treeView
                if (CurrentServerType == DisplayedServerType.ArcImage)
                {
                    // Remove last bits
                    treeView.Nodes.Clear();
                    foreach (TreeNode child in arcIMSTreeNode.Nodes) treeView.Nodes.Add(child);
                    foreach (TreeNode node in treeView.Nodes)
                    {
                        UpdateTreeViewChecks(node);
                    }
                    foreach (TreeNode node in treeView.Nodes)
                    {
                        RemoveCheckboxFromTreeNode(node);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the action by comparing the item's text with the translated "Disable". Only the
        /// clicked sub-item's text and color are flipped here; the parent server entry is recolored
        /// when the menu is next rebuilt.
        /// </summary>
        private void disableItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item.Text.Equals(_("Disable")))
            {
                BuddyFindDataControl.ListOfDapServers.SetEnabled(item.Tag as string, false);
                item.Text = _("Enable");
                item.ForeColor = Color.Gray;
                // Disabling the selected server moves the selection to the first enabled server
                // before its node is grayed out.
                ChangeSelectedDapURLToFirstOneInList(item.Tag as string);
                DisableOneDapServerNode(item.Tag as string);
            }
            else
            {
                BuddyFindDataControl.ListOfDapServers.SetEnabled(item.Tag as string, true);
                item.Text = _("Disable");
                item.ForeColor = SystemColors.ControlText;
                // Re-enabling a server goes through a full node refresh, which restores its icon,
                // color and placeholder and reloads its totals.
                RefreshOneDapServerNode(item.Tag as string);
            }
        }

        /// <summary>
        /// Disables a given dap server node.
        /// </summary>
        /// <param name="url">The url of the server</param>
        public void DisableOneDapServerNode(String url)
        {
            // Like RefreshOneDapServerNode, but the node gets the disabled icon and gray text and
            // no placeholder child, so it shows no expand sign. Nothing is reloaded. It also
            // relies on treeView having the same order as dapTreeNode when re-inserting.
            if (dapTreeNode != null)
            {
                for (var i = 0; i < dapTreeNode.Nodes.Count; i++)
                {
                    if (dapTreeNode.Nodes[i].Tag.Equals(url))
                    {
                        if (CurrentServerType == DisplayedServerType.DAP) treeView.Nodes.Remove(dapTreeNode.Nodes[i]);
                        dapTreeNode.Nodes[i].Collapse();
                        dapTreeNode.Nodes[i].Nodes.Clear();
                        dapTreeNode.Nodes[i].Text = BuddyFindDataControl.ListOfDapServers.GetName(dapTreeNode.Nodes[i].Tag as string);
                        dapTreeNode.Nodes[i].ImageIndex = DataTypeImageList.DisabledServerIndex;
                        dapTreeNode.Nodes[i].SelectedImageIndex = DataTypeImageList.DisabledServerIndex;
                        dapTreeNode.Nodes[i].ForeColor = Color.Gray;
                        if (CurrentServerType == DisplayedServerType.DAP)
                        {
                            treeView.Nodes.Insert(i, dapTreeNode.Nodes[i]);
                            RemoveCheckboxFromTreeNode(dapTreeNode.Nodes[i]);
                        }
                        break;                 
                    }
                }
            }
        }

        /// <summary>
        /// Disables a given ArcIMS image server node.
        /// </summary>
        /// <param name="url">The url of the server</param>
        public void DisableOneArcIMSImageServerNode(String url)
        {
            if (arcIMSTreeNode != null)
            {
                for (var i = 0; i < arcIMSTreeNode.Nodes.Count; i++)
                {
                    if (arcIMSTreeNode.Nodes[i].Tag.Equals(url))
                    {
                        if (CurrentServerType == DisplayedServerType.ArcImage) treeView.Nodes.Remove(arcIMSTreeNode.Nodes[i]);
                        arcIMSTreeNode.Nodes[i].Collapse();
                        arcIMSTreeNode.Nodes[i].Nodes.Clear();
                        arcIMSTreeNode.Nodes[i].Text = BuddyFindDataControl.ListOfImageServers.GetName(arcIMSTreeNode.Nodes[i].Tag as string);
                        arcIMSTreeNode.Nodes[i].ImageIndex = DataTypeImageList.DisabledServerIndex;
                        arcIMSTreeNode.Nodes[i].SelectedImageIndex = DataTypeImageList.DisabledServerIndex;
                        arcIMSTreeNode.Nodes[i].ForeColor = Color.Gray;
                        if (CurrentServerType == DisplayedServerType.ArcImage)
                        {
                            treeView.Nodes.Insert(i, arcIMSTreeNode.Nodes[i]);
                            RemoveCheckboxFromTreeNode(arcIMSTreeNode.Nodes[i]);
                        }
                        break;
                    }
                }
            }
        }

        private void addNewDapServerMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog receives the URLs already in the list. A server is added only when the
            // dialog returns OK, using the URL and configuration it collected.
            AddServerForm a = new AddServerForm(_("Add a DAP Server"), BuddyFindDataControl.ListOfDapServers.Urls);

            DialogResult dr = a.ShowDialog();
            if (dr.Equals(DialogResult.OK))
            {
                AddDapServer(a.Url, a.ServerConfiguration);
            }
        }
        #endregion

        #region Event methods for the Server Button for the Tabs Group Box
        /// <summary>
        /// Does nothing if the DAP view is already current. Switching to it resets both per-session
        /// visited flags before the view is rebuilt.
        /// </summary>
        private void tbiDapServerManagement_ButtonClick(object sender, EventArgs e)
        {
            if (CurrentServerType != DisplayedServerType.DAP)
            {
                CurrentServerType = DisplayedServerType.DAP;

                visitedTreeViewInCurrentServerSession = false;
                visitedListAndThumbViewsInCurrentServerSession = false;

                // On the list or thumbnail tabs, the tabs move from whichever view's top they are
                // at to the DAP top. The height shrinks by the same step so the bottom edge stays
                // put; for example, moving down 30 pixels removes 30 from the height. A top that
                // matches none of the four values is left as it is, but the labels are still
                // placed.
                if (viewTabs.SelectedTab.Equals(listTab) || viewTabs.SelectedTab.Equals(thumbnailsTab))
                {
                    // Adjust the top location of the tabs to accomodate the non-tree control
                    if (viewTabs.Top == TABS_TOP_FOR_NON_TREE_WEB_VIEW)
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_DAP_VIEW;
                        viewTabs.Height -= (TABS_TOP_FOR_NON_TREE_DAP_VIEW - TABS_TOP_FOR_NON_TREE_WEB_VIEW);
                    }
                    else if (viewTabs.Top == TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW)
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_DAP_VIEW;
                        viewTabs.Height -= (TABS_TOP_FOR_NON_TREE_DAP_VIEW - TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW);
                    }
                    else if (viewTabs.Top == TABS_TOP_FOR_NON_TREE_IMAGE_VIEW)
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_DAP_VIEW;
                        viewTabs.Height -= (TABS_TOP_FOR_NON_TREE_DAP_VIEW - TABS_TOP_FOR_NON_TREE_IMAGE_VIEW);
                    }
                    else if (viewTabs.Top == TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW)
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_DAP_VIEW;
                        viewTabs.Height -= (TABS_TOP_FOR_NON_TREE_DAP_VIEW - TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW);
                    }
                    resultsLabel.Top = TABS_TOP_FOR_NON_TREE_DAP_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE;
                    serverNameLabel.Top = TABS_TOP_FOR_NON_TREE_DAP_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE;
                }

                // The tree is emptied before being refilled with DAP content or left blank.
                treeView.Nodes.Clear();
            
                if (!BuddySearchPageControl.EntirelyWithin)
                {
                    SetMultilineTextForControl(tabNotAvailableLabel1, string.Empty, 40);
                    tabNotAvailableLabel1.Location = new Point(0, 0);
					if (viewTabs.SelectedTab.Equals(treeTab))
                    {
                    	HidePagingControls();
                    	// The DAP tree is built on the thread pool the first time it is visited.
                    	// Later visits reattach the cached children of dapTreeNode, expand only
                    	// the selected server and reapply the checkbox rules.
                    	if (!visitedDapTreeView) DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(CreateDapTreeNode));
                    	else
                    	{
                        	if (dapTreeNode != null) foreach (TreeNode child in dapTreeNode.Nodes) treeView.Nodes.Add(child);
                        	ExpandOneDapServerNodeOnly(selectedDAPServerURL);
                        	foreach (TreeNode node in treeView.Nodes)
                        	{
                            	UpdateTreeViewChecks(node);
                        	}
                        	foreach (TreeNode node in treeView.Nodes)
                        	{
                            	RemoveCheckboxFromTreeNode(node);
                        	}
                    	}
                    }
                    else ShowPagingControls();
                }
                else
                {
                    // In the "entirely within" case, the tree tab shows a notice instead of a
                    // tree, and the other tabs clear that notice and show paging.
                    if (viewTabs.SelectedTab.Equals(treeTab))
                    {
                        HidePagingControls();
                        SetMultilineTextForControl(tabNotAvailableLabel1, NO_TREEVIEW_FOR_DAP_ENTIRELY_WITHIN_TEXT, 40);
                        tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_TREEVIEW_FOR_DAP_ENTIRELY_WITHIN();
                    }
                    else
                    {
                        ShowPagingControls();
                        SetMultilineTextForControl(tabNotAvailableLabel1, string.Empty, 40);
                        tabNotAvailableLabel1.Location = new Point(0, 0);
                    }
                }

                if (viewTabs.SelectedTab.Equals(treeTab))
                {
                    // The DAP tree counts as visited only when it was built, not in the
                    // "entirely within" case.
                    if (!BuddySearchPageControl.EntirelyWithin)
                    {
                        visitedDapTreeView = true;
                    }
                    visitedTreeViewInCurrentServerSession = true;
                }
                else
                {
                    // The list and thumbnail reload is queued with true only on the first DAP
                    // visit of these views, and the flags are set afterwards so later switches
                    // pass false.
                    DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(RefreshListAndThumbnailsViewsForDap), !visitedDapListAndThumbViews);
                    visitedDapListAndThumbViews = true;
                    visitedListAndThumbViewsInCurrentServerSession = true;
                }

                // Runs last, after CurrentServerType has already been set to DAP.
                RefreshServerButtonStates();
            }
        }
        #endregion
    }
}
