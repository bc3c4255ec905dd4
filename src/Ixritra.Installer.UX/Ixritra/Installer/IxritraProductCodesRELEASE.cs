namespace Ixritra.Installer
{
    /// <summary>
    /// These are product codes and upgrade codes used by the installer 
    /// </summary>
    public static class IxritraProductCodesRELEASE
    {
        //ArcGIS Target
        public const string ARCGISTARGET_PRODUCT_CODE = "{02B67D20-1EB1-4BDE-9AEE-E2DA8A810148}";  
        public const string ARCGISPLUGIN_PRODUCT_CODE = "{3B4F50E9-2B79-4B91-AFA1-F5B4E7B35A44}";
        /// <summary>
        /// Upgrade codes stay fixed across a product's versions, and Windows Installer uses them to
        /// find installed copies. Changing one loses track of earlier installs.
        /// </summary>
        public const string ARCGISTARGET_UPGRADE_CODE = "{9A9E10C0-AE2A-459C-A008-64CF7A326887}";  
        public const string ARCGISPLUGIN_UPGRADE_CODE = "{C36F4FF5-5275-48C8-8085-4264F1F2622B}";

        //DAP
        public const string DAPSERVER_UPGRADE_CODE = "{0A775CD4-1810-42EE-BC24-E6DF6AC62E89}";
        public const string DAPPORTAL_UPGRADE_CODE = "{A9A600D3-CA63-4343-A661-527F3889F6AC}";

        //Mapinfo
        public const string MAPINFO_UPGRADE_CODE = "{6046DC41-33B8-43E0-9F2E-4C19D17C4802}";
    }
}
