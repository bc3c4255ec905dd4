/*
 * Fills one page of dataset search results into a list view and a thumbnails view, first fetching
 * more results from the server when the held results don't reach the end of the requested page.
 * Run pages through server batches, can drop datasets that lie outside the search box, and sets
 * the results and server-name labels. It then adds the page's items with placeholder thumbnails
 * and queues AttachImagesToThumbnailsView to fetch the real thumbnails on another worker. Label,
 * progress, list and thumbnail updates go through helpers that re-invoke themselves on
 * resultsPageControl's thread when called from elsewhere. Each thumbnail worker records itself in
 * resultsPageControl, so a newer worker makes older ones stop without touching the image list.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using Ixritra.Dap.Common;
using Ixritra.Dap;

using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.GetData.FindDataControl.Properties;
using Ixritra.GX.GetData.FindDataControl;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Seeker
{
    //Class -----------------------------------------------------
    //    Name:    RefreshingListAndThumbnailsViewsForDapDesktopImage
    // 
    ///<summary>
    /// Description        :
    /// 
    ///  This class is a wrapper class for processing call to refresh either DAP, or
    ///  Desktop ListView and ThumbnailsView. In case of "DapDesktop" Image, both list and
    ///  thumbs view need to be updated. 
    ///  
    ///  The Run method of this class is added as a work item of thread pooling.
    ///</summary>
    [Translation("core", "GX/Seeker")]
    internal class RefreshingListAndThumbnailsViewsForDapDesktopImage : TranslateClass
    {
        #region member variables

        private String serverUrl;
        private String serverName;

        private int currentPage, resultsPerPage, totalResults;
        /// <summary>
        /// Offset passed to the server for the next batch; Run adds each batch's raw count to it,
        /// including datasets that the entirely-within filter later drops.
        /// </summary>
        private int numberOfResultsForListAndThumbnailsViewsReturnedFromServer;
        /// <summary>
        /// Batch size asked of the server; a batch that returns exactly this many is taken to mean
        /// more may follow, so Run asks again.
        /// </summary>
        private int numberOfDatasetsToRequestFromServerInOneBatch;

        private bool lastPage;
        private string searchText;

        BoundingBox searchBoundingBox = new BoundingBox();
        bool entirelyWithin;

        /// <summary>
        /// Results the page indexes into; Run reads its Count both to decide whether to fetch and
        /// to clamp the page range.
        /// </summary>
        List<DataSet> resultsForListAndThumbnailsViews;

        /// <summary>
        /// Reused for every batch and cleared before each GetCatalog call, so it holds only the
        /// current batch.
        /// </summary>
        List<DataSet> tempResults = new List<DataSet>();

        Label resultsLabel;
        Label serverNameLabel;
        /// <summary>
        /// Datasets already chosen by the user; items whose UniqueName matches one of these are
        /// shown checked.
        /// </summary>
        List<DataSet> dapAndDesktopSelections;

        ListView listView;
        ListView thumbnailsView;

        /// <summary>
        /// Kept so the check helpers can detach and reattach it around programmatic checking.
        /// </summary>
        ItemCheckEventHandler listViewItemCheckEventHandler;
        ItemCheckEventHandler thumbnailsViewItemCheckEventHandler;

        ImageList thumbnailsImageList;
        ResultsPageControl resultsPageControl;
        SearchPageControl searchPageControl;
        Color disclaimerTextColor;

        ProgressBar progressBar;
        Label progressLabel;
        Label errorLabel;

        FindDataControl findDataControl;

        /// <summary>
        /// When true, the progress panel is shown while thumbnails are fetched in the background.
        /// </summary>
        bool showProgressBarWhileLoadingThumbnails;

        String metadataQueryXMLString;

        Panel progressPanel;

        #endregion

        #region Constructor
        internal RefreshingListAndThumbnailsViewsForDapDesktopImage(String url, String servName, List<DataSet> results, int numberOfResultsReturnedFromServer, int numDatasetsToAskFromServer, int curPage, int resPerPage, int totResults, bool isLastPage, String text, BoundingBox boundingBox, bool entWithin, Label resLabel, Label serverLabel, List<DataSet> selections, ListView lview, ListView tview, ItemCheckEventHandler lviewItemCheckEventHandler, ItemCheckEventHandler tviewItemCheckEventHandler, ImageList imageList, ResultsPageControl rpc, SearchPageControl spc, Color disTextColor, ProgressBar progBar, Label progLabel, Label errLabel, FindDataControl fdc, bool showProgressWhileLoadingThumbnails, String queryXMLString, Panel progPanel)
        {
            serverUrl = url;
            serverName = servName;
            resultsForListAndThumbnailsViews = results;
            numberOfResultsForListAndThumbnailsViewsReturnedFromServer = numberOfResultsReturnedFromServer;
            numberOfDatasetsToRequestFromServerInOneBatch = numDatasetsToAskFromServer;
            currentPage = curPage;
            resultsPerPage = resPerPage;
            totalResults = totResults;
            lastPage = isLastPage;
            searchText = text;

            // The box is copied field by field into this object's own instance, so later changes
            // to the passed box don't alter the search or the entirely-within test.
            searchBoundingBox.MinX = boundingBox.MinX;
            searchBoundingBox.MinY = boundingBox.MinY;
            searchBoundingBox.MaxX = boundingBox.MaxX;
            searchBoundingBox.MaxY = boundingBox.MaxY;

            entirelyWithin = entWithin;
            resultsLabel = resLabel;
            serverNameLabel = serverLabel;
            dapAndDesktopSelections = selections;
            listView = lview;
            thumbnailsView = tview;

            listViewItemCheckEventHandler = lviewItemCheckEventHandler;
            thumbnailsViewItemCheckEventHandler = tviewItemCheckEventHandler;

            thumbnailsImageList = imageList;
            resultsPageControl = rpc;
            searchPageControl = spc;
            disclaimerTextColor = disTextColor;

            progressBar = progBar;
            progressLabel = progLabel;
            errorLabel = errLabel;
            findDataControl = fdc;

            showProgressBarWhileLoadingThumbnails = showProgressWhileLoadingThumbnails;

            metadataQueryXMLString = queryXMLString;

            progressPanel = progPanel;

        }
        #endregion

        #region "public" method

        // Method: Run(Object stateInfo), 
        //
        // Description: This method wraps around the logic used in RefreshingListAndThumbnailsViews class.
        public void Run(Object stateInfo)
        {
            // Zero-based index of the page's first result, e.g. page 3 with 10 per page gives 20.
            int startIndex = (currentPage - 1) * resultsPerPage;

            bool shouldAddThumbnailsInBackground = false;

            // Puts the results label back at the left edge, since its final position depends on
            // the text set further down.
            SetResultsLabelPosition(6, resultsLabel.Top);

            // Paging Logic 
            if ((startIndex + resultsPerPage) >= resultsForListAndThumbnailsViews.Count)
            {
                // This branch runs only when the held results don't reach past the end of the
                // requested page, so more must be fetched.
                try
                {
                    // Logs in with the secure token of the find-data control that pageControl is
                    // paired with, the same token later used for thumbnails.
                    Command command = new Command(serverUrl, Command.Version.c102, Configuration.HttpTimeout);
                    command.ChangeLogin(resultsPageControl.BuddyFindDataControl.SecureToken);

                    // to avoid unnecessary call asking for datasets to populate wanted number
                    // of results for the requested page, whilst ALSO not knowing that
                    // the number of results returned was actually smaller than requested since
                    // it was a DAP call that will return fewer results than requested if asked
                    // for too many datasets at once, this do-while loop will be executed ONLY
                    // once in such scenarios
                    // so... ask DAP as many times as required in batches of asked-for number of
                    // datasets to get ALL the required datasets

                    int numberOfDatasetsReturnedFromServer;

                    // The loop re-reads the results Count each pass and stops when the page is
                    // covered or a batch comes back smaller than the batch size, meaning the
                    // server has no more.
                    do
                    {
                        tempResults.Clear();

                        // The offset is the number of datasets the server has already returned,
                        // so each batch carries on from where the last one ended.
                        command.
                            GetCatalog(null, 0, numberOfResultsForListAndThumbnailsViewsReturnedFromServer,
                            numberOfDatasetsToRequestFromServerInOneBatch,
                            searchText, metadataQueryXMLString, searchBoundingBox, ref tempResults);

                        // Captured before filtering, so the offset and the loop's end test use
                        // what the server sent, not what survives the filter.
                        numberOfDatasetsReturnedFromServer = tempResults.Count;

                        int itemCount = 0;

                        // The index advances only when an item is kept; a removal shifts the next
                        // item into the same slot, e.g. dropping item 2 of 5 leaves the loop still
                        // at index 2.
                        while (itemCount < tempResults.Count)
                        {
                            // if boolean for entirely within have been checked then do a manual check.
                            if (entirelyWithin)
                            {
                                // if temp results boundary is less then searched values
                                if (tempResults[itemCount].Boundary.MinX < searchBoundingBox.MinX ||
                                    tempResults[itemCount].Boundary.MinY < searchBoundingBox.MinY ||
                                    tempResults[itemCount].Boundary.MaxX > searchBoundingBox.MaxX ||
                                    tempResults[itemCount].Boundary.MaxY > searchBoundingBox.MaxY)
                                {
                                    // Any edge outside the search box drops the dataset, so only
                                    // boxes lying wholly inside remain.
                                    tempResults.RemoveAt(itemCount);
                                }
                                else
                                {
                                    itemCount++;
                                }
                            }
                            else
                            {
                                itemCount++;
                            }
                        }

                        numberOfResultsForListAndThumbnailsViewsReturnedFromServer +=
                            numberOfDatasetsReturnedFromServer;

                        // Surviving datasets are handed to resultsPageControl together with the
                        // running offset below.
                        resultsPageControl.AppendToDapDesktopResultsForListAndThumbViews(tempResults);

                        resultsPageControl.UpdateDapDesktopResultsCountForListAndThumbViews(numberOfResultsForListAndThumbnailsViewsReturnedFromServer);
                    } while ((((startIndex + resultsPerPage) >=
                        resultsForListAndThumbnailsViews.Count)) &&
                        (numberOfDatasetsReturnedFromServer == numberOfDatasetsToRequestFromServerInOneBatch));

                    // Reached only if every batch succeeded; after a failure no items are added
                    // for this page.
                    shouldAddThumbnailsInBackground = true;
                }
                catch (Exception exception)
                {
                    // Only DapException shows a message; any other exception is discarded and the
                    // page stays empty.
                    if (exception is DapException)
                    {
                        ShowError(String.Format(_("Could not retrieve datasets from {0}."), serverName));
                    }
                }
            }
            else
            {
                // Enough results are already held, so no server call is made and the page can be
                // filled at once.
                shouldAddThumbnailsInBackground = true;
            }

            // Three label forms follow: none found, entirely-within counts taken from the filtered
            // list, and counts taken from the server total.
            if (0 == totalResults)
            {
                ShowResultsText(_("No results from"));
            }
            else if (entirelyWithin)
            {
                // With filtering the server total no longer matches what is shown, so the label
                // and paging control use the filtered Count instead.
                if ((startIndex + resultsPerPage) >= resultsForListAndThumbnailsViews.Count)
                {
                    // When filtering has shrunk the list so the requested page starts past its
                    // end, startIndex is moved to the last partial page.
                    if (startIndex >= resultsForListAndThumbnailsViews.Count &&
                        resultsForListAndThumbnailsViews.Count > 0)
                    {
                        // E.g. 23 results at 10 per page gives fragment 3 and startIndex 20, shown
                        // as "Results 21-23"; 20 results gives 0, replaced by 10, so startIndex
                        // 10. The new startIndex also sets the thumbnail range below.
                        int fragment = resultsForListAndThumbnailsViews.Count % resultsPerPage;
                        if (fragment == 0)
                        {
                            fragment = resultsPerPage;
                        }
                        startIndex = resultsForListAndThumbnailsViews.Count - fragment;
                    }
                    resultsPageControl.UpdateDapDesktopPagingControl(resultsForListAndThumbnailsViews.Count);
                    ShowResultsText(String.Format(_("Results {0}-{1}"),
                            Convert.ToString(startIndex + 1),
                            Convert.ToString(resultsForListAndThumbnailsViews.Count)));
                }
                else
                {
                    ShowResultsText(
                        String.Format(_("Results {0}-{1}"),
                        Convert.ToString(startIndex + 1),
                        Convert.ToString(startIndex + resultsPerPage)));
                }
            }
            else
            {   
                // On the last page the upper bound is the server total, e.g. page 3 of 25 at 10
                // per page shows "Results 21-25 of 25 from".
                if (lastPage)
                {
                    ShowResultsText(string.Format(_("Results {0}-{1} of {2} from"),
                        Convert.ToString(startIndex + 1),
                        Convert.ToString(totalResults),
                        Convert.ToString(totalResults)));
                }
                else
                {
                    ShowResultsText(
                        String.Format(_("Results {0}-{1} of {2} from"),
                        Convert.ToString(startIndex + 1),
                        Convert.ToString(startIndex + resultsPerPage),
                        Convert.ToString(totalResults)));
                }
            }

            // Clears any progress shown before Run started, whether or not thumbnails will be
            // loaded.
            StopProgress();

            ShowServerNameText(serverName);

            // This needs a closer look at since visio is not naturally supporting this type of
            // position. This is provided so by Microsoft. Platform above "Windows XP" version = 5
            // and rest are "Vista" & above. There might be better ways of doing this.
            if (Environment.OSVersion.Version.Major <= 5)
            {
                // On OS major version 5 or lower the server name is nudged 5 pixels left so it
                // joins the end of the results text.
                SetServerNameLabelPosition(resultsLabel.Right - 5, resultsLabel.Top - 2);
            }
            else
            {
                // This was not the issue in visio 2007, but its appearing the way in visio 2007. So,
                // we need to locate the server name to the right most end of the result count.
                SetServerNameLabelPosition(resultsLabel.Right, resultsLabel.Top - 2);
            }

            if (shouldAddThumbnailsInBackground)
            {
                // The page range is clamped to the held results, e.g. startIndex 20, 10 per page,
                // 23 results gives lastIndex 22, three items.
                int lastIndex = startIndex + resultsPerPage - 1;

                if (lastIndex > resultsForListAndThumbnailsViews.Count - 1)
                {
                    lastIndex = resultsForListAndThumbnailsViews.Count - 1;
                }

                // If startIndex is past the end no items are added and no thumbnail worker is
                // queued.
                if (startIndex <= lastIndex)
                {
                    for (int i = startIndex; i <= lastIndex; i++)
                    {
                        DataSet dataSet = resultsForListAndThumbnailsViews[i];
                        // List view items get an icon chosen by data type; thumbnails view items
                        // instead get their position on the page as image index.
                        int imageIndex = DataTypeImageList.GetImageIndex(dataSet.Type, false, false);

                        AddListViewItem(dataSet, imageIndex);
                        // The image index i - startIndex matches the item's slot in the
                        // placeholder array and in the array the background worker fills, since
                        // AddRange replaces the whole image list each time.
                        AddThumbnailsViewItem(dataSet, i - startIndex);

                        bool dontCheck = false;

                        // dontCheck becomes true when the dataset's UniqueName matches any earlier
                        // selection, and then the item is checked in both views.
                        foreach (DataSet selection in dapAndDesktopSelections)
                        {
                            if (selection.UniqueName.Equals(dataSet.UniqueName))
                            {
                                dontCheck = true;
                                break;
                            }
                        }

                        if (dontCheck)
                        {
                            CheckListViewItem(dataSet);
                            CheckThumbnailsViewItem(dataSet);
                        }
                    }

                    // One placeholder per item on the page, shown until the real thumbnails
                    // arrive.
                    Image[] thumbnails = new Image[lastIndex - startIndex + 1];

                    for (int i = 0; i < thumbnails.Length; i++)
                    {
                        thumbnails[i] = Resources.loading2;

                        Graphics graphic = Graphics.FromImage(thumbnails[i]);
                        String text = _("Loading...");

                        // The translated text is drawn one word per line: one word at y 18, two
                        // words at y 12 and 22; three or more words draw nothing.
                        String[] lines = text.Split(new char[] { ' ' });
                        String fontName = TranslateClass._n("Microsoft San Serif");
                        int fontSize = 7;

                        if (lines.Length == 1)
                        {
                            graphic.DrawString(lines[0], new Font(fontName, fontSize), Brushes.Gray,
                                new Point(0, 18));
                        }
                        else if (lines.Length == 2)
                        {
                            graphic.DrawString(lines[0], new Font(fontName, fontSize), Brushes.Gray,
                                new Point(0, 12));

                            graphic.DrawString(lines[1], new Font(fontName, fontSize), Brushes.Gray,
                                new Point(0, 22));
                        }
                    }

                    // Placeholders go in before the worker is queued, so every item has an image
                    // from the start.
                    AddRange(thumbnails);

                    if (showProgressBarWhileLoadingThumbnails)
                    {
                        StartProgress(_("Loading thumbnails..."));
                    }

                    // The two indexes travel as an int array, the form
                    // AttachImagesToThumbnailsView expects in stateInfo.
                    Ixritra.GX.GetData.FindDataControl.UtilityClasses.DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(AttachImagesToThumbnailsView), new int[] { startIndex, lastIndex });
                }
            }


            // Cleared once the views are filled, even though thumbnails may still be loading.
            resultsPageControl.refreshingListAndThumbnailsViews = false;

            // Paging controls return only when no tree node is being built for any server type,
            // and the toggles and server boxes only when no single-level tree additions are
            // pending.
            if (!resultsPageControl.creatingDapTreeNode &&
                !resultsPageControl.creatingDesktopTreeNode &&
                !resultsPageControl.creatingArcIMSTreeNode)
            {
                resultsPageControl.EnablePagingControls();

                if (resultsPageControl.addingItemsToTreeViewSingleLevelCount == 0)
                {
                    resultsPageControl.EnableTogglersAndServerBoxes();

                    // Search and get buttons come back only if the user was last in the View
                    // state.
                    if (findDataControl.UserLastClickedState.Equals(
                        FindDataControl.States.View))
                    {
                        findDataControl.EnableSearchAndGetButtons();
                    }
                }
            }
        }

        #endregion

        // Method: AttachImagesToThumbnailsView(Object stateInfo), 
        //
        // Description: This method, wrap around AttachImagesToThumbnailsViews method's
        // logic.
        void AttachImagesToThumbnailsView(Object stateInfo)
        {
            // Marks this worker as the latest; a later run's worker overwrites it, which is how
            // older workers learn to stop.
            resultsPageControl.LatestAttachImagesToThumbnailsViewThread = Thread.CurrentThread;

            int startIndex = ((int[])stateInfo)[0];
            int lastIndex = ((int[])stateInfo)[1];

            Format format = new Format();
            format.Type = _n("image/png");

            Resolution resolution = new Resolution();
            resolution.Width = thumbnailsImageList.ImageSize.Width;
            resolution.Height = thumbnailsImageList.ImageSize.Height;

            Image[] thumbnails;

            // Holds fetched thumbnails at the same offsets as the placeholders, so item image
            // indexes stay valid.
            thumbnails = new Image[lastIndex - startIndex + 1];

            for (Int32 j = startIndex; j <= lastIndex; j++)
            {
                // Checked before each fetch so a superseded worker stops before making further
                // server requests.
                if (!resultsPageControl.LatestAttachImagesToThumbnailsViewThread.Equals(Thread.CurrentThread))
                {
                    // Abort current thread.
                    return;
                }

                DataSet dataSet = null;

                // The results list may have changed since queuing; an index past its end ends the
                // worker without updating the views.
                if (resultsForListAndThumbnailsViews.Count > j)
                {
                    dataSet = resultsForListAndThumbnailsViews[j];
                }

                if (null == dataSet)
                {
                    return;
                }

                Image thumbnail;

                // Each thumbnail is requested as PNG at the image list's size, so it fits without
                // scaling.
                thumbnail = RetrieveThumbnail.GetDapThumbnail(serverUrl, resultsPageControl.BuddyFindDataControl.SecureToken, dataSet, format, resolution);

                thumbnails[j - startIndex] = thumbnail;
            }

            // if AttachImagesToThumbnailsView thread is still the same is it was when
            // thread commenced, set the thumbnails images list again
            if (resultsPageControl.LatestAttachImagesToThumbnailsViewThread.Equals(Thread.CurrentThread))
            {
                // Only the latest worker replaces the placeholders and hides the progress panel.
                AddRange(thumbnails);
                StopProgress();
            }
        }

        #region User interface methods

        /// <summary>
        /// Replaces the thumbnails image list's images wholesale, so position n in the array
        /// becomes image index n; any exception is discarded.
        /// </summary>
        void AddRange(Image[] images)
        {
            try
            {
                if (thumbnailsView.InvokeRequired)
                {
                    // Calls itself again through resultsPageControl's thread with the same array
                    // when called off the view's thread.
                    Action<Image[]> action = new Action<Image[]>(AddRange);

                    resultsPageControl.Invoke(action, new object[] { images });
                }
                else
                {
                    thumbnailsImageList.Images.Clear();
                    thumbnailsImageList.Images.AddRange(images);

                    thumbnailsView.Refresh();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the progress panel with the given text; the panel and label are both checked,
        /// since either may need marshalling.
        /// </summary>
        void StartProgress(String progressText)
        {
            try
            {
                if ((progressPanel.InvokeRequired) || (progressLabel.InvokeRequired))
                {
                    Action<String> action = new Action<String>(StartProgress);

                    resultsPageControl.Invoke(action, new object[] { progressText });
                }
                else
                {
                    progressPanel.Visible = true;
                    progressLabel.Text = progressText;
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides the progress panel and empties its label, marshalling to the control thread when
        /// needed.
        /// </summary>
        void StopProgress()
        {
            try
            {
                if ((progressPanel.InvokeRequired) || (progressLabel.InvokeRequired))
                {
                    Action action = new Action(StopProgress);

                    resultsPageControl.Invoke(action);
                }
                else
                {
                    progressPanel.Visible = false;
                    progressLabel.Text = String.Empty;
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Puts the text in the error label; errors raised while doing so are discarded like the
        /// other helpers'.
        /// </summary>
        void ShowError(String errorText)
        {
            try
            {
                if (errorLabel.InvokeRequired)
                {
                    Action<String> action = new Action<String>(ShowError);

                    resultsPageControl.Invoke(action, new object[] { errorText });
                }
                else
                {
                    errorLabel.Text = errorText;
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the results label and sends it behind its siblings, so the server name label drawn
        /// beside it stays visible.
        /// </summary>
        void ShowResultsText(String resultsText)
        {
            try
            {
                if (resultsLabel.InvokeRequired)
                {
                    Action<String> action = new Action<String>(ShowResultsText);

                    resultsPageControl.Invoke(action, new object[] { resultsText });
                }
                else
                {
                    resultsLabel.Text = resultsText;
                    resultsLabel.SendToBack();
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the server name label, which Run then places at the right end of the results label.
        /// </summary>
        void ShowServerNameText(String resultsText)
        {
            try
            {
                if (serverNameLabel.InvokeRequired)
                {
                    Action<String> action = new Action<String>(ShowServerNameText);

                    resultsPageControl.Invoke(action, new object[] { resultsText });
                }
                else
                {
                    serverNameLabel.Text = resultsText;
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the results label, re-invoking on the control thread when called from a worker.
        /// </summary>
        void SetResultsLabelPosition(int x, int y)
        {
            try
            {
                if (resultsLabel.InvokeRequired)
                {
                    Action<int, int> action = new Action<int, int>(SetResultsLabelPosition);

                    resultsPageControl.Invoke(action, new object[] { x, y });
                }
                else
                {
                    resultsLabel.Location = new Point(x, y);
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the server name label, re-invoking on the control thread when called from a
        /// worker.
        /// </summary>
        void SetServerNameLabelPosition(int x, int y)
        {
            try
            {
                if (serverNameLabel.InvokeRequired)
                {
                    Action<int, int> action = new Action<int, int>(SetServerNameLabelPosition);

                    resultsPageControl.Invoke(action, new object[] { x, y });
                }
                else
                {
                    serverNameLabel.Location = new Point(x, y);
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a list row keyed by UniqueName, so CheckListViewItem can find it by key; a disposed
        /// list view is skipped.
        /// </summary>
        void AddListViewItem(DataSet dataSet, int i)
        {
            if (!listView.IsDisposed)
            {
                try
                {
                    if (listView.InvokeRequired)
                    {
                        Action<DataSet, int> action = new Action<DataSet, int>(AddListViewItem);

                        resultsPageControl.Invoke(action, new object[] { dataSet, i });
                    }
                    else
                    {
                        ListViewItem item = listView.Items.Add(dataSet.UniqueName, dataSet.Title, i);

                        // The hierarchy is added as the row's second column.
                        item.SubItems.Add(dataSet.Hierarchy);
                        return;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Adds a thumbnails item keyed by UniqueName with the given image index into the
        /// thumbnails image list.
        /// </summary>
        void AddThumbnailsViewItem(DataSet dataSet, int i)
        {
            try
            {
                if (thumbnailsView.InvokeRequired)
                {
                    Action<DataSet, int> action = new Action<DataSet, int>(AddThumbnailsViewItem);

                    resultsPageControl.Invoke(action, new object[] { dataSet, i });
                }
                else
                {
                    thumbnailsView.Items.Add(dataSet.UniqueName, dataSet.Title, i);
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks the list row keyed by the dataset's UniqueName without raising the item-check
        /// handler.
        /// </summary>
        void CheckListViewItem(DataSet dataSet)
        {
            try
            {
                if (listView.InvokeRequired)
                {
                    Action<DataSet> action = new Action<DataSet>(CheckListViewItem);

                    resultsPageControl.Invoke(action, new object[] { dataSet });
                }
                else
                {
                    // The handler is detached so this programmatic check isn't treated as a user
                    // selection, then reattached afterwards.
                    listView.ItemCheck -= listViewItemCheckEventHandler;

                    listView.Items[dataSet.UniqueName].Checked = true;

                    listView.ItemCheck += listViewItemCheckEventHandler;
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks the thumbnails item keyed by the dataset's UniqueName without raising the
        /// item-check handler.
        /// </summary>
        void CheckThumbnailsViewItem(DataSet dataSet)
        {
            try
            {
                if (thumbnailsView.InvokeRequired)
                {
                    Action<DataSet> action = new Action<DataSet>(CheckThumbnailsViewItem);

                    resultsPageControl.Invoke(action, new object[] { dataSet });
                }
                else
                {
                    // Detaching first keeps the thumbnails view's handler from reacting to a check
                    // that only restores an earlier selection.
                    thumbnailsView.ItemCheck -= thumbnailsViewItemCheckEventHandler;
                    
                    thumbnailsView.Items[dataSet.UniqueName].Checked = true;

                    thumbnailsView.ItemCheck += thumbnailsViewItemCheckEventHandler;
                    return;
                }
            }
            catch
            {
            }
        }

        #endregion        
    }
}
