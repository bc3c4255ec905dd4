using System;
using System.Collections.Generic;
using Ixritra.Engine.Core.SWIG;
using System.Diagnostics;

namespace Ixritra.Core
{
    /// <summary>
    /// Standard area class.
    /// </summary>
    [DebuggerDisplay("{DisplayString}")]
    public class Area : NonGuiTranslateClass
    {
        /// <summary>
        /// Create an area object.
        /// </summary>
        /// <param name="minx">Minimum X (Ixritra convention)</param>
        /// <param name="miny">Minimum Y (Ixritra convention)</param>
        /// <param name="maxx">Maximum X (Ixritra convention)</param>
        /// <param name="maxy">Maximum Y (Ixritra convention)</param>
        public Area(double minx, double miny, double maxx, double maxy)
        {
            // Equal bounds are accepted, so a zero-width or zero-height area can be built. Valid
            // reports such an area as false.
            if (minx > maxx)
            {
                throw new ArgumentOutOfRangeException(_("minx"), minx, _("minx must be smaller than maxx"));
            }
            if (miny > maxy)
            {
                throw new ArgumentOutOfRangeException(_("miny"), miny, _("miny must be smaller than maxy"));
            }
            MinX = minx;
            MaxX = maxx;
            MinY = miny;
            MaxY = maxy;
        }

        /// <summary>
        /// Minimum X value (left)
        /// </summary>
        public readonly double MinX;
        /// <summary>
        /// Minimum Y value (bottom)
        /// </summary>
        public readonly double MinY;
        /// <summary>
        /// Maximum X value (right)
        /// </summary>
        public readonly double MaxX;
        /// <summary>
        /// Maximum Y value (top)
        /// </summary>
        public readonly double MaxY;

        /// <summary>
        /// X size of area.
        /// </summary>
        public double SizeX
        {
            get { return MaxX - MinX; }
        }

        /// <summary>
        /// Y size of area.
        /// </summary>
        public double SizeY
        {
            get
            {
                return MaxY - MinY;
            }
        }

        /// <summary>
        /// True when valid
        /// </summary>
        public bool Valid
        {
            get
            {
                // Strict comparison means a degenerate area, such as a single line or point, is
                // not valid even though the constructor allowed it.
                return MinX < MaxX && MinY < MaxY;
            }
        }

        /// <summary>
        /// Return true if this area contains a given point
        /// </summary>
        /// <param name="point">Point test against</param>
        /// <returns>True if contains; false otherwise.</returns>
        public bool Contains(Point2D point)
        {
            // Boundaries count as inside, so a point on an edge or corner is contained.
            return MinX <= point.X && MaxX >= point.X && MinY <= point.Y && MaxY >= point.Y;
        }

        /// <summary>
        /// Returns true if this area contains another area.
        /// </summary>
        public bool Contains(Area other)
        {
            // Edges may coincide, so every area contains itself.
            return MinX <= other.MinX && MaxX >= other.MaxX && MinY <= other.MinY && MaxY >= other.MaxY;
        }

        /// <summary>
        /// Check whether this area equals another area.
        /// </summary>
        /// <returns>true if this area equals other area.</returns>
        public bool Equals(Area other)
        {
            // Exact comparison of all four bounds with no tolerance.
            return MinX == other.MinX && MaxX == other.MaxX && MinY == other.MinY && MaxY == other.MaxY;
        }

        /// <summary>
        /// Expand the area.
        /// </summary>
        /// <param name="factor">Amount to expand in the range [0.0..1.0].</param>
        /// <returns>New, expanded area</returns>
        /// <remarks><para>Factor 0.5 expands by 25% on each side.</para></remarks>
        public Area Expand(double factor)
        {
            // Each side moves out by SizeX*factor/2. Example: an area from 0 to 10 with factor 0.5
            // becomes -2.5 to 12.5. A factor below -1 inverts the bounds, and the constructor then
            // throws.
            return new Area(
                MinX - SizeX * factor / 2.0,
                MinY - SizeY * factor / 2.0,
                MaxX + SizeX * factor / 2.0,
                MaxY + SizeY * factor / 2.0
                );
        }

        /// <summary>
        /// Returns the polygon representing this area.
        /// </summary>
        public IList<Point2D> PolygonPoints { get { return new Point2D[] { 
                    new Point2D( MinX, MinY ),
                    new Point2D( MinX, MaxY ), 
                    new Point2D( MaxX, MaxY ),
                    new Point2D( MaxX, MinY ) 
                };
            }
        }

        /// <summary>
        /// Prints out a string representation of this area.
        /// </summary>
        public string DisplayString
        {
            get
            {
                // Bounds and sizes are shown to two decimals, for example (0.00,0.00) ->
                // (10.00,5.00) [10.00,5.00].
                return( String.Format("({0:f2},{1:f2}) -> ({2:f2},{3:f2}) [{4:f2},{5:f2}]",
                    MinX,MinY,MaxX,MaxY, SizeX,SizeY ));
            }
        }
    }
}
