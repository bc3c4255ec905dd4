/*
 * Downloads one dataset from a server link as a fixed-size image file, records the request as
 * lineage parameters, then fetches the dataset's metadata. The constructor sets the image type
 * from the requested file's extension. Download passes that type, and the larger of the two pixel
 * dimensions, to the file connection. The file name returned by the connection replaces the
 * requested one, so Filename gives the downloaded path only after Download has run.
 */
using System;
using System.IO;
using Ixritra;
using Ixritra.Desktop.GXNet;
using Ixritra.PELNELIA.GX.Connection;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Picture;
using Ixritra.GX;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.PELNELIA.GX.Classes;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
  [Translation("core", "GX/DappleGetData")]
  internal class DownloadImageServer : TranslateClass, IDownloadOperation
  {
    /// <summary>
    /// Starts as the requested path and is overwritten by Download with the name the connection
    /// returns, even if a later step then fails.
    /// </summary>
    private string qualifiedPictureFileName;
    private readonly int imageHeight = 800;
    private readonly int imageWidth = 800;
    private readonly DatasetServerLink datasetServerLink;
    private readonly DatasetExtractInformation extractInformation;
    private ClientType clientType;
    private DownloadOptions displayOptions;
    readonly TypeOptions imageType;

    public string Filename { get { return qualifiedPictureFileName; } }

    public DownloadImageServer(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, int _imageWidth, int _imageHeight, DownloadOptions _display, string _pictureFilename, ClientType _clientType)
    {
      qualifiedPictureFileName = _pictureFilename;

      datasetServerLink = _datasetServerLink;
      extractInformation = _extractInformation;

      displayOptions = _display;
      clientType = _clientType;

      imageHeight = _imageHeight;
      imageWidth = _imageWidth;

      // Only .png, .jpg and .bmp select Original, in any letter case because of ToLower. .tif, a
      // name with no extension and any other extension keep GeoTIFF. A null name makes
      // Path.GetExtension return null, so ToLower throws here.
      imageType = TypeOptions.GeoTIFF;
      switch (Path.GetExtension(qualifiedPictureFileName).ToLower())
      {
        case ".tif":
          break;
        case ".png":
          imageType = TypeOptions.Original;
          break;
        case ".jpg":
          imageType = TypeOptions.Original;
          break;
        case ".bmp":
          imageType = TypeOptions.Original;
          break;
        default:
          imageType = TypeOptions.GeoTIFF;
          break;
      }
    }

    public DownloadResult Download()
    {
      DownloadResult result = DownloadResult.Success;

      try
      {
        CSYS.AddLineageParameter("FIND_DATA::File", qualifiedPictureFileName);
        CSYS.AddLineageParameter("FIND_DATA::Display", displayOptions.ToString());
        CSYS.AddLineageParameter("FIND_DATA::ImageType", imageType.ToString());
        CSYS.AddLineageParameter("FIND_DATA::ImageWidth", imageWidth.ToString());
        CSYS.AddLineageParameter("FIND_DATA::ImageHeight", imageHeight.ToString());
        extractInformation.SetLineageParameter();

        var connection = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);

        // The requested path goes in and the written path comes back. The call receives !NewMap
        // and a fixed false for the original flag, and its size argument is the larger dimension:
        // 800 by 600 sends 800.
        qualifiedPictureFileName = connection.DownloadPicture(
          datasetServerLink.DatasetIdentifier, qualifiedPictureFileName, !extractInformation.NewMap, false, imageType, extractInformation.ExtractExtents, Math.Max(imageWidth, imageHeight));

        // Metadata is fetched under this stripped copy, while the field keeps the qualified name.
        string strippedName = qualifiedPictureFileName;
        FileUtil.strStripQualifiers(ref strippedName);

        DownloadMetadata.Download(datasetServerLink, extractInformation, strippedName);
      }
      catch (ExtractionPermissionException)
      {
        // A permission refusal becomes Denied without being reported. Any other exception is
        // reported against the dataset title and yields Fail, even if the picture was already
        // saved.
        result = DownloadResult.Denied;
      }
      catch (Exception ex)
      {
        ErrorHandling.ReportExtractError(ex, extractInformation.DatasetTitle);

        result = DownloadResult.Fail;
      }
      return result;
    }
  }
}
