/*
 * Downloads a dataset from a server link as a picture at a given resolution and format, logs the
 * request as lineage parameters, then fetches the matching metadata. Download sends the requested
 * path to the file connection and takes back the path actually written. If that file is absent, it
 * switches to a file with the same base name in another picture format, then appends that format's
 * qualifier. The qualified path is kept for Filename, while metadata is requested with the
 * unqualified path and its extension.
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
  internal class DownloadPicture : TranslateClass, IDownloadOperation
  {
    private string qualifiedPictureFileName;
    private readonly TypeOptions downloadType;

    private readonly DatasetServerLink datasetServerLink;
    private readonly DatasetExtractInformation extractInformation;
    private readonly double resolution;
    private ClientType clientType;
    private DownloadOptions displayOptions;
    /// <summary>
    /// Passed straight through to the connection's DownloadPicture call.
    /// </summary>
    bool original;

    public string Filename { get { return qualifiedPictureFileName; } }

    public DownloadPicture(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, double _resolution, TypeOptions _downloadType, DownloadOptions _display, string _pictureFilename, ClientType _clientType, bool _original)
    {
      qualifiedPictureFileName = _pictureFilename;

      datasetServerLink = _datasetServerLink;
      extractInformation = _extractInformation;
      resolution = _resolution;

      displayOptions = _display;
      downloadType = _downloadType;
      clientType = _clientType;

      original = _original;
    }

    public DownloadResult Download()
    {
      DownloadResult result = DownloadResult.Success;

      try
      {
        CSYS.AddLineageParameter("FIND_DATA::File", qualifiedPictureFileName);
        CSYS.AddLineageParameter("FIND_DATA::Resolution", resolution.ToString());
        CSYS.AddLineageParameter("FIND_DATA::Display", displayOptions.ToString());
        CSYS.AddLineageParameter("FIND_DATA::Options", downloadType.ToString());
        extractInformation.SetLineageParameter();

        var connection = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);

        // Unlike the fixed-size download, the caller's original flag and resolution are passed as
        // given.
        qualifiedPictureFileName = connection.DownloadPicture(
          datasetServerLink.DatasetIdentifier, qualifiedPictureFileName, !extractInformation.NewMap, original, downloadType, extractInformation.ExtractExtents, resolution);

        string strippedName = qualifiedPictureFileName;
        FileUtil.strStripQualifiers(ref strippedName);

        // GeoTIFF have format name(TIF) in the qualifier
        // This is needed in case the file type activated by the downloader is not the same than the requested one.
        // i1221.tif = TIF without type, opened as GeoTIFF while its not.
        strippedName = OpenPictureInOasisMontaj.CheckForDifferentTypeOfFile(strippedName);
        // Example: if a.tif was requested but only a.ecw exists on disk, strippedName becomes
        // a.ecw and the field gets a.ecw with the ECW qualifier appended.
        qualifiedPictureFileName = OpenPictureInOasisMontaj.AddQualifierIfNeeded(strippedName);

        Qualifiers.Parse(FileUtil.strStripQualifiers(ref strippedName));

        // strippedName was stripped again by reference on the line above, so no trailing qualifier
        // ends up in the extension; Path.GetExtension on a.tif(TIF) would give .tif(TIF).
        string extension = Path.GetExtension(strippedName);

        DownloadMetadata.Download(datasetServerLink, extractInformation, strippedName, extension);
      }
      catch (ExtractionPermissionException)
      {
        // Returned without reporting, unlike the other failures below, which are reported and
        // yield Fail.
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
