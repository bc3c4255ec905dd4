using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixritra.Core
{
    /// <summary>
    /// 3D point structure with integer values. It is typically use to refer to voxels 
    /// within a grid of 3D cells.
    /// </summary>
    /// <remarks><para>This structure is currently used to identify a specific voxel in a grid of 3D cells. However I felt that it could be useful
    /// in many cases so I put it in Core.</para>
    /// </remarks>
    public class Point3I
    {
        /// <summary>
        /// X value
        /// </summary>
        public int X;
        /// <summary>
        /// Y value
        /// </summary>
        public int Y;
        /// <summary>
        /// Z value
        /// </summary>
        public int Z;

        /// <summary>
        /// Create a new instance of a point.
        /// </summary>
        /// <param name="x">X</param>
        /// <param name="y">Y</param>
        /// <param name="z">Z</param>
        public Point3I(int x, int y, int z)
        {
            X = x;
            Y = y;
            Z = z;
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
        static public void ConvertArraysToPointArray(IList<int> xArray, IList<int> yArray, IList<int> zArray, Point3I[] pointArray)
        {
            // The fields are public and writable, so points in the output can be changed after
            // conversion.
            Assert.ThatReferenceIsValid(pointArray);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);
            // X, Y and Z must have equal counts. If they do not, the method throws before writing
            // any point.
            if ( xArray.Count()!=yArray.Count() || xArray.Count()!=zArray.Count())
            {
                throw new InvalidOperationException();
            }
            // The loop is driven by the input length. The output array must hold at least that
            // many points or an index exception is thrown.
            for( int i=0;i<xArray.Count();++i)
            {
                pointArray[i] = new Point3I(xArray[i], yArray[i],zArray[i]);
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
        static public Point3I[] FromArrays(IList<int> xArray, IList<int> yArray, IList<int> zArray)
        {
            // The output is allocated to exactly the input length, so the copy step fills it
            // completely.
            Point3I[] pointArray = new Point3I[xArray.Count()];
            ConvertArraysToPointArray(xArray, yArray,zArray,pointArray);
            return pointArray;
        }
    }


}
