/*
 * Wraps one native IPLY polygon behind IPolygon. Points travel between Point2D lists and the
 * native object as a pair of double vectors, x first and y second. Clipping builds a short mask
 * from the polygon and then either dummies or removes the points it marks.
 */
using System;
using System.Collections.Generic;

namespace Ixritra.Core
{
	internal class PolygonImplementation : NonGuiTranslateClass, IPolygon
	{
		internal Ixritra.SWIG.Geolib.IPLY ply;

		private void Init()
		{
			this.ply = Ixritra.SWIG.Geolib.IPLY.ipCreate();
			if (ply == null)
				throw new UnmanagedException(_n("IPLY.ipCreate"));
		}

		/// <summary>
		/// Returns a new native polygon list loaded with this polygon. The caller owns the returned
		/// list.
		/// </summary>
		internal Ixritra.SWIG.Geolib.IPPLY GetPPLY()
		{
			Ixritra.SWIG.Geolib.IPPLY plys = Ixritra.SWIG.Geolib.IPPLY.ipCreate();
			if (plys == null)
				throw new UnmanagedException(_n("GetPPLY : IPPLY.ipCreate"));
			if (plys.sLoadPLY(ply, false) != 0)
				throw new UnmanagedException(_n("GetPPLY : sLoadPLY"));
			return plys;
		}

		public PolygonImplementation()
		{
			Init();
		}

		public PolygonImplementation(string fileName)
		{
			// Empty names are rejected before any native object is created. If the table load
			// fails, the created polygon is destroyed and the exception is rethrown.
			Assert.ThatStringIsNonEmpty(fileName);

			try
			{
				this.ply = Ixritra.SWIG.Geolib.IPLY.ipCreate();
				if (ply == null)
					throw new UnmanagedException(_n("IPLY.ipCreate"));

				if (ply.sLoadTable(fileName) != 0)
					throw new UnmanagedException(_n("IPLY.sLoadTable"));
			}
			catch (Exception)
			{
				if (ply != null)
					ply.Destroy();
				throw;
			}
		}

		public PolygonImplementation(IList<Point2D> points)
		{
			Init();
			SetPoints(points);
		}

		public bool HasCoordinateSystem
		{
			// Creates a temporary coordinate system object only to query it, then disposes it
			// immediately.
			get { using (ICoordinateSystem cs = GetCoordinateSystem()) return cs.HasCoordinateSystem; }
		}

		public Ixritra.SWIG.Geolib.IPLY IPLY
		{
			get { return this.ply; }
		}

		public Area Area
		{
			get
			{
				using (Ixritra.SWIG.Geolib.GS_D2AREA a = new Ixritra.SWIG.Geolib.GS_D2AREA())
				{
					if (ply.sExtent(a) != 0)
						throw new UnmanagedException(_n("IPLY.sExtent"));
					return new Area(a.dMinX, a.dMinY, a.dMaxX, a.dMaxY);
				}
			}
		}

		public Point2D[] GetPoints()
		{
			using (IVector iv0 = Vector.Create(Data.DataType.DOUBLE))
			using (IVector iv1 = Vector.Create(Data.DataType.DOUBLE))
			{
				// Point2D.FromArrays pairs the two vectors by index into points.
				if (ply.sUnLoadVV(((VectorImplementation)iv0).GetVV(),
					((VectorImplementation)iv1).GetVV()) != 0)
					throw new UnmanagedException("IPLY.sUnlLoadVV");

				return Point2D.FromArrays(iv0.GetDoubleArray(), iv1.GetDoubleArray());
			}
		}

		public void SetPoints(IList<Point2D> points)
		{
			double[] x_coords, y_coords;
			points.ToArrays(out x_coords, out y_coords);
			using (IVector iv0 = Vector.Create(x_coords))
			using (IVector iv1 = Vector.Create(y_coords))
			{
				if (ply.sLoadVV(((VectorImplementation)iv0).GetVV(), ((VectorImplementation)iv1).GetVV()) != 0)
					throw new UnmanagedException("IPLY.sLoadVV");
			}
		}

		public Point2D ComputeAveragePoint()
		{
			return Extensions.ComputeAverage(GetPoints());
		}

		public ICoordinateSystem GetCoordinateSystem()
		{
			// The caller owns the returned object. It is disposed here only when the native query
			// fails.
			CoordinateSystemImplementation p = new CoordinateSystemImplementation();
			try
			{
				if (ply.sGetIPJ(p.IPJ) != 0)
					throw new UnmanagedException(_n("IPLY.sGetIPJ"));
			}
			catch (Exception)
			{
				p.Dispose();
				throw;
			}
			return p;
		}

		void ClipPointVV(IVector x, IVector y, IVector s)
		{
			if (ply.sClipPointVV(((VectorImplementation)x).GetVV(),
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
			// ClipPointVV fills the mask one entry per point, then the mask is passed to the
			// dummying step with clip type 1. The mask is freed when the block exits.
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
				// Mask values from 0.5 to 1.5, which for a short mask means exactly 1, become
				// dummy. Those positions are then removed from x, y and data together, so the
				// three vectors stay aligned.
				mask.DummyRangeWithInclusiveBounds(0.5, 1.5);
				mask.RemoveValuesFromInputVectorsWhereThisVectorIsDummy(new List<IVector>() { x, y, data });
			}
		}

		#region IDisposable Members

		/// <summary>
		/// Any later use, including a second Dispose, throws NullReferenceException.
		/// </summary>
		public void Dispose()
		{
			ply.Destroy();
			ply.Dispose();
			ply = null;
		}

		#endregion
	}
}
