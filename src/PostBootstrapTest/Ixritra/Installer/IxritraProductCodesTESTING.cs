/*
 * Holds the testing set of the seven braced GUID constants that IxritraProductCodesRELEASE also
 * declares, with the same names and different values. Referring to this class instead of the
 * release one changes every product and upgrade code at once.
 */
namespace Ixritra.Installer
{
    // product codes for testing
    public static class IxritraProductCodesTESTING
    {
        public const string ARCGISTARGET_PRODUCT_CODE = "{5D1D9DC2-AED0-47B0-A754-37CA4A735FE5}";
        public const string ARCGISPLUGIN_PRODUCT_CODE = "{961707C2-E0A6-4BB2-8666-F99D4D32AA1A}";
        public const string ARCGISTARGET_UPGRADE_CODE = "{5A899314-E7EF-4C53-8C6D-884A67973D51}";
        public const string ARCGISPLUGIN_UPGRADE_CODE = "{D7106DF0-A702-4E89-8341-E5D7D8D6C3BB}";
        public const string DAPSERVER_UPGRADE_CODE = "{2D15431F-16CB-4BE7-8BD7-B79FC89959B3}";
        public const string DAPPORTAL_UPGRADE_CODE = "{0B622DBB-A59A-4B1A-BE03-25E2AB44B939}";
        public const string MAPINFO_UPGRADE_CODE = "{78373CB0-018B-4C08-9D05-A92931981A1C}";
    }
}
