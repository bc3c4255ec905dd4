/*
 * Holds the release set of braced GUID constants: product and upgrade codes for ARCGISTARGET and
 * ARCGISPLUGIN, and upgrade codes for DAPSERVER, DAPPORTAL and MAPINFO. IxritraProductCodesTESTING
 * declares the same seven names with different values, so code can switch sets by naming the other
 * class.
 */
namespace Ixritra.Installer
{
    // product codes for release
    public static class IxritraProductCodesRELEASE
    {
        public const string ARCGISTARGET_PRODUCT_CODE = "{02B67D20-1EB1-4BDE-9AEE-E2DA8A810148}";
        public const string ARCGISPLUGIN_PRODUCT_CODE = "{3B4F50E9-2B79-4B91-AFA1-F5B4E7B35A44}";
        public const string ARCGISTARGET_UPGRADE_CODE = "{9A9E10C0-AE2A-459C-A008-64CF7A326887}";
        public const string ARCGISPLUGIN_UPGRADE_CODE = "{C36F4FF5-5275-48C8-8085-4264F1F2622B}";
        public const string DAPSERVER_UPGRADE_CODE = "{0A775CD4-1810-42EE-BC24-E6DF6AC62E89}";
        public const string DAPPORTAL_UPGRADE_CODE = "{A9A600D3-CA63-4343-A661-527F3889F6AC}";
        public const string MAPINFO_UPGRADE_CODE = "{6046DC41-33B8-43E0-9F2E-4C19D17C4802}";
    }
}
