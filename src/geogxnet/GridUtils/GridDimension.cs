using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.GridUtils
{
    /// <summary>
    /// An enumeration specifying the dimensions of a grid
    /// </summary>
    public enum GridDimension
    {
        /// <summary>
        /// The grid is 2d
        /// </summary>
        GRID,
        /// <summary>
        /// The grid is 3d
        /// </summary>
        VOXEL
    }
}
