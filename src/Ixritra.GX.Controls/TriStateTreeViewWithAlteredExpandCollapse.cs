using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using Ixritra.DotNetTools;

namespace Ixritra.GX.Controls
{
	/// <summary>
	/// Tri-state tree view that can suppress its BeforeExpand/BeforeCollapse and Invalidated events,
	/// and that can get and restore its scroll position.
	/// </summary>
	public class TriStateTreeViewWithAlteredExpandCollapse : TriStateTreeView
	{
        public bool SuppressBeforeExpandAndBeforeCollapseEvents { get; set; }

        /// <summary>
        /// While suppression is on, the BeforeExpand event is not raised, so handlers can neither
        /// see nor cancel the change.
        /// </summary>
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            if (!SuppressBeforeExpandAndBeforeCollapseEvents)
            {
                base.OnBeforeExpand(e);
            }
        }

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            if (!SuppressBeforeExpandAndBeforeCollapseEvents)
            {
                base.OnBeforeCollapse(e);
            }
        }

        /// <summary>
        /// nBar values for GetScrollPos and SetScrollPos: horizontal and vertical bars.
        /// </summary>
        private const int SB_HORZ = 0x0;
        private const int SB_VERT = 0x1;

        [DllImport("user32.dll")]
        static extern int GetScrollPos(IntPtr hWnd, int nBar);

        [DllImport("user32.dll")]
        static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        /// <summary>
        /// Gets the tree's current scroll position.
        /// </summary>
        public Point GetScrollPosition()
        {
            // Reading Handle creates the window if it does not exist yet. X is the horizontal and
            // Y the vertical position, in scroll units rather than pixels.
            return new Point(GetScrollPos(Handle, SB_HORZ), GetScrollPos(Handle, SB_VERT));
        }

		/// <summary>
        /// Restores the tree's scroll position to a previous value by setting the tree's EXPICIT scroll position.
		/// </summary>
        /// <param name="scrollPosition">The scroll position.</param>
        public void SetScrollPosition(Point scrollPosition)
		{
            // Moves the scroll bars and redraws them; this sets the bar position only and does not
            // send a scroll message, so the tree contents may not follow.
            SetScrollPos(this.Handle, SB_HORZ, scrollPosition.X, true);
            SetScrollPos(this.Handle, SB_VERT, scrollPosition.Y, true);
		}

			/// <summary>
		/// Gives the possibility to suppress the Invalidated event of the tree.
		/// </summary>
        public bool SuppressInvalidateEvent
		{
			get;set;
		}

		/// <summary>
		/// While suppression is on, Invalidated handlers are skipped; the repaint itself still
		/// happens.
		/// </summary>
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
			if(!SuppressInvalidateEvent)
			{
				base.OnInvalidated(e);
			}
		}
	}
}
