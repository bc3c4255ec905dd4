using System;
using System.Windows.Forms;
using System.Drawing;
using Ixritra.GX.Controls.Design;
using System.ComponentModel;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// A separator control is a visual separator of controls. <br />
    /// <br />
    /// The separator control has no event model. It is simply a horizontal bar used to visually
    /// group controls.<br/>
    /// </summary>
    [Designer(typeof(SeparatorDesigner))]
    [ToolboxBitmap(typeof(Separator))]
    public class Separator : System.Windows.Forms.Control
    {
        /// <summary>
        /// Constructs a new separator.
        /// </summary>
        public Separator()
        {
            // The 2 pixel height is replaced by 3 as soon as this size is applied.
            this.Size = new System.Drawing.Size(150, 2);
        }

        /// <summary>
        /// Releases the resources used by the separator.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; 
        /// false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls sizing.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Every resize forces the height back to 3, so only the width follows layout or the
            // designer; setting Height again re-enters this handler, which stops once the value
            // already matches.
            this.Height = 3;
        }

        /// <summary>
        /// Raises the System.Windows.Forms.Control.Paint event.
        /// </summary>
        /// <param name="e">A System.Windows.Forms.PaintEventArgs that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // One pixel line at y = 1, centred in the 3 pixel height, drawn across the full client
            // width in the system's dark control colour.
            using (Pen pen = new Pen(SystemColors.ControlDark, 1))
                e.Graphics.DrawLine(pen, 0, 1, this.ClientRectangle.Width, 1);
            base.OnPaint(e);
        }

    }
}
