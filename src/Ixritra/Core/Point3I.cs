using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixritra.Core
{
    /// <summary>
    /// Represents a 3D point in a 3D coordinate system with its x, y and z coordinate.
    /// </summary>
    [Serializable]
    public class Point3I
    {
        /// <summary>
        /// X coordinate
        /// </summary>
        public int X;
        /// <summary>
        /// Y coordinate
        /// </summary>
        public int Y;
        /// <summary>
        /// Z coordinate
        /// </summary>
        public int Z;

        /// <summary>
        /// Construct a new point with the provided x, y and z
        /// </summary>
        /// <param name="x">location of the point in x direction</param>
        /// <param name="y">location of the point in y direction</param>
        /// <param name="z">location of the point in z direction</param>
        public Point3I(int x, int y, int z)
        {
            // Unlike the other point types, these fields are writable, so a point can change after
            // it has been stored.
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Convert three arrays of x, y and z coordinates to an array of type Point3I.
        /// </summary>
        /// <param name="xArray">array of x coordinates</param>
        /// <param name="yArray">array of y coordinates, must have the same size as xArray</param>
        /// <param name="zArray">array of z coordinates, must have the same size as xArray</param>
        /// <param name="pointArray">array to which the data is written, must be of the same size as xArray </param>
        public static void ConvertArraysToPointArray(IList<int> xArray, IList<int> yArray,
            IList<int> zArray, Point3I[] pointArray)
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
                pointArray[i] = new Point3I(xArray[i], yArray[i], zArray[i]);
        }

        /// <summary>
        /// Convert three arrays of x, y and z coordinates to an array of type Point3I.
        /// </summary>
        /// <param name="xArray">array of x coordinates</param>
        /// <param name="yArray">array of y coordinates, must have the same size as xArray</param>
        /// <param name="zArray">array of z coordinates, must have the same size as xArray</param>
        public static Point3I[] FromArrays(IList<int> xArray, IList<int> yArray,
            IList<int> zArray)
        {
            // The result is sized from xArray, so once the length check passes every slot is
            // filled.
            Point3I[] result = new Point3I[xArray.Count()];
            ConvertArraysToPointArray(xArray, yArray, zArray, result);
            return result;
        }
    }
}
