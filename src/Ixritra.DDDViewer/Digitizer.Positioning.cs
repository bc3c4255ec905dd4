/*
 * Keeps the reference-plane controls, the 3D view and its render settings in step, and handles a
 * drillhole given by a collar point and a target point on that plane. UpdatePositioningControls
 * copies the plane's anchor, move step and angles into the up-down controls. It then calls
 * UpdatePositioningRenderSettings, which reads those control values back into a fresh
 * render-settings object. SetDHPointsOnReferencePlane parses the collar and target boxes and can
 * take collar Z from a grid file. It writes both points to the view and then derives planned
 * length, azimuth and dip from the points the view reports. The value -1e32 marks a missing
 * coordinate throughout, and m_renderSettings is disposed and fetched again before each change is
 * pushed to the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Controls;



namespace Ixritra.DDDViewer
{
    public partial class Digitizer : TranslateUserControl, I3DViewInteracter
    {
        /// <summary>
        /// Does nothing unless a reference plane exists and is switched on.
        /// m_internalUpDownControlsEditing stays true across all the control writes below and is
        /// cleared before the render settings are rebuilt from the controls.
        /// </summary>
        public void UpdatePositioningControls()
        {
            if (m_referencePlane != null)
            {
                if (m_referencePlane.IsOn)
                {
                    m_internalUpDownControlsEditing = true;

                    // Update anchors
                    decimal anchorvalueX = (decimal)m_referencePlane.Anchor.X;
                    decimal anchorvalueY = (decimal)m_referencePlane.Anchor.Y;
                    decimal anchorvalueZ = (decimal)m_referencePlane.Anchor.Z;

                    // Each anchor is clamped into its control's Minimum..Maximum, because a
                    // NumericUpDown throws ArgumentOutOfRangeException when Value is set outside
                    // that range. For example, with Maximum 1000 an anchor X of 1500 shows as
                    // 1000, and that clamped 1000 is what later reaches the render settings.
                    if (anchorvalueX < anchorXUpDownControl.Minimum)
                    {
                        anchorXUpDownControl.Value = anchorXUpDownControl.Minimum;
                    }
                    else
                    {
                        if (anchorvalueX > anchorXUpDownControl.Maximum)
                        {
                            anchorXUpDownControl.Value = anchorXUpDownControl.Maximum;
                        }
                        else
                        {
                            anchorXUpDownControl.Value = anchorvalueX;
                        }
                    }

                    if (anchorvalueY < anchorYUpDownControl.Minimum)
                    {
                        anchorYUpDownControl.Value = anchorYUpDownControl.Minimum;
                    }
                    else
                    {
                        if (anchorvalueY > anchorYUpDownControl.Maximum)
                        {
                            anchorYUpDownControl.Value = anchorYUpDownControl.Maximum;
                        }
                        else
                        {
                            anchorYUpDownControl.Value = anchorvalueY;
                        }
                    }

                    if (anchorvalueZ < anchorZUpDownControl.Minimum)
                    {
                        anchorZUpDownControl.Value = anchorZUpDownControl.Minimum;
                    }
                    else
                    {
                        if (anchorvalueZ > anchorZUpDownControl.Maximum)
                        {
                            anchorZUpDownControl.Value = anchorZUpDownControl.Maximum;
                        }
                        else
                        {
                            anchorZUpDownControl.Value = anchorvalueZ;
                        }
                    }

                    // Update Move plane by control
                    double dRealXMin = -1e32, dRealYMin = -1e32, dRealZMin = -1e32;
                    double dRealXMax = -1e32, dRealYMax = -1e32, dRealZMax = -1e32;

                    // The six bounds are filled by reference. The rest of this block reads only
                    // the values the view writes back.
                    m_view.DDDView.GetRealVolume(ref dRealXMin, ref dRealYMin, ref dRealZMin,
                        ref dRealXMax, ref dRealYMax, ref dRealZMax);

                    // The move-by range runs from 0 to the largest box dimension. For X 0..200, Y
                    // 0..50 and Z -100..0 the extents are 200, 50 and 100, so Maximum becomes 200.
                    double dWidth = dRealXMax - dRealXMin;
                    double dLength = dRealYMax - dRealYMin;
                    double dHeight = dRealZMax - dRealZMin;
                    movePlaneByUpDownControl.Minimum = 0;
                    movePlaneByUpDownControl.Maximum = (decimal)Math.Max(dWidth, Math.Max(dLength, dHeight));

                    // The step size comes from the span between the lowest minimum and the highest
                    // maximum over all three axes. With the bounds above this is -100..200, a span
                    // of 300, so the increment is 1.0. A span of 0.5 would give 0.1, and a span of
                    // 0.005 would give 0.001.
                    double dMinimumView = Math.Min(dRealXMin, Math.Min(dRealYMin, dRealZMin));
                    double dMaximumView = Math.Max(dRealXMax, Math.Max(dRealYMax, dRealZMax));
                    double dTotalViewSize = dMaximumView - dMinimumView;

                    if (dTotalViewSize <= 0.01)
                    {
                        movePlaneByUpDownControl.Increment = (decimal)0.001;
                    }
                    else if (dTotalViewSize <= 0.1)
                    {
                        movePlaneByUpDownControl.Increment = (decimal)0.01;
                    }
                    else if (dTotalViewSize <= 1)
                    {
                        movePlaneByUpDownControl.Increment = (decimal)0.1;
                    }
                    else
                    {
                        movePlaneByUpDownControl.Increment = (decimal)1.0;
                    }

                    // The value shown is the smallest of the three per-axis move increments. It is
                    // forced into 0..Maximum so the assignment cannot throw. Increments (5, 2, 10)
                    // show 2, and (-1, 3, 4) show 0.
                    double dMoveBy = Math.Min(m_referencePlane.MoveIncrement.X, Math.Min(m_referencePlane.MoveIncrement.Y,
                        m_referencePlane.MoveIncrement.Z));

                    if (dMoveBy < 0)
                    {
                        dMoveBy = 0;
                    }

                    if (dMoveBy > (double)movePlaneByUpDownControl.Maximum)
                    {
                        dMoveBy = (double)movePlaneByUpDownControl.Maximum;
                    }

                    movePlaneByUpDownControl.Value = (decimal)dMoveBy;

                    // Update rotation values
                    double dAngleX = m_referencePlane.Angles.X;
                    double dAngleY = m_referencePlane.Angles.Y;
                    double dAngleZ = m_referencePlane.Angles.Z;

                    // Z is normalised once. A negative angle gets 360 added, so -30 becomes 330,
                    // and an angle above 360 keeps its remainder, so 450 becomes 90. Exactly 360
                    // stays 360.
                    if (dAngleZ < 0)
                    {
                        dAngleZ = 360 + dAngleZ;
                    }
                    else if (dAngleZ > 360)
                    {
                        dAngleZ = dAngleZ % 360;
                    }

                    // When the plane and the control both already hold ±90, the control is left
                    // untouched. A control showing -90 therefore keeps -90 even if the plane
                    // reports 90, and the other way round.
                    if ((dAngleX == 90 || dAngleX == -90) && (rotateAroundXUpDownControl.Value == 90 || rotateAroundXUpDownControl.Value == -90))
                    {
                        // To support oblique view for north-south oriented profiles.
                    }
                    else
                    {
                        rotateAroundXUpDownControl.Value = (decimal)dAngleX;
                    }

                    rotateAroundYUpDownControl.Value = (decimal)dAngleY;

                    // The same rule holds for Z with 0 and 360. A control at 360 is not reset to 0
                    // when the plane reports 0.
                    if ((dAngleZ == 0 || dAngleZ == 360) && (rotateAroundZUpDownControl.Value == 0 || rotateAroundZUpDownControl.Value == 360))
                    {
                        // To support oblique view for left-right oriented profiles.
                    }
                    else
                    {
                        rotateAroundZUpDownControl.Value = (decimal)dAngleZ;
                    }

                    // The flag must be cleared here, before the two calls below, so that the
                    // render-settings update runs as an ordinary change.
                    m_internalUpDownControlsEditing = false;

                    // The render settings are built from the control values, not from the plane.
                    // Clamped anchors and kept ±90 or 0/360 angles are therefore what the view
                    // receives.
                    UpdatePositioningRenderSettings();
                    UpdateAnchorControlsEnability();
                }
            }
        }

        /// <summary>
        /// Runs only while the plane exists and is on. The previous render-settings object is
        /// disposed before a new one is fetched from the view. Anchors and angles are read from the
        /// up-down controls, while points and azimuth data come from the plane. Nothing reaches the
        /// view until SetRenderSettings at the end.
        /// </summary>
        private void UpdatePositioningRenderSettings()
        {
            if (m_referencePlane != null)
            {
                if (m_referencePlane.IsOn)
                {
                    if (m_renderSettings != null)
                    {
                        m_renderSettings.Dispose();
                    }

                    m_renderSettings = m_view.GetRenderSettings();
                    m_renderSettings.ReferencePlaneAnchorX = (double)anchorXUpDownControl.Value;
                    m_renderSettings.ReferencePlaneAnchorY = (double)anchorYUpDownControl.Value;
                    m_renderSettings.ReferencePlaneAnchorZ = (double)anchorZUpDownControl.Value;

                    // Indexes 0 to 2 are read here and from m_originalReferencePlaneThreePoints
                    // below, so both lists must hold at least three points.
                    List<Point3d> threePointsOnPlane = m_referencePlane.ThreePointsOnPlane;
                    m_renderSettings.ReferencePlaneP1X = threePointsOnPlane[0].X;
                    m_renderSettings.ReferencePlaneP1Y = threePointsOnPlane[0].Y;
                    m_renderSettings.ReferencePlaneP1Z = threePointsOnPlane[0].Z;

                    m_renderSettings.ReferencePlaneP2X = threePointsOnPlane[1].X;
                    m_renderSettings.ReferencePlaneP2Y = threePointsOnPlane[1].Y;
                    m_renderSettings.ReferencePlaneP2Z = threePointsOnPlane[1].Z;

                    m_renderSettings.ReferencePlaneP3X = threePointsOnPlane[2].X;
                    m_renderSettings.ReferencePlaneP3Y = threePointsOnPlane[2].Y;
                    m_renderSettings.ReferencePlaneP3Z = threePointsOnPlane[2].Z;

                    // The original three points are sent next to the current ones, so the view
                    // receives both the plane's starting definition and its present position.
                    m_renderSettings.ReferencePlaneOriginalP1X = m_originalReferencePlaneThreePoints[0].X;
                    m_renderSettings.ReferencePlaneOriginalP1Y = m_originalReferencePlaneThreePoints[0].Y;
                    m_renderSettings.ReferencePlaneOriginalP1Z = m_originalReferencePlaneThreePoints[0].Z;

                    m_renderSettings.ReferencePlaneOriginalP2X = m_originalReferencePlaneThreePoints[1].X;
                    m_renderSettings.ReferencePlaneOriginalP2Y = m_originalReferencePlaneThreePoints[1].Y;
                    m_renderSettings.ReferencePlaneOriginalP2Z = m_originalReferencePlaneThreePoints[1].Z;

                    m_renderSettings.ReferencePlaneOriginalP3X = m_originalReferencePlaneThreePoints[2].X;
                    m_renderSettings.ReferencePlaneOriginalP3Y = m_originalReferencePlaneThreePoints[2].Y;
                    m_renderSettings.ReferencePlaneOriginalP3Z = m_originalReferencePlaneThreePoints[2].Z;

                    m_renderSettings.ReferencePlaneAngleX = (double)rotateAroundXUpDownControl.Value;
                    m_renderSettings.ReferencePlaneAngleY = (double)rotateAroundYUpDownControl.Value;
                    m_renderSettings.ReferencePlaneAngleZ = (double)rotateAroundZUpDownControl.Value;

                    m_renderSettings.ReferencePlaneAzimuthVectorX = m_referencePlane.AzimuthVector.X;
                    m_renderSettings.ReferencePlaneAzimuthVectorY = m_referencePlane.AzimuthVector.Y;
                    m_renderSettings.ReferencePlaneAzimuthVectorZ = m_referencePlane.AzimuthVector.Z;

                    m_renderSettings.ReferencePlaneAzimuthP1X = m_referencePlane.AzimuthP1.X;
                    m_renderSettings.ReferencePlaneAzimuthP1Y = m_referencePlane.AzimuthP1.Y;
                    m_renderSettings.ReferencePlaneAzimuthP1Z = m_referencePlane.AzimuthP1.Z;

                    m_renderSettings.ReferencePlaneAzimuthP2X = m_referencePlane.AzimuthP2.X;
                    m_renderSettings.ReferencePlaneAzimuthP2Y = m_referencePlane.AzimuthP2.Y;
                    m_renderSettings.ReferencePlaneAzimuthP2Z = m_referencePlane.AzimuthP2.Z;

                    m_view.SetRenderSettings(m_renderSettings);
                }
            }
        }

        /// <summary>
        /// The order of steps matters. Both points are first reset to -1e32 in the view and in the
        /// render settings, so a box that later fails to parse leaves a missing point instead of
        /// the previous one. Deviations are cleared unless the caller opts out, and the boxes are
        /// then parsed and written back. Planned length, and optionally azimuth and dip, are
        /// derived last from what the view holds.
        /// </summary>
        private void SetDHPointsOnReferencePlane(bool bClearDeviations = true, bool bUpdateAzimuthAndDip = true)
        {
            SetDHCollarPointOnReferencePlane(-1e32, -1e32, -1e32, bSaveToSettings: true);
            SetDHTargetPointOnReferencePlane(-1e32, -1e32, -1e32, bSaveToSettings: true);

            if (bClearDeviations)
            {
                m_referencePlane.ClearDHDeviations();
                deviationTable.Rows.Clear();
                m_deviations.Clear();
            }

            // In grid mode the collar Z box is first set to -1e32. The
            // m_internalSelectedPointsEditing flag is raised only around this programmatic write.
            if (collarZFromGridCheckBox.Checked)
            {
                m_internalSelectedPointsEditing = true;
                collarZBox.SetCurrentValue(-1e32);
                m_internalSelectedPointsEditing = false;
            }

            string strCollarX = collarXBox.strCurrentValue();
            string strCollarY = collarYBox.strCurrentValue();
            string strCollarZ = collarZBox.strCurrentValue();

            double dCollarX;
            // Text that does not parse becomes -1e32, so an empty or malformed box produces a
            // point that bIsPointValid rejects.
            if (!Double.TryParse(strCollarX, out dCollarX))
                dCollarX = -1e32;

            double dCollarY;
            if (!Double.TryParse(strCollarY, out dCollarY))
                dCollarY = -1e32;

            double dCollarZ;
            if (!Double.TryParse(strCollarZ, out dCollarZ))
                dCollarZ = -1e32;

            // The grid lookup runs only when both X and Y parsed and grid mode is checked. A
            // lookup that returns -1e32 leaves dCollarZ at -1e32 and the Z box unchanged.
            if (dCollarX != -1e32 && dCollarY != -1e32 && collarZFromGridCheckBox.Checked)
            {
                dCollarZ = GetZFromGrid(collarZFromGridBox.CurrentValue(), dCollarX, dCollarY);

                if (dCollarZ != -1e32)
                {
                    m_internalSelectedPointsEditing = true;
                    collarZBox.SetCurrentValue(dCollarZ);
                    m_internalSelectedPointsEditing = false;
                    m_lastCollarZ = dCollarZ;
                }
            }

            // This call saves the collar, the grid flag and the grid name to the render settings
            // through the default bSaveToSettings.
            SetDHCollarPointOnReferencePlane(dCollarX, dCollarY, dCollarZ);

            string strTargetX = targetXBox.strCurrentValue();
            string strTargetY = targetYBox.strCurrentValue();
            string strTargetZ = targetZBox.strCurrentValue();

            // The collar variables are reused for the target coordinates. The collar values have
            // already been passed on above, so from here on only the target values matter.
            if (!Double.TryParse(strTargetX, out dCollarX))
                dCollarX = -1e32;

            if (!Double.TryParse(strTargetY, out dCollarY))
                dCollarY = -1e32;

            if (!Double.TryParse(strTargetZ, out dCollarZ))
                dCollarZ = -1e32;

            SetDHTargetPointOnReferencePlane(dCollarX, dCollarY, dCollarZ);

            Point3d collarPoint, targetPoint;
            // The points are read back from the view rather than taken from the locals, so the
            // checks below see exactly what the view stored.
            GetDHPoints(out collarPoint, out targetPoint);
            // Loading deviations is enabled only when both points are valid. The table follows the
            // checkbox only while the checkbox itself is enabled, and is disabled otherwise.
            bool bEnableDeviationLoad = bIsPointValid(collarPoint) && bIsPointValid(targetPoint);
            deviationCheckBox.Enabled = bEnableDeviationLoad;

            if (deviationCheckBox.Enabled == true)
            {
                SetDeviationTableEnability(deviationCheckBox.Checked);
            }
            else
            {
                SetDeviationTableEnability(false);
            }

            m_view.RedrawNow();

            UpdateDHPropertiesFromDHPoints();

            // UpdateDHTargetPointFromDHCollarPointAzimuthDipPlannedLength passes false here. The
            // azimuth and dip that produced the target are then not replaced by values computed
            // back from it.
            if (bUpdateAzimuthAndDip == true)
            {
                UpdateDHAzimuthAndDipFromDHPoints();
            }
        }

        /// <summary>
        /// The point is always sent to the view and always recorded in m_oldCollar*. Only when
        /// bSaveToSettings is true does it also go into the render settings, together with the grid
        /// checkbox state and the selected grid name.
        /// </summary>
        private void SetDHCollarPointOnReferencePlane(double dX, double dY, double dZ, bool bSaveToSettings = true)
        {
            m_view.DDDView.SetDHCollarPointOnReferencePlane(dX, dY, dZ);

            if (bSaveToSettings)
            {
                if (m_renderSettings != null)
                {
                    m_renderSettings.Dispose();
                }

                m_renderSettings = m_view.GetRenderSettings();
                m_renderSettings.ReferencePlaneDHCollarPointX = dX;
                m_renderSettings.ReferencePlaneDHCollarPointY = dY;
                m_renderSettings.ReferencePlaneDHCollarPointZ = dZ;
                m_renderSettings.ReferencePlaneDHCalculateCollarZFromGridFlag = collarZFromGridCheckBox.Checked;
                m_renderSettings.ReferencePlaneDHCollarZGrid = collarZFromGridBox.CurrentValue();
                m_view.SetRenderSettings(m_renderSettings);
            }

            m_oldCollarXValue = dX;
            m_oldCollarYValue = dY;
            m_oldCollarZValue = dZ;
        }

        /// <summary>
        /// Works like the collar setter, with no grid fields. The m_oldTarget* fields are updated
        /// whether or not the render settings are saved.
        /// </summary>
        private void SetDHTargetPointOnReferencePlane(double dX, double dY, double dZ, bool bSaveToSettings = true)
        {
            m_view.DDDView.SetDHTargetPointOnReferencePlane(dX, dY, dZ);

            if (bSaveToSettings)
            {
                if (m_renderSettings != null)
                {
                    m_renderSettings.Dispose();
                }

                m_renderSettings = m_view.GetRenderSettings();
                m_renderSettings.ReferencePlaneDHTargetPointX = dX;
                m_renderSettings.ReferencePlaneDHTargetPointY = dY;
                m_renderSettings.ReferencePlaneDHTargetPointZ = dZ;
                m_view.SetRenderSettings(m_renderSettings);
            }

            m_oldTargetXValue = dX;
            m_oldTargetYValue = dY;
            m_oldTargetZValue = dZ;
        }

        /// <summary>
        /// Returns -1e32 in three cases: the file does not exist, the open or lookup throws (the
        /// exception is swallowed), or the grid has no value at the point. Only the last case shows
        /// a message box. The grid is disposed in finally on both the success path and the failure
        /// path.
        /// </summary>
        private double GetZFromGrid(string gridFile, double dX, double dY)
        {
            double dZ = -1e+32;
            string gridFilePath = gridFile;

            // Everything from the last '(' onward is removed for the existence check, so a name
            // such as a.grd(x) is checked as a.grd. OpenReadOnly still receives the unmodified
            // string.
            if (gridFilePath.Contains('('))
            {
                gridFilePath = gridFilePath.Remove(gridFilePath.LastIndexOf('('));
            }

            if (System.IO.File.Exists(gridFilePath))
            {
                Ixritra.Core.IGrid loadedGrid = null;

                try
                {
                    loadedGrid = Ixritra.Core.Grid.OpenReadOnly(gridFile);
                    dZ = loadedGrid.GetValueAtPoint(new Ixritra.Core.Point2D(dX, dY));

                    if (dZ == -1e+32)
                    {
                        MessageBox.Show(@_("Grid Z value does not exist for this X,Y location."),
                            @_("Collar Z from Grid"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }
                catch
                {
                    dZ = -1e+32;
                }
                finally
                {
                    if (loadedGrid != null)
                    {
                        loadedGrid.Dispose();
                    }
                }
            }

            return dZ;
        }

        /// <summary>
        /// Both outputs start as all -1e32. They stay that way when there is no view or no DDDView,
        /// so callers can always run bIsPointValid on the results.
        /// </summary>
        private void GetDHPoints(out Point3d collarPoint, out Point3d targetPoint)
        {
            collarPoint = new Point3d(-1e+32, -1e+32, -1e+32);
            targetPoint = new Point3d(-1e+32, -1e+32, -1e+32);

            if (m_view != null)
            {
                if (m_view.DDDView != null)
                {
                    double dCollarX = -1e+32, dCollarY = -1e+32, dCollarZ = -1e+32;
                    double dTargetX = -1e+32, dTargetY = -1e+32, dTargetZ = -1e+32;

                    m_view.DDDView.GetDHCollarPointOnReferencePlane(ref dCollarX, ref dCollarY, ref dCollarZ);
                    m_view.DDDView.GetDHTargetPointOnReferencePlane(ref dTargetX, ref dTargetY, ref dTargetZ);

                    collarPoint = new Point3d(dCollarX, dCollarY, dCollarZ);
                    targetPoint = new Point3d(dTargetX, dTargetY, dTargetZ);
                }
            }
        }

        /// <summary>
        /// Computes the target from the collar, azimuth, dip and planned length, then writes it
        /// back through the target boxes. The planned length box holds the total including the
        /// extend-by length, so a positive extension is subtracted first. For example, with a
        /// planned length of 120 and an extension of 20, the target is placed 100 along the line.
        /// The box later shows 100 + 20 = 120 again through GetCurrentPlannedLength.
        /// </summary>
        private void UpdateDHTargetPointFromDHCollarPointAzimuthDipPlannedLength()
        {
            if (m_view != null)
            {
                if (m_view.DDDView != null)
                {
                    Point3d collarPoint, targetPoint;
                    GetDHPoints(out collarPoint, out targetPoint);

                    double dAzimuth = (double)collarAzimuthUpDownControl.Value;
                    double dDip = (double)collarDipUpDownControl.Value;
                    double dPlannedLength = (double)plannedLengthBox.Value;
                    double dExtendLength = extendByBox.CurrentValue();

                    if (dExtendLength != -1e+32)
                    {
                        if (dExtendLength > 0)
                        {
                            dPlannedLength = dPlannedLength - dExtendLength;
                        }
                    }


                    if (bIsPointValid(collarPoint) && dAzimuth != -1e+32 && dDip != -1e+32 && dPlannedLength != -1e+32)
                    {
                        // The collar Z used here is the one the view holds. m_iDHDecimalPlaces is
                        // passed for the three coordinate arguments.
                        DHMath.D3Point targetLoc = DHMath.CalculateTargetLocationFromDipAzimuthAndPlannedDepth(
                            new DHMath.D3Point { dX = collarPoint.X, dY = collarPoint.Y, dZ = collarPoint.Z }, dDip, dAzimuth, dPlannedLength,
                            1, m_iDHDecimalPlaces, m_iDHDecimalPlaces, m_iDHDecimalPlaces);
                        Point3d newTargetPoint = new Point3d(targetLoc.dX, targetLoc.dY, targetLoc.dZ);

                        if (bIsPointValid(newTargetPoint))
                        {
                            targetXBox.SetCurrentValue(newTargetPoint.X);
                            targetYBox.SetCurrentValue(newTargetPoint.Y);
                            targetZBox.SetCurrentValue(newTargetPoint.Z);

                            // m_lastCollarZ records the collar Z this target was computed from.
                            m_lastCollarZ = collarPoint.Z;

                            // When deviations are in use the table is read before the points are
                            // reset. SetDHPointsOnReferencePlane is called with bClearDeviations
                            // false, so the deviations are kept.
                            if (deviationCheckBox.Checked == true)
                            {
                                ReadDeviationTable();
                            }

                            // The boxes were just filled, so this re-parses the collar and target
                            // and stores both. Azimuth and dip are not recomputed.
                            SetDHPointsOnReferencePlane(bClearDeviations: false, bUpdateAzimuthAndDip: false);

                            // The target is then written into the render settings once more, using
                            // the unparsed computed coordinates.
                            if (m_renderSettings != null)
                            {
                                m_renderSettings.Dispose();
                            }

                            m_renderSettings = m_view.GetRenderSettings();
                            m_renderSettings.ReferencePlaneDHTargetPointX = newTargetPoint.X;
                            m_renderSettings.ReferencePlaneDHTargetPointY = newTargetPoint.Y;
                            m_renderSettings.ReferencePlaneDHTargetPointZ = newTargetPoint.Z;
                            m_view.SetRenderSettings(m_renderSettings);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The length box is emptied and saving is disabled first. Both stay that way unless the
        /// view reports valid collar and target points.
        /// </summary>
        private void UpdateDHPropertiesFromDHPoints()
        {
            plannedLengthBox.SetCurrentValue(-1e+32);
            saveDrillholeButton.Enabled = false;

            if (m_view != null)
            {
                if (m_view.DDDView != null)
                {
                    Point3d collarPoint, targetPoint;
                    GetDHPoints(out collarPoint, out targetPoint);

                    if (bIsPointValid(collarPoint) && bIsPointValid(targetPoint))
                    {
                        double dPlannedLength = GetCurrentPlannedLength(collarPoint, targetPoint);

                        if (dPlannedLength != -1e+32)
                        {
                            plannedLengthBox.SetCurrentValue(dPlannedLength);
                        }

                        saveDrillholeButton.Enabled = true;
                    }
                }
            }
        }



        /// <summary>
        /// Reads both points from the view and delegates to the two-point overload. The result is
        /// -1e32 if either point is missing.
        /// </summary>
        private double GetCurrentPlannedLength()
        {
            double dPlannedLength = -1e+32;
            Point3d collarPoint, targetPoint;
            GetDHPoints(out collarPoint, out targetPoint);
            dPlannedLength = GetCurrentPlannedLength(collarPoint, targetPoint);

            return dPlannedLength;
        }

        /// <summary>
        /// Gets the straight planned depth between the points from CalculatePlannedDepth, then adds
        /// a positive extend-by length. A distance of 100 with an extension of 20 gives 120. An
        /// extension of -1e32, zero or less than zero is ignored. Invalid points return -1e32
        /// without a calculation.
        /// </summary>
        private double GetCurrentPlannedLength(Point3d collarPoint, Point3d targetPoint)
        {
            double dPlannedLength = -1e+32;

            if (bIsPointValid(collarPoint) && bIsPointValid(targetPoint))
            {
                DHMath.D3Point collarLoc = new DHMath.D3Point { dX = collarPoint.X, dY = collarPoint.Y, dZ = collarPoint.Z };
                DHMath.CalculatePlannedDepth(collarLoc,
                    new DHMath.D3Point { dX = targetPoint.X, dY = targetPoint.Y, dZ = targetPoint.Z }, m_iDHDecimalPlaces, out dPlannedLength);

                double extendByLength = extendByBox.CurrentValue();

                if (extendByLength != -1e+32)
                {
                    if (extendByLength > 0)
                    {
                        dPlannedLength = dPlannedLength + extendByLength;
                    }
                }
            }

            return dPlannedLength;
        }

        /// <summary>
        /// Appends the coordinate-system unit in parentheses to four captions, for example Location
        /// (ft). An empty unit, or one containing the unknown marker, falls back to the default
        /// unit. The thickness label's text changes width, so ShiftControls is called with the
        /// label and its box afterwards.
        /// </summary>
        private void UpdateLabelsWithCoordSysUnits()
        {
            string unitLabel = string.Empty;

            string locationText = @_("Location");
            string propertiesText = @_("Properties");
            string planePositionText = @_("Anchor Point");
            string thicknessText = @_("Thickness");

            unitLabel = m_view.DocView.GetCoordinateSystemUnit();

            if (string.IsNullOrEmpty(unitLabel) || unitLabel.ToLower().Contains(_n("unknown")))
            {
                unitLabel = _n("m");
            }

            locationText = string.Format(_n("{0} ({1})"), locationText, unitLabel);
            propertiesText = string.Format(_n("{0} ({1})"), propertiesText, unitLabel);
            planePositionText = string.Format(_n("{0} ({1})"), planePositionText, unitLabel);
            thicknessText = string.Format(_n("{0} ({1})"), thicknessText, unitLabel);

            dhLocationLabel.Text = locationText;
            dhPropertiesLabel.Text = propertiesText;
            planePositionLabel.Text = planePositionText;

            clipSectionThicknessLabel.Text = string.Format(_n("{0}:"), thicknessText);
            ShiftControls(clipSectionThicknessLabel, clipSectionThicknessBox, true);
        }

        /// <summary>
        /// m_internalUpDownControlsEditing is held for every write in this method. With two valid
        /// points the computed azimuth and dip are shown and both controls are enabled. In every
        /// other case, including a missing view, both controls are set to 0 and disabled.
        /// </summary>
        private void UpdateDHAzimuthAndDipFromDHPoints()
        {
            m_internalUpDownControlsEditing = true;

            bool bUpdated = false;

            if (m_view != null)
            {
                if (m_view.DDDView != null)
                {
                    Point3d collarPoint, targetPoint;
                    GetDHPoints(out collarPoint, out targetPoint);

                    if (bIsPointValid(collarPoint) && bIsPointValid(targetPoint))
                    {
                        double dAzimuth = -1e+32, dDip = -1e+32;
                        DHMath.D3Point collarLoc = new DHMath.D3Point { dX = collarPoint.X, dY = collarPoint.Y, dZ = collarPoint.Z };
                        DHMath.CalculateDipAndAzimuth(collarLoc, new DHMath.D3Point { dX = targetPoint.X, dY = targetPoint.Y, dZ = targetPoint.Z },
                            1, m_iDHDecimalPlaces, m_iDHDecimalPlaces, out dDip, out dAzimuth);

                        collarAzimuthUpDownControl.Value = (decimal)dAzimuth;
                        collarDipUpDownControl.Value = (decimal)dDip;
                        collarAzimuthUpDownControl.Enabled = true;
                        collarDipUpDownControl.Enabled = true;
                        bUpdated = true;
                    }
                }
            }

            if (bUpdated == false)
            {
                collarAzimuthUpDownControl.Value = 0;
                collarDipUpDownControl.Value = 0;
                collarAzimuthUpDownControl.Enabled = false;
                collarDipUpDownControl.Enabled = false;
            }

            m_internalUpDownControlsEditing = false;
        }

        /// <summary>
        /// A point is valid only if none of its coordinates equals -1e32 exactly. Any other value,
        /// including a very large negative one, counts as present.
        /// </summary>
        private bool bIsPointValid(Point3d p)
        {
            if (-1e32 != p.X && -1e32 != p.Y && -1e32 != p.Z)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The screen-point overload treats -2147483647 in either coordinate as missing.
        /// </summary>
        private bool bIsPointValid(Ixritra.Core.Point2I p)
        {
            if (-2147483647 != p.X && -2147483647 != p.Y)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false when there is no view or no DDDView. Otherwise the answer comes from the
        /// view's own test.
        /// </summary>
        private bool bIsPointOnReferencePlane(Point3d p)
        {
            bool bIsPointOnReferencePlaneResult = false;

            if (m_view != null)
            {
                if(m_view.DDDView != null)
                {
                    bIsPointOnReferencePlaneResult = m_view.DDDView.bIsPointOnReferencePlane(p.X, p.Y, p.Z);
                }
            }

            return bIsPointOnReferencePlaneResult;
        }

        /// <summary>
        /// Every value is rounded to two decimals before comparing. A point lies on a face when one
        /// coordinate matches that axis's minimum or maximum and the other two lie inside their
        /// ranges. In a box of 0..100 per axis, (100.004, 50, 20) rounds onto the X maximum and
        /// returns true, while (50, 50, 50) matches no face and returns false.
        /// </summary>
        private bool bIsPointOnViewBoxSide(Point3d p)
        {
            bool bIsPointOnViewBoxSideResult = false;

            if (m_view != null)
            {
                if (m_view.DDDView != null)
                {
                    double dRealXMin = -1e32, dRealYMin = -1e32, dRealZMin = -1e32;
                    double dRealXMax = -1e32, dRealYMax = -1e32, dRealZMax = -1e32;

                    m_view.DDDView.GetRealVolume(ref dRealXMin, ref dRealYMin, ref dRealZMin,
                        ref dRealXMax, ref dRealYMax, ref dRealZMax);

                    if ((Math.Round(p.X, 2) == Math.Round(dRealXMin, 2) || Math.Round(p.X, 2) == Math.Round(dRealXMax, 2)) &&
                        Math.Round(dRealYMin, 2) <= Math.Round(p.Y, 2) && Math.Round(p.Y, 2) <= Math.Round(dRealYMax, 2) &&
                        Math.Round(dRealZMin, 2) <= Math.Round(p.Z, 2) && Math.Round(p.Z, 2) <= Math.Round(dRealZMax, 2))
                    {
                        bIsPointOnViewBoxSideResult = true;
                    }
                    else if ((Math.Round(p.Y, 2) == Math.Round(dRealYMin, 2) || Math.Round(p.Y, 2) == Math.Round(dRealYMax, 2)) &&
                        Math.Round(dRealXMin, 2) <= Math.Round(p.X, 2) && Math.Round(p.X, 2) <= Math.Round(dRealXMax, 2) &&
                        Math.Round(dRealZMin, 2) <= Math.Round(p.Z, 2) && Math.Round(p.Z, 2) <= Math.Round(dRealZMax, 2))
                    {
                        bIsPointOnViewBoxSideResult = true;
                    }
                    else if ((Math.Round(p.Z, 2) == Math.Round(dRealZMin, 2) || Math.Round(p.Z, 2) == Math.Round(dRealZMax, 2)) &&
                        Math.Round(dRealYMin, 2) <= Math.Round(p.Y, 2) && Math.Round(p.Y, 2) <= Math.Round(dRealYMax, 2) &&
                        Math.Round(dRealXMin, 2) <= Math.Round(p.X, 2) && Math.Round(p.X, 2) <= Math.Round(dRealXMax, 2))
                    {
                        bIsPointOnViewBoxSideResult = true;
                    }
                }
            }

            return bIsPointOnViewBoxSideResult;
        }

        /// <summary>
        /// Recursively bisects a screen segment to collect up to three plane points. Each call
        /// samples the plane at the segment's integer midpoint and then searches the left half,
        /// followed by the right half if more points are still needed. Recursion ends when three or
        /// more points are held or the half-length drops below 5 pixels, which means a segment
        /// shorter than 10 pixels. For (0,0)-(100,0) the samples fall at x = 50, 25, 12, and so on.
        /// </summary>
        private void GetPlanePoints(Ixritra.Core.Point2I lineStartPoint, Ixritra.Core.Point2I lineEndPoint, 
            ref List<Point3d> pointsOnPlane, ref bool insideView)
        {
            Ixritra.Core.Point2I lineMidPoint = new Ixritra.Core.Point2I(
                (lineStartPoint.X + lineEndPoint.X) / 2, (lineStartPoint.Y + lineEndPoint.Y) / 2);

            double lineMidPointDistance = Math.Sqrt(Math.Pow((double)(lineEndPoint.X - lineStartPoint.X), 2) +
                Math.Pow((double)(lineEndPoint.Y - lineStartPoint.Y), 2)) / 2;

            // This check comes before any sampling, so a filled list or a short segment costs
            // nothing more.
            if (pointsOnPlane.Count > 2 || lineMidPointDistance < 5)
            {
                return;
            }

            Point3d selectedPoint = m_referencePlane.SelectPointAt(lineMidPoint.X, lineMidPoint.Y);

            if (bIsPointValid(selectedPoint))
            {
                pointsOnPlane.Add(selectedPoint);

                // After a successful sample with fewer than three points, the same midpoint is
                // sampled once more. If that second sample fails while only one point is held,
                // insideView is set and this call returns without visiting either half.
                if (pointsOnPlane.Count < 3)
                {
                    selectedPoint = m_referencePlane.SelectPointAt(lineMidPoint.X, lineMidPoint.Y);

                    if (bIsPointValid(selectedPoint))
                    {
                        pointsOnPlane.Add(selectedPoint);
                    }
                    else
                    {
                        if (pointsOnPlane.Count == 1)
                        {
                            insideView = true;
                            return;
                        }
                    }
                }
            }

            // The left half is searched before the right. The right half is skipped if the left
            // one already completed the three points.
            if (pointsOnPlane.Count < 3)
            {
                GetPlanePoints(lineStartPoint, lineMidPoint, ref pointsOnPlane, ref insideView);

                if (pointsOnPlane.Count < 3)
                {
                    GetPlanePoints(lineMidPoint, lineEndPoint, ref pointsOnPlane, ref insideView);
                }
            }

        }
    }
}
