using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixritra.Core
{
    /// <summary>
    /// Extension methods used to simplify data handling in Ixritra.Core
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Extracts the x and y coordinates from a list of Point2D and writes it to an array of doubles.
        /// </summary>
        /// <param name="points">list of Point2D</param>
        /// <param name="xArray">array of double to which the x coordinate is written</param>
        /// <param name="yArray">array of double to which the y coordinate is written</param>
        public static void ToExistingArrays(this IList<Point2D> points, double[] xArray, double[] yArray)
        {
            Assert.ThatReferenceIsValid(points);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);
            // The lengths must match exactly. Unlike ConvertArraysToPointArray, this also rejects
            // a destination array that is longer.
            if (points.Count() != xArray.Count() || points.Count() != yArray.Count())
                throw new InvalidOperationException();
            // Points are copied by index, so the i-th entry of each array belongs to the i-th
            // point.
            for (int i = 0; i < points.Count(); i++)
            {
                xArray[i] = points[i].X;
                yArray[i] = points[i].Y;
            }
        }

        /// <summary>
        /// Extracts the x and y coordinates from a list of Point2I and writes it to an array of int.
        /// </summary>
        /// <param name="points">list of Point2I</param>
        /// <param name="xArray">array of int to which the x coordinate is written</param>
        /// <param name="yArray">array of int to which the y coordinate is written</param>
        public static void ToExistingArrays(this IList<Point2I> points, int[] xArray, int[] yArray)
        {
            Assert.ThatReferenceIsValid(points);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);
            // The lengths must match exactly; a longer destination array is rejected too.
            if (points.Count() != xArray.Count() || points.Count() != yArray.Count())
                throw new InvalidOperationException();
            for (int i = 0; i < points.Count(); i++)
            {
                xArray[i] = points[i].X;
                yArray[i] = points[i].Y;
            }
        }

        /// <summary>
        /// Extracts the x, y and z coordinates from a list of Point3D and writes it to an array of doubles.
        /// </summary>
        /// <param name="points">list of Point3D</param>
        /// <param name="xArray">array of double to which the x coordinate is written</param>
        /// <param name="yArray">array of double to which the y coordinate is written</param>
        /// <param name="zArray">array of double to which the z coordinate is written</param>
        public static void ToExistingArrays(this IList<Point3D> points, double[] xArray, double[] yArray, double[] zArray)
        {
            Assert.ThatReferenceIsValid(points);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);
            Assert.ThatReferenceIsValid(zArray);
            // All three destination arrays must have exactly the point count.
            if (points.Count() != xArray.Count() || points.Count() != yArray.Count() || points.Count() != zArray.Count())
                throw new InvalidOperationException();
            for (int i = 0; i < points.Count(); i++)
            {
                xArray[i] = points[i].X;
                yArray[i] = points[i].Y;
                zArray[i] = points[i].Z;
            }
        }

        /// <summary>
        /// Extracts the x, y and z coordinates from a list of Point3I and writes it to an array of int.
        /// </summary>
        /// <param name="points">list of Point3I</param>
        /// <param name="xArray">array of int to which the x coordinate is written</param>
        /// <param name="yArray">array of int to which the y coordinate is written</param>
        /// <param name="zArray">array of int to which the z coordinate is written</param>
        public static void ToExistingArrays(this IList<Point3I> points, int[] xArray, int[] yArray, int[] zArray)
        {
            Assert.ThatReferenceIsValid(points);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);
            Assert.ThatReferenceIsValid(zArray);
            // All three destination arrays must have exactly the point count.
            if (points.Count() != xArray.Count() || points.Count() != yArray.Count() || points.Count() != zArray.Count())
                throw new InvalidOperationException();
            for (int i = 0; i < points.Count(); i++)
            {
                xArray[i] = points[i].X;
                yArray[i] = points[i].Y;
                zArray[i] = points[i].Z;
            }
        }

        /// <summary>
        /// Extracts the x and y coordinates from a list of Point2D and writes it to two outputted arrays of doubles.
        /// </summary>
        /// <param name="points">list of Point2D</param>
        /// <param name="xArray">a created array of double to which the x coordinate is written</param>
        /// <param name="yArray">a created array of double to which the y coordinate is written</param>
        public static void ToArrays(this IList<Point2D> points, out double[] xArray, out double[] yArray)
        {
            Assert.ThatReferenceIsValid(points);
            // The arrays are sized from the list, so the length check in ToExistingArrays always
            // passes. An empty list gives empty arrays.
            xArray = new double[points.Count()];
            yArray = new double[points.Count()];
            ToExistingArrays(points, xArray, yArray);
        }

        /// <summary>
        /// Extracts the x and y coordinates from a list of Point2I and writes it to two outputted arrays of int.
        /// </summary>
        /// <param name="points">list of Point2I</param>
        /// <param name="xArray">a created array of int to which the x coordinate is written</param>
        /// <param name="yArray">a created array of int to which the y coordinate is written</param>
        public static void ToArrays(this IList<Point2I> points, out int[] xArray, out int[] yArray)
        {
            Assert.ThatReferenceIsValid(points);
            // The arrays are sized from the list, so the length check always passes. An empty list
            // gives empty arrays.
            xArray = new int[points.Count()];
            yArray = new int[points.Count()];
            ToExistingArrays(points, xArray, yArray);
        }

        /// <summary>
        /// Extracts the x, y and z coordinates from a list of Point3D and writes it to three outputted arrays of doubles.
        /// </summary>
        /// <param name="points">list of Point3D</param>
        /// <param name="xArray">a created array of double to which the x coordinate is written</param>
        /// <param name="yArray">a created array of double to which the y coordinate is written</param>
        /// <param name="zArray">a created array of double to which the z coordinate is written</param>
        public static void ToArrays(this IList<Point3D> points, out double[] xArray, out double[] yArray, out double[] zArray)
        {
            Assert.ThatReferenceIsValid(points);
            // The arrays are sized from the list, so the length check always passes. An empty list
            // gives empty arrays.
            xArray = new double[points.Count()];
            yArray = new double[points.Count()];
            zArray = new double[points.Count()];
            ToExistingArrays(points, xArray, yArray, zArray);
        }

        /// <summary>
        /// Extracts the x, y and z coordinates from a list of Point3I and writes it to three outputted arrays of int.
        /// </summary>
        /// <param name="points">list of Point3I</param>
        /// <param name="xArray">a created array of int to which the x coordinate is written</param>
        /// <param name="yArray">a created array of int to which the y coordinate is written</param>
        /// <param name="zArray">a created array of int to which the z coordinate is written</param>
        public static void ToArrays(this IList<Point3I> points, out int[] xArray, out int[] yArray, out int[] zArray)
        {
            Assert.ThatReferenceIsValid(points);
            // The arrays are sized from the list, so the length check always passes. An empty list
            // gives empty arrays.
            xArray = new int[points.Count()];
            yArray = new int[points.Count()];
            zArray = new int[points.Count()];
            ToExistingArrays(points, xArray, yArray, zArray);
        }

        /// <summary>
        /// Sums up all X and Y coordinates and devides it through the number of items.
        /// Gives the arithmetic center point of all points in the list.
        /// </summary>
        /// <param name="points">Points to compute the center point</param>
        public static Point2D ComputeAverage(this IList<Point2D> points)
        {
            // Example: (0,0) and (2,4) average to (1,2). An empty list yields NaN coordinates,
            // since 0/0 in double arithmetic is NaN.
            double x = 0;
            double y = 0;
            foreach (var point in points)
            {
                x += point.X;
                y += point.Y;
            }
            return new Point2D(x/points.Count(), y /points.Count());
        }

        /// <summary>
        /// Sums up all X, Y and Z coordinates and devides it through the number of items.
        /// Gives the arithmetic center point of all points in the list.
        /// </summary>
        /// <param name="points">Points to compute the center point</param>
        public static Point3D ComputeAverage(this IList<Point3D> points)
        {
            // Example: (0,0,0) and (2,4,6) average to (1,2,3). An empty list yields NaN on all
            // three axes, since 0/0 in double arithmetic is NaN.
            double x = 0;
            double y = 0;
            double z = 0;
            foreach (var point in points)
            {
                x += point.X;
                y += point.Y;
                z += point.Z;
            }
            return new Point3D(x/points.Count(), y /points.Count(), z / points.Count());
        }
    }
}
