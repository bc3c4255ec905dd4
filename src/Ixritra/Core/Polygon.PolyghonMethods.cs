using System.Collections.Generic;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
	/// <summary>
	/// Static facade for polygons and polygon lists; calls go to the swappable IPolygonMethods.
	/// </summary>
	public static class Polygon
	{
		static private IPolygonMethods Interface
		{
			get
			{
				if (myInterface == null)
					throw new System.InvalidOperationException("IPolygonMethods interface not implemented");
				return myInterface;
			}
		}

		private static IPolygonMethods myInterface = new PolygonMethodsImplementation();

		/// <summary>
		/// Unlike Pager, this is public, so callers outside the assembly can replace the
		/// implementation directly.
		/// </summary>
		public static void SetInterface(IPolygonMethods interfaceObject)
		{
			myInterface = interfaceObject;
		}

		/// <summary>
		/// Create an empty polygon list.
		/// </summary>
		public static IPolygonList CreateList()
		{
			return Interface.CreateList();
		}

		/// <summary>
		/// Create a polygon list from a polygon table file.
		/// </summary>
		/// <param name="fileName">File name, including path.</param>
		public static IPolygonList CreateList(string fileName)
		{
			return Interface.CreateList(fileName);
		}

		/// <summary>
		/// Create a polygon list from a list of 2D points
		/// </summary>
		/// <param name="points">List of points where the list describes a polygon.</param>
		public static IPolygonList CreateList(IList<Point2D> points)
		{
			return Interface.CreateList(points);
		}

		/// <summary>
		/// Create a polygon list with a single element describing the extent of a given Area.
		/// </summary>
		/// <param name="area">Area object describing maxima and minima extent.</param>
		public static IPolygonList CreateList(Area area)
		{
			return Interface.CreateList(area);
		}

		/// <summary>
		/// Create an empty polygon.
		/// </summary>
		public static IPolygon Create()
		{
			return Interface.Create();
		}

		/// <summary>
		/// Create a polygon from a polygon table file.
		/// </summary>
		/// <param name="fileName">File name, including path.</param>
		public static IPolygon Create(string fileName)
		{
			return Interface.Create(fileName);
		}

		/// <summary>
		/// Create a polygon from a list of 2D points.
		/// </summary>
		/// <param name="points">List of points where the list describes a polygon.</param>
		public static IPolygon Create(IList<Point2D> points)
		{
			return Interface.Create(points);
		}
	}
}
