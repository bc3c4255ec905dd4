/*
 * The default IPolygonMethods behind the Polygon facade. Each factory overload maps to the
 * matching PolygonListImplementation or PolygonImplementation constructor, and every call returns
 * a new native-backed object for the caller to dispose.
 */
using System.Collections.Generic;
using Ixritra.CoreMocking;


namespace Ixritra.Core
{
	internal class PolygonMethodsImplementation : IPolygonMethods
	{
		#region IPolygonMethods Members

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
		/// The area form produces a one-polygon list built from the area's PolygonPoints.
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
}
