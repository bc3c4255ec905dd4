/*
 * Drives a Windows Forms list view that shows one page of server search results at a time, backed
 * by a sparse cache that is filled in blocks. NewSearch bumps a generation counter under a lock
 * and queues CalculateTotalNumberOfDatasets on the thread pool. When that count comes back for the
 * same server and generation, PopulateDatasets is queued for offset "0". PopulateDatasets fetches
 * up to 200 results into the cache when the requested 23-row page is not covered, then passes that
 * page to AddDatasetsToListView, which rebuilds the rows through SafeInvoke. Mouse handlers show a
 * hover details popup, with a thumbnail rendered in the background, and a right-click menu; user
 * actions are reported through the public events.
 */
using System.Linq;
using System.Windows.Forms;
using Ixritra.PELNELIA.GX.Connection;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using System.Collections.Generic;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityDialogs;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Ixritra.GX.Controls.Helpers;


namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    /// <summary>
    /// Wraps the list view, paging control and results control passed to the constructor rather
    /// than being a control itself. The events below carry the selected server together with the
    /// dataset taken from an item's Tag.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    class ResultListView : TranslateClass
    {
        /// <summary>
        /// Raised only when at least one item is selected; if several are selected, only the first
        /// item's dataset is reported.
        /// </summary>
        public event EventHandler<DatasetArgs> DatasetSelected;

        /// <summary>
        /// Raised from the context menu, after the clicked dataset has been checked.
        /// </summary>
        public event EventHandler<DatasetArgs> DatasetZoomTo;

        /// <summary>
        /// Raised from the context menu, after the clicked dataset has been checked.
        /// </summary>
        public event EventHandler<DatasetArgs> DatasetShowMetadata;

        /// <summary>
        /// Carries the item's new checked state, which listView_ItemCheck computes before the list
        /// view applies the change.
        /// </summary>
        public event EventHandler<DatasetCheckedArgs> DatasetChecked;

        /// <summary>
        /// Raised with null event data at the end of each PopulateDatasets run whose offset parsed,
        /// even if the run turned out to be stale.
        /// </summary>
        public event EventHandler ResetMetadata;

        /// <summary>
        /// Sends a list view message with an LVITEM passed by reference; only HideCheckBox uses it.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, ref LVITEM lParam);

        /// <summary>
        /// Managed mirror of the Win32 LVITEM layout, so the field order must match the native
        /// struct. Only mask, iItem, state and stateMask are filled in here.
        /// </summary>
        private struct LVITEM
        {
            public int mask;
            public int iItem;
            public int iSubItem;
            public int state;
            public int stateMask;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpszText;
            public int cchTextMax;
            public int iImage;
            public IntPtr iParam;
        }

        public const int LVIF_STATE = 8;
        /// <summary>
        /// Bits 12 to 15 of an item's state hold its state image index, which in a checkbox list
        /// view is the checkbox.
        /// </summary>
        public const int LVIS_STATEIMAGEMASK = 0xF000;
        public const int LVM_FIRST = 0x1000;
        /// <summary>
        /// 0x1000 + 76 = 0x104C.
        /// </summary>
        public const int LVM_SETITEM = (LVM_FIRST + 76);

        /// <summary>
        /// Sets the item's state image index to 0, which removes its checkbox. It is used on the
        /// "No results" row so that row cannot be ticked, and it needs the list view's handle and
        /// the item's current index.
        /// </summary>
        private void HideCheckBox(ListView lvw, ListViewItem item)
        {
            LVITEM lvi = new LVITEM();

            lvi.iItem = item.Index;
            lvi.mask = LVIF_STATE;
            lvi.stateMask = LVIS_STATEIMAGEMASK;
            lvi.state = 0;

            IntPtr p = SendMessage(lvw.Handle, LVM_SETITEM, IntPtr.Zero, ref lvi);
        }

        /// <summary>
        /// Guards currentlySelectedServer and searchGeneration. Background workers compare their
        /// captured copies under this lock before touching the cache or the list.
        /// </summary>
        private object currentlySelectedServerLock = new object();
        /// <summary>
        /// Incremented by every NewSearch, so a worker started for an older search sees a mismatch
        /// even when the server is unchanged.
        /// </summary>
        private int searchGeneration;
        /// <summary>
        /// Sparse cache indexed by result position, where null marks a position skipped when a
        /// later block was fetched first. The list itself is also used as a lock.
        /// </summary>
        private List<Dataset.Dataset> cachedResults = new List<Dataset.Dataset>();
        /// <summary>
        /// Block size requested from the server per fetch; a page shows 23 rows, so one fetch
        /// covers several pages.
        /// </summary>
        private int NumberOfResultsToCache = 200;
        public DatasetInfo datasetDetailsView = new DatasetInfo();


        private ListView listView;
        private ContextMenuStrip datasetContextMenuStrip;
        private ToolStripMenuItem zoomToToolStripMenuItem;
        private ToolStripMenuItem showMetadataToolStripMenuItem;
        private PagingControl pagingControl;
        /// <summary>
        /// Item whose icon the pointer is over. UpdateDatasetInfoPanel reads it from pool threads
        /// to detect stale thumbnail renders.
        /// </summary>
        private ListViewItem currentDatasetInfoItem;
        private Server currentlySelectedServer;
        private ResultsControl resultControl;
        private int totalResults;
        /// <summary>
        /// While true, SelectDataset checks matching items without changing the selection.
        /// </summary>
        private bool selectAll;
        /// <summary>
        /// A single shared placeholder row. Mouse handlers compare against it by reference and skip
        /// it, because its Tag holds no dataset.
        /// </summary>
        private ListViewItem noresults;

        /// <summary>
        /// Hooks the list view's events and builds the right-click menu. The menu is not assigned
        /// to the control; listView_MouseUp shows it by hand.
        /// </summary>
        public ResultListView(ResultsControl resultControl, ListView listView, PagingControl pagingControl)
        {
            this.listView = listView;
            this.resultControl = resultControl;
            this.pagingControl = pagingControl;
            this.listView.SmallImageList = DataTypeImageList.DataTypeImages;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            this.listView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView_ItemCheck);
            this.listView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_MouseUp);
            this.listView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView_MouseMove);
            this.listView.MouseLeave += new System.EventHandler(this.listView_MouseLeave);
            this.listView.Leave += new System.EventHandler(this.listView_Leave);

            this.zoomToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToToolStripMenuItem.Name = _n("zoomToToolStripMenuItem");
            this.zoomToToolStripMenuItem.Text = @_("&Zoom To Dataset");
            this.zoomToToolStripMenuItem.Click += new System.EventHandler(this.zoomToToolStripMenuItem_Click);

            this.showMetadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showMetadataToolStripMenuItem.Name = _n("showMetadataToolStripMenuItem");
            this.showMetadataToolStripMenuItem.Text = @_("&Show Metadata");
            this.showMetadataToolStripMenuItem.Click += new System.EventHandler(this.showMetadataToolStripMenuItem_Click);

            this.datasetContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.datasetContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomToToolStripMenuItem,
            this.showMetadataToolStripMenuItem});
            this.datasetContextMenuStrip.Name = _n("contextMenuServerSelectedTreeView");

            noresults = new ListViewItem(new string[] { @_("No results"), "" });
        }

        /// <summary>
        /// Clears list items directly, so it must run on the UI thread. The generation is bumped
        /// before the cache is cleared, so an in-flight PopulateDatasets fails its generation check
        /// instead of writing into the new, empty cache.
        /// </summary>
        public void NewSearch()
        {
            resultControl.ShowLoadingListView();
            lock (this.currentlySelectedServerLock)
            {
                if (this.currentlySelectedServer != resultControl.CurrentSelectedServer)
                {
                    this.currentlySelectedServer = resultControl.CurrentSelectedServer;
                }
                this.searchGeneration++;
            }
            lock (this.cachedResults)
            {
                cachedResults.Clear();
            }
            listView.Items.Clear();
            // Resets the pager to zero results until the count arrives.
            InitializePagingControl(0);
            DelegateWorkToThreadPool.QueueWorkItem(CalculateTotalNumberOfDatasets);
        }

        /// <summary>
        /// Matches items by Name, not by reference. Unchecking a checked item raises ItemCheck and
        /// so DatasetChecked.
        /// </summary>
        public void UnselectDataset(Dataset.Dataset dataset)
        {
            foreach (ListViewItem l in listView.Items)
            {
                if (l.Tag != null && ((Dataset.Dataset)l.Tag).Name == dataset.Name)
                {
                    l.Checked = false;
                }
            }
        }

        /// <summary>
        /// Checks every item whose dataset has the same Name. Unless selectAll is set, it also
        /// selects that item, first clearing other selections when neither Shift nor Ctrl is held.
        /// </summary>
        public void SelectDataset(Dataset.Dataset dataset)
        {
            foreach (ListViewItem l in listView.Items)
            {
                if (l.Tag != null && ((Dataset.Dataset)l.Tag).Name == dataset.Name)
                {
                    l.Checked = true;
                    if (!selectAll)
                    {
                        if ((Control.ModifierKeys & Keys.Shift) == 0 && (Control.ModifierKeys & Keys.Control) == 0)
                        {
                            listView.SelectedItems.Clear();
                        }
                        l.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Checking the item first raises DatasetChecked, so listeners learn of the dataset before
        /// the zoom request. Needs at least one selected item.
        /// </summary>
        private void zoomToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectItemIfUnselected(listView.SelectedItems[0]);
            if (this.DatasetZoomTo != null)
            {
                Dataset.Dataset datasetSelected = listView.SelectedItems[0].Tag as Dataset.Dataset;
                this.DatasetZoomTo(sender, new DatasetArgs(currentlySelectedServer, datasetSelected));
            }
        }

        /// <summary>
        /// Same order as zoom: the item is checked first, then DatasetShowMetadata is raised for
        /// the first selected item.
        /// </summary>
        private void showMetadataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectItemIfUnselected(listView.SelectedItems[0]);
            if (this.DatasetShowMetadata != null)
            {
                Dataset.Dataset datasetSelected = listView.SelectedItems[0].Tag as Dataset.Dataset;
                this.DatasetShowMetadata(sender, new DatasetArgs(currentlySelectedServer, datasetSelected));
            }
        }

        private void SelectItemIfUnselected(ListViewItem item)
        {
            if (!item.Checked)
            {
                item.Checked = true;
            }
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.DatasetSelected != null && listView.SelectedItems.Count > 0)
            {
                Dataset.Dataset datasetSelected = listView.SelectedItems[0].Tag as Dataset.Dataset;

                this.DatasetSelected(sender, new DatasetArgs(currentlySelectedServer, datasetSelected));
            }
        }

        /// <summary>
        /// ItemCheck fires before Checked changes, so negating the current value gives the new
        /// state. For example, ticking an unchecked item reports true.
        /// </summary>
        private void listView_ItemCheck(object sender, ItemCheckEventArgs e)
        {

            if (this.DatasetChecked != null)
            {
                Dataset.Dataset checkedDataset = listView.Items[e.Index].Tag as Dataset.Dataset;
                this.DatasetChecked(sender, new DatasetCheckedArgs(currentlySelectedServer, checkedDataset, !listView.Items[e.Index].Checked));
            }
        }

        /// <summary>
        /// A right click over a dataset row opens the menu at the pointer. Clicks on empty space,
        /// where the item is null, or on the placeholder row do nothing.
        /// </summary>
        private void listView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                ListViewItem item = listView.GetItemAt(e.X, e.Y);
                // Make sure that the click isn't on the no results line. Causes errors when trying to access dataset information.
                if (item == noresults)
                {
                    return;
                }

                if (item != null)
                {
                    datasetContextMenuStrip.Show(listView, e.X, e.Y);
                }

            }
        }

        /// <summary>
        /// The popup is refreshed only when the pointer enters a different item and is over that
        /// item's icon. Moving within the same item changes nothing, and being off the icon or off
        /// all items hides the popup.
        /// </summary>
        private void listView_MouseMove(object sender, MouseEventArgs e)
        {
            ListViewItem listItem = listView.GetItemAt(e.X, e.Y);
            if (listItem != null)
            {
                // Make sure that the hover isn't on the no results line. Causes errors when trying to access dataset information.
                if (listItem == noresults)
                {
                    return;
                }


                if (listItem != currentDatasetInfoItem)
                {
                    Rectangle bounds = listItem.GetBounds(ItemBoundsPortion.Icon);
                    if (bounds.Contains(listItem.ListView.PointToClient(Cursor.Position)))
                    {
                        Point imagePoint = listItem.ListView.PointToScreen(new Point(bounds.Right, listItem.Bounds.Top));
                        Rectangle listViewRight = listItem.ListView.RectangleToScreen(listItem.ListView.Bounds);

                        // X is the icon's right edge plus 2, capped 15 pixels left of the right
                        // edge of the screen rectangle built from the list view's bounds. Y is the
                        // item's top plus 18.
                        datasetDetailsView.SetTopLeft(Math.Min(imagePoint.X + 2, listViewRight.Right - 15), imagePoint.Y + 18);

                        String title = listItem.Text;
                        // A 45-character title becomes its first 30 characters followed by "...".
                        if (title.Length > 30)
                        {
                            title = String.Format("{0}...", title.Substring(0, 30));
                        }
                        datasetDetailsView.SetTitle(title);
                        currentDatasetInfoItem = listItem;
                        datasetDetailsView.DetailsShow(resultControl);

                        // The popup is already shown at this point; the thumbnail is rendered
                        // afterwards on a pool thread.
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
        /// Hides the popup without clearing currentDatasetInfoItem, so coming back to the same item
        /// does not reopen it until another item is hovered.
        /// </summary>
        private void listView_MouseLeave(object sender, EventArgs e)
        {
            datasetDetailsView.DetailsHide();
        }

        private void listView_Leave(object sender, EventArgs e)
        {
            datasetDetailsView.DetailsHide();
        }


        /// <summary>
        /// Runs on a pool thread. It captures the hovered item and renders a thumbnail at the
        /// popup's size. The thumbnail is applied only if the hovered item still carries the same
        /// dataset object, so a slow render for an item the pointer has left does not replace a
        /// newer one.
        /// </summary>
        private void UpdateDatasetInfoPanel(object info)
        {
            ListViewItem hoveredItem = currentDatasetInfoItem;
            if (hoveredItem == null)
            {
                return;
            }
            Dataset.Dataset ds = hoveredItem.Tag as Dataset.Dataset;

            if (currentlySelectedServer == null || ds == null)
            {
                return;
            }

            Image thumbnail = currentlySelectedServer.RenderDatasetThumbnail(ds, datasetDetailsView.ThumbnailWidth, datasetDetailsView.ThumbnailHeight);

            ListViewItem stillHovered = currentDatasetInfoItem;
            if (stillHovered != null && stillHovered.Tag == ds)
            {
                datasetDetailsView.SetThumbnail(thumbnail);
            }
        }

        /// <summary>
        /// Called from both the UI thread and pool threads, and routed through the pager's
        /// SafeInvoke.
        /// </summary>
        private void InitializePagingControl(int totalResults)
        {
            this.pagingControl.SafeInvoke(() => { this.pagingControl.Init(totalResults); }, true);
        }

        /// <summary>
        /// Runs on a pool thread and requires a selected server. It captures the server and
        /// generation and asks the server for the total match count. Only if neither changed in the
        /// meantime does it store the count and queue the first page fetch; otherwise the count is
        /// discarded.
        /// </summary>
        internal void CalculateTotalNumberOfDatasets(object unused)
        {
            Server pastSelectedServer = currentlySelectedServer;
            int pastSearch = searchGeneration;

            // -1 is shown while the count is pending.
            resultControl.ShowTotalNumberOfDatasetsForListview(-1);

            int newTotal = pastSelectedServer.GetSearchCount(resultControl.CurrentFreeTextSearch, resultControl.CurrentSMQSearch, resultControl.CurrentAOI, resultControl.CurrentEntirelyWithin, 0, 0);

            lock (this.currentlySelectedServerLock)
            {
                if (this.currentlySelectedServer == pastSelectedServer && pastSearch == this.searchGeneration)
                {
                    totalResults = newTotal;

                    DelegateWorkToThreadPool.QueueWorkItem(PopulateDatasets, "0");
                    resultControl.ShowTotalNumberOfDatasetsForListview(totalResults);
                }
            }
        }

        /// <summary>
        /// Reports whether any of the up to 23 cache slots from startCount is a null placeholder.
        /// For example, with a cache of 250 and startCount 240, 10 slots are checked. When
        /// startCount is past the cache, the loop bound is negative and nothing is checked.
        /// </summary>
        private Boolean HasNullValuesInCache(int startCount)
        {
            lock (this.cachedResults)
            {
                for (int i = 0; i < Math.Min(23, cachedResults.Count - startCount); ++i)
                {
                    if (cachedResults[startCount + i] == null)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Fetches and shows the page that starts at the offset passed as a string. Input that does
        /// not parse only hides the loading indicator.
        /// </summary>
        internal void PopulateDatasets(object info)
        {
            int startCount = 0;
            if (!Int32.TryParse(info as String, out startCount))
            {
                resultControl.HideLoadingListView();
                return;
            }

            Server pastSelectedServer = currentlySelectedServer;
            int pastSearch = searchGeneration;

            // && binds tighter than ||. A block is fetched when the cache is incomplete and the
            // page's 23 rows reach the cache end, or when the page holds placeholders. For
            // example, with 200 of 500 cached and offset 184: 184 + 23 = 207 >= 200, so a block is
            // fetched from 184.
            if (cachedResults.Count < totalResults && startCount + 23 >= cachedResults.Count || HasNullValuesInCache(startCount))
            {
                resultControl.ShowLoadingListView();


                Boolean entirelyWithin = resultControl.CurrentEntirelyWithin;
                // For DAP servers at version DAP12_1_or_Lower, entirelyWithin is sent as false
                // whatever the UI setting.
                if ((currentlySelectedServer.Type == ServerType.DAP) && (((DAPServer)currentlySelectedServer).Version == Connection.ServerType.DAP12_1_or_Lower))
                {
                    entirelyWithin = false;
                }
                // Requests NumberOfResultsToCache results starting at startCount. The call runs
                // outside the locks, so NewSearch can proceed meanwhile.
                List<Dataset.Dataset> moreResults = currentlySelectedServer.Search(
                        null,
                        resultControl.CurrentFreeTextSearch,
                        resultControl.CurrentSMQSearch,
                        resultControl.CurrentAOI,
                        entirelyWithin,
                        0,
                        startCount,
                        NumberOfResultsToCache
                    );
                lock (this.currentlySelectedServerLock)
                {
                    //Server has not changed while looking for results
                    if (pastSelectedServer == currentlySelectedServer && pastSearch == searchGeneration)
                    {
                        // Only the first page re-initialises the pager with the real total.
                        if (startCount == 0)
                        {
                            InitializePagingControl(totalResults);
                        }
                        lock (this.cachedResults)
                        {
                            // Overlap case: only the existing slots the new block covers are
                            // removed, then the whole block is inserted. For example, with a cache
                            // of 200, offset 184 and 200 results, 16 slots are removed and 200
                            // inserted, giving a count of 384.
                            if (startCount < cachedResults.Count)
                            {
                                cachedResults.RemoveRange(startCount, Math.Min(moreResults.Count, cachedResults.Count - startCount));
                                cachedResults.InsertRange(startCount, moreResults);
                            }
                            else
                            {
                                // Gap case: pads with nulls up to startCount so indexes stay
                                // aligned. For example, with a cache of 200 and offset 460, 260
                                // nulls are added before the block.
                                for (int i = cachedResults.Count; i < startCount; ++i)
                                {
                                    cachedResults.Add(null);
                                }
                                cachedResults.AddRange(moreResults);
                            }

                        }

                    }
                }
            }

            resultControl.HideLoadingListView();
            //Server has not changed while looking for results
            lock (this.currentlySelectedServerLock)
            {
                // Rows are shown only for the current search; a stale run leaves the list to the
                // newer search.
                if (pastSelectedServer == currentlySelectedServer && pastSearch == searchGeneration)
                {
                    //Server has found more results
                    if (totalResults - startCount > 0)
                    {
                        // Takes 23 rows, or fewer on the last page. For example, with a total of
                        // 50 and offset 46, 4 rows are taken.
                        AddDatasetsToListView(cachedResults.GetRange(startCount, Math.Min(23, (totalResults - startCount))));
                    }
                    else
                    {
                        // An empty list makes AddDatasetsToListView show the placeholder row.
                        AddDatasetsToListView(new List<Dataset.Dataset>());
                    }
                }
            }



            if (ResetMetadata != null)
            {
                ResetMetadata(this, null);
            }
        }

        /// <summary>
        /// Rebuilds all rows through SafeInvoke. An empty list yields the disabled, checkbox-less
        /// "No results" row. Otherwise each dataset becomes a row with its title, hierarchy (DAP
        /// servers only, blank for others) and type icon, pre-checked when
        /// SeekerMainForm.SelectedDatasets holds a dataset with the same Name.
        /// </summary>
        private void AddDatasetsToListView(List<Dataset.Dataset> datasets)
        {

            this.listView.SafeInvoke(() =>
            {
                try
                {
                    // Re-enabled here because the placeholder case disables the list.
                    listView.Enabled = true;

                    listView.Groups.Clear();
                    listView.Items.Clear();
                    if (datasets.Count == 0)
                    {
                        listView.Items.Add(noresults);
                        // Must come after Add, because the Win32 call needs the item's index in
                        // the control.
                        HideCheckBox(listView, listView.Items[0]);
                        listView.Enabled = false;
                        return;
                    }
                    foreach (Dataset.Dataset d in datasets)
                    {
                        String hierarchy = String.Empty;
                        if (resultControl.CurrentSelectedServer.Type == ServerType.DAP)
                        {
                            // The cast assumes every dataset from a DAP server is a DapDataset.
                            hierarchy = ((DapDataset)d).Hierarchy;
                        }

                        ListViewItem item = new ListViewItem(new string[] { d.Title, hierarchy }, (DataTypeImageList.GetImageIndex(d.Type)));
                        item.Tag = d;

                        foreach(System.Tuple<Dataset.Dataset, Server> tup in SeekerMainForm.SelectedDatasets)
                        {
                            if(tup.Item1.Name == d.Name)
                            {
                                item.Checked = true;
                                break;
                            }
                        }
                        listView.Items.Add(item);
                    }
                }
                catch { }
            }, true);
        }
    }
}
