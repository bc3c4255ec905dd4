using System;

namespace Ixritra.Core
{
    /// <summary>
    /// Represents a box in a 3D coordinate systems with a minimum and maximum X, a minimum and maximum Y and a minimum and maximum Z.
    /// </summary>
    [Serializable]
    public class Volume : NonGuiTranslateClass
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
        /// Minimum z
        /// </summary>
        public readonly double MinZ;
        /// <summary>
        /// Maximum x
        /// </summary>
        public readonly double MaxX;
        /// <summary>
        /// Maximum y
        /// </summary>
        public readonly double MaxY;
        /// <summary>
        /// Maximum z
        /// </summary>
        public readonly double MaxZ;

        /// <summary>
        /// Construct a new volume with the provided coordinates
        /// </summary>
        /// <param name="minx">minimum x</param>
        /// <param name="miny">minimum y</param>
        /// <param name="minz">minimum z</param>
        /// <param name="maxx">maximum x</param>
        /// <param name="maxy">maximum y</param>
        /// <param name="maxz">maximum z</param>
        public Volume(double minx, double miny, double minz, double maxx, double maxy, double maxz)
        {
            // Equal minimum and maximum are accepted, so flat or zero-size volumes can be built.
            if (minx > maxx)
                throw new ArgumentOutOfRangeException(@_("minx"), minx,
                    @_("minx must be smaller than maxx"));
            if (miny > maxy)
                throw new ArgumentOutOfRangeException(@_("miny"), miny,
                    @_("miny must be smaller than maxy"));
            if (minz > maxz)
                throw new ArgumentOutOfRangeException(@_("minz"), minz,
                    @_("minz must be smaller than maxz"));
            MinX = minx;
            MaxX = maxx;
            MinY = miny;
            MaxY = maxy;
            MinZ = minz;
            MaxZ = maxz;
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
        /// Get the size in Z direction.
        /// </summary>
        public double SizeZ { get { return MaxZ - MinZ; }}

        /// <summary>
        /// Check whether a given Point3D is inside of this volume.
        /// </summary>
        /// <param name="point">Point to check</param>
        /// <returns>true if the point is inside or on the boundary of the volume</returns>
        public bool Contains(Point3D point)
        {
            // Boundaries are inclusive on all three axes.
            return MinX <= point.X && MaxX >= point.X && MinY <= point.Y && MaxY >= point.Y && 
                MinZ <= point.Z && MaxZ >= point.Z;
        }

        /// <summary>
        /// Check whether the given volume is completely inside of this volume.
        /// </summary>
        /// <param name="other">volume to check</param>
        /// <returns>true if the complete given volume is inside or touching the boundary of the volume</returns>
        public bool Contains(Volume other)
        {
            // Because edges are inclusive, every volume contains itself.
            return MinX <= other.MinX && MaxX >= other.MaxX && MinY <= other.MinY && MaxY >= other.MaxY &&
                MinZ <= other.MinZ && MaxZ >= other.MaxZ;
        }

        /// <summary>
        /// Check that the given volume is the same as this volume.
        /// </summary>
        /// <param name="other">volume to compare</param>
        /// <returns>true if the sizes and min/max X, Y and Z are exactly the same.</returns>
        public bool Equals(Volume other)
        {
            return MinX == other.MinX && MaxX == other.MaxX && MinY == other.MinY && MaxY == other.MaxY &&
                MinZ == other.MinZ && MaxZ == other.MaxZ;
        }

        /// <summary>
        /// Expands the volume to the left and right by the given factor of the current size in X direction and up and down by the given factor of the current size in Y direction.
        /// Same for the back and forth expansion in Z direction.
        /// </summary>
        /// <param name="factor">Factor by which to expand. A negative number shrinks the volume, 0 will not change the volume, a positive number expands it.</param>
        /// <returns>new expanded Volume</returns>
        public Volume Expand(double factor)
        {
            // Each axis grows by the factor times its own size, split evenly between both sides.
            // Example: Z from 2 to 6 with factor 1 becomes 0 to 8. Below -1 the minimum passes the
            // maximum and the constructor throws.
            return new Volume(MinX - (SizeX * factor) / 2, MinY - (SizeY * factor) / 2, MinZ - (SizeZ * factor) / 2,
                MaxX + (SizeX * factor) / 2, MaxY + (SizeY * factor) / 2, MaxZ + (SizeZ * factor) / 2);
        }

        /// <summary>
        /// Creates a volume which is inverse rounded to whole numbers.
        /// E.g. if the min x is 7.2 and max x 10.6 the rounded volume will be min x 8 and max x 10
        /// this ensures that all points of the rounded volume are inside of the original volume
        /// </summary>
        /// <returns>New rounded volume</returns>
        public Volume Rounded()
        {
            // Minimums round up and maximums round down. An axis from 6.8 to 7.3 becomes a
            // zero-size 7 to 7. An axis with no whole number inside, such as 7.2 to 7.8, gives
            // minimum 8 above maximum 7, and the constructor throws.
            return new Volume(Math.Ceiling(MinX), Math.Ceiling(MinY), Math.Ceiling(MinZ), 
                Math.Floor(MaxX), Math.Floor(MaxY), Math.Floor(MaxZ));
        }
    }
}
