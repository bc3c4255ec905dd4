using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Ixritra.GX.Controls.Design
{
    /// <summary>
    /// DESIGNER
    /// </summary>
    internal class SeparatorDesigner : ControlDesigner
    {
        /// <summary>
        /// .Net Designer for separator control
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get { return SelectionRules.Moveable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable; }
        }
    }
}
