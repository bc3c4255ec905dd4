using System;
using System.Linq;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Define a target point B positioned from a collar point A with dip (d) in degree below horiztonal and azimuth (i) in degree from North.
    /// Assume a right-handed (east-north-height) coordinate system.
    /// 1. Calculate the depth of the target point B in Z direction:
    /// Δ𝑧 = 𝑑𝑒𝑝𝑡ℎ ∗ sin(𝑑)
    /// 2. Project the depth on the XY plane:
    /// 𝑑𝑒𝑝𝑡ℎ ∗ 𝑐𝑜𝑠(𝑑)
    /// Project the depth on the direction of (𝑖) from the X axis:
    /// Δx = 𝑑𝑒𝑝𝑡ℎ ∗ sin(𝑖) ∗ cos(d)
    /// Project the depth on the direction of (𝑖) from the Y axis:
    /// Δy = 𝑑𝑒𝑝𝑡ℎ ∗ cos(𝑖) ∗ cos(d)
    /// </summary>
    [Translation("core", "GX/Controls")]
    public static class DHMath
    {
        /// <summary>
        /// Calculate dip and azimuth between two 3D points.
        /// </summary>
        public static void CalculateDipAndAzimuth(D3Point start,
                                                  D3Point end,
                                                  int dipSign,
                                                  int azimuthRoundingDecimals,
                                                  int dipRoundingDecimals,
                                                  out double dip,
                                                  out double azimuth)
        {
            // -1e32 is the no-value marker used throughout this class; both outputs stay at it
            // when either point carries the marker in any coordinate.
            dip = -1e32;
            azimuth = -1e32;
            if (isDummy(start) ||
                isDummy(end))
            {
                return;
            }
            double dX = end.dX - start.dX;
            double dY = end.dY - start.dY;
            double dZ = end.dZ - start.dZ;
            // depth is the straight-line distance; for example, points 3, 4 and 0 apart in X, Y
            // and Z give depth 5.
            double depth = Math.Sqrt(dX * dX + dY * dY + dZ * dZ);
            double achieveDipHorizontal = Math.Sqrt(dX * dX + dY * dY);
            if (depth != 0.0)
            {
                if (achieveDipHorizontal != 0.0)
                {
                    // Atan2 takes X first so the angle is measured clockwise from north; for dX=1,
                    // dY=0 it gives 90, due east.
                    azimuth = (180.0 * Math.Atan2(dX, dY))/Math.PI;
                    if (azimuth < 0.0)
                    {
                        // Brings the angle into the 0 to 360 range; for dX=-1, dY=0 it turns -90
                        // into 270.
                        azimuth += 360.0;
                    }
                }
                else
                {
                    // A vertical line has no horizontal direction, so azimuth is set to 0 by
                    // convention.
                    azimuth = 0.0;
                }
                // dipSign sets whether downward is negative or positive; with dZ=-1 and no
                // horizontal offset the dip is 90 times -dipSign.
                dip = (double)dipSign * 180 * Math.Atan2(dZ, achieveDipHorizontal) / Math.PI;
            }

            // For coincident points the marker values are rounded and returned unchanged, so
            // callers still see -1e32.
            azimuth = Math.Round(azimuth, azimuthRoundingDecimals);
            dip = Math.Round(dip, dipRoundingDecimals);
        }

        /// <summary>
        /// Calculate planned depth between two points.
        /// </summary>
        public static void CalculatePlannedDepth(D3Point start, D3Point end, int depthRoundingDecimals, out double depth)
        {
            // The result stays at the -1e32 marker when either point carries it in any coordinate.
            depth = -1e32;
            if (isDummy(start) ||
                isDummy(end))
            {
                return;
            }
            double dX = end.dX - start.dX;
            double dY = end.dY - start.dY;
            double dZ = end.dZ - start.dZ;
            depth = Math.Sqrt(dX * dX + dY * dY + dZ * dZ);
            depth = Math.Round(depth, depthRoundingDecimals);
        }

        /// <summary>
        /// Calculate target point location from collar location, dip, azimuth and planned depth.
        /// </summary>
        public static D3Point CalculateTargetLocationFromDipAzimuthAndPlannedDepth(D3Point collarLocation,
                                                                                   double dip,
                                                                                   double azimuth,
                                                                                   double plannedDepth,
                                                                                   int dipSign,
                                                                                   int collarXRoundingDecimals,
                                                                                   int collarYRoundingDecimals,
                                                                                   int collarZRoundingDecimals)
        {
            var targetPoint = new D3Point { dX = -1e32, dY = -1e32, dZ = -1e32 };
            // Any input equal to the marker makes all three output coordinates the marker.
            if (dip != -1e32 &&
                azimuth != -1e32 &&
                plannedDepth != -1e32 &&
                collarLocation.dX != -1e32 &&
                collarLocation.dY != -1e32 &&
                collarLocation.dZ != -1e32)
            {
                double dipInRadian = dip * Math.PI / 180.0;
                double azimuthInRadian = azimuth * Math.PI / 180.0;
                double sinDip = Math.Sin(dipInRadian);
                double cosDip = Math.Cos(dipInRadian);
                double sinAzimuth = Math.Sin(azimuthInRadian);
                double cosAzimuth = Math.Cos(azimuthInRadian);
                // For azimuth 90, dip 0 and depth 10, X grows by 10 and Y is unchanged.
                targetPoint.dX = Math.Round(collarLocation.dX + plannedDepth * sinAzimuth * cosDip, collarXRoundingDecimals);
                targetPoint.dY = Math.Round(collarLocation.dY + plannedDepth * cosAzimuth * cosDip, collarYRoundingDecimals);
                // dipSign must match the one used with CalculateDipAndAzimuth, or the target lands
                // on the wrong side vertically.
                targetPoint.dZ = Math.Round(collarLocation.dZ + (double)dipSign * plannedDepth * sinDip, collarZRoundingDecimals);
            }
            return targetPoint;
        }

        /// <summary>
        /// Calculate collar point location from target location, dip, azimuth and planned depth.
        /// There's an asymmetry in the calculation (see functions above) due to the Y axis being in the north which introduces 
        /// a left-handed coordinate system.
        /// This function is meant to preserve that asymmetry by negating the target and collar coordinates on input and output, 
        /// which has the effect of changing the left-handed system into a right-handed one (y axis reversal) and preserving the relationships above.
        /// </summary>
        public static D3Point CalculateCollarLocationFromDipAzimuthAndPlannedDepth(D3Point targetLocation,
                                                                                   double dip,
                                                                                   double azimuth,
                                                                                   double plannedDepth,
                                                                                   int dipSign,
                                                                                   int roundingXDecimals,
                                                                                   int roundingYDecimals,
                                                                                   int roundingZDecimals)
        {
            var collarPoint = new D3Point { dX=-1e32,dY=-1e32,dZ=-1e32};
            if (isDummy(targetLocation))
            {
                return collarPoint;
            }
            // All three coordinates are negated so the forward formula, applied in the mirrored
            // space, steps from target back toward the collar.
            var reversedTargetLocation = new D3Point { dX=-targetLocation.dX,dY=-targetLocation.dY,dZ=-targetLocation.dZ };
            collarPoint = CalculateTargetLocationFromDipAzimuthAndPlannedDepth(reversedTargetLocation,
                                                                               dip,
                                                                               azimuth,
                                                                               plannedDepth,
                                                                               dipSign,
                                                                               roundingXDecimals,
                                                                               roundingYDecimals,
                                                                               roundingZDecimals);
            // A marker result is returned as is so the negation below cannot turn -1e32 into
            // +1e32.
            if (isDummy(collarPoint))
            {
                return collarPoint;
            }
            collarPoint.dX = -collarPoint.dX;
            collarPoint.dY = -collarPoint.dY;
            collarPoint.dZ = -collarPoint.dZ;
            return collarPoint;
        }

        /// <summary>
        /// A point counts as missing when any one coordinate equals the marker.
        /// </summary>
        private static bool isDummy(D3Point pt)
        {
            return pt.dX == -1e32 || pt.dY == -1e32 || pt.dZ == -1e32;
        }

        public struct D3Point
        {
            public double dX;
            public double dY;
            public double dZ;
        }
    }
}
