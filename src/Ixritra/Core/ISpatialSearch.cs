using System;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    /// <summary>
    /// Interface for a spatial search object.
    /// </summary>
    public interface ISpatialSearch : IDisposable
    {
        /// <summary>
        /// Gets the index size of the spatial search.
        /// </summary>
        int IndexSize { get; }

        /// <summary>
        /// Gets the access to spatial search for SWIG wrapped Ixritra function.
        /// </summary>
        SWIG.Dapserver.ISpatialSearch SpatialSearch { get; }

        /// <summary>
        /// Perform a spatial search.
        /// </summary>
        /// <param name="projection">Projection from the index to search.</param>
        /// <param name="boundingBox">Bounds in the index system to be included in the search.</param>
        /// <returns>An IRankList of matching points ordered by their distance from the center of the bounds (lowest to highest).</returns>
        IRankList Search(ICoordinateSystem projection, Area boundingBox);
    }
}
