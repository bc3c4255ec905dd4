using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace Ixritra.Core
{
    /// <summary>
    /// 3D point structure.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplayProperty}")]
    public class Point3D
    {
        /// <summary>
        /// X value
        /// </summary>
        public readonly double X;
        /// <summary>
        /// Y value
        /// </summary>
        public readonly double Y;
        /// <summary>
        /// Z value
        /// </summary>
        public readonly double Z;

        /// <summary>
        /// Create a new instance of a point.
        /// </summary>
        /// <param name="x">X</param>
        /// <param name="y">Y</param>
        /// <param name="z">Z</param>
        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Compute distance to a point
        /// </summary>
        public double DistanceTo(Point3D point)
        {
            // Euclidean distance in three dimensions, for example 3 from (0,0,0) to (1,2,2).
            double dx = point.X - X;
            double dy = point.Y - Y;
            double dz = point.Z - Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>
        /// Convert three arrays into an array of points. X,Y and Z array must
        /// be the same length. Output point array must be of the same 
        /// length or the operation will fail.
        /// </summary>
        /// <param name="xArray">Input array of X values</param>
        /// <param name="yArray">Input array of Y values</param>
        /// <param name="zArray">Input array of Z values</param>
        /// <param name="pointArray">Output array of points</param>
        static public void ConvertArraysToPointArray(IList<double> xArray, IList<double> yArray, IList<double> zArray, Point3D[] pointArray)
        {
            Assert.ThatReferenceIsValid(pointArray);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);
            // All three lengths must match before any point is written. Otherwise the method
            // throws and leaves pointArray unchanged.
            if (xArray.Count() != yArray.Count() || xArray.Count() != zArray.Count())
            {
                throw new InvalidOperationException();
            }
            // The loop runs over the input length. An output array shorter than the inputs throws
            // after filling the leading points.
            for (int i = 0; i < xArray.Count(); ++i)
            {
                pointArray[i] = new Point3D(xArray[i], yArray[i], zArray[i]);
            }
        }

        /// <summary>
        /// Convert three arrays into an array of points. X,Y and Z array must
        /// be the same length. 
        /// </summary>
        /// <param name="xArray">Input array of X values</param>
        /// <param name="yArray">Input array of Y values</param>
        /// <param name="zArray">Input array of Z values</param>
        /// <returns>Output array of points</returns>
        static public Point3D[] FromArrays(IList<double> xArray, IList<double> yArray, IList<double> zArray)
        {
            // The output is sized from xArray. If it does not match, the length check in
            // ConvertArraysToPointArray rejects the input.
            Point3D[] pointArray = new Point3D[xArray.Count()];
            ConvertArraysToPointArray(xArray, yArray, zArray, pointArray);
            return pointArray;
        }

        /// <summary>
        /// Used by the DebuggerDisplay attribute to show the point as "x,y,z".
        /// </summary>
        public string DebuggerDisplayProperty
        {
            get
            {
                return ( String.Format( "{0},{1},{2}", X, Y, Z ));
            }
        }
    }
}
