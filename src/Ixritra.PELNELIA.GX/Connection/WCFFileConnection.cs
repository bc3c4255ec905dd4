/*
 * Downloads dataset extractions from a remote dataset service into local files. Each public
 * Download method first builds an extraction-parameter object from the bounding box, the bare file
 * name and any format or resolution settings. It then starts the extraction through
 * DownloadCatchSecurityException, which yields a key, and passes that key to PerformDownload.
 * PerformDownload polls the service every half second until the extraction is ready and streams
 * the result into a temp file. It marks the extraction complete, then copies the archive, unzips
 * it into a new folder, or unpacks it beside the target. The url and token set in the constructor
 * are shared by every call.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Threading;
using GeoEngine.Core.GXNet;
using Ixritra.DAP.API;
using Ixritra.DAP.API.DataContracts;
using Ixritra.PELNELIA.GX.Classes;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Picture;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;
using Ionic.Zip;
using Irony.Parsing;

using BoundingBox = Ixritra.PELNELIA.GX.Classes.BoundingBox;
namespace Ixritra.PELNELIA.GX.Connection
{
    using Directory = System.IO.Directory;
    [Translation("core", @"GX/Connection")]
    public class WCFFileConnection : TranslateClass, IFileConnection
    {
        /// <summary>
        /// Service address; it is used both to create the service clients and as the base for
        /// DAPHelper.ExtractionDownload.
        /// </summary>
        private string url;
        /// <summary>
        /// Passed unchanged to every service call; it is set once, in the constructor.
        /// </summary>
        private string token;

        public WCFFileConnection(string url, string authenticatedToken)
        {
            this.url = url;
            token = authenticatedToken;
        }

        /// <summary>
        /// Uses asDocument false and unzip false, which selects the unpack branch: the archive's
        /// entries are extracted into the directory of filename.
        /// </summary>
        private string PerformDownload(string key, string filename, IDatasetService client)
        {
            return PerformDownload(key, filename, client, false, false);
        }


        /// <summary>
        /// Returns the local path of the result: filename itself, or the extraction folder when
        /// unzipping. It returns an empty string if the user stops or the server reports
        /// Cancelling, and throws if the server reports Failed.
        /// </summary>
        private string PerformDownload(string key, string filename, IDatasetService client, bool asDocument, bool unzip)
        {
            // Rewrites filename in place, so every later path derivation and the returned value
            // use the stripped form.
            FileUtil.strStripQualifiers(ref filename);

            // GetTempFileName creates an empty file right away. The finally block deletes it on
            // every exit, including the early returns inside the loop.
            string tempFilenameFullPath = Path.GetTempFileName();
            string message = string.Empty;

            try
            {
                // The progress display is held on for the whole wait and download, and is switched
                // off again in finally.
                CGUI.SetProgAlwaysOn(1);

                // The loop ends only by break on Ready, by return on stop or cancel, or by the
                // exception thrown on Failed.
                while (true) // Loop until download is complete
                {
                    // On a user stop, the method returns without calling ExtractionComplete and
                    // without downloading anything.
                    if (CSYS.iCheckStop() == -1)
                    {
                        return string.Empty;
                    }
                    // Each pass asks the server for the stage and percentage of this extraction
                    // key.
                    var progress = client.ExtractionProgress(token, key);
                    if (progress.Stage == ExtractionStage.Cancelling)
                    {
                        return string.Empty;
                    }

                    if (progress.Stage == ExtractionStage.Failed)
                    {
                        throw new Exception(string.Format(_("Failed to download {0}"), filename));
                    }

                    if (progress.Stage == ExtractionStage.Ready)
                    {
                        break;
                    }

                    // Progress text and percentage are shown only in these three stages; any other
                    // non-final stage just waits for the next poll.
                    if (progress.Stage == ExtractionStage.Initialize || progress.Stage == ExtractionStage.Preparation || progress.Stage == ExtractionStage.SettingUp)
                    {
                        if (String.Compare(progress.Message, message) != 0)
                        {
                            CSYS.ProgName(progress.Message, 1);
                        }
                        else
                        {
                            CSYS.ProgName(progress.Message, 0);
                        }
                        CSYS.ProgUpdate(progress.PercentComplete);
                    }

                    // Polls at a 500 ms interval, so an extraction that takes one minute is polled
                    // about 120 times.
                    Thread.Sleep(500); // Rest - 0.5s

                    // Pumps pending window messages so the UI stays responsive, and so a stop
                    // request can be seen by the check at the top of the next pass.
                    System.Windows.Forms.Application.DoEvents();
                }

                // The using block closes the stream before the temp file is copied or opened as a
                // zip below.
                var extractionDownload = client.ExtractionDescribe(token, key);
                using (FileStream fileStream = File.Create(tempFilenameFullPath))
                {
                    DAPHelper.ExtractionDownload(url, token, key, extractionDownload, fileStream);
                }

                // Reached only after the download succeeded; if the download throws, the
                // extraction is not marked complete.
                client.ExtractionComplete(token, key);
                
                // Move the single file from the temp location (zip) to the user selected location
                if (asDocument)
                {
                    // Creates the parent folder so that the copy or extraction has somewhere to
                    // write. A bare file name resolves against the current directory.
                    var directory = Directory.GetParent(filename);
                    if (!directory.Exists)
                    {
                        directory.Create();
                    }

                    if (asDocument)
                    {
                        // Unzip mode extracts into a new folder named after the target without its
                        // extension, and that folder becomes the returned path.
                        if (unzip)
                        {
                            // Make sure the directory doesn't exist
                            var baseDirectory = Path.Combine(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename));
                            var extractDirectory = baseDirectory;
                            var n = 1;
                            // For example, with C:\out\report.zip the folder tried first is
                            // C:\out\report, then C:\out\report_1, C:\out\report_2 and so on,
                            // until one does not exist yet.
                            while (Directory.Exists(extractDirectory))
                            {
                                extractDirectory = string.Format("{0}_{1}", baseDirectory, n);
                                n++;
                            }

                            // Entry names are read as UTF-8 here, as in the unpack branch below.
                            using (ZipFile zf = new ZipFile(tempFilenameFullPath, System.Text.Encoding.UTF8))
                            {
                                ExtractAllInto(zf, extractDirectory, filename);
                            }

                            filename = extractDirectory;
                            
                        }
                        else
                        {
                            // Without unzip, the downloaded archive is copied unchanged to
                            // filename, overwriting any existing file.
                            File.Copy(tempFilenameFullPath, filename, true);
                        }
                    }
                }
                else // unpack
                {
                    // If a temporary file is already there delete it
                    if (File.Exists(string.Format("{0}.tmp", filename)))
                    {
                        File.Delete(string.Format("{0}.tmp", filename));
                    }

                    // Unpack mode extracts every entry into filename's directory, overwriting
                    // files already there. The returned path is still filename, whatever names the
                    // entries have.
                    using (ZipFile zf = new ZipFile(tempFilenameFullPath, System.Text.Encoding.UTF8))
                    {
                        ExtractAllInto(zf, Path.GetDirectoryName(filename), filename);
                    }
                }
            }
            finally
            {
                CGUI.SetProgAlwaysOn(0);
                if (File.Exists(tempFilenameFullPath))
                {
                    File.Delete(tempFilenameFullPath); // Remove downloaded temp file
                }
            }

            // On success this is either the stripped target path or the chosen extraction folder.
            return filename;
        }

        /// <summary>
        /// Checks every entry before extracting anything, so a single entry that resolves outside
        /// targetDirectory aborts the whole archive with no files written. For example, with base
        /// C:\out the entry "a/b.txt" resolves to C:\out\a\b.txt and passes, while "..\x.txt"
        /// resolves to C:\x.txt and throws the same localized failure message as a failed download.
        /// </summary>
        private void ExtractAllInto(ZipFile zf, string targetDirectory, string filename)
        {
            // A null or empty target means the current directory. Trailing separators are trimmed
            // so that the prefix ends in exactly one separator; this way C:\out2\f does not match
            // the prefix C:\out\.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(targetDirectory) ? "." : targetDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string prefix = basePath + Path.DirectorySeparatorChar;
            foreach (ZipEntry entry in zf)
            {
                string entryPath = Path.GetFullPath(Path.Combine(basePath, entry.FileName)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                // The equality test accepts an entry that resolves to the base folder itself, such
                // as a "./" directory entry.
                if (!entryPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && !string.Equals(entryPath, basePath, StringComparison.OrdinalIgnoreCase))
                {
                    throw new Exception(string.Format(_("Failed to download {0}"), filename));
                }
            }
            // Extraction uses targetDirectory as passed in, not the normalized basePath that the
            // check used.
            zf.ExtractAll(targetDirectory, ExtractExistingFileAction.OverwriteSilently);
        }

        /// <summary>
        /// Runs the given action. A MessageSecurityException whose inner WebException carries an
        /// HTTP 401 response becomes an ExtractionPermissionException. Any other
        /// MessageSecurityException is rethrown by the bare throw, keeping its stack trace, and
        /// other exception types pass through untouched.
        /// </summary>
        internal static void DownloadCatchSecurityException(Action downloadAction)
        {
            try
            {
                downloadAction.Invoke();
            }
            catch (MessageSecurityException msex)
            {
                if (msex.InnerException != null)
                {
                    if (msex.InnerException is System.Net.WebException webex)
                    {
                        if (webex.Response is System.Net.HttpWebResponse webresponse)
                        {
                            if (webresponse.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                            {
                                throw new ExtractionPermissionException();
                            }
                        }
                    }
                }

                throw;
            }
        }

        /// <summary>
        /// Maps the local point format onto the contract enum of the same name. A format with no
        /// branch here leaves Format at the contract object's default.
        /// </summary>
        public void DownloadPoint(string datasetId, string filename, bool requiredReprojection, PointExtractionFormats format, BoundingBox bbox)
        {
            IDatasetService client = WCFCatalogConnection.GetDatasetClient(url);

            PointDatasetExtractionParameters pointParams = new PointDatasetExtractionParameters();
            if (format == PointExtractionFormats.XYZ)
            {
                pointParams.Format = Ixritra.DAP.API.DataContracts.PointExtractionFormats.XYZ;
            }
            else if (format == PointExtractionFormats.IxritraDatabase)
            {
                pointParams.Format = Ixritra.DAP.API.DataContracts.PointExtractionFormats.IxritraDatabase;
            }
            else if (format == PointExtractionFormats.ESRIShapeFile)
            {
                pointParams.Format = Ixritra.DAP.API.DataContracts.PointExtractionFormats.ESRIShapeFile;
            }
            else if (format == PointExtractionFormats.MapInfoTABFile)
            {
                pointParams.Format = Ixritra.DAP.API.DataContracts.PointExtractionFormats.MapInfoTABFile;
            }

            // Only the bare file name is sent to the server; the local directory part stays on
            // this side.
            pointParams.BoundingBox = bbox.ToWCFBoundingBox();
            pointParams.Filename = Path.GetFileName(filename);

            string key = string.Empty;

            // The lambda assigns key. If the Begin call throws, PerformDownload is never reached.
            DownloadCatchSecurityException(() => { key = client.ExtractionPointBegin(token, datasetId, pointParams); });
            // Uses the unpack path; the returned path is discarded.
            PerformDownload(key, filename, client);
        }



        /// <summary>
        /// In document mode, only the bounding box and file name are sent; format and resolution
        /// are ignored. Both modes call PerformDownload with unzip true, so a document result is
        /// extracted into a new folder, and a grid result is unpacked beside filename.
        /// </summary>
        public void DownloadGrid(string datasetId, string filename, bool requiredReprojection, bool asDocument, GridExtractionFormats format,BoundingBox bbox, double resolution)
        {
            IDatasetService client = WCFCatalogConnection.GetDatasetClient(url);
            string key = string.Empty;
            
            if (asDocument)
            {
                var docParams = new DocumentDatasetExtractionParameters();
                docParams.BoundingBox = bbox.ToWCFBoundingBox();
                docParams.Filename = Path.GetFileName(filename);
                
                DownloadCatchSecurityException(() => { key = client.ExtractionDocumentBegin(token, datasetId, docParams); });
            }
            else
            {
                var gridParams = new GridDatasetExtractionParameters();
                // Each local grid format maps to the contract value of the same name. A value with
                // no branch leaves Format at its default.
                if (format == GridExtractionFormats.BIL)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.BIL;
                }
                else if (format == GridExtractionFormats.ESRIBinaryRaster)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.ESRIBinaryRaster;
                }
                else if (format == GridExtractionFormats.Geopak)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.Geopak;
                }
                else if (format == GridExtractionFormats.Ixritra)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.Ixritra;
                }
                else if (format == GridExtractionFormats.IxritraUncompressed)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.IxritraUncompressed;
                }
                else if (format == GridExtractionFormats.GXFCompressed)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.GXFCompressed;
                }
                else if (format == GridExtractionFormats.GXFText)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.GXFText;
                }
                else if (format == GridExtractionFormats.ODDFPC)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.ODDFPC;
                }
                else if (format == GridExtractionFormats.ODDFUnix)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.ODDFUnix;
                }
                else if (format == GridExtractionFormats.SurferV6)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.SurferV6;
                }
                else if (format == GridExtractionFormats.SurferV7)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.SurferV7;
                }
                else if (format == GridExtractionFormats.USGSPC)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.USGSPC;
                }
                else if (format == GridExtractionFormats.USGSUnix)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.USGSUnix;
                }
                else if (format == GridExtractionFormats.ERMapper)
                {
                    gridParams.Format = Ixritra.DAP.API.DataContracts.GridExtractionFormats.ERMapper;
                }

                gridParams.Resolution = resolution;
                gridParams.BoundingBox = bbox.ToWCFBoundingBox();
                gridParams.Filename = Path.GetFileName(filename);
               
                DownloadCatchSecurityException(() => { key = client.ExtractionGridBegin(token, datasetId, gridParams); });
            }

            PerformDownload(key, filename, client, asDocument, true);
        }



        /// <summary>
        /// Returns the final path with a format tag appended, or with nothing appended in document
        /// mode or for an unmatched extension. For example, TypeOptions.GeoTIFF with
        /// C:\out\area.tif returns "C:\out\area.tif" followed by the text of _n("(TIF)").
        /// </summary>
        public string DownloadPicture(string datasetId, string filename, bool requiredReprojection, bool asDocument, TypeOptions format, BoundingBox bbox, double resolution)
        {
            IDatasetService client = WCFCatalogConnection.GetDatasetClient(url);

            var warning = string.Empty;
            string key = string.Empty;

            if (asDocument)
            {
                var docParams = new DocumentDatasetExtractionParameters();
                docParams.Filename = Path.GetFileName(filename);
                docParams.BoundingBox = bbox.ToWCFBoundingBox();
                DownloadCatchSecurityException(() => { key = client.ExtractionDocumentBegin(token, datasetId, docParams); });
            }
            else
            {
                var picParams = new PictureDatasetExtractionParameters();

                if (format == TypeOptions.ECW)
                {
                    picParams.Format = Ixritra.DAP.API.DataContracts.PictureExtractionFormats.ECW;
                    warning = _n("(ECW)");
                }
                else if (format == TypeOptions.GeoTIFF)
                {
                    picParams.Format = Ixritra.DAP.API.DataContracts.PictureExtractionFormats.GeoTIFF;
                    warning = _n("(TIF)");
                }
                else if (format == TypeOptions.Original)
                {
                    // Get the format from the server as opposed to the file extension
                    var desktopClient = WCFCatalogConnection.GetDesktopCatalogerClient(url);
                    // For Original, the extension comes from the file name that the desktop
                    // cataloger service reports for this dataset, not from the user's file name.
                    var originalFilename = desktopClient.GetFilename(token, datasetId);
                    var extension = Path.GetExtension(originalFilename);
                    // Keeps the user's base name and directory but takes the server's extension.
                    // For example, server "scan.JPG" and target C:\out\area.tif give
                    // C:\out\area.JPG.
                    originalFilename = Path.GetFileNameWithoutExtension(filename) + extension;
                    filename = Path.Combine(Path.GetDirectoryName(filename), originalFilename);
                    // These tests compare case-insensitively, and each compares against a
                    // different extension, so at most one branch sets Format and warning. With
                    // "scan.JPG" the JPEG branch matches and the returned string is
                    // C:\out\area.JPG(IMG;t=jpg).
                    if (extension.Equals(_n(".jpg"), StringComparison.InvariantCultureIgnoreCase))
                    {
                        picParams.Format = Ixritra.DAP.API.DataContracts.PictureExtractionFormats.JPEG;
                        warning = "(IMG;t=jpg)";
                    }
                    if (extension.Equals(_n(".jp2"), StringComparison.InvariantCultureIgnoreCase))
                    {
                        picParams.Format = Ixritra.DAP.API.DataContracts.PictureExtractionFormats.JPEG2000;
                        warning = "(IMG;t=jp2)";
                    }
                    if (extension.Equals(_n(".j2k"), StringComparison.InvariantCultureIgnoreCase))
                    {
                        picParams.Format = Ixritra.DAP.API.DataContracts.PictureExtractionFormats.JPEG2000;
                        warning = "(IMG;t=j2k)";
                    }
                    if (extension.Equals(_n(".png"), StringComparison.InvariantCultureIgnoreCase))
                    {
                        picParams.Format = Ixritra.DAP.API.DataContracts.PictureExtractionFormats.PNG;
                        warning = "(IMG;t=png)";
                    }
                    if (extension.Equals(_n(".tif"), StringComparison.InvariantCultureIgnoreCase))
                    {
                        picParams.Format = Ixritra.DAP.API.DataContracts.PictureExtractionFormats.GeoTIFF;
                        warning = _n("(TIF)");
                    }
                    if (extension.Equals(_n(".ecw"), StringComparison.InvariantCultureIgnoreCase))
                    {
                        picParams.Format = Ixritra.DAP.API.DataContracts.PictureExtractionFormats.ECW;
                        warning = _n("(ECW)");
                    }
                }

                // Bounding box, resolution and the possibly renamed file name apply to every
                // picture format, including Original.
                picParams.BoundingBox = bbox.ToWCFBoundingBox();
                picParams.Resolution = resolution;
                picParams.Filename = Path.GetFileName(filename);

                DownloadCatchSecurityException(() => { key = client.ExtractionPictureBegin(token, datasetId, picParams); });
            }

            // unzip is false, so in document mode the archive is copied as-is to filename;
            // otherwise it is unpacked beside filename.
            PerformDownload(key, filename, client, asDocument, false);
            return filename + warning;
        }



        /// <summary>
        /// A map extraction sends no format, only the name, box and resolution, and its result is
        /// unpacked beside filename.
        /// </summary>
        public void DownloadMap(string datasetId, string filename, BoundingBox bbox, double resolution)
        {
            IDatasetService client = WCFCatalogConnection.GetDatasetClient(url);

            MapDatasetExtractionParameters gisParams = new MapDatasetExtractionParameters();
            gisParams.Filename = Path.GetFileName(filename);
            gisParams.BoundingBox = bbox.ToWCFBoundingBox();
            gisParams.Resolution = resolution;
            
            string key = string.Empty;

            DownloadCatchSecurityException(() => { key = client.ExtractionMapBegin(token, datasetId, gisParams); });
            PerformDownload(key, filename, client);
        }



        /// <summary>
        /// Only the two listed formats are mapped to the contract enum. The method returns null in
        /// every case after the download.
        /// </summary>
        public string[] DownloadGIS(string datasetId, string filename, bool requiredReprojection, GISExtractionFormats format, BoundingBox bbox)
        {
            IDatasetService client = WCFCatalogConnection.GetDatasetClient(url);
            
            GISDatasetExtractionParameters gisParams = new GISDatasetExtractionParameters();
            if (format == GISExtractionFormats.ESRIShapeFile)
            {
                gisParams.Format = Ixritra.DAP.API.DataContracts.GISExtractionFormats.ESRIShapeFile;
            }
            else if (format == GISExtractionFormats.MapInfoTABFile)
            {
                gisParams.Format = Ixritra.DAP.API.DataContracts.GISExtractionFormats.MapInfoTABFile;
            }
            
            gisParams.BoundingBox = bbox.ToWCFBoundingBox();
            gisParams.Filename = Path.GetFileName(filename);
            string key = string.Empty;

            DownloadCatchSecurityException(() => { key = client.ExtractionGISBegin(token, datasetId, gisParams); });
            PerformDownload(key, filename, client);
            return null;
        }



        /// <summary>
        /// A voxel extraction sends the name, box and resolution with no format, and its result is
        /// unpacked beside filename.
        /// </summary>
        public void DownloadVoxel(string datasetId, string filename, bool requiredReprojection, BoundingBox bbox, double resolution)
        {
            IDatasetService client = WCFCatalogConnection.GetDatasetClient(url);

            VoxelDatasetExtractionParameters gisParams = new VoxelDatasetExtractionParameters();
            gisParams.Filename = Path.GetFileName(filename);
            gisParams.BoundingBox = bbox.ToWCFBoundingBox();
            gisParams.Resolution = resolution;
            
            string key = string.Empty;

            DownloadCatchSecurityException(() => { key = client.ExtractionVoxelBegin(token, datasetId, gisParams); });
            PerformDownload(key, filename, client);
        }



        /// <summary>
        /// A target ending in .zip in any case, for example Data.ZIP, is treated as a document: it
        /// is copied as-is or, with unzip, extracted into a new folder. Any other target is
        /// unpacked into its directory.
        /// </summary>
        public string DownloadDocument(string datasetId, string filename, BoundingBox bbox, bool unzip)
        {
            IDatasetService client = WCFCatalogConnection.GetDatasetClient(url);
            
            DocumentDatasetExtractionParameters docParams = new DocumentDatasetExtractionParameters();
            docParams.Filename = Path.GetFileName(filename);
            docParams.BoundingBox = bbox.ToWCFBoundingBox();

            string key = string.Empty;

            DownloadCatchSecurityException(() => { key = client.ExtractionDocumentBegin(token, datasetId, docParams); });
            bool asDocument = false;
            if (System.IO.Path.GetExtension(filename).ToLower() == ".zip")
            {
                asDocument = true;
            }
            // Passes on PerformDownload's path, so the caller gets an empty string if the user
            // stopped or the server cancelled.
            return PerformDownload(key, filename, client, asDocument, unzip);
        }



        /// <summary>
        /// FileGeodatabase is the only mapped format; for any other value, Format keeps its
        /// contract default.
        /// </summary>
        public void DownloadDatabase(string datasetId, string filename, DatabaseExtractionFormats format, BoundingBox bbox)
        {
            IDatasetService client = WCFCatalogConnection.GetDatasetClient(url);
            
            DatabaseDatasetExtractionParameters dbParams = new DatabaseDatasetExtractionParameters();
            if (format == DatabaseExtractionFormats.FileGeodatabase)
            {
                dbParams.Format = Ixritra.DAP.API.DataContracts.DatabaseExtractionFormats.FileGeodatabase;
            }
            
            dbParams.Filename = Path.GetFileName(filename);
            dbParams.BoundingBox = bbox.ToWCFBoundingBox();
            string key = string.Empty;

            DownloadCatchSecurityException(() => { key = client.ExtractionDatabaseBegin(token, datasetId, dbParams); });

            // The database result is unpacked beside filename, and the returned path is discarded.
            PerformDownload(key, filename, client);
        }
    }
}
