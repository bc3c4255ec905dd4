#pragma warning disable 649

namespace MainUtils
{
    /// <summary>
    /// This class is to help keep consistency between naming variables between Burn executable, the Wix Engine, the wix package files and the .cs files.
    /// These variables are typically associated with the installer or the bundle (before/after an installation) and the installation directory and information
    /// </summary>
    public static class BurnVariables
    {
        /// <summary>
        /// Most names are plain upper-case keys, but the strings must match the bundle and package
        /// definitions letter for letter, or a lookup finds no variable.
        /// </summary>
        public static string InstallDirectory = "INSTALLDIR";
        public static string TempDirectory = "TEMP_DIRECTORY";
        public static string AdminFlag = "GEO_SET_PERMISSIONS";
        public static string IxritraLanguageFlag = "IXRITRA_LANGUAGE";
        /// <summary>
        /// WixBundleLayoutDirectory is a variable Burn defines itself, so this name must stay
        /// spelled exactly as Burn expects it.
        /// </summary>
        public static string LayoutDirectory = "WixBundleLayoutDirectory"; 
        public static string ReleaseNotesURL = "ReleaseNotesURL"; 
        public static string PreviousVersion = "GEO_PREVIOUSINSTALLVERSION";

        /// <summary>
        /// The GEO_ and BUNDLE_ names below describe the product and bundle being installed: its
        /// code, names, versions and related values.
        /// </summary>
        public static string MainProductCode = "GEO_PRODUCTCODE";
        public static string MainFullProductName = "GEO_FULLPRODUCTNAME";
        public static string MainProductName = "GEO_PRODUCTNAME";
        public static string MainProductInstallFolderName = "GEO_PRODUCTNAME_FOLDER";
        public static string InstallVersion = "GEO_INSTALLVERSION";
        public static string InstallDisplayVersion = "GEO_INSTALLDISPLAYVERSION";
        public static string InstallUpgradeCode = "GEO_INSTALLUPGRADECODE";
        public static string InstallSPVersion = "GEO_SP_VERSION";
        public static string InstallPatchBaseVersion = "GEO_PATCH_BASE_VERSION";
        public static string InstallBuildDate = "GEO_BUILDDATE";
        /// <summary>
        /// The current and target bundle product codes use separate names, so both values can be
        /// held at the same time.
        /// </summary>
        public static string CurrentBundleProductCode = "BUNDLE_CURRENTPRODUCTCODE";
        public static string TargetBundleProductCode = "BUNDLE_PRODUCTCODE";
        public static string CurrentBundleVersion = "BUNDLE_VERSION";
        public static string ISServicePack = "BUILD_SERVICE_PACK";
        public static string InstallFolders = "GEO_INSTALL_FOLDERS";
        public static string ARPVersion = "GEO_ARP_VERSION";
        /// <summary>
        /// One previous-install-folder name per product line, kept distinct so each product's
        /// earlier location is stored on its own.
        /// </summary>
        public static string PreviousOMInstallFolder = "OM_PREVINSTALL_FOLDER";
        public static string PreviousOMEduInstallFolder = "OMEDU_PREVINSTALL_FOLDER";
        public static string PreviousOMTargetInstallFolder = "OMTARGET_PREVINSTALL_FOLDER";
        public static string PreviousOMViewerInstallFolder = "OMVIEWER_PREVINSTALL_FOLDER";
        public static string PreviousTFAInstallFolder = "TFA_PREVINSTALL_FOLDER";
        public static string PreviousPFAInstallFolder = "PFA_PREVINSTALL_FOLDER";
        public static string PreviousMapInfoInstallFolder = "MAPINFO_PREVINSTALL_FOLDER";
        public static string MajorUpgradeProductCode = "MAJORUPGRADE_PRODUCTCODE";

        /*DAP*/
        public static string DAPServerName = "SERVER_NAME";
        /// <summary>
        /// The DAP names cover the server, ports, database, LDAP and HTTPS file settings, including
        /// the password entries. Only the variable name is held here; the value lives in the
        /// engine.
        /// </summary>
        public static string DAPDomainName = "DAP_DOMAIN_NAME";
        public static string DAPUserName = "DAP_USER_NAME";
        public static string DAPUserPassword = "USER_PASSWORD";
        public static string DAPServerURL = "SERVER_URL";
        public static string DAPServerPassword = "SERVER_PASSWORD";
        public static string DAPStorageFolder = "DAPDATA_DIRECTORY";
        public static string DAPDataFolder = "DAPP_DATA_DIRECTORY";
        public static string DAPPortalPort = "PLC_PORTAL_PORT";
        public static string DAPServicePort = "PLC_SERVICE_PORT";
        public static string DAPDatabaseHost = "DATABASE_HOST";
        public static string DAPDatabaseServer = "DATABASE_SERVER";
        public static string DAPDatabaseName = "DATABASE_NAME";
        public static string DAPDatabaseUsername = "DATABASE_USERNAME";
        public static string DAPDatabasePassword = "DATABASE_PASSWORD";
        public static string DAPPortalServerURL = "DAP_SERVER_URL";
        public static string DAPLDAPDomain = "LDAP_DOMAIN";
        public static string DAPLDAPGroup = "ADMIN_LDAP_GROUP";
        public static string DAPCertificateFile = "HTTPS_CERTIFICATE_FILE";
        public static string DAPKeyFile = "HTTPS_KEY_FILE";
        /*Core variables*/
        public static string InstallOMCoreFlag = "INCLUDE_OMCORE";
        /// <summary>
        /// These INCLUDE_ names, together with INCLUDE_OMCORE, hold one flag per product. The code
        /// here does not decide how a flag's value is read.
        /// </summary>
        public static string InstallOMEduFlag = "INCLUDE_OMEDU";
        public static string InstallOMTargetFlag = "INCLUDE_OMTARGET";
        public static string InstallOMViewerFlag = "INCLUDE_OMVIEWER";
        public static string InstallTFAFlag = "INCLUDE_TFA";
        public static string InstallPFAFlag = "INCLUDE_PFA";
        public static string InstallMIFlag = "INCLUDE_MI";

        /// <summary>
        /// These last two names are stored like the others; nothing in this class checks what
        /// values they carry.
        /// </summary>
        public static string PreviousLicenseLocation = "PREV_LICENSE_LOCATION";
        public static string ArcGISSupportedVersion = "ARCGISSUPPORTEDVERSION";

    }
}
