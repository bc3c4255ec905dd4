using System.Drawing.Design;
using System.ComponentModel;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Summary description for FontEditor.
    /// </summary>
    public class FontEditor : UITypeEditor
    {
        private System.Drawing.Bitmap m_oGeoFontBmp;
        private System.Drawing.Bitmap m_oTTFontBmp;

        public FontEditor()
        {
            m_oGeoFontBmp = Ixritra.GX.Controls.Properties.Resources.geofont;
            m_oTTFontBmp = Ixritra.GX.Controls.Properties.Resources.truefont;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Draws the Ixritra icon for Ixritra fonts and the true-type icon for every other name,
        /// including names not in the font table.
        /// </summary>
        public override void PaintValue (PaintValueEventArgs e)
        {
			// A direct cast, so a value that is not a string throws here.
			string value = (string) e.Value;

			if (FontHashtable.bIsGeoFont(value))
			{
				e.Graphics.DrawImage(m_oGeoFontBmp, e.Bounds);
			}
			else
			{
				e.Graphics.DrawImage(m_oTTFontBmp, e.Bounds);
			}
        }
    }
}
