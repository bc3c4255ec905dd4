// Clipping a vector voxel by direction (for ToolsControl): only vectors within
// the inclusion angle of the given inclination and declination are shown.
using System;
using System.Windows.Forms;

namespace Ixritra.DDDViewer.ToolPanels
{
    /// <summary>
    /// Puts a "Clip by direction" box, inclination, declination and inclusion angle in one row. The
    /// three numbers are editable only while clipping is on.
    /// </summary>
    public class VectorDirectionControl : UserControl
    {
        readonly CheckBox m_clip = new CheckBox { Text = "Clip by direction", AutoSize = true };
        /// <summary>
        /// The bounds are inclination -90..90, declination -360..360 and inclusion angle 0..180,
        /// one decimal each; the property setters clamp to the same values.
        /// </summary>
        readonly NumericUpDown m_inclination = new NumericUpDown { Minimum = -90, Maximum = 90, DecimalPlaces = 1, Width = 60 };
        readonly NumericUpDown m_declination = new NumericUpDown { Minimum = -360, Maximum = 360, DecimalPlaces = 1, Width = 60 };
        readonly NumericUpDown m_angle = new NumericUpDown { Minimum = 0, Maximum = 180, DecimalPlaces = 1, Width = 60 };

        public VectorDirectionControl()
        {
            var row = new FlowLayoutPanel { Dock = DockStyle.Fill };
            row.Controls.Add(m_clip);
            row.Controls.Add(new Label { Text = "Inclination", AutoSize = true });
            row.Controls.Add(m_inclination);
            row.Controls.Add(new Label { Text = "Declination", AutoSize = true });
            row.Controls.Add(m_declination);
            row.Controls.Add(new Label { Text = "Inclusion angle", AutoSize = true });
            row.Controls.Add(m_angle);
            Controls.Add(row);
            // Enable runs before CheckboxValueChanged is raised, so handlers see the boxes already
            // enabled or disabled.
            m_clip.CheckedChanged += (s, e) => { Enable(); CheckboxValueChanged?.Invoke(this, EventArgs.Empty); };
            // Each up-down's ValueChanged is re-raised as its own event with this control as
            // sender, including changes made through the setters below.
            m_inclination.ValueChanged += (s, e) => InclinationChanged?.Invoke(this, EventArgs.Empty);
            m_declination.ValueChanged += (s, e) => DeclinationChanged?.Invoke(this, EventArgs.Empty);
            m_angle.ValueChanged += (s, e) => InclusionAngleChanged?.Invoke(this, EventArgs.Empty);
            // Starts unchecked, so the three numbers begin disabled.
            Enable();
        }

        public event EventHandler CheckboxValueChanged;
        public event EventHandler InclinationChanged;
        public event EventHandler DeclinationChanged;
        public event EventHandler InclusionAngleChanged;

        /// <summary>
        /// Setting a different value raises CheckedChanged, which re-enables the inputs and raises
        /// CheckboxValueChanged.
        /// </summary>
        public bool ClipByDirection { get { return m_clip.Checked; } set { m_clip.Checked = value; } }
        /// <summary>
        /// Clamped because NumericUpDown.Value throws outside its bounds: inclination 95 becomes
        /// 90, and declination -400 becomes -360.
        /// </summary>
        public double Inclination { get { return (double)m_inclination.Value; } set { m_inclination.Value = (decimal)Math.Max(-90, Math.Min(90, value)); } }
        public double Declination { get { return (double)m_declination.Value; } set { m_declination.Value = (decimal)Math.Max(-360, Math.Min(360, value)); } }
        /// <summary>
        /// An angle of 200 becomes 180, and -10 becomes 0.
        /// </summary>
        public double InclusionAngle { get { return (double)m_angle.Value; } set { m_angle.Value = (decimal)Math.Max(0, Math.Min(180, value)); } }

        void Enable()
        {
            m_inclination.Enabled = m_declination.Enabled = m_angle.Enabled = m_clip.Checked;
        }
    }
}
