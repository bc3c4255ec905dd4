/*
 * Returned by GetHXYZProperties; holds the field and record counts as integers.
 */
namespace Ixritra.PELNELIA.GX.Classes
{
    public struct HXYZProperties
    {
        public int Fields;
        public int Records;
    }
}
