using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixritra.GX;
using Ixritra.GX.DAPGetData;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.DappleSearch.DataStore;
using Ixritra.DappleSearch;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using System.Threading;
using Ixritra.Dap;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using Ionic.Zip;
using Ixritra.DappleSearchClient;
using Configuration = Ixritra.GX.GetData.FindDataControl.UtilityClasses.Configuration;

namespace Ixritra.GX.Seeker
{
    public partial class ResultsPageControl : TranslateUserControl
    {
        #region Methods
        #region For Adding TreeNodes, Dataset counts, etc
        private void CreateDapTreeNode(object stateInfo)
        {
            this.creatingDapTreeNode = true;

            this.DisableTogglersAndServerBoxes();

                // For DAP and Desktop, disable the Get and Search buttons while we collect server info.
            if (this.BuddyFindDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
            {
                this.BuddyFindDataControl.DisableSearchAndGetButtons();
            }

                // Disable paging controls.
            this.DisablePagingControls();

            // Create top level folder
            this.dapTreeNode = new TreeNode(ResultsPageControl.DAP_FOLDER_NAME);

            for (int i = 0; i < this.BuddyFindDataControl.ListOfDapServers.Count; ++i)
            {
                // Get the instance of the typed object
                string dapServerUrl = this.BuddyFindDataControl.ListOfDapServers.Urls[i];
                string dapServerCustomName = this.BuddyFindDataControl.ListOfDapServers.GetName(dapServerUrl);
                bool enabled = this.BuddyFindDataControl.ListOfDapServers.GetEnabled(dapServerUrl);

                TreeNode serverNode;
                if (enabled)
                {
                    serverNode = new TreeNode(dapServerCustomName, DataTypeImageList.EnabledServerIndex, DataTypeImageList.EnabledServerIndex);
                    serverNode.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    serverNode = new TreeNode(dapServerCustomName, DataTypeImageList.DisabledServerIndex, DataTypeImageList.DisabledServerIndex);
                    serverNode.ForeColor = Color.Gray;
                }
                serverNode.Tag = dapServerUrl;
                serverNode.Name = string.Format("{0}|/", dapServerUrl); // This indicates that we are currently looking at the root folder for this server.  Example: SERVERNAME/

                if (enabled)
                {
                    TreeNode tempNode = new TreeNode();
                    tempNode.Name = nameForTempNodeInCleanFolder;
                    serverNode.Nodes.Add(tempNode);
                }
                this.dapTreeNode.Nodes.Add(serverNode);
            }

            // Add the DAP folder to the tree view if we are currently viewing all servers
            if (this.CurrentServerType == DisplayedServerType.All)
            {
                // Add nodes
                foreach (TreeNode serverNode in this.dapTreeNode.Nodes)
                {
                    this.AddNodeToTreeView(serverNode);
                }
                this.ExpandOneDapServerNodeOnly(this.selectedDAPServerURL);

                // Update in case we are searching from the view window - thus the server should be checked
                foreach (TreeNode nodeInTreeView in this.treeView.Nodes)
                {
                    UpdateTreeViewChecks(nodeInTreeView);
                }

                // Remove the checkboxes.  They were there for setting the initial check state of tree nodes which are within the metadata bounding box.
                foreach (TreeNode serverNode in this.treeView.Nodes)
                {
                    RemoveCheckboxFromTreeNode(serverNode);
                }
            }

            this.creatingDapTreeNode = false;

            if (!this.creatingDesktopTreeNode && !this.refreshingListAndThumbnailsViews) // Only enable when done creating DAP and Desktop server tree nodes
            {
                this.EnablePagingControls();

                if (this.addingItemsToTreeViewSingleLevelCount == 0)
                {
                    this.EnableTogglersAndServerBoxes();
                    if (this.BuddyFindDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
                    {
                        this.BuddyFindDataControl.EnableSearchAndGetButtons();
                    }
                }
            }

            // Spawn the worker thread for adding dataset totals to DAP server tree node names
            DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(this.AddDatasetTotalsToDapServerTreeNodes));
        }

        private void CreateDesktopTreeNode(object stateInfo)
        {
            this.creatingDesktopTreeNode = true;

            this.DisableTogglersAndServerBoxes();

                // For DAP and Desktop, disable the Get and Search buttons while we collect server info.
            if (this.BuddyFindDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
            {
                this.BuddyFindDataControl.DisableSearchAndGetButtons();
            }

                // Disable paging controls.
            this.DisablePagingControls();

            // Create top level folder
            this.desktopTreeNode = new TreeNode(DESKTOP_FOLDER_NAME);

            for (int i = 0; i < this.BuddyFindDataControl.ListOfDesktopServers.Count; ++i)
            {
                string serverUrl = this.BuddyFindDataControl.ListOfDesktopServers.Urls[i];
                string serverCustomName = this.BuddyFindDataControl.ListOfDesktopServers.GetName(serverUrl);

                TreeNode serverNode = new TreeNode(serverCustomName, DataTypeImageList.EnabledServerIndex, DataTypeImageList.EnabledServerIndex);
                serverNode.Tag = serverUrl;
                serverNode.Name = string.Format("{0}|/", serverUrl); // This indicates that we are currently looking at the root folder for this server.  Example: SERVERNAME/

                TreeNode tempNode = new TreeNode();
                tempNode.Name = nameForTempNodeInCleanFolder;
                serverNode.Nodes.Add(tempNode);

                this.desktopTreeNode.Nodes.Add(serverNode);
            }

            // Add the Desktop folder to the tree view if we are currently viewing Desktop servers
            if (this.CurrentServerType == DisplayedServerType.Desktop)
            {
                // Add nodes
                foreach (TreeNode serverNode in this.desktopTreeNode.Nodes)
                {
                    this.AddNodeToTreeView(serverNode);
                }
                this.ExpandOneDesktopServerNodeOnly(this.selectedDesktopURL);

                // Update in case we are searching from the view window - thus the server should be checked
                foreach (TreeNode nodeInTreeView in this.treeView.Nodes)
                {
                    UpdateTreeViewChecks(nodeInTreeView);
                }

                // Remove the checkboxes.  They were there for setting the initial check state of tree nodes which are within the metadata bounding box.
                foreach (TreeNode serverNode in this.treeView.Nodes)
                {
                    RemoveCheckboxFromTreeNode(serverNode);
                }
            }

            this.creatingDesktopTreeNode = false;

            if (!this.creatingDapTreeNode && !this.creatingArcIMSTreeNode && !this.refreshingListAndThumbnailsViews) // Only enable when done creating DAP and ArcIMS server tree nodes
            {
                this.EnablePagingControls();

                if (this.addingItemsToTreeViewSingleLevelCount == 0)
                {
                    this.EnableTogglersAndServerBoxes();
                    if (this.BuddyFindDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
                    {
                        this.BuddyFindDataControl.EnableSearchAndGetButtons();
                    }
                }
            }

            // Spawn the worker thread for adding dataset totals to Desktop server tree node names
            DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(this.AddDatasetTotalsToDesktopServerTreeNodes));
        }

        private void CreateArcIMSTreeNode(object stateInfo)
        {
            this.creatingArcIMSTreeNode = true;

            this.DisableTogglersAndServerBoxes();

                // Disable the Get and Search buttons while we collect server info.
            if (this.BuddyFindDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
            {
                this.BuddyFindDataControl.DisableSearchAndGetButtons();
            }

                // Disable paging controls.
            this.DisablePagingControls();

            // Create top level folder
            this.arcIMSTreeNode = new TreeNode(ARCIMS_FOLDER_NAME);

            for (int i = 0; i < this.BuddyFindDataControl.ListOfImageServers.Count; ++i)
            {
                if (ImageServerManager.ImageServerType.ArcIMS == this.BuddyFindDataControl.ListOfImageServers.GetServerType(this.BuddyFindDataControl.ListOfImageServers.Urls[i]))
                {
                    string serverUrl = this.BuddyFindDataControl.ListOfImageServers.Urls[i];
                    string serverCustomName = this.BuddyFindDataControl.ListOfImageServers.GetName(serverUrl);
                    bool enabled = this.BuddyFindDataControl.ListOfImageServers.GetEnabled(serverUrl);

                    TreeNode serverNode;
                    if (enabled)
                    {
                        serverNode = new TreeNode(serverCustomName, DataTypeImageList.EnabledServerIndex, DataTypeImageList.EnabledServerIndex);
                        serverNode.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        serverNode = new TreeNode(serverCustomName, DataTypeImageList.DisabledServerIndex, DataTypeImageList.DisabledServerIndex);
                        serverNode.ForeColor = Color.Gray;
                    }
                    serverNode.Tag = serverUrl;
                    serverNode.Name = string.Format("{0}|/", serverUrl); // This indicates that we are currently looking at the root folder for this server.  Example: SERVERNAME/

                    if (enabled)
                    {
                        TreeNode tempNode = new TreeNode();
                        tempNode.Name = nameForTempNodeInCleanFolder;
                        serverNode.Nodes.Add(tempNode);
                    }
                    this.arcIMSTreeNode.Nodes.Add(serverNode);
                }
            }

            // Add the ArcIMS folder to the tree view if we are currently viewing ArcIMS servers
            if (this.CurrentServerType == DisplayedServerType.ArcImage)
            {
                // Add nodes
                foreach (TreeNode serverNode in this.arcIMSTreeNode.Nodes)
                {
                    this.AddNodeToTreeView(serverNode);
                }

                // Update in case we are searching from the view window - thus the server should be checked
                foreach (TreeNode nodeInTreeView in this.treeView.Nodes)
                {
                    UpdateTreeViewChecks(nodeInTreeView);
                }

                // Remove the checkboxes.  They were there for setting the initial check state of tree nodes which are within the metadata bounding box.
                foreach (TreeNode serverNode in this.treeView.Nodes)
                {
                    RemoveCheckboxFromTreeNode(serverNode);
                }
            }

            this.creatingArcIMSTreeNode = false;

            if (!this.creatingDapTreeNode && !this.creatingDesktopTreeNode && !this.refreshingListAndThumbnailsViews) // Only enable when done creating DAP and Desktop server tree nodes
            {
                this.EnablePagingControls();

                if (this.addingItemsToTreeViewSingleLevelCount == 0)
                {
                    this.EnableTogglersAndServerBoxes();
                    if (this.BuddyFindDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
                    {
                        this.BuddyFindDataControl.EnableSearchAndGetButtons();
                    }
                }
            }
        }

        private void AddDatasetTotalsToDapServerTreeNodes(object onlyDoItForThisServerNode)
        {
            for (int i = 0; i < this.BuddyFindDataControl.ListOfDapServers.Count; ++i)
            {
                // Get the instance of the typed object
                string dapServerUrl = this.BuddyFindDataControl.ListOfDapServers.Urls[i];

                // If a specific DAP server was not specified, or it was and this is the one, run the datacount around it.
                if (onlyDoItForThisServerNode == null || dapServerUrl.Equals((string)onlyDoItForThisServerNode))
                {
                    if (this.BuddyFindDataControl.ListOfDapServers.GetEnabled(this.BuddyFindDataControl.ListOfDapServers.Urls[i]))
                    {
                        int numResults = 0;
                        try
                        {
                            Command dapCommandObject = new Command(dapServerUrl, Command.Version.V3, Configuration.HttpTimeout);
                            dapCommandObject.ChangeLogin(BuddyFindDataControl.SecureToken);
                            dapCommandObject.GetDataSetCount(null, // Xsl path -- Pass null to get all of the results 
                                                             0,    // Minx
                                                             0,    // Miny
                                                             0,    // Flags
                                                             this.searchText, // Search Text
                                                             this.GetDapMetadataQueryXMLString(), // Metadata query
                                                             this.searchBoundingBox, // (optional) If it is specified, only include datasets from within this area - this is an aside from the bounding box search text specified in the xml metadata query
                                                             ref numResults);
                        }
                        catch
                        {
                            numResults = -1; // Failed to connect to server
                        }

                        if (this.dapTreeNode != null)
                        {
                            // Find the instance of the treeNode object
                            foreach (TreeNode serverNode in this.dapTreeNode.Nodes)
                            {
                                if (dapServerUrl.Equals(serverNode.Tag))
                                {
                                    if (this.BuddySearchPageControl.EntirelyWithin && numResults > 0)
                                    {
                                        this.SetTreeNodeText(serverNode, string.Format("{0} (...)", this.BuddyFindDataControl.ListOfDapServers.GetName(dapServerUrl)));
                                    }
                                    else if (numResults == -1)
                                    {
                                        this.SetTreeNodeText(serverNode, string.Format(_("{0} (failed to contact server)"), this.BuddyFindDataControl.ListOfDapServers.GetName(dapServerUrl)));
                                    }
                                    else
                                    {
                                        this.SetTreeNodeText(serverNode, string.Format("{0} ({1})", this.BuddyFindDataControl.ListOfDapServers.GetName(dapServerUrl), Convert.ToString(numResults)));
                                    }

                                    // Keep the dummy node only if there are results
                                    if (numResults > 0)
                                    {
                                        break;
                                    }
                                    else // clear the dummy node
                                    {
                                        this.ClearTreeNode(serverNode);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        private void AddDatasetTotalsToDesktopServerTreeNodes(object stateInfo)
        {
            for (int i = 0; i < this.BuddyFindDataControl.ListOfDesktopServers.Count; ++i)
            {
                // Get the instance of the typed object
                string desktopServerUrl = this.BuddyFindDataControl.ListOfDesktopServers.Urls[i];

                int numResults = 0;
                try
                {
                    Command dapCommandObject = new Command(desktopServerUrl, Command.Version.V3, Configuration.HttpTimeout);
                    dapCommandObject.ChangeLogin(BuddyFindDataControl.SecureToken);
                    dapCommandObject.GetDataSetCount(null, 0, 0, 0, this.searchText, string.Empty, this.searchBoundingBox, ref numResults);
                }
                catch
                {
                    numResults = -1; // Failed to connect to server
                }

                // Update the text of the tree node, making it show the total number of results.
                if (this.desktopTreeNode != null)
                {
                    // Get the instance of the treeNode object (this number should be the same)
                    if (this.desktopTreeNode.Nodes.Count > i)
                    {
                        if (this.BuddySearchPageControl.EntirelyWithin && numResults > 0)
                        {
                            this.SetTreeNodeText(this.desktopTreeNode.Nodes[i], string.Format("{0} (...)", this.BuddyFindDataControl.ListOfDesktopServers.GetName(desktopServerUrl)));
                        }
                        else if (numResults == -1)
                        {
                            this.SetTreeNodeText(this.desktopTreeNode.Nodes[i], string.Format(_("{0} (failed to contact server)"), this.BuddyFindDataControl.ListOfDesktopServers.GetName(desktopServerUrl)));
                        }
                        else
                        {
                            this.SetTreeNodeText(this.desktopTreeNode.Nodes[i], string.Format("{0} ({1})", this.BuddyFindDataControl.ListOfDesktopServers.GetName(desktopServerUrl), Convert.ToString(numResults)));
                        }
                        
                        if (numResults <= 0)
                        {
                            // Should clear the dummy node
                            this.ClearTreeNode(this.desktopTreeNode.Nodes[i]);
                        }
                    }
                }
            }
        }

        private void AddNodeToTreeView(TreeNode node)
        {
            try
            {
                if (treeView.InvokeRequired)
                {
                    Action<TreeNode> act = new Action<TreeNode>(AddNodeToTreeView);
                    this.Invoke(act, node);
                }
                else
                {
                    if (!treeView.IsDisposed)
                    {
                        treeView.Nodes.Add(node);
                    }
                }
            }
            catch
            { }
        }
        private void SetTreeNodeText(TreeNode node, string text)
        {
            try
            {
                if (treeView.InvokeRequired)
                {
                    Action<TreeNode, string> act = new Action<TreeNode, string>(SetTreeNodeText);
                    this.Invoke(act, node, text);
                }
                else
                {
                    if (!treeView.IsDisposed)
                    {
                        node.Text = text;
                    }
                }
            }
            catch
            { }
        }
        private void ClearTreeNode(TreeNode node)
        {
            try
            {
                if (treeView.InvokeRequired)
                {
                    Action<TreeNode> act = new Action<TreeNode>(ClearTreeNode);
                    this.Invoke(act, node);
                }
                else
                {
                    if (!treeView.IsDisposed)
                    {
                        node.Nodes.Clear();
                    }
                }
            }
            catch
            { }
        }
        #endregion

        #region Called From Search
        public void DisablePagingControls()
        {
            try
            {
                // If the tree view has been disposed, we cannot call EndInvoke on it.  This can occur when canceling a search / pressing ESC.
                if (this.InvokeRequired)
                {
                    Action act = new Action(DisablePagingControls);
                    this.Invoke(act, null);
                }
                else
                {
                    this.dapPagingControl.Enabled = false;
                    this.webPagingControl.Enabled = false;
                    this.desktopPagingControl.Enabled = false;
                    this.imagePagingControl.Enabled = false;
                }
            }
            catch
            { }
        }

        public void EnablePagingControls()
        {
            try
            {
                // If the tree view has been disposed, we cannot call EndInvoke on it.  This can occur when canceling a search / pressing ESC.
                if (this.InvokeRequired)
                {
                    Action act = new Action(EnablePagingControls);
                    this.Invoke(act, null);
                }
                else
                {
                    this.dapPagingControl.Enabled = true;
                    this.webPagingControl.Enabled = true;
                    this.desktopPagingControl.Enabled = true;
                    this.imagePagingControl.Enabled = true;
                }
            }
            catch
            { }
        }

        public void InitializePreviewMap()
        {
            this.previewMap.ExposeViewPrivilegesOnly();
            this.previewMap.BuddyFindDataControl = BuddyFindDataControl;

            if (!string.IsNullOrEmpty(BuddyFindDataControl.DefaultDapBrowserMapImage) && (Constant.GS_R8DM != BuddyFindDataControl.DefaultDapBrowserMapMinX && Constant.GS_R8DM != BuddyFindDataControl.DefaultDapBrowserMapMinY
                && Constant.GS_R8DM != BuddyFindDataControl.DefaultDapBrowserMapMaxX && Constant.GS_R8DM != BuddyFindDataControl.DefaultDapBrowserMapMaxY)
                && BuddyFindDataControl.DefaultDapBrowserMapCS1 != null && BuddyFindDataControl.DefaultDapBrowserMapCS2 != null && BuddyFindDataControl.DefaultDapBrowserMapCS3 != null && BuddyFindDataControl.DefaultDapBrowserMapCS4 != null && BuddyFindDataControl.DefaultDapBrowserMapCS5 != null
                )
            {
                this.previewMap.LoadDefaultDapServerBrowserMapFromSettings(
                    BuddyFindDataControl.DefaultDapBrowserMapImage,
                    BuddyFindDataControl.DefaultDapBrowserMapMinX, BuddyFindDataControl.DefaultDapBrowserMapMinY, BuddyFindDataControl.DefaultDapBrowserMapMaxX, BuddyFindDataControl.DefaultDapBrowserMapMaxY,
                    BuddyFindDataControl.DefaultDapBrowserMapCS1, BuddyFindDataControl.DefaultDapBrowserMapCS2, BuddyFindDataControl.DefaultDapBrowserMapCS3, BuddyFindDataControl.DefaultDapBrowserMapCS4, BuddyFindDataControl.DefaultDapBrowserMapCS5
                    );
            }
            else
            {
                DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(this.previewMap.LoadDefaultDapServerBrowserMap), CGX_NET.GetGeoGXHandle());
            }
        }

        /// <summary>
        /// This will specifically handle 
        /// (1) Reloading a default DAP server, if the default DAP server was changed.  This will reset the image to the new image, and the bounding box to the new bounding box.  
        /// (2) Not reloading anything if the default DAP server was not changed, but cleaning out images (resetting) what was displayed.
        /// </summary>
        public void RefreshPreviewMap()
        {
            this.previewMap.ClearImages();
            if (BuddyFindDataControl.DefaultDapServerChanged)
            {
                DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(this.previewMap.LoadDefaultDapServerBrowserMap), CGX_NET.GetGeoGXHandle());
            }
            else
            {
                this.previewMap.InitNavigationButtonsForViewPrivilegesMode();
                this.previewMap.SetMapControlForViewPrivilegesMode();
            }
        }
        #endregion

        #region For Adding Servers from CID Bundle (and perhaps other places in future)
        public void AddDapServer(string dapURL, Ixritra.Dap.Configuration config)
        {
            try
            {
                this.BuddyFindDataControl.AddDapURL(dapURL, config);
                if (this.dapTreeNode != null)
                {
                    TreeNode serverNode = new TreeNode(BuddyFindDataControl.ListOfDapServers.GetName(dapURL), DataTypeImageList.EnabledServerIndex, DataTypeImageList.EnabledServerIndex);
                    serverNode.ForeColor = SystemColors.ControlText;
                    serverNode.Tag = dapURL;
                    serverNode.Name = string.Format("{0}|/", dapURL); // This indicates that we are currently looking at the root folder for this server.  Example: SERVERNAME/
                    TreeNode tempNode = new TreeNode();
                    tempNode.Name = nameForTempNodeInCleanFolder;
                    serverNode.Nodes.Add(tempNode);
                    this.dapTreeNode.Nodes.Add(serverNode);
                    if (this.CurrentServerType == DisplayedServerType.All)
                    {
                        treeView.Nodes.Add(serverNode);
                        RemoveCheckboxFromTreeNode(serverNode);
                    }

                    // Spawn the worker thread for adding dataset totals to DAP server tree node names
                    DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(this.AddDatasetTotalsToDapServerTreeNodes), dapURL);
                }
            }
            catch
            {
                MessageBox.Show(_("The URL is not available."), _("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void AddArcIMSIMageServer(string url)
        {
            try
            {
                this.BuddyFindDataControl.AddImageURL(url, ImageServerManager.ImageServerType.ArcIMS, url);
                if (this.arcIMSTreeNode != null)
                {
                    TreeNode serverNode = new TreeNode(BuddyFindDataControl.ListOfImageServers.GetName(url), DataTypeImageList.EnabledServerIndex, DataTypeImageList.EnabledServerIndex);
                    serverNode.ForeColor = SystemColors.ControlText;
                    serverNode.Tag = url;
                    serverNode.Name = string.Format("{0}|/", url); // This indicates that we are currently looking at the root folder for this server.  Example: SERVERNAME/
                    TreeNode tempNode = new TreeNode();
                    tempNode.Name = nameForTempNodeInCleanFolder;
                    serverNode.Nodes.Add(tempNode);
                    this.arcIMSTreeNode.Nodes.Add(serverNode);
                    if (this.CurrentServerType == DisplayedServerType.ArcImage)
                    {
                        treeView.Nodes.Add(serverNode);
                        RemoveCheckboxFromTreeNode(serverNode);
                    }
                }
            }
            catch
            {
                MessageBox.Show(_("The URL is not available."), _("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region For Setting and Updating Paging Control Total Results
        private bool InitializeDapPagingControl()
        {
            bool toReturn = true;
            int totalNumResults = 0;

            if (this.BuddySearchPageControl.EntirelyWithin)
            {
                totalNumResults = PagingControl.MAXIMUM_TOTAL_PAGES * this.BuddySearchPageControl.NumResultsPerPage;
            }
            else
            {
                if (!string.IsNullOrEmpty(this.selectedDAPServerURL))
                {
                    try
                    {
                        Command dapCommandObject = new Command(this.selectedDAPServerURL, Command.Version.V3, Configuration.HttpTimeout);
                        dapCommandObject.ChangeLogin(BuddyFindDataControl.SecureToken);
                        dapCommandObject.GetDataSetCount(null, // Xsl path -- Pass null to get all of the results 
                                                         0,    // Minx
                                                        0,    // Miny
                                                        0,    // Flags
                                                        this.searchText, // ExtraSearchText
                                                        this.GetDapMetadataQueryXMLString(), // Metadata query
                                                        this.searchBoundingBox, // (optional) If it is specified, only include datasets from within this area - this is an aside from the bounding box search text specified in the xml metadata query
                                                        ref totalNumResults);
                    }
                    catch
                    {
                        toReturn = false;
                    }
                }
            }

            if (toReturn)
            {
                InitializeDapPagingControl(totalNumResults);
            }

            return toReturn;
        }
        private void InitializeDapPagingControl(int totalResults)
        {
            try
            {
                if (this.dapPagingControl.InvokeRequired)
                {
                    Action<int> act = new Action<int>(InitializeDapPagingControl);
                    this.Invoke(act, totalResults);
                }
                else
                {
                    this.dapPagingControl.Init(totalResults, this.BuddySearchPageControl.NumResultsPerPage);
                }
            }
            catch
            { }
        }
        internal void UpdateDapDesktopPagingControl(int totalResults)
        {
            if (this.CurrentServerType == DisplayedServerType.All)
            {
                UpdateDapPagingControl(totalResults);
            }
            else if (this.CurrentServerType == DisplayedServerType.Desktop)
            {
                UpdateDesktopPagingControl(totalResults);
            }
        }
        internal void UpdateDapPagingControl(int totalResults)
        {
            try
            {
                if (this.dapPagingControl.InvokeRequired)
                {
                    Action<int> act = new Action<int>(UpdateDapPagingControl);
                    this.Invoke(act, totalResults);
                }
                else
                {
                    this.dapPagingControl.Update(totalResults, this.BuddySearchPageControl.NumResultsPerPage);
                }
            }
            catch
            { }
        }

        private bool InitializeWebPagingControl()
        {
            int totalNumResults = 0;
            bool toReturn = true;

            if (this.BuddySearchPageControl.EntirelyWithin)
            {
                totalNumResults = PagingControl.MAXIMUM_TOTAL_PAGES * this.BuddySearchPageControl.NumResultsPerPage;
            }
            else
            {
                try
                {
                    // Get the information we were sent from the client.
                    Ixritra.DappleSearchClient.BoundingBox box = new Ixritra.DappleSearchClient.BoundingBox(this.searchBoundingBox.MinX, this.searchBoundingBox.MinY, this.searchBoundingBox.MaxX, this.searchBoundingBox.MaxY);

                    // Get data for the web service.
                    DappleSearchClient.DappleSearchInterface dapDappleSearchClient = new Ixritra.DappleSearchClient.DappleSearchInterface();

                    Ixritra.DappleSearchClient.SearchResults searchResults = dapDappleSearchClient.Search(this.searchText, box);

                    totalNumResults = searchResults.TotalResults;
                }
                catch
                {
                    toReturn = false; ;
                }
            }
            
            if (toReturn)
            {
                InitializeWebPagingControl(totalNumResults);
            }

            return toReturn;
        }
        private void InitializeWebPagingControl(int totalResults)
        {
            try
            {
                if (this.webPagingControl.InvokeRequired)
                {
                    Action<int> act = new Action<int>(InitializeWebPagingControl);
                    this.Invoke(act, totalResults);
                }
                else
                {
                    this.webPagingControl.Init(totalResults, this.BuddySearchPageControl.NumResultsPerPage);
                }
            }
            catch
            { }
        }
        internal void UpdateWebPagingControl(int totalResults)
        {
            try
            {
                if (this.webPagingControl.InvokeRequired)
                {
                    Action<int> act = new Action<int>(UpdateWebPagingControl);
                    this.Invoke(act, totalResults);
                }
                else
                {
                    this.webPagingControl.Update(totalResults, this.BuddySearchPageControl.NumResultsPerPage);
                }
            }
            catch
            { }
        }

        private bool InitializeDesktopPagingControl()
        {
            bool toReturn = true;
            int totalNumResults = 0;

            if (this.BuddySearchPageControl.EntirelyWithin)
            {
                totalNumResults = PagingControl.MAXIMUM_TOTAL_PAGES * this.BuddySearchPageControl.NumResultsPerPage;
            }
            else
            {
                if (!string.IsNullOrEmpty(this.selectedDesktopURL))
                {
                    try
                    {
                        Command dapCommandObject = new Command(this.selectedDesktopURL, Command.Version.V3, Configuration.HttpTimeout);
                        dapCommandObject.ChangeLogin(BuddyFindDataControl.SecureToken);
                        dapCommandObject.GetDataSetCount(null, // Xsl path -- Pass null to get all of the results 
                                                         0,    // Minx
                                                        0,    // Miny
                                                        0,    // Flags
                                                        this.searchText, // ExtraSearchText
                                                        string.Empty,   // Metadata query
                                                        this.searchBoundingBox, // (optional) If it is specified, only include datasets from within this area - this is an aside from the bounding box search text specified in the xml metadata query
                                                        ref totalNumResults);
                    }
                    catch
                    {
                        toReturn = false;
                    }
                }
            }

            if (toReturn)
            {
                InitializeDesktopPagingControl(totalNumResults);
            }

            return toReturn;
        }
        private void InitializeDesktopPagingControl(int totalResults)
        {
            try
            {
                if (this.desktopPagingControl.InvokeRequired)
                {
                    Action<int> act = new Action<int>(InitializeDesktopPagingControl);
                    this.Invoke(act, totalResults);
                }
                else
                {
                    this.desktopPagingControl.Init(totalResults, this.BuddySearchPageControl.NumResultsPerPage);
                }
            }
            catch
            { }
        }
        internal void UpdateDesktopPagingControl(int totalResults)
        {
            try
            {
                if (this.desktopPagingControl.InvokeRequired)
                {
                    Action<int> act = new Action<int>(UpdateDesktopPagingControl);
                    this.Invoke(act, totalResults);
                }
                else
                {
                    this.desktopPagingControl.Update(totalResults, this.BuddySearchPageControl.NumResultsPerPage);
                }
            }
            catch
            { }
        }


        private bool InitializeImagePagingControl()
        {
            bool toReturn = true;
            int numResults = 0;

            // Query the selected image server and create a list of layerdata
            if (!string.IsNullOrEmpty(this.selectedImageServerURL))
            {
                try
                {
                    ImageServerManager.ImageServerType type = this.BuddyFindDataControl.ListOfImageServers.GetServerType(selectedImageServerURL);
                    ServerData publicDataStoreServerData = null;
                    if (type == ImageServerManager.ImageServerType.ArcIMS)
                    {
                        publicDataStoreServerData = Utility.CreateServerData(selectedImageServerURL, ServerData.ServerType.ArcIMSServer);
                    }
                    else
                    {
                        publicDataStoreServerData = Utility.CreateServerData(selectedImageServerURL, ServerData.ServerType.ArcGISImageServer);
                    }

                    List<LayerData> layerDataFromImageServer;
                    List<KeywordData> keywords;
                    publicDataStoreServerData.catalog(out layerDataFromImageServer, out keywords);

                    // Sort alphabetically
                    layerDataFromImageServer.Sort(new ImageLayerDataComparer());

                    Regex regex;
                    if(string.IsNullOrEmpty(this.searchText))
                    {
                        regex = new Regex(string.Empty);
                    }
                    else
                    {
                        // Match the search text anywhere in the title: add the * on both sides.
                        string formattedSearchText = string.Format("*{0}*", this.searchText);

                        // Convert the wildcard pattern to a regular expression.
                        string regexSearchText = ResultsPageControl.WildcardToRegex(formattedSearchText);

                        regex = new Regex(regexSearchText, RegexOptions.IgnoreCase);
                    }

                    for (int i = 0; i < layerDataFromImageServer.Count; ++i)
                    {
                        ImageLayer imageLayerOnlyWithoutChildren = new ImageLayer(publicDataStoreServerData, layerDataFromImageServer[i]);

                        bool shouldAddToResults = true;
                        
                        // Bounding Box Check
                        if (this.BuddySearchPageControl.EntirelyWithin)
                        {
                            if (imageLayerOnlyWithoutChildren.LayerData.BBox.MinX < this.searchBoundingBox.MinX ||
                                imageLayerOnlyWithoutChildren.LayerData.BBox.MinY < this.searchBoundingBox.MinY ||
                                imageLayerOnlyWithoutChildren.LayerData.BBox.MaxX > this.searchBoundingBox.MaxX ||
                                imageLayerOnlyWithoutChildren.LayerData.BBox.MaxY > this.searchBoundingBox.MaxY)
                            {
                                shouldAddToResults = false;
                            }
                        }
                        else
                        {
                            if (imageLayerOnlyWithoutChildren.LayerData.BBox.MinX > this.searchBoundingBox.MaxX ||
                                imageLayerOnlyWithoutChildren.LayerData.BBox.MinY > this.searchBoundingBox.MaxY ||
                                imageLayerOnlyWithoutChildren.LayerData.BBox.MaxX < this.searchBoundingBox.MinX ||
                                imageLayerOnlyWithoutChildren.LayerData.BBox.MaxY < this.searchBoundingBox.MinY)
                            {
                                shouldAddToResults = false;
                            }
                        }

                        // Search Text Check
                        if (shouldAddToResults && regex.IsMatch(imageLayerOnlyWithoutChildren.LayerData.Title))
                        {
                            this.imageResultsForListAndThumbViews.Add(imageLayerOnlyWithoutChildren);
                        }
                    }

                    numResults = this.imageResultsForListAndThumbViews.Count;
                }
                catch
                {
                    toReturn = false;
                }
            }
            try
            {
                if (this.imagePagingControl.InvokeRequired)
                {
                    Action<int> act = new Action<int>(InitializeImagePagingControl);
                    this.Invoke(act, numResults);
                }
                else
                {
                    InitializeImagePagingControl(numResults);
                }
            }
            catch
            { }

            return toReturn;
        }
        private void InitializeImagePagingControl(int totalResults)
        {
            this.imagePagingControl.Init(totalResults, this.BuddySearchPageControl.NumResultsPerPage);
        }
        #endregion

        #region Utility Method

        /// <summary>
        /// For DapMetadataQuery (Desktop DAPs do not accept metadata queries).
        /// Returns the metadata query string, or an empty string if none is set.
        /// </summary>
        /// <returns></returns>
        private string GetDapMetadataQueryXMLString()
        {
            DapMetadataQuery dq = this.BuddyFindDataControl.ListOfDapServers.MetadataQuery;
            if (!string.IsNullOrEmpty(dq.XmlString))
            {
                return dq.XmlString;
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion
        #endregion
    }
}
