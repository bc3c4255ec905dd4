/*
 * Displays an engine map in a window. A white panel fills the form, and on each paint the map is
 * asked for the extents of all its contents. The engine then draws those extents into the panel's
 * client rectangle through the paint's device context. Resizing invalidates the panel, so the map
 * is redrawn at the new size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.Managed
{
    /// <summary>
    /// Shows a map: the engine renders all of the map's extents into the window.
    /// </summary>
    public class SimpleMapDialog : Form
    {
        private readonly IMap map;
        private readonly Panel mapPanel = new Panel();

        public SimpleMapDialog(IMap map, string title)
        {
            this.map = map;
            Text = title;
            ClientSize = new Size(600, 500);
            mapPanel.Name = "mapPanel";
            mapPanel.Dock = DockStyle.Fill;
            mapPanel.BackColor = Color.White;
            mapPanel.Paint += mapPanel_Paint;
            mapPanel.Resize += (sender, e) => mapPanel.Invalidate();
            Controls.Add(mapPanel);
        }

        private void mapPanel_Paint(object sender, PaintEventArgs e)
        {
            // Both engine objects are disposed when the paint ends, including when rendering
            // throws.
            using (GS_D2AREA extents = map.GetAllExtents())
            using (GS_L2AREA client = new GS_L2AREA())
            {
                client.lMinX = 0;
                client.lMinY = 0;
                client.lMaxX = mapPanel.ClientSize.Width;
                client.lMaxY = mapPanel.ClientSize.Height;
                // While the HDC is held the Graphics cannot be used, so ReleaseHdc sits in finally
                // to free it even if sRender throws.
                IntPtr hdc = e.Graphics.GetHdc();
                try
                {
                    map.sRender(hdc, mapPanel.ClientSize.Width, mapPanel.ClientSize.Height, extents, client);
                }
                finally
                {
                    e.Graphics.ReleaseHdc(hdc);
                }
            }
        }
    }
}
