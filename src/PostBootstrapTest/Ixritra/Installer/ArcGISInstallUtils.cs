/*
 * Detects which ArcGIS releases are installed by reading HKLM registry keys, then registers or
 * unregisters the product's ArcGIS extension DLLs, copies its raster format plug-in DLLs, and adds
 * or removes its grid entry in ArcGIS raster format configuration files. Most public methods start
 * from the RealVersion value under the ArcGIS root key (pcESRIEnv), cut it to major.minor, and
 * branch two ways: a 9.2/9.3 path (regsvr32, in-process COM registration, rasterformats.cfg and a
 * per-user registry reset) and a 9.4-or-later path (the Desktop and Engine keys named by that
 * version, ESRIRegAsm.exe and RasterFormats.dat). The product's own registry key, passed in as a
 * product or key name, supplies the product code and single-installer flags that decide which DLLs
 * are handled. No state is kept between calls: each method reopens the keys it needs, and an
 * optional StreamWriter receives progress and error lines.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Diagnostics;

namespace Ixritra.Installer
{
    public static class ArcGISInstallUtils
    {
        /// <summary>
        /// HKLM key whose RealVersion value drives every version check (GetArcGISVersion) and whose
        /// InstallDir value locates the registration tool (GetCommonFilesInstallDir).
        /// </summary>
        private const String pcESRIEnv = @"SOFTWARE\ESRI\ArcGIS";
        /// <summary>
        /// Read only by GetArcInfo8Version; a RealVersion value under this key makes bHasArcInfo8
        /// true.
        /// </summary>
        private const String pcArcInfo8 = @"Software\ESRI\ArcInfo\Desktop\8.0";
        private const String pcRealVersion = @"RealVersion";
        private const String pcInstallVersion = @"InstallVersion";
        private const String pcInstallDir = @"InstallDir";
        private const String pcCoreRuntime = @"CoreRuntime";
        /// <summary>
        /// Prefix to which the major.minor version is appended with no separator, so version 10.3
        /// opens the key Desktop10.3 under this prefix; the Engine prefix below works the same way.
        /// </summary>
        private const String pcArcInfoNewDesktopEnv = @"SOFTWARE\ESRI\Desktop";
        private const String pcArcInfoNewEngineEnv = @"SOFTWARE\ESRI\Engine";
        /// <summary>
        /// Same value name as pcInstallDir, but used when reading the versioned Desktop and Engine
        /// keys, while pcInstallDir is read from the ArcGIS root key.
        /// </summary>
        private const string pcTargetPath = @"InstallDir";


        /// <summary>
        /// Environment key read only on the 9.2/9.3 paths, for the architecture, home folder, DLL
        /// folder and configuration folder values named below.
        /// </summary>
        private const String pcRasterEnv = @"SOFTWARE\ESRI\Raster\Environment";
        private const String pcArch = @"GIO_ARCH";
        /// <summary>
        /// Placeholders inside the path values that are replaced with the GIO_ARCH value; both
        /// spellings are replaced, one after the other.
        /// </summary>
        private const String pcArchMatch1 = @"${GIO_ARCH}";
        private const String pcArchMatch2 = @"${GIO_ARCHM}";

        private const String pcImagineHome = @"GIO_HOME";
        /// <summary>
        /// Placeholder replaced with the GIO_HOME value, before the architecture placeholders are
        /// replaced.
        /// </summary>
        private const String pcImagineHomeMatch = @"$GIO_HOME";

        private const String pcDllDir = @"GIO_RASTER_FORMATS_PATH";

        private const String pcCfgDir = @"GIO_CFG_PATH";

        /// <summary>
        /// Per-user key opened writable by bPostInstallConfig on 9.2/9.3; pcRasterConfig9Reset is
        /// the name of the binary value written there, used as a string and not as a number.
        /// </summary>
        private const String pcRasterConfig9 = @"Software\ESRI\Raster\Formats";
        private const String pcRasterConfig9Reset = @"0x00";
        
        private const String pcRasterConfig8 = @"Software\ESRI\Raster";
        private const String pcRasterConfig8Entry = @"T|Ixritra Grid|*.grd";


        /// <summary>
        /// Members have ascending implicit values None=0, Ten=1, TenOne=2, TenThree=3, and
        /// bCopyRasterDlls compares them with &gt; to pick the later release, so any new member
        /// must keep that order.
        /// </summary>
        public enum ArcGISVersion
        {
            None = 0, Ten, TenOne, TenThree
        };
        public const String CurrentArcEngineSPVersion = @"10.0.3600";
                
        /// <summary>
        /// True only when the flag value is exactly "1"; any other text, an absent value or a
        /// missing key gives false.
        /// </summary>
        private static bool IsComponentInstalled(string product, string flagName)
        {
            string installed = GetRegistryValue(product, flagName);
            return installed == "1";
        }
        private static string GetRegistryValue(string product, string flagName)
        {
            string s = product;
            // The install flags live under HKLM SOFTWARE\Ixritra\<product>\Install. A missing key
            // yields an empty string.
            string registryPath = string.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\Ixritra\{0}\Install", s);
            // Registry.GetValue returns null when the key itself is missing and the supplied
            // default "" when only the value is missing, so both cases end up as an empty string.
            var path = Registry.GetValue(registryPath, flagName, "");
            string result = string.Empty;
            if (path != null)
            {
                result = path.ToString();
            }
            return result;
        }
        /// <summary>
        /// The tfa_installed flag selects the extension build and pfa_installed the plug-in build;
        /// both require the value "1".
        /// </summary>
        public static bool IsExtensionsForArcGISSingleInstaller(string product) { return IsComponentInstalled(product, "tfa_installed"); }
        public static bool IsPluginForArcGISSingleInstaller(string product) { return IsComponentInstalled(product, "pfa_installed"); }
        /// <summary>
        /// Unlike the two methods above, this only checks for a non-empty value, so a flag set to
        /// "0" still marks a single installer: tfa_installed="0" makes
        /// IsExtensionsForArcGISSingleInstaller false but IsSingleInstaller true.
        /// </summary>
        public static bool IsSingleInstaller(string product) { return !string.IsNullOrEmpty(GetRegistryValue(product, "tfa_installed")) || !string.IsNullOrEmpty(GetRegistryValue(product, "pfa_installed")); }
        /// <summary>
        /// The comparison ignores case, so upper- and lower-case hex letters both match; either of
        /// the two codes counts.
        /// </summary>
        private static bool IsExtensionsForArcGISProductCode(string productCode)
        {
            return productCode.Equals("{02B67D20-1EB1-4BDE-9AEE-E2DA8A810148}", StringComparison.InvariantCultureIgnoreCase)
                || productCode.Equals("{5D1D9DC2-AED0-47B0-A754-37CA4A735FE5}", StringComparison.InvariantCultureIgnoreCase);
        }
        private static bool IsPluginForArcGISProductCode(string productCode)
        {
            return productCode.Equals("{3B4F50E9-2B79-4B91-AFA1-F5B4E7B35A44}", StringComparison.InvariantCultureIgnoreCase)
                || productCode.Equals("{961707C2-E0A6-4BB2-8666-F99D4D32AA1A}", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Fixed upgrade-code strings exposed to callers; the Testing methods return a separate
        /// pair of codes.
        /// </summary>
        public static string ExtensionForArcGISUpgradeCode() { return "{9A9E10C0-AE2A-459C-A008-64CF7A326887}"; }
        public static string PluginForArcGISUpgradeCode() { return "{C36F4FF5-5275-48C8-8085-4264F1F2622B}"; }
        public static string ExtensionForArcGISUpgradeCodeTesting() { return "{5A899314-E7EF-4C53-8C6D-884A67973D51}"; }
        public static string PluginForArcGISUpgradeCodeTesting() { return "{D7106DF0-A702-4E89-8341-E5D7D8D6C3BB}"; }
        
        /// <summary>
        /// ArcInfo 8 counts as present when its RealVersion parses to a positive major.minor, so
        /// "8.3" gives 8.3 and true, while a missing key or value gives 0.0 and false.
        /// </summary>
        public static bool bHasArcInfo8()
        {
            double dMajorMinorVersion = GetArcInfo8MajorMinorVersionAsDouble();
            if (dMajorMinorVersion > 0.0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true for an empty version or exactly "10.0". The out value always carries the
        /// major.minor string, so callers can build registry paths from it when false is returned.
        /// </summary>
        private static bool bCheckVersionEmptyOr10(out string szVersionMajorMinor)
        {
            szVersionMajorMinor = GetMajorMinorVersion();
            if (String.IsNullOrEmpty(szVersionMajorMinor) || szVersionMajorMinor == @"10.0")
            {
                // If the version is empty or 10.0 assume it is ArcGIS Desktop 10.0
                return true;

            }
            return false;
        }
        /// <summary>
        /// targetPath becomes the InstallDir of the Desktop key for the detected major.minor, and
        /// the result is true only when that key and value both exist. The version test is only the
        /// key's presence: RealVersion 10.3.1 opens Desktop10.3.
        /// </summary>
        public static bool bHasArcView94orGreater(out string targetPath)
        {
            targetPath = "";
            string szVersionMajorMinor = GetMajorMinorVersion();

            if (String.IsNullOrEmpty(szVersionMajorMinor))
            {
                return false;
            }

            string pcArcViewEnv = pcArcInfoNewDesktopEnv;
            // Do not check for esriArcGISVersion because it nolonger works for ArcGIS 10.
            pcArcViewEnv += szVersionMajorMinor;
            
            // Only the key derived from RealVersion is opened, so a Desktop install registered
            // under a different version key gives false here.
            Microsoft.Win32.RegistryKey arcViewKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcArcViewEnv);

            if (arcViewKey == null)
            {
                return false;
            }

            if (arcViewKey.GetValue(pcTargetPath) != null)
            {
                targetPath = arcViewKey.GetValue(pcTargetPath).ToString();
                arcViewKey.Close();
                return true;
            }
            arcViewKey.Close();
            return false;
        }
        /// <summary>
        /// Maps the Desktop install to the enum. An empty or "10.0" version, a missing Desktop key
        /// and a missing InstallDir all give Ten. Otherwise, major 10 with a minor below 3 gives
        /// TenOne and anything else gives TenThree: "10.2" gives TenOne, "10.3" and "10.8" give
        /// TenThree, and "11.0" also gives TenThree because its major is not 10.
        /// </summary>
        public static ArcGISVersion GetArcGISVersionTenOrHigher()
        {
            string szVersionMajorMinor = "";
            if (bCheckVersionEmptyOr10(out szVersionMajorMinor))
            {
                return ArcGISVersion.Ten;
            }

            string pcArcViewEnv = pcArcInfoNewDesktopEnv;
            // Do not check for esriArcGISVersion because it nolonger works for ArcGIS 10.
            pcArcViewEnv += szVersionMajorMinor;
            
            Microsoft.Win32.RegistryKey arcViewKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcArcViewEnv);

            if (arcViewKey == null)
            {
                return ArcGISVersion.Ten;
            }

            if (arcViewKey.GetValue(pcTargetPath) != null)
            {
                Version version = new Version(szVersionMajorMinor);
                if ((version.Major == 10) && (version.Minor < 3))
                {
                    return ArcGISVersion.TenOne;
                }
                else
                {
                    return ArcGISVersion.TenThree;
                }
            }
            arcViewKey.Close();
            return ArcGISVersion.Ten;
        }
        /// <summary>
        /// Engine counterpart of bHasArcView94orGreater; it reads InstallDir from the Engine key
        /// for the same major.minor version.
        /// </summary>
        public static bool bHasArcEngine94orGreater(out string targetPath)
        {
            targetPath = "";

            string szVersionMajorMinor = GetMajorMinorVersion();

            if (String.IsNullOrEmpty(szVersionMajorMinor))
            {
                return false;
            }

            string pcArcEngineEnv = pcArcInfoNewEngineEnv;
            pcArcEngineEnv += szVersionMajorMinor;

            Microsoft.Win32.RegistryKey arcEngineKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcArcEngineEnv);

            if (arcEngineKey == null)
            {
                return false;
            }

            if (arcEngineKey.GetValue(pcTargetPath) != null)
            {
                targetPath = arcEngineKey.GetValue(pcTargetPath).ToString();
                arcEngineKey.Close();
                return true;
            }
            arcEngineKey.Close();
            return false;
        }
        /// <summary>
        /// Returns the InstallVersion string from the CoreRuntime subkey of the Engine key (for
        /// example Engine10.3\CoreRuntime), or "0" when the version, the key or the value is
        /// missing.
        /// </summary>
        public static String GetArcEngine94orGreater()
        {
            String installVersion = "0";
            string szVersionMajorMinor = GetMajorMinorVersion();

            if (String.IsNullOrEmpty(szVersionMajorMinor))
            {
                return installVersion;
            }

            string pcArcEngineEnv = pcArcInfoNewEngineEnv;
            pcArcEngineEnv += szVersionMajorMinor;
            pcArcEngineEnv = string.Format(@"{0}\{1}", pcArcEngineEnv, pcCoreRuntime);

            Microsoft.Win32.RegistryKey arcEngineKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcArcEngineEnv);

            if (arcEngineKey == null)
            {
                return installVersion;
            }

            if (arcEngineKey.GetValue(pcInstallVersion) != null)
            {
                installVersion = arcEngineKey.GetValue(pcInstallVersion).ToString();
            }

            arcEngineKey.Close();
            return installVersion;
        }
        /// <summary>
        /// Desktop counterpart of GetArcEngine94orGreater; it reads
        /// Desktop&lt;version&gt;\CoreRuntime and defaults to "0" the same way.
        /// </summary>
        public static String GetArcView94orGreater()
        {
            String installVersion = "0";
            string szVersionMajorMinor = GetMajorMinorVersion();

            if (String.IsNullOrEmpty(szVersionMajorMinor))
            {
                return installVersion;
            }

            string pcArcViewEnv = pcArcInfoNewDesktopEnv;
            pcArcViewEnv += szVersionMajorMinor;
            pcArcViewEnv = string.Format(@"{0}\{1}", pcArcViewEnv, pcCoreRuntime);

            Microsoft.Win32.RegistryKey arcViewKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcArcViewEnv);

            if (arcViewKey == null)
            {
                return installVersion;
            }

            if (arcViewKey.GetValue(pcInstallVersion) != null)
            {
                installVersion = arcViewKey.GetValue(pcInstallVersion).ToString();
            }

            arcViewKey.Close();
            return installVersion;
        }
        /// <summary>
        /// Engine counterpart of GetArcGISVersionTenOrHigher with the same mapping. The version
        /// still comes from the shared ArcGIS RealVersion; only the key checked for InstallDir is
        /// the Engine one.
        /// </summary>
        public static ArcGISVersion GetArcEngine10_1orGreater()
        {
            string szVersionMajorMinor = string.Empty;
            if (bCheckVersionEmptyOr10(out szVersionMajorMinor))
            {
                return ArcGISVersion.Ten;
            }

            string pcArcEngineEnv = pcArcInfoNewEngineEnv;
            pcArcEngineEnv += szVersionMajorMinor;

            Microsoft.Win32.RegistryKey arcEngineKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcArcEngineEnv);


            if (arcEngineKey == null)
            {
                return ArcGISVersion.Ten;
            }

            if (arcEngineKey.GetValue(pcTargetPath) != null)
            {
                arcEngineKey.Close();
                Version version = new Version(szVersionMajorMinor);
                if ((version.Major == 10) && (version.Minor < 3))
                {
                    return ArcGISVersion.TenOne;
                }
                else
                {
                    return ArcGISVersion.TenThree;
                }
            }

            arcEngineKey.Close();
            return ArcGISVersion.Ten;
        }
        /// <summary>
        /// Chains GetArcGISVersion and the string overload, returning an empty string when
        /// RealVersion is absent, which callers treat as no ArcGIS install.
        /// </summary>
        private static string GetMajorMinorVersion()
        {
            string pszMajorMinorVersion = string.Empty;
            string pszArcGISVersion = GetArcGISVersion();
            if (!String.IsNullOrEmpty(pszArcGISVersion))
            {
                pszMajorMinorVersion = GetMajorMinorVersion(pszArcGISVersion);
            }
            return pszMajorMinorVersion;
        }
        /// <summary>
        /// Keeps the first two dot-separated parts, so "10.3.1.4959" gives "10.3" and "10" stays
        /// "10".
        /// </summary>
        private static string GetMajorMinorVersion(string szVersion)
        {
            string majorMinorVersion = szVersion;
            string[] sArcGISVersion = majorMinorVersion.Split('.');
            string pszMajorMinorVersion = sArcGISVersion[0];
            if (sArcGISVersion.Length > 1)
            {
                pszMajorMinorVersion += "." + sArcGISVersion[1];
            }
            return pszMajorMinorVersion;
        }

        // While 9.2, 9.3 and 9.4 or greater vary drastically 
        // in how we shall install Ixritra DLLs
        // 9.2 and 9.3 - subprograms that are cabbed together with msi are installed. Let us this same general mechanism.
        // 9.4 - programs that are standalone are installed.
        // 9.2 and 9.3 
        public static bool bHasArc92or93()
        {
            // Examples: RealVersion "9.3.1" gives 9.3 and true; "9.1" gives 9.1 and "10.0" gives
            // 10.0, both false; no ArcGIS gives 0.0 and false.
            double dMajorMinorVersion = GetArcGISMajorMinorVersionAsDouble();
            if ((dMajorMinorVersion >= 9.2) && (dMajorMinorVersion < 9.4))
            {
                return true;
            }

            return false;
        }
        
        /**
        * Get the current ArcGIS version major minor as a double 
        *  
        * @return The major minor version otherwise 0.0
        */
        private static double GetArcGISMajorMinorVersionAsDouble()
        {
            string pszMajorMinorVersion = GetArcGISVersion();
            if (String.IsNullOrEmpty(pszMajorMinorVersion))
            {
                return 0.0;
            }

            return GetMajorMinorVersionAsDouble(pszMajorMinorVersion);
        }
        private static double GetArcInfo8MajorMinorVersionAsDouble()
        {
            string pszMajorMinorVersion = GetArcInfo8Version();
            if (String.IsNullOrEmpty(pszMajorMinorVersion))
            {
                return 0.0;
            }

            return GetMajorMinorVersionAsDouble(pszMajorMinorVersion);
        }
        /// <summary>
        /// Reads RealVersion from the ArcGIS root key under HKLM, returning an empty string when
        /// either the key or the value is missing, and closes the key on both paths.
        /// </summary>
        private static String GetArcGISVersion()
        {
            Microsoft.Win32.RegistryKey Key = null;
            Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcESRIEnv);
            // Get RealVersion
            if (Key == null)
            {
                return string.Empty;
            }

            if (Key.GetValue(pcRealVersion) != null)
            {
                string version = Key.GetValue(pcRealVersion).ToString();
                Key.Close();
                return version;
            }

            Key.Close();
            return String.Empty;
        }
        /// <summary>
        /// Same lookup as GetArcGISVersion, but on the ArcInfo 8 desktop key.
        /// </summary>
        private static String GetArcInfo8Version()
        {
            Microsoft.Win32.RegistryKey Key = null;
            Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcArcInfo8);
            // Get RealVersion
            if (Key == null)
            {
                return string.Empty;
            }

            if (Key.GetValue(pcRealVersion) != null)
            {
                string version = Key.GetValue(pcRealVersion).ToString();
                Key.Close();
                return version;
            }

            Key.Close();
            return String.Empty;
        }
        public static double GetMajorMinorVersionAsDouble(string szVersion)
        {
            string majorMinorVersion = szVersion;
            string[] sVersion = majorMinorVersion.Split('.');
            double pszMajorMinorVersion = Convert.ToDouble(sVersion[0]);
            if (sVersion.Length > 1)
            {
                pszMajorMinorVersion += Convert.ToDouble(sVersion[1]) / 10.0;
            }
            return pszMajorMinorVersion;
        }
        /// <summary>
        /// Registers the product's ArcGIS DLLs from sDirectory. A missing product code gives false.
        /// The extension product, or tfa_installed set to "1", adds the GeochemArcMapExtension
        /// assembly to geoarcgis.dll; the plug-in product, or pfa_installed set to "1", handles
        /// geoarcgis.dll alone. Flags that are present but not "1" return true with nothing done,
        /// and anything else returns false. Version 9.2/9.3 uses regsvr32 and in-process COM
        /// registration; a 9.4-or-later Desktop uses ESRIRegAsm.exe; with neither, the method
        /// returns false.
        /// </summary>
        public static bool bRegisterExtensions(string key, string sDirectory, StreamWriter writer = null)
        {
            string productCode = GetProductCode(key);
            if (string.IsNullOrEmpty(productCode))
            {
                if (writer != null)
                {
                    writer.WriteLine("Did not find a valid product code");
                }

                return false;
            }

            if (writer != null)
            {
                writer.WriteLine( $"Product code: {productCode}");
            }

            string szIxritraExtensionsDll = Path.Combine(sDirectory, @"geoarcgis.dll");
            string szArcGISExtensionsDll = null;

            // The extension check comes first, so a product code or flags matching both lists are
            // treated as the extension build.
            if (IsExtensionsForArcGISProductCode(productCode) || IsExtensionsForArcGISSingleInstaller(key))
            {
                szArcGISExtensionsDll = Path.Combine(sDirectory, @"Ixritra.ArcGIS.GeochemArcMapExtension.dll");
            }
            else if (IsPluginForArcGISProductCode(productCode) || IsPluginForArcGISSingleInstaller(key))
            {
            }
            else
            {
                if (IsSingleInstaller(key))
                {
                    // maybe custom install without tfa or pfa?
                    return true;
                }
                return false;
            }

            // Before registering, a single-installer run calls bUnregisterExtensions on the same
            // key and directory. On a 9.4-or-later Desktop this also deletes the matching CATID
            // configuration files and CLSID entries, so registration starts from an empty state.
            if (IsExtensionsForArcGISSingleInstaller(key) || IsPluginForArcGISSingleInstaller(key))
            {
                // Do not bother failing if the unregister has a problem. Just plunge ahead and register the stuff.
                bUnregisterExtensions(key, sDirectory, writer);
            }

            if (bHasArc92or93())
            {
                if (writer != null)
                {
                    writer.WriteLine( "Found ArcGIS 9.2 or 9.3. Install would do all the registering required for this product");
                }

                // On 9.2/9.3, a false from either step fails the method. szArcGISExtensionsDll is
                // null for the plug-in build, which then succeeds after the regsvr32 step alone.
                if (!bExecuteRegsvr32(szIxritraExtensionsDll, true, writer))
                {
                    return false;
                }

                if (string.IsNullOrEmpty(szArcGISExtensionsDll) || bExecuteRegasm(szArcGISExtensionsDll, true, writer))
                {
                    return true;
                }

                return false;
            }

            string targetPath;
            if (bHasArcView94orGreater(out targetPath))
            {
                if (writer != null)
                {
                    writer.WriteLine("Found ArcView 9.4 or greater");
                }

                // geoarcgis.dll is overwritten with the build matching the installer flag before
                // it is registered. Because tfa_installed is checked first, the target build wins
                // when both flags are "1"; with neither flag, the existing geoarcgis.dll is
                // registered unchanged.
                if (IsExtensionsForArcGISSingleInstaller(key))
                {
                    File.Copy(Path.Combine(sDirectory, @"geoarcgis_target.dll"), szIxritraExtensionsDll, true);
                }
                else if (IsPluginForArcGISSingleInstaller(key))
                {
                    File.Copy(Path.Combine(sDirectory, @"geoarcgis_plugin.dll"), szIxritraExtensionsDll, true);
                }
                bool geoSuccess = true;
                // Register geoarcgis.dll from the system directory.
                if (!bRegisterExtensionDll(szIxritraExtensionsDll, writer))
                {
                    geoSuccess = false;
                }

                // CLSID entries left by an earlier GeochemArcMapExtension registration are removed
                // before the assembly is registered again. A failed registration marks the result
                // false but does not stop the remaining steps.
                if (!string.IsNullOrEmpty(szArcGISExtensionsDll))
                {
                    // Clean up the registry first
                    CleanGeochemForArcGIS();

                    // Register the ArcMap extension from the install directory.
                    if (!bRegisterExtensionDll(szArcGISExtensionsDll, writer))
                    {
                        geoSuccess = false;
                    }
                }

                // register the Ixritra.Dap.MxdPackager.dll
                // fails if it is already registered
                bRegisterExtensionDll(Path.Combine(sDirectory, @"Ixritra.Dap.MxdPackager.dll"), writer);
                // The MxdPackager result is not part of geoSuccess, so only geoarcgis.dll and the
                // extension assembly decide the return value.
                return geoSuccess;
            }

            // Reached when ArcGIS is neither 9.2/9.3 nor has a Desktop key with InstallDir for its
            // version, for example an install with Engine only.
            return false;
        }
        /// <summary>
        /// Runs ESRIRegAsm.exe from the bin folder under the ArcGIS root InstallDir, passing the
        /// quoted DLL path, /p:Desktop, /v with the current major.minor (such as /v:10.3) and /s. A
        /// missing InstallDir or tool gives false. Otherwise the result only reflects whether the
        /// process could be started: the exit code is not read, and a run still going after 30
        /// seconds is logged and left running.
        /// </summary>
        private static bool bRegisterExtensionDll(string szIxritraExtensionsDll, StreamWriter writer = null)
        {
            if (writer != null)
            {
                writer.WriteLine(string.Format("Preparing to register: {0}", szIxritraExtensionsDll));
            }

            string szCommonInstallDir = GetCommonFilesInstallDir();
            if (string.IsNullOrEmpty(szCommonInstallDir))
            {
                if (writer != null)
                {
                    writer.WriteLine("Did not find szCommonInstallDir");
                }

                return false;
            }
            string szVersionMajorMinor = GetMajorMinorVersion();
            
            string regAsmPath = Path.Combine(szCommonInstallDir, "bin", "ESRIRegAsm.exe");
            if (!File.Exists(regAsmPath))
            {
                if (writer != null)
                {
                    writer.WriteLine( string.Format("Did not find ESRIRegAsm.exe in szCommonInstallDir: {0}", szCommonInstallDir));
                }

                return false;
            }
            if (writer != null)
            {
                writer.WriteLine("Ready to register: {0}, with version {1}", szIxritraExtensionsDll, szVersionMajorMinor);
            }

            string arguments =
                $"\"{szIxritraExtensionsDll}\" /p:Desktop /v:{szVersionMajorMinor} /s";

            Process p = new Process();
            p.StartInfo.FileName = regAsmPath;
            p.StartInfo.Arguments = arguments;
            try
            {
                if (writer != null)
                {
                    writer.WriteLine("Arguments to run: {0}", arguments);
                }
                p.Start();

                // this has a fixed timeout of 30 seconds.
                p.WaitForExit(30000);
                if (writer != null)
                {
                    if (p.HasExited)
                    {
                        writer.WriteLine("Registered to completion");
                    }
                    else
                    {
                        writer.WriteLine("Registration is still running. More than 30000 milliseconds.");
                    }
                } 
            }
            catch(Exception e)
            {
                if (writer != null)
                {
                    writer.WriteLine(e.Message);
                }

                return false;
            }
            return true;
        }
        /// <summary>
        /// Unregisters only when a single-installer flag is exactly "1". It returns false both when
        /// no such flag is set and when bUnregisterExtensions returns false, and it passes no log
        /// writer.
        /// </summary>
        public static bool bUnregisterExtensionsForSingleInstaller(string key, string directory)
        {
            if (IsExtensionsForArcGISSingleInstaller(key) || IsPluginForArcGISSingleInstaller(key))
            {
                if (bUnregisterExtensions(key, directory))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reverses bRegisterExtensions for the DLLs in sDirectory; a missing product code gives
        /// false. Once a DLL set is chosen, the regsvr32 and in-process COM unregistrations run
        /// first, with errors only logged. On 9.2/9.3 the method then returns true. On a
        /// 9.4-or-later Desktop it deletes CATID configuration files, unregisters the DLLs with
        /// ESRIRegAsm.exe and clears CLSID entries.
        /// </summary>
        public static bool bUnregisterExtensions(string key, string sDirectory, StreamWriter writer = null)
        {

            string szIxritraExtensionsDll = Path.Combine(sDirectory, @"geoarcgis.dll");
            string szArcGISExtensionsDll = null;
            String productCode = GetProductCode(key);
            if (string.IsNullOrEmpty(productCode))
            {
                return false;
            }


            // Here any non-empty single-installer flag adds the extension assembly to the set, not
            // only a flag set to "1".
            if (IsExtensionsForArcGISProductCode(productCode) || IsSingleInstaller(key))
            {
                szArcGISExtensionsDll = Path.Combine(sDirectory, @"Ixritra.ArcGIS.GeochemArcMapExtension.dll");
            }
            else if (IsPluginForArcGISProductCode(productCode))
            {
            }
            else
            {
                if (IsSingleInstaller(key))
                {
                    return true;
                }
                return false;
            }

            try
            {
                bExecuteRegsvr32(szIxritraExtensionsDll, false, writer);

                if (!string.IsNullOrEmpty(szArcGISExtensionsDll))
                {
                    bExecuteRegasm(szArcGISExtensionsDll, false, writer);
                }

            }
            catch (Exception e)
            {
                if (writer != null)
                {
                    writer.WriteLine( e.Message);
                    writer.WriteLine( e.StackTrace);
                }

                // Doesn't really matter. The dlls are no longer used.
                // We will ALWAYS overwrite these previously unmanaged
                // now managed assemblies
            }

            // On 9.2/9.3 nothing beyond the unregistration above is done.
            if (bHasArc92or93())
            {
                return true;
            }

            string targetPath;
            if (bHasArcView94orGreater(out targetPath))
            {
                // No writer is passed, so failures while deleting CATID files are not logged.
                CleanupESRIConfigurations();

                bool success = true;

                if (!bUnregisterExtensionDll(szIxritraExtensionsDll))
                {
                    success = false;
                }

                if (!string.IsNullOrEmpty(szArcGISExtensionsDll))
                {
                    if (!bUnregisterExtensionDll(szArcGISExtensionsDll))
                    {
                        success = false;
                    }

                    // Now clean up the registry left behind from GeochemArcMap
                    CleanGeochemForArcGIS();
                }

                // unregister the Ixritra.Dap.MxdPackager.dll
                bUnregisterExtensionDll(Path.Combine(sDirectory, @"Ixritra.Dap.MxdPackager.dll"));
                // success covers geoarcgis.dll and the extension assembly; the MxdPackager result
                // is ignored.
                return success;
            }

            return false;
        }
        /// <summary>
        /// Same tool lookup as bRegisterExtensionDll, but with /u and no /v version argument. It
        /// returns false only when the tool is missing or the process fails to start.
        /// </summary>
        public static bool bUnregisterExtensionDll(string szIxritraExtensionsDll)
        {
            string szCommonInstallDir = GetCommonFilesInstallDir();
            if (string.IsNullOrEmpty(szCommonInstallDir))
            {
                return false;
            }

            string regAsmPath = Path.Combine(szCommonInstallDir, "bin", "ESRIRegAsm.exe");
            if (!File.Exists(regAsmPath))
            {
                return false;
            }

            Process p = new Process();
            p.StartInfo.FileName = regAsmPath;
            p.StartInfo.Arguments = string.Format("\"{0}\" /p:Desktop /u /s", szIxritraExtensionsDll);
            try
            {
                p.Start();

                // this has a fixed timeout of 30 seconds.
                p.WaitForExit(30000);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs the Windows regsvr32 tool silently (/s), adding /u to unregister, with no window.
        /// It waits with no time limit, unlike the 30-second waits used for ESRIRegAsm.exe.
        /// Exceptions are caught and logged with register or unregister wording.
        /// </summary>
        private static bool bExecuteRegsvr32(string szIxritraExtensionDll, bool register, StreamWriter writer = null)
        {
            try
            {
                Process p = new Process();
                string szArgs = string.Format(@"/s ""{0}""", szIxritraExtensionDll);
                if (!register)
                {
                    szArgs = string.Format(@"/s /u ""{0}""", szIxritraExtensionDll);
                }
                p.StartInfo.FileName = "regsvr32.exe";
                p.StartInfo.Arguments = szArgs;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;

                p.Start();
                p.WaitForExit();
                p.Close();
            }
            catch (Exception e)
            {
                if (writer != null)
                {
                    if (register)
                    {
                        writer.WriteLine( string.Format( "Failed to register {0}.", szIxritraExtensionDll));
                    }
                    else
                    {
                        writer.WriteLine( string.Format( "Failed to unregister {0}.", szIxritraExtensionDll));
                    }

                    writer.WriteLine( e.Message);
                    writer.WriteLine( e.StackTrace);
                }
            }
            return true;
        }
        /// <summary>
        /// Loads the assembly into this process with Assembly.LoadFile and registers or unregisters
        /// its COM types through RegistrationServices. SetCodeBase records the file path so COM can
        /// find the assembly where it sits. The boolean from RegistrationServices becomes the
        /// result, and false is returned when loading or registration throws.
        /// </summary>
        private static bool bExecuteRegasm(string szIxritraExtensionDll, bool register, StreamWriter writer = null)
        {
            // register the assembly with COM
           bool success = false;

            try
            {
                Assembly assembly = Assembly.LoadFile(szIxritraExtensionDll);
                if (assembly != null)
                {
                    RegistrationServices services = new RegistrationServices();
                    if (register)
                    {
                        success = services.RegisterAssembly(assembly, AssemblyRegistrationFlags.SetCodeBase);
                    }
                    else
                    {
                        success = services.UnregisterAssembly(assembly);
                    }
                }
            }
            catch (Exception e)
            {
                if (writer != null)
                {
                    if (register)
                    {
                        writer.WriteLine( string.Format( "Failed to register {0}.", szIxritraExtensionDll));
                    }
                    else
                    {
                        writer.WriteLine( string.Format( "Failed to unregister {0}.", szIxritraExtensionDll));
                    }
                    writer.WriteLine(e.Message);
                    writer.WriteLine(e.StackTrace);
                }
            }

            if (!success && writer != null)
            {
                if (register)
                {
                    writer.WriteLine( string.Format("Failed to register {0}.", szIxritraExtensionDll));
                }
                else
                {
                    writer.WriteLine( string.Format( "Failed to unregister {0}.", szIxritraExtensionDll));
                }
            }

          
            return success;
        }
        /// <summary>
        /// Returns the CommonProgramFilesX86 folder, the base under which CleanupESRIConfigurations
        /// looks for ArcGIS\Desktop&lt;version&gt;\Configuration\CATID.
        /// </summary>
        private static String GetCommonProgramDataFolderPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86);
        }

        private static void CleanupESRIConfigurations(StreamWriter writer = null)
        {
            // Delete CATIDs associated with Geochemistry (All Packages)
            // \ArcGIS\Desktop10.x\Configuration\{CATID}\\{ab478780-a6c4-4a01-a375-279015936b79} 
            // \ArcGIS\Desktop10.x\Configuration\{CATID}\\{AEDC38CB-F6FD-4E93-ACB3-7D8AF6C88C9C} 
            // \ArcGIS\Desktop10.x\Configuration\{CATID}\\{894429fa-be8b-4af1-9240-0f0500b63d18} 
            // It is OK to not delete the CATID at install if .NET assemblies are registered correcty 
            // using regasm.
            try
            {
                string szVersionMajorMinor = GetMajorMinorVersion();
                if (!string.IsNullOrEmpty(szVersionMajorMinor))
                {
                    // version.ToString(2) keeps major and minor, so 10.3 gives
                    // ArcGIS\Desktop10.3\Configuration\CATID\. A version string with no minor
                    // part, or a missing folder, throws and lands in the catch below.
                    Version version = new Version(szVersionMajorMinor);

                    String catIdPath = Path.Combine(GetCommonProgramDataFolderPath(), string.Format(@"ArcGIS\Desktop{0}\Configuration\CATID\", version.ToString(2)));

                    DirectoryInfo info = new DirectoryInfo(catIdPath);

                    // Each pattern matches files whose names begin with the given GUID, in the top
                    // level of the folder only.
                    DeleteAllFilesFromFolder(info, @"{ab478780-a6c4-4a01-a375-279015936b79}*.*");
                    DeleteAllFilesFromFolder(info, @"{AEDC38CB-F6FD-4E93-ACB3-7D8AF6C88C9C}*.*");
                    DeleteAllFilesFromFolder(info, @"{894429fa-be8b-4af1-9240-0f0500b63d18}*.*");
                }
            }
            catch (Exception e)
            {
                if (writer != null)
                {
                    writer.WriteLine( "Failed to clean up configurations.");
                    writer.WriteLine( e.Message);
                    writer.WriteLine( e.StackTrace);
                }
            }
        }

        /// <summary>
        /// Deletes every matching file directly in the folder; any failure to list or delete
        /// propagates to the caller.
        /// </summary>
        private static void DeleteAllFilesFromFolder(DirectoryInfo info, string searchPattern)
        {
            FileInfo[] fileInfos = info.GetFiles(searchPattern, SearchOption.TopDirectoryOnly);

            foreach (var fileInfo in fileInfos)
            {
                fileInfo.Delete();
            }
        }
        private static string GetProductCode(string key)
        {
            // GEOCODE under HKLM Software\Ixritra\<key>\Environment holds the product code. An
            // empty result makes both registration and unregistration return false.
            string pcEnvironment = String.Format("Software\\Ixritra\\{0}\\Environment", key);

            string productCode = String.Empty;

            Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcEnvironment);
            if (Key == null)
            {
                return productCode;
            }
            if (Key.GetValue("GEOCODE") != null)
            {
                productCode = Key.GetValue("GEOCODE").ToString();
            }

            Key.Close();

            return productCode;
        }
        /// <summary>
        /// Reads InstallDir from the ArcGIS root key; its bin folder must hold ESRIRegAsm.exe for
        /// the 9.4-or-later registration paths.
        /// </summary>
        private static string GetCommonFilesInstallDir()
        {
            Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcESRIEnv);
            // Get Common Files Install Dir
            if (Key == null)
            {
                return string.Empty;
            }

            if (Key.GetValue(pcInstallDir) != null)
            {
                string commonFilesInstallDir = Key.GetValue(pcInstallDir).ToString();
                Key.Close();
                return commonFilesInstallDir;
            }

            Key.Close();
            return String.Empty;
        }
        /// <summary>
        /// Copies raster format DLLs from the raster subfolder of sIxritraDirectory. On 9.2/9.3,
        /// one DLL goes into the raster formats folder named in the registry. Otherwise a
        /// version-specific GDAL plug-in is copied into bin\gdalplugins of each Engine and Desktop
        /// install found, and of sIxritraDirectory. innerError is empty on success and otherwise
        /// collects the failure messages, separated by CRLF.
        /// </summary>
        public static bool bCopyRasterDlls(string sIxritraDirectory, out string innerError, StreamWriter writer = null)
        {
            string szCopyRasterSrcDir = Path.Combine(sIxritraDirectory, @"raster");
            if (bHasArc92or93())
            {
                if (writer != null)
                {
                    writer.WriteLine(@"Found ArcGIS 9.2 or 9.3");
                }

                // For 9.2 and 9.3
                string szDstGDBXDll = @"geogrd_esri.dll";

                // Get the architecture
                Microsoft.Win32.RegistryKey regKey = null;
                string szArch = "";
                string szImagineHome="";
                string szRasterDllDir = "";

                // All three values (GIO_ARCH, GIO_HOME and GIO_RASTER_FORMATS_PATH) must exist; a
                // missing one closes the key and returns false with that value named in
                // innerError.
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcRasterEnv);
                if (writer != null)
                {
                    writer.WriteLine( string.Format(@"opening subkey: {0} from HKLM", pcRasterEnv));
                }

                if (regKey == null)
                {
                    innerError = string.Format(@"Failed to open registry key {0}", pcRasterEnv);
                    return false;
                }


                if (writer != null)
                {
                    writer.WriteLine( string.Format(@"get value: {0} from {1}", pcArch, pcRasterEnv));
                }
                if (regKey.GetValue(pcArch) != null)
                {
                    szArch = regKey.GetValue(pcArch).ToString();
                }
                else
                {
                    innerError = string.Format(@"Failed to get registry value {0}\{1}", pcRasterEnv, pcArch);
                    regKey.Close();
                    return false;
                }

                if (writer != null)
                {
                    writer.WriteLine( string.Format(@"get value: {0} from {1}", pcImagineHome, pcRasterEnv));
                }
                if (regKey.GetValue(pcImagineHome) != null)
                {
                    szImagineHome = regKey.GetValue(pcImagineHome).ToString();
                }
                else
                {
                    innerError = string.Format(@"Failed to get registry value {0}\{1}", pcRasterEnv, pcImagineHome);
                    regKey.Close();
                    return false;
                }


                if (writer != null)
                {
                    writer.WriteLine( string.Format(@"get value: {0} from {1}", pcDllDir, pcRasterEnv));
                }
                if (regKey.GetValue(pcDllDir) != null)
                {
                    szRasterDllDir = regKey.GetValue(pcDllDir).ToString();
                }
                else
                {
                    innerError = string.Format(@"Failed to get registry value {0}\{1}", pcRasterEnv, pcDllDir);
                    regKey.Close();
                    return false;
                }

                if (writer != null)
                {
                    writer.WriteLine( string.Format(@"replace: {0} with: {1}, from {2}", pcImagineHomeMatch, szImagineHome, szRasterDllDir));
                }
                // Placeholders are expanded in the path: with GIO_HOME "H" and GIO_ARCH "A",
                // "$GIO_HOME/usr/lib/${GIO_ARCHM}/RasterFormats" becomes
                // "H/usr/lib/A/RasterFormats".
                szRasterDllDir = szRasterDllDir.Replace(pcImagineHomeMatch, szImagineHome);

                if (writer != null)
                {
                    writer.WriteLine( string.Format(@"replace: {0} with: {1}, from {2}", pcArchMatch1, szArch, szRasterDllDir));
                }
                // Replace with current setup.
                szRasterDllDir = szRasterDllDir.Replace(pcArchMatch1, szArch);

                if (writer != null)
                {
                    writer.WriteLine(string.Format(@"replace: {0} with: {1}, from {2}", pcArchMatch2, szArch, szRasterDllDir));
                }
                // Replace with current setup.
                szRasterDllDir = szRasterDllDir.Replace(pcArchMatch2, szArch);

                if (writer != null)
                {
                    writer.WriteLine(string.Format(@"new value of szRasterDllDir: {0}", szRasterDllDir));
                }
                // A ';'-separated list is cut to its first entry, which becomes the copy target,
                // so "D1;D2" gives "D1".
                if (szRasterDllDir.Contains(';'))
                {
                    char[] delimiter = { (char)';' };
                    string[] sRasterDllDir = szRasterDllDir.Split(delimiter);
                    szRasterDllDir = sRasterDllDir[0];
                    if (writer != null)
                    {
                        writer.WriteLine( string.Format(@"found ';'. New value of szRasterDllDir: {0}", szRasterDllDir));
                    }
                }

                // The DLL keeps its file name at the target; only the folder changes.
                string szSource = Path.Combine(szCopyRasterSrcDir, szDstGDBXDll);
                string szTarget = Path.Combine(szRasterDllDir, szDstGDBXDll);

                if (writer != null)
                {
                    writer.WriteLine( string.Format(@"Prepare to copy '{0}' to '{1}'", szSource, szTarget));
                }
                try
                {
                    // Overwrites an existing copy. A failure returns false with source, target and
                    // exception message in innerError.
                    File.Copy(szSource, szTarget, true);
                }
                catch (Exception e)
                {
                    innerError = string.Format(@"Failed to copy {0} to {1}: {2}", szSource, szTarget, e.Message);
                    regKey.Close();
                    return false;
                }

                if (writer != null)
                {
                    writer.WriteLine( string.Format(@"successfully copied '{0}' to '{1}'", szSource, szTarget));
                }

                regKey.Close();
                innerError = @"";
                return true;
            }
            else
            {
                // git_hub issue #46. just copy the new dll in as well and recheck the schema code and overwrite the registry with informaiton about the dll.
                // Overwriting the dll frees them up and allows them to be overwritten without reboot.
                bool success = true;
                innerError = @"";
                if (writer != null)
                {
                    writer.WriteLine( @"Did not find 9.2 or 9.3. searching for 9.4 or greater");
                }

                // Each stays None when its product is not found; the enum order then lets the
                // comparison below pick the later of the two detected releases.
                ArcGISVersion esriEngineVersion = ArcGISVersion.None;
                ArcGISVersion esriArcViewVersion = ArcGISVersion.None;
                ArcGISVersion esriExpectedVersion = ArcGISVersion.None;
                string targetPath;
                // targetPath is reused: it holds the Engine InstallDir here and is overwritten
                // with the Desktop InstallDir by the next check.
                if (bHasArcEngine94orGreater(out targetPath))
                {
                    // we shall install the appropriate GDAL for 9.4 and greater
                    esriEngineVersion = GetArcEngine10_1orGreater();

                    if (writer != null)
                    {
                        writer.WriteLine( "Found ArcEngine 9.4 or greater");
                    }

                    string szError;

                    if (!bInstallGDALDll(szCopyRasterSrcDir, targetPath, esriEngineVersion, out szError, writer))
                    {
                        innerError = szError;
                        success = false;
                    }
                }
                if (bHasArcView94orGreater(out targetPath))
                {
                    esriArcViewVersion = GetArcGISVersionTenOrHigher();

                    if (writer != null)
                    {
                        writer.WriteLine( "Found ArcView 9.4 or greater");
                    }

                    string szError;
                    if (!bInstallGDALDll(szCopyRasterSrcDir, targetPath, esriArcViewVersion, out szError, writer))
                    {
                        // Errors are appended on separate lines, so an Engine failure message is
                        // kept when Desktop also fails.
                        if (!string.IsNullOrEmpty(innerError))
                        {
                            innerError += "\r\n";
                            innerError += szError;
                        }
                        else
                        {
                            innerError = szError;
                        }
                        success = false;
                    }
                }

                // Install the higher one - we shall install into both.
                if (esriArcViewVersion > esriEngineVersion)
                {
                    esriExpectedVersion = esriArcViewVersion;
                }
                else
                {
                    esriExpectedVersion = esriEngineVersion;
                }
                // Worked case: Engine TenOne and Desktop TenThree give TenThree for the product
                // directory. If neither product is found, both stay None, and bInstallGDALDll
                // takes its final branch and copies the 10.3 build.
                string error;
                if (!bInstallGDALDll(szCopyRasterSrcDir, sIxritraDirectory, esriExpectedVersion, out error, writer))
                {
                    if (!string.IsNullOrEmpty(innerError))
                    {
                        innerError += "\r\n";
                        innerError += error;
                    }
                    else
                    {
                        innerError = error;
                    }
                    success = false;
                }


                // Any failed copy makes the result false, but all the copies are attempted.
                return success;
            }
        }

        /// <summary>
        /// Picks the source DLL by release: Ten takes gdal_GEOGRD.dll, TenOne takes
        /// gdal_GEOGRD18.dll, and TenThree or None takes gdal_GEOGRD18a.dll. The chosen file is
        /// always written under the fixed name gdal_GEOGRD.dll in targetPath\bin\gdalplugins. The
        /// folder is created if missing and an existing file is overwritten; any exception returns
        /// false with both paths and the message in innerError.
        /// </summary>
        private static bool bInstallGDALDll(string sDirectory, string targetPath, ArcGISVersion arcgisVersion, out string innerError, StreamWriter writer = null)
        {
            // Do not rename ir to esri_gdbx it would bollix up the schema code later because now 
            // name of the dll is loaded into the registry. So every time we need to copy a new dll
            // that name would have to be changed everywhere. Keep it unchanged and overwrite.

            // For 9.4 and greater
            string szDstGDALDll = @"gdal_GEOGRD.dll";
            String sourceDll;
            if (arcgisVersion == ArcGISVersion.Ten)
            {
                sourceDll = @"gdal_GEOGRD.dll";
            }
            else if (arcgisVersion == ArcGISVersion.TenOne)
            {
                sourceDll = @"gdal_GEOGRD18.dll";
            }
            else
            {
                // 10.3
                sourceDll = @"gdal_GEOGRD18a.dll";
            }

            if (writer != null)
            {
                writer.WriteLine( string.Format(@"gdal to install: {0}", sourceDll));
            }

            string pszTargetPathBin = Path.Combine(Path.Combine(targetPath, @"bin"), @"gdalplugins");
            try
            {
                if (!Directory.Exists(pszTargetPathBin))
                {
                    // Create gdalplugins as well.
                    Directory.CreateDirectory(pszTargetPathBin);
                    if (writer != null)
                    {
                        writer.WriteLine( string.Format(@"Creating directory: {0}", pszTargetPathBin));
                    }
                }

                string szSource = Path.Combine(sDirectory, sourceDll);
                string szTarget = Path.Combine(pszTargetPathBin, szDstGDALDll);
                if (writer != null)
                {
                    writer.WriteLine( string.Format(@"copy file '{0}' to '{1}'", szSource, szTarget));
                }
                File.Copy(szSource, szTarget, true);
                innerError = @"";
                if (writer != null)
                {
                    writer.WriteLine(string.Format(@"successfully copied '{0}' to '{1}'", szSource, szTarget));
                }

                return true;
            }
            catch (Exception e)
            {
                innerError = string.Format(@"Failed to copy {0} to {1}: {2}", Path.Combine(sDirectory, sourceDll), Path.Combine(pszTargetPathBin, szDstGDALDll), e.Message);
                return false;
            }
        }



        // Update registry with new configuration.
        public static bool bPostInstallConfig(bool uninstall, out string innerError, StreamWriter writer = null)
        {
            // May or may not have have ArcView or ArcEngine For ArcGIS 9.2, a desktop install is requried.
            // We can not announce that we have a GDAL engine in the formats without having updated
            // the file correctly.

            // In 9.4 we need to write the same stuff into ArcView and ArcEngine

            if (bHasArc92or93())
            {
                if (writer != null)
                {
                    writer.WriteLine( @"Found ArcGIS 9.2 or 9.3");
                }

                // The 9.2/9.3 branch rewrites rasterformats.cfg in the first folder of
                // GIO_CFG_PATH, after the same placeholder expansion as bCopyRasterDlls, and then
                // resets the per-user raster format value. If the configuration file does not
                // exist, the rewrite is skipped and only the registry reset runs.
                Microsoft.Win32.RegistryKey regKey = null;
                StreamReader inputFile = null;
                StreamWriter outputFile = null;

                string szArch = "";
                string szImagineHome = "";
                string szRasterCfgDirs = "";
                string szRasterCfg = "";
                string szRasterCfgOld = "";

                // Get the architecture
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pcRasterEnv);
                if (writer != null)
                {
                    writer.WriteLine(string.Format(@"open subkey: {0} from HKLM", pcRasterEnv));
                }

                if (regKey == null)
                {
                    innerError = string.Format(@"Failed to open registry key {0}", pcRasterEnv);
                    return false;
                }

                // Update rasterformats.cfg
                if (writer != null)
                {
                    writer.WriteLine( string.Format(@"get value: {0} from: {1}", pcArch, pcRasterEnv));
                }

                // GIO_ARCH, GIO_HOME and GIO_CFG_PATH are all required; a missing one closes the
                // key and returns false with that value named in innerError.
                if (regKey.GetValue(pcArch) != null)
                {
                    szArch = regKey.GetValue(pcArch).ToString();
                }
                else
                {
                    innerError = string.Format(@"Failed to get registry value {0}\{1}", pcRasterEnv, pcArch);
                    regKey.Close();
                    return false;
                }

                if (writer != null)
                {
                    writer.WriteLine(string.Format(@"get value: {0} from: {1}", pcImagineHome, pcRasterEnv));
                }
                if (regKey.GetValue(pcImagineHome) != null)
                {
                    szImagineHome = regKey.GetValue(pcImagineHome).ToString();
                }
                else
                {
                    innerError = string.Format(@"Failed to get registry value {0}\{1}", pcRasterEnv, pcImagineHome);
                    regKey.Close();
                    return false;
                }


                if (writer != null)
                {
                    writer.WriteLine( string.Format(@"get value: {0} from: {1}", pcCfgDir, pcRasterEnv));
                }
                if (regKey.GetValue(pcCfgDir) != null)
                {
                    szRasterCfgDirs = regKey.GetValue(pcCfgDir).ToString();
                }
                else
                {
                    innerError = string.Format(@"Failed to get registry value {0}\{1}", pcRasterEnv, pcCfgDir);
                    regKey.Close();
                    return false;
                }
                
                if (writer != null)
                {
                    writer.WriteLine( string.Format(@"replace: {0} with: {1}, from {2}", pcImagineHomeMatch, szImagineHome, szRasterCfgDirs));
                }
                // Replace with current setup.
                szRasterCfgDirs = szRasterCfgDirs.Replace(pcImagineHomeMatch, szImagineHome);

                if (writer != null)
                {
                    writer.WriteLine( string.Format(@"replace: {0} with: {1}, from {2}", pcArchMatch1, szArch, szRasterCfgDirs));
                }
                szRasterCfgDirs = szRasterCfgDirs.Replace(pcArchMatch1, szArch);

                if (writer != null)
                {
                    writer.WriteLine(string.Format(@"replace: {0} with: {1}, from {2}", pcArchMatch2, szArch, szRasterCfgDirs));
                }
                // Replace with current setup.
                szRasterCfgDirs = szRasterCfgDirs.Replace(pcArchMatch2, szArch);

                if (writer != null)
                {
                    writer.WriteLine(string.Format(@"new value of szRasterCfgDirs: {0}", szRasterCfgDirs));
                }
                // Only the first folder of GIO_CFG_PATH is used, as with the DLL folder in
                // bCopyRasterDlls, so "C1;C2" places rasterformats.cfg in C1.
                if (szRasterCfgDirs.Contains(';'))
                {
                    char[] delimiter = { (char)';' };
                    string[] sRasterCfgDirs = szRasterCfgDirs.Split(delimiter);
                    szRasterCfgDirs = sRasterCfgDirs[0];
                    if (writer != null)
                    {
                        writer.WriteLine( string.Format(@"found ';'. New value of szRasterCfgDirs: {0}", szRasterCfgDirs));
                    }
                }

                szRasterCfg = Path.Combine(szRasterCfgDirs, @"rasterformats.cfg");
                

                if (File.Exists(szRasterCfg))
                {
                    if (writer != null)
                    {
                        writer.WriteLine( string.Format(@"Found '{0}'", szRasterCfg));
                    }

                    // The current file is kept as rasterformats.cfg.old while the new one is
                    // written. A stale .old file from an earlier run is removed first, because
                    // File.Move fails when its destination exists.
                    szRasterCfgOld = Path.Combine(szRasterCfgDirs, @"rasterformats.cfg.old");
                    try
                    {
                        // Delete the old file
                        if (File.Exists(szRasterCfgOld))
                        {
                            File.Delete(szRasterCfgOld);
                        }
                        if (writer != null)
                        {
                            writer.WriteLine(string.Format(@"Deleted file: '{0}'", szRasterCfg));
                        }
                    }
                    catch (Exception e)
                    {
                        innerError = string.Format(@"Failed to delete {0}: {1}", szRasterCfgOld, e.Message);
                        regKey.Close();
                        return false;
                    }

                    // Move the original file
                    try
                    {
                        File.Move(szRasterCfg, szRasterCfgOld);
                        if (writer != null)
                        {
                            writer.WriteLine(string.Format(@"Move file: '{0}' to '{1}'", szRasterCfg, szRasterCfgOld));
                        }
                    }
                    catch (Exception e)
                    {
                        innerError = string.Format(@"Failed to move {0} to {1}: {2}", szRasterCfg, szRasterCfgOld, e.Message);
                        regKey.Close();
                        return false;
                    }

                    // update the rasterformats.cfg
                    if (writer != null)
                    {
                        writer.WriteLine( string.Format(@"Prepare to update: '{0}' with '{1}'", szRasterCfg, szRasterCfgOld));
                    }
                    try
                    {
                        // Reads from the .old copy and writes a fresh rasterformats.cfg;
                        // FileMode.Create truncates any file with that name.
                        using (inputFile = new StreamReader(File.Open(szRasterCfgOld, FileMode.Open)))
                        {
                            using (outputFile = new StreamWriter(File.Open(szRasterCfg, FileMode.Create)))
                            {
                                string szLine = "";
                                while ((szLine = inputFile.ReadLine()) != null)
                                {
                                    // Lines containing Ixritra Grid are dropped and every other
                                    // line is copied through. The entry block is appended fresh
                                    // only on install, so uninstall leaves the file without it and
                                    // repeated installs never duplicate it.
                                    if (!szLine.Contains("Ixritra Grid"))
                                    {
                                        outputFile.WriteLine(szLine);
                                        if (writer != null)
                                        {
                                            writer.WriteLine(@"found 'Ixritra Grid'");
                                        }
                                    }
                                }
                                if (!uninstall)
                                {
                                    if (writer != null)
                                    {
                                        writer.WriteLine(@"update configuration file");
                                    }
                                    // The appended block names geogrd_esri.dll, the file
                                    // bCopyRasterDlls copies on 9.2/9.3, and registers *.grd files
                                    // for the grid format.
                                    outputFile.WriteLine( "\"Ixritra Grid\" : \"rasterformats\" ;");
                                    outputFile.WriteLine( "\"Ixritra Grid\".instance : \"$GIO_HOME/usr/lib/$GIO_ARCHM/RasterFormats/geogrd_esri.dll\" ;");
                                    outputFile.WriteLine( "\"Ixritra Grid\".template : \"*.grd\" ;");
                                    outputFile.WriteLine( "\"Ixritra Grid\".ispseudo : \"false\" ;");
                                    outputFile.WriteLine( "\"Ixritra Grid\".shortname : \"grd\" ;");
                                    outputFile.WriteLine( "\"Ixritra Grid\".extension : \".grd\" ;");
                                    outputFile.WriteLine( "\"Ixritra Grid\".isdir : \"file\" ;");
                                    outputFile.WriteLine( "\"Ixritra Grid\".userfile : \"user\" ;");
                                    outputFile.WriteLine( "\"Ixritra Grid\".iscreatable : \"false\" ;");
                                    outputFile.WriteLine( "\"Ixritra Grid\".magic : \"\" ;");
                                }
                                outputFile.Flush();
                                outputFile.Close();
                            }
                            inputFile.Close();
                        }
                    }
                    catch (Exception e)
                    {
                        // Move the original back and fail it if there is a problem and restore to the original.
                        // We don't want to destroy their installation if we failed to write it correctly.
                        try
                        {
                            // Restoring moves the saved .old file back to the original name. Any
                            // error while doing so is ignored, and the update error is reported
                            // instead.
                            File.Move(szRasterCfgOld, szRasterCfg);
                        }
                        // ReSharper disable once EmptyGeneralCatchClause
                        catch
                        {
                        }

                        innerError = string.Format(@"Failed to update {0}: {1}", szRasterCfg, e.Message);
                        regKey.Close();
                        regKey = null;
                        return false;
                    }

                    // Delete the old file once everything succeeds
                    try
                    {
                        // Reached only after a successful rewrite; failing to delete the .old file
                        // is logged but does not fail the method.
                        File.Delete(szRasterCfgOld);
                        if (writer != null)
                            writer.WriteLine(string.Format("delete file: '{0}'", szRasterCfgOld));
                    }
                    catch
                    {
                        if (writer != null)
                        {
                            writer.WriteLine( string.Format( "Unable to delete file: '{0}'", szRasterCfgOld));
                        }
                    }

                }

                // and registry
                // ######################################################################
                // Just delete the cache completely - seperate schemas between ArcGIS 9.2 and 9.4
                // for pre-existing raster layers. Don't destroy the data if it already exists,
                // if it was used in a map.
                // ######################################################################

                regKey.Close();
                regKey = null;
                // Opened writable under HKEY_CURRENT_USER, so it affects only the account running
                // this code. When the key does not exist, nothing is written and the method still
                // succeeds.
                regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(pcRasterConfig9, true);
                if(writer != null)
                {
                    writer.WriteLine( string.Format( "open subkey {0} from HKCU", pcRasterConfig9));
                }
                if (regKey != null)
                {
                    byte[] reset = { 0, 0, 0, 0, 0, 0, 0, 0 };
                    // Writes an eight-byte binary value under the name held in
                    // pcRasterConfig9Reset, replacing any existing value with that name.
                    regKey.SetValue(pcRasterConfig9Reset, reset,Microsoft.Win32.RegistryValueKind.Binary);
                    if (writer != null)
                    {
                        writer.WriteLine( string.Format("found subkey {0}. Writing data to value: {1}", pcRasterConfig9, pcRasterConfig9Reset));
                    }
                }

                if (regKey != null)
                {
                    regKey.Close();
                }

                innerError = @"";
                return true;
            }
            else
            {
                // find all the greater or equal to 9.4 versions where RealVersion is > 9.3

                // Assume Engine and Desktop are both the same when its 9.4 or greater.
                // Unless a product bug proves me wrong.

                bool engineSuccess = true;
                // Both flags start true, so a product that is not installed counts as success; the
                // result is false only when a found install fails to update.
                string engineError = string.Empty;
                bool viewSuccess = true;
                string viewError = string.Empty;
                string targetPath;
                if (bHasArcEngine94orGreater(out targetPath))
                {
                    if (writer != null)
                    {
                        writer.WriteLine( "Found ArcEngine 9.4 or greater");
                    }

                    // targetPath receives the Desktop InstallDir in the next check, so each
                    // bAddGDALFormat call uses the path found just before it.
                    if (!bAddGDALFormat(targetPath, uninstall, out engineError, writer))
                    {
                        engineSuccess = false;
                    }
                    else
                    {
                        engineSuccess = true;
                    }
                }
                if (bHasArcView94orGreater(out targetPath))
                {
                    if (writer != null)
                    {
                        writer.WriteLine( "Found ArcView 9.4 or greater");
                    }

                    if (!bAddGDALFormat(targetPath, uninstall, out viewError, writer))
                    {
                        viewSuccess = false;
                    }
                    else
                    {
                        viewSuccess = true;
                    }
                }

                // innerError names whichever of the Engine and Desktop updates failed, both when
                // both failed, or is empty when neither failed.
                if (!engineSuccess && !viewSuccess)
                {
                    innerError = string.Format(@"Failed to update ArcEngine RasterFormats.dat file because {0} and failed to update ArcDesktop RasterFormats.dat file because {1}", engineError, viewError);
                }
                else if (!viewSuccess)
                {
                    innerError = string.Format(@"Failed to update ArcDesktop RasterFormats.dat file because {0}", viewError);
                }
                else if (!engineSuccess)
                {
                    innerError = string.Format(@"Failed to update ArcEngine RasterFormats.dat file because {0}", engineError);
                }
                else
                {
                    innerError = @"";
                }

                return engineSuccess && viewSuccess;

            }

        }

        /// <summary>
        /// Rewrites targetPath\bin\RasterFormats.dat through a temporary RasterFormats.dat.new.
        /// Every line the filter below keeps is copied, the entry is appended unless uninstalling,
        /// then the original is deleted and the new file is renamed over it. A missing original, a
        /// stale .new that cannot be deleted, or any read, write, delete or rename error returns
        /// false with innerError set.
        /// </summary>
        static private bool bAddGDALFormat(string targetPath, bool uninstall, out string innerError, StreamWriter writer = null)
        {
            innerError = string.Empty;
            // This is the single line that bAddGDALFormat appends to RasterFormats.dat. It must
            // keep the word Ixritra in it, because the filter below drops every line containing
            // Ixritra before re-adding the entry. That filter keeps repeated installs from
            // stacking duplicate entries, and it lets uninstall remove the entry.
            string geogrdEntry = @"<e on=""y"" nm=""Ixritra Grid"" ex=""*.grd"" et=""GEOGRD"" at=""0x27"" />";

            string szRasterCfgDirs = Path.Combine(targetPath, @"bin");
            string szRasterCfg = Path.Combine(szRasterCfgDirs, @"RasterFormats.dat");
            string szRasterCfgNew = Path.Combine(szRasterCfgDirs, @"RasterFormats.dat.new");
            if (writer != null)
            {
                writer.WriteLine(string.Format(@"szRasterCfgDirs: {0}", szRasterCfgDirs));
                writer.WriteLine(string.Format(@"szRasterCfg: {0}", szRasterCfg));
                writer.WriteLine(string.Format(@"szRasterCfgNew: {0}", szRasterCfgNew));
            }

            if (!File.Exists(szRasterCfg))
            {
                innerError = string.Format(@"The original raster configuration file {0} does not exist", szRasterCfg);
                return false;
            }

            try
            {
                // A leftover .new file from an earlier run is removed first; if it cannot be
                // deleted, the method stops before the original is touched.
                if (File.Exists(szRasterCfgNew))
                {
                    File.Delete(szRasterCfgNew);
                    if (writer != null)
                    {
                        writer.WriteLine(string.Format(@"Deleting: {0}", szRasterCfgNew));
                    }
                }
            }
            catch
            {
                innerError = string.Format(@"Could not delete existing temporary file {0}", szRasterCfgNew);
                return false;
            }

            // update the rasterformats.dat
            if (writer != null)
            {
                writer.WriteLine(string.Format(@"Updating: '{0}' with '{1}'", szRasterCfgNew, szRasterCfg));
            }

            try
            {
                using (StreamReader inputFile = new StreamReader(File.Open(szRasterCfg, FileMode.Open)))
                {
                    using (StreamWriter outputFile = new StreamWriter(File.Open(szRasterCfgNew, FileMode.Create)))
                    {
                        string szLine = "";
                        while ((szLine = inputFile.ReadLine()) != null)
                        {
                            // Every line containing Ixritra is dropped, not just this exact entry.
                            // Any older or hand-edited variant is removed on both install and
                            // uninstall, and at most one entry remains afterwards.
                            if (!szLine.Contains("Ixritra"))
                            {
                                outputFile.WriteLine(szLine);
                            }
                        }
                        if (!uninstall)
                        {
                            outputFile.WriteLine(geogrdEntry);
                            if (writer != null)
                            {
                                writer.WriteLine(string.Format(@"Writing geogrdEntry {0}", geogrdEntry));
                            }
                        }
                        outputFile.Flush();
                        outputFile.Close();
                    }
                    inputFile.Close();
                }
            }
            catch (Exception e)
            {
                innerError = string.Format(@"Error encountered while reading from original file {0} and writing to new temporary file {1}: {2}", szRasterCfg, szRasterCfgNew, e.Message);
                return false;
            }

            try
            {
                // The original must be deleted before the rename because File.Move fails when the
                // destination exists; between these two steps, the updated content exists only in
                // the .new file.
                File.Delete(szRasterCfg);
                if (writer != null)
                {
                    writer.WriteLine(string.Format(@"Successfully deleted {0}", szRasterCfg));
                }
            }
            catch
            {
                innerError = string.Format(@"Could not delete original file {0}", szRasterCfg);
                return false;
            }

            try
            {
                File.Move(szRasterCfgNew, szRasterCfg);
                if (writer != null)
                {
                    writer.WriteLine(string.Format(@"Successfully moved '{0}' to '{1}'", szRasterCfgNew, szRasterCfg));
                }
            }
            catch
            {
                innerError = string.Format(@"Could not rename newly created file {0} to original file {1}", szRasterCfgNew, szRasterCfg);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the License10.0 key under HKLM as writable and applies a security object holding
        /// one rule that allows the Users group full control. A missing key leaves everything
        /// unchanged and still returns true. errorMessage is set only when an exception occurs, so
        /// otherwise the caller's value is kept.
        /// </summary>
        public static bool bSetArcEngineRegistryPermissions(ref string errorMessage)
        {
            string registryPath = @"Software\ESRI\License10.0";
            RegistryKey key = null;
            bool success = true;
            try
            {
                RegistrySecurity security = new RegistrySecurity();
                RegistryAccessRule rule = new RegistryAccessRule(@"Users", RegistryRights.FullControl, AccessControlType.Allow);
                security.AddAccessRule(rule);
                key = Registry.LocalMachine.OpenSubKey(registryPath, true);

                if (key != null)
                {
                    key.SetAccessControl(security);
                }
            }
            catch (Exception e)
            {
                errorMessage = string.Format("Error encountered while setting registry permissions for ArcEngine: {0}", e.Message);
                success = false;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
            return success;

        }

        /// <summary>
        /// Walks every CLSID under HKEY_CLASSES_ROOT and deletes the whole CLSID subtree when any
        /// subkey of its InprocServer32 key has an Assembly value containing
        /// GeochemArcMapExtension. Only the subkeys under InprocServer32 are checked, not the
        /// values on InprocServer32 itself. Key names are read into arrays before the loops, so
        /// deleting a subtree does not disturb the iteration.
        /// </summary>
        public static void CleanGeochemForArcGIS()
        {
            using (RegistryKey rootKey = Registry.ClassesRoot.OpenSubKey("CLSID", true))
            {
                string[] subKeyNames = rootKey.GetSubKeyNames();

                foreach (string subKeyName in subKeyNames)
                {
                    bool deleteKey = false;

                    using (RegistryKey r1 = rootKey.OpenSubKey(subKeyName))
                    {
                        string[] rs = r1.GetSubKeyNames();
                        foreach (string s in rs)
                        {
                            // The subkey name is matched ignoring case, and the InprocServer32 key
                            // is then opened by that fixed name.
                            if (string.Equals("InprocServer32", s, StringComparison.OrdinalIgnoreCase))
                            {
                                using (RegistryKey r2 = r1.OpenSubKey("InprocServer32"))
                                {
                                    var lastSubKeyRs = r2.GetSubKeyNames();
                                    foreach (string lastSubKeyR in lastSubKeyRs)
                                    {
                                        using (RegistryKey r3 = r2.OpenSubKey(lastSubKeyR))
                                        {
                                            string[] valueNames = r3.GetValueNames();
                                            foreach (string valueName in valueNames)
                                            {
                                                if ("Assembly" == valueName)
                                                {
                                                    // The cast expects a string value. Breaking here
                                                    // ends the value scan, and the check below ends the
                                                    // subkey scan once a match is found.
                                                    if (((string)r3.GetValue("Assembly")).Contains("GeochemArcMapExtension"))
                                                    {
                                                        deleteKey = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        if (deleteKey)
                                        {
                                            break;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    if (deleteKey)
                    {
                        rootKey.DeleteSubKeyTree(subKeyName);
                    }
                }
            }
        }
    }
}
