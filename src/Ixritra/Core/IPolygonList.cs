using System;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// Represents a list of polygons.
    /// </summary>
    public interface IPolygonList : IDisposable
    {
        /// <summary>
        /// Gets the total number of polygons in the list.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets whether this polygonlist has coordinate system.
        /// </summary>
        bool HasCoordinateSystem { get; }

        /// <summary>
        /// The bounding area covering all polygons in the list.
        /// </summary>
        Area Area { get; }

        Point2D ComputeAveragePoint();

        /// <summary>
        /// The polygon index is expected to fall in the range from 0 to Count - 1.
        /// </summary>
        Point2D[] GetPoints(int polygonId);

        /// <summary>
        /// Appends the polygon to the end of the list.
        /// </summary>
        void Add(IPolygon polygon);

        ICoordinateSystem GetCoordinateSystem();

        /// <summary>
        /// Assigns the coordinate system for the whole list.
        /// </summary>
        void SetCoordinateSystem(ICoordinateSystem cs);

        /// <summary>
        /// Sets vectors outside of the polygon to dummy.
        /// </summary>
        void ClipVectorsOutside(IVector x, IVector y);
        
        /// <summary>
        /// Sets vectors outside of the polygon to dummy.
        /// </summary>
        void RemoveDataOutside(IVector x, IVector y, IVector data);

        /// <summary>
        /// Returns the IPPLY value.
        /// </summary>
        IPPLY IPPLY { get; }

        /// <summary>
        /// Saves the polygon at the specified file path.
        /// </summary>
        /// <param name="fileName">The file path to save the polygon file to.</param>
        void Save(string fileName);

        void Reproject(ICoordinateSystem newCoordinateSystem);
    }
}
