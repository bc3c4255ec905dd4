using Microsoft.Win32;
using System;
using System.Linq;

namespace Ixritra.Installer
{
    public static class ArcDetection
    {
        /// <summary>
        /// Converts version string to Version.
        /// </summary>
        public static Version ConvertToVersion(string version)
        {
            // Only the empty string yields null; a null argument would throw at Split below, and
            // text such as "abc" still yields 0.0.0.
            if (version == string.Empty)
            {
                return null;
            }
            // A fourth part such as the build number in "10.3.0.4322" is dropped, giving 10.3.0.
            string[] arcVersions = version.Split('.');

            int intMajor = 0;
            int intMinor = 0;
            int intRevision = 0;

            if (arcVersions.Length >= 1 && !String.IsNullOrWhiteSpace(arcVersions[0]))
            {
                // A part that does not parse leaves the value at 0, so "10.x" becomes 10.0.0.
                int.TryParse(arcVersions[0], out intMajor);
            }

            if (arcVersions.Length >= 2 && !String.IsNullOrWhiteSpace(arcVersions[1]))
            {
                int.TryParse(arcVersions[1], out intMinor);
            }

            if (arcVersions.Length >= 3 && !String.IsNullOrWhiteSpace(arcVersions[2]))
            {
                int.TryParse(arcVersions[2], out intRevision);
            }

            return new Version(intMajor, intMinor, intRevision);
        }

        /// <summary>
        /// Get the RealVersion value from the registry from a specified key,
        /// otherwise return empty string.
        /// </summary>
        private static string GetRealVersionString(string key)
        {
            RegistryKey registryKey = null;
            registryKey = Registry.LocalMachine.OpenSubKey(key);
            if (registryKey != null)
            {
                // Absence of the value returns empty rather than null, so callers only need a
                // whitespace check.
                if (registryKey.GetValue("RealVersion") != null)
                {
                    string value = registryKey.GetValue("RealVersion").ToString();
                    registryKey.Close();
                    return value;
                }
                else
                {
                    registryKey.Close();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Get the general ArcGIS version that is the current release.
        /// Example: 10.3.0.4322
        /// </summary>
        /// <returns>Version string in four squence style, or empty string if not found.</returns>
        private static string GetGeneralArcGISVersionString()
        {
            return GetRealVersionString(@"SOFTWARE\ESRI\ArcGIS");
        }

        /// <summary>
        /// Get the ArcGIS version that is tagged as part of the base key. Actual version for key = {baseKey}Major.{baseKey}Minor
        /// Use base key = "SOFTWARE\ESRI\ArcView\Product"  or  "SOFTWARE\ESRI\ArcEditor\Product" or "SOFTWARE\ESRI\ArcInfo\Product" to get newer versions (10.x).
        /// Example: Using SOFTWARE\ESRI\Engine to get Engine version
        /// </summary>
        /// <returns>Version string in four squence style, or empty string if not found.</returns>
        private static string GetArcTaggedVersionString(string baseKey)
        {
            // The general key's version picks the tagged key: "10.3.0.4322" with base
            // "SOFTWARE\ESRI\Engine" reads "SOFTWARE\ESRI\Engine10.3".
            var currentArcVersion = ArcDetection.ConvertToVersion(GetGeneralArcGISVersionString());

            // Null here means the general key had no RealVersion, so no tagged key can be built.
            if (currentArcVersion != null)
            {
                string realDotNetVersionKey = String.Format(@"{0}{1}.{2}", baseKey, currentArcVersion.Major.ToString(), currentArcVersion.Minor.ToString());
                return GetRealVersionString(realDotNetVersionKey);
            }
            return String.Empty;
        }

        /// <summary>
        /// Get the ArcGIS version for older Engine installs.
        /// Example: 9.3.1.4000
        /// </summary>
        /// <returns>Version string in four squence style, or empty string if not found.</returns>
        private static string GetOldEngineVersionString()
        {
            return GetRealVersionString(@"SOFTWARE\ESRI\ArcGIS Engine Runtime");
        }

        /// <summary>
        /// Get the ArcGIS version for older Desktop installs.
        /// Example: 9.3.1.4000
        /// </summary>
        /// <returns>Version string in four squence style, or empty string if not found.</returns>
        private static string GetOldDesktopVersionString()
        {
            return GetRealVersionString(@"Software\ESRI\ArcInfo\Desktop\8.0");
        }

        /// <summary>
        /// Get the ArcGIS Engine version for the current release (10.x).
        /// Example: 10.3.0.4322
        /// </summary>
        /// <returns>Version string in four squence style, or empty string if not found.</returns>
        private static string GetNewEngineVersionString()
        {
            return GetArcTaggedVersionString(@"SOFTWARE\ESRI\Engine");
        }

        /// <summary>
        /// Get the ArcGIS Desktop version for the current release (10.x).
        /// </summary>
        private static string GetNewDesktopVersionString()
        {
            return GetArcTaggedVersionString(@"SOFTWARE\ESRI\Desktop");
        }

        /// <summary>
        /// Get the ArcGIS Engine version string, including the older versions too.
        /// Example: 9.3.1.4000
        /// </summary>
        /// <returns>Version string, empty string if none found.</returns>
        public static string GetEngineVersionString()
        {
            // The older key is checked first, and the newer tagged key is read only when the older
            // one is missing or blank.
            string oldestVersion = GetOldEngineVersionString();
            if (string.IsNullOrWhiteSpace(oldestVersion))
            {
                oldestVersion = GetNewEngineVersionString();
            }
            return oldestVersion;
        }

        /// <summary>
        /// Get the ArcGIS Desktop version string, including the older versions too.
        /// Example: 9.3.1.4000
        /// </summary>
        /// <returns>Version string, empty string if none found.</returns>
        public static string GetDesktopVersionString()
        {
            string oldestVersion = GetOldDesktopVersionString();
            if (string.IsNullOrWhiteSpace(oldestVersion))
            {
                oldestVersion = GetNewDesktopVersionString();
            }
            return oldestVersion;
        }

        /// <summary>
        /// Returns if there is any ArcGIS Engine or Desktop installed.
        /// </summary>
        public static bool HasAnyArcProduct()
        {
            string engineVersion = GetEngineVersionString();
            string desktopVersion = GetDesktopVersionString();

            if (!String.IsNullOrWhiteSpace(engineVersion))
            {
                return true;
            }
            if (!String.IsNullOrWhiteSpace(desktopVersion))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns if there is any ArcGIS Desktop or ArcGIS Engine installed, ignoring Engine versions before 10.3
        /// </summary>
        public static bool HasAnyArcProductExceptEngineBeforeTenThree()
        {
            string engineVersion = GetEngineVersionString();
            string desktopVersion = GetDesktopVersionString();

            // Desktop is checked first because any Desktop version is enough, whatever the Engine
            // version.
            if (!String.IsNullOrWhiteSpace(desktopVersion))
            {
                return true;
            }
            if (!String.IsNullOrWhiteSpace(engineVersion))
            {
                Version convertedEngineVersion = ConvertToVersion(engineVersion);
                // An Engine below 10.3 counts as absent here, for example 10.2.x or any 9.x.
                if (convertedEngineVersion.Major < 10 || (convertedEngineVersion.Major == 10 && convertedEngineVersion.Minor < 3))
                {
                    return false;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check if the engine is installed before ten one
        /// </summary>
        /// <returns></returns>
        public static bool HasEngineBeforeTenOne()
        {
            string engineVersion = GetEngineVersionString();

            if (!String.IsNullOrWhiteSpace(engineVersion))
            {
                Version convertedEngineVersion = ConvertToVersion(engineVersion);
                // True for 9.x and 10.0; 10.1 and later return false.
                if (convertedEngineVersion.Major < 10 || (convertedEngineVersion.Major == 10 && convertedEngineVersion.Minor < 1))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the arc engine version from the registry
        /// </summary>
        /// <returns></returns>
        public static Version GetArcEngineVersion()
        {
            Version arcVersion = null;
            try
            {
                var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ESRI");

                if (key != null)
                {
                    // Every Engine subkey is scanned and the highest CoreRuntime RealVersion wins,
                    // so the order of subkeys does not matter.
                    var subKeys = key.GetSubKeyNames().Where(s => s.ToLowerInvariant().StartsWith("engine"));
                    foreach (var k in subKeys)
                    {
                        var subKey = key.OpenSubKey(string.Format(@"{0}\CoreRuntime", k));
                        if (subKey != null)
                        {
                            var v = subKey.GetValue("RealVersion");
                            if (v != null)
                            {
                                try
                                {
                                    // Version requires two to four numeric parts; anything else
                                    // throws and is skipped by the catch below.
                                    var newVersion = new Version(v.ToString());
                                    if (arcVersion == null || (newVersion > arcVersion))
                                    {
                                        arcVersion = newVersion;
                                    }
                                }
                                catch
                                {
                                    // ignore values that are not valid versions
                                }
                            }
                            // Closed only when opened; a subkey without CoreRuntime yields null
                            // and is skipped.
                            subKey.Close();
                        }
                    }

                    key.Close();
                }

                // Falls back to the older and tagged keys, which go through the lenient parser
                // instead of Version.
                if (arcVersion == null)
                {
                    var val = GetEngineVersionString();
                    if (!string.IsNullOrEmpty(val))
                    {
                        arcVersion = ConvertToVersion(val);
                    }
                }
            }
            catch
            {
            }
            // Any registry failure is swallowed, so callers get null and must treat it as not
            // installed.
            return arcVersion;
        }
    }
}
