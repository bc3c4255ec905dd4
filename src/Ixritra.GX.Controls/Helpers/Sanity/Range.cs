/*
 * Holds an immutable pair of bounds of a comparable type. The bounds are validated once at
 * construction and are read back through LowerBound and UpperBound.
 */
using System;
using Ixritra.GX.Controls.Helpers.Sanity;

namespace Ixritra.GX.Controls.Helpers.Sanity
{
    /// <summary>
    /// This is a generic type that can be either of type int of type double.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Range<T> : NoTranslateClass
        where T : IComparable<T> 
    {
        private readonly T _lowerBound;
        private readonly T _upperBound;
        /// <summary>
        /// Kept with the bounds but not exposed by any property.
        /// </summary>
        private readonly T _dummy;

        internal Range(T lowerBound, T upperBound, T dummy)
        {
            string msg;

            msg = string.Format(_n("lowerBound is Null"));
            Assert.NotNull(msg, lowerBound);

            msg = string.Format(_n("upperBound is Null"));
            Assert.NotNull(msg, upperBound);

            msg = string.Format(_n("dummy is Null"));
            Assert.NotNull(msg, dummy);

            // The ordering check runs only when neither bound equals dummy. For example, with the
            // int dummy -2147483647, the pair (5, 1) fails the assertion because 5.CompareTo(1) is
            // positive, while (5, -2147483647) is accepted without the check.
            if (upperBound.CompareTo(dummy) != 0 && lowerBound.CompareTo(dummy) != 0)
            {
                msg = string.Format(_n("lowerBound = {0} is greater than upperBound = {1}"), lowerBound, upperBound);
                Assert.IsTrue(msg, lowerBound.CompareTo(upperBound) <= 0);
            }

            this._lowerBound = lowerBound;
            this._upperBound = upperBound;
            this._dummy = dummy;
        }

        public T LowerBound { get { return _lowerBound; } }
        public T UpperBound { get { return _upperBound; } }
    }
}
