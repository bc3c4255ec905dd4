/*
 * Builds thumbnail images for three kinds of search result: DAP datasets returned as base64 inside
 * XML, image layers, and search-service layers. Each method scales the data's bounding box to fit
 * the requested size and fetches the image while holding a slot in one shared semaphore. It then
 * centres the result on a canvas of the full requested size. Any exception on this path is caught,
 * and the no_thumbnail resource is returned in its place.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using Ixritra.Dap.Common;
using System.Xml;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.GetData.FindDataControl.Properties;
using Ixritra.GX.Seeker;

using _ = Ixritra.GX.Controls.Helpers.TranslateClass;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses
{
  [Translation("core", "GX/Seeker")] 
  internal class RetrieveThumbnail : TranslateClass
  {
    /// <summary>
    /// Shared by all three methods. Each fetch waits for one of eight slots and releases it in a
    /// finally block, so at most eight thumbnail requests run at once across threads.
    /// </summary>
    private static Semaphore numberOfOutstandingThumbnailRequests = new Semaphore(8, 8);

    internal static Image GetDapThumbnail(string serverUrl, string secureToken, DataSet dataSet, Ixritra.Dap.Common.Format imageFormat, Ixritra.Dap.Common.Resolution imageResolution)
    {
      Image thumbnail = null;

      // A separate size is adjusted here so that imageResolution keeps the full requested size,
      // which is later used as the canvas for centring.
      Ixritra.Dap.Common.Resolution localImageResolution = new Ixritra.Dap.Common.Resolution();
      localImageResolution.Height = imageResolution.Height;
      localImageResolution.Width = imageResolution.Width;

      double dx = dataSet.Boundary.MaxX - dataSet.Boundary.MinX;
      double dy = dataSet.Boundary.MaxY - dataSet.Boundary.MinY;

      try
      {
        // With no extent in either direction, the requested size is used unchanged. Otherwise the
        // longer side keeps its requested length and the shorter side is scaled. Example: dx 200,
        // dy 100 and 128 by 128 requested give height 100*128/200 = 64. A thin box can round to 0,
        // so either side is clamped to 1.
        if (dy != 0 || dx != 0)
        {
          if (dx >= dy)
          {
            localImageResolution.Height = System.Convert.ToInt32((dy * localImageResolution.Width) / dx);
            if (localImageResolution.Height == 0)
            {
              localImageResolution.Height = 1;
            }
          }
          else
          {
            localImageResolution.Width = System.Convert.ToInt32((dx * localImageResolution.Height) / dy);
            if (localImageResolution.Width == 0)
            {
              localImageResolution.Width = 1;
            }
          }
        }

        Ixritra.Dap.Command apiCommand = new Ixritra.Dap.Command(serverUrl, Ixritra.Dap.Command.Version.XML_EXTENDED, Configuration.HttpTimeout);
        apiCommand.ChangeLogin(secureToken);

        XmlDocument getImageResponse = null;
        try
        {
          numberOfOutstandingThumbnailRequests.WaitOne();
          getImageResponse = apiCommand.GetImage(dataSet, imageFormat, localImageResolution);
        }
        finally
        {
          numberOfOutstandingThumbnailRequests.Release();
        }

        // The image is the text inside ixritra_xml/response/image/picture. A missing node or bad
        // base64 throws, which ends in the catch below.
        string xpath = string.Format("/{0}/{1}/{2}/{3}", "ixritra_xml", "response", "image", "picture");
        XmlNode xmlPictureNode = getImageResponse.SelectSingleNode(xpath);
        XmlNode xmlBase64Node = xmlPictureNode.ChildNodes[0];
        System.IO.MemoryStream ms = new System.IO.MemoryStream();

        Byte[] bitmapData = System.Convert.FromBase64String(xmlBase64Node.Value);
        ms.Write(bitmapData, 0, bitmapData.Length);
        ms.Position = 0;
        Image newImage;
        // Copying into a new Bitmap frees the image from the memory stream, because GDI+ needs a
        // stream-backed image's stream to stay open. That lets the stream be disposed.
        using (Image loaded = Image.FromStream(ms))
        {
          newImage = new Bitmap(loaded);
        }

        ms.Dispose();

        // An empty result maps to blank_image here, while the other two methods use no_thumbnail.
        if (SearchPageControl.ImageIsEmpty(newImage))
        {
          thumbnail = Resources.blank_image;
        }
        else
        {
          thumbnail = new Bitmap(imageResolution.Width, imageResolution.Height);
          Graphics graphics = Graphics.FromImage((Image)thumbnail);
          // Centres the image. For the 128 by 64 example, the offsets are 0 and (128-64)/2 = 32.
          graphics.DrawImage(newImage, (imageResolution.Width - localImageResolution.Width) / 2, (imageResolution.Height - localImageResolution.Height) / 2);
          graphics.Dispose();
        }
      }
      catch
      {
        thumbnail = Resources.no_thumbnail;
      }

      return thumbnail;
    }

    internal static Image GetImageThumbnail(ImageLayer dataSet, int thumbnailSize)
    {
      Image thumbnail = null;
      // There is no zero-extent check here. If both dx and dy are 0, 0/0 gives NaN,
      // Convert.ToInt32 throws, and the result is no_thumbnail. The scaled sizes only position the
      // image; the fetch itself asks for thumbnailSize.
      double dx = dataSet.LayerData.BBox.MaxX - dataSet.LayerData.BBox.MinX;
      double dy = dataSet.LayerData.BBox.MaxY - dataSet.LayerData.BBox.MinY;

      int imageHeight = thumbnailSize;
      int imageWidth = thumbnailSize;

      try
      {
        if (dx >= dy)
        {
          imageHeight = System.Convert.ToInt32((dy * thumbnailSize) / dx);
        }
        else
        {
          imageWidth = System.Convert.ToInt32((dx * thumbnailSize) / dy);
        }

        Bitmap newImage = null;
        try
        {
          numberOfOutstandingThumbnailRequests.WaitOne();
          newImage = dataSet.LayerData.getThumbnail(dataSet.ServerData, 0, thumbnailSize, 1);
        }
        finally
        {
          numberOfOutstandingThumbnailRequests.Release();
        }

        if (SearchPageControl.ImageIsEmpty(newImage))
        {
          thumbnail = Resources.no_thumbnail;
        }
        else
        {
          thumbnail = new Bitmap(thumbnailSize, thumbnailSize);

          Graphics graphics = Graphics.FromImage(thumbnail);
          graphics.DrawImage(newImage, (thumbnailSize - imageWidth) / 2, (thumbnailSize - imageHeight) / 2);
          graphics.Dispose();
        }
      }
      catch
      {
        thumbnail = Resources.no_thumbnail;
      }

      return thumbnail;
    }

    internal static Image GetWebThumbnail(Ixritra.DappleSearchClient.Layer dataSet, int thumbnailSize)
    {
      Image thumbnail = null;
      double dx = dataSet.BoundingBox.MaxX - dataSet.BoundingBox.MinX;
      double dy = dataSet.BoundingBox.MaxY - dataSet.BoundingBox.MinY;

      int imageHeight = thumbnailSize;
      int imageWidth = thumbnailSize;

      try
      {
        if (dx >= dy)
        {
          imageHeight = System.Convert.ToInt32((dy * thumbnailSize) / dx);
        }
        else
        {
          imageWidth = System.Convert.ToInt32((dx * thumbnailSize) / dy);
        }

        Ixritra.DappleSearchClient.DappleSearchInterface dasInterface = new Ixritra.DappleSearchClient.DappleSearchInterface();
        Image newImage = null;
        try
        {
          numberOfOutstandingThumbnailRequests.WaitOne();
          newImage = dasInterface.GetThumbnail(dataSet.DappleSearchLayerID);
        }
        finally
        {
          numberOfOutstandingThumbnailRequests.Release();
        }

        if (SearchPageControl.ImageIsEmpty(newImage))
        {
          thumbnail = Resources.no_thumbnail;
        }
        else
        {
          thumbnail = new Bitmap(thumbnailSize, thumbnailSize);

          Graphics graphics = Graphics.FromImage(thumbnail);
          // Here the image is stretched into imageWidth by imageHeight, whatever size the service
          // returns, so it keeps the boundary's aspect ratio.
          graphics.DrawImage(newImage, (thumbnailSize - imageWidth) / 2, (thumbnailSize - imageHeight) / 2, imageWidth, imageHeight);
          graphics.Dispose();
        }
      }
      catch
      {
        thumbnail = Resources.no_thumbnail;
      }

      return thumbnail;
    }
  }
}
