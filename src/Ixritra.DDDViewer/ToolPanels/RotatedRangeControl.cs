// The clip range along one axis (for XYZClipControl), with an optional user-defined clip direction
// (azimuth and dip) instead of the axis itself.
using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;

namespace Ixritra.DDDViewer.ToolPanels
{
    /// <summary>
    /// Adds a bottom row to the inherited range control: a "Rotate" box, plus azimuth and dip boxes
    /// that can be edited only while it is checked.
    /// </summary>
    public class RotatedRangeControl : RangeControl
    {
        readonly CheckBox m_userDefined = new CheckBox { Text = "Rotate", AutoSize = true };
        /// <summary>
        /// Azimuth allows -360 to 360 and dip -90 to 90, both with one decimal place; SetOptions
        /// clamps to the same bounds.
        /// </summary>
        readonly NumericUpDown m_azimuth = new NumericUpDown { Minimum = -360, Maximum = 360, DecimalPlaces = 1, Width = 60 };
        readonly NumericUpDown m_dip = new NumericUpDown { Minimum = -90, Maximum = 90, DecimalPlaces = 1, Width = 60 };
        /// <summary>
        /// Only stored and returned by AxisType.
        /// </summary>
        AxisType m_axis;

        public RotatedRangeControl()
        {
            var row = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 28 };
            row.Controls.Add(m_userDefined);
            row.Controls.Add(new Label { Text = "Az.", AutoSize = true });
            row.Controls.Add(m_azimuth);
            row.Controls.Add(new Label { Text = "Dip", AutoSize = true });
            row.Controls.Add(m_dip);
            Controls.Add(row);
            // Enabling is updated before CheckboxValueChanged is raised, so listeners see the
            // boxes in their new state.
            m_userDefined.CheckedChanged += (s, e) => { RefreshAngledClipping(); CheckboxValueChanged?.Invoke(this, EventArgs.Empty); };
            // The up-down events are re-raised with this control as sender. They also fire when
            // SetOptions changes a value.
            m_azimuth.ValueChanged += (s, e) => AzimuthValueChanged?.Invoke(this, EventArgs.Empty);
            m_dip.ValueChanged += (s, e) => DipValueChanged?.Invoke(this, EventArgs.Empty);
            RefreshAngledClipping();
        }

        public event EventHandler CheckboxValueChanged;
        public event EventHandler AzimuthValueChanged;
        public event EventHandler DipValueChanged;

        /// <summary>The axis clipped; it gives the direction shown while the user defines none.</summary>
        public AxisType AxisType
        {
            get { return m_axis; }
            set { m_axis = value; RefreshAngledClipping(); }
        }

        public bool UserDefined { get { return m_userDefined.Checked; } }
        public double Azimuth { get { return (double)m_azimuth.Value; } }
        public double Dip { get { return (double)m_dip.Value; } }

        public void SetOptions(bool userDefined, double azimuth, double dip)
        {
            // Clamping keeps NumericUpDown.Value from throwing: azimuth 400 becomes 360, and dip
            // -120 becomes -90. The angles are set before the check box, so their events fire
            // first.
            m_azimuth.Value = (decimal)Math.Max(-360, Math.Min(360, azimuth));
            m_dip.Value = (decimal)Math.Max(-90, Math.Min(90, dip));
            m_userDefined.Checked = userDefined;
            // Still needed: if userDefined equals the current state, no CheckedChanged fires, so
            // the handler's refresh never runs.
            RefreshAngledClipping();
        }

        /// <summary>Azimuth and dip are edited only while the direction is user-defined.</summary>
        public void RefreshAngledClipping()
        {
            m_azimuth.Enabled = m_dip.Enabled = m_userDefined.Checked;
        }
    }
}
