/*
 * Wraps a native IPPLY polygon list behind IPolygonList. A list can start empty, or be built from
 * a table file, a single point list, or an area outline. Extents, points, coordinate systems and
 * clipping work as in the single-polygon wrapper, but act on the whole list. Save writes the list
 * back to a table file.
 */
using System;
using System.Collections.Generic;

namespace Ixritra.Core
{
	internal class PolygonListImplementation : NonGuiTranslateClass, IPolygonList
	{
		internal Ixritra.SWIG.Geolib.IPPLY pply;

		private void Init()
		{
			this.pply = Ixritra.SWIG.Geolib.IPPLY.ipCreate();
			if (pply == null)
				throw new UnmanagedException(_n("IPPLY.ipCreate"));
		}

		public PolygonListImplementation()
		{
			Init();
		}

		public PolygonListImplementation(string fileName)
		{
			// Empty names are rejected first. If the load fails, the created list is destroyed and
			// disposed before the exception is rethrown.
			Assert.ThatStringIsNonEmpty(fileName);

			try
			{
				this.pply = Ixritra.SWIG.Geolib.IPPLY.ipCreate();
				if (pply == null)
					throw new UnmanagedException(_n("IPPLY.ipCreate"));

				if (pply.sLoadTable(fileName) != 0)
					throw new UnmanagedException(_n("IPPLY.sLoadTable"));
			}
			catch (Exception)
			{
				if (pply != null)
				{
					pply.Destroy();
					pply.Dispose();
				}
				throw;
			}
		}

		public PolygonListImplementation(IList<Point2D> points)
		{
			Init();

			// The polygon is created through the Polygon facade. A replacement IPolygonMethods
			// must therefore still return a PolygonImplementation, or Add throws
			// InvalidCastException.
			using (IPolygon p = Polygon.Create(points))
				this.Add(p);
		}

		/// <summary>
		/// Builds the list from the area's outline points, so it holds one polygon.
		/// </summary>
		public PolygonListImplementation(Area area) : this(area.PolygonPoints) { }

		#region Properties
		public bool HasCoordinateSystem
		{
			get { using (ICoordinateSystem cs = GetCoordinateSystem()) return cs.HasCoordinateSystem; }
		}

		public Area Area
		{
			get
			{
				using (Ixritra.SWIG.Geolib.GS_D2AREA a = new Ixritra.SWIG.Geolib.GS_D2AREA())
				{
					if (pply.sExtent(a) != 0)
						throw new UnmanagedException(_n("IPPLY.sExtent"));
					return new Area(a.dMinX, a.dMinY, a.dMaxX, a.dMaxY);
				}
			}
		}

		public int Count
		{
			get { return this.pply.lGetNum(); }
		}

		public Ixritra.SWIG.Geolib.IPPLY IPPLY
		{
			get { return this.pply; }
		}
		#endregion

		/// <summary>
		/// Averages the per-polygon averages, so each polygon counts equally whatever its point
		/// count. For example, averages (0,0) and (2,4) give (1,2). An empty list divides zero by
		/// zero and returns NaN coordinates.
		/// </summary>
		public Point2D ComputeAveragePoint()
		{
			double xAverage = 0.0, yAverage = 0.0;
			for (int i = 0; i < this.Count; i++)
			{
				Point2D p = Extensions.ComputeAverage(GetPoints(i));
				xAverage += p.X;
				yAverage += p.Y;
			}

			return new Point2D(xAverage / this.Count, yAverage / this.Count);
		}

		/// <summary>
		/// polygonId selects the polygon to unload. Its x values go to the first vector and its y
		/// values to the second.
		/// </summary>
		public Point2D[] GetPoints(int polygonId)
		{
			using (IVector iv0 = Vector.Create(Data.DataType.DOUBLE))
			using (IVector iv1 = Vector.Create(Data.DataType.DOUBLE))
			{
				if (pply.sUnLoadVV(((VectorImplementation)iv0).GetVV(),
					((VectorImplementation)iv1).GetVV(), polygonId) != 0)
					throw new UnmanagedException("IPLY.sUnlLoadVV");

				return Point2D.FromArrays(iv0.GetDoubleArray(), iv1.GetDoubleArray());
			}
		}

		/// <summary>
		/// The polygon must be a PolygonImplementation, because its native IPLY is obtained by
		/// casting.
		/// </summary>
		public void Add(IPolygon polygon)
		{
			if (pply.sLoadPLY(((PolygonImplementation)polygon).IPLY, false) != 0)
				throw new UnmanagedException("IPLY.sLoadPLY");
		}

		public ICoordinateSystem GetCoordinateSystem()
		{
			CoordinateSystemImplementation p = new CoordinateSystemImplementation();
			try
			{
				if (pply.sGetIPJ(p.IPJ) != 0)
					throw new UnmanagedException(_n("IPPLY.sGetIPJ"));
			}
			catch (Exception)
			{
				p.Dispose();
				throw;
			}
			return p;
		}

		public void SetCoordinateSystem(ICoordinateSystem cs)
		{
			if (this.pply.sSetIPJ(cs.IPJ) != 0)
				throw new UnmanagedException(_n("IPPLY.sSetIPJ"));
		}

		void ClipPointVV(IVector x, IVector y, IVector s)
		{
			if (pply.sClipPointVV(((VectorImplementation)x).GetVV(),
				((VectorImplementation)y).GetVV(), ((VectorImplementation)s).GetVV()) != 0)
				throw new UnmanagedException(_n("IPLY.sClipPointVV"));
		}

		void DummyClippedVVs(IVector x, IVector y, IVector s, int clipType)
		{
			if (Ixritra.SWIG.Geolib.IPLY.sDummyClippedVVs(((VectorImplementation)x).GetVV(),
				((VectorImplementation)y).GetVV(), ((VectorImplementation)s).GetVV(), (short)clipType) != 0)
				throw new UnmanagedException(_n("IPLY.sDummyClippedVVs"));
		}

		public void ClipVectorsOutside(IVector x, IVector y)
		{
			using (VectorImplementation mask = new VectorImplementation(Data.DataType.SHORT))
			{
				ClipPointVV(x, y, mask);
				DummyClippedVVs(x, y, mask, 1);
			}
		}

		public void RemoveDataOutside(IVector x, IVector y, IVector data)
		{
			using (VectorImplementation mask = new VectorImplementation(Data.DataType.SHORT))
			{
				ClipPointVV(x, y, mask);
				mask.DummyRangeWithInclusiveBounds(0.5, 1.5);
				mask.RemoveValuesFromInputVectorsWhereThisVectorIsDummy(new List<IVector>() { x, y, data });
			}
		}

		#region IDisposable Members

		/// <summary>
		/// The field keeps referring to the destroyed native list, so the instance must not be used
		/// after this call.
		/// </summary>
		public void Dispose()
		{
			this.pply.Destroy();
			this.pply.Dispose();
		}

		#endregion

		public void Save(string fileName)
		{
			if (this.pply.sSaveTable(fileName) != 0)
				throw new UnmanagedException(_n("IPPLY.sSaveTable"));
		}
	}
}
