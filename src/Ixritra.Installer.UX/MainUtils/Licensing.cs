/*
 * Finds earlier installs of related products through MSI upgrade codes and manages the license
 * files kept under their user\lic folders. Each public getter hands its upgrade code to
 * GetInstallLocationAndVersion, which uses MSI.GetInstallLocationAndVersionUsingUpgradeCode and
 * keeps only installs older than the version in the engine's InstallVersion variable.
 * ContainsLicenseFiles, RemoveLicenseFiles and CopyLicenseFiles all work on the user\lic subfolder
 * of an install folder. IsLicenseServerAccessible downloads a page and accepts the server only if
 * the body is the five bytes 1 to 5.
 */
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Microsoft.Tools.WindowsInstallerXml.UX;

namespace MainUtils
{
    public static class Licensing
    {


        /// <summary>
        /// MSI upgrade codes given to the related-products lookup; each public getter pairs one of
        /// them with a fixed label.
        /// </summary>
        private const string omcoreUpgradeCode = "{1B12CA28-BA3A-4361-995D-C06CA88F4305}";
        private const string omeduUpgradeCode = "{99EED895-F64F-482E-AD0E-AFFA6ED07BEB}";
        private const string omtargetUpgradeCode = "{B37DFD2D-4B76-4C98-841E-45C20986A64C}";
        private const string tfaUpgradeCode = "{9A9E10C0-AE2A-459C-A008-64CF7A326887}";
        private const string omviewerUpgradeCode = "{72402E4B-BED6-48D6-9275-14D53B212031}";
        private const string pfaUpgradeCode = "{C36F4FF5-5275-48C8-8085-4264F1F2622B}";
        private const string mapinfoUpgradeCode = "{6046DC41-33B8-43E0-9F2E-4C19D17C4802}";

        /// <summary>
        /// Added to the prior install's major version before the comparison, so a prior install
        /// counts only if the current version beats it even after that shift.
        /// </summary>
        private const int tfaMajorVersionTolerance = 4;
        private const int pfaMajorVersionTolerance = 5;

        public static string TempLocation;

        /// <summary>
        /// Get the first install folder for a given upgrade code
        /// </summary>
        /// <returns></returns>
        public static Tuple<string, string, Version> GetCurrentlyInstalledOMInstallFolder()
        {
            // Each getter returns (label, install folder, prior version), or null when no older
            // install with an existing folder is found.
            Tuple<string, Version> retval = GetInstallLocationAndVersion(omcoreUpgradeCode);
            if (retval != null)
            {
                return new Tuple<string, string, Version>("Oasis_montaj", retval.Item1, retval.Item2);
            }
            return null;
        }
        /// <summary>
        /// Get the first install folder for a given upgrade code
        /// </summary>
        /// <returns></returns>
        public static Tuple<string, string, Version> GetCurrentlyInstalledOMEduInstallFolder()
        {
            Tuple<string, Version> retval = GetInstallLocationAndVersion(omeduUpgradeCode);
            if (retval != null)
            {
                return new Tuple<string, string, Version>("Oasis_montaj_Educational", retval.Item1, retval.Item2);
            }
            return null;
        }
        /// <summary>
        /// Get the first install folder for a given upgrade code
        /// </summary>
        /// <returns></returns>
        public static Tuple<string, string, Version> GetCurrentlyInstalledOMTargetInstallFolder()
        {
            Tuple<string, Version> retval = GetInstallLocationAndVersion(omtargetUpgradeCode);
            if (retval != null)
            {
                return new Tuple<string, string, Version>("Target", retval.Item1, retval.Item2);
            }
            return null;
        }

        public static Tuple<string, string, Version> GetCurrentlyInstalledOMViewerInstallFolder()
        {
            Tuple<string, Version> retval = GetInstallLocationAndVersion(omviewerUpgradeCode);
            if (retval != null)
            {
                return new Tuple<string, string, Version>("Oasis_montaj_Viewer", retval.Item1, retval.Item2);
            }
            return null;
        }

        /// <summary>
        /// Get the first install folder for a given upgrade code
        /// </summary>
        /// <returns></returns>
        public static Tuple<string, string, Version> GetCurrentlyInstalledTFAInstallFolder()
        {
            // The tolerance here means, for example, that prior 5.2.0 against current 9.3.1 is
            // compared as 9.2.0 against 9.3.1 and so counts as older, while prior 5.3.1 becomes
            // 9.3.1 and does not.
            Tuple<string,Version> retval = GetInstallLocationAndVersion(tfaUpgradeCode, tfaMajorVersionTolerance);
            if (retval != null)
            {
                return new Tuple<string, string, Version>("Extensions_For_ArcGIS", retval.Item1, retval.Item2);
            }
            return null;
        }

        /// <summary>
        /// Get the first install folder for a given upgrade code
        /// </summary>
        /// <returns></returns>
        public static Tuple<string, string, Version> GetCurrentlyInstalledPFAInstallFolder()
        {
            Tuple<string,Version> retval = GetInstallLocationAndVersion(pfaUpgradeCode, pfaMajorVersionTolerance);
            if (retval != null)
            {
                return new Tuple<string, string, Version>("Plugin_For_ArcGIS", retval.Item1, retval.Item2);
            }
            return null;
        }

        /// <summary>
        /// Is TFA Install (the old one) a pre-cursor to this one?
        /// </summary>
        /// <returns></returns>
        public static bool IsPreviousTFAInstalled()
        {
            // True in exactly the cases where GetCurrentlyInstalledTFAInstallFolder returns a
            // tuple, since both make the same call.
            return GetInstallLocationAndVersion(tfaUpgradeCode, tfaMajorVersionTolerance) != null;
        }

        /// <summary>
        /// Is PFA Install (the old one) a pre-cursor to this one?
        /// </summary>
        /// <returns></returns>
        public static bool IsPreviousPFAInstalled()
        {
            return GetInstallLocationAndVersion(pfaUpgradeCode, pfaMajorVersionTolerance) != null;
        }

        public static Tuple<string, string, Version> GetCurrentlyInstalledMapinfoInstallFolder()
        {
            Tuple<string, Version> retval = GetInstallLocationAndVersion(mapinfoUpgradeCode);
            if (retval != null)
            {
                return new Tuple<string, string, Version>("Plugin_For_MapInfo", retval.Item1, retval.Item2);
            }
            return null;
        }


        /// <summary>
        /// With the default tolerance of 0, an install at the same major.minor.build as the current
        /// one is not reported, because the comparison is strictly greater.
        /// </summary>
        private static Tuple<string, Version> GetInstallLocationAndVersion(string upgradeCode, int versionMajorTolerance = 0)
        {
            // look up any installed items
            Tuple<string, string> loginfo = MSI.GetInstallLocationAndVersionUsingUpgradeCode(upgradeCode);
            // The lookup returns an empty location when no related product has an InstallLocation
            // that exists on disk, so no version parsing is tried then.
            if (!string.IsNullOrEmpty(loginfo.Item1))
            {
                // Version parsing throws on empty or malformed strings, and a two-part version has
                // Build -1, which the three-part constructor rejects; every such case falls to the
                // empty catch and gives null.
                try
                {
                    Version priorVersion = new Version(loginfo.Item2);
                    Version currentVersion = new Version(Microsoft.Tools.WindowsInstallerXml.UX.MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.InstallVersion]);

                    if (IsVersionGreaterExcludingRevision(currentVersion, priorVersion, versionMajorTolerance))
                    {
                        return new Tuple<string, Version>(loginfo.Item1, priorVersion);
                    }

                }
                catch { }
            }
            return null;
        }

        private static bool IsVersionGreaterExcludingRevision(Version first, Version second, int tolerance)
        {
            Version j = new Version(first.Major, first.Minor, first.Build);
            Version k = new Version(second.Major + tolerance, second.Minor, second.Build);

            return j > k;
        }

        /// <summary>
        /// Returns true only when the user\lic folder holds at least one file of each of the three
        /// extensions; with validate set, the check reports only through error, and the return
        /// stays true.
        /// </summary>
        public static bool ContainsLicenseFiles(string location, ref string error, bool validate = false)
        {
            if(string.IsNullOrEmpty(location))
            {
                return false;
            }

            DirectoryInfo licenseLocation = new DirectoryInfo(Path.Combine(location, @"user\lic"));

            if (licenseLocation.Exists && licenseLocation.GetFiles("*.ixritra_marble_table").Length > 0 &&
                                          licenseLocation.GetFiles("*.ixritra_lm").Length > 0 &&
                                          licenseLocation.GetFiles("*.ixritra_license").Length > 0)
            {
                if(validate)
                {
                    global::Utilities.PreviousVersion.IsLicenseValidReturnError(location, ref error);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Checks presence only; the error text is thrown away and validation stays off.
        /// </summary>
        private static bool ContainsLicenseFilesWithNoValidation(string location)
        {
            string garbage = string.Empty;
            return ContainsLicenseFiles(location, ref garbage);
        }

        public static void RemoveLicenseFiles(string location)
        {
            // Files are removed only when all three kinds are present, so a folder holding just
            // some of them is left untouched.
            if (ContainsLicenseFilesWithNoValidation(location))
            {
                DirectoryInfo licenseLocation = new DirectoryInfo(Path.Combine(location, @"user\lic"));

                if (licenseLocation.Exists)
                {
                    Utilities.DeleteFilesContinueOnError(licenseLocation.GetFiles("*.ixritra_marble_table"));
                    Utilities.DeleteFilesContinueOnError(licenseLocation.GetFiles("*.ixritra_lm"));
                    Utilities.DeleteFilesContinueOnError(licenseLocation.GetFiles("*.ixritra_license"));
                }
            }
        }

        public static void CopyLicenseFiles(DirectoryInfo source, DirectoryInfo destination)
        {
            DirectoryInfo licSource = new DirectoryInfo(Path.Combine(source.FullName, @"user", @"lic"));
            DirectoryInfo tempSource = new DirectoryInfo(Path.Combine(source.FullName, @"user", @"temp"));

            // copy the lic files to the new directory
            if (licSource.Exists)
            {
                // The temp folder is created before copying so the second copy has a target.
                if (!tempSource.Exists)
                {
                    tempSource.Create();
                }

                Utilities.CopyFiles(licSource, destination);
                Utilities.CopyFiles(licSource, tempSource);
            }
        }

        /// <summary>
        /// Checks for Ixritra's license server accessbility
        /// </summary>
        public static Func<bool> IsLicenseServerAccessible = new Func<bool>(CheckIfLicenseServerIsAccessible);

        /// <summary>
        /// Reads the ping address from QualeRoUtilities; IsLicenseServerAccessible holds this
        /// method as a replaceable delegate field.
        /// </summary>
        private static bool CheckIfLicenseServerIsAccessible()
        {
            return CheckIfLicenseServerIsAccessible(QualeRoUtilities.LicenseServerPingUrl);
        }

        private static bool CheckIfLicenseServerIsAccessible(string url)
        {
            byte[] result = PingLicenseServer(url);
            return IsValidPong(result);
        }

        /// <summary>
        /// Any exception, including a failed connection or an error status raised by GetResponse,
        /// gives null, which IsValidPong treats as unreachable.
        /// </summary>
        private static byte[] PingLicenseServer(string url)
        {
            try
            {
                WebRequest request = WebRequest.Create(url);

                using (WebResponse r = request.GetResponse())
                {
                    using (var responseStream = new MemoryStream())
                    {
                        // The whole body is buffered in memory so its length and bytes can be
                        // checked afterwards.
                        r.GetResponseStream().CopyTo(responseStream);
                        return responseStream.ToArray();
                    }

                }
            }
            catch
            {
                return null;
            }
        }

        private static bool IsValidPong(byte[] result)
        {
            if(result == null)
            {
                return false;
            }

            // Only a body of exactly five bytes can pass; {1,2,3,4} fails here on length.
            if(result.Length != 5)
            {
                return false;
            }

            // Byte at index i must equal i + 1, so {1,2,3,4,5} passes and {1,2,3,5,5} fails at
            // index 3.
            foreach(int index in Enumerable.Range(0, 5))
            {
                // see if equal to 1, 2, 3, 4, 5
                if(result[index] != (index + 1))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
