namespace Ixritra.GX.DappleGetData.FileConnectors
{
    using System;
    using Ixritra.GX.Controls.Helpers;
    using GeoEngine.Core.GXNet;
    using Ixritra.Desktop.GXNet;
    using Options.Client;

    /// <summary>
    ///  Download Point is responsible for pulling down the Point data and creating a new data
    ///  set to hold the data.
    /// </summary>
    [TranslationAttribute("core", "GX/DappleGetData")]
    internal class DownloadPoint : TranslateClass
    {
        private CDSEL dataSelectionParameters;
        private string fileName;
        private readonly DatasetServerLink datasetServerLink;
        private readonly DatasetExtractInformation extractInformation;
        private readonly CMETA meta;
        private ClientType clientType;

        public DownloadPoint(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, CMETA _meta, string _fileName, ClientType _clientType)
        {
            fileName = _fileName;
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            meta = _meta;
            clientType = _clientType;
        }

        /// <summary>
        /// This function actually downloads the Point data from the server and saves
        /// it to the local machine.  If the file exists, it will be overwritten.
        /// Extraction errors are reported here; other exceptions get thrown back to the caller.
        /// </summary>
        /// <returns>True if the function was successful, False otherwise</returns>
        public bool Download()
        {
            // Returns false only when CERROR is caught and reported; other exceptions, including
            // an unknown client type, reach the caller.
            bool success = true;

            try
            {
                CSYS.AddLineageParameter("FIND_DATA::File", fileName);

                // Create the data selection parameters
                dataSelectionParameters = CDSEL.Create();
                extractInformation.SetExtractionBoundingBox(dataSelectionParameters, true);

                // Open the data set on the local machine
                if (clientType == ClientType.OasisMontaj)
                {
                    // The newly created database might share a file name with a file previously downloaded, opened and unloaded. 
                    // Check if the macro has loaded the file by chance, and unload it if so.
                    if (CEDB.iLoaded(fileName) == 1)
                    {
                        CEDB.UnLoad(fileName);
                    }

                    CreateNewDatabase();
                    DownloadIntoOasis();
                }
                else if (clientType == ClientType.ArcMAP)
                {
                    DownloadIntoArcMAP();
                }
                else if (clientType == ClientType.MapInfo)
                {
                    DownloadIntoMapInfo();
                }
                else
                {
                    throw new ArgumentOutOfRangeException(_n("clientType"));
                }

                // Download the metadata using the file name without its qualifiers.
                string file = fileName;
                FileUtil.strStripQualifiers(ref file);
                DownloadMetadata.Download(datasetServerLink, extractInformation, file);
            }
            catch (CERROR exception)
            {
                ErrorHandling.ReportExtractError(exception, extractInformation.DatasetTitle);
                success = false;
            }
            finally
            {
                if (dataSelectionParameters != null)
                {
                    dataSelectionParameters.Dispose();    
                }                
            }

            // Runs after a failure as well as a success; only Oasis montaj results are removed
            // when the user cancels.
            if (1 == CSYS.iCheckStop() && clientType == ClientType.OasisMontaj)
            {
                // Clean up the mess if the user cancelled the download.
                CPROJ.iRemoveDocument(fileName);
                CSYS.iDeleteFile(fileName);
            }

            return success;
        }

        private void DownloadIntoOasis()
        {
            CEDB edbHandle = null;
            CDB dbHandle = null;
            bool isEdbLocked = false;
            // Locked at once so the server writes into the new L0 line group; isEdbLocked makes
            // sure the finally block unlocks it only once.
            edbHandle = CEDB.Load(fileName);
            dbHandle = edbHandle.Lock();
            isEdbLocked = true;

            try
            {
                string lineGroup = "L0";
                int symb = dbHandle.CreateSymb(lineGroup, Constant.DB_SYMB_LINE, Constant.DB_OWN_SHARED, Constant.DB_CATEGORY_LINE_GROUP);
                this.datasetServerLink.ServerTASKConnection.RequestPointData(this.datasetServerLink.DatasetIdentifier, dataSelectionParameters, dbHandle, symb);

                // After a cancel the database is neither trimmed nor displayed.
                if (1 != CSYS.iCheckStop())
                {
                    edbHandle.UnLock();
                    isEdbLocked = false;
                    edbHandle.DelLine0();

                    // In testing mode nothing is loaded for display.
                    if (GlobalSettings.NotInTestingMode)
                    {
                        edbHandle.GotoLine(symb);
                        edbHandle.LoadAllChans();
                    }
                }
            }
            finally
            {
                if (isEdbLocked)
                {
                    edbHandle.UnLock();
                }

                if (edbHandle != null)
                {
                    edbHandle.Dispose();
                }

                if (dbHandle != null)
                {
                    dbHandle.Dispose();
                }
            }
        }

        private void DownloadIntoArcMAP()
        {
            this.datasetServerLink.ServerTASKConnection.RequestPointDataAsSHP(this.datasetServerLink.DatasetIdentifier, dataSelectionParameters, fileName);

            if (1 != CSYS.iCheckStop())
            {
                CARCMAP.LoadShape(fileName, string.Empty, string.Empty);
            }
        }

        private void DownloadIntoMapInfo()
        {
            string workingDirectory = string.Empty;
            CSYS.GtString("MAPINFO_DAP_CLIENT", "WORKING_DIR", ref workingDirectory);
            // The file name field is replaced with the full working-directory path, so the list
            // and metadata use that path as well.
            fileName = System.IO.Path.Combine(workingDirectory, fileName);

            this.datasetServerLink.ServerTASKConnection.RequestPointDataAsTAB(this.datasetServerLink.DatasetIdentifier, dataSelectionParameters, this.fileName);
            ListOfFilesToDisplayInMapInfo.Add(fileName);
        }

        private void CreateNewDatabase()
        {
            // Get some setup parameters for the DAP query, mostly channel counts...
            int maxSecResults;
            int maxMainResults;
            int maxPageResults;
            int classUMN = meta.ResolveUMN("CLASS:/Ixritra/Data/HXYZ");
            int fieldsAttribUMN = meta.ResolveUMN("ATTRIB:/Ixritra/Data/HXYZ/Fields");
            int blobsAttribUMN = meta.ResolveUMN("ATTRIB:/Ixritra/Data/HXYZ/Blobs");

            maxPageResults = 0;
            if (classUMN != Constant.H_META_INVALID_TOKEN && fieldsAttribUMN != Constant.H_META_INVALID_TOKEN)
            {
                meta.GetAttribInt(classUMN, fieldsAttribUMN, ref maxPageResults); 
            }

            maxSecResults = 0;
            if (classUMN != Constant.H_META_INVALID_TOKEN && blobsAttribUMN != Constant.H_META_INVALID_TOKEN)
            {
                meta.GetAttribInt(classUMN, blobsAttribUMN, ref maxSecResults); 
            }

            // The main-symbol limit is fixed at 200, and only the other limits come from metadata.
            maxMainResults = 200;

            // We want to see some sanity here...
            if (maxPageResults <= 0)
            {
                maxPageResults = 50;
            }

            // The blob limit is raised so it covers the main and page limits together: with page
            // 50 and a metadata value of 100, it becomes 250, and 20 more are added at creation.
            if (maxSecResults <= maxMainResults + maxPageResults + 20)
            {
                maxSecResults = Math.Max(maxSecResults, maxMainResults + maxPageResults);
            }

            CDB.CreateComp(fileName, maxMainResults + 5, maxPageResults + 5, maxSecResults + 20, 10, 100, "SUPER", string.Empty, 16384, Constant.GS_FALSE);
        }
    }
}
