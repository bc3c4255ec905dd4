using System;
using Ixritra.GX.Controls.Helpers;
using Ixritra.PELNELIA.GX.Connection;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using Ixritra.PELNELIA.GX.Classes;
using GDesktop = Ixritra.Desktop.GXNet;
using GEngine = GeoEngine.Core.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class DownloadPoint : TranslateClass, IDownloadOperation
    {
        private string fileName;
        private readonly DatasetServerLink datasetServerLink;
        private readonly DatasetExtractInformation extractInformation;
        private ClientType clientType;

        public string Filename
        {
            get { return fileName; }
        }
        public DownloadPoint(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, string _fileName, ClientType _clientType)
        {
            fileName = _fileName;
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            clientType = _clientType;
        }

        public DownloadResult Download()
        {
            DownloadResult retValue = DownloadResult.Success;
            try
            {
                // The format depends on the client: a database for OasisMontaj, a shapefile for
                // ArcMAP, or a TAB file for MapInfo.
                PointExtractionFormats format = PointExtractionFormats.IxritraDatabase;
                // Lineage parameters are recorded before the download starts.
                GEngine.CSYS.AddLineageParameter("FIND_DATA::File", fileName);
                extractInformation.SetLineageParameter();

                // If we are loading this into a database in OasisMontaj then the window may already be open, in which case we need to close it now.
                if (clientType == ClientType.OasisMontaj)
                {
                    if (GDesktop.CEDB.iLoaded(fileName) == GEngine.CSYS.TRUE)
                        GDesktop.CEDB.UnLoad(fileName);
                }
                else if (clientType == ClientType.ArcMAP)
                    format = PointExtractionFormats.ESRIShapeFile;
                else if(clientType == ClientType.MapInfo)
                    format = PointExtractionFormats.MapInfoTABFile;
                else
                    throw new ArgumentOutOfRangeException(_n("clientType"));

                IFileConnection connection = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);
                connection.DownloadPoint(datasetServerLink.DatasetIdentifier, fileName, !extractInformation.NewMap, format, extractInformation.ExtractExtents);
                string strippedFilename = fileName;
                FileUtil.strStripQualifiers(ref strippedFilename);
                // The metadata is saved under the stripped file name rather than the one passed
                // in.
                DownloadMetadata.Download(datasetServerLink, extractInformation, strippedFilename);
            }
            catch (ExtractionPermissionException)
            {
                // A permission refusal returns Denied without going through the error reporting.
                retValue = DownloadResult.Denied;
            }
            catch (Exception exForm)
            {
                ErrorHandling.ReportExtractError(exForm, extractInformation.DatasetTitle);
                retValue = DownloadResult.Fail;
            }

            // If the process was stopped then clean up the file or it will get loaded into OasisMontaj anyway.  No need to care about it in Arc as 
            // the Geodatabase it goes into will be cleaned up during the post extraction process.
            if (GEngine.CSYS.iCheckStop() == 1 && clientType == ClientType.OasisMontaj)
            {
                // The document is removed from the project before the file is deleted. This
                // cleanup runs whether the download succeeded or failed.
                GDesktop.CPROJ.iRemoveDocument(fileName);
                GEngine.CSYS.iDeleteFile(fileName);
            }

            return retValue;
        }
    }
}
