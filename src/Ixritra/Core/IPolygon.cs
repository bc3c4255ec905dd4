using System;
using System.Collections.Generic;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// Represents a polygon.
    /// </summary>
    public interface IPolygon : IDisposable
    {
        /// <summary>
        /// Gets whether this polygon has coordinate system.
        /// </summary>
        bool HasCoordinateSystem { get; }

        /// <summary>
        /// The bounding area of the polygon.
        /// </summary>
        Area Area { get; }

        /// <summary>
        /// Returns the mean of the polygon's vertices.
        /// </summary>
        Point2D ComputeAveragePoint();

        Point2D[] GetPoints();

        /// <summary>
        /// Replaces the existing vertex list.
        /// </summary>
        void SetPoints(IList<Point2D> points);

        /// <summary>
        /// Returns the polygon's coordinate system.
        /// </summary>
        ICoordinateSystem GetCoordinateSystem();

        /// <summary>
        /// Sets vectors outside of the polygon to dummy.
        /// </summary>
        void ClipVectorsOutside(IVector x, IVector y);

        /// <summary>
        /// Sets vectors outside of the polygon to dummy.
        /// </summary>
        void RemoveDataOutside(IVector x, IVector y, IVector data);

        /// <summary>
        /// Returns the IPLY value.
        /// </summary>
        IPLY IPLY { get;  }

        void ChangeCoordinateSystem(ICoordinateSystem coord);
        void ClipToArea(Area area, IPolygonList polygonList);
        void ClipLine(Point2D p1, Point2D p2, IVector x, IVector y, out bool isFirstPointOfLineInsidePolygon);
    }
}
