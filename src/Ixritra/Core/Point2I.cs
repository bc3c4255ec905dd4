using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixritra.Core
{
    /// <summary>
    /// Represents a 2D point in a 2D coordinate system with its x and y coordinate.
    /// </summary>
    [Serializable]
    public class Point2I
    {
        /// <summary>
        /// X coordinate
        /// </summary>
        public readonly int X;
        /// <summary>
        /// Y coordinate
        /// </summary>
        public readonly int Y;

        /// <summary>
        /// Construct a new point with the provided x and y
        /// </summary>
        /// <param name="x">location of the point in x direction</param>
        /// <param name="y">location of the point in y direction</param>
        public Point2I(int x, int y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Convert two arrays of x and y coordinates to an array of type Point2I.
        /// </summary>
        /// <param name="xArray">array of x coordinates</param>
        /// <param name="yArray">array of y coordinates, must have the same size as xArray</param>
        /// <param name="pointArray">array to which the data is written, must be of the same size as xArray </param>
        public static void ConvertArraysToPointArray(IList<int> xArray, IList<int> yArray, Point2I[] pointArray)
        {
            Assert.ThatReferenceIsValid(pointArray);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);
            // The inputs must have equal lengths. pointArray is not compared: a shorter one throws
            // IndexOutOfRangeException partway, and a longer one keeps its extra entries.
            if (xArray.Count() != yArray.Count())
                throw new InvalidOperationException();
            for (int i = 0; i < xArray.Count(); i++)
                pointArray[i] = new Point2I(xArray[i], yArray[i]);
        }

        /// <summary>
        /// Convert two arrays of x and y coordinates to an array of type Point2I.
        /// </summary>
        /// <param name="xArray">array of x coordinates</param>
        /// <param name="yArray">array of y coordinates, must have the same size as xArray</param>
        public static Point2I[] FromArrays(IList<int> xArray, IList<int> yArray)
        {
            // The result is sized from xArray, so once the length check passes every slot is
            // filled.
            Point2I[] result = new Point2I[xArray.Count()];
            ConvertArraysToPointArray(xArray, yArray, result);
            return result;
        }
    }
}
