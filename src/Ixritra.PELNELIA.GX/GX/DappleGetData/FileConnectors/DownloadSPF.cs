/*
 * Downloads GIS extracts in shape or MapInfo TAB form for the three desktop clients. An abstract
 * base holds the server link, extract settings and target path, and offers three download steps.
 * The first writes shapefiles into a directory and the second gets a TAB file through the GIS
 * export. The third fetches a native TAB package as a zip, unpacks it into a temporary directory
 * and moves the files next to the TAB path. Per-client subclasses record lineage, pick the steps
 * and hand the result to the client, turning permission errors into Denied and all other
 * exceptions into a reported Fail. A metadata extension classifies stored GIS metadata as shape,
 * TAB or unknown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Ixritra.Desktop.GXNet;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Connection;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.GIS;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    internal abstract class DownloadSPF : TranslateClass, IDownloadOperation
    {
        /// <summary>
        /// Target path: the directory that receives shapefiles and, with its extension swapped to
        /// .tab, the TAB file path.
        /// </summary>
        protected readonly string directoryName;
        protected readonly DatasetServerLink datasetServerLink;
        protected readonly DatasetExtractInformation extractInformation;
        /// <summary>
        /// Filled only by the ArcMAP subclass: the pipe-joined shapefile names and that string's
        /// character length.
        /// </summary>
        protected string listOfShapeFiles = string.Empty;
        /// <summary>
        /// Paths returned by the last shapefile download; may be null.
        /// </summary>
        protected string[] shapefiles;
        protected int numberOfShapeFiles;
        protected readonly string tabFilename;

        abstract public DownloadResult Download();

        public string Filename => directoryName;

        protected DownloadSPF(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, string _filename)
        {
            datasetServerLink = _datasetServerLink;
            extractInformation = _extractInformation;
            directoryName = _filename;
            // E.g. C:\data\roads gives C:\data\roads.tab, beside the directory rather than inside
            // it.
            tabFilename = Path.ChangeExtension(directoryName, ".tab");
        }

        protected void DownloadShapeFile()
        {
            if (!Directory.Exists(directoryName))
                Directory.CreateDirectory(directoryName);

            // Shapefiles are named after the directory, e.g. C:\data\roads\roads.
            var fileName = Path.GetFileName(directoryName);

            var fileConnection = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);
            // The third argument is true when the extract goes into an existing map rather than a
            // new one.
            shapefiles = fileConnection.DownloadGIS(datasetServerLink.DatasetIdentifier, Path.Combine(directoryName, fileName), !extractInformation.NewMap, GISExtractionFormats.ESRIShapeFile, extractInformation.ExtractExtents);

            if (shapefiles != null)
            {
                foreach (var shapefile in shapefiles)
                {
                    // Null or empty entries are skipped; metadata is fetched for each returned
                    // shapefile.
                    if (!string.IsNullOrEmpty(shapefile))
                       DownloadMetadata.Download(datasetServerLink, extractInformation, shapefile);
                }
            }

            // Runs after the download and metadata steps, so any exception here cannot change the
            // download's outcome.
            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(directoryName);
                // An XML file is removed when no data file has its base name, e.g. roads.shp.xml
                // is kept only while roads.shp exists.
                foreach (var file in dInfo.GetFiles("*.xml"))
                {
                    var nameOfFileWithoutXmlExtension = Path.Combine(file.DirectoryName, Path.GetFileNameWithoutExtension(file.Name));
                    if (!File.Exists(nameOfFileWithoutXmlExtension))
                    {
                        file.Delete();
                    }
                }
            }
            catch
            {
                // do nothing... it is OK if we can't delete the xml file we generated
            }
        }

        protected void DownloadTABFile()
        {
            var fileConnection = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);
            // The returned names are not kept here; metadata is always fetched for the TAB path
            // itself.
            fileConnection.DownloadGIS(datasetServerLink.DatasetIdentifier, tabFilename, !extractInformation.NewMap, GISExtractionFormats.MapInfoTABFile, extractInformation.ExtractExtents);
            DownloadMetadata.Download(datasetServerLink, extractInformation, tabFilename);
        }

        /// <summary>
        /// The temporary directory is deleted in finally whether or not the download, unzip or move
        /// succeeds.
        /// </summary>
        protected void DownloadNativeTABFile()
        {
            string zipExtractionDirectory = SafeGetTempDirectory();

            Directory.CreateDirectory(zipExtractionDirectory);

            // Download the zip file
            string fullyQualifiedZipFilePath = Path.Combine(zipExtractionDirectory, "__extract.zip");

            try
            {
                var fileConnection = FileConnector.CreateFileConnection(datasetServerLink.Url, datasetServerLink.ServerConnection.Token, datasetServerLink.ServerConnection.Type);
                fileConnection.DownloadDocument(datasetServerLink.DatasetIdentifier, fullyQualifiedZipFilePath, extractInformation.ExtractExtents, false);
                DownloadHelpers.UnzipFile(fullyQualifiedZipFilePath, zipExtractionDirectory);
                // Each unpacked file keeps its extension but takes the TAB file's name and folder.
                MoveZipToDestination(zipExtractionDirectory, tabFilename);
                DownloadMetadata.Download(datasetServerLink, extractInformation, tabFilename);
            }
            finally
            {
                SafeDeleteTempDirectory(zipExtractionDirectory);
            }
        }
        
        /// <summary>
        /// Tries random names under the system temp path until one does not exist. The directory is
        /// not created here, so the caller creates it.
        /// </summary>
        private static string SafeGetTempDirectory()
        {
            string returnValue;
            do
            {
                returnValue = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            } while (Directory.Exists(returnValue));

            return returnValue;
        }

        /// <summary>
        /// Deletes recursively. Errors are swallowed so that cleanup cannot replace the exception
        /// or result of the download.
        /// </summary>
        private static void SafeDeleteTempDirectory(string extractedZipDirectory)
        {
            if (Directory.Exists(extractedZipDirectory))
            {
                try
                {
                    Directory.Delete(extractedZipDirectory, true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Example: with tabFilename C:\out\roads.tab, temp files a.tab and a.dat become
        /// C:\out\roads.tab and C:\out\roads.dat.
        /// </summary>
        private void MoveZipToDestination(string extractedZipDirectory, string tabFilename)
        {
            foreach (var file in Directory.GetFiles(extractedZipDirectory))
            {
                string destinationFile = Path.ChangeExtension(tabFilename, Path.GetExtension(file));
                // File.Move throws when the destination exists, so an earlier copy is deleted
                // first.
                if (File.Exists(destinationFile))
                {
                    File.Delete(destinationFile);
                }
                File.Move(file, destinationFile);
            }

        }
    }

    [Translation("core", "GX/DappleGetData")]
    internal class DownloadSPFInOasisMontaj : DownloadSPF
    {
        /// <summary>
        /// Chooses between the shapefile and TAB steps; any other value downloads nothing and still
        /// returns Success.
        /// </summary>
        private readonly OMTypeOptions downloadOptions;
        
        public DownloadSPFInOasisMontaj(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, OMTypeOptions _downloadOptions, string _filename)
            : base(_datasetServerLink, _extractInformation, _filename)
        {
            downloadOptions = _downloadOptions;
        }
        
        public override DownloadResult Download()
        {
            var result = DownloadResult.Success;
            try
            {
                CSYS.AddLineageParameter(@"FIND_DATA::File", directoryName);
                CSYS.AddLineageParameter(@"FIND_DATA::Options", downloadOptions.ToString());
                extractInformation.SetLineageParameter();

                switch (downloadOptions)
                {
                    case OMTypeOptions.Shape:
                        DownloadShapeFile();
                        break;
                    case OMTypeOptions.TAB:
                        DownloadTABFile();
                        break;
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

            return result;
        }
    }

    [Translation("core", "GX/DappleGetData")]
    public static class SPF_META_Extension
    {
        /// <summary>
        /// Return the type of metadata object.  If it is not a valid object, return Unknown.
        /// </summary>
        /// <param name="meta">object</param>
        /// <returns></returns>
        public static SPFType GetSPFType(this Ixritra.Engine.Core.SWIG.IMETA meta)
        {
            // Looks up the GIS data class under the object's class base; uint.MaxValue means it
            // was not found.
            uint umn = meta.hResolveUMN(meta.hClassBase(),
                                        Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.GS_CLASS,
                                        "CLASS:/Ixritra/Data/GIS", false);
            if (umn == uint.MaxValue)
                return SPFType.Unknown;

            // check to see if it has a 'GIS Type' Class
            var typeAttribUmn = meta.hResolveUMN(umn, Ixritra.Engine.Core.SWIG.META_OBJECT_TYPE.GS_ATTRIB, "ATTRIB:/Ixritra/Data/GIS/Type", false);
            if (typeAttribUmn == uint.MaxValue)
                return SPFType.Unknown;

            // get the type and compare it to shp or tab
            string type = string.Empty;
            // Buffer for the attribute text; the value is read back from m_strRef after the call.
            UTF8RefString refType = new UTF8RefString(type, 1040);
            meta.sGetAttribString(umn, typeAttribUmn, ref refType, 1040);
            type = refType.m_strRef;
            // The comparison ignores case, so SHP and Shp match as well.
            if (type.Equals(_n("shp"), StringComparison.OrdinalIgnoreCase))
                return SPFType.Shape;
            if (type.Equals(_n("tab"), StringComparison.OrdinalIgnoreCase))
                return SPFType.Tab;
            return SPFType.Unknown;
        }
        /// <summary>
        /// Returns its argument unchanged; it wraps literal strings in this file.
        /// </summary>
        public static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }
    }

    [Translation("core", "GX/DappleGetData")]
    internal class DownloadSPFInArcMap : DownloadSPF
    {
        public DownloadSPFInArcMap(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, string _filename) 
            : base(_datasetServerLink, _extractInformation, _filename)
        {
        }

        /// <summary>
        /// Always downloads shapefiles. Unless a stop was requested, it then passes them to ArcMAP
        /// as one pipe-terminated list.
        /// </summary>
        public override DownloadResult Download()
        {
            var result = DownloadResult.Success;
            try
            {
                CSYS.AddLineageParameter(@"FIND_DATA::File", directoryName);

                extractInformation.SetLineageParameter();
                DownloadShapeFile();

                if (CSYS.iCheckStop() != 1)
                {
                    if (shapefiles != null)
                    {
                        listOfShapeFiles = string.Empty;
                        foreach (var shapefile in shapefiles)
                        {
                            // Each name is followed by a pipe. E.g. a.shp and b.shp give
                            // a.shp|b.shp|, and the count passed on is 12, the string's length.
                            listOfShapeFiles += string.Format(_n("{0}|"), shapefile);
                        }

                        numberOfShapeFiles = listOfShapeFiles.Length;

                        CARCMAP.iLoadSPF(listOfShapeFiles, numberOfShapeFiles);
                    }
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

            return result;
        }
    }

    [Translation("core", "GX/DappleGetData")]
    internal class DownloadSPFInMapInfo : DownloadSPF
    {

        public DownloadSPFInMapInfo(DatasetServerLink _datasetServerLink, DatasetExtractInformation _extractInformation, string _filename) 
            : base(_datasetServerLink, _extractInformation, _filename)
        {
        }

        public override DownloadResult Download()
        {
            var result = DownloadResult.Success;
            try
            {
                CSYS.AddLineageParameter(@"FIND_DATA::File", directoryName);
                extractInformation.SetLineageParameter();
                // The server configuration is fetched twice, once for each part of the version.
                var serverMajorVersion = datasetServerLink.GetServerConfiguration().MajorVersion;
                var serverMinorVersion = datasetServerLink.GetServerConfiguration().MinorVersion;
                // The native zip download is used only for 12.1, or for 11.1 and later 11.x. E.g.
                // 11.3 goes native, while 12.0 and 10.5 use the GIS TAB export.
                bool serverSupportsNativeFormat = (serverMajorVersion == 12 && serverMinorVersion == 1) || (serverMajorVersion == 11 && serverMinorVersion >= 1);

                if (serverSupportsNativeFormat)
                {
                    DownloadNativeTABFile();
                    // Both paths queue the same TAB path for MapInfo to open.
                    ListOfFilesToDisplayInMapInfo.Add(tabFilename);
                }
                else
                {
                    DownloadTABFile();
                    ListOfFilesToDisplayInMapInfo.Add(tabFilename);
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

            return result;
        }
    }
}
