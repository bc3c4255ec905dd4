// The tree's drawing (for ToolsControl.DrawSpecialNode) of a node whose image index is past the
// image list and that has no drawn icon of its own.
using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.DDDViewer
{
    public partial class ToolsControl
    {
        /// <summary>Draws the node's connecting lines where its image would be, and no image.</summary>
        private void DrawLinesForNodeWithoutImage(TreeNode node, Graphics graphics)
        {
            if (!c_treeLayers.ShowLines) return;
            using (var pen = new Pen(SystemColors.GrayText) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
            {
                int y = node.Bounds.Top + node.Bounds.Height / 2;
                int x = node.Bounds.Left - 3;
                int width = m_oImageList != null ? m_oImageList.ImageSize.Width : 16;
                graphics.DrawLine(pen, x - width, y, x, y);
            }
        }
    }
}
