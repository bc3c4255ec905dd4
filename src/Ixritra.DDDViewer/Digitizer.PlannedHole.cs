/*
 * Lets the user plan a drillhole in the 3D viewer, define the cross-section plane, drive the voxel
 * slicer and edit deviation surveys. Most handlers follow one pattern: check a guard flag so that
 * changes made by code are not handled as user edits, update m_referencePlane, dispose the old
 * m_renderSettings, fetch fresh settings, change one field, push them back with SetRenderSettings,
 * and redraw. An existing planned hole is loaded by running an external command and reading its
 * results from a shared INI under the "NEWDRILLHOLE" group. Voxel slicing runs behind two timers:
 * a start timer that delays the slice, and an in-progress timer that redraws while the progress
 * display tracks rendered tiles until they finish or are cancelled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ixritra.GX.Controls.Helpers;
using gx = Ixritra.Desk;
using gxp = Ixritra.GX.Controls;
using g = Ixritra.DDDViewer;

namespace Ixritra.DDDViewer
{
public partial class Digitizer 
    : Ixritra.GX.Controls.Helpers.TranslateUserControl, 
      Ixritra.GX.Controls.Helpers.I3DViewInteracter
{
    #region Design Planned Hole

    /// <summary>
    /// Runs the external new-drillhole command and passes results back through ref parameters. The
    /// outputs stay empty or -1e32 unless the command reports SUCCESS, so the caller only needs to
    /// check the name and the points.
    /// </summary>
    private void ChooseExistingDrillhole( ref string holeName, 
        ref string holeDescription, 
        ref g.Point3d collarPoint, 
        ref g.Point3d targetPoint, 
        ref List<Deviation> deviations )
    {
        // Initializations

        holeName = string.Empty;
        holeDescription = string.Empty;
        // -1e32 serves as the "no value" marker; later code in this class compares against it and
        // treats it as unset.
        collarPoint.X = collarPoint.Y = collarPoint.Z = -1e32;
        targetPoint.X = targetPoint.Y = targetPoint.Z = -1e32;
        deviations.Clear();

        // The INI handle belongs to the GP object and is shared with the external command; values
        // written here are read by that command and the command's results are read back from the
        // same handle.
        Ixritra.Engine.Core.SWIG.SWIGTYPE_p_H_INI hGP = m_view.GP.hGethINI_GP();

        try
        {
            // The command environment is switched for the duration of the call, and the outer
            // finally restores the normal environment even if the command or the INI access
            // throws.
            m_view.GP.SetCommandEnvironment( Ixritra.Engine.Core.SWIG.IOBJ_GP.COMMAND_ENVIRONMENT.SERIAL_GUI_COMMAND_ENVIRONMENT );

            using ( var ini = Ixritra.Engine.Core.SWIG.IINI.ipCreate( hGP ) )
            {
                // The buffers hold 65536 characters, and that capacity is passed to sGetString as
                // the limit for the name and description read back from the INI.
                var holeNameUTF8 = new UTF8RefString( String.Empty, 65536 );
                var holeDescriptionUTF8 = new UTF8RefString( String.Empty, 65536 );

				try
				{
					// Set INI params for GX
					ini.sSetLong( _n( "NEWDRILLHOLE" ), _n( "3D_VIEWER" ), ( int )gx.GRIDPLANE.VIEWER3D.ON );
					ini.sSetLong( _n( "NEWDRILLHOLE" ), _n( "3D_VIEWER_ERROR" ), ( int )gx.GRIDPLANE.VIEWER3D.NO_ERROR );
					m_view.ToolsControl.WasDigitizing = false;

					// Execute the GX
					int result = 0;
					// The command runs synchronously; result is not checked, and the outcome is
					// taken from the 3D_VIEWER_ERROR key below instead.
					m_view.GP.sExecuteCommand_GP( "[DOTNET] geogxnet.dll(Ixritra.GX.DrillHole.NewDrillHole;RunEditDrillHole)", hGP, IntPtr.Zero, ref result );
					// Digitizing is turned back on after the command, and the tool button state is
					// then synced to it.
					m_view.StartDigitizing();
					m_view.ToolsControl.UpdateDigitizerButtonCheckedState();

					// Get the results
					int outcome = 0;
					ini.sGetLong( _n( "NEWDRILLHOLE" ), _n( "3D_VIEWER_ERROR" ), ref outcome );

					// Only ERROR, NO_PLANNED_HOLE and SUCCESS are acted on; any other outcome
					// value leaves every output at its initial empty or -1e32 state without a
					// message.
					if ( ( ( int )gx.GRIDPLANE.VIEWER3D.ERROR ) == outcome )
					{
						// Load failed.
						// Failed to load existing drillhole.
						MessageBox.Show( _( "Failed to load existing drillhole." ), _( "Load Existing Drillhole" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
					else if ( ( ( int )gx.GRIDPLANE.VIEWER3D.NO_PLANNED_HOLE ) == outcome )
					{
						// No planned holes in the project.
						// There are no planned drillholes in your project.
						MessageBox.Show( _( "There are no planned drillholes in your project." ), _( "Load Existing Drillhole" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
					else if ( ( ( int )gx.GRIDPLANE.VIEWER3D.SUCCESS ) == outcome )
					{
						// Success.

						ini.sGetString( _n( "NEWDRILLHOLE" ), _n( "CHOSEN_PLANNED_HOLENAME" ), ref holeNameUTF8, holeNameUTF8.Capacity );
						holeName = holeNameUTF8.ToString();
						ini.sGetString( _n( "NEWDRILLHOLE" ), _n( "CHOSEN_PLANNED_HOLEDESCR" ), ref holeDescriptionUTF8, holeDescriptionUTF8.Capacity );
						holeDescription = holeDescriptionUTF8.ToString();

						ini.sGetDouble( _n( "NEWDRILLHOLE" ), _n( "CHOSEN_PLANNED_COLLAR_X" ), ref collarPoint.X );
						ini.sGetDouble( _n( "NEWDRILLHOLE" ), _n( "CHOSEN_PLANNED_COLLAR_Y" ), ref collarPoint.Y );
						ini.sGetDouble( _n( "NEWDRILLHOLE" ), _n( "CHOSEN_PLANNED_COLLAR_Z" ), ref collarPoint.Z );

						ini.sGetDouble( _n( "NEWDRILLHOLE" ), _n( "CHOSEN_PLANNED_TARGET_X" ), ref targetPoint.X );
						ini.sGetDouble( _n( "NEWDRILLHOLE" ), _n( "CHOSEN_PLANNED_TARGET_Y" ), ref targetPoint.Y );
						ini.sGetDouble( _n( "NEWDRILLHOLE" ), _n( "CHOSEN_PLANNED_TARGET_Z" ), ref targetPoint.Z );

						int numberOfDeviations = 0;
						// The count may come back as -2147483647, which is treated as "not
						// present" along with zero and negative counts; in those cases no
						// deviations are read.
						ini.sGetLong( _n( "NEWDRILLHOLE" ), _n( "CHOSEN_PLANNED_HOLE_NUM_DEVIS" ), ref numberOfDeviations );
						if ( ( numberOfDeviations != -2147483647 ) && ( numberOfDeviations > 0 ) )
						{
							for ( int lIndex = 0; lIndex < numberOfDeviations; lIndex++ )
							{
								double depth = -1e32;
								double azimuth = -1e32;
								double dip = -1e32;

								// Deviation keys are numbered from 1, so the third deviation
								// (lIndex 2) is read from CHOSEN_PLANNED_HOLE_DEVI_3_DEPTH,
								// _AZIMUTH and _DIP.
								ini.sGetDouble( _n( "NEWDRILLHOLE" ), string.Format( _n( "CHOSEN_PLANNED_HOLE_DEVI_{0}_DEPTH" ), ( lIndex + 1 ).ToString() ), ref depth );
								ini.sGetDouble( _n( "NEWDRILLHOLE" ), string.Format( _n( "CHOSEN_PLANNED_HOLE_DEVI_{0}_AZIMUTH" ), ( lIndex + 1 ).ToString() ), ref azimuth );
								ini.sGetDouble( _n( "NEWDRILLHOLE" ), string.Format( _n( "CHOSEN_PLANNED_HOLE_DEVI_{0}_DIP" ), ( lIndex + 1 ).ToString() ), ref dip );

								// A deviation is kept only when all three values were found; if
								// any key is missing, it keeps its -1e32 default and the entry is
								// skipped, so the list can be shorter than numberOfDeviations.
								if ( ( depth != -1e32 ) && ( azimuth != -1e32 ) && ( dip != -1e32 ) )
									deviations.Add( new Deviation( depth, azimuth, dip ) );
							}
						}
					}
				}
				finally
				{
					// The viewer keys are reset on every path, including failures, so the shared
					// INI is left with 3D_VIEWER at UNKNOWN and no error code after this call.
					ini.sSetLong( _n( "NEWDRILLHOLE" ), _n( "3D_VIEWER" ), ( int )gx.GRIDPLANE.VIEWER3D.UNKNOWN );
					ini.sSetLong( _n( "NEWDRILLHOLE" ), _n( "3D_VIEWER_ERROR" ), ( int )gx.GRIDPLANE.VIEWER3D.NO_ERROR );
					ini.Destroy();
					holeNameUTF8.Dispose();
					holeDescriptionUTF8.Dispose();
				}
			}
        }
        finally
        {
            // ensure command environment is cleared
            m_view.GP.SetCommandEnvironment(Ixritra.Engine.Core.SWIG.IOBJ_GP.COMMAND_ENVIRONMENT.NORMAL_COMMAND_ENVIRONMENT);
        }
    }

    /// <summary>
    /// Loads a planned hole chosen through ChooseExistingDrillhole into the planning panel. Nothing
    /// changes unless a name and both valid points come back.
    /// </summary>
    private void loadDrillholeButton_Click( object sender, EventArgs e )
    {
        string holeName = string.Empty;
        string holeDescription = string.Empty;
        g.Point3d collarPoint = new g.Point3d( -1e32, -1e32, -1e32 );
        g.Point3d targetPoint = new g.Point3d( -1e32, -1e32, -1e32 );
        List<Deviation> deviations = new List<Deviation>();

        ChooseExistingDrillhole( ref holeName, ref holeDescription, ref collarPoint, ref targetPoint, ref deviations );

        if ( !string.IsNullOrEmpty( holeName ) && bIsPointValid( collarPoint ) && bIsPointValid( targetPoint ) )
        {
            nameBox.SetCurrentValue( holeName );
            if ( !string.IsNullOrEmpty( holeDescription ) )
                descriptionBox.SetCurrentValue( holeDescription );

            // Change the DHPlanning panel settings

            m_internalCheckboxChecking = true;
            // A loaded hole starts with no target extension and with the collar Z taken from the
            // collar Z box, not from the grid.
            extendByCheckBox.Checked = false;
            extendByBox.Enabled = extendByCheckBox.Checked;
            extendByBox.SetCurrentValue( 0.0 );
            m_referencePlane.bTargetExtension = extendByCheckBox.Checked;
            m_referencePlane.TargetExtension = extendByBox.CurrentValue();
            collarZFromGridCheckBox.Checked = false;
            collarZFromGridBox.Enabled = collarZFromGridCheckBox.Checked;
            collarZBox.Enabled = !collarZFromGridCheckBox.Checked;
            m_internalCheckboxChecking = false;

            // The same settings round trip is used throughout this class: dispose the previous
            // settings object, fetch a fresh one, change only the needed fields, then push it
            // back.
            if ( m_renderSettings != null )
                m_renderSettings.Dispose();

            m_renderSettings = m_view.GetRenderSettings();
            m_renderSettings.ReferencePlaneDHName = nameBox.CurrentValue();
            m_renderSettings.ReferencePlaneDHTargetExtension = extendByBox.CurrentValue();
            m_renderSettings.ReferencePlaneDHTargetExtensionFlag = extendByCheckBox.Checked;
            m_view.SetRenderSettings( m_renderSettings );

            // Hole After Edit panel
            collarXBox.SetCurrentValue( collarPoint.X );
            collarYBox.SetCurrentValue( collarPoint.Y );
            collarZBox.SetCurrentValue( collarPoint.Z );
            targetXBox.SetCurrentValue( targetPoint.X );
            targetYBox.SetCurrentValue( targetPoint.Y );
            targetZBox.SetCurrentValue( targetPoint.Z );

            // Reset the points on the reference plane
            SetDHPointsOnReferencePlane( true, true );

            if ( deviations.Count > 0 )
            {
                for ( int index = 0; index < deviations.Count; index++ )
                {
                    // Deviations from ChooseExistingDrillhole have already passed this check; the
                    // rows are appended to the table, and ReadDeviationTable then sorts them by
                    // depth into m_deviations.
                    if ( ( deviations[ index ].Depth != -1e32 ) && ( deviations[ index ].Azimuth != -1e32 ) && ( deviations[ index ].Dip != -1e32 ) )
                        deviationTable.Rows.Add( deviations[ index ].Depth, deviations[ index ].Azimuth, deviations[ index ].Dip );
                }

                ReadDeviationTable();
            }

            // The table is made editable only when deviations are both enabled and checked; a
            // disabled checkbox always locks the table.
            if ( deviationCheckBox.Enabled )
                SetDeviationTableEnability( deviationCheckBox.Checked );
            else
                SetDeviationTableEnability( false );
        }
    }

    /// <summary>
    /// Turns the target extension on or off. The value in force when it was switched off is kept in
    /// m_lastExtendByValue and restored when it is switched back on. For example, with 25 in the
    /// box, unchecking stores 25 and shows 0, and checking again shows 25 and applies it to the
    /// plane.
    /// </summary>
    private void extendByCheckBox_CheckedChanged( object sender, EventArgs e )
    {
        if ( !m_internalCheckboxChecking )
        {
            if ( extendByCheckBox.Checked )
            {
                extendByBox.Enabled = true;
                extendByBox.SetCurrentValue( m_lastExtendByValue );

                m_referencePlane.bTargetExtension = true;
                m_referencePlane.TargetExtension = m_lastExtendByValue;
            }
            else
            {
                extendByBox.Enabled = false;
                m_lastExtendByValue = extendByBox.CurrentValue();
                extendByBox.SetCurrentValue( 0.0 );

                m_referencePlane.bTargetExtension = false;
                m_referencePlane.TargetExtension = 0.0;

                // With the extension set to zero, rows deeper than the current planned length are
                // removed before the table is read again, so no deviation lies past the end of the
                // hole.
                RemoveDeviationRowsBeyondPlannedLength();
            }

            if ( m_renderSettings != null )
                m_renderSettings.Dispose();

            m_renderSettings = m_view.GetRenderSettings();
            m_renderSettings.ReferencePlaneDHTargetExtensionFlag = extendByCheckBox.Checked;
            m_view.SetRenderSettings( m_renderSettings );

            if ( deviationCheckBox.Checked )
                ReadDeviationTable();

            if ( deviationCheckBox.Enabled )
                SetDeviationTableEnability( deviationCheckBox.Checked );
            else
                SetDeviationTableEnability( false );

            m_view.RedrawNow();
            UpdateDHPropertiesFromDHPoints();
        }
    }

    /// <summary>
    /// Validates the extension when the box loses focus. A negative value, or the -1e32 no-value
    /// marker, is rejected and the last accepted value is restored, so m_lastExtendByValue always
    /// holds an accepted, non-negative value.
    /// </summary>
    private void extendByBox_Leave( object sender, EventArgs e )
    {
        if ( !m_internalExtendByBoxEditing )
        {
            double extendValue = extendByBox.CurrentValue();

            if ( ( extendValue < 0.0 ) || ( extendValue == -1e32 ) )
            {
                // The guard keeps the SetCurrentValue call that restores the old value from
                // re-entering this validation.
                m_internalExtendByBoxEditing = true;
                extendByBox.SetCurrentValue( m_lastExtendByValue );
                m_internalExtendByBoxEditing = false;
            }
            else
            {
                RemoveDeviationRowsBeyondPlannedLength();

                m_lastExtendByValue = extendValue;
                m_referencePlane.TargetExtension = extendValue;

                if ( deviationCheckBox.Checked )
                    ReadDeviationTable();

                if ( deviationCheckBox.Enabled )
                    SetDeviationTableEnability( deviationCheckBox.Checked );
                else
                    SetDeviationTableEnability( false );

                m_view.RedrawNow();

                if ( m_renderSettings != null )
                    m_renderSettings.Dispose();

                m_renderSettings = m_view.GetRenderSettings();
                m_renderSettings.ReferencePlaneDHTargetExtension = extendValue;
                m_view.SetRenderSettings( m_renderSettings );
            }

            UpdateDHPropertiesFromDHPoints();
        }

        // The focus flag is cleared even when the guard skipped validation, because leaving the
        // box always ends the field's focus.
        m_isDHPlanningFieldFocused = false;
    }

    /// <summary>
    /// Removes deviation rows whose depth is greater than GetCurrentPlannedLength. Blank depth
    /// cells are kept, and nothing is removed when the length is the -1e32 no-value marker.
    /// </summary>
    private void RemoveDeviationRowsBeyondPlannedLength()
    {
        if ( deviationTable.Rows.Count > 0 )
        {
            double plannedLength = GetCurrentPlannedLength();

            if ( plannedLength != -1e32 )
            {
                // Set so that handlers watching the deviation table can tell these removals were
                // made by code and not by user edits.
                m_internalDeviationTableEditing = true;

                for ( int index = 0; index < deviationTable.Rows.Count; index++ )
                {
                    object cellValue = deviationTable.Rows[ index ].Cells[ m_depthColumnName ].Value;
                    string depthString = ( cellValue == null ) ? string.Empty : cellValue.ToString();

                    if ( !string.IsNullOrEmpty( depthString ) )
                    {
                        double depth = Convert.ToDouble( depthString );

                        // index-- after RemoveAt makes the loop test the row that has moved into
                        // the removed slot. For example, with depths 10, 120, 130 and a planned
                        // length of 100, the row with 130 moves to index 1 and is checked and
                        // removed too.
                        if ( depth > plannedLength )
                            deviationTable.Rows.RemoveAt( index-- );
                    }
                }

                m_internalDeviationTableEditing = false;
            }
        }
    }

    /// <summary>
    /// Validates the clip section thickness on leaving the box. A negative value, the -1e32 marker
    /// or a value beyond the largest volume extent restores the last accepted thickness; otherwise
    /// the value is applied to the plane and saved in the render settings.
    /// </summary>
    private void clipSectionThicknessBox_Leave( object sender, EventArgs e )
    {
        if ( !m_internalClipSectionThicknessBoxEditing )
        {
            double clipThickness = clipSectionThicknessBox.CurrentValue();

            // Maximum clip section thickness is based on the actual map volume
            double minX = -1e32, minY = -1e32, minZ = -1e32;
            double maxX = -1e32, maxY = -1e32, maxZ = -1e32;
            m_view.DDDView.GetRealVolume( ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ );
            // The upper limit is the longest side of the real volume. For example, a 1000 by 500
            // by 200 volume gives 1000, so 1200 is rejected and 800 is accepted.
            double maxClipThickness = Math.Max( Math.Max( ( maxX - minX ), ( maxY - minY ) ), ( maxZ - minZ ) );

            if ( clipThickness < 0.0 || clipThickness == -1e32 || clipThickness > maxClipThickness )
            {
                m_internalClipSectionThicknessBoxEditing = true;
                clipSectionThicknessBox.SetCurrentValue( m_lastClipSectionThicknessValue );
                m_internalClipSectionThicknessBoxEditing = false;
            }
            else
            {
                m_lastClipSectionThicknessValue = clipThickness;
                m_referencePlane.ClipSectionThickness = clipThickness;

                m_view.RedrawNow();

                if ( m_renderSettings != null )
                    m_renderSettings.Dispose();

                m_renderSettings = m_view.GetRenderSettings();
                m_renderSettings.ReferencePlaneClipSectionThickness = clipThickness;
                m_view.SetRenderSettings( m_renderSettings );
            }
        }

        m_isDHPlanningFieldFocused = false;
    }

    /// <summary>
    /// Keeps the controls inside the tab area whenever the tab control is resized.
    /// </summary>
    private void tabControl_SizeChanged( object sender, EventArgs e )
    {
        RightSanitizeControlsToParent();
    }

    #endregion

    #region Define Cross-section Plane (formerly Define Reference Plane)

    /// <summary>
    /// Restarts the voxel slicer only for a real change of selection: the text is compared
    /// case-sensitively with m_lastSelectedVoxelItem, so choosing the same item again, or a change
    /// made while the internal editing guard is set, does nothing.
    /// </summary>
    private void voxelBox_SelectedValueChanged( object sender, EventArgs e )
    {
        if ( !m_internalVoxelComboBoxEditing && voxelBox.SelectedItem != null && string.Compare( voxelBox.SelectedItem.ToString(), m_lastSelectedVoxelItem, false ) != 0 )
        {
            RestartVoxelSlicer();

            m_lastSelectedVoxelItem = voxelBox.SelectedItem.ToString();
        }
    }

    /// <summary>
    /// The start timer is a one-shot delay. After it fires, the selected voxel stops showing its
    /// empty slice, any cancel request is cleared and full-resolution progress starts; the timer
    /// then stops itself whether or not the slicer is active.
    /// </summary>
    private void voxelSliceStartTimer_Tick( object sender, EventArgs e )
    {
        if ( m_voxelMode && m_view.DDDView.IsVoxelSlicerEnabled() )
        {
            VoxelInfo voxelInfo = m_view.ToolsControl.GetVoxelInfo( voxelBox.SelectedItem.ToString() );

            if ( voxelInfo != null )
            {
                m_view.DDDView.SetVoxelShowEmptySlice( voxelInfo.Name, false );
                m_view.DDDView.SetCancelInProgressVoxelRenderingOfFullResolutionSlice( voxelInfo.Name, false );

                StartVoxelSliceProgress();
            }
        }

        voxelSliceStartTimer.Stop();
    }

    /// <summary>
    /// While slice rendering is in progress, each tick redraws the view, which also drives
    /// UpdateVoxelSliceProgress.
    /// </summary>
    private void voxelSliceInProgressTimer_Tick( object sender, EventArgs e )
    {
        m_view.RedrawNow();
    }

    /// <summary>
    /// Movement is blocked by RestartVoxelSliceStartTimer and allowed again once this allowance
    /// timer fires; the timer is stopped so that it fires only once per restart.
    /// </summary>
    private void movingTimer_Tick( object sender, EventArgs e )
    {
        m_allowMoving = true;
        movingAllowanceTimer.Stop();
    }

    private void voxelSliceProgressCancelButton_Click( object sender, EventArgs e )
    {
        StopVoxelSliceProgress();
    }

    private void SetVoxelShowEmptySlice()
    {
        if ( m_voxelMode && m_view.DDDView.IsVoxelSlicerEnabled() )
        {
            VoxelInfo voxelInfo = m_view.ToolsControl.GetVoxelInfo( voxelBox.SelectedItem.ToString() );

            if ( voxelInfo != null )
                m_view.DDDView.SetVoxelShowEmptySlice( voxelInfo.Name, true );
        }
    }

    /// <summary>
    /// Any running slice is stopped first. Stop then Start restarts the delay from zero, so
    /// repeated calls, such as while the plane is being moved, push the slice start back until the
    /// calls stop.
    /// </summary>
    private void RestartVoxelSliceStartTimer()
    {
        StopVoxelSliceProgress();

        if ( m_voxelMode && m_view.DDDView.IsVoxelSlicerEnabled() )
        {
            voxelSliceStartTimer.Stop();
            voxelSliceStartTimer.Start();

            m_allowMoving = false;
            movingAllowanceTimer.Start();
        }
    }

    /// <summary>
    /// Updates the Voxel Slice Progress controls.
    /// </summary>
    public void UpdateVoxelSliceProgress()
    {
        // Progress is only tracked while the bar is shown and the slicer is active for the
        // selected voxel.
        if ( voxelSliceProgressBar.Visible && m_voxelMode && m_view.DDDView.IsVoxelSlicerEnabled() )
        {
            bool bValid = false;
            VoxelInfo voxelInfo = m_view.ToolsControl.GetVoxelInfo( voxelBox.SelectedItem.ToString() );

            if ( voxelInfo != null )
            {
                int iTotal = 0, iCurrent = 0;
                m_view.DDDView.GetVoxelTotal3DTilesForRenderingFullResolutionSlice( voxelInfo.Name, ref iTotal );
                m_view.DDDView.GetVoxelCurrent3DTileForRenderingFullResolutionSlice( voxelInfo.Name, ref iCurrent );

                if ( iTotal > 0 )
                {
                    double percentComplete = 0;

                    // Progress counts as valid only while 0 < iCurrent < iTotal. For example, 1 of
                    // 3 tiles shows 33% complete. With iCurrent equal to iTotal (finished) or 0,
                    // or with no tiles, the progress controls are hidden and
                    // StopVoxelSliceProgress runs.
                    if ( iCurrent < iTotal )
                    {
                        voxelSliceProgressBar.Maximum = iTotal;
                        voxelSliceProgressBar.Value = iCurrent;
                        percentComplete = Math.Round( ( ( double )iCurrent / ( double )iTotal ) * 100.0 );
                        voxelSliceProgressLabel.Text = string.Format( _( "{0}% complete" ), percentComplete );
                        Refresh();

                        bValid = iCurrent > 0;
                    }

                    if ( !bValid )
                    {
                        voxelSliceProgressLabel.Text = string.Empty;
                        voxelSliceProgressBar.Visible = false;
                        voxelSliceProgressCancelButton.Visible = false;
                        Refresh();
                    }
                    else if ( m_view.DDDView.bOutOfMemoryForSliceGeneration( voxelInfo.Name ) )
                    {
                        voxelSliceProgressLabel.Text = string.Format( _( "{0}% complete (insufficient memory to continue)" ), percentComplete );
                        Refresh();

                        StopVoxelSliceProgress();
                    }
                }
            }

            if ( !bValid )
                StopVoxelSliceProgress();
        }
    }

    /// <summary>
    /// Resets and shows the progress controls, redraws once so that rendering begins, takes a first
    /// reading, and then lets the in-progress timer keep redrawing.
    /// </summary>
    private void StartVoxelSliceProgress()
    {
        voxelSliceProgressBar.Value = 0;
        voxelSliceProgressLabel.Text = _( "0% complete" );
        voxelSliceProgressBar.Visible = true;
        voxelSliceProgressCancelButton.Visible = true;
        Refresh();

        m_view.RedrawNow();
        UpdateVoxelSliceProgress();
        voxelSliceInProgressTimer.Start();
    }

    /// <summary>
    /// Hides the progress controls and then checks the tile counts. A finished slice clears the
    /// label, and a partly rendered one (tiles remaining, including zero done) gets a cancel
    /// request, so this works both as a cancel action and as cleanup after completion.
    /// </summary>
    private void StopVoxelSliceProgress()
    {
        voxelSliceInProgressTimer.Stop();
        voxelSliceProgressBar.Visible = false;
        voxelSliceProgressCancelButton.Visible = false;
        Refresh();

        if ( m_voxelMode && m_view.DDDView.IsVoxelSlicerEnabled() )
        {
            VoxelInfo voxelInfo = m_view.ToolsControl.GetVoxelInfo( voxelBox.SelectedItem.ToString() );

            if ( voxelInfo != null )
            {
                int iTotal = 0, iCurrent = 0;
                m_view.DDDView.GetVoxelTotal3DTilesForRenderingFullResolutionSlice( voxelInfo.Name, ref iTotal );
                m_view.DDDView.GetVoxelCurrent3DTileForRenderingFullResolutionSlice( voxelInfo.Name, ref iCurrent );

                bool bCompleted = ( iTotal > 0 && iCurrent == iTotal );
                if ( bCompleted )
                    voxelSliceProgressLabel.Text = string.Empty;

                bool bRequestCancelation = ( iTotal > 0 && iCurrent < iTotal );
                if ( bRequestCancelation )
                    m_view.DDDView.SetCancelInProgressVoxelRenderingOfFullResolutionSlice( voxelInfo.Name, true );
            }
        }
    }

    /// <summary>
    /// Render-slice and empty-slice settings are cleared for every voxel first, so at most the
    /// selected voxel slices once the slicer is enabled.
    /// </summary>
    public void EnableVoxelSlicer( bool bEnable )
    {
        StopVoxelSliceProgress();
        voxelSliceProgressLabel.Text = string.Empty;

        List<VoxelInfo> voxelInfos = m_view.ToolsControl.GetVoxelsInfos();

        foreach ( VoxelInfo info in voxelInfos )
        {
            m_view.DDDView.SetVoxelRenderSlice( info.Name, false );
            m_view.DDDView.SetVoxelShowEmptySlice( info.Name, false );
        }

        if ( bEnable == true )
        {
            m_view.DDDView.EnableVoxelSlicer( true );

            showSliceButton.Image = Ixritra.DDDViewer.Properties.Resources.show_voxel;
            toolTip1.SetToolTip( showSliceButton, _( "Show Voxel" ) );

            // Voxel mode hides the plane's fill so that the slice can be seen; disabling the
            // slicer turns the fill back on.
            m_referencePlane.FillVisibility = false;

            VoxelInfo voxelInfo = m_view.ToolsControl.GetVoxelInfo( voxelBox.SelectedItem.ToString() );

            m_view.DDDView.SetVoxelRenderSlice( voxelInfo.Name, true );
            m_view.DDDView.SetVoxelShowEmptySlice( voxelInfo.Name, true );
            // The empty slice is drawn once with this redraw, and then turned off and replaced by
            // a forced full-resolution render that is tracked by the progress controls.
            m_view.RedrawNow();

            m_view.DDDView.SetVoxelShowEmptySlice( voxelInfo.Name, false );
            m_view.DDDView.SetForceRefreshVoxelRenderingOfFullResolutionSlice( voxelInfo.Name, true );
            m_view.DDDView.SetCancelInProgressVoxelRenderingOfFullResolutionSlice( voxelInfo.Name, false );

            StartVoxelSliceProgress();
        }
        else
        {
            m_view.DDDView.EnableVoxelSlicer( false );

            showSliceButton.Image = Ixritra.DDDViewer.Properties.Resources.show_slice;
            toolTip1.SetToolTip( showSliceButton, _( "Show Slice" ) );

            m_referencePlane.FillVisibility = true;
        }
    }

    /// <summary>
    /// Toggles the voxel slicer against its current state in the viewer, not against a stored flag.
    /// </summary>
    private void showSliceButton_Click( object sender, EventArgs e )
    {
        if ( m_view.DDDView.IsVoxelSlicerEnabled() == true )
            EnableVoxelSlicer( false );
        else
            EnableVoxelSlicer( true );

        m_view.RedrawNow();
    }

    /// <summary>
    /// Defines the plane for determining cross-sections.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void definePlaneButton_Click( object sender, EventArgs e )
    {
        // Clicking acts as a toggle between defining the cross-section plane and ending that mode.
        if ( IsDefiningPlane )
            StopDefiningPlane();
        else
            StartDefiningPlane();

        // Force the groupbox to paint correctly after some controls changed
        definePlaneButton.Enabled = false;
        definePlaneButton.Enabled = true;
    }

    /// <summary>
    /// Instructs the viewer to enable defining the cross-section plane
    /// </summary>
    private void StartDefiningPlane()
    {
        m_referencePlane.Mode = ReferencePlane.ReferencePlaneMode.DefiningPlane;
        m_view.DDDView.ClearDefiningPlanePointsOnReferencePlane();
        m_startPointForDefiningPlane = new Ixritra.Core.Point2I( -2147483647, -2147483647 );
        m_endPointForDefiningPlane = new Ixritra.Core.Point2I( -2147483647, -2147483647 );

        definePlaneButton.Checked = true;

        // Disable the controls on cross-section panels
        planePositionPanel.Enabled = false;
        // The drillhole planning tab is removed while the plane is being defined, and
        // StopDefiningPlane adds it back; the Contains checks keep repeated calls from removing or
        // adding it twice.
        if ( tabControl.Controls.Contains( dhPlanningTabPage ) )
            tabControl.Controls.Remove( dhPlanningTabPage );

        // Disable the cross-section buttons
        repositionPlaneButton.Enabled = false;

        // Change the background color of the cross-section panel
        planePositionPanel.BackColor = SystemColors.ControlLight;

        // Show the define cross-section panel
        definePanel.Visible = true;
        definePanelShadow.Visible = true;
        createASectionMapButton.Enabled = false;

        // The drillhole point selection buttons are set up again whenever the mode changes.
        InitializeDHPointSelectionButtons();

        m_view.RedrawNow();
        m_view.UpdateCursor();
    }

    /// <summary>
    /// Stop the defining the cross-section plane
    /// </summary>
    public void StopDefiningPlane( bool bRedraw = true )
    {
        m_referencePlane.Mode = ReferencePlane.ReferencePlaneMode.None;
        m_view.DDDView.ClearDefiningPlanePointsOnReferencePlane();
        m_startPointForDefiningPlane = new Ixritra.Core.Point2I( -2147483647, -2147483647 );
        m_endPointForDefiningPlane = new Ixritra.Core.Point2I( -2147483647, -2147483647 );

        // Hide the define cross-section panel
        definePanelShadow.Visible = false;
        definePanel.Visible = false;

        // Revert the background color of the cross-section panel
        planePositionPanel.BackColor = Color.White;

        // Enable the cross-section buttons
        repositionPlaneButton.Enabled = true;

        // Enable the controls on cross-section panels
        if ( !tabControl.Controls.Contains( dhPlanningTabPage ) )
            tabControl.Controls.Add( dhPlanningTabPage );
        planePositionPanel.Enabled = true;

        definePlaneButton.Checked = false;

        definePlaneButton.Checked = false;

        createASectionMapButton.Enabled = true;

        InitializeDHPointSelectionButtons();

        if ( bRedraw )
            m_view.RedrawNow();

        m_view.UpdateCursor();
    }

    #endregion
    #region Deviation Surveys

    /// <summary>
    /// Sorts deviation rows into complete and faulty ones by index. A row is valid when depth,
    /// azimuth and dip are all filled, and invalid when only some are filled or when it is fully
    /// blank but not the last row; a blank last row is left out of both lists. For example, in rows
    /// (10,45,-60), (20,,), (,,), (,,), row 0 is valid and rows 1 and 2 are invalid.
    /// </summary>
    private void GetNumberOfValidAndInvalidRowsInDeviationTable( out List<int> indicesOfValidRows, out List<int> indicesOfInvalidRows )
    {
        indicesOfValidRows = new List<int>();
        indicesOfInvalidRows = new List<int>();
        object rowValue;

        for ( int index = 0; index < deviationTable.Rows.Count; index++ )
        {
            rowValue = deviationTable.Rows[ index ].Cells[ m_depthColumnName ].Value;
            string depth = ( rowValue == null ) ? string.Empty : rowValue.ToString();
            rowValue = deviationTable.Rows[ index ].Cells[ m_azimuthColumnName ].Value;
            string azimuth = ( rowValue == null ) ? string.Empty : rowValue.ToString();
            rowValue = deviationTable.Rows[ index ].Cells[ m_dipColumnName ].Value;
            string dip = ( rowValue == null ) ? string.Empty : rowValue.ToString();

            bool bAllBlank = ( string.IsNullOrEmpty( depth ) && string.IsNullOrEmpty( azimuth ) && string.IsNullOrEmpty( dip ) );
            bool bAllPresent = ( !string.IsNullOrEmpty( depth ) && !string.IsNullOrEmpty( azimuth ) && !string.IsNullOrEmpty( dip ) );
            bool bMissingValue = ( !bAllBlank && !bAllPresent );

            if ( bAllPresent )
                indicesOfValidRows.Add( index );
            else if ( bMissingValue || ( bAllBlank && index != deviationTable.Rows.Count - 1 ) )
                indicesOfInvalidRows.Add( index );
        }
    }

    /// <summary>
    /// Rebuilds m_deviations from the table only when at least one complete row exists. When the
    /// table has only invalid rows, the earlier deviations are kept, and when it has no valid or
    /// invalid rows (including an empty table), everything is cleared.
    /// </summary>
    private void ReadDeviationTable()
    {
        List<int> indicesOfValidRows = new List<int>();
        List<int> indicesOfInvalidRows = new List<int>();
        if ( deviationTable.Rows.Count > 0 )
        {
            GetNumberOfValidAndInvalidRowsInDeviationTable( out indicesOfValidRows, out indicesOfInvalidRows );

            if ( indicesOfValidRows.Count > 0 )
            {
                m_deviations.Clear();

                for ( int index = 0; index < indicesOfValidRows.Count; index++ )
                {
                    int rowIndex = indicesOfValidRows[ index ];
                    double depth = Convert.ToDouble( deviationTable.Rows[ rowIndex ].Cells[ m_depthColumnName ].Value );
                    double azimuth = Convert.ToDouble( deviationTable.Rows[ rowIndex ].Cells[ m_azimuthColumnName ].Value );
                    double dip = Convert.ToDouble( deviationTable.Rows[ rowIndex ].Cells[ m_dipColumnName ].Value );
                    Deviation newDeviation = new Deviation( depth, azimuth, dip );

                    // Each row is put into m_deviations in order of increasing depth. For example,
                    // rows with depths 50, 10, 30 give [50], then [10,50], then [10,30,50]. A
                    // depth equal to one already in the list matches no branch and is not added.
                    if ( m_deviations.Count == 0 )
                        m_deviations.Add( newDeviation );
                    else if ( depth < m_deviations[ 0 ].Depth )
                        m_deviations.Insert( 0, newDeviation );
                    else
                    {
                        for ( int dIndex = 0; dIndex < m_deviations.Count; dIndex++ )
                        {
                            if ( depth > m_deviations[ dIndex ].Depth )
                            {
                                if ( dIndex == m_deviations.Count - 1 || depth < m_deviations[ dIndex + 1 ].Depth )
                                {
                                    m_deviations.Insert( dIndex + 1, newDeviation );
                                    break;
                                }
                            }
                        }
                    }
                }

                double azimuthAtCollar = ( double )collarAzimuthUpDownControl.Value;
                double dipAtCollar = ( double )collarDipUpDownControl.Value;
                // The collar azimuth and dip from the up-down controls and the planned length are
                // passed with every deviation, so the reference plane rebuilds the whole path from
                // the cleared list.
                double plannedLength = GetCurrentPlannedLength();

                m_referencePlane.ClearDHDeviations();
                for ( int index = 0; index < m_deviations.Count; index++ )
                    m_referencePlane.AddDHDeviation( m_deviations[ index ].Depth, m_deviations[ index ].Azimuth, m_deviations[ index ].Dip, 0.0, azimuthAtCollar, dipAtCollar, plannedLength );

                // Update 3DViewer Settings

                if ( m_renderSettings != null )
                    m_renderSettings.Dispose();

                m_renderSettings = m_view.GetRenderSettings();

                string deviationsList = string.Empty;
                // Saves the deviations as one flat comma-separated list of depth, azimuth and dip
                // triples. For example, (10,45,-60) and (50,47,-58) become "10,45,-60,50,47,-58".
                for ( int index = 0; index < m_deviations.Count; index++ )
                {
                    if ( index > 0 )
                        deviationsList = string.Format( _n( "{0}," ), deviationsList );

                    deviationsList = string.Format( _n( "{0}{1},{2},{3}" ), deviationsList, m_deviations[ index ].Depth.ToString(), m_deviations[ index ].Azimuth.ToString(), m_deviations[ index ].Dip.ToString() );
                }

                m_renderSettings.ReferencePlaneDeviationsList = deviationsList;
                m_view.SetRenderSettings( m_renderSettings );
            }
        }

        // The table and both deviation stores are emptied together so that the viewer, the
        // settings and the grid stay in agreement.
        if ( indicesOfValidRows.Count == 0 && indicesOfInvalidRows.Count == 0 )
        {
            m_referencePlane.ClearDHDeviations();
            deviationTable.Rows.Clear();
            m_deviations.Clear();

            // Update 3DViewer Settings

            if ( m_renderSettings != null )
                m_renderSettings.Dispose();

            m_renderSettings = m_view.GetRenderSettings();
            m_renderSettings.ReferencePlaneDeviationsList = string.Empty;
            m_view.SetRenderSettings( m_renderSettings );
        }

        m_view.RedrawNow();
    }

    /// <summary>
    /// Saves the deviation flag in the render settings, and applies the table to the plane only
    /// when the flag is checked. Unchecking leaves m_deviations as they are and only locks the
    /// table.
    /// </summary>
    private void deviationCheckBox_CheckedChanged( object sender, EventArgs e )
    {
        if ( !m_internalCheckboxChecking )
        {
            // Update 3DViewer Settings

            if ( m_renderSettings != null )
                m_renderSettings.Dispose();

            m_renderSettings = m_view.GetRenderSettings();
            m_renderSettings.ReferencePlaneDeviationsFlag = deviationCheckBox.Checked;
            m_view.SetRenderSettings( m_renderSettings );

            if ( deviationCheckBox.Checked )
                ReadDeviationTable();

            SetDeviationTableEnability( deviationCheckBox.Checked );
            m_view.RedrawNow();
        }
    }

    #endregion
}
}
