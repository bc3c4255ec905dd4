using System;
using System.Collections.Generic;

namespace Ixritra.Core
{
    /// <summary>
    /// Represents a rectangle in a 2D coordinate systems with a minimum and maximum X and a minimum and maximum Y.
    /// </summary>
    [Serializable]
    public class Area: NonGuiTranslateClass
    {
        /// <summary>
        /// Minimum x
        /// </summary>
        public readonly double MinX;
        /// <summary>
        /// Minimum y
        /// </summary>
        public readonly double MinY;
        /// <summary>
        /// Maximum x
        /// </summary>
        public readonly double MaxX;
        /// <summary>
        /// Maximum y
        /// </summary>
        public readonly double MaxY;

        /// <summary>
        /// Construct a new area with the provided coordinates
        /// </summary>
        /// <param name="minx">minimum x</param>
        /// <param name="miny">minimum y</param>
        /// <param name="maxx">maximum x</param>
        /// <param name="maxy">maximum y</param>
        public Area(double minx, double miny, double maxx, double maxy)
        {
            // Equal minimum and maximum are accepted, giving a zero-size area that Valid reports
            // as false.
            if (minx > maxx)
                throw new ArgumentOutOfRangeException(@_("minx"), minx,
                    @_("minx must be smaller than maxx"));
            if (miny > maxy)
                throw new ArgumentOutOfRangeException(@_("miny"), miny,
                    @_("miny must be smaller than maxy"));
            MinX = minx;
            MaxX = maxx;
            MinY = miny;
            MaxY = maxy;
        }

        /// <summary>
        /// Get the size in X direction.
        /// </summary>
        public double SizeX { get { return MaxX - MinX; }}
        /// <summary>
        /// Get the size in Y direction.
        /// </summary>
        public double SizeY { get { return MaxY - MinY; }}

        /// <summary>
        /// Check whether the area is a valid area. It is not if its either a line or a single point in size.
        /// </summary>
        public bool Valid { get { return MinX < MaxX && MinY < MaxY; } }

        /// <summary>
        /// Check whether a given Point2D is inside of this area.
        /// </summary>
        /// <param name="point">Point to check</param>
        /// <returns>true if the point is inside or on the boundary of the area</returns>
        public bool Contains(Point2D point)
        {
            // Boundaries are inclusive, so a corner point is contained.
            return MinX <= point.X && MaxX >= point.X && MinY <= point.Y && MaxY >= point.Y;
        }

        /// <summary>
        /// Check whether the given area is completely inside of this area.
        /// </summary>
        /// <param name="other">area to check</param>
        /// <returns>true if the complete given area is inside or touching the boundary of the area</returns>
        public bool Contains(Area other)
        {
            // Because edges are inclusive, every area contains itself.
            return MinX <= other.MinX && MaxX >= other.MaxX && MinY <= other.MinY && MaxY >= other.MaxY;
        }

        /// <summary>
        /// Check that the given area is the same as this area.
        /// </summary>
        /// <param name="other">Area to compare</param>
        /// <returns>true if the sizes and min/max X and Y are exactly the same.</returns>
        public bool Equals(Area other)
        {
            return MinX == other.MinX && MaxX == other.MaxX && MinY == other.MinY && MaxY == other.MaxY;
        }

        /// <summary>
        /// Expands the area to the left and right by the given factor of the current size in X direction and up and down by the given factor of the current size in Y direction.
        /// </summary>
        /// <param name="factor">Factor by which to expand. A negative number shrinks the area, 0 will not change the area, a positive number expands it.</param>
        /// <returns>new expanded Area</returns>
        public Area Expand(double factor)
        {
            // Half of the growth goes to each side. Example: X from 0 to 10 with factor 0.5
            // becomes -2.5 to 12.5. A factor of -1 collapses the area to its center. Below -1 the
            // new minimum exceeds the maximum and the constructor throws.
            return new Area(MinX - (SizeX * factor) / 2, MinY - (SizeY * factor) / 2,
                MaxX + (SizeX * factor) / 2, MaxY + (SizeY * factor) / 2);
        }

        /// <summary>
        /// Gives a clockwise Point2D list of the 4 area corners starting at MinX, MinY
        /// </summary>
        public IList<Point2D> PolygonPoints
        {
            get
            {
                // The order is MinX/MinY, MinX/MaxY, MaxX/MaxY, MaxX/MinY, which runs clockwise
                // with Y pointing up.
                return new []
                {
                    new Point2D(MinX, MinY),
                    new Point2D(MinX, MaxY),
                    new Point2D(MaxX, MaxY),
                    new Point2D(MaxX, MinY)
                };
            }
        }
    }
}
