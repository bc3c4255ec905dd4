using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixritra.Core
{
    /// <summary>
    /// Represents a 3D point in a 3D coordinate system with its x, y and z coordinate.
    /// </summary>
    [Serializable]
    public class Point3D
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
        /// Z coordinate
        /// </summary>
        public readonly double Z;

        /// <summary>
        /// Construct a new point with the provided x, y and z
        /// </summary>
        /// <param name="x">location of the point in x direction</param>
        /// <param name="y">location of the point in y direction</param>
        /// <param name="z">location of the point in z direction</param>
        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Computes the distance between this point and the provided point.
        /// </summary>
        /// <param name="point">Point to compute the distance to</param>
        /// <returns>distance between the two points</returns>
        public double DistanceTo(Point3D point)
        {
            var dx = point.X - X;
            var dy = point.Y - Y;
            var dz = point.Z - Z;
            // Example: from (0,0,0) to (1,2,2) the distance is 3.
            return Math.Sqrt(dx*dx + dy*dy + dz*dz);
        }

        /// <summary>
        /// Convert three arrays of x, y and z coordinates to an array of type Point3D.
        /// </summary>
        /// <param name="xArray">array of x coordinates</param>
        /// <param name="yArray">array of y coordinates, must have the same size as xArray</param>
        /// <param name="zArray">array of z coordinates, must have the same size as xArray</param>
        /// <param name="pointArray">array to which the data is written, must be of the same size as xArray </param>
        public static void ConvertArraysToPointArray(IList<double> xArray, IList<double> yArray,
            IList<double> zArray, Point3D[] pointArray)
        {
            Assert.ThatReferenceIsValid(pointArray);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);
            // All three inputs must share one length. The destination is not compared: too short
            // throws IndexOutOfRangeException partway, and too long leaves its trailing entries
            // untouched.
            if (xArray.Count() != yArray.Count() || xArray.Count() != zArray.Count())
                throw new InvalidOperationException();
            for (int i = 0; i < xArray.Count(); i++)
                pointArray[i] = new Point3D(xArray[i], yArray[i], zArray[i]);
        }

        /// <summary>
        /// Convert three arrays of x, y and z coordinates to an array of type Point3D.
        /// </summary>
        /// <param name="xArray">array of x coordinates</param>
        /// <param name="yArray">array of y coordinates, must have the same size as xArray</param>
        /// <param name="zArray">array of z coordinates, must have the same size as xArray</param>
        public static Point3D[] FromArrays(IList<double> xArray, IList<double> yArray,
            IList<double> zArray)
        {
            // The result is sized from xArray, so once the length check passes every slot is
            // filled.
            Point3D[] result = new Point3D[xArray.Count()];
            ConvertArraysToPointArray(xArray, yArray, zArray, result);
            return result;
        }
    }
}
