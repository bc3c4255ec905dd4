/*
 * Downloads DAP datasets to local files through the native GX API. Each Download method creates an
 * IDapTaskConnector for the server's "/DAP" endpoint, and most also build an IDSEL selection from
 * the bounding box and its coordinate system. The method then issues the request for the chosen
 * format and passes the GX error count, captured before the request, to HandleErrors. HandleErrors
 * turns only the errors added during that call into an exception. Native handles are released in
 * finally blocks whether the request succeeds or fails. The point and database downloads first
 * read the dataset's metadata through ISAPICatalogConnection to size a new database file.
 */
using System;
using Ionic.Zip;
using System.IO;
using Ixritra.DAP;
using Ixritra.PELNELIA.Core.SWIG;
using Ixritra.PELNELIA.GX.Classes;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Picture;
using Ixritra.Engine.Core.SWIG;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.DappleGetData.FileConnectors;
using GeoEngine.UTF8.Interop;

namespace Ixritra.PELNELIA.GX.Connection
{
    public class ISAPIFileConnection : IFileConnection
    {
        private string url;
        private string token;

        internal ISAPIFileConnection(string url, string token)
        {
            this.url = url;
            this.token = token;
        }

        /// <summary>
        /// Does nothing when the GX error count has not grown past numErrors. Otherwise it collects
        /// the new messages into one exception and clears the error stack.
        /// </summary>
        internal static void HandleErrors(int numErrors) 
        {
             int numErrorsAfter = CSYS.iNumErrorsAP();
             if (numErrorsAfter > numErrors) 
             {
                string sMessage = string.Empty;
                string errorMsg = string.Empty;
              
                 // Reads the new errors newest first, from index numErrorsAfter - 1 down to
                 // numErrors. For example, before 2 and after 4 reads indexes 3 and 2, one message
                 // per line.
                 for (int i = numErrorsAfter; i > numErrors; i--) 
                 {
                     CSYS.IGetErrorMessageAP(i - 1, ref sMessage);
                     errorMsg += string.Format("{0}\n", sMessage);
                 }

                 // The stack is cleared before throwing, so counts taken by later calls start from
                 // a clean stack.
                 CSYS.iClearErrAP();

                 // A permission message anywhere in the text becomes
                 // ExtractionPermissionException, so callers can tell it apart from the plain
                 // Exception thrown for every other error text.
                 if (errorMsg.Contains("does not have permissions to carry out the requested operation"))
                 {
                     throw new ExtractionPermissionException();
                 }

                 throw new Exception(errorMsg.Trim());
             }
        }

        #region IDownloader Members

        public void DownloadPoint(string datasetId, string filename, bool requiredReprojection, PointExtractionFormats format, BoundingBox bbox)
        {
            IDSEL hSel = null;
            IDapTaskConnector connector = null;
            IMETA hMeta = null;
            CDB db = null;

            try
            {
                // Errors already on the stack before this call are not reported by HandleErrors.
                int errorCountBefore = CSYS.iNumErrorsAP();
                CSYS.SetServerMessagesAP(0);

                connector = IDapTaskConnector.ipCreate(CGXNETCore.GetGeoGXHandle(), string.Format("{0}/DAP", this.url), string.Empty);

                hSel = this.CreateSelectionParameter(bbox, requiredReprojection);

                // The SHP and TAB formats write straight to filename. A format other than these
                // three and IxritraDatabase sends no request at all.
                if (format == PointExtractionFormats.ESRIShapeFile)
                {
                    connector.RequestPointDataAsSHP(datasetId, hSel, filename);
                }
                else if (format == PointExtractionFormats.MapInfoTABFile)
                {
                    connector.RequestPointDataAsTAB(datasetId, hSel, filename);
                }
                else if (format == PointExtractionFormats.IxritraDatabase)
                {
                    ISAPICatalogConnection si = new ISAPICatalogConnection(this.url, this.token);
                    // The metadata supplies the field and blob counts used to size the new
                    // database.
                    hMeta = si.GetMetaProperties(datasetId);

                    this.CreateNewDatabaseForPoint(filename, hMeta);
                    
                    // The database must be created before it can be opened. It is opened with the
                    // same "SUPER" user string that CreateNewDatabase uses.
                    db = CDB.Open(filename, "SUPER", string.Empty);
                    
                    db.DelLine0();
                    
                    // DelLine0 runs on the new database before CreateSymb creates the line "L0".
                    // The point data is then written into that line through its symbol.
                    int lSym = db.CreateSymb("L0", 1, 0, 200);
                    connector.RequestPointData(datasetId, hSel, db.Handle, lSym);
                }

                // HandleErrors is called inside the try, so the handles are still released in
                // finally when it throws.
                HandleErrors(errorCountBefore);
            }
            finally
            {
                // Each handle is released only if it was created, because an earlier failure
                // leaves the later ones null.
                if (hSel != null)
                {
                    hSel.Destroy();
                }
                if (connector != null)
                {
                    connector.Destroy();
                }
                if (hMeta != null)
                {
                    hMeta.Destroy();
                }
                if (db != null)
                {
                    db.Dispose();
                }
            }
        }

        public void DownloadGrid(string datasetId, string filename, bool requireReprojection, bool asDocument, GridExtractionFormats format, BoundingBox bbox, double resolution)
        {
            IDSEL hsel = null;
            IDapTaskConnector connector = null;

            try
            {
                int errorCountBefore = CSYS.iNumErrorsAP();
                CSYS.SetServerMessagesAP(0);

                connector = IDapTaskConnector.ipCreate(CGXNETCore.GetGeoGXHandle(), string.Format("{0}/DAP", this.url), string.Empty);

                hsel = this.CreateSelectionParameter(bbox, requireReprojection);

                // The resolution applies to both branches below.
                DownloadHelpers.SetResolutionInSelectionParameters(hsel, resolution);

                if (asDocument)
                {
                    // A document download is named after the file's base name plus ".zip", without
                    // its folder; for example, C:\out\mag.grd gives "mag.zip". The native call can
                    // write back into the 1040-character buffer, but this method does not read it.
                    string zipFilename = string.Format("{0}.zip", Path.GetFileNameWithoutExtension(filename));

                    UTF8RefString refBuffer = new UTF8RefString(zipFilename, 1040);

                    hsel.sExtractAsDocument(true);
                    connector.RequestDocumentData(datasetId, hsel, ref refBuffer, 1040);
                }
                else
                {
                    connector.RequestGridData(datasetId, hsel, filename);
                }

                HandleErrors(errorCountBefore);
            }
            finally
            {
                if (hsel != null)
                {
                    hsel.Destroy();
                }
                if (connector != null)
                {
                    connector.Destroy();
                }
            }
        }

        public string DownloadPicture(string datasetId, string filename, bool requireReprojection, bool asDocument, TypeOptions format, BoundingBox bbox, double resolution)
        {
            IDSEL hsel = null;
            IDapTaskConnector connector = null;

            try
            {
                int errorCountBefore = CSYS.iNumErrorsAP();
                CSYS.SetServerMessagesAP(0);

                connector = IDapTaskConnector.ipCreate(CGXNETCore.GetGeoGXHandle(), string.Format("{0}/DAP", this.url), string.Empty);

                hsel = this.CreateSelectionParameter(bbox, requireReprojection);

                DownloadHelpers.SetResolutionInSelectionParameters(hsel, resolution);

                // The TypeOptions value goes to sPictureQuality as its integer.
                hsel.sPictureQuality((int)format);

                // The buffer starts with the requested name. After the request, it holds the name
                // the server wrote, and that name is the method's result. For documents, the
                // buffer is replaced by the zip name before the request.
                UTF8RefString refBuffer = new UTF8RefString(filename, 1040);

                if (asDocument)
                {
                    string zipFilename = string.Format("{0}.zip", Path.GetFileNameWithoutExtension(filename));

                    refBuffer = new UTF8RefString(zipFilename, 1040);

                    hsel.sExtractAsDocument(true);
                    connector.RequestDocumentData(datasetId, hsel, ref refBuffer, 1040);
                }
                else
                {
                    connector.RequestPictureData(datasetId, hsel, ref refBuffer, 1040);
                }

                HandleErrors(errorCountBefore);

                // Returned only after HandleErrors, so a failed request throws instead of
                // returning a name.
                return refBuffer.m_strRef;
            }
            finally
            {
                if (hsel != null)
                {
                    hsel.Destroy();
                }
                if (connector != null)
                {
                    connector.Destroy();
                }
            }
        }

        public string[] DownloadGIS(string datasetId, string filename, bool requiredReprojection, GISExtractionFormats format, BoundingBox bbox)
        {
            IDSEL hSel = null;
            IDapTaskConnector connector = null;
            CEMAP RcurrentWorkspace = null;
            CMAP pCurrentMap = null;

            // Tracks whether the map is still locked, so finally unlocks it only when an exception
            // struck between Lock and UnLock.
            bool mapIsLocked = false;

            try
            {
                int errorCountBefore = CSYS.iNumErrorsAP();
                CSYS.SetServerMessagesAP(0);

                connector = IDapTaskConnector.ipCreate(CGXNETCore.GetGeoGXHandle(), string.Format("{0}/DAP", this.url), string.Empty);

                hSel = this.CreateSelectionParameter(bbox, requiredReprojection);

                switch (format)
                {
                    case GISExtractionFormats.ESRIShapeFile: // SHP
                        // The name and folder of the target are passed separately. The native call
                        // returns the number of files written and a '|'-separated list of their
                        // names.
                        string name = Path.GetFileNameWithoutExtension(filename);
                        string nameDir = Path.GetDirectoryName(filename);
                        string zoneDir = string.Empty;
                        int count = 0;
                        UTF8RefString refBuffer = new UTF8RefString(zoneDir, 1040);

                        connector.RequestSPFDataAsSHPEx2(datasetId, hSel, name, nameDir, ref count, ref refBuffer, 1040);

                        // With at least one file, the list is split and returned. For example,
                        // "a.shp|b.shp" gives two names, and a null buffer gives one empty string.
                        // With no file, control falls through and the method returns null.
                        if (count > 0)
                        {
                            HandleErrors(errorCountBefore);

                            return (refBuffer.m_strRef ?? string.Empty).Split('|');
                        }

                        break;
                    case GISExtractionFormats.MapInfoTABFile: // TAB
                        // A successful TAB request returns null, since no file list is produced
                        // for it.
                        connector.RequestSPFDataAsTAB(datasetId, hSel, filename);

                        break;
                    case GISExtractionFormats.IxritraMAP: // Map
                        // The current map is locked for the request, and its handle tells the
                        // native call where to add the data.
                        RcurrentWorkspace = CEMAP.Current();
                        pCurrentMap = RcurrentWorkspace.Lock();
                        mapIsLocked = true;

                        string adjacentFiles = string.Empty;
                        int numFiles = 0;
                        UTF8RefString bufferRef = new UTF8RefString(adjacentFiles, 1040);

                        connector.RequestSPFData(datasetId, hSel, pCurrentMap.Handle, filename, ref numFiles, ref bufferRef, 1040);

                        // Unlocked as soon as the request returns, so the map is not kept locked
                        // while errors are checked.
                        RcurrentWorkspace.UnLock();
                        mapIsLocked = false;

                        if (numFiles > 0)
                        {
                            HandleErrors(errorCountBefore);

                            return (bufferRef.m_strRef ?? string.Empty).Split('|');
                        }

                        break;
                    default:
                        break;
                }

                // Reached by TAB, by SHP or map requests that wrote no file, and by unknown
                // formats. Errors still throw; otherwise the result is null.
                HandleErrors(errorCountBefore);

                return null;
            }
            finally
            {
                // Only an exception thrown before the normal UnLock leaves mapIsLocked true.
                if (mapIsLocked)
                {
                    RcurrentWorkspace.UnLock();
                }

                if (RcurrentWorkspace != null)
                {
                    RcurrentWorkspace.Dispose();
                }

                if (pCurrentMap != null)
                {
                    pCurrentMap.Dispose();
                }

                if (hSel != null)
                {
                    hSel.Destroy();
                }

                if (connector != null)
                {
                    connector.Destroy();
                }
            }
        }

        public void DownloadVoxel(string datasetId, string filename, bool requiredReprojection, BoundingBox bbox, double resolution)
        {
            IDSEL hsel = null;
            IDapTaskConnector connector = null;

            try
            {
                int errorCountBefore = CSYS.iNumErrorsAP();
                CSYS.SetServerMessagesAP(0);

                connector = IDapTaskConnector.ipCreate(CGXNETCore.GetGeoGXHandle(), string.Format("{0}/DAP", this.url), string.Empty);

                hsel = this.CreateSelectionParameter(bbox, requiredReprojection);

                // The resolution is set on the selection before the voxel request.
                DownloadHelpers.SetResolutionInSelectionParameters(hsel, resolution);

                connector.RequestSPFDataAsVoxel(datasetId, hsel, filename);

                HandleErrors(errorCountBefore);
            }
            finally
            {
                if (hsel != null)
                {
                    hsel.Destroy();
                }
                if (connector != null)
                {
                    connector.Destroy();
                }
            }
        }

        public void DownloadMap(string datasetId, string filename, string groupName, int mapHandle, BoundingBox bbox)
        {
            IDSEL hSel = null;
            IDapTaskConnector connector = null;

            try
            {
                int errorCountBefore = CSYS.iNumErrorsAP();
                CSYS.SetServerMessagesAP(0);

                connector = IDapTaskConnector.ipCreate(CGXNETCore.GetGeoGXHandle(), string.Format("{0}/DAP", this.url), string.Empty);

                // Reprojection is off. The data goes into the map given by mapHandle under
                // groupName.
                hSel = this.CreateSelectionParameter(bbox, false);

                connector.RequestMapData(datasetId, hSel, mapHandle, groupName);

                HandleErrors(errorCountBefore);
            }
            finally
            {
                if (hSel != null)
                {
                    hSel.Destroy();
                }
                if (connector != null)
                {
                    connector.Destroy();
                }
            }
        }

        public string DownloadDocument(string datasetId, string filename, BoundingBox bbox, bool unzip)
        {
            IDSEL hsel = null;
            IMETA meta = null;
            IDapTaskConnector connector = null;

            try
            {
                int errorCountBefore = CSYS.iNumErrorsAP();
                CSYS.SetServerMessagesAP(0);

                connector = IDapTaskConnector.ipCreate(CGXNETCore.GetGeoGXHandle(), string.Format("{0}/DAP", this.url), string.Empty);

                hsel = this.CreateSelectionParameter(bbox, false);

                UTF8RefString refBuffer = new UTF8RefString(filename, 1040);

                // The native call writes the document to filename.
                connector.RequestDocumentData(datasetId, hsel, ref refBuffer, 1040);

                // Extraction happens only when unzip is asked and the extension is ".zip" in any
                // case.
                if (unzip && Path.GetExtension(filename).ToLower() == ".zip")
                {
                    // Get directory without ext
                    string directory = Path.Combine(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename));

                    // Picks a new folder beside the zip, named after it, adding _1, _2 and so on
                    // until the name is free, so an existing folder is never extracted into. For
                    // example, C:\d\a.zip with C:\d\a and C:\d\a_1 present gives C:\d\a_2.
                    string actualDir = directory;
                    int i = 1;

                    while (Directory.Exists(actualDir))
                    {
                        actualDir = string.Format("{0}_{1}", directory, i);
                        i++;
                    }

                    using (ZipFile zip = new ZipFile(filename))
                    {
                        // Every entry is checked before anything is extracted. One entry resolving
                        // outside the folder, such as "../x.txt", throws and leaves nothing
                        // extracted.
                        foreach (ZipEntry entry in zip)
                        {
                            if (!IsInsideFolder(actualDir, entry.FileName))
                            {
                                throw new InvalidDataException(string.Format("Archive entry '{0}' lies outside the extraction folder.", entry.FileName));
                            }
                        }

                        // The folder did not exist when chosen, so overwriting only affects
                        // entries that repeat a name within the archive.
                        zip.ExtractAll(actualDir, ExtractExistingFileAction.OverwriteSilently);
                    }

                    // After extraction, the result is the folder path instead of the zip path.
                    filename = actualDir;
                }

                HandleErrors(errorCountBefore);
            }
            finally
            {
                if (meta != null)
                {
                    meta.Destroy();
                }
                if (hsel != null)
                {
                    hsel.Destroy();
                }
                if (connector != null)
                {
                    connector.Destroy();
                }
            }

            // Without extraction, this is the filename passed in.
            return filename;
        }

        public void DownloadGeneric(string datasetId)
        {
            IMETA pMeta = null;
            IDapTaskConnector connector = null;

            try
            {
                int errorCountBefore = CSYS.iNumErrorsAP();
                CSYS.SetServerMessagesAP(0);

                // This request uses no selection; the whole metadata object is passed to
                // RequestGenericData instead.
                connector = IDapTaskConnector.ipCreate(CGXNETCore.GetGeoGXHandle(), string.Format("{0}/DAP", this.url), string.Empty);

                ISAPICatalogConnection s = new ISAPICatalogConnection(this.url, token);
                pMeta = s.GetMetaProperties(datasetId);

                connector.RequestGenericData(datasetId, pMeta);

                HandleErrors(errorCountBefore);
            }
            finally
            {
                if (pMeta != null)
                {
                    pMeta.Destroy();
                }
                if (connector != null)
                {
                    connector.Destroy();
                }
            }
        }
        #endregion

        internal IDSEL CreateSelectionParameter(BoundingBox bbox, bool requireReprojection)
        {
            // The rectangle is taken straight from the box's corners, in the box's own coordinate
            // system.
            GS_D2AREA d2Area = new GS_D2AREA();
            d2Area.dMaxX = bbox.MaxX;
            d2Area.dMaxY = bbox.MaxY;
            d2Area.dMinX = bbox.MinX;
            d2Area.dMinY = bbox.MinY;

            IIPJ coordinateSys = IIPJ.ipCreate();
            IDSEL hSel = IDSEL.ipCreate();

            try
            {
                // The box's coordinate system is a GeoXML string, imported into a temporary
                // projection object.
                coordinateSys.sImportGeoXMLStr(bbox.CoordinateSystem);
                hSel.sSetIPJ(coordinateSys);
                hSel.sSelectRect(d2Area);
                hSel.sRequireProjection(requireReprojection);
            }
            finally
            {
                // The projection object is destroyed once it has been set on the selection. The
                // returned selection belongs to the caller, and each Download method destroys it
                // in its finally.
                if (coordinateSys != null)
                {
                    coordinateSys.Destroy();
                }
            }

            return hSel;
        }

        public void DownloadDatabase(string datasetId, string filename, DatabaseExtractionFormats format, BoundingBox bbox)
        {
            IDSEL hSel = null;
            IDapTaskConnector connector = null;
            IMETA meta = null;
            CDB db = null;

            try
            {
                int errorCountBefore = CSYS.iNumErrorsAP();
                CSYS.SetServerMessagesAP(0);

                connector = IDapTaskConnector.ipCreate(CGXNETCore.GetGeoGXHandle(), string.Format("{0}/DAP", this.url), string.Empty);

                // Reprojection is off for database downloads.
                hSel = this.CreateSelectionParameter(bbox, false);

                ISAPICatalogConnection s = new ISAPICatalogConnection(this.url, token);

                meta = s.GetMetaProperties(datasetId);

                // The database must exist, sized from the metadata's line and channel counts,
                // before it is opened and filled.
                CreateNewDatabaseForGDB(filename, meta);

                db = CDB.Open(filename, "SUPER", string.Empty);

                connector.RequestDatabaseData(datasetId, hSel, db.Handle);

                HandleErrors(errorCountBefore);
            }
            finally
            {
                if (meta != null)
                {
                    meta.Destroy();
                }
                if (hSel != null)
                {
                    hSel.Destroy();
                }
                if (db != null)
                {
                    db.Dispose();
                }
                if (connector != null)
                {
                    connector.Destroy();
                }
            }
        }

        private void CreateNewDatabaseForPoint(string filename, IMETA meta)
        {
            int iLines = 0;
            int iChannels = 0;
            int iBlobs = 0;

            // Reads the channel and blob counts from the HXYZ class's Fields and Blobs attributes.
            // Lines stay 0, so CreateNewDatabase uses its default of 200.
            uint hMeta_test_base = meta.hResolveUMN(meta.hClassBase(), META_OBJECT_TYPE.META_CLASS, "CLASS:/Ixritra/Data/HXYZ", false);
            uint att1 = meta.hResolveUMN(hMeta_test_base, META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/HXYZ/Fields", false);
            uint att2 = meta.hResolveUMN(hMeta_test_base, META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/HXYZ/Blobs", false);

            // A result of uint.MaxValue for the class or the attribute skips the read. The count
            // then stays 0 and CreateNewDatabase applies its default.
            if (hMeta_test_base != uint.MaxValue && att1 != uint.MaxValue)
                meta.sGetAttribValue(hMeta_test_base, att1, ref iChannels);

            if (hMeta_test_base != uint.MaxValue && att2 != uint.MaxValue)
                meta.sGetAttribValue(hMeta_test_base, att2, ref iBlobs);

            this.CreateNewDatabase(filename, iLines, iChannels, iBlobs);
        }

        private void CreateNewDatabaseForGDB(string filename, IMETA meta)
        {
            int iLines = 0;
            int iChannels = 0;
            int iBlobs = 0;

            // Reads the line and channel counts from the Database class's Lines and Channels
            // attributes. Blobs stay 0 and are later raised to lines plus channels.
            uint hMeta_test_base = meta.hResolveUMN(meta.hClassBase(), META_OBJECT_TYPE.META_CLASS, "CLASS:/Ixritra/Data/Database", false);
            uint att1 = meta.hResolveUMN(hMeta_test_base, META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/Database/Lines", false);
            uint att2 = meta.hResolveUMN(hMeta_test_base, META_OBJECT_TYPE.META_ATTRIB, "ATTRIB:/Ixritra/Data/Database/Channels", false);

            if (hMeta_test_base != uint.MaxValue && att1 != uint.MaxValue)
                meta.sGetAttribValue(hMeta_test_base, att1, ref iLines);

            if (hMeta_test_base != uint.MaxValue && att2 != uint.MaxValue)
                meta.sGetAttribValue(hMeta_test_base, att2, ref iChannels);

            this.CreateNewDatabase(filename, iLines, iChannels, iBlobs);
        }

        private static bool IsInsideFolder(string baseDir, string entryName)
        {
            // The base becomes an absolute path ending in exactly one separator. This stops
            // "C:\out" from accepting "C:\out2\x".
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath collapses ".." segments. Path.Combine returns a rooted entry name
            // unchanged, so absolute names are checked as they stand. For example, root C:\out\
            // with entry "../x" resolves to C:\x and is rejected.
            string target = Path.GetFullPath(Path.Combine(root, entryName));
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private void CreateNewDatabase(string filename, int iLines, int iChannels, int iBlobs)
        {
            // A zero or negative line count becomes 200, and a zero or negative channel count
            // becomes 50.
            if (iLines <= 0)
                iLines = 200;
            if (iChannels <= 0)
                iChannels = 50;
            if (iBlobs <= iLines + iChannels + 20)
                iBlobs = Math.Max(iBlobs, iLines + iChannels);

            // Each size gets headroom. The example gives 205 lines, 17 channels and 232 blobs.
            CDB.CreateComp(filename, iLines + 5, iChannels + 5, iBlobs + 20, 10, 100, "SUPER", "", 0x4000, 0);
        }
    }
}
