using System.Windows.Forms;

namespace PopupControl
{
    /// <summary>
    /// A drop-down window that shows one control (e.g. RangeControl's sensitivity picker) below
    /// the control it is shown for; it closes when the user clicks outside it.
    /// </summary>
    internal class Popup : ToolStripDropDown
    {
        private readonly Control m_content;

        public Popup(Control content)
        {
            m_content = content;
            AutoSize = false;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            ToolStripControlHost host = new ToolStripControlHost(content);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            Items.Add(host);
            Resize += delegate { host.Size = ClientSize; };
        }

        public PopupAnimations ShowingAnimation { get; set; }
        public PopupAnimations HidingAnimation { get; set; }

        /// <summary>
        /// Shows the popup under the given control.
        /// </summary>
        public void Show(Control control)
        {
            Show(control, new System.Drawing.Point(0, control.Height));
            m_content.Focus();
        }
    }
}
