/*
 * Downloads a section of a picture dataset as GeoTIFF, clipped to the extract extents at a given
 * resolution. It then writes XML metadata beside the file, with a file type taken from the
 * qualifiers of the returned name. Download records lineage parameters, transfers the picture
 * through a file connection, and keeps the path the connection returns. Permission refusals give
 * Denied; other exceptions are reported under the dataset title and give Fail.
 */
using System;
using System.IO;
using GeoEngine.Core.GXNet;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Connection;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Picture;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class DownloadPictureSection : TranslateClass, IDownloadOperation
    {
        public string Filename { get { return qualifiedPictureFileName; } }
        private string qualifiedPictureFileName;

        private readonly DatasetServerLink datasetServerLink;
        private readonly DatasetExtractInformation extractInformation;

        private readonly double resolution;

        private ClientType clientType;
        private DownloadOptions displayOptions;

        public DownloadPictureSection(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, double _resolution,
            DownloadOptions _display, string _pictureFilename, ClientType _clientType)
        {
            qualifiedPictureFileName = _pictureFilename;
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            resolution = _resolution;
            displayOptions = _display;
            clientType = _clientType;
        }


        public DownloadResult Download()
        {
            var result = DownloadResult.Success;
            CIPJ displayProj = null;
            try
            {
                // Lineage records the name as passed in, before the connection can return a
                // different one.
                CSYS.AddLineageParameter("FIND_DATA::File", qualifiedPictureFileName);
                CSYS.AddLineageParameter("FIND_DATA::Resolution", resolution.ToString());
                CSYS.AddLineageParameter("FIND_DATA::Display", displayOptions.ToString());
                extractInformation.SetLineageParameter();

                var fileConnection = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);
                // The returned name replaces the field, so Filename reports the path the
                // connection actually wrote.
                qualifiedPictureFileName = fileConnection.DownloadPicture(datasetServerLink.DatasetIdentifier, qualifiedPictureFileName, false, false,
                    TypeOptions.GeoTIFF, extractInformation.ExtractExtents, resolution);
                var fileName = qualifiedPictureFileName;
                // strStripQualifiers leaves the bare path in fileName, and its return value is
                // parsed as qualifiers. The "t" entry, upper-cased, becomes the metadata file
                // type.
                var qualifier = Qualifiers.Parse(FileUtil.strStripQualifiers(ref fileName));
                DownloadMetadata.Download(datasetServerLink, extractInformation, fileName, qualifier["t"].ToUpperInvariant());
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
            finally
            {
                if (displayProj != null)
                    displayProj.Dispose();
            }

            return result;
        }

    }
}
