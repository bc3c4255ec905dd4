using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Ixritra.GX.Controls
{
    class DesignerUtils
    {
        public const ContentAlignment anyTopAlignment = ContentAlignment.TopCenter | ContentAlignment.TopLeft | ContentAlignment.TopRight;
        public const ContentAlignment anyMiddleAlignment = ContentAlignment.MiddleCenter | ContentAlignment.MiddleLeft | ContentAlignment.MiddleRight;

        /// <summary>
        /// Get the position of the base of the text, given the control's ClientRectangle, its font and the
        /// label alignment.  The text height is calculated by the method.
        /// </summary>
        /// <param name="ctrl">Control to calculate base line for.</param>
        /// <param name="alignment">Alignment to use to calculate the vertical position.</param>
        /// <returns>The location in client co-ordinates of the base of the text.</returns>
        public static int GetTextBaseline(Control ctrl, ContentAlignment alignment)
        {
            Rectangle clientRect = ctrl.ClientRectangle;
            int ascent = 0;
            int height = 0;

            Graphics graphics = ctrl.CreateGraphics();
            try
            {
                IntPtr hdc = graphics.GetHdc();

                IntPtr hfont = ctrl.Font.ToHfont();
                try
                {
                    IntPtr hOld = NativeMethods.SelectObject(new HandleRef(ctrl, hdc), new HandleRef(ctrl, hfont));
                    NativeMethods.TEXTMETRIC metrics = new NativeMethods.TEXTMETRIC();
                    NativeMethods.GetTextMetrics(new HandleRef(ctrl, hdc), metrics);
                    ascent = metrics.tmAscent + 1;
                    height = metrics.tmHeight;
                    NativeMethods.SelectObject(new HandleRef(ctrl, hdc), new HandleRef(ctrl, hOld));
                }
                finally
                {
                    NativeMethods.DeleteObject(new HandleRef(ctrl.Font, hfont));
                    graphics.ReleaseHdc(hdc);
                }
            }
            finally
            {
                if (graphics != null)
                    graphics.Dispose();
            }

            if ((alignment & anyTopAlignment) != 0)
                return clientRect.Top + ascent;

            if ((alignment & anyMiddleAlignment) != 0)
                return clientRect.Top + clientRect.Height / 2 - height / 2 + ascent;

            return clientRect.Bottom - height + ascent;
        }
    }
}
