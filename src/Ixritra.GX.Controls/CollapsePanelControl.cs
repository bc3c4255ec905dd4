using System.ComponentModel;
using System.Windows.Forms;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// A panel that a CollapsePanelButtonControl collapses (height 0) and expands; its controls
    /// are hidden while it is collapsed.
    /// </summary>
    [ToolboxItem(true)]
    public class CollapsePanelControl : PanelControl
    {
        /// <summary>
        /// Set once the controls have been shown or hidden to match the panel's height.
        /// </summary>
        internal bool m_bVisibleStateInitialized = false;

        /// <summary>
        /// Collapse the panel when its form is first shown.
        /// </summary>
        [DefaultValue(false), Category("GX_Parameters")]
        public bool StartCollapsed { get; set; }

        public void ShowControls()
        {
            SetControlsVisible(true);
        }

        public void HideControls()
        {
            SetControlsVisible(false);
        }

        /// <summary>
        /// Removes the panel's controls so that it can be filled again.
        /// </summary>
        public void ReInitialize()
        {
            Controls.Clear();
            m_bVisibleStateInitialized = false;
        }

        private void SetControlsVisible(bool visible)
        {
            foreach (Control c in Controls)
                c.Visible = visible;
            m_bVisibleStateInitialized = true;
        }
    }
}
