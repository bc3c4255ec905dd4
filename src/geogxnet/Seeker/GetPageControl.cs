/*
 * Lists the datasets chosen on the results page in four list groups (DAP, Web, Desktop, Image),
 * lets the user check, remove and configure them, and starts downloads through the embedded
 * download settings control. LoadSelections rebuilds each group whose source is marked dirty, then
 * copies the list and queues two thread-pool workers. One worker turns the selections into Dataset
 * objects and hands them to the settings control. The other queries each DAP server for a
 * disclaimer and the Extract permission and updates icons, tooltips and check states. The two busy
 * flags they share make the UI handlers ignore input until both finish, and whichever worker ends
 * last re-enables the buttons and stops the progress bar. Every UI change made from a worker goes
 * through a helper that re-invokes itself on the UI thread and swallows exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixritra.GX.DappleGetData;
using Ixritra.GX.GetData;
using System.Text.RegularExpressions;
using System.Drawing;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using System.Threading;
using Ixritra.GX.GetData.Extract;
using System.Collections;
using Ixritra.GX.GetData.FindDataControl.Dataset;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.DappleSearch.Data;
using DapProxy;
using Ixritra.Dap.Common;
using Ixritra.DappleSearchClient;
using Ixritra.GX.Seeker.General;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Seeker
{
    [Translation("core", "GX/Seeker")]
    public class GetPageControl : TranslateUserControl
    {
        /// <summary>
        /// Sets images, group headers, event handlers and splitter limits after the designer layout
        /// is built, then applies the normal anchors.
        /// </summary>
        public GetPageControl()
        {
            // The designer controls must exist before they can be translated or given images.
            InitializeComponent();
            TranslateControls();
            // The context menu strip belongs to the components container rather than to Controls,
            // so it is translated with a separate call.
            TranslateControl(datasetContextMenuStrip);

            // The shared GeneralUI images replace the ones the designer loads from resources.
            optionsToggler.Image = GeneralUI.DownloadOptionsExtender;
            topLeftCornerPictureBox.Image = GeneralUI.TopLeftCorner;
            topRightCornerPictureBox.Image = GeneralUI.TopRightCorner;
            bottomLeftCornerPictureBox.Image = GeneralUI.BottomLeftCorner;
            bottomRightCornerPictureBox.Image = GeneralUI.BottomRightCorner;
            rightPictureBox.BackgroundImage = GeneralUI.RightRail;
            bottomPictureBox.BackgroundImage = GeneralUI.BottomRail;

            // Under ArcGIS the Get button takes the system control colour, and the progress bar
            // gets its own thread-pool routine.
            if (Configuration.bIsArcGIS())
            {
                getButton.BackColor = System.Drawing.SystemColors.Control;
                // The progress bar is driven by a separate thread-pool routine when running under
                // ArcGIS.
                DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(GeneralUI.RunProgressBar), progressBar);
            }

            // Each key must match the name of a group loaded from the designer resources, because
            // the load and remove code compares items against these four fields.
            dapGroup = listView.Groups["dapListViewGroup"];
            dapGroup.Header = _("DAP");
            webGroup = listView.Groups["webListViewGroup"];
            webGroup.Header = _("Web");
            desktopGroup = listView.Groups["desktopListViewGroup"];
            desktopGroup.Header = _("Desktop");
            imageGroup = listView.Groups["imageListViewGroup"];
            imageGroup.Header = _("Image");

            // Every ImageIndex used in this control, including the error and preparation-failed
            // icons, is an index into this shared image list.
            listView.SmallImageList = DataTypeImageList.DataTypeImages;

            // The toggler and mouse handlers are attached here; the designer attaches the Get
            // button, check, selection and menu handlers.
            optionsToggler.Click += new EventHandler(optionsToggler_Click);

            listView.MouseUp += new MouseEventHandler(listView_MouseUp);

            // Panel2_SizeChanged tracks options-panel width changes against previousPanel2Width.
            splitContainer.Panel2.SizeChanged += new EventHandler(Panel2_SizeChanged);
            // Fixing both minimum sizes to their designer widths stops the splitter from shrinking
            // either panel.
            splitContainer.Panel1MinSize = splitContainer.Panel1.Width;
            splitContainer.Panel2MinSize = splitContainer.Panel2.Width;
            // Panel2_SizeChanged computes its deltas against this starting width.
            previousPanel2Width = splitContainer.Panel2.Width;

            // Reflows the empty-state label text through the shared helper.
            GX.GetData.GetData.SetMultilineTextForControl(noSelectionsLabel, noSelectionsLabel.Text, 40);
            // The check boxes are hidden, but each item's Checked value is still set and read:
            // getButton_Click disables every unchecked item, and SetListViewItemCheck clears it
            // for restricted datasets.
            listView.CheckBoxes = false;
            // Sets the anchors used for normal resizing; ToggleOptionsExtension removes them and
            // sets them again around each width change.
            AnchorControls();
        }//End of GetPageControl()

        /// <summary>
        /// First icon seen for each item Name, used to restore an item once its options error
        /// clears; LoadSelections empties it whenever the list is rebuilt.
        /// </summary>
        private SortedList<string, int> listOfOrginalImageIndexes = new SortedList<string, int>();

        /// <summary>
        /// First tooltip seen for each item Name, kept in step with the icon store and restored
        /// with it.
        /// </summary>
        private SortedList<string, string> listOfOrginalToolTips = new SortedList<string, string>();

        /// <summary>
        /// The Bing item is always excluded from downloads once the transfer completes.
        /// </summary>
        private string BING_ITEM_NAME = _n("bing");

        /// <summary>
        /// Setting the find-data control also passes it to the settings control, so both work
        /// against the same instance.
        /// </summary>
        public FindDataControl BuddyFindDataControl
        {
            get { return buddyFindDataControl; }
            set { buddyFindDataControl = value; downloadSettingsControl.BuddyFindDataControl = value; }
        }

        /// <summary>
        /// True only while ToggleOptionsExtension is changing the width, so code that reacts to the
        /// resize can tell a toggle from a user resize.
        /// </summary>
        public bool TogglingOptionsExtension
        {
            get;
            private set;
        }

        /// <summary>
        /// Supplies the four selection lists and their dirty flags; it must be set before
        /// LoadSelections, the remove menu or the workers run.
        /// </summary>
        public ResultsPageControl BuddyResultsPageControl
        {
            get;
            set;
        }

        /// <summary>
        /// Supplies SearchDirty and the bounding box handed to the settings control with the
        /// layers.
        /// </summary>
        public SearchPageControl BuddySearchPageControl
        {
            get;
            set;
        }

        /// <summary>
        /// Passes true so that a window already too wide gets a message box instead of failing
        /// silently.
        /// </summary>
        private void optionsToggler_Click(object sender, EventArgs e)
        {
            ToggleOptionsExtension(true);
        }//End of  optionsToggler_Click()

        /// <summary>
        /// Blocks the download if any item shows the error icon; otherwise disables unchecked
        /// items, strips old status suffixes and starts the download with MarkDownloadComplete as
        /// callback.
        /// </summary>
        private void getButton_Click(object sender, EventArgs e)
        {
            // Nothing happens while a background pass is still running.
            if (!transferringSelections && !updatingIconsToReflectPermissions)
            {
                // Icons are refreshed first so that options errors block the download below.
                UpdateIconsToReflectDownloadOptionsErrors();

                // One item with the error icon is enough to stop the whole download; the user has
                // to fix or remove it first.
                bool hasError = false;
                foreach (ListViewItem i in listView.Items)
                {
                    if (i.ImageIndex.Equals(DataTypeImageList.ErrorImageIndex))
                    {
                        hasError = true;
                        break;
                    }
                }
                if (!hasError)
                {
                    // Runs only when no error icon was found, so a blocked attempt leaves check
                    // states and item text untouched.
                    foreach (ListViewItem i in listView.Items)
                    {
                        // Unchecked items are disabled just before download to match the list.
                        if (!i.Checked)
                        {
                            downloadSettingsControl.DisableDownload(i.Name);
                        }
                        // Strips any earlier " - Download Complete/Failed" suffix so the status is
                        // not appended twice.
                        i.Text = Regex.Replace(i.Text, _(" - Download.*$"), "");
                    }
                    // The callback is set again before each download so results come back to
                    // MarkDownloadComplete.
                    downloadSettingsControl.DownloadCompleteCallBack = new MarkDownloadComplete(MarkDownloadComplete);
                    downloadSettingsControl.Download();
                }
            }
        }//End of getButton_Click()

        /// <summary>
        /// Called back by the settings control. Items that have since been removed are ignored.
        /// </summary>
        public void MarkDownloadComplete(string item, bool downloaded)
        {
            // The key is the item Name: UniqueName for DAP, Desktop and Image items, the suffixed
            // unique name for web items.
            if (!listView.Items.ContainsKey(item))
            {
                return;
            }
            if (downloaded)
            {
                // The suffix is stripped again by getButton_Click and LoadSelections, so a later
                // download starts from the plain title.
                listView.Items[item].Text = string.Format(_("{0} - Download Complete"), listView.Items[item].Text);
            }
            else
            {
                listView.Items[item].Text = string.Format(_("{0} - Download Failed"), listView.Items[item].Text);
            }
            // Column widths are refit because the suffix makes the text longer.
            RefreshColumns();
        }//End of MarkDownloadComplete()

        /// <summary>
        /// RefreshColumns may be called from a download thread, so it marshals onto the UI thread.
        /// </summary>
        private void RefreshColumns()
        {
            try
            {
                // Invoke blocks the calling thread until the UI thread has run the resize.
                if (listView.InvokeRequired)
                {
                    Action refreshColumns = new Action(RefreshColumns);
                    this.Invoke(refreshColumns);
                }
                else
                {
                    listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            }
            catch
            {
                // Do nothing, form must have closed!
            }
        }//End of RefreshColumns()

        /// <summary>
        /// Marks each item whose download settings are invalid with the error icon and a fixed
        /// tooltip, and restores the saved icon and tooltip of every other item.
        /// </summary>
        public void UpdateIconsToReflectDownloadOptionsErrors()
        {
            #region Backup list image indexes and tool tips
            // The first icon and tooltip seen for each name are stored once and restored when the
            // options error clears. LoadSelections clears this store.
            foreach (ListViewItem i in listView.Items)
            {
                if (!listOfOrginalImageIndexes.ContainsKey(i.Name))
                {
                    listOfOrginalImageIndexes.Add(i.Name, i.ImageIndex);
                    listOfOrginalToolTips.Add(i.Name, i.ToolTipText);
                }
            }
            #endregion Backup list image indexes and tool tips

            // The settings control decides which settings are invalid; the IDs it returns are
            // compared with item Names.
            IList<string> invalidIDs = downloadSettingsControl.ListDatasetsWithInvalidSettings();

            foreach (ListViewItem i in listView.Items)
            {
                if (invalidIDs.Contains(i.Name))
                {
                    // SetListViewItemImageIndex leaves a preparation-failed icon in place, so such
                    // an item keeps that icon even when its options are invalid.
                    SetListViewItemImageIndex(i.Index, DataTypeImageList.ErrorImageIndex);
                    i.ToolTipText = _("Dataset cannot be retrieved due to an error in options");
                }
                else
                {
                    // Throws if a name was somehow never backed up, but the loop above records
                    // every current item.
                    SetListViewItemImageIndex(i.Index, listOfOrginalImageIndexes[i.Name]);
                    // The tooltip comes from the same backup pass as the icon, so both return
                    // together.
                    i.ToolTipText = listOfOrginalToolTips[i.Name];
                }
            }
        }//End of UpdateIconsToReflectDownloadOptionsErrors()

        #region Right-clicks and removals
        /// <summary>
        /// Opens the remove menu on right-click over an item, but not while a background pass is
        /// running.
        /// </summary>
        private void listView_MouseUp(object sender, MouseEventArgs e)
        {
            // The single & still evaluates both flags, and the menu only opens over an item.
            if (e.Button.Equals(MouseButtons.Right) && !transferringSelections & !updatingIconsToReflectPermissions)
            {
                // GetItemAt returns null over empty space, so clicks below the last item do
                // nothing.
                ListViewItem item = listView.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    datasetContextMenuStrip.Show(listView, e.X, e.Y);
                }
            }
        }//End of listView_MouseUp()
        /// <summary>
        /// Removes every selected item: it disables the download, tells the results page to drop
        /// the selection, then removes the list item.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Records whether anything was removed, so the results page and the empty state are
            // updated once after the loop.
            bool somethingRemoved = false;

            // The decrement after RemoveAt keeps the loop on the item that moved into the freed
            // index.
            for (int i = 0; i < listView.Items.Count; i++)
            {
                if (listView.Items[i].Selected)
                {
                    //Remove from download settings control
                    downloadSettingsControl.DisableDownload(listView.Items[i].Name);

                    //Remove from listView
                    if (listView.Items[i].Group.Equals(dapGroup))
                    {
                        BuddyResultsPageControl.RemoveOneDapSelection(listView.Items[i].Name);
                    }
                    else if (listView.Items[i].Group.Equals(webGroup))
                    {
                        // Web items are dropped by the layer ID kept in Tag, because their Name
                        // holds the suffixed unique name rather than an ID the results page knows.
                        BuddyResultsPageControl.RemoveOneWebSelection(Convert.ToString(listView.Items[i].Tag));
                    }
                    else if (listView.Items[i].Group.Equals(desktopGroup))
                    {
                        BuddyResultsPageControl.RemoveOneDesktopSelection(listView.Items[i].Name);
                    }
                    else if (listView.Items[i].Group.Equals(imageGroup))
                    {
                        BuddyResultsPageControl.RemoveOneImageSelection(listView.Items[i].Name);
                    }
                    listView.Items.RemoveAt(i--);
                    somethingRemoved = true;
                }
            }

            if (somethingRemoved)
            {
                // Called once after the loop, with the results page already updated.
                BuddyResultsPageControl.HandleTabSelection();
                // When the list becomes empty, the empty-state label and cover line come back and
                // Get is disabled, as in LoadSelections.
                if (listView.Items.Count == 0)
                {
                    noSelectionsLabel.Show();
                    coverLine.Show();
                    getButton.Enabled = false;
                }
            }
        }//End of removeToolStripMenuItem_Click()
        #endregion Right-clicks and removals

        #region List view selections
        /// <summary>
        /// Shows the download options for the single selected item; any other number of selected
        /// items passes null to the settings control.
        /// </summary>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While a background pass runs, selection is cleared so no options panel opens.
            if (transferringSelections || updatingIconsToReflectPermissions)
            {
                listView.SelectedItems.Clear();
                return;
            }
            #region Single selection
            // Only a single selected item shows its options; zero or several items pass null.
            if (listView.SelectedItems.Count == 1)
            {
                downloadSettingsControl.DisplayDownloadOptions(listView.SelectedItems[0].Name);
            }
            #endregion Single selection
            #region Multiple selection
            else
            {
                downloadSettingsControl.DisplayDownloadOptions(null);
            }
            #endregion Multiple selection
        }//End of listView_SelectedIndexChanged()

        /// <summary>
        /// Keeps the settings control in step with each item's Checked value; checking enables that
        /// item's download and unchecking disables it.
        /// </summary>
        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item != null)
            {
                if (e.Item.Checked)
                {
                    downloadSettingsControl.EnableDownload(e.Item.Name);
                }
                else
                {
                    downloadSettingsControl.DisableDownload(e.Item.Name);
                }
            }
        }//End of listView_ItemChecked()
        #endregion List view selections

        #region Panel resizing
        /// <summary>
        /// Keeps the find-data control's options width and the parent's minimum width in step with
        /// the options panel. Example: Panel2 grows from 300 to 320, so OPTIONS_EXTENSION grows by
        /// 20 and the parent minimum width becomes PARENT_ORIGINAL_WIDTH plus the new extension.
        /// </summary>
        private void Panel2_SizeChanged(object sender, EventArgs e)
        {
            // While the options panel is showing, any change in its width is added to
            // OPTIONS_EXTENSION and the parent's minimum width, so the parent never becomes
            // narrower than the content.
            int difference = splitContainer.Panel2.Width - previousPanel2Width;
            if (difference != 0)
            {
                // previousPanel2Width moves forward only when a change is applied here, which
                // needs the options panel showing and a find-data control set.
                if (optionsShowing && buddyFindDataControl != null)
                {
                    BuddyFindDataControl.OPTIONS_EXTENSION += difference;
                    previousPanel2Width = splitContainer.Panel2.Width;

                    BuddyFindDataControl.Parent.MinimumSize = new Size(BuddyFindDataControl.PARENT_ORIGINAL_WIDTH + BuddyFindDataControl.OPTIONS_EXTENSION, BuddyFindDataControl.Parent.MinimumSize.Height);
                }
            }
        }//End of Panel2_SizeChanged()
        #endregion Panel resizing
        /// <summary>
        /// Needs BuddyFindDataControl and its Parent to be set, since the splitter position comes
        /// from the parent's width.
        /// </summary>
        public void SetControlDistances()
        {
            // Places the splitter at 84.2% of the parent's width; for example, a parent 1000 wide
            // gives 842.
            splitContainer.SplitterDistance = Convert.ToInt32(Convert.ToDouble(BuddyFindDataControl.Parent.Width) * 0.842);
            // The minimum sizes are pinned to the current panel widths so the user cannot drag
            // them smaller.
            splitContainer.Panel1MinSize = splitContainer.Panel1.Width;
            splitContainer.Panel2MinSize = splitContainer.Panel2.Width;
            // Resetting the stored width keeps this layout change from counting as a delta in
            // Panel2_SizeChanged.
            previousPanel2Width = splitContainer.Panel2.Width;
        }//End of SetControlDistances()

        #region Load Selections
        /// <summary>
        /// Rebuilds the list from the results page selections, shows the empty state when nothing
        /// is selected, and starts the background transfer and permission pass when any source
        /// changed.
        /// </summary>
        public void LoadSelections()
        {
            // Get starts enabled and is turned off below when there is no host handle or no item.
            getButton.Enabled = true;
            // A zero handle means no host environment is present, so downloading is disabled.
            if (IntPtr.Zero == CGX_NET.GetGeoGXHandle())
            {
                getButton.Enabled = false;
            }

            // The backups are keyed by item Name and are refilled by the next options-error check.
            listOfOrginalImageIndexes.Clear();
            listOfOrginalToolTips.Clear();

            // Hidden first; shown again below only if the list ends up empty.
            noSelectionsLabel.Hide();
            coverLine.Hide();

            // A changed search throws away every earlier selection before the reload.
            if (BuddySearchPageControl.SearchDirty)
            {
                BuddyResultsPageControl.ClearAllSelections();
            }

            //Load selections for DAP
            LoadDapSelections();

            //Load selections for Web
            LoadWebSelections();

            //Load selections for Desktop
            LoadDesktopSelections();

            //Load selections for Image
            LoadImageSelections();

            if (listView.Items.Count == 0)
            {
                noSelectionsLabel.Show();
                coverLine.Show();
                getButton.Enabled = false;
            }

            // Background preparation runs only when at least one selection source has changed.
            if (BuddyResultsPageControl.DapSelectionsDirty || BuddyResultsPageControl.WebSelectionsDirty ||
                BuddyResultsPageControl.DesktopSelectionsDirty || BuddyResultsPageControl.ImageSelectionsDirty)
            {
                // An empty text shows the marquee bar with no label.
                StartProgress(string.Empty);
                // Search and results buttons stay disabled until the last worker re-enables them.
                BuddyFindDataControl.DisableSearchAndResultsButtons();

                //thread should not use listview selections, because file is saved based on selections in listview
                ListView copyListView = new ListView();
                foreach (ListViewItem selectedItem in listView.Items)
                {
                    // Each item is cloned, so the workers read a copy whose item order and indexes
                    // match the live list when it was taken.
                    ListViewItem itemToAdd = (ListViewItem)selectedItem.Clone();
                    //the clone does not carry the Name, so copy it for every group
                    itemToAdd.Name = selectedItem.Name;
                    copyListView.Items.Add(itemToAdd);
                }

                //Caching geoGXHandle as the thread may start executing once the main thread has switched back a new geogx handle assosiated with the new thread state.
                geoGXHandleToUseForAsyncThread = CGX_NET.GetGeoGXHandle();

                // Both workers are queued together and may run in any order. Each one only
                // re-enables the buttons and stops the progress bar when the other flag is already
                // clear.
                DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(TransferSelectionsToDownloadSettingsControl), copyListView);
                DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(UpdateIconsToReflectPermissions), copyListView);
            }

            // Strips status suffixes from items kept from the last load, whose groups were not
            // rebuilt.
            foreach (ListViewItem i in listView.Items)
            {
                i.Text = Regex.Replace(i.Text, _(" - Download.*$"), "");
            }
            // Only the title column is refit, after all four groups have loaded.
            listView.AutoResizeColumn(titleColumn.Index, ColumnHeaderAutoResizeStyle.ColumnContent);
            // The dirty flags are cleared only after the loads and the queued work have read them.
            BuddyResultsPageControl.DapSelectionsDirty = false;
            BuddyResultsPageControl.WebSelectionsDirty = false;
            BuddyResultsPageControl.DesktopSelectionsDirty = false;
            BuddyResultsPageControl.ImageSelectionsDirty = false;
        }//End of LoadSelections()

        /// <summary>
        /// Builds a Dataset for each current selection, skipping DAP and desktop datasets without
        /// the Extract permission, and records any selection that throws while it is built. The
        /// settings control gets the whole list, Bing is disabled, and failed items are marked on
        /// the list.
        /// </summary>
        private void TransferSelectionsToDownloadSettingsControl(object stateInfo)
        {
            // Keyed by the same value as the list item Name for each source, so the UI pass below
            // can find the failed items in the snapshot.
            SortedList<string, string> itemsThatGeoGXCouldNotPrepare = new SortedList<string, string>();

            CGX_NET cgxnet = null;

            #region Set layers in this.downloadSettingsControl
            // The lock stops a second transfer from running alongside this one. It does not guard
            // the UI helpers, which marshal onto the UI thread themselves.
            lock (this)
            {
                // While this flag is set, right-clicks, selections and the Get button are ignored.
                transferringSelections = true;

                // Built from the handle cached on the UI thread and disposed before the lock is
                // released.
                cgxnet = new CGX_NET(geoGXHandleToUseForAsyncThread);

                List<Dataset> layersToDownload = new List<Dataset>();

                #region DAP
                // A restricted DAP dataset is left out without error; only an exception marks it
                // as not prepared.
                foreach (DataSet dataSet in BuddyResultsPageControl.DapSelections)
                {
                    try
                    {
                        if (!DatasetHasDownloadRestriction(dataSet))
                        {
                            layersToDownload.Add(new DapDataset(dataSet));
                        }
                    }
                    catch
                    {
                        // UniqueName is the Name that LoadDapSelections gives the list item.
                        itemsThatGeoGXCouldNotPrepare.Add(dataSet.UniqueName, dataSet.Title);
                    }
                }
                #endregion DAP
                #region Desktop
                // Desktop datasets follow the same rules as DAP datasets but are wrapped as
                // PersonalDataset.
                foreach (DataSet dataSet in BuddyResultsPageControl.DesktopSelections)
                {
                    try
                    {
                        if (!DatasetHasDownloadRestriction(dataSet))
                        {
                            layersToDownload.Add(new PersonalDataset(dataSet));
                        }
                    }
                    catch
                    {
                        itemsThatGeoGXCouldNotPrepare.Add(dataSet.UniqueName, dataSet.Title);
                    }
                }
                #endregion Desktop
                #region Image
                // Image layers have no permission check; only a failure while wrapping them marks
                // them.
                foreach (ImageLayer layer in BuddyResultsPageControl.ImageSelections)
                {
                    try
                    {
                        layersToDownload.Add(new GeorefImageDataset(layer));
                    }
                    catch
                    {
                        // UniqueName matches the Name that LoadImageSelections gives the list
                        // item.
                        itemsThatGeoGXCouldNotPrepare.Add(layer.UniqueName, layer.LayerData.Name);
                    }

                }
                #endregion Image
                #region Web
                // Problems seen here with duplicates in the name parameter.
                SortedList<string, string> listOfUniqueNames = new SortedList<string, string>();

                foreach (Layer layer in BuddyResultsPageControl.WebSelections)
                {
                    // Rebuilds the list-view names with the same suffixing as LoadWebSelections,
                    // so a web layer that fails preparation is keyed like its list item.
                    string uniqueName = WebSelectionLayer.MakeUniqueName(layer);
                    if (listOfUniqueNames.ContainsKey(uniqueName))
                    {
                        int i = 0;
                        string testString = uniqueName;

                        while (listOfUniqueNames.ContainsKey(testString))
                        {
                            i++;
                            testString = uniqueName + i.ToString();
                        }

                        uniqueName = testString;
                    }
                    listOfUniqueNames.Add(uniqueName, string.Empty);

                    try
                    {
                        // A DAP web layer becomes a DataSet with the same fields and URL rules as
                        // in UpdateIconsToReflectPermissions, and it is checked for the Extract
                        // permission like a DAP selection.
                        if (layer is DAPLayer)
                        {
                            DAPLayer dapLayer = layer as DAPLayer;

                            DataSet dataSet = new DataSet();
                            // This BoundingBox constructor takes the maximum X and Y first, then
                            // the minimums.
                            dataSet.Boundary = new BoundingBox(((Layer)dapLayer).BoundingBox.MaxX, ((Layer)dapLayer).BoundingBox.MaxY, ((Layer)dapLayer).BoundingBox.MinX, ((Layer)dapLayer).BoundingBox.MinY);
                            dataSet.Name = dapLayer.DAPDatasetName;
                            // The URL gets an http prefix if it lacks one and loses trailing
                            // slashes, so it matches the form used for the server lookups.
                            dataSet.Url = Url.EnsureBeginsWithHTTP((dapLayer as Layer).Url).TrimEnd('/');
                            dataSet.Title = (dapLayer as Layer).LayerTitle;
                            dataSet.Type = dapLayer.DAPType;

                            if (!DatasetHasDownloadRestriction(dataSet))
                            {
                                layersToDownload.Add(new DapDataset(dataSet));
                            }
                        }
                        else if (layer is ArcIMSLayer)
                        {
                            ArcIMSLayer arcIMSLayer = layer as ArcIMSLayer;

                            // The DappleSearch box takes the minimums first, converted to float.
                            DappleSearch.BoundingBox boundingBox = new Ixritra.DappleSearch.BoundingBox((float)((Layer)arcIMSLayer).BoundingBox.MinX, (float)((Layer)arcIMSLayer).BoundingBox.MinY, (float)((Layer)arcIMSLayer).BoundingBox.MaxX, (float)((Layer)arcIMSLayer).BoundingBox.MaxY);
                            // Scale values are read with the invariant culture so that they do not
                            // depend on the user's locale.
                            DappleSearch.DataStore.LayerData layerData = new DappleSearch.DataStore.ArcIMSLayerData(boundingBox, arcIMSLayer.ArcIMSServiceName, arcIMSLayer.ArcIMSLayerID, arcIMSLayer.ArcIMSMinScale, arcIMSLayer.ArcIMSMaxScale, System.Globalization.CultureInfo.InvariantCulture);

                            DappleSearch.DataStore.ServerData serverData = DappleSearch.Utility.CreateServerData(Url.EnsureBeginsWithHTTP(layer.Url), DappleSearch.DataStore.ServerData.ServerType.ArcIMSServer);

                            layersToDownload.Add(new GeorefImageDataset(((Layer)arcIMSLayer).LayerTitle, new ImageLayer(serverData, layerData)));
                        }
                        else if (layer is WMSLayer)
                        {
                            WMSLayer wmsLayer = layer as WMSLayer;

                            DappleSearch.BoundingBox boundingBox = new Ixritra.DappleSearch.BoundingBox((float)((Layer)wmsLayer).BoundingBox.MinX, (float)((Layer)wmsLayer).BoundingBox.MinY, (float)((Layer)wmsLayer).BoundingBox.MaxX, (float)((Layer)wmsLayer).BoundingBox.MaxY);
                            // EPSG:4326 is the WGS 84 latitude and longitude system, used here as
                            // the layer's coordinate system.
                            DappleSearch.DataStore.LayerData layerData = new DappleSearch.DataStore.WMSLayerData(wmsLayer.WMSLayerName, (wmsLayer as Layer).LayerTitle, boundingBox, "EPSG:4326");

                            DappleSearch.DataStore.ServerData serverData = DappleSearch.Utility.CreateServerData(Url.EnsureBeginsWithHTTP(layer.Url), DappleSearch.DataStore.ServerData.ServerType.WMSServer);
                            // If the server data is not a WMS type, the cast yields null, the call
                            // below throws, and the layer is listed as not prepared.
                            DappleSearch.DataStore.WMSServerData wmsServerData = serverData as DappleSearch.DataStore.WMSServerData;
                            // Capabilities are fetched from the server before the layer is
                            // wrapped, so a server that cannot be reached fails the layer here.
                            wmsServerData.GetCapabilities();

                            layersToDownload.Add(new GeorefImageDataset((wmsLayer as Layer).LayerTitle, new ImageLayer(serverData, layerData)));
                        }
                    }
                    catch
                    {
                        // Keyed by the suffixed unique name, which is the web list item's Name.
                        itemsThatGeoGXCouldNotPrepare.Add(uniqueName, layer.LayerTitle);
                    }
                }
                #endregion Web

                // Called after every source is collected, so the settings control gets the whole
                // list in one call.
                SetLayersToDownloadOnDownloadSettingsControl(layersToDownload, BuddySearchPageControl.BoundingBox);

                //Bing imagery should not be downloaded.
                downloadSettingsControl.DisableDownload(BING_ITEM_NAME);

                //The button and progress bar can be shutdown here only in cases where transferring takes mush longer than permissions checking
                if (!updatingIconsToReflectPermissions)
                {
                    // Reached only when the permission pass has already finished; otherwise that
                    // pass does this when it ends.
                    BuddyFindDataControl.EnableSearchAndResultsButtons();
                    StopProgress();
                }

                // cgxnet is assigned before anything here can throw and be caught, so it is always
                // non-null at this point.
                if (cgxnet != null)
                {
                    cgxnet.Dispose();
                }

                // Cleared inside the lock, so the permission pass, which checks this flag under
                // the same lock, cannot miss the hand-off.
                transferringSelections = false;
            }
            #endregion Set layers in this.downloadSettingsControl

            #region UI updates
            // The image and tooltip updates run outside the lock and use indexes taken from the
            // snapshot list.
            if (itemsThatGeoGXCouldNotPrepare.Count > 0)
            {
                // Indexes come from the snapshot; they point at the right live items only while
                // the list keeps the order it had when LoadSelections copied it.
                foreach (ListViewItem i in ((ListView)stateInfo).Items)
                {
                    if (itemsThatGeoGXCouldNotPrepare.ContainsKey(i.Name))
                    {
                        // The preparation-failed icon then stays in place, because
                        // SetListViewItemImageIndex will not overwrite it.
                        SetListViewItemImageIndex(i.Index, DataTypeImageList.PreparationFailedImageIndex);
                        // A zero handle means no host environment was available when selections
                        // were loaded, so a different tooltip is shown.
                        if (IntPtr.Zero == geoGXHandleToUseForAsyncThread)
                        {
                            SetListViewItemToolTip(i.Index, _("To retrieve this dataset, Seeker must be running in a Ixritra environment"));
                        }
                        else
                        {
                            SetListViewItemToolTip(i.Index, _("Dataset couldn’t be set for retrieval at this time"));
                        }
                    }
                } if (itemsThatGeoGXCouldNotPrepare.Count == ((ListView)stateInfo).Items.Count)
                {
                    // When every item failed, nothing is left to download, so Get is disabled.
                    // Example: 3 items and 3 failures.
                    DisableGetButton();
                }
            }
            #endregion UI updates
        }//End of TransferSelectionsToDownloadSettingsControl()

        /// <summary>
        /// Looks up each snapshot item among the DAP selections and the DAP web layers, and
        /// refreshes its icon, tooltip and check state from the server's disclaimer and permission
        /// answers.
        /// </summary>
        private void UpdateIconsToReflectPermissions(object stateInfo)
        {
            // This flag is set without a lock, and it makes the UI ignore input until the pass
            // ends.
            updatingIconsToReflectPermissions = true;

            // The loop index i is the item's position in the snapshot and is used as the live list
            // index.
            for (int i = 0; i < ((ListView)stateInfo).Items.Count; i++)
            {
                ListViewItem item = ((ListView)stateInfo).Items[i];

                #region DAP datasets
                bool foundDap = false;

                // A DAP item is matched by its Name against the DAP selections. Otherwise a web
                // item is matched by the layer ID stored in Tag, and only DAPLayer web items are
                // checked for permissions.
                if (!string.IsNullOrEmpty(item.Name))
                {
                    // DAP items are matched by the UniqueName stored in the item Name.
                    foreach (DataSet dataSet in BuddyResultsPageControl.DapSelections)
                    {
                        if (dataSet.UniqueName.Equals(item.Name))
                        {
                            UpdateDatasetIconToReflectPermissions(dataSet, i);
                            foundDap = true;
                            break;
                        }
                    }
                }
                #endregion DAP datasets
                #region DAP layers
                // Web items carry their layer ID in Tag; items with neither a DAP match nor a Tag
                // are left as they are.
                if (!foundDap && !string.IsNullOrEmpty(Convert.ToString(item.Tag)))
                {
                    foreach (Layer layer in BuddyResultsPageControl.WebSelections)
                    {
                        // Only DAP web layers are checked; WMS and ArcIMS web layers keep the
                        // default icon.
                        if (Convert.ToString(item.Tag).Equals(Convert.ToString(layer.DappleSearchLayerID)) && layer is DAPLayer)
                        {
                            // Builds a DataSet from the layer in the same way as the web branch of
                            // the transfer, so that both permission checks query the same server
                            // and dataset name.
                            DataSet dataSet = new DataSet();
                            dataSet.Boundary = new BoundingBox(((Layer)(DAPLayer)layer).BoundingBox.MaxX, ((Layer)(DAPLayer)layer).BoundingBox.MaxY, ((Layer)(DAPLayer)layer).BoundingBox.MinX, ((Layer)(DAPLayer)layer).BoundingBox.MinY);
                            dataSet.Name = ((DAPLayer)layer).DAPDatasetName;
                            dataSet.Url = Url.EnsureBeginsWithHTTP((((DAPLayer)layer) as Layer).Url).TrimEnd('/');
                            dataSet.Title = (((DAPLayer)layer) as Layer).LayerTitle;
                            dataSet.Type = ((DAPLayer)layer).DAPType;
                            UpdateDatasetIconToReflectPermissions(dataSet, i);
                            foundDap = true;
                            break;
                        }
                    }
                }
                #endregion DAP layers
            }//End of for loop

            //The button and progress bar can be shutdown here only in cases where permission checking takes much longer than transferring
            lock (this)
            {
                // Only the worker that finishes last re-enables the buttons and stops the progress
                // bar; the transfer does the same check against this flag.
                if (!transferringSelections)
                {
                    BuddyFindDataControl.EnableSearchAndResultsButtons();
                    StopProgress();
                }

                // Cleared inside the lock, so the transfer's check of this flag sees a settled
                // value.
                updatingIconsToReflectPermissions = false;
            }
        }//End of UpdateIconsToReflectPermissions()

        /// <summary>
        /// Makes two server requests per dataset, one for the disclaimer and one for the
        /// permissions, then updates the item at itemIndex.
        /// </summary>
        private void UpdateDatasetIconToReflectPermissions(DataSet d, int itemIndex)
        {
            bool datasetHasDisclaimer = DatasetHasDisclaimer(d);
            bool datasetHasDownloadRestriction = DatasetHasDownloadRestriction(d);

            // The icon combines the type with the disclaimer and restriction flags.
            // SetListViewItemImageIndex keeps a preparation-failed icon in place.
            SetListViewItemImageIndex(itemIndex, DataTypeImageList.GetImageIndex(d.Type, datasetHasDisclaimer, datasetHasDownloadRestriction));

            // When there is neither a disclaimer nor a restriction, the tooltip is left as it was.
            if (datasetHasDisclaimer && datasetHasDownloadRestriction)
            {
                SetListViewItemToolTip(itemIndex, _("This dataset has a disclaimer and restricted access"));
            }
            else if (datasetHasDisclaimer)
            {
                SetListViewItemToolTip(itemIndex, _("This dataset has a disclaimer"));
            }
            else if (datasetHasDownloadRestriction)
            {
                SetListViewItemToolTip(itemIndex, _("This dataset has restricted access"));
            }

            // A restricted item is greyed and unchecked, and unchecking it fires ItemChecked,
            // which disables its download.
            if (datasetHasDownloadRestriction)
            {
                // Gray marks the item as restricted; the icon already shows the same state.
                SetListViewItemForeColor(itemIndex, Color.Gray);
                SetListViewItemCheck(itemIndex, false);
            }

        }

        /// <summary>
        /// Asks the dataset's server for disclaimer XML and reports true only when HasDisclaimer
        /// finds an enabled disclaimer node; any exception or null XML gives false.
        /// </summary>
        private bool DatasetHasDisclaimer(DataSet dataSet)
        {
            // The command uses the configured HTTP timeout, so a slow server delays this worker by
            // up to that long per request.
            Command cmd = new Command(dataSet.Url, Command.Version.SPEC2003, Configuration.HttpTimeout);
            // The find-data control's secure token is applied, so the server answers with the
            // user's own access.
            cmd.ChangeLogin(BuddyFindDataControl.SecureToken);
            try
            {
                System.Xml.XmlDocument xml = cmd.GetDisclaimer(dataSet);
                if (xml != null && HasDisclaimer(xml))
                {
                    return true;
                }
            }
            catch
            {
                // Do nothing, just assume we don't have disclaimer text
            }

            return false;
        }//End of DatasetHasDisclaimer()

        /// <summary>
        /// Returns true only when the server's permission list lacks Extract; any exception gives
        /// false, so an unreachable server does not mark the dataset restricted.
        /// </summary>
        private bool DatasetHasDownloadRestriction(DataSet dataSet)
        {
            Command cmd = new Command(dataSet.Url, Command.Version.SPEC2003, Configuration.HttpTimeout);
            cmd.ChangeLogin(BuddyFindDataControl.SecureToken);

            try
            {
                Ixritra.Dap.Configuration conf = null;

                // Desktop servers are checked first; any other URL goes to the DAP server list.
                if (BuddyFindDataControl.ListOfDesktopServers.Contains(dataSet.Url))
                {
                    // A URL in the desktop server list uses that list's configuration; every other
                    // URL uses the DAP server list.
                    conf = BuddyFindDataControl.ListOfDesktopServers.GetConfiguration(dataSet.Url);
                }
                else
                {
                    conf = BuddyFindDataControl.ListOfDapServers.GetConfiguration(dataSet.Url);
                }

                List<string> permissions = new List<string>();
                // The permission names for this dataset are added to the list passed by ref.
                Configuration.GetDapDataSetPermissions(conf, cmd, dataSet.Name, ref permissions);

                // A dataset without the Extract permission counts as restricted.
                if (!permissions.Contains(_n("Extract")))
                {
                    return true;
                }
            }
            catch
            {
                // Do nothing, an exception thrown here atleast implies server does not support Extract operation, extracting would not be possible
            }

            return false;
        }//End of DatasetHasDownloadRestriction()

        #region Accessing form controls asynchronously
        /// <summary>
        /// Re-invokes itself on the UI thread when a worker calls it.
        /// </summary>
        private void DisableGetButton()
        {
            try
            {
                if (getButton.InvokeRequired)
                {
                    Action disableGetButton = new Action(DisableGetButton);
                    this.Invoke(disableGetButton);
                }
                else
                {
                    getButton.Enabled = false;
                }
            }
            catch
            {
                // Do nothing, form must have closed!
            }
        }//End of DisableGetButton()

        /// <summary>
        /// Sets the icon of the live item at itemIndex unless it already shows the
        /// preparation-failed icon, which stays until the list is rebuilt.
        /// </summary>
        private void SetListViewItemImageIndex(int itemIndex, int imageIndex)
        {
            try
            {
                // Each of these helpers re-invokes itself on the UI thread. Exceptions are
                // swallowed so that a worker outliving the form ends quietly.
                if (listView.InvokeRequired)
                {
                    Action<int, int> delegateImageIndex = new Action<int, int>(SetListViewItemImageIndex);
                    this.Invoke(delegateImageIndex, new object[] { itemIndex, imageIndex });
                }
                else if(listView.Items[itemIndex].ImageIndex != DataTypeImageList.PreparationFailedImageIndex)
                {
                    listView.Items[itemIndex].ImageIndex = imageIndex;
                }
            }
            catch
            {
                // Do nothing, form must have closed!
            }
        }//End of SetListViewItemImageIndex

        /// <summary>
        /// Sets the tooltip of the live item at itemIndex, with the same marshaling and exception
        /// handling as the icon helper.
        /// </summary>
        private void SetListViewItemToolTip(int itemIndex, string tooltip)
        {
            try
            {
                if (listView.InvokeRequired)
                {
                    Action<int, string> delegateToolTip = new Action<int, string>(SetListViewItemToolTip);
                    this.Invoke(delegateToolTip, new object[] { itemIndex, tooltip });
                }
                else
                {
                    listView.Items[itemIndex].ToolTipText = tooltip;
                }
            }
            catch
            {
                // Do nothing, form must have closed!
            }
        }//End of SetListViewItemToolTip

        /// <summary>
        /// Sets the text colour of the live item at itemIndex from any thread.
        /// </summary>
        private void SetListViewItemForeColor(int itemIndex, Color color)
        {
            try
            {
                if (listView.InvokeRequired)
                {
                    Action<int, Color> foreColor = new Action<int, Color>(SetListViewItemForeColor);
                    this.Invoke(foreColor, new object[] { itemIndex, color });
                }
                else
                {
                    listView.Items[itemIndex].ForeColor = color;
                }
            }
            catch
            {
                // Do nothing, form must have closed!
            }
        }//End of SetListViewItemForeColor

        /// <summary>
        /// Sets the Checked value of the live item at itemIndex from any thread; the ItemChecked
        /// handler then follows the new value.
        /// </summary>
        private void SetListViewItemCheck(int itemIndex, bool check)
        {
            try
            {
                if (listView.InvokeRequired)
                {
                    Action<int, bool> setCheck = new Action<int, bool>(SetListViewItemCheck);
                    this.Invoke(setCheck, new object[] { itemIndex, check });
                }
                else
                {
                    listView.Items[itemIndex].Checked = check;
                }
            }
            catch
            {
                // Do nothing, form must have closed!
            }
        }//End of SetListViewItemCheck()
        #endregion Accessing form controls asynchronously

        /// <summary>
        /// Walks the XML depth first and returns true at the first "disclaimer" node whose value
        /// attribute is "true", compared without regard to case.
        /// </summary>
        private bool HasDisclaimer(System.Xml.XmlNode xmlNode)
        {
            // A disclaimer node without a value attribute throws here, and DatasetHasDisclaimer
            // then catches it.
            if (xmlNode.Name.Equals(_n("disclaimer")) && xmlNode.Attributes["value"].Value.ToLower().Equals(_n("true")))
            {
                return true;
            }

            // Children are searched in order, and the first match ends the whole walk.
            foreach (System.Xml.XmlNode childNode in xmlNode.ChildNodes)
            {
                if (HasDisclaimer(childNode))
                {
                    return true;
				}
			}

            return false;
        }//End of HasDisclaimer()

        /// <summary>
        /// Runs only when the DAP selections are dirty; it removes the DAP items, inserts the new
        /// ones near items with the same icon, then puts every ungrouped item into the DAP group.
        /// </summary>
        private void LoadDapSelections()
        {
            if (BuddyResultsPageControl.DapSelectionsDirty)
            {
                int compareInt;

                //Remove all dap selections from the listView
                for (compareInt = 0; compareInt < listView.Items.Count; compareInt++)
                {
                    // Every item already has a group at this point, because each loader assigns
                    // one to all its items.
                    if (listView.Items[compareInt].Group.Equals(dapGroup))
                    {
                        // The post-decrement keeps the index on the item that moved into the freed
                        // slot.
                        listView.Items.RemoveAt(compareInt--);
                    }
                }

                //list is already sorted by datatype
                foreach (DataSet d in BuddyResultsPageControl.DapSelections)
                {
                    ListViewItem itemToAdd = new ListViewItem(d.Title);
                    itemToAdd.Name = d.UniqueName;
                    itemToAdd.Checked = true;
                    // The first icon ignores disclaimers and restrictions; the permission pass
                    // refines it later.
                    itemToAdd.ImageIndex = DataTypeImageList.GetImageIndex(d.Type, false, false);

                    // Walks from the end back toward the start so the new item lands after the
                    // last ungrouped item with the same icon. At counter 0 nothing matched and the
                    // item is appended. Example: with 3 items and a match at index 1, counter 2
                    // inserts at position 2.
                    for (int counter = listView.Items.Count; counter >= 0; counter--)
                    {
                        if (counter == 0)
                        {
                            listView.Items.Add(itemToAdd);
                        }
                        else if (listView.Items[counter - 1].Group == null && listView.Items[counter - 1].ImageIndex == itemToAdd.ImageIndex)
                        {
                            listView.Items.Insert(counter, itemToAdd);
                            break;
                        }
                    }
                }

                //assign group to anything that missed
                foreach (ListViewItem item in listView.Items)
                {
                    // Items added in this pass are the only ungrouped ones, so they all join the
                    // DAP group here.
                    if(item.Group == null)
                    {
                        item.Group = dapGroup;
                    }
                }
            }
        }//End of LoadDapSelections()

        /// <summary>
        /// Runs only when the web selections are dirty; it rebuilds the web group with unique item
        /// Names and keeps each layer's ID in Tag.
        /// </summary>
        private void LoadWebSelections()
        {
            if (BuddyResultsPageControl.WebSelectionsDirty)
            {
                // Holds the names used in this pass, so repeated names can be given numeric
                // suffixes.
                SortedList<string, string> listOfUniqueNames = new SortedList<string, string>();
                //Remove all web selections from the listView
                for (int compareInt = 0; compareInt < listView.Items.Count; compareInt++)
                {
                    if (listView.Items[compareInt].Group.Equals(webGroup))
                    {
                        listView.Items.RemoveAt(compareInt--);
                    }
                }

                //list is already sorted by datatype                
                for (int j = 0; j < BuddyResultsPageControl.WebSelections.Count; j++)
                {
                    // Problems seen here with duplicates in the name parameter.
                    string testName = WebSelectionLayer.MakeUniqueName(BuddyResultsPageControl.WebSelections[j]);

                    // A repeated name gets the first free numeric suffix. Example: a third "roads"
                    // becomes "roads2" when "roads" and "roads1" are already taken.
                    if (listOfUniqueNames.ContainsKey(testName))
                    {
                        int n = 0;
                        string scratchString = testName;

                        while (listOfUniqueNames.ContainsKey(scratchString))
                        {
                            n++;
                            scratchString = testName + n.ToString();
                        }

                        testName = scratchString;
                    }
                    // The name is recorded before the item is built, so a later duplicate sees it.
                    listOfUniqueNames.Add(testName, string.Empty);

                    // The visible text is the layer title; two layers with the same title still
                    // get different Names.
                    ListViewItem itemToAdd = new ListViewItem(BuddyResultsPageControl.WebSelections[j].LayerTitle);
                    itemToAdd.Name = testName;
                    // Tag holds the layer ID used to remove a web selection and to match it in the
                    // permission pass.
                    itemToAdd.Tag = BuddyResultsPageControl.WebSelections[j].DappleSearchLayerID;
                    itemToAdd.Checked = true;

                    if (BuddyResultsPageControl.WebSelections[j] is DAPLayer)
                    {
                        DAPLayer temp = BuddyResultsPageControl.WebSelections[j] as DAPLayer;
                        itemToAdd.ImageIndex = DataTypeImageList.GetImageIndex(temp.DAPType, false, false);
                    }
                    else
                    {
                        // Web layers that are not DAP layers have no DAP type, so they get the
                        // default icon.
                        itemToAdd.ImageIndex = DataTypeImageList.DefaultImageIndex;
                    }

                    // Uses the same backward insertion as the DAP load. A match is only possible
                    // against ungrouped items, which are the ones added in this pass.
                    for (int counter = listView.Items.Count; counter >= 0; counter--)
                    {
                        if (counter == 0)
                        {
                            listView.Items.Add(itemToAdd);
                        }
                        else if (listView.Items[counter - 1].Group == null && listView.Items[counter - 1].ImageIndex == itemToAdd.ImageIndex)
                        {
                            listView.Items.Insert(counter, itemToAdd);
                            break;
                        }
                    }
                }

                //assign group to anything that missed
                foreach (ListViewItem item in listView.Items)
                {
                    if (item.Group == null)
                    {
                        item.Group = webGroup;
                    }
                }
            }
        }//End of LoadWebSelections()

        /// <summary>
        /// Runs only when the desktop selections are dirty; it works like the DAP loader but fills
        /// the desktop group.
        /// </summary>
        private void LoadDesktopSelections()
        {
            if (BuddyResultsPageControl.DesktopSelectionsDirty)
            {
                int iCompareInt;

                //Remove all desktop selections from the listView
                for (iCompareInt = 0; iCompareInt < listView.Items.Count; iCompareInt++)
                {
                    // Removed in place with the same post-decrement step as the other loaders.
                    if (listView.Items[iCompareInt].Group.Equals(desktopGroup))
                    {
                        listView.Items.RemoveAt(iCompareInt--);
                    }
                }

                //list is already sorted by datatype
                foreach (DataSet d in BuddyResultsPageControl.DesktopSelections)
                {
                    ListViewItem itemToAdd = new ListViewItem(d.Title);
                    itemToAdd.Name = d.UniqueName;
                    itemToAdd.ImageIndex = DataTypeImageList.GetImageIndex(d.Type, false, false);
                    itemToAdd.Checked = true;

                    for (int counter = listView.Items.Count; counter >= 0; counter--)
                    {
                        if (counter == 0)
                        {
                            listView.Items.Add(itemToAdd);
                        }
                        else if (listView.Items[counter - 1].Group == null && listView.Items[counter - 1].ImageIndex == itemToAdd.ImageIndex)
                        {
                            listView.Items.Insert(counter, itemToAdd);
                            break;
                        }
                    }
                }

                //assign group to anything that missed
                foreach (ListViewItem item in listView.Items)
                {
                    if (item.Group == null)
                    {
                        // The new desktop items are the only ungrouped ones at this point.
                        item.Group = desktopGroup;
                    }
                }
            }
        }//End of LoadDesktopSelections()

        /// <summary>
        /// Runs only when the image selections are dirty; image items are given their group
        /// directly and appended in selection order, with no sorted insertion.
        /// </summary>
        private void LoadImageSelections()
        {
            if (BuddyResultsPageControl.ImageSelectionsDirty)
            {
                int iCompareInt;

                //Remove all image selections from the listView
                for (iCompareInt = 0; iCompareInt < listView.Items.Count; iCompareInt++)
                {
                    if (listView.Items[iCompareInt].Group.Equals(imageGroup))
                    {
                        // Removed in place with the same post-decrement step as the other loaders.
                        listView.Items.RemoveAt(iCompareInt--);
                    }
                }

                //list is already sorted by name
                foreach (ImageLayer i in BuddyResultsPageControl.ImageSelections)
                {
                    ListViewItem itemToAdd = new ListViewItem(i.LayerData.Title);
                    itemToAdd.Name = i.UniqueName;
                    itemToAdd.Group = imageGroup;
                    itemToAdd.Checked = true;

                    // The icon comes from the layer type, with no disclaimer or restriction flags.
                    itemToAdd.ImageIndex = DataTypeImageList.GetImageIndex(i.LayerData.LayerType, false, false);

                    listView.Items.Add(itemToAdd);
                }
            }
        }//End of LoadImageSelections()
        #endregion Load Selections

        #region Toggle options extension and anchor controls
        /// <summary>
        /// Shows the options panel by widening the control by OPTIONS_EXTENSION, or hides it by
        /// narrowing it again. Opening is allowed only while the new width stays below the maximum.
        /// Example: width 600, extension 250 and maximum 1000 give 850, so the panel opens.
        /// </summary>
        public void ToggleOptionsExtension(bool giveRejectionMessage)
        {
            // Controls are unanchored while the width changes, so they stay in place rather than
            // stretching with the resize.
            TogglingOptionsExtension = true; //Set flag
            UnanchorControls();

            // Closing is always allowed and undoes the width added when the panel opened.
            if (optionsShowing)
            {
                base.Width -= BuddyFindDataControl.OPTIONS_EXTENSION;
                optionsPanel.Visible = false;
                optionsToggler.Checked = false;
                optionsToggler.Image = GeneralUI.DownloadOptionsExtender;
                // The splitter is fixed while the panel is hidden and can be dragged only while it
                // shows.
                splitContainer.IsSplitterFixed = true;
                optionsShowing = false;
            }
            else if (base.Width + BuddyFindDataControl.OPTIONS_EXTENSION < BuddyFindDataControl.MAXIMUM_PARENT_WIDTH_FOR_ALLOWING_WIDTH_EXTENSION)
            {
                base.Width += BuddyFindDataControl.OPTIONS_EXTENSION;
                optionsPanel.Visible = true;
                optionsToggler.Checked = true;
                optionsToggler.Image = GeneralUI.DownloadOptionsExtenderDown;
                splitContainer.IsSplitterFixed = false;
                optionsShowing = true;
            }
            else if (giveRejectionMessage)
            {
                // Only calls that pass true show this message; the control is still re-anchored
                // and the flag cleared afterward.
                MessageBox.Show(_("Seeker window is too wide. Please resize the window before attempting to view the Options panel."), _("Options Panel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // The normal anchors return only after the width change is finished.
            AnchorControls();
            TogglingOptionsExtension = false; //Remove flag
        }//End of ToggleOptionsExtension()

        /// <summary>
        /// Normal anchors: the list, split container, options and settings controls stretch, and
        /// the frame images, rails and panels stay pinned to their edges.
        /// </summary>
        private void AnchorControls()
        {
            listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            getButton.Anchor = AnchorStyles.Bottom;
            optionsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            optionsToggler.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            downloadSettingsControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            progressPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            noSelectionsLabel.Anchor = AnchorStyles.Top;
            rightPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            bottomPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            bottomRightCornerPictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bottomLeftCornerPictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            topRightCornerPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bottomPictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            rightPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            coverPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            coverLine.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        }//End of AnchorControls()

        /// <summary>
        /// Pins every control to the top left, so a width change moves or stretches none of them.
        /// </summary>
        private void UnanchorControls()
        {
            listView.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            getButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            optionsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            optionsToggler.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            downloadSettingsControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            progressPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            noSelectionsLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            rightPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            bottomPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            bottomRightCornerPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            bottomLeftCornerPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            topRightCornerPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            bottomPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            rightPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            coverPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            coverLine.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        }//End of UnanchorControls()
        #endregion Toggle options extension and anchor controls

        #region Accessing form controls asynchronously
        /// <summary>
        /// Hands the prepared datasets and the search bounding box to the settings control on the
        /// UI thread.
        /// </summary>
        private void SetLayersToDownloadOnDownloadSettingsControl(List<Dataset> layersToDownload, BoundingBox boundingBox)
        {
            try
            {
                if (downloadSettingsControl.InvokeRequired)
                {
                    Action<List<Dataset>, BoundingBox> setLayersToDownload = new Action<List<Dataset>, BoundingBox>(SetLayersToDownloadOnDownloadSettingsControl);
                    this.Invoke(setLayersToDownload, new object[] { layersToDownload, boundingBox });
                }
                else
                {
                    downloadSettingsControl.SetLayersToDownload(layersToDownload, boundingBox);
                }
            }
            catch
            {
                // Do nothing, form must have closed!
            }
        }//End of SetLayersToDownloadOnDownloadSettingsControl

        /// <summary>
        /// Shows the marquee progress bar with the given label text, from any thread.
        /// </summary>
        private void StartProgress(string progressText)
        {
            try
            {
                if (progressBar.InvokeRequired || progressLabel.InvokeRequired)
                {
                    Action<string> startProgress = new Action<string>(StartProgress);
                    this.Invoke(startProgress, new object[] { progressText });
                }
                else
                {
                    progressBar.Visible = true;
                    progressLabel.Text = progressText;
                }
            }
            catch
            {
                // Do nothing, form must have closed!
            }
        }//End of StartProgress()

        /// <summary>
        /// Hides the progress bar and clears the label, from any thread.
        /// </summary>
        private void StopProgress()
        {
            try
            {
                if (progressBar.InvokeRequired || progressLabel.InvokeRequired)
                {
                    Action stopProgress = new Action(StopProgress);
                    this.Invoke(stopProgress);
                }
                else
                {
                    progressBar.Visible = false;
                    progressLabel.Text = string.Empty;
                }
            }
            catch
            {
                // Do nothing, form must have closed!
            }
        }//End of StopProgress()
        #endregion Accessing form controls asynchronously

        #region Disposing and InitializeComponent

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components, including the context menu strip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetPageControl));
            this.getButton = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.titleColumn = new System.Windows.Forms.ColumnHeader();
            this.downloadSettingsControl = new Ixritra.GX.GetData.Extract.DownloadSettings();
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.clipNameBox = new System.Windows.Forms.ComboBox();
            this.clipNameBrowseButton = new System.Windows.Forms.Button();
            this.clipBox = new System.Windows.Forms.ComboBox();
            this.clipLabel = new System.Windows.Forms.Label();
            this.displayBox = new System.Windows.Forms.ComboBox();
            this.displayLabel = new System.Windows.Forms.Label();
            this.formatBox = new System.Windows.Forms.ComboBox();
            this.formatLabel = new System.Windows.Forms.Label();
            this.estimatedFileSizeLabel = new System.Windows.Forms.Label();
            this.resolutionTrackBar = new System.Windows.Forms.TrackBar();
            this.originalCellSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.metresLabel = new System.Windows.Forms.Label();
            this.resolutionBox = new System.Windows.Forms.TextBox();
            this.resolutionLabel = new System.Windows.Forms.Label();
            this.reprojectRadioButton = new System.Windows.Forms.RadioButton();
            this.nativeRadioButton = new System.Windows.Forms.RadioButton();
            this.coordinateSystemLabel = new System.Windows.Forms.Label();
            this.destinationBox = new System.Windows.Forms.ComboBox();
            this.destinationBrowseButton = new System.Windows.Forms.Button();
            this.destinationLabel = new System.Windows.Forms.Label();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.errorLabel = new System.Windows.Forms.Label();
            this.progressLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.noSelectionsLabel = new System.Windows.Forms.Label();
            this.datasetContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.coverLine = new System.Windows.Forms.Panel();
            this.optionsToggler = new ExpanderPictureBox();
            this.rightPictureBox = new System.Windows.Forms.PictureBox();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.coverPanel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.bottomPictureBox = new System.Windows.Forms.PictureBox();
            this.topLeftCornerPictureBox = new System.Windows.Forms.PictureBox();
            this.topRightCornerPictureBox = new System.Windows.Forms.PictureBox();
            this.bottomLeftCornerPictureBox = new System.Windows.Forms.PictureBox();
            this.bottomRightCornerPictureBox = new System.Windows.Forms.PictureBox();
            this.optionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resolutionTrackBar)).BeginInit();
            this.progressPanel.SuspendLayout();
            this.datasetContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsToggler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topLeftCornerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRightCornerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomLeftCornerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomRightCornerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // getButton
            // 
            resources.ApplyResources(this.getButton, "getButton");
            this.getButton.Name = "getButton";
            this.getButton.TabStop = false;
            this.getButton.UseVisualStyleBackColor = true;
            this.getButton.Click += new System.EventHandler(this.getButton_Click);
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.titleColumn});
            this.listView.FullRowSelect = true;
            this.listView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("listView.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("listView.Groups1"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("listView.Groups2"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("listView.Groups3")))});
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView.HideSelection = false;
            resources.ApplyResources(this.listView, "listView");
            this.listView.Name = "listView";
            this.listView.ShowItemToolTips = true;
            this.listView.TabStop = false;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // titleColumn
            // 
            resources.ApplyResources(this.titleColumn, "titleColumn");
            // 
            // downloadSettingsControl
            // 
            this.downloadSettingsControl.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.downloadSettingsControl.BackColor = System.Drawing.SystemColors.Window;
            this.downloadSettingsControl.BuddyFindDataControl = null;
            this.downloadSettingsControl.DownloadCompleteCallBack = null;
            resources.ApplyResources(this.downloadSettingsControl, "downloadSettingsControl");
            this.downloadSettingsControl.Name = "downloadSettingsControl";
            // 
            // optionsPanel
            // 
            this.optionsPanel.Controls.Add(this.clipNameBox);
            this.optionsPanel.Controls.Add(this.clipNameBrowseButton);
            this.optionsPanel.Controls.Add(this.clipBox);
            this.optionsPanel.Controls.Add(this.clipLabel);
            this.optionsPanel.Controls.Add(this.displayBox);
            this.optionsPanel.Controls.Add(this.displayLabel);
            this.optionsPanel.Controls.Add(this.formatBox);
            this.optionsPanel.Controls.Add(this.formatLabel);
            this.optionsPanel.Controls.Add(this.estimatedFileSizeLabel);
            this.optionsPanel.Controls.Add(this.resolutionTrackBar);
            this.optionsPanel.Controls.Add(this.originalCellSizeCheckBox);
            this.optionsPanel.Controls.Add(this.metresLabel);
            this.optionsPanel.Controls.Add(this.resolutionBox);
            this.optionsPanel.Controls.Add(this.resolutionLabel);
            this.optionsPanel.Controls.Add(this.reprojectRadioButton);
            this.optionsPanel.Controls.Add(this.nativeRadioButton);
            this.optionsPanel.Controls.Add(this.coordinateSystemLabel);
            this.optionsPanel.Controls.Add(this.destinationBox);
            this.optionsPanel.Controls.Add(this.destinationBrowseButton);
            this.optionsPanel.Controls.Add(this.destinationLabel);
            resources.ApplyResources(this.optionsPanel, "optionsPanel");
            this.optionsPanel.Name = "optionsPanel";
            // 
            // clipNameBox
            // 
            this.clipNameBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.clipNameBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.clipNameBox.FormattingEnabled = true;
            resources.ApplyResources(this.clipNameBox, "clipNameBox");
            this.clipNameBox.Name = "clipNameBox";
            // 
            // clipNameBrowseButton
            // 
            resources.ApplyResources(this.clipNameBrowseButton, "clipNameBrowseButton");
            this.clipNameBrowseButton.Name = "clipNameBrowseButton";
            this.clipNameBrowseButton.UseVisualStyleBackColor = true;
            // 
            // clipBox
            // 
            this.clipBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.clipBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.clipBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clipBox.FormattingEnabled = true;
            resources.ApplyResources(this.clipBox, "clipBox");
            this.clipBox.Name = "clipBox";
            // 
            // clipLabel
            // 
            resources.ApplyResources(this.clipLabel, "clipLabel");
            this.clipLabel.Name = "clipLabel";
            // 
            // displayBox
            // 
            this.displayBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.displayBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.displayBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.displayBox.FormattingEnabled = true;
            resources.ApplyResources(this.displayBox, "displayBox");
            this.displayBox.Name = "displayBox";
            // 
            // displayLabel
            // 
            resources.ApplyResources(this.displayLabel, "displayLabel");
            this.displayLabel.Name = "displayLabel";
            // 
            // formatBox
            // 
            this.formatBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.formatBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.formatBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.formatBox.FormattingEnabled = true;
            resources.ApplyResources(this.formatBox, "formatBox");
            this.formatBox.Name = "formatBox";
            // 
            // formatLabel
            // 
            resources.ApplyResources(this.formatLabel, "formatLabel");
            this.formatLabel.Name = "formatLabel";
            // 
            // estimatedFileSizeLabel
            // 
            resources.ApplyResources(this.estimatedFileSizeLabel, "estimatedFileSizeLabel");
            this.estimatedFileSizeLabel.Name = "estimatedFileSizeLabel";
            // 
            // resolutionTrackBar
            // 
            resources.ApplyResources(this.resolutionTrackBar, "resolutionTrackBar");
            this.resolutionTrackBar.Name = "resolutionTrackBar";
            // 
            // originalCellSizeCheckBox
            // 
            resources.ApplyResources(this.originalCellSizeCheckBox, "originalCellSizeCheckBox");
            this.originalCellSizeCheckBox.Name = "originalCellSizeCheckBox";
            this.originalCellSizeCheckBox.UseVisualStyleBackColor = true;
            // 
            // metresLabel
            // 
            resources.ApplyResources(this.metresLabel, "metresLabel");
            this.metresLabel.Name = "metresLabel";
            // 
            // resolutionBox
            // 
            resources.ApplyResources(this.resolutionBox, "resolutionBox");
            this.resolutionBox.Name = "resolutionBox";
            // 
            // resolutionLabel
            // 
            resources.ApplyResources(this.resolutionLabel, "resolutionLabel");
            this.resolutionLabel.Name = "resolutionLabel";
            // 
            // reprojectRadioButton
            // 
            resources.ApplyResources(this.reprojectRadioButton, "reprojectRadioButton");
            this.reprojectRadioButton.Name = "reprojectRadioButton";
            this.reprojectRadioButton.UseVisualStyleBackColor = true;
            // 
            // nativeRadioButton
            // 
            resources.ApplyResources(this.nativeRadioButton, "nativeRadioButton");
            this.nativeRadioButton.Checked = true;
            this.nativeRadioButton.Name = "nativeRadioButton";
            this.nativeRadioButton.TabStop = true;
            this.nativeRadioButton.UseVisualStyleBackColor = true;
            // 
            // coordinateSystemLabel
            // 
            resources.ApplyResources(this.coordinateSystemLabel, "coordinateSystemLabel");
            this.coordinateSystemLabel.Name = "coordinateSystemLabel";
            // 
            // destinationBox
            // 
            this.destinationBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.destinationBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.destinationBox.FormattingEnabled = true;
            resources.ApplyResources(this.destinationBox, "destinationBox");
            this.destinationBox.Name = "destinationBox";
            // 
            // destinationBrowseButton
            // 
            resources.ApplyResources(this.destinationBrowseButton, "destinationBrowseButton");
            this.destinationBrowseButton.Name = "destinationBrowseButton";
            this.destinationBrowseButton.UseVisualStyleBackColor = true;
            // 
            // destinationLabel
            // 
            resources.ApplyResources(this.destinationLabel, "destinationLabel");
            this.destinationLabel.Name = "destinationLabel";
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.errorLabel);
            this.progressPanel.Controls.Add(this.progressLabel);
            this.progressPanel.Controls.Add(this.progressBar);
            resources.ApplyResources(this.progressPanel, "progressPanel");
            this.progressPanel.Name = "progressPanel";
            // 
            // errorLabel
            // 
            resources.ApplyResources(this.errorLabel, "errorLabel");
            this.errorLabel.Name = "errorLabel";
            // 
            // progressLabel
            // 
            resources.ApplyResources(this.progressLabel, "progressLabel");
            this.progressLabel.Name = "progressLabel";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.MarqueeAnimationSpeed = 50;
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // noSelectionsLabel
            // 
            resources.ApplyResources(this.noSelectionsLabel, "noSelectionsLabel");
            this.noSelectionsLabel.Name = "noSelectionsLabel";
            // 
            // datasetContextMenuStrip
            // 
            this.datasetContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem});
            this.datasetContextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.datasetContextMenuStrip, "datasetContextMenuStrip");
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            resources.ApplyResources(this.removeToolStripMenuItem, "removeToolStripMenuItem");
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer.Panel1.Controls.Add(this.coverLine);
            this.splitContainer.Panel1.Controls.Add(this.optionsToggler);
            this.splitContainer.Panel1.Controls.Add(this.rightPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.rightPanel);
            this.splitContainer.Panel1.Controls.Add(this.coverPanel);
            this.splitContainer.Panel1.Controls.Add(this.noSelectionsLabel);
            this.splitContainer.Panel1.Controls.Add(this.bottomPanel);
            this.splitContainer.Panel1.Controls.Add(this.bottomPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.topLeftCornerPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.topRightCornerPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.bottomLeftCornerPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.bottomRightCornerPictureBox);
            this.splitContainer.Panel1.Controls.Add(this.listView);
            this.splitContainer.Panel1.Controls.Add(this.progressPanel);
            this.splitContainer.Panel1.Controls.Add(this.getButton);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer.Panel2.Controls.Add(this.downloadSettingsControl);
            this.splitContainer.Panel2.Controls.Add(this.optionsPanel);
            this.splitContainer.TabStop = false;
            // 
            // coverLine
            // 
            this.coverLine.BackColor = System.Drawing.SystemColors.Window;
            this.coverLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.coverLine.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.coverLine, "coverLine");
            this.coverLine.Name = "coverLine";
            // 
            // optionsToggler
            // 
            this.optionsToggler.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.optionsToggler.Checked = false;
            this.optionsToggler.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.download_options_extender;
            resources.ApplyResources(this.optionsToggler, "optionsToggler");
            this.optionsToggler.Name = "optionsToggler";
            this.optionsToggler.TabStop = false;
            // 
            // rightPictureBox
            // 
            this.rightPictureBox.BackgroundImage = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.right_rail;
            resources.ApplyResources(this.rightPictureBox, "rightPictureBox");
            this.rightPictureBox.Name = "rightPictureBox";
            this.rightPictureBox.TabStop = false;
            // 
            // rightPanel
            // 
            resources.ApplyResources(this.rightPanel, "rightPanel");
            this.rightPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.rightPanel.Name = "rightPanel";
            // 
            // coverPanel
            // 
            this.coverPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.coverPanel, "coverPanel");
            this.coverPanel.Name = "coverPanel";
            // 
            // bottomPanel
            // 
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bottomPanel.Name = "bottomPanel";
            // 
            // bottomPictureBox
            // 
            this.bottomPictureBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bottomPictureBox.BackgroundImage = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.bottom_rail;
            resources.ApplyResources(this.bottomPictureBox, "bottomPictureBox");
            this.bottomPictureBox.Name = "bottomPictureBox";
            this.bottomPictureBox.TabStop = false;
            // 
            // topLeftCornerPictureBox
            // 
            this.topLeftCornerPictureBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.topLeftCornerPictureBox.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.top_left_corner;
            resources.ApplyResources(this.topLeftCornerPictureBox, "topLeftCornerPictureBox");
            this.topLeftCornerPictureBox.Name = "topLeftCornerPictureBox";
            this.topLeftCornerPictureBox.TabStop = false;
            // 
            // topRightCornerPictureBox
            // 
            this.topRightCornerPictureBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.topRightCornerPictureBox.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.top_right_corner;
            resources.ApplyResources(this.topRightCornerPictureBox, "topRightCornerPictureBox");
            this.topRightCornerPictureBox.Name = "topRightCornerPictureBox";
            this.topRightCornerPictureBox.TabStop = false;
            // 
            // bottomLeftCornerPictureBox
            // 
            this.bottomLeftCornerPictureBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bottomLeftCornerPictureBox.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.bottom_left_corner;
            resources.ApplyResources(this.bottomLeftCornerPictureBox, "bottomLeftCornerPictureBox");
            this.bottomLeftCornerPictureBox.Name = "bottomLeftCornerPictureBox";
            this.bottomLeftCornerPictureBox.TabStop = false;
            // 
            // bottomRightCornerPictureBox
            // 
            this.bottomRightCornerPictureBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bottomRightCornerPictureBox.Image = global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.bottom_right_corner;
            resources.ApplyResources(this.bottomRightCornerPictureBox, "bottomRightCornerPictureBox");
            this.bottomRightCornerPictureBox.Name = "bottomRightCornerPictureBox";
            this.bottomRightCornerPictureBox.TabStop = false;
            // 
            // GetPageControl
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.splitContainer);
            this.Name = "GetPageControl";
            resources.ApplyResources(this, "$this");
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resolutionTrackBar)).EndInit();
            this.progressPanel.ResumeLayout(false);
            this.progressPanel.PerformLayout();
            this.datasetContextMenuStrip.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsToggler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topLeftCornerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topRightCornerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomLeftCornerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomRightCornerPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
        #endregion Disposing and InitializeComponent

        #region Fields
        /// <summary>
        /// The four designer groups, looked up in the constructor and used to tell which source
        /// each item came from.
        /// </summary>
        private ListViewGroup dapGroup;
        private ListViewGroup webGroup;
        private ListViewGroup desktopGroup;
        private ListViewGroup imageGroup;
        /// <summary>
        /// Set by the transfer worker while it builds datasets; while set, right-clicks, selections
        /// and Get are ignored.
        /// </summary>
        private bool transferringSelections;
        /// <summary>
        /// Set by the permission worker for its whole pass; it blocks the same input as
        /// transferringSelections.
        /// </summary>
        private bool updatingIconsToReflectPermissions;
        /// <summary>
        /// Whether the options panel is open; ToggleOptionsExtension flips it, and
        /// Panel2_SizeChanged acts only while it is true.
        /// </summary>
        public bool optionsShowing;
        /// <summary>
        /// Panel2 width at the last applied change, used to work out resize deltas.
        /// </summary>
        private int previousPanel2Width;
        /// <summary>
        /// Host handle cached on the UI thread by LoadSelections for the transfer worker; zero
        /// means no host was available.
        /// </summary>
        IntPtr geoGXHandleToUseForAsyncThread = IntPtr.Zero;

        private FindDataControl buddyFindDataControl;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button getButton;
        /// <summary>
        /// The list of selections; every item Name is the key that the settings control and the
        /// backup stores use.
        /// </summary>
        protected System.Windows.Forms.ListView listView;
        private System.Windows.Forms.Panel optionsPanel;
        private System.Windows.Forms.ComboBox clipNameBox;
        private System.Windows.Forms.Button clipNameBrowseButton;
        private System.Windows.Forms.ComboBox clipBox;
        private System.Windows.Forms.Label clipLabel;
        private System.Windows.Forms.ComboBox displayBox;
        private System.Windows.Forms.Label displayLabel;
        private System.Windows.Forms.ComboBox formatBox;
        private System.Windows.Forms.Label formatLabel;
        private System.Windows.Forms.Label estimatedFileSizeLabel;
        private System.Windows.Forms.TrackBar resolutionTrackBar;
        private System.Windows.Forms.CheckBox originalCellSizeCheckBox;
        private System.Windows.Forms.Label metresLabel;
        private System.Windows.Forms.TextBox resolutionBox;
        private System.Windows.Forms.Label resolutionLabel;
        private System.Windows.Forms.RadioButton reprojectRadioButton;
        private System.Windows.Forms.RadioButton nativeRadioButton;
        private System.Windows.Forms.Label coordinateSystemLabel;
        private System.Windows.Forms.ComboBox destinationBox;
        private System.Windows.Forms.Button destinationBrowseButton;
        private System.Windows.Forms.Label destinationLabel;
        private System.Windows.Forms.ColumnHeader titleColumn;
        private Ixritra.GX.GetData.Extract.DownloadSettings downloadSettingsControl;
        private System.Windows.Forms.Panel progressPanel;
        private System.Windows.Forms.Label errorLabel;
        private System.Windows.Forms.Label progressLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label noSelectionsLabel;
        private System.Windows.Forms.ContextMenuStrip datasetContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.PictureBox rightPictureBox;
        private System.Windows.Forms.PictureBox bottomPictureBox;
        private System.Windows.Forms.PictureBox topLeftCornerPictureBox;
        private System.Windows.Forms.PictureBox topRightCornerPictureBox;
        private System.Windows.Forms.PictureBox bottomLeftCornerPictureBox;
        private System.Windows.Forms.PictureBox bottomRightCornerPictureBox;
        private System.Windows.Forms.Panel rightPanel;
        private ExpanderPictureBox optionsToggler;
        private System.Windows.Forms.Panel coverPanel;
        private System.Windows.Forms.Panel coverLine;
        #endregion Fields
    }
}
