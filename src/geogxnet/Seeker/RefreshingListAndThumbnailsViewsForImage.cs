using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.Dap.Common;
using Ixritra.Dap.Gdp;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Seeker
{
	/// <summary>
	/// Fills one page of the list view and the thumbnails view from a search result, checks items
	/// that are already selected, and loads the real thumbnails on a worker thread.
	/// </summary>
	[Translation("core", "GX/Seeker")]
	class RefreshingListAndThumbnailsViewsForImage : TranslateClass
	{
		string serverUrl;
		string serverName;
		Int32 currentPage;
		Int32 resultsPerPage;
		Int32 totalResults;
		bool lastPage;
		string searchText;
		BoundingBox searchBoundingBox = new BoundingBox();
		bool entirelyWithin;
		List<ImageLayer> resultsForListAndThumbnailsViews;
		int numberOfDatasetsToRequestFromServerInOneBatch;

		Label resultsLabel;
		Label serverNameLabel;
		List<ImageLayer> imageSelections;
		ListView listView;
		ListView thumbnailsView;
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
		bool showProgressBarWhileLoadingThumbnails;
		Panel progressPanel;

		List<ImageLayer> tempResults = new List<ImageLayer>();

		/// <summary>
		/// Constructor
		/// </summary>
		internal RefreshingListAndThumbnailsViewsForImage(string url,
			string servName, ImageServerManager.ImageServerType serverType,
			List<ImageLayer> results, int numDatasetsToAskFromServer, int curPage, int resPerPage, int totResults, bool isLastPage,
			string text, BoundingBox boundingBox, bool entWithin,
			Label resLabel, Label serverLabel, List<ImageLayer> selections, ListView lview, ListView tview, 
			ItemCheckEventHandler lviewItemCheckEventHandler, 
			ItemCheckEventHandler tviewItemCheckEventHandler, ImageList imageList,
			ResultsPageControl rpc, SearchPageControl spc, Color disTextColor, ProgressBar progBar,
			Label progLabel, Label errLabel, FindDataControl fdc, 
			bool showProgressWhileLoadingThumbnails, Panel progPanel)
		{
			// Server manager and server object variables.
			serverUrl = url;
			serverName = servName;

			// Dataset query information.
			searchText = text;
			searchBoundingBox.MinX = boundingBox.MinX;
			searchBoundingBox.MinY = boundingBox.MinY;
			searchBoundingBox.MaxX = boundingBox.MaxX;
			searchBoundingBox.MaxY = boundingBox.MaxY;
			entirelyWithin = entWithin;
			
			// Dataset results information.
			resultsForListAndThumbnailsViews = results;
			numberOfDatasetsToRequestFromServerInOneBatch = numDatasetsToAskFromServer;
			currentPage = curPage;
			resultsPerPage = resPerPage;
			totalResults = totResults;
			lastPage = isLastPage;

			// GUI components.
			resultsLabel = resLabel;
			serverNameLabel = serverLabel;
			imageSelections = selections;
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
			progressPanel = progPanel;
		}

		/// <summary>
		/// May run off the UI thread, so every control update goes through a helper that marshals
		/// the call to the UI thread when needed.
		/// </summary>
		public void Run(object stateInfo)
		{
			// Calculate first and last results to display on current results view page.
			// They are zero based by the square brackets notation below.
			int first = (currentPage - 1) * resultsPerPage;

			// Declare local variable.
			bool successfulServerOutput = false;

			// Move the results label left to the edge of the panel.
			SetResultsLabelPosition(6, resultsLabel.Top);
			successfulServerOutput = true;

			// This first case occurs if we get an empty results list from the server.
			if (totalResults == 0)
			{
				ShowResultsText(_("No results from"));
			}

			// This case occurs when we are on the last page, which shows the results up to
			// the total number of results.
			else if (lastPage)
			{
				// On the last page the upper bound is the total, so with 25 results and 10 per
				// page, page 3 shows "Results 21-25 of 25".
				ShowResultsText(String.Format(_("Results {0}-{1} of {1} from"), Convert.ToString(first + 1), Convert.ToString(totalResults)));
			}

			// If we are somewhere in between the first and last page, we get our last result to
			// display by adding our start to the number of results per page and then subtracting
			// one because our indices are base zero. This third case is the most often happening
			// case.
			else
			{
				// On a middle page the bound is the full page, so page 2 with 10 per page shows
				// "Results 11-20 of 42".
				ShowResultsText(String.Format(_("Results {0}-{1} of {2} from"), Convert.ToString(first + 1), Convert.ToString(first
					+ resultsPerPage), Convert.ToString(totalResults)));
			}

			StopProgress();
			ShowServerNameText(serverName);
			// The server name label sits right after the results label and is nudged 5 pixels left
			// on Windows versions with a major version of 5 or lower.
			if (Environment.OSVersion.Version.Major <= 5)
			{//before windowsVista
				SetServerNameLabelPosition(resultsLabel.Right - 5, resultsLabel.Top - 2);
			}
			else
			{
				SetServerNameLabelPosition(resultsLabel.Right, resultsLabel.Top - 2);
			}

			if (successfulServerOutput)
			{
				// Calculate last object on new view based on page.
				int last = first + resultsPerPage - 1;
				// The last index is clamped to the results held locally, so a short final page
				// shows fewer items and an empty page adds nothing.
				if (last > resultsForListAndThumbnailsViews.Count - 1)
				{
					last = resultsForListAndThumbnailsViews.Count - 1;
				}

				// Fill the thumbnails and the listview.
				if (first <= last)
				{
					// The thumbnail item at offset i - first uses the image-list slot i - first,
					// which the loading images and later the real images fill in the same order.
					for (int i = first; i <= last; i++)
					{
						// Generate thumbnail and list items.
						ImageLayer imageDataSet = resultsForListAndThumbnailsViews[i];

						// Listview item.
						// Get the corresponding image index for the layer type.
						int imageIndex = DataTypeImageList.GetImageIndex(imageDataSet.LayerData.LayerType, false, false);
						AddListViewItem(imageDataSet, imageIndex);

						// Thumbnail item.
						AddThumbnailsViewItem(imageDataSet, (i - first));

						// Set item checked state if its in the list of currently checked objects.
						Boolean foundResultMatchInSelectedList = false;

						// Loop through the selctions.
						foreach (ImageLayer ds in imageSelections)
						{
							// Found one.
							if (ds.UniqueName.Equals(imageDataSet.UniqueName))
							{
								// Selections are matched by UniqueName, which is also the key
								// under which both views store their items.
								foundResultMatchInSelectedList = true;
								break;
							}
						}

						if (foundResultMatchInSelectedList)
						{
							// Check the listview item.
							CheckListViewItem(imageDataSet);

							// Check the thumbnailsview item.
							CheckThumbnailsViewItem(imageDataSet);
						}
					}

					// Load the listview and thumbnailsview with default "loading" thumbnails. This code
					// takes care of paging to a page of results where we have never seen the thumbnails
					// before. Initially, we set the actual images to these loading thumbnails and then
					// load the image data asynchronously.
					Image[] loadingImages = new Image[last - first + 1];
					// One placeholder per item on the page, so the image indices given to the
					// thumbnail items already exist before the real images arrive.
					for (Int32 i = 0; i < loadingImages.Length; i++)
					{
						// Retrieve the loading image.
						loadingImages[i] = Ixritra.GX.GetData.FindDataControl.Properties.Resources.loading2;
						Graphics g;
						g = Graphics.FromImage(loadingImages[i]);

						string loadingText = _("Loading...");
						string[] strSplitter = loadingText.Split(' ');
						string microsoftSanSerif = _n("Microsoft San Serif");
						int fontSize = 7;
						// The translated "Loading..." text is drawn on one line, or split over two
						// lines when it holds two words; text with more words is not drawn.
						if (strSplitter.Length == 1)
						{
							g.DrawString(strSplitter[0], new Font(microsoftSanSerif, fontSize), Brushes.Gray, new Point(0, 18));
						}
						else if (strSplitter.Length == 2)
						{
							g.DrawString(strSplitter[0], new Font(microsoftSanSerif, fontSize), Brushes.Gray, new Point(0, 12));
							g.DrawString(strSplitter[1], new Font(microsoftSanSerif, fontSize), Brushes.Gray, new Point(0, 22));
						}
					}

					AddRange(loadingImages);

					// Start progress animation (labels, progress bars, and so on).
					if (showProgressBarWhileLoadingThumbnails)
					{
						StartProgress(_("Loading thumbnails..."));
					}

					// The page range is passed as state so the worker uses the bounds of this
					// refresh.
					int[] thumbnailsViewFirstLast = new int[2] { first, last };
					DelegateWorkToThreadPool.QueueWorkItem(
					new WaitCallback(AttachImagesToThumbnailsView),
					thumbnailsViewFirstLast
					);

				}
			}

			// Signal completion of the refresh.
			resultsPageControl.refreshingListAndThumbnailsViews = false;

			// Let's re-enable the paging buttons, link/toggler checkboxes, and the dataset serverboxes
			// and allow the user some more GUI control.
			if (!resultsPageControl.creatingDapTreeNode
				&& !resultsPageControl.creatingDesktopTreeNode
				&& !resultsPageControl.creatingArcIMSTreeNode
			)
			{
				resultsPageControl.EnablePagingControls();
				if (resultsPageControl.addingItemsToTreeViewSingleLevelCount == 0)
				{
					// The search and get buttons come back only when no tree-node creation or
					// tree-view additions are still running.
					resultsPageControl.EnableTogglersAndServerBoxes();
					if (findDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
					{
						findDataControl.EnableSearchAndGetButtons();
					}
				}
			}
		}

		/// <summary>
		/// Retrieves the thumbnail images for the given range of results on a worker thread and
		/// attaches them to the thumbnails view, unless a newer refresh has started meanwhile.
		/// </summary>
		private void AttachImagesToThumbnailsView(object stateInfo)
		{
			// Save off a reference to our latest stateInfo thread reference.
			resultsPageControl.LatestAttachImagesToThumbnailsViewThread = Thread.CurrentThread;

			// Eliminates dependence of prefetch on the external code called below.
			int first = ((int[])stateInfo)[0];
			int last = ((int[])stateInfo)[1];

			Image[] images = new Image[last - first + 1];

			// Retrieve the thumbnail image for each result.
			for (int i = first; i <= last; i++)
			{
				// bail out if a new search has happened
				if (!resultsPageControl.LatestAttachImagesToThumbnailsViewThread.Equals(Thread.CurrentThread))
				{
					return;
				}

				// Get the dataset.
				ImageLayer imageDataSet = null;

				// Get the right dataset iamge layer from the layers container.
				if (resultsForListAndThumbnailsViews.Count > i)
				{
					imageDataSet = resultsForListAndThumbnailsViews[i];
				}

				// Bail out if a new search ran and the collection was reset.
				if (imageDataSet == null)
				{
					return;
				}

				// Retrieve the thumbnail image.
				Image image = RetrieveThumbnail.GetImageThumbnail(imageDataSet, Math.Max(
					thumbnailsImageList.ImageSize.Height,
					thumbnailsImageList.ImageSize.Width));

				images[(i - first)] = image;
			}

			// remember to check if this thread is the current thread, or if it should bail
			if (resultsPageControl.LatestAttachImagesToThumbnailsViewThread.Equals(Thread.CurrentThread))
			{
				// replace the loading thumbnails with the real thumbnails
				// do it with a delegate with an function call from the UI thread
				// we need to do the entire list of images at once or else the thumbnails
				// all shift over at once to fit the new image.
				AddRange(images);

				// Turn off our progress indicator.
				StopProgress();
			}
		}

		/// <summary>
		/// Control synchronization for updates to thumbnailsImageList.Images collection.
		/// </summary>
		/// <param name="images">Image instances to add to list.</param>
		private void AddRange(Image[] images)
		{
			try
			{
				if (thumbnailsView.InvokeRequired)
				{
					Action<Image[]> d = new Action<Image[]>(AddRange);
					// Marshals through resultsPageControl, so that control's handle must exist for
					// the call to go through.
					resultsPageControl.Invoke(d, new object[] { images });
				}
				else
				{
					// Clear only the set of default empty images.
					thumbnailsImageList.Images.Clear();

					// Add the set of real images.
					thumbnailsImageList.Images.AddRange(images);
					thumbnailsView.Refresh();
				}
			}
			catch { } // Running worker thread after client closed.
		}

		/// <summary>
		/// Control visibility of progress labels, progress bars, and key strokes support.
		/// </summary>
		/// <param name="progressText">Text label in 'query details' panel.</param>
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
			catch { } // Running worker thread after client closed.
		}

		/// <summary>
		/// Control visibility of progress labels, progress bars, and key strokes support.
		/// </summary>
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
					// Remove the progress thumbnail as well.
					progressPanel.Visible = false;
					progressLabel.Text = string.Empty;
				}
			}
			catch { } // Running worker thread after client closed.
		}

		/// <summary>
		/// Control visibility of progress labels, progress bars, and key strokes support.
		/// </summary>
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
			catch { } // Running worker thread after client closed.
		}

		/// <summary>
		/// Control visibility of status label.
		/// </summary>
		/// <param name="resultsText">The text to set on the label.</param>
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
					// Set the text in number of results/items found and show it.
					resultsLabel.Text = resultsText;
					resultsLabel.SendToBack();
				}
			}
			catch { } // Running worker thread after client closed.
		}

		/// <summary>
		/// Control visibility of label.
		/// </summary>
		/// <param name="resultsText">The text to set on the label.</param>
		private void ShowServerNameText(string resultsText)
		{
			try
			{
				if (serverNameLabel.InvokeRequired)
				{
					Action<string> d = new Action<string>(ShowServerNameText);
					resultsPageControl.Invoke(d, new object[] { resultsText });
				}
				else
				{
					// Set the server name text.
					serverNameLabel.Text = resultsText;
				}
			}
			catch { } // Running worker thread after client closed.
		}

		/// <summary>
		/// Control sizing/position of results label.
		/// </summary>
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
					// Position the label.
					resultsLabel.Location = new Point(x, y);
				}
			}
			catch { } // Running worker thread after client closed.
		}

		/// <summary>
		/// Control sizing/position of server label.
		/// </summary>
		private void SetServerNameLabelPosition(int x, int y)
		{
			try
			{
				if (serverNameLabel.InvokeRequired)
				{
					Action<int, int> d = new Action<int, int>(SetServerNameLabelPosition);
					resultsPageControl.Invoke(d, new object[] { x, y });
				}
				else
				{
					// Position the label.
					serverNameLabel.Location = new Point(x, y);
				}
			}
			catch { } // Running worker thread after client closed.
		}

		/// <summary>
		/// Control synchronization for updates to listView.Items collection.
		/// </summary>
		/// <param name="dataSet">DataSet instance to add to list.</param>
		private void AddListViewItem(ImageLayer dataSet, int i)
		{
			try
			{
				if (listView.InvokeRequired)
				{
					Action<ImageLayer, int> d = new Action<ImageLayer, int>(AddListViewItem);
					resultsPageControl.Invoke(d, new object[] { dataSet, i });
				}
				else
				{
					listView.Items.Add(dataSet.UniqueName, dataSet.LayerData.Title, i);
				}
			}
			catch { } // Running worker thread after client closed.
		}

		/// <summary>
		/// Control synchronization for updates to thumbnailsView.Items collection.
		/// </summary>
		/// <param name="dataSet">DataSet instance to add to list.</param>
		private void AddThumbnailsViewItem(ImageLayer dataSet, int i)
		{
			try
			{
				if (thumbnailsView.InvokeRequired)
				{
					Action<ImageLayer, int> d = new Action<ImageLayer, int>(AddThumbnailsViewItem);
					resultsPageControl.Invoke(d, new object[] { dataSet, i });
				}
				else
				{
					thumbnailsView.Items.Add(dataSet.UniqueName, dataSet.LayerData.Title, i);
				}
			}
			catch { } // Running worker thread after client closed.
		}

		/// <summary>
		/// Control synchronization for updates to listView.Items collection.
		/// </summary>
		/// <param name="dataSet">Dataset instance to add to list.</param>
		private void CheckListViewItem(ImageLayer dataSet)
		{
			try
			{
				if (listView.InvokeRequired)
				{
					Action<ImageLayer> d = new Action<ImageLayer>(CheckListViewItem);
					resultsPageControl.Invoke(d, new object[] { dataSet });
				}
				else
				{
					// Turn off item check event temporarily.
					listView.ItemCheck -= listViewItemCheckEventHandler;

					// Check if it needs to be.
					listView.Items[dataSet.UniqueName].Checked = true;

					// Turn item check event back on.
					listView.ItemCheck += listViewItemCheckEventHandler;
				}
			}
			catch { } // Running worker thread after client closed.

		}

		/// <summary>
		/// Control synchronization for updates to thumbnailsView.Items collection.
		/// </summary>
		/// <param name="dataSet">Dataset instance to add to list.</param>
		private void CheckThumbnailsViewItem(ImageLayer dataSet)
		{
			try
			{
				if (thumbnailsView.InvokeRequired)
				{
					Action<ImageLayer> d = new Action<ImageLayer>(CheckThumbnailsViewItem);
					resultsPageControl.Invoke(d, new object[] { dataSet });
				}
				else
				{
					// Turn off item check event temporarily.
					thumbnailsView.ItemCheck -= thumbnailsViewItemCheckEventHandler;

					// Check if it needs to be.
					thumbnailsView.Items[dataSet.UniqueName].Checked = true;

					// Turn item check event back on.
					thumbnailsView.ItemCheck += thumbnailsViewItemCheckEventHandler;
				}
			}
			catch { } // Running worker thread after client closed.
		}
	}
}
