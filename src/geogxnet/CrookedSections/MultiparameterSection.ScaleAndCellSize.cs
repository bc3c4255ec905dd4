/*
 * Derives the horizontal map scale, vertical exaggeration and default grid cell sizes for the
 * multiparameter section form from the view width and height, the section and elevation extents,
 * and unit scaling factors that bring coordinates and channel values to meters. Button handlers
 * fill these and the extent controls with computed defaults and show a message when an input is
 * missing. GetLineArraysAndValidity reads one line's X/Y, data, depth, elevation and topography
 * channels, then trims and prunes them together so they stay aligned index for index. The array
 * channel lists move channels between available and selected, save the selection as a semicolon
 * list in the settings group, and keep dataCh locked to the first selected channel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using GeoEngine.Core.GXNet;
using Ixritra.Core;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using System.Drawing;
using GeoEngine.UTF8.Interop;
using Ixritra.GX.GridUtils;
using Ionic.Zip;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.CrookedSections
{
    public partial class MultiparameterSection : BaseForm
    {
        /// <summary>
        /// Calculates the size of the top and bottom cells to be used for plotting.
        /// </summary>
        /// <param name="hDepthVA">This can be a depth array that is separate from the other parameter arrays. If there is no separate depth array, pass null for this parameter.</param>
        /// <param name="topCellSize">The calculated size of the top cell.</param>
        /// <param name="botCellSize">The calculated size of the bottom cell.</param>
        private void GetTopAndBottomCellSizes(CVA hDepthVA, out double topCellSize, out double botCellSize)
        {
            // Both outputs start at zero, so any spacing the code below cannot measure is returned
            // as zero.
            topCellSize = 0;
            botCellSize = 0;

            // Without a separate depth array, sizes come from the spacing of the first two and the
            // last two base values. For example, 20 columns with base values 0, 5, …, 95 give top
            // = |0 − 5| = 5 and bottom = |90 − 95| = 5.
            if (!IsSeparateDepthArray)
            {
                topCellSize = Math.Abs(arrayBaseVV.rGetReal(0) - arrayBaseVV.rGetReal(1));
                botCellSize = Math.Abs(arrayBaseVV.rGetReal(numberOfVAColumns - 2) - arrayBaseVV.rGetReal(numberOfVAColumns - 1));
            }
            else
            {
                // Only row 0 of hDepthVA is examined, copied into a temporary VV that is disposed
                // when the block ends.
                using (var depthVV = CVV.CreateExt(Constant.GS_DOUBLE, 0))
                {
                    hDepthVA.GetVV(0, 0, depthVV);

                    int length = depthVV.iLength();
                    // The index found here and the entry after it give one spacing. The check
                    // below keeps topDummy + 1 inside the VV.
                    int topDummy = depthVV.iFindDum(0, numberOfVAColumns - 1, 1, 0);
                    if (topDummy != -1 && topDummy < length - 1)
                    {
                        double v1 = depthVV.rGetReal(topDummy);
                        double v2 = depthVV.rGetReal(topDummy + 1);
                        if (v1 != Data.DoubleDummy && v2 != Data.DoubleDummy)
                        {
                            // Which output gets the difference depends on direction: v1 = 10 and
                            // v2 = 8 set topCellSize = 2, while v1 = 8 and v2 = 10 set botCellSize
                            // = 2.
                            if (v1 > v2) 
                                topCellSize = v1 - v2;
                            else
                                botCellSize = v2 - v1;
                        }
                        // Searches the same range with the last argument set to 1, and pairs the
                        // index found with the entry before it. The same direction rule decides
                        // which output is written, so it can overwrite the value set above.
                        int botDummy = depthVV.iFindDum(0, numberOfVAColumns - 1, 1, 1);
                        v1 = depthVV.rGetReal(botDummy);
                        v2 = depthVV.rGetReal(botDummy - 1);
                        if (v1 != Data.DoubleDummy && v2 != Data.DoubleDummy)
                        {
                            if (v1 > v2)
                                topCellSize = v1 - v2;
                            else
                                botCellSize = v2 - v1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Automatically calculate a horizontal scale so there will be a distance of length/10
        /// across one centimetre on the map. Limit the length to the default map width.
        /// </summary>
        /// <returns>The scale calculated.</returns>
        private double AutoScaleFromDefinedWidth()
        {
            // Uses the defined start/end extent when both are set and in order, for example start
            // 1000 and end 6000 give 5000. Otherwise the scale is based on sectionsMaxLength.
            double start = startHorizontalExtent.dGetValue();
            double end = endHorizontalExtent.dGetValue();
            double extent = (start == Data.DoubleDummy || end == Data.DoubleDummy || end < start) ? sectionsMaxLength : (end - start);
            return GetScale(extent);
        }

        /// <summary>
        /// Calculate a nice horizontal scale given an extent in meters.
        /// </summary>
        /// <param name="extent">A horizontal extent in meters.</param>
        /// <returns></returns>
        private double GetScale(double extent)
        {
            // Divides the extent, converted to meters by xyUnitsScaling, by ten times the view
            // width, then multiplies by 1000 and rounds up. For example, extent 5000 m and width
            // 50 give 5000 / 500 = 10, and 10 × 1000 gives a scale of 10000.
            double width = widthControl.dGetValue();

            // A dummy or zero width returns a dummy scale instead of dividing by zero.
            if (extent == Data.DoubleDummy || width == Data.DoubleDummy || width == 0)
                return Data.DoubleDummy;

            double scale = (extent * xyUnitsScaling) / (width * 10);
            // Math.Ceiling rounds fractional results up to the next whole number, so 10.0004 ×
            // 1000 becomes 10001.
            scale = Math.Ceiling(1000 * scale);
            return scale;
        }

        /// <summary>
        /// Calculates the number to use to scale the xyz units to meters.
        /// </summary>
        /// <param name="ipj">The projection with units to scale to meters.</param>
        /// <returns>The scaling value.</returns>
        private double GetUnitsScaling(CIPJ ipj)
        {
            // The projection's own scaling is used when it is defined. Only a dummy scaling falls
            // back to looking up the unit name it returned.
            double unitScaling = 1;
            string units = string.Empty;
            ipj.IGetUnits(ref unitScaling, ref units);

            if (unitScaling != Data.DoubleDummy)
                return unitScaling;

            return GetUnitsScaling(units);
        }

        /// <summary>
        /// Calculates the number to use to scale the channel units to meters.
        /// </summary>
        /// <param name="channelSymb">The symb number of the channel to scale.</param>
        /// <returns>The scaling value.</returns>
        private double GetChannelUnitsScaling(int channelSymb)
        {
            // The channel's unit string is looked up by name, so a channel with no units falls
            // through to the global default unit.
            string units = string.Empty;
            hDB.IGetChanUnit(channelSymb, ref units);
            return GetUnitsScaling(units);
        }

        /// <summary>
        /// Calculates the number to use to scale the given units to meters.
        /// </summary>
        /// <param name="units">The units to scale to meters.</param>
        /// <returns>The scaling value.</returns>
        private double GetUnitsScaling(string units)
        {
            // An empty unit name is replaced by the MONTAJ.DEFAULT_UNIT global setting before
            // lookup. The second argument of rUnitScale is 1.
            if (string.IsNullOrEmpty(units))
                CSYS.IiGlobal("MONTAJ.DEFAULT_UNIT", ref units);

            return CIPJ.rUnitScale(units, (double)1);
        }
        
        /// <summary>
        /// Writes a new exaggeration into verticalExaggerationControl based on the current
        /// horizontal scale and the vertical extent.
        /// </summary>
        private void ReCalculateVerticalExaggeration()
        {
            double bottom = bottomElevationControl.dGetValue();
            double top = topElevationControl.dGetValue();
            // Uses the defined top − bottom when both are set and top ≥ bottom, otherwise the
            // data's full vertical extent dataMaxVerticalExtent.
            double extent = (bottom == Data.DoubleDummy || top == Data.DoubleDummy || top < bottom) ? dataMaxVerticalExtent : (top - bottom);

            verticalExaggerationControl.SetValue(GetVerticalExaggeration(extent, horizontalScaleControl.dGetValue()));
        }

        /// <summary>
        /// Returns 1, meaning no exaggeration, when the extent, view height or scale is missing, or
        /// when the height is zero.
        /// </summary>
        private double GetVerticalExaggeration(double verticalExtent, double scale)
        {
            double height = heightControl.dGetValue();

            if (verticalExtent == Data.DoubleDummy || height == Data.DoubleDummy || height == 0 || scale == Data.DoubleDummy)
                return 1;

            // The height × 10 / 1000 term matches the width conversion in GetScale. For example,
            // scale 10000, height 20, extent 200 m and xyUnitsScaling 1 give 10000 × 20 × 10 /
            // 1000 / 200 = 10.
            double exag = scale * height * 10 / 1000 / verticalExtent / xyUnitsScaling;
            // The raw ratio is passed through CrookedSection.GetNiceVerticalExaggeration before it
            // is returned.
            exag = CrookedSection.GetNiceVerticalExaggeration(exag);
            return exag;
        }

        /// <summary>
        /// Uses the same formula as GetVerticalExaggeration with the exaggeration in place of the
        /// extent, so it gives the vertical extent that fits the view height. For example, scale
        /// 10000, height 20 and exaggeration 10 give 200.
        /// </summary>
        private double GetVerticalHeight(double scale, double verticalExaggeration)
        {
            double height = heightControl.dGetValue();

            // Unlike GetVerticalExaggeration, missing input here returns a dummy, not 1.
            if (verticalExaggeration == Data.DoubleDummy || height == Data.DoubleDummy || height == 0 || scale == Data.DoubleDummy)
                return Data.DoubleDummy;

            return scale * height * 10 / 1000 / verticalExaggeration / xyUnitsScaling;
        }

        private void ResetHorizontalExtentControls()
        {
            // Setting the extents to dummy makes AutoScaleFromDefinedWidth and the exaggeration
            // calculation fall back to the data's full extents.
            startHorizontalExtent.SetValue(Data.DoubleDummy);
            endHorizontalExtent.SetValue(Data.DoubleDummy);
        }

        private void ResetVerticalExtentControls()
        {
            topElevationControl.SetValue(Data.DoubleDummy);
            bottomElevationControl.SetValue(Data.DoubleDummy);
        }

        private void ResetExtentControls()
        {
            ResetHorizontalExtentControls();
            ResetVerticalExtentControls();
            // Refresh redraws the form after both sets of extent controls are cleared.
            Refresh();
        }
        /// <summary>
        /// Fills the horizontal scale from the view width and horizontal extent.
        /// </summary>
        private void editRealControlHorizontalScale_BtnClick(object sender, EventArgs e)
        {
            // Without a usable width, the form is expanded and switched to the map layout tab with
            // the width field focused, and the scale is left unchanged.
            if (widthControl.dGetValue() == Data.DoubleDummy || widthControl.dGetValue() == 0)
            {
                ExpandedState = true;
                tabControl1.SelectedTab = mapLayoutTab;
                widthControl.Focus();

                string msg = _("A value for the \"Map Layout: View width\" is required to calculate a default horizontal scale.");
                string txt = _("Calculate default horizontal scale");
                MessageBox.Show(msg, txt, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                horizontalScaleControl.SetCurrentValue(AutoScaleFromDefinedWidth());
            }
        }

        private void editRealControlHorizontalScale_Leave(object sender, EventArgs e)
        {
            horizontalScaleControl.ValidateControl(ControlErrorProvider);
        }

        /// <summary>
        /// Checks its three inputs in order (vertical extent, horizontal scale, view height) and
        /// stops at the first one that is missing, so the user is guided to fix one at a time.
        /// </summary>
        private void editRealControlVerticalExaggeration_BtnClick(object sender, EventArgs e)
        {
            string title = _("Calculate default vertical exaggeration");

            double bottom = bottomElevationControl.dGetValue();
            double top = topElevationControl.dGetValue();
            // Uses the same extent fallback as ReCalculateVerticalExaggeration, so the check below
            // tests the value that calculation will use.
            double extent = (bottom == Data.DoubleDummy || top == Data.DoubleDummy || top < bottom) ? dataMaxVerticalExtent : (top - bottom);

            //vertical extent
            if (Data.IsDummy(extent))
            {
                string msg = _("You must either define vertical extents or select data to calculate a default vertical exaggeration.");
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //scale
            if (Data.IsDummy(horizontalScaleControl.dGetValue()))
            {
                horizontalScaleControl.Focus();
                string msg = _("A value for the \"Horizontal scale\" is required to calculate a default vertical exaggeration.");
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //height
            if (Data.IsDummy(heightControl.dGetValue()) || heightControl.dGetValue() == 0)
            {
                // A missing or zero height opens the map layout tab and focuses the height field,
                // like the horizontal scale button does for the width.
                ExpandedState = true;
                tabControl1.SelectedTab = mapLayoutTab;
                heightControl.Focus();

                string msg = _("A value for the \"Map Layout: View height\" is required to calculate a default vertical exaggeration.");
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ReCalculateVerticalExaggeration();
            }
        }

        private void editRealControlVerticalExaggeration_Leave(object sender, EventArgs e)
        {
            verticalExaggerationControl.ValidateControl(ControlErrorProvider);
        }

        private void startHorizontalExtent_BtnClick(object sender, EventArgs e)
        {
            // The value is written even when sectionStart is a dummy, so in that case the control
            // is cleared before the error is shown.
            startHorizontalExtent.SetValue(sectionStart);
            if (sectionStart == Data.DoubleDummy)
            {
                MessageBox.Show(_("The section extents could not be calculated"), _("Calculate Horizontal Extent"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void endHorizontalExtent_BtnClick(object sender, EventArgs e)
        {
            endHorizontalExtent.SetValue(sectionEnd);
            if (sectionEnd == Data.DoubleDummy)
            {
                MessageBox.Show(_("The section extents could not be calculated"), _("Calculate Horizontal Extent"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies dataMinElevation into the bottom elevation control. As with the horizontal extent
        /// buttons, a dummy value is written before the error appears.
        /// </summary>
        private void bottomElevationControl_BtnClick(object sender, EventArgs e)
        {
            bottomElevationControl.SetValue(dataMinElevation);
            if (dataMinElevation == Data.DoubleDummy)
            {
                MessageBox.Show(_("The range in elevation could not be calculated"), _("Calculate Bottom Elevation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void topElevationControl_BtnClick(object sender, EventArgs e)
        {
            topElevationControl.SetValue(dataMaxElevation);
            if (dataMaxElevation == Data.DoubleDummy)
            {
                MessageBox.Show(_("The range in elevation could not be calculated"), _("Calculate Bottom Elevation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns false when fewer than two usable points remain. On true, every non-null array
        /// has the same length and index i refers to the same point in each of them. distVV
        /// receives the along-line distances.
        /// </summary>
        private bool GetLineArraysAndValidity(int lineSymb, CVV VVx, CVV VVy, CVV distVV, CVA dataVA, CVA depthVA, CVV elevVV, CVV topoVV)
        {
            // Get X/Y/Z/data channels
            hDB.GetChanVV(lineSymb, XCh, VVx);
            hDB.GetChanVV(lineSymb, YCh, VVy);
            // dataCh is -1 when no array channel is selected. In that case the data array plays no
            // part in the trimming below.
            if (dataCh != -1)
                hDB.GetChanVA(lineSymb, dataCh, dataVA);
            else
                dataVA = null;

            //depth array
            if (IsSeparateDepthArray && !string.IsNullOrEmpty(depthArray.strGetName()))
            {
                // The depth channel is locked only while it is read, then unlocked straight away.
                int depthSymb = FindAndLockChannel(depthArray.strGetName());

                hDB.GetChanVA(lineSymb, depthSymb, depthVA);
                // depthUnitsScaling is stored in a field, not a local, so the value stays on the
                // form after this call.
                depthUnitsScaling = GetChannelUnitsScaling(depthSymb);
                hDB.UnLockSymb(depthSymb);

                // Converts depths into x/y units using the factor depthUnitsScaling /
                // xyUnitsScaling with a zero offset. For example, depths in feet (scaling 0.3048)
                // on meter coordinates (1) are multiplied by 0.3048.
                depthVA.Trans(0.0, depthUnitsScaling / xyUnitsScaling);
            }
            else
            {
                depthVA = null;
            }

            //elevation channel
            if (!string.IsNullOrEmpty(elevationControl.strGetName()))
            {
                // The elevation channel follows the same lock, read, unlock and convert pattern as
                // the depth array, and its scaling is kept in elevationUnitsScaling.
                int elevationSymb = FindAndLockChannel(elevationControl.strGetName());

                elevationUnitsScaling = GetChannelUnitsScaling(elevationSymb);
                hDB.GetChanVV(lineSymb, elevationSymb, elevVV);
                hDB.UnLockSymb(elevationSymb);

                elevVV.Trans(0.0, elevationUnitsScaling / xyUnitsScaling);
            }
            else
            {
                elevVV = null;
            }

            // topography
            if ((plotTopOfSection.Checked || plotLocationSymbols.Checked) && (!string.IsNullOrEmpty(topographyControl.strGetName()) || !string.IsNullOrEmpty(elevationControl.strGetName())))
            {
                // Topography is read only when the top of section or location symbols are plotted.
                // If no topography channel is named, the elevation channel is used instead.
                string topo = topographyControl.strGetName();
                if (string.IsNullOrEmpty(topo))
                    topo = elevationControl.strGetName();

                int topoSymb = FindAndLockChannel(topo);
                double unitScaling = GetChannelUnitsScaling(topoSymb);
                hDB.GetChanVV(lineSymb, topoSymb, topoVV);
                hDB.UnLockSymb(topoSymb);

                // The topography scaling is a local, so unlike depth and elevation it is not kept
                // on the form.
                topoVV.Trans(0.0, unitScaling / xyUnitsScaling);
            }
            else
            {
                topoVV = null;
            }

            // size to XY without data
            int l = Math.Min(VVx.iLength(), VVy.iLength());

            //We also need to keep track of the depth and elevation channels
            //if we are going to strip out dummy values based on the X and Y channels
            if (dataVA != null)
                l = Math.Min(l, dataVA.iLen());
            if (depthVA != null)
                l = Math.Min(l, depthVA.iLen());
            if (elevVV != null)
                l = Math.Min(l, elevVV.iLength());

            // The common length is the minimum over X, Y, data, depth and elevation. Topography is
            // not part of the minimum but is still cut to it below.
            if (l < 2) return false;

            // Every array is cut to the same length l before dummies are searched, so one index
            // range can be applied to all of them.
            VVx.SetLen(l);
            VVy.SetLen(l);
            if (dataVA != null)
                dataVA.SetLn(l);
            if (depthVA != null)
                depthVA.SetLn(l);
            if (elevVV != null)
                elevVV.SetLen(l);
            if (topoVV != null)
                topoVV.SetLen(l);

            // remove head/tail dummies based on X,Y
            int start = CVVU.iFindDummy(VVx, 0, 1, 0, -1);
            // The first search gives the first index of the window to keep, and the second gives
            // the last. The window must hold at least two points or the line is rejected.
            if (start == -1) return false;
            int end = CVVU.iFindDummy(VVx, 1, 1, 0, -1);
            if (end - start < 1) return false;

            // Each later array searches only inside the current window, so the window narrows
            // until it holds valid values in X, Y and every array present.
            start = CVVU.iFindDummy(VVy, 0, 1, start, end);
            if (start == -1) return false;
            end = CVVU.iFindDummy(VVy, 1, 1, start, end);
            if (end - start < 1) return false;

            if (dataVA != null)
            {
                using (var fullDataVV = dataVA.GetFullVV())
                {
                    // The full VV lays the array out row by row, numberOfVAColumns values per row,
                    // so row indices are multiplied into element indices and the result is divided
                    // back. For example, start row 3 with 20 columns searches from element 60, and
                    // a hit at 65 gives row 65 / 20 = 3.
                    start = CVVU.iFindDummy(fullDataVV, 0, 1, start * numberOfVAColumns, end * numberOfVAColumns) / numberOfVAColumns;
                    if (start == -1) return false;
                    end = CVVU.iFindDummy(fullDataVV, 1, 1, start * numberOfVAColumns, end * numberOfVAColumns) / numberOfVAColumns;
                    if (end - start < 1) return false;
                }
            }

            if (depthVA != null)
            {
                using (var depthVV = depthVA.GetFullVV())
                {
                    start = CVVU.iFindDummy(depthVV, 0, 1, start * numberOfVAColumns, end * numberOfVAColumns) / numberOfVAColumns;
                    if (start == -1) return false;
                    end = CVVU.iFindDummy(depthVV, 1, 1, start * numberOfVAColumns, end * numberOfVAColumns) / numberOfVAColumns;
                    if (end - start < 1) return false;
                }
            }

            if (elevVV != null)
            {
                start = CVVU.iFindDummy(elevVV, 0, 1, start, end);
                if (start == -1) return false;
                end = CVVU.iFindDummy(elevVV, 1, 1, start, end);
                if (end - start < 1) return false;
            }

            // Arrays are only shifted and cut when the window does not already cover all l points.
            if (start != 0 || end != l - 1)
            {
                // For example, l = 100, start = 5 and end = 89 give 85 points. Elements 5 to 89
                // are copied down to 0 to 84.
                l = end - start + 1;

                // When start is 0 the data is already in place, so only the lengths need cutting.
                if (start != 0)
                {
                    VVx.Copy2(0, VVx, start, l);
                    VVy.Copy2(0, VVy, start, l);
                    if (dataVA != null)
                        dataVA.Copy2(0, 0, dataVA, start, 0, l, numberOfVAColumns);
                    if (depthVA != null)
                        depthVA.Copy2(0, 0, depthVA, start, 0, l, numberOfVAColumns);
                    if (elevVV != null)
                        elevVV.Copy2(0, elevVV, start, l);
                    if (topoVV != null)
                        topoVV.Copy2(0, topoVV, start, l);
                }

                VVx.SetLen(l);
                VVy.SetLen(l);
                if (dataVA != null)
                    dataVA.SetLn(l);
                if (depthVA != null)
                    depthVA.SetLn(l);
                if (elevVV != null)
                    elevVV.SetLen(l);
                if (topoVV != null)
                    topoVV.SetLen(l);
            }

            // remove any dummies in both XY
            double x0 = (VVx.rGetFidStart() != Data.DoubleDummy) ? VVx.rGetFidStart() : 0.0;
            // Fiducial start and increment default to 0 and 1 when undefined. The same values are
            // used for both X and Y.
            double dx = (VVx.rGetFidIncr() != Data.DoubleDummy) ? VVx.rGetFidIncr() : 1.0;
            double y0 = x0;
            double dy = dx;

            // distVV gets the distance along the line at each point, and a dummy wherever the
            // distance cannot be computed.
            CVVU.Distance(VVx, VVy, distVV, x0, dx, y0, dy);
            CVVU.DummyRepeat(distVV, 0);
            // Points are pruned only when dummies remain after DummyRepeat.
            if (distVV.iCountDummies(0, -1) > 0)
            {
                // Every array is pruned against distVV while it still holds its dummies. distVV is
                // cleaned last because it is the reference for pruning, and cleaning it earlier
                // would misalign the arrays.
                CVVU.Prune(VVx, distVV, 0);
                CVVU.Prune(VVy, distVV, 0);
                if (dataVA != null)
                    CVAU.Prune(dataVA, distVV, 0);
                if (depthVA != null)
                    CVAU.Prune(depthVA, distVV, 0);
                if (elevVV != null)
                    CVVU.Prune(elevVV, distVV, 0);
                if (topoVV != null)
                    CVVU.Prune(topoVV, distVV, 0);
                CVVU.RemoveDummy(distVV);
            }
            // Pruning can leave fewer than two points, which is rejected as well.
            if (distVV.iLength() < 2) return false;

            return true;
        }

        /// <summary>
        /// When the array base is not depth, gives the mean spacing of arrayBaseVV. Otherwise gives
        /// the mean spacing between depth values along rows of the depth array. Either result is
        /// rounded to three decimals, or a dummy is returned when no spacing can be found.
        /// </summary>
        public double DefaultCellSizeZ(CVA DepthVA)
        {
            double defaultCellSize = Data.DoubleDummy;
            CVA depthVA = null;
            int depthSymb = -1;
            try
            {
                if (arrayBaseType != ELEVATION_BASE_TYPE.DEPTH)
                {
                    // Needs at least two base values to form one interval.
                    int basevvLength = arrayBaseVV.iLength();
                    if (basevvLength > 1)
                    {
                        double v1 = arrayBaseVV.rGetReal(0);
                        double v2 = arrayBaseVV.rGetReal(basevvLength - 1);
                        if (v1 != Data.DoubleDummy && v2 != Data.DoubleDummy)
                        {
                            // Divides the first-to-last range by the number of intervals. For
                            // example, 20 values from 0 to 95 give 95 / 19 = 5.
                            defaultCellSize = Math.Abs(v1 - v2) / (basevvLength - 1);
                            defaultCellSize = CMATH.rRound(defaultCellSize, 3);
                        }
                    }
                }
                else
                {
                    string depthArrayName = depthArray.strGetName();
                    if (depthArrayName.Length > 0)
                    {
                        // With no array passed in, the depth channel of longestLineSymb is read
                        // into a new array under a read-only lock that waits without limit.
                        if (DepthVA == null)
                        {
                            // A missing depth channel returns a dummy early. depthSymb is still
                            // -1, so the finally block does not unlock anything.
                            depthSymb = hDB.FindChan(depthArrayName);
                            if (depthSymb == -1) return Data.DoubleDummy;
                            hDB.LockSymb(depthSymb, Constant.DB_LOCK_READONLY, Constant.DB_WAIT_INFINITY);

                            depthVA = CVA.CreateExt(Constant.GS_DOUBLE, 0, numberOfVAColumns);
                            hDB.GetChanVA(longestLineSymb, depthSymb, depthVA);
                        }
                        else
                        {
                            // An array passed in belongs to the caller. The finally block only
                            // disposes an array this method created.
                            depthVA = DepthVA;
                        }

                        if (depthVA.iLen() > 0)
                        {
                            using (var valueVV = CVV.CreateExt(Constant.GS_DOUBLE, 0))
                            {
                                int lines = depthVA.iLen();
                                int rows = depthVA.iCol();
                                double tot = 0;
                                int count = 0;
                                for (int i = 0; i < lines; i++)
                                {
                                    depthVA.GetVV(i, 0, valueVV);
                                    // The first and last indices found in each row bound the
                                    // stretch that is measured. A row whose two indices are equal
                                    // adds nothing.
                                    int firstDummy = valueVV.iFindDum(0, rows - 1, 1, 0);
                                    if (firstDummy != -1)
                                    {
                                        int lastDummy = valueVV.iFindDum(0, rows - 1, 1, 1);
                                        if (firstDummy != lastDummy)
                                        {
                                            double v1 = valueVV.rGetReal(firstDummy);
                                            double v2 = valueVV.rGetReal(lastDummy);
                                            tot += Math.Abs(v1 - v2);
                                            // tot sums the depth ranges and count sums the number
                                            // of column steps, so the result is a weighted mean.
                                            // For example, rows giving 50 over 10 steps and 30
                                            // over 5 steps give 80 / 15 ≈ 5.333.
                                            count += (lastDummy - firstDummy);
                                        }
                                    }
                                }
                                if (count > 0)
                                {
                                    defaultCellSize = tot / count;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // The finally block releases the lock and any array created here, including after
                // the early return or an exception.
                if (depthSymb != -1)
                    hDB.UnLockSymb(depthSymb);
                if (DepthVA == null && depthVA != null)
                    depthVA.Dispose();
            }
            // The result is rounded to three decimals only when it is not a dummy.
            if (defaultCellSize != Data.DoubleDummy)
            {
                defaultCellSize = CMATH.rRound(defaultCellSize, 3);
            }
            return defaultCellSize;
        }

        /// <summary>
        /// Combines the X cell size, held in defaultCellSizeX, with the Z cell size from
        /// DefaultCellSizeZ.
        /// </summary>
        public double DefaultCellSize(CVA depthVA)
        {
            double cellSizeX = defaultCellSizeX;
            double cellSizeZ = DefaultCellSizeZ(depthVA);

            double cellSize;
            // When only one size is known, that size is used. When both are known, their geometric
            // mean is used: for example, X = 20 and Z = 5 give √100 = 10.
            if (cellSizeX == Data.DoubleDummy && cellSizeZ == Data.DoubleDummy)
                cellSize = Data.DoubleDummy;
            else if (cellSizeX == Data.DoubleDummy)
                cellSize = cellSizeZ;
            else if (cellSizeZ == Data.DoubleDummy)
                cellSize = cellSizeX;
            else
                cellSize = Math.Sqrt(cellSizeX * cellSizeZ);

            cellSize = CMATH.rRound(cellSize, 3);
            return cellSize;
        }

        /// <summary>
        /// Enables the cell size and advanced option controls to match the display method, compared
        /// in upper case.
        /// </summary>
        private void EnableDisableAdvancedOptionsButtonBasedOnGriddingMethod()
        {
            string displayMethod = comboBoxControlDisplayMethod.strGetValue().ToUpper();
            // Every display method other than PIXEL_PLOT and NONE counts as gridding and gets cell
            // size inputs.
            bool griddingSelected = !displayMethod.Equals("PIXEL_PLOT") && !displayMethod.Equals("NONE");
            bool griddingMethodHasOptions = displayMethod.Equals("MINCURV_GRIDDING");
            bool griddingMethodHasOptions3 = displayMethod.Equals("IDW_GRIDDING");
            bool griddingMethodHasOptions4 = griddingMethodHasOptions || griddingMethodHasOptions3;

            advancedGriddingOptionsButton.Enabled = griddingMethodHasOptions4;
            advancedGriddingOptionsButton.Visible = griddingMethodHasOptions4;

            // Without gridding, both cell sizes are cleared to dummy as well as disabled.
            if (!griddingSelected)
            {
                editRealControlCellSizeX.SetValue(Data.DoubleDummy);
                editRealControlCellSizeZ.SetValue(Data.DoubleDummy);
            }

            editRealControlCellSizeX.Enabled = griddingSelected;
            // Z is disabled for minimum curvature, and editRealControlCellSizeX_Leave then copies
            // X into it.
            editRealControlCellSizeZ.Enabled = griddingSelected && !griddingMethodHasOptions;
        }

        private void MinimumCurvatureAdvancedOptionsDialog()
        {
            var mcao = new MinimumCurvatureAdvancedOptions();
            mcao.DataRange = dataRange;
            // Passes dataRange and the current X cell size to the minimum curvature options dialog
            // before it runs.
            mcao.CellSize = editRealControlCellSizeX.dGetValue();
            mcao.Run();
        }

        /// <summary>
        /// The IDW options dialog is run with no values passed from this form.
        /// </summary>
        private void IDWGriddingAdvancedOptionsDialog()
        {
            var idw = new IDWGriddingAdvancedOptions();
            idw.Run();
        }

        /// <summary>
        /// Builds "prefix_line_channel", or "line_channel" when the prefix is empty, then adds a
        /// suffix for the gridding method. For example, prefix S, line L10, channel cond and
        /// MINCURV_GRIDDING give "S_L10_cond_MC.grd(GRD)". Other methods get no suffix.
        /// </summary>
        public string CreateDefaultGridFileName(string displayMethod, string line, string channel)
        {
            string channelName;
            if (!string.IsNullOrEmpty(mapPrefix.strGetValue()))
                channelName = string.Format(TranslateForm._n("{0}_{1}_{2}"), mapPrefix.strGetValue(), line, channel);
            else
                channelName = string.Format(TranslateForm._n("{0}_{1}"), line, channel);
            
            // The method is compared as passed, without upper-casing, unlike
            // EnableDisableAdvancedOptionsButtonBasedOnGriddingMethod.
            if (displayMethod.Equals(TranslateForm._n("MINCURV_GRIDDING")))
                channelName = string.Format(TranslateForm._n("{0}_MC.grd(GRD)"), channelName);
            else
            if (displayMethod.Equals(TranslateForm._n("IDW_GRIDDING")))
                channelName = string.Format(TranslateForm._n("{0}_IDW.grd(GRD)"), channelName);
            else
            if (displayMethod.Equals(TranslateForm._n("DIRECT_GRIDDING")))
                channelName = string.Format(TranslateForm._n("{0}_DG.grd(GRD)"), channelName);

            return channelName;
        }

        private void comboBoxControlDisplayMethod_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignored while isConstructing is set, so filling the combo box during setup does not
            // reset controls.
            if (isConstructing) return;
            EnableDisableAdvancedOptionsButtonBasedOnGriddingMethod();
        }

        private void editRealControlCellSizeX_BtnClick(object sender, EventArgs e)
        {
            double cellSize;
            // With Z enabled the X button fills only X from defaultCellSizeX. With Z disabled it
            // fills both with the combined size from DefaultCellSize.
            if (editRealControlCellSizeZ.Enabled)
            {
                cellSize = defaultCellSizeX;
                if (cellSize == -1E32)
                {
                    MessageBox.Show(_("Unable to calculate default cell size in X - unable to calculate distances along the line"), _("Default cell size - X"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                editRealControlCellSizeX.SetValue(cellSize);
            }
            else
            {
                cellSize = DefaultCellSize(null);
                if (cellSize == -1E32)
                {
                    string msg = _("Unable to calculate a default cell size. You may need to define an elevation channel.");
                    MessageBox.Show(msg, _("Calculate Default Cell Size"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    editRealControlCellSizeX.SetValue(cellSize);
                }
                // Z is given the same value as X so that the two stay equal.
                editRealControlCellSizeZ.SetValue(cellSize);
            }
        }

        private void editRealControlCellSizeZ_BtnClick(object sender, EventArgs e)
        {
            // Passing null makes DefaultCellSizeZ read the depth array of the longest line itself.
            double cellSize = DefaultCellSizeZ(null);
            if (cellSize == -1E32)
            {
                string msg = _("Unable to calculate a default cell size. You may need to define an elevation channel.");
                MessageBox.Show(msg, _("Calculate Default Cell Size"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            editRealControlCellSizeZ.SetValue(cellSize);
        }

        private void editRealControlCellSizeX_Leave(object sender, EventArgs e)
        {
            if (!editRealControlCellSizeZ.Enabled)
            {
                //gridding method requires that the GridZ value is the same as the GridX value
                double cellSize = editRealControlCellSizeX.dGetValue();
                editRealControlCellSizeZ.SetValue(cellSize);
            }
        }

        private void advancedGriddingOptionsButton_Click(object sender, EventArgs e)
        {
            string displayMethod = comboBoxControlDisplayMethod.strGetValue().ToUpper();
            if (displayMethod.Equals("MINCURV_GRIDDING"))
            {
                MinimumCurvatureAdvancedOptionsDialog();
            }
            else if (displayMethod.Equals("IDW_GRIDDING"))
            {
                IDWGriddingAdvancedOptionsDialog();
            }
            else
            {
                MessageBox.Show(_("No advanced options for this display method."));
            }
        }

        /// <summary>
        /// Rebuilds both lists from the database's array channels. Names containing "depth" or
        /// "elev" are left out, and the rest are stored in lower case.
        /// </summary>
        private void PopulateArrayChannelList()
        {
            notSelectedChannels.Items.Clear();
            selectedChannels.Items.Clear();

            using (CLST lst = CLST.Create(128))
            {
                hDB.ArrayLST(lst);

                for (int i = 0; i < lst.iSize(); i++)
                {
                    string text = string.Empty;
                    lst.GtItem(0, i, ref text);
                    if (!text.ToLower().Contains(TranslateForm._n("depth")) && !text.ToLower().Contains(TranslateForm._n("elev")))
                        notSelectedChannels.Items.Add(text.ToLower());
                }
            }

            // The saved selection is restored before the base properties are checked. The
            // validation message is discarded here.
            LoadArrayChannelsFromINI();

            String msg;
            GetAndValidateArrayBaseProperties(out msg);
        }

        private void LoadArrayChannelsFromINI()
        {
            //iterate through selected channels, check if in the not selected list
            string str = string.Empty;
            // SELECTED_CHANNELS holds names separated by ';', as written by
            // SaveArrayChannelsToINI.
            CSYS.GtString(ini.GroupName, "SELECTED_CHANNELS", ref str);
            string[] cList = str.Split(';');
            for (int i = 0; i < cList.Length; i++)
            {
                string channel = cList[i].ToLower();
                // Because the available names are stored in lower case, matching ignores case.
                // Saved channels that are no longer in the database are skipped.
                if (notSelectedChannels.Items.Contains(channel))
                {
                    selectedChannels.Items.Add(cList[i]);
                    notSelectedChannels.Items.Remove(channel);
                }
            }
            
            GetGridDisplayValuesFromINI();
        }

        /// <summary>
        /// Writes each selected name followed by ';'. For example, a and b give "a;b;". The
        /// trailing empty entry that Split produces on reading matches nothing in the list.
        /// </summary>
        private void SaveArrayChannelsToINI()
        {
            string str = string.Empty;
            foreach (object item in selectedChannels.Items)
            {
                str = string.Format(TranslateForm._n("{0}{1};"), str, item.ToString());
            }
            CSYS.SetString(ini.GroupName, "SELECTED_CHANNELS", str);
        }

        /// <summary>
        /// Moves the highlighted available channels to the selected list, but only when they all
        /// share one column count that also matches the channels already selected.
        /// </summary>
        private void addButton_MouseClick(object sender, MouseEventArgs e)
        {
            List<object> items = new List<object>();
            if (notSelectedChannels.SelectedItems.Count == 0)
                return;

            // numColumnsInItemsToAdd returns -1 when the highlighted channels have different
            // column counts.
            int num = numColumnsInItemsToAdd();
            if (num == -1)
            {
                MessageBox.Show(_("Selected items must all have the same number of array channel columns"), _("Unable to add selected channels"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                notSelectedChannels.SelectedItems.Clear();
                return;
            }
            else if (selectedChannels.Items.Count > 0 && numberOfVAColumns != num)
            {
                string msg = string.Format(_("The selected channels have {0} array columns, but the newly selected items have {1}"), numberOfVAColumns, num);
                MessageBox.Show(msg, _("Unable to add selected channels"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                notSelectedChannels.SelectedItems.Clear();
                return;
            }

            // Items are copied to a separate list first, because removing them from the available
            // list while enumerating SelectedItems would change that collection mid-loop.
            foreach (object s in notSelectedChannels.SelectedItems)
            {
                selectedChannels.Items.Add(s);
                items.Add(s);
            }

            foreach (object item in items)
            {
                notSelectedChannels.Items.Remove(item);
            }
            notSelectedChannels.SelectedItems.Clear();

            //Calculate base type with new addition
            //If the base type is ELEVATION and an elevation is selected, change to measured
            //If the base type is DEPTH and a depth is selected, change to measured
            string msg2;
            // A failed base validation only warns, and the channels stay added.
            if (!GetAndValidateArrayBaseProperties(out msg2))
            {
                MessageBox.Show(msg2, _("Selected channel error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // UpdateDataChannel runs before numberOfVAColumns is set to the new count, and the
            // depth and grid display controls are refreshed after it.
            UpdateDataChannel();

            //Store the number of columns being displayed for future validation
            numberOfVAColumns = num;

            //Populate the Depth array dropdown with depth arrays
            PopulateDepthControl();

            //Grid Display Channel
            UpdateGridDisplayChannel();

            //Stacked columns
            EnableDisableStackedControls();
        }

        /// <summary>
        /// Keeps dataCh either -1 or the read-only locked symbol of the first selected channel.
        /// </summary>
        private void UpdateDataChannel()
        {
            // The previous lock is released before a new channel is locked, so only one data
            // channel is held at a time.
            if (dataCh != -1)
            {
                hDB.UnLockSymb(dataCh);
                dataCh = -1;
            }

            if (selectedChannels.Items.Count > 0)
            {
                dataCh = hDB.FindChan(selectedChannels.Items[0].ToString());
                hDB.LockSymb(dataCh, Constant.DB_LOCK_READONLY, Constant.DB_WAIT_INFINITY);
            }
        }
    }
}
