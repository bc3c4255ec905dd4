/*
 * Disposable drawing stream obtained from IMapGroup.CreateNewStreamGroup: line thickness plus line
 * and fill colours, set from bytes or a Color and unset again, alongside calls that draw spheres,
 * polygon lists and cylinders with separate bottom and top radii.
 */
using Ixritra.Core;
using System;
using System.Drawing;

namespace Ixritra.Map
{
    public interface IGroupStream : IDisposable
    {
        void SetLineThickness(double thickness);

        void SetLineColor(byte r, byte g, byte b);

        void SetLineColor(Color c);

        void UnsetLineColor();

        void SetFillColor(byte r, byte g, byte b);

        void SetFillColor(Color c);

        void UnsetFillColor();

        void DrawSphere(Point3D center, double radius);

        void PolyDrawPPLY(IPolygonList polygon);

        void DrawCylinder(Point3D bottom, Point3D top, double bottomRadius, double topRadius);
    }
}
