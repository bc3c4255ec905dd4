/*
 * Factory methods that build Range values through the internal constructor. The int and double
 * overloads supply a fixed dummy value, and the generic overload takes the dummy from the caller.
 */
using System;
using System.Linq;

using Ixritra.GX.Controls.Helpers.Sanity;

namespace Ixritra.GX.Controls.Helpers.Sanity
{
    [Translation("core", "GX/Controls")]
    public static class Range
    {
        public static Range<T> Create<T>(T from, T to, T dummy)
            where T : IComparable<T>
        {
            return new Range<T>(from, to, dummy);
        }

        public static Range<double> Create(double from, double to)
        {
            return new Range<double>(from, to, -1e+32);
        }

        public static Range<int> Create(int from, int to)
        {
            return new Range<int>(from, to, -2147483647);
        }

        /// <summary>
        /// Returns its argument unchanged, so text passed through it appears as written.
        /// </summary>
        public static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }
    }
}
