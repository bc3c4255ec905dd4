/*
 * Event handlers for the 3D tool panel's toolbar buttons and vector settings controls. The vector
 * handlers copy one changed value from the UI into the selected vector item `m_veci`, then push
 * that item's full group of settings to the `View` under its name. The button handlers switch
 * interpretation editing or digitizing on or off, then set the button's checked state from what
 * the `View` reports.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Windows.Forms;
using Ixritra.Core;
using Ixritra.DDDViewer.ToolPanels;
using Ixritra.DotNetTools;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.DDDViewer
{
    public partial class ToolsControl : TranslateUserControl
    {
        private void baseCellRatio_ValueChanged(object sender, EventArgs e)
        {
            // With no vector item selected, the change is ignored and the view is not updated.
            if (m_veci != null)
            {
                m_veci.MaxBaseCellRatio = (double)baseCellRatio.Value;
                // All four scaling values are sent each time, not just the one that changed, so
                // the view always gets the item's full current state.
                View.SetVectorProperties(m_veci.Name, m_veci.ScaleToAmplitude, m_veci.VectorScale, m_veci.HeightBaseRatio, m_veci.MaxBaseCellRatio);
            }
        }

        private void vectorDirectionControl_CheckboxValueChanged(object sender, EventArgs e)
        {
            if (m_veci != null)
            {
                m_veci.ClipByDirection = vectorDirectionControl.ClipByDirection;
                // Each of the four direction handlers resends all four clipping values, so the
                // changes can arrive in any order.
                View.SetVectorDirectionalClipping(m_veci.Name, m_veci.ClipByDirection, m_veci.Inclination, m_veci.Declination, m_veci.InclusionAngle);
            }
        }

        private void vectorDirectionControl_InclinationChanged(object sender, EventArgs e)
        {
            if (m_veci != null)
            {
                m_veci.Inclination = vectorDirectionControl.Inclination;
                View.SetVectorDirectionalClipping(m_veci.Name, m_veci.ClipByDirection, m_veci.Inclination, m_veci.Declination, m_veci.InclusionAngle);
            }
        }

        private void vectorDirectionControl_DeclinationChanged(object sender, EventArgs e)
        {
            if (m_veci != null)
            {
                m_veci.Declination = vectorDirectionControl.Declination;
                View.SetVectorDirectionalClipping(m_veci.Name, m_veci.ClipByDirection, m_veci.Inclination, m_veci.Declination, m_veci.InclusionAngle);
            }
        }

        private void c_butEditInterpretation_Click(object sender, EventArgs e)
        {
            // Stopping plane definition comes first, whichever way the toggle then goes.
            View.StopDefiningDigitizingPlane();
            if (View.IsEditingInterpretations)
            {
                View.EndEditingInterpretations();
            }
            else
            {
                View.StartEditingInterpretations();
            }
            // The checked state is read back from the `View`, not flipped locally, so it follows
            // the real state even if the call did not change it.
            c_butEditInterpretation.Checked = View.IsEditingInterpretations;
        }

        private void c_butDigitizer_Click(object sender, EventArgs e)
        {
            // There are three outcomes: end digitizing if it is active, refuse when the view is
            // planar, otherwise log the opening and start.
            if (View.IsDigitizing)
            {
                View.EndDigitizing();
            }
            else if (View.IsViewPlanar)
            {
                MessageBox.Show(_("To activate the Section View panel, please ensure your view is 3D."), _("Section View"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                Rights.LogPerformance("Reference Plane Panel", "Open Tool", "1", new Dictionary<string, string> { { "OpenMethod", "MainToolbar" } });
                View.StartDigitizing();
            }
            // Both this control and the `View`'s `ToolsControl` refresh their button after every
            // branch, including the refused one.
            UpdateDigitizerButtonCheckedState();
            View.ToolsControl.UpdateDigitizerButtonCheckedState();
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            Ixritra.Desk.Help.Show("ID_3D_TOOL");
        }

        private void toolStripButtonWireframe_Click(object sender, EventArgs e)
        {
            ToggleWireframing();
        }

        private void vectorDirectionControl_InclusionAngleChanged(object sender, EventArgs e)
        {
            if (m_veci != null)
            {
                m_veci.InclusionAngle = vectorDirectionControl.InclusionAngle;
                View.SetVectorDirectionalClipping(m_veci.Name, m_veci.ClipByDirection, m_veci.Inclination, m_veci.Declination, m_veci.InclusionAngle);
            }

        }
    }

}
