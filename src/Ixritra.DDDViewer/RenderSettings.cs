// The 3D view's rendering settings dialog, on the view's render_settings; DDDDocView's
// LaunchRenderSettingsDialog shows it.
using System;
using System.Windows.Forms;
using Ixritra.GUI.SWIG;
using Ixritra.GX.Controls;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// Shows five check boxes that mirror the flags of the view's render settings object. The flags
    /// are read when the dialog is built and written back only when OK is clicked.
    /// </summary>
    public class RenderSettings : Form
    {
        readonly DDDViewControl m_view;
        readonly CheckBox m_trueTransparency = new CheckBox { Text = "True transparency", AutoSize = true };
        readonly CheckBox m_highQualitySpinning = new CheckBox { Text = "High quality spinning", AutoSize = true };
        readonly CheckBox m_fixedAxis = new CheckBox { Text = "Fixed axis location", AutoSize = true };
        readonly CheckBox m_highestResolution = new CheckBox { Text = "Display voxels at highest resolution", AutoSize = true };
        readonly CheckBox m_orthographic = new CheckBox { Text = "Orthographic projection", AutoSize = true };

        public RenderSettings(IAPGUI oAPGUI, DDDViewControl view, IParamStorage iParamStorage, IAPIAdapter iAPIAdapter, bool bVoxelOnly)
        {
            m_view = view;
            Text = "Render Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            flow.Controls.AddRange(new Control[] { m_trueTransparency, m_highQualitySpinning, m_fixedAxis, m_highestResolution, m_orthographic });
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            // In a right-to-left flow the first control added sits rightmost, so Cancel ends up at
            // the right edge and OK to its left.
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // WinForms docks the last-added control first. Adding the Fill panel before the Bottom
            // button row lets the buttons take their strip and leaves the rest to the check boxes.
            Controls.Add(flow);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(300, 200);
            // Save runs in the Click handler, before the OK button's DialogResult closes the form.
            // Cancel has no handler, so closing that way writes nothing back.
            ok.Click += (s, e) => Save();
            // With no view or no DDDView, every box stays unchecked, and Save writes nothing
            // either.
            if (m_view != null && m_view.DDDView != null)
            {
                // The settings object is disposed once its flags are copied; the dialog keeps only
                // the check states.
                using (var rs = m_view.GetRenderSettings())
                {
                    m_trueTransparency.Checked = rs.TrueTransparency;
                    m_highQualitySpinning.Checked = rs.HighQualitySpinning;
                    m_fixedAxis.Checked = rs.FixedAxisLocation;
                    m_highestResolution.Checked = rs.DisplayVoxelsAtHighestResolution;
                    m_orthographic.Checked = rs.OrthographicProjection;
                }
            }
        }

        /// <summary>
        /// Fetches a fresh settings object and overwrites just these five flags. Any other values
        /// it carries go back to SetRenderSettings as they were read.
        /// </summary>
        void Save()
        {
            if (m_view == null || m_view.DDDView == null) return;
            using (var rs = m_view.GetRenderSettings())
            {
                rs.TrueTransparency = m_trueTransparency.Checked;
                rs.HighQualitySpinning = m_highQualitySpinning.Checked;
                rs.FixedAxisLocation = m_fixedAxis.Checked;
                rs.DisplayVoxelsAtHighestResolution = m_highestResolution.Checked;
                rs.OrthographicProjection = m_orthographic.Checked;
                // Called inside the using block so the object is handed back before it is
                // disposed.
                m_view.SetRenderSettings(rs);
            }
        }
    }
}
