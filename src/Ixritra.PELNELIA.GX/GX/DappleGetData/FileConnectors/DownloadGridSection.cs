/*
 * Downloads a section of a grid dataset to a file, clipped to the extract extents at a given
 * resolution, then writes its XML metadata beside it. The constructor fixes the output format from
 * the type option. Download records lineage parameters, transfers the grid through a file
 * connection, and strips qualifiers from the file name to name the metadata file. A permission
 * refusal returns Denied; any other exception is reported under the dataset title and returns
 * Fail.
 */
using System;
using GeoEngine.Core.GXNet;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Connection;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Grid;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class DownloadGridSection : TranslateClass, IDownloadOperation
    {
        public string Filename { get { return qualifiedGridFileName; } }
        /// <summary>
        /// The name may carry qualifiers: it goes unchanged to the connection and is stripped only
        /// to name the metadata file.
        /// </summary>
        private readonly string qualifiedGridFileName;

        private readonly DatasetServerLink datasetServerLink;
        private readonly DatasetExtractInformation extractInformation;

        private readonly double resolution;

        private ClientType clientType;
        private DownloadOptions displayOptions;
        private GridExtractionFormats format;

        public DownloadGridSection(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, double _resolution,
            DownloadOptions _display, string _gridFilename, ClientType _clientType, TypeOptions type)
        {
            qualifiedGridFileName = _gridFilename;
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            resolution = _resolution;
            displayOptions = _display;
            clientType = _clientType;
            // Only ERS selects ERMapper; every other type falls back to IxritraCompressed.
            if (type == TypeOptions.ERS)
                format = GridExtractionFormats.ERMapper;
            else
                format = GridExtractionFormats.IxritraCompressed;
        }


        public DownloadResult Download()
        {
            var result = DownloadResult.Success;
            try
            {
                CSYS.AddLineageParameter("FIND_DATA::File", qualifiedGridFileName);
                // double.ToString uses the current culture, so 12.5 may be recorded as "12,5" on
                // some systems.
                CSYS.AddLineageParameter("FIND_DATA::Resolution", resolution.ToString());
                CSYS.AddLineageParameter("FIND_DATA::Display", displayOptions.ToString());
                extractInformation.SetLineageParameter();
              
                var fileConnection = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);
                // The grid path is not taken from this call's result; metadata is always named
                // from the path given to the constructor.
                fileConnection.DownloadGrid(datasetServerLink.DatasetIdentifier, qualifiedGridFileName, false, false,
                    format, extractInformation.ExtractExtents, resolution);
                var fileName = qualifiedGridFileName;

                FileUtil.strStripQualifiers(ref fileName);
                // No file format is passed, so the file type in the metadata is left as the server
                // sent it.
                DownloadMetadata.Download(datasetServerLink, extractInformation, fileName);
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
