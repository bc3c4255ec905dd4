using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using System.Drawing;

namespace Ixritra.GX.Controls.Design
{
    /// <summary>
    /// Glyph for behavior service that connects buddy controls with a visible bar.
    /// </summary>
    internal class BuddyGlyph : Glyph
    {
        #region Private Members

        private Control control;
        private Ixritra.GX.Controls.Helpers.ILeftBuddyDesignator designator;
        private BehaviorService behaviorSvc;

        private class BuddyBehavior : Behavior
        {
            internal BuddyBehavior() {}
        }

        #endregion Private Members

        #region Public Properties

        public override Rectangle Bounds
        {
            get
            {
                // The bounds cover the whole parent in adorner coordinates, so the connector can
                // be painted anywhere between this control and its buddy.
                return ControlToAdornerRect(control.Parent);
            }
        }

        #endregion Public Properties

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="behaviorSvc"></param>
        /// <param name="control"></param>
        public BuddyGlyph(BehaviorService behaviorSvc, Control control)
            : base(new BuddyBehavior())
        {
            this.behaviorSvc = behaviorSvc;
            this.control = control;
            // Throws InvalidCastException here if the control does not implement
            // ILeftBuddyDesignator.
            designator = (Ixritra.GX.Controls.Helpers.ILeftBuddyDesignator)control;
        }

        #endregion

        #region Private Helpers

        private Rectangle ControlToAdornerRect(Control control)
        {
            Point p = behaviorSvc.ControlToAdornerWindow(control);
            Size s = control.Size;
            return new Rectangle(p.X, p.Y, s.Width, s.Height);
        }

        #endregion Private Helpers

        /// <summary>
        /// No hit test, so mouse events pass through to the controls behind the buddy bar.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public override Cursor GetHitTest(Point p)
        {
            // Returning null means the glyph is never hit, so this behavior never takes the mouse.
            return null;
        }

        /// <summary>
        /// Paint event to draw the bar.
        /// </summary>
        /// <param name="pe"></param>
        public override void Paint(PaintEventArgs pe)
        {
            // Nothing is drawn while the control is hidden or has no buddy.
            if (control.Visible && designator.BuddyControl != null)
            {
                if (IsSelfOrBuddySelected == true)
                    DrawBuddyConnector(pe.Graphics, Brushes.Red);
                else
                    DrawBuddyConnector(pe.Graphics, Brushes.Blue);
            }
        }

        /// <summary>
        /// Whether the control or its buddy is selected; when false the connector is drawn in blue
        /// </summary>
        public bool IsSelfOrBuddySelected { get; set; }

        /// <summary>
        /// Draw Connector Line with end Caps
        /// </summary>
        private void DrawBuddyConnector(Graphics g, Brush b)
        {
            // Both rectangles must be in adorner coordinates so the connector endpoints are
            // comparable.
            Rectangle rect = ControlToAdornerRect(control);
            Rectangle buddyRect = ControlToAdornerRect(designator.BuddyControl);

            // For buddies other than label and radio types, the arrow tip is raised by 1 pixel.
            // With the buddy at y 10 and height 20, the tip lands at y 19 instead of 20.
            int baselineOffset = 1;
            if (designator.BuddyControl is Label || designator.BuddyControl is InfoLabel
                || designator.BuddyControl is RadioButton || designator.BuddyControl is RadioButtonControl ||
                designator.BuddyControl is DualChoiceRadioControl)
                baselineOffset = 0;

            // This makes a 4-pixel strip straddling the right edge. With x 10 and width 100, it
            // spans x 107 to 111 and reaches 1 pixel above and below the control.
            rect.Offset(rect.Width - 3, 0);
            rect.Width = 4;
            rect.Inflate(0, 1);

            // The buddy strip starts 1 pixel left of the buddy's left edge, so the arrow stops
            // just short of the buddy.
            buddyRect.Offset(-1, 0);
            buddyRect.Width = 4;
            buddyRect.Inflate(0, 1);

            DrawConnector(g, b, ref rect, ref buddyRect, baselineOffset);
        }

        /// <summary>
        /// Draw the actual connector line with end caps on buddy controls.
        /// </summary>
        private void DrawConnector(Graphics g, Brush b, ref Rectangle rect, ref Rectangle buddyRect, int baselineOffset)
        {
            // The line runs from the vertical centre of the control's strip to the vertical centre
            // of the buddy's strip, less the baseline offset.
            Point point1 = new Point(rect.Right, rect.Top + (rect.Height / 2));
            Point point2 = new Point(buddyRect.Left, buddyRect.Top - baselineOffset + (buddyRect.Height / 2));

            DrawConnectorBar(g, b, ref point1, ref point2);
            DrawRightEndCap(g, b, rect);
            DrawLeftEndCap(g, b, buddyRect);
        }

        /// <summary>
        /// Right end cap of Connector
        /// </summary>
        private static void DrawRightEndCap(Graphics g, Brush b, Rectangle rect)
        {
            // The right cap draws top, bottom and right sides, giving a bracket that opens toward
            // the control.
            using (Pen p = new Pen(b, 1.0F))
            {
                g.DrawLine(p, rect.Left, rect.Top, rect.Left + rect.Width, rect.Top);
                g.DrawLine(p, rect.Left, rect.Bottom, rect.Left + rect.Width, rect.Bottom);
                g.DrawLine(p, rect.Right, rect.Top, rect.Right, rect.Bottom);
            }
        }

        /// <summary>
        /// Left End cap of Connector
        /// </summary>
        private static void DrawLeftEndCap(Graphics g, Brush b, Rectangle rect)
        {
            // The left cap draws top, bottom and left sides, giving a bracket that opens toward
            // the buddy.
            using (Pen p = new Pen(b, 1.0F))
            {
                g.DrawLine(p, rect.Left, rect.Top, rect.Left + rect.Width, rect.Top);
                g.DrawLine(p, rect.Left, rect.Bottom, rect.Left + rect.Width, rect.Bottom);
                g.DrawLine(p, rect.Left, rect.Top, rect.Left, rect.Bottom);
            }
        }

        /// <summary>
        /// Draw The Connector Bar
        /// </summary>
        private void DrawConnectorBar(Graphics g, Brush b, ref Point point1, ref Point point2)
        {
            using (Pen p = new Pen(b, 1.0F))
            {
                // The arrowhead is drawn at point2, so it always points at the buddy.
                p.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                p.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(3, 3);
                g.DrawLine(p, point1, point2);
            }
        }
    }
}
