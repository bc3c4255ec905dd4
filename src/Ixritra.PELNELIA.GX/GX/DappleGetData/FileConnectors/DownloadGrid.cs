/*
 * Builds a grid file name from the requested name and the connection type, then downloads the grid
 * through a file connection and requests metadata under the name with its qualifier removed. The
 * constructor picks both the name and the extraction format, and Download only reads them.
 * Download first records lineage parameters, then downloads, then fetches metadata. A permission
 * exception returns Denied; any other exception is reported and returns Fail.
 */
using ConnectionType = Ixritra.PELNELIA.GX.Connection.CatalogType;
using System;
using System.IO;
using Ixritra;
using Ixritra.Desktop.GXNet;
using Ixritra.PELNELIA.GX.Connection;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Grid = Ixritra.PELNELIA.GX.Seeker.Extract.Options.Grid;
using Ixritra.PELNELIA.GX.Classes;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
  [Translation("core", "GX/DappleGetData")]
  internal class DownloadGrid : TranslateClass, IDownloadOperation
  {
    private string qualifiedGridFileName;
    private readonly DatasetServerLink datasetServerLink;
    private readonly DatasetExtractInformation extractInformation;
    private readonly double resolution;
    private readonly bool asDocument;
    private GridExtractionFormats format;

    public string Filename { get { return qualifiedGridFileName; } }

    public DownloadGrid(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, double _resolution, string _gridFilename, bool _asDocument, Grid.TypeOptions type)
    {
      datasetServerLink = _datasetServerLink;
      extractInformation = _extractInformation;
      resolution = _resolution;
      asDocument = _asDocument;
      // IxritraCompressed is the default; only a non-local connection with the ERS type changes
      // it.
      format = GridExtractionFormats.IxritraCompressed;

      // For local connections the extension is replaced with .grd, e.g. "C:\out\mag.tif" becomes
      // "C:\out\mag.grd". The early return keeps the default format even when the type is ERS.
      if (datasetServerLink.ServerConnection.Type == ConnectionType.Local)
      {
        qualifiedGridFileName = string.Format(_n("{0}.grd"), Path.ChangeExtension(_gridFilename, null));
        return;
      }

      // Other connections keep the full name and append a qualifier, e.g. "mag.grd" becomes
      // "mag.grd(GRD)", or "mag.ers(ERM)" with the ERMapper format for ERS.
      var gridLocation = _n("(GRD)");
      if(type == Grid.TypeOptions.ERS)
      {
        gridLocation = _n("(ERM)");
        format = GridExtractionFormats.ERMapper;
      }

      qualifiedGridFileName = string.Format(_n("{0}{1}"), _gridFilename, gridLocation);
    }

    public DownloadResult Download()
    {
      DownloadResult result = DownloadResult.Success;

      try
      {
        CSYS.AddLineageParameter(_n("FIND_DATA::File"), qualifiedGridFileName);
        CSYS.AddLineageParameter(_n("FIND_DATA::Resolution"), resolution.ToString());
        extractInformation.SetLineageParameter();

        var connection = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);

        // The third argument is the inverse of NewMap.
        connection.DownloadGrid(datasetServerLink.DatasetIdentifier, qualifiedGridFileName, !extractInformation.NewMap, asDocument, format, extractInformation.ExtractExtents, resolution);

        // Removing the qualifier names the metadata after the bare path, e.g. "mag.grd(GRD)"
        // becomes "mag.grd".
        string strippedName = qualifiedGridFileName;
        FileUtil.strStripQualifiers(ref strippedName);

        DownloadMetadata.Download(datasetServerLink, extractInformation, strippedName);
      }
      catch (ExtractionPermissionException)
      {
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
