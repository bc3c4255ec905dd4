#region Namespaces...

	using GeoEngine.Core.GXNet;
	using Ixritra.Desktop.GXNet;
	using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
	using Ixritra.GX.GetData.FindDataControl.UtilityDialogs;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;
	using Ixritra.DappleSearchClient;
	using Ixritra.Dap.Common;
	using Ixritra.Dap;
	using Ixritra.DappleSearch.DataStore;
	using Ixritra.DappleSearch.DataStoreToProcessRequestGlue;
	using Ixritra.GX.Controls.Helpers;

#endregion

namespace Ixritra.GX.Seeker
{
	/// <summary>
	/// This is one page within the Control Center, which contains the available datasets/layers from the requested server(s),
	/// and allows the user to filter the datasets/layers shown by magnification and time range; the user can view the available
	/// results using tree, list, and thumbnails views; the user can view metadata for a dataset/layer, and can also view a
	/// preview of any displayed (checked) layer/group; the user can check none, some, or all of the displayed layers/groups.
	/// </summary>
	[Translation("core", "GX/Seeker")]
	public partial class ResultsPageControl : TranslateUserControl
	{
		/// <summary>
		/// This method un-anchors all the controls that need to be unanchored to change their sizes...
		/// </summary>
		private void UnanchorControls()
		{
			// Every resizable child is pinned to the top-left before the control's own Width or
			// Height changes, so the change is not passed on as a stretch of these children;
			// AnchorControls puts the normal anchoring back afterwards.
			dapPagingControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			webPagingControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			desktopPagingControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			imagePagingControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			metadataProgressPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			viewTabs.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			metadataWebBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			previewMap.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			treeTabCover.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			listTabCover.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			thumbnailsTabCover.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			splitContainer2.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			previewMapToggler.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			metadataToggler.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			viewTabsCover.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			metadataLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			listAndThumbnailsProgressPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			treeViewProgressPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			serverNameLabelCover.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			rightPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			bottomPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			bottomRightCornerPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			bottomLeftCornerPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			topRightCornerPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			bottomPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			rightPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			treeViewErrorLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			listAndThumbnailsErrorLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			tabNotAvailableLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
		}

		/// <summary>
		/// This method shows and hides the Preview Map Panel, if it can.
		/// </summary>
		public void TogglePreviewMapExtension(bool giveRejectionMessage)
		{
			// The flag stays true for the whole toggle, including the resize and the re-anchoring,
			// and is cleared only at the end.
			TogglingPreviewMapExtension = true;
			// The details view is hidden before any resizing, so it is never shown over a layout
			// that is partway through a resize.
			datasetDetailsView.Hide();
			// Unanchoring must come before the width change, and AnchorControls must run after it,
			// or the anchored children would stretch or shrink along with this control.
			UnanchorControls();
			// Closing always succeeds; opening depends on the width limit checked below.
			if (previewMapShowing)
			{
				// The control and the metadata browser shrink by the same amount, so the metadata
				// browser keeps its width relative to the control.
				this.Width -= BuddyFindDataControl.PREVIEW_MAP_EXTENSION;
				metadataWebBrowser.Width -= BuddyFindDataControl.PREVIEW_MAP_EXTENSION;
				previewMapToggler.Checked = false;
				previewMapToggler.Image = GeneralUI.PreviewMapExtender;
				// With the map panel closed, the splitter is fixed so the hidden panel cannot be
				// dragged open.
				splitContainer.IsSplitterFixed = true;
				previewMapShowing = false;
				// The refresh tooltip is cleared while the map is hidden.
				previewMap.SetRefreshImagesToolTip(String.Empty);
			}
			else if (this.Width + BuddyFindDataControl.PREVIEW_MAP_EXTENSION < BuddyFindDataControl.MAXIMUM_PARENT_WIDTH_FOR_ALLOWING_WIDTH_EXTENSION)
			{
				// This branch is reached only while the widened control would stay strictly below
				// the limit. For example, a width of 600, an extension of 300 and a limit of 1000
				// gives 900, so the panel opens; a width of 700 would give exactly 1000, so it is
				// refused.
				this.Width += BuddyFindDataControl.PREVIEW_MAP_EXTENSION;
				metadataWebBrowser.Width += BuddyFindDataControl.PREVIEW_MAP_EXTENSION;
				previewMapToggler.Checked = true;
				previewMapToggler.Image = GeneralUI.PreviewMapExtenderDown;
				splitContainer.IsSplitterFixed = false;
				previewMapShowing = true;
				// The preview images are refreshed each time the panel opens, so the map shows the
				// current state rather than what it showed when last closed.
				previewMap.RefreshImages();
			}
			else if (giveRejectionMessage)
			{
				// When the caller passes false, a refused opening does nothing and shows no
				// message.
				MessageBox.Show(_("Seeker window is too wide. Please resize the window before attempting to view the Preview Map panel."), _("Preview Map Panel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			// This runs on every path, including the refused one, so anchoring is always restored.
			AnchorControls();
			TogglingPreviewMapExtension = false;
		}

		/// <summary>
		/// This method shows and hides the Metadata Panel, if it can.
		/// </summary>
		public void ToggleMetadataExtension(bool giveRejectionMessage)
		{
			// This works like TogglePreviewMapExtension, but on the height and the metadata panel.
			TogglingMetadataExtension = true;
			datasetDetailsView.Hide();
			UnanchorControls();
			if (metadataShowing)
			{
				// Unlike the preview map, no child is resized here; only the control's height
				// changes.
				this.Height -= BuddyFindDataControl.METADATA_EXTENSION;
				metadataToggler.Checked = false;
				metadataToggler.Image = GeneralUI.MetadataExtender;
				splitContainer2.IsSplitterFixed = true;
				metadataShowing = false;
			}
			else if (this.Height + BuddyFindDataControl.METADATA_EXTENSION < BuddyFindDataControl.MAXIMUM_PARENT_HEIGHT_FOR_ALLOWING_HEIGHT_EXTENSION)
			{
				// As with the width, the limit test is strict, so reaching exactly the maximum
				// height is refused.
				this.Height += BuddyFindDataControl.METADATA_EXTENSION;
				metadataToggler.Checked = true;
				metadataToggler.Image = GeneralUI.MetadataExtenderDown;
				splitContainer2.IsSplitterFixed = false;
				metadataShowing = true;
				// Metadata is loaded again each time the panel opens, because changes to the
				// selection while the panel was closed were not shown.
				UpdateDisplayedMetadata();
			}
			else if (giveRejectionMessage)
			{
				MessageBox.Show(_("Seeker window is too tall. Please resize the window before attempting to view the Metadata panel."), _("Metadata Panel"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			AnchorControls();
			TogglingMetadataExtension = false;
		}

		/// <summary>
		/// This method clears all the selections as recorded within this control.
		/// <remarks>
		/// Note that this method does NOT clear selections made within the other controls,
		/// such as in the Get Data control, or in the Define File Output control - these selections
		/// should be cleared in the other controls as well, but this method doesn't clear those selections.
		/// </remarks>
		/// </summary>
		public void ClearAllSelections()
		{
			// The catalogue hierarchies are cleared together with the DAP selections.
			listOfCatalogHierachiesForDapServers.Clear();

			dapSelections.Clear();

			desktopSelections.Clear();

			imageSelections.Clear();

			webSelections.Clear();

			// Only the combined, ordered list is cleared under its lock; the per-type lists above
			// are cleared without one.
			lock (allSelectionsInOrder)
			{
				allSelectionsInOrder.Clear();
			}

			// The first pass brings each tree's check state up to date with the now-empty
			// selection lists.
			foreach (TreeNode treeNode in treeView.Nodes)
			{
				UpdateTreeViewChecks(treeNode);
			}

			foreach (TreeNode treeNode in treeView.Nodes) // Do this in a separate loop to make sure all the parent/child relations have been updated.
			{
				RemoveCheckboxFromTreeNode(treeNode);
			}

			// Unchecking the items may raise ItemChecked handlers; at this point the selection
			// lists are already empty.
			foreach (ListViewItem selectedItem in listView.Items)
			{
				selectedItem.Checked = false;
			}

			foreach (ListViewItem selectedItem in thumbnailsView.Items)
			{
				selectedItem.Checked = false;
			}

			// All four flags are marked dirty, so anything built from the selections is rebuilt,
			// even for server types that had no selections.
			DapSelectionsDirty = true;
			DesktopSelectionsDirty = true;
			ImageSelectionsDirty = true;
			WebSelectionsDirty = true;
		}

		/// <summary>
		/// This method adds a list of DataSets to those already contained
		/// within the dapResultsForListAndThumbViews or desktopResultsForListAndThumbViews, as appropriate.
		/// </summary>
		/// <param name="newDapResultsForListAndThumbViews">The list of DataSets that is to be added to the DapResultsForListAndThumbViews or desktopResultsForListAndThumbViews.</param>
		public void AppendToDapDesktopResultsForListAndThumbViews(List<DataSet> newDapResultsForListAndThumbViews)
		{
			// If the current server type is neither DAP nor Desktop, the new results are dropped
			// without any error.
			if (DisplayedServerType.DAP == this.CurrentServerType)
			{
				foreach (DataSet dataSet in newDapResultsForListAndThumbViews)
				{
					dapResultsForListAndThumbViews.Add(dataSet);
				}
			}
			else if (DisplayedServerType.Desktop == this.CurrentServerType)
			{
				foreach (DataSet dataSet in newDapResultsForListAndThumbViews)
				{
					desktopResultsForListAndThumbViews.Add(dataSet);
				}
			}
		}

		/// <summary>
		/// This records the count the server reported for the current type only; for any other
		/// server type the call does nothing.
		/// </summary>
		public void UpdateDapDesktopResultsCountForListAndThumbViews(int numberOfResultsForListAndThumbnailsViewsReturnedFromServer)
		{
			if (DisplayedServerType.DAP == this.CurrentServerType)
			{
				this.dapSearchResultsForListAndThumbViewsRetrievedFromServer = numberOfResultsForListAndThumbnailsViewsReturnedFromServer;
			}
			else if (DisplayedServerType.Desktop == this.CurrentServerType)
			{
				this.desktopSearchResultsForListAndThumbViewsRetrievedFromServer = numberOfResultsForListAndThumbnailsViewsReturnedFromServer;
			}
		}

		/// <summary>
		/// This method adds a list of ImageLayers to those that are already contained inside the imageResultsForListAndThumbViews.
		/// </summary>
		/// <param name="newImageResultsForListAndThumbViews">The list of ImageLayers that is to be added to the imageResultsForListAndThumbViews.</param>
		internal void AppendToImageResultsForListAndThumbViews(List<ImageLayer> newImageResultsForListAndThumbViews)
		{
			foreach (ImageLayer imageLayer in newImageResultsForListAndThumbViews)
			{
				imageResultsForListAndThumbViews.Add(imageLayer);
			}
		}

		/// <summary>
		/// This method adds a list of Web Searches to those that are already contained inside the dappleSearchResultsForListAndThumbViews.
		/// </summary>
		/// <param name="newDappleSearchResultsForListAndThumbViews">The list of Web Searches that is to be added to the dappleSearchResultsForListAndThumbViews.</param>
		public void AppendToWebResultsForListAndThumbViews(List<Layer> newDappleSearchResultsForListAndThumbViews)
		{
			foreach (Layer dappleSearchLayer in newDappleSearchResultsForListAndThumbViews)
			{
				dappleSearchResultsForListAndThumbViews.Add(dappleSearchLayer);
			}
		}

		/// <summary>
		/// This stores the count the server reported, not the number of items added so far.
		/// </summary>
		public void UpdateWebResultsCountForListAndThumbViews(int numberOfResultsForListAndThumbnailsViewsReturnedFromServer)
		{
			this.dappleSearchResultsForListAndThumbViewsRetrievedFromServer = numberOfResultsForListAndThumbnailsViewsReturnedFromServer;
		}

		/// <summary>
		/// TreeView increment, while the search threads are still working...
		/// </summary>
		public void AddOneResultForDapAndDesktopResultsForTreeView(DataSet dataSet)
		{
			dapAndDesktopResultsForTreeView.Add(dataSet);
		}

		/// <summary>
		/// TreeView increment, while the search threads are still working...
		/// </summary>
		public void AddOneResultForArcIMSImageResultsForTreeView(ImageLayer imageLayer)
		{
			arcIMSImageResultsForTreeView.Add(imageLayer);
		}

		/// <summary>
		/// Factory method to create a metadata thread...
		/// </summary>
		private LoadingMetadata CreateLoadingMetadata()
		{
			// A new LoadingMetadata object is made for each request, so requests that are queued
			// at the same time do not share state.
			return (new LoadingMetadata(metadataDirectory, metadataWebBrowser, defaultDapStyleSheetFile, this, metadataProgressBar, metadataProgressLabel, metadataErrorLabel, metadataLabel, METADATA_UNAVAILABLE_TEXT, METADATA_RESTRICTION_TEXT));
		}

		/// <summary>
		/// This method loads the metadata information corresponding to a selected Dataset into a LoadingMetadata Object, and then
		/// queues this object to be worked on by the LoadingMetadata thread pool. 
		/// </summary>
		/// <param name="name">The unique identifier for the dataset that is selected).</param>
		private bool DisplayDAPMetadata(string name)
		{
			// A true result means only that a load was queued; it does not mean the metadata
			// loaded.
			bool success = false;
			// The lookup depends on the selected tab and the current server type; see
			// GetDataSetFromCurrentResults.
			DataSet dataSet = GetDataSetFromCurrentResults(name);
			if (null != dataSet)
			{
				success = true;
				LoadingMetadata loadingMetadata = CreateLoadingMetadata();
				loadingMetadata.SetDataSource(dataSet);
				// The metadata is fetched on a pool thread so the UI thread is not blocked.
				DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(loadingMetadata.Run));
			}
			return success;
		}

		/// <summary>
		/// This method loads the metadata information corresponding to a selected DAP Layer into a LoadingMetadata Object, and then
		/// queues this object to be worked on by the LoadingMetadata thread pool. 
		/// </summary>
		/// <param name="dapLayer">The DAP layer that is selected.</param>
		private bool DisplayDAPMetadata(DAPLayer dapLayer)
		{
			bool success = false;
			if (null != dapLayer)
			{
				success = true;
				LoadingMetadata loadingMetadata = CreateLoadingMetadata();
				loadingMetadata.SetDataSource(dapLayer);
				DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(loadingMetadata.Run));
			}
			return success;
		}

		/// <summary>
		/// This method loads the metadata information corresponding to a selected WMS Layer into a LoadingMetadata Object, and then
		/// queues this object to be worked on by the LoadingMetadata thread pool. 
		/// </summary>
		/// <param name="wmsLayer">The WMS layer that is selected.</param>
		private bool DisplayWMSMetadata(WMSLayer wmsLayer)
		{
			bool success = false;
			if (null != wmsLayer)
			{
				success = true;
				LoadingMetadata loadingMetadata = CreateLoadingMetadata();
				loadingMetadata.SetDataSource(wmsLayer);
				DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(loadingMetadata.Run));
			}
			return success;
		}

		/// <summary>
		/// This method loads the metadata information corresponding to a selected WMS ImageLayer into a LoadingMetadata Object, and then
		/// queues this object to be worked on by the LoadingMetadata thread pool. 
		/// </summary>
		/// <param name="wmsLayer">The imageLayer that is selected.</param>
		private bool DisplayWMSMetadata(ImageLayer wmsLayer)
		{
			bool success = false;
			if (null != wmsLayer)
			{
				success = true;
				LoadingMetadata loadingMetadata = CreateLoadingMetadata();
				loadingMetadata.SetDataSource(wmsLayer);
				DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(loadingMetadata.Run));
			}
			return success;
		}

		/// <summary>
		/// This method looks at the current displayed list/thumbnails view, and determines if there is an item selected; if there is an
		///	item selected, and it corresponds to a DAP or Desktop search result, then it calls a method to display the metadata.
		/// </summary>
		/// <param name="displayedListView">The list/thumbnails view that is being examined to see if the metadata should be updated - this 
		/// should be either set to the global listView, or to the global thumbnailsView as appropriate.</param>
		private void UpdatedDisplayedMetadata(ListView displayedListView, out int entriesSelected, out bool retrievedMetadataForTheOneSelection, out bool selectionIsWebLayerThatIsNonDap , out bool selectionIsImageLayer)
		{
			retrievedMetadataForTheOneSelection = false;
			selectionIsWebLayerThatIsNonDap = false;
			selectionIsImageLayer = false; 
			// Metadata is looked up only when exactly one item is selected; zero or several
			// selections leave all the flags false.
			entriesSelected = displayedListView.SelectedItems.Count;
			if (1 == entriesSelected)
			{
				// See if the selected item corresponds to a DAP or Desktop search result...
				if (this.CurrentServerType == DisplayedServerType.DAP || this.CurrentServerType == DisplayedServerType.Desktop)
				{
					retrievedMetadataForTheOneSelection = DisplayDAPMetadata(displayedListView.SelectedItems[0].Name);
				}
				else if (this.CurrentServerType == DisplayedServerType.Web)
				{
					// Web items are matched by the layer ID converted to a string and compared
					// with the item's Name.
					for (int i = 0; i < dappleSearchResultsForListAndThumbViews.Count; i++) // Use a plain-old for loop because the extra speed is needed.
					{
						if (Convert.ToString(dappleSearchResultsForListAndThumbViews[i].DappleSearchLayerID).Equals(displayedListView.SelectedItems[0].Name))
						{
							if (dappleSearchResultsForListAndThumbViews[i] is DAPLayer)
							{
								retrievedMetadataForTheOneSelection = DisplayDAPMetadata(dappleSearchResultsForListAndThumbViews[i] as DAPLayer);
							}
							else if (dappleSearchResultsForListAndThumbViews[i] is WMSLayer)
							{
								retrievedMetadataForTheOneSelection = DisplayWMSMetadata(dappleSearchResultsForListAndThumbViews[i] as WMSLayer);
							}
							else
							{
								// It's a web layer that is neither a dap layer, nor a wms layer...
								selectionIsWebLayerThatIsNonDap = true; 
							}
							break;
						}
					}
				}
				else if (this.CurrentServerType == DisplayedServerType.Image)
				{
					for (int i = 0; i < imageResultsForListAndThumbViews.Count; i++) // Use a plain-old for loop because the extra speed is needed.
					{
						// Among image results, only WMS-backed layers have metadata; any other
						// server data is flagged as unavailable.
						if (imageResultsForListAndThumbViews[i].UniqueName.Equals(displayedListView.SelectedItems[0].Name))
						{
							if (imageResultsForListAndThumbViews[i].ServerData is WMSServerData)
							{
								retrievedMetadataForTheOneSelection = DisplayWMSMetadata(imageResultsForListAndThumbViews[i]);
							}
							else
							{
								// It's an arcims image layer...
								selectionIsImageLayer = true;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// This method looks at the current view, and determines if there is an item selected; if there is an
		///	item selected, and it corresponds to a DAP or Desktop search result, then it calls a method to display the metadata.
		/// </summary>
		private void UpdateDisplayedMetadata()
		{
			int entriesSelected = 0;
			bool retrievedMetadataForTheOneSelection = false;
			bool selectionIsWebLayerThatIsNonDap = false;
			bool selectionIsImageLayer = false;
			// The tab that is showing decides which view's selection is used.
			if (viewTabs.SelectedTab.Equals(treeTab))
			{
				// Only a leaf node below the root level counts as a selection; roots and group
				// nodes are left as no selection.
				if (null != treeView.SelectedNode && 0 == treeView.SelectedNode.Nodes.Count && 0 != treeView.SelectedNode.Level)
				{
					entriesSelected = 1;
					// See if the selected item corresponds to a DAP or Desktop search result...
					if (this.CurrentServerType == DisplayedServerType.DAP || this.CurrentServerType == DisplayedServerType.Desktop)
					{
						retrievedMetadataForTheOneSelection = DisplayDAPMetadata(treeView.SelectedNode.Name);
					}
					else if (this.CurrentServerType == DisplayedServerType.ArcImage)
					{
						// In the tree, ArcImage leaves never have metadata; other server types in
						// the tree fall through with nothing retrieved.
						selectionIsImageLayer = true;
					}
				}
			}
			else if (viewTabs.SelectedTab.Equals(listTab))
			{
				UpdatedDisplayedMetadata(listView, out entriesSelected, out retrievedMetadataForTheOneSelection, out selectionIsWebLayerThatIsNonDap, out selectionIsImageLayer);
			}
			else if (viewTabs.SelectedTab.Equals(thumbnailsTab))
			{
				UpdatedDisplayedMetadata(thumbnailsView, out entriesSelected, out retrievedMetadataForTheOneSelection, out selectionIsWebLayerThatIsNonDap, out selectionIsImageLayer);
			}

			if (1 == entriesSelected)
			{
				// When the load was queued, the page is left alone, because the queued work fills
				// the browser.
				if (false == retrievedMetadataForTheOneSelection)
				{
					// The previous metadata file is deleted and the browser emptied before the
					// label text is set, so stale metadata is not shown.
					LoadingMetadata.DeletePreviousMetadataFile(metadataWebBrowser);
					metadataWebBrowser.Url = null;
					if (selectionIsWebLayerThatIsNonDap || selectionIsImageLayer)
					{
						// The number 40 is passed as the line-width argument for the multiline
						// label.
						SetMultilineTextForControl(metadataLabel, METADATA_UNAVAILABLE_TEXT, 40);
					}
					else
					{
						SetMultilineTextForControl(metadataLabel, METADATA_INSTRUCTION_TEXT, 40);
					}
				}
			}
			else
			{
				LoadingMetadata.DeletePreviousMetadataFile(metadataWebBrowser);
				metadataWebBrowser.Url = null;
				SetMultilineTextForControl(metadataLabel, METADATA_INSTRUCTION_TEXT, 40);
			}
		}

		/// <summary>
		/// This method takes in a string that uniquely identifies a dataset, and find the dataset that corresponds
		/// to that unique name from amongst the current search results.
		/// </summary>
		/// <param name="uniqueDatasetName">The unique identifier for the dataset that is to be searched for within the
		/// search results.</param>
		/// <returns>The DataSet to whcich the unique name corresponds - if no corresponding DataSet is found, returns null.</returns>
		private DataSet GetDataSetFromCurrentResults(String uniqueDatasetName)
		{
			DataSet returnValue = null;
			// In the tree tab, only DAP and Desktop results are searched; other server types
			// return null.
			if (viewTabs.SelectedTab.Equals(treeTab))
			{
				if (this.CurrentServerType == DisplayedServerType.DAP || this.CurrentServerType == DisplayedServerType.Desktop)
				{
					foreach (DataSet dataSet in dapAndDesktopResultsForTreeView)
					{
						if (dataSet.UniqueName.Equals(uniqueDatasetName))
						{
							returnValue = dataSet;
							break;
						}
					}
				}
			}
			else if (viewTabs.SelectedTab.Equals(listTab) || viewTabs.SelectedTab.Equals(thumbnailsTab))
			{
				if (this.CurrentServerType == DisplayedServerType.DAP)
				{
					foreach (DataSet dataSet in dapResultsForListAndThumbViews)
					{
						if (dataSet.UniqueName.Equals(uniqueDatasetName))
						{
							returnValue = dataSet;
							break;
						}
					}
				}
				else if (this.CurrentServerType == DisplayedServerType.Desktop)
				{
					foreach (DataSet dataSet in desktopResultsForListAndThumbViews)
					{
						if (dataSet.UniqueName.Equals(uniqueDatasetName))
						{
							returnValue = dataSet;
							break;
						}
					}
				}
				else if (this.CurrentServerType == DisplayedServerType.Web)
				{
					foreach (Layer dappleSearchLayer in dappleSearchResultsForListAndThumbViews)
					{
						// Only DAP web layers give a result; a WMS layer or any other layer with a
						// matching ID returns null.
						if (Convert.ToString(dappleSearchLayer.DappleSearchLayerID).Equals(uniqueDatasetName) && dappleSearchLayer is DAPLayer)
						{
							// A new DataSet is built from the web layer on each call, so changes
							// to it do not reach the stored layer.
							returnValue = new DataSet();
							// The bounding box is passed in the order MaxX, MaxY, MinX, MinY.
							returnValue.Boundary = new Ixritra.Dap.Common.BoundingBox(dappleSearchLayer.BoundingBox.MaxX, dappleSearchLayer.BoundingBox.MaxY, dappleSearchLayer.BoundingBox.MinX, dappleSearchLayer.BoundingBox.MinY);
							returnValue.Name = (((DAPLayer)dappleSearchLayer)).DAPDatasetName;
							// Trailing slashes are trimmed after the scheme is ensured, so
							// "host/dap/" and "host/dap" give the same URL.
							returnValue.Url = Url.EnsureBeginsWithHTTP(((DAPLayer)dappleSearchLayer).Url).TrimEnd(new char[] { '/'});
							returnValue.Title = (((DAPLayer)dappleSearchLayer)).LayerTitle;
							returnValue.Type = (((DAPLayer)dappleSearchLayer)).DAPType;
							break;
						}
					}
				}
			}
			return returnValue;
		}

		/// <summary>
		/// In the tree tab, only ArcImage results are searched. In the list and thumbnail tabs, the
		/// image results are searched whatever the server type.
		/// </summary>
		private ImageLayer GetImageLayerFromCurrentResults(String layerName)
		{
			ImageLayer returnValue = null;
			if (viewTabs.SelectedTab.Equals(treeTab))
			{
				if (this.CurrentServerType == DisplayedServerType.ArcImage)
				{
					foreach (ImageLayer imageLayer in arcIMSImageResultsForTreeView)
					{
						if (imageLayer.UniqueName.Equals(layerName))
						{
							returnValue = imageLayer;
							break;
						}
					}
				}
			}
			else if (viewTabs.SelectedTab.Equals(listTab) || viewTabs.SelectedTab.Equals(thumbnailsTab))
			{
				foreach (ImageLayer imageLayer in imageResultsForListAndThumbViews)
				{
					if (imageLayer.UniqueName.Equals(layerName))
					{
						returnValue = imageLayer;
						break;
					}
				}
			}
			return returnValue;
		}


		/// <summary>
		/// Web layers are searched only in the list and thumbnail tabs; in the tree tab this always
		/// returns null.
		/// </summary>
		private Layer GetDappleSearchLayerFromCurrentResults(String layerID)
		{
			Layer returnValue = null;
			if (viewTabs.SelectedTab.Equals(listTab) || viewTabs.SelectedTab.Equals(thumbnailsTab))
			{
				for (int i = 0; i < dappleSearchResultsForListAndThumbViews.Count; i++) // Use a plain-old for loop because the extra speed is needed.
				{
					if (Convert.ToString(dappleSearchResultsForListAndThumbViews[i].DappleSearchLayerID).Equals(layerID))
					{
						returnValue = dappleSearchResultsForListAndThumbViews[i];
						break;
					}
				}
			}
			return returnValue;
		}

		/// <summary>
		/// This method takes a unique ID and checks to see if any of the current DAP DataSets contains this Unique ID - if it does,
		/// this method returns true; if not, this method returns false
		/// </summary>
		/// <param name="uniqueDatasetName">The unique ID to be found within the dapSelections DataSet list. </param>
		private bool DapSelectionsContain(String uniqueDatasetName)
		{
			// This is a linear search that stops at the first match.
			foreach (DataSet datasetEntry in dapSelections)
			{
				if (datasetEntry.UniqueName.Equals(uniqueDatasetName))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// This method takes a unique ID and checks to see if any of the current Desktop DataSets contains this Unique ID - if it does,
		/// this method returns true; if not, this method returns false
		/// </summary>
		/// <param name="uniqueDatasetName">The unique ID to be found within the desktopSelections DataSet list. </param>
		private bool DesktopSelectionsContain(String uniqueDatasetName)
		{
			foreach (DataSet datasetEntry in desktopSelections)
			{
				if (datasetEntry.UniqueName.Equals(uniqueDatasetName))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// This method takes a unique ID and checks to see if any of the current image layers contains this Unique ID - if it does,
		/// this method returns true; if not, this method returns false
		/// </summary>
		/// <param name="uniqueDatasetName">The unique ID to be found within the imageSelections list. </param>
		private bool ImageSelectionsContain(String uniqueDatasetName)
		{
			foreach (ImageLayer imageLayer in imageSelections)
			{
				if (imageLayer.UniqueName.Equals(uniqueDatasetName))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// This method takes a unique ID and checks to see if any of the current Web Search results contains this Unique ID - if it does,
		/// this method returns true; if not, this method returns false
		/// </summary>
		/// <param name="layerID">The unique ID to be found within the webSelections Layer list. </param>
		private bool WebSelectionsContain(String layerID)
		{
			for (int i = 0; i < webSelections.Count; i++) // Use a plain-old for loop because the extra speed is needed.
			{
				if (Convert.ToString(webSelections[i].DappleSearchLayerID).Equals(layerID))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// This method removes one DAP Selection, given its unique name...
		/// </summary>
		public void RemoveOneDapSelection(String uniqueDatasetName)
		{
			// Only the first match is removed from each list; any duplicate entries with the same
			// name stay.
			int iv;
			for (iv = 0; iv < dapSelections.Count; iv++)
			{
				DataSet datasetEntry = dapSelections[iv];
				if (datasetEntry.UniqueName.Equals(uniqueDatasetName))
				{
					dapSelections.RemoveAt(iv);
					break;
				}
			}

			// The combined list is changed only under its own lock, as in ClearAllSelections.
			lock (allSelectionsInOrder)
			{
				for (int iv2 = 0; iv2 < allSelectionsInOrder.Count; iv2++)
				{
					// Any DataSet in the combined list is tested here, so the first DataSet whose
					// name matches is removed.
					if (allSelectionsInOrder[iv2] is DataSet)
					{
						DataSet datasetEntry = (DataSet)allSelectionsInOrder[iv2];
						if (datasetEntry.UniqueName.Equals(uniqueDatasetName))
						{
							allSelectionsInOrder.RemoveAt(iv2);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// This method removes one Desktop Selection, given its unique name...
		/// </summary>
		public void RemoveOneDesktopSelection(String uniqueDatasetName)
		{
			int iv;
			for (iv = 0; iv < desktopSelections.Count; iv++)
			{
				DataSet datasetEntry = desktopSelections[iv];
				if (datasetEntry.UniqueName.Equals(uniqueDatasetName))
				{
					desktopSelections.RemoveAt(iv);
					break;
				}
			}

			lock (allSelectionsInOrder)
			{
				for (int iv2 = 0; iv2 < allSelectionsInOrder.Count; iv2++)
				{
					if (allSelectionsInOrder[iv2] is DataSet)
					{
						DataSet datasetEntry = (DataSet)allSelectionsInOrder[iv2];
						if (datasetEntry.UniqueName.Equals(uniqueDatasetName))
						{
							allSelectionsInOrder.RemoveAt(iv2);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// This method removes one ArcIMS Selection, given its unique name...
		/// </summary>
		public void RemoveOneImageSelection(String uniqueDatasetName)
		{
			int iv;
			for (iv = 0; iv < imageSelections.Count; iv++)
			{
				ImageLayer imageLayer = imageSelections[iv];
				if (imageLayer.UniqueName.Equals(uniqueDatasetName))
				{
					imageSelections.RemoveAt(iv);
					break;
				}
			}

			lock (allSelectionsInOrder)
			{
				for (int iv2 = 0; iv2 < allSelectionsInOrder.Count; iv2++)
				{
					if (allSelectionsInOrder[iv2] is ImageLayer)
					{
						ImageLayer imageLayer = (ImageLayer)allSelectionsInOrder[iv2];
						if (imageLayer.UniqueName.Equals(uniqueDatasetName))
						{
							allSelectionsInOrder.RemoveAt(iv2);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// This method removes one Web Selection, given its unique ID...
		/// </summary>
		public void RemoveOneWebSelection(String layerID)
		{
			int iv;
			for (iv = 0; iv < webSelections.Count; iv++) // Use a plain-old for loop because the extra speed is needed.
			{
				if (Convert.ToString(webSelections[iv].DappleSearchLayerID).Equals(layerID))
				{
					webSelections.RemoveAt(iv);
					break;
				}
			}

			lock (allSelectionsInOrder)
			{
				for (int iv2 = 0; iv2 < allSelectionsInOrder.Count; iv2++) // Use a plain-old for loop because the extra speed is needed.
				{
					if (allSelectionsInOrder[iv2] is Ixritra.DappleSearchClient.Layer)
					{
						Ixritra.DappleSearchClient.Layer webSearchLayer = (Ixritra.DappleSearchClient.Layer)allSelectionsInOrder[iv2];
						if (Convert.ToString(webSearchLayer.DappleSearchLayerID).Equals(layerID))
						{
							allSelectionsInOrder.RemoveAt(iv2);
							break;
						}
					}
				}
			}
		}

		private void serverManagementToolStrip_Click(object sender, EventArgs e)
		{
			// A click ends the "open on hover" mode, so hovering no longer opens the dropdown
			// menus by itself.
			someDropDownIsCurrentlyOpen = false;
		}

		private void serverManagementToolStrip_MouseEnter(object sender, EventArgs e)
		{
			serverManagementToolStripIsCurrentlyBeingMousedOver = true;
		}

		private void serverManagementToolStrip_MouseLeave(object sender, EventArgs e)
		{
			serverManagementToolStripIsCurrentlyBeingMousedOver = false;
		}

		private void tbiDapServerManagement_MouseEnter(object sender, EventArgs e)
		{
			// Once one dropdown has been opened, moving the mouse onto this button opens its
			// dropdown too, like menu-bar behaviour.
			if (someDropDownIsCurrentlyOpen)
			{
				tbiDapServerManagement.ShowDropDown();
			}
		}

		private void tbiDapServerManagement_DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// If the dropdown closed while the mouse was still over the strip, hover-opening stays
			// on; if the mouse had left the strip, it is turned off.
			someDropDownIsCurrentlyOpen = serverManagementToolStripIsCurrentlyBeingMousedOver;
		}
	}
}
