using Ixritra.GX.DataMaps;
using Ixritra.Maps;
using Ixritra.GX.MapGeneration;
using Ixritra.GX.MapView;
using Ixritra.Viewer;
using Ixritra.Plot;
using Ixritra.Symbol;
using Ixritra.GXNet;
using Ixritra.Messaging;
using Ixritra.DotNetTools.Localization;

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
