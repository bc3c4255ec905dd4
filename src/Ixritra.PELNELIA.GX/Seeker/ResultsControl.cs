/*
 * Lets the user pick a data source server from a grouped dropdown and shows search results for it
 * in either a tree view or a paged list view, passing dataset events from both views on to this
 * control's own listeners. The constructor wraps the designer's tree and list in ResultTreeView
 * and ResultListView, routes their events to the relay handlers, and starts in tree view.
 * PopulateDataSource rebuilds the dropdown from Servers.Instance and quietly selects the
 * remembered server. Search and the dropdown handler restart the views. The chosen URL and view
 * mode are written back to Servers.Instance, where the next PopulateDataSource reads them. Tree
 * view can be offered only for DAP and Desktop servers; Web and WMS servers force the list view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Ixritra.PELNELIA.GX.Seeker.FindData;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.PELNELIA.GX.Seeker
{
    [Translation("core", "GX/Seeker")]
    public partial class ResultsControl : TranslateUserControl
    {
        #region Fields

        /// <summary>
        /// Set to true around selection changes made in code (PopulateDataSource,
        /// RefreshDataSources), so that betterComboBoxDataSources_SelectedIndexChanged returns at
        /// once instead of restarting searches.
        /// </summary>
        private bool skipRefresh;
        /// <summary>
        /// Dropdown index of the last accepted selection. The selection handler uses it to undo a
        /// pick of a group header and to ignore a pick of the same item again.
        /// </summary>
        private int previouslySelectedIndex;
        /// <summary>
        /// Created here and then handed both ways: SetupPagingControl puts it in the list view's
        /// bottom panel, resultListView receives it in its constructor, and SetListViewController
        /// gives it the list view back.
        /// </summary>
        private PagingControl pagingControl = new PagingControl();
        private ResultTreeView resultTreeView;
        private ResultListView resultListView;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Parameters of the most recent Search call. Only Search sets these four properties, so
        /// they stay readable after the call returns.
        /// </summary>
        internal string CurrentFreeTextSearch { get; private set; }
        internal string CurrentSMQSearch { get; private set; }
        internal BoundingBox CurrentAOI { get; private set; }
        internal bool CurrentEntirelyWithin { get; private set; }

        /// <summary>
        /// The selected Server.
        /// </summary>
        internal Server CurrentSelectedServer
        {
            get
            {
                // Group headers are added to the dropdown as plain strings, not ServerListItems,
                // so this is null when a header is selected or when nothing is selected.
                var selectedServer = this.betterComboBoxDataSources.SelectedItem as ServerListItem;

                if (selectedServer != null)
                {
                    // The item holds only a name and URL, so the full Server is looked up again by
                    // URL on each read.
                    return Servers.Instance.ListOfServers[selectedServer.Url];
                }

                return null;
            }
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// Raised by the relay handlers below with the original view as sender. ResetMetadata is
        /// also raised directly when the view is switched and when a Web or WMS server is chosen.
        /// </summary>
        internal event EventHandler<DatasetArgs> DatasetSelected;
        internal event EventHandler<DatasetCheckedArgs> DatasetChecked;
        internal event EventHandler<DatasetArgs> DatasetZoomTo;
        internal event EventHandler<DatasetArgs> DatasetShowMetadata;
        internal event EventHandler ResetMetadata;

        #endregion Events

        #region Constructors

        public ResultsControl()
        {
            // Must run before the wrappers are built, because they receive the designer-created
            // treeView and listView.
            InitializeComponent();
            TranslateControls();

            resultTreeView = new ResultTreeView(this, treeView);
            resultTreeView.DatasetChecked += resultView_DatasetChecked;
            resultTreeView.DatasetSelected += resultView_DatasetSelected;
            resultTreeView.DatasetZoomTo += resultView_DatasetZoomTo;
            resultTreeView.DatasetShowMetadata += resultView_DatasetShowMetadata;
            resultTreeView.ResetMetadata += resultView_ResetMetadata;
            // Only the tree wrapper reports server changes; resultView_ServerChanged then syncs
            // the dropdown with the server the tree moved to.
            resultTreeView.ServerChanged += resultView_ServerChanged;

            resultListView = new ResultListView(this, listView, pagingControl);
            resultListView.DatasetChecked += resultView_DatasetChecked;
            resultListView.DatasetSelected += resultView_DatasetSelected;
            resultListView.DatasetZoomTo += resultView_DatasetZoomTo;
            resultListView.DatasetShowMetadata += resultView_DatasetShowMetadata;
            resultListView.ResetMetadata += resultView_ResetMetadata;

            // Adds the paging control to its panel before it is linked to the list controller
            // below.
            SetupPagingControl();

            pagingControl.SetListViewController(resultListView);

            // Starts in tree view. This also writes tree into Servers.Instance.ResultsSourceView
            // until PopulateDataSource or the user changes it.
            ShowTreeView();

            // Sets up the images on the loading gif control.
            for (int i = 0; i < DataTypeImageList.IndicatorImageCount; i++)
            {
                // Adds IndicatorImageCount frames. Each frame index is mapped through
                // GetIndicatorImageIndex to a position in the shared data type image list.
                workingIndicator.AddImage(DataTypeImageList.DataTypeImages.Images[DataTypeImageList.GetIndicatorImageIndex(i)]);
            }
        }

        #endregion Constructors

        #region Methods

        private void SetupPagingControl()
        {
            splitContainerListView.Panel2.Controls.Add(pagingControl);
            pagingControl.Visible = true;
            pagingControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            // Puts the paging control in the bottom-right corner of Panel2, and the bottom/right
            // anchor keeps it there on resize. For example, a 300x30 panel and a 120x24 control
            // give a location of (180, 6).
            pagingControl.Location = new Point(splitContainerListView.Panel2.Width - pagingControl.Width, splitContainerListView.Panel2.Height - pagingControl.Height);

            // Aligns the label and paging control.
            labelTotalNumber.Top = pagingControl.Top;
        }

        /// <summary>
        /// Rebuilds the dropdown as groups of DAP, Web, Desktop and WMS servers, each after a
        /// header string. It then selects the server whose URL matches ResultsSourceUrl, ignoring
        /// case, or MapAndRegionSourceUrl when ResultsSourceUrl is empty. Matches overwrite earlier
        /// ones, so the last matching server wins. Each match also switches the view, so the last
        /// match decides which view is visible.
        /// </summary>
        public void PopulateDataSource()
        {
            // firstServerListItem is taken only from enabled DAP servers. It is the fallback when
            // no server matches, and stays null if there are none.
            ServerListItem selectedServerListItem = null, firstServerListItem = null;
            betterComboBoxDataSources.Items.Clear();

            // Add the default item.
            // --------------------- DAP ---------------------
            betterComboBoxDataSources.Items.Add(_n("--- DAP ---"));
            foreach (DAPServer server in Servers.Instance.ListOfServers.DAPServers)
            {
                // Disabled DAP servers are left out entirely, so they can never be selected or
                // fall back to.
                if (server.Enabled == false)
                {
                    continue;
                }

                // Do not add the server in om not sequint;
                ServerListItem item = new ServerListItem(server.Name, server.Url);
                // Duplicates are detected through ServerListItem equality in Items.Contains. A
                // duplicate is not added again, but it can still be recorded as the match below.
                if (!betterComboBoxDataSources.Items.Contains(item))
                {
                    betterComboBoxDataSources.Items.Add(item);
                    if (firstServerListItem == null)
                    {
                        // The the first item;
                        firstServerListItem = item;
                    }
                }

                // Check if the selected server is available.
                if ((!String.IsNullOrEmpty(Servers.Instance.ResultsSourceUrl) &&
                    server.Url.Equals(Servers.Instance.ResultsSourceUrl, StringComparison.InvariantCultureIgnoreCase)) ||
                    (String.IsNullOrEmpty(Servers.Instance.ResultsSourceUrl) && !String.IsNullOrEmpty(Servers.Instance.MapAndRegionSourceUrl) &&
                    server.Url.Equals(Servers.Instance.MapAndRegionSourceUrl, StringComparison.InvariantCultureIgnoreCase)))
                {
                    // For DAP servers the saved view mode is restored: list if ResultsSourceView
                    // says list, otherwise tree.
                    selectedServerListItem = item;

                    // Update the List/Tree view.
                    if (Servers.Instance.ResultsSourceView == Servers.ServerView.list)
                    {
                        // List view
                        ShowListView();
                    }
                    else
                    {
                        // Tree view
                        ShowTreeView();
                    }
                }

                // Check if the selected server is available.
                if (!String.IsNullOrEmpty(Servers.Instance.ResultsSourceUrl) &&
                    server.Url.Equals(Servers.Instance.ResultsSourceUrl, StringComparison.InvariantCultureIgnoreCase))
                {
                    selectedServerListItem = item;
                }
                else if ((String.IsNullOrEmpty(Servers.Instance.ResultsSourceUrl) && !String.IsNullOrEmpty(Servers.Instance.MapAndRegionSourceUrl) &&
                    server.Url.Equals(Servers.Instance.MapAndRegionSourceUrl, StringComparison.InvariantCultureIgnoreCase)))
                {
                    selectedServerListItem = item;
                }
            }

            // --------------------- Web ---------------------
            if (Servers.Instance.ListOfServers.WebServers.Count > 0)
            {
                // The Web header, like the Desktop and WMS headers, is added only when its group
                // has at least one server. Web and Desktop entries are added without an Enabled
                // check.
                betterComboBoxDataSources.Items.Add(_n("--- Web ---"));
                foreach (WebServer server in Servers.Instance.ListOfServers.WebServers)
                {
                    // Do not add the server in if not sequint;
                    ServerListItem item = new ServerListItem(server.Name, server.Url);
                    if (!betterComboBoxDataSources.Items.Contains(item))
                    {
                        betterComboBoxDataSources.Items.Add(item);
                    }

                    // Check if the selected server is available.
                    if ((!String.IsNullOrEmpty(Servers.Instance.ResultsSourceUrl) &&
                        server.Url.Equals(Servers.Instance.ResultsSourceUrl, StringComparison.InvariantCultureIgnoreCase)) ||
                        (String.IsNullOrEmpty(Servers.Instance.ResultsSourceUrl) && !String.IsNullOrEmpty(Servers.Instance.MapAndRegionSourceUrl) &&
                        server.Url.Equals(Servers.Instance.MapAndRegionSourceUrl, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        selectedServerListItem = item;
                        // A matching Web server always switches to the list view, whatever view
                        // mode was saved.
                        ShowListView();
                    }
                }
            }

            // --------------------- Desktop ---------------------
            if (Servers.Instance.ListOfServers.DesktopServers.Count > 0)
            {
                betterComboBoxDataSources.Items.Add(_n("--- Desktop ---"));
                foreach (var server in Servers.Instance.ListOfServers.DesktopServers)
                {
                    // Do not add the server in if not sequint;
                    ServerListItem item = new ServerListItem(server.Name, server.Url);
                    if (!betterComboBoxDataSources.Items.Contains(item))
                    {
                        betterComboBoxDataSources.Items.Add(item);
                    }

                    // Check if the selected server is available.
                    if ((!String.IsNullOrEmpty(Servers.Instance.ResultsSourceUrl) &&
                        server.Url.Equals(Servers.Instance.ResultsSourceUrl, StringComparison.InvariantCultureIgnoreCase)) ||
                        (String.IsNullOrEmpty(Servers.Instance.ResultsSourceUrl) && !String.IsNullOrEmpty(Servers.Instance.MapAndRegionSourceUrl) &&
                        server.Url.Equals(Servers.Instance.MapAndRegionSourceUrl, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        selectedServerListItem = item;

                        // Update the List/Tree view.
                        if (Servers.Instance.ResultsSourceView == Servers.ServerView.list)
                        {
                            // List view
                            ShowListView();
                        }
                        else
                        {
                            // Tree view
                            ShowTreeView();
                        }
                    }
                }
            }

            // --------------------- WMS ---------------------
            if (Servers.Instance.ListOfServers.WMSServers.Count > 0)
            {
                // The WMS header is added when any WMS server exists, even if every one of them is
                // disabled and skipped below.
                betterComboBoxDataSources.Items.Add(_n("--- WMS ---"));
                foreach (var server in Servers.Instance.ListOfServers.WMSServers)
                {
                    if (server.Enabled == false)
                    {
                        continue;
                    }

                    // Do not add the server in if not sequint;
                    ServerListItem item = new ServerListItem(server.Name, server.Url);
                    if (!betterComboBoxDataSources.Items.Contains(item))
                    {
                        betterComboBoxDataSources.Items.Add(item);
                    }

                    // Check if the selected server is available.
                    if ((!String.IsNullOrEmpty(Servers.Instance.ResultsSourceUrl) &&
                        server.Url.Equals(Servers.Instance.ResultsSourceUrl, StringComparison.InvariantCultureIgnoreCase)) ||
                        (String.IsNullOrEmpty(Servers.Instance.ResultsSourceUrl) && !String.IsNullOrEmpty(Servers.Instance.MapAndRegionSourceUrl) &&
                        server.Url.Equals(Servers.Instance.MapAndRegionSourceUrl, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        selectedServerListItem = item;
                        ShowListView();
                    }
                }
            }

            GeneralUI.EnsureMinimumDropdownWidth(betterComboBoxDataSources);

            // Restores to the last selected item.
            skipRefresh = true;
            // Selection is done with skipRefresh set, so restoring the saved server does not start
            // a reload. If there is neither a match nor a first DAP item, the selection becomes
            // null.
            if (selectedServerListItem == null)
            {
                this.betterComboBoxDataSources.SelectedItem = firstServerListItem;
            }
            else
            {
                this.betterComboBoxDataSources.SelectedItem = selectedServerListItem;
            }
            // Recording the restored index makes a later user pick of the same server a no-op in
            // the selection handler.
            previouslySelectedIndex = this.betterComboBoxDataSources.SelectedIndex;
            skipRefresh = false;

            this.resultsControlTooltip.SetToolTip(betterComboBoxDataSources, this.betterComboBoxDataSources.SelectedItem == null ? String.Empty : this.betterComboBoxDataSources.SelectedItem.ToString());

            // With no server, or with a DAP or Desktop server, the switch button is enabled and
            // the current view is kept. Web and WMS force the list view.
            if (this.CurrentSelectedServer == null || this.CurrentSelectedServer.Type == ServerType.DAP || this.CurrentSelectedServer.Type == ServerType.Desktop)
            {
                ShowEitherView();
            }
            else
            {
                // Web & WMS.
                ShowOnlyListView();
            }
        }

        /// <summary>
        /// Rebuilds the dropdown but keeps the user's current item when possible. If nothing was
        /// selected, or the old server is missing from ListOfServers.Servers or disabled, the
        /// selection handler is called directly. It compares against the previouslySelectedIndex
        /// set by PopulateDataSource and reloads if that differs. This lookup compares URLs with
        /// exact case, unlike the case-insensitive match in PopulateDataSource.
        /// </summary>
        public void RefreshDataSources()
        {
            var selectedServer = this.betterComboBoxDataSources.SelectedItem as ServerListItem;

            PopulateDataSource();
            this.skipRefresh = true;
            // Puts back the item selected before the rebuild, with reloads suppressed.
            // previouslySelectedIndex still holds PopulateDataSource's choice.
            this.betterComboBoxDataSources.SelectedItem = selectedServer;
            this.skipRefresh = false;

            if (selectedServer == null)
            {
                this.betterComboBoxDataSources_SelectedIndexChanged(this, new EventArgs());
            }
            else
            {
                var server = Servers.Instance.ListOfServers.Servers.FirstOrDefault(x => x.Url == selectedServer.Url);
                if (server == null || !server.Enabled)
                {
                    this.betterComboBoxDataSources_SelectedIndexChanged(this, new EventArgs());
                }
            }
            resultTreeView.ServersUpdated();
        }

        /// <summary>
        /// Selects the dropdown item whose URL exactly equals url; if several match, the last one
        /// wins, and if none match the selection is left as it is. This assignment is not guarded
        /// by skipRefresh, so the selection handler runs and reloads results. The tree's selected
        /// node is cleared first.
        /// </summary>
        public void ChangeSelectedIndex(string url)
        {
            this.treeView.SelectedNode = null;
            foreach (var item in betterComboBoxDataSources.Items)
            {
                if (item is ServerListItem && ((ServerListItem)item).Url == url)
                {
                    betterComboBoxDataSources.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Stores the query, always restarts the list view, and restarts the tree view only when it
        /// can be shown: no server, DAP or Desktop.
        /// </summary>
        public void Search(String freeTextSearchString, String smqSearchString, BoundingBox areaOfInterest, bool entirelyWithin)
        {
            this.CurrentFreeTextSearch = freeTextSearchString;
            this.CurrentSMQSearch = smqSearchString;
            this.CurrentAOI = areaOfInterest;
            this.CurrentEntirelyWithin = entirelyWithin;

            resultListView.NewSearch();

            // only DAP and Desktop servers have both view
            if (this.CurrentSelectedServer == null || this.CurrentSelectedServer.Type == ServerType.DAP || this.CurrentSelectedServer.Type == ServerType.Desktop)
            {
                ShowEitherView();
                resultTreeView.NewSearch();
            }
            else
            {
                // Web & WMS.
                ShowOnlyListView();
            }
        }

        /// <summary>
        /// Only enables the switch button; it does not change which view is visible.
        /// </summary>
        private void ShowEitherView()
        {
            this.buttonSwitchView.Enabled = true;
        }

        private void ShowOnlyListView()
        {
            this.buttonSwitchView.Enabled = false;
            ShowListView();
        }

        /// <summary>
        /// Both views are updated, so the hidden view stays in step with the visible one.
        /// </summary>
        public void UnselectDataset(FindData.Dataset.Dataset dataset)
        {
            resultTreeView.UnselectDataset(dataset);
            resultListView.UnselectDataset(dataset);
        }

        public void SelectDataset(FindData.Dataset.Dataset dataset)
        {
            resultTreeView.SelectDataset(dataset);
            resultListView.SelectDataset(dataset);
        }

        #endregion Methods

        #region Event Handling - UI Control

        /// <summary>
        /// Reacts to a dropdown change, whether made by the user or by ChangeSelectedIndex or a
        /// direct call. If a header is picked, setting the index back re-enters this handler, which
        /// then finds a server at the previous index and returns at the same-index check. Otherwise
        /// it stores the new URL in ResultsSourceUrl and restarts the views for the server type.
        /// </summary>
        private void betterComboBoxDataSources_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (skipRefresh)
            {
                return;
            }

            // Ensure a server is selected.
            Server selectedServer = this.CurrentSelectedServer;
            if (selectedServer == null)
            {
                this.betterComboBoxDataSources.SelectedIndex = previouslySelectedIndex;
                return;
            }

            // Do not refresh the for the same server
            if (previouslySelectedIndex == this.betterComboBoxDataSources.SelectedIndex)
            {
                return;
            }

            previouslySelectedIndex = this.betterComboBoxDataSources.SelectedIndex;
            // Persisting the URL here is what lets PopulateDataSource reselect this server on its
            // next rebuild.
            Servers.Instance.ResultsSourceUrl = selectedServer.Url;

            if (selectedServer.Type == ServerType.DAP || selectedServer.Type == ServerType.Desktop)
            {
                buttonSwitchView.Enabled = true;
                // DAP and Desktop keep the current view and re-enable switching; the tree is reset
                // for the new server and the list search restarts.
                resultTreeView.NewServerSelected();
                resultListView.NewSearch();
            }
            else if (selectedServer.Type == ServerType.WMS || selectedServer.Type == ServerType.Web)
            {
                ShowOnlyListView();
                resultListView.NewSearch();
                if (ResetMetadata != null)
                {
                    // Web and WMS servers have no tree, so listeners are told to clear the
                    // metadata panel, with null event args.
                    this.ResetMetadata(this, null);
                }
            }

            // Tooltip shows the selected item's text so a name cut off in the narrow dropdown can
            // still be read.
            this.resultsControlTooltip.SetToolTip(betterComboBoxDataSources, this.betterComboBoxDataSources.SelectedItem == null ? String.Empty : this.betterComboBoxDataSources.SelectedItem.ToString());
        }

        // Event handling
        private void resultView_DatasetSelected(object sender, DatasetArgs e)
        {
            // Relays with the view as sender, so listeners can tell which view raised the event.
            // The null check skips the call when nothing is subscribed.
            if (DatasetSelected != null)
            {
                DatasetSelected(sender, e);
            }
        }

        private void resultView_DatasetChecked(object sender, DatasetCheckedArgs e)
        {
            if (DatasetChecked != null)
            {
                DatasetChecked(sender, e);
            }
        }

        private void resultView_DatasetZoomTo(object sender, DatasetArgs e)
        {
            if (DatasetZoomTo != null)
            {
                DatasetZoomTo(sender, e);
            }
        }

        private void resultView_DatasetShowMetadata(object sender, DatasetArgs e)
        {
            if (DatasetShowMetadata != null)
            {
                DatasetShowMetadata(sender, e);
            }
        }

        private void resultView_ResetMetadata(object sender, EventArgs e)
        {
            if (ResetMetadata != null)
            {
                ResetMetadata(sender, e);
            }
        }

        private void resultView_ServerChanged(object sender, ServerArgs e)
        {
            var selectedServer = this.betterComboBoxDataSources.SelectedItem as ServerListItem;
            // ChangeSelectedIndex clears the tree's selected node, so it is called only when the
            // dropdown actually shows a different server; otherwise the tree keeps its selection.
            if (selectedServer == null || selectedServer.Url != e.Server.Url)
            {
                ChangeSelectedIndex(e.Server.Url);
            }
        }

        #endregion Event Handling - UI Control

        #region Helper Methods

        private void buttonSwitchView_Click(object sender, EventArgs e)
        {
            // The tree's visibility tells which view is showing; the click switches to the other
            // one.
            if (this.treeView.Visible)
            {
                ShowListView();
            }
            else
            {
                ShowTreeView();
            }

            // This action resets the meta data in the metadata panel.
            if (ResetMetadata != null)
            {
                this.ResetMetadata(this, null);
            }
        }

        /// <summary>
        /// Shows the ListView, and changes the switch button appearance and tooltip to reflect that.
        /// </summary>
        private void ShowListView()
        {
            this.panelTreeView.Hide();
            this.splitContainerListView.Show();
            this.buttonSwitchView.Image = Properties.Resources.treeview;
            this.resultsControlTooltip.SetToolTip(buttonSwitchView, _("Switch to tree view"));
            // Saving the mode lets PopulateDataSource restore it for DAP and Desktop servers.
            Servers.Instance.ResultsSourceView = Servers.ServerView.list;
        }

        /// <summary>
        /// Shows the TreeView, and changes the switch button appearance and tooltip to reflect that.
        /// </summary>
        private void ShowTreeView()
        {
            this.splitContainerListView.Hide();
            this.panelTreeView.Show();
            this.buttonSwitchView.Image = Properties.Resources.listview;
            this.resultsControlTooltip.SetToolTip(buttonSwitchView, _("Switch to list view"));
            Servers.Instance.ResultsSourceView = Servers.ServerView.tree;
        }

        /// <summary>
        /// Close Dataset Info panel if it is open. Neither View will do anything if it is not open.
        /// This is so that the other (2nd or 3rd) Seeker is the only one handling PELNELIA item
        /// selections.
        /// </summary>
        public void CloseDatasetInfoIfOpen()
        {
            // Only the visible view's details panel is asked to close.
            if (this.treeView.Visible)
            {
                this.resultTreeView.datasetDetailsView.CloseMeMaybe();
            }
            else
            {
                this.resultListView.datasetDetailsView.CloseMeMaybe();
            }
        }
        #endregion Helper Methods

        #region Loading UI
        public void ShowLoadingListView()
        {
            workingIndicator.SafeInvoke(() => workingIndicator.Show(), false);
        }

        public void HideLoadingListView()
        {
            workingIndicator.SafeInvoke(() => workingIndicator.Hide(), false);
        }


        /// <summary>
        /// Shows the number of datasets for the current list view.
        /// </summary>
        /// <param name="number">The number. If smaller than 0, then the label is empty.</param>
        public void ShowTotalNumberOfDatasetsForListview(int number)
        {
            // A negative number clears the label. Otherwise 0 and 1 use the singular text and
            // larger counts the plural, e.g. 1 gives "1 dataset" and 12 gives "12 datasets",
            // formatted with the installed UI culture's number format.
            labelTotalNumber.SafeInvoke(() =>
                                        {
                                            if (number < 0)
                                            {
                                                labelTotalNumber.Text = String.Empty;
                                                return;
                                            }

                                            labelTotalNumber.Text = String.Format(CultureInfo.InstalledUICulture.NumberFormat,
                                                    number > 1 ? _("{0} datasets") : _("{0} dataset"), number);
                                        }
                                        , false);
        }

        public void UpdateSearchInfo(string searchText, string queryText)
        {
            string labelText;
            string tooltipText;
            // Blank means empty or whitespace. With both texts blank the label reads inactive and
            // the tooltip is cleared; otherwise the tooltip holds each non-blank text after
            // wrapText, on separate lines when both are present.
            if (String.IsNullOrWhiteSpace(searchText) && String.IsNullOrWhiteSpace(queryText))
            {
                labelText = _("Not Active");
                tooltipText = String.Empty;
            }
            else
            {
                labelText = _("Active (mouse over to view)");
                tooltipText = String.Empty;
                if (!String.IsNullOrWhiteSpace(searchText))
                {
                    tooltipText += wrapText(searchText);
                }
                if (!String.IsNullOrWhiteSpace(queryText))
                {
                    if (!String.IsNullOrWhiteSpace(tooltipText))
                    {
                        tooltipText += "\n" + wrapText(queryText);
                    }
                    else
                    {
                        tooltipText += wrapText(queryText);
                    }
                }
            }

            labelSearchInfo.Text = string.Format(_("Text search: {0}"), labelText);
            resultsControlTooltip.SetToolTip(labelSearchInfo, tooltipText);
        }

        /// <summary>
        /// Insert breaks in explanatory text and cut off at some reasonable length if needed.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string wrapText(string text)
        {
            // Texts of up to 50 characters are returned unchanged. Longer ones get a newline about
            // every 50 characters and are cut after four breaks, with a closing "..." line.
            if (String.IsNullOrWhiteSpace(text) || text.Length <= 50)
            {
                return text;
            }
            char[] keepWithNext = "()[]'\"".ToCharArray();
            StringBuilder builder = new StringBuilder(text);
            const int target = 50;
            const int maxLines = 4;
            int breakPos = 0;
            // Each pass moves breakPos forward 50 characters from the previous break. When that
            // passes the end of the text, the rest fits and the loop stops.
            for (int line = 0; line < maxLines; line++)
            {
                breakPos += target;
                if (breakPos >= builder.Length)
                {
                    break;
                }

                int pos = breakPos;
                // Moves left over letters, digits and bracket or quote characters to find a
                // character that ends a word. Reaching a newline, or position 0, means no such
                // character exists, and the break then stays at the 50-character mark, mid-word.
                while (pos > 0)
                {
                    char ch = builder[pos];
                    if ((ch >= 'a' && ch <= 'z') ||
                        (ch >= 'A' && ch <= 'Z') ||
                        (ch >= '0' && ch <= '9') ||
                        keepWithNext.Contains(ch))
                    {
                        pos--;
                    }
                    else if (ch == '\n')
                    {
                        pos = 0;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
                if (pos > 0)
                {
                    // The break goes just after the separator. For example, 45 letters, a space
                    // and 20 more letters: position 50 is a letter, the scan stops on the space at
                    // 45, and the newline goes in at 46, leaving the space at the end of the first
                    // line.
                    breakPos = pos + 1;
                }
                builder.Insert(breakPos, '\n');
            }
            // Reached from the early loop exit when the whole text fits in at most four lines;
            // every inserted newline is kept.
            if (breakPos >= builder.Length)
            {
                return builder.ToString();
            }
            // Here the loop has run all four times and its last step put a newline at breakPos.
            // The "..." goes right after it, and the returned substring ends with those three
            // dots, dropping all remaining text.
            if (builder[breakPos] == '\n')
            {
                builder.Insert(breakPos + 1, "...");
                breakPos += 3;
            }
            else if (breakPos < builder.Length + 4)
            {
                builder.Insert(breakPos + 1, " ...");
                breakPos += 4;
            }
            else
            {
                builder.Insert(breakPos + 1, "\n...");
                breakPos += 4;
            }
            return builder.ToString(0, breakPos + 1);
        }

        #endregion Loading UI
        #region Translations
        private void adjustControlSizeAfterTranslation()
        {
            // Translation can change the label's width, so the dropdown is placed 5 pixels to the
            // right of the label. It then fills to 32 pixels from the control's right edge, but is
            // never narrower than 40. For example, Width 300 with the label at Left 8 and Width 70
            // gives Left 83 and Width 185.
            betterComboBoxDataSources.Left = labelControlDataSource.Left + labelControlDataSource.Width + 5;
            betterComboBoxDataSources.Width = Math.Max(40, Width - 32 - betterComboBoxDataSources.Left);
        }
        #endregion Translations
        /// <summary>
        /// Runs when the control loads. Sizes are fixed here because the constructor has already
        /// applied translated texts by then.
        /// </summary>
        private void ResultsControl_Load(object sender, EventArgs e)
        {
            adjustControlSizeAfterTranslation();
        }
    }
}
