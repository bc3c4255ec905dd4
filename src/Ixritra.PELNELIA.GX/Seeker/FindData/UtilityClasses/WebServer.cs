using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Xml;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Connection;
using Ixritra.PELNELIA.GX.Classes;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
  /// <summary>
  /// WebServer class (Dapple web Site)
  /// </summary>
  [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Seeker")]
  class WebServer : Server
  {
    /// <summary>
    /// Created once per instance in the constructor and used for every count, search and image
    /// request this server makes.
    /// </summary>
    internal DappleConnection connection;

    /// <summary>
    /// WebServer
    /// </summary>
    /// <param name="url">The host url to this dapple web site</param>
    /// <param name="name">The name/description of this dapple web site</param>
    public WebServer(string url, string name)
      : base(url, name, true, ServerType.Web)
    {
      connection = new DappleConnection(url);
    }

    /// <summary>
    /// Get the number of the datasets in the server given the following options.
    /// </summary>
    /// <param name="keyword">The text to be used for search</param>
    /// <param name="structureQuery">The structureQuery XML string</param>
    /// <param name="bbox">The search bounding box</param>
    /// <param name="entirelyWithin">Set to true if only want the search results to be found only within the search bounding box</param>
    /// <param name="startIndex">Start index from the search hits</param>
    /// <param name="maxResults">Maximum number of results</param>
    /// <returns>Dataset hits count</returns>
    public override int GetSearchCount(string keyword,
      string structureQuery,
      BoundingBox bbox,
      bool entirelyWithin,
      int startIndex,
      int maxResults)
    {
      // All arguments pass through unchanged, including the paging values startIndex and
      // maxResults.
      return connection.GetSearchCount(keyword,
      structureQuery, bbox, entirelyWithin,
      startIndex,maxResults);
    }

    // Below methods are just for this class to fulfill contract with the abstract class Server.
    // Not a single one of them are useful for WebSever at this point.
    //
    #region Not supported methods
    /// <summary>
    /// Not supported for this server at this point.
    /// </summary>
    /// <param name="searchText"></param>
    /// <param name="metadataQueryXMLString"></param>
    /// <param name="searchBoundingBox"></param>
    /// <param name="entirelyWithin"></param>
    /// <returns></returns>
    public override List<HierarchyDirectory> GetCatalogHierarchy(string searchText, string metadataQueryXMLString, BoundingBox searchBoundingBox, bool entirelyWithin)
    {
      // An empty list rather than null lets callers iterate the result without a null check.
      return new List<HierarchyDirectory>();
    }

    #endregion // Not supported methods
    /// <summary>
    /// Search the dataset result from this wb site
    /// </summary>
    /// <param name="path"></param>
    /// <param name="keyword"></param>
    /// <param name="structureQuery"></param>
    /// <param name="bbox"></param>
    /// <param name="entirelyWithin"></param>
    /// <param name="depth"></param>
    /// <param name="startIndex"></param>
    /// <param name="maxResults"></param>
    /// <returns>list of datasets</returns>
    public override List<Dataset.Dataset> Search(string path, string keyword,
      string structureQuery, BoundingBox bbox, bool entirelyWithin, int depth,
      int startIndex, int maxResults)
    {
      List<Dataset.Dataset> result = null;

      result = connection.Search(path, keyword, structureQuery, bbox, entirelyWithin, depth,
          startIndex, maxResults);
 
      return result;
    }

    /// <summary>
    /// Render a single dataset's  Thumbnail.
    /// Note: Image of the thumbNail will be retrieved from the central Ixritra server.
    /// </summary>
    /// <param name="dataset"> The requested dataset</param>
    /// <param name="width">Width of output image</param>
    /// <param name="height">Height of output image</param>
    /// <returns>An image of the dataset thumbnail. If not required, return null.</returns>
    public override System.Drawing.Image RenderDatasetThumbnail(Dataset.Dataset dataset, int width, int height)
    {
      

      // The dataset could come from different servers.
      // It is unecessary to go back to the central server to retrieve the dataset's thumbNail.
      // If the dataset comes from a registered server, we could just retrieve the thumbNail directly
      // from that server's implemented method.
      
      if (Servers.Instance.ListOfServers.Contains(dataset.ServerUrl))
      {        
        return Servers.Instance.ListOfServers[dataset.ServerUrl].RenderDatasetThumbnail(dataset, width, height);
      }

      if (dataset is DapDataset)//same dataset type
      {
        // An unregistered DAP dataset gets a throwaway DAPServer for its own URL, which is not
        // added to the server list.
        DAPServer clone = new DAPServer(dataset.ServerUrl, true, null);
        return clone.RenderDatasetThumbnail(dataset, width, height);
      }
      // For DapSearch case, if we get a url of the thumbnail image from the wb site then that
      // means that dataset has not been loaded to any of registered servers (including server appears 
      // in the combobox on the search criteria panel and servers added by user using Server manager).
      // We could just retriev the image from the url which always points at the central Ixritra server...

      System.Drawing.Image img = null;
      // Requested before the size calculation; the empty check below decides whether it is drawn
      // at all.
      System.Drawing.Image thumbNail = connection.GetImage(dataset, null, DAPImageFormat.jpg, null);

      // Calculate the scaled rectangle.
      Resolution imageResolution = new Resolution(width, height);

      // The thumbnail is fitted inside width x height, keeping the extent's aspect ratio. Example:
      // a 200 x 50 extent in a 100 x 80 box gives 100 x 25, drawn at (0, 27).
      double datasetWidth = dataset.MaxX - dataset.MinX;
      double datasetHeight = dataset.MaxY - dataset.MinY;

      // A point extent, with both sides zero, keeps the full requested size. When only one side is
      // zero the division uses the non-zero side, so it never divides by zero.
      if (datasetHeight != 0 || datasetWidth != 0)
      {
        if (datasetWidth >= datasetHeight)
        {
          imageResolution.Height = Convert.ToInt32(datasetHeight * imageResolution.Width / datasetWidth);
          // A very flat extent can round to zero rows; one pixel keeps it drawable.
          if (imageResolution.Height == 0)
          {
            imageResolution.Height = 1;
          }
        }
        else
        {
          imageResolution.Width = Convert.ToInt32(datasetWidth * imageResolution.Height / datasetHeight);
          if (imageResolution.Width == 0)
          {
            imageResolution.Width = 1;
          }
        }
      }
      // An empty reply becomes the shared blank resource image, returned at its own size rather
      // than width x height.
      if (DAPServer.ImageIsEmpty(thumbNail))
      {
        img = Seeker.FindData.Properties.Resources.blank_image;
      }
      else
      {

        // The output is always width x height; the scaled thumbnail is centred and the margins are
        // left unpainted.
        img = new Bitmap(width, height);

        Graphics graphics = Graphics.FromImage(img);
        graphics.DrawImage(thumbNail,
          (width - imageResolution.Width) / 2, (height - imageResolution.Height) / 2,
          imageResolution.Width, imageResolution.Height);
        graphics.Dispose();
      }
      return img;
    }

    /// <summary>
    /// Maps a coordinate to its position between minValue and maxValue, clamped to [0, 1]. Example:
    /// 25 in 0..100 gives 0.25. A zero-width range returns 0 or 1 before the division is reached.
    /// </summary>
    private float CalculateFraction(double coordinate, double minValue, double maxValue)
    {

      if (coordinate <= minValue)
      {
        return 0;
      }
      else if (coordinate >= maxValue)
      {
        return 1;
      }
      return (float)((coordinate - minValue) / (maxValue - minValue));
    }

    /// <summary>
    /// Render a single dataset
    /// </summary>
    /// <param name="dataset">The from the dataset submitted by the user</param>
    /// <param name="box">BoundingBox to selection area</param>
    /// <param name="resolution">Resolution of image</param>
    /// <returns>An image of the dataset. If not required, return null.</returns>
    public override System.Drawing.Image RenderDataset(Dataset.Dataset dataset, BoundingBox box, Resolution resolution)
    {
      // The dataset could come from different servers.
      // It is unecessary to go back to the central server to retrieve the dataset's thumbNail.
      // If the dataset comes from a registered server, we could just retrieve the thumbNail directly
      // from that server's implemented method.

      if (Servers.Instance.ListOfServers.Contains(dataset.ServerUrl))
      {
        return Servers.Instance.ListOfServers[dataset.ServerUrl].RenderDataset(dataset, box, resolution);
      }

      if (dataset is DapDataset)//same dataset type
      {
        DAPServer clone = new DAPServer(dataset.ServerUrl, true, null);
        return clone.RenderDataset(dataset, box, resolution);
      }
      // For DapSearch case, if we get a url of the thumbnail image from the wb site then that
      // means that dataset has not been loaded to any of registered servers (including server appears 
      // in the combobox on the search criteria panel and servers added by user using Server manager).
      // We could just retriev the image from the url which always points at the central Ixritra server...

      System.Drawing.Image img = null;
      System.Drawing.Image thumbNail = connection.GetImage(dataset, null, DAPImageFormat.jpg, null);
      
      // The drawable part is the overlap of the dataset extent and the requested box.
      double minX = Math.Max(dataset.MinX, box.MinX);
      double maxX = Math.Min(dataset.MaxX, box.MaxX);
      double minY = Math.Max(dataset.MinY, box.MinY);
      double maxY = Math.Min(dataset.MaxY, box.MaxY);
      
      // If empty, then return null.
      //
      if (minX > maxX || minY > maxY)
      {
        // Extents that only touch pass this check and give zero-size rectangles below rather than
        // null.
        return null;
      }
      
      float xMinFraction, yMinFraction, xMaxFraction, yMaxFraction;

      int width = thumbNail.Width;
      int height = thumbNail.Height;

      xMinFraction = CalculateFraction(minX, dataset.MinX, dataset.MaxX);
      yMinFraction = CalculateFraction(minY, dataset.MinY, dataset.MaxY);
      xMaxFraction = CalculateFraction(maxX, dataset.MinX, dataset.MaxX);
      yMaxFraction = CalculateFraction(maxY, dataset.MinY, dataset.MaxY);

      // Image rows grow downward while Y grows upward, so the crop's top comes from yMaxFraction.
      // Example: a 200 x 100 thumbnail over X 0..100, Y 0..50, with overlap X 25..75, Y 10..50,
      // crops (50, 0, 100, 80).
      RectangleF cropRect = new RectangleF(width * xMinFraction, height * (1 - yMaxFraction),
            width * (xMaxFraction - xMinFraction), height * (yMaxFraction - yMinFraction));

      // Compute coordinates of the resulting render
      float xmin, ymin, xmax, ymax;

      double resultWidth = resolution.Width;
      double resultHeight = resolution.Height;
      // The same overlap, expressed as fractions of the box, places the crop in the output with
      // the same Y flip.
      xmin = CalculateFraction(minX, box.MinX, box.MaxX);
      ymin = CalculateFraction(minY, box.MinY, box.MaxY);
      xmax = CalculateFraction(maxX, box.MinX, box.MaxX);
      ymax = CalculateFraction(maxY, box.MinY, box.MaxY);

      RectangleF selectionRect = new RectangleF((float)(resultWidth * xmin), (float)(resultHeight * (1 - ymax)),
            (float)(resultWidth * (xmax - xmin)), (float)(resultHeight * (ymax - ymin)));

      //By default, GeoData only returns a blank image in the case of invalid database or invalid dataset
      if (DAPServer.ImageIsEmpty(thumbNail))
      {
        // Unlike the thumbnail path, an empty image here yields null rather than the blank
        // resource.
        return null;
      }

      // The output is always the requested resolution; only the overlap is painted.
      img  = new Bitmap(resolution.Width, resolution.Height);


      Graphics graphics = Graphics.FromImage(img);
      // Stretches the cropped thumbnail pixels onto the overlap's place in the output.
      graphics.DrawImage(thumbNail, selectionRect, cropRect, GraphicsUnit.Pixel);
      graphics.Dispose();

      return img;

    }

  

    /// <summary>
    /// Gets metadata for a given dataset.
    /// </summary>
    /// <param name="dataset">The dataset whose metadata is being requested.</param>
    /// <returns>The metadata for the selected dataset.</returns>
    public override XmlNode GetMetadata(Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset dataset)
    {

      // This server supplies no metadata or stylesheets; this member and the two below always
      // return null.
      return null;
      
    }

    /// <summary>
    /// Get the stylesheet name for the selected dataset.
    /// </summary>
    /// <param name="dataset"></param>
    /// <returns></returns>
    public override string GetStylesheetName(Ixritra.PELNELIA.GX.Seeker.FindData.Dataset.Dataset dataset)
    {
      return null;

    }
    /// <summary>
    /// Get the content of a stylesheet based on the given name.
    /// </summary>
    /// <param name="stylesheetName"></param>
    /// <returns></returns>
    public override XmlDocument GetStylesheet(string stylesheetName)
    {
      return null;

    }
  }
}
