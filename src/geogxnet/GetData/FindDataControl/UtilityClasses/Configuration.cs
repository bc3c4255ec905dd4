/*
 * Keeps the find-data control's lasting configuration in static state and moves it between XML
 * files and the control. Load fills the control's server lists from the server file, or from an
 * older file beside the assembly if that is missing. It adds stock servers where a list or
 * image-server type is empty, then applies the per-installation settings and the host-specific
 * settings file. Save writes the same three files back in the layout the loaders read.
 * HttpTimeout, the remembered dialog size and the open-map extent properties are shared static
 * values for other code, and SetupExtentsFromCallingProgram fills the extents. BaseDirectory is
 * worked out from the host and cached until Load clears it, and GetDapDataSetPermissions fills a
 * permission list for one dataset.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;
using Ixritra.Dap;
using Ixritra.Dap.Common;
using Ixritra.DappleSearch;
using Ixritra.DappleSearch.DataStore;
using Ixritra.DappleSearchClient;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Seeker;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses
{
    using FindDataControl = Ixritra.GX.Seeker.FindDataControl;

    /// <summary>
    /// Every member is static, so all callers in the process share one copy of the timeout, dialog
    /// size, open-map extent and BaseDirectory cache. The class type is what _ passes to
    /// LanguageUtil.Translate as its lookup context.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    static class Configuration
    {
        /// <summary>
        /// Helper function for the translation files
        /// </summary>
        private static string _(string stringToBeTranslated)
        {
            // Passes typeof(Configuration) so the text is looked up for this class; in the code
            // shown, it is used only for the display names of the stock WMS servers.
            return LanguageUtil.Translate(stringToBeTranslated, typeof(Configuration));
        }

        /// <summary>
        /// Method to mark strings as hard coded - adding "_n(" around the string.
        /// </summary>
        /// <param name="stringToBeTranslated"></param>
        /// <returns></returns>
        private static string _n(string stringToBeTranslated)
        {
            // Returns the argument unchanged; wrapping a literal in _n marks it as text that must
            // stay as written, such as XML element names and permission names that are compared or
            // written verbatim.
            return stringToBeTranslated;
        }

        #region Constants
        /// <summary>
        /// Default HTTP timeout in milliseconds, so 100000 ms is 100 s. The static constructor
        /// applies it, and SavePerInstallationSettings writes an httpTimeout element only when the
        /// current value differs from it, so a settings file without that element loads back to
        /// this default.
        /// </summary>
        const int DEFAULT_TIMEOUT = 100000;
        #endregion

        #region Fields
        /// <summary>
        /// Cache behind BaseDirectory. A non-empty value is returned as is, while an empty or null
        /// value makes the getter query the host again; Load resets it to empty after loading.
        /// </summary>
        private static string baseDirectory;
        /// <summary>
        /// These paths are computed once, when the class is first used, from UserSettingsDirectory;
        /// the settings subfolder is created on save if it does not exist. One server list serves
        /// every host, while one of the three settings files below is chosen per host by bIsArcGIS
        /// and bIsMapInfo.
        /// </summary>
        private static string serverListFilename = Path.Combine(UserSettingsDirectory, @"settings\servers.xml");
        private static string ixritraSettingsFilename = Path.Combine(UserSettingsDirectory, @"settings\ixritraSettings.xml");        
        private static string arcgisSettingsFilename = Path.Combine(UserSettingsDirectory, @"settings\esriSettings.xml");
        private static string mapinfoSettingsFilename = Path.Combine(UserSettingsDirectory, @"settings\mapinfoSettings.xml");

        /// <summary>
        /// Filename of the last used search criteria.
        /// </summary>
        public static string LastSearchCriteriaFilename = Path.Combine(UserSettingsDirectory, @"settings\lastsearchcriteria.mdqy");

        #endregion

        /// <summary>
        /// Runs before the first member access, so HttpTimeout and the search utility's Timeout
        /// both start at DEFAULT_TIMEOUT until LoadPerInstallationSettings reads a stored value.
        /// </summary>
        static Configuration()
        {
            HttpTimeout = DEFAULT_TIMEOUT;
            // The search utility's Timeout is a separate property that holds its own value, so it
            // is assigned here and again wherever HttpTimeout changes to keep the two equal.
            Ixritra.DappleSearch.Utility.Timeout = HttpTimeout;
        }
        
        #region Properties

        /// <summary>
        /// The directory to store the user settings.
        /// </summary>
        public static string UserSettingsDirectory
        {
            get
            {
                // Built from the per-user application data folder, so each Windows user gets
                // separate server lists and settings; the path is rebuilt on each call but depends
                // only on that folder.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Ixritra Inc\Seeker");   
            }
        }

        /// <summary>
        /// Returns the full filename (including path) to the Per Installation settings file.
        /// </summary>
        public static string PerInstallationSettingsFileName
        {
            get
            {
                // Starts empty and is filled through the ref argument by CSYS.IGetDirectory for
                // Constant.SYS_DIR_USER; the file sits under its ini subfolder, apart from the
                // per-user files under UserSettingsDirectory.
                var userDirectory = string.Empty;
                CSYS.IGetDirectory(Constant.SYS_DIR_USER, ref userDirectory);

                return Path.Combine(userDirectory, @"ini\seekersettings.xml");
            }
        }

        public static bool bIsArcGIS()
        {
            var sLicenseClass = "";

            // The license class comes back through the ref argument and is matched against the
            // literal ignoring case, so any other class, including an empty string, gives false.
            CSYS.IGetLicenseClass(ref sLicenseClass);
            if (String.Compare(sLicenseClass.ToString(), "arcgis", true) == 0)
            {
                return (true);
            }

            return (false);
        }

        public static bool bIsMapInfo()
        {
            var iMapInfoClient = 0;

            // Any positive value stored under DAPGETDATA / MAPINFO_CLIENT counts as true; zero or
            // a negative value gives false. BaseDirectory tests this before bIsArcGIS, while
            // LoadSettings and SaveSettings test it after, so if both were true the two places
            // would take different branches.
            iMapInfoClient = CSYS.iGetInt("DAPGETDATA", "MAPINFO_CLIENT");
            if (iMapInfoClient > 0)
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// The base directory for Ixritra ... probably C:\Program Files\Ixritra\Desktop Applications.
        /// </summary>
        public static string BaseDirectory
        {
            get
            {
                // The cached value short-circuits the host queries. Only a non-empty value counts
                // as cached, so an empty result from the branches below is worked out again on the
                // next call.
                if (!string.IsNullOrEmpty(baseDirectory))
                {
                    return baseDirectory;
                }

                // The host picks the source: the bIsMapInfo host reads MAPINFO_DAP_CLIENT /
                // WORKING_DIR, while the bIsArcGIS host and any other host read the directory for
                // Constant.SYS_DIR_LOCAL.
                if (bIsMapInfo())
                {
                    CSYS.GtString("MAPINFO_DAP_CLIENT", "WORKING_DIR", ref baseDirectory);
                    // Ensures a trailing separator so callers can append file names directly; for
                    // example, C:\Work becomes C:\Work\, and C:\Work\ is left as it is.
                    if (!(baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)))
                    {
                        baseDirectory += Path.DirectorySeparatorChar.ToString();
                    }
                }
                else if (bIsArcGIS())
                {
                    CSYS.IGetDirectory(Constant.SYS_DIR_LOCAL, ref baseDirectory);

                    // Need to add bin to this then remove if it equals the ARCGIS bin - that is used by the seperate plugin program only.
                    var localMachine = Registry.LocalMachine;
                    if (localMachine != null)
                    {
                        var arcgisKey = localMachine.OpenSubKey("software\\esri\\arcgis");
                        if (arcgisKey != null)
                        {
                            // InstallDir is read from a local machine registry key; a missing key,
                            // a missing value or a value that is not a string skips the comparison
                            // and keeps the SYS_DIR_LOCAL directory.
                            var path = arcgisKey.GetValue(_n("InstallDir")) as string;

                            if (path != null)
                            {
                                // Path.Combine with the trailing separator turns an install
                                // directory of C:\X into C:\X\bin\, and the result is cleared only
                                // if the local directory equals that exactly, ignoring case. A
                                // local directory such as C:\X\bin, without the final separator,
                                // does not match.
                                path = Path.Combine(path, @"bin\");
                                if (path.Equals(baseDirectory, StringComparison.OrdinalIgnoreCase))
                                {
                                    baseDirectory = string.Empty;
                                }
                            }
                        }
                    }

                }
                else
                {
                    CSYS.IGetDirectory(Constant.SYS_DIR_LOCAL, ref baseDirectory);
                }

                // May be empty in the cleared case, and then every later access repeats the host
                // and registry queries, because the cache test treats empty as unset.
                return baseDirectory;
            }
        }

        /// <summary>
        /// Is an initial dialog size defined? Based on size of the dialog when closed and remembered.
        /// </summary>
        public static bool HaveInitialDialogSize { get; private set; }

        /// <summary>
        /// The initial width of the dialog, based on the size of the dialog when closed and remembered.
        /// </summary>
        public static int InitialDialogWidth { get; private set; }

        /// <summary>
        /// The initial height of the dialog, based on the size of the dialog when closed and remembered.
        /// </summary>
        public static int InitialDialogHeight { get; private set; }

        ///<summary>
        /// Server timeout value in milliseconds
        ///</summary>
        public static int HttpTimeout { get; private set; }

        /// <summary>
        /// Has the extents and map details of the map in the calling open mapping program been setup.
        /// </summary>
        public static bool AlreadySetupExtentsFromCallingProgram { get; set; }

        /// <summary>
        /// Is there an open map in ArcGIS, MapInfo, Ixritra and what is extent, coordinate system, and map file name if there is.
        /// </summary>
        public static bool HasOpenMap { get; set; }

        /// <summary>
        /// If there is an open map, what is the coordinate system of the open map.
        /// </summary>
        public static CIPJ OpenMapCoordinateSystem { get; set; }

        /// <summary>
        /// If there is an open map, what is the smallest x of the open map.
        /// </summary>
        public static double OpenMapMinX { get; set; }

        /// <summary>
        /// If there is an open map, what is the largest x of the open map.
        /// </summary>
        public static double OpenMapMaxX { get; set; }

        /// <summary>
        /// If there is an open map, what is the smallest y of the open map.
        /// </summary>
        public static double OpenMapMinY { get; set; }

        /// <summary>
        /// If there is an open map, what is the largest y of the open map.
        /// </summary>
        public static double OpenMapMaxY { get; set; }

        /// <summary>
        /// If there is an open map, what is the smallest z of the open map.
        /// </summary>
        public static double OpenMapMinZ { get; set; }

        /// <summary>
        /// If there is an open map, what is the largest z of the open map.
        /// </summary>
        public static double OpenMapMaxZ { get; set; }

        /// <summary>
        /// If there is an open map, what is the full filename of the open map.
        /// </summary>
        public static string OpenMapFileName { get; set; }

        #endregion

        #region General Program Setup and Defaults
        /// <summary>
        /// clear the extents and map details of the map in the calling open mapping program.
        /// </summary>
        public static void ClearExtentsFromCallingProgram()
        {
            // Marks no map as open and puts every extent back to the Constant.GS_R8DM sentinel.
            // Unlike SetupExtentsFromCallingProgram, it leaves
            // AlreadySetupExtentsFromCallingProgram as it was.
            HasOpenMap = false;
            OpenMapCoordinateSystem = null;
            OpenMapMinX = Constant.GS_R8DM;
            OpenMapMinY = Constant.GS_R8DM;
            OpenMapMinZ = Constant.GS_R8DM;
            OpenMapMaxX = Constant.GS_R8DM;
            OpenMapMaxY = Constant.GS_R8DM;
            OpenMapMaxZ = Constant.GS_R8DM;
            OpenMapFileName = string.Empty;
        }



        /// <summary>
        /// Setup the extents of the map in the calling open mapping program.
        /// </summary>
        public static bool SetupExtentsFromCallingProgram()
        {
            // The result is false only when the area-of-interest prompt is cancelled. Every other
            // outcome returns true, including the cases where no extent is accepted and HasOpenMap
            // stays false.
            var ret = true;
            // Clearing first means that if neither branch accepts an extent, callers see the same
            // empty state ClearExtentsFromCallingProgram gives, not values left from an earlier
            // call.
            HasOpenMap = false;
            OpenMapCoordinateSystem = null;
            OpenMapMinX = Constant.GS_R8DM;
            OpenMapMinY = Constant.GS_R8DM;
            OpenMapMinZ = Constant.GS_R8DM;
            OpenMapMaxX = Constant.GS_R8DM;
            OpenMapMaxY = Constant.GS_R8DM;
            OpenMapMaxZ = Constant.GS_R8DM;
            OpenMapFileName = string.Empty;

            // The locals start at Constant.rDUMMY, not the GS_R8DM used for the properties, and
            // the first branch tests against rDUMMY to tell whether a bound was supplied.
            double mnx = Constant.rDUMMY, mny = Constant.rDUMMY, mnz = Constant.rDUMMY, mxx = Constant.rDUMMY, mxy = Constant.rDUMMY, mxz = Constant.rDUMMY;
            string projection = string.Empty, datum = string.Empty, method = string.Empty, ldatum = string.Empty, units = string.Empty;

            // A value of exactly 1 under DAPGETDATA / AOI_SET takes the area of interest from
            // stored values instead of prompting; any other value, including 0, goes to the
            // interactive branch.
            var useSeperateProcess = CSYS.iGetInt("DAPGETDATA", "AOI_SET");
            if (useSeperateProcess == 1)
            {
                // Only the X and Y bounds are read here, so mnz and mxz keep their rDUMMY starting
                // values, and those are what OpenMapMinZ and OpenMapMaxZ receive below.
                mnx = CSYS.rGetReal("DAPGETDATA", "AOI_MINX");
                mny = CSYS.rGetReal("DAPGETDATA", "AOI_MINY");
                mxx = CSYS.rGetReal("DAPGETDATA", "AOI_MAXX");
                mxy = CSYS.rGetReal("DAPGETDATA", "AOI_MAXY");
                // The five strings are read as projection, datum, method, local datum and units,
                // but SetGXF below receives units before local datum; keep that argument order
                // when changing either side.
                CSYS.GtString("DAPGETDATA", "AOI_IPJ_PROJ", ref projection);
                CSYS.GtString("DAPGETDATA", "AOI_IPJ_DATUM", ref datum);
                CSYS.GtString("DAPGETDATA", "AOI_IPJ_METHOD", ref method);
                CSYS.GtString("DAPGETDATA", "AOI_IPJ_LOCAL_DATUM", ref ldatum);
                CSYS.GtString("DAPGETDATA", "AOI_IPJ_UNITS", ref units);

                // The temporary projection is disposed when the using block ends, so a new CIPJ is
                // created and the values are copied into it before it is stored in
                // OpenMapCoordinateSystem.
                using (var ipj = CIPJ.Create())
                {
                    ipj.SetGXF(projection, datum, method, units, ldatum);
                    // An extent is accepted only when the projection built from the strings has a
                    // source type other than IPJ_TYPE_NONE and all four X/Y bounds differ from
                    // rDUMMY. If either test fails, the method still returns true but HasOpenMap
                    // stays false.
                    if (ipj.iSourceType() != Constant.IPJ_TYPE_NONE && mny != Constant.rDUMMY && mnx != Constant.rDUMMY && mxx != Constant.rDUMMY && mxy != Constant.rDUMMY)
                    {
                        OpenMapCoordinateSystem = CIPJ.Create();
                        ipj.Copy(OpenMapCoordinateSystem);
                        OpenMapMaxX = mxx;
                        OpenMapMaxY = mxy;
                        OpenMapMaxZ = mxz;
                        OpenMapMinX = mnx;
                        OpenMapMinY = mny;
                        OpenMapMinZ = mnz;
                        HasOpenMap = true;
                    }
                }
            }
            else
            {
                using (var aoiipj = CIPJ.Create())
                {
                    using (var aoiply = CPLY.Create())
                    {
                        // Passes null as the first argument and receives the 3D bounds through the
                        // ref locals, with aoiply and aoiipj filled in as well; the return code
                        // decides among the three outcomes below.
                        var ok = CGUI.iGetAreaOfInterest3D(null, ref mnx, ref mny, ref mnz, ref mxx, ref mxy, ref mxz, aoiply, aoiipj);
                        // Only AOI_RETURN_DEFINE stores the extent and marks the map open.
                        // AOI_RETURN_CANCEL makes the method return false, and any other code
                        // keeps the cleared state and returns true.
                        if (ok == Constant.AOI_RETURN_DEFINE)
                        {
                            OpenMapCoordinateSystem = CIPJ.Create();
                            // Copied into a newly created CIPJ because aoiipj is disposed when its
                            // using block ends.
                            aoiipj.Copy(OpenMapCoordinateSystem);
                            OpenMapMaxX = mxx;
                            OpenMapMaxY = mxy;
                            OpenMapMaxZ = mxz;
                            OpenMapMinX = mnx;
                            OpenMapMinY = mny;
                            OpenMapMinZ = mnz;
                            HasOpenMap = true;

                            CEMAP currentMap = null;
                            try
                            {
                                // The map name is optional: any exception while getting the
                                // current map or its name leaves OpenMapFileName empty, while the
                                // extent already stored stays in place.
                                currentMap = CEMAP.Current();
                                var sMapName = string.Empty;
                                currentMap.IGetName(ref sMapName);
                                OpenMapFileName = sMapName;
                            }
                            catch
                            {
                                OpenMapFileName = string.Empty;
                            }


                        }
                        else if (ok == Constant.AOI_RETURN_CANCEL)
                        {
                            ret = false;
                        }
                    }
                }
            }

            // Set on every path that reaches the end, cancel included, so callers can tell that
            // setup was attempted whether or not an extent was found.
            AlreadySetupExtentsFromCallingProgram = true;
            return ret;
        }
        #endregion

        #region Load/Save
        /// <summary>
        /// Load the configuration settings.
        /// </summary>
        /// <param name="findDataControl">The Find Data Control.</param>
        public static void Load(FindDataControl findDataControl)
        {
            // Order matters: servers first, then per-installation values such as the timeout and
            // dialog size, then the host-specific file with selections and keyword searches. Each
            // file reader swallows its own errors, so a missing or broken file leaves defaults in
            // place and does not stop the later steps.
            LoadDataSourceServers(findDataControl);
            LoadPerInstallationSettings(findDataControl);
            LoadSettings(findDataControl);
            // Clears the BaseDirectory cache so the next access works it out again from the
            // current host instead of reusing a value cached before loading.
            baseDirectory = string.Empty;
        }

        /// <summary>
        /// Load the data source servers from whatever storage provider it is (File).
        /// </summary>
        private static void LoadDataSourceServers(FindDataControl findDataControl)
        {
            // The current server file takes precedence, and the older file is read only when it
            // does not exist. Once SaveDataSourceServers has written the current file, the older
            // one is no longer consulted.
            if (File.Exists(serverListFilename))
            {
                LoadDataSourceServersFromFile(findDataControl, serverListFilename);
            }
            else
            {
                // OLD METHOD - WHEN SEEKER SEARCH HAD A CSV FILE READY TO SEARCH
                var oldServersFilename = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)), @"user\csv\Dap_Servers.xml");
                if (File.Exists(oldServersFilename))
                {
                    LoadDataSourceServersFromOldFile(findDataControl, oldServersFilename);
                }
            }

            // Stock servers fill only empty lists, so a saved list from which a stock server was
            // removed keeps it removed, as long as at least one server of that kind remains.
            if (findDataControl.ListOfDapServers.Count == 0)
            {
                AddStockDAPServers(findDataControl);
            }

            if (findDataControl.ListOfDesktopServers.Count == 0)
            {
                // This can still leave the desktop list empty, because AddStockDesktopServer adds
                // an entry only when a matching server process is running.
                AddStockDesktopServer(findDataControl);
            }

            // Each image server type is checked separately: stock WMS servers are added only when
            // no WMS entry exists, and stock ArcIMS servers only when no ArcIMS entry exists. For
            // example, a saved list holding one WMS server gets only the stock ArcIMS servers
            // added.
            var addWMSDefaults = true;
            var addArcIMSDefaults = true;
            for (var i = 0; i < findDataControl.ListOfImageServers.Count; ++i)
            {
                if (findDataControl.ListOfImageServers.GetServerType(findDataControl.ListOfImageServers.Urls[i]) == ImageServerManager.ImageServerType.WMS)
                {
                    addWMSDefaults = false;
                }
                else if (findDataControl.ListOfImageServers.GetServerType(findDataControl.ListOfImageServers.Urls[i]) == ImageServerManager.ImageServerType.ArcIMS)
                {
                    addArcIMSDefaults = false;
                }

                // Stops scanning once both types have been seen, since no later entry can change
                // either flag.
                if (!addWMSDefaults && !addArcIMSDefaults)
                {
                    break;
                }
            }

            if (addWMSDefaults)
            {
                AddStockWMSServers(findDataControl);              
            }

            if (addArcIMSDefaults)
            {
                AddStockArcIMSServers(findDataControl);
            }

            // if there is no default dap url set then it will be the first server in the list of dap urls
            if (string.IsNullOrEmpty(findDataControl.DefaultDapURL) && findDataControl.ListOfDapServers.Count > 0)
            {
                // Falls back to the first DAP URL when the file marked no default. The stock list
                // already sets its own default, so the fallback matters for loaded lists that lack
                // a default attribute.
                findDataControl.DefaultDapURL = findDataControl.ListOfDapServers.Urls[0];
            }
        }

        private static void LoadDataSourceServersFromOldFile(FindDataControl findDataControl, string oldServerFile)
        {
            // Any failure reading or parsing the older file is swallowed, and servers added before
            // the failure stay in the list.
            try
            {
                // Every server element anywhere in the older document that has a non-empty url
                // attribute is used; no default, selected or enabled flags are read from this
                // format.
                var doc = new XmlDocument();
                // A null resolver stops the document from fetching external resources that the
                // file refers to, such as a DTD.
                doc.XmlResolver = null;
                doc.Load(oldServerFile);

                var nl = doc.SelectNodes("//server");
                foreach (XmlNode node in nl)
                {
                    var url = node.Attributes.GetNamedItem("url");
                    if (url != null && !string.IsNullOrEmpty(url.Value))
                    {
                        findDataControl.AddDapURL(url.Value);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads the three sections of the current server file, any of which may be absent. Flag
        /// attributes are compared ignoring case against true.ToString() or false.ToString(), so
        /// True, true and TRUE all match, and other text is ignored. The whole read sits in one
        /// try, so an exception ends it silently and keeps the entries added before it.
        /// </summary>
        private static void LoadDataSourceServersFromFile(FindDataControl findDataControl, string serverListFilename)
        {
            try
            {
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(serverListFilename);

                var dapServerRoot = doc.SelectSingleNode("//dapServers");
                var desktopRoot = doc.SelectSingleNode("//desktop");
                var imageServersRoot = doc.SelectSingleNode("//imageServers");
                XmlNode url;
                XmlNode defaultDapUrl;
                XmlNode selected;
                XmlNode metadataQuerySelected;
                XmlNode enabled;
                XmlNode name;

                if (dapServerRoot != null)
                {
                    var nl = dapServerRoot.SelectNodes("server");
                    foreach (XmlNode node in nl)
                    {
                        url = node.Attributes.GetNamedItem("url");
                        if (url != null && !string.IsNullOrEmpty(url.Value))
                        {
                            findDataControl.AddDapURL(url.Value);
                        }

                        defaultDapUrl = node.Attributes.GetNamedItem("default");
                        if (defaultDapUrl != null)
                        {
                            if (string.Compare(defaultDapUrl.Value, true.ToString(), true) == 0)
                            {
                                // When several elements are marked default, the last one in the
                                // file wins; the same holds for selected and
                                // metadataQuerySelected.
                                findDataControl.DefaultDapURL = url.Value;
                            }
                        }

                        selected = node.Attributes.GetNamedItem("selected");
                        if (selected != null)
                        {
                            if (string.Compare(selected.Value, true.ToString(), true) == 0)
                            {
                                findDataControl.SelectedDAPServerURL = url.Value;
                            }
                        }

                        metadataQuerySelected = node.Attributes.GetNamedItem("metadataQuerySelected");
                        if (metadataQuerySelected != null)
                        {
                            if (string.Compare(metadataQuerySelected.Value, true.ToString(), true) == 0)
                            {
                                findDataControl.MetadataQueryServerURL = url.Value;
                            }
                        }

                        enabled = node.Attributes.GetNamedItem("enabled");
                        if (enabled != null)
                        {
                            // Only an explicit false disables a server; an absent or different
                            // value leaves the state the server had after AddDapURL.
                            if (string.Compare(enabled.Value, false.ToString(), true) == 0)
                            {
                                findDataControl.ListOfDapServers.SetEnabled(url.Value, false);
                            }
                        }
                    }
                }

                if (desktopRoot != null)
                {
                    var nl = desktopRoot.SelectNodes("server");
                    foreach (XmlNode node in nl)
                    {
                        url = node.Attributes.GetNamedItem("url");
                        if (url != null && !string.IsNullOrEmpty(url.Value))
                        {
                            // Desktop servers carry only a url, and no flags are read for them,
                            // matching what SaveDataSourceServers writes.
                            findDataControl.AddDesktopURL(url.Value);
                        }
                    }
                }

                if (imageServersRoot != null)
                {
                    // Image servers sit two levels down, inside arcims_server and wms_server group
                    // elements; if there are several group elements of one kind, all of them are
                    // read.
                    var nl = imageServersRoot.SelectNodes("arcims_server");
                    foreach (XmlNode node in nl)
                    {
                        var servers = node.SelectNodes("server");
                        foreach (XmlNode serverNode in servers)
                        {
                            url = serverNode.Attributes.GetNamedItem("url");
                            if (url != null && !string.IsNullOrEmpty(url.Value))
                            {
                                // ArcIMS entries use their URL as the display name, since
                                // SaveDataSourceServers writes no name attribute for them.
                                findDataControl.AddImageURL(url.Value, ImageServerManager.ImageServerType.ArcIMS, url.Value);
                            }

                            selected = serverNode.Attributes.GetNamedItem("selected");
                            if (selected != null)
                            {
                                if (string.Compare(selected.Value, true.ToString(), true) == 0)
                                {
                                    // SelectedImageServerURL is shared by both image types, and
                                    // WMS entries are read after ArcIMS ones, so a selected WMS
                                    // entry overrides a selected ArcIMS entry.
                                    findDataControl.SelectedImageServerURL = url.Value;
                                }
                            }

                            enabled = serverNode.Attributes.GetNamedItem("enabled");
                            if (enabled != null)
                            {
                                if (string.Compare(enabled.Value, false.ToString(), true) == 0)
                                {
                                    findDataControl.ListOfImageServers.SetEnabled(url.Value, false);
                                }
                            }
                        }
                    }

                    nl = imageServersRoot.SelectNodes("wms_server");
                    foreach (XmlNode node in nl)
                    {
                        var servers = node.SelectNodes("server");
                        foreach (XmlNode serverNode in servers)
                        {
                            url = serverNode.Attributes.GetNamedItem("url");
                            name = serverNode.Attributes.GetNamedItem("name");
                            // A WMS entry is added only when both its url and its name are
                            // non-empty.
                            if (url != null && !string.IsNullOrEmpty(url.Value) && name != null && !string.IsNullOrEmpty(name.Value))
                            {
                                findDataControl.AddImageURL(url.Value, ImageServerManager.ImageServerType.WMS, name.Value);
                            }

                            selected = serverNode.Attributes.GetNamedItem("selected");
                            if (selected != null)
                            {
                                if (string.Compare(selected.Value, true.ToString(), true) == 0)
                                {
                                    findDataControl.SelectedImageServerURL = url.Value;
                                }
                            }

                            enabled = serverNode.Attributes.GetNamedItem("enabled");
                            if (enabled != null)
                            {
                                if (string.Compare(enabled.Value, false.ToString(), true) == 0)
                                {
                                    findDataControl.ListOfImageServers.SetEnabled(url.Value, false);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Add the stock DAP servers.
        /// </summary>
        private static void AddStockDAPServers(FindDataControl findDataControl)
        {
            // The stock DAP list has two servers, and the first is also made the default, so the
            // first-server fallback in LoadDataSourceServers is not needed for it.
            findDataControl.AddDapURL("http://dap.ixritra.com");
            findDataControl.AddDapURL("http://gdrdap.agg.nrcan.gc.ca");
            findDataControl.DefaultDapURL = "http://dap.ixritra.com";
            
        }

        /// <summary>
        /// Add the stock ArcIMS servers.
        /// </summary>
        private static void AddStockArcIMSServers(FindDataControl findDataControl)
        {
            var serverUrl = "http://gisdata.usgs.gov/servlet/com.esri.esrimap.Esrimap";
            // Stock ArcIMS entries also use their URL as their name, the same as ArcIMS entries
            // read from the server file.
            findDataControl.AddImageURL(serverUrl, ImageServerManager.ImageServerType.ArcIMS, serverUrl);

            serverUrl = "http://map.ngdc.noaa.gov/servlet/com.esri.esrimap.Esrimap";
            findDataControl.AddImageURL(serverUrl, ImageServerManager.ImageServerType.ArcIMS, serverUrl);

            serverUrl = "http://mrdata.usgs.gov/servlet/com.esri.esrimap.Esrimap";
            findDataControl.AddImageURL(serverUrl, ImageServerManager.ImageServerType.ArcIMS, serverUrl);

            serverUrl = "http://gdw.apfo.usda.gov/servlet/com.esri.esrimap.Esrimap";
            findDataControl.AddImageURL(serverUrl, ImageServerManager.ImageServerType.ArcIMS, serverUrl);
        }

        /// <summary>
        /// Add the stock WMS servers.
        /// </summary>
        private static void AddStockWMSServers(FindDataControl findDataControl)
        {
            var serverUrl = "http://gdr.ess.nrcan.gc.ca/wmsconnector/com.esri.wms.Esrimap/gdr_e";
            // Stock WMS names go through _ so they can be shown translated, while names loaded
            // from the server file are used unchanged.
            findDataControl.AddImageURL(serverUrl, ImageServerManager.ImageServerType.WMS, _("GRD Web Map Service GDR_E"));

            serverUrl = "http://atlas.gc.ca/cgi-bin/atlaswms_en";
            findDataControl.AddImageURL(serverUrl, ImageServerManager.ImageServerType.WMS, _("Atlas of Canada Framework Data Sets WMS"));

            serverUrl = "http://cgkn.net/cgi-bin/cgkn_wms";
            findDataControl.AddImageURL(serverUrl, ImageServerManager.ImageServerType.WMS, _("CGKN WMS Layers"));
        }

        /// <summary>
        /// Add the stock desktop local server.
        /// </summary>
        private static void AddStockDesktopServer(FindDataControl findDataControl)
        {
            //is the server already running?
            Process[] processes = Process.GetProcesses();
            // Looks for a running process whose name matches ignoring case and, if one is found,
            // adds a single desktop server at a fixed local address. Otherwise nothing is added.
            foreach (Process p in processes)
            {
                if (String.Compare(p.ProcessName, "ixritra.dap.server", true) == 0)
                {
                    findDataControl.AddDesktopURL("http://localhost:10205");
                    // Returning at the first match keeps the URL from being added more than once
                    // when several matching processes are running.
                    return;
                }
            }
        }

        /// <summary>
        /// Load the selections and the list of image and dap servers, etc.
        /// </summary>
        /// <param name="findDataControl">The Find Data Control.</param>
        private static void LoadSettings(FindDataControl findDataControl)
        {
            try
            {
                // The host decides the file: bIsArcGIS is checked first, then bIsMapInfo,
                // otherwise the third file is used. SaveSettings checks in the same order, so each
                // host reads back the file it wrote.
                var settingsFilename = ixritraSettingsFilename;
                if (bIsArcGIS())
                {
                    settingsFilename = arcgisSettingsFilename;
                }
                else if (bIsMapInfo())
                {
                    settingsFilename = mapinfoSettingsFilename;
                }
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                // A missing file throws here, and the outer catch swallows it, leaving the
                // control's selections and keyword searches as they were.
                doc.Load(settingsFilename);

                var settingsRoot = doc.SelectSingleNode("//settings");
                if (settingsRoot != null)
                {
                    var defaultDapBrowserMapRoot = settingsRoot.SelectSingleNode("defaultDapBrowserMap");
                    if (defaultDapBrowserMapRoot != null)
                    {
                        var imageAttribute = defaultDapBrowserMapRoot.Attributes.GetNamedItem("image");
                        var minXAttribute = defaultDapBrowserMapRoot.Attributes.GetNamedItem("minX");
                        var minYAttribute = defaultDapBrowserMapRoot.Attributes.GetNamedItem("minY");
                        var maxXAttribute = defaultDapBrowserMapRoot.Attributes.GetNamedItem("maxX");
                        var maxYAttribute = defaultDapBrowserMapRoot.Attributes.GetNamedItem("maxY");
                        var cs1Attribute = defaultDapBrowserMapRoot.Attributes.GetNamedItem("cs1");
                        var cs2Attribute = defaultDapBrowserMapRoot.Attributes.GetNamedItem("cs2");
                        var cs3Attribute = defaultDapBrowserMapRoot.Attributes.GetNamedItem("cs3");
                        var cs4Attribute = defaultDapBrowserMapRoot.Attributes.GetNamedItem("cs4");
                        var cs5Attribute = defaultDapBrowserMapRoot.Attributes.GetNamedItem("cs5");

                        // All ten attributes must be present. Otherwise the browser map is not
                        // set, and because selection loading is nested inside this block, no saved
                        // selections are restored either.
                        if (imageAttribute != null && minXAttribute != null && minYAttribute != null
                            && maxXAttribute != null && maxYAttribute != null && cs1Attribute != null && cs2Attribute != null && cs3Attribute != null
                            && cs4Attribute != null && cs5Attribute != null)
                        {
                            var minX = Constant.GS_R8DM;
                            var minY = Constant.GS_R8DM;
                            var maxX = Constant.GS_R8DM;
                            var maxY = Constant.GS_R8DM;
                            // Parses with the invariant culture to match how SaveSettings writes
                            // the bounds. Each TryParse runs only if the one before it succeeded,
                            // so one bad value skips both the map and the selections.
                            bool ok = double.TryParse(minXAttribute.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out minX);
                            if(ok)
                                ok = double.TryParse(minYAttribute.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out minY);
                            if(ok)
                                ok = double.TryParse(maxXAttribute.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out maxX);
                            if(ok)
                                ok = double.TryParse(maxYAttribute.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out maxY);
                            if (ok)
                            {
                                findDataControl.DefaultDapBrowserMapImage = Convert.ToString(imageAttribute.Value);
                                findDataControl.DefaultDapBrowserMapMinX = minX;
                                findDataControl.DefaultDapBrowserMapMinY = minY;
                                findDataControl.DefaultDapBrowserMapMaxX = maxX;
                                findDataControl.DefaultDapBrowserMapMaxY = maxY;
                                findDataControl.DefaultDapBrowserMapCS1 = Convert.ToString(cs1Attribute.Value);
                                findDataControl.DefaultDapBrowserMapCS2 = Convert.ToString(cs2Attribute.Value);
                                findDataControl.DefaultDapBrowserMapCS3 = Convert.ToString(cs3Attribute.Value);
                                findDataControl.DefaultDapBrowserMapCS4 = Convert.ToString(cs4Attribute.Value);
                                findDataControl.DefaultDapBrowserMapCS5 = Convert.ToString(cs5Attribute.Value);

                                // Saved selections are restored only when SEEKER /
                                // WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION is exactly 1; otherwise
                                // the control starts with no selections even when the file holds
                                // some.
                                var wasPreviouslyRun = CSYS.iGetInt("SEEKER", "WAS_PREVIOUSLY_RUN_IN_THIS_OM_SESSION");
                                if (wasPreviouslyRun == 1)
                                {
                                    var dapSelectionsRoot = settingsRoot.SelectSingleNode("dapSelections");
                                    if (dapSelectionsRoot != null)
                                    {
                                        // DAP selections were written directly by XmlSerializer
                                        // with no wrapper, so each child node is deserialized as a
                                        // whole, and one serializer is reused for all of them.
                                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(Ixritra.Dap.Common.DataSet));
                                        foreach (XmlNode node in dapSelectionsRoot.ChildNodes)
                                        {
                                            var readerXml = new XmlNodeReader(node);
                                            findDataControl.DapSelections.Add((Ixritra.Dap.Common.DataSet)xmlSerializer.Deserialize(readerXml));
                                        }
                                    }

                                    var webSelectionsRoot = settingsRoot.SelectSingleNode("webSelections");
                                    if (webSelectionsRoot != null)
                                    {
                                        foreach (XmlNode node in webSelectionsRoot.ChildNodes)
                                        {
                                            XmlSerializer xmlSerializer = null;
                                            // Web selections are wrapped: SaveSettings writes an
                                            // element named after the layer type and serializes
                                            // the layer inside it. The wrapper's name therefore
                                            // picks the serializer, and node.FirstChild is what
                                            // gets deserialized.
                                            if (node.Name.Equals(_n("ArcIMSLayer")))
                                            {
                                                xmlSerializer = new XmlSerializer(typeof(ArcIMSLayer));
                                            }
                                            else if (node.Name.Equals(_n("WMSLayer")))
                                            {
                                                xmlSerializer = new XmlSerializer(typeof(WMSLayer));
                                            }
                                            else if (node.Name.Equals(_n("DAPLayer")))
                                            {
                                                xmlSerializer = new XmlSerializer(typeof(DAPLayer));
                                            }

                                            var reader = new XmlNodeReader(node.FirstChild);
                                            if (node.Name.Equals(_n("ArcIMSLayer")))
                                            {
                                                findDataControl.WebSelections.Add((ArcIMSLayer)xmlSerializer.Deserialize(reader));
                                            }
                                            else if (node.Name.Equals(_n("WMSLayer")))
                                            {
                                                findDataControl.WebSelections.Add((WMSLayer)xmlSerializer.Deserialize(reader));
                                            }
                                            else if (node.Name.Equals(_n("DAPLayer")))
                                            {
                                                findDataControl.WebSelections.Add((DAPLayer)xmlSerializer.Deserialize(reader));
                                            }
                                        }
                                    }

                                    var desktopSelectionsRoot = settingsRoot.SelectSingleNode("desktopSelections");
                                    if (desktopSelectionsRoot != null)
                                    {
                                        // Desktop selections use the same direct, unwrapped layout
                                        // as the DAP selections, so each child node is
                                        // deserialized whole.
                                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(DataSet));
                                        foreach (XmlNode node in desktopSelectionsRoot.ChildNodes)
                                        {
                                            var readerXml = new XmlNodeReader(node);
                                            findDataControl.DesktopSelections.Add((Ixritra.Dap.Common.DataSet)xmlSerializer.Deserialize(readerXml));
                                        }
                                    }

                                    var imageSelectionsRoot = settingsRoot.SelectSingleNode("imageSelections");
                                    if (imageSelectionsRoot != null)
                                    {
                                        // This list of extra types must match the one used when
                                        // saving, so that the serializer accepts the server and
                                        // layer data types found inside an ImageLayer.
                                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(ImageLayer), new[]
                                                                                          {
                                                                                              typeof(ArcIMSServerData),
                                                                                              typeof(DAPServerData),
                                                                                              typeof(WMSServerData),
                                                                                              typeof(ArcIMSLayerData),
                                                                                              typeof(DAPLayerData),
                                                                                              typeof(WMSLayerData),
                                                                                          });
                                        foreach (XmlNode node in imageSelectionsRoot.ChildNodes)
                                        {
                                            var readerXml = new XmlNodeReader(node);
                                            findDataControl.ImageSelections.Add((ImageLayer)xmlSerializer.Deserialize(readerXml));
                                        }
                                    }

                                    // The combined ordered list uses wrapper elements like the web
                                    // selections, with five possible names. Each node gets a
                                    // serializer chosen from its wrapper name, which keeps the
                                    // saved order of mixed item types.
                                    var allSelectionsInOrderRoot = settingsRoot.SelectSingleNode("allSelectionsInOrder");
                                    if (allSelectionsInOrderRoot != null)
                                    {

                                        foreach (XmlNode node in allSelectionsInOrderRoot.ChildNodes)
                                        {
                                            XmlSerializer xmlSerializer = null;
                                            if (node.Name.Equals(_n("DataSet")))
                                            {
                                                xmlSerializer = new XmlSerializer(typeof(DataSet));
                                            }
                                            else if (node.Name.Equals(_n("ArcIMSLayer")))
                                            {
                                                xmlSerializer = new XmlSerializer(typeof(ArcIMSLayer));
                                            }
                                            else if (node.Name.Equals(_n("WMSLayer")))
                                            {
                                                xmlSerializer = new XmlSerializer(typeof(WMSLayer));
                                            }
                                            else if (node.Name.Equals(_n("DAPLayer")))
                                            {
                                                xmlSerializer = new XmlSerializer(typeof(DAPLayer));
                                            }
                                            else if (node.Name.Equals(_n("ImageLayer")))
                                            {
                                                xmlSerializer = new XmlSerializer(typeof(ImageLayer), new[]
                                                                                          {
                                                                                              typeof(ArcIMSServerData),
                                                                                              typeof(DAPServerData),
                                                                                              typeof(WMSServerData),
                                                                                              typeof(ArcIMSLayerData),
                                                                                              typeof(DAPLayerData),
                                                                                              typeof(WMSLayerData),
                                                                                          });
                                            }

                                            // Deserializes the wrapped child; the wrapper element
                                            // itself only names the type.
                                            var reader = new XmlNodeReader(node.FirstChild);
                                            if (node.Name.Equals(_n("DataSet")))
                                            {
                                                findDataControl.AllSelectionsInOrder.Add((DataSet)xmlSerializer.Deserialize(reader));
                                            }
                                            else if (node.Name.Equals(_n("ArcIMSLayer")))
                                            {
                                                findDataControl.AllSelectionsInOrder.Add((ArcIMSLayer)xmlSerializer.Deserialize(reader));
                                            }
                                            else if (node.Name.Equals(_n("WMSLayer")))
                                            {
                                                findDataControl.AllSelectionsInOrder.Add((WMSLayer)xmlSerializer.Deserialize(reader));
                                            }
                                            else if (node.Name.Equals(_n("DAPLayer")))
                                            {
                                                findDataControl.AllSelectionsInOrder.Add((DAPLayer)xmlSerializer.Deserialize(reader));
                                            }
                                            else if (node.Name.Equals(_n("ImageLayer")))
                                            {
                                                findDataControl.AllSelectionsInOrder.Add((ImageLayer)xmlSerializer.Deserialize(reader));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Keyword searches are restored whatever the outcome of the browser map and
                    // selection checks above; the child nodes are passed to
                    // LoadListOfKeywordSearches as they are.
                    var listOfKeywordSearchesRoot = settingsRoot.SelectSingleNode("listOfKeywordSearches");
                    if (listOfKeywordSearchesRoot != null)
                    {
                        findDataControl.LoadListOfKeywordSearches(listOfKeywordSearchesRoot.ChildNodes);
                    }
                }
            }
            catch
            {

            }
        }

       /// <summary>
        /// Load the per installation configuration settings.
        /// </summary>
        /// <param name="findDataControl">The Find Data Control.</param>
        private static void LoadPerInstallationSettings(FindDataControl findDataControl)
        {
            try
            {
                // Reset before reading, so that any failure, including a missing file, leaves no
                // remembered size, and the dialog is not resized from stale values.
                HaveInitialDialogSize = false;
                var settingsFilename = PerInstallationSettingsFileName;
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(settingsFilename);

                var settingsRoot = doc.SelectSingleNode("//settings");
                if (settingsRoot != null)
                {
                    // The never-ask flag is read only when
                    // ChangeSearchCriteriaQuestionForm.GIVE_CHECKBOX_OPTION_FOR_NEVERASKMEAGAIN_WHEN_CLEARING_SELECTIONS
                    // is set; otherwise it is forced to false, whatever the file holds.
                    if (ChangeSearchCriteriaQuestionForm.GIVE_CHECKBOX_OPTION_FOR_NEVERASKMEAGAIN_WHEN_CLEARING_SELECTIONS)
                    {
                        var neveraskagainRoot = settingsRoot.SelectSingleNode("neverAskAboutChangingSearchCriteria");
                        if (neveraskagainRoot != null)
                        {
                            var neverAskAttribute = neveraskagainRoot.Attributes.GetNamedItem("value");
                            if (neverAskAttribute != null && !string.IsNullOrEmpty(neverAskAttribute.Value))
                            {
                                // Convert.ToBoolean accepts only True or False, ignoring case and
                                // surrounding whitespace. Any other text throws, the outer catch
                                // swallows it, and every setting after this one is then skipped;
                                // the same applies to the flags read below.
                                findDataControl.NeverAskAgainAboutChangingSearchCriteria = Convert.ToBoolean(neverAskAttribute.Value);
                            }
                        }
                    }
                    else
                    {
                        findDataControl.NeverAskAgainAboutChangingSearchCriteria = false;
                    }

                    var sizeRoot = settingsRoot.SelectSingleNode("size");
                    if (sizeRoot != null)
                    {
                        var heightAttribute = sizeRoot.Attributes.GetNamedItem("height");
                        var widthAttribute = sizeRoot.Attributes.GetNamedItem("width");
                        // Both size attributes must be present and parse as integers. Height is
                        // parsed first and width only if height succeeded, and the size is marked
                        // known only when both succeed.
                        if(heightAttribute != null && widthAttribute != null)
                        {
                            var height = 0;
                            var width = 0;
                            var ok = int.TryParse(heightAttribute.Value, out height);
                            if (ok)
                                ok = int.TryParse(widthAttribute.Value, out width);
                            if (ok)
                            {
                                InitialDialogWidth = width;
                                InitialDialogHeight = height;
                                HaveInitialDialogSize = true;
                            }
                        }
                    }

                    var advancedSearchShowingRoot = settingsRoot.SelectSingleNode("advancedSearchShowing");
                    if (advancedSearchShowingRoot != null)
                    {
                        var rememberAttribute = advancedSearchShowingRoot.Attributes.GetNamedItem("value");
                        if (rememberAttribute != null && !string.IsNullOrEmpty(rememberAttribute.Value))
                        {
                            findDataControl.RememberAdvancedSearchShowing = Convert.ToBoolean(rememberAttribute.Value);
                        }
                    }

                    var previewMapShowingRoot = settingsRoot.SelectSingleNode("previewMapShowing");
                    if (previewMapShowingRoot != null)
                    {
                        var rememberAttribute = previewMapShowingRoot.Attributes.GetNamedItem("value");
                        if (rememberAttribute != null && !string.IsNullOrEmpty(rememberAttribute.Value))
                        {
                            findDataControl.RememberPreviewMapShowing = Convert.ToBoolean(rememberAttribute.Value);
                        }
                    }

                    var metadataShowingRoot = settingsRoot.SelectSingleNode("metadataShowing");
                    if (metadataShowingRoot != null)
                    {
                        var rememberAttribute = metadataShowingRoot.Attributes.GetNamedItem("value");
                        if (rememberAttribute != null && !string.IsNullOrEmpty(rememberAttribute.Value))
                        {
                            findDataControl.RememberMetadataShowing = Convert.ToBoolean(rememberAttribute.Value);
                        }
                    }

                    var optionsShowingRoot = settingsRoot.SelectSingleNode("optionsShowing");
                    if (optionsShowingRoot != null)
                    {
                        var rememberAttribute = optionsShowingRoot.Attributes.GetNamedItem("value");
                        if (rememberAttribute != null && !string.IsNullOrEmpty(rememberAttribute.Value))
                        {
                            findDataControl.RememberOptionsShowing = Convert.ToBoolean(rememberAttribute.Value);
                        }
                    }
                    
                    var timeoutRoot = settingsRoot.SelectSingleNode("httpTimeout");
                    if (timeoutRoot != null)
                    {
                        var timeoutAttribute = timeoutRoot.Attributes.GetNamedItem("value");
                        int timeoutValue;
                        // The element is optional, and a value is stored only if it parses as an
                        // int. It goes to both HttpTimeout and the search utility's Timeout so the
                        // two stay equal.
                        if (timeoutAttribute != null && !string.IsNullOrEmpty(timeoutAttribute.Value) && int.TryParse(timeoutAttribute.Value, out timeoutValue))
                        {
                            HttpTimeout = timeoutValue;
                            Ixritra.DappleSearch.Utility.Timeout = HttpTimeout;
                        }
                    }

                    
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Save the configuration settings.
        /// </summary>
        /// <param name="findDataControl">The Find Data Control.</param>
        public static void Save(FindDataControl findDataControl)
        {
            // Writes the three files in the same grouping Load reads them. No save step catches
            // exceptions, so a write error reaches the caller, and the files later in this
            // sequence are not written.
            SaveDataSourceServers(findDataControl);
            SavePerInstallationSettings(findDataControl);
            SaveSettings(findDataControl);
        }

        /// <summary>
        /// Save the data source servers to whatever storage provider it is (File).
        /// </summary>
        private static void SaveDataSourceServers(FindDataControl findDataControl)
        {
            var settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.Indent = true;

            // Creates the settings subfolder on first save, since XmlWriter.Create does not create
            // missing directories.
            if (!Directory.Exists(Path.GetDirectoryName(serverListFilename)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(serverListFilename));
            }
            // Overwrites the file with the layout LoadDataSourceServersFromFile reads: a
            // dapServers section, a desktop section, and an imageServers section holding
            // arcims_server and wms_server groups.
            using (var w = XmlWriter.Create(serverListFilename, settings))
            {
                w.WriteStartElement("ixritra_xml");

                w.WriteStartElement("dapServers");
                foreach (var url in findDataControl.ListOfDapServers.Urls)
                {
                    w.WriteStartElement("server");
                    w.WriteAttributeString("url", url);

                    // URL matching here ignores case, so a default, selected or metadata server
                    // whose stored URL differs only in case still gets its flag.
                    if (string.Compare(url, findDataControl.DefaultDapURL, true) == 0)
                    {
                        w.WriteAttributeString("default", true.ToString());
                    }

                    if (string.Compare(url, findDataControl.SelectedDAPServerURL, true) == 0)
                    {
                        w.WriteAttributeString("selected", true.ToString());
                    }

                    if (string.Compare(url, findDataControl.MetadataQueryServerURL, true) == 0)
                    {
                        w.WriteAttributeString("metadataQuerySelected", true.ToString());
                    }

                    // enabled is always written as the bool's ToString, True or False, which the
                    // loader compares with false.ToString() ignoring case.
                    w.WriteAttributeString("enabled", findDataControl.ListOfDapServers.GetEnabled(url).ToString());

                    w.WriteEndElement();
                }
                w.WriteEndElement();

                w.WriteStartElement("desktop");
                foreach (var url in findDataControl.ListOfDesktopServers.Urls)
                {
                    w.WriteStartElement("server");
                    w.WriteAttributeString("url", url);
                    w.WriteEndElement();
                }
                w.WriteEndElement();

                w.WriteStartElement("imageServers");
                w.WriteStartElement("arcims_server");
                // The image server list is walked twice, once for each type; an entry whose type
                // is neither ArcIMS nor WMS is not written to either group.
                foreach (var url in findDataControl.ListOfImageServers.Urls)
                {
                    if (findDataControl.ListOfImageServers.GetServerType(url) == ImageServerManager.ImageServerType.ArcIMS)
                    {
                        w.WriteStartElement("server");
                        w.WriteAttributeString("url", url);

                        if (string.Compare(url, findDataControl.SelectedImageServerURL, true) == 0)
                        {
                            w.WriteAttributeString("selected", true.ToString());
                        }

                        w.WriteAttributeString("enabled", findDataControl.ListOfImageServers.GetEnabled(url).ToString());

                        w.WriteEndElement();
                    }
                }
                w.WriteEndElement();
                w.WriteStartElement("wms_server");
                foreach (var url in findDataControl.ListOfImageServers.Urls)
                {
                    if (findDataControl.ListOfImageServers.GetServerType(url) == ImageServerManager.ImageServerType.WMS)
                    {
                        w.WriteStartElement("server");
                        w.WriteAttributeString("url", url);
                        // Only WMS entries store a name; when loading, an ArcIMS entry's name is
                        // taken from its URL.
                        w.WriteAttributeString("name", findDataControl.ListOfImageServers.GetName(url));

                        if (string.Compare(url, findDataControl.SelectedImageServerURL, true) == 0)
                        {
                            w.WriteAttributeString("selected", true.ToString());
                        }

                        w.WriteAttributeString("enabled", findDataControl.ListOfImageServers.GetEnabled(url).ToString());

                        w.WriteEndElement();
                    }
                }
                w.WriteEndElement();
                w.WriteEndElement();

                w.WriteEndElement();
            }
        }

        /// <summary>
        /// Save the selections and the list of image and dap servers, etc.
        /// </summary>
        private static void SaveSettings(FindDataControl findDataControl)
        {
            var settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.Indent = true;
            // Uses the same host order as LoadSettings, so the file read on the next load is the
            // one written now.
            var settingsFilename = ixritraSettingsFilename;
            if (bIsArcGIS())
            {
                settingsFilename = arcgisSettingsFilename;
            }
            else if (bIsMapInfo())
            {
                settingsFilename = mapinfoSettingsFilename;
            }

            if (!Directory.Exists(Path.GetDirectoryName(settingsFilename)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(settingsFilename));
            }
            // Overwrites the host's settings file with a settings element holding the optional
            // browser map and selections, followed by the keyword searches.
            using (var w = XmlWriter.Create(settingsFilename, settings))
            {
                w.WriteStartElement("ixritra_xml");
                w.WriteStartElement("settings");

                // The browser map, and with it every saved selection, is written only when the map
                // is not loading, the image and all five cs strings are non-null, and no bound is
                // still the GS_R8DM sentinel. This matches LoadSettings, which restores selections
                // only after a complete browser map.
                if (!findDataControl.LoadingBrowserMap && findDataControl.DefaultDapBrowserMapImage != null
                    && Constant.GS_R8DM != findDataControl.DefaultDapBrowserMapMinX && Constant.GS_R8DM != findDataControl.DefaultDapBrowserMapMinY
                    && Constant.GS_R8DM != findDataControl.DefaultDapBrowserMapMaxX && Constant.GS_R8DM != findDataControl.DefaultDapBrowserMapMaxY
                    && findDataControl.DefaultDapBrowserMapCS1 != null && findDataControl.DefaultDapBrowserMapCS2 != null && findDataControl.DefaultDapBrowserMapCS3 != null
                    && findDataControl.DefaultDapBrowserMapCS4 != null && findDataControl.DefaultDapBrowserMapCS5 != null)
                {
                    w.WriteStartElement("defaultDapBrowserMap");
                    w.WriteAttributeString("image", Convert.ToString(findDataControl.DefaultDapBrowserMapImage));
                    // Bounds are written with the invariant culture so LoadSettings can parse them
                    // the same way under any regional settings.
                    w.WriteAttributeString("minX", Convert.ToString(findDataControl.DefaultDapBrowserMapMinX, CultureInfo.InvariantCulture));
                    w.WriteAttributeString("minY", Convert.ToString(findDataControl.DefaultDapBrowserMapMinY, CultureInfo.InvariantCulture));
                    w.WriteAttributeString("maxX", Convert.ToString(findDataControl.DefaultDapBrowserMapMaxX, CultureInfo.InvariantCulture));
                    w.WriteAttributeString("maxY", Convert.ToString(findDataControl.DefaultDapBrowserMapMaxY, CultureInfo.InvariantCulture));
                    w.WriteAttributeString("cs1", findDataControl.DefaultDapBrowserMapCS1);
                    w.WriteAttributeString("cs2", findDataControl.DefaultDapBrowserMapCS2);
                    w.WriteAttributeString("cs3", findDataControl.DefaultDapBrowserMapCS3);
                    w.WriteAttributeString("cs4", findDataControl.DefaultDapBrowserMapCS4);
                    w.WriteAttributeString("cs5", findDataControl.DefaultDapBrowserMapCS5);
                    w.WriteEndElement();

                    // Each selection section is written only when its list is not empty, and
                    // LoadSettings skips absent sections, so an empty list is stored as a missing
                    // element.
                    if (findDataControl.DapSelections.Count > 0)
                    {
                        w.WriteStartElement("dapSelections");
                        foreach (Ixritra.Dap.Common.DataSet dataSet in findDataControl.DapSelections)
                        {
                            // A serializer is built for each item's runtime type, and the item is
                            // written directly under dapSelections with no wrapper, the layout
                            // LoadSettings expects for this section.
                            XmlSerializer xmlSerializer = new XmlSerializer(dataSet.GetType());
                            xmlSerializer.Serialize(w, dataSet);
                        }
                        w.WriteEndElement();
                    }

                    if (findDataControl.DesktopSelections.Count > 0)
                    {
                        w.WriteStartElement("desktopSelections");
                        foreach (Ixritra.Dap.Common.DataSet dataSet in findDataControl.DesktopSelections)
                        {
                            XmlSerializer xmlSerializer = new XmlSerializer(dataSet.GetType());
                            xmlSerializer.Serialize(w, dataSet);
                        }
                        w.WriteEndElement();
                    }

                    if (findDataControl.WebSelections.Count > 0)
                    {
                        w.WriteStartElement("webSelections");
                        foreach (Layer layer in findDataControl.WebSelections)
                        {
                            // Each layer gets a wrapper element named after its type, so
                            // LoadSettings can choose a serializer before reading; the serialized
                            // layer is the wrapper's first child.
                            if (layer is ArcIMSLayer)
                            {
                                w.WriteStartElement("ArcIMSLayer");
                            }
                            else if (layer is WMSLayer)
                            {
                                w.WriteStartElement("WMSLayer");
                            }
                            else if (layer is DAPLayer)
                            {
                                w.WriteStartElement("DAPLayer");
                            }

                            XmlSerializer xmlSerializer = new XmlSerializer(layer.GetType());
                            xmlSerializer.Serialize(w, layer);

                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }

                    if (findDataControl.ImageSelections.Count > 0)
                    {
                        w.WriteStartElement("imageSelections");
                        foreach (ImageLayer imageLayer in findDataControl.ImageSelections)
                        {
                            
                            // Same extra type list as in LoadSettings; the two lists must stay
                            // identical for saved image selections to load.
                            XmlSerializer xmlSerializer = new XmlSerializer(imageLayer.GetType(), new[]
                                                                                                      {
                                                                                                          typeof(ArcIMSServerData),
                                                                                                          typeof(DAPServerData),
                                                                                                          typeof(WMSServerData),
                                                                                                          typeof(ArcIMSLayerData),
                                                                                                          typeof(DAPLayerData),
                                                                                                          typeof(WMSLayerData),
                                                                                                      });
                            xmlSerializer.Serialize(w, imageLayer);
                        }
                        w.WriteEndElement();
                    }

                    if (findDataControl.AllSelectionsInOrder.Count > 0)
                    {
                        w.WriteStartElement("allSelectionsInOrder");
                        foreach (var obj in findDataControl.AllSelectionsInOrder)
                        {
                            // The first matching type test decides the wrapper name, and these
                            // names are the ones LoadSettings switches on when reading the list
                            // back in order.
                            if(obj is Ixritra.Dap.Common.DataSet)
                            {
                                w.WriteStartElement("DataSet");
                            }
                            else if(obj is ArcIMSLayer)
                            {
                                w.WriteStartElement("ArcIMSLayer");
                            }
                            else if(obj is WMSLayer)
                            {
                                w.WriteStartElement("WMSLayer");
                            }
                            else if(obj is DAPLayer)
                            {
                                w.WriteStartElement("DAPLayer");
                            }
                            else if(obj is ImageLayer)
                            {
                                w.WriteStartElement("ImageLayer");
                            }

                            XmlSerializer xmlSerializer = null;
                            // ImageLayer items need the extra known types; every other item is
                            // serialized with a serializer for its runtime type alone.
                            if (obj is ImageLayer)
                            {
                                xmlSerializer = new XmlSerializer(obj.GetType(), new[]
                                                                                                       {
                                                                                                           typeof(ArcIMSServerData),
                                                                                                           typeof(DAPServerData),
                                                                                                           typeof(WMSServerData),
                                                                                                           typeof(ArcIMSLayerData),
                                                                                                           typeof(DAPLayerData),
                                                                                                           typeof(WMSLayerData),
                                                                                                       });
                            }
                            else
                            {
                                xmlSerializer = new XmlSerializer(obj.GetType());
                            }
                            xmlSerializer.Serialize(w, obj);
                            
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                }

                // Keyword searches are written whether or not the browser map block was, and
                // SaveListOfKeywordSearches writes its content inside this open element.
                w.WriteStartElement("listOfKeywordSearches");
                findDataControl.SaveListOfKeywordSearches(w);
                w.WriteEndElement();
                
                
                w.WriteEndElement();
                w.WriteEndElement();
            }

            
           
            // Save the Last Used Search Criteria for the custom queries
            if (File.Exists(LastSearchCriteriaFilename))
            {
                // The previous criteria file is removed first, so the file
                // SaveCurrentSearchCriteriaToFile writes next holds only the current criteria.
                File.Delete(LastSearchCriteriaFilename);
            }
            findDataControl.SaveCurrentSearchCriteriaToFile(LastSearchCriteriaFilename);
        }

        /// <summary>
        /// Save the per installation configuration settings.
        /// </summary>
        /// <param name="findDataControl">The Find Data Control.</param>
        private static void SavePerInstallationSettings(FindDataControl findDataControl)
        {
            var settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.Indent = true;
            var settingsFilename = PerInstallationSettingsFileName;

            if (!Directory.Exists(Path.GetDirectoryName(settingsFilename)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(settingsFilename));
            }
            using (var w = XmlWriter.Create(settingsFilename, settings))
            {
                w.WriteStartElement("ixritra_xml");
                w.WriteStartElement("settings");


                w.WriteStartElement("neverAskAboutChangingSearchCriteria");
                // Written from the control's current value even when the checkbox option is off;
                // in that case LoadPerInstallationSettings ignores it and forces false.
                w.WriteAttributeString("value", Convert.ToString(findDataControl.NeverAskAgainAboutChangingSearchCriteria));
                w.WriteEndElement();

                w.WriteStartElement("size");
                // The cast requires ParentForm to be a GetData form. The sizes written exclude
                // extensions and are read back into InitialDialogWidth and InitialDialogHeight on
                // the next load.
                w.WriteAttributeString("height", ((GetData)findDataControl.ParentForm).GetCurrentHeightLessExtensions().ToString());
                w.WriteAttributeString("width", ((GetData)findDataControl.ParentForm).GetCurrentWidthLessExtensions().ToString());
                w.WriteEndElement();

                w.WriteStartElement("advancedSearchShowing");

                // If on the search state use the showing status of the advanced search tab, if not on the search state use the remembered status
                if (findDataControl.CurrentState.Equals(FindDataControl.States.Search))
                {
                    w.WriteAttributeString("value", Convert.ToString(findDataControl.AdvancedSearchShowing));
                }
                else
                {
                    w.WriteAttributeString("value", Convert.ToString(findDataControl.RememberAdvancedSearchShowing));
                }

                w.WriteEndElement();

                w.WriteStartElement("previewMapShowing");

                // If on the view state use the showing status of the preview map tab, if not on the view state use the remembered status
                if (findDataControl.CurrentState.Equals(FindDataControl.States.View))
                {
                    w.WriteAttributeString("value", Convert.ToString(findDataControl.PreviewMapShowing));
                }
                else
                {
                    w.WriteAttributeString("value", Convert.ToString(findDataControl.RememberPreviewMapShowing));
                }
                w.WriteEndElement();

                w.WriteStartElement("metadataShowing");

                // If on the view state use the showing status of the metadata tab, if not on the view state use the remembered status
                if (findDataControl.CurrentState.Equals(FindDataControl.States.View))
                {
                    w.WriteAttributeString("value", Convert.ToString(findDataControl.MetadataShowing));
                }
                else
                {
                    w.WriteAttributeString("value", Convert.ToString(findDataControl.RememberMetadataShowing));
                }
                w.WriteEndElement();

                w.WriteStartElement("optionsShowing");

                // If on the get state use the showing status of the options tab, if not on the get state use the remembered status
                if (findDataControl.CurrentState.Equals(FindDataControl.States.Get))
                {
                    w.WriteAttributeString("value", Convert.ToString(findDataControl.OptionsShowing));
                }
                else
                {
                    w.WriteAttributeString("value", Convert.ToString(findDataControl.RememberOptionsShowing));
                }
                w.WriteEndElement();
                
                //Write out http timeout only when it/we change it from the default
                if (HttpTimeout != DEFAULT_TIMEOUT)
                {
                    w.WriteStartElement("httpTimeout");
                    w.WriteAttributeString("value", HttpTimeout.ToString());
                    w.WriteEndElement();
                }
                
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }
        #endregion

        ///<summary>
        /// Get Data Set permissions from a DAP dataset
        /// if not logged in, assumes the user has access so all three menu items are granted
        ///</summary>
        ///<param name="configuration">A dap configuration</param>
        ///<param name="command">A dap command (so you can grab permissions based on the dataset name)</param>
        ///<param name="dataSetName">A dataset name</param>
        ///<param name="permissions">The resulting permissions in a list of strings</param>
        public static void GetDapDataSetPermissions(Ixritra.Dap.Configuration configuration, Command command, string dataSetName, ref List<string> permissions)
        {
            // Permissions are requested from the server when there is no configuration or
            // configuration.bLogin() is true; otherwise all three permissions are granted without
            // asking.
            if (configuration == null || configuration.bLogin())
            {
                try
                {
                    // On success, the list holds what command.GetPermissions put in it for the
                    // dataset name.
                    command.GetPermissions(dataSetName, ref permissions);
                }
                catch (DapException dapException)
                {
                    //old DAPs before DAP2 will go through this path
                    if (dapException.Message.Equals(_n("unknown request."), StringComparison.InvariantCultureIgnoreCase))
                    {
                        // A DapException whose message is unknown request., compared ignoring
                        // case, grants all three permissions. Any other DapException falls
                        // through, and the method returns without adding anything.
                        permissions.Add(_n("Extract"));
                        permissions.Add(_n("Meta"));
                        permissions.Add(_n("Preview"));
                        return;
                    }
                }
                catch
                {
                    // Any exception that is not a DapException also returns without adding
                    // permissions, so a list that was empty before stays empty.
                    return;
                }
            }
            else //assume the user should have access to everything
            {
                // Adds the same three literals as the fallback above, so callers comparing against
                // these names see the same set in both cases.
                permissions.Add(_n("Extract"));
                permissions.Add(_n("Meta"));
                permissions.Add(_n("Preview"));
                return;
            }
            return;
        }

    }
}
