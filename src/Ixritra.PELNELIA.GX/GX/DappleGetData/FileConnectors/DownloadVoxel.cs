/*
 * Downloads one voxel dataset from a dataset server into a local file and reports the outcome as a
 * DownloadResult. Download first records the file name and resolution as lineage parameters. It
 * then opens a file connection from the server link's URL, token and type, and downloads the
 * voxel. Last, it fetches the dataset's metadata under the file name with its qualifiers stripped.
 */
using System;
using Ixritra.GX.Controls.Helpers;
using Ixritra.PELNELIA.GX.Connection;
using Ixritra.PELNELIA.GX.Classes;
using GEngine = GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class DownloadVoxel : TranslateClass, IDownloadOperation
    {
        private readonly string voxelFileName;
        private readonly DatasetServerLink datasetServerLink;
        private readonly DatasetExtractInformation extractInformation;
        /// <summary>
        /// Sent to the server with the download and also recorded as lineage text through ToString.
        /// </summary>
        private readonly double resolution;

        public string Filename
        {
            get { return voxelFileName; }
        }
        public DownloadVoxel(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, double _resolution, string _voxelFilename)
        {
            voxelFileName = _voxelFilename;
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            resolution = _resolution;
        }

        public DownloadResult Download()
        {
            // Stays Success unless one of the catch blocks replaces it.
            DownloadResult retValue = DownloadResult.Success;
            try
            {
                GEngine.CSYS.AddLineageParameter("FIND_DATA::File", voxelFileName);
                GEngine.CSYS.AddLineageParameter("FIND_DATA::Resolution", resolution.ToString());
                extractInformation.SetLineageParameter();

                IFileConnection connection = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);
                // The fourth argument is the negation of extractInformation.NewMap.
                connection.DownloadVoxel(datasetServerLink.DatasetIdentifier, voxelFileName, !extractInformation.NewMap, extractInformation.ExtractExtents, resolution);
                string strippedFilename = voxelFileName;
                // Stripping works on the local copy, because ref only reassigns strippedFilename,
                // so voxelFileName keeps its qualifiers for the Filename property.
                FileUtil.strStripQualifiers(ref strippedFilename);
                // Runs only if the voxel download returned without throwing; an exception here
                // still turns the result into Fail.
                DownloadMetadata.Download(datasetServerLink, extractInformation, strippedFilename);
            }
            catch (ExtractionPermissionException)
            {
                // A permission refusal yields Denied without going through error reporting.
                retValue = DownloadResult.Denied;
            }
            catch (Exception exForm)
            {
                // Any other failure is reported against the dataset title before Fail is returned.
                ErrorHandling.ReportExtractError(exForm, extractInformation.DatasetTitle);
                retValue = DownloadResult.Fail;
            }

            return retValue;
        }

    }
}
