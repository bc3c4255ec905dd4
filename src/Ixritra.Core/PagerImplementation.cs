/*
 * Wraps a native IPG pager, a 3D block of values with columns (X), rows (Y) and slices (Z). Every
 * operation delegates to the native handle and turns a non-zero native status into
 * UnmanagedException. The class translates its X/Y/Z arguments into the native slice/row/column
 * order. The wrapper owns the handle and destroys it on Dispose, after which further calls fail.
 */
using System;
using SWIG = Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    internal class PagerImplementation : NonGuiTranslateClass, IPager, IDisposable
    {
        /// <summary>
        /// Read directly on the destination pager by CopyTo and CopySubset2D.
        /// </summary>
        internal SWIG.IPG ipg;
        /// <summary>
        /// Set from the argument by the first constructor; the second constructor reads it from the
        /// native element type.
        /// </summary>
        Data.DataType type;

        public PagerImplementation(Data.DataType type, int countX, int countY, int countZ)
        {
            this.type = type;

            // Native creation takes slice, row and column counts, the reverse of this method's X,
            // Y, Z order. Each count is cast to uint, so -1 would become 4294967295.
            ipg = SWIG.IPG.ipCreate((uint)countZ, (uint)countY, (uint)countX, (short)type, false);
            if (ipg == null)
                throw new UnmanagedException(_n("IPG.ipCreate"));
        }

        /// <summary>
        /// Takes over an existing handle: disposing this wrapper destroys that native pager.
        /// </summary>
        public PagerImplementation(SWIG.IPG ipg)
        {
            this.ipg = ipg;
            type = (Data.DataType)ipg.sElementDataType();
        }

        public SWIG.IPG GetPG()
        {
            return ipg;
        }

        /// <summary>
        /// X counts columns, Y counts rows and Z counts slices.
        /// </summary>
        public int CountX { get { return (int)ipg.GetNumberOfColumns(); } }
        public int CountY { get { return (int)ipg.GetNumberOfRows(); } }
        public int CountZ { get { return (int)ipg.GetNumberOfSlices(); } }
        public Data.DataType Type { get { return type; } }

        public void ReadX(int y, int z, IVector vector)
        {
            // Reads the row at slice z and row y, running along X. The vector must be a
            // VectorImplementation because its native handle is read.
            if (ipg.ReadRow((uint)z, (uint)y, 0, 0, ((VectorImplementation)vector).GetVV()) != 0)
                throw new UnmanagedException(_n("IPG.ReadRow"));
        }

        public void ReadY(int x, int z, IVector vector)
        {
            if (ipg.ReadColumn((uint)z, (uint)x, 0, 0, ((VectorImplementation)vector).GetVV()) != 0)
                throw new UnmanagedException(_n("IPG.ReadColumn"));
        }

        public void ReadZ(int x, int y, IVector vector)
        {
            // The native trace call takes x before y, unlike the row and column calls, which take
            // z first.
            if (ipg.ReadTrace((uint)x, (uint)y, 0, 0, ((VectorImplementation)vector).GetVV()) != 0)
                throw new UnmanagedException(_n("IPG.ReadTrace"));
        }

        public void WriteX(int y, int z, IVector vector)
        {
            if (ipg.WriteRow((uint)z, (uint)y, 0, 0, ((VectorImplementation)vector).GetVV()) != 0)
                throw new UnmanagedException(_n("IPG.WriteRow"));
        }

        public void WriteY(int x, int z, IVector vector)
        {
            if (ipg.WriteColumn((uint)z, (uint)x, 0, 0, ((VectorImplementation)vector).GetVV()) != 0)
                throw new UnmanagedException(_n("IPG.WriteColumn"));
        }

        public void WriteZ(int x, int y, IVector vector)
        {
            if (ipg.WriteTrace((uint)x, (uint)y, 0, 0, ((VectorImplementation)vector).GetVV()) != 0)
                throw new UnmanagedException(_n("IPG.WriteTrace"));
        }

        public void Fill(double fillValue)
        {
            if (ipg.FillWithDouble(fillValue) != 0)
                throw new UnmanagedException(_n("IPG.FillWithDouble"));
        }

        public void InterpolateLinear()
        {
            // Forwards fixed defaults, including Data.DoubleDummy as the roll-off value, to the
            // full overload.
            InterpolateLinear(Data.DoubleDummy, -1, 0, 0, -1.0, -1.0, 0);
        }

        public void InterpolateSquare()
        {
            InterpolateSquare(Data.DoubleDummy, -1, 0, 0, -1.0, -1.0, 0);
        }

        public void InterpolateLinear(double valueToRollOffTo, int rollDistance, int mxF, int mxP, double absLimitOnAmplitudes, double absLimitOnEdgeAmplitudes, int edgeWidth)
        {
            // The linear and square versions differ only in the roll-weight mode passed to
            // IPG.Fill.
            if (ipg.Fill(SWIG.PGU_FILL_ROLLWT.LINEAR, valueToRollOffTo, rollDistance, mxF, mxP, absLimitOnAmplitudes, absLimitOnEdgeAmplitudes, edgeWidth) != 0)
                throw new UnmanagedException(_n("IPG.Fill"));
        }

        public void InterpolateSquare(double valueToRollOffTo, int rollDistance, int mxF, int mxP, double absLimitOnAmplitudes, double absLimitOnEdgeAmplitudes, int edgeWidth)
        {
            if (ipg.Fill(SWIG.PGU_FILL_ROLLWT.SQUARE, valueToRollOffTo, rollDistance, mxF, mxP, absLimitOnAmplitudes, absLimitOnEdgeAmplitudes, edgeWidth) != 0)
                throw new UnmanagedException(_n("IPG.Fill"));
        }

        public void CopyTo(IPager pager)
        {
            if (ipg.CopyToDestination(((PagerImplementation)pager).ipg) != 0)
                throw new UnmanagedException(_n("IPG.CopyToDestination"));
        }

        public void CopySubset2D(int inputOffsetX, int inputOffsetY, int sizeX, int sizeY, IPager pager, int outputOffsetX, int outputOffsetY)
        {
            // Offsets and sizes are reordered Y before X for native code. For example,
            // inputOffsetX 10 and inputOffsetY 20 reach native code as 20 then 10. The destination
            // must be a PagerImplementation.
            if (ipg.CopySubsetToDestination((uint)inputOffsetY, (uint)inputOffsetX, (uint)sizeY, (uint)sizeX, (uint)outputOffsetY, (uint)outputOffsetX, ((PagerImplementation)pager).ipg) != 0)
                throw new UnmanagedException(_n("IPG.CopySubsetToDestination"));
        }

        public void Replace(double valueToSearchFor, double valueToReplaceWith)
        {
            if (ipg.sReplaceValue(valueToSearchFor, valueToReplaceWith) != 0)
                throw new UnmanagedException(_n("IPG.sReplaceValue"));
        }

        public IStatistics GetStatistics()
        {
            StatisticsImplementation statistics = null;

            try
            {
                statistics = new StatisticsImplementation();
                if (ipg.sStatistics(statistics.GetST()) != 0 )
                    throw new UnmanagedException(_n("IPG.sStatistics"));
            }
            catch (Exception)
            {
                if (statistics != null)
                    statistics.Dispose();
                throw;
            }
            return statistics;
        }

        public void Dispose()
        {
            if (ipg != null)
            {
                ipg.Destroy();
                ipg.Dispose();
            }

            // Clearing the field makes a second Dispose find null and do nothing more.
            ipg = null;
        }
    }
}
