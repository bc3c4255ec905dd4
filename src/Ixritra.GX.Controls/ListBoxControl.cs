/*
 * A ListBox that implements IGrowParentAnchorFamilyControlClass by adding only the
 * GrowthAnchorFamilyBehaviour auto-property, shown under GX_Parameters with default Undefined;
 * nothing here reads it.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    [ToolboxItem(true)]
    public class ListBoxControl : ListBox, IGrowParentAnchorFamilyControlClass
    {
        [Description("Defines the behaviour(s) of a control when any of its siblings with this property defined is shifter or moved due to translation string growth.")]
        [Category("GX_Parameters")]
        [Browsable(true)]
        [DefaultValue(GrowParentAnchorFamilyBehaviour.Undefined)]
        public GrowParentAnchorFamilyBehaviour GrowthAnchorFamilyBehaviour { get; set; }
    }
}
