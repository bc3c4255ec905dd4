using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixritra.Core
{
    /// <summary>
    /// 2D point class. This is similar to the GX_POINT in Ixritra.
    /// </summary>
    public class Point2D
    {
        /// <summary>
        /// Creates a new Point2D object.
        /// </summary>
        /// <param name="x">X</param>
        /// <param name="y">Y</param>
        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Two points are equal when both their X and Y values are equal.
        /// </summary>
        /// <param name="obj">Object to compare with</param>
        /// <returns>true if obj is a Point2D with the same coordinates.</returns>
        public override bool Equals(object obj)
        {
            // Exact floating-point comparison is used, so points that differ only by rounding are
            // not equal.
            Point2D other = obj as Point2D;
            return other != null && X == other.X && Y == other.Y;
        }

        /// <summary>
        /// Hash function so that Point2D can be stored in (for example) a HashSet.
        /// </summary>
        public override int GetHashCode()
        {
            // X and Y are combined with XOR. Mirrored points such as (1,2) and (2,1) therefore
            // share a hash, although Equals still tells them apart.
            return X.GetHashCode() ^ Y.GetHashCode();
        }


        /// <summary>
        /// X value
        /// </summary>
        public readonly double X;
        /// <summary>
        /// Y value
        /// </summary>
        public readonly double Y;


        /// <summary>
        /// Compute distance to a point
        /// </summary>
        public double DistanceTo( Point2D point )
        {
            // Gives the Euclidean distance, for example 5 from (0,0) to (3,4).
            double dx = point.X - X;
            double dy = point.Y - Y;
            return Math.Sqrt( dx * dx + dy * dy );
        }
        /// <summary>
        /// Convert two arrays into an array of points. X and Y array must 
        /// be the same length. Output point array must be of the same 
        /// length or the operation will fail.
        /// </summary>
        /// <param name="xArray">Input array of X values</param>
        /// <param name="yArray">Input array of Y values</param>
        /// <param name="pointArray">Output array of points</param>
        static public void ConvertArraysToPointArray(IList<double> xArray, IList<double> yArray, Point2D[] pointArray)
        {
            Assert.ThatReferenceIsValid(pointArray);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);
            // Lengths are compared before any write, so pointArray is left untouched when the
            // inputs differ in length.
            if (xArray.Count() != yArray.Count())
            {
                throw new InvalidOperationException();
            }
            for (int i = 0; i < xArray.Count(); ++i)
            {
                // The loop runs over the input length. An output array shorter than the inputs
                // throws IndexOutOfRangeException after a partial fill. A longer one keeps its
                // extra entries.
                pointArray[i] = new Point2D(xArray[i], yArray[i]);
            }
        }

        /// <summary>
        /// Convert two arrays into an array of points. X and Y array must 
        /// be the same length. 
        /// </summary>
        /// <param name="xArray">Input array of X values</param>
        /// <param name="yArray">Input array of Y values</param>
        /// <returns>Output array of points</returns>
        static public Point2D[] FromArrays(IList<double> xArray, IList<double> yArray)
        {
            // The output is sized from xArray, so it always matches the inputs once the length
            // check passes.
            Point2D[] pointArray = new Point2D[xArray.Count()];
            ConvertArraysToPointArray(xArray, yArray, pointArray);
            return pointArray;
        }
    }
}
