using System;
using System.Collections.Generic;
using System.Linq;
using Ixritra.Core;

namespace Ixritra.Core
{
    /// <summary>
    ///     Implements general extension methods
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        ///     Fills double arrays
        /// </summary>
        /// <param name="points">Point2D to fill arrays with</param>
        /// <param name="xArray">Array containing X components of Point2D</param>
        /// <param name="yArray">Array containing Y components of Point2D</param>
        public static void ToExistingArrays(this IList<Point2D> points, double[] xArray, double[] yArray)
        {
            // Null checks run first, so a null list or array fails with ArgumentNullException
            // before any length check.
            Assert.ThatReferenceIsValid(points);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);

            // Each array must be exactly the list's length; a longer array is refused too, so no
            // trailing elements are ever left unchanged. An empty list with empty arrays writes
            // nothing.
            if (points.Count() != xArray.Count() || points.Count() != yArray.Count())
            {
                // Count() on an IList or array reads its Count property, so the checks do not
                // enumerate the list.
                throw new InvalidOperationException();
            }

            // Arrays are filled in list order, so element i of each array is the matching
            // component of points[i].
            for (var index = 0; index < points.Count(); index++)
            {
                xArray[index] = points[index].X;
                yArray[index] = points[index].Y;
            }
        }

        /// <summary>
        ///     Fills integer arrays
        /// </summary>
        /// <param name="points">Point2I to fill arrays with</param>
        /// <param name="xArray">Array containing X components of Point2I</param>
        /// <param name="yArray">Array containing Y components of Point2I</param>
        public static void ToExistingArrays(this IList<Point2I> points, int[] xArray, int[] yArray)
        {
            // Integer twin of the Point2D overload, with the same null, length and ordering rules.
            Assert.ThatReferenceIsValid(points);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);

            // A length mismatch throws before any element is written, so the arrays are left
            // unchanged on failure.
            if (points.Count() != xArray.Count() || points.Count() != yArray.Count())
            {
                throw new InvalidOperationException();
            }

            for (var index = 0; index < points.Count(); index++)
            {
                xArray[index] = points[index].X;
                yArray[index] = points[index].Y;
            }
        }

        /// <summary>
        ///     Fills double arrays
        /// </summary>
        /// <param name="points">Point3D to fill arrays with</param>
        /// <param name="xArray">Array containing X components of Point3D</param>
        /// <param name="yArray">Array containing Y components of Point3D</param>
        /// <param name="zArray">Array containing Z components of Point3D</param>
        public static void ToExistingArrays(this IList<Point3D> points, double[] xArray, double[] yArray, double[] zArray)
        {
            // All three arrays are checked for null before any length comparison.
            Assert.ThatReferenceIsValid(points);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);
            Assert.ThatReferenceIsValid(zArray);

            // All three arrays must match the list length; for 4 points, xArray, yArray and zArray
            // must each hold exactly 4.
            if (points.Count() != xArray.Count() || points.Count() != yArray.Count() || points.Count() != zArray.Count())
            {
                throw new InvalidOperationException();
            }

            for (var index = 0; index < points.Count(); index++)
            {
                xArray[index] = points[index].X;
                yArray[index] = points[index].Y;
                zArray[index] = points[index].Z;
            }
        }

        /// <summary>
        ///     Fills integer arrays
        /// </summary>
        /// <param name="points">Point3I to fill arrays with</param>
        /// <param name="xArray">Array containing X components of Point3I</param>
        /// <param name="yArray">Array containing Y components of Point3I</param>
        /// <param name="zArray">Array containing Z components of Point3I</param>
        public static void ToExistingArrays(this IList<Point3I> points, int[] xArray, int[] yArray, int[] zArray)
        {
            // Integer twin of the Point3D overload, with the same null, length and ordering rules.
            Assert.ThatReferenceIsValid(points);
            Assert.ThatReferenceIsValid(xArray);
            Assert.ThatReferenceIsValid(yArray);
            Assert.ThatReferenceIsValid(zArray);

            // A length mismatch throws before any element is written.
            if (points.Count() != xArray.Count() || points.Count() != yArray.Count() || points.Count() != zArray.Count())
            {
                throw new InvalidOperationException();
            }

            for (var index = 0; index < points.Count(); index++)
            {
                xArray[index] = points[index].X;
                yArray[index] = points[index].Y;
                zArray[index] = points[index].Z;
            }
        }

        /// <summary>
        ///		Converts from List of Point2D to double arrays
        /// </summary>
        /// <param name="points">Point2D to convert from</param>
        /// <param name="xArray">Array containing X components of Point2D</param>
        /// <param name="yArray">Array containing Y components of Point2D</param>
        public static void ToArrays(this IList<Point2D> points, out double[] xArray, out double[] yArray)
        {
            // Only the list is checked; the arrays are allocated at its exact length, so the
            // length check in ToExistingArrays always passes.
            Assert.ThatReferenceIsValid(points);

            // An empty list gives two zero-length arrays, not null.
            xArray = new double[points.Count()];
            yArray = new double[points.Count()];

            points.ToExistingArrays(xArray, yArray);
        }

        /// <summary>
        ///		Converts from List of Point2I to int arrays
        /// </summary>
        /// <param name="points">Point2I to convert from</param>
        /// <param name="xArray">Array containing X components of Point2I</param>
        /// <param name="yArray">Array containing Y components of Point2I</param>
        public static void ToArrays(this IList<Point2I> points, out int[] xArray, out int[] yArray)
        {
            // Arrays are sized from the list, so their lengths always match it.
            Assert.ThatReferenceIsValid(points);

            xArray = new int[points.Count()];
            yArray = new int[points.Count()];

            points.ToExistingArrays(xArray, yArray);
        }

        /// <summary>
        ///		Converts from List of Point3D to double arrays
        /// </summary>
        /// <param name="points">Point3D to convert from</param>
        /// <param name="xArray">Array containing X components of Point3D</param>
        /// <param name="yArray">Array containing Y components of Point3D</param>
        /// <param name="zArray">Array containing Z components of Point3D</param>
        public static void ToArrays(this IList<Point3D> points, out double[] xArray, out double[] yArray, out double[] zArray)
        {
            // Three arrays sized to the list count, so ToExistingArrays fills them without a
            // mismatch.
            Assert.ThatReferenceIsValid(points);

            xArray = new double[points.Count()];
            yArray = new double[points.Count()];
            zArray = new double[points.Count()];

            points.ToExistingArrays(xArray, yArray, zArray);
        }

        /// <summary>
        ///		Converts from List of Point3I to int arrays
        /// </summary>
        /// <param name="points">Point3I to convert from</param>
        /// <param name="xArray">Array containing X components of Point3I</param>
        /// <param name="yArray">Array containing Y components of Point3I</param>
        /// <param name="zArray">Array containing Z components of Point3I</param>
        public static void ToArrays(this IList<Point3I> points, out int[] xArray, out int[] yArray, out int[] zArray)
        {
            // Same allocate-then-fill pattern as the other ToArrays overloads, for integer points.
            Assert.ThatReferenceIsValid(points);

            xArray = new int[points.Count()];
            yArray = new int[points.Count()];
            zArray = new int[points.Count()];

            points.ToExistingArrays(xArray, yArray, zArray);
        }

        /// <summary>
        ///		Returns an average Point2D    
        /// </summary>
        /// <param name="points">Point2D to get the average from</param>
        /// <returns>Average of a given collection of Point2D</returns>
        public static Point2D ComputeAverage(this IList<Point2D> points)
        {
            // The list is not null-checked here, so a null list fails inside foreach with
            // NullReferenceException.
            var X = 0.0;
            var Y = 0.0;
            foreach (var point in points)
            {
                X += point.X;
                Y += point.Y;
            }
            // Plain arithmetic mean: (1,2) and (3,6) give (2,4). An empty list divides 0.0 by 0,
            // so both components come out NaN and no exception is thrown.
            return new Point2D(X / points.Count(), Y / points.Count());
        }

        /// <summary>
        ///		Returns an average Point3D    
        /// </summary>
        /// <param name="points">Point3D to get the average from</param>
        /// <returns>Average of a given collection of Point3D</returns>
        public static Point3D ComputeAverage(this IList<Point3D> points)
        {
            // The same mean as the 2D overload with a Z sum added; a null list throws when
            // enumerated.
            var X = 0.0;
            var Y = 0.0;
            var Z = 0.0;
            foreach (var point in points)
            {
                X += point.X;
                Y += point.Y;
                Z += point.Z;
            }
            // An empty list gives NaN in all three components, not an exception.
            return new Point3D(X / points.Count(), Y / points.Count(), Z / points.Count());
        }
    }
}
