// A transparency slider for ToolsControl and WireframeControl, 0 (opaque) to 100 (fully
// transparent) percent.
using System;
using System.Windows.Forms;

namespace Ixritra.DDDViewer
{
    /// <summary>
    /// A 0..100 track bar with a percent label at its right, re-raising each value change as
    /// TransparencyChanged.
    /// </summary>
    public class TransparencyControl : UserControl
    {
        readonly TrackBar m_track = new TrackBar { Minimum = 0, Maximum = 100, TickFrequency = 10, Dock = DockStyle.Fill };
        readonly Label m_value = new Label { Dock = DockStyle.Right, Width = 40, TextAlign = System.Drawing.ContentAlignment.MiddleRight };

        public TransparencyControl()
        {
            Controls.Add(m_track);
            // The label is added last, so it docks to the right first and the track bar fills the
            // rest.
            Controls.Add(m_value);
            Height = 45;
            m_track.ValueChanged += (s, e) =>
            {
                // The label is updated before listeners are told, so they see matching text.
                m_value.Text = m_track.Value + "%";
                TransparencyChanged?.Invoke(this, EventArgs.Empty);
            };
            // Set by hand because the handler runs only on a change, not for the starting value 0.
            m_value.Text = "0%";
        }

        public event EventHandler TransparencyChanged;

        /// <summary>Percent transparency (values outside 0..100 are brought into range).</summary>
        public int Transparency
        {
            get { return m_track.Value; }
            // Clamped because TrackBar.Value throws outside Minimum..Maximum: 150 becomes 100, and
            // -5 becomes 0.
            set { m_track.Value = Math.Max(m_track.Minimum, Math.Min(m_track.Maximum, value)); }
        }
    }
}
