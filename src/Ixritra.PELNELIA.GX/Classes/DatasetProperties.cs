/*
 * Returned by GetProperties: a dataset's minimum and maximum X, Y and Z extents, plus its
 * CoordinateSystem object.
 */
namespace Ixritra.PELNELIA.GX.Classes
{
    using Ixritra.Engine.Core.SWIG;

    public struct DatasetProperties
    {
        public double NativeMaxX;
        public double NativeMaxY;
        public double NativeMaxZ;
        public double NativeMinX;
        public double NativeMinY;
        public double NativeMinZ;
        public IIPJ CoordinateSystem;
    }
}
