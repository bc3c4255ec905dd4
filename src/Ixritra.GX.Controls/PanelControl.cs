using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// A panel used in Ixritra dialogs; RealMinimumSize sets the minimum size that sizing keeps.
    /// </summary>
    [ToolboxItem(true)]
    public class PanelControl : Panel, IGrowParentAnchorFamilyControlClass
    {
        /// <summary>
        /// The minimum size of the panel.
        /// </summary>
        public Size RealMinimumSize
        {
            get { return base.MinimumSize; }
            set { base.MinimumSize = value; }
        }

        [DefaultValue(GrowParentAnchorFamilyBehaviour.Undefined), Browsable(true), Category("GX_Parameters")]
        public GrowParentAnchorFamilyBehaviour GrowthAnchorFamilyBehaviour { get; set; } = GrowParentAnchorFamilyBehaviour.Undefined;
    }
}
