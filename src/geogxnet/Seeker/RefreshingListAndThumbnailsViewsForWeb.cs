/*
 * Fills the list and thumbnail views with one page of web search results and fetches more results
 * when the stored list does not reach past the page. Run executes on a pool thread. It may call
 * the search service in batches and hand each filtered batch to resultsPageControl. It then sets
 * the results label text and adds list and thumbnail items for the page, checking those already
 * among the selections. Every control change goes through helpers that marshal onto the UI thread
 * with resultsPageControl.Invoke. Placeholder images appear at once, and a second pool item,
 * AttachImagesToThumbnailsView, replaces them with real thumbnails unless a newer call of it has
 * taken over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixritra.DappleSearchClient;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Dap.Common;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Xml.Serialization;
using Ixritra.GX.GetData.FindDataControl;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.GetData.FindDataControl.Properties;

namespace Ixritra.GX.Seeker
{
	/// <summary>
	/// Sorts the results from the web according to the user's decided method (by
	/// title or relevance) and curls up the results for the given page.
	/// </summary>
	/// <remarks>This class should only be used to refresh the list view
	/// and thumbnails view.</remarks>
	[Translation("core", "GX/Seeker")]
	class RefreshingListAndThumbnailsViewsForWeb : TranslateClass
	{
		/// <summary>
		/// currentPage is 1-based, as the start index (currentPage - 1) * resultsPerPage in Run
		/// shows. totalResults and lastPage only affect the label text when entirelyWithin is
		/// false.
		/// </summary>
		private int currentPage;
		private int resultsPerPage;
		private int totalResults;
		private bool lastPage;
		private string searchText;
		/// <summary>
		/// The constructor copies the four coordinates into this separate instance, so later
		/// changes to the caller's box do not affect this refresh.
		/// </summary>
		private Ixritra.Dap.Common.BoundingBox searchBoundingBox = new Ixritra.Dap.Common.BoundingBox();
		private bool entirelyWithin;

		/// <summary>
		/// This is the caller's list, held by reference. Run re-reads its Count after every batch,
		/// and the thumbnail worker checks Count before each index because the list can shrink
		/// while it runs.
		/// </summary>
		private List<Layer> resultsForListAndThumbnailsViews;
		/// <summary>
		/// One list is reused for every batch and cleared before each fill.
		/// </summary>
		private List<Layer> tempResults = new List<Layer>();

		/// <summary>
		/// This is the running count of raw results received from the server. It is passed to each
		/// Search call, grows by each batch's unfiltered count, and is reported to
		/// resultsPageControl.
		/// </summary>
		private int numberOfResultsForListAndThumbnailsViewsReturnedFromServer;
		/// <summary>
		/// A batch that returns fewer results than this number ends the fetch loop.
		/// </summary>
		private int numberOfDatasetsToRequestFromServerInOneBatch;
		private Label resultsLabel;
		private List<Layer> webSelections;
		private ListView listView;
		private ListView thumbnailsView;
		/// <summary>
		/// Both handlers are kept so that the Check*ViewItem methods can detach them while checking
		/// items from code.
		/// </summary>
		private ItemCheckEventHandler listViewItemCheckEventHandler;
		private ItemCheckEventHandler thumbnailsViewItemCheckEventHandler;
		private ImageList thumbnailsImageList;
		private ResultsPageControl resultsPageControl;
		private SearchPageControl searchPageControl;
		private ProgressBar progressBar;
		private Label progressLabel;
		private Label errorLabel;
        private FindDataControl findDataControl;
		private bool showProgressBarWhileLoadingThumbnails;
		private Panel progressPanel;


		/// <summary>
		/// Only stores state; all the work happens in Run, which is queued separately.
		/// </summary>
		internal RefreshingListAndThumbnailsViewsForWeb(List<Layer> results, int numberOfResultsReturnedFromServer,
			int numDatasetsToAskFromServer, int curPage, int resPerPage, int totResults, bool isLastPage,
			string text, Ixritra.Dap.Common.BoundingBox boundingBox, bool entWithin, Label resLabel, List<Layer> selections,
			ListView lview, ListView tview, ItemCheckEventHandler lviewItemCheckEventHandler,
			ItemCheckEventHandler tviewItemCheckEventHandler, ImageList imageList, ResultsPageControl rpc,
			SearchPageControl spc, ProgressBar progBar, Label progLabel, Label errLabel, FindDataControl fdc, 
			bool showProgressWhileLoadingThumbnails, Panel progPanel)
		{
			currentPage = curPage;
			resultsForListAndThumbnailsViews = results;
			numberOfResultsForListAndThumbnailsViewsReturnedFromServer = numberOfResultsReturnedFromServer;
			numberOfDatasetsToRequestFromServerInOneBatch = numDatasetsToAskFromServer;
			resultsPerPage = resPerPage;
			totalResults = totResults;
			lastPage = isLastPage;
			searchText = text;
			searchBoundingBox.MinX = boundingBox.MinX;
			searchBoundingBox.MinY = boundingBox.MinY;
			searchBoundingBox.MaxX = boundingBox.MaxX;
			searchBoundingBox.MaxY = boundingBox.MaxY;
			entirelyWithin = entWithin;
			resultsLabel = resLabel;
			webSelections = selections;
			listView = lview;
			thumbnailsView = tview;
			listViewItemCheckEventHandler = lviewItemCheckEventHandler;
			thumbnailsViewItemCheckEventHandler = tviewItemCheckEventHandler;
			thumbnailsImageList = imageList;
			resultsPageControl = rpc;
			searchPageControl = spc;
			progressBar = progBar;
			progressLabel = progLabel;
			errorLabel = errLabel;
            findDataControl = fdc;
			showProgressBarWhileLoadingThumbnails = showProgressWhileLoadingThumbnails;
			progressPanel = progPanel;
		}


		/// <summary>
		/// This method is called by ThreadPool. It sorts the results from
		/// the web according to the user's decided method (by title or
		/// relevance) and curls up the results for the given page. It
		/// then updates the list view and thumbnails view to display the
		/// results for the given page.
		/// </summary>
		public void Run(object stateInfo)
		{

			Ixritra.DappleSearchClient.BoundingBox region = new Ixritra.DappleSearchClient.BoundingBox(searchBoundingBox.MinX, searchBoundingBox.MinY, searchBoundingBox.MaxX, searchBoundingBox.MaxY);
			// For example, page 3 with 20 per page gives startingResult 40, so zero-based items 40
			// to 59 appear as "Results 41-60".
			int startingResult = (currentPage - 1) * resultsPerPage; // e.g. {1,20}, {21,40}, etc.
            bool wentOffOk = false;


			// this seems to work best if given a fixed x position in the next method
			// for some reason, even if it's given its current x position to do, it moves it to the middle
			SetResultsLabelPosition(6, resultsLabel.Top);

			// A fetch happens when the page reaches the end of the stored list. With 45 stored
			// results, page 3 at 20 per page gives 40 + 20 = 60 >= 45, so more are requested.
			// Because of >=, exactly 60 stored results also triggers a fetch.
			if (startingResult + resultsPerPage >= resultsForListAndThumbnailsViews.Count)			// we have to call again for more results
			{
				try
				{
					int numResultsReturned = 0;
					DappleSearchInterface ds = new DappleSearchInterface();
					do
					{
						SearchResults subResults = ds.Search(searchText, region, numberOfDatasetsToRequestFromServerInOneBatch,
						   numberOfResultsForListAndThumbnailsViewsReturnedFromServer); // e.g. <{1-100},<{101-200},etc.

						// This is the unfiltered batch size, so the loop's end test and the
						// running server count are unaffected by the entirely-within filter.
						numResultsReturned = subResults.Count;

						// choose only those results which are entirely within the search area (remove the ones that are at all outside the search area)
						tempResults.Clear();
						for (int i = 0; i < subResults.Count; i++)
						{
							if (entirelyWithin)
							{
								// The comparisons are strict, so a layer whose box touches or
								// shares an edge of the search region is excluded.
								if (subResults[i].BoundingBox.MinX > region.MinX && subResults[i].BoundingBox.MinY > region.MinY
									&& subResults[i].BoundingBox.MaxX < region.MaxX && subResults[i].BoundingBox.MaxY < region.MaxY)
								{
									tempResults.Add(subResults[i]);
								}
							}
							else
							{
								tempResults.Add(subResults[i]);
							}
						}

						numberOfResultsForListAndThumbnailsViewsReturnedFromServer += numResultsReturned;
						resultsPageControl.AppendToWebResultsForListAndThumbViews(tempResults);

						resultsPageControl.UpdateWebResultsCountForListAndThumbViews(numberOfResultsForListAndThumbnailsViewsReturnedFromServer);

					} while (startingResult + resultsPerPage >= resultsForListAndThumbnailsViews.Count && numResultsReturned == numberOfDatasetsToRequestFromServerInOneBatch);

                    // wentOffOk is set only when the loop finishes without an exception. Otherwise
                    // no page items are added below.
                    wentOffOk = true;

				}
				catch (Exception ex)
				{
					// Other exception types show no message, and both kinds leave wentOffOk false.
					if (ex is DappleSearchException)
					{
                        // The first placeholder is the 1-based start of the page and the second is
                        // the batch size.
                        ShowError(string.Format(_("Could not retrieve datasets {0}-{1}."),Convert.ToString(startingResult+1),
                            Convert.ToString(numberOfDatasetsToRequestFromServerInOneBatch)));
					}
				}
			}
            else
            {
                // The stored list already covers this page, so no server call is made.
                wentOffOk = true;
            }

			// update results text
			if (totalResults == 0)
			{
				ShowResultsText(_("No results"));
			}
			else if (entirelyWithin)
			{
				if (startingResult + resultsPerPage >= resultsForListAndThumbnailsViews.Count)
				{
					// For example, with 45 results, 20 per page and startingResult 60, the
					// leftover count is 45 % 20 = 5, so the start becomes 40 and the label reads
					// "Results 41-45". With exactly 40 results the remainder is 0, Math.Min gives
					// 20, and the start becomes 20. With 0 results the start becomes 0.
					if (startingResult >= resultsForListAndThumbnailsViews.Count) //this happens if the user removes items from "My Selected Data"
					{
						int partialLeftOvers = resultsForListAndThumbnailsViews.Count % resultsPerPage;
						if (partialLeftOvers == 0) partialLeftOvers = Math.Min(resultsPerPage, resultsForListAndThumbnailsViews.Count);
						startingResult = resultsForListAndThumbnailsViews.Count - partialLeftOvers;
					}
                    // update page count
                    resultsPageControl.UpdateWebPagingControl(resultsForListAndThumbnailsViews.Count);
                    ShowResultsText(string.Format(_("Results {0}-{1}"), Convert.ToString(startingResult + 1),
                        Convert.ToString(resultsForListAndThumbnailsViews.Count)));
				}
				else
				{
                    ShowResultsText(string.Format(_("Results {0}-{1}"), Convert.ToString(startingResult + 1),
                        Convert.ToString(startingResult + resultsPerPage)));
				}
			}
			else
			{
				// On the last page the end shown is totalResults rather than the page end.
				if (lastPage) ShowResultsText(string.Format(_("Results {0}-{1} of {2}"), Convert.ToString(startingResult + 1), Convert.ToString(totalResults), Convert.ToString(totalResults)));
				else ShowResultsText(string.Format(_("Results {0}-{1} of {2}"), Convert.ToString(startingResult + 1), Convert.ToString(startingResult + resultsPerPage), Convert.ToString(totalResults)));
			}

			StopProgress();

            if (wentOffOk)
            {
                // The end index is clamped to the last stored item. For example, 45 items with
                // start 40 gives an end of 59 clamped to 44, so five items are shown.
                int endResult = startingResult + resultsPerPage - 1;
                if (endResult > (resultsForListAndThumbnailsViews.Count - 1)) endResult = (resultsForListAndThumbnailsViews.Count - 1);// we have the last page
                // An empty list gives an end of -1, and a start past the end of the list also
                // fails this test, so no items or images are added.
                if (startingResult <= endResult)
                {
                    int index;
                    for (int i = startingResult; i <= endResult; i++)
                    {
                        // The layer ID becomes each item's key string, which CheckListViewItem and
                        // CheckThumbnailsViewItem later use to find the item.
                        index = resultsForListAndThumbnailsViews[i].DappleSearchLayerID;
                        int imagedex = DataTypeImageList.DefaultImageIndex;
                        DAPLayer curDAPLayer = null;
                        string title = resultsForListAndThumbnailsViews[i].LayerTitle;
                        float relevance = resultsForListAndThumbnailsViews[i].Relevance;

                        if (resultsForListAndThumbnailsViews[i] is DAPLayer) curDAPLayer = resultsForListAndThumbnailsViews[i] as DAPLayer;

                        if (curDAPLayer != null)
                        {
                            imagedex = DataTypeImageList.GetImageIndex(curDAPLayer.DAPType, false, false);
                        }

                        AddListViewItem(index, title, imagedex, relevance);
                        // The thumbnail image index is the position within the page, 0 to n-1,
                        // matching the order of the arrays later given to AddRange.
                        AddThumbnailsViewItem(index, title, i - startingResult);

                        bool check = false;
                        // Checks each selection by layer ID and stops at the first match.
                        for (int j = 0; j < webSelections.Count; j++)
                        {
                            int selectedLayerID = webSelections[j].DappleSearchLayerID;
                            if (selectedLayerID.Equals(index))
                            {
                                check = true;
                                break;
                            }
                        }
                        if (check) // we need to check items in the list view and thumbnails view
                        {
                            CheckListViewItem(index);
                            CheckThumbnailsViewItem(index);
                        }
                    }

                    // One placeholder is made per page item, in the same order as the thumbnail
                    // image indexes.
                    Image[] loadings = new Image[endResult - startingResult + 1];
                    for (int i = 0; i < loadings.Length; i++)
                    {
                        loadings[i] = Resources.loading2;

                        Graphics timeStampGraphics = Graphics.FromImage(loadings[i]);

			            string stringToDraw = _("Loading...");
			            // A one-word caption is drawn at y 18 and a two-word caption on two lines
			            // at y 12 and 22. A caption of three or more words draws no text.
			            string[] words = stringToDraw.Split(' ');

			            string fontName = _n("Microsoft San Serif");
			            int fontSize = 7;
			            if (words.Length == 1)
			            {
							timeStampGraphics.DrawString(words[0], new System.Drawing.Font(fontName, fontSize), Brushes.Gray, new Point(0, 18));
			            }
			            else if (words.Length == 2)
			            {
							timeStampGraphics.DrawString(words[0], new System.Drawing.Font(fontName, fontSize), Brushes.Gray, new Point(0, 12));
							timeStampGraphics.DrawString(words[1], new System.Drawing.Font(fontName, fontSize), Brushes.Gray, new Point(0, 22));
			            }
                    }
                    //launch a loading thread
                    AddRange(loadings);
                    if (showProgressBarWhileLoadingThumbnails)
                    {
                        StartProgress(_("Loading thumbnails..."));
                    }
                    // The page bounds go to the worker as a two-element int array: start, then
                    // end.
                    DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(AttachImagesToThumbnailsView), new int[] { startingResult, endResult });
                }
            }

			//reinstate list and thumb view check event handler
			resultsPageControl.refreshingListAndThumbnailsViews = false;

			//if necessary, re-enable the Find Data Options controls
			if (!resultsPageControl.creatingDapTreeNode && !resultsPageControl.creatingDesktopTreeNode && !resultsPageControl.creatingArcIMSTreeNode)
			{
				// Paging controls wait for all three tree-node builds to finish. The togglers and
				// server boxes also need the single-level add count at 0, and the search and get
				// buttons also need the View state.
				resultsPageControl.EnablePagingControls();
				if (resultsPageControl.addingItemsToTreeViewSingleLevelCount == 0)
				{
					resultsPageControl.EnableTogglersAndServerBoxes();
					if (findDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
                    {
						findDataControl.EnableSearchAndGetButtons();
                    }
				}
			}
		}

		private void AttachImagesToThumbnailsView(object stateInfo)
		{
			// Each call records its own thread as the latest. A newer call overwrites this, and
			// the older worker then sees the mismatch and stops fetching or drops its images.
			resultsPageControl.LatestAttachImagesToThumbnailsViewThread = Thread.CurrentThread;
			int startingResult = ((int[])stateInfo)[0];
			int endResult = ((int[])stateInfo)[1];

			Image[] images = new Image[endResult - startingResult + 1];

			for (int i = startingResult; i <= endResult; i++)
			{
				if (!resultsPageControl.LatestAttachImagesToThumbnailsViewThread.Equals(Thread.CurrentThread)) return;

                Layer curLayer = null;
				// The index can be past the end if the list shrank. The worker then returns and
				// leaves the placeholders in place.
				if (resultsForListAndThumbnailsViews.Count > i) curLayer = resultsForListAndThumbnailsViews[i];
                
				if (curLayer == null)
				{
					//user has most likely removed this from their selections, so stop
					return;
				}

				// The thumbnail is requested at the larger side of the image list's size.
				Image curImage = RetrieveThumbnail.GetWebThumbnail(curLayer, Math.Max(thumbnailsImageList.ImageSize.Width, thumbnailsImageList.ImageSize.Height));
				images[i - startingResult] = curImage;
			}

			//the user may have moved to another page while we were retrieving thumbnails for this one
			if((resultsPageControl.LatestAttachImagesToThumbnailsViewThread.Equals(Thread.CurrentThread)))
			{
                // The fetched images replace the placeholders only if no newer worker has started.
                AddRange(images);
				StopProgress();
			}
		}
		
		/// <summary>
		/// Each helper below follows the same pattern. Off the UI thread it calls itself again
		/// through resultsPageControl.Invoke. On the UI thread it changes the control. Any
		/// exception is caught and dropped.
		/// </summary>
		private void AddRange(Image[] images)
        {
            try
            {
                if (thumbnailsView.InvokeRequired)
                {
                    Action<Image[]> d = new Action<Image[]>(AddRange);
                    resultsPageControl.Invoke(d, new object[] { images });
                }
                else
                {
                    // Clearing before AddRange keeps each image's index equal to its position in
                    // the array, which matches the thumbnail items' image indexes.
                    thumbnailsImageList.Images.Clear();
                    thumbnailsImageList.Images.AddRange(images);
                    thumbnailsView.Refresh();
                }
            }
            catch  {} 
        }

		private void StartProgress(string progressText)
		{
		    try
            {
                if (progressPanel.InvokeRequired || progressLabel.InvokeRequired)
                {
                    Action<string> d = new Action<string>(StartProgress);
                    resultsPageControl.Invoke(d, new object[] { progressText });
                }
                else
                {
                    progressPanel.Visible = true;
                    progressLabel.Text = progressText;
                }
            }
            catch { } 
		}


		private void StopProgress()
		{
            try
            {
                if (progressPanel.InvokeRequired || progressLabel.InvokeRequired)
                {
                    Action d = new Action(StopProgress);
                    resultsPageControl.Invoke(d);
                }
                else
                {
                    progressPanel.Visible = false;
                    progressLabel.Text = string.Empty;
                }
            }
            catch { }
		}

        private void ShowError(string errorText)
        {
            try
            {
                if (errorLabel.InvokeRequired)
                {
                    Action<string> d = new Action<string>(ShowError);
                    resultsPageControl.Invoke(d, new object[] { errorText });
                }
                else
                {
                    errorLabel.Text = errorText;
                }
            }
            catch { }
        }

        private void ShowResultsText(string resultsText)
        {
            try
            {
                if (resultsLabel.InvokeRequired)
				{
                    Action<string> d = new Action<string>(ShowResultsText);
                    resultsPageControl.Invoke(d, new object[] { resultsText });
				}
				else
				{
                    resultsLabel.Text = resultsText;
				}
            }
            catch { }  
        }

		private void SetResultsLabelPosition(int x, int y)
		{
            try
            {
                if (resultsLabel.InvokeRequired)
				{
                    Action<int, int> d = new Action<int, int>(SetResultsLabelPosition);
                    resultsPageControl.Invoke(d, new object[] { x, y });
				}
				else
				{
                    resultsLabel.Location = new Point(x, y);
				}
            }
            catch { }
		}

		private void AddListViewItem(int layerID, string layerTitle, int i, float relevance)
		{
            try
            {
                if (listView.InvokeRequired)
				{
                    Action<int, string, int, float> d = new Action<int, string, int, float>(AddListViewItem);
                    resultsPageControl.Invoke(d, new object[] { layerID, layerTitle, i, relevance });
				}
				else
				{
					// The item's key is the layer ID and its image index is the data type image.
					// The relevance column shows a percentage, so 0.5 becomes "50%".
					listView.Items.Add(Convert.ToString(layerID), layerTitle, i).SubItems.Add(string.Format("{0}%",Convert.ToString(Math.Round(relevance * 100,2))));
				}
            }
            catch { }  
		}

		private void AddThumbnailsViewItem(int layerID, string layerTitle, int i)
		{
            try
            {
                if (thumbnailsView.InvokeRequired)
				{
                    Action<int, string, int> d = new Action<int, string, int>(AddThumbnailsViewItem);
                    resultsPageControl.Invoke(d, new object[] { layerID, layerTitle, i });
				}
				else
				{
					// Here i is the image list position, not a data type index.
					thumbnailsView.Items.Add(Convert.ToString(layerID), layerTitle, i);
				}
            }
            catch { }
		}

		private void CheckListViewItem(int layerID)
		{
            try
            {
                if (listView.InvokeRequired)
				{
                    Action<int> d = new Action<int>(CheckListViewItem);
                    resultsPageControl.Invoke(d, new object[] { layerID });
				}
				else
				{
					// Detaching the handler keeps the code-driven check from running the handler
					// meant for user checks; it is attached again right after.
					listView.ItemCheck -= listViewItemCheckEventHandler;
                    listView.Items[Convert.ToString(layerID)].Checked = true;
					listView.ItemCheck += listViewItemCheckEventHandler;
				}
            }
            catch { }   
		}

		private void CheckThumbnailsViewItem(int layerID)
		{
            try
            {
                if (thumbnailsView.InvokeRequired)
				{
                    Action<int> d = new Action<int>(CheckThumbnailsViewItem);
                    resultsPageControl.Invoke(d, new object[] { layerID });
				}
				else
				{
					// Works like CheckListViewItem: the item is found by the layer ID key added in
					// AddThumbnailsViewItem, and the handler is detached while Checked is set.
					thumbnailsView.ItemCheck -= thumbnailsViewItemCheckEventHandler;
                    thumbnailsView.Items[Convert.ToString(layerID)].Checked = true;
					thumbnailsView.ItemCheck += thumbnailsViewItemCheckEventHandler;
				}
            }
            catch { }      
		}
	}
}
