/*
 * Rounds a double to a given number of significant figures (up, down, or to nearest with halves
 * away from zero) by scaling the value so the kept digits sit before the decimal point.
 */
using System;

namespace Ixritra.GX.Controls
{
    public static class NumberExtensionMethods
    {
        public static double RoundToSignificantFigures(this double value, int numSignificantFigures, RoundToSignificantFiguresMode mode)
        {
            // Zero is returned directly because its logarithm is negative infinity.
            if (value == 0)
                return 0;

            // Example: 1234.5 with 2 figures gives a log10 of about 3.09, ceiling 4, power -2, and
            // shifted 12.345; nearest rounding returns 1200, and Ceiling returns 1300.
            double d = Math.Ceiling(Math.Log10(Math.Abs(value)));
            int power = numSignificantFigures - (int)d;

            var magnitude = Math.Pow(10, power);
            var shifted = value*magnitude;

            double roundedShifted;
            switch (mode)
            {
                case RoundToSignificantFiguresMode.Ceiling:
                    roundedShifted = Math.Ceiling(shifted);
                    break;
                case RoundToSignificantFiguresMode.Floor:
                    roundedShifted = Math.Floor(shifted);
                    break;
                default:
                    roundedShifted = Math.Round(shifted, 0, MidpointRounding.AwayFromZero);
                    break;
            }

            return roundedShifted / magnitude;
        }
    }
}
