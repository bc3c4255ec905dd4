/*
 * Groups a reference point with azimuth and dip values.
 */
namespace Ixritra.DDDViewer
{
    public struct SectionInfo
    {
        public double RefX;
        public double RefY;
        public double RefZ;
        public decimal Azimuth;
        public decimal Dip;
    };
}
