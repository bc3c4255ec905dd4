/*
 * Panel that edits X, Y and Z clip ranges and rotated-clipping options, either for one selected
 * item or for a group of items, and sends each change to the DDDViewControl in View. A caller
 * first loads a selection with SetClippingControlValuesFromClipInfo for one item or
 * SetCommonClipRangeControls for several. Each loader stores either itemInfo or multiClipInfos,
 * nulls the other, and fills the three RotatedRangeControl children while internalUpdate keeps
 * their events from echoing back. User edits then go through per-axis handlers. These adjust the
 * control's range against each item's limits and pack changed entries into native vectors for the
 * view's Set...ClipRange or Set...RotatedClipping calls. Where the view returns rotated results,
 * they are written back into the items' ClipInfo objects. Range events always finish by raising
 * ClippingChanged.
 */
using Ixritra.GX.Controls.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers.Sanity;
using Ixritra.Engine.Map.SWIG;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.DDDViewer.ToolPanels
{
	/// <summary>
	/// This class is used to clip the X, Y, and Z coordinates
	/// </summary>
	[Translation("core", "GX/3DViewer")]
	public class XYZClipControl : UserControl
    {
        #region Constructors

        /// <summary>
        /// Creates an instance of the <see cref="XYZClipControl"/>.
        /// </summary>
        public XYZClipControl()
		{
			InitializeComponent();

			// Each axis has its own handlers. Checkbox, azimuth and dip changes on an axis all
			// share one rotation handler, which then falls through to that axis's range handler.
			c_3dClipX.RangeChanged += c_3dClipX_RangeChanged;
			c_3dClipY.RangeChanged += c_3dClipY_RangeChanged;
			c_3dClipZ.RangeChanged += c_3dClipZ_RangeChanged;

			c_3dClipX.CheckboxValueChanged += c_3dClipX_RotationInfoChanged;
			c_3dClipY.CheckboxValueChanged += c_3dClipY_RotationInfoChanged;
			c_3dClipZ.CheckboxValueChanged += c_3dClipZ_RotationInfoChanged;

            c_3dClipX.AzimuthValueChanged += c_3dClipX_RotationInfoChanged;
			c_3dClipY.AzimuthValueChanged += c_3dClipY_RotationInfoChanged;
			c_3dClipZ.AzimuthValueChanged += c_3dClipZ_RotationInfoChanged;

            c_3dClipX.DipValueChanged += c_3dClipX_RotationInfoChanged;
			c_3dClipY.DipValueChanged += c_3dClipY_RotationInfoChanged;
			c_3dClipZ.DipValueChanged += c_3dClipZ_RotationInfoChanged;
		}

        #endregion

		/// <summary>
		/// DDD View the <see cref="XYZClipControl"/> controls.
		/// </summary>
		public DDDViewControl View { get; set; }

        #region Old iClipInfo events which will disappear

		/// <summary>
		/// Chooses the strategy for adjusting X bounds. True means bounds are clamped into the
		/// limits; false means bounds reaching a limit are replaced by -1e32. VoxelInfo items
		/// always return true. Other items return true only when UserDefined is set and azimuth or
		/// dip differ from 0 and 90. For example, UserDefined with azimuth 0 and dip 90 returns
		/// false.
		/// </summary>
		private bool ShouldClipToLimitsAndNotDisableForX(IItemClipInfo itemInfo)
		{
			if ((itemInfo as VoxelInfo) != null)
			{
				return true;
			}
			if (itemInfo.XClipInfo.UserDefined)
			{
				if (itemInfo.XClipInfo.Azimuth != 0 || itemInfo.XClipInfo.Dip != 90)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same test as for X, but the azimuth and dip reference values are 270 and 90.
		/// </summary>
		private bool ShouldClipToLimitsAndNotDisableForY(IItemClipInfo itemInfo)
		{
			if ((itemInfo as VoxelInfo) != null)
			{
				return true;
			}
			if (itemInfo.YClipInfo.UserDefined)
			{
				if (itemInfo.YClipInfo.Azimuth != 270 || itemInfo.YClipInfo.Dip != 90)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same test as for X, but the reference values are 0 and 0.
		/// </summary>
		private bool ShouldClipToLimitsAndNotDisableForZ(IItemClipInfo itemInfo)
		{
			if ((itemInfo as VoxelInfo) != null)
			{
				return true;
			}
			if (itemInfo.ZClipInfo.UserDefined)
			{
				if (itemInfo.ZClipInfo.Azimuth != 0 || itemInfo.ZClipInfo.Dip != 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Selection state. The public loaders set one of these and null the other, and the
		/// handlers check itemInfo first. While both are null, the handlers do nothing except raise
		/// ClippingChanged.
		/// </summary>
		private IEnumerable<IItemClipInfo> multiClipInfos;
		private IItemClipInfo itemInfo;

		/// <summary>
		/// These match the signatures of the view's per-axis setters, so one helper can serve all
		/// three axes.
		/// </summary>
		private delegate void ClipRangeHandler(clipinfo_vector vect);
		private delegate void RotatedInfoHandler(rotated_clipinfo_vector vect);

		private void c_3dClipX_RangeChanged(object sender, EventArgs e)
		{
			// internalUpdate is true while code is pushing values into the controls, so those
			// programmatic changes are not sent to the view. ClippingChanged is still raised below
			// in that case.
			if (!internalUpdate)
			{
				if (itemInfo != null) // Single item selected
				{
					// HandleRangeChangedReturnsNewRange returns the old range when nothing
					// changed, so this assignment only alters the item when the view was actually
					// updated.
					itemInfo.XClipInfo.Clip =
						HandleRangeChangedReturnsNewRange(
							c_3dClipX.Value,
							itemInfo.XClipInfo.Clip,
							c_3dClipX.Limits,
							View.SetXClipRange,
							ShouldClipToLimitsAndNotDisableForX(itemInfo));
				}
				else if (multiClipInfos != null) // Multiple items selected
				{
					ChangeXClippingRangeMulti();
				}
			}

			OnClippingChanged();
		}

		private void c_3dClipY_RangeChanged(object sender, EventArgs e)
		{
			if(!internalUpdate)
			{
				if (itemInfo != null) // Single item selected
				{
					itemInfo.YClipInfo.Clip =
						HandleRangeChangedReturnsNewRange(
							c_3dClipY.Value,
							itemInfo.YClipInfo.Clip,
							c_3dClipY.Limits,
							View.SetYClipRange,
							ShouldClipToLimitsAndNotDisableForY(itemInfo));
				}
				else if (multiClipInfos != null) // Multiple items selected
				{
					ChangeYClippingRangeMulti();
				}
			}

			OnClippingChanged();
		}

		private void c_3dClipZ_RangeChanged(object sender, EventArgs e)
		{
			if(!internalUpdate)
			{
				if (itemInfo != null) // Single item selected
				{
					itemInfo.ZClipInfo.Clip =
						HandleRangeChangedReturnsNewRange(
							c_3dClipZ.Value,
							itemInfo.ZClipInfo.Clip,
							c_3dClipZ.Limits,
							View.SetZClipRange,
							ShouldClipToLimitsAndNotDisableForZ(itemInfo));
				}
				else if (multiClipInfos != null) // Multiple items selected
				{
					ChangeZClippingRangeMulti();
				}
			}

			OnClippingChanged();
		}
		
		#endregion

        #region New iClipInfo events which will replace the above when old version is removed

        /// <summary>
        /// For a single item, the X rotation settings go to the view and the returned clip and
        /// limits are written back. Then all controls are reloaded. Finally the range handler runs
        /// so the slider's current range is applied again against the possibly new limits. The
        /// whole body is skipped during internal updates, so no ClippingChanged is raised then.
        /// </summary>
        private void c_3dClipX_RotationInfoChanged(object sender, EventArgs e)
		{
			if (!internalUpdate)
			{
				if (itemInfo != null) // Single item selected
				{
					HandleRotatedInfoChanged(itemInfo.XClipInfo, c_3dClipX, View.SetXRotatedClipping);
				}
				else if (multiClipInfos != null) // Multiple items selected
				{
					// Afterwards the merged limits and values are recomputed from the updated
					// items, because the view may have returned new limits for each item.
					ChangeXRotationInfoMulti();

					// This must be done again to update stuff after each rotated clip info has been set
					CreateAndSetCommonClipInfoToControls();
				}

				// The helpers above reset internalUpdate to false in their finally blocks, so the
				// range handler does run its logic here.
				c_3dClipX_RangeChanged(sender, e);
			}
		}

		private void c_3dClipY_RotationInfoChanged(object sender, EventArgs e)
		{
			if(!internalUpdate)
			{
				if (itemInfo != null) // Single item selected
				{
					HandleRotatedInfoChanged(itemInfo.YClipInfo, c_3dClipY, View.SetYRotatedClipping);
				}
				else if (multiClipInfos != null) // Multiple items selected
				{
					ChangeYRotationInfoMulti();

					// This must be done again to update stuff after each rotated clip info has been set
					CreateAndSetCommonClipInfoToControls();
				}

				c_3dClipY_RangeChanged(sender, e);
			}
		}

		private void c_3dClipZ_RotationInfoChanged(object sender, EventArgs e)
		{
			if(!internalUpdate)
			{
				if (itemInfo != null) // Single item selected
				{
					HandleRotatedInfoChanged(itemInfo.ZClipInfo, c_3dClipZ, View.SetZRotatedClipping);
				}
				else if (multiClipInfos != null) // Multiple items selected
				{
					ChangeZRotationInfoMulti();

					// This must be done again to update stuff after each rotated clip info has been set
					CreateAndSetCommonClipInfoToControls();
				}

				c_3dClipZ_RangeChanged(sender, e);
			}
		}

		/// <summary>
		/// Builds a rotated vector from the visible items using the X control's current settings
		/// and sends it to the view. Each returned entry is then paired with its item through
		/// InfosMatch and copied back. Items without a matching entry, such as hidden ones, keep
		/// their old values. The vector is disposed when the using block ends.
		/// </summary>
		private void ChangeXRotationInfoMulti()
		{
			using (var vect = GetRotationInfoVectorFromMultipleSelectionBasedOnCurrentXClipValues())
			{
				View.SetXRotatedClipping(vect);

				foreach (var info in multiClipInfos)
				{
					foreach (var r in vect)
					{
						if (InfosMatch(info, r))
						{
							// The first matching entry wins; later duplicates with the same key
							// are ignored.
							SetReturnedInfo(info.XClipInfo, r);
							break;
						}
					}
				}	
			}
		}

		private void ChangeYRotationInfoMulti()
		{
			using (var vect = GetRotationInfoVectorFromMultipleSelectionBasedOnCurrentYClipValues())
			{
				View.SetYRotatedClipping(vect);

				foreach (var info in multiClipInfos)
				{
					foreach (var r in vect)
					{
						if (InfosMatch(info, r))
						{
							SetReturnedInfo(info.YClipInfo, r);
							break;
						}
					}
				}	
			}
		}

		private void ChangeZRotationInfoMulti()
		{
			using (var vect = GetRotationInfoVectorFromMultipleSelectionBasedOnCurrentZClipValues())
			{
				View.SetZRotatedClipping(vect);

				foreach (var info in multiClipInfos)
				{
					foreach (var r in vect)
					{
						if (InfosMatch(info, r))
						{
							SetReturnedInfo(info.ZClipInfo, r);
							break;
						}
					}
				}	
			}
		}

		/// <summary>
		/// Copies the view's response into a ClipInfo. EnableRotation becomes UserDefined, and the
		/// clip is built from NewClipMin and NewClipMax. The limits pass through
		/// ClipUtil.InflateRangeOnBothEndsIfRangeIsZero.
		/// </summary>
		private static void SetReturnedInfo(ClipInfo clipInfo, rotated_clip_info returnedInfo)
		{
			clipInfo.UserDefined = returnedInfo.EnableRotation;
			clipInfo.Azimuth = returnedInfo.Azimuth;
			clipInfo.Dip = returnedInfo.Dip;
			clipInfo.Clip = Range.Create(returnedInfo.NewClipMin, returnedInfo.NewClipMax);
			clipInfo.Limits = ClipUtil.InflateRangeOnBothEndsIfRangeIsZero(Range.Create(returnedInfo.NewClipLimitMin, returnedInfo.NewClipLimitMax));
		}

		/// <summary>
		/// Identity key that pairs a returned entry with its item. All four fields must be equal:
		/// container name, both GUIDs and IsPlane.
		/// </summary>
		private static bool InfosMatch(IItemClipInfo info, rotated_clip_info returnedInfo)
		{
			return returnedInfo.Name == info.ContainerName &&
				returnedInfo.PrimaryGuid == info.PrimaryGuid &&
				returnedInfo.SecondaryGuid == info.SecondaryGuid &&
				returnedInfo.IsPlane == info.IsPlane;
		}

		/// <summary>
		/// Only visible items are added, so hidden items are neither sent to the view nor updated
		/// from its reply.
		/// </summary>
		private rotated_clipinfo_vector GetRotationInfoVectorFromMultipleSelectionBasedOnCurrentXClipValues()
		{
			var vect = new rotated_clipinfo_vector();

			foreach (var info in multiClipInfos)
			{
				if (info.Visible)
				{
					AddRotationInfoToRotatedClipInfoVect(vect, info, info.XClipInfo, c_3dClipX);
				}
			}
			return vect;
		}

		private rotated_clipinfo_vector GetRotationInfoVectorFromMultipleSelectionBasedOnCurrentYClipValues()
		{
			var vect = new rotated_clipinfo_vector();

			foreach (var info in multiClipInfos)
			{
				if (info.Visible)
				{
					AddRotationInfoToRotatedClipInfoVect(vect, info, info.YClipInfo, c_3dClipY);
				}
			}
			return vect;
		}

		private rotated_clipinfo_vector GetRotationInfoVectorFromMultipleSelectionBasedOnCurrentZClipValues()
		{
			var vect = new rotated_clipinfo_vector();

			foreach (var info in multiClipInfos)
			{
				if (info.Visible)
				{
					AddRotationInfoToRotatedClipInfoVect(vect, info, info.ZClipInfo, c_3dClipZ);
				}
			}
			return vect;
		}

		/// <summary>
		/// The rotation fields come from the control and are therefore shared by every item. The
		/// range and limits come from each item's own ClipInfo, so every item keeps its own clip
		/// values in the request.
		/// </summary>
		private static void AddRotationInfoToRotatedClipInfoVect(
			rotated_clipinfo_vector vect,
			IItemClipInfo info,
			ClipInfo clipInfo,
			RotatedRangeControl control)
		{
			using (var clip = new rotated_clip_info
			{
				IsPlane = info.IsPlane,
				Name = info.ContainerName,
				PrimaryGuid = info.PrimaryGuid,
				SecondaryGuid = info.SecondaryGuid,
				EnableRotation = control.UserDefined,
				Azimuth = control.Azimuth,
				Dip = control.Dip,
				NewClipMin = clipInfo.Clip.LowerBound,
				NewClipMax = clipInfo.Clip.UpperBound,
				NewClipLimitMin = clipInfo.Limits.LowerBound,
				NewClipLimitMax = clipInfo.Limits.UpperBound
			})
			{
				vect.Add(clip);
			}
		}

		/// <summary>
		/// Single-item path acting on itemInfo. The four out values are received but not used.
		/// After the update, SetRangeControlsFromClipInfo reloads the limits and values of all
		/// three axes, not only the edited one.
		/// </summary>
		private void HandleRotatedInfoChanged(
			ClipInfo clipInfo,
			RotatedRangeControl control,
			RotatedInfoHandler handler)
		{
			double dummy1, dummy2, dummy3, dummy4;
			ChangeRotatedInfo(itemInfo, clipInfo, control, out dummy1, out dummy2, out dummy3, out dummy4, handler);

			SetRangeControlsFromClipInfo();
		}

		/// <summary>
		/// Wraps one item in a one-entry vector, passes it to handler, and reads the result back
		/// from vect[0]. This requires the handler to leave at least one entry in the vector. The
		/// out parameters receive the clip and limit bounds as they were before the call.
		/// </summary>
		private static void ChangeRotatedInfo(
			IItemClipInfo itemInfo,
			ClipInfo clipInfo, 
			RotatedRangeControl control,
			out double lowerBound,
			out double upperBound,
			out double lowerLimit,
			out double upperLimit,
			RotatedInfoHandler handler)
		{
			lowerBound = clipInfo.Clip.LowerBound;
			upperBound = clipInfo.Clip.UpperBound;
			lowerLimit = clipInfo.Limits.LowerBound;
			upperLimit = clipInfo.Limits.UpperBound;
			using (var vect = new rotated_clipinfo_vector())
			{
				AddRotationInfoToRotatedClipInfoVect(vect, itemInfo, clipInfo, control);

				handler(vect);

				SetReturnedInfo(clipInfo, vect[0]);
			}
		}

		/// <summary>
		/// When the X checkbox is off, every item still flagged UserDefined first gets a rotated
		/// update. That update carries EnableRotation false, taken from the control. Afterwards
		/// only items whose adjusted range changed are sent; the vector is passed to the view even
		/// when it is empty.
		/// </summary>
		private void ChangeXClippingRangeMulti()
		{
			if (!c_3dClipX.UserDefined)
			{
				// User defined not checked
				// Then clear rotated info
				foreach (var info in multiClipInfos)
				{
					ClearUserDefinedIfNeeded(info, info.XClipInfo, c_3dClipX, View.SetXRotatedClipping);
				}
			}

			using (var vect = GetClipInfoVectorFromMultipleSelectionBasedOnCurrentXClipValues())
			{
				View.SetXClipRange(vect);
			}
		}

		/// <summary>
		/// Makes a view call only for items whose ClipInfo has UserDefined set; other items are
		/// left untouched.
		/// </summary>
		private static void ClearUserDefinedIfNeeded(
			IItemClipInfo info,
			ClipInfo clipInfo,
			RotatedRangeControl control,
			RotatedInfoHandler handler)
		{
			if(clipInfo.UserDefined)
			{
				double dummy1, dummy2, dummy3, dummy4;
				ChangeRotatedInfo(info, clipInfo, control, out dummy1, out dummy2, out dummy3, out dummy4, handler);
			}
		}

		private void ChangeYClippingRangeMulti()
		{
			if (!c_3dClipY.UserDefined)
			{
				// User defined not checked
				// Then clear rotated info
				foreach (var info in multiClipInfos)
				{
					ClearUserDefinedIfNeeded(info, info.YClipInfo, c_3dClipY, View.SetYRotatedClipping);
				}
			}

			using (var vect = GetClipInfoVectorFromMultipleSelectionBasedOnCurrentYClipValues())
			{
				View.SetYClipRange(vect);
			}
		}

		private void ChangeZClippingRangeMulti()
		{
			if (!c_3dClipZ.UserDefined)
			{
				// User defined not checked
				// Then clear rotated info
				foreach (var info in multiClipInfos)
				{
					ClearUserDefinedIfNeeded(info, info.ZClipInfo, c_3dClipZ, View.SetZRotatedClipping);
				}
			}

			using (var vect = GetClipInfoVectorFromMultipleSelectionBasedOnCurrentZClipValues())
			{
				View.SetZClipRange(vect);
			}
		}

		#endregion

		/// <summary>
		/// Adjusts newRange with the chosen strategy. The view is called only if either bound
		/// differs from currentRange, and then with a one-entry vector for itemInfo. Example:
		/// newRange [5,20] with limits [0,10] in clamp mode gives [5,10]. If the current range is
		/// already [5,10], no call is made and [5,10] is returned.
		/// </summary>
		private Range<double> HandleRangeChangedReturnsNewRange(Range<double> newRange, Range<double> currentRange, Range<double> limits,
			ClipRangeHandler handler, bool doNotDisableClippingAtLimits)
		{
			Range<double> adjustedBounds;

			if (doNotDisableClippingAtLimits)
			{
				adjustedBounds = GetAdjustedBoundsFromRangesWithinLimits(newRange, limits);
			}
			else
			{
				adjustedBounds = GetAdjustedBoundsFromRangesWhichDisablesClippingAtLimits(newRange, limits);
			}

			// The comparison is exact on doubles. Any difference at all, however small, triggers a
			// view call.
			if (adjustedBounds.LowerBound != currentRange.LowerBound || adjustedBounds.UpperBound != currentRange.UpperBound)
			{
				using (var vect = new clipinfo_vector())
				{
					AddAdjustedRangeToClipInfoVect(vect, itemInfo, adjustedBounds);
					handler(vect);
				}

				currentRange = adjustedBounds;
			}

			return currentRange;
		}

		/// <summary>
		/// Loads the rotation options of all three axes while internalUpdate is set, so SetOptions
		/// does not trigger the handlers. The finally block resets the flag even if a setter
		/// throws.
		/// </summary>
		private void SetClippingOptionsFromClipInfo()
		{
			internalUpdate = true;
			try
			{
				c_3dClipX.SetOptions(itemInfo.XClipInfo.UserDefined,
					itemInfo.XClipInfo.Azimuth, itemInfo.XClipInfo.Dip);
				c_3dClipY.SetOptions(itemInfo.YClipInfo.UserDefined,
					itemInfo.YClipInfo.Azimuth, itemInfo.YClipInfo.Dip);
				c_3dClipZ.SetOptions(itemInfo.ZClipInfo.UserDefined,
					itemInfo.ZClipInfo.Azimuth, itemInfo.ZClipInfo.Dip);
			}
			finally
			{
				internalUpdate = false;
			}
		}

		private void SetRangeControlsFromClipInfo()
		{
			internalUpdate = true;
			try
			{
				// A plane that is not visible gets zero ranges on all three axes. Every other item
				// gets its own limits and clip.
				if (!(itemInfo.IsPlane && !itemInfo.Visible))
				{
					// Limits must be set before the values, because the value lines below read
					// c_3dClipX.Limits and the other controls' limits back.
					c_3dClipX.Limits = itemInfo.XClipInfo.Limits;
					c_3dClipY.Limits = itemInfo.YClipInfo.Limits;
					c_3dClipZ.Limits = itemInfo.ZClipInfo.Limits;

					// Range may have dummies in it and should be replaced with limits
					c_3dClipX.Value =
						ClipUtil.ReplaceDummiesInRangeWithLimits(c_3dClipX.Limits, itemInfo.XClipInfo.Clip);
					c_3dClipY.Value =
						ClipUtil.ReplaceDummiesInRangeWithLimits(c_3dClipY.Limits, itemInfo.YClipInfo.Clip);
					c_3dClipZ.Value =
						ClipUtil.ReplaceDummiesInRangeWithLimits(c_3dClipZ.Limits, itemInfo.ZClipInfo.Clip);
				}
				else
				{
					// This chained assignment sets Limits first and then Value, both to [0,0].
					c_3dClipX.Value = c_3dClipX.Limits =
						Range.Create(0d, 0d);
					c_3dClipY.Value = c_3dClipY.Limits =
						Range.Create(0d, 0d);
					c_3dClipZ.Value = c_3dClipZ.Limits =
						Range.Create(0d, 0d);
				}
			}
			finally
			{
				internalUpdate = false;
			}
		}

		/// <summary>
		/// Copies the control azimuths into the single selected item, so itemInfo must be non-null.
		/// </summary>
		private void UpdateAzimuthClippingForItemInfo()
		{
			itemInfo.XClipInfo.Azimuth = c_3dClipX.Azimuth;
			itemInfo.YClipInfo.Azimuth = c_3dClipY.Azimuth;
			itemInfo.ZClipInfo.Azimuth = c_3dClipZ.Azimuth;
		}

		private void UpdateDipClippingForItemInfo()
		{
			itemInfo.XClipInfo.Dip = c_3dClipX.Dip;
			itemInfo.YClipInfo.Dip = c_3dClipY.Dip;
			itemInfo.ZClipInfo.Dip = c_3dClipZ.Dip;
		}

		/// <summary>
		/// For each visible item, the shared X control value is adjusted against that item's own
		/// limits, with the strategy chosen per item. Only items whose range changed are added, and
		/// their ClipInfo is updated at once, before the caller sends the vector. Example: control
		/// [2,8] with item limits [0,5] in clamp mode gives [2,5].
		/// </summary>
		private clipinfo_vector GetClipInfoVectorFromMultipleSelectionBasedOnCurrentXClipValues()
		{
			var vect = new clipinfo_vector();

			foreach (var info in multiClipInfos)
			{
				if (info.Visible)
				{
					Range<double> adjustedBounds;

					if (ShouldClipToLimitsAndNotDisableForX(info))
					{
						adjustedBounds = GetAdjustedBoundsFromRangesWithinLimits(c_3dClipX.Value, info.XClipInfo.Limits);
					}
					else
					{
						adjustedBounds = GetAdjustedBoundsFromRangesWhichDisablesClippingAtLimits(
							c_3dClipX.Value, info.XClipInfo.Limits);
					}

					if (adjustedBounds.LowerBound != info.XClipInfo.Clip.LowerBound ||
						adjustedBounds.UpperBound != info.XClipInfo.Clip.UpperBound)
					{
						AddAdjustedRangeToClipInfoVect(vect, info, adjustedBounds);

						info.XClipInfo.Clip = adjustedBounds;
					}
				}
			}
			return vect;
		}

		private clipinfo_vector GetClipInfoVectorFromMultipleSelectionBasedOnCurrentYClipValues()
		{
			var vect = new clipinfo_vector();

			foreach (var info in multiClipInfos)
			{
				if (info.Visible)
				{
					Range<double> adjustedBounds;

					if (ShouldClipToLimitsAndNotDisableForY(info))
					{
						adjustedBounds = GetAdjustedBoundsFromRangesWithinLimits(c_3dClipY.Value, info.YClipInfo.Limits);
					}
					else
					{
						adjustedBounds = GetAdjustedBoundsFromRangesWhichDisablesClippingAtLimits(
							c_3dClipY.Value, info.YClipInfo.Limits);
					}

					if (adjustedBounds.LowerBound != info.YClipInfo.Clip.LowerBound ||
						adjustedBounds.UpperBound != info.YClipInfo.Clip.UpperBound)
					{
						AddAdjustedRangeToClipInfoVect(vect, info, adjustedBounds);

						info.YClipInfo.Clip = adjustedBounds;
					}
				}
			}
			return vect;
		}

		private clipinfo_vector GetClipInfoVectorFromMultipleSelectionBasedOnCurrentZClipValues()
		{
			var vect = new clipinfo_vector();

			foreach (var info in multiClipInfos)
			{
				if (info.Visible)
				{
					Range<double> adjustedBounds;

					if (ShouldClipToLimitsAndNotDisableForZ(info))
					{
						adjustedBounds = GetAdjustedBoundsFromRangesWithinLimits(c_3dClipZ.Value, info.ZClipInfo.Limits);
					}
					else
					{
						adjustedBounds = GetAdjustedBoundsFromRangesWhichDisablesClippingAtLimits(
							c_3dClipZ.Value, info.ZClipInfo.Limits);
					}

					if (adjustedBounds.LowerBound != info.ZClipInfo.Clip.LowerBound ||
						adjustedBounds.UpperBound != info.ZClipInfo.Clip.UpperBound)
					{
						AddAdjustedRangeToClipInfoVect(vect, info, adjustedBounds);

						info.ZClipInfo.Clip = adjustedBounds;
					}
				}
			}
			return vect;
		}

		/// <summary>
		/// Plain clip entry without rotation fields. It holds min and max plus the same identity
		/// fields that InfosMatch compares.
		/// </summary>
		private static void AddAdjustedRangeToClipInfoVect(clipinfo_vector vect, IItemClipInfo info, Range<double> adjustedRange)
		{
			using (var clip = new clip_info
			{
				IsPlane = info.IsPlane,
				Min = adjustedRange.LowerBound,
				Max = adjustedRange.UpperBound,
				Name = info.ContainerName,
				PrimaryGuid = info.PrimaryGuid,
				SecondaryGuid = info.SecondaryGuid
			})
			{
				vect.Add(clip);
			}
		}

		/// <summary>
		/// Clamps each bound into the limits independently and never reorders them. Example with
		/// limits [0,10]: clip [-5,3] gives [0,3]. Clip [12,15] gives [10,10], because both bounds
		/// end on the upper limit.
		/// </summary>
		private static Range<double> GetAdjustedBoundsFromRangesWithinLimits(Range<double> clip, Range<double> limits)
		{
			// Reset bounds if outside limits.
			var lowerBound = clip.LowerBound;
			var upperBound = clip.UpperBound;

			if (lowerBound <= limits.LowerBound)
			{
				lowerBound = limits.LowerBound;
			}
			else if (lowerBound >= limits.UpperBound)
			{
				lowerBound = limits.UpperBound;
			}

			if (upperBound >= limits.UpperBound)
			{
				upperBound = limits.UpperBound;
			}
			else if (upperBound <= limits.LowerBound)
			{
				upperBound = limits.LowerBound;
			}

			return Range.Create(lowerBound, upperBound);
		}

		/// <summary>
		/// Like clamping, except that a bound reaching its limit becomes -1e32, unless the two
		/// bounds are equal. Example with limits [0,10]: clip [2,10] gives [2,-1e32]. Clip [12,15]
		/// gives [10,-1e32]. Clip [10,10] stays [10,10].
		/// </summary>
		private static Range<double> GetAdjustedBoundsFromRangesWhichDisablesClippingAtLimits(Range<double> clip, Range<double> limits)
		{
			// This method is only used for non-voxel grids
			// Such that clipping is disabled at limits for these downward view types

			// Reset bounds if outside limits.
			var lowerBound = clip.LowerBound;
			var upperBound = clip.UpperBound;

			// Bounds differing will disable clipping at limits
			// Altering below will set the lower and or upper bounds to dummy values
			// Only do this if the new lower and upper bounds do not match each other

			if (upperBound != lowerBound && lowerBound <= limits.LowerBound)
			{
				// The upper-bound test below compares against this already replaced lower bound.
				// So clip [0,10] with limits [0,10] ends as [-1e32,-1e32].
				lowerBound = -1e32;
			}
			else if (lowerBound >= limits.UpperBound)
			{
				lowerBound = limits.UpperBound;
			}

			if (upperBound != lowerBound && upperBound >= limits.UpperBound)
			{
				upperBound = -1e32;
			}
			else if (upperBound <= limits.LowerBound)
			{
				upperBound = limits.LowerBound;
			}

			return Range.Create(lowerBound, upperBound);
		}

		#region Windows Forms Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on explicit disposal, not from a
			// finalizer.
			if (disposing)
			{
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code


        /// <summary>
        /// Child controls created in InitializeComponent. The three RotatedRangeControl fields must
        /// exist before the constructor attaches its handlers.
        /// </summary>
        Ixritra.GX.Controls.Separator separator1;
		Ixritra.GX.Controls.Separator sep1;
		Ixritra.GX.Controls.GroupBoxControl groupBoxControl1;
        RotatedRangeControl c_3dClipZ;
        RotatedRangeControl c_3dClipY;
        RotatedRangeControl c_3dClipX;


		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XYZClipControl));
			this.groupBoxControl1 = new Ixritra.GX.Controls.GroupBoxControl();
			this.separator1 = new Ixritra.GX.Controls.Separator();
			this.sep1 = new Ixritra.GX.Controls.Separator();
			this.c_3dClipZ = new RotatedRangeControl();
			this.c_3dClipY = new RotatedRangeControl();
			this.c_3dClipX = new RotatedRangeControl();
			this.groupBoxControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxControl1
			// 
			this.groupBoxControl1.Controls.Add(this.separator1);
			this.groupBoxControl1.Controls.Add(this.sep1);
			this.groupBoxControl1.Controls.Add(this.c_3dClipZ);
			this.groupBoxControl1.Controls.Add(this.c_3dClipY);
			this.groupBoxControl1.Controls.Add(this.c_3dClipX);
			resources.ApplyResources(this.groupBoxControl1, "groupBoxControl1");
			this.groupBoxControl1.Name = "groupBoxControl1";
			this.groupBoxControl1.TabStop = false;
			// 
			// separator1
			// 
			resources.ApplyResources(this.separator1, "separator1");
			this.separator1.Name = "separator1";
			// 
			// sep1
			// 
			resources.ApplyResources(this.sep1, "sep1");
			this.sep1.Name = "sep1";
			// 
			// c_3dClipZ
			// 
			resources.ApplyResources(this.c_3dClipZ, "c_3dClipZ");
			this.c_3dClipZ.AxisType = AxisType.Z;
			this.c_3dClipZ.Name = "c_3dClipZ";
			// 
			// c_3dClipY
			// 
			resources.ApplyResources(this.c_3dClipY, "c_3dClipY");
			this.c_3dClipY.AxisType = AxisType.Y;
			this.c_3dClipY.Name = "c_3dClipY";
			// 
			// c_3dClipX
			// 
			resources.ApplyResources(this.c_3dClipX, "c_3dClipX");
			this.c_3dClipX.AxisType = AxisType.X;
			this.c_3dClipX.Name = "c_3dClipX";
			// 
			// XYZClipControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBoxControl1);
			resources.ApplyResources(this, "$this");
			this.MaximumSize = new System.Drawing.Size(10000, 275);
			this.Name = "XYZClipControl";
			this.groupBoxControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Starts true, so child events fired during construction and before the first loader call
		/// are ignored. Each loader resets it to false in a finally block.
		/// </summary>
		private bool internalUpdate = true;

		public event EventHandler ClippingChanged;

		/// <summary>
		/// Raised with null event data and this control as sender. Subscribers must not read
		/// properties from the EventArgs.
		/// </summary>
		private void OnClippingChanged()
		{
			if (this.ClippingChanged != null)
				this.ClippingChanged(this, null);
		}

		/// <summary>
		/// Merges multiClipInfos through CommonClipInfo.CreateFromMultipleSelection and loads
		/// limits, values and options into all three controls while internalUpdate is set. Limits
		/// go in before values, as in the single-item path. Returns the merged info and requires
		/// multiClipInfos to be set.
		/// </summary>
		private CommonClipInfo CreateAndSetCommonClipInfoToControls()
		{
			internalUpdate = true;

			try
			{
				var vect = CommonClipInfo.CreateFromMultipleSelection(multiClipInfos);

				c_3dClipX.Limits = vect.XClipInfo.Limits;
				c_3dClipY.Limits = vect.YClipInfo.Limits;
				c_3dClipZ.Limits = vect.ZClipInfo.Limits;

				// Range may have dummies in it and should be replaced with limits
				c_3dClipX.Value = ClipUtil.ReplaceDummiesInRangeWithLimits(vect.XClipInfo.Limits, vect.XClipInfo.Clip);
				c_3dClipY.Value = ClipUtil.ReplaceDummiesInRangeWithLimits(vect.YClipInfo.Limits, vect.YClipInfo.Clip);
				c_3dClipZ.Value = ClipUtil.ReplaceDummiesInRangeWithLimits(vect.ZClipInfo.Limits, vect.ZClipInfo.Clip);

				c_3dClipX.SetOptions(vect.XClipInfo.UserDefined, vect.XClipInfo.Azimuth, vect.XClipInfo.Dip);
				c_3dClipY.SetOptions(vect.YClipInfo.UserDefined, vect.YClipInfo.Azimuth, vect.YClipInfo.Dip);
				c_3dClipZ.SetOptions(vect.ZClipInfo.UserDefined, vect.ZClipInfo.Azimuth, vect.ZClipInfo.Dip);

				return vect;
			}
			finally
			{
				internalUpdate = false;
			}  
		}

		/// <summary>
		/// Entry point for a multiple selection. The enumerable is stored and enumerated again on
		/// every later edit, so it must stay valid while the selection is shown. Returns
		/// HasSomeValidLimits of the merged info.
		/// </summary>
		public bool SetCommonClipRangeControls(IEnumerable<IItemClipInfo> clipInfos)
		{
			multiClipInfos = clipInfos;
			itemInfo = null;

			var commonClipInfo = CreateAndSetCommonClipInfoToControls();

			return commonClipInfo.HasSomeValidLimits();
		}

		/// <summary>
		/// Forwards the refresh to all three axis controls without changing any item data.
		/// </summary>
		public void RefreshAngledClipping()
		{
			c_3dClipX.RefreshAngledClipping();
			c_3dClipY.RefreshAngledClipping();
			c_3dClipZ.RefreshAngledClipping();
		}


        /// <summary>
        /// Entry point for a single selection. Options are loaded before ranges. info must not be
        /// null, because both helpers dereference itemInfo.
        /// </summary>
        public void SetClippingControlValuesFromClipInfo(IItemClipInfo info)
        {
            multiClipInfos = null;
            itemInfo = info;

            SetClippingOptionsFromClipInfo();
            SetRangeControlsFromClipInfo();
		}
		#endregion
	}
}
