/*
 * Shows two strings on one line, a caption aligned left and a value aligned right, both centred
 * vertically in the same client rectangle.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// A one-line label that shows a caption on its left (TextLeft) and a value on its right
    /// (TextRight).
    /// </summary>
    [ToolboxItem(true)]
    public class InfoLabel : Label, IGrowParentAnchorFamilyControlClass
    {
        private string m_strLeft = string.Empty;
        private string m_strRight = string.Empty;

        [Category("Appearance"), Localizable(true), DefaultValue("")]
        public string TextLeft
        {
            get { return m_strLeft; }
            // Null is stored as empty, and Invalidate repaints with the new text.
            set { m_strLeft = value ?? string.Empty; Invalidate(); }
        }

        [Category("Appearance"), DefaultValue("")]
        public string TextRight
        {
            get { return m_strRight; }
            set { m_strRight = value ?? string.Empty; Invalidate(); }
        }

        [DefaultValue(GrowParentAnchorFamilyBehaviour.Undefined), Browsable(true), Category("GX_Parameters")]
        public GrowParentAnchorFamilyBehaviour GrowthAnchorFamilyBehaviour { get; set; } = GrowParentAnchorFamilyBehaviour.Undefined;

        /// <summary>
        /// The base OnPaint is not called, so the label's own Text is not drawn; only TextLeft and
        /// TextRight appear.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Both strings turn grey while the control is disabled.
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, m_strLeft, Font, ClientRectangle, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            // Both strings use the full rectangle, so long texts can overlap.
            TextRenderer.DrawText(e.Graphics, m_strRight, Font, ClientRectangle, color, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
    }
}
