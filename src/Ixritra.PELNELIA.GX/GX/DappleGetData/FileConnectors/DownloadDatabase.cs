/*
 * Downloads one dataset into a database file through a file connection built from the server link,
 * then saves its XML metadata beside the file. Download first records lineage parameters, unloads
 * any loaded database with the target name, and transfers the data clipped to the extract extents.
 * A permission refusal maps to Denied; any other exception is reported under the dataset title and
 * maps to Fail. If a stop was requested, the database file is deleted whatever the result.
 */
using System;
using GeoEngine.Core.GXNet;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Connection;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using Ixritra.GX.Controls.Helpers;
using Desktop = Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class DownloadDatabase : TranslateClass, IDownloadOperation
    {
        public string Filename { get { return databaseFileName; } }
        private readonly string databaseFileName;

        private readonly DatasetServerLink datasetServerLink;
        private readonly DatasetExtractInformation extractInformation;

        private ClientType clientType;


        public DownloadDatabase(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation,
            string _databaseFilename, ClientType _clientType)
        {
            databaseFileName = _databaseFilename;
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            clientType = _clientType;
        }


        public DownloadResult Download()
        {
            var result = DownloadResult.Success;
            try
            {
                // SetLineageParameter on the next line requires extents to have been set, or it
                // throws and the download ends as Fail.
                CSYS.AddLineageParameter("FIND_DATA::File", databaseFileName);
                extractInformation.SetLineageParameter();
                // A database already loaded under the target name is unloaded before the file is
                // written again.
                if (Ixritra.Desktop.GXNet.CEDB.iLoaded(databaseFileName) == 1)
                    Ixritra.Desktop.GXNet.CEDB.UnLoad(databaseFileName);
                
                var fileConnection = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);
                fileConnection.DownloadDatabase(datasetServerLink.DatasetIdentifier, databaseFileName, DatabaseExtractionFormats.IxritraGDB, extractInformation.ExtractExtents);
                
                var fileName = databaseFileName;
                // Metadata is named from the path with its qualifiers stripped, so the XML file is
                // the plain file name plus ".xml".
                FileUtil.strStripQualifiers(ref fileName);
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

            // if the download was cancelled, delete the created database
            if (CSYS.iCheckStop() == 1)
                CSYS.iDeleteFile(databaseFileName);

            // A stop leaves the result unchanged: a run that finished the transfer still returns
            // Success even though its file was deleted.
            return result;
        }
    }
}
