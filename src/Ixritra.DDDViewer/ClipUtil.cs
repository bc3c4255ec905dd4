using System;
using System.Linq;
using Ixritra.GX.Controls.Helpers.Sanity;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// Helpers that turn clip data into per-axis ranges for the clip editing controls. -1e32 is
    /// treated as an unset bound throughout.
    /// </summary>
    public static class ClipUtil
    {
        /// <summary>
        /// Replaces all -1e32 values in the range with the corresponding values from the limits (only the -1e32 values).
        /// </summary>
        public static Ixritra.GX.Controls.Helpers.Sanity.Range<double> ReplaceDummiesInRangeWithLimits(Ixritra.GX.Controls.Helpers.Sanity.Range<double> limits, Ixritra.GX.Controls.Helpers.Sanity.Range<double> range)
        {
            double lo = range.LowerBound;
            double hi = range.UpperBound;
            
            if (lo == -1e32)
            {
                lo = limits.LowerBound;
            }
            if (hi == -1e32)
            {
                hi = limits.UpperBound;
            }
            // After substitution the range is forced to be ordered: a reversed range collapses to
            // the upper bound, e.g. lo 5, hi 3 becomes 3..3. The second check can then never be
            // true.
            if (lo > hi)
            {
                lo = hi;
            }
            if (hi < lo)
            {
                hi = lo;
            }

            // A range collapsed to one value is widened by 0.1 each side, e.g. 3..3 becomes
            // 2.9..3.1.
            return ClipUtil.InflateRangeOnBothEndsIfRangeIsZero(Ixritra.GX.Controls.Helpers.Sanity.Range.Create(lo, hi));
        }

        /// <summary>
        /// Replaces all three axis clip infos with new objects filled from ci; anything previously
        /// held in them is discarded.
        /// </summary>
        public static void SetClipInfo(this IItemClipInfo clipInfoItem, Ixritra.Engine.Map.SWIG.clip_item ci)
        {
            clipInfoItem.XClipInfo = new ClipInfo();
            clipInfoItem.YClipInfo = new ClipInfo();
            clipInfoItem.ZClipInfo = new ClipInfo();
            
            clipInfoItem.XClipInfo.RealDataLimits = Ixritra.GX.Controls.Helpers.Sanity.Range.Create(ci.DataVolume.dMinX, ci.DataVolume.dMaxX);
            // Starts both bounds at the unset marker, so if the rotation call leaves them
            // untouched the range stays -1e32..-1e32 and is not inflated.
            double xLimitMin = -1e32;
            double xLimitMax = -1e+32;
            ci.rotationInfo.GetMinMaxDForXFromVolume(ci.DataVolume, ref xLimitMin, ref xLimitMax);

            // Limit Range is from Data Extent, whereas the Clip Limit range is the Clip Extent.
            Range<double> xLimitRange = Ixritra.GX.Controls.Helpers.Sanity.Range.Create(xLimitMin, xLimitMax);
            // Limits come from the rotated data volume, while RealDataLimits keeps the raw data
            // extent and Clip the current clip volume.
            clipInfoItem.XClipInfo.Limits = ClipUtil.InflateRangeOnBothEndsIfRangeIsZero(xLimitRange);
            clipInfoItem.XClipInfo.Clip = Ixritra.GX.Controls.Helpers.Sanity.Range.Create(ci.ClipVolume.dMinX, ci.ClipVolume.dMaxX);

            clipInfoItem.XClipInfo.UserDefined = ci.rotationInfo.XRotation;
            clipInfoItem.XClipInfo.Azimuth = ci.rotationInfo.XAzimuth;
            clipInfoItem.XClipInfo.Dip = ci.rotationInfo.XDip;


            clipInfoItem.YClipInfo.RealDataLimits = Ixritra.GX.Controls.Helpers.Sanity.Range.Create(ci.DataVolume.dMinY, ci.DataVolume.dMaxY);
            double yLimitMin = -1e32;
            double yLimitMax = -1e+32;
            ci.rotationInfo.GetMinMaxDForYFromVolume(ci.DataVolume, ref yLimitMin, ref yLimitMax);
            // Limit Range is from Data Extent, whereas the Clip Limit range is the Clip Extent.
            Range<double> yLimitRange = Ixritra.GX.Controls.Helpers.Sanity.Range.Create(yLimitMin, yLimitMax);
            clipInfoItem.YClipInfo.Limits = ClipUtil.InflateRangeOnBothEndsIfRangeIsZero(yLimitRange);
            clipInfoItem.YClipInfo.Clip = Ixritra.GX.Controls.Helpers.Sanity.Range.Create(ci.ClipVolume.dMinY, ci.ClipVolume.dMaxY);

            clipInfoItem.YClipInfo.UserDefined = ci.rotationInfo.YRotation;
            clipInfoItem.YClipInfo.Azimuth = ci.rotationInfo.YAzimuth;
            clipInfoItem.YClipInfo.Dip = ci.rotationInfo.YDip;
            
            
            clipInfoItem.ZClipInfo.RealDataLimits = Ixritra.GX.Controls.Helpers.Sanity.Range.Create(ci.DataVolume.dMinZ, ci.DataVolume.dMaxZ);
            double zLimitMin = -1e32;
            double zLimitMax = -1e+32;
            ci.rotationInfo.GetMinMaxDForZFromVolume(ci.DataVolume, ref zLimitMin, ref zLimitMax);
            // Limit Range is from Data Extent, whereas the Clip Limit range is the Clip Extent.
            Range<double> zLimitRange = Ixritra.GX.Controls.Helpers.Sanity.Range.Create(zLimitMin, zLimitMax);
            clipInfoItem.ZClipInfo.Limits = ClipUtil.InflateRangeOnBothEndsIfRangeIsZero(zLimitRange);
            clipInfoItem.ZClipInfo.Clip = Ixritra.GX.Controls.Helpers.Sanity.Range.Create(ci.ClipVolume.dMinZ, ci.ClipVolume.dMaxZ);

            clipInfoItem.ZClipInfo.UserDefined = ci.rotationInfo.ZRotation;
            clipInfoItem.ZClipInfo.Azimuth = ci.rotationInfo.ZAzimuth;
            clipInfoItem.ZClipInfo.Dip = ci.rotationInfo.ZDip;
        }


        public static Range<double> InflateRangeOnBothEndsIfRangeIsZero(Range<double> range)
        {
            /* 
             * This is a workaround for the limitations in NumericEditControl - a NumericEditControl can't start with
             * a range that contains only zeros.  If this case comes up, the newly inflated range will be outside of the
             * real data limits.
             */
            double lo = range.LowerBound;
            double hi = range.UpperBound;

            // The -1e32 check keeps an unset range from being inflated into an ordinary-looking
            // interval. Only an exactly equal pair is widened; e.g. 0..0 becomes -0.1..0.1, which
            // can lie outside the real data limits.
            if (range.LowerBound == range.UpperBound && range.LowerBound != -1e32)
            {
                lo = lo - 0.1;
                hi = hi + 0.1;
            }

            return Ixritra.GX.Controls.Helpers.Sanity.Range.Create(lo, hi);
        }
    }
}
