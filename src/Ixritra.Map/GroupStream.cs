using System;
using System.Drawing;
using Ixritra.Core;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.Map
{
    /// <summary>
    /// A Group in which you can draw spheres or polygon lists in 3D.
    /// </summary>
    public interface IGroupStream : IDisposable
    {
        /// <summary>
        /// Change the line color for the group.
        /// </summary>
        /// <remarks>
        /// This sets a persistent color that holds until explicitly changed.
        /// </remarks>
        /// <param name="r">Red byte component.</param>
        /// <param name="g">Green byte component.</param>
        /// <param name="b">Blue byte component.</param>
        void SetLineColor(byte r, byte g, byte b);

        /// <summary>
        /// Change the line color.
        /// </summary>
        /// <remarks>
        /// This sets a persistent color that holds until explicitly changed.
        /// </remarks>
        void SetLineColor(Color c);

        /// <summary>
        /// Unset the line color.
        /// </summary>
        /// <remarks>
        /// This sets a persistent color that holds until explicitly changed.
        /// </remarks>
        void UnsetLineColor();

        /// <summary>
        /// Change the fill color for the group.
        /// </summary>
        /// <remarks>
        /// This sets a persistent color that holds until explicitly changed.
        /// </remarks>
        /// <param name="r">Red byte component.</param>
        /// <param name="g">Green byte component.</param>
        /// <param name="b">Blue byte component.</param>
        void SetFillColor(byte r, byte g, byte b);

        /// <summary>
        /// Change the fill color for the group.
        /// </summary>
        /// <remarks>
        /// This sets a persistent color that holds until explicitly changed.
        /// </remarks>
        void SetFillColor(Color c);

        /// <summary>
        /// Unset the fill color for the group.
        /// </summary>
        /// <remarks>
        /// This sets a persistent color that holds until explicitly changed.
        /// </remarks>
        void UnsetFillColor();

        /// <summary>
        /// Change the line thickness for the group.
        /// </summary>
        /// <remarks>
        /// This sets a persistent thickness that holds until explicitly changed.
        /// </remarks>
        /// <param name="thickness">The thickness, typically in mm on paper.</param>
        void SetLineThickness(double thickness);

        /// <summary>
        /// Draw a sphere centered at a given point, with a specified radius.
        /// </summary>
        /// <param name="center">The center of the sphere.</param>
        /// <param name="radius">The radius of the sphere.</param>
        void DrawSphere(Point3D center, double radius);

        /// <summary>
        /// Plot a IPolygonList.
        /// </summary>
        /// <param name="polygon">The PolygonList to draw.</param>
        void PolyDrawPPLY(Ixritra.Core.IPolygonList polygon);

        /// <summary>
        /// Draw a cylinder, given a center
        /// </summary>
        /// <remarks>
        /// The caller might want to save / restore the current line color and fill color,
        /// if such are needed.
        /// </remarks>
        /// <param name="bottom">The center of the bottom of the cylinder.</param>
        /// <param name="top">The  center of the top of the cylinder.</param>
        /// <param name="bottomRadius">The radius at the bottom.</param>
        /// <param name="topRadius">The radius at the top.</param>
        void DrawCylinder(Point3D bottom, Point3D top, double bottomRadius, double topRadius);
    }


    /// <summary>
    /// Implement IGroupStream
    /// </summary>
    internal class GroupStreamImplementation : NonGuiTranslateClass, IGroupStream
    {
        private Engine.Map.SWIG.IMView mview;
        private bool ownsView;

        /// <summary>
        /// This constructor wraps an existing view without taking ownership; Dispose leaves it alone,
        /// so the view is not freed here.
        /// </summary>
        public GroupStreamImplementation(Engine.Map.SWIG.IMView mview)
        {
            this.mview = mview;
        }

        public void Dispose()
        {
            if (ownsView && mview != null)
            {
                ownsView = false;
                mview.Destroy();
                mview.Dispose();
            }
        }

        /// <summary>
        /// This is a replaceable factory so tests can substitute native view creation.
        /// </summary>
        internal static System.Func<Engine.Map.SWIG.IMap, string, Engine.Map.SWIG.MVIEW_MODE, Engine.Map.SWIG.IMView> CreateIMView = (map, name, mode) => {
		        return Engine.Map.SWIG.IMView.ipCreate(map, name, mode);	
        };
        internal GroupStreamImplementation(Engine.Map.SWIG.IMap map, string name, Engine.Map.SWIG.MVIEW_MODE mode)
        {
            mview = CreateIMView(map, name, mode);
            ownsView = true;
        }

        internal Ixritra.Engine.Map.SWIG.IMView getIMView()
        {
            return mview;
        }

        public void SetLineThickness(double thickness)
        {
            if (mview.sLineThick(thickness) != 0)
            {
                throw new UnmanagedException("sLineThick");
            }
        }

        public void SetLineColor(byte r, byte g, byte b)
        {
            if (mview.sLineColor(MakeColor(r, g, b)) != 0)
            {
                throw new UnmanagedException(_n("sLineColor"));
            }
        }

        /// <summary>
        /// A fully transparent color (alpha 0) unsets the line color; for other alpha values only
        /// RGB is sent, so partial transparency is dropped.
        /// </summary>
        public void SetLineColor(System.Drawing.Color c)
        {
            if (c.A == 0)
            {
                UnsetLineColor();
                return;
            }
            SetLineColor(c.R,c.G,c.B);
        }

        public void UnsetLineColor()
        {
            if (mview.sLineColor(NoColor()) != 0)
            {
                throw new UnmanagedException(_n("sLineColor"));
            }
        }

        public void SetFillColor(byte r, byte g, byte b)
        {
            if (mview.sFillColor(MakeColor(r, g, b)) != 0)
            {
                throw new UnmanagedException(_n("sFillColor"));
            }
        }

        /// <summary>
        /// A fully transparent color (alpha 0) unsets the fill color; for other alpha values only
        /// RGB is sent and alpha is ignored.
        /// </summary>
        public void SetFillColor(System.Drawing.Color c)
        {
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
            {
                throw new UnmanagedException(_n("sFillColor"));
            }
        }

        public void DrawSphere(Ixritra.Core.Point3D center, double radius)
        {
            // The converted point is a native copy and is disposed once the draw call returns.
            using (Ixritra.Engine.Core.SWIG.GS_D3POINT centerSwig = Ixritra.Core.SWIGConvert.Convert(center))
            {
                if (mview.sSphere3D(centerSwig, radius) != 0)
                {
                    throw new UnmanagedException(_n("sSphere3D"));
                }
            }
        }

        /// <summary>
        /// A bType of 0 with zero channels is what the unset methods send as "no color".
        /// </summary>
        private static Ixritra.Engine.Core.SWIG.COL_ANY NoColor()
        {
            var noColor = new Ixritra.Engine.Core.SWIG.COL_ANY();
            noColor.bType = 0;
            noColor.bRHC = 0;
            noColor.bGSM = 0;
            noColor.bBVY = 0;
            return noColor;
        }

        /// <summary>
        /// A bType of 2 marks the three bytes as red, green and blue; SetGroupLineColor builds the
        /// same layout.
        /// </summary>
        private static Ixritra.Engine.Core.SWIG.COL_ANY MakeColor(byte r, byte g, byte b)
        {
            var noColor = new Ixritra.Engine.Core.SWIG.COL_ANY();
            noColor.bType = 2;
            noColor.bRHC = r;
            noColor.bGSM = g;
            noColor.bBVY = b;
            return noColor;
        }

        public void PolyDrawPPLY(Ixritra.Core.IPolygonList polygon)
        {
            if (mview.sPolyDrawPPLY(polygon.IPPLY) != 0)
            {
                throw new UnmanagedException(_n("sPolyDrawPPLY"));
            }
        }
        /// <summary>
        /// Both endpoints are converted and disposed together; each radius is passed through
        /// unchanged, so different radii give a cone.
        /// </summary>
        public void DrawCylinder(Ixritra.Core.Point3D bottom, Ixritra.Core.Point3D top, double bottomRadius, double topRadius)
        {
            using (Ixritra.Engine.Core.SWIG.GS_D3POINT bottomSwig = Ixritra.Core.SWIGConvert.Convert(bottom))
            using (Ixritra.Engine.Core.SWIG.GS_D3POINT topSwig = Ixritra.Core.SWIGConvert.Convert(top))
            {
                if (mview.sCylinder3D(bottomSwig, topSwig, bottomRadius, topRadius) != 0)
                {
                    throw new UnmanagedException(_n("sCylinder3D"));
                }
            }
        }
    }
}
