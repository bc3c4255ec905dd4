/*
 * Combines the clip settings of several selected items into one ClipInfo per axis (X, Y and Z),
 * skipping items that are not visible. CreateFromMultipleSelection runs two passes over the same
 * sequence in a fixed order. The rotation pass decides, per axis, whether all visible items agree
 * on dip and azimuth. The range pass then reads those flags to choose which ranges each item
 * contributes. State carried between items lives in private fields (first-item flags and the
 * previous item's limits), and DUMMY_CLIP_EXTENTS marks unset bounds that are skipped or replaced
 * when ranges are combined.
 */
using Ixritra.GX.Controls.Helpers.Sanity;
using System;
using System.Collections.Generic;

namespace Ixritra.DDDViewer
{
    public class CommonClipInfo
    {
        /// <summary>
        /// Marker for an unset bound or angle; it is compared by exact equality, so only this exact
        /// value counts as a dummy.
        /// </summary>
        private const double DUMMY_CLIP_EXTENTS = -1e+32;

        /// <summary>
        /// Each starts true and is cleared for good once any visible item differs from the first
        /// visible item on that axis.
        /// </summary>
        private bool XRotationCommon = true;
        private bool YRotationCommon = true;
        private bool ZRotationCommon = true;

        /// <summary>
        /// Set by the first visible item, whose values seed the ones every later item is compared
        /// against; with no visible item it stays false and the rotation flags stay true.
        /// </summary>
        private bool firstRotationCheck;
        /// <summary>
        /// Independent of firstRotationCheck: set by the first visible item of the range pass,
        /// whose clip is taken without merging.
        /// </summary>
        private bool firstMergeRange;

        /// <summary>
        /// Limits used by the previous visible item, later used to fill dummies in the accumulated
        /// clip; they are only read after the first item has set them.
        /// </summary>
        private Range<double> tmpLimitsX;
        private Range<double> tmpLimitsY;
        private Range<double> tmpLimitsZ;

        public CommonClipInfo()
        {
            XClipInfo = new ClipInfo();
            YClipInfo = new ClipInfo();
            ZClipInfo = new ClipInfo();
        }

        public ClipInfo XClipInfo { get; private set; }

        public ClipInfo YClipInfo { get; private set; }

        public ClipInfo ZClipInfo { get; private set; }

        public static CommonClipInfo CreateFromMultipleSelection(IEnumerable<IItemClipInfo> clipInfos)
        {
            var cci = new CommonClipInfo();
            // Must run before MergeRanges, because the range pass depends on the rotation flags.
            // The sequence is enumerated once by each pass.
            cci.MergeRotationInfos(clipInfos);
            cci.MergeRanges(clipInfos);
            return cci;
        }

        private void MergeRotationInfos(IEnumerable<IItemClipInfo> clipInfos)
        {
            foreach (var clipInfo in clipInfos)
            {
                // Ignore hidden grids, solids
                if (!clipInfo.Visible) continue;

                MergeRotationInfo(clipInfo);
            }

            // An axis without a common rotation is marked not user-defined, and its angles are set
            // to the dummy marker.
            if (!XRotationCommon)
            {
                XClipInfo.UserDefined = false;
                XClipInfo.Dip = DUMMY_CLIP_EXTENTS;
                XClipInfo.Azimuth = DUMMY_CLIP_EXTENTS;
            }

            if (!YRotationCommon)
            {
                YClipInfo.UserDefined = false;
                YClipInfo.Dip = DUMMY_CLIP_EXTENTS;
                YClipInfo.Azimuth = DUMMY_CLIP_EXTENTS;
            }

            if (!ZRotationCommon)
            {
                ZClipInfo.UserDefined = false;
                ZClipInfo.Dip = DUMMY_CLIP_EXTENTS;
                ZClipInfo.Azimuth = DUMMY_CLIP_EXTENTS;
            }
        }

        private void MergeRotationInfo(IItemClipInfo info)
        {
            if (!firstRotationCheck)
            {
                firstRotationCheck = true;
                XClipInfo.UserDefined = info.XClipInfo.UserDefined;
                YClipInfo.UserDefined = info.YClipInfo.UserDefined;
                ZClipInfo.UserDefined = info.ZClipInfo.UserDefined;

                XClipInfo.Dip = info.XClipInfo.Dip;
                YClipInfo.Dip = info.YClipInfo.Dip;
                ZClipInfo.Dip = info.ZClipInfo.Dip;

                XClipInfo.Azimuth = info.XClipInfo.Azimuth;
                YClipInfo.Azimuth = info.YClipInfo.Azimuth;
                ZClipInfo.Azimuth = info.ZClipInfo.Azimuth;
            }
            else
            {
                // Comparison is against the values copied from the first visible item, not a
                // running value. An axis differs if user-defined state differs, or if both are
                // user-defined with a different dip or azimuth. Two items that are not
                // user-defined never conflict, whatever their angles.
                if ((XClipInfo.UserDefined != info.XClipInfo.UserDefined) ||
                    (XClipInfo.UserDefined && ((XClipInfo.Dip != info.XClipInfo.Dip) || (XClipInfo.Azimuth != info.XClipInfo.Azimuth))))
                {
                    XRotationCommon = false;
                }

                if ((YClipInfo.UserDefined != info.YClipInfo.UserDefined) ||
                    (YClipInfo.UserDefined && ((YClipInfo.Dip != info.YClipInfo.Dip) || (YClipInfo.Azimuth != info.YClipInfo.Azimuth))))
                {
                    YRotationCommon = false;
                }

                if ((ZClipInfo.UserDefined != info.ZClipInfo.UserDefined) ||
                    (ZClipInfo.UserDefined && ((ZClipInfo.Dip != info.ZClipInfo.Dip) || (ZClipInfo.Azimuth != info.ZClipInfo.Azimuth))))
                {
                    ZRotationCommon = false;
                }
            }
        }

        private void MergeRanges(IEnumerable<IItemClipInfo> clipInfos)
        {
            foreach (var itemClipInfo in clipInfos)
            {
                // Ignore hidden grids, solids
                if (!itemClipInfo.Visible) continue;

                MergeInfoWithRanges(itemClipInfo);
            }
        }

        private void MergeInfoWithRanges(IItemClipInfo clipInfo)
        {
            // The item's range is passed first, so a dummy bound in the item's range is kept in
            // the result (see MergeRanges).
            XClipInfo.RealDataLimits = MergeRanges(clipInfo.XClipInfo.RealDataLimits, XClipInfo.RealDataLimits);
            YClipInfo.RealDataLimits = MergeRanges(clipInfo.YClipInfo.RealDataLimits, YClipInfo.RealDataLimits);
            ZClipInfo.RealDataLimits = MergeRanges(clipInfo.ZClipInfo.RealDataLimits, ZClipInfo.RealDataLimits);

            Range<double> range1X = clipInfo.XClipInfo.Clip;
            Range<double> range1Y = clipInfo.YClipInfo.Clip;
            Range<double> range1Z = clipInfo.ZClipInfo.Clip;

            Range<double> range2X = clipInfo.XClipInfo.Limits;
            Range<double> range2Y = clipInfo.YClipInfo.Limits;
            Range<double> range2Z = clipInfo.ZClipInfo.Limits;

            // If rotation is not common, use real data limits as clip and limits since we are going to use real data limits for these axis:
            if (!XRotationCommon && clipInfo.XClipInfo.UserDefined)
            {
                range1X = clipInfo.XClipInfo.RealDataLimits;
                range2X = ClipUtil.InflateRangeOnBothEndsIfRangeIsZero(clipInfo.XClipInfo.RealDataLimits);
            }
            if (!YRotationCommon && clipInfo.YClipInfo.UserDefined)
            {
                range1Y = clipInfo.YClipInfo.RealDataLimits;
                range2Y = ClipUtil.InflateRangeOnBothEndsIfRangeIsZero(clipInfo.YClipInfo.RealDataLimits);
            }
            if (!ZRotationCommon && clipInfo.ZClipInfo.UserDefined)
            {
                range1Z = clipInfo.ZClipInfo.RealDataLimits;
                range2Z = ClipUtil.InflateRangeOnBothEndsIfRangeIsZero(clipInfo.ZClipInfo.RealDataLimits);
            }

            // Limits are merged from every visible item, including the real data limits swapped in
            // above.
            XClipInfo.Limits = MergeRanges(range2X, XClipInfo.Limits);
            YClipInfo.Limits = MergeRanges(range2Y, YClipInfo.Limits);
            ZClipInfo.Limits = MergeRanges(range2Z, ZClipInfo.Limits);

            // The first visible item's clip is taken directly. A later item's clip is joined with
            // the accumulated clip, with dummies filled from this item's limits and from the
            // previous item's limits respectively. For example, an accumulated (0,2) and an item
            // clip of (1,3) give (0,3).
            if (!firstMergeRange)
            {
                firstMergeRange = true;
                XClipInfo.Clip = range1X;
                YClipInfo.Clip = range1Y;
                ZClipInfo.Clip = range1Z;
            }
            else
            {
                XClipInfo.Clip = GetEncapsulatingBounds(range1X, range2X, XClipInfo.Clip, tmpLimitsX);
                YClipInfo.Clip = GetEncapsulatingBounds(range1Y, range2Y, YClipInfo.Clip, tmpLimitsY);
                ZClipInfo.Clip = GetEncapsulatingBounds(range1Z, range2Z, ZClipInfo.Clip, tmpLimitsZ);
            }

            // Store this item clip info limits to use it in comparison with XClipInfo.Clip values of the next item
            tmpLimitsX = range2X;
            tmpLimitsY = range2Y;
            tmpLimitsZ = range2Z;
        }

        /// <summary>
        /// True if at least one axis has limits of non-zero width with no dummy bound.
        /// </summary>
        public bool HasSomeValidLimits()
        {
            return IsLimitsValid(XClipInfo.Limits) || IsLimitsValid(YClipInfo.Limits) || IsLimitsValid(ZClipInfo.Limits);
        }

        /// <summary>
        /// The dummy extent in range or limits could affect results.
        /// To handle this problem we have to replace dummy value with value from the relative entry on other collection.
        /// </summary>
        /// <param name="range1">This is new range</param>
        /// <param name="limits1">This is limits of first range</param>
        /// <param name="range2">This is second range</param>
        /// <param name="limits2">This is limits of second range</param>
        public static Range<double> GetEncapsulatingBounds(Range<double> range1, Range<double> limits1, Range<double> range2, Range<double> limits2)
        {
            // Dummies are filled from the matching limits first, so the large negative marker
            // cannot win the Math.Min below.
            range1 = ClipUtil.ReplaceDummiesInRangeWithLimits(limits1, range1);
            range2 = ClipUtil.ReplaceDummiesInRangeWithLimits(limits2, range2);

            // Union of the two ranges: for example, (1,3) and (0,2) give (0,3).
            return Range.Create(Math.Min(range1.LowerBound, range2.LowerBound), Math.Max(range1.UpperBound, range2.UpperBound));
        }

        /// <summary>
        /// This method does not replace dummy value.
        /// </summary>
        public static Range<double> MergeRanges(Range<double> range1, Range<double> range2)
        {
            // The result starts from range1. A bound of range2 replaces it only if both bounds are
            // non-dummy and range2 reaches further. For example, (2,5) with (0,4) gives (0,5),
            // while (dummy,5) with (0,4) keeps the dummy lower bound. Likewise, (2,5) with
            // (dummy,4) stays (2,5).
            var rangeLowerBound = range1.LowerBound;
            var rangeUpper = range1.UpperBound;

            if ((rangeLowerBound != DUMMY_CLIP_EXTENTS) && (range2.LowerBound != DUMMY_CLIP_EXTENTS) && (rangeLowerBound > range2.LowerBound))
                rangeLowerBound = range2.LowerBound;

            if ((rangeUpper != DUMMY_CLIP_EXTENTS) && (range2.UpperBound != DUMMY_CLIP_EXTENTS) && (rangeUpper < range2.UpperBound))
                rangeUpper = range2.UpperBound;

            return Range.Create(rangeLowerBound, rangeUpper);
        }

        public static bool IsLimitsValid(Range<double> limits)
        {
            // Only zero width and dummy bounds are rejected, and bound order is not checked. For
            // example, (0,0) is invalid and (0,1) is valid.
            return limits.LowerBound != limits.UpperBound && limits.LowerBound != DUMMY_CLIP_EXTENTS && limits.UpperBound != DUMMY_CLIP_EXTENTS;
        }
    }
}
