using System;
using System.Drawing;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    /// <summary>
    /// Handles drawing and filling for specific objects with RGB colors.
    /// </summary>
    public interface IGroupStream : IDisposable
    {
        /// <summary>
        /// Sets the line thickness.
        /// </summary>
        /// <param name="thickness">Thickness of line.</param>
        void SetLineThickness(double thickness);

        /// <summary>
        /// Sets the color of the line outlines.
        /// </summary>
        /// <param name="r">Red level.</param>
        /// <param name="g">Green level.</param>
        /// <param name="b">Blue level</param>
        void SetLineColor(byte r, byte g, byte b);

        /// <summary>
        /// Sets the color of the line outlines.
        /// </summary>
        /// <param name="c">Line color.</param>
        void SetLineColor(Color c);

        /// <summary>
        /// Deletes the set line color.
        /// </summary>
        void UnsetLineColor();

        /// <summary>
        /// Sets the fill color of the enclosed objects.
        /// </summary>
        /// <param name="r">Red level.</param>
        /// <param name="g">Green level.</param>
        /// <param name="b">Blue level</param>
        void SetFillColor(byte r, byte g, byte b);

        /// <summary>
        /// Sets the fill color of the enclosed objects.
        /// </summary>
        /// <param name="c">Fill color.</param>
        void SetFillColor(Color c);

        /// <summary>
        /// Deletes the set fill color.
        /// </summary>
        void UnsetFillColor();

        /// <summary>
        /// Draws 3D sphere at given point and with given radius.
        /// </summary>
        /// <param name="center">The center point of the sphere.</param>
        /// <param name="radius">>The radius of the sphere.</param>
        /// <remarks>Requires an 3d view.</remarks>
        void DrawSphere(Point3D center, double radius);

        /// <summary>
        /// Poly drawing for polygon.
        /// </summary>
        /// <param name="polygon">>polygon.</param>
        void PolyDrawPPLY(IPolygonList polygon);
    }
}
