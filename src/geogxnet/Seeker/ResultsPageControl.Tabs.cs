using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Ixritra.GX.Controls.Helpers;
using Ixritra.DotNetTools;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.GetData.FindDataControl.TreeViewCustomControls;
using Ixritra.GX.GetData.SearchPage;
using Ixritra.GX.GetData;
using Ixritra.GX.GetData.DatasetMap;
using Ixritra.GX.GetData.GxFilterControl;
using Ixritra.GX.GetData.FindDataControl.UtilityDialogs;
using Coordinates = Ixritra.GX.GetData.RegionSelector.Coordinates;

using ESRI.ArcGIS.esriSystem;

namespace Ixritra.GX.Seeker
{
    public partial class ResultsPageControl : TranslateUserControl
    {
        #region Tabs

        /// <summary>
        /// Handles a switch to the List tab. The layout shift below runs only when coming from the
        /// Tree tab, because the tree view sits at TABS_TOP_FOR_TREE_VIEW and the other two views
        /// sit lower; moving between List and Thumbnails keeps the layout already applied.
        /// </summary>
        private void HandleListTabSelection()
        {
            //Remove the dataset details view.
            datasetDetailsView.Hide();

            if (CurrentServerType == DisplayedServerType.ArcImage)
            {
                if (lastSelectedTab.Equals(treeTab))
                {
                    viewTabs.Top = TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW;
                    // Shrinks the tabs by exactly the distance they moved down, so their bottom
                    // edge stays put. For example, with a tree top of 40 and a non-tree top of 70,
                    // Top becomes 70 and Height drops by 30.
                    viewTabs.Height = viewTabs.Height - (TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW - TABS_TOP_FOR_TREE_VIEW);
                    // Both labels are placed at a fixed distance above the new tab top, so they
                    // move down together with the tabs.
                    this.resultsLabel.Top = TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE;
                    this.serverNameLabel.Top = TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE;
                }

                // This server type gets no list: the paging controls are hidden and the shared
                // view is emptied with a null source, leaving only the note label.
                HidePagingControls();
                SetupListAndThumbnailsView(null, string.Empty);

                // The note is wrapped by SetMultilineTextForControl at the 40 passed here, and
                // every call in this file uses the same 40 so that all notes wrap alike.
                this.SetMultilineTextForControl(this.tabNotAvailableLabel1, ResultsPageControl.NO_LISTVIEW_FOR_ARCIMS_TEXT, 40);
                this.tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_LISTVIEW_FOR_ARCIMS();
            }
            else
            {
                // Clears any note left from an unavailable view by setting empty text and moving
                // the label to the origin, so the note does not sit over the list.
                this.SetMultilineTextForControl(this.tabNotAvailableLabel1, string.Empty, 40);
                this.tabNotAvailableLabel1.Location = new Point(0, 0);

                ShowPagingControls();

                if (lastSelectedTab.Equals(treeTab))
                {
                    // Coming from the Tree tab, the paging controls are refreshed because their
                    // state may have changed while they were not in use.
                    UpdateAppearanceOfPagingControls();
                }

                if (CurrentServerType == DisplayedServerType.Dap)
                {
                    if (lastSelectedTab.Equals(treeTab))
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_DAP_VIEW;
                        viewTabs.Height = viewTabs.Height - (TABS_TOP_FOR_NON_TREE_DAP_VIEW - TABS_TOP_FOR_TREE_VIEW);
                        this.resultsLabel.Top = TABS_TOP_FOR_NON_TREE_DAP_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE;
                        this.serverNameLabel.Top = TABS_TOP_FOR_NON_TREE_DAP_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE;
                    }

                    // All four paging controls share one place on the page; bringing the current
                    // server type's control to the front is what makes it the one the user sees.
                    dapPagingControl.BringToFront();

                    // There are three cases. If the view was visited earlier and the last list or
                    // thumbnail visit was for this same server, only the check marks are synced
                    // here. If it was visited earlier for another server type, the items are
                    // rebuilt without a first-time load (argument false). If it was never visited,
                    // the first-time load runs (argument true).
                    if (visitedDapListAndThumbViews)
                    {
                        if (visitedListAndThumbViewsInCurrentServerSession)//if the previously visited view was an item of the same type.
                        {
                            //Manually reselect the items in the List tab which were previously selected.  We need to update the checkbox
                            //to allow the checkbox painter to do its job.  If the change was from an item of a DIFFERENET type, this
                            //selection is already handled  by the FindDataControl class because no DAP items have been cleared then.
                            listView.ItemCheck -= new ItemCheckEventHandler(listView_ItemCheck);
                            // The ItemCheck handler is detached during this loop so that setting
                            // Checked in code does not pass back through the handler as though the
                            // user had clicked. It must be attached again afterwards, even if
                            // there is nothing to check.
                            foreach (ListViewItem item in listView.Items)
                            {
                                if (DapSelectionsContain(item.Name))
                                {
                                    item.Checked = true;    
                                }
                                else
                                {
                                    item.Checked = false;
                                }
                            }
                            listView.ItemCheck += new ItemCheckEventHandler(listView_ItemCheck);
                        }
                        else //Last time was another server type.
                        {
                            // The rebuild runs on a pool thread so the UI thread is not blocked.
                            // It may therefore finish after this method has returned and after the
                            // flags at the end of it are set.
                            DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForDap),
                                                                   false);
                        }
                    }
                    else //never visited before
                    {
                        DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForDap),
                                                               true);
                        // The flag is set at the moment the load is queued, not when it finishes.
                        // Coming back to this tab before the load completes therefore counts as
                        // already visited.
                        visitedDapListAndThumbViews = true;
                    }
                }
                else if (CurrentServerType == DisplayedServerType.Web)
                {
                    // The same layout shift for Web servers uses that type's own top offset, so
                    // each server type can keep a different header height.
                    if (lastSelectedTab.Equals(treeTab))
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_WEB_VIEW;
                        viewTabs.Height = viewTabs.Height - (TABS_TOP_FOR_NON_TREE_WEB_VIEW - TABS_TOP_FOR_TREE_VIEW);
                        this.resultsLabel.Top = TABS_TOP_FOR_NON_TREE_WEB_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE;
                        this.serverNameLabel.Top = TABS_TOP_FOR_NON_TREE_WEB_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE;
                    }

                    webPagingControl.BringToFront();

                    if (visitedWebListAndThumbViews)
                    {
                        if (visitedListAndThumbViewsInCurrentServerSession)//if the previously visited view was an item of the same type.
                        {
                            //Manually reselect the items in the List tab which were previously selected.  We need to update the checkbox
                            //to allow the checkbox painter to do its job.  If the change was from an item of a DIFFERENET type, this
                            //selection is already handled  by the FindDataControl class because no WEB items have been cleared then.
                            listView.ItemCheck -= new ItemCheckEventHandler(listView_ItemCheck);
                            foreach (ListViewItem item in listView.Items)
                            {
                                if (WebSelectionsContain(item.Name))
                                {
                                    item.Checked = true;
                                }
                                else
                                {
                                    item.Checked = false;
                                }
                            }
                            // The handler must be attached again here; if it were left out, later
                            // user clicks in the list would no longer reach listView_ItemCheck.
                            listView.ItemCheck += new ItemCheckEventHandler(listView_ItemCheck);
                        }
                        else //Last time was another server type.
                        {
                            DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForWeb),
                                                                   false);
                        }
                    }
                    else //never visited before
                    {
                        // This is the first-time load for Web results. The true argument marks the
                        // first fill, which the refresh method receives as its WaitCallback state.
                        DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForWeb),
                                                               true);
                        visitedWebListAndThumbViews = true;
                    }
                }
                else if (CurrentServerType == DisplayedServerType.Desktop)
                {
                    if (lastSelectedTab.Equals(treeTab))
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW;
                        viewTabs.Height = viewTabs.Height - (TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW - TABS_TOP_FOR_TREE_VIEW);
                        this.resultsLabel.Top = TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE;
                        this.serverNameLabel.Top = TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE;
                    }
                    
                    desktopPagingControl.BringToFront();

                    if (visitedDesktopListAndThumbViews)
                    {
                        if (visitedListAndThumbViewsInCurrentServerSession)//if the previously visited view was an item of the same type.
                        {
                            //Manually reselect the items in the List tab which were previously selected.  We need to update the checkbox
                            //to allow the checkbox painter to do its job.  If the change was from an item of a DIFFERENET type, this
                            //selection is already handled  by the FindDataControl class because no DESKTOP items have been cleared then.
                            listView.ItemCheck -= new ItemCheckEventHandler(listView_ItemCheck);
                            foreach (ListViewItem item in listView.Items)
                            {
                                if (DesktopSelectionsContain(item.Name))
                                {
                                    item.Checked = true;
                                }
                                else
                                {
                                    item.Checked = false;
                                }
                            }
                            // This attaches the handler again after the Desktop check marks have
                            // been synced.
                            listView.ItemCheck += new ItemCheckEventHandler(listView_ItemCheck);
                        }
                        else //Last time was another server type.
                        {
                            DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForDesktop),
                                                                   false);
                        }
                    }
                    else //never visited before
                    {
                        // This is the first-time load for Desktop results; it is queued to the
                        // pool like the other server types.
                        DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForDesktop),
                                                                   true);
                        visitedDesktopListAndThumbViews = true;
                    }
                }
                else if (CurrentServerType == DisplayedServerType.Image)
                {
                    if (lastSelectedTab.Equals(treeTab))
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_IMAGE_VIEW;
                        viewTabs.Height = viewTabs.Height - (TABS_TOP_FOR_NON_TREE_IMAGE_VIEW - TABS_TOP_FOR_TREE_VIEW);
                        this.resultsLabel.Top = TABS_TOP_FOR_NON_TREE_IMAGE_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE;
                        this.serverNameLabel.Top = TABS_TOP_FOR_NON_TREE_IMAGE_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE;
                    }

                    imagePagingControl.BringToFront();

                    if (visitedImageListAndThumbViews)
                    {
                        if (visitedListAndThumbViewsInCurrentServerSession)//if the previously visited view was an item of the same type.
                        {
                            //Manually reselect the items in the List tab which were previously selected.  We need to update the checkbox
                            //to allow the checkbox painter to do its job.  If the change was from an item of a DIFFERENET type, this
                            //selection is already handled  by the FindDataControl class because no IMAGE items have been cleared then.
                            listView.ItemCheck -= new ItemCheckEventHandler(listView_ItemCheck);
                            foreach (ListViewItem item in listView.Items)
                            {
                                if (ImageSelectionsContain(item.Name))
                                {
                                    item.Checked = true;
                                }
                                else
                                {
                                    item.Checked = false;
                                }
                            }
                            listView.ItemCheck += new ItemCheckEventHandler(listView_ItemCheck);
                        }
                        else //Last time was another server type.
                        {
                            // Image results last shown for another server type are rebuilt with
                            // false, which means not a first visit.
                            DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForImage),
                                                                   false);
                        }
                    }
                    else //never visited before
                    {
                        DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForImage),
                                                               true);
                        visitedImageListAndThumbViews = true;
                    }
                }
            }

            // This flag is set on every path, including ArcImage. The next visit to List or
            // Thumbnails then takes the same-session branch until other code clears the flag.
            visitedListAndThumbViewsInCurrentServerSession = true;
            // Records List as the last tab, so the next switch can tell whether it comes from the
            // Tree tab and needs the layout shift.
            lastSelectedTab = listTab;
        }

        /// <summary>
        /// Handles a switch to the Thumbnails tab. It mirrors HandleListTabSelection but works on
        /// thumbnailsView and its ItemCheck handler, so a change to one method usually needs the
        /// same change in the other.
        /// </summary>
        private void HandleThumbnailsTabSelection()
        {
            //Remove the dataset details view.
            datasetDetailsView.Hide();

            if (CurrentServerType == DisplayedServerType.ArcImage)
            {
                if (lastSelectedTab.Equals(treeTab))
                {
                    viewTabs.Top = TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW;
                    viewTabs.Height = viewTabs.Height - (TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW - TABS_TOP_FOR_TREE_VIEW);
                    this.resultsLabel.Top = TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE;
                    this.serverNameLabel.Top = TABS_TOP_FOR_NON_TREE_ARCIMS_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE;
                }

                // ArcImage has no thumbnails either: paging is hidden, the shared view is emptied
                // and the thumbnails note is shown.
                HidePagingControls();
                SetupListAndThumbnailsView(null, string.Empty);

                this.SetMultilineTextForControl(this.tabNotAvailableLabel1, ResultsPageControl.NO_THUMBSVIEW_FOR_ARCIMS_TEXT, 40);
                this.tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_THUMBSVIEW_FOR_ARCIMS();
            }
            else
            {
                this.SetMultilineTextForControl(this.tabNotAvailableLabel1, string.Empty, 40);
                this.tabNotAvailableLabel1.Location = new Point(0, 0);

                ShowPagingControls();

                if (lastSelectedTab.Equals(treeTab))
                {
                    UpdateAppearanceOfPagingControls();
                }

                if (CurrentServerType == DisplayedServerType.Dap)
                {
                    if (lastSelectedTab.Equals(treeTab))
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_DAP_VIEW;
                        viewTabs.Height = viewTabs.Height - (TABS_TOP_FOR_NON_TREE_DAP_VIEW - TABS_TOP_FOR_TREE_VIEW);
                        this.resultsLabel.Top = TABS_TOP_FOR_NON_TREE_DAP_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE;
                        this.serverNameLabel.Top = TABS_TOP_FOR_NON_TREE_DAP_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE;
                    }
                    dapPagingControl.BringToFront();

                    if (visitedDapListAndThumbViews)
                    {
                        if (visitedListAndThumbViewsInCurrentServerSession)//if the previously visited view was an item of the same type.
                        {
                            //Manually reselect the items in the ThumbnailsTab which were previously selected.  We need to update the checkbox
                            //to allow the checkbox painter to do its job.  If the change was from an item of a DIFFERENET type, this
                            //selction is already handled  by the FindDataControl class because no DAP items have been cleared then.
                            thumbnailsView.ItemCheck -= new ItemCheckEventHandler(thumbnailsView_ItemCheck);
                            // The ItemCheck handler is detached while the check marks are synced
                            // in code and attached again after the loop.
                            foreach (ListViewItem item in thumbnailsView.Items)
                            {
                                if (DapSelectionsContain(item.Name))
                                {
                                    item.Checked = true;
                                }
                                else
                                {
                                    item.Checked = false;
                                }
                            }
                            thumbnailsView.ItemCheck += new ItemCheckEventHandler(thumbnailsView_ItemCheck);
                        }
                        else //Last time was another server type.
                        {
                            DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForDap),
                                                                   false);
                        }
                    }
                    else //never visited before
                    {
                        DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForDap),
                                                               true);
                        visitedDapListAndThumbViews = true;
                    }
                }
                else if (CurrentServerType == DisplayedServerType.Web)
                {
                    if (lastSelectedTab.Equals(treeTab))
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_WEB_VIEW;
                        viewTabs.Height = viewTabs.Height - (TABS_TOP_FOR_NON_TREE_WEB_VIEW - TABS_TOP_FOR_TREE_VIEW);
                        this.resultsLabel.Top = TABS_TOP_FOR_NON_TREE_WEB_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE;
                        this.serverNameLabel.Top = TABS_TOP_FOR_NON_TREE_WEB_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE;
                    }
                    webPagingControl.BringToFront();

                    if (visitedWebListAndThumbViews)
                    {
                        if (visitedListAndThumbViewsInCurrentServerSession)//if the previously visited view was an item of the same type.
                        {
                            //Manually reselect the items in the ThumbnailsTab which were previously selected.  We need to update the checkbox
                            //to allow the checkbox painter to do its job.  If the change was from an item of a DIFFERENET type, this
                            //selction is already handled  by the FindDataControl class because no WEB items have been cleared then.
                            thumbnailsView.ItemCheck -= new ItemCheckEventHandler(thumbnailsView_ItemCheck);
                            foreach (ListViewItem item in thumbnailsView.Items)
                            {
                                if (WebSelectionsContain(item.Name))
                                {
                                    item.Checked = true;
                                }
                                else
                                {
                                    item.Checked = false;
                                }
                            }
                            thumbnailsView.ItemCheck += new ItemCheckEventHandler(thumbnailsView_ItemCheck);
                        }
                        else //Last time was another server type.
                        {
                            DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForWeb),
                                                                   false);
                        }
                    }
                    else //never visited before
                    {
                        DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForWeb),
                                                               true);
                        visitedWebListAndThumbViews = true;
                    }
                }
                else if (CurrentServerType == DisplayedServerType.Desktop)
                {
                    if (lastSelectedTab.Equals(treeTab))
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW;
                        viewTabs.Height = viewTabs.Height - (TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW - TABS_TOP_FOR_TREE_VIEW);
                        this.resultsLabel.Top = TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE;
                        this.serverNameLabel.Top = TABS_TOP_FOR_NON_TREE_DESKTOP_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE;
                    }

                    desktopPagingControl.BringToFront();

                    if (visitedDesktopListAndThumbViews)
                    {
                        if (visitedListAndThumbViewsInCurrentServerSession)//if the previously visited view was an item of the same type.
                        {
                            //Manually reselect the items in the ThumbnailsTab which were previously selected.  We need to update the checkbox
                            //to allow the checkbox painter to do its job.  If the change was from an item of a DIFFERENET type, this
                            //selction is already handled  by the FindDataControl class because no DESKTOP items have been cleared then.
                            thumbnailsView.ItemCheck -= new ItemCheckEventHandler(thumbnailsView_ItemCheck);
                            foreach (ListViewItem item in thumbnailsView.Items)
                            {
                                if (DesktopSelectionsContain(item.Name))
                                {
                                    item.Checked = true;
                                }
                                else
                                {
                                    item.Checked = false;
                                }
                            }
                            thumbnailsView.ItemCheck += new ItemCheckEventHandler(thumbnailsView_ItemCheck);
                        }
                        else //Last time was another server type.
                        {
                            DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForDesktop),
                                                                   false);
                        }
                    }
                    else //never visited before
                    {
                        DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForDesktop),
                                                               true);
                        visitedDesktopListAndThumbViews = true;
                    }
                }
                else if (CurrentServerType == DisplayedServerType.Image)
                {
                    if (lastSelectedTab.Equals(treeTab))
                    {
                        viewTabs.Top = TABS_TOP_FOR_NON_TREE_IMAGE_VIEW;
                        viewTabs.Height = viewTabs.Height - (TABS_TOP_FOR_NON_TREE_IMAGE_VIEW - TABS_TOP_FOR_TREE_VIEW);
                        this.resultsLabel.Top = TABS_TOP_FOR_NON_TREE_IMAGE_VIEW - TABS_TO_RESULTS_LABEL_DISTANCE;
                        this.serverNameLabel.Top = TABS_TOP_FOR_NON_TREE_IMAGE_VIEW - TABS_TO_SERVERNAME_LABEL_DISTANCE;
                    }

                    imagePagingControl.BringToFront();

                    if (visitedImageListAndThumbViews)
                    {
                        if (visitedListAndThumbViewsInCurrentServerSession)//if the previously visited view was an item of the same type.
                        {
                            //Manually reselect the items in the ThumbnailsTab which were previously selected.  We need to update the checkbox
                            //to allow the checkbox painter to do its job.  If the change was from an item of a DIFFERENET type, this
                            //selction is already handled  by the FindDataControl class because no IMAGE items have been cleared then.
                            thumbnailsView.ItemCheck -= new ItemCheckEventHandler(thumbnailsView_ItemCheck);
                            foreach (ListViewItem item in thumbnailsView.Items)
                            {
                                if (ImageSelectionsContain(item.Name))
                                {
                                    item.Checked = true;
                                }
                                else
                                {
                                    item.Checked = false;
                                }
                            }
                            thumbnailsView.ItemCheck += new ItemCheckEventHandler(thumbnailsView_ItemCheck);
                        }
                        else //Last time was another server type.
                        {
                            DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForImage),
                                                                   false);
                        }
                    }
                    else //never visited before
                    {
                        DelegateWorkToThreadPool.QueueWorkItem(new System.Threading.WaitCallback(RefreshListAndThumbnailsViewsForImage),
                                                               true);
                        visitedImageListAndThumbViews = true;
                    }
                }
            }

            // As in the List handler, the session flag and the last tab are updated on every path.
            visitedListAndThumbViewsInCurrentServerSession = true;
            lastSelectedTab = thumbnailsTab;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Empties the metadata folder, or creates it if it does not exist, and then copies in the
        /// style sheets. Only files at the top level are deleted, so any subfolders survive, and a
        /// file that is locked makes File.Delete throw, which ends the method early.
        /// </summary>
        public void RecreateMetaDataDirectory()
        {
            if (Directory.Exists(metadataDirectory))
            {
                string[] files = Directory.GetFiles(metadataDirectory);
                foreach (string filePath in files)
                {
                    File.Delete(filePath);
                }
            }
            else //create the folder
            {
                Directory.CreateDirectory(metadataDirectory);
            }

            if (Directory.Exists(styleSheetsDirectory))
            {
                string[] filesInStyleSheets = Directory.GetFiles(styleSheetsDirectory);
                foreach (string filePathInStylesheets in filesInStyleSheets)
                {
                    // The copy overwrites any file of the same name. If the style sheets folder is
                    // missing, nothing is copied and the metadata folder is left empty.
                    File.Copy(filePathInStylesheets, Path.Combine(metadataDirectory, Path.GetFileName(filePathInStylesheets)), true);
                }
            }
        }

        /// <summary>
        /// Picks default servers and shows the correct note for the tab that is open when the page
        /// starts.
        /// </summary>
        public void SetStartingView()
        {
            // A saved DAP server that is no longer in the list is replaced by the default, as is
            // an empty one.
            if (string.IsNullOrEmpty(selectedDAPServerURL) || !BuddyFindDataControl.ListOfDapServers.Contains(selectedDAPServerURL))
            {
                selectedDAPServerURL = BuddyFindDataControl.DefaultDapURL;
            }

            // An empty Desktop choice falls back to the first listed server. If the list is empty,
            // the URL stays empty.
            if (string.IsNullOrEmpty(selectedDesktopURL) && BuddyFindDataControl.ListOfDesktopServers.Count > 0)
            {
                selectedDesktopURL = BuddyFindDataControl.ListOfDesktopServers.Urls[0];
            }

            // Picks the first image server whose type is WMS. If there is none, the URL stays
            // empty.
            if (string.IsNullOrEmpty(selectedImageServerURL))
            {
                for (int i = 0; i < BuddyFindDataControl.ListOfImageServers.Count; i++)
                {
                    if (BuddyFindDataControl.ListOfImageServers.GetServerType(BuddyFindDataControl.ListOfImageServers.Urls[i]) == ImageServerTypes.WMS)
                    {
                        selectedImageServerURL = BuddyFindDataControl.ListOfImageServers.Urls[i];
                        break;
                    }
                }
            }

            // The note is cleared first, so a note left from an earlier server type does not
            // remain when none of the cases below apply.
            SetMultilineTextForControl(this.tabNotAvailableLabel1, string.Empty, 40);
            this.tabNotAvailableLabel1.Location = new Point(0, 0);

            if (CurrentServerType == DisplayedServerType.Dap)
            {
                // DAP and Desktop servers show the no-tree note only when the search is set to
                // entirely within; otherwise the tree tab is left without a note.
                if (BuddySearchPageControl.EntirelyWithin)
                {
                    if (viewTabs.SelectedTab.Equals(treeTab)) //no tree avaialble BUT we want to display a message
                    {
                        SetMultilineTextForControl(this.tabNotAvailableLabel1, ResultsPageControl.NO_TREEVIEW_FOR_DAP_ENTIRELY_WITHIN_TEXT, 40);
                        this.tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_TREEVIEW_FOR_DAP_ENTIRELY_WITHIN();
                    }
                }
            }
            else if (CurrentServerType == DisplayedServerType.Desktop)
            {
                if (BuddySearchPageControl.EntirelyWithin)
                {
                    if (viewTabs.SelectedTab.Equals(treeTab)) //no tree avaialble BUT we want to display a message
                    {
                        SetMultilineTextForControl(this.tabNotAvailableLabel1, ResultsPageControl.NO_TREEVIEW_FOR_DESKTOP_ENTIRELY_WITHIN_TEXT, 40);
                        this.tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_TREEVIEW_FOR_DESKTOP_ENTIRELY_WITHIN();
                    }
                }
            }
            else if (CurrentServerType == DisplayedServerType.Web)
            {
                // Web and Image servers always show a no-tree note on the Tree tab.
                if (viewTabs.SelectedTab.Equals(treeTab)) //no tree avaialble BUT we want to display a message
                {
                    SetMultilineTextForControl(this.tabNotAvailableLabel1, ResultsPageControl.NO_TREEVIEW_FOR_WEB_TEXT, 40);
                    this.tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_TREEVIEW_FOR_WEB();
                }
            }
            else if (CurrentServerType == DisplayedServerType.Image)
            {
                if (viewTabs.SelectedTab.Equals(treeTab)) //no tree avaialble BUT we want to display a message
                {
                    SetMultilineTextForControl(this.tabNotAvailableLabel1, ResultsPageControl.NO_TREEVIEW_FOR_WMS_TEXT, 40);
                    this.tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_TREEVIEW_FOR_WMS();
                }
            }
            else if (CurrentServerType == DisplayedServerType.ArcImage)
            {
                // ArcImage servers show a note on the List and Thumbnails tabs but not on the Tree
                // tab.
                if (viewTabs.SelectedTab.Equals(listTab)) //no list avaialble BUT we want to display a message
                {
                    SetMultilineTextForControl(this.tabNotAvailableLabel1, ResultsPageControl.NO_LISTVIEW_FOR_ARCIMS_TEXT, 40);
                    this.tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_LISTVIEW_FOR_ARCIMS();
                }
                else if (viewTabs.SelectedTab.Equals(thumbnailsTab)) //no thumbnails avaialble BUT we want to display a message
                {
                    SetMultilineTextForControl(this.tabNotAvailableLabel1, ResultsPageControl.NO_THUMBSVIEW_FOR_ARCIMS_TEXT, 40);
                    this.tabNotAvailableLabel1.Location = GetLabelLocationFor_NO_THUMBSVIEW_FOR_ARCIMS();
                }

            }

        }

        /// <summary>
        /// Refreshes all four paging controls, including those hidden behind the current one, so
        /// each looks up to date whenever it is brought to the front.
        /// </summary>
        public void UpdateAppearanceOfPagingControls()
        {
            this.dapPagingControl.UpdateAppearance();
            this.webPagingControl.UpdateAppearance();
            this.desktopPagingControl.UpdateAppearance();
            this.imagePagingControl.UpdateAppearance();
        }

        #endregion

        #region Anchoring and Docking

        /// <summary>
        /// Sets the anchors in code. Parts anchored to all four sides stretch when the page is
        /// resized; the corner and edge images, covers and labels are pinned to their own side.
        /// </summary>
        private void AnchorControls()
        {
            //Paging Controls
            this.dapPagingControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.webPagingControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.desktopPagingControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.imagePagingControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            //ProgressPanel            
            this.metadataProgressPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            this.viewTabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.metadataWebBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.previewMap.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.treeTabCover.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.listTabCover.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.thumbnailsTabCover.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            
            this.previewMapToggler.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.metadataToggler.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.viewTabsCover.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.metadataLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;

            //progress panel
            this.listAndThumbnailsProgressPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.treeViewProgressPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.serverNameLabelCover.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            //background
            this.rightPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.bottomPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.bottomRightCornerPictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bottomLeftCornerPictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.topRightCornerPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bottomPictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rightPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            

            //error label
            this.treeViewErrorLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.listAndThumbnailsErrorLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            //notavailable label
            this.tabNotAvailableLabel1.Anchor = AnchorStyles.Top;
        }



        #endregion
    }
}
