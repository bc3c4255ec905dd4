using System;
using System.Runtime.InteropServices;
using System.Text;
using WindowsInstaller = Microsoft.Tools.WindowsInstallerXml.UX;

namespace MainUtils
{
    /// <summary>
    /// Wrappers over msi.dll that read product details, detect related installs, and read or
    /// restore the source-list package name.
    /// </summary>
    public static class MSI
    {

        /// <summary>
        /// The enumeration constants below are used as values returned by the return
        /// value of MsiQueryProductState and MsiGetComponentPath. They represent the installation
        /// states of products and feature features. The remarks and descriptions
        /// further below provide more details.
        /// </summary>
        public enum INSTALLSTATE
        {
            INSTALLSTATE_NOTUSED = -7,  // component disabled
            INSTALLSTATE_BADCONFIG = -6,  // configuration data corrupt
            INSTALLSTATE_INCOMPLETE = -5,  // installation suspended or in progress
            INSTALLSTATE_SOURCEABSENT = -4,  // run from source, source is unavailable
            INSTALLSTATE_MOREDATA = -3,  // return buffer overflow
            INSTALLSTATE_INVALIDARG = -2,  // invalid function argument
            INSTALLSTATE_UNKNOWN = -1,  // unrecognized product or feature
            INSTALLSTATE_BROKEN = 0,  // broken
            INSTALLSTATE_ADVERTISED = 1,  // advertised feature
            /// <summary>
            /// This shares the value 1 with INSTALLSTATE_ADVERTISED, so the two cannot be told
            /// apart by value.
            /// </summary>
            INSTALLSTATE_REMOVED = 1,  // component being removed (action state, not settable)
            INSTALLSTATE_ABSENT = 2,  // uninstalled (or action state absent but clients remain)
            INSTALLSTATE_LOCAL = 3,  // installed on local drive
            INSTALLSTATE_SOURCE = 4,  // run from source, CD or net
            INSTALLSTATE_DEFAULT = 5  // use default, local or source
        }

        /// <summary>
        /// The following definitions are used with MsiOpenProductEx and MsiOpenProduct
        /// </summary>
        public enum MSIINSTALLCONTEXT
        {
            MSIINSTALLCONTEXT_NONE = 0,
            MSIINSTALLCONTEXT_USERMANAGED = 1,
            MSIINSTALLCONTEXT_USERUNMANAGED = 2,
            MSIINSTALLCONTEXT_MACHINE = 4,
            /// <summary>
            /// Evaluates to 7.
            /// </summary>
            MSIINSTALLCONTEXT_ALL = (MSIINSTALLCONTEXT_USERMANAGED | MSIINSTALLCONTEXT_USERUNMANAGED | MSIINSTALLCONTEXT_MACHINE)
        }

        /// <summary>
        /// Used with MsiInstallProduct
        /// </summary>
        public const int MSIINSTALLCONTEXT_FIRSTVISIBLE = (MSIINSTALLCONTEXT_NONE);
        public const int MSIINSTALLCONTEXT_ALLUSERMANAGED = 8;

        /// <summary>
        /// The following constant values are defined for use with MsiSourceListSetInfo.
        /// In the case where they specify a query, they represent where the product was
        /// installed from.  
        /// The MSIINSTALLCONTEXT_FIRSTVISIBLE constant can be used as a value for the
        /// szUserSid argument on calls to MsiSourceListGetInfo and MsiSourceListSetInfo.
        /// It indicates that the property value will be retrieved for the user in whose
        /// context the caller is running. The following functions take bit flags as input 
        /// parameters to object-granular functions to determine the specific type of 
        /// information being queried or set.
        /// </summary>
        public const int MSIINSTALLCONTEXT_NONE = 0;
        public const int MSIINSTALLCONTEXT_USERMANAGED = 1;
        public const int MSIINSTALLCONTEXT_USERUNMANAGED = 2;
        public const int MSIINSTALLCONTEXT_MACHINE = 4;
        public const int MSIINSTALLCONTEXT_ALL = (MSIINSTALLCONTEXT_USERMANAGED | MSIINSTALLCONTEXT_USERUNMANAGED | MSIINSTALLCONTEXT_MACHINE);
        public const long MSISOURCETYPE_UNKNOWN = 0;
        public const long MSISOURCETYPE_NETWORK = 1;
        public const long MSISOURCETYPE_URL = 2;
        public const long MSISOURCETYPE_MEDIA = 4;
        public const long MSICODE_PRODUCT = 0x00000000;
        public const long MSICODE_PATCH = 0x40000000;

        // Windows functions

        [DllImport("msi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int MsiSourceListSetInfo(
            string szProductCodeOrPatchCode,
            string szUserSid,
            int dwContext,
            uint dwOptions,
            string szProperty,
            string szValue
            );


        [DllImport("msi.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        public static extern int MsiSourceListGetInfo(
            string szProductCodeOrPatchCode,
            string szUserSid,
            int dwContext,
            uint dwOptions,
            string szProperty,
            [Out] StringBuilder valueBuf,
            ref int len);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiGetProductInfo(string product, string property, [Out] StringBuilder valueBuf, ref int len);

        /// <summary>
        /// Bound to the wide entry point by exact name, to match the Unicode string marshalling.
        /// </summary>
        [DllImport("msi.dll", CharSet = CharSet.Unicode, EntryPoint = "MsiEnumProductsExW", ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        static extern uint MsiEnumProductsEx(string szProductCode, string szUserSid, uint dwContext, uint dwIndex, StringBuilder szInstalledProductCode,
                                             out object pdwInstalledProductContext, string szSid, ref uint pccSid);

        [DllImport("msi.dll")]
        private static extern INSTALLSTATE MsiQueryProductState(string product);
        
        /// <summary>
        /// With no CharSet given, strings are marshalled as ANSI. The upgrade code and the returned
        /// product code are GUID text.
        /// </summary>
        [DllImport("msi.dll", SetLastError = true)]
        private static extern int MsiEnumRelatedProducts(
            string upgradeCode,
            int dwReserved,
            int productIndex, [Out] StringBuilder valueBuf);



        /// <summary>
        /// Find the application name by product code
        /// </summary>
        /// <param name="productCode"></param>
        /// <returns></returns>
        public static string FindApplicationNameByProductCode(string productCode, string registryName)
        {
            return GetProductInformation(productCode, true, registryName);
        }

        /// <summary>
        /// Find the product version
        /// </summary>
        /// <param name="productCode"></param>
        /// <returns></returns>
        public static string FindProductVersionByProductCode(string productCode)
        {
            return GetProductInformation(productCode, false);
        }

        /// <summary>
        /// Reads a folder path from the "Ixritra" value under
        /// SOFTWARE\Ixritra\{registryName}\Environment. It then returns the first line after the
        /// first in bin\ixritra.key that has more than one character once trimmed, untrimmed as
        /// read. Any failure, or no such line, gives an empty string.
        /// </summary>
        public static string GetServicePackString(string registryName)
        {
            try
            {
                string subkey = string.Format(@"SOFTWARE\Ixritra\{0}\Environment", registryName);
                object mgcInstallFolderObj = PlatformRegistry.GetSoftwareValue(subkey, "Ixritra", "");

                string servicePackString = string.Empty;
                if (mgcInstallFolderObj != null)
                {
                    servicePackString = mgcInstallFolderObj.ToString();
                }

                if (!string.IsNullOrEmpty(servicePackString))
                {
                    string filename = System.IO.Path.Combine(servicePackString, "bin", "ixritra.key");

                    string content = string.Empty;
                    if (System.IO.File.Exists(filename))
                    {
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(filename))
                        {
                            int linecount = 0;
                            while ((content = reader.ReadLine()) != null)
                            {
                                linecount++;
                                // linecount > 1 skips the first line whatever it holds.
                                if (linecount > 1 && (content.Trim().Length > 1))
                                    return content;
                            }
                        }
                    }
                }
            }
            catch { }

            return string.Empty;
        }
        
        #region Common methods used by methods FindApplicationNameByProductCode and FindProductVersionByProductCode

        /// <summary>
        /// Uses the MSI API to make a generic call to read product information from the registry.
        /// </summary>
        /// <param name="productCode"></param>
        /// <param name="nameAndVersion"></param>
        /// <returns></returns>
        private static string GetProductInformation(string productCode, bool nameAndVersion, string registryName = "")
        {
            try
            {
                int SUCCESS = 0;

                //MSI API function that is passed the productcode
                StringBuilder result = new StringBuilder(39); // length of a productcode std
                object context = null;
                string sid = new string(new char[300]);
                uint SIDlength = 300;

                // Looks up the first (index 0) instance of productCode across all contexts. result
                // is sized for a 38-character braced GUID plus terminator. A non-zero return leads
                // to null.
                uint installstate = MsiEnumProductsEx(productCode,null,(uint)MSIINSTALLCONTEXT.MSIINSTALLCONTEXT_ALL,0,result,out context, sid, ref SIDlength);
                if (installstate == SUCCESS)
                {
                    int logSize = 512;

                    StringBuilder productName = new StringBuilder(logSize);
                    StringBuilder productVersionBuilder = new StringBuilder(logSize);


                    // Return codes are not checked here. An empty version string makes the Version
                    // constructor throw, and the method then returns null.
                    MsiGetProductInfo(result.ToString(), "VersionString", productVersionBuilder, ref logSize);
                    string productVersion = productVersionBuilder.ToString();

                    Version v = new Version(productVersion);
                    if (v.Build == 0)
                    {
                        productVersion = v.ToString(2);
                    }
                    else
                    {
                        productVersion = v.ToString(3);
                    }

                    if (!nameAndVersion)
                    {
                        return string.Format("{0}", productVersion);
                    }

                    // only need the major (2-digit) and minor (2-digit) version numbers in the Product name
                    WindowsInstaller.MontajBootstrapper.Model.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose,
                        "productVersion:" + productVersion);
                    // MsiGetProductInfo writes the copied length back through len. It must be
                    // reset, or the name buffer would be treated as only as long as the version
                    // text.
                    logSize = 512;
                    MsiGetProductInfo(result.ToString(), "ProductName", productName, ref logSize);
                    string productNameRetVal = productName.ToString();
                    WindowsInstaller.MontajBootstrapper.Model.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose,
                        "productName:" + productNameRetVal);

                    // Service pack
                    string servicePackString = GetServicePackString(registryName);
                    // Appended only when the text starts with "sp" in any case. For example, "9.4"
                    // and "SP1" give "<name> 9.4 SP1".
                    if (!string.IsNullOrEmpty(servicePackString) && servicePackString.ToLower().StartsWith("sp"))
                    {
                        productVersion = string.Format("{0} {1}", productVersion, servicePackString);
                    }

                    //return the formated string ProductName. ProductVersion
                    return string.Format("{0} {1}", productNameRetVal, productVersion);
                }
            }
            catch (Exception)
            { }

            return null;
        }

        /// <summary>
        /// Determine if a product has been installed already. Can be used to upgrade.
        /// </summary>
        /// <param name="productCode"></param>
        /// <returns></returns>
        public static bool IsProductInstalled(string productCode)
        {
            INSTALLSTATE result = MsiQueryProductState(productCode);
            // Only INSTALLSTATE_DEFAULT counts; advertised, absent, unknown and every other state
            // give false.
            return result == INSTALLSTATE.INSTALLSTATE_DEFAULT;
        }


        /// <summary>
        /// Returns true as soon as any upgrade code has at least one related product. An empty list
        /// gives false.
        /// </summary>
        public static bool ProductInstallConflict(params string[] upgradeCodes)
        {
            int maxCount = 39; //length of a guid

            foreach (string upgradeCode in upgradeCodes)
            {
                StringBuilder result = new StringBuilder(maxCount);
                if (MsiEnumRelatedProducts(upgradeCode, 0, 0, result) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Works like ProductInstallConflict, but a match on currentUpgradeCode (case-insensitive)
        /// is ignored, so only other codes count.
        /// </summary>
        public static bool SameInstallConflict(string currentUpgradeCode, params string[] upgradeCodes)
        {
            int maxCount = 39; //length of a guid

            foreach (string upgradeCode in upgradeCodes)
            {
                StringBuilder result = new StringBuilder(maxCount);
                if (MsiEnumRelatedProducts(upgradeCode, 0, 0, result) == 0)
                {
                    // something besides our current install found, return true
                    if (!currentUpgradeCode.Equals(upgradeCode, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Walks related products by index until the call fails, and returns the first whose
        /// InstallLocation exists on disk. It never returns null; an empty pair means none
        /// qualified.
        /// </summary>
        public static Tuple<string, string> GetInstallLocationAndVersionUsingUpgradeCode(string upgradeCode)
        {
            // get the list of installed version of the upgradeCode
            int maxCount = 39; //length of a guid
            StringBuilder result = new StringBuilder(maxCount);

            int index = 0;
            string location = string.Empty;
            while (MsiEnumRelatedProducts(upgradeCode, 0, index, result) == 0)
            {
                // A product with no recorded InstallLocation gives an empty path, which
                // Directory.Exists rejects, so the walk moves on.
                location = GetInstallLocation(result.ToString());
                if (!string.IsNullOrEmpty(location))
                {
                    return new Tuple<string, string>(location, GetInstallVersion(result.ToString()));
                }
                index++;
            }
            return new Tuple<string, string>(string.Empty, string.Empty);
        }

        public static string GetInstallLocation(string productCode)
        {
            int logSize = 512;
            StringBuilder installFolder = new StringBuilder(logSize);
            MsiGetProductInfo(productCode, "InstallLocation", installFolder, ref logSize);

            if (System.IO.Directory.Exists(installFolder.ToString()))
            {
                return installFolder.ToString();
            }

            return string.Empty;
        }

        private static string GetInstallVersion(string productCode)
        {
            int logSize = 512;
            StringBuilder installVersion = new StringBuilder(logSize);
            MsiGetProductInfo(productCode, "VersionString", installVersion, ref logSize);

            return installVersion.ToString();
        }

        #endregion

        #region Methods used in SpecialCommands and PreProcessInstall

        /// <summary>
        /// Get the package name for the ixritra package
        /// </summary>
        /// <returns></returns>
        public static string GetGeoPackageName()
        {
            // Returns an empty string on any failure. Passed to RollbackPackageName, that empty
            // string makes it do nothing.
            string packageName = string.Empty;

            try
            {
                WindowsInstaller.MontajBootstrapper.Model.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose,
                    "Get Existing Ixritra PackageName");

                string MainProductCode = WindowsInstaller.MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.MainProductCode];


                // The buffer holds 50 characters. A longer name makes the call return non-zero,
                // and packageName stays empty.
                int packageNameLength = 50;
                StringBuilder packageNameStringBuilder = new StringBuilder(packageNameLength);

                // Reads the machine-context PackageName of the product whose code is in the Burn
                // variable MainProductCode.
                int getPackageName = MsiSourceListGetInfo(MainProductCode, null,
                    MSIINSTALLCONTEXT_MACHINE, Convert.ToUInt32(MSICODE_PRODUCT),
                        "PackageName", packageNameStringBuilder, ref packageNameLength);

                WindowsInstaller.MontajBootstrapper.Model.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose,
                    string.Format("GetPackageNameResult = {0}, PackageName = {1}", getPackageName.ToString(), packageNameStringBuilder.ToString()));

                if (getPackageName == 0)
                {
                    packageName = packageNameStringBuilder.ToString();
                }
            }
            catch (Exception ex)
            {
                WindowsInstaller.MontajBootstrapper.Model.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose,
                    string.Format("Failed to get existing Ixritra PackageName: {0}", ex.Message));
            }

            return packageName;
        }

        /// <summary>
        /// Restore the package name for the ixritra package
        /// </summary>
        public static void RollbackPackageName(string geopackageName)
        {
            try
            {
                WindowsInstaller.MontajBootstrapper.Model.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose,
                    "Rollback Ixritra PackageName");

                string GEOPackageName = geopackageName;
                string MainProductCode = WindowsInstaller.MontajBootstrapper.Model.Engine.StringVariables[BurnVariables.MainProductCode];

                // The write is skipped when either value is empty, so an empty result from
                // GetGeoPackageName is never written back.
                if (!string.IsNullOrEmpty(GEOPackageName) && !string.IsNullOrEmpty(MainProductCode))
                {
                    int setPackageName = MsiSourceListSetInfo(MainProductCode, null,
                        MSIINSTALLCONTEXT_MACHINE, Convert.ToUInt32(MSICODE_PRODUCT), "PackageName", GEOPackageName);


                    // The set result is not inspected. The value is read back and logged so the
                    // log shows what is actually stored.
                    int packageNameLength = 50;
                    StringBuilder packageNameStringBuilder = new StringBuilder(packageNameLength);

                    int getNewPackageName = MsiSourceListGetInfo(MainProductCode, null,
                        MSIINSTALLCONTEXT_MACHINE, Convert.ToUInt32(MSICODE_PRODUCT),
                            "PackageName", packageNameStringBuilder, ref packageNameLength);

                    WindowsInstaller.MontajBootstrapper.Model.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose,
                        string.Format("RollbackPackageNameResult = {0}, new PackageName = {1}", getNewPackageName.ToString(), packageNameStringBuilder.ToString()));
                }
            }
            catch (Exception ex)
            {
                WindowsInstaller.MontajBootstrapper.Model.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose,
                    string.Format("Failed to rollback Ixritra PackageName: {0}", ex.Message));
            }
        }

        #endregion
    }
}
