/*
 * Downloads a dataset extract into a map file and shows it in the active client: Oasis montaj,
 * ArcMAP or MapInfo. Download records lineage and then branches. Over HTTP it makes sure a target
 * map exists, locks the current map and has the file connection write into it; over WCF it only
 * writes the file. After an HTTP download the map is displayed for the client unless a stop was
 * requested. The lock handles are released in finally, and if a stop was seen, a map this
 * operation created is removed from the project and deleted from disk.
 */
using ConnectionType = Ixritra.PELNELIA.GX.Connection.CatalogType;
using System;
using System.IO;
using Ixritra.Desktop.GXNet;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Connection;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    internal class DownloadMap : TranslateClass, IDownloadOperation
    {
        /// <summary>
        /// Full path of the map file. Filename returns it, and its qualifier-stripped form is used
        /// for metadata, project removal and deletion.
        /// </summary>
        private string qualifiedMapFilename;
        /// <summary>
        /// Group name given to the HTTP download and to the 2D plane creation.
        /// </summary>
        private string groupName;

        private readonly DatasetServerLink datasetServerLink;
        private readonly DatasetExtractInformation extractInformation;
        private readonly double resolution;

        private ClientType clientType;

        /// <summary>
        /// The current editable map and the locked map obtained from it. Both are set only on the
        /// HTTP path and disposed in Download's finally block, and the Display methods use both.
        /// </summary>
        private CEMAP currentMapHandle;
        private CMAP mapHandle;

        public string Filename => qualifiedMapFilename;

        public DownloadMap(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, double _resolution, string _mapFilename, string _group, ClientType _clientType)
        {
            qualifiedMapFilename = _mapFilename;
            groupName = _group;
            if (string.IsNullOrEmpty(_group))
            {
                // With no group given, the bare file name is used, e.g. C:\maps\site.map gives
                // site.
                groupName = Path.GetFileNameWithoutExtension(qualifiedMapFilename);
            }
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            resolution = _resolution;
            clientType = _clientType;
        }

        public DownloadResult Download()
        {
            var result = DownloadResult.Success;
            try
            {
                CSYS.AddLineageParameter(@"FIND_DATA::File", qualifiedMapFilename);
                CSYS.AddLineageParameter(@"FIND_DATA::Resolution", resolution.ToString());
                extractInformation.SetLineageParameter();
                // Only HTTP connections prepare, lock and display a map. Every other connection
                // type takes the WCF path, which writes the file at the requested resolution and
                // displays nothing.
                if (datasetServerLink.ServerConnection.Type == ConnectionType.HTTP)
                {

                    // Runs before CEMAP.Current so that a newly created map is the one that gets
                    // locked.
                    EnsureWeHaveAMap();
                    currentMapHandle = CEMAP.Current();
                    mapHandle = currentMapHandle.Lock();

                    ISAPIFileConnection fileConnection = FileConnector.CreateISAPIFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token);
                    // The downloaded data is written into the locked map through its handle.
                    fileConnection.DownloadMap(datasetServerLink.DatasetIdentifier, qualifiedMapFilename, groupName, mapHandle.Handle, extractInformation.ExtractExtents);
                    var filenameWithoutExtension = qualifiedMapFilename;
                    // Metadata is keyed on the map name with its qualifiers removed.
                    FileUtil.strStripQualifiers(ref filenameWithoutExtension);
                    DownloadMetadata.Download(datasetServerLink, extractInformation, filenameWithoutExtension);

                    // A pending stop request skips display; the same check after the finally block
                    // decides whether to clean up.
                    if (CSYS.iCheckStop() != 1)
                        Display();
                }
                else
                {
                    WCFFileConnection fileConnection = FileConnector.CreateWCFFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token);
                    fileConnection.DownloadMap(datasetServerLink.DatasetIdentifier, qualifiedMapFilename, extractInformation.ExtractExtents, resolution);
                }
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
                // Either handle can still be null on the WCF path or when a failure happened
                // before it was obtained.
                if (currentMapHandle != null)
                    currentMapHandle.Dispose();
                if (mapHandle != null)
                    mapHandle.Dispose();
            }
            
            // On stop, a map this operation created is removed from the project and deleted. The
            // condition matches EnsureWeHaveAMap, so a map the user already had open is left
            // alone.
            if (CSYS.iCheckStop() == 1)
            {
                // only delete the map if it is not the current map
                if (extractInformation.NewMap || clientType == ClientType.ArcMAP || clientType == ClientType.MapInfo)
                {
                    var filenameWithoutExtension = qualifiedMapFilename;
                    FileUtil.strStripQualifiers(ref filenameWithoutExtension);
                    CPROJ.iRemoveDocument(filenameWithoutExtension);
                    CSYS.iDeleteFile(filenameWithoutExtension);
                }
            }

            return result;
        }

        private void EnsureWeHaveAMap()
        {
            // ArcMAP and MapInfo always get a fresh map file, as does any extract that asks for a
            // new map. Otherwise the current map is reused, with a 2D plane named after the group
            // added first when it is 3D.
            if (extractInformation.NewMap || clientType == ClientType.ArcMAP || clientType == ClientType.MapInfo)
            {
                // The thrown exception is caught by Download's general handler, which reports it
                // and returns Fail.
                if (!DownloadHelpers.CreateNewMap(qualifiedMapFilename, extractInformation.ExtractCoordinateSystem, extractInformation.ExtractExtents))
                    throw new ApplicationException(_("Failed to create map"));
            }
            else if (extractInformation.MapIs3D)
            {
                DownloadHelpers.Create2DPlane(groupName);
            }
        }

        private void Display()
        {
            // Each client branch unlocks the current map itself before handing the result over.
            if (clientType == ClientType.OasisMontaj)
                DisplayInOasis();
            else if (clientType == ClientType.ArcMAP)
                DisplayInArcMAP();
            else if (clientType == ClientType.MapInfo)
                DisplayInMapInfo();
        }

        private void DisplayInMapInfo()
        {
            string name = string.Empty;
            // Views are resized and the map redrawn while still locked; the map is then unloaded
            // by name and queued for MapInfo to open.
            mapHandle.ResizeAll();
            currentMapHandle.Redraw();
            currentMapHandle.IGetName(ref name);
            currentMapHandle.UnLock();
            CEMAP.UnLoad(name);
            ListOfFilesToDisplayInMapInfo.Add(name);
        }

        /// <summary>
        /// Unloads the map, then converts its Data view into shapefiles beside the map file. It
        /// deletes the map file and loads each resulting shapefile into ArcMAP.
        /// </summary>
        private void DisplayInArcMAP()
        {
            String name = String.Empty;
            currentMapHandle.IGetName(ref name);
            currentMapHandle.UnLock();
            CEMAP.UnLoad(name);

            // E.g. C:\maps\site.map gives C:\maps\site.shp as the shapefile base name.
            String shapeFileName = Path.ChangeExtension(qualifiedMapFilename,".shp");
            var list = CLST.Create(1040);
            CARCMAP.MapViewToShape(name, "Data", shapeFileName, list);
            File.Delete(name);

            for (Int32 i = 0; i < list.iSize(); i++)
            {
                // shapeFileName is reused as the output buffer; each list entry is read from
                // column 0 and loaded.
                list.GtItem(0, i, ref shapeFileName);
                CARCMAP.LoadShape(shapeFileName, String.Empty, String.Empty);
            }

            if (list != null)
                list.Dispose();
        }

        private void DisplayInOasis()
        {
            // Oasis montaj keeps the map open, so it is only unlocked and redrawn.
            currentMapHandle.UnLock();
            DownloadHelpers.RedrawCurrentMap();
        }
    }
}
