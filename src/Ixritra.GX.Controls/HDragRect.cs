/*
 * Draws a small 12 by 9 pixel arrow pointing left or right, coloured from the scroll bar thumb
 * theme when visual styles are available. The constructor derives a lighter fill and a darker edge
 * from one base colour and keeps the brush and pen for every paint. LeftPointing picks which
 * polygon and edge line OnPaint draws, and repaints when it changes.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace Ixritra.GX.Controls
{
    #region HDragRect
    /// <summary>
    /// 
    /// </summary>
    [System.ComponentModel.Designer(typeof(HDragRect.DragRectDesigner))]
    class HDragRect : Control
    {
        private Color m_fillCol;
        private Color m_edgeCol;
        private Brush m_fillBrush;
        private Pen m_edgePen;
        /// <summary>
        /// Limits the designer to moving the control; it cannot be resized there.
        /// </summary>
        internal class DragRectDesigner : ControlDesigner
        {
            public override SelectionRules SelectionRules
            {
                get { return SelectionRules.Moveable; }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public HDragRect()
        {
            this.Size = new Size(12, 9);
            // User painting with double buffering and repaint on resize, allowing a transparent
            // background.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // Uses the themed thumb colour when visual styles are supported, otherwise the system
            // dark control colour.
            if (ScrollBarRenderer.IsSupported)
            {
                VisualStyleElement element = VisualStyleElement.ScrollBar.ThumbButtonHorizontal.Normal;
                VisualStyleRenderer vsr = new VisualStyleRenderer(element.ClassName, element.Part, 2);
                m_edgeCol = vsr.GetColor(ColorProperty.FillColorHint);
            }
            else
            {
                m_edgeCol = SystemColors.ControlDark;
            }
            // The fill must be computed before the next line overwrites m_edgeCol; each channel
            // rises by 25 and stops at 255, e.g. 160 gives 185 and 240 gives 255.
            m_fillCol = Color.FromArgb(Math.Min(m_edgeCol.R + 25, 255), Math.Min(m_edgeCol.G + 25, 255), Math.Min(m_edgeCol.B + 25, 255));
            // The edge pen takes three quarters of the base red value in each channel, e.g. red
            // 160 gives 120.
            m_edgeCol = Color.FromArgb(m_edgeCol.R * 3/4, m_edgeCol.R * 3 / 4, m_edgeCol.R * 3 / 4);

            m_fillBrush = new SolidBrush(m_fillCol);
            m_edgePen = new Pen(m_edgeCol);
        }
        private bool m_bLeftPointing = true;

        #region Public
        /// <summary>
        /// 
        /// </summary>
        public bool LeftPointing
        {
            get { return m_bLeftPointing; }
            set
            {
                m_bLeftPointing = value;
                // Invalidate so the arrow is redrawn in its new direction.
                this.Invalidate();
            }
        }
        #endregion

        #region Overridden
        /// <summary>
        /// Both polygons fit in the 12 by 9 client area, and the right one mirrors the left (x
        /// becomes 11 minus x).
        /// </summary>
        private Point[] m_leftPoly = { new Point(1, 4), new Point(5, 0), new Point(8, 0), new Point(8, 8), new Point(5, 8) };
        private Point[] m_rightPoly = { new Point(10, 4), new Point(6, 0), new Point(3, 0), new Point(3, 8), new Point(6, 8) };
        /// <summary>
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_bLeftPointing)
            {
                // Fill first, then outline, so the edge stays visible; the vertical line sits just
                // past the tip, at x 0 here and at x 11 for the right arrow.
                e.Graphics.FillPolygon(m_fillBrush, m_leftPoly);
                e.Graphics.DrawPolygon(m_edgePen, m_leftPoly);

                e.Graphics.DrawLine(m_edgePen, 0, 0, 0, 9);
            }
            else
            {
                e.Graphics.FillPolygon(m_fillBrush, m_rightPoly);
                e.Graphics.DrawPolygon(m_edgePen, m_rightPoly);

                e.Graphics.DrawLine(m_edgePen, 11, 0, 11, 9);
            }
            base.OnPaint(e);
        }
        #endregion
    }

    #endregion
}
