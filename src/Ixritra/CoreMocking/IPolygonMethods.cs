/*
 * Declares factories for polygon lists and single polygons. Each can be built empty, from a file
 * or from a list of 2D points, and lists can also come from an area.
 */
using System.Collections.Generic;
using Ixritra.Core;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.CoreMocking
{
    public interface IPolygonMethods
    {
        IPolygonList CreateList();
        IPolygonList CreateList(string fileName);
        IPolygonList CreateList(IList<Point2D> points);
        IPolygonList CreateList(Area area);

        IPolygon Create();
        IPolygon Create(string fileName);
        IPolygon Create(IList<Point2D> points);
    }
}
