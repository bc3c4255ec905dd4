using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Media;

using Ixritra.GX;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.DotNetTools;
using Ixritra.Core;


namespace Ixritra.DDDViewer
{
  /// <summary>
  /// Partial class Digitizer, having anything to do with the 3D view programmatic selection and manipulation of a reference plane
  /// </summary>
  public partial class Digitizer : TranslateUserControl, I3DViewInteracter
  {
    #region ===== IMPLEMENTS: I3DView region

    #region I3DViewInteracter Members

    /// <summary>
    /// For I3DViewInteracter implementation, this function implements changing the plane's position when
    /// points are being selected on the 3D view.
    /// </summary>
    /// <param name="x">x coordinate at which to select a point on the 3D view</param>
    /// <param name="y">y coordinate at which to select a point on the 3D view</param>
    /// <param name="modifierKeys">The keys being held down, usually Keys.None or Keys.Shift</param>
    public void SelectOn3DView(int x, int y, Keys modifierKeys)
    {
      // Every entry point into the plane returns early when the plane is missing or switched off,
      // because with no shown plane there is no position, mode or surface to act on.
      if ((null == m_referencePlane) || (false == m_referencePlane.IsOn)) { return; }

      if (ReferencePlane.ReferencePlaneMode.SelectingPoint == m_referencePlane.Mode)
      {
        // If the collar point is Z from grid, then initialize the last collar Z to a dummy value
        if (m_selectingCollarPoint) { m_lastCollarZ = -1e+32; }

        // A second click on the same screen pixel as the last accepted pick is ignored, so
        // repeated clicks in one place do not reset the deviations each time.
        if ((x != m_lastSelectedDHPoint.X) || (y != m_lastSelectedDHPoint.Y))
        {
          Point3d p = m_referencePlane.SelectPointAt(x, y);
          // -1e+32 is the dummy value this code uses for "no value". A coordinate equal to it
          // means the click missed the plane, so nothing is cleared or changed.
          if (-1e+32 != p.X && -1e+32 != p.Y && -1e+32 != p.Z)
          {
            // Clearly define the selected points as changing since the global "editing" state won't change out since
            // the actual selected DH points do not control the global "editing" state
            m_view.DDDView.ClearSelectedPointsOnReferencePlane();
            // Deviations are tied to the old collar and target pair, so the plane, the table and
            // the backing list are all cleared together. If only some are cleared they fall out of
            // step.
            m_referencePlane.ClearDHDeviations();
            deviationTable.Rows.Clear();
            m_deviations.Clear();
            // While this is true, the box updates below are handled as internal edits and do not
            // fire the normal editing response. It must be reset before the points are read back
            // below.
            m_internalSelectedPointsEditing = true;

            // If this is the first double click, pick the collar point
            if (m_selectingCollarPoint)
            {
              collarXBox.SetCurrentValue(p.X);
              collarYBox.SetCurrentValue(p.Y);
              m_lastCollarZ = p.Z;
              if (collarZFromGridCheckBox.Checked)
              {
                // The Z box shows the dummy value until the grid gives a height. If the grid has
                // no value at this X/Y, the collar is not placed on the plane and Z stays unset.
                collarZBox.SetCurrentValue(-1e+32);
                double gridZ = GetZFromGrid(collarZFromGridBox.CurrentValue(), p.X, p.Y);
                if (gridZ != -1e+32)
                {
                  collarZBox.SetCurrentValue(gridZ);
                  m_lastCollarZ = gridZ;
                  // The collar takes the grid height, not the plane height, so it can sit off the
                  // plane surface.
                  SetDHCollarPointOnReferencePlane(p.X, p.Y, gridZ, true);
                }
              }
              else
              {
                collarZBox.SetCurrentValue(p.Z);
                SetDHCollarPointOnReferencePlane(p.X, p.Y, p.Z, true);
              }
            }
            else // Pick the target point
            {
              targetXBox.SetCurrentValue(p.X);
              targetYBox.SetCurrentValue(p.Y);
              targetZBox.SetCurrentValue(p.Z);
              SetDHTargetPointOnReferencePlane(p.X, p.Y, p.Z, true);
            }

            // Restore the global "editing" state
            m_internalSelectedPointsEditing = false;

            // Properties are refreshed before azimuth and dip, in this order, after the editing
            // flag is reset.
            UpdateDHPropertiesFromDHPoints();
            UpdateDHAzimuthAndDipFromDHPoints();

            // Defined if deviation check box will be enabled or not.  Need to query the values, since the global "editing"
            // state has been restored and flag m_selectionState is not valid yet.
            Point3d collarPoint = new Point3d();
            Point3d targetPoint = new Point3d();
            GetDHPoints(out collarPoint, out targetPoint);
            // The deviation table can only be used once both collar and target hold valid points.
            // A first collar pick alone leaves it disabled.
            bool bThereAreValidPoints = bIsPointValid(collarPoint) && bIsPointValid(targetPoint);
            deviationCheckBox.Enabled = bThereAreValidPoints;
            if (deviationCheckBox.Enabled)
              SetDeviationTableEnability(deviationCheckBox.Checked);
            else
              SetDeviationTableEnability(false);

            // The pixel is only recorded for picks that hit the plane, so a click that missed the
            // plane can be tried again on the same pixel.
            m_lastSelectedDHPoint = new Ixritra.Core.Point2I(x, y);

            return;
          }
        }
      }
      else if (ReferencePlane.ReferencePlaneMode.SelectingDigitizedLineSegment == m_referencePlane.Mode)
      {
        m_referencePlane.SelectLineSegmentAt(x, y);
      }
      else if (ReferencePlane.ReferencePlaneMode.DefiningPlane == m_referencePlane.Mode)
      {
        // Drawing the line takes two clicks. The first fills the start point and the second fills
        // the end point. A point counts as unset while bIsPointValid rejects it, which is how the
        // reset values below behave.
        if (false == bIsPointValid(m_startPointForDefiningPlane))
        {
          m_startPointForDefiningPlane = new Point2I(x, y);
        }
        else if (false == bIsPointValid(m_endPointForDefiningPlane))
        {
          // The wait cursor covers the plane calculation that follows the second click.
          // UpdateCursor at the end of the method always puts the cursor back.
          m_view.Cursor = Cursors.WaitCursor;
          m_endPointForDefiningPlane = new Point2I(x, y);
        }

        if (bIsPointValid(m_startPointForDefiningPlane) && bIsPointValid(m_endPointForDefiningPlane))
        {
          // Get and set plane points, if valid
          bool bAcceptablePlanePoints = false;
          bool bPlanePointsOutside3DBoundsError = false;
          bool bStartEqualsEndPoint = m_startPointForDefiningPlane.X == m_endPointForDefiningPlane.X && m_startPointForDefiningPlane.Y == m_endPointForDefiningPlane.Y;

          List<Point3d> planePoints = new List<Point3d>();
          // A single click gives the same start and end pixel, so it is reset quietly with no
          // message box.
          if (false == bStartEqualsEndPoint)  // Prevent error message when user simply left clicks once
          {
            bool bGetPlanePointsError = false;
            GetPlanePoints(m_startPointForDefiningPlane, m_endPointForDefiningPlane, ref planePoints, ref bGetPlanePointsError);
            // At least three valid points are needed to fix a plane. If the points are too few or
            // invalid but no error was flagged, the line is taken to have missed the view
            // contents.
            if (planePoints.Count > 2 && bIsPointValid(planePoints[0]) && bIsPointValid(planePoints[1]) && bIsPointValid(planePoints[2]))
              bAcceptablePlanePoints = true;
            else if (false == bGetPlanePointsError)
              bPlanePointsOutside3DBoundsError = true;
          }

          if (bAcceptablePlanePoints)
          {
            List<Point3d> vertices = new List<Point3d>(3);
            vertices.Add(new Point3d(planePoints[0].X, planePoints[0].Y, planePoints[0].Z));
            vertices.Add(new Point3d(planePoints[1].X, planePoints[1].Y, planePoints[1].Z));
            vertices.Add(new Point3d(planePoints[2].X, planePoints[2].Y, planePoints[2].Z));

            m_referencePlane.ThreePointsOnPlane = vertices;
            // This is kept as the "reposition" target, so repositionPlaneButton_Click brings the
            // plane back to this drawn plane.
            m_originalReferencePlaneThreePoints = vertices;

            UpdatePositioningControls();

            StopDefiningPlane(true); // Sets m_referencePlaneMode = ReferencePlaneMode.default
          }
          else
          {
            if (false == bStartEqualsEndPoint)
            {
              // Display error of some kind
              string error = string.Empty;
              if(bPlanePointsOutside3DBoundsError)
                error = _("Your line must intersect the 3D view contents.");
              else
                error = _("You cannot be positioned inside the 3D bounds of the view. Zoom out and draw your line again.");

              MessageBox.Show(error, _("Draw Line"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Clear points on view, but not on reference plane, because further points have been deduced on the surface of the reference plane... don't want to erase those...
            m_view.DDDView.ClearDefiningPlanePointsOnReferencePlane();
            // Both ends are reset to the unset marker so that the next click starts a new line
            // instead of becoming the end of the failed one.
            m_startPointForDefiningPlane = new Point2I(-2147483647, -2147483647);
            m_endPointForDefiningPlane = new Point2I(-2147483647, -2147483647);
          }
        }

        // Allow cursor change back to what it should be
        m_view.UpdateCursor();
      }
    }

    /// <summary>
    /// This function implements keystrokes when points are being selected on the 3D view.
    /// </summary>
    /// <returns>True if messages will be handled here, false otherwise</returns>
    public bool ProcessCmdKey(Keys keyData)
    {
      bool bMessageHandled = false;
      if ((null == m_referencePlane) || (false == m_referencePlane.IsOn)) { return bMessageHandled; }

      // As long as we're defining a plane after having clicked the original "Define Plane"
      // button, do not allow the reference plane up/down arrow/shift/zoom keys to interfere in any way...
      if (ReferencePlane.ReferencePlaneMode.DefiningPlane == m_referencePlane.Mode) { return true; }

      // Track the mode of the reference plane in case it is in SelectingPoint mode, move the reference plane,
      // then go back to that mode.
      if (!m_wasSelectingPoint)
        m_wasSelectingPoint = (ReferencePlane.ReferencePlaneMode.SelectingPoint == m_referencePlane.Mode);

      bMessageHandled = m_referencePlane.ProcessCmdKey(keyData);
      if (bMessageHandled)
        UpdatePositioningControls();

      return bMessageHandled;
    }

    /// <summary>
    /// This function implements keystrokes when points are being selected on the 3D view.
    /// </summary>
    /// <param name="keyData">The keys being pressed</param>
    public void OnKeyUp(Keys keyData)
    {
      if ((null == m_referencePlane) || (false == m_referencePlane.IsOn)) { return; }

      // As long as we're defining a plane after having clicked the original "Define Plane"
      // button, do not allow the reference plane up/down arrow/shift/zoom keys to interfere in any way...
      if (ReferencePlane.ReferencePlaneMode.DefiningPlane == m_referencePlane.Mode) { return; }

      // Check if the message effects the reference plane in some way while voxel slicing is on
      bool bProcessedKey =
        (Keys.Left == keyData || Keys.Right == keyData || Keys.Up == keyData || Keys.Down == keyData ||
        (Keys.LButton | Keys.MButton | Keys.Space | Keys.Shift) == keyData ||
        (Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift) == keyData ||
        (Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift) == keyData ||
        (Keys.Back | Keys.Space | Keys.Shift) == keyData) && m_voxelMode && m_view.DDDView.IsVoxelSlicerEnabled();

      // This is an optimization - no need to compute the slice image until
      // we are done moving the reference plane around
      if (bProcessedKey)
      {
        voxelSliceProgressLabel.Text = string.Empty;
        voxelSliceProgressBar.Visible = false;
        voxelSliceProgressCancelButton.Visible = false;
        this.Refresh();

        // While the plane moves, an empty slice is shown. The real slice is built only after the
        // timer runs out, and each new key up restarts it.
        SetVoxelShowEmptySlice();
      }

      m_referencePlane.OnKeyUp(keyData);

      // Point selection is restored after the plane handled the key, because moving the plane may
      // have changed its mode.
      if (m_wasSelectingPoint)
        m_referencePlane.Mode = ReferencePlane.ReferencePlaneMode.SelectingPoint;
      m_wasSelectingPoint = false;

      // This is an optimization - no need to compute the slice image until
      // we are done moving the reference plane around
      if (bProcessedKey)
        RestartVoxelSliceStartTimer();
    }

    /// <summary>
    /// Determines if the reference plane can move one more step in the next mousewheel direction
    /// </summary>
    /// <param name="bBackwards">True if the mousewheel is spinning backwards</param>
    private bool bCanMouseWheel(bool bBackwards)
    {
      // Defaults
      bool bCanMouseWheel = false;

      // Check whether currently showing reference plane or not... if it's not
      // showing, then it doesn't have a position.
      if ((null == m_referencePlane) || (false == m_referencePlane.IsOn) ||
        (null == m_view) || (null == m_view.DDDView))
      {
        return bCanMouseWheel;
      }

      if (!((ReferencePlane.ReferencePlaneMode.MovingX == m_referencePlane.Mode) ||
        (ReferencePlane.ReferencePlaneMode.MovingY == m_referencePlane.Mode) ||
        (ReferencePlane.ReferencePlaneMode.MovingZ == m_referencePlane.Mode) ||
        (ReferencePlane.ReferencePlaneMode.AnglingX == m_referencePlane.Mode) ||
        (ReferencePlane.ReferencePlaneMode.AnglingY == m_referencePlane.Mode) ||
        (ReferencePlane.ReferencePlaneMode.AnglingZ == m_referencePlane.Mode)))
      {
        return bCanMouseWheel;
      }

      bCanMouseWheel = true;

      double xMin = -1e+32;
      double yMin = -1e+32;
      double zMin = -1e+32;
      double xMax = -1e+32;
      double yMax = -1e+32;
      double zMax = -1e+32;
      // The -1e+32 start values are the "unset" dummy and are only there if GetRealVolume leaves
      // them unchanged.
      m_view.DDDView.GetRealVolume(ref xMin, ref yMin, ref zMin, ref xMax, ref yMax, ref zMax);

      Point3d anchor = m_referencePlane.Anchor;
      double incrementX = m_referencePlane.MoveIncrement.X;
      double incrementY = m_referencePlane.MoveIncrement.Y;
      double incrementZ = m_referencePlane.MoveIncrement.Z;

      if (ReferencePlane.ReferencePlaneMode.MovingX == m_referencePlane.Mode)
      {
        bCanMouseWheel = bBackwards ? (anchor.X - incrementX >= xMin) :
          (anchor.X + incrementX <= xMax);
      }
      else if (ReferencePlane.ReferencePlaneMode.MovingY == m_referencePlane.Mode)
      {
        bCanMouseWheel = bBackwards ? (anchor.Y - incrementY >= yMin) :
          (anchor.Y + incrementY <= yMax);
      }
      else if (ReferencePlane.ReferencePlaneMode.MovingZ == m_referencePlane.Mode)
      {
        bCanMouseWheel = bBackwards ? (anchor.Z - incrementZ >= zMin) :
          (anchor.Z + incrementZ <= zMax);
      }

      return bCanMouseWheel;
    }

    /// <summary>
    /// This function implements the mouse wheel being moved when points are being selected on the 3D view.
    /// </summary>
    /// <returns>True if messages will be handled here, false otherwise</returns>
    public bool bOnMouseWheel(MouseEventArgs e)
    {
      // Initialize return value
      bool bMessageHandled = false;

      // Ensure that reference plane is being shown and that it is in a moving / rotating mode.
      if ((null == m_referencePlane) || (false == m_referencePlane.IsOn))
        return bMessageHandled;

      ReferencePlane.ReferencePlaneMode currentMode = m_referencePlane.Mode;
      if (!((ReferencePlane.ReferencePlaneMode.MovingX == currentMode) ||
        (ReferencePlane.ReferencePlaneMode.MovingY == currentMode) ||
        (ReferencePlane.ReferencePlaneMode.MovingZ == currentMode) ||
        (ReferencePlane.ReferencePlaneMode.AnglingX == currentMode) ||
        (ReferencePlane.ReferencePlaneMode.AnglingY == currentMode) ||
        (ReferencePlane.ReferencePlaneMode.AnglingZ == currentMode)))
      {
        // As long as we're defining a plane after having clicked the original "Define Plane"
        // button, do not allow the reference plane mouse wheels to interfere in any way...
        if (ReferencePlane.ReferencePlaneMode.DefiningPlane == currentMode)
          bMessageHandled = true;

        // Done method
        return bMessageHandled;
      }

      // Check if the plane is being moved along an axis it cannot move along
      bool bBlockedMouseWheel =
        (ReferencePlane.ReferencePlaneMode.MovingX == currentMode && !anchorXUpDownControl.Enabled) ||
        (ReferencePlane.ReferencePlaneMode.MovingY == currentMode && !anchorYUpDownControl.Enabled) ||
        (ReferencePlane.ReferencePlaneMode.MovingZ == currentMode && !anchorZUpDownControl.Enabled);

      // Done method if so
      if (bBlockedMouseWheel)
        return bMessageHandled;

      // Don't move if user can't move more in that direction
      if (!bCanMouseWheel(e.Delta < 0))
      {
        SystemSounds.Hand.Play();
        // The beep tells the user the plane is at the volume edge. The event is still handled so
        // the view does not zoom instead.
        return true; // Returning true means you're handling the event and eating it here, so it should not get to the rest of the program
      }

      // These are optimizations - no need to compute the slice image until
      // we are done moving the reference plane around

      // Keep track of whether voxel manipulations are going on
      bool bPlaningVoxelView = m_voxelMode && m_view.DDDView.IsVoxelSlicerEnabled();
      // If we are not redrawing the view everytime, allow the mouse to move normally without the updates
      if (!bPlaningVoxelView || m_allowMoving)
      {
        if (bPlaningVoxelView)
        {
          voxelSliceProgressLabel.Text = string.Empty;
          voxelSliceProgressBar.Visible = false;
          voxelSliceProgressCancelButton.Visible = false;
          this.Refresh();

          SetVoxelShowEmptySlice();
        }

        m_referencePlane.OnMouseWheel(e);

        UpdatePositioningControls();

        if (bPlaningVoxelView)
          RestartVoxelSliceStartTimer();
      }

      bMessageHandled = true;

      return bMessageHandled;
    }

    /// <summary>
    /// True if this class' process command messages are currently being handled
    /// </summary>
    public bool IsSelectOn3DViewActive
    {
      get
      {
        return (null != m_referencePlane) && (m_referencePlane.IsOn) &&
          (ReferencePlane.ReferencePlaneMode.SelectingPoint == m_referencePlane.Mode
          || ReferencePlane.ReferencePlaneMode.SelectingDigitizedLineSegment == m_referencePlane.Mode
          || ReferencePlane.ReferencePlaneMode.DefiningPlane == m_referencePlane.Mode);
      }
    }

    /// <summary>
    /// The cursor to use when selecting points this class has control of messages
    /// </summary>
    public Cursor SelectOn3DViewCursor
    {
      get
      {
        Cursor cursor = Cursors.Arrow;
        if ((null != m_referencePlane) && (m_referencePlane.IsOn))
        {
          if (ReferencePlane.ReferencePlaneMode.SelectingPoint == m_referencePlane.Mode)
            cursor = m_pencilCursor;
          else if (ReferencePlane.ReferencePlaneMode.DefiningPlane == m_referencePlane.Mode)
            cursor = m_definePlaneCursor;
        }

        return cursor;
      }
    }

    #endregion //I3DViewInteracter Members

    #endregion //IMPLEMENTS: I3DView region

    #region ===== Updating Reference Plane stuff

    /// <summary>
    /// Each anchor box follows the plane's ability to move along its axis. The mouse wheel handler
    /// reads these Enabled states to block moves.
    /// </summary>
    void UpdateAnchorControlsEnability()
    {
      anchorXUpDownControl.Enabled = m_referencePlane.MoveableInX;
      anchorYUpDownControl.Enabled = m_referencePlane.MoveableInY;
      anchorZUpDownControl.Enabled = m_referencePlane.MoveableInZ;
    }

    /// <summary>
    /// All alignment buttons are always unchecked here, so none of them stays shown as selected
    /// after any change.
    /// </summary>
    void UpdatePlaneAlignmentButtonsCheckedState()
    {
      xyPlaneButton.Checked = false;
      xzPlaneButton.Checked = false;
      yzPlaneButton.Checked = false;
    }

    /// <summary>
    /// This centres the plane in the real volume. The three points differ only in X and Y, one unit
    /// apart, so the plane lies flat in XY. xz and yz work the same way with other axes.
    /// </summary>
    private void xyPlaneButton_Click(object sender, EventArgs e)
    {
      if ((null != m_referencePlane) && (m_referencePlane.IsOn))
      {
        // Don't alow this to be active if user is in the midst of Draw Line operations
        if (IsDefiningPlane)
        {
          // This is a little hackey, but ok... this means toggle OFF the "Define Plane" button's appearance on the toolstrip...
          // and then the two lines below set the plane to default back to what it was before "Define Plane" was pressed.
          StopDefiningPlane(false);
        }

        double xMin = -1e+32;
        double yMin = -1e+32;
        double zMin = -1e+32;
        double xMax = -1e+32;
        double yMax = -1e+32;
        double zMax = -1e+32;
        m_view.DDDView.GetRealVolume(ref xMin, ref yMin, ref zMin, ref xMax, ref yMax, ref zMax);
        Point3d anchor = new Point3d((xMin + xMax) / 2, (yMin + yMax) / 2, (zMin + zMax) / 2);
        List<Point3d> vertices = new List<Point3d>(3);
        vertices.Add(new Point3d(anchor.X, anchor.Y, anchor.Z));
        vertices.Add(new Point3d(anchor.X, anchor.Y - 1, anchor.Z));
        vertices.Add(new Point3d(anchor.X - 1, anchor.Y, anchor.Z));

        bool invalidPoints = false;
        try
        {
          m_referencePlane.ThreePointsOnPlane = vertices;
        }
        catch
        {
          // If the plane rejects the points, for example when the volume bounds are still the
          // dummy values, the anchor and the saved points are left as they were.
          invalidPoints = true;
        }

        if (!invalidPoints)
        {
          m_originalReferencePlaneThreePoints = vertices;

          m_referencePlane.Anchor = anchor;
          UpdatePositioningControls();
          voxelSliceProgressLabel.Text = string.Empty;
          RestartVoxelSliceStartTimer();
        }

        // Update the plane alignment controls
        UpdatePlaneAlignmentButtonsCheckedState();
        UpdateAnchorControlsEnability();

        // Change Focus so keys work correctly
        m_view.Focus();
      }
    }

    private void xzPlaneButton_Click(object sender, EventArgs e)
    {
      if ((null != m_referencePlane) && (m_referencePlane.IsOn))
      {
        // Don't alow this to be active if user is in the midst of Draw Line operations
        if (IsDefiningPlane)
        {
          // This is a little hackey, but ok... this means toggle OFF the "Define Plane" button's appearance on the toolstrip...
          // and then the two lines below set the plane to default back to what it was before "Define Plane" was pressed.
          StopDefiningPlane(false);
        }

        double xMin = -1e+32;
        double yMin = -1e+32;
        double zMin = -1e+32;
        double xMax = -1e+32;
        double yMax = -1e+32;
        double zMax = -1e+32;
        m_view.DDDView.GetRealVolume(ref xMin, ref yMin, ref zMin, ref xMax, ref yMax, ref zMax);
        Point3d anchor = new Point3d((xMin + xMax) / 2, (yMin + yMax) / 2, (zMin + zMax) / 2);
        List<Point3d> vertices = new List<Point3d>(3);
        vertices.Add(new Point3d(anchor.X, anchor.Y, anchor.Z));
        vertices.Add(new Point3d(anchor.X - 1, anchor.Y, anchor.Z));
        vertices.Add(new Point3d(anchor.X, anchor.Y, anchor.Z - 1));

        bool invalidPoints = false;
        try
        {
          m_referencePlane.ThreePointsOnPlane = vertices;
        }
        catch
        {
          invalidPoints = true;
        }

        if (!invalidPoints)
        {
          m_originalReferencePlaneThreePoints = vertices;

          m_referencePlane.Anchor = anchor;
          UpdatePositioningControls();
          voxelSliceProgressLabel.Text = string.Empty;
          RestartVoxelSliceStartTimer();
        }

        // Update the plane alignment controls
        UpdatePlaneAlignmentButtonsCheckedState();
        UpdateAnchorControlsEnability();

        // Change Focus so keys work correctly
        m_view.Focus();
      }
    }

    private void yzPlaneButton_Click(object sender, EventArgs e)
    {
      if ((null != m_referencePlane) && (m_referencePlane.IsOn))
      {
        // Don't alow this to be active if user is in the midst of Draw Line operations
        if (IsDefiningPlane)
        {
          // This is a little hackey, but ok... this means toggle OFF the "Define Plane" button's appearance on the toolstrip...
          // and then the two lines below set the plane to default back to what it was before "Define Plane" was pressed.
          StopDefiningPlane(false);
        }

        double xMin = -1e+32;
        double yMin = -1e+32;
        double zMin = -1e+32;
        double xMax = -1e+32;
        double yMax = -1e+32;
        double zMax = -1e+32;
        m_view.DDDView.GetRealVolume(ref xMin, ref yMin, ref zMin, ref xMax, ref yMax, ref zMax);
        Point3d anchor = new Point3d((xMin + xMax) / 2, (yMin + yMax) / 2, (zMin + zMax) / 2);
        List<Point3d> vertices = new List<Point3d>(3);
        vertices.Add(new Point3d(anchor.X, anchor.Y, anchor.Z));
        vertices.Add(new Point3d(anchor.X, anchor.Y - 1, anchor.Z));
        vertices.Add(new Point3d(anchor.X, anchor.Y, anchor.Z - 1));

        bool invalidPoints = false;
        try
        {
          m_referencePlane.ThreePointsOnPlane = vertices;
        }
        catch
        {
          invalidPoints = true;
        }

        if (!invalidPoints)
        {
          m_originalReferencePlaneThreePoints = vertices;

          m_referencePlane.Anchor = anchor;
          UpdatePositioningControls();
          voxelSliceProgressLabel.Text = string.Empty;
          RestartVoxelSliceStartTimer();
        }

        // Update the plane alignment controls
        UpdatePlaneAlignmentButtonsCheckedState();
        UpdateAnchorControlsEnability();

        // Change Focus so keys work correctly
        m_view.Focus();
      }
    }

    private void repositionPlaneButton_Click(object sender, EventArgs e)
    {
      if ((null != m_referencePlane) && (m_referencePlane.IsOn))
      {
        try { m_referencePlane.ThreePointsOnPlane = m_originalReferencePlaneThreePoints; }
        catch { xyPlaneButton_Click(sender, e); }
        UpdatePositioningControls();
        m_view.Focus();
        voxelSliceProgressLabel.Text = string.Empty;
        RestartVoxelSliceStartTimer();
      }
    }

    private void anchorXUpDownControl_ValueChanged(object sender, EventArgs e)
    {
      // The internal flag stops a loop when the handler itself puts the value back below.
      if ((!m_internalUpDownControlsEditing) && (null != m_referencePlane) && (m_referencePlane.IsOn))
      {
        SetVoxelShowEmptySlice();

        // Get these variables to see if anything has changed... if so, the editing of the up/down controls are not changing, and an actual re-render needs to continue
        // Otherwise, if it hasn't changed, there's no need to re-render, and should stop there, or we'll get a continuous loop, for instance, in the spinlock case for a group image in 2DStudio
        Point3d oldAnchor = m_referencePlane.Anchor;

        // Defaults
        bool bLegal = false;

        // Looking at map geospace bounds as bounds is less complex and faster than looking at all the cells of
        // the group's current GDB volume
        double xMin = -1e+32;
        double yMin = -1e+32;
        double zMin = -1e+32;
        double xMax = -1e+32;
        double yMax = -1e+32;
        double zMax = -1e+32;
        m_view.DDDView.GetRealVolume(ref xMin, ref yMin, ref zMin, ref xMax, ref yMax, ref zMax);

        Point3d newAnchor = new Point3d((double)anchorXUpDownControl.Value, m_referencePlane.Anchor.Y, m_referencePlane.Anchor.Z);
        // The new anchor must stay inside the real volume on every axis, with the ends included.
        // Otherwise the box goes back to its last accepted value.
        if (!((xMin > newAnchor.X) || (newAnchor.X > xMax) || (yMin > newAnchor.Y) || (newAnchor.Y > yMax) || (zMin > newAnchor.Z) || (newAnchor.Z > zMax)))
        {
          // Set the reference plane's anchor point
          m_referencePlane.Anchor = newAnchor;

          // An anchor that does not change counts as not legal too, so the box is reset and no
          // render runs. The existing comment above explains why this avoids a loop.
          if (m_referencePlane.Anchor.X != oldAnchor.X)
          {
            if (!m_voxelMode)
              m_view.RedrawNow();
            UpdatePositioningRenderSettings();
            voxelSliceProgressLabel.Text = string.Empty;
            RestartVoxelSliceStartTimer();
            bLegal = true; // Yes!           
          }
        }

        // If not legal, simply reset to the current value
        if (!bLegal)
        {
          m_internalUpDownControlsEditing = true;
          anchorXUpDownControl.Value = m_oldAnchorXUpDownControlValue;
          m_internalUpDownControlsEditing = false;
        }
      }

      // This runs even when the guard fails, so the fallback value always matches what the box
      // shows.
      m_oldAnchorXUpDownControlValue = anchorXUpDownControl.Value;
    }

    private void anchorYUpDownControl_ValueChanged(object sender, EventArgs e)
    {
      if ((!m_internalUpDownControlsEditing) && (null != m_referencePlane) && (m_referencePlane.IsOn))
      {
        SetVoxelShowEmptySlice();

        // Get these variables to see if anything has changed... if so, the editing of the up/down controls are not changing, and an actual re-render needs to continue
        // Otherwise, if it hasn't changed, there's no need to re-render, and should stop there, or we'll get a continuous loop, for instance, in the spinlock case for a group image in 2DStudio
        Point3d oldAnchor = m_referencePlane.Anchor;

        // Defaults
        bool bLegal = false;

        // Looking at map geospace bounds as bounds is less complex and faster than looking at all the cells of
        // the group's current GDB volume
        double xMin = -1e+32;
        double yMin = -1e+32;
        double zMin = -1e+32;
        double xMax = -1e+32;
        double yMax = -1e+32;
        double zMax = -1e+32;
        m_view.DDDView.GetRealVolume(ref xMin, ref yMin, ref zMin, ref xMax, ref yMax, ref zMax);


        Point3d newAnchor = new Point3d(m_referencePlane.Anchor.X, (double)anchorYUpDownControl.Value, m_referencePlane.Anchor.Z);
        if (!((xMin > newAnchor.X) || (newAnchor.X > xMax) || (yMin > newAnchor.Y) || (newAnchor.Y > yMax) || (zMin > newAnchor.Z) || (newAnchor.Z > zMax)))
        {
          // Set the reference plane's anchor point
          m_referencePlane.Anchor = newAnchor;

          if (m_referencePlane.Anchor.Y != oldAnchor.Y)
          {
            if (!m_voxelMode)
              m_view.RedrawNow();
            UpdatePositioningRenderSettings();
            voxelSliceProgressLabel.Text = string.Empty;
            RestartVoxelSliceStartTimer();
            bLegal = true; // Yes!           
          }
        }

        // If not legal, simply reset to the current value
        if (!bLegal)
        {
          m_internalUpDownControlsEditing = true;
          anchorYUpDownControl.Value = m_oldAnchorYUpDownControlValue;
          m_internalUpDownControlsEditing = false;
        }
      }

      m_oldAnchorYUpDownControlValue = anchorYUpDownControl.Value;
    }

    private void anchorZUpDownControl_ValueChanged(object sender, EventArgs e)
    {
      if ((!m_internalUpDownControlsEditing) && (null != m_referencePlane) && (m_referencePlane.IsOn))
      {
        SetVoxelShowEmptySlice();

        // Get these variables to see if anything has changed... if so, the editing of the up/down controls are not changing, and an actual re-render needs to continue
        // Otherwise, if it hasn't changed, there's no need to re-render, and should stop there, or we'll get a continuous loop, for instance, in the spinlock case for a group image in 2DStudio
        Point3d oldAnchor = m_referencePlane.Anchor;

        // Defaults
        bool bLegal = false;

        // Looking at map geospace bounds as bounds is less complex and faster than looking at all the cells of
        // the group's current GDB volume
        double xMin = -1e+32;
        double yMin = -1e+32;
        double zMin = -1e+32;
        double xMax = -1e+32;
        double yMax = -1e+32;
        double zMax = -1e+32;
        m_view.DDDView.GetRealVolume(ref xMin, ref yMin, ref zMin, ref xMax, ref yMax, ref zMax);


        Point3d newAnchor = new Point3d(m_referencePlane.Anchor.X, m_referencePlane.Anchor.Y, (double)anchorZUpDownControl.Value);
        if (!((xMin > newAnchor.X) || (newAnchor.X > xMax) || (yMin > newAnchor.Y) || (newAnchor.Y > yMax) || (zMin > newAnchor.Z) || (newAnchor.Z > zMax)))
        {
          // Set the reference plane's anchor point
          m_referencePlane.Anchor = newAnchor;

          if (m_referencePlane.Anchor.Z != oldAnchor.Z)
          {
            if (!m_voxelMode)
              m_view.RedrawNow();
            UpdatePositioningRenderSettings();
            voxelSliceProgressLabel.Text = string.Empty;
            RestartVoxelSliceStartTimer();
            bLegal = true; // Yes!           
          }
        }

        // If not legal, simply reset to the current value
        if (!bLegal)
        {
          m_internalUpDownControlsEditing = true;
          anchorZUpDownControl.Value = m_oldAnchorZUpDownControlValue;
          m_internalUpDownControlsEditing = false;
        }
      }

      m_oldAnchorZUpDownControlValue = anchorZUpDownControl.Value;
    }

    private void movePlaneByUpDownControl_ValueChanged(object sender, EventArgs e)
    {
      if ((!m_internalUpDownControlsEditing) && (null != m_referencePlane) && (m_referencePlane.IsOn))
      {
        decimal decTravelIncrement = movePlaneByUpDownControl.Value;
        // One step size is used for all three axes. The wheel, the keys and the anchor boxes all
        // move by this value.
        m_referencePlane.MoveIncrement = new Point3d((double)decTravelIncrement, (double)decTravelIncrement, (double)decTravelIncrement);

        // Also move increments for the X, Y, and Z up/down controls
        anchorXUpDownControl.Increment = decTravelIncrement;
        anchorYUpDownControl.Increment = decTravelIncrement;
        anchorZUpDownControl.Increment = decTravelIncrement;

        // Optimization for voxel viewing - don't call this since will be called with new position on anchor changed later
        if (!m_voxelMode)
          m_view.RedrawNow();

        // The earlier settings object is disposed before it is replaced, so only one is held at a
        // time.
        if (null != m_renderSettings)
          m_renderSettings.Dispose();
        m_renderSettings = m_view.GetRenderSettings();
        m_renderSettings.ReferencePlaneMoveIncrement = (double)decTravelIncrement;
        m_view.SetRenderSettings(m_renderSettings);
      }
    }

    private void rotateAroundXUpDownControl_ValueChanged(object sender, EventArgs e)
    {
      if ((!m_internalUpDownControlsEditing) && (null != m_referencePlane) && (m_referencePlane.IsOn))
      {
        SetVoxelShowEmptySlice();

        Point3d newAngles = new Point3d((double)rotateAroundXUpDownControl.Value, m_referencePlane.Angles.Y, m_referencePlane.Angles.Z);
        // Every angle is rounded to whole degrees, not just the one that changed. For example, a Y
        // of 12.6 set before becomes 13.
        newAngles = new Point3d(Math.Round(newAngles.X, 0), Math.Round(newAngles.Y, 0), Math.Round(newAngles.Z, 0));
        m_referencePlane.Angles = newAngles;

        if (!m_voxelMode)
          m_view.RedrawNow();
        UpdatePositioningControls();
        voxelSliceProgressLabel.Text = string.Empty;
        RestartVoxelSliceStartTimer();
      }

      // Update the plane alignment controls
      UpdatePlaneAlignmentButtonsCheckedState();
    }

    private void rotateAroundYUpDownControl_ValueChanged(object sender, EventArgs e)
    {
      if ((!m_internalUpDownControlsEditing) && (null != m_referencePlane) && (m_referencePlane.IsOn))
      {
        SetVoxelShowEmptySlice();

        Point3d newAngles = new Point3d(m_referencePlane.Angles.X, (double)rotateAroundYUpDownControl.Value, m_referencePlane.Angles.Z);
        newAngles = new Point3d(Math.Round(newAngles.X, 0), Math.Round(newAngles.Y, 0), Math.Round(newAngles.Z, 0));
        m_referencePlane.Angles = newAngles;

        if (!m_voxelMode)
          m_view.RedrawNow();
        UpdatePositioningControls();
        voxelSliceProgressLabel.Text = string.Empty;
        RestartVoxelSliceStartTimer();
      }

      // Update the plane alignment controls
      UpdatePlaneAlignmentButtonsCheckedState();
    }

    private void rotateAroundZUpDownControl_ValueChanged(object sender, EventArgs e)
    {
      if ((!m_internalUpDownControlsEditing) && (null != m_referencePlane) && (m_referencePlane.IsOn))
      {
        SetVoxelShowEmptySlice();

        Point3d newAngles = new Point3d(m_referencePlane.Angles.X, m_referencePlane.Angles.Y, (double)rotateAroundZUpDownControl.Value);
        newAngles = new Point3d(Math.Round(newAngles.X, 0), Math.Round(newAngles.Y, 0), Math.Round(newAngles.Z, 0));
        m_referencePlane.Angles = newAngles;

        if (!m_voxelMode)
          m_view.RedrawNow();
        UpdatePositioningControls();
        voxelSliceProgressLabel.Text = string.Empty;
        RestartVoxelSliceStartTimer();
      }

      // Update the plane alignment controls
      UpdatePlaneAlignmentButtonsCheckedState();
    }

    private void rotateByUpDownControl_ValueChanged(object sender, EventArgs e)
    {
      if ((!m_internalUpDownControlsEditing) && (null != m_referencePlane) && (m_referencePlane.IsOn))
      {
        decimal decAngleIncrement = rotateByUpDownControl.Value;

        m_referencePlane.AngleIncrement = (double)decAngleIncrement;

        // Also angular increments for the respective up/down controls
        rotateAroundXUpDownControl.Increment = decAngleIncrement;
        rotateAroundYUpDownControl.Increment = decAngleIncrement;
        rotateAroundZUpDownControl.Increment = decAngleIncrement;
        // Collar azimuth and dip use the same angular step as the plane rotation boxes.
        collarAzimuthUpDownControl.Increment = decAngleIncrement;
        collarDipUpDownControl.Increment = decAngleIncrement;

        // Optimization for voxel viewing - don't call this since will be called with new position on anchor changed later
        if (!m_voxelMode)
          m_view.RedrawNow();

        if (null != m_renderSettings)
          m_renderSettings.Dispose();
        m_renderSettings = m_view.GetRenderSettings();
        m_renderSettings.ReferencePlaneAngleIncrement = (double)decAngleIncrement;
        m_view.SetRenderSettings(m_renderSettings);
      }
    }

    private void UpdateGridSpacingControls()
    {
      // Update the UI so that when user sees them, they'll be correctly reflecting the state of the plane
      gridVisibilityBox.Enabled = planeVisibilityBox.Checked;

      if ((gridVisibilityBox.Checked) && (gridVisibilityBox.Enabled))
      {
        gridLinesSpacingLabel.ForeColor = SystemColors.ControlText;
        gridLinesSpacingUpDownControl.Enabled = true;

        double value;
        // Spacings below 1 show one decimal place and larger ones show none. For example, 0.25
        // shows as 0.3 and 12.7 shows as 13.
        if (gridLinesSpacingUpDownControl.Value < 1)
          value = Math.Round((double)gridLinesSpacingUpDownControl.Value, 1);
        else
          value = Math.Round((double)gridLinesSpacingUpDownControl.Value, 0);
        if (!string.IsNullOrEmpty(m_voxelUnits))
          gridLinesSpacingLabel.Text = string.Format(_("Grid lines spacing is {0} ({1})"), value, m_voxelUnits);
        else
          gridLinesSpacingLabel.Text = string.Format(_("Grid lines spacing is {0}"), value);
      }
      else
      {
        gridLinesSpacingLabel.ForeColor = SystemColors.ControlDarkDark;
        gridLinesSpacingUpDownControl.Enabled = false;
        gridLinesSpacingLabel.Text = string.Empty;
      }
    }

    private void planeVisibilityBox_CheckedChanged(object sender, EventArgs e)
    {
      // The guard skips checkbox changes made by the code itself.
      if (!m_internalCheckboxChecking)
      {
        UpdateGridSpacingControls();

        if ((null != m_referencePlane) && (m_referencePlane.IsOn))
          m_referencePlane.FillVisibility = planeVisibilityBox.Checked;

        if (!m_voxelMode)
          m_view.RedrawNow();

        if (null != m_renderSettings)
          m_renderSettings.Dispose();
        m_renderSettings = m_view.GetRenderSettings();
        m_renderSettings.ReferencePlaneFillVisible = planeVisibilityBox.Checked;
        m_view.SetRenderSettings(m_renderSettings);
      }
    }

    #endregion //Updating Reference Plane stuff

  }
}
