using System;
using System.Windows.Forms;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// A status strip whose sizing grip resizes the form even when the strip sits inside a user
    /// control: over the grip it lets the hit test through to the form.
    /// </summary>
    public class SizeGripStatusStrip : StatusStrip
    {
        private const int WM_NCHITTEST = 0x0084;
        private const int HTTRANSPARENT = -1;

        public SizeGripStatusStrip()
        {
            SizingGrip = true;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_NCHITTEST && SizingGrip && SizeGripBounds.Contains(PointToClient(Cursor.Position)))
                m.Result = (IntPtr)HTTRANSPARENT;
        }
    }
}
