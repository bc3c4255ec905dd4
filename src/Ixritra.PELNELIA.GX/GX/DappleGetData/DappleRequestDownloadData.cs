/*
 * Downloads each dataset in a list of DatasetDownloadParameters and, when asked, opens the result
 * in the client. Process switches the dialog around the work. DownloadDatasets turns off
 * interactive mode, and for each parameter it rebuilds the shared datasetExtractInformation and
 * datasetCoordinateSystem fields, picks a download operation by dataset type, runs it, counts
 * successes and opens the file through OpenDataset. Personal datasets skip the server and go
 * straight to OpenFileDirectly. After each dataset, the map that was current before the batch is
 * made current again, and downloadCompleteCallBack gets the outcome. The shared native objects are
 * released at the end of DownloadDatasets and in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;
 

using Ionic.Zip;
using Ixritra.PELNELIA.GX.Connection;

using Ixritra.DAP.API;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.GIS;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.DownloadAndOpen;

using Ixritra.GX.DappleGetData.FileConnectors;
using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.GX.Classes;

namespace Ixritra.GX.DappleGetData
{
    [Translation("core", "GX/DappleGetData")]
    class DappleRequestDownloadData : DappleRequest, IDisposable
    {
        /// <summary>
        /// Read in order by DownloadDatasets; each entry's Type selects both the download operation
        /// and the opener used for it.
        /// </summary>
        private readonly List<DatasetDownloadParameters> listOfDatasetParameters;
        /// <summary>
        /// Rebuilt by CreateExtractionInformation for every dataset and passed to the download and
        /// open operations; disposed before each rebuild and at the end of DownloadDatasets.
        /// </summary>
        private DatasetExtractInformation datasetExtractInformation;
        /// <summary>
        /// Set by CreateServerConnectionInformation for non-WMS server datasets; holds the dataset
        /// Id and its catalog connection.
        /// </summary>
        private DatasetServerLink datasetServerLink;
        /// <summary>
        /// Native coordinate system built from the current dataset's XML string; destroyed whenever
        /// it is replaced, at the end of DownloadDatasets and in Dispose.
        /// </summary>
        private IIPJ datasetCoordinateSystem;

        /// <summary>
        /// Dialog side of the download: Process switches it to extraction and back to idle, and
        /// OpenFileDirectly uses its parent form as the owner of its message box.
        /// </summary>
        private IDownloadLink downloadLink;
        private ClientType clientType;

        /// <summary>
        /// Counts only server downloads that returned Success; personal datasets opened directly
        /// are not counted.
        /// </summary>
        private int numberOfDatasetsDownloaded;

        /// <summary>
        /// Called per dataset that carries both a Url and an Id, with a lower-case key and the
        /// download result; when null, no notice is sent.
        /// </summary>
        public MarkDownloadComplete downloadCompleteCallBack;

        /// <summary>
        /// Returns a count of how many datasets downloaded 
        /// </summary>
        public int NumberOfDatasetsDownloaded { get { return numberOfDatasetsDownloaded; } }

        /// <summary>
        /// Only its Z range is read here: when both MaxZ and MinZ differ from -1.0e32, a dataset
        /// shown in an existing map is marked 3D.
        /// </summary>
        public BoundingBox MapArea { get; set; }
        /// <summary>
        /// Disposed in Dispose along with the dataset coordinate system.
        /// </summary>
        public CIPJ MapCoordinateSystem { get; set; }

        /// <summary>
        /// Only stores the arguments; nothing is downloaded until Process is called.
        /// </summary>
        public DappleRequestDownloadData(IDownloadLink _downloadLink, List<DatasetDownloadParameters> _listOfDatasetParameters, ClientType _clientType)
        {            
            listOfDatasetParameters = _listOfDatasetParameters;
            clientType = _clientType;
            downloadLink = _downloadLink;
            
        }

        /// <summary>
        /// Frees both coordinate systems if they are set; DownloadDatasets already nulls the
        /// dataset one when it exits.
        /// </summary>
        public void Dispose()
        {
            if (datasetCoordinateSystem != null) datasetCoordinateSystem.Destroy();

            if (MapCoordinateSystem != null) MapCoordinateSystem.Dispose();

        }

        /// <summary>
        /// Clears both the managed error state and the native error state before a new run.
        /// </summary>
        private static void ClearErrors()
        {
            ErrorHandling.ClearErrors();
            CSYS.iClearErrAP();
        }


        public override void Process()
        {
            ClearErrors();

            // The finally block puts the dialog back to idle even when a download throws.
            downloadLink.ConfigureDialogForExtraction();
            
            try
            {
                DownloadDatasets();
            }
            finally
            {
                downloadLink.ConfigureDialogForIdle();
            }
        }

        private void DownloadDatasets()
        {
            // Saved so the finally block can restore the caller's setting after the batch runs
            // non-interactively with progress shown.
            int oldInteractive = CSYS.iInteractive();

            try
            {
                CSYS.SetInteractive (0);
                CSYS.Progress (1);

                // Stays empty unless the client is GX and a map is current; an empty name skips
                // the map restore after each dataset.
                string currentMap = string.Empty;

                // we will display datasets in regular views then reset the current visible map if we had one before we did the display
                if (clientType == ClientType.GX)
                {
                    // The first dataset meant for an existing map runs the sclgrd GX once before
                    // anything is downloaded. A result of -1 returns without downloading any
                    // dataset, though the outer finally still runs. If every dataset goes to a new
                    // map, the GX is not run.
                    foreach (DatasetDownloadParameters parameter in listOfDatasetParameters)
                    {
                        if (parameter.DisplayInNewMap == false)
                        {
                            if (CSYS.iRunGX ("sclgrd") != -1)
                                break;

                            return;
                        }
                    }

                    // Remembers the current map's name so it can be made current again after each
                    // dataset is displayed.
                    if (Ixritra.Desktop.GXNet.CEMAP.iHaveCurrent() > 0)
                        Ixritra.Desktop.GXNet.CEMAP.Current().IGetName(ref currentMap);
                }

                foreach (DatasetDownloadParameters datasetDownloadParameter in listOfDatasetParameters)
                {
                    // Starts as Fail, so a type with no matching operation reports Fail to the
                    // callback.
                    DownloadResult downloadResult = DownloadResult.Fail;

                    // Personal datasets are opened from their local Filename without a server
                    // download; this branch neither counts them nor checks for a stop request.
                    if (datasetDownloadParameter.DownloadSource == DatasetDownloadParameters.SourceOfDownload.PersonalDataset)
                    {
                        // continue skips the rest of the loop body for this dataset, including the
                        // map restore and the callback.
                        if (CreateExtractionInformation(datasetDownloadParameter) == false)
                            continue;
                        
                        if (OpenFileDirectly(datasetDownloadParameter))
                            downloadResult = DownloadResult.Success;
                    }
                    else
                    {
                        if (CreateExtractionInformation(datasetDownloadParameter) == false)
                            continue;

                        IDownloadOperation downloadOperation = null;

                        // WMS datasets are fetched from their own Url and need neither a catalog
                        // server link nor lineage parameters.
                        if (datasetDownloadParameter.Type == Dataset.DatasetType.WMS)
                        {
                            CSYS.ProgName(string.Format(_("Extracting dataset {0}..."), datasetExtractInformation.DatasetTitle), 0);
                            downloadOperation = DownloadWMS(datasetDownloadParameter);
                        } 
                        else
                        {
                            // Finds or registers the DAP server for the dataset's Url before the
                            // operation is built.
                            if (CreateServerConnectionInformation(datasetDownloadParameter) == false)
                                continue;

                            CSYS.ProgName(string.Format(_("Extracting dataset {0} ..."), datasetExtractInformation.DatasetTitle), 0);

                            // Records the dataset type and server URL as lineage parameters before
                            // the download runs.
                            CSYS.AddLineageParameter("FIND_DATA::Type", datasetDownloadParameter.Type.ToString());
                            CSYS.AddLineageParameter("FIND_DATA::URL", datasetServerLink.Url);

                            // If no branch matches the type, downloadOperation stays null, so
                            // Download is skipped and the result stays Fail.
                            if (datasetDownloadParameter.Type == Dataset.DatasetType.Grid)
                            {
                                // Grid, GridSection, SPF and Picture cast the parameter to
                                // GridDownloadParameters, SPFDownloadParameters or
                                // PictureDownloadParameters to read their DatasetType. Entries of
                                // those types must be that subclass, or the cast throws
                                // InvalidCastException.
                                downloadOperation = new DownloadGrid(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.Resolution, datasetDownloadParameter.Filename, datasetDownloadParameter.AsDocument, ((GridDownloadParameters)datasetDownloadParameter).DatasetType);
                            }
                            else if (datasetDownloadParameter.Type == Dataset.DatasetType.Point)
                            {
                                downloadOperation = new DownloadPoint(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.Filename, clientType);
                            }
                            else if (datasetDownloadParameter.Type == Dataset.DatasetType.Document || datasetDownloadParameter.Type == Dataset.DatasetType.Geostring || datasetDownloadParameter.Type == Dataset.DatasetType.GMSYS3D || datasetDownloadParameter.Type == Dataset.DatasetType.PDF
                                   || datasetDownloadParameter.Type == Dataset.DatasetType.ThreeDV || datasetDownloadParameter.Type == Dataset.DatasetType.Geosurface || datasetDownloadParameter.Type == Dataset.DatasetType.GMSYS2D 
                                   || datasetDownloadParameter.Type == Dataset.DatasetType.VectorVoxel
                                   || datasetDownloadParameter.Type == Dataset.DatasetType.VOXI)
                            {
                                downloadOperation = new DownloadDocument(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.DisplayOption, datasetDownloadParameter.Filename, clientType);
                            }
                            else if (datasetDownloadParameter.Type == Dataset.DatasetType.ProjectZip)
                            {
                                // ProjectZip uses the same document downloader with its extra flag
                                // set to false.
                                downloadOperation = new DownloadDocument(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.DisplayOption, datasetDownloadParameter.Filename, clientType, false);
                            }
                            else if (datasetDownloadParameter.Type == Dataset.DatasetType.Map)
                            {
                                downloadOperation = new DownloadMap(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.Resolution, datasetDownloadParameter.Filename, "", clientType);
                            }
                            else if (datasetDownloadParameter.Type == Dataset.DatasetType.Database)
                            {
                                downloadOperation = new DownloadDatabase(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.Filename, clientType);
                            }
                            else if (datasetDownloadParameter.Type == Dataset.DatasetType.SPF)
                            {
                                downloadOperation = DownloadSPFFactory.Create(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.DisplayOption,((SPFDownloadParameters)datasetDownloadParameter).DatasetType, datasetDownloadParameter.Filename, clientType);
                            }
                            else if (datasetDownloadParameter.Type == Dataset.DatasetType.Picture)
                            {
                                downloadOperation = new DownloadPicture(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.Resolution, ((PictureDownloadParameters)datasetDownloadParameter).DatasetType, datasetDownloadParameter.DisplayOption, datasetDownloadParameter.Filename, clientType, datasetDownloadParameter.AsDocument);
                            }
                            else if (datasetDownloadParameter.Type == Dataset.DatasetType.Voxel)
                            {
                                downloadOperation = new DownloadVoxel(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.Resolution, datasetDownloadParameter.Filename);
                            }
                            else if (datasetDownloadParameter.Type == Dataset.DatasetType.Generic)
                            {
                                downloadOperation = new DownloadGeneric(datasetServerLink, datasetExtractInformation, clientType);
                            }
                            else if (datasetDownloadParameter.Type == Dataset.DatasetType.Layer)
                            {
                                downloadOperation = new DownloadLayer(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.DisplayOption, datasetDownloadParameter.Filename, clientType);
                            }
                            else if (datasetDownloadParameter.Type == Dataset.DatasetType.Drillhole)
                            {
                                downloadOperation = new DownloadDrillhole(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.DisplayOption, datasetDownloadParameter.Filename, clientType);
                            }
                            else if (datasetDownloadParameter.Type == Dataset.DatasetType.ImageServer)
                            {
                                // ImageServer is sized by Width and Height in place of a
                                // Resolution.
                                downloadOperation = new DownloadImageServer(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.Width, datasetDownloadParameter.Height, datasetDownloadParameter.DisplayOption, datasetDownloadParameter.Filename, clientType);
                            }
                            else if (datasetDownloadParameter.Type == Dataset.DatasetType.PictureSection)
                            {
                                downloadOperation = new DownloadPictureSection(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.Resolution, datasetDownloadParameter.DisplayOption, datasetDownloadParameter.Filename, clientType);
                            }
							else if (datasetDownloadParameter.Type == Dataset.DatasetType.GridSection)
							{
								downloadOperation = new DownloadGridSection(datasetServerLink, datasetExtractInformation, datasetDownloadParameter.Resolution, datasetDownloadParameter.DisplayOption, datasetDownloadParameter.Filename, clientType, ((GridDownloadParameters)datasetDownloadParameter).DatasetType);
							}
                        }

                        if (downloadOperation != null)
                            downloadResult = downloadOperation.Download();

                        if (downloadResult == DownloadResult.Success)
                        {
                            try
                            {
                                // For a ProjectZip, the archive entry named after the zip plus
                                // ".xml" is removed and the archive is saved; for site.zip the
                                // entry site.zip.xml is deleted. Any error here is ignored, so the
                                // download still counts as a success.
                                if (datasetDownloadParameter.Type == Dataset.DatasetType.ProjectZip && System.IO.File.Exists(datasetDownloadParameter.Filename))
                                {
                                    using (ZipFile zip = ZipFile.Read (datasetDownloadParameter.Filename))
                                    {
                                        string configFilename = System.IO.Path.GetFileName(datasetDownloadParameter.Filename) + ".xml";
                                        ZipEntry entry = zip[configFilename];

                                        if (entry != null)
                                        {
                                            zip.RemoveEntry(entry);
                                            zip.Save();
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {}

                            ++numberOfDatasetsDownloaded;

                            if (datasetDownloadParameter.DisplayOption == Ixritra.PELNELIA.GX.Seeker.Extract.Options.DownloadOptions.DownloadAndOpen) // we only open data if the user has told us to load it, otherwise it will just be downloaded
                            {
                                string filenameOut;
                                // A ProjectZip is opened from the requested Filename; every other
                                // type uses the filename reported by its download operation.
                                if (datasetDownloadParameter.Type == Dataset.DatasetType.ProjectZip)
                                {
                                    filenameOut = datasetDownloadParameter.Filename;
                                }
                                else
                                {
                                    filenameOut = downloadOperation.Filename;
                                }

                                OpenDataset(datasetDownloadParameter.Type, datasetDownloadParameter, filenameOut);
                            }
                        }

                        // A stop request ends the loop after this dataset. Because break leaves
                        // before them, its map restore and callback are also skipped.
                        if (CSYS.iCheckStop() == 1)
                            break;
                    }

                    // Runs after each dataset, not once per batch. The map that was current before
                    // the batch is reloaded and made current again, any failure is ignored, and
                    // the loaded handle is disposed.
                    Ixritra.Desktop.GXNet.CEMAP geMapOut = null;

                    try
                    {
                        if (clientType == ClientType.GX && !string.IsNullOrEmpty(currentMap))
                        {
                            geMapOut = Ixritra.Desktop.GXNet.CEMAP.Load(currentMap);
                            geMapOut.MakeCurrent();
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        if (geMapOut != null)
                            geMapOut.Dispose();
                    }

                    if (downloadCompleteCallBack != null)
                    {
                        // The key joins the lowered Url and Id with an underscore; Url "Srv" and
                        // Id "A1" give "srv_a1". A dataset missing either value sends no notice.
                        if (!string.IsNullOrEmpty(datasetDownloadParameter.Url) && !string.IsNullOrEmpty (datasetDownloadParameter.Id))
                            downloadCompleteCallBack (string.Format(_n("{0}_{1}"), datasetDownloadParameter.Url.ToLower(), datasetDownloadParameter.Id.ToLower()), downloadResult);
                    }
                }
            }
            finally
            {
                // Always runs, even after the early return: progress is turned off, interactive
                // mode is restored and the last dataset's native objects are released.
                CSYS.Progress (0);
                CSYS.SetInteractive (oldInteractive);

                if (datasetExtractInformation != null)
                    datasetExtractInformation.Dispose();

                datasetExtractInformation = null;

                if (datasetCoordinateSystem != null)
                    datasetCoordinateSystem.Destroy();

                datasetCoordinateSystem = null;
            }
        }

        /// <summary>
        /// Reuses the DAPServer registered under the dataset's Url. Any exception from the lookup
        /// or the cast is treated as a missing server, so a new one is created and registered under
        /// that Url. Always returns true.
        /// </summary>
        private bool CreateServerConnectionInformation(DatasetDownloadParameters datasetDownloadParameters)
        {
            ICatalogConnection catalogConnection = null;

            try
            {
                DAPServer server = (DAPServer)Servers.Instance.ListOfServers[datasetDownloadParameters.Url];
                catalogConnection = server.Connection;

            }
            catch
            {
                DAPServer server = new DAPServer(datasetDownloadParameters.Url, true, null);

                Servers.Instance.ListOfServers.AddServer(datasetDownloadParameters.Url, server);

                catalogConnection = server.Connection;
            }

            datasetServerLink = new DatasetServerLink(datasetDownloadParameters.Id, catalogConnection);

            return true;
        }

        /// <summary>
        /// Frees the previous dataset's coordinate system and extract information before building
        /// new ones, because these fields are shared across the loop.
        /// </summary>
        private bool CreateExtractionInformation(DatasetDownloadParameters datasetDownloadParameters)
        {
            if (datasetCoordinateSystem != null)
            {
                datasetCoordinateSystem.Destroy();
            }

            datasetCoordinateSystem = null;

            if (datasetExtractInformation != null)
                datasetExtractInformation.Dispose();

            datasetExtractInformation = null;

            datasetCoordinateSystem = MakeCoordinateSystemFromXMLString(datasetDownloadParameters.CoordinateSystem);

            datasetExtractInformation = new DatasetExtractInformation(datasetDownloadParameters.Title);

            // The maximum corner comes before the minimum here: MaxX, MaxY, MinX, MinY, then the
            // coordinate system string.
            BoundingBox datasetExtents = new BoundingBox(datasetDownloadParameters.MaxX, datasetDownloadParameters.MaxY, datasetDownloadParameters.MinX, datasetDownloadParameters.MinY, datasetDownloadParameters.CoordinateSystem);

            datasetExtractInformation.SetDatasetExtents(datasetCoordinateSystem, datasetExtents);

            datasetExtractInformation.NewMap = datasetDownloadParameters.DisplayInNewMap;
            datasetExtractInformation.MapIs3D = false;

            // MapIs3D is set only for a dataset going into an existing map when MapArea has real Z
            // limits; a new map is always flagged 2D.
            if (datasetDownloadParameters.DisplayInNewMap == false)
            {
                if (MapArea != null)
                {
                    if (MapArea.MaxZ != -1.0e32 && MapArea.MinZ != -1.0e32)
                        datasetExtractInformation.MapIs3D = true;
                }
            }

            // A null or empty stylesheet leaves the default of DatasetExtractInformation in place.
            if (!string.IsNullOrEmpty(datasetDownloadParameters.MetadataStyleSheet))
                datasetExtractInformation.MetadataStylesheet = datasetDownloadParameters.MetadataStyleSheet;
            
            return true;
        }

        /// <summary>
        /// Opens a personal dataset straight from its Filename by type and returns true. An
        /// unsupported type shows an information message owned by the dialog's form and returns
        /// false.
        /// </summary>
        private bool OpenFileDirectly(DatasetDownloadParameters datasetDownloadParameters)
        {
            if (datasetDownloadParameters.Type == Dataset.DatasetType.Grid)
            {
                OpenGrid openGrid = OpenGridFactory.Create(clientType, datasetDownloadParameters.Filename, datasetExtractInformation.NewMap);
                openGrid.Display();
            }
            else if (datasetDownloadParameters.Type == Dataset.DatasetType.Database)
            {
                OpenDatabase openDatabase = new OpenDatabase(datasetDownloadParameters.Filename, clientType);
                openDatabase.Display();
                // Unlike the other openers here, the database opener is disposed right after it
                // displays.
                openDatabase.Dispose();
            }
            else if (datasetDownloadParameters.Type == Dataset.DatasetType.Picture)
            {
                IOpenOperation openPicture = OpenPictureFactory.Create(clientType, datasetDownloadParameters.Filename, datasetExtractInformation.NewMap);
                openPicture.Display();
            }
            else if (datasetDownloadParameters.Type == Dataset.DatasetType.SPF)
            {
                OpenSPF downloadSPF = OpenSPFFactory.Create(datasetExtractInformation, datasetDownloadParameters.Filename, ((SPFDownloadParameters)datasetDownloadParameters).DatasetType, clientType);
                downloadSPF.Display();
            }
            else if (datasetDownloadParameters.Type == Dataset.DatasetType.Voxel)
            {
                // The voxel flag is true unless the dataset goes into an existing 3D map; NewMap
                // false with MapIs3D true gives false.
                OpenVoxel openVoxel = new OpenVoxel (datasetDownloadParameters.Filename, clientType, !datasetExtractInformation.MapIs3D || datasetExtractInformation.NewMap);
                openVoxel.Display();
            }
            else if (datasetDownloadParameters.Type == Dataset.DatasetType.Layer)
            {
                OpenLayer layer = OpenLayerFactory.Create(clientType, datasetDownloadParameters.Filename, datasetExtractInformation.NewMap);
                layer.Display();
            }
            else
            {
                MessageBox.Show(downloadLink.GetParentForm(), string.Format(_("Add support for personal dap datasets of type {0}"), datasetDownloadParameters.Type.ToString()), _("TODO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Picks an opener by type and displays the file. It does nothing if a stop has been
        /// requested or the type has no opener, such as Map or Generic.
        /// </summary>
        private void OpenDataset(Dataset.DatasetType type, DatasetDownloadParameters datasetDownloadParameters, string filename)
        {
            if (CSYS.iCheckStop() == 1)
                return;

            IOpenOperation openDataset = null;

            // This test must come before the general Picture branch below, which would otherwise
            // catch pictures meant to open as documents.
            if (type == Dataset.DatasetType.Picture && datasetDownloadParameters.AsDocument) // Open as a document if the respective checkbox is checked in download dialog.
            {
                openDataset = new OpenDocument (filename, clientType);
            }
            else if (type == Dataset.DatasetType.Layer)
            {
                openDataset = OpenLayerFactory.Create(clientType, filename, datasetExtractInformation.NewMap);
            }
            else if ((type == Dataset.DatasetType.Document)
                || (type == Dataset.DatasetType.Geostring)
                || (type == Dataset.DatasetType.GMSYS3D)
                || (type == Dataset.DatasetType.PDF)
                || (type == Dataset.DatasetType.ThreeDV)
                || (type == Dataset.DatasetType.Geosurface)
                || (type == Dataset.DatasetType.GMSYS2D)
                || (type == Dataset.DatasetType.VectorVoxel)
                || (type == Dataset.DatasetType.VOXI)
                || (type == Dataset.DatasetType.ProjectZip))
            {
                openDataset = new OpenDocument (filename, clientType);
            }
            else if ((type == Dataset.DatasetType.ImageServer)
                || (type == Dataset.DatasetType.Picture)
                || (type == Dataset.DatasetType.WMS))
            {
                openDataset = OpenPictureFactory.Create(clientType, filename, datasetExtractInformation.NewMap);
            }
            else if (type == Dataset.DatasetType.Grid)
            {
                openDataset = OpenGridFactory.Create(clientType, filename, datasetExtractInformation.NewMap);
            }
            else if (type == Dataset.DatasetType.SPF)
            {
                openDataset = OpenSPFFactory.Create(datasetExtractInformation, filename, ((SPFDownloadParameters)datasetDownloadParameters).DatasetType, clientType);
            }
            else if (type == Dataset.DatasetType.Database)
            {
                openDataset = new OpenDatabase (filename, clientType);
            }
            else if (type == Dataset.DatasetType.Point)
            {
                openDataset = new OpenPoint (filename, clientType);
            }
            else if ((type == Dataset.DatasetType.GridSection) || (type == Dataset.DatasetType.PictureSection))
            {
                openDataset = OpenSectionFactory.Create(clientType, filename, datasetExtractInformation);
            }
            else if (type == Dataset.DatasetType.Voxel)
            {
                openDataset = new OpenVoxel (filename, clientType, !datasetExtractInformation.MapIs3D || datasetExtractInformation.NewMap);
            }
            else if (type == Dataset.DatasetType.Drillhole)
            {
                openDataset = new OpenDrillhole (filename, clientType);
            }

            if (openDataset != null)
                openDataset.Display();
        }

        /// <summary>
        /// Builds the WMS download from the parameter's own service settings; it reads the shared
        /// extract information, so CreateExtractionInformation must run first.
        /// </summary>
        private IDownloadOperation DownloadWMS(DatasetDownloadParameters datasetDownloadParameters)
        {
            return new DownloadWMS(datasetDownloadParameters.Url, datasetDownloadParameters.Id, datasetExtractInformation, datasetDownloadParameters.Version, datasetDownloadParameters.Tokens, datasetDownloadParameters.MapFormat, datasetDownloadParameters.Height, datasetDownloadParameters.Width, datasetDownloadParameters.DisplayOption, datasetDownloadParameters.Filename, clientType);
        }
    }
}
