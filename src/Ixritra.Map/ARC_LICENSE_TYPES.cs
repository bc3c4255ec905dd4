/*
 * Integer-backed license levels reported by IArcCore.LicenseType, with ENGINENOTPRESENT as zero.
 */
namespace Ixritra.Map
{
    public enum ARC_LICENSE_TYPES : int
    {
        ENGINENOTPRESENT = 0,
        DESKTOPENGINE = 1,
        ARCVIEW = 2,
        ARCEDITOR = 3,
        ARCINFO = 4,
        ARCSERVER = 5,
    }
}
