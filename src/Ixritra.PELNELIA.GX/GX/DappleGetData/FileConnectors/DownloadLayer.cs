/*
 * Downloads a layer package for an extract folder and names the layer file inside it after that
 * folder. The constructor takes the new name from the folder's last path segment. Download records
 * lineage parameters, downloads the zip with unzipping on, and renames the .lyr file. It then
 * requests metadata under the renamed path. Filename is set only by that rename, so it stays null
 * until a .lyr file has been found. A permission exception returns Denied; any other exception is
 * reported and returns Fail.
 */
using System;
using System.IO;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Connection;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.GIS;


namespace Ixritra.GX.DappleGetData.FileConnectors
{
    /// <summary>
    /// Downloads a layer package as a zip next to the extract folder, then renames the .lyr file
    /// inside after that folder.
    /// </summary>
    [Translation("core", "GX/DappleGetData")]
    internal class DownloadLayer : TranslateClass, IDownloadOperation
    {
        private string extractFolder;
        private readonly string newFilename;
        private string filename;

        private readonly DatasetServerLink datasetServerLink;
        private readonly DatasetExtractInformation extractInformation;
        private readonly DownloadOptions downloadOptions;
        private ClientType clientType;

        public string Filename => filename;

        public DownloadLayer(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, DownloadOptions _downloadOptions, string _extractFolder, ClientType _clientType)
        {
            extractFolder = _extractFolder;
            // Example: "C:\out\Geology" gives "Geology". A path ending in a separator gives an
            // empty name, and the renamed file would then be ".lyr".
            newFilename = Path.GetFileName(extractFolder);
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            downloadOptions = _downloadOptions;
            clientType = _clientType;
        }

        public DownloadResult Download()
        {
            var result = DownloadResult.Success;

            try
            {
                CSYS.AddLineageParameter(@"FIND_DATA::Folder", extractFolder);
                extractInformation.SetLineageParameter();

                // The zip sits beside the folder, e.g. "C:\out\Geology" downloads
                // "C:\out\Geology.zip".
                var zipFilename = string.Format("{0}.zip", extractFolder);
                var fileConnection = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);
                // Unzipping is always requested here. RenameLayerFile then searches extractFolder,
                // so the archive's contents are expected to land there.
                fileConnection.DownloadDocument(datasetServerLink.DatasetIdentifier, zipFilename, extractInformation.ExtractExtents, true);
                RenameLayerFile();
                // Runs after the rename, so metadata is keyed on the new .lyr path. It is null
                // when no layer file was found.
                DownloadMetadata.Download(datasetServerLink, extractInformation, filename);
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

        private void RenameLayerFile()
        {
            // Only the first .lyr file is renamed, e.g. to "C:\out\Geology\Geology.lyr". With no
            // .lyr file, filename stays null. If the target name already exists, File.Move throws
            // and the download reports Fail.
            var layerFile = Directory.GetFiles(extractFolder, "*.lyr");
            // The search covers only the top level of extractFolder. GetFiles does not guarantee
            // any order, so which .lyr counts as first depends on what the file system returns.
            if (layerFile.Length > 0)
            {
                // The renamed file stays in the directory where it was found.
                filename = Path.Combine(Path.GetDirectoryName(layerFile[0]), string.Format("{0}.lyr", newFilename));
                File.Move(layerFile[0], filename);
            }
        }
    }

}
