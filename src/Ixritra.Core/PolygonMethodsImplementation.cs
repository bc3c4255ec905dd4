/*
 * Backs IPolygonMethods by constructing PolygonListImplementation and PolygonImplementation
 * objects; each factory overload passes its argument, a file name, a point list or an Area,
 * straight to the matching constructor and returns the new object through its interface.
 */
using System.Collections.Generic;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    #region PolygonMethodsImplementation

    internal class PolygonMethodsImplementation : IPolygonMethods
    {
        #region IPolygonMethods methods

        public IPolygonList CreateList()
        {
            return new PolygonListImplementation();
        }

        public IPolygonList CreateList(string fileName)
        {
            return new PolygonListImplementation(fileName);
        }

        public IPolygonList CreateList(IList<Point2D> points)
        {
            return new PolygonListImplementation(points);
        }

        /// <summary>
        /// Only the list factory accepts an Area; there is no Area overload for a single polygon.
        /// </summary>
        public IPolygonList CreateList(Area area)
        {
            return new PolygonListImplementation(area);
        }

        public IPolygon Create()
        {
            return new PolygonImplementation();
        }

        public IPolygon Create(string fileName)
        {
            return new PolygonImplementation(fileName);
        }

        public IPolygon Create(IList<Point2D> points)
        {
            return new PolygonImplementation(points);
        }

        #endregion
    }

    #endregion
}
