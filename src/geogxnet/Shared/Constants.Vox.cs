// DAT.DUMMY, the GX real dummy that the velocity/density conversion names.
namespace Ixritra.GX.DAT
{
    public static class DAT
    {
        public const double DUMMY = -1.0E32;
    }
}
