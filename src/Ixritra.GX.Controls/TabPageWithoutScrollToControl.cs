using System.Windows.Forms;
using System.Drawing;


namespace Ixritra.GX.Controls {
    /// <summary>
    /// Derived from Panel for toggling the scroll behavior of new controls added to the
    /// tab.
    /// </summary>
    public class TabPageWithoutScrollToControl : Panel {
        /// <summary>
        /// Overridden function from base class Panel. This allow us to over-ride the
        /// default behavior of controls scrolling themselves into the visible area when
        /// they're added to the tabpage.
        /// </summary>
        /// <param name="activeControl"></param>
        /// <returns>
        /// This function is expected to return a Point value pertaining to the location
        /// of the tabpage (if you were to point it to a location in the client area of the 
        /// form).  Since we don't want the tabpage to scroll, we simply the want current
        /// display area location.
        /// </returns>
        protected override System.Drawing.Point ScrollToControl(Control activeControl) {
            // Returning the current display location tells the panel to keep its scroll position,
            // so focusing or adding a control never jumps the view.
            return this.DisplayRectangle.Location;
        }
    }
}
