/*
 * Detects which ArcGIS generation is installed by reading HKLM registry entries (the RealVersion
 * under SOFTWARE\ESRI\ArcGIS, the versioned Desktop and Engine keys, and the ArcInfo 8 key), and
 * uses the result to drive post-install work. That work is registering or unregistering extension
 * DLLs through ESRIRegAsm.exe, copying GDAL raster plugin DLLs, editing raster format files to add
 * or drop the Ixritra Grid entry, opening a license key to the Users group, and keeping per-ArcGIS
 * reference lists of products. Most public operations first call bHasArc92or93 and take a separate
 * 9.2/9.3 branch. Otherwise they act on the Engine and/or Desktop install directories, whose key
 * names are built from the major.minor version. Every field is a constant and nothing is cached,
 * so each call reads the registry again.
 */
using System;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
namespace Ixritra.Installer
{
    // This class allows to perform analysisy that is ArcMap dependent like if ArcMap is installed
    // Also provides some constants defining where the information is stored in registry 
    public static class ArcGISInstallUtils
    {
        // ArcGIS registry constants.
        //
        // Product Key for ArcGIS Extension
        // This key allows Ixritra programs to identify that they were installed for ArcGIS
        private const string ARCGISTARGET_PRODUCT_CODE = "{D6DD402E-1294-44B3-89AF-B7697EA03715}";
        // Product Key for ArcGIS Plugin
        private const string ARCGISPLUGIN_PRODUCT_CODE = "{B8F08475-969D-4A95-846D-B453EE2F2ACA}";
        // Key used by ArcGIS to store the ArcGIS installation related information.
        private const string pcESRIEnv = "SOFTWARE\\ESRI\\ArcGIS";
        // the Arcinfo 8 desktop is still used by other geophysical and engineering applications even when
        // ArcGIS 9.2 and 9.3 are installed.  Therefore we need to look at the registry key for Arcinfo 8
        // to see if ArcInfo 8 is actually installed
        private const string pcArcInfo8 = "Software\\ESRI\\ArcInfo\\Desktop\\8.0";
        // value of the version installed in the previous registry key
        private const string pcRealVersion = "RealVersion";
        /// <summary>
        /// Value read from the CoreRuntime subkey by GetArcEngine94orGreater and
        /// GetArcView94orGreater; the whole value is returned as a string.
        /// </summary>
        private const string pcInstallVersion = "InstallVersion";
        private const string pcInstallDir = "InstallDir";
        /// <summary>
        /// Subkey name appended after a versioned product key with a backslash, so version 10.0
        /// gives SOFTWARE\ESRI\Engine10.0\CoreRuntime or SOFTWARE\ESRI\Desktop10.0\CoreRuntime.
        /// </summary>
        private const string pcCoreRuntime = "CoreRuntime";
        //keys and values associated with the ArcGIS registry entries
        private const string pcArcInfoNewDesktopEnv = "SOFTWARE\\ESRI\\Desktop";
        /// <summary>
        /// Prefix to which the major.minor version is appended with no separator, so "10.1" gives
        /// SOFTWARE\ESRI\Engine10.1; the Desktop prefix above is used the same way.
        /// </summary>
        private const string pcArcInfoNewEngineEnv = "SOFTWARE\\ESRI\\Engine";
        /// <summary>
        /// Value under a versioned Desktop or Engine key; the bHas... methods count the product as
        /// installed only when this value exists, not merely when the key exists.
        /// </summary>
        private const string pcTargetPath = "InstallDir";
        // keys and values associated with Imagine
        private const string pcRasterEnv = "SOFTWARE\\ESRI\\Raster\\Environment";
        /// <summary>
        /// GIO_ARCH and GIO_HOME are read from pcRasterEnv and substituted into path templates read
        /// from the same key; both the ${GIO_ARCH} and ${GIO_ARCHM} placeholders are replaced with
        /// the single GIO_ARCH value.
        /// </summary>
        private const string pcArch = "GIO_ARCH";
        private const string pcArchMatch1 = "${GIO_ARCH}";
        private const string pcArchMatch2 = "${GIO_ARCHM}";
        private const string pcImagineHome = "GIO_HOME";
        private const string pcImagineHomeMatch = "$GIO_HOME";
        /// <summary>
        /// Template values under pcRasterEnv giving the folder for the legacy raster DLL and the
        /// folder holding rasterformats.cfg; either may list several paths separated by ';'.
        /// </summary>
        private const string pcDllDir = "GIO_RASTER_FORMATS_PATH";
        private const string pcCfgDir = "GIO_CFG_PATH";
        /// <summary>
        /// This key is opened under HKEY_CURRENT_USER, not HKLM, and pcRasterConfig9Reset is used
        /// as a value name, to which bPostInstallConfig writes eight zero bytes.
        /// </summary>
        private const string pcRasterConfig9 = "Software\\ESRI\\Raster\\Formats";
        private const string pcRasterConfig9Reset = "0x00";
        private const string pcRasterConfig8 = "Software\\ESRI\\Raster";
        private const string pcRasterConfig8Entry = "T|Ixritra Grid|*.grd";

        public const string CurrentArcEngineSPVersion = "10.0.3600";

        /// <summary>
        /// Returns the code that bRegisterExtensions and bUnregisterExtensions compare with the
        /// GEOCODE registry value; a match adds the extension DLL to the set handled.
        /// </summary>
        public static string ExtensionForArcGISProductCode()
        {
            return ARCGISTARGET_PRODUCT_CODE;
        }

        /// <summary>
        /// Returns the second accepted code; with this GEOCODE only geoarcgis.dll and the packager
        /// DLL are handled.
        /// </summary>
        public static string PluginForArcGISProductCode()
        {
            return ARCGISPLUGIN_PRODUCT_CODE;
        }

#region determination of version of ArcGIS installed

        // Determine if ArcInfo 8 is installed on the client's computer
        public static bool bHasArcInfo8()
        {
            // The helper returns 0.0 when the 8.0 key or its RealVersion value is absent, so any
            // positive parsed version counts as installed.
            double version = GetArcInfo8MajorMinorVersionAsDouble();
            if(version > 0.0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns true when no ArcGIS version is recorded or when it is exactly "10.0"; any other
        /// non-empty major.minor gives false and is handed back in szVersionMajorMinor for building
        /// the product key path.
        /// </summary>
        private static bool bCheckVersionEmptyOr10(out string szVersionMajorMinor)
        {

            szVersionMajorMinor = GetMajorMinorVersion();

            // Verify that we have installed ArcDesktop on this system
            // Ex SOFTWARE\\ESRI\\ArcGIS, value of RealVersion
            if (!string.IsNullOrEmpty(szVersionMajorMinor) && szVersionMajorMinor != "10.0")
                return false;
            return true;
        }

        // Determine if ArcDesktop (aka ArcView 9.4 or higher) is installed on the client's computer
        // return also the install directory
        public static bool bHasArcView94orGreater(out string targetPath)
        {
            // Set before any return, so callers get "" rather than null when false is returned.
            targetPath = "";
            string szVersionMajorMinor;
            szVersionMajorMinor = GetMajorMinorVersion();

            // Verify that we have installed ArcDesktop on this system
            // Ex SOFTWARE\\ESRI\\ArcGIS, value of RealVersion
            if (string.IsNullOrEmpty(szVersionMajorMinor))
                return false;

            // look for install directory : ex Software\ESRI\Desktop9.3, value of InstallDir
            string szInstallEntry = pcArcInfoNewDesktopEnv;
            // RealVersion "10.0.2414" reduces to "10.0", so the key opened is
            // SOFTWARE\ESRI\Desktop10.0 under HKLM.
            szInstallEntry += szVersionMajorMinor;
            RegistryKey oRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szInstallEntry);
            if (oRegKey == null)
                return false;

            // A Desktop key without an InstallDir value yields false, and targetPath stays "".
            if (oRegKey.GetValue(pcTargetPath) != null)
            {
                targetPath = oRegKey.GetValue(pcTargetPath).ToString();
                oRegKey.Close();
                return true;
            }
            oRegKey.Close();

            return false;
        }

        /// <summary>
        /// Reports presence only and returns no directory; it returns false when no version is
        /// recorded or when the recorded version is 10.0.
        /// </summary>
        public static bool bHasArcView10_1orGreater()
        {
            string szVersionMajorMinor = string.Empty;

            if (bCheckVersionEmptyOr10(out szVersionMajorMinor))
                return false;

            // look for install directory : ex Software\ESRI\Desktop9.3, value of InstallDir
            string szInstallEntry = pcArcInfoNewDesktopEnv;
            szInstallEntry += szVersionMajorMinor;
            RegistryKey oRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szInstallEntry);
            if (oRegKey == null)
                return false;

            if (oRegKey.GetValue(pcTargetPath) != null)
            {
                oRegKey.Close();
                return true;
            }
            oRegKey.Close();

            return false;
        }
        // Determine if ArcEngine (aka ArcView 9.4 or higher) is installed on the client's computer
        // return also the install directory
        public static bool bHasArcEngine94orGreater(out string targetPath)
        {
            // Cleared first so a false result always leaves an empty path.
            targetPath = "";
            string szVersionMajorMinor;
            szVersionMajorMinor = GetMajorMinorVersion();

            // Verify that we have installed ArcView on this system
            // Ex SOFTWARE\\ESRI\\ArcGIS, value of RealVersion
            if (string.IsNullOrEmpty(szVersionMajorMinor))
                return false;

            // look for install directory : ex Software\ESRI\Desktop9.3, value of InstallDir
            string szInstallEntry = pcArcInfoNewEngineEnv;
            // Engine and Desktop share the single RealVersion under SOFTWARE\ESRI\ArcGIS, so both
            // probes look for the same version number under different key prefixes.
            szInstallEntry += szVersionMajorMinor;
            RegistryKey oRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szInstallEntry);
            // A missing Engine key for that version means no Engine install, even when Desktop is
            // present.
            if (null==oRegKey)
                return false;

            if (oRegKey.GetValue(pcTargetPath) != null)
            {
                targetPath = oRegKey.GetValue(pcTargetPath).ToString();
                oRegKey.Close();
                return true;
            }
            oRegKey.Close();

            return false;
        }

        // Get version of CoreRuntime
        public static string GetArcEngine94orGreater()
        {
            // "0" is returned when the version, the CoreRuntime key or its InstallVersion value is
            // missing; callers cannot tell which of these was absent.
            string szInstallVersion = "0";
            string szVersionMajorMinor = GetMajorMinorVersion();

            // Verify that we have installed ArcView on this system
            // Ex SOFTWARE\\ESRI\\ArcGIS, value of RealVersion
            if (string.IsNullOrEmpty(szVersionMajorMinor))
                return szInstallVersion;

            // look for install directory : ex Software\ESRI\Desktop9.3, value of InstallDir
            string szInstallEntry = pcArcInfoNewEngineEnv;
            szInstallEntry += szVersionMajorMinor;
            // For version 10.0 this builds SOFTWARE\ESRI\Engine10.0\CoreRuntime.
            szInstallEntry = string.Format("{0}\\{1}", szInstallEntry, pcCoreRuntime);
            RegistryKey oRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szInstallEntry);
            if (null == oRegKey)
                return szInstallVersion;

            if (oRegKey.GetValue(pcInstallVersion) != null)
                szInstallVersion = oRegKey.GetValue(pcInstallVersion).ToString();
            oRegKey.Close();

            return szInstallVersion;
        }

        // Get version of CoreRuntime
        public static string GetArcView94orGreater()
        {
            // Same lookup as GetArcEngine94orGreater but under the Desktop prefix, with the same
            // "0" default.
            string szInstallVersion = "0";
            string szVersionMajorMinor = GetMajorMinorVersion();

            // Verify that we have installed ArcView on this system
            // Ex SOFTWARE\\ESRI\\ArcGIS, value of RealVersion
            if (string.IsNullOrEmpty(szVersionMajorMinor))
                return szInstallVersion;

            // look for install directory : ex Software\ESRI\Desktop9.3, value of InstallDir
            string szInstallEntry = pcArcInfoNewDesktopEnv;
            szInstallEntry += szVersionMajorMinor;
            // For version 10.0 this builds SOFTWARE\ESRI\Desktop10.0\CoreRuntime.
            szInstallEntry = string.Format("{0}\\{1}", szInstallEntry, pcCoreRuntime);
            RegistryKey oRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szInstallEntry);
            if (null == oRegKey)
                return szInstallVersion;

            if (oRegKey.GetValue(pcInstallVersion) != null)
                szInstallVersion = oRegKey.GetValue(pcInstallVersion).ToString();
            oRegKey.Close();

            return szInstallVersion;
        }

        /// <summary>
        /// Engine counterpart of bHasArcView10_1orGreater: false when no version is recorded, when
        /// it is 10.0, or when the Engine key or its InstallDir value is missing.
        /// </summary>
        public static bool bHasArcEngine10_1orGreater()
        {
            string szVersionMajorMinor = string.Empty;

            if (bCheckVersionEmptyOr10(out szVersionMajorMinor))
                return false;

            // look for install directory : ex Software\ESRI\Desktop9.3, value of InstallDir
            string szInstallEntry = pcArcInfoNewEngineEnv;
            szInstallEntry += szVersionMajorMinor;
            RegistryKey oRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szInstallEntry);
            if (null==oRegKey)
                return false;

            if (oRegKey.GetValue(pcTargetPath) != null)
            {
                oRegKey.Close();
                return true;
            }
            oRegKey.Close();

            return false;
        }

        // Determine the ArcInfo "Major.Minor" version applicable to ArcView 9.4 and ArcEngine 10.0.  
        // Returns the version or string.Empty if the version could not be determined
        private static string GetMajorMinorVersion()
        {
            // string.Empty is the "unknown" result, which every caller tests with IsNullOrEmpty
            // before building a key path.
            string szVersionMajorMinor = string.Empty;

            //  Determine the ArcInfo version from the registry value
            string szVersionMajorMinorRevBuild = GetArcGISVersion();
            // The string overload is reached only with a non-empty version, so its Split always
            // yields at least one part.
            if (!string.IsNullOrEmpty(szVersionMajorMinorRevBuild))
                szVersionMajorMinor = GetMajorMinorVersion(szVersionMajorMinorRevBuild);

            return szVersionMajorMinor;
        }

        // convert 9.3.0.1897 to 9.3
        private static string GetMajorMinorVersion(string szVersion)
        {
            // split up according to '.'
            string szVersionInner = szVersion;
            // Keeps the first two dot-separated fields: "9.3.0.1897" splits to four parts and
            // becomes "9.3"; a single field such as "10" is returned unchanged.
            string[] pcVersionParts = szVersionInner.Split('.');
            string szVersionMajorMinor = pcVersionParts[0];
            if (pcVersionParts.Length > 1)
                szVersionMajorMinor = szVersionMajorMinor + "." + pcVersionParts[1];
            return szVersionMajorMinor;
        }

        public static bool bHasArc92or93()
        {
            // Returns 0.0 when RealVersion is missing, which falls outside the range tested below.
            double version = GetArcGISMajorMinorVersionAsDouble();

            // Half-open range [9.2, 9.4): "9.3.1.3000" gives 9.3 and true, "10.0.2414" gives 10.0
            // and false, and a missing version gives 0.0 and false. Most public operations use
            // this result to pick their legacy branch.
            if (version >= 9.2 && version < 9.4)
                return true;
            return false;
        }
        // (9.3.1.yyyy) to double (9.3) for example
        // Returns 0 if the version could not be determined.
        private static double GetArcGISMajorMinorVersionAsDouble()
        {

            // Determine the ArcInfo version from the registry value
            string szVersionMajorMinorRevBuild = GetArcGISVersion();
            // split up according to '.'
            if (string.IsNullOrEmpty(szVersionMajorMinorRevBuild))
                return 0.0;

            // The full four-part string is passed; only its first two fields are used.
            return GetMajorMinorVersionAsDouble(szVersionMajorMinorRevBuild);
        }

        // Convert ArcInfo 8 "Major.Minor.rev.build" to double (8.03) for example
        // Returns 0 if the version could not be determined.
        private static double GetArcInfo8MajorMinorVersionAsDouble()
        {
            //  Determine the ArcInfo version from the registry value
            string szVersionMajorMinorRevBuild = GetArcInfo8Version();
            // split up according to '.'
            if (string.IsNullOrEmpty(szVersionMajorMinorRevBuild))
                return 0.0;

            // Same conversion as for ArcGIS, applied to the ArcInfo 8 RealVersion.
            return GetMajorMinorVersionAsDouble(szVersionMajorMinorRevBuild);
        }

        // Determine the version of ArcInfo installed
        //
        private static string GetArcGISVersion()
        {

            // Reads RealVersion from SOFTWARE\ESRI\ArcGIS and returns string.Empty when the key or
            // the value is missing; whatever type the value has, it is turned into text with
            // ToString.
            RegistryKey oKey = null;

            // Verify that we have installed ArcGIS on this system
            // Ex SOFTWARE\\ESRI\\ArcGIS, name RealVersion
            oKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcESRIEnv);
            if (oKey == null)
                return string.Empty;
            if (oKey.GetValue(pcRealVersion) != null)
            {
                string szVersion = oKey.GetValue(pcRealVersion).ToString();
                oKey.Close();
                return szVersion;
            }
            oKey.Close();

            return string.Empty;
        }

        private static string GetArcInfo8Version()
        {
            // Same lookup as GetArcGISVersion but against the ArcInfo 8 key.
            RegistryKey oKey = null;

            // Verify that we have installed ArcInfo 8 on this system
            // Ex Software\\ESRI\\ArcInfo\\Desktop\\8.0, name RealVersion
            oKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcArcInfo8);
            if (oKey == null)
                return string.Empty;
            if (oKey.GetValue(pcRealVersion) != null)
            {
                string szVersion = oKey.GetValue(pcRealVersion).ToString();
                oKey.Close();
                return szVersion;
            }
            oKey.Close();

            return string.Empty;
        }

        // convert 9.3.0.1897 to 9.3 or 9.25.3.0.132
        public static double GetMajorMinorVersionAsDouble(string szVersion)
        {
            // split up according to '.'
            string szVersionInner = szVersion;
            // The second field is divided by 10 and added to the first: "9.3.0.1897" gives 9 + 0.3
            // = 9.3, "10.1.0.3035" gives 10.1, and a single field "8" gives 8.0.
            string[] pcVersionParts = szVersionInner.Split('.');
            double dVersion = Convert.ToDouble(pcVersionParts[0]);
            if (pcVersionParts.Length > 1)
                dVersion += Convert.ToDouble(pcVersionParts[1])/10.0;
            return dVersion;
        }

        // register dlls
        public static bool bRegisterExtensions(string key, string sDirectory)
        {
            // On 9.2/9.3 nothing is registered and success is reported at once; on any other
            // version registration proceeds only when a Desktop install directory is found, and
            // false is returned when none is.
            if (bHasArc92or93())
                return true;

            string szPackageTargetPath;
            if (bHasArcView94orGreater(out szPackageTargetPath))
            {
                // GEOCODE is read from Software\Ixritra\<key>\Environment under HKLM; a missing
                // key or value gives an empty code and a false result before anything is
                // registered.
                string productCode = GetProductCode(key);
                if (string.IsNullOrEmpty(productCode))
                    return false;

                // geoarcgis.dll is handled for both accepted codes, the extension DLL is added
                // only for ARCGISTARGET_PRODUCT_CODE, and any other code returns false before
                // registering anything.
                string szIxritraExtensionsDll = Path.Combine(sDirectory, "geoarcgis.dll");
                string szIxritraExtensionsDll2 = null;
                if (productCode == ARCGISTARGET_PRODUCT_CODE)
                    szIxritraExtensionsDll2 = Path.Combine(sDirectory, "Ixritra.ArcGIS.GeochemArcMapExtension.dll");
                else if (productCode != ARCGISPLUGIN_PRODUCT_CODE)
                    return false;
                //Ixritra.Dap.MxdPackager.dll required by ixritra extensions

                bool bRegistrationSuccess = true;

                if (!bRegisterExtensionDll(szIxritraExtensionsDll))
                    bRegistrationSuccess = false;

                if (!string.IsNullOrEmpty(szIxritraExtensionsDll2))
                {
                    // Stale CLSID entries are removed before registering, not after: the cleanup
                    // matches any Assembly value containing GeochemArcMapExtension, so running it
                    // later would also delete the entries just written.
                    CleanGeochemForArcGIS();

                    if (!bRegisterExtensionDll(szIxritraExtensionsDll2))
                        bRegistrationSuccess = false;
                }

                // The packager DLL is registered last, and its result is not part of the returned
                // value.
                bRegisterExtensionDll(Path.Combine(sDirectory, "Ixritra.Dap.MxdPackager.dll"));

                // False if either geoarcgis.dll or the extension DLL could not be launched through
                // ESRIRegAsm.
                return bRegistrationSuccess;
            }

            // We should not be here
            return false;
        }

        // true if successfull
        private static bool bRegisterExtensionDll(string szIxritraExtensionsDll)
        {
            // ESRIRegAsm.exe is looked for in the bin folder of InstallDir under
            // SOFTWARE\ESRI\ArcGIS; a missing directory value or exe returns false without
            // starting a process.
            string szCommonFilesInstallPath = GetCommonFilesInstallDir();
            if (string.IsNullOrEmpty(szCommonFilesInstallPath))
                return false;

            // Passed as /v:, for example "10.1" from RealVersion "10.1.0.3035".
            string szArcGISToolsVersion = GetMajorMinorVersion();
            string szEsriRegAsm = Path.Combine(szCommonFilesInstallPath, @"bin\ESRIRegAsm.exe");

            if (!File.Exists(szEsriRegAsm))   //can't register;
                return false;

            // Run the ESRIRegAsm command
            Process oProcess = new Process();
            oProcess.StartInfo.FileName = szEsriRegAsm;
            // The DLL path is quoted so paths with spaces reach the tool as one argument;
            // /p:Desktop and /s follow the path.
            oProcess.StartInfo.Arguments = string.Format("\"{0}\" /p:Desktop /v:{1} /s", szIxritraExtensionsDll, szArcGISToolsVersion);
            try
            {
                oProcess.Start();
                // Waits up to 30 seconds; neither the exit code nor a timeout changes the result,
                // so true means only that Start did not throw.
                oProcess.WaitForExit(30000); // wait a maximum of 30 seconds
            }
            catch
            {
                return false;
            }
            return true;
        }

        // true if successfull
        public static bool bUnregisterExtensions(string key, string sDirectory)
        {
            // Mirrors bRegisterExtensions: immediate success on 9.2/9.3, and work only when a
            // Desktop install directory is found.
            if (bHasArc92or93())
                return true;

            string szPackageTargetPath;
            if (bHasArcView94orGreater(out szPackageTargetPath))
            {
                string productCode = GetProductCode(key);
                if (string.IsNullOrEmpty(productCode))
                    return false;

                string szIxritraExtensionsDll = Path.Combine(sDirectory, "geoarcgis.dll");
                string szIxritraExtensionsDll2 = null;
                // The same product-code rules as registration decide which DLLs are unregistered.
                if (productCode == ARCGISTARGET_PRODUCT_CODE)
                    szIxritraExtensionsDll2 = Path.Combine(sDirectory, "Ixritra.ArcGIS.GeochemArcMapExtension.dll");
                else if (productCode != ARCGISPLUGIN_PRODUCT_CODE)
                    return false;

                bool bUnregistrationSuccess = true;

                if (!bUnregisterExtensionDll(szIxritraExtensionsDll))
                    bUnregistrationSuccess = false;

                if(!string.IsNullOrEmpty(szIxritraExtensionsDll2))
                {
                    if (!bUnregisterExtensionDll(szIxritraExtensionsDll2))
                        bUnregistrationSuccess = false;

                    // On uninstall the cleanup runs after unregistering, deleting any CLSID tree
                    // still holding an Assembly value that mentions GeochemArcMapExtension.
                    CleanGeochemForArcGIS();
                }

                // The packager DLL is unregistered without affecting the returned value.
                bUnregisterExtensionDll(Path.Combine(sDirectory, "Ixritra.Dap.MxdPackager.dll"));

                return bUnregistrationSuccess;
            }

            // We should not be here
            return false;
        }

        /// <summary>
        /// Same lookup and launch as bRegisterExtensionDll, but with /u and without the /v: version
        /// argument.
        /// </summary>
        private static bool bUnregisterExtensionDll(string szIxritraExtensionsDll)
        {
            string szCommonFilesInstallPath = GetCommonFilesInstallDir();
            if (string.IsNullOrEmpty(szCommonFilesInstallPath))
                return false;

            string szEsriRegAsm = Path.Combine(szCommonFilesInstallPath, @"bin\ESRIRegAsm.exe");

            if (!File.Exists(szEsriRegAsm))   //can't register;
                return false;

            // Run the ESRIRegAsm command
            Process oProcess = new Process();
            oProcess.StartInfo.FileName = szEsriRegAsm;
            // Arguments are the quoted DLL path followed by /p:Desktop /u /s.
            oProcess.StartInfo.Arguments = string.Format("\"{0}\" /p:Desktop /u /s", szIxritraExtensionsDll);
            try
            {
                oProcess.Start();
                // As with registration, the exit code and a timeout are not checked.
                oProcess.WaitForExit(30000); // wait a maximum of 30 seconds
            }
            catch
            {
                return false;
            }
            return true;
        }

        private static string GetProductCode(string key)
        {
            // For key "Prod" the path is Software\Ixritra\Prod\Environment under HKLM.
            string szRegistryPath = string.Format("{0}{1}{2}{3}{4}", "Software", "\\", "Ixritra", "\\", key+"\\Environment");
            string szProductCode = string.Empty;
            RegistryKey oRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szRegistryPath);
            if (oRegKey == null)
                return szProductCode;

            if (oRegKey.GetValue("GEOCODE") != null)
                szProductCode = oRegKey.GetValue("GEOCODE").ToString();

            oRegKey.Close();
            return szProductCode;
        }

        // Determine the Common Files install folder from the registry key 
        private static string GetCommonFilesInstallDir()
        {
            // Determine the installation directory for Common files from the registry value
            RegistryKey oKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ESRI\\ArcGIS");
            // Same key as pcESRIEnv; its InstallDir is the root whose bin folder holds
            // ESRIRegAsm.exe.
            if (null == oKey)
                return string.Empty;

            if (oKey.GetValue("InstallDir") != null)
            {
                string szValue = oKey.GetValue("InstallDir").ToString();
                oKey.Close();
                return szValue;
            }
            oKey.Close();

            return string.Empty;
        }

#endregion

#region GDAL raster dll (Imagine) and Xml file (rasterformats.cfg) management to enable Ixritra Grid (*.grd) reading in ArcMap/Catalog
        // Copy dlls and xml to proper directories
        public static bool bCopyRasterDlls(string sIxritraDirectory, out string innerError)
        {
            // The raster subfolder of the install directory is the source of every DLL copied
            // below.
            string szRasterDirectory = Path.Combine(sIxritraDirectory, "raster");
            // The 9.2/9.3 branch copies one DLL into the folder named by the raster environment
            // templates, then returns without touching the GDAL plugin folders.
            if (bHasArc92or93())
            {
                // get GDAL dll using registry vals
                string szGEOGRDFilename = "geogrd_esri.dll";
                RegistryKey oRegKey = null;
                string szArch = "";
                string szGioHome = "";
                string szGDALPath = "";
                string[] szSplit;

                // Each required value (GIO_ARCH, GIO_HOME, the DLL folder template) must exist;
                // the first missing one closes the key and returns false with a message naming it.
                oRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcRasterEnv);
                if (oRegKey == null)
                {
                    innerError = string.Format("Failed to open registry key {0}", pcRasterEnv);
                    return false;
                }

                if (oRegKey.GetValue(pcArch) != null)
                    szArch = oRegKey.GetValue(pcArch).ToString();
                else
                {
                    innerError = string.Format("Failed to get registry value {0}\\{1}", pcRasterEnv, pcArch);
                    oRegKey.Close();
                    return false;
                }

                if (oRegKey.GetValue(pcImagineHome) != null)
                    szGioHome = oRegKey.GetValue(pcImagineHome).ToString();
                else
                {
                    innerError = string.Format("Failed to get registry value {0}\\{1}", pcRasterEnv, pcImagineHome);
                    oRegKey.Close();
                    return false;
                }

                if (oRegKey.GetValue(pcDllDir) != null)
                    szGDALPath = oRegKey.GetValue(pcDllDir).ToString();
                else
                {
                    innerError = string.Format("Failed to get registry value {0}\\{1}", pcRasterEnv, pcDllDir);
                    oRegKey.Close();
                    return false;
                }
                // Template expansion: "$GIO_HOME/usr/lib/${GIO_ARCH}/RasterFormats", with GIO_HOME
                // "C:\G" and GIO_ARCH "a64", becomes "C:\G/usr/lib/a64/RasterFormats".
                szGDALPath = szGDALPath.Replace(pcImagineHomeMatch, szGioHome);
                szGDALPath = szGDALPath.Replace(pcArchMatch1, szArch);
                szGDALPath = szGDALPath.Replace(pcArchMatch2, szArch);
                // special case in case of multiple entries (; delimited) just use the first one
                if (szGDALPath.Contains(';'))
                {
                    char[] cDelimiter = { ';' };
                    szSplit = szGDALPath.Split(cDelimiter);
                    szGDALPath = szSplit[0];
                }

                try
                {
                    // Overwrite is true, so a copy from an earlier install is replaced instead of
                    // causing a failure.
                    File.Copy(Path.Combine(szRasterDirectory, szGEOGRDFilename), Path.Combine(szGDALPath, szGEOGRDFilename), true);
                }
                catch (Exception e)
                {
                    innerError = string.Format("Failed to copy {0} to {1}: {2}",
                        Path.Combine(szRasterDirectory, szGEOGRDFilename), Path.Combine(szGDALPath, szGEOGRDFilename), e.Message);
                    oRegKey.Close();
                    return false;
                }

                oRegKey.Close();
                innerError = "";
                return true;
            }


            //2009 install GDAL Dlls in ArcGIS ** Copy the right one!**
            bool bInstallFailure = false;
            // Errors from the three copies below are collected in innerError, separated by CRLF,
            // and every copy is attempted even after one fails.
            innerError = "";
            string szTargetPath;
            string szInstallError;
            // Engine and Desktop are handled independently, and both run when both install
            // directories are found.
            if (bHasArcEngine94orGreater(out szTargetPath))
            {
                // The 10.1-or-greater result chooses gdal_GEOGRD18.dll as the source; otherwise
                // gdal_GEOGRD.dll is used.
                if (!bInstallGDALDll(szRasterDirectory, szTargetPath, bHasArcEngine10_1orGreater(), out szInstallError))
                {
                    innerError = szInstallError;
                    bInstallFailure = true;
                }
            }
            if (bHasArcView94orGreater(out szTargetPath))
            {
                if (!bInstallGDALDll(szRasterDirectory, szTargetPath, bHasArcView10_1orGreater(), out szInstallError))
                {
                    if(string.IsNullOrEmpty(innerError))
                        innerError = szInstallError;
                    else
                        innerError = innerError + "\r\n" + szInstallError;
                    bInstallFailure = true;
                }
            }
            // This copy into the install directory's own bin\gdalplugins runs whether or not any
            // ArcGIS product was found, choosing the 18 variant if either Engine or Desktop is
            // 10.1 or greater.
            if (!bInstallGDALDll(szRasterDirectory, sIxritraDirectory, bHasArcEngine10_1orGreater() || bHasArcView10_1orGreater(), out szInstallError))
            {
                if (string.IsNullOrEmpty(innerError))
                    innerError = szInstallError;
                else
                    innerError = innerError + "\r\n" + szInstallError;
                bInstallFailure = true;
            }
            // True only when none of the attempted copies failed.
            return !bInstallFailure;
        }

        // install the correct GDAL dll, or return false
        private static bool bInstallGDALDll(string sDirectory, string targetPath, bool installGDAL18, out string innerError)
        {
            // The destination name is always gdal_GEOGRD.dll, whichever source variant is chosen.
            string szGDALFilename = "gdal_GEOGRD.dll"; //local and dest filename to copy

            // get GDAL path using registry vals
            string szGDALSource;
            if (installGDAL18)
                szGDALSource = "gdal_GEOGRD18.dll";
            else
                szGDALSource = "gdal_GEOGRD.dll";
            // The destination is <targetPath>\bin\gdalplugins, created when missing; a failure to
            // create it is caught and reported like a copy failure.
            string szArcGDALPath = Path.Combine(Path.Combine(targetPath, "bin"), "gdalplugins");

            try
            {
                if (!Directory.Exists(szArcGDALPath))
                    Directory.CreateDirectory(szArcGDALPath);

                // Overwrites any existing plugin, so reinstalling with a different ArcGIS version
                // replaces the older variant.
                File.Copy(Path.Combine(sDirectory, szGDALSource), Path.Combine(szArcGDALPath, szGDALFilename), true);

                innerError = "";
                return true;
            }
            catch (Exception e)
            {
                innerError = string.Format("Failed to copy {0} to {1}: {2}",
                    Path.Combine(sDirectory, szGDALSource), Path.Combine(szArcGDALPath, szGDALFilename), e.Message);
                return false;
            }
        }

        public static bool bPostInstallConfig(bool uninstall, out string innerError)
        {
            // On 9.2/9.3 the Imagine rasterformats.cfg is edited; otherwise RasterFormats.dat
            // under each Engine and Desktop install directory is edited.
            if (bHasArc92or93())
            {
                // alter GDAL raster config to accept ixritra grids in Arcmap
                RegistryKey oRegKey = null;
                StreamReader oSR = null;
                StreamWriter oSW = null;
                string szArch = "";
                string szGioHome = "";
                string szCfgPath = "";
                string szCfgFile = "";
                string szCfgOld = "";
                string[] szSplit;

                // Reads GIO_ARCH, GIO_HOME and GIO_CFG_PATH, failing with a message that names the
                // first missing one.
                oRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcRasterEnv);
                if (oRegKey == null)
                {
                    innerError = string.Format("Failed to open registry key {0}", pcRasterEnv);
                    return false;
                }

                if (oRegKey.GetValue(pcArch) != null)
                    szArch = oRegKey.GetValue(pcArch).ToString();
                else
                {
                    innerError = string.Format("Failed to get registry value {0}\\{1}", pcRasterEnv, pcArch);
                    oRegKey.Close();
                    return false;
                }

                if (oRegKey.GetValue(pcImagineHome) != null)
                    szGioHome = oRegKey.GetValue(pcImagineHome).ToString();
                else
                {
                    innerError = string.Format("Failed to get registry value {0}\\{1}", pcRasterEnv, pcImagineHome);
                    oRegKey.Close();
                    return false;
                }

                if (oRegKey.GetValue(pcCfgDir) != null)
                    szCfgPath = oRegKey.GetValue(pcCfgDir).ToString();
                else
                {
                    innerError = string.Format("Failed to get registry value {0}\\{1}", pcRasterEnv, pcCfgDir);
                    oRegKey.Close();
                    return false;
                }
                // Same placeholder expansion as the DLL folder in bCopyRasterDlls, then only the
                // first ';'-separated entry is kept.
                szCfgPath = szCfgPath.Replace(pcImagineHomeMatch, szGioHome);
                szCfgPath = szCfgPath.Replace(pcArchMatch1, szArch);
                szCfgPath = szCfgPath.Replace(pcArchMatch2, szArch);

                // special case in case of multiple entries (; delimited) just use the first one
                if (szCfgPath.Contains(';'))
                {
                    char[] cDelimiter = { ';' };
                    szSplit = szCfgPath.Split(cDelimiter);
                    szCfgPath = szSplit[0];
                }
                
                // When the cfg file does not exist, editing is skipped, but the key is still
                // closed, the cache value is still reset and true is returned.
                szCfgFile = Path.Combine(szCfgPath, "rasterformats.cfg");
                if (File.Exists(szCfgFile))
                {
                    // now read and alter the config file, putting the -or removing the- Ixritra Grid infomation

                    // rename existing cfg file
                    szCfgOld = Path.Combine(szCfgPath, "rasterformats.cfg.old");
                    try
                    {
                        // A leftover .old from an earlier run is deleted first because File.Move
                        // throws when the destination already exists.
                        if (File.Exists(szCfgOld))
                            File.Delete(szCfgOld);
                    }
                    catch (Exception e)
                    {
                        innerError = string.Format("Failed to delete {0}: {1}", szCfgOld, e.Message);
                        oRegKey.Close();
                        return false;
                    }
                    try
                    {
                        // The original is moved aside and the new file is written from it; if the
                        // rewrite throws, the catch below moves the .old file back.
                        File.Move(szCfgFile, szCfgOld);
                    }
                    catch (Exception e)
                    {
                        innerError = string.Format("Failed to move {0} to {1}: {2}", szCfgFile, szCfgOld, e.Message);
                        oRegKey.Close();
                        return false;
                    }
                    try
                    {

                        // create new cfg file to replace old
                        using (oSR = new StreamReader(File.Open(szCfgOld, FileMode.Open)))
                        {
                            using (oSW = new StreamWriter(File.Open(szCfgFile, FileMode.Create)))
                            {
                                string szData = "";
                                // Every line containing "Ixritra Grid" is dropped, so repeated
                                // installs do not duplicate the block and an uninstall removes it;
                                // an install then appends one fresh block.
                                while ((szData = oSR.ReadLine()) != null)
                                {
                                    // if the data doesn't have Ixritra Grid, write it to the file
                                    if (!szData.Contains("Ixritra Grid"))
                                    {
                                        oSW.WriteLine(szData);
                                    }
                                }
                                // add data regarding grids at end of file if installing
                                if (!uninstall)
                                {
                                    // Ten lines define the format entry; the instance path keeps
                                    // the $GIO_HOME and $GIO_ARCHM placeholders literally, leaving
                                    // them to be expanded from the cfg file.
                                    oSW.WriteLine("\"Ixritra Grid\" : \"rasterformats\" ;");
                                    oSW.WriteLine("\"Ixritra Grid\".instance : \"$GIO_HOME/usr/lib/$GIO_ARCHM/RasterFormats/geogrd_esri.dll\" ;");
                                    oSW.WriteLine("\"Ixritra Grid\".template : \"*.grd\" ;");
                                    oSW.WriteLine("\"Ixritra Grid\".ispseudo : \"false\" ;");
                                    oSW.WriteLine("\"Ixritra Grid\".shortname : \"grd\" ;");
                                    oSW.WriteLine("\"Ixritra Grid\".extension : \".grd\" ;");
                                    oSW.WriteLine("\"Ixritra Grid\".isdir : \"file\" ;");
                                    oSW.WriteLine("\"Ixritra Grid\".userfile : \"user\" ;");
                                    oSW.WriteLine("\"Ixritra Grid\".iscreatable : \"false\" ;");
                                    oSW.WriteLine("\"Ixritra Grid\".magic : \"\" ;");
                                }

                                // save/close and finish unlocking file
                                oSW.Flush();
                                oSW.Close();
                            }
                            oSR.Close();
                        }
                    }
                    catch (Exception e)
                    {
                        // revert file
                        try
                        {
                            // Any failure of this restore is swallowed; the message returned
                            // describes the original update error.
                            File.Move(szCfgOld, szCfgFile);
                        }
                        catch { }
                        innerError = string.Format("Failed to update {0}: {1}", szCfgFile, e.Message);
                        oRegKey.Close();
                        oRegKey = null;
                        return false;
                    }

                    // delete backup file
                    try
                    {
                        // Failure to delete the backup is ignored; the rewritten cfg file is
                        // already in place.
                        File.Delete(szCfgOld);
                    }
                    catch { }


                }

                oRegKey.Close();
                oRegKey = null;

                // reset Formats cache if available
                oRegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(pcRasterConfig9, true);
                if (oRegKey != null)
                {
                    byte[] val = { 0x00, 0, 0, 0, 0, 0, 0, 0 };
                    oRegKey.SetValue(pcRasterConfig9Reset, val, RegistryValueKind.Binary);
                }
                if (oRegKey != null)
                    oRegKey.Close();

                innerError = "";
                return true;
            }

            // Engine and Desktop files are updated independently, and both are attempted even if
            // the first fails.
            bool bEngineUpdateError = false;
            string szEngineError = string.Empty;
            bool bDesktopUpdateError = false;
            string szDesktopError = string.Empty;
            string targetPath;
            if (bHasArcEngine94orGreater(out targetPath))
                bEngineUpdateError = !bAddGDALFormat(targetPath, uninstall, out szEngineError);
            if (bHasArcView94orGreater(out targetPath))
                bDesktopUpdateError = !bAddGDALFormat(targetPath, uninstall, out szDesktopError);
            // The message names whichever product files failed, combining both reasons when both
            // did; success returns an empty message.
            if (bEngineUpdateError && bDesktopUpdateError)
                innerError = string.Format("Failed to update ArcEngine RasterFormats.dat file because {0} and failed to update ArcDesktop RasterFormats.dat file because {1}", szEngineError, szDesktopError);
            else if (bDesktopUpdateError)
                innerError = string.Format("Failed to update ArcDesktop RasterFormats.dat file because {0}", szDesktopError);
            else if (bEngineUpdateError)
                innerError = string.Format("Failed to update ArcEngine RasterFormats.dat file because {0}", szEngineError);
            else
                innerError = "";

            return !bEngineUpdateError && !bDesktopUpdateError;
        }

        private static bool bAddGDALFormat(string targetPath, bool uninstall, out string innerError)
        {
            innerError = string.Empty;
            // The single line written to RasterFormats.dat on install; it is also the line that
            // the "Ixritra" filter below removes on later runs.
            string sNGrid = "<e on=\"y\" nm=\"Ixritra Grid\" ex=\"*.grd\" et=\"GEOGRD\" at=\"0x27\" />";
            StreamReader sr;
            StreamWriter sw;
            string sLine;

            string binFolder = Path.Combine(targetPath, "bin");
            string origFile = Path.Combine(binFolder, "RasterFormats.dat");
            string newFile = Path.Combine(binFolder, "RasterFormats.dat.new");

            // A missing RasterFormats.dat fails without creating the temporary file.
            if (!File.Exists(origFile))
            {
                innerError = string.Format("The original raster configuration file {0} does not exist", origFile);
                return false;
            }

            // Delete any previous temporarly file
            try
            {
                // A leftover .new file from an interrupted run is removed so that FileMode.Create
                // starts empty and the later rename can succeed.
                if (File.Exists(newFile))
                    File.Delete(newFile);
            }
            catch
            {
                innerError = string.Format("Could not delete existing temporary file {0}", newFile);
                return false;
            }

            try
            {
                // The new content goes to RasterFormats.dat.new; the original is replaced only
                // after the whole file has been written without error.
                using (sr = new StreamReader(File.Open(origFile, FileMode.Open)))
                {
                    using (sw = new StreamWriter(File.Open(newFile, FileMode.Create)))
                    {
                        // Add in all previous enteries, skipping any previous ones from ixritra
                        while ((sLine = sr.ReadLine()) != null)
                        {
                            // The filter matches any line containing "Ixritra", a broader test
                            // than the "Ixritra Grid" match used for the 9.2/9.3 cfg.
                            if (!sLine.Contains("Ixritra"))
                            {
                                // Unfiltered lines are copied in their original order.
                                sw.WriteLine(sLine);
                            }
                        }

                        // Add new entry for ixritra grid files
                        if (!uninstall)
                            sw.WriteLine(sNGrid);

                        sw.Flush();
                        sw.Close();
                    }

                    sr.Close();
                }
            }
            catch (Exception e)
            {
                innerError = string.Format("Error encountered while reading from original file {0} and writing to new temporary file {1}: {2}", origFile, newFile, e.Message);
                return false;
            }

            // Delete oriingal file
            try
            {
                // File.Move cannot overwrite, so the original is deleted before the temporary file
                // is renamed into its place.
                File.Delete(origFile);
            }
            catch
            {
                innerError = string.Format("Could not delete original file {0}", origFile);
                return false;
            }

            // rename new file
            try
            {
                // After this rename the edited content sits at the original path.
                File.Move(newFile, origFile);
            }
            catch
            {
                innerError = string.Format("Could not rename newly created file {0} to original file {1}", newFile, origFile);
                return false;
            }

            return true;
        }
#endregion

#region Registry Key Permissions

        // Add security rules so that application users (i.e. non-administrator) can modify the
        // registry key (value) with the necessary activation information.
        // Returns true if successful else false (plus error message).
        public static bool bSetArcEngineRegistryPermissions( ref string errorMessage)
        {
            // Opened writable under HKLM; when the key does not exist nothing is changed and true
            // is still returned.
            string szValueName = "Software\\ESRI\\License10.0";
            RegistryKey oKey = null;
            bool success = true;
            try
            {
                // Security rules for the users - allow FullControl.
                RegistrySecurity security = new RegistrySecurity();

                // A fresh RegistrySecurity holding one allow rule, FullControl for the Users
                // group, is built and then applied to the key with SetAccessControl.
                RegistryAccessRule rule = new RegistryAccessRule("Users",
                     RegistryRights.FullControl,
                     AccessControlType.Allow);

                security.AddAccessRule(rule);

                // Run with the new set of security rules.
                oKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szValueName, true);
                if (oKey != null)
                    oKey.SetAccessControl(security);
            }
            catch (Exception e)
            {
                // errorMessage is written only on failure; on success the caller's value is left
                // as it was.
                errorMessage = string.Format("Error encountered while setting registry permissions for ArcEngine: {0}", e.Message);
                success = false;

            }
            finally
            {                
                if (oKey != null)
                    oKey.Close();
            }
            return success;
        }

        // Update registry key so that uninstall (Remove) doesn't uninstall raster config, xml files, ESRIregAsm registerd dlls...
        // if another product is using them (due to reference counting)
        public static bool bAddArcReferenceCount(string productName)
        {
            string szKeyPath = "Software\\Ixritra";
            RegistryKey oKey = null;
            try
            {
                // Software\Ixritra must already exist; when it is missing, false is returned
                // without writing anything.
                oKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szKeyPath, true);
                string keyString = string.Empty;
                if (oKey != null)
                {
                    string unused;
                    // Only one value is updated per call, chosen in this order: 9.2/9.3, then
                    // Engine, then Desktop, so a machine with both Engine and Desktop records its
                    // products under ArcEngine10 only.
                    if (bHasArc92or93())
                        keyString = "Arc92or93";
                    else if(bHasArcEngine94orGreater(out unused))
                        keyString = "ArcEngine10";
                    else if (bHasArcView94orGreater(out unused))
                        keyString = "ArcView10";
                    else
                        return true; //no arcgis installed.. nothing to do
                    
                    // The default string.Empty makes a missing value read as "", which starts a
                    // new list.
                    string currentProducts = oKey.GetValue(keyString, string.Empty).ToString();
                    if (string.IsNullOrEmpty(currentProducts)) //entry hasn't yet been created
                    {
                        // The first product is stored alone; later products are joined with ';',
                        // so "A" then "B" gives "A;B".
                        oKey.SetValue(keyString, productName, RegistryValueKind.String);
                    }
                    else if(!ProductAlreadyReferenced(currentProducts, productName))
                    {
                        // Skipped when the name is already listed, compared case-insensitively, so
                        // repeated installs of one product add no duplicate.
                        string newProducts = string.Format("{0};{1}", currentProducts, productName);
                        oKey.SetValue(keyString, newProducts);
                    }
                    return true;
                }
                // False means Software\Ixritra was missing; an exception also leads to false
                // through the catch.
                return false;
            }
            catch 
            {
                if (oKey != null)
                    oKey.Close();
                return false;
            }
        }

        // Update registry key so that uninstall (Remove) doesn't uninstall raster config, xml files, ESRIregAsm registerd dlls...
        // if another product is using them (due to reference counting)
        public static bool bRemoveArcReferenceCount(string productName)
        {
            string szKeyPath = "Software\\Ixritra";
            RegistryKey oKey = null;
            try
            {
                oKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(szKeyPath, true);
                string keyString = string.Empty;
                if (oKey != null)
                {
                    string unused;
                    // Same priority as bAddArcReferenceCount, so removal edits the value that the
                    // add chose on the same machine.
                    if (bHasArc92or93())
                        keyString = "Arc92or93";
                    else if (bHasArcEngine94orGreater(out unused))
                        keyString = "ArcEngine10";
                    else if (bHasArcView94orGreater(out unused))
                        keyString = "ArcView10";
                    else
                        return false; //no arcgis installed.. nothing to do

                    string currentProducts = oKey.GetValue(keyString, string.Empty).ToString();
                    if (ProductAlreadyReferenced(currentProducts, productName)) //entry has our product 
                    {
                        char[] delimitor = { ';' };
                        // The first pass only checks whether anything is left; "A" alone minus "A"
                        // trims to "" and the value is deleted. The second pass rebuilds from
                        // currentProducts: removing "B" from "A;B;C" gives "A;;C", then "A;C".
                        string newProducts = currentProducts.Replace(productName, string.Empty);
                        newProducts = newProducts.Trim();
                        newProducts = newProducts.Trim(delimitor);
                        if (newProducts.Length > 0)
                        {
                            newProducts = currentProducts.Replace(productName, string.Empty);
                            // Collapsing ";;" and trimming ';' also handles ends: removing "A"
                            // from "A;B" gives ";B", then "B".
                            newProducts = newProducts.Replace(";;", ";");
                            newProducts = newProducts.Trim(delimitor);
                            oKey.SetValue(keyString, newProducts);
                        }
                        else //no more Ixritra products using ArcGIS
                        {
                            // True is returned only here, when the last listed product was
                            // removed; callers can treat true as "no product still uses this
                            // ArcGIS".
                            oKey.DeleteValue(keyString);
                            return true;
                        }
                    }
                }
                // False covers a list that still holds other products after the update, a product
                // that was not listed, and a missing Software\Ixritra key.
                return false;
            }
            catch 
            {
                if (oKey != null)
                    oKey.Close();
                return false;
            }
        }

        /// <summary>
        /// Each ';'-separated field is compared with productName, ignoring case: "a;B" contains
        /// "b", but "AB" does not contain "A". An empty list splits to one empty field, so it
        /// matches no non-empty name.
        /// </summary>
        private static bool ProductAlreadyReferenced(string currentProducts, string productName)
        {
            char[] delimitor = { ';' };
            string[] pcProducts = currentProducts.Split(delimitor);
            for (int i = 0; i < pcProducts.Length; i++)
            {
                string product = pcProducts[i];
                if (product.Equals(productName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true; // Product already listed in current list of products
                }
            }
            return false;
        }
#endregion

        // Geochemistry to Arcgis Plugin was removed in Ixritra 6.3 and replaced by
        // Geochemistry to ArcGIS Extension.  Unfortunately uninstall is a nogo!
        //
        // So to clean this crash we have to remove the Plugin from the registry by hand

        public static void CleanGeochemForArcGIS()
        {
            //example:
            //CLSID\ \e07cdffd-8c74-498c-afec-2fe79e877ecb          (unsupported)
            //       \InprocServer32
            //                     	 \Assembly	//Ixritra.ArcGIS.GeochemArcMapExtension, Version=1.3.0.0, Culture=neutral, PublicKeyToken=4840f5945538a48a
            //		 \1.0.0.0    \

            using (RegistryKey classes = Registry.ClassesRoot.OpenSubKey("CLSID", true))
            {
                // Every CLSID under HKEY_CLASSES_ROOT is scanned, and each versioned subkey of its
                // InprocServer32 is checked for an Assembly value containing
                // GeochemArcMapExtension; a match deletes the whole CLSID tree.
                foreach (string clsidSubKeyName in classes.GetSubKeyNames())
                {
                    bool remove = false;
                    using (RegistryKey k_clsid = classes.OpenSubKey(clsidSubKeyName))
                    {
                        foreach(string name in k_clsid.GetSubKeyNames())
                        {
                            // Only the subkey named exactly InprocServer32 is descended into;
                            // other subkeys of the CLSID are skipped.
                            if ("InprocServer32" != name)
                                continue;
                            using (RegistryKey k_ips = k_clsid.OpenSubKey("InprocServer32"))
                            {
                                foreach (string sub in k_ips.GetSubKeyNames())
                                {
                                    using (RegistryKey k_version = k_ips.OpenSubKey(sub))
                                    {
                                        foreach (string valName in k_version.GetValueNames())
                                        {
                                            if ("Assembly" == valName)
                                            {
                                                // Only values inside the version subkeys are read;
                                                // an Assembly value set directly on InprocServer32
                                                // is not examined.
                                                if (((string)k_version.GetValue("Assembly")).Contains("GeochemArcMapExtension"))
                                                {
                                                    remove = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // One match is enough, so the scan of the remaining version
                                    // subkeys stops.
                                    if (remove)
                                        break;
                                }
                            }
                        }
                    }

                    // Deletion happens after the inner keys are disposed; GetSubKeyNames returned
                    // an array, so removing a subkey does not disturb the loop over the names.
                    if (remove) //remove the full uuid key
                        classes.DeleteSubKeyTree(clsidSubKeyName);
                }
            }
        }
    }
}
