using System.ComponentModel;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// A numeric up-down for Ixritra dialogs. InterceptMouseWheel decides when the mouse wheel
    /// changes the value: always, or only while the mouse is over the control.
    /// </summary>
    [ToolboxItem(true)]
    public partial class NumericUpDownControl : NumericUpDown, IGrowParentAnchorFamilyControlClass, IIniParameterControl
    {
        public enum InterceptMouseWheelMode
        {
            Always,
            WhenMouseIsOver
        }

        [DefaultValue(InterceptMouseWheelMode.Always), Category("Behavior")]
        public InterceptMouseWheelMode InterceptMouseWheel { get; set; }

        [DefaultValue(GrowParentAnchorFamilyBehaviour.Undefined), Browsable(true), Category("GX_Parameters")]
        public GrowParentAnchorFamilyBehaviour GrowthAnchorFamilyBehaviour { get; set; } = GrowParentAnchorFamilyBehaviour.Undefined;

        /// <summary>
        /// The INI component that this control shares.
        /// </summary>
        [DefaultValue(null), Category("GX_Parameters")]
        public INI INIComponent { get; set; }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (InterceptMouseWheel == InterceptMouseWheelMode.WhenMouseIsOver && !ClientRectangle.Contains(e.Location))
            {
                HandledMouseEventArgs handled = e as HandledMouseEventArgs;
                if (handled != null)
                    handled.Handled = true;
                return;
            }
            base.OnMouseWheel(e);
        }
    }
}
