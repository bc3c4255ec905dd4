/*
 * Fetches one WMS layer as an image over an extract area and saves it as a georeferenced TIFF. The
 * constructor only stores the server, layer, extract and request settings. Download then records
 * lineage parameters, builds the WMS connection and layer description, requests the image and
 * writes the GeoTIFF. It returns Success, Denied when an ExtractionPermissionException is thrown,
 * or Fail after reporting any other exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ixritra.DappleSearch;
using Ixritra.DappleSearch.DataStore;
using Ixritra.PELNELIA.GX.Classes;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using Ixritra.PELNELIA.GX.Seeker.FindData;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.Engine.Core.SWIG;
using Ixritra.GX.DappleGetData.FileConnectors;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using SWIGTYPE_p_void = System.IntPtr;
using Ixritra.PELNELIA.GX.Seeker;

namespace Ixritra.GX.DappleGetData.FileConnectors {
  [Translation("core", "GX/DappleGetData")]
  class DownloadWMS : TranslateClass, IDownloadOperation {
    readonly string serverUrl;
    readonly string datasetId;
    /// <summary>
    /// Qualified output name: the caller's file name with the "(TIF)" qualifier appended. Filename
    /// returns it in this form.
    /// </summary>
    string qualifiedPictureFileName;
    readonly DatasetExtractInformation extractInformation;
    readonly int imageHeight;
    readonly int imageWidth;
    readonly String wmsVersion;
    readonly String wmsTokens;
    readonly String wmsMapFormat;



    public string Filename {
      get { return qualifiedPictureFileName; }
    }

    public DownloadWMS(string _serverUrl,
      string _datasetId,
      DatasetExtractInformation _extractInformation,
      string version,
      string tokens,
      string mapFormat,
      int height,
      int width,
      DownloadOptions _display,
      string _pictureFilename,
      ClientType _clientType) {
      serverUrl = _serverUrl;
      datasetId = _datasetId;
      
      // For example, "out.tif" becomes "out.tif(TIF)". Download strips the qualifier again before
      // choosing the real file path.
      qualifiedPictureFileName = String.Format("{0}(TIF)",_pictureFilename);

      extractInformation = _extractInformation;

      imageHeight = height;
      imageWidth = width;

      displayOptions = _display;
      clientType = _clientType;

      wmsVersion = version;
      wmsMapFormat = mapFormat;
      wmsTokens = tokens;

  }

    ClientType clientType;
    DownloadOptions displayOptions;

    public DownloadResult Download() {

      DownloadResult result = DownloadResult.Success;
      try {

        //Note this isnt quite accurate as the WMS could do different offset and zoom chanages for width != height
        double resolution = Math.Max(extractInformation.ExtractExtents.MaxX - extractInformation.ExtractExtents.MinX, extractInformation.ExtractExtents.MaxY - extractInformation.ExtractExtents.MinY) / Math.Max(imageHeight, imageWidth);
        // Worked example for the resolution above: an extent of 10 by 5 units and an image of 500
        // by 1000 pixels gives max(10, 5) / max(500, 1000) = 0.01 units per pixel.
        CSYS.AddLineageParameter(@"FIND_DATA::File", qualifiedPictureFileName);
        CSYS.AddLineageParameter(@"FIND_DATA::Resolution", resolution.ToString());
        CSYS.AddLineageParameter(@"FIND_DATA::Display", displayOptions.ToString());

        string cipjString = String.Empty;
        // sGetESRI fills the string through the ref parameter, so the lineage records the extract
        // coordinate system in ESRI text form.
        extractInformation.ExtractCoordinateSystem.sGetESRI(ref cipjString);
        CSYS.AddLineageParameter(@"FIND_DATA::CoordinateSystem", cipjString);
        CSYS.AddLineageParameter(@"FIND_DATA::MinX", extractInformation.ExtractExtents.MinX.ToString());
        CSYS.AddLineageParameter(@"FIND_DATA::MinY", extractInformation.ExtractExtents.MinY.ToString());
        CSYS.AddLineageParameter(@"FIND_DATA::MaxX", extractInformation.ExtractExtents.MaxX.ToString());
        CSYS.AddLineageParameter(@"FIND_DATA::MaxY", extractInformation.ExtractExtents.MaxY.ToString());


        string fullUrl = serverUrl;
        // Tokens go on as a query string, "server?tokens". With null or empty tokens the server
        // URL is used exactly as given.
        if (!string.IsNullOrEmpty(wmsTokens)) {
          fullUrl = String.Format("{0}?{1}", serverUrl, wmsTokens);
        }
          
        

        WMSServerData connectionData = Utility.CreateServerData(fullUrl, ServerData.ServerType.WMS) as WMSServerData;

        // Version and map format come from the stored request settings and replace whatever
        // CreateServerData set up.
        connectionData.Version = wmsVersion;
        connectionData.MapFormat = wmsMapFormat;

        // The extract extents are narrowed to float for the DappleSearch bounding box, and the
        // layer is declared in EPSG:4326.
        Ixritra.DappleSearch.BoundingBox bbox = new Ixritra.DappleSearch.BoundingBox((float) extractInformation.ExtractExtents.MinX,
          (float) extractInformation.ExtractExtents.MinY,
          (float) extractInformation.ExtractExtents.MaxX,
          (float) extractInformation.ExtractExtents.MaxY);
        WMSLayerData layer = new WMSLayerData(datasetId, extractInformation.DatasetTitle, bbox, "EPSG:4326");


        //Download
        string outputFile = qualifiedPictureFileName;
        // Strips the "(TIF)" qualifier added in the constructor and forces a .tif extension, so
        // the file written on disk has no qualifier.
        FileUtil.strStripQualifiers(ref outputFile);
        outputFile = System.IO.Path.ChangeExtension(outputFile, _n("tif"));

        System.Drawing.Bitmap outputImage = null;
        try {
          // The requested size is the larger image dimension. On any exception it retries once at
          // half that size, using integer division, so 1001 becomes 500.
          outputImage = layer.getThumbnail(connectionData, 0, Math.Max(imageWidth, imageHeight), 1.0);
        }
        catch {
          //In the case of the AGS WMS the mini map is endlessly broken. We can accept a lower accuracy to get the full image.
          outputImage = layer.getThumbnail(connectionData, 0, Math.Max(imageWidth/2, imageHeight/2), 1.0);
        }

        // Writes the bitmap to the .tif path, georeferenced with the extract information.
        DownloadHelpers.ProduceGeoTiff(outputImage, outputFile, extractInformation);
      }
      catch (ExtractionPermissionException) {
        // Permission refusals are not reported as errors. Lineage parameters added before the
        // failure are left in place.
        result = DownloadResult.Denied;
      } catch (Exception ex) {
        ErrorHandling.ReportError(ex, String.Format(_n("attempting to retrieve \"{0}\""), extractInformation.DatasetTitle));
        result = DownloadResult.Fail;
      }


      return result;
    }
  }
}
