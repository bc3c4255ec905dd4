using System;
using System.Collections.Generic;
using System.Linq;
using Ixritra.Installer;
using Microsoft.Win32;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace MainUtils
{
    /// <summary>
    /// Anything that is potentially app specific should be accessible in this utility class.
    /// </summary>
    public static class AppValidation
    {
        private static string MAPINFO_REGISTRY_KEY = @"SOFTWARE\MapInfo\MapInfo\Professional";
        private static string UNINSTALL_KEY_PATH = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        private static string RTE_MAPINFO_PLUGIN = "Ixritra RTE Plug-In for MapInfo";

        /// <summary>
        /// Returns true if uninstall entries contain the RTE old style install. 
        /// </summary>
        /// <returns>True if there is an old plugin around.</returns>
        public static bool CheckForOldPlugin()
        {
            RegistryKey parent = null;
            bool foundOldPlugin = false;
            try
            {                
                Engine.Log(LogLevel.Verbose, "Begin CheckForOtherPlugin");

                parent = Registry.LocalMachine.OpenSubKey(UNINSTALL_KEY_PATH);                
                string[] namesOfSubKeys = parent.GetSubKeyNames();

                string fullPath;
                RegistryKey item;
                object displayNameObject;
                foreach (string subKey in namesOfSubKeys)
                {
                    //
                    // The keys we are looking for should be guids: {34A33155-D96F-4B0D-842F-3E739DD20CBB}
                    //
                    if (subKey.StartsWith("{"))
                    {
                        fullPath = string.Format(@"{0}\{1}", UNINSTALL_KEY_PATH, subKey);
                        item = null;
                        try
                        {
                            item = Registry.LocalMachine.OpenSubKey(fullPath);
                            displayNameObject = item.GetValue("DisplayName");
                            if (displayNameObject != null && displayNameObject.ToString().Equals(RTE_MAPINFO_PLUGIN, StringComparison.InvariantCultureIgnoreCase))
                            {
                                foundOldPlugin = true;
                            }                                                        
                        }
                        finally
                        {
                            if (item != null)
                            {
                                item.Close();
                            }
                        }
                    }
                }
                Engine.Log(LogLevel.Verbose, "Finished CheckForOtherPlugin");
            }
            catch(Exception exc)
            {
                Engine.Log(LogLevel.Verbose, exc.StackTrace);
                Engine.Log(LogLevel.Verbose, exc.Message);
            }
            finally
            {
                if (parent != null)
                {
                    parent.Close();
                }
            }

            return foundOldPlugin;
        }

        /// <summary>
        /// Determines if map imagery was shipped with current installation of MapInfo.
        /// </summary>
        /// <returns>True if we can find evidence of Map Imagery being installed.</returns>
        public static bool ValidateMapImageryInstalled()
        {
            bool found = true;
            try
            {
                Engine.Log(LogLevel.Verbose, "Begin ValidateMapImageryInstalled");

                List<string> mapinfoDirs = QueryDirectories();

                if (mapinfoDirs.Count < 1)
                {
                    found = false;
                }
                Engine.Log(LogLevel.Verbose, "Finished ValidateMapImageryInstalled");
            }
            catch (Exception exc)
            {
                Engine.Log(LogLevel.Verbose, exc.StackTrace);
                Engine.Log(LogLevel.Verbose, exc.Message);
            }
            return found;
        }

        private static List<string> QueryDirectories()
        {
            RegistryKey parent = null;
            List<string> productDirectories = new List<string>();
            try
            {
                parent = Registry.LocalMachine.OpenSubKey(MAPINFO_REGISTRY_KEY);
                if (parent != null)
                {
                    string[] namesOfSubKeys = parent.GetSubKeyNames();

                    string fullPath;
                    RegistryKey item;
                    object productDirectory;
                    foreach (string subKey in namesOfSubKeys)
                    {
                        fullPath = string.Format(@"{0}\{1}", MAPINFO_REGISTRY_KEY, subKey);                        
                        item = null;
                        try
                        {
                            item = Registry.LocalMachine.OpenSubKey(fullPath);
                            if (item != null)
                            {
                                productDirectory = item.GetValue("ProgramDirectory", null);
                                if (productDirectory != null)
                                {
                                    productDirectories.Add(productDirectory.ToString());
                                }
                            }                            
                        }
                        finally
                        {
                            if (item != null)
                            {
                                item.Close();
                            }
                        }
                    }
                    
                }                
            }
            catch (Exception exc)
            {
                Engine.Log(LogLevel.Verbose, exc.StackTrace);
                Engine.Log(LogLevel.Verbose, exc.Message);
            }
            finally
            {
                if (parent != null)
                {
                    parent.Close();
                }
            }
            return productDirectories;
        }

        /// <summary>
        /// Is the current installation of MapInfo valid for install or upgrade?
        /// </summary>
        public static bool IsValidMapInfoInstalled()
        {
            if (CheckForOldPlugin())
            {
                return false;
            }
            else
            {
                return ValidateMapImageryInstalled();
            }
        }

        /// <summary>
        /// Checks the installation version of ArcGIS Desktop.
        /// </summary>
        public static bool IsValidArcDesktopInstalled()
        {
            var desktopVersion = ArcDetection.ConvertToVersion(ArcDetection.GetDesktopVersionString());
            if (desktopVersion != null)
            {
                if (desktopVersion.Major >= 10)
                {
                    return true;
                }
                else if (desktopVersion.Major >= 9 && desktopVersion.Minor >= 3)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a string representation of a version while removing the parts that can be zero.  This removes
        /// dangling dots and difference between R2 and R0.
        /// </summary>
        private static string ConvertoMinimalVersionString(Version ver)
        {
            if (ver.Revision <= 0)
            {
                if (ver.Build <= 0)
                {
                    var twoPartVersion = new Version(ver.Major, ver.Minor);
                    return twoPartVersion.ToString(2);
                }
                else
                {
                    var threePartVersion = new Version(ver.Major, ver.Minor, ver.Build);
                    return threePartVersion.ToString(3);
                }
            }
            return ver.ToString();
        }

        /// <summary>
        /// Determines if currently installed version of ArcGIS Desktop is not a version supported by
        /// the latest Montaj install (installer).
        /// </summary>
        public static bool ShowArcDesktopUnsupportedVersionWarning(ref string currentVersion, ref string supportedVersion)
        {
            if (IsValidArcDesktopInstalled())
            {
                var actualVersion = ArcDetection.ConvertToVersion(ArcDetection.GetDesktopVersionString());
                var targetVersion = Engine.VersionVariables[BurnVariables.ArcGISSupportedVersion];

                //
                // we need to know if either of the version numbers has a build number to do our comparisons accordingly
                //
                bool minorMinorOnly = (targetVersion.Build <= 0 && actualVersion.Build <= 0);

                //
                // stuff the readable versions into string variables for display
                //
                currentVersion = ConvertoMinimalVersionString(actualVersion);
                supportedVersion = ConvertoMinimalVersionString(targetVersion);

                return VersionCompare(actualVersion, targetVersion, minorMinorOnly) > 0;
            }
            return false;
        }

        private static int VersionCompare(Version first, Version second, bool majorMinorOnly = false)
        {
            var x = new Version(first.Major, first.Minor, (first.Build < 0 || majorMinorOnly) ? 0 : first.Build);                        
            var y = new Version(second.Major, second.Minor, (second.Build < 0 || majorMinorOnly) ? 0 : second.Build);
            return x.CompareTo(y);
        }

        /// <summary>
        /// Validator for Montaj that checks if the main product is already installed.
        /// </summary>
        /// <param name="registryProductName">Normally Burnvariables.ProductName.</param>
        /// <returns>True if the main product is already installed; false otherwise.</returns>
        public static bool FailedUpgradeValidationForGXDeveloper(string registryProductName)
        {
            //
            // If its not around yet, we definetely need it!
            //
            if (Engine.StringVariables.Contains(BurnVariables.MainProductCode))
            {
                string value = Engine.StringVariables[BurnVariables.MainProductCode];
                if (MSI.IsProductInstalled(value))
                {
                    return true;
                }                
            }            
            return false;
        }

        /// <summary>
        /// Validator for Patch.  This finds Montaj on the target machine by its product code and then
        /// inspects the version to determine if it is patchable.
        /// </summary>
        /// <param name="registryProductName">Normally Burnvariables.ProductName.</param>
        public static bool FailedValidationForPatch(string registryProductName)
        {
            //
            // If its not around yet, we definetely need it!
            //
            if (Engine.StringVariables.Contains(BurnVariables.MainProductCode))
            {
                string value = Engine.StringVariables[BurnVariables.MainProductCode];
                if (MSI.IsProductInstalled(value))
                {
                    try
                    {
                        //
                        // its installed, so what version is installed?
                        //
                        var installedVersionString = MSI.FindProductVersionByProductCode(value);
                        if (!string.IsNullOrEmpty(installedVersionString))
                        {
                            Version installedVersion = new Version(installedVersionString);
                            //
                            // is the installed version just as high or higher than me?
                            //
                            if (Engine.StringVariables.Contains(BurnVariables.InstallVersion))
                            {
                                var theVersionString = Engine.StringVariables[BurnVariables.InstallVersion];
                                //
                                // you are actually already at or greater than this patch install, so you are basically done.
                                //
                                var theVersion = new Version(theVersionString);
                                if (installedVersion.CompareTo(theVersion) >= 0)
                                {
                                    return true;
                                }
                            }

                            //
                            // do we have the right base version?
                            //
                            if (Engine.StringVariables.Contains(BurnVariables.InstallPatchBaseVersion))
                            {
                                var basePatchVersionString = Engine.StringVariables[BurnVariables.InstallPatchBaseVersion];
                                var basePatchVersion = new Version(basePatchVersionString);

                                if (VersionCompare(installedVersion, basePatchVersion) < 0)
                                {
                                    //
                                    // You do not meet the patch variables defined in BurnVariables set by the build system
                                    //
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                    catch (Exception exc)
                    {
                        Engine.Log(LogLevel.Verbose, exc.Message);
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
    }
}
