/*
 * Builds the dataset details panel for the selected result and refreshes the result views.
 * UpdateDatasetInfoPanel turns the selected tree node or list item into a DAP dataset, an image
 * layer or a web layer through the Set*Properties lookups. It then fetches the thumbnail,
 * metadata, disclaimer and permissions on its own thread, and writes them into datasetDetailsView
 * through the matching Set* methods. The fields currentDatasetInfoItem, currentDatasetInfoItemName
 * and latestUpdateDatasetInfoPanelThread are shared between calls, so a newer call silently wins
 * over an older, slower one. RefreshResults resets the visited flags and queues work on a thread
 * pool to rebuild the tree or list/thumbnail views. The DAP and Desktop refresh methods prepare
 * paging and then queue a worker object.
 */
namespace Ixritra.GX.Seeker
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Threading;
  using System.Windows.Forms;
  using System.Xml;
  using Ixritra.Dap.Common;
  using Ixritra.DappleSearch;
  using Ixritra.DappleSearch.DataStore;
  using Ixritra.DappleSearch.Exceptions;
  using Ixritra.DappleSearchClient;
  using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
  using Ixritra.GX.GetData.FindDataControl.UtilityDialogs;
  using Ixritra.GX.Controls.Helpers;

  /// <summary>
  /// This is the form used on the results page
  /// </summary>
  public partial class ResultsPageControl : TranslateUserControl
  {
    #region Dataset Info Panel

    #region "UpdateDatasetInfoPanel" Functions

    /// <summary>
    /// This method constructs the dataset data based on the currently clicked tree or list node.
    /// </summary>
    /// <param name="stateInfo">The state information.</param>
    private void UpdateDatasetInfoPanel(object stateInfo)
    {
      // Nothing is done once the control is disposed or while the details view is hidden.
      if (!IsDisposed && datasetDetailsView.Visible)
      {
        // Everything is hidden before the slow fetches below, so details from the previous
        // selection never show beside the new one.
        datasetDetailsView.ExposeCertainPortions(false, false, false, false);
        datasetDetailsView.SetDetailsVisibility(false);

        // With no selected item, the panel simply stays hidden.
        if (currentDatasetInfoItem != null)
        {
          // Marks this thread as the latest caller. If a later call starts on another thread, the
          // check before the UI update discards this call's results.
          latestUpdateDatasetInfoPanelThread = Thread.CurrentThread;

          // Each lookup below fills at most one of these three objects. Any combination that
          // matches nothing leaves all of them null and both strings empty.
          DataSet selectedDataSet = null;
          ImageLayer selectedImageLayer = null;
          Layer selectedLayer = null;

          string datasetName = string.Empty;
          string datasetUrl = string.Empty;

          // Ungrouped list items come from the current server type's result list. Grouped items
          // come from the selection lists, keyed by group name.
          if (currentDatasetInfoItem is ListViewItem)
          {
            if (((ListViewItem)currentDatasetInfoItem).Group == null)
            {
              if (CurrentServerType == DisplayedServerType.Dap)
              {
                SetDAPDataSetProperties(dapResultsForListAndThumbViews, currentDatasetInfoItemName, out selectedDataSet, out datasetName, out datasetUrl);
              }
              else if (CurrentServerType == DisplayedServerType.Desktop)
              {
                SetDAPDataSetProperties(desktopResultsForListAndThumbViews, currentDatasetInfoItemName, out selectedDataSet, out datasetName, out datasetUrl);
              }
              else if (CurrentServerType == DisplayedServerType.Image)
              {
                SetImageDataSetProperties(imageResultsForListAndThumbViews, currentDatasetInfoItemName, out selectedImageLayer, out datasetName, out datasetUrl);
              }
              else if (CurrentServerType == DisplayedServerType.Web)
              {
                SetWebDataSetProperties(dappleSearchResultsForListAndThumbViews, currentDatasetInfoItemName, out selectedLayer, out datasetName, out datasetUrl);
              }
            }
            else if (((ListViewItem)currentDatasetInfoItem).Group.Name.Equals(_n("dapListViewGroup")))
            {
              SetDAPDataSetProperties(dapSelections, currentDatasetInfoItemName, out selectedDataSet, out datasetName, out datasetUrl);
            }
            else if (((ListViewItem)currentDatasetInfoItem).Group.Name.Equals(_n("webListViewGroup")))
            {
              SetWebDataSetProperties(webSelections, currentDatasetInfoItemName, out selectedLayer, out datasetName, out datasetUrl);
            }
            else if (((ListViewItem)currentDatasetInfoItem).Group.Name.Equals(_n("desktopListViewGroup")))
            {
              SetDAPDataSetProperties(desktopSelections, currentDatasetInfoItemName, out selectedDataSet, out datasetName, out datasetUrl);
            }
            else if (((ListViewItem)currentDatasetInfoItem).Group.Name.Equals(_n("imageListViewGroup")))
            {
              SetImageDataSetProperties(imageSelections, currentDatasetInfoItemName, out selectedImageLayer, out datasetName, out datasetUrl);
            }
          }
          else if (currentDatasetInfoItem is TreeNode)
          {
            // DAP and Desktop trees share one result list and ArcImage has its own. For any other
            // server type a tree node resolves to nothing.
            if (CurrentServerType == DisplayedServerType.Dap || CurrentServerType == DisplayedServerType.Desktop)
            {
              SetDAPDataSetProperties(dapAndDesktopResultsForTreeView, currentDatasetInfoItemName, out selectedDataSet, out datasetName, out datasetUrl);
            }
            else if (CurrentServerType == DisplayedServerType.ArcImage)
            {
              SetImageDataSetProperties(arcIMSImageResultsForTreeView, currentDatasetInfoItemName, out selectedImageLayer, out datasetName, out datasetUrl);
            }
          }

          // These four calls may contact servers and run before any UI change, which is why the
          // stale-thread check follows them.
          Image datasetThumbnail = GetDatasetInfoImage(selectedDataSet, selectedImageLayer, selectedLayer);
          XmlDocument toadXML    = GetDatasetInfoMetadata(selectedDataSet, selectedImageLayer, selectedLayer);
          // Image lookups and non-DAP web layers leave datasetName empty. Disclaimer fetching is
          // then skipped and the permissions fall back to the three defaults, so the dataset shows
          // as unrestricted.
          XmlDocument disclaimer = GetDatasetInfoDisclaimer(datasetUrl, datasetName);
          List<string> permissions = GetDatasetInfoPermissions(datasetUrl, datasetName);

          // Only the most recent call updates the view. An older call that finishes late drops its
          // results here.
          if (latestUpdateDatasetInfoPanelThread.Equals(Thread.CurrentThread))
          {
            SetDatasetInfoImage(datasetThumbnail);
            bool metadataAvailable = SetDatasetInfoMetadata(toadXML);
            bool disclaimerAvailable = SetDatasetInfoDisclaimer(disclaimer);
            bool restrictedAccess = SetDatasetInfoPermissions(permissions);
            SetDatasetInfoServerLink(datasetUrl);
            datasetDetailsView.SetDetailsVisibility(true);

            bool additionalInfoIsAvailable = false;

            // Extra information is offered only for grouped list items, that is, items taken from
            // the selection lists.
            if (currentDatasetInfoItem is ListViewItem && ((ListViewItem)currentDatasetInfoItem).Group != null)
            {
              additionalInfoIsAvailable = true;
            }

            datasetDetailsView.ExposeCertainPortions(metadataAvailable, disclaimerAvailable, restrictedAccess, additionalInfoIsAvailable);
          }
        }
      }
    }

    #region "SetDatasetInfoServerLink" Function

    /// <summary>
    /// Sets the data set info server link.
    /// </summary>
    /// <param name="datasetUrl">The dataset URL.</param>
    private void SetDatasetInfoServerLink(string datasetUrl)
    {
      // DAP, Desktop and Image results, and any tree node, get an empty link. In practice only
      // ungrouped or grouped web list items reach the trimming below.
      if (CurrentServerType == DisplayedServerType.Dap ||
          CurrentServerType == DisplayedServerType.Desktop ||
          CurrentServerType == DisplayedServerType.Image ||
          currentDatasetInfoItem is TreeNode)
      {
        datasetDetailsView.SetServerLink(string.Empty);
      }
      else
      {
        // Set server link
        int serverEndIndex;

        if (datasetUrl.StartsWith("http://") && datasetUrl.Length > 7)
        {
          serverEndIndex = datasetUrl.Substring(7).IndexOf('/');
          if (-1 != serverEndIndex)
          {
            serverEndIndex += 7;
          }
        }
        else
        {
          // Any other string is cut before its first '/'. A string with no '/' is kept whole.
          serverEndIndex = datasetUrl.IndexOf('/');
        }

        string serverLink = datasetUrl;

        if (-1 != serverEndIndex)
        {
          serverLink = serverLink.Substring(0, serverEndIndex);
        }

        datasetDetailsView.SetServerLink(serverLink);
      }
    }

    #endregion "SetDatasetInfoServerLink" Function

    #region "GetDatasetInfoPermissions" and "SetDatasetInfoPermissions" Functions

    /// <summary>
    /// Returns the permission names for a dataset. With both URL and name, it picks the desktop
    /// server configuration when the desktop list contains the URL, otherwise the DAP one, and asks
    /// the server with the user's token. With an empty name it returns the three defaults. With a
    /// name but no URL it returns an empty list, which SetDatasetInfoPermissions reports as fully
    /// restricted.
    /// </summary>
    private List<string> GetDatasetInfoPermissions(string datasetUrl, string datasetName)
    {
      List<string> listOfPermissions = new List<string>();

      if (!string.IsNullOrEmpty(datasetUrl) && !string.IsNullOrEmpty(datasetName))
      {
        Ixritra.Dap.Configuration serverConfiguration = null;

        if (BuddyFindDataControl.ListOfDesktopServers.Contains(datasetUrl))
        {
          serverConfiguration = BuddyFindDataControl.ListOfDesktopServers.GetConfiguration(datasetUrl);
        }
        else
        {
          serverConfiguration = BuddyFindDataControl.ListOfDapServers.GetConfiguration(datasetUrl);
        }

        Ixritra.Dap.Command dapCommand = null;
        // A new command is built per call, using the archive protocol version and the configured
        // HTTP timeout.
        dapCommand = new Ixritra.Dap.Command(datasetUrl, Ixritra.Dap.Command.Version.Archive10,
                                             Configuration.HttpTimeout);

        dapCommand.ChangeLogin(BuddyFindDataControl.SecureToken);

        // The server's answer is added into listOfPermissions through the ref parameter.
        Configuration.GetDapDataSetPermissions(serverConfiguration, dapCommand, datasetName, ref listOfPermissions);
      }
      else if (string.IsNullOrEmpty(datasetName))
      {
        SetDefaultPermissions(listOfPermissions);
      }

      return listOfPermissions;
    }

    /// <summary>
    /// Adds exactly the three names that SetDatasetInfoPermissions checks, so a dataset given these
    /// defaults reads as having no restrictions.
    /// </summary>
    private static void SetDefaultPermissions(List<string> listOfPermissions)
    {
      listOfPermissions.Add(_n("Extract"));
      listOfPermissions.Add(_n("Meta"));
      listOfPermissions.Add(_n("Preview"));
    }

    /// <summary>
    /// Writes the restriction text and returns true when any of Extract, Meta or Preview is
    /// missing. The seven branches cover every combination of missing names. For example, a list
    /// holding only Preview lacks Extract and Meta, which selects the "download it or view its
    /// metadata" sentence.
    /// </summary>
    private bool SetDatasetInfoPermissions(List<string> listOfPermissions)
    {
      if (!listOfPermissions.Contains(_n("Extract")) ||
          !listOfPermissions.Contains(_n("Meta")) ||
          !listOfPermissions.Contains(_n("Preview")))
      {
        // Each branch appends its sentence after this common prefix through the {0} placeholder.
        string restrictionSnippet = _("This dataset has restricted access. ");

        if (!listOfPermissions.Contains(_n("Extract")) &&
            !listOfPermissions.Contains(_n("Meta")) &&
            !listOfPermissions.Contains(_n("Preview")))
        {
          restrictionSnippet = string.Format(_("{0}You will not be able to download it, preview it, or view its metadata."), restrictionSnippet);
        }
        else if (!listOfPermissions.Contains(_n("Extract")) &&
                 listOfPermissions.Contains(_n("Meta")) &&
                 listOfPermissions.Contains(_n("Preview")))
        {
          restrictionSnippet = string.Format(_("{0}You will not be able to download it."), restrictionSnippet);
        }
        else if (listOfPermissions.Contains(_n("Extract")) &&
                 !listOfPermissions.Contains(_n("Meta")) &&
                 listOfPermissions.Contains(_n("Preview")))
        {
          restrictionSnippet = string.Format(_("{0}You will not be able to view its metadata."), restrictionSnippet);
        }
        else if (listOfPermissions.Contains(_n("Extract")) &&
                 listOfPermissions.Contains(_n("Meta")) &&
                 !listOfPermissions.Contains(_n("Preview")))
        {
          restrictionSnippet = string.Format(_("{0}You will not be able to preview it."), restrictionSnippet);
        }
        else if (!listOfPermissions.Contains(_n("Extract")) &&
                 !listOfPermissions.Contains(_n("Meta")) &&
                 listOfPermissions.Contains(_n("Preview")))
        {
          restrictionSnippet = string.Format(_("{0}You will not be able to download it or view its metadata."), restrictionSnippet);
        }
        else if (!listOfPermissions.Contains(_n("Extract")) &&
                 listOfPermissions.Contains(_n("Meta")) &&
                 !listOfPermissions.Contains(_n("Preview")))
        {
          restrictionSnippet = string.Format(_("{0}You will not be able to download or preview it."), restrictionSnippet);
        }
        else if (listOfPermissions.Contains(_n("Extract")) &&
                 !listOfPermissions.Contains(_n("Meta")) &&
                 !listOfPermissions.Contains(_n("Preview")))
        {
          restrictionSnippet = string.Format(_("{0}You will not be able to preview it or view its metadata."), restrictionSnippet);
        }

        datasetDetailsView.SetRestrictionSnippet(restrictionSnippet);

        return true;
      }

      // Reached only when all three names are present. The false result keeps the
      // restricted-access portion hidden.
      datasetDetailsView.SetRestrictionSnippet(_("This dataset has no restrictions."));
      return false;
    }

    #endregion "GetDatasetInfoPermissions" and "SetDatasetInfoPermissions" Functions

    #region "GetDatasetInfoDisclaimer" and "SetDatasetInfoDisclaimer" Functions

    /// <summary>
    /// Returns the server's disclaimer response, or null when the URL or name is empty or the
    /// request throws. The request sends a DataSet that carries only the name and URL.
    /// </summary>
    private XmlDocument GetDatasetInfoDisclaimer(string datasetUrl, string datasetName)
    {
      XmlDocument disclaimerResponse = null;

      if (!string.IsNullOrEmpty(datasetUrl) && !string.IsNullOrEmpty(datasetName))
      {
        Ixritra.Dap.Command dapCommand = null;
        dapCommand = new Ixritra.Dap.Command(datasetUrl, Ixritra.Dap.Command.Version.Archive10,
                                             Configuration.HttpTimeout);

        dapCommand.ChangeLogin(BuddyFindDataControl.SecureToken);
        // Any exception is swallowed. The null result then shows as "no disclaimer" rather than as
        // an error.
        try
        {
          Ixritra.Dap.Common.DataSet dataSet = new Ixritra.Dap.Common.DataSet();
          dataSet.Name = datasetName;
          dataSet.Url = datasetUrl;
          disclaimerResponse = dapCommand.GetDisclaimer(dataSet);
        }
        catch
        {
        }
      }

      return disclaimerResponse;
    }

    /// <summary>
    /// Shows the disclaimer link and returns true only when HasDisclaimer finds a disclaimer node
    /// whose value is true. A response without one is treated the same as no response.
    /// </summary>
    private bool SetDatasetInfoDisclaimer(XmlDocument disclaimerResponse)
    {
      if (disclaimerResponse != null && HasDisclaimer(disclaimerResponse))
      {
        string disclaimerDatasetSnippet = _("This dataset has a disclaimer. Please read it carefully.");
        datasetDetailsView.SetDisclaimerSnippet(disclaimerDatasetSnippet);
        datasetDetailsView.SetDisclaimerLinkVisibility(true);
        return true;
      }

      datasetDetailsView.SetDisclaimerSnippet(_("There is no disclaimer for this dataset."));
      datasetDetailsView.SetDisclaimerLinkVisibility(false);
      return false;
    }

    #endregion "GetDatasetInfoDisclaimer" and "SetDatasetInfoDisclaimer" Functions

    #region "GetDatasetInfoMetadata" and "SetDatasetInfoMetadata" Functions

    /// <summary>
    /// Takes one of three paths. A DAP dataset or DAPLayer uses a DAP metadata request. A web WMS
    /// layer or a WMS image layer uses the WMS layer's metadata. Anything else returns null.
    /// Failures on either request also return null.
    /// </summary>
    private XmlDocument GetDatasetInfoMetadata(DataSet dataSet, ImageLayer datasetImageLayer, Layer datasetLayer)
    {
      XmlDocument toadXmlDocument = null;

      // The dataset takes precedence over the layer when both could apply.
      if (dataSet != null || datasetLayer is DAPLayer)
      {
        string datasetUrl = string.Empty;
        string datasetName = string.Empty;

        if (dataSet != null)
        {
          datasetUrl = dataSet.Url;
          datasetName = dataSet.Name;
        }
        else
        {
          // For web DAP layers the URL is forced to begin with HTTP and the name comes from the
          // layer's DAP dataset name.
          datasetUrl = Url.EnsureBeginsWithHTTP(datasetLayer.Url);
          datasetName = ((DAPLayer)datasetLayer).DAPDatasetName;
        }

        Ixritra.Dap.Command dapCommand = null;
        dapCommand = new Ixritra.Dap.Command(datasetUrl, Ixritra.Dap.Command.Version.Archive10,
                                             Configuration.HttpTimeout);

        dapCommand.ChangeLogin(BuddyFindDataControl.SecureToken);

        try
        {
          // The cast gives the null progress callback a definite delegate type for the call.
          toadXmlDocument = dapCommand.GetMetaData(datasetName, (Ixritra.Dap.Xml.UpdateProgessCallback)null);
        }
        catch
        {
        }
      }
      else if ((datasetLayer is WMSLayer) ||
                (datasetImageLayer != null && datasetImageLayer.ServerData is WMSServerData))
      {
        try
        {
          WMSServerData selectedImageServer;
          WMSLayerData selectedImageLayerData;

          // The image layer's own server and layer data are used when present. Otherwise WMS data
          // is built from the web layer.
          if (datasetImageLayer != null)
          {
            selectedImageServer = datasetImageLayer.ServerData as WMSServerData;
            selectedImageLayerData = datasetImageLayer.LayerData as WMSLayerData;
          }
          else
          {
            WMSLayer selectedWMSLayer = datasetLayer as WMSLayer;
            // The layer's bounding box is narrowed to float, and the layer data is declared in
            // "EPSG:4326".
            Ixritra.DappleSearch.BoundingBox layerBoundingBox = new Ixritra.DappleSearch.BoundingBox((float)selectedWMSLayer.BoundingBox.MinX, (float)selectedWMSLayer.BoundingBox.MinY, (float)selectedWMSLayer.BoundingBox.MaxX, (float)selectedWMSLayer.BoundingBox.MaxY);
            selectedImageLayerData = new WMSLayerData(selectedWMSLayer.WMSLayerName, selectedWMSLayer.LayerTitle, layerBoundingBox, "EPSG:4326");

            selectedImageServer = Utility.CreateServerData(Url.EnsureBeginsWithHTTP(selectedWMSLayer.Url), ServerData.ServerType.WMS) as WMSServerData;
          }

          toadXmlDocument = selectedImageLayerData.getMetadata(selectedImageServer);
        }
        catch
        {
        }
      }

      return toadXmlDocument;
    }

    /// <summary>
    /// With non-null metadata, it shows the link and returns true. The snippet is the abstract
    /// text, cut to 50 characters plus "...", or else the item's visible text. A null document
    /// shows "no metadata" and returns false.
    /// </summary>
    private bool SetDatasetInfoMetadata(XmlDocument metadata)
    {
      if (metadata != null)
      {
        // Check for <gmd:abstract> tag
        //-----------------------------
        string toadContent = metadata.OuterXml;
        // The abstract is located by plain text search on the serialized XML, not by parsing. Each
        // step expects its marker to follow the previous one: the abstract tag, then the
        // CharacterString marker, then the seven-character value=" prefix, ending at the next
        // quote.
        if (toadContent.Contains(_n("gmd:abstract")))
        {
          toadContent = toadContent.Substring(toadContent.IndexOf(_n("gmd:abstract")));
          toadContent = toadContent.Substring(toadContent.IndexOf("gco:CharacterString\""));
          toadContent = toadContent.Substring(toadContent.IndexOf("value=\"") + 7);
          toadContent = toadContent.Substring(0, toadContent.IndexOf("\""));

          // For example, an 80-character abstract keeps its first 50 characters and becomes a
          // 53-character snippet ending in "...".
          if (toadContent.Length > 50)
          {
            toadContent = string.Format("{0}...", toadContent.Substring(0, 50));
          }
        }
        else
        {
          // Without an abstract, the selected node's or item's display text stands in. Any other
          // item type gives an empty snippet.
          string datasetName = string.Empty;

          if (currentDatasetInfoItem is TreeNode)
          {
            datasetName = ((TreeNode)currentDatasetInfoItem).Text;
          }
          else if (currentDatasetInfoItem is ListViewItem)
          {
            datasetName = ((ListViewItem)currentDatasetInfoItem).Text;
          }

          toadContent = datasetName;
        }

        datasetDetailsView.SetMetadataSnippet(toadContent);
        datasetDetailsView.SetMetadataLinkVisibility(true);
        return true;
      }

      datasetDetailsView.SetMetadataSnippet(_("No metadata available for this dataset."));
      datasetDetailsView.SetMetadataLinkVisibility(false);
      return false;
    }

    #endregion "GetDatasetInfoMetadata" and "SetDatasetInfoMetadata" Functions

    #region "GetDatasetInfoImage" and "SetDatasetInfoImage" Functions

    /// <summary>
    /// Requests a PNG at the view's thumbnail size for DAP datasets. Web and image layers receive
    /// the longer side instead, for example 120 for a 120×90 thumbnail. The dataset is tried first,
    /// then the web layer, then the image layer.
    /// </summary>
    private Image GetDatasetInfoImage(DataSet dataSet, ImageLayer datasetImageLayer, Layer datasetLayer)
    {
      Image datasetImage = null;

      Format format = new Format();
      format.Type = _n("image/png");

      Resolution resolution = new Resolution();
      resolution.Width = datasetDetailsView.ThumbnailWidth;
      resolution.Height = datasetDetailsView.ThumbnailHeight;

      if (dataSet != null)
      {
        datasetImage = RetrieveThumbnail.GetDapThumbnail(dataSet.Url, BuddyFindDataControl.SecureToken, dataSet, format, resolution);
      }
      else if (datasetLayer != null)
      {
        datasetImage = RetrieveThumbnail.GetWebThumbnail(datasetLayer, Math.Max(resolution.Width, resolution.Height));
      }
      else if (datasetImageLayer != null)
      {
        datasetImage = RetrieveThumbnail.GetImageThumbnail(datasetImageLayer, Math.Max(resolution.Width, resolution.Height));
      }

      // A missing or failed thumbnail falls back to the built-in no_thumbnail resource.
      if (datasetImage == null)
      {
        datasetImage = Ixritra.GX.GetData.FindDataControl.Properties.Resources.no_thumbnail;
      }

      return datasetImage;
    }

    /// <summary>
    /// Exists as the setter half of the get/set pair used after the stale-thread check.
    /// </summary>
    private void SetDatasetInfoImage(Image image)
    {
      datasetDetailsView.SetThumbnail(image);
    }

    #endregion "GetDatasetInfoImage" and "SetDatasetInfoImage" Functions

    #region Other Functions

    /// <summary>
    /// Linear search by UniqueName where the first match wins. Without a match, all three outputs
    /// stay null or empty, which leads the getters to their fallbacks.
    /// </summary>
    private void SetDAPDataSetProperties(List<DataSet> listOfDapResults, string selectedItemName, out DataSet dataSet, out string datasetName, out string datasetUrl)
    {
      dataSet = null;
      datasetName = string.Empty;
      datasetUrl = string.Empty;

      foreach (DataSet settDataSet in listOfDapResults)
      {
        if (settDataSet.UniqueName.Equals(selectedItemName))
        {
          dataSet = settDataSet;
          datasetName = settDataSet.Name;
          datasetUrl = settDataSet.Url;
          break;
        }
      }
    }

    /// <summary>
    /// Image layers give only the server host as URL and leave the name empty, which keeps the
    /// disclaimer and permission requests from running.
    /// </summary>
    private void SetImageDataSetProperties(List<ImageLayer> listOfResults, string selectedItemName, out ImageLayer imageLayer, out string datasetName, out string datasetUrl)
    {
      imageLayer = null;
      datasetName = string.Empty;
      datasetUrl = string.Empty;

      foreach (ImageLayer image in listOfResults)
      {
        if (image.UniqueName.Equals(selectedItemName))
        {
          imageLayer = image;
          datasetUrl = image.ServerData.Host;
          break;
        }
      }
    }

    /// <summary>
    /// Matches on DappleSearchLayerID converted to a string. DAP layers yield their dataset name
    /// and an HTTP URL with trailing slashes trimmed. Other layers yield their raw URL and an empty
    /// name.
    /// </summary>
    private void SetWebDataSetProperties(List<Layer> listOfResults, string selectedItemName, out Layer layer, out string datasetName, out string datasetUrl)
    {
      layer = null;
      datasetName = string.Empty;
      datasetUrl = string.Empty;

      for (int i = 0; i < listOfResults.Count; i++)
      {
        if (Convert.ToString(listOfResults[i].DappleSearchLayerID).Equals(selectedItemName))
        {
          layer = listOfResults[i];

          if (listOfResults[i] is DAPLayer)
          {
            DAPLayer dapLayer = listOfResults[i] as DAPLayer;
            datasetName = dapLayer.DAPDatasetName;

            string datasetUrlItem = Url.EnsureBeginsWithHTTP(dapLayer.Url).TrimEnd('/');

            datasetUrl = datasetUrlItem;
          }
          else
          {
            datasetUrl = listOfResults[i].Url;
          }

          break;
        }
      }
    }

    #endregion Other Functions

    #endregion "UpdateDatasetInfoPanel" Functions

    #region Private Helper Functions

    /// <summary>
    /// <para>FUNCTION: HasDisclaimer</para>
    /// <para></para>
    /// <para>An XML node is passed into this function. The data inside the node is read then searched for a
    /// disclaimer entry. If it finds one, return true, otherwise return false.  This is a recursive function
    /// called with child nodes.  It checks all child nodes for the disclaimer entry.</para>
    /// </summary>
    /// <param name="xmlNode">An xml node, this will come from a Ixritra.Dap.DataSetDisclaimerReponse</param>
    /// <returns></returns>
    private bool HasDisclaimer(XmlNode xmlNode)
    {
      // The value is lowercased before comparing, so "True" and "TRUE" both count. The search is
      // depth-first and stops at the first match, starting from the document node itself.
      if (xmlNode.Name.Equals(_n("disclaimer")) &&
          xmlNode.Attributes["value"].Value.ToLower().Equals(_n("true")))
      {
        return true;
      }

      foreach (System.Xml.XmlNode child in xmlNode.ChildNodes)
      {
        if (HasDisclaimer(child))
        {
          return true;
        }
      }
      return false;
    }

    #endregion Private Helper Functions

    #endregion Dataset Info Panel

    #region Public Functions

    /// <summary>
    /// Refreshes the results.
    /// </summary>
    public void RefreshResults()
    {
      // All visited flags are cleared first. Then only the flag for the current server type and
      // selected tab is set, plus one of the two session flags.
      visitedDapTreeView = false;

      visitedDapListAndThumbViews = false;
      visitedWebListAndThumbViews = false;

      visitedDesktopTreeView = false;

      visitedDesktopListAndThumbViews = false;
      visitedImageListAndThumbViews = false;
      visitedArcIMSImageTreeView = false;

      visitedTreeViewInCurrentServerSession = false;
      visitedListAndThumbViewsInCurrentServerSession = false;

      if (CurrentServerType == DisplayedServerType.Dap)
      {
        if (viewTabs.SelectedTab.Equals(treeTab))
        {
          visitedDapTreeView = true;
        }
        else
        {
          visitedDapListAndThumbViews = true;
        }
      }
      else if (CurrentServerType == DisplayedServerType.Web)
      {
        // Web and Image have no tree flag, and ArcImage has no list flag, so those combinations
        // leave every per-type flag false.
        if (!viewTabs.SelectedTab.Equals(treeTab))
        {
          visitedWebListAndThumbViews = true;
        }
      }
      else if (CurrentServerType == DisplayedServerType.Desktop)
      {
        if (viewTabs.SelectedTab.Equals(treeTab))
        {
          visitedDesktopTreeView = true;
        }
        else
        {
          visitedDesktopListAndThumbViews = true;
        }
      }
      else if (CurrentServerType == DisplayedServerType.Image)
      {
        if (!viewTabs.SelectedTab.Equals(treeTab))
        {
          visitedImageListAndThumbViews = true;
        }
      }
      else if (CurrentServerType == DisplayedServerType.ArcImage)
      {
        if (viewTabs.SelectedTab.Equals(treeTab))
        {
          visitedArcIMSImageTreeView = true;
        }
      }

      if (viewTabs.SelectedTab.Equals(treeTab))
      {
        visitedTreeViewInCurrentServerSession = true;
      }
      else
      {
        visitedListAndThumbViewsInCurrentServerSession = true;
      }

      // The tree is emptied before any work is queued, so the queued builders start from no nodes.
      treeView.Nodes.Clear();

      if (viewTabs.SelectedTab.Equals(treeTab))
      {
        // DAP and Desktop trees are rebuilt only when the search is not restricted to results
        // entirely within the area. The ArcImage tree is always rebuilt, and Web or Image on the
        // tree tab queue nothing.
        if (!BuddySearchPageControl.EntirelyWithin)
        {
          if (CurrentServerType == DisplayedServerType.Dap)
          {
            DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(CreateDapTreeNode));
          }
          else if (CurrentServerType == DisplayedServerType.Desktop)
          {
            DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(CreateDesktopTreeNode));
          }
        }

        if (CurrentServerType == DisplayedServerType.ArcImage)
        {
          DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(CreateArcIMSTreeNode));
        }
      }
      else
      {
        // The queued method ignores its state argument and always forces a new search.
        DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(RefreshResultsForListAndThumbnailsView));
      }
    }

    #endregion Public Functions

    #region RefreshResults Helper Methods

    /// <summary>
    /// The method called by the thread pool thread that is used to refresh the list/thumbnails views
    /// after a new search.
    /// </summary>
    /// <param name="stateInfo">The state information. Not used.</param>
    private void RefreshResultsForListAndThumbnailsView(object stateInfo)
    {
      // True is passed so each refresh after a search starts a fresh server search. ArcImage has
      // no list refresh here.
      if (CurrentServerType == DisplayedServerType.Dap)
      {
        RefreshListAndThumbnailsViewsForDap(true);
      }
      else if (CurrentServerType == DisplayedServerType.Web)
      {
        RefreshListAndThumbnailsViewsForWeb(true);
      }
      else if (CurrentServerType == DisplayedServerType.Desktop)
      {
        RefreshListAndThumbnailsViewsForDesktop(true);
      }
      else if (CurrentServerType == DisplayedServerType.Image)
      {
        RefreshListAndThumbnailsViewsForImage(true);
      }
    }

    /// <summary>
    /// This function refreshes the DAP listview
    /// </summary>
    /// <param name="stateInfo"></param>
    public void RefreshListAndThumbnailsViewsForDap(object stateInfo)
    {
      // Determine if this call should trigger a search
      bool triggerSearch = ((bool)stateInfo) || (0 == dapPagingControl.TotalResults);

      // The DAP paging control is brought to the front as the view is prepared. The trigger flag
      // above also forces a search whenever the paging control holds zero results, even if the
      // caller passed false.
      SetupListAndThumbnailsView(() =>
        {
          BringDapPagingControlToFront();
        }, _("Location"));

      // With no DAP server selected, the paging control is reset and the no-servers message shown.
      if (!string.IsNullOrEmpty(selectedDAPServerURL))
      {
        // The refresh flag and the disabled togglers, server boxes and paging controls prevent
        // further user actions while results load.
        refreshingListAndThumbnailsViews = true;
        DisableTogglersAndServerBoxes();

        // The search and get buttons are disabled only when the user's last state was View.
        if (BuddyFindDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
        {
          BuddyFindDataControl.DisableSearchAndGetButtons();
        }

        DisablePagingControls();

        bool newPageControlSetupSuccessful = true;

        // Only a triggered search shows progress and reinitializes paging. A false setup result
        // shows the initial-connection failure for the selected URL.
        if (triggerSearch)
        {
          StartProgressListAndThumbnailsViews(string.Empty);
          newPageControlSetupSuccessful = InitializeDapPagingControl();
        }

        if (newPageControlSetupSuccessful)
        {
          // The worker receives the result lists, batch size, paging position, whether this is the
          // last page, the search text and box, the controls it updates, and the DAP metadata
          // query. It runs on the thread pool.
          RefreshingListAndThumbnailsViewsForDapDesktopImage refreshingResultsForDap = new RefreshingListAndThumbnailsViewsForDapDesktopImage(selectedDAPServerURL, BuddyFindDataControl.ListOfDapServers.GetName(selectedDAPServerURL), dapResultsForListAndThumbViews, dapSearchResultsForListAndThumbViewsRetrievedFromServer, NUMBER_OF_DATASETS_TO_REQUEST_FROM_SERVER_IN_ONE_BATCH, dapPagingControl.CurrentPage, BuddySearchPageControl.NumResultsPerPage, dapPagingControl.TotalResults, dapPagingControl.CurrentPage == dapPagingControl.TotalPages, searchText, searchBoundingBox, BuddySearchPageControl.EntirelyWithin, resultsLabel, serverNameLabel, dapSelections, listView, thumbnailsView, listViewItemCheckEventHandler, thumbnailsViewItemCheckEventHandler, thumbnailsImageList, this, BuddySearchPageControl, DISCLAIMER_TEXT_COLOR, listAndThumbnailsProgressBar, listAndThumbnailsProgressLabel, listAndThumbnailsErrorLabel, BuddyFindDataControl, false, GetDapMetadataQueryXMLString(), listAndThumbnailsProgressPanel);
          DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(refreshingResultsForDap.Run));
        }
        else
        {
          SetInitialConnectionFailureInListAndThumbnailsView(selectedDAPServerURL);
        }
      }
      else
      {
        InitializeDapPagingControl();
        SetNoServersFailureInListAndThumbnailsView();
      }
    }

    /// <summary>
    /// This function refreshes the Desktop listview
    /// </summary>
    /// <param name="stateInfo"></param>
    public void RefreshListAndThumbnailsViewsForDesktop(object stateInfo)
    {
      // Determine if this call should trigger a search
      bool triggerSearch = ((bool)stateInfo) || (0 == desktopPagingControl.TotalResults);

      SetupListAndThumbnailsView(() =>
        {
          BringDesktopPagingControlToFront();
        }, _("Location"));

      // Mirrors the DAP path for the selected desktop server. The difference is that the worker is
      // given an empty metadata query string.
      if (!string.IsNullOrEmpty(selectedDesktopURL))
      {
        refreshingListAndThumbnailsViews = true;
        DisableTogglersAndServerBoxes();

        if (BuddyFindDataControl.UserLastClickedState.Equals(FindDataControl.States.View))
        {
          BuddyFindDataControl.DisableSearchAndGetButtons();
        }

        DisablePagingControls();

        bool newPageControlSetupSuccessful = true;

        // Progress and paging reinitialization happen only for a triggered search. Otherwise the
        // existing paging position is reused.
        if (triggerSearch)
        {
          StartProgressListAndThumbnailsViews(string.Empty);
          newPageControlSetupSuccessful = InitializeDesktopPagingControl();
        }

        if (newPageControlSetupSuccessful)
        {
          RefreshingListAndThumbnailsViewsForDapDesktopImage refreshingResultsForDesktop = new RefreshingListAndThumbnailsViewsForDapDesktopImage(selectedDesktopURL, BuddyFindDataControl.ListOfDesktopServers.GetName(selectedDesktopURL), desktopResultsForListAndThumbViews, desktopSearchResultsForListAndThumbViewsRetrievedFromServer, NUMBER_OF_DATASETS_TO_REQUEST_FROM_SERVER_IN_ONE_BATCH, desktopPagingControl.CurrentPage, BuddySearchPageControl.NumResultsPerPage, desktopPagingControl.TotalResults, desktopPagingControl.CurrentPage == desktopPagingControl.TotalPages, searchText, searchBoundingBox, BuddySearchPageControl.EntirelyWithin, resultsLabel, serverNameLabel, desktopSelections, listView, thumbnailsView, listViewItemCheckEventHandler, thumbnailsViewItemCheckEventHandler, thumbnailsImageList, this, BuddySearchPageControl, DISCLAIMER_TEXT_COLOR, listAndThumbnailsProgressBar, listAndThumbnailsProgressLabel, listAndThumbnailsErrorLabel, BuddyFindDataControl, false, string.Empty, listAndThumbnailsProgressPanel);
          DelegateWorkToThreadPool.QueueWorkItem(new WaitCallback(refreshingResultsForDesktop.Run));
        }
        else
        {
          SetInitialConnectionFailureInListAndThumbnailsView(selectedDesktopURL);
        }
      }
      else
      {
        // With no desktop server selected, the desktop paging control is reset and the no-servers
        // message shown.
        InitializeDesktopPagingControl();
        SetNoServersFailureInListAndThumbnailsView();
      }
    }

    #endregion RefreshResults Helper Methods
  }
}
