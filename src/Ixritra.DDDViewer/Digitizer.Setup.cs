/*
 * Fills in the digitizer control's static text, builds the deviation table and restores the
 * reference plane and planned drillhole from the saved render settings. Set reads the voxel and
 * volume from the view, fits the numeric controls to the volume, copies control states into
 * m_referencePlane, then rebuilds the plane, collar, target and deviations. The value -1e32 marks
 * an unset setting throughout. The m_internal*Editing and m_internalCheckboxChecking flags are
 * raised around programmatic control changes and cleared afterwards. UpdateVoxelComboBox refills
 * the voxel list and keeps the previous selection where its file is still present.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.DDDViewer
{
	/// <summary>
	/// 3D Plane Digitizer interface
	/// </summary>
	[Translation("core", "GX/3DViewer")]
	public partial class Digitizer : TranslateUserControl, GX.Controls.Helpers.I3DViewInteracter
	{
		#region Machinery

		/// <summary>
		/// Aligns parent's right corner with c's right corner
		/// </summary>
		void RightSanitizeControlsToParent(Control c, Control parentControl, int pad)
		{
			// The test uses the parent's outer Width, but the new width is taken from ClientSize.
			// Example: client width 300, c.Left 20 and pad 10 give a width of 270, which puts c's
			// right edge at 290. A width of zero or less leaves c unchanged.
			if (c.Right + pad != parentControl.Width)
			{
				int w = parentControl.ClientSize.Width - c.Left - pad;
				if (w > 0)
				{
					c.Width = w;
				}
			}
		}

		/// <summary>
		/// Every visible string goes through the translation helper _ before it is shown.
		/// </summary>
		void InitializeLabelsAndToolTips()
		{
			this.planePositionTabPage.Text = _("Reference Plane");
			this.dhPlanningTabPage.Text = _("Drillhole");
			this.defineTextBox.Text = _("Please draw a line through the view to define the starting position of the plane.");
			this.planePositionLabel.Text = _("Anchor Point");
			this.planeOrientationLabel.Text = _("Orientation");
			this.planePropertiesLabel.Text = _("Properties");
			this.voxelSlicerLabel.Text = _("Slice Voxel");
			this.movePlaneByLabel.Text = _("Move plane by:");
			this.rotateAroundXLabel.Text = _("X axis:");
			this.rotateAroundYLabel.Text = _("Y axis:");
			this.rotateAroundZLabel.Text = _("Z axis:");
			this.rotateByLabel.Text = _("Rotate plane by (deg):");
			this.planeVisibilityBox.Text = _("Plane visibility");
			this.gridVisibilityBox.Text = _("Grid visibility");
			this.gridLinesSpacingLabel.Text = _("Grid lines spacing:");
			this.voxelLabel.Text = _("Voxel:");

			this.repositionPlaneButton.ToolTipText = _("Return to start");
			this.yzPlaneButton.ToolTipText = _("North-South Plane");
			this.xzPlaneButton.ToolTipText = _("East-West Plane");
			this.xyPlaneButton.ToolTipText = _("Horizontal Plane");
			this.createASectionMapButton.ToolTipText = _("Create a Section or Plan Map");
			this.definePlaneButton.ToolTipText = _("Draw Plane");

			this.toolTip1.SetToolTip(this.showSliceButton, _("Show Slice"));
			this.toolTip1.SetToolTip(this.voxelSliceProgressCancelButton, _("Cancel loading slice"));

			// These assignments replace the X/Y/Z axis texts set above, so the rotation labels end
			// up reading Dip, Y and Azimuth.
			this.rotateAroundXLabel.Text = _("Dip:");
			this.rotateAroundYLabel.Text = _("Y:");
			this.rotateAroundZLabel.Text = _("Azimuth:");

			this.clippingCheckBox.Text = _("Clip");
			this.clipFromFrontRadioButton.Text = _("From front");
			this.clipFromBackRadioButton.Text = _("From back");
			this.clipSectionRadioButton.Text = _("Section");
			this.clipSectionThicknessLabel.Text = _("Thickness:");
			this.clearButton.Text = _("Clear");
			this.saveDrillholeButton.Text = _("Save");
			this.loadDrillholeButton.Text = _("Edit");
			this.dhLocationLabel.Text = _("Location");
			this.dhPropertiesLabel.Text = _("Properties");
			this.dhOrientationLabel.Text = _("Orientation");

			this.collarLabel.Text = _("Collar");
			this.targetLabel.Text = _("Target");
			this.toolTip1.SetToolTip(this.selectCollarPointButton, _("Draw Collar"));
			this.toolTip1.SetToolTip(this.selectTargetPointButton, _("Draw Target"));
			this.collarAzimuthLabel.Text = _("Collar azimuth:");
			this.collarDipLabel.Text = _("Collar dip:");
			this.collarZFromGridCheckBox.Text = _("Calculate collar location from:");
			this.plannedLenthLabel.Text = _("Planned length:");
			this.nameLabel.Text = _("Name:");
			this.descriptionLabel.Text = _("Description:");
			this.extendByCheckBox.Text = _("Extend by:");
			this.descriptionBox.SetValue(TranslateUserControl._n("Planned Hole"));
			this.deviationCheckBox.Text = _("Deviation Planning");
			this.deviationLabel.Text = _("Enter DH deviations below:");

			// Runs only after every label and tooltip holds its final translated text.
			ShiftControls();
		}

		/// <summary>
		/// Adds the three deviation columns in Depth, Azimuth, Dip order and then wires the edit
		/// handlers.
		/// </summary>
		void InitializeDeviationTable()
		{
			DataGridViewTextBoxColumn depthColumn = new DataGridViewTextBoxColumn();
			depthColumn.Name = m_depthColumnName;
			depthColumn.HeaderText = _("Depth");
			// With sorting turned off, rows keep the order in which they were added or entered.
			depthColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			depthColumn.Width = 50;

			DataGridViewTextBoxColumn azimuthColumn = new DataGridViewTextBoxColumn();
			azimuthColumn.Name = m_azimuthColumnName;
			azimuthColumn.HeaderText = _("Azimuth");
			azimuthColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			azimuthColumn.Width = 50;

			DataGridViewTextBoxColumn dipColumn = new DataGridViewTextBoxColumn();
			dipColumn.Name = m_dipColumnName;
			dipColumn.HeaderText = _("Dip");
			dipColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dipColumn.Width = 50;

			// The column order must match the Depth,Azimuth,Dip triples that Set adds as rows.
			this.deviationTable.Columns.Add(depthColumn);
			this.deviationTable.Columns.Add(azimuthColumn);
			this.deviationTable.Columns.Add(dipColumn);

			// The handlers are attached only after the columns exist.
			this.deviationTable.CellEnter += new DataGridViewCellEventHandler(deviationTable_CellEnter);
			this.deviationTable.CellValueChanged += new DataGridViewCellEventHandler(deviationTable_CellValueChanged);
			this.deviationTable.RowsRemoved += new DataGridViewRowsRemovedEventHandler(deviationTable_RowsRemoved);
		}

		/// <summary>
		/// Restores the whole digitizer state from m_renderSettings for the named voxel. Any
		/// setting still equal to -1e32 counts as missing and is skipped. When the saved three
		/// plane points are missing or rejected, the drillhole is cleared at the end.
		/// </summary>
		void Set(string voxelName)
		{
			// Starts every bound at the -1e32 sentinel; if GetRealVolume leaves them as they are,
			// every range below works out to 0.
			double xmin = -1e32;
			double ymin = -1e32;
			double zmin = -1e32;
			double xmax = -1e32;
			double ymax = -1e32;
			double zmax = -1e32;

			// The cell size label is updated only when the voxel is known and its file exists on
			// disk.
			VoxelInfo vi = m_view.ToolsControl.GetVoxelInfo(voxelName);
			if (vi != null)
			{
				if (System.IO.File.Exists(vi.FileName))
				{
					m_voxelUnits = string.Empty;
					m_view.DDDView.GetVoxUnits(vi.Name, ref m_voxelUnits);

					// gets the cell sizes of the voxel
					double cellSizeX = -1e32;
					double cellSizeY = -1e32;
					double cellSizeZ = -1e32;
					m_view.DDDView.GetVoxelFullResolutionCellSizes(vi.Name, ref cellSizeX, ref cellSizeY, ref cellSizeZ);

					// Getting default
					string cellSizeStr = _("Cell size: ");

					// Each axis is shown as its rounded size, or as "varied" if that axis came
					// back as the sentinel. Example: X 2.456, Y unset and Z 5 give "Cell size:
					// 2.46 x varied x 5", followed by " (U)" when the units string U is not empty.
					if (cellSizeX != -1e32 || cellSizeY != -1e32 || cellSizeZ != -1e32)
					{
						cellSizeStr = (cellSizeX != -1e32) ? String.Format(TranslateUserControl._n("{0}{1} x "), cellSizeStr, Math.Round(cellSizeX, 2)) : String.Format(_("{0}varied x "), cellSizeStr);
						cellSizeStr = (cellSizeY != -1e32) ? String.Format(TranslateUserControl._n("{0}{1} x "), cellSizeStr, Math.Round(cellSizeY, 2)) : String.Format(_("{0}varied x "), cellSizeStr);
						cellSizeStr = (cellSizeZ != -1e32) ? String.Format(TranslateUserControl._n("{0}{1}"), cellSizeStr, Math.Round(cellSizeZ, 2)) : String.Format(_("{0}varied"), cellSizeStr);
					}
					else
					{
						cellSizeStr = String.Format(_("{0}varied"), cellSizeStr);
					}

					this.cellSizeLabel.Text = (!String.IsNullOrEmpty(m_voxelUnits)) ? string.Format(TranslateUserControl._n("{0} ({1})"), cellSizeStr, m_voxelUnits) : cellSizeStr;
				}
			}

			m_view.DDDView.GetRealVolume(ref xmin, ref ymin, ref zmin, ref xmax, ref ymax, ref zmax);
			double xRange = -1e32;
			double yRange = -1e32;
			double zRange = -1e32;

			xRange = xmax - xmin;
			yRange = ymax - ymin;
			zRange = zmax - zmin;

			// Stays raised until near the end of the method, so it spans every programmatic change
			// to the up/down controls below.
			m_internalUpDownControlsEditing = true;

			bool hasRP = true;

			// The smallest of the three plane move steps becomes the shared step for the anchor
			// and grid spacing controls.
			decimal minIncrement = (decimal)Math.Min(m_referencePlane.MoveIncrement.X, Math.Min(m_referencePlane.MoveIncrement.Y, m_referencePlane.MoveIncrement.Z));

			this.anchorXUpDownControl.Increment = minIncrement;
			this.anchorYUpDownControl.Increment = minIncrement;
			this.anchorZUpDownControl.Increment = minIncrement;

			// The limits reach a thousand volume widths beyond each side of the volume. Example:
			// xmin 0 and xmax 100 give a range from -100000 to 100100.
			this.anchorXUpDownControl.Minimum = (decimal)(xmin - xRange * 1e3);
			this.anchorXUpDownControl.Maximum = (decimal)(xmax + xRange * 1e3);
			this.anchorXUpDownControl.Value = (decimal)m_referencePlane.Anchor.X;
			this.anchorYUpDownControl.Minimum = (decimal)(ymin - yRange * 1e3);
			this.anchorYUpDownControl.Maximum = (decimal)(ymax + yRange * 1e3);
			this.anchorYUpDownControl.Value = (decimal)m_referencePlane.Anchor.Y;
			this.anchorZUpDownControl.Minimum = (decimal)(zmin - zRange * 1e3);
			this.anchorZUpDownControl.Maximum = (decimal)(zmax + zRange * 1e3);
			this.anchorZUpDownControl.Value = (decimal)m_referencePlane.Anchor.Z;

			// When an angle step is saved, the rotation step is set to 1 degree and that step is
			// copied to all three rotation controls.
			if (hasRP && m_renderSettings.ReferencePlaneAngleIncrement != -1e32)
			{
				this.rotateByUpDownControl.Value = new decimal(1);
				this.rotateAroundXUpDownControl.Increment = this.rotateByUpDownControl.Value;
				this.rotateAroundYUpDownControl.Increment = this.rotateByUpDownControl.Value;
				this.rotateAroundZUpDownControl.Increment = this.rotateByUpDownControl.Value;
			}

			// Grid Lines Spacing
			this.gridLinesSpacingUpDownControl.Increment = minIncrement;
			this.gridLinesSpacingUpDownControl.Minimum = 0;
			// The grid spacing may go up to half the largest extent. Example: ranges of 100, 200
			// and 50 give a maximum of 100.
			this.gridLinesSpacingUpDownControl.Maximum = (decimal)Math.Max(xRange, Math.Max(yRange, zRange)) / 2;
			this.gridLinesSpacingUpDownControl.Value = (decimal)Math.Round(m_referencePlane.SquareSize, 2);

			m_internalCheckboxChecking = true;
			this.gridVisibilityBox.Checked = true;
			this.planeVisibilityBox.Checked = true;

			// The clip type is restored as Section or Back, and any other saved value falls back
			// to From front.
			this.clippingCheckBox.Checked = (hasRP) ? m_renderSettings.ReferencePlaneClip : false;
			if (hasRP && m_renderSettings.ReferencePlaneClipType == (int)ReferencePlane.ReferencePlaneClipType.Section)
			{
				this.clipSectionRadioButton.Checked = true;
			}
			else if (hasRP && m_renderSettings.ReferencePlaneClipType == (int)ReferencePlane.ReferencePlaneClipType.Back)
			{
				this.clipFromBackRadioButton.Checked = true;
			}
			else
			{
				this.clipFromFrontRadioButton.Checked = true;
			}

			m_internalCheckboxChecking = false;

			// The clip options are enabled only while clipping is on, and the thickness box also
			// needs Section to be selected.
			this.clipFromFrontRadioButton.Enabled = this.clippingCheckBox.Checked;
			this.clipFromBackRadioButton.Enabled = this.clippingCheckBox.Checked;
			this.clipSectionRadioButton.Enabled = this.clippingCheckBox.Checked;
			this.clipSectionThicknessBox.Enabled = (this.clippingCheckBox.Checked && this.clipSectionRadioButton.Checked);

			m_internalClipSectionThicknessBoxEditing = true;
			// The saved thickness is used only if it is not its own sentinel and lies between 0
			// and the largest extent. For example, 250 is rejected when the ranges are 100, 200
			// and 50, and the plane's current thickness is used instead.
			if (hasRP && m_renderSettings.ReferencePlaneClipSectionThickness != -2.147483647E9 && m_renderSettings.ReferencePlaneClipSectionThickness >= 0 && m_renderSettings.ReferencePlaneClipSectionThickness <= Math.Max(xRange, Math.Max(yRange, zRange)))
			{
				this.clipSectionThicknessBox.SetCurrentValue(m_renderSettings.ReferencePlaneClipSectionThickness);
			}
			else
			{
				this.clipSectionThicknessBox.SetCurrentValue(m_referencePlane.ClipSectionThickness);
			}
			m_internalClipSectionThicknessBoxEditing = false;

			// Plane clipping and the tools control's spatial clipping are switched in opposite
			// directions.
			if (this.clippingCheckBox.Checked)
			{
				m_view.ToolsControl.DisableSpatialClipping();
			}
			else
			{
				m_view.ToolsControl.EnableSpatialClipping();
			}


			// Only a set, positive extension is kept; any other value becomes 0.
			if (m_referencePlane.TargetExtension != -1e32 && m_referencePlane.TargetExtension > 0)
			{
				m_lastExtendByValue = m_referencePlane.TargetExtension;
			}
			else
			{
				m_lastExtendByValue = 0;
			}

			if (this.extendByCheckBox.Checked)
			{
				this.extendByBox.SetCurrentValue(m_lastExtendByValue);
			}
			else
			{
				this.extendByBox.SetCurrentValue(0);
			}

			// Copies the control states back into m_referencePlane so that the plane and the
			// controls agree before the saved geometry is applied.
			m_referencePlane.MoveIncrement = new Point3d((double)minIncrement, (double)minIncrement, (double)minIncrement);
			m_referencePlane.AngleIncrement = (double)this.rotateByUpDownControl.Value;
			m_referencePlane.SquaresVisibility = this.gridVisibilityBox.Checked;
			m_referencePlane.FillVisibility = this.planeVisibilityBox.Checked;
			m_referencePlane.Clip = this.clippingCheckBox.Checked;

			if (this.clipFromFrontRadioButton.Checked)
			{
				m_referencePlane.ClipType = ReferencePlane.ReferencePlaneClipType.Front;
			}
			else if (this.clipFromBackRadioButton.Checked)
			{
				m_referencePlane.ClipType = ReferencePlane.ReferencePlaneClipType.Back;
			}
			else
			{
				m_referencePlane.ClipType = ReferencePlane.ReferencePlaneClipType.Section;
			}
			m_referencePlane.ClipSectionThickness = this.clipSectionThicknessBox.CurrentValue();

			m_referencePlane.TargetExtension = this.extendByBox.CurrentValue();
			m_referencePlane.bTargetExtension = this.extendByCheckBox.Checked;

			// Set original 3 points
			List<Point3d> threePoints = new List<Point3d>(3);
			List<Point3d> originalThreePoints = new List<Point3d>(3);

			// The original points are stored only when all nine coordinates are set; otherwise
			// m_originalReferencePlaneThreePoints keeps its earlier value.
			if (hasRP && m_renderSettings.ReferencePlaneOriginalP1X != -1e32 && m_renderSettings.ReferencePlaneOriginalP1Y != -1e32 && m_renderSettings.ReferencePlaneOriginalP1Z != -1e32 &&
				m_renderSettings.ReferencePlaneOriginalP2X != -1e32 && m_renderSettings.ReferencePlaneOriginalP2Y != -1e32 && m_renderSettings.ReferencePlaneOriginalP2Z != -1e32 &&
				m_renderSettings.ReferencePlaneOriginalP3X != -1e32 && m_renderSettings.ReferencePlaneOriginalP3Y != -1e32 && m_renderSettings.ReferencePlaneOriginalP3Z != -1e32)
			{
				originalThreePoints.Add(new Point3d(m_renderSettings.ReferencePlaneOriginalP1X, m_renderSettings.ReferencePlaneOriginalP1Y, m_renderSettings.ReferencePlaneOriginalP1Z));
				originalThreePoints.Add(new Point3d(m_renderSettings.ReferencePlaneOriginalP2X, m_renderSettings.ReferencePlaneOriginalP2Y, m_renderSettings.ReferencePlaneOriginalP2Z));
				originalThreePoints.Add(new Point3d(m_renderSettings.ReferencePlaneOriginalP3X, m_renderSettings.ReferencePlaneOriginalP3Y, m_renderSettings.ReferencePlaneOriginalP3Z));

				m_originalReferencePlaneThreePoints = originalThreePoints;
			}

			bool bSuccess = false;
			if (hasRP && m_renderSettings.ReferencePlaneP1X != -1e32 && m_renderSettings.ReferencePlaneP1Y != -1e32 && m_renderSettings.ReferencePlaneP1Z != -1e32 &&
				m_renderSettings.ReferencePlaneP2X != -1e32 && m_renderSettings.ReferencePlaneP2Y != -1e32 && m_renderSettings.ReferencePlaneP2Z != -1e32 &&
				m_renderSettings.ReferencePlaneP3X != -1e32 && m_renderSettings.ReferencePlaneP3Y != -1e32 && m_renderSettings.ReferencePlaneP3Z != -1e32)
			{
				threePoints.Add(new Point3d(m_renderSettings.ReferencePlaneP1X, m_renderSettings.ReferencePlaneP1Y, m_renderSettings.ReferencePlaneP1Z));
				threePoints.Add(new Point3d(m_renderSettings.ReferencePlaneP2X, m_renderSettings.ReferencePlaneP2Y, m_renderSettings.ReferencePlaneP2Z));
				threePoints.Add(new Point3d(m_renderSettings.ReferencePlaneP3X, m_renderSettings.ReferencePlaneP3Y, m_renderSettings.ReferencePlaneP3Z));

				bSuccess = true;
				try
				{
					// Any exception from the plane setter rejects the saved points. Everything
					// below, including the drillhole restore, is then skipped, and ClearDH runs at
					// the end.
					m_referencePlane.ThreePointsOnPlane = threePoints;
				}
				catch
				{
					bSuccess = false;
				}

				if (bSuccess)
				{
					if (m_renderSettings.ReferencePlaneAnchorX != -1e32 && m_renderSettings.ReferencePlaneAnchorY != -1e32 && m_renderSettings.ReferencePlaneAnchorZ != -1e32)
					{
						Point3d anchorPoint = new Point3d(m_renderSettings.ReferencePlaneAnchorX, m_renderSettings.ReferencePlaneAnchorY, m_renderSettings.ReferencePlaneAnchorZ);
						// The plane has to be set from its three points first, because the anchor
						// is accepted only if it lies on that plane.
						if (bIsPointOnReferencePlane(anchorPoint))
						{
							m_referencePlane.Anchor = anchorPoint;
						}
					}

					if (m_renderSettings.ReferencePlaneAngleX != -1e32 && m_renderSettings.ReferencePlaneAngleY != -1e32 && m_renderSettings.ReferencePlaneAngleZ != -1e32)
					{
						// Restores the stored angles without turning the plane that was just
						// rebuilt from its points.
						m_view.DDDView.SetReferencePlaneAnglesWithoutRotatingPlane(m_renderSettings.ReferencePlaneAngleX, m_renderSettings.ReferencePlaneAngleY, m_renderSettings.ReferencePlaneAngleZ);
					}

					if (m_renderSettings.ReferencePlaneAzimuthVectorX != -1e32 && m_renderSettings.ReferencePlaneAzimuthVectorY != -1e32 && m_renderSettings.ReferencePlaneAzimuthVectorZ != -1e32 &&
						m_renderSettings.ReferencePlaneAzimuthP1X != -1e32 && m_renderSettings.ReferencePlaneAzimuthP1Y != -1e32 && m_renderSettings.ReferencePlaneAzimuthP1Z != -1e32 &&
						m_renderSettings.ReferencePlaneAzimuthP2X != -1e32 && m_renderSettings.ReferencePlaneAzimuthP2Y != -1e32 && m_renderSettings.ReferencePlaneAzimuthP2Z != -1e32)
					{
						Point3d azimuth1 = new Point3d(m_renderSettings.ReferencePlaneAzimuthP1X, m_renderSettings.ReferencePlaneAzimuthP1Y, m_renderSettings.ReferencePlaneAzimuthP1Z);
						Point3d azimuth2 = new Point3d(m_renderSettings.ReferencePlaneAzimuthP2X, m_renderSettings.ReferencePlaneAzimuthP2Y, m_renderSettings.ReferencePlaneAzimuthP2Z);
						// The azimuth vector and both of its end points are applied together, and
						// only if both points lie on a side of the view box and on the plane.
						if (bIsPointOnViewBoxSide(azimuth1) &&
							bIsPointOnViewBoxSide(azimuth2) &&
							bIsPointOnReferencePlane(azimuth1) &&
							bIsPointOnReferencePlane(azimuth2))
						{
							m_referencePlane.AzimuthVector = new Point3d(m_renderSettings.ReferencePlaneAzimuthVectorX, m_renderSettings.ReferencePlaneAzimuthVectorY, m_renderSettings.ReferencePlaneAzimuthVectorZ);
							m_referencePlane.AzimuthP1 = azimuth1;
							m_referencePlane.AzimuthP2 = azimuth2;
						}
					}

					// begin of saved dh
					m_internalSelectedPointsEditing = true;
					m_internalCheckboxChecking = true;

					// The collar Z box can be edited only when Z is not being taken from a grid.
					this.collarZFromGridCheckBox.Checked = m_renderSettings.ReferencePlaneDHCalculateCollarZFromGridFlag;
					this.collarZFromGridBox.Filters = new FileFilters[] { FileFilters.Grid };
					this.collarZFromGridBox.Enabled = this.collarZFromGridCheckBox.Checked;
					this.collarZFromGridBox.SetCurrentValue(m_renderSettings.ReferencePlaneDHCollarZGrid);
					this.collarZBox.Enabled = !this.collarZFromGridCheckBox.Checked;
					// A collar needs X and Y, plus either a saved Z or the flag that takes Z from
					// a grid.
					bool bCollarPosition = m_renderSettings.ReferencePlaneDHCollarPointX != -1e32 && m_renderSettings.ReferencePlaneDHCollarPointY != -1e32 && (m_renderSettings.ReferencePlaneDHCollarPointZ != -1e32 || m_renderSettings.ReferencePlaneDHCalculateCollarZFromGridFlag);

					bool bTargetPosition = m_renderSettings.ReferencePlaneDHTargetPointX != -1e32 && m_renderSettings.ReferencePlaneDHTargetPointY != -1e32 && m_renderSettings.ReferencePlaneDHTargetPointZ != -1e32;

					if (bCollarPosition)
					{
						double collarX = m_renderSettings.ReferencePlaneDHCollarPointX;
						double collarY = m_renderSettings.ReferencePlaneDHCollarPointY;
						double collarZ = m_renderSettings.ReferencePlaneDHCollarPointZ;

						this.collarXBox.SetCurrentValue(collarX);
						this.collarYBox.SetCurrentValue(collarY);

						if (this.collarZFromGridCheckBox.Checked)
						{
							// The box is set to the sentinel first. If the grid gives no value,
							// the box stays at the sentinel, m_lastCollarZ is left unchanged and
							// -1e32 is passed on as the collar Z.
							this.collarZBox.SetCurrentValue(-1e32);
							collarZ = GetZFromGrid(m_renderSettings.ReferencePlaneDHCollarZGrid, collarX, collarY);
							if (collarZ != -1e32)
							{
								this.collarZBox.SetCurrentValue(collarZ);
								m_lastCollarZ = collarZ;
							}
						}
						else
						{
							this.collarZBox.SetCurrentValue(collarZ);
							m_lastCollarZ = collarZ;
						}
						SetDHCollarPointOnReferencePlane(collarX, collarY, collarZ, false);
					}

					if (bTargetPosition)
					{
						double targetX = m_renderSettings.ReferencePlaneDHTargetPointX;
						double targetY = m_renderSettings.ReferencePlaneDHTargetPointY;
						double targetZ = m_renderSettings.ReferencePlaneDHTargetPointZ;

						this.targetXBox.SetCurrentValue(targetX);
						this.targetYBox.SetCurrentValue(targetY);
						this.targetZBox.SetCurrentValue(targetZ);
						SetDHTargetPointOnReferencePlane(targetX, targetY, targetZ, false);
					}

					// The drillhole's saved extension replaces the value worked out earlier from
					// the plane.
					if (m_renderSettings.ReferencePlaneDHTargetExtension != -1e32 && m_renderSettings.ReferencePlaneDHTargetExtension > 0)
						m_lastExtendByValue = m_renderSettings.ReferencePlaneDHTargetExtension;
					else
						m_lastExtendByValue = 0;

					// The checkbox decides whether the plane gets the remembered extension or 0,
					// and the extension box is enabled to match.
					this.extendByCheckBox.Checked = m_renderSettings.ReferencePlaneDHTargetExtensionFlag;
					if (this.extendByCheckBox.Checked)
					{
						this.extendByBox.SetCurrentValue(m_lastExtendByValue);
						m_referencePlane.TargetExtension = m_lastExtendByValue;
						m_referencePlane.bTargetExtension = true;

					}
					else
					{
						this.extendByBox.SetCurrentValue(0);
						m_referencePlane.TargetExtension = 0;
						m_referencePlane.bTargetExtension = false;
					}
					this.extendByBox.Enabled = this.extendByCheckBox.Checked;
					// The flags are cleared before the property updates, so those updates run as
					// normal changes.
					m_internalCheckboxChecking = false;
					m_internalSelectedPointsEditing = false;

					UpdateDHPropertiesFromDHPoints();
					UpdateDHAzimuthAndDipFromDHPoints();

					bSuccess = true;
				}
			}

			// Set deviations
			// eg. format (Depth,Azimuth,Dip,Depth,Azimuth,Dip): "0,0,0,2,0,0,4,0,0,6,0,0,4,30,0,5,60,0,5,65,0,6,70,0,7,75,0"
			string deviationsStr = m_renderSettings.ReferencePlaneDeviationsList;
			// Plane deviations, table rows and m_deviations are all cleared first, so no earlier
			// deviations survive even when nothing new is parsed.
			m_referencePlane.ClearDHDeviations();
			this.deviationTable.Rows.Clear();
			m_deviations.Clear();

			// We must have an valid collar and target point in order to be able to set deviations
			Point3d collarPoint, targetPoint;
			GetDHPoints(out collarPoint, out targetPoint);
			// Deviations are restored only when a valid collar and target exist.
			if (hasRP && bIsPointValid(collarPoint) && bIsPointValid(targetPoint))
			{
				// parse to the deviation table
				string[] deviationStrs = deviationsStr.Split(',');
				// The list must split into whole Depth,Azimuth,Dip triples. An empty string splits
				// into one element, which fails this test and adds no rows. Example: "0,0,0,2,0,0"
				// gives two rows.
				if (deviationStrs.Length > 0 && deviationStrs.Length % 3 == 0)
				{
					for (int i = 0; i < deviationStrs.Length; i += 3)
					{
						string depth = deviationStrs[i];
						string azimuth = deviationStrs[i + 1];
						string dip = deviationStrs[i + 2];
						double d;
						double a;
						double c;

						// minor check
						if (double.TryParse(depth, out d) && double.TryParse(azimuth, out a) && double.TryParse(dip, out c))
						{
							// A triple is added only when all three parts parse. The row holds the
							// original strings, not the parsed numbers.
							this.deviationTable.Rows.Add(new object[] { depth, azimuth, dip });
						}
					}

					// The table is read only after all rows have been added.
					ReadDeviationTable();
				}

				this.deviationCheckBox.Enabled = true;
				m_internalCheckboxChecking = true;
				this.deviationCheckBox.Checked = (hasRP) ? m_renderSettings.ReferencePlaneDeviationsFlag : false;
				m_internalCheckboxChecking = false;
				SetDeviationTableEnability(this.deviationCheckBox.Checked);
			}
			else
			{
				// can't do anything since the dh has no set collar and target
				this.deviationCheckBox.Enabled = false;
				m_internalCheckboxChecking = true;
				this.deviationCheckBox.Checked = (hasRP) ? m_renderSettings.ReferencePlaneDeviationsFlag : false;
				m_internalCheckboxChecking = false;
				SetDeviationTableEnability(false);
			}

			m_internalUpDownControlsEditing = false;

			if (!bSuccess)
				ClearDH();

			// These updates run last, after every value above has been restored.
			UpdatePlaneAlignmentButtonsCheckedState();
			UpdateAnchorControlsEnability();
			UpdatePositioningControls();
			UpdateGridSpacingControls();
		}

		/// <summary>
		/// Returns true if the view is valid, the reference plane is showing and it intersects the view box
		/// </summary>
		/// <returns></returns>
		public bool bDoesReferencePlaneIntersectView()
		{
			bool ret = false;
			// Returns false without asking the view when the view, its 3D view or the plane is
			// null, or when the plane is off.
			if (m_view != null && m_view.DDDView != null && m_referencePlane != null && m_referencePlane.IsOn)
			{
				ret = m_view.DDDView.bDoesReferencePlaneIntersectView();
			}
			return ret;
		}

		/// <summary>
		/// Update the combo box with the names of the current voxels
		/// </summary>
		public void UpdateVoxelComboBox()
		{
			// Raised while the list is rebuilt and the selection is set, and cleared on exit.
			m_internalVoxelComboBoxEditing = true;
			// The selection is remembered by the full path of its file rather than by display
			// name, so it survives the list being rebuilt.
			string lastCurrentFile = string.Empty;
			if (this.voxelBox.SelectedItem != null)
			{
				VoxelInfo vi = m_view.ToolsControl.GetVoxelInfo(this.voxelBox.SelectedItem.ToString());
				if (vi != null)
				{
					lastCurrentFile = System.IO.Path.GetFullPath(vi.FileName);
				}
			}


			this.voxelBox.Items.Clear();
			string matchStr = string.Empty;
			System.Collections.Generic.List<VoxelInfo> vis = m_view.ToolsControl.GetVoxelsInfos();
			// The comparison is case-sensitive. If several voxels share the file, the last one
			// found is selected.
			foreach (VoxelInfo vi in vis)
			{
				voxelBox.Items.Add(vi.Name);
				if (string.Compare(System.IO.Path.GetFullPath(vi.FileName), lastCurrentFile, false) == 0)
				{
					matchStr = vi.Name;
				}
			}
			bool bSetCurrentFile = false;
			if (!string.IsNullOrEmpty(matchStr))
			{
				// found it
				this.voxelBox.SelectedItem = matchStr;
				bSetCurrentFile = true;
			}
			else if (System.IO.File.Exists(m_renderSettings.ActiveVoxelFile))
			{
				// try settings file
				string fullFileName = m_renderSettings.ActiveVoxelFile;

				foreach (VoxelInfo vi in vis)
				{
					if (string.Compare(fullFileName, System.IO.Path.GetFullPath(vi.FileName), false) == 0)
					{
						voxelBox.SelectedItem = vi.Name;
						bSetCurrentFile = true;
						break;
					}
				}
			}

			// If nothing matched, the first voxel is selected; with an empty list, nothing is
			// selected.
			if (!bSetCurrentFile)
			{
				// select the first on
				if (voxelBox.Items.Count > 0)
					voxelBox.SelectedIndex = 0;
			}
			m_internalVoxelComboBoxEditing = false;
		}

		#endregion
	}
}
