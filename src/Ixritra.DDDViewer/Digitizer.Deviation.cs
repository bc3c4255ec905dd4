/*
 * Loads the pencil cursor from embedded resource bytes once, in the static constructor, into the
 * static m_DigitizingCursor, so every Digitizer instance uses the same cursor. The nested
 * Deviation class is a mutable record holding a depth, an azimuth and a dip.
 */
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.DDDViewer
{
	public partial class Digitizer : TranslateUserControl, I3DViewInteracter
	{
	    static Digitizer()
        {
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(
                Ixritra.DDDViewer.Properties.Resources.pencilCursor, true))
            {
                m_DigitizingCursor = new System.Windows.Forms.Cursor(memoryStream);
            }
        }

        /// <summary>
        /// Plain value holder; the constructor only copies the three arguments into their settable
        /// properties.
        /// </summary>
        private class Deviation
        {
            public Deviation(double depth, double azimuth, double dip)
            {
                Depth = depth;
                Azimuth = azimuth;
                Dip = dip;
            }

            public double Depth { get; set; }

            public double Azimuth { get; set; }

            public double Dip { get; set; }
        }
	}
}
