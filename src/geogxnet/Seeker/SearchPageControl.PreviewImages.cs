using System;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.Dap.Common;
using Ixritra.DappleSearchClient;
using Ixritra.DappleSearch.DataStore;
using Ixritra.GX.GetData.FindDataControl.UtilityClasses;
using System.Drawing;
using Ixritra.GX.Controls.Helpers;
using System.Resources;
using System.Threading;
using System.Xml;
using System.IO;

using Utility = Ixritra.GX.GetData.FindDataControl.UtilityClasses.Configuration;
using System.Collections.Generic;

namespace Ixritra.GX.Seeker
{
    public partial class SearchPageControl : TranslateUserControl
    {
        /// <summary>
        /// this function is used by our worker thread to refresh all of the images on the map control based
        /// on the dataset objects in buddyResultsPageControl
        /// this function will return immediately if this.hasExited is set to true
        /// </summary>
        /// <param name="stateInfo"></param>
        private void RefreshImagesWorker(object stateInfo)
        {
            // A set hasExited makes the method return before the CGX_NET is built, so there is
            // nothing to dispose on that path.
            if (this.hasExited)
            {
                return;
            }

            CGX_NET ixritraMessage = null;
            // stateInfo is an object array: [0] the refresh generation number this run was started
            // for, [1] the browser map bounding box, [2] a native handle wrapped in a CGX_NET that
            // is disposed when the method ends.
            ixritraMessage = new CGX_NET((IntPtr)((Object[])stateInfo)[2]);

            try
            {
                refreshingImages = true;
                this.LatestRefreshImagesWorkerThread = Thread.CurrentThread;

                // first we get list of all selections in order from 
                // buddyResultsPageControl (we copy in case the possible
                // selection operations might be changing the collection)
                List<Object> allSelectionsInOrderListCopy;
                // The copy is made under a lock on the selection collection, and every later loop
                // works on the copy, so changes the UI makes to the selection during the long
                // server calls cannot break these loops.
                lock (this.buddyResultsPageControl.AllSelectionsInOrder)
                {
                    allSelectionsInOrderListCopy = new List<Object>(this.buddyResultsPageControl.AllSelectionsInOrder);
                }

                // we now create a list of the selections that will
                // need to be updated because they are new or the zoom
                // level has changed or they are chopped and the view
                // has been changed since they were chopped (chopped
                // meaning that we are only show part of the image on
                // the map control at a certain zoom level)
                List<Object> newSelectionsWorkingCopyList = new List<Object>();

                string toolTipSelectionText = string.Empty;

                // The tooltip list of titles is built only in this mode. In the other mode it is
                // cleared, and newSelectionsWorkingCopyList stays empty, so no previews are
                // fetched, although stale entries are still pruned further down.
                if (this.viewPrivelegesOnly)
                {
                    foreach (Object currentObject in allSelectionsInOrderListCopy)
                    {
                        string id;
                        string title;

                        if (currentObject is DappleSearchClient.Layer)
                        {
                            id = Convert.ToString(((DappleSearchClient.Layer)currentObject).DappleSearchLayerID);
                            title = ((DappleSearchClient.Layer)currentObject).LayerTitle;
                        }
                        else if (currentObject is Ixritra.Dap.Common.DataSet)
                        {
                            id = ((Ixritra.Dap.Common.DataSet) currentObject).UniqueName;
                            title = ((Ixritra.Dap.Common.DataSet)currentObject).Title;
                        }
                        else if (currentObject is Ixritra.GX.GetData.FindDataControl.UtilityClasses.ImageLayer)
                        {
                            id = ((Ixritra.GX.GetData.FindDataControl.UtilityClasses.ImageLayer) currentObject).UniqueName;
                            title = ((Ixritra.GX.GetData.FindDataControl.UtilityClasses.ImageLayer)currentObject).LayerData.Title;
                        }
                        else
                        {
                            // Selections of any other type get no preview and are not tracked.
                            continue;
                        }

                        // if this dataset is not in the list of preview images, we want to add it
                        if (!this.listOfPreviewImageNames.Contains(id))
                        {
                            newSelectionsWorkingCopyList.Add(currentObject);

                            // Titles longer than MAX_CHARACTERS_ACROSS_FOR_REFRESH_IMAGES_TOOLTIP
                            // are cut and given "..." on the end. Each title becomes a "\r\n-
                            // title" line added to the pending list. The removal code further down
                            // matches this exact form, so both places have to change together.
                            toolTipSelectionText = String.Format(_n("{0}\r\n- {1}"), toolTipSelectionText, title.Length > MAX_CHARACTERS_ACROSS_FOR_REFRESH_IMAGES_TOOLTIP ? String.Format("{0}...", title.Substring(0, MAX_CHARACTERS_ACROSS_FOR_REFRESH_IMAGES_TOOLTIP)) : title);
                            continue;
                        }

                        // otherwise if this dataset already is in the list
                        // of preview images, but the zoom level changed, we want to re-preview it
                        if (this.listOfPreviewImageZoomLevels[this.listOfPreviewImageNames.IndexOf(id)] < this.mapControl.ZoomLevel)
                        {
                            newSelectionsWorkingCopyList.Add(currentObject);

                            toolTipSelectionText = String.Format(_n("{0}\r\n- {1}"), toolTipSelectionText, title.Length > MAX_CHARACTERS_ACROSS_FOR_REFRESH_IMAGES_TOOLTIP ? String.Format("{0}...", title.Substring(0, MAX_CHARACTERS_ACROSS_FOR_REFRESH_IMAGES_TOOLTIP)) : title);
                            continue;
                        }

                        // otherwise if this dataset already is in the list
                        // of preview images, and the zoom level did not change
                        // but the image is chopped, we check to see if the
                        // view has changed since the image was chopped, and if
                        // so we want to re-preview it
                        if (this.listOfPreviewImageChopped[this.listOfPreviewImageNames.IndexOf(id)] == true
                            && this.listOfPreviewImageViewLocations[this.listOfPreviewImageNames.IndexOf(id)] != new PointF(this.mapControl.MinViewLongitude, this.mapControl.MinViewLatitude))
                        {
                            newSelectionsWorkingCopyList.Add(currentObject);

                            toolTipSelectionText = String.Format(_n("{0}\r\n- {1}"), toolTipSelectionText, title.Length > MAX_CHARACTERS_ACROSS_FOR_REFRESH_IMAGES_TOOLTIP ? String.Format("{0}...", title.Substring(0, MAX_CHARACTERS_ACROSS_FOR_REFRESH_IMAGES_TOOLTIP)) : title);
                            continue;
                        }

                        // otherwise if this dataset already is in the list
                        // of preview images, and is just not found (put in "no image") then we do it again
                        if (this.listOfPreviewImageIsNoImage[this.listOfPreviewImageNames.IndexOf(id)] == true)
                        {
                            newSelectionsWorkingCopyList.Add(currentObject);

                            toolTipSelectionText = String.Format(_n("{0}\r\n- {1}"), toolTipSelectionText, title.Length > MAX_CHARACTERS_ACROSS_FOR_REFRESH_IMAGES_TOOLTIP ? String.Format("{0}...", title.Substring(0, MAX_CHARACTERS_ACROSS_FOR_REFRESH_IMAGES_TOOLTIP)) : title);
                            continue;
                        }
                    }

                    if (newSelectionsWorkingCopyList.Count > 0)
                    {
                        // The browser map is requested first, so it is put at the head of the
                        // list. For example, with one selection titled "Gravity", the text is "-
                        // Detailed browser map\r\n- Gravity".
                        toolTipSelectionText = String.Format(base._("- Detailed browser map{0}"), toolTipSelectionText);
                        this.refreshImagesToolTip.ToolTipTitle = base._("Waiting for server to provide...");
                        this.SetRefreshImagesToolTip(toolTipSelectionText);
                    }
                    else
                    {
                        this.refreshImagesToolTip.ToolTipTitle = string.Empty;
                        this.SetRefreshImagesToolTip(string.Empty);
                    }
                }
                else
                {
                    this.refreshImagesToolTip.ToolTipTitle = string.Empty;
                    this.SetRefreshImagesToolTip(string.Empty);
                }

                Ixritra.Dap.Common.Format browserMapDapFormat = new Format();
                browserMapDapFormat.Type = _n("image/png");

                Ixritra.Dap.Common.Resolution requestedResolution = new Resolution();

                // this image will represent the "browser map" that
                // is drawn to the map control
                Image chosenImage = null;
                // Here the browser map is requested at the control's own pixel size. Further down,
                // the same Resolution object is reused for each preview's size.
                requestedResolution.Width = this.mapControl.Width;
                requestedResolution.Height = this.mapControl.Height;
                try
                {
                    // Each newer refresh gets a new refreshImagesThreadCount, so when the number
                    // no longer matches stateInfo[0] this run is stale and stops before any server
                    // call. The same check comes back before each slow step so an older run never
                    // writes over a newer one.
                    if (this.refreshImagesThreadCount != (int)((Object[])stateInfo)[0])
                    {
                        return;
                    }

                    if (this.buddyFindDataControl.UseBingAsBrowserMap == true)
                    {
                        // draw Bing map image
                        chosenImage = this.DrawBingMap((Ixritra.Dap.Common.BoundingBox)((Object[])stateInfo)[1], requestedResolution);
                    }
                    else
                    {
                        // isBingAvailable is set to true on the data server path.
                        this.isBingAvailable = true;

                        Ixritra.Dap.Command dapCommand = new Ixritra.Dap.Command(this.buddyFindDataControl.DefaultDapURL, Ixritra.Dap.Command.Version.VERSION_5_2, Utility.HttpTimeout);
                        dapCommand.ChangeLogin(this.BuddyFindDataControl.SecureToken);
                        
                        XmlDocument browserMapXDoc = dapCommand.GetImage(browserMapDapFormat, (Ixritra.Dap.Common.BoundingBox)((Object[])stateInfo)[1], requestedResolution, true, false, new System.Collections.ArrayList());
                        // The image comes back as base64 text in the first child of
                        // ixritra_xml/response/image/picture.
                        XmlNode browserMapYNode = browserMapXDoc.SelectSingleNode(String.Format("/{0}/{1}/{2}/{3}", "ixritra_xml", "response", "image", "picture"));
                        XmlNode browserMapZNode = browserMapYNode.ChildNodes[0];
                        byte[] browserMapImageByteString = System.Convert.FromBase64String(browserMapZNode.Value);

                        
                        MemoryStream memoryStreamForBrowserMap = new MemoryStream();
                        memoryStreamForBrowserMap.Write(browserMapImageByteString, 0, browserMapImageByteString.Length);
                        memoryStreamForBrowserMap.Position = 0;
                        using (Image loaded = Image.FromStream(memoryStreamForBrowserMap))
                        {
                            chosenImage = new Bitmap(loaded);
                        }
                        
                        memoryStreamForBrowserMap.Dispose();
                    }
                    this.ServerUp();
                }
                catch
                {
                    // if there was a problem with the server call, and there was
                    // no image provided, we draw a default image instead
                    if (chosenImage == null)
                    {
                        this.ServerDown();

                        BoundingBox boundingBox = (Ixritra.Dap.Common.BoundingBox)((Object[])stateInfo)[1];
                        chosenImage = this.DrawDefaultImage(boundingBox.MinX, boundingBox.MinY, boundingBox.MaxX, boundingBox.MaxY, requestedResolution.Width, requestedResolution.Height);

                        this.ClearImagesToDrawOnMapControl();

                        // If the map has no base image, the stored browserMapImage is used only
                        // while the preview map is showing. If it has no base image and the
                        // preview map is not showing, the results and get buttons are enabled.
                        if (this.mapControl.IsBaseImageNull() == true
                            && this.BuddyFindDataControl.PreviewMapShowing == true)
                        {
                            this.mapControl.SetBaseImage(this.browserMapImage);
                        }
                        // otherwise we have no base map either so we should check to see if we should
                        // activate the find and results button if there are search results
                        else if (this.mapControl.IsBaseImageNull() == true)
                        {
                            this.BuddyFindDataControl.EnableResultsAndGetButtons();
                        }
                        
                        this.AddImageToDrawOnMapControl(chosenImage, (Ixritra.Dap.Common.BoundingBox)((Object[])stateInfo)[1]);
                    }
                }

                // after we have recieved the "browser map" from the server-
                // we will clear the refresh images tooltip box and wait for server calls
                // to complete adding our preview images to the toolTip if we still have some left to do
                if (newSelectionsWorkingCopyList.Count > 0)
                {
                    string newToolTipText = base._("- Detailed browser map\r\n");

                    // This removes the browser map line from the head of the pending tooltip list
                    // now that the map has arrived. It relies on the "{0}\r\n- {1}" format having
                    // put "\r\n" straight after that line.
                    if (toolTipSelectionText.StartsWith(newToolTipText))
                    {
                        toolTipSelectionText = toolTipSelectionText.Remove(0, newToolTipText.Length);
                        this.SetRefreshImagesToolTip(toolTipSelectionText);
                    }
                }

                // now that we have the base browser map, we need to iterate 
                // through our new selections working copy list and check with 
                // the server to find the previews
                foreach (Object currentObject in newSelectionsWorkingCopyList)
                {
                    // first we try to convert this object to a dataset
                    Ixritra.Dap.Common.DataSet currentObjectDataSet = null;
                    Ixritra.GX.GetData.FindDataControl.UtilityClasses.ImageLayer currentObjectImageLayer = null;

                    string currentObjectDataSetUniqueName = string.Empty;
                    string currentObjectDataSetTitle = string.Empty;

                    // first we try to convert the current object to a dataset
                    if (currentObject is Ixritra.Dap.Common.DataSet)
                    {
                        currentObjectDataSet = (Ixritra.Dap.Common.DataSet)currentObject;

                        currentObjectDataSetUniqueName = currentObjectDataSet.UniqueName;
                        currentObjectDataSetTitle = currentObjectDataSet.Title;
                    }
                    else if (currentObject is Ixritra.GX.GetData.FindDataControl.UtilityClasses.ImageLayer)
                    {
                        currentObjectImageLayer = (Ixritra.GX.GetData.FindDataControl.UtilityClasses.ImageLayer)currentObject;

                        currentObjectDataSetUniqueName = currentObjectImageLayer.UniqueName;
                        currentObjectDataSetTitle = currentObjectImageLayer.LayerData.Title;
                    }
                    else
                    {
                        // otherwise it is a layer
                        Ixritra.DappleSearchClient.Layer currentObjectLayer = (Ixritra.DappleSearchClient.Layer)currentObject;
                        currentObjectDataSetUniqueName = Convert.ToString(currentObjectLayer.DappleSearchLayerID);
                        currentObjectDataSetTitle = currentObjectLayer.LayerTitle;

                        // if the layer is actually a DAP Layer, we convert it to a 
                        // data set or rather it already has a DataSet inside of it
                        if (currentObjectLayer is DappleSearchClient.DAPLayer)
                        {
                            currentObjectDataSet = new Ixritra.Dap.Common.DataSet();
                            // The constructor arguments go in Max-first order, MaxX, MaxY, MinX,
                            // MinY, which is the reverse of the Min-first order used for the other
                            // bounding boxes here.
                            currentObjectDataSet.Boundary = new BoundingBox(currentObjectLayer.BoundingBox.MaxX, currentObjectLayer.BoundingBox.MaxY, currentObjectLayer.BoundingBox.MinX, currentObjectLayer.BoundingBox.MinY);
                            currentObjectDataSet.Name = ((DappleSearchClient.DAPLayer)currentObjectLayer).DAPDatasetName;
                            // Any trailing '/' is trimmed from the URL. The same dataset Url is
                            // also used as a key into the server configuration lists further down.
                            currentObjectDataSet.Url = Url.EnsureBeginsWithHTTP(((DappleSearchClient.DAPLayer)currentObjectLayer).Url).TrimEnd(new Char[] { '/' });
                            currentObjectDataSet.Title = ((DappleSearchClient.DAPLayer)currentObjectLayer).LayerTitle;
                            currentObjectDataSet.Type = ((DappleSearchClient.DAPLayer)currentObjectLayer).DAPType;
                        }
                        // otherwise if it is an ArcIMS Layer, we try to make a Dataset from our list
                        // of "ArcIMS Dataset" collection we gave our search profile object before we
                        // started the search
                        else if (currentObjectLayer is DappleSearchClient.ArcIMSLayer)
                        {
                            if (this.refreshImagesThreadCount != (int)((Object[])stateInfo)[0])
                            {
                                return;
                            }

                            // additional stuff to hange for ArcIMS compatability
                            try
                            {
                                ArcIMSLayerData someLayerData = new Ixritra.DappleSearch.DataStore.ArcIMSLayerData(new Ixritra.DappleSearch.BoundingBox((float)((DappleSearchClient.Layer)(DappleSearchClient.ArcIMSLayer)currentObjectLayer).BoundingBox.MinX, (float)((DappleSearchClient.Layer)(DappleSearchClient.ArcIMSLayer)currentObjectLayer).BoundingBox.MinY, (float)((DappleSearchClient.Layer)(DappleSearchClient.ArcIMSLayer)currentObjectLayer).BoundingBox.MaxX, (float)((DappleSearchClient.Layer)(DappleSearchClient.ArcIMSLayer)currentObjectLayer).BoundingBox.MaxY), ((DappleSearchClient.ArcIMSLayer)currentObjectLayer).ArcIMSServiceName, ((DappleSearchClient.ArcIMSLayer)currentObjectLayer).ArcIMSLayerID, ((DappleSearchClient.ArcIMSLayer)currentObjectLayer).ArcIMSMinScale, ((DappleSearchClient.ArcIMSLayer)currentObjectLayer).ArcIMSMaxScale, System.Globalization.CultureInfo.InvariantCulture);
                                Ixritra.DappleSearch.DataStore.ServerData serverData = Ixritra.DappleSearch.Utility.CreateServerData(Url.EnsureBeginsWithHTTP(currentObjectLayer.Url), Ixritra.DappleSearch.DataStore.ServerData.ServerType.ARCIMS);

                                currentObjectImageLayer = new ImageLayer(serverData, someLayerData);
                            }
                            catch
                            {
                            }
                        }
                        else if (currentObjectLayer is DappleSearchClient.WMSLayer)
                        {
                            if (this.refreshImagesThreadCount != (int)((Object[])stateInfo)[0])
                            {
                                return;
                            }

                            // additional stuff to hange for WMS compatability
                            try
                            {
                                // WMS bounding boxes are given in EPSG:4326, which is longitude
                                // and latitude in degrees.
                                WMSLayerData someLayerData = new Ixritra.DappleSearch.DataStore.WMSLayerData(((DappleSearchClient.WMSLayer)currentObjectLayer).WMSLayerName, ((DappleSearchClient.Layer)(DappleSearchClient.WMSLayer)currentObjectLayer).LayerTitle, new Ixritra.DappleSearch.BoundingBox((float)((DappleSearchClient.Layer)(DappleSearchClient.WMSLayer)currentObjectLayer).BoundingBox.MinX, (float)((DappleSearchClient.Layer)(DappleSearchClient.WMSLayer)currentObjectLayer).BoundingBox.MinY, (float)((DappleSearchClient.Layer)(DappleSearchClient.WMSLayer)currentObjectLayer).BoundingBox.MaxX, (float)((DappleSearchClient.Layer)(DappleSearchClient.WMSLayer)currentObjectLayer).BoundingBox.MaxY), "EPSG:4326");
                                Ixritra.DappleSearch.DataStore.ServerData serverData = Ixritra.DappleSearch.Utility.CreateServerData(Url.EnsureBeginsWithHTTP(currentObjectLayer.Url), Ixritra.DappleSearch.DataStore.ServerData.ServerType.WMS);
                                ((Ixritra.DappleSearch.DataStore.WMSServerData)serverData).GetCapabilities();
                                currentObjectImageLayer = new ImageLayer(serverData, someLayerData);
                            }
                            catch
                            {
                            }
                        }
                    }

                    // now that we have a data set or an image layer, we check the server
                    // to get a preview (note that the preview has to be the same area
                    // as the browserMap and the size is determined
                    // by the ratio of the map control view to the
                    // total bounding box of the browserMap image
                    // (note that if we do not find an image, we match this with an ERROR image)
                    Image previewImage = null;
                    
                    // the extents of the image we will want to request
                    BoundingBox imageExtents = new BoundingBox();

                    // if our boundigBox is the same or bigger than the
                    // map control view extents, we want to note this so
                    // that we can only refresh the image if we move the map
                    bool imageChopped = false;

                    // sometimes the server might not recieve an image back from the server,
                    // or sometimes the image may just be blank (especially for ArcIMS compatability)
                    // so we draw something blue on the map to indicate this
                    bool isNoImage = false;
                    
                    // this is the portion of the ratio (0.0 to 1.0) for the browserMap-
                    // that the map control view is starting on the X axis
                    double mapViewX = 0.0;

                    // this is the portion of the ratio (0.0 to 1.0) for the browserMap-
                    // that the map control view is starting on the Y axis
                    double mapViewY = 0.0;

                    // this is the portion of the ratio (0.0 to 1.0) for the browserMap-
                    // that the map control view is ending on the X axis
                    double mapViewMaxX = 0.0;

                    // this is the portion of the ratio (0.0 to 1.0) for the browserMap-
                    // that the map control view is ending on the Y axis
                    double mapViewMaxY = 0.0;

                    // these are the floats that represent the requested resolution
                    // based on the percentage of the view control based on the
                    // size of the browserMap
                    double mapViewX2 = 0.0;
                    double mapViewY2 = 0.0;
                    double mapViewMaxX2 = 0.0;
                    double mapViewMaxY2 = 0.0;

                    // the extents of the preview image will be the same as the
                    // map control view, showign a range of the giant image we got
                    // from the server
                    if (null != currentObjectDataSet)
                    {
                        imageExtents.MinX = currentObjectDataSet.Boundary.MinX;
                        imageExtents.MinY = currentObjectDataSet.Boundary.MinY;
                        imageExtents.MaxX = currentObjectDataSet.Boundary.MaxX;
                        imageExtents.MaxY = currentObjectDataSet.Boundary.MaxY;
                    }
                    else if (null != currentObjectImageLayer)
                    {
                        imageExtents.MinX = currentObjectImageLayer.LayerData.BBox.MinX;
                        imageExtents.MinY = currentObjectImageLayer.LayerData.BBox.MinY;
                        imageExtents.MaxX = currentObjectImageLayer.LayerData.BBox.MaxX;
                        imageExtents.MaxY = currentObjectImageLayer.LayerData.BBox.MaxY;
                    }
                    // otherwise only in fringe cases would this happen
                    else if (currentObject is Ixritra.DappleSearchClient.Layer)
                    {
                        imageExtents.MinX = ((Ixritra.DappleSearchClient.Layer)currentObject).BoundingBox.MinX;
                        imageExtents.MinY = ((Ixritra.DappleSearchClient.Layer)currentObject).BoundingBox.MinY;
                        imageExtents.MaxX = ((Ixritra.DappleSearchClient.Layer)currentObject).BoundingBox.MaxX;
                        imageExtents.MaxY = ((Ixritra.DappleSearchClient.Layer)currentObject).BoundingBox.MaxY;
                    }

                    // we won't want to request an image that is bigger than the mapControl's
                    // extents, so if the dataset's extents are bigger we will just use
                    // the map control's extents as the width and height
                    if (this.mapControl.MinViewLongitude > imageExtents.MinX)
                    {
                        imageExtents.MinX = this.mapControl.MinViewLongitude;
                        imageChopped = true;
                    }
                    if (this.mapControl.MinViewLatitude > imageExtents.MinY)
                    {
                        imageExtents.MinY = this.mapControl.MinViewLatitude;
                        imageChopped = true;
                    }
                    if (this.mapControl.MaxViewLongitude < imageExtents.MaxX)
                    {
                        imageExtents.MaxX = this.mapControl.MaxViewLongitude;
                        imageChopped = true;
                    }
                    if (this.mapControl.MaxViewLatitude < imageExtents.MaxY)
                    {
                        imageExtents.MaxY = this.mapControl.MaxViewLatitude;
                        imageChopped = true;
                    }

                    // based on hte percentage of the map control view to the bounding box of the browserMap-
                    // we can calculate the percentage of the resolution needed to draw a preview image
                    // of the correct resolution when the two images are layered/merged
                    if (imageExtents.MinX <= this.browserMapExtentsInWGS84.MinX)
                    {
                        mapViewX = 0;
                    }
                    else if (imageExtents.MinX >= this.browserMapExtentsInWGS84.MaxX)
                    {
                        mapViewX = 1;
                    }
                    else
                    {
                        mapViewX = (imageExtents.MinX - this.browserMapExtentsInWGS84.MinX) / (this.browserMapExtentsInWGS84.MaxX - this.browserMapExtentsInWGS84.MinX);
                    }

                    if (imageExtents.MinY <= this.browserMapExtentsInWGS84.MinY)
                    {
                        mapViewY = 0;
                    }
                    else if (imageExtents.MinY >= this.browserMapExtentsInWGS84.MaxY)
                    {
                        mapViewY = 1;
                    }
                    else
                    {
                        mapViewY = (imageExtents.MinY - this.browserMapExtentsInWGS84.MinY) / (this.browserMapExtentsInWGS84.MaxY - this.browserMapExtentsInWGS84.MinY);
                    }

                    if (imageExtents.MaxX <= this.browserMapExtentsInWGS84.MinX)
                    {
                        mapViewMaxX = 0;
                    }
                    else if (imageExtents.MaxX >= this.browserMapExtentsInWGS84.MaxX)
                    {
                        mapViewMaxX = 1;
                    }
                    else
                    {
                        mapViewMaxX = (imageExtents.MaxX - this.browserMapExtentsInWGS84.MinX) / (this.browserMapExtentsInWGS84.MaxX - this.browserMapExtentsInWGS84.MinX);
                    }

                    if (imageExtents.MaxY <= this.browserMapExtentsInWGS84.MinY)
                    {
                        mapViewMaxY = 0;
                    }
                    else if (imageExtents.MaxY >= this.browserMapExtentsInWGS84.MaxY)
                    {
                        mapViewMaxY = 1;
                    }
                    else
                    {
                        mapViewMaxY = (imageExtents.MaxY - this.browserMapExtentsInWGS84.MinY) / (this.browserMapExtentsInWGS84.MaxY - this.browserMapExtentsInWGS84.MinY);
                    }

                    mapViewX2 = mapViewX * Convert.ToDouble(this.mapControl.MapWidth);
                    // Pixel Y runs downward while latitude runs upward, hence the 1 - y. With
                    // MapHeight 400, mapViewY 0.25 and mapViewMaxY 0.75, the pixel rows are 300
                    // and 100, so the height is 200.
                    mapViewY2 = (1 - mapViewY) * Convert.ToDouble(this.mapControl.MapHeight);

                    mapViewMaxX2 = mapViewMaxX * Convert.ToDouble(this.mapControl.MapWidth);
                    mapViewMaxY2 = (1 - mapViewMaxY) * Convert.ToDouble(this.mapControl.MapHeight);

                    requestedResolution.Width = Convert.ToInt32(mapViewMaxX2 - mapViewX2);
                    requestedResolution.Height = Convert.ToInt32(mapViewY2 - mapViewMaxY2);

                    // An area entirely outside the browser map, or thinner than one pixel, gives a
                    // zero size. In that case no request is sent, previewImage stays null, and
                    // nothing is stored for this selection.
                    if (requestedResolution.Width > 0 && requestedResolution.Height > 0)
                    {
                        // we are done organising our requiremetns for our "preview image"
                        // (the size of the preview Image and the area covered by the preview image),
                        // we now contact the server and get the preview image
                        try
                        {
                            if (this.refreshImagesThreadCount != (int)((Object[])stateInfo)[0])
                            {
                                return;
                            }

                            // if we process this as a DataSet
                            if (null != currentObjectDataSet)
                            {
                                Ixritra.Dap.Command dapCommand = new Ixritra.Dap.Command(currentObjectDataSet.Url, Ixritra.Dap.Command.Version.VERSION_5_2, Utility.HttpTimeout);
                                dapCommand.ChangeLogin(this.BuddyFindDataControl.SecureToken);

                                // now that we have the command, we want to check the permissions
                                Ixritra.Dap.Configuration datasetServerConfiguration = null;
                                // Desktop servers are checked first. Only when the URL is not
                                // among them is the DAP server list used to look up the
                                // configuration.
                                if (this.BuddyFindDataControl.ListOfDesktopServers.Contains(currentObjectDataSet.Url))
                                {
                                    datasetServerConfiguration = this.BuddyFindDataControl.ListOfDesktopServers.GetConfiguration(currentObjectDataSet.Url);
                                }
                                else
                                {
                                    datasetServerConfiguration = this.BuddyFindDataControl.ListOfDapServers.GetConfiguration(currentObjectDataSet.Url);
                                }

                                List<string> datasetPermissions = new List<string>();
                                Utility.GetDapDataSetPermissions(datasetServerConfiguration, dapCommand, currentObjectDataSet.Name, ref datasetPermissions);
                                
                                // Datasets without the "Preview" permission get the restriction
                                // image and no image request is sent.
                                if (datasetPermissions.Contains(_n("Preview")))
                                {
                                    System.Collections.ArrayList drawnDatasets = new System.Collections.ArrayList();
                                    drawnDatasets.Add(currentObjectDataSet);
                                    // The preview has to use the same format as the browser map so
                                    // that the two layer together correctly.
                                    XmlDocument previewElementXML = dapCommand.GetImageEx(browserMapDapFormat, imageExtents, requestedResolution, false, false, drawnDatasets);
                                    XmlNode browserMapYNode = previewElementXML.SelectSingleNode(String.Format("/{0}/{1}/{2}/{3}", "ixritra_xml", "response", "image", "picture"));
                                    XmlNode browserMapZNode = browserMapYNode.ChildNodes[0];
                                    byte[] browserMapImageByteString = System.Convert.FromBase64String(browserMapZNode.Value);

                                    MemoryStream memoryStreamForBrowserMap = new MemoryStream();
                                    memoryStreamForBrowserMap.Write(browserMapImageByteString, 0, browserMapImageByteString.Length);
                                    memoryStreamForBrowserMap.Position = 0;
                                    using (Image loaded = Image.FromStream(memoryStreamForBrowserMap))
                                    {
                                        previewImage = new Bitmap(loaded);
                                    }
                                    memoryStreamForBrowserMap.Dispose();

                                    if (ImageIsEmpty(previewImage) == true)
                                    {
                                        isNoImage = true;
                                    }
                                }
                                else
                                {
                                    previewImage = Ixritra.GX.GetData.FindDataControl.Properties.Resources.restriction32;
                                }
                            }
                            // otherwise we just process it as an image
                            else if (null != currentObjectImageLayer)
                            {
                                // The thumbnail call takes a single size, so the larger of width
                                // and height is passed.
                                int maxResolution = Math.Max(requestedResolution.Width, requestedResolution.Height);

                                System.Drawing.Bitmap bmp = currentObjectImageLayer.LayerData.GetThumbnailPortion(currentObjectImageLayer.ServerData, maxResolution, 1, new Ixritra.DappleSearch.BoundingBox((float)imageExtents.MinX, (float)imageExtents.MinY, (float)imageExtents.MaxX, (float)imageExtents.MaxY));
                                if( null != bmp )
                                {
                                    previewImage = bmp;

                                    if (ImageIsEmpty(previewImage) == true)
                                    {
                                        isNoImage = true;
                                    }
                                }
                            }
                            // otherwise we put a restricted image instead
                            else
                            {
                                previewImage = Ixritra.GX.GetData.FindDataControl.Properties.Resources.restriction32;
                            }
                        }
                        catch
                        {
                            // only if we were unable to get any image then we mark
                            // it as having no image
                            if (previewImage == null)
                            {
                                isNoImage = true;
                            }
                        }
                    }

                    // now that we have finished trying to contact the server and get an image
                    if (previewImage != null && this.refreshImagesThreadCount == (int)((Object[])stateInfo)[0])
                    {
                        // if we already have the image in our list, we replace it with our
                        // new image
                        if (listOfPreviewImageNames.Contains(currentObjectDataSetUniqueName))
                        {
                            // The existing entry is updated in place so that its position, and
                            // with it the drawing order, stays the same.
                            listOfPreviewImages[listOfPreviewImageNames.IndexOf(currentObjectDataSetUniqueName)] = previewImage;
                            listOfPreviewImageBoundingBoxes[listOfPreviewImageNames.IndexOf(currentObjectDataSetUniqueName)] = imageExtents;
                            listOfPreviewImageZoomLevels[listOfPreviewImageNames.IndexOf(currentObjectDataSetUniqueName)] = this.mapControl.ZoomLevel;
                            listOfPreviewImageChopped[listOfPreviewImageNames.IndexOf(currentObjectDataSetUniqueName)] = imageChopped;
                            listOfPreviewImageViewLocations[listOfPreviewImageNames.IndexOf(currentObjectDataSetUniqueName)] = new PointF(this.mapControl.MinViewLongitude, this.mapControl.MinViewLatitude);
                            listOfPreviewImageIsNoImage[listOfPreviewImageNames.IndexOf(currentObjectDataSetUniqueName)] = isNoImage;
                        }
                        // if it was not in our list already we add it
                        else
                        {
                            listOfPreviewImageNames.Add(currentObjectDataSetUniqueName);
                            listOfPreviewImages.Add(previewImage);
                            listOfPreviewImageBoundingBoxes.Add(imageExtents);
                            listOfPreviewImageZoomLevels.Add(this.mapControl.ZoomLevel);
                            listOfPreviewImageChopped.Add(imageChopped);
                            listOfPreviewImageViewLocations.Add(new PointF(this.mapControl.MinViewLongitude, this.mapControl.MinViewLatitude));
                            listOfPreviewImageIsNoImage.Add(isNoImage);
                        }
                    }

                    // before the loop activates again and loops around to contact the server
                    // and get the next image- we remove this images name/title from the name/title
                    // list in the tooltip box
                    if (refreshImagesThreadCount == (int)((Object[])stateInfo)[0])
                    {
                        string tooltipName = string.Format("- {0}", currentObjectDataSetTitle);
                        string tooltipName2 = tooltipName;
                        if (currentObjectDataSetTitle.Length > MAX_CHARACTERS_ACROSS_FOR_REFRESH_IMAGES_TOOLTIP)
                        {
                            tooltipName2 = string.Format("- {0}...", currentObjectDataSetTitle.Substring(0, MAX_CHARACTERS_ACROSS_FOR_REFRESH_IMAGES_TOOLTIP));
                        }

                        // Titles are removed from the head of the pending text only. This works
                        // because previews are fetched in the same order the list was built. If
                        // the texts do not line up, the tooltip is left unchanged.
                        if (toolTipSelectionText.StartsWith(tooltipName) || toolTipSelectionText.StartsWith(tooltipName2))
                        {
                            if (toolTipSelectionText.StartsWith(tooltipName))
                            {
                                toolTipSelectionText = toolTipSelectionText.Remove(0, tooltipName.Length);
                            }
                            else if (toolTipSelectionText.StartsWith(tooltipName2))
                            {
                                toolTipSelectionText = toolTipSelectionText.Remove(0, tooltipName2.Length);
                            }

                            tooltipName = "\r\n";
                            if (toolTipSelectionText.StartsWith(tooltipName))
                            {
                                toolTipSelectionText = toolTipSelectionText.Remove(0, tooltipName.Length);
                            }

                            this.SetRefreshImagesToolTip(toolTipSelectionText);
                        }
                    }

                } // end foreach (Object currentObject in newSelectionsWorkingCopyList)
                // we then go through the list of images again to see if there were any images that are
                // left in our image list that does NOT belong to any selection because they were
                // moved/changed
                if (refreshImagesThreadCount == (int)((Object[])stateInfo)[0])
                {
                    // Stored previews whose id no longer matches any selection in the copy are
                    // dropped. The index is stepped back after each RemoveAt so the next entry is
                    // not skipped.
                    for (int i = 0; i < listOfPreviewImageNames.Count; i++)
                    {
                        bool isNotInSelection = true;

                        foreach (Object currentObject in allSelectionsInOrderListCopy)
                        {
                            if (currentObject is DappleSearchClient.Layer)
                            {
                                if (Convert.ToString(((DappleSearchClient.Layer)currentObject).DappleSearchLayerID).Equals(listOfPreviewImageNames[i]))
                                {
                                    isNotInSelection = false;
                                    break;
                                }
                            }
                            else if (currentObject is Ixritra.Dap.Common.DataSet)
                            {
                                if (((Ixritra.Dap.Common.DataSet)currentObject).UniqueName.Equals(listOfPreviewImageNames[i]))
                                {
                                    isNotInSelection = false;
                                    break;
                                }
                            }
                            else if (currentObject is Ixritra.GX.GetData.FindDataControl.UtilityClasses.ImageLayer)
                            {
                                if (((Ixritra.GX.GetData.FindDataControl.UtilityClasses.ImageLayer)currentObject).UniqueName.Equals(listOfPreviewImageNames[i]))
                                {
                                    isNotInSelection = false;
                                    break;
                                }
                            }
                        }

                        if (isNotInSelection == true)
                        {
                            listOfPreviewImageNames.RemoveAt(i);
                            listOfPreviewImages.RemoveAt(i);
                            listOfPreviewImageBoundingBoxes.RemoveAt(i);
                            listOfPreviewImageZoomLevels.RemoveAt(i);
                            listOfPreviewImageChopped.RemoveAt(i);
                            listOfPreviewImageViewLocations.RemoveAt(i);
                            // The i-- here goes with the RemoveAt on the last of the seven lists.
                            // Moving it onto an earlier list would make the later removals use the
                            // wrong index.
                            listOfPreviewImageIsNoImage.RemoveAt(i--);
                        }
                    }

                    // if we have gotten to this point we know that we have refreshed the
                    // entire list of images and have gone through all of the server calls
                    // so we clear the tooltip
                    this.SetRefreshImagesToolTip(string.Empty);

                    // we then get rid of the images to draw and replace the images based on the current
                    // settings and draw them
                    this.ClearImagesToDrawOnMapControl();
                    // The browser map is queued first so that it is drawn under all the previews.
                    // The previews are then drawn in list order.
                    if (null != chosenImage)
                    {
                        this.AddImageToDrawOnMapControl(chosenImage, (Ixritra.Dap.Common.BoundingBox)((Object[])stateInfo)[1]);
                    }

                    for (int i = 0; i < listOfPreviewImages.Count; i++)
                    {
                        this.AddImageToDrawOnMapControl(listOfPreviewImages[i], listOfPreviewImageBoundingBoxes[i]);
                    }

                    // and refresh the map control to make the changes
                    this.RefreshMapControl();

                    // this marks the end of our current refresh
                    SearchPageControl.refreshingImages = false;
                }
            }
            catch
            {
            }
            finally
            {
                // The native message object is disposed on every path, including a stale return
                // and a swallowed exception, since both of those leave the try.
                if (ixritraMessage != null)
                {
                    ixritraMessage.Dispose();
                }
            }
        }

        /// <summary>
        /// returns true if image is completely transparent
        /// </summary>
        public static bool ImageIsEmpty(Image image)
        {
            // we create a bitmap from our image to get a pixel color
            Bitmap b = new Bitmap(image);

            // loop through all of the pixels to see if there ligit any single pixel that
            // is not completely transparent or out of bounds
            for (int i = 0; i < b.Width; i++)
            {
                for (int j = 0; j < b.Height; j++)
                {
                    // if we find one not transparent we return false, because
                    // at least one pixel is not transparent
                    if (b.GetPixel(i, j).Equals(Color.FromArgb(0, 0, 0, 0)) == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// this function is used to set the text of the tooltip for refreshing images over the search page control
        /// </summary>
        public void SetRefreshImagesToolTip(string text)
        {
            try
            {
                // The tooltip can be called from the worker thread, so the call is marshalled onto
                // the UI thread. Invoke blocks the worker until the update has run.
                if (this.mapControl.InvokeRequired)
                {
                    Action<string> setRefreshImagesToolTip = SetRefreshImagesToolTip;
                    this.Invoke(setRefreshImagesToolTip, new object[] { text });
                }
                else
                {
                    // we catch this error because the form or control could be disposed before we get here
                    try
                    {
                        if (!this.mapControl.IsDisposed)
                        {
                            // we have to call show/hide to get it to refresh it's text, otherwise we will
                            // not be able to see the new text, until the next cycle through of mouse over map control, otherwise
                            this.refreshImagesToolTip.Show(string.Empty, this.mapControl, 0, 0);
                            this.refreshImagesToolTip.Hide(this.mapControl);

                            if (this.Visible)
                            {
                                int count = 0;

                                // This keeps at most five line breaks. At the fifth "\r\n" the
                                // rest of the text is cut off and replaced with "...", so the
                                // tooltip stays short no matter how many selections there are.
                                for (int i = text.IndexOf("\r\n", 0); -1 != i; i = text.IndexOf("\r\n", i + 2))
                                {
                                    count++;

                                    if (5 == count)
                                    {
                                        text = text.Remove(i);
                                        text = String.Format("{0}\r\n...", text);
                                        break;
                                    }
                                }

                                this.refreshImagesToolTip.Show(text, this.mapControl, 0, 0);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// this function is used by multiple worker threads to add an image and bounding box to the map control
        /// based on their calls up to the server (if an image is restricted- the server will give us a default 
        /// restriction image)
        /// if their is a problem, it will just not add the image to the map control at all
        /// </summary>
        private void AddImageToDrawOnMapControl(Image img, Ixritra.Dap.Common.BoundingBox boundingBox)
        {
            try
            {
                // The draw, clear and refresh helpers below use the same pattern: marshal onto the
                // UI thread and ignore any failure, such as a control that has already been
                // disposed.
                if (this.mapControl.InvokeRequired)
                {
                    Action<Image, BoundingBox> addImageToDrawOnMapControl = AddImageToDrawOnMapControl;
                    this.Invoke(addImageToDrawOnMapControl, new object[] { img, boundingBox });
                }
                else
                {
                    this.mapControl.AddImageToDraw(img, boundingBox);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// this function is used by the worker thread to clear the image to draw the image thread on the map control
        /// </summary>
        private void ClearImagesToDrawOnMapControl()
        {
            try
            {
                if (this.mapControl.InvokeRequired)
                {
                    Action clearImagesToDrawOnMapControl = ClearImagesToDrawOnMapControl;
                    this.Invoke(clearImagesToDrawOnMapControl);
                }
                else
                {
                    this.mapControl.ClearImagesToDraw();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// this function is used by the worker thread to refresh the mapControl when complete
        /// with all of it's refreshing
        /// </summary>
        private void RefreshMapControl()
        {
            try
            {
                if (this.mapControl.InvokeRequired)
                {
                    Action refreshMapControl = RefreshMapControl;
                    this.Invoke(refreshMapControl);
                }
                else
                {
                    this.mapControl.Invalidate();
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// this function is used to clear all the preview images from
        /// our dynamic lists of images
        /// </summary>
        public void ClearImages()
        {
            // All seven parallel lists are cleared together so that they keep the same length.
            this.listOfPreviewImageNames.Clear();
            this.listOfPreviewImages.Clear();
            this.listOfPreviewImageBoundingBoxes.Clear();
            this.listOfPreviewImageZoomLevels.Clear();
            this.listOfPreviewImageChopped.Clear();
            this.listOfPreviewImageViewLocations.Clear();
            this.listOfPreviewImageIsNoImage.Clear();

            // we clear the images from the mapControl
            this.ClearImagesToDrawOnMapControl();
        }

        /// <summary>
        /// this function is used to disable the zoom to preview image button
        /// </summary>
        private void DisableZoomToPreviewImageButton()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Action disableZoomToPreviewImageButton = DisableZoomToPreviewImageButton;
                    this.Invoke(disableZoomToPreviewImageButton);
                }
                else
                {
                    this.mapZoomToSearchArea.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// this function is used to enable the zoom to preview image button
        /// </summary>
        private void EnableZoomToPreviewImageButton()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Action enableZoomToPreviewImageButton = EnableZoomToPreviewImageButton;
                    this.Invoke(enableZoomToPreviewImageButton);
                }
                else
                {
                    this.mapZoomToSearchArea.Enabled = true;
                }
            }
            catch
            {
            }
        }
    }
}
