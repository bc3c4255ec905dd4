/*
 * Refreshes the results page's list and thumbnail views for image servers and web results, and
 * handles switching to the tree tab. A refresh first resets the views through
 * SetupListAndThumbnailsView. It then sets refreshingListAndThumbnailsViews, disables the
 * togglers, server boxes and paging controls, and may re-initialize the paging control. It ends by
 * queuing a refresher object on the thread pool, or by showing a failure message. Almost every GUI
 * helper here checks InvokeRequired and re-calls itself on the UI thread through a blocking
 * Invoke, so worker threads can call them. The tree-tab handler fills treeView from cached nodes,
 * or queues their creation on first visit, and then syncs the check marks with the current
 * selections.
 */
using System;
using System.Windows.Forms;
using Ixritra.DotNetTools;
using Ixritra.GX.GetData.FindDataControl;
using Ixritra.GX.GetData.FindDataControl.Properties;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.GetData.FindDataControl.UtilityDialogs;
using Ionic.Zip;
using System.Linq;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Seeker
{
    public partial class ResultsPageControl : TranslateUserControl
    {
        #region Methods related to views

        /// <summary>
        /// Runs the image-server refresh; stateInfo must be a boxed bool or the cast throws. The
        /// paging control is re-initialized, and the progress panel shown, when the caller passes
        /// true or no results are known yet. For example, stateInfo false with TotalResults 0 still
        /// counts as a timeout, so a fresh query sizes the pages first. With no server URL
        /// selected, the refresh flag is never set and the no-servers message replaces the result
        /// list.
        /// </summary>
        public void RefreshListAndThumbnailsViewsForImage(Object stateInfo)
        {
            // Zero total results forces re-initialization even when the caller did not pass a
            // timeout.
            var timeOutExceeded = (bool)stateInfo || 0 == imagePagingControl.TotalResults;

            SetupListAndThumbnailsView(BringImagePagingControlToFront, string.Empty);

            if (!selectedImageServerURL.IsNullOrEmpty())
            {
                // This flag and the disabled controls stay in force until the background work or
                // the failure path clears them. SetInitialConnectionFailureInListAndThumbnailsView
                // resets the flag and re-enables the controls.
                refreshingListAndThumbnailsViews = true;
                // These disables and the flag above are undone only by the queued refresher or by
                // SetInitialConnectionFailureInListAndThumbnailsView; leaving either path without
                // re-enabling them leaves the page locked.
                DisableTogglersAndServerBoxes();
                if (BuddyFindDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
                {
                    // The search and get buttons are disabled only when the user's last click was
                    // the View state. The re-enable in the failure path uses the same test, so the
                    // two stay paired.
                    BuddyFindDataControl.DisableSearchAndGetButtons();
                }
                DisablePagingControls();

                // Stays true when no re-initialization is needed, so the refresher is queued using
                // the paging state that is already there.
                var success = true;

                if (timeOutExceeded == true)
                {
                    StartProgressListAndThumbnailsViews(string.Empty);
                    // A false result means the server could not give the initial result count, and
                    // the failure message is shown instead of queuing work.
                    success = InitializeImagePagingControl();
                }

                if (success == true)
                {
                    // The refresher gets the current page, page size, total results and a
                    // last-page flag (CurrentPage equal to TotalPages; for example, page 3 of 3
                    // gives true). It also gets the controls it fills and the server's name and
                    // type looked up from the URL. Its work runs on a pool thread, so it must
                    // reach those controls through marshalled calls.
                    var refreshingImageListAndThumbnailsViews =
                        new RefreshingListAndThumbnailsViewsForImage(
                            selectedImageServerURL,
                            BuddyFindDataControl.ListOfImageServers.GetName(selectedImageServerURL),
                            BuddyFindDataControl.ListOfImageServers.GetServerType(selectedImageServerURL),
                            imageResultsForListAndThumbViews,
                            NUMBER_OF_DATASETS_TO_REQUEST_FROM_SERVER_IN_ONE_BATCH,
                            imagePagingControl.CurrentPage, BuddySearchPageControl.NumResultsPerPage,
                            imagePagingControl.TotalResults, imagePagingControl.CurrentPage == imagePagingControl.TotalPages,
                            searchText,
                            searchBoundingBox, BuddySearchPageControl.EntirelyWithin,
                            resultsLabel, serverNameLabel, imageSelections, listView, thumbnailsView, listViewItemCheckEventHandler,
                            thumbnailsViewItemCheckEventHandler, thumbnailsImageList, this, BuddySearchPageControl,
                            DISCLAIMER_TEXT_COLOR,
                            listAndThumbnailsProgressBar, listAndThumbnailsProgressLabel, listAndThumbnailsErrorLabel, BuddyFindDataControl,
                            false, listAndThumbnailsProgressPanel);

                    // The method returns at once after this. The views stay cleared and disabled
                    // until Run finishes on the pool thread.
                    DelegateWorkToThreadPool.QueueWorkItem(refreshingImageListAndThumbnailsViews.Run);
                }
                else
                {
                    // Shows which server failed and clears the refresh flag and disables set
                    // above.
                    SetInitialConnectionFailureInListAndThumbnailsView(selectedImageServerURL);
                }
            }
            else
            {
                // Runs before the message so the paging control reflects the empty state. Its
                // return value is not needed here because nothing is queued.
                InitializeImagePagingControl();
                SetNoServersFailureInListAndThumbnailsView();
            }
        }

        /// <summary>
        /// Web counterpart of the image refresh. It has no server-URL check, so the flag and
        /// disables are always set. The list's second column is titled with the result of
        /// _("Relevance") rather than removed. The refresher gets both the cached results for the
        /// views and those retrieved from the server.
        /// </summary>
        public void RefreshListAndThumbnailsViewsForWeb(Object stateInfo)
        {
            // Same rule as for images: a caller timeout or zero known results forces
            // re-initialization of the web paging control.
            var timeOutExceeded = (bool)stateInfo || 0 == webPagingControl.TotalResults;

            SetupListAndThumbnailsView(BringWebPagingControlToFront, @_("Relevance"));

            refreshingListAndThumbnailsViews = true;
            DisableTogglersAndServerBoxes();
            if (BuddyFindDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
            {
                BuddyFindDataControl.DisableSearchAndGetButtons();
            }
            DisablePagingControls();

            var success = true;
            if (timeOutExceeded == true)
            {
                StartProgressListAndThumbnailsViews(string.Empty);
                success = InitializeWebPagingControl();
            }

            if (success == true)
            {
                var refreshingListAndThumbnailsViews = new RefreshingListAndThumbnailsViewsForWeb(
                    dappleSearchResultsForListAndThumbViews, dappleSearchResultsForListAndThumbViewsRetrievedFromServer,
                    NUMBER_OF_DATASETS_TO_REQUEST_FROM_SERVER_IN_ONE_BATCH,
                    webPagingControl.CurrentPage, BuddySearchPageControl.NumResultsPerPage,
                    webPagingControl.TotalResults, webPagingControl.CurrentPage == webPagingControl.TotalPages,
                    searchText,
                    searchBoundingBox, BuddySearchPageControl.EntirelyWithin,
                    resultsLabel, webSelections, listView, thumbnailsView, listViewItemCheckEventHandler,
                    thumbnailsViewItemCheckEventHandler, thumbnailsImageList, this, BuddySearchPageControl,
                    listAndThumbnailsProgressBar, listAndThumbnailsProgressLabel, listAndThumbnailsErrorLabel, BuddyFindDataControl,
                    false, listAndThumbnailsProgressPanel);

                DelegateWorkToThreadPool.QueueWorkItem(refreshingListAndThumbnailsViews.Run);
            }
            else
            {
                // The label shows the text from _n("web") in place of a server URL.
                SetInitialConnectionFailureInListAndThumbnailsView(_n("web"));
            }
        }

        #endregion

        #region Methods for synchronizing GUI elements

        /// <summary>
        /// Shows the progress panel with the given text. It marshals when either the panel or the
        /// label belongs to another thread, because both are touched in the else branch.
        /// </summary>
        private void StartProgressListAndThumbnailsViews(string progressText)
        {
            try
            {
                if (listAndThumbnailsProgressPanel.InvokeRequired || listAndThumbnailsProgressLabel.InvokeRequired)
                {
                    Action<string> method = StartProgressListAndThumbnailsViews;
                    // Invoke blocks until the UI thread has run the re-entrant call, where
                    // InvokeRequired is false and the else branch runs.
                    Invoke(method, new object[] { progressText });
                }
                else
                {                    
                    listAndThumbnailsProgressPanel.Visible = true;
                    listAndThumbnailsProgressLabel.Text = progressText;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Resets the results area before a refresh: hides dataset details and empties both views,
        /// the thumbnail images, labels, progress text and metadata browser. It restores the
        /// metadata instruction text. A null delegate hides all four paging controls instead of
        /// raising one.
        /// </summary>
        private void SetupListAndThumbnailsView(PageControlToFront bringPageControlToFront, string listViewSecondColumnTitle)
        {
            datasetDetailsView.SetDetailsVisibility(false);

            ClearListViewItems();
            // An empty title drops the list's second column; a non-empty one adds or renames it
            // (see SetColumnTitleForListViewSecondColumn).
            SetColumnTitleForListViewSecondColumn(listViewSecondColumnTitle);
            ClearThumbnailsViewItems();
            // The image list is emptied before being assigned again to the thumbnail view, so no
            // stale thumbnails remain for the new items.
            thumbnailsImageList.Images.Clear();
            SetThumbnailsViewLargeImageList(thumbnailsImageList);

            if (bringPageControlToFront != null)
            {
                bringPageControlToFront();
            }
            else
            {
                HidePagingControls();
            }

            SetResultsLabelText(string.Empty);
            SetServerNameLabelText(string.Empty);
            HideListAndThumbnailsProgressBar();
            SetListAndThumbnailsProgressLabel(string.Empty);
            SetListAndThumbnailsErrorLabel(string.Empty);
            EmptyMetadataWebBrowserUrl();
            SetMetadataLabelText(METADATA_INSTRUCTION_TEXT);
        }

        /// <summary>
        /// Shows "Failed response from" followed by the URL or name, hides progress and clears the
        /// refresh flag. Paging controls are re-enabled only when no DAP, desktop or ArcIMS tree
        /// node is being created. Togglers and server boxes also need
        /// addingItemsToTreeViewSingleLevelCount to be zero, so tree-building work running at the
        /// same time keeps them disabled.
        /// </summary>
        private void SetInitialConnectionFailureInListAndThumbnailsView(string url)
        {
            SetResultsLabelText(@_("Failed response from"));
            SetResultsLabelLocation(6, resultsLabel.Top);
            SetServerNameLabelText(url);
            // On OS major version 5 or lower the server label is placed 5 pixels further left. In
            // both cases it sits 2 pixels above the results label.
            if (Environment.OSVersion.Version.Major <= 5)
            {
                // The X position comes from resultsLabel.Right after the text was set above, so
                // the server name follows directly after the message.
                SetServerNameLabelLocation(resultsLabel.Right - 5, resultsLabel.Top - 2);
            }
            else
            {
                SetServerNameLabelLocation(resultsLabel.Right, resultsLabel.Top - 2);
            }
            HideListAndThumbnailsProgressBar();
            SetListAndThumbnailsProgressLabel(string.Empty);

            refreshingListAndThumbnailsViews = false;
            if (!creatingDapTreeNode && !creatingDesktopTreeNode && !creatingArcIMSTreeNode)
            {
                EnablePagingControls();
                if (addingItemsToTreeViewSingleLevelCount == 0)
                {
                    EnableTogglersAndServerBoxes();
                    if (BuddyFindDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
                    {
                        BuddyFindDataControl.EnableSearchAndGetButtons();
                    }
                }
            }
        }

        /// <summary>
        /// Sets a message only for IRIS, Desktop and Image server types. For Web or ArcImage the
        /// results label is left as SetupListAndThumbnailsView cleared it.
        /// </summary>
        private void SetNoServersFailureInListAndThumbnailsView()
        {
            if (CurrentServerType == ResultsPageControl.DisplayedServerType.IRIS)
            {
                SetResultsLabelText(@_("You have no DAP servers."));
                SetResultsLabelLocation(6, resultsLabel.Top);
            }
            else if (CurrentServerType == ResultsPageControl.DisplayedServerType.Desktop)
            {
                SetResultsLabelText(@_("You have no desktop server."));
                SetResultsLabelLocation(6, resultsLabel.Top);
            }
            else if (CurrentServerType == ResultsPageControl.DisplayedServerType.Image)
            {
                SetResultsLabelText(@_("You have no WMS image servers."));
                SetResultsLabelLocation(6, resultsLabel.Top);
            }
        }

        private void ClearListViewItems()
        {
            try
            {
                if (listView.InvokeRequired)
                {
                    Action method = ClearListViewItems;
                    Invoke(method);
                }
                else
                {
                    listView.Items.Clear();
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Keeps the list at one or two columns. With an empty title and two columns, column 1 is
        /// removed. With a title and one column, columnHeader2 is added back and then renamed. For
        /// example, switching from image to web results adds the "Relevance" column, and switching
        /// back removes it. Titles are matched only against counts 1 and 2; any other count leaves
        /// the columns as they are.
        /// </summary>
        private void SetColumnTitleForListViewSecondColumn(string title)
        {
            try
            {
                if (listView.InvokeRequired)
                {
                    Action<string> method = SetColumnTitleForListViewSecondColumn;
                    Invoke(method, new object[] { title });
                }
                else
                {
                    // IsNullOrEmpty is called as an extension, so a null title is treated like an
                    // empty one here.
                    if (title.IsNullOrEmpty())
                    {
                        if (2 == listView.Columns.Count)
                        {
                            listView.Columns.RemoveAt(1);
                        }
                    }
                    else
                    {
                        if (1 == listView.Columns.Count)
                        {
                            listView.Columns.Add(columnHeader2);
                        }

                        // Checked again because the Add above may have just made the count two.
                        if (2 == listView.Columns.Count)
                        {
                            listView.Columns[1].Text = title;
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }

        private void ClearThumbnailsViewItems()
        {
            try
            {
                if (thumbnailsView.InvokeRequired)
                {
                    Action method = ClearThumbnailsViewItems;
                    Invoke(method);
                }
                else
                {
                    thumbnailsView.Items.Clear();
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Reassigns the thumbnail view's large image list on the UI thread;
        /// SetupListAndThumbnailsView passes the just-cleared thumbnailsImageList.
        /// </summary>
        private void SetThumbnailsViewLargeImageList(ImageList imageList)
        {
            try
            {
                if (thumbnailsView.InvokeRequired)
                {
                    Action<ImageList> method = SetThumbnailsViewLargeImageList;
                    Invoke(method, new object[] { imageList });
                }
                else
                {
                    thumbnailsView.LargeImageList = imageList;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The four BringXPagingControlToFront methods are the delegates passed to
        /// SetupListAndThumbnailsView. Only the matching paging control is raised in the z-order;
        /// the others stay visible behind it.
        /// </summary>
        private void BringDapPagingControlToFront()
        {
            try
            {
                if (dapPagingControl.InvokeRequired)
                {
                    Action method = BringDapPagingControlToFront;
                    Invoke(method);
                }
                else
                {
                    dapPagingControl.BringToFront();
                }
            }
            catch (Exception ex) { }
        }

        private void BringDesktopPagingControlToFront()
        {
            try
            {
                if (desktopPagingControl.InvokeRequired)
                {
                    Action method = BringDesktopPagingControlToFront;
                    Invoke(method);
                }
                else
                {
                    desktopPagingControl.BringToFront();
                }
            }
            catch (Exception ex) { }
        }

        private void BringImagePagingControlToFront()
        {
            try
            {
                if (imagePagingControl.InvokeRequired)
                {
                    Action method = BringImagePagingControlToFront;
                    Invoke(method);
                }
                else
                {
                    imagePagingControl.BringToFront();
                }
            }
            catch (Exception ex) { }
        }

        private void BringWebPagingControlToFront()
        {
            try
            {
                if (webPagingControl.InvokeRequired)
                {
                    Action method = BringWebPagingControlToFront;
                    Invoke(method);
                }
                else
                {
                    webPagingControl.BringToFront();
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// All four paging controls are hidden together. The call is marshalled if any one of them
        /// needs it, because all four are written in a single pass.
        /// </summary>
        private void HidePagingControls()
        {
            try
            {
                if (dapPagingControl.InvokeRequired
                    || webPagingControl.InvokeRequired
                    || desktopPagingControl.InvokeRequired
                    || imagePagingControl.InvokeRequired)
                {
                    Action method = HidePagingControls;
                    Invoke(method);
                }
                else
                {
                    dapPagingControl.Visible = false;
                    webPagingControl.Visible = false;
                    desktopPagingControl.Visible = false;
                    imagePagingControl.Visible = false;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Mirror of HidePagingControls; which one the user sees then depends on the z-order set by
        /// the BringXPagingControlToFront methods.
        /// </summary>
        private void ShowPagingControls()
        {
            try
            {
                if (dapPagingControl.InvokeRequired
                    || webPagingControl.InvokeRequired
                    || desktopPagingControl.InvokeRequired
                    || imagePagingControl.InvokeRequired)
                {
                    Action method = ShowPagingControls;
                    Invoke(method);
                }
                else
                {
                    dapPagingControl.Visible = true;
                    webPagingControl.Visible = true;
                    desktopPagingControl.Visible = true;
                    imagePagingControl.Visible = true;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Besides setting the text, the results label is sent to the back of the z-order, so other
        /// controls overlapping it, such as the server name label, draw above it.
        /// </summary>
        private void SetResultsLabelText(string text)
        {
            try
            {
                if (resultsLabel.InvokeRequired)
                {
                    Action<string> method = SetResultsLabelText;
                    Invoke(method, new object[] { text });
                }
                else
                {
                    resultsLabel.Text = text;
                    // Runs on every text change, including the empty text set during setup.
                    resultsLabel.SendToBack();
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Positions are absolute client coordinates; the failure and no-servers paths use X 6 and
        /// keep the current Top.
        /// </summary>
        private void SetResultsLabelLocation(int x, int y)
        {
            try
            {
                if (resultsLabel.InvokeRequired)
                {
                    Action<int, int> method = SetResultsLabelLocation;
                    Invoke(method, new object[] { x, y });
                }
                else
                {
                    resultsLabel.Location = new System.Drawing.Point(x, y);
                }
            }
            catch (Exception ex) { }
        }

        private void SetServerNameLabelText(string text)
        {
            try
            {
                if (serverNameLabel.InvokeRequired)
                {
                    Action<string> method = SetServerNameLabelText;
                    Invoke(method, new object[] { text });
                }
                else
                {
                    serverNameLabel.Text = text;
                }
            }
            catch (Exception ex) { }
        }

        private void SetServerNameLabelLocation(int x, int y)
        {
            try
            {
                if (serverNameLabel.InvokeRequired)
                {
                    Action<int, int> method = SetServerNameLabelLocation;
                    Invoke(method, new object[] { x, y });
                }
                else
                {
                    serverNameLabel.Location = new System.Drawing.Point(x, y);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Hides the whole progress panel, not just the bar, so the progress label inside it is
        /// hidden too.
        /// </summary>
        private void HideListAndThumbnailsProgressBar()
        {
            try
            {
                if (listAndThumbnailsProgressPanel.InvokeRequired)
                {
                    Action method = HideListAndThumbnailsProgressBar;
                    Invoke(method);
                }
                else
                {
                    listAndThumbnailsProgressPanel.Visible = false;
                }
            }
            catch (Exception ex) { }
        }

        private void SetListAndThumbnailsProgressLabel(string text)
        {
            try
            {
                if (listAndThumbnailsProgressLabel.InvokeRequired)
                {
                    Action<string> method = SetListAndThumbnailsProgressLabel;
                    Invoke(method, new object[] { text });
                }
                else
                {
                    listAndThumbnailsProgressLabel.Text = text;
                }
            }
            catch (Exception ex) { }
        }

        private void SetListAndThumbnailsErrorLabel(string text)
        {
            try
            {
                if (listAndThumbnailsErrorLabel.InvokeRequired)
                {
                    Action<string> method = SetListAndThumbnailsErrorLabel;
                    Invoke(method, new object[] { text });
                }
                else
                {
                    listAndThumbnailsErrorLabel.Text = text;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Clearing Url is skipped once the browser is disposed, because this can still be called
        /// while the control is torn down.
        /// </summary>
        private void EmptyMetadataWebBrowserUrl()
        {
            try
            {
                if (metadataWebBrowser.InvokeRequired)
                {
                    Action method = EmptyMetadataWebBrowserUrl;
                    Invoke(method);
                }
                else
                {
                    if (!metadataWebBrowser.IsDisposed)
                    {
                        metadataWebBrowser.Url = null;
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Not marshalled, so it must be called on the UI thread. The highlighted item is cleared
        /// before RefreshImages so the redraw has no item to preview.
        /// </summary>
        private void ClearPreviewImageFromPreviewMap()
        {
            currentlyHighlightedItem = null;
            previewMap.RefreshImages();
        }

        /// <summary>
        /// The text is laid out by SetMultilineTextForControl with the value 40, the same value
        /// used for the tab-not-available label.
        /// </summary>
        private void SetMetadataLabelText(string text)
        {
            try
            {
                if (metadataLabel.InvokeRequired)
                {
                    Action<string> method = SetMetadataLabelText;
                    Invoke(method, new object[] { text });
                }
                else
                {
                    SetMultilineTextForControl(metadataLabel, text, 40);
                }
            }
            catch (Exception ex) { }
        }

        #endregion

        #region Methods for handling GUI events

        /// <summary>
        /// Runs when the tree tab is chosen. Coming from the list or thumbnail tab, the tab control
        /// is moved up and made taller. Tree content then depends on the server type and the
        /// EntirelyWithin search option. IRIS and Desktop use cached trees unless EntirelyWithin is
        /// set. ArcImage always uses its cached tree. Web and Image show a not-available message.
        /// At the end the tab is recorded as last selected, so a repeat selection skips the resize.
        /// </summary>
        private void HandleTreeTabSelection()
        {
            datasetDetailsView.Hide();
            if (lastSelectedTab.Equals(listTab) || lastSelectedTab.Equals(thumbnailsTab))
            {
                // Height grows by the gap between the non-tree top for this server type and the
                // tree top, so the bottom edge stays put. For example, a non-tree top of 60 and a
                // tree top of 20 gives Top 20 and 40 more pixels of height. An unmatched server
                // type moves the tabs without resizing.
                viewTabs.Top = TABS_TOP_FOR_TREE_VIEW;
                if (CurrentServerType == ResultsPageControl.DisplayedServerType.IRIS)
                {
                    viewTabs.Height += (TABS_TOP_FOR_NON_TREE_DAP_VIEW - TABS_TOP_FOR_TREE_VIEW);
                }
                else if (CurrentServerType == ResultsPageControl.DisplayedServerType.Web)
                {
                    viewTabs.Height += (TABS_TOP_FOR_NON_TREE_WEB_VIEW - TABS_TOP_FOR_TREE_VIEW);
                }
                else if (CurrentServerType == ResultsPageControl.DisplayedServerType.Desktop)
                {
                    viewTabs.Height += (TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW - TABS_TOP_FOR_TREE_VIEW);
                }
                else if (CurrentServerType == ResultsPageControl.DisplayedServerType.Image)
                {
                    viewTabs.Height += (TABS_TOP_FOR_NON_TREE_IMAGE_VIEW - TABS_TOP_FOR_TREE_VIEW);
                }
                else if (CurrentServerType == ResultsPageControl.DisplayedServerType.ArcImage)
                {
                    viewTabs.Height += (TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW - TABS_TOP_FOR_TREE_VIEW);
                }
            }
            // Paging controls belong to the list and thumbnail views and are hidden for every
            // server type here.
            HidePagingControls();
            if (CurrentServerType == ResultsPageControl.DisplayedServerType.IRIS)
            {
                if (!BuddySearchPageControl.EntirelyWithin)
                {
                    // Clears the not-available message and parks its label at the origin, since a
                    // tree will be shown.
                    SetMultilineTextForControl(tabNotAvailableLabel1, "", 40);
                    tabNotAvailableLabel1.Location = new System.Drawing.Point(0, 0);
                    if (visitedDapTreeView)
                    {
                        // Cached nodes are copied into treeView only on the first tree visit in a
                        // server session. Later visits keep the nodes already there and only
                        // refresh expansion and checks.
                        if (!visitedTreeViewInCurrentServerSession)
                        {
                            treeView.Nodes.Clear();
                            if (dapTreeNode != null)
                            {
                                foreach (TreeNode node in dapTreeNode.Nodes)
                                {
                                    treeView.Nodes.Add(node);
                                }
                            }
                        }

                        // Runs on every visit, so the selected DAP server's node is the one left
                        // expanded.
                        ExpandOneDapServerNodeOnly(selectedDAPServerURL);

                        foreach (TreeNode node in treeView.Nodes)
                        {
                            // Brings leaf check marks in line with the DAP selections, which may
                            // have changed in the list or thumbnail views since the tree was last
                            // shown.
                            UpdateTreeViewChecks(node);
                        }

                        // remove checkboxes from all tree-nodes in the top-level of the tree view.
                        foreach (TreeNode node in treeView.Nodes)
                        {
                            RemoveCheckboxFromTreeNode(node);
                        }
                    }
                    else
                    {
                        treeView.Nodes.Clear();
                        // The DAP tree is built on a pool thread. The visited flag is set right
                        // away, so later visits take the cached branch and read dapTreeNode, which
                        // may still be null if building has not finished.
                        DelegateWorkToThreadPool.QueueWorkItem(CreateDapTreeNode);
                        visitedDapTreeView = true;
                    }
                }
                else
                {
                    treeView.Nodes.Clear();
                    // With EntirelyWithin set, no DAP tree is offered; the tree is emptied and an
                    // explanation is placed where its location method puts it.
                    SetMultilineTextForControl(tabNotAvailableLabel1, NO_TREEVIEW_FOR_DAP_ENTIRELY_WITHIN_TEXT
                        , 40);
                    tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_TREEVIEW_FOR_DAP_ENTIRELY_WITHIN();
                }
            }
            else if (CurrentServerType == ResultsPageControl.DisplayedServerType.Desktop)
            {
                if (!BuddySearchPageControl.EntirelyWithin)
                {
                    SetMultilineTextForControl(tabNotAvailableLabel1, "", 40);
                    tabNotAvailableLabel1.Location = new System.Drawing.Point(0, 0);
                    if (visitedDesktopTreeView)
                    {
                        if (!visitedTreeViewInCurrentServerSession)
                        {
                            treeView.Nodes.Clear();
                            if (desktopTreeNode != null)
                            {
                                foreach (TreeNode node in desktopTreeNode.Nodes)
                                {
                                    treeView.Nodes.Add(node);
                                }
                            }
                        }

                        // Same flow as the DAP branch, but it uses the desktop cache and expands
                        // the selected desktop URL's node.
                        ExpandOneDesktopServerNodeOnly(selectedDesktopURL);

                        foreach (TreeNode node in treeView.Nodes)
                        {
                            UpdateTreeViewChecks(node);
                        }

                        // remove checkboxes from all tree-nodes in the top-level of the tree view.
                        foreach (TreeNode node in treeView.Nodes)
                        {
                            RemoveCheckboxFromTreeNode(node);
                        }
                    }
                    else
                    {
                        treeView.Nodes.Clear();
                        // Desktop counterpart of the DAP background build; the visited flag is
                        // likewise set before the work finishes.
                        DelegateWorkToThreadPool.QueueWorkItem(CreateDesktopTreeNode);
                        visitedDesktopTreeView = true;
                    }
                }
                else
                {
                    treeView.Nodes.Clear();
                    SetMultilineTextForControl(tabNotAvailableLabel1, NO_TREEVIEW_FOR_DESKTOP_ENTIRELY_WITHIN_TEXT, 40);
                    tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_TREEVIEW_FOR_DESKTOP_ENTIRELY_WITHIN();
                }
            }
            else if (CurrentServerType == ResultsPageControl.DisplayedServerType.Web)
            {
                // Web results never have a tree; the view is emptied and the explanation shown.
                treeView.Nodes.Clear();
                SetMultilineTextForControl(tabNotAvailableLabel1, NO_TREEVIEW_FOR_WEB_TEXT,
                    40);
                tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_TREEVIEW_FOR_WEB();
            }
            else if (CurrentServerType == ResultsPageControl.DisplayedServerType.Image)
            {
                // WMS image results never have a tree either.
                treeView.Nodes.Clear();
                SetMultilineTextForControl(tabNotAvailableLabel1, NO_TREEVIEW_FOR_WMS_TEXT,
                    40);
                tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_TREEVIEW_FOR_WMS();
            }
            else if (CurrentServerType == ResultsPageControl.DisplayedServerType.ArcImage)
            {
                // ArcImage has no EntirelyWithin branch and no single-node expansion; otherwise it
                // follows the DAP cache-or-build flow.
                SetMultilineTextForControl(tabNotAvailableLabel1, "", 40);
                tabNotAvailableLabel1.Location = new System.Drawing.Point(0, 0);
                if (visitedArcIMSImageTreeView)
                {
                    if (!visitedTreeViewInCurrentServerSession)
                    {
                        treeView.Nodes.Clear();
                        if (arcIMSTreeNode != null)
                        {
                            foreach (TreeNode node in arcIMSTreeNode.Nodes)
                            {
                                treeView.Nodes.Add(node);
                            }
                        }
                    }

                    foreach (TreeNode node in treeView.Nodes)
                    {
                        UpdateTreeViewChecks(node);
                    }

                    // remove checkboxes from all tree-nodes in the top-level of the tree view.
                    foreach (TreeNode node in treeView.Nodes)
                    {
                        RemoveCheckboxFromTreeNode(node);
                    }
                }
                else
                {
                    treeView.Nodes.Clear();
                    // Builds the ArcIMS tree on a pool thread; visitedArcIMSImageTreeView is set
                    // at once.
                    DelegateWorkToThreadPool.QueueWorkItem(CreateArcIMSTreeNode);
                    visitedArcIMSImageTreeView = true;
                }
            }
            // Set for every server type, including Web and Image where nothing was cached, so the
            // next tree visit in this session skips copying cached nodes.
            visitedTreeViewInCurrentServerSession = true;
            lastSelectedTab = treeTab;
        }

        /// <summary>
        /// Walks the whole subtree depth-first. Only leaves with a non-empty Name are checked or
        /// unchecked, based on whether the current type's selections contain that name. For IRIS it
        /// uses the DAP selections, for Desktop the desktop ones, and for ArcImage the image ones.
        /// Other server types leave the marks unchanged. Inner nodes are only walked through.
        /// </summary>
        public void UpdateTreeViewChecks(TreeNode node)
        {
            // avoid trying to match the root of the tree with selections.
            if (!node.Name.Equals("")
                && node.Nodes.Count == 0)
            {
                if (CurrentServerType == ResultsPageControl.DisplayedServerType.IRIS)
                {
                    if (DapSelectionsContain(node.Name))
                    {
                        CheckTreeNode(node);
                    }
                    else
                    {
                        UncheckTreeNode(node);
                    }
                }
                else if (CurrentServerType == ResultsPageControl.DisplayedServerType.Desktop)
                {
                    if (DesktopSelectionsContain(node.Name))
                    {
                        CheckTreeNode(node);
                    }
                    else
                    {
                        UncheckTreeNode(node);
                    }
                }
                else if (CurrentServerType == ResultsPageControl.DisplayedServerType.ArcImage)
                {
                    if (ImageSelectionsContain(node.Name))
                    {
                        CheckTreeNode(node);
                    }
                    else
                    {
                        UncheckTreeNode(node);
                    }
                }
            }
            // Runs for every node, matched or not, so leaves at any depth are reached.
            foreach (TreeNode child in node.Nodes)
            {
                UpdateTreeViewChecks(child);
            }
        }

        /// <summary>
        /// Sets the node's check mark on the UI thread unless the tree view is disposed. Setting
        /// Checked raises the tree view's check events, so any attached handler runs here too.
        /// </summary>
        private void CheckTreeNode(TreeNode node)
        {
            try
            {
                if (treeView.InvokeRequired)
                {
                    Action<TreeNode> method = CheckTreeNode;
                    Invoke(method, new object[] { node });
                }
                else
                {
                    if (!treeView.IsDisposed)
                    {
                        node.Checked = true;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears the check mark with the same marshalling and disposal guard as CheckTreeNode.
        /// </summary>
        private void UncheckTreeNode(TreeNode node)
        {
            try
            {
                if (treeView.InvokeRequired)
                {
                    Action<TreeNode> method = UncheckTreeNode;
                    Invoke(method, new object[] { node });
                }
                else
                {
                    if (!treeView.IsDisposed)
                    {
                        node.Checked = false;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sends the selected tab to its handler; a tab other than tree, list or thumbnails does
        /// nothing. The list and thumbnail handlers are expected to set lastSelectedTab, which
        /// decides whether the tree handler resizes the tabs.
        /// </summary>
        public void HandleTabSelection()
        {
            if (viewTabs.SelectedTab.Equals(treeTab))
            {
                HandleTreeTabSelection();
            }
            else if (viewTabs.SelectedTab.Equals(listTab))
            {
                HandleListTabSelection();
            }
            else if (viewTabs.SelectedTab.Equals(thumbnailsTab))
            {
                HandleThumbnailsTabSelection();
            }
        }
        #endregion
    }
}
