/*
 * Adds a design-time baseline snap line so a composite control lines up on the text of an inner
 * control rather than on its own bounds. If the designed control implements
 * IDesignContainerControl and exposes a SnapControl, the baseline is measured on that inner
 * control; otherwise it is measured on the control itself.
 */
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace Ixritra.GX.Controls.Design
{
    internal class DesignContainerControlDesigner : ControlDesigner
    {
        public override IList SnapLines
        {
            get
            {
                // The new baseline is added to the snap lines the base designer already returns.
                ArrayList snapLines = base.SnapLines as ArrayList;
                if (this.Control is IDesignContainerControl && (this.Control as IDesignContainerControl).SnapControl != null)
                {
                    Control con = (this.Control as IDesignContainerControl).SnapControl;
                    // The measured top-left text baseline is shifted down by 2 pixels for a
                    // RadioButton and by 3 for any other inner control.
                    int textBaseline = DesignerUtils.GetTextBaseline(con, ContentAlignment.TopLeft);

                    // fix up the text baseline on certain controls that don't align well
                    if (con is RadioButton)
                        snapLines.Add(new SnapLine(SnapLineType.Baseline, textBaseline + 2, SnapLinePriority.Medium));
                    else
                        snapLines.Add(new SnapLine(SnapLineType.Baseline, textBaseline + 3, SnapLinePriority.Medium));
                }
                else
                {
                    // Without an inner control, the control's own baseline gets the same 3 pixel
                    // shift.
                    int textBaseline = DesignerUtils.GetTextBaseline(this.Control, ContentAlignment.TopLeft);
                    snapLines.Add(new SnapLine(SnapLineType.Baseline, textBaseline + 3, SnapLinePriority.Medium));
                }
                return snapLines;
            }
        }
    }
}
