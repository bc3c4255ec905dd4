using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;

using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.DappleGetData.FileConnectors;

using GeoEngine.Core.GXNet;

using Microsoft.Win32;

using SWIG = Ixritra.Engine.Core.SWIG;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    // the alias again inside the namespace: Ixritra.SWIG (an enclosing name) hides the file-level one
    using SWIG = Ixritra.Engine.Core.SWIG;
    /// <summary>
    /// Little singleton to hold various configuration information.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    internal static class Configuration
    {
        #region Private Fields

        /// <summary>
        /// HttpTimeout is in milliseconds, so this default is 100000 ms, which is 100 seconds.
        /// </summary>
        private const int DEFAULT_TIMEOUT = 100000;

        // file path to metadata directory
        private static string metadataDirectory = String.Empty;

        // path to the resource files (images)
        private static string resourceFilesDirectory = String.Empty;

        // user setting directory
        private static string baseDirectory;

        // name of the file to persist text strings
        private static string savedTextSearchesFilename = Path.Combine(UserSettingsDirectory, "settings", "textsearch.txt");

        // saved text searches
        private static List<String> savedTextSearches = new List<string>();

        #endregion

        /// <summary>
        /// Initializes static members of the <see cref="Configuration"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Reviewed. Suppression is OK here.")]
        static Configuration()
        {
            // This must be assigned before the next statement, which copies HttpTimeout into the
            // search utility. Until then it still holds 0.
            HttpTimeout = DEFAULT_TIMEOUT;

            // Sets the timeout for the SOAP calls (through DappleSearchAPISwig)
            Ixritra.DappleSearch.Utility.Timeout = HttpTimeout;

            // This is resolved once, when the class is first used. ResourceFilesDirectory only
            // hands back this cached value.
            CSYS.IGetDirectory(7, ref resourceFilesDirectory);
        }

        /// <summary>
        /// Translates the given string.
        /// </summary>
        private static string _(string stringToBeTranslated)
        {
            return LanguageUtil.Translate(stringToBeTranslated, typeof(Configuration));
        }

        /// <summary>
        /// Marks a string as not to be translated.
        /// </summary>
        private static string _n(string stringToBeTranslated)
        {
            // Returns the text unchanged. Wrapping a literal in _n marks it as a fixed key that
            // must not be translated, like the registry value name read in BaseDirectory.
            return stringToBeTranslated;
        }

        /// <summary>
        /// Clears the cached base directory.
        /// </summary>
        public static void ClearBaseDirectory()
        {
            // The next BaseDirectory read resolves the path again from the host instead of
            // returning the cached one.
            baseDirectory = null;
        }

        /// <summary>
        /// Gets the user settings directory.
        /// </summary>
        public static string UserSettingsDirectory
        {
            get
            {
                // This is recomputed on every call. The saved-searches file path is built from it
                // in a static field initializer, so that file path is fixed when the type loads.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ixritra Inc", "Seeker");
            }
        }

        /// <summary>
        /// Gets the metadata directory.
        /// </summary>
        public static string MetadataDirectory
        {
            get
            {
                // Filled lazily on first read. The folder itself is not created here.
                if (String.IsNullOrEmpty(metadataDirectory))
                {
                    metadataDirectory = Path.Combine(UserSettingsDirectory, "metadata");
                }

                return metadataDirectory;
            }
        }

        /// <summary>
        /// Gets the seeker settings file.
        /// </summary>
        public static string PerInstallationSettingsFileName
        {
            get
            {
                string commonCoreInstallationPath = string.Empty;

                // Asked of the host on every access and never cached.
                CSYS.IGetDirectory(204, ref commonCoreInstallationPath);

                return Path.Combine(commonCoreInstallationPath, "seekersettings.xml");
            }
        }

        /// <summary>
        /// Gets the resource files directory.
        /// </summary>
        public static string ResourceFilesDirectory
        {
            get { return resourceFilesDirectory; }
        }

        /// <summary>
        /// Determines whether this instance is ARC gis.
        /// </summary>
        public static bool bIsArcGIS()
        {
            // Both the ArcPro and ArcGis installer products count as ArcGIS here.
            if (Ixritra.Core.BuildInfo.GetSingleInstallerProduct() == Ixritra.Core.SingleInstallerProductType.ArcPro ||
                Ixritra.Core.BuildInfo.GetSingleInstallerProduct() == Ixritra.Core.SingleInstallerProductType.ArcGis)
            {
                return true;
            }

            return false;
        }

        public static bool bIsMapInfo()
        {
            if (Ixritra.Core.BuildInfo.GetSingleInstallerProduct() == Ixritra.Core.SingleInstallerProductType.MapInfo)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the base directory.
        /// </summary>
        public static string BaseDirectory
        {
            get
            {
                // An empty string counts as unset. A path blanked in the ArcGIS branch is
                // therefore looked up again on every call.
                if (!String.IsNullOrEmpty(baseDirectory))
                {
                    return baseDirectory;
                }

                if (bIsMapInfo() == true)
                {
                    CSYS.GtString("MAPINFO_DAP_CLIENT", "WORKING_DIR", ref baseDirectory);

                    // Guarantees a trailing separator, so a file name can be appended to the
                    // MapInfo working folder directly.
                    if (!baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        baseDirectory += Path.DirectorySeparatorChar;
                    }
                }
                else if (bIsArcGIS() == true)
                {
                    // The host directory is taken first, then compared with the ArcGIS install
                    // folder plus "bin\" from the machine registry. A missing key or value leaves
                    // the host result as is.
                    CSYS.IGetDirectory(0, ref baseDirectory);
                    RegistryKey reg = Registry.LocalMachine;

                    if (reg != null)
                    {
                        RegistryKey esriKey = reg.OpenSubKey(@"software\esri\arcgis");
                        if (esriKey != null)
                        {
                            string arcgisBinPath = esriKey.GetValue(_n("InstallDir")) as string;
                            if (arcgisBinPath != null)
                            {
                                // Add the bin directory at the end of the string, to reflect the bin directory in baseDirectory
                                arcgisBinPath = Path.Combine(arcgisBinPath,@"bin\");

                                // ArcGIS base directory points to the same directory as arcgis install directory/bin
                                // In that case, don't override the base directory returned from CSYS
                                if (arcgisBinPath.Equals(baseDirectory, StringComparison.OrdinalIgnoreCase))
                                {
                                    // When the two paths match, the result is empty, and the cache
                                    // check above treats it as not yet resolved.
                                    baseDirectory = String.Empty;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // All other hosts use the host directory unchanged.
                    CSYS.IGetDirectory(0, ref baseDirectory);
                }

                return baseDirectory;
            }
        }

        #region Http Timeout

        /// <summary>
        /// Gets the timeout value used for SOAP calls to the database.
        /// </summary>
        /// <value>The timeout value in miliseconds.</value>
        public static Int32 HttpTimeout { get; private set; }

        #endregion

        #region Setup Extents from Calling Program

        /// <summary>
        /// Defines whether the Extents have already been set by the calling program or not
        /// </summary>
        public static bool AlreadySetupExtentsFromCallingProgram { get; set; }

        /// <summary>
        /// Defines whether there is an open map open in the calling program or not
        /// </summary>
        public static bool HasOpenMap { get; set; }

        /// <summary>
        /// Defines if we are using the extents from a currently open map opened in the
        /// calling program or not.  If we have defined an AOI, this should be False.
        /// </summary>
        public static bool UsingMapExtents { get; set; }

        /// <summary>
        /// The Coordinate System, as set in the calling program
        /// </summary>
        public static SWIG.IIPJ OpenMapCoordinateSystem { get; set; }

        /// <summary>
        /// Because of the GX.Net vs SWIG difference, and as we watn to encapsulate the content
        /// of this class in a single class, and not yet another class, this method will create
        /// and return the c_ipj - NOTE: it will create it, so remember to dispose it when finished.
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Reviewed. Suppression is OK here.")]
        public static GeoEngine.Core.GXNet.CIPJ Create_OpenMapCoordinateSystem_CIPJ()
        {
            // With no coordinate system set, WGS84 is stored here and kept for later calls. The
            // returned CIPJ is a new object the caller must dispose. The stored IIPJ stays owned
            // by this class.
            if (OpenMapCoordinateSystem == null)
            {
                OpenMapCoordinateSystem = Ixritra.Engine.Core.SWIG.IIPJ.ipCreate();
                OpenMapCoordinateSystem.MakeWGS84();
            }

            return DownloadHelpers.CreateCIPJFromIIPJ(OpenMapCoordinateSystem);
        }

        /// <summary>
        /// The minx value of the Extents as set in the calling program
        /// </summary>
        public static double OpenMapMinX { get; set; }

        /// <summary>
        /// The maxx value of the Extents as set in the calling program
        /// </summary>
        public static double OpenMapMaxX { get; set; }

        /// <summary>
        /// The miny value of the Extents as set in the calling program
        /// </summary>
        public static double OpenMapMinY { get; set; }

        /// <summary>
        /// The maxy value of the Extents as set in the calling program
        /// </summary>
        public static double OpenMapMaxY { get; set; }

        /// <summary>
        /// The minz value of the Extents as set in the calling program
        /// </summary>
        public static double OpenMapMinZ { get; set; }

        /// <summary>
        /// The maxz value of the Extents as set in the calling program
        /// </summary>
        public static double OpenMapMaxZ { get; set; }

        /// <summary>
        /// The file name of the open map in the calling program
        /// </summary>
        public static string OpenMapFileName { get; set; }

        /// <summary>
        /// Clears the extents from calling program
        /// </summary>
        public static void ClearExtentsFromCallingProgram()
        {
            // UsingMapExtents is reset here but not in SetupExtentsFromCallingProgram.
            HasOpenMap = false;
            UsingMapExtents = false;

            if (OpenMapCoordinateSystem != null)
            {
                // Destroy frees the underlying object. Nulling the reference afterwards keeps a
                // later clear from destroying it twice.
                OpenMapCoordinateSystem.Destroy();
            }

            OpenMapCoordinateSystem = null;
            // -1e32 is the "no value" marker. SetupExtentsFromCallingProgram tests for the same
            // marker before accepting saved AOI extents.
            OpenMapMinX = -1e32;
            OpenMapMinY = -1e32;
            OpenMapMinZ = -1e32;
            OpenMapMaxX = -1e32;
            OpenMapMaxY = -1e32;
            OpenMapMaxZ = -1e32;
            OpenMapFileName = string.Empty;
        }

        /// <summary>
        /// Will setup the open map, open map extents and AOI extents
        /// </summary>
        /// <returns>False if the user cancels the area selection, otherwise True</returns>
        public static bool SetupExtentsFromCallingProgram()
        {
            // Stays true unless the user cancels area selection, so failures that are not cancels
            // still return true.
            bool bShowOutputMessage = true;
            HasOpenMap = false;

            // The same reset as ClearExtentsFromCallingProgram, except UsingMapExtents keeps its
            // previous value unless a valid AOI sets it below.
            if (OpenMapCoordinateSystem != null)
            {
                OpenMapCoordinateSystem.Destroy();
            }

            OpenMapCoordinateSystem = null;
            OpenMapMinX = -1e32;
            OpenMapMinY = -1e32;
            OpenMapMinZ = -1e32;
            OpenMapMaxX = -1e32;
            OpenMapMaxY = -1e32;
            OpenMapMaxZ = -1e32;
            OpenMapFileName = string.Empty;

            // The locals start at the marker. On the AOI path only X and Y are read, so both Z
            // values stay at -1e32.
            double minx = -1e32;
            double miny = -1e32;
            double minz = -1e32;
            double maxx = -1e32;
            double maxy = -1e32;
            double maxz = -1e32;

            string sIPJProjection = String.Empty;
            string sIPJDatum = String.Empty;
            string sIPJGXLocalDatumFile = String.Empty;
            string sIPJGXUnits = String.Empty;
            string sIPJGXMethod = String.Empty;

            // Only a value of exactly 1 uses the saved AOI. Any other value, including 0, asks the
            // host for the current view.
            int bGetExtentsFromAOI = CSYS.iGetInt("DAPGETDATA", "AOI_SET");
            if (bGetExtentsFromAOI == 1)
            {
                // An AOI has been defined, so read its extents and coordinate system from the settings
                minx = CSYS.rGetReal("DAPGETDATA", "AOI_MINX");
                miny = CSYS.rGetReal("DAPGETDATA", "AOI_MINY");
                maxx = CSYS.rGetReal("DAPGETDATA", "AOI_MAXX");
                maxy = CSYS.rGetReal("DAPGETDATA", "AOI_MAXY");
                CSYS.GtString("DAPGETDATA", "AOI_IPJ_PROJ", ref sIPJProjection);
                CSYS.GtString("DAPGETDATA", "AOI_IPJ_DATUM", ref sIPJDatum);
                CSYS.GtString("DAPGETDATA", "AOI_IPJ_METHOD", ref sIPJGXMethod);
                CSYS.GtString("DAPGETDATA", "AOI_IPJ_LOCAL_DATUM", ref sIPJGXLocalDatumFile);
                CSYS.GtString("DAPGETDATA", "AOI_IPJ_UNITS", ref sIPJGXUnits);

                // A temporary object, destroyed after the checks. A separate copy is stored so
                // OpenMapCoordinateSystem survives that Destroy.
                SWIG.IIPJ iIPJ = Ixritra.Engine.Core.SWIG.IIPJ.ipCreate();
                iIPJ.sSetGXF(sIPJProjection, sIPJDatum, sIPJGXMethod, sIPJGXUnits, sIPJGXLocalDatumFile);

                // A void source type means the saved settings gave no usable projection. Nothing
                // is stored, HasOpenMap stays false, and true is still returned.
                if (iIPJ.eSourceType() != SWIG.IPJ_TYPE.IPJ_TYPE_VOID)
                {
                    // If any one coordinate still holds the marker, the AOI counts as incomplete
                    // and is ignored.
                    if (minx != -1e32 && miny != -1e32 && maxx != -1e32 && maxy != -1e32)
                    {
                        OpenMapCoordinateSystem = Ixritra.Engine.Core.SWIG.IIPJ.ipCreate();
                        OpenMapCoordinateSystem.sCopy(iIPJ);

                        OpenMapMaxX = maxx;
                        OpenMapMaxY = maxy;
                        OpenMapMaxZ = maxz;
                        OpenMapMinX = minx;
                        OpenMapMinY = miny;
                        OpenMapMinZ = minz;
                        HasOpenMap = true;
                        UsingMapExtents = true;
                    }
                }

                iIPJ.Destroy();
            }
            else
            {
                // get them the area using their current view on the map
                CIPJ destIPJ = CIPJ.Create();
                CPLY polygon = CPLY.Create();
                // A result of 1 means an area was picked, and -1 means the user cancelled. Any
                // other result leaves the cleared extents in place and returns true.
                int result = Ixritra.Desktop.GXNet.CGUI.iGetAreaOfInterest3D(null, ref minx, ref miny, ref minz, ref maxx, ref maxy, ref maxz, polygon, destIPJ);

                if (result == 1)
                {
                    string sIPJDefinition = string.Empty;
                    // The host's coordinate system is passed over as XML because the GX.Net and
                    // SWIG wrappers are separate types.
                    destIPJ.IGetXML(ref sIPJDefinition);

                    OpenMapCoordinateSystem = Ixritra.Engine.Core.SWIG.IIPJ.ipCreate();
                    OpenMapCoordinateSystem.sImportGeoXMLStr(sIPJDefinition);
                    OpenMapMaxX = maxx;
                    OpenMapMaxY = maxy;
                    OpenMapMaxZ = maxz;
                    OpenMapMinX = minx;
                    OpenMapMinY = miny;
                    OpenMapMinZ = minz;
                    HasOpenMap = true;

                    Ixritra.Desktop.GXNet.CEMAP currentMap = null;

                    try
                    {
                        // The map name is optional. Any failure here only leaves the file name
                        // empty; the extents are already stored.
                        currentMap = Ixritra.Desktop.GXNet.CEMAP.Current();
                        string mapName = string.Empty;
                        currentMap.IGetName(ref mapName);
                        OpenMapFileName = mapName;
                    }
                    catch
                    {
                        OpenMapFileName = string.Empty;
                    }
                }
                else if (result == -1)
                {
                    bShowOutputMessage = false;
                }

                // Reached for every result value, so both host objects are released whether or not
                // an area was picked.
                destIPJ.Dispose();
                polygon.Dispose();
            }

            // Set on every path that returns, including cancel and an unusable AOI.
            AlreadySetupExtentsFromCallingProgram = true;

            return bShowOutputMessage;
        }

        #endregion

        #region Saved User Settings

        /// <summary>
        /// Gets the previous search terms.
        /// </summary>
        /// <value>The previous saved search.</value>
        public static List<string> SavedTextSearches
        {
            // This is the live list, so any change to it is what SaveTextSearches writes.
            get { return savedTextSearches; }
        }

        /// <summary>
        /// Loads the saved text searches from the %APPDATA%\Ixritra Inc\Seeker\settings folder.
        /// </summary>
        public static void LoadTextSearches()
        {
            try
            {
                // A missing file leaves the list untouched. Loaded lines are appended to what is
                // already there, and AddTextSearch drops blank lines and repeats.
                if (File.Exists(savedTextSearchesFilename))
                {
                    // UTF-16 little-endian. It must match the encoding SaveTextSearches writes
                    // with.
                    using (StreamReader reader = new StreamReader(savedTextSearchesFilename, Encoding.Unicode))
                    {
                        while (!reader.EndOfStream)
                        {
                            string str = reader.ReadLine();
                            AddTextSearch(str);
                        }
                    }
                }
            }
            catch
            {
                // just swallow it if we have trouble getting the persisted setting into the application
            }
        }

        /// <summary>
        /// Saves the text searches.
        /// </summary>
        public static void SaveTextSearches()
        {
            try
            {
                // false overwrites the whole file each time, writing one search per line in the
                // list's order.
                using (StreamWriter writer = new StreamWriter(savedTextSearchesFilename, false, Encoding.Unicode))
                {
                    foreach (string search in savedTextSearches)
                    {
                        writer.WriteLine(search);
                    }
                }
            }
            catch
            {
                // just swallow it if we have trouble persisting the setting
            }
        }

        /// <summary>
        /// Adds the saved text search.
        /// </summary>
        /// <param name="searchString">The search string.</param>
        /// <returns>Returns true if the search was added, false if it was empty or already in the list.</returns>
        public static bool AddTextSearch(string searchString)
        {
            // Null, empty and whitespace-only strings are never stored.
            if (String.IsNullOrWhiteSpace(searchString))
            {
                return false;
            }
            
            // Contains uses ordinal, case-sensitive string equality, so "Gold" and "gold" are both
            // kept.
            if (!savedTextSearches.Contains(searchString))
            {
                savedTextSearches.Add(searchString);
                return true;
            }

            return false;
        }

        #endregion
    }
}
