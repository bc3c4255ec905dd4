/*
 * Sends drawing settings and shapes to a native IMView, and turns each nonzero status into an
 * UnmanagedException. The view either comes from a caller and is used as is, or is built by the
 * internal constructor through the CreateIMView delegate. Colors become COL_ANY values: RGB when
 * alpha is above zero, and an undefined type when alpha is zero, which clears the setting.
 */
using System;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    using System.Drawing;

    /// <summary>
    /// Draws through an IMView; Dispose releases only a view this stream created itself.
    /// </summary>
    internal class GroupStreamImplementation : NonGuiTranslateClass, IGroupStream
    {
        private IMView mview;
        /// <summary>
        /// True only when the view was built by the internal constructor; Dispose checks this flag.
        /// </summary>
        private bool ownsView;

        /// <summary>
        /// Factory used only by the internal constructor; assigning a different delegate changes
        /// how owned views are built.
        /// </summary>
        internal static Func<IMap, string, MVIEW_MODE, IMView> CreateIMView
            = (map, name, mode) => IMView.ipCreate(map, name, mode);

        public GroupStreamImplementation(IMView mview)
        {
            this.mview = mview;
        }

        public void Dispose()
        {
            if (ownsView && mview != null)
            {
                // The flag is cleared first, so a second Dispose skips both native calls.
                ownsView = false;
                mview.Destroy();
                mview.Dispose();
            }
        }

        internal GroupStreamImplementation(IMap map, string name, MVIEW_MODE mode)
        {
            mview = CreateIMView(map, name, mode);
            ownsView = true;
        }

        internal SWIG.Geolib.IMView getIMView()
        {
            return mview;
        }

        public void SetLineThickness(double thickness)
        {
            if (mview.sLineThick(thickness) != 0)
                throw new UnmanagedException("sLineThick");
        }

        public void SetLineColor(byte r, byte g, byte b)
        {
            if (mview.sLineColor(MakeColor(r, g, b)) != 0)
                throw new UnmanagedException(_n("sLineColor"));
        }

        public void SetLineColor(Color c)
        {
            // Only alpha 0 clears the color. Any other alpha is ignored, so Color(128, 255, 0, 0)
            // is sent as RGB (255, 0, 0).
            if (c.A == 0)
            {
                UnsetLineColor();
                return;
            }
            SetLineColor(c.R, c.G, c.B);
        }

        public void UnsetLineColor()
        {
            if (mview.sLineColor(NoColor()) != 0)
                throw new UnmanagedException(_n("sLineColor"));
        }

        public void SetFillColor(byte r, byte g, byte b)
        {
            if (mview.sFillColor(MakeColor(r, g, b)) != 0)
                throw new UnmanagedException(_n("sFillColor"));
        }

        public void SetFillColor(Color c)
        {
            // Same rule as SetLineColor(Color): alpha 0 unsets the fill, and any other alpha keeps
            // only R, G and B.
            if (c.A == 0)
            {
                UnsetFillColor();
                return;
            }
            SetFillColor(c.R, c.G, c.B);
        }

        public void UnsetFillColor()
        {
            if (mview.sFillColor(NoColor()) != 0)
                throw new UnmanagedException(_n("sFillColor"));
        }

        public void DrawSphere(Point3D center, double radius)
        {

            // The converted native point is disposed after the call, whether it succeeds or
            // throws.
            using (GS_D3POINT c = SWIGConvert.Convert(center))
            {
                if (mview.sSphere3D(c, radius) != 0)
                    throw new UnmanagedException(_n("sSphere3D"));
            }
        }

        private static COL_ANY NoColor()
        {
            // An undefined type with all channels at zero is what both Unset methods send to clear
            // a color.
            return new COL_ANY { bType = (byte)COL_TYPE.COL_UNDEFINED, bRHC = 0, bGSM = 0, bBVY = 0 };
        }

        private static COL_ANY MakeColor(byte r, byte g, byte b)
        {
            return new COL_ANY {bType = (byte) COL_TYPE.COL_RGB, bRHC = r, bGSM = g, bBVY = b};
        }

        public void PolyDrawPPLY(IPolygonList polygon)
        {
            if(mview.sPolyDrawPPLY(polygon.IPPLY) != 0)
            {
                throw new UnmanagedException(_n("sPolyDrawPPLY"));
            }
        }
    }
}
