/*
 * Wraps a three-dimensional native IPG object behind IPager. Each read, write, fill, copy and
 * statistics call maps to one native IPG method, and a nonzero status becomes an
 * UnmanagedException. Dimensions are queried from the native object on every access, while the
 * element type is fixed at construction. Vectors and target pagers must be the concrete
 * implementation types, because their native handles are obtained by casting.
 */
using System;
namespace Ixritra.Core
{
	internal class PagerImplementation : NonGuiTranslateClass, IPager
	{
		internal Ixritra.SWIG.Geolib.IPG ipg;
		Data.DataType type;

		public PagerImplementation(Data.DataType type, int countX, int countY, int countZ)
		{
			this.type = type;

			// The native constructor takes dimensions in Z, Y, X order, the reverse of this
			// constructor's parameters. For example, countX 10, countY 20, countZ 5 becomes
			// ipCreate(5, 20, 10, ...).
			ipg = Ixritra.SWIG.Geolib.IPG.ipCreate((uint)countZ, (uint)countY,
				(uint)countX, (short)type, false);
			if (ipg == null)
				throw new UnmanagedException(_n("IPG.ipCreate"));
		}

		/// <summary>
		/// Adopts an existing native object and reads the element type from it. Disposing this
		/// wrapper destroys the adopted object.
		/// </summary>
		public PagerImplementation(Ixritra.SWIG.Geolib.IPG ipg)
		{
			this.ipg = ipg;
			this.type = (Data.DataType)ipg.sElementDataType();
		}

		public Ixritra.SWIG.Geolib.IPG GetPG()
		{
			return ipg;
		}
		#region IPager Members

		public int CountX
		{
			get { return (int)ipg.GetNumberOfColumns(); }
		}

		public int CountY
		{
			get { return (int)ipg.GetNumberOfRows(); }
		}

		public int CountZ
		{
			get { return (int)ipg.GetNumberOfSlices(); }
		}

		public Data.DataType Type
		{
			get { return this.type; }
		}

		/// <summary>
		/// X runs along a row at fixed y and z. The native call takes slice z first, then row y.
		/// </summary>
		public void ReadX(int y, int z, IVector vector)
		{
			if (ipg.ReadRow((uint)z, (uint)y, (uint)0, (uint)0, ((VectorImplementation)vector).GetVV()) != 0)
				throw new UnmanagedException(_n("IPG.ReadRow"));
		}

		/// <summary>
		/// Y runs along a column at fixed x and z. The native call takes slice z first, then column
		/// x.
		/// </summary>
		public void ReadY(int x, int z, IVector vector)
		{
			if (ipg.ReadColumn((uint)z, (uint)x, (uint)0, (uint)0, ((VectorImplementation)vector).GetVV()) != 0)
				throw new UnmanagedException(_n("IPG.ReadColumn"));
		}

		public void ReadZ(int x, int y, IVector vector)
		{
			if (ipg.ReadTrace((uint)x, (uint)y, (uint)0, (uint)0, ((VectorImplementation)vector).GetVV()) != 0)
				throw new UnmanagedException(_n("IPG.ReadTrace"));
		}

		public void WriteX(int y, int z, IVector vector)
		{
			if (ipg.WriteRow((uint)z, (uint)y, (uint)0, (uint)0, ((VectorImplementation)vector).GetVV()) != 0)
				throw new UnmanagedException(_n("IPG.WriteRow"));
		}

		public void WriteY(int x, int z, IVector vector)
		{
			if (ipg.WriteColumn((uint)z, (uint)x, (uint)0, (uint)0, ((VectorImplementation)vector).GetVV()) != 0)
				throw new UnmanagedException(_n("IPG.WriteColumn"));
		}

		public void WriteZ(int x, int y, IVector vector)
		{
			if (ipg.WriteTrace((uint)x, (uint)y, (uint)0, (uint)0, ((VectorImplementation)vector).GetVV()) != 0)
				throw new UnmanagedException(_n("IPG.WriteTrace"));
		}

		public void Fill(double fillValue)
		{
			if (ipg.FillWithDouble(fillValue) != 0)
				throw new UnmanagedException(_n("IPG.FillWithDouble"));
		}

		/// <summary>
		/// Uses fixed defaults that roll off to Data.DoubleDummy. The two parameterless forms
		/// differ only in the weighting they pass to IPG.Fill.
		/// </summary>
		public void InterpolateLinear()
		{
			InterpolateLinear(Data.DoubleDummy, -1, 0, 0, -1.0, -1.0, 0);
		}

		public void InterpolateSquare()
		{
			InterpolateSquare(Data.DoubleDummy, -1, 0, 0, -1.0, -1.0, 0);
		}

		/// <summary>
		/// The linear and square-cosine versions pass identical arguments to IPG.Fill and differ
		/// only in the roll-off weighting enum.
		/// </summary>
		public void InterpolateLinear(double valueToRollOffTo, int rollDistance, int mxF, int mxP,
			double absLimitOnAmplitudes, double absLimitOnEdgeAmplitudes, int edgeWidth)
		{
			if (ipg.Fill(Ixritra.SWIG.Geolib.PGU_FILL_ROLLWT.PGU_FILL_ROLLWT_LINEAR,
				valueToRollOffTo, rollDistance, mxF, mxP, absLimitOnAmplitudes, absLimitOnEdgeAmplitudes, edgeWidth) != 0)
				throw new UnmanagedException(_n("IPG.Fill"));
		}

		public void InterpolateSquare(double valueToRollOffTo, int rollDistance, int mxF, int mxP,
			double absLimitOnAmplitudes, double absLimitOnEdgeAmplitudes, int edgeWidth)
		{
			if (ipg.Fill(Ixritra.SWIG.Geolib.PGU_FILL_ROLLWT.PGU_FILL_ROLLWT_SQUARE_COSINE,
				valueToRollOffTo, rollDistance, mxF, mxP, absLimitOnAmplitudes, absLimitOnEdgeAmplitudes, edgeWidth) != 0)
				throw new UnmanagedException(_n("IPG.Fill"));
		}

		public void CopyTo(IPager pager)
		{
			if (ipg.CopyToDestination(((PagerImplementation)pager).ipg) != 0)
				throw new UnmanagedException(_n("IPG.CopyToDestination"));
		}

		public void CopySubset2D(int inputOffsetX, int inputOffsetY, int sizeX, int sizeY,
			IPager pager, int outputOffsetX, int outputOffsetY)
		{
			// Offsets and sizes are passed Y before X, matching the native argument order used by
			// the other calls in this class.
			if (ipg.CopySubsetToDestination((uint)inputOffsetY, (uint)inputOffsetX, (uint)sizeY, (uint)sizeX,
				(uint)outputOffsetY, (uint)outputOffsetX, ((PagerImplementation)pager).ipg) != 0)
				throw new UnmanagedException(_n("IPG.CopySubsetToDestination"));
		}

		/// <summary>
		/// The statistics object is created first so the native call can fill it. On failure it is
		/// disposed before the rethrow, so the caller only receives a filled object.
		/// </summary>
		public IStatistics GetStatistics()
		{
			StatisticsImplementation s = null;
			try
			{
				s = new StatisticsImplementation();
				if (ipg.sStatistics(s.GetST()) != 0)
					throw new UnmanagedException(_n("IPG.sStatistics"));
			}
			catch (Exception)
			{
				if (s != null)
					s.Dispose();
				throw;
			}
			return s;
		}
		#endregion

		#region IDisposable Members

		/// <summary>
		/// After this call, a second Dispose or any member access dereferences the null field and
		/// throws NullReferenceException.
		/// </summary>
		public void Dispose()
		{
			ipg.Destroy();
			ipg.Dispose();
			ipg = null;
		}

		#endregion
	}
}
