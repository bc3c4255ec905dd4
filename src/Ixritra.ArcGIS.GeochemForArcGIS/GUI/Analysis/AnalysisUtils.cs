/*
 * Numeric helpers for analysis charts: two inverse lookups between a cumulative percentage and a
 * position x on a probability axis, both reading the shared dFx table by linear interpolation,
 * plus axis-range rounding. NicerScale snaps a linear range outward to multiples of a 2, 5 or 10
 * step times a power of ten. NicerLogScale snaps a range to decades or decade multiples.
 * GetNicerBoundingRange chooses between the two and can pad the linear case for plotting. The only
 * state is the static table and its two sizing constants, which the shown code reads but never
 * writes.
 */
using System;

namespace Ixritra.Geochemistry.GUI.Analysis
{
    public static class AnalysisUtils
    {
        /// <summary>
        /// Number of entries in dFx; dGetNormProbX scans indices 0 to NVAL - 1.
        /// </summary>
        static int NVAL = 251;
        /// <summary>
        /// Table resolution: entry i sits at x = i / NSTEP, so 251 entries reach x = 5.0.
        /// </summary>
        static int NSTEP = 50;
        /// <summary>
        /// Increasing fractions from 0.5 at x = 0, one per 1/NSTEP step of x. Only the upper half
        /// is stored, and both lookups mirror negative x, or percentages below 50, onto it.
        /// </summary>
        static Double[] dFx =
           {	0.5,
	            0.507978314,0.515953437,0.523922183,0.531881372,0.539827837,0.547758426,0.555670005,0.563559463,0.571423716,	//  0.0 - 0.9
	            0.579259709,0.587064423,0.594834872,0.602568113,0.610261248,0.617911422,0.625515835,0.633071736,0.640576433,0.648027292, //  1.0 - 1.9
	            0.655421742,0.662757273,0.670031446,0.67724189,0.684386303,0.691462461,0.698468212,0.705401483,0.71226028,0.719042691, //  2.0 - 2.9
	            0.725746882,0.732371106,0.7389137,0.745373085,0.751747769,0.758036347,0.764237501,0.770350001,0.776372705,0.782304562, //  3.0 - 3.9
	            0.788144601,0.793891946,0.799545806,0.805105478,0.810570344,0.815939873,0.821213618,0.826391217,0.831472389,0.836456935, //  4.0 - 4.9
	            0.841344746,0.846135625,0.85082991,0.855427597,0.859928809,0.864333838,0.868643016,0.872856772,0.876975517,0.880999808, //  5.0 - 5.9
	            0.884930266,0.888767493,0.89251225,0.89616526,0.899727387,0.903199464,0.906582451,0.909877281,0.913085002,0.916206649, //  6.0 - 6.9
	            0.919243306,0.922196133,0.925066267,0.927854936,0.930563356,0.933192771,0.935744491,0.938219806,0.940620036,0.942946548, //  7.0 - 7.9
	            0.945200693,0.94738385,0.949497399,0.95154276,0.953521331,0.955434528,0.957283766,0.95907048,0.960796088,0.962462013,	//  8.0 - 8.9
	            0.964069675,0.965620488,0.967115874,0.968557231,0.969945956,0.971283436,0.972571047,0.973810149,0.9750021,0.976148232,	//  9.0 - 9.9
	            0.977249865,0.978308304,0.979324835,0.980300728,0.98123723,0.982135576,0.982996975,0.983822615,0.984613664,0.985371268,	//  10.0 - 10.9
	            0.986096551,0.986790615,0.987454536,0.988089373,0.988696154,0.989275889,0.98982956,0.990358129,0.990862532,0.99134368,	//  11.0 - 11.9
	            0.991802464,0.992239746,0.992656369,0.993053148,0.99343088,0.993790334,0.994132258,0.994457376,0.994766391,0.995059984,//  12.0 - 12.9
	            0.995338812,0.995603511,0.995854698,0.996092967,0.996318892,0.996533026,0.996735904,0.996928041,0.997109932,0.997282055,//  13.0 - 13.9
	            0.99744487,0.997598817,0.997744323,0.997881795,0.998011624,0.998134187,0.998249843,0.998358939,0.998461805,0.998558758,//  14.0 - 14.9
	            0.998650102,0.998736127,0.998817109,0.998893315,0.998964997,0.999032397,0.999095745,0.999155261,0.999211154,0.999263625,//  15.0 - 15.9
	            0.999312862,0.999359047,0.999402351,0.999442939,0.999480965,0.999516576,0.999549913,0.999581108,0.999610288,0.999637571,//  16.0 - 16.9
	            0.999663071,0.999686894,0.999709143,0.999729912,0.999749293,0.999767371,0.999784227,0.999799936,0.999814573,0.999828203,//  17.0 - 17.9
	            0.999840891,0.999852698,0.999863681,0.999873892,0.999883383,0.9998922,0.999900389,0.99990799,0.999915043,0.999921586, //  18.0 - 18.9
	            0.999927652,0.999933274,0.999938483,0.999943306,0.999947772,0.999951904,0.999955726,0.999959259,0.999962525,0.999965542,//  19.0 - 19.9
	            0.999968329,0.999970901,0.999973274,0.999975464,0.999977482,0.999979342,0.999981056,0.999982635,0.999984088,0.999985425,//  20.0 - 20.9
	            0.999986654,0.999987785,0.999988824,0.999989779,0.999990655,0.99999146,0.999992199,0.999992876,0.999993497,0.999994066,//  21.0 - 21.9
	            0.999994587,0.999995065,0.999995502,0.999995902,0.999996268,0.999996602,0.999996908,0.999997187,0.999997442,0.999997675,//  22.0 - 22.9
	            0.999997888,0.999998081,0.999998258,0.999998419,0.999998566,0.999998699,0.999998821,0.999998931,0.999999032,0.999999124,//  23.0 - 23.9
	            0.999999207,0.999999282,0.999999351,0.999999413,0.99999947,0.999999521,0.999999567,0.999999609,0.999999648,0.999999682,//  24.0 - 24.9
	            0.999999713
           };

        /// <summary>
        /// Returns the x whose tabulated percentage equals dPercent (0 to 100), negative below 50.
        /// The input is first clamped to [0.00003, 99.99997], so the scan below finds an entry
        /// above r.
        /// </summary>
        public static double dGetNormProbX(double dPercent)
        {
            if (dPercent < 0.00003)
                dPercent = 0.00003;
            if (dPercent > 99.99997)
                dPercent = 99.99997;

            // Percentages below 50 are mirrored: 15.8655254 gives r = 0.841344746 and a result of
            // -1.0, the negative of what 84.1344746 gives.
            double p = dPercent < 50.0 ? -1.0 : 1.0;
            double r = (p == -1.0 ? 1.0 - dPercent / 100.0 : dPercent / 100.0);	// convert to fraction
            // Any other r is above dFx[0] = 0.5, so the first match has i >= 1 and dFx[i - 1] is
            // in range.
            if (r == 0.5)
                return (0.0);

            double dX = 0.0;
            long i;
            for (i = 0; i < NVAL; i++)
                if (dFx[i] > r)
                {
                    // Interpolates between the bracketing entries i - 1 and i. For r =
                    // 0.841344746, i = 51 and x1 = dFx[50] = r, so dX = (50 + 0) / 50 = 1.0. Equal
                    // neighbours would divide by zero, so that case takes i / NSTEP instead.
                    double x1 = dFx[i - 1];
                    double x2 = dFx[i];
                    if (x1 == x2)
                        dX = (double)i / NSTEP;
                    else
                        dX = ((i - 1.0) + (r - x1) / (x2 - x1)) / NSTEP;

                    break;
                }

            return (p * dX);
        }

        /// <summary>
        /// Inverse of dGetNormProbX: interpolates dFx at position NSTEP * |x| to get a percentage,
        /// then returns 100 minus it for negative x.
        /// </summary>
        public static double dGetNormProb(double dX)
        {
            double pval = dX >= 0.0 ? 1 : -1;
            dX *= pval;

            // Capping |x| at the x of 99.99997% keeps Floor(dPos) at most 249, so dFx[i + 1] stays
            // inside the 251-entry table.
            double dMaxX = dGetNormProbX(99.99997);
            if (dX > dMaxX)
                dX = dMaxX;
            double dPos = (double)NSTEP * dX;	// convert to position in grid
            long i = (long)System.Math.Floor(dPos);
            dPos -= i;												// fractional position
            // Example: dX = 1.01 gives dPos = 50.5, i = 50 and a weight of 0.5, so (0.841344746 +
            // 0.846135625) / 2 * 100 is about 84.374.
            double dPercent = (dFx[i] * (1.0 - dPos) + dPos * dFx[i + 1]) * 100.0;// fractional prob

            if (dPercent > 99.99997)
                dPercent = 99.99997;

            // A negative input returns the complement, so -1.01 gives about 15.626.
            if (pval == -1)
                dPercent = 100.0 - dPercent;

            return (dPercent);
        }

        /// <summary>
        /// Rounds a linear range outward to a nice step, the power of ten below the range times
        /// 0.2, 0.5 or 1.0. For min 3 and max 40 the range is 37, giving a step of 10 * 0.5 = 5,
        /// min 0, max 40 and iPower10 = 1.
        /// </summary>
        public static void NicerScale(
                 ref double dMinVal, // (I/O) data min value, updated on output
                 ref double dMaxVal, // (I/O) data max value, updated on output
                 out double dIncVal, // (O) major increment
                 out int iPower10)
        {   // (O) power of 10 for values (e.g. use 3 for thousands, etc.)
            double dMin, dMax, dRange, dMag, dMag2;

            dMin = dMinVal;
            dMax = dMaxVal;
            if (dMin > dMax)
                dMax = dMin;

            // Calculate range (protect against dMin == dMax)
            dRange = (double)(dMaxVal - dMinVal);
            dMag = System.Math.Abs(dMaxVal) > System.Math.Abs(dMinVal) ? System.Math.Abs(dMaxVal) : System.Math.Abs(dMinVal);
            // Log10(0) is negative infinity, so a zero range is widened first. Both values zero
            // becomes [-0.5, 0.5]; otherwise half the larger magnitude is added on each side, so 4
            // to 4 becomes 2 to 6.
            if (dRange == 0.0)
            {
                if (dMag == 0.0)
                {
                    dMinVal = -0.5;
                    dMaxVal = 0.5;
                    dRange = 1.0;
                }
                else
                {
                    dMinVal = (double)(dMinVal - (dMag / 2));
                    dMaxVal = (double)(dMaxVal + (dMag / 2));
                    dRange = (double)(dMaxVal - dMinVal);
                }
            }

            // Recomputed because the widening may have moved the bounds; iPower10 is derived from
            // this value.
            dMag = System.Math.Abs(dMaxVal) > System.Math.Abs(dMinVal) ? System.Math.Abs(dMaxVal) : System.Math.Abs(dMinVal);
            double dDigits = (double)System.Math.Floor(System.Math.Log10(dRange));
            double dDenomMag = System.Math.Pow(10.0, dDigits);	//Denominator
            // range / 10^floor(log10 range) lies in [1, 10), so dRatio starts in [0.1, 1) before
            // being snapped to 0.2, 0.5 or 1.0.
            double dRatio = (double)(dRange / dDenomMag / 10.0);
            if (dRatio > 0.5)
                dRatio = 1.0;
            else
            {
                if (dRatio > 0.2)
                    dRatio = 0.5;
                else
                    dRatio = 0.2;
            }

            dIncVal = (double)(dDenomMag * dRatio);
            // Floor for the minimum and Ceiling for the maximum, so the snapped bounds contain the
            // widened input range.
            dMinVal = (double)(System.Math.Floor(dMinVal / dIncVal) * dIncVal);
            dMaxVal = (double)(System.Math.Ceiling(dMaxVal / dIncVal) * dIncVal);
            iPower10 = (int)System.Math.Floor(System.Math.Log10((double)(dMag)));
            double dDiff = (double)(dMinVal + dIncVal);
            // If dIncVal is too small to change dMinVal in floating point, the step becomes ten
            // times the span.
            if (dDiff == dMinVal)
                dIncVal = (double)((dMaxVal - dMinVal) * 10.0);
        }

        /// <summary>
        /// Rounds a range to powers of ten for a log axis. Without bFine, 350 to 350 becomes 100 to
        /// 1000. With bFine, the ends stop at multiples within the decade instead, giving 300 to
        /// 400.
        /// </summary>
        public static void NicerLogScale(ref double dMinVal,
                   ref double dMaxVal, bool bFine)
        {
            if (dMinVal > dMaxVal)
                dMaxVal = dMinVal;

            // Log10 needs a positive value, so a non-positive minimum becomes 1 and the maximum is
            // raised to at least 1.
            if (dMinVal <= 0.0)
                dMinVal = 1.0;
            if (dMinVal > dMaxVal)
                dMaxVal = dMinVal;

            double dVal = System.Math.Pow(10, System.Math.Floor(System.Math.Log10((double)dMinVal)));
            double dIncrement;

            // Repeatedly shifts down to next major tick mark if
            //   it is still too near the end.
            if (bFine)
            {
                // Steps up in whole units of the lower decade, so the minimum becomes the largest
                // such multiple not above the input.
                dIncrement = dVal;
                while ((dVal + dIncrement) <= dMinVal)
                    dVal += dIncrement;
            }
            dMinVal = dVal;
            dVal = System.Math.Pow(10, System.Math.Ceiling(System.Math.Log10((double)dMaxVal)));
            if (bFine)
            {
                // Steps down in tenths of the upper decade, so the maximum becomes the smallest
                // such multiple not below the input.
                dIncrement = dVal / 10.0;
                while ((dVal - dIncrement) >= dMaxVal)
                    dVal -= dIncrement;
            }
            dMaxVal = dVal;
            // An exact power of ten makes both ends meet, as with 100 to 100. The bounds are
            // nudged 1% outward and rounded again, which yields 10 to 1000 when bFine is false.
            if (dMaxVal == dMinVal)
            {
                dMinVal = (double)(dMinVal / 1.01);
                dMaxVal = (double)(dMaxVal * 1.01);
                NicerLogScale(ref dMinVal, ref dMaxVal, bFine);
            }
        }

        /// <summary>
        /// The log path returns the unpadded decade range; the linear path returns the NicerScale
        /// range, optionally padded.
        /// </summary>
        public static void GetNicerBoundingRange(double min, double max, bool log, out double minRange, out double maxRange, bool expandForPlotting)
        {
            minRange = min;
            maxRange = max;

            if (log)
            {
                NicerLogScale(ref minRange, ref maxRange, false);
                return;
            }
            else
            {
                double incVal;
                int power10;
                NicerScale(ref minRange, ref maxRange, out incVal, out power10);
            }

            // push binding min and max out a bit so that plotting does not clip at the moost extreame points
            if (expandForPlotting)
            {
                // Only ends that NicerScale left equal to the data are pushed out by 2% of the
                // span, because those points would sit on the border. For example, 0 to 40 becomes
                // -0.8 to 40.8.
                double diff = maxRange - minRange;
                if (min == minRange) minRange -= 0.02 * diff;
                if (max == maxRange) maxRange += 0.02 * diff;
            }
        }
    }
}
