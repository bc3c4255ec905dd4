/*
 * Public server kinds, separate from the internal ServerType in UtilityClasses.
 */
namespace Ixritra.PELNELIA.GX.Connection
{
    public enum ServerType
    {
        Arc,
        DAP12_1_or_Lower,
        DAP12_2_or_Higher,
        WMS
    }
}
