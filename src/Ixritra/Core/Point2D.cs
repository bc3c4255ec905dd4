using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixritra.Core
{
    /// <summary>
    /// Represents a 2D point in a 2D coordinate system with its x and y coordinate.
    /// </summary>
    [Serializable]
    public class Point2D
    {
        /// <summary>
        /// X coordinate
        /// </summary>
        public readonly double X;
        /// <summary>
        /// Y coordinate
        /// </summary>
        public readonly double Y;

        /// <summary>
        /// Construct a new point with the provided x and y
        /// </summary>
        /// <param name="x">location of the point in x direction</param>
        /// <param name="y">location of the point in y direction</param>
        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Overridden, refer to C# documentation for usage.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            Point2D pt = obj as Point2D;
            // Coordinates are compared exactly, so points that differ only by rounding error are
            // unequal.
            return (pt != null) && X == pt.X && Y == pt.Y;
        }

        /// <summary>
        /// Overridden, refer to C# documentation for usage.
        /// </summary>
        public override int GetHashCode()
        {
            // Swapped coordinates such as (1,2) and (2,1) give the same hash. Equals still tells
            // them apart.
            return X.GetHashCode() ^ Y.GetHashCode();
        }

        /// <summary>
        /// Computes the distance between this point and the provided point.
        /// </summary>
        /// <param name="point">Point to compute the distance to</param>
        /// <returns>distance between the two points</returns>
        public double DistanceTo(Point2D point)
        {
            var dx = point.X - X;
            var dy = point.Y - Y;
            // Example: from (0,0) to (3,4) the distance is 5.
            return Math.Sqrt(dx*dx + dy*dy);
        }

        /// <summary>
        /// Convert two arrays of x and y coordinates to an array of type Point2D.
        /// </summary>
        /// <param name="xArray">array of x coordinates</param>
        /// <param name="yArray">array of y coordinates, must have the same size as xArray</param>
        /// <param name="pointArray">array to which the data is written, must be of the same size as xArray </param>
        public static void ConvertArraysToPointArray(IList<double> xArray, IList<double> yArray, Point2D[] pointArray)
        {
            Assert.ThatReferenceIsValid(pointArray);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);
            // Only the two input lengths are compared. A shorter pointArray throws
            // IndexOutOfRangeException after filling some entries. A longer one keeps its trailing
            // entries unchanged.
            if (xArray.Count() != yArray.Count())
                throw new InvalidOperationException();
            for(int i = 0; i < xArray.Count(); i++)
                pointArray[i] = new Point2D(xArray[i], yArray[i]);
        }

        /// <summary>
        /// Convert two arrays of x and y coordinates to an array of type Point2D.
        /// </summary>
        /// <param name="xArray">array of x coordinates</param>
        /// <param name="yArray">array of y coordinates, must have the same size as xArray</param>
        public static Point2D[] FromArrays(IList<double> xArray, IList<double> yArray)
        {
            // The result is sized from xArray, so once the length check passes every slot is
            // filled.
            Point2D[] result = new Point2D[xArray.Count()];
            ConvertArraysToPointArray(xArray, yArray, result);
            return result;
        }
    }
}
