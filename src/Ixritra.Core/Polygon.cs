using Ixritra.CoreMocking;
using System.Collections.Generic;

namespace Ixritra.Core
{
	/// <summary>
	/// Manage polygons.
	///</summary>
	/// <remarks>
	/// <see cref="Polygon">Polygon Overview</see>
	/// </remarks>
	public static class Polygon
	{
		/// <summary>
		/// Starts wired to the real implementation. Unlike the other facades, this SetInterface
		/// method is public, so code outside the assembly can also replace it.
		/// </summary>
		private static IPolygonMethods myInterface = new PolygonMethodsImplementation();

		private static IPolygonMethods Interface
		{
			get
			{
				// A null interface fails here with a clear message instead of a
				// NullReferenceException.
				if (myInterface == null)
					throw new System.InvalidOperationException("IPolygonMethods interface not implemented");
				return myInterface;
			}
		}

		/// <summary>
		/// Change interface object.
		/// </summary>
		public static void SetInterface(IPolygonMethods interfaceObject)
		{
			myInterface = interfaceObject;
		}

		///<summary>
		/// See <see cref="IPolygonMethods.CreateList()"/>
		///</summary>
		public static IPolygonList CreateList()
		{
			return Interface.CreateList();
		}

		///<summary>
		/// See <see cref="IPolygonMethods.CreateList(string)"/>
		///</summary>
		public static IPolygonList CreateList(string fileName)
		{
			return Interface.CreateList(fileName);
		}

		///<summary>
		/// See <see cref="IPolygonMethods.CreateList(IList&lt;Point2D&gt;)"/>
		///</summary>
		public static IPolygonList CreateList(IList<Point2D> points)
		{
			return Interface.CreateList(points);
		}

		///<summary>
		/// See <see cref="IPolygonMethods.CreateList(Area)"/>
		///</summary>
		public static IPolygonList CreateList(Area area)
		{
			return Interface.CreateList(area);
		}

		///<summary>
		/// See <see cref="IPolygonMethods.Create()"/>
		///</summary>
		public static IPolygon Create()
		{
			return Interface.Create();
		}

		///<summary>
		/// See <see cref="IPolygonMethods.Create(string)"/>
		///</summary>
		public static IPolygon Create(string fileName)
		{
			return Interface.Create(fileName);
		}

		///<summary>
		/// See <see cref="IPolygonMethods.Create(IList&lt;Point2D&gt;)"/>
		///</summary>
		public static IPolygon Create(IList<Point2D> points)
		{
			return Interface.Create(points);
		}
	}
}
