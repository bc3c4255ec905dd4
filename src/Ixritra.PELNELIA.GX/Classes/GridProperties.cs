/*
 * Grid geometry returned by GetGridProperties: X/Y origin, integer X/Y sizes and cell sizes per
 * axis.
 */
namespace Ixritra.PELNELIA.GX.Classes
{
    public struct GridProperties
    {
        public double XOrigin;
        public double YOrigin;
        public int XSize;
        public int YSize;
        public double XCellSize;
        public double YCellSize;
    }
}
