/*
 * Wraps a native two-dimensional array (IVA) of int, float or double values and turns each nonzero
 * native status into an UnmanagedException. Row, column and single-value members copy values
 * between managed arrays and native storage through temporary wrapper vectors. The *VV members
 * instead return new native IVV objects that the caller holds. The nested VectorBlock walks an
 * IVV's native buffer one block at a time, copying through a single reusable managed array.
 * Dispose destroys the wrapped IVA, which is held from construction until then.
 */
using System;
using System.Linq;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    internal class Vector2DImplementation : NonGuiTranslateClass, IVector2D
    {
        /// <summary>
        /// This is a reassignable static delegate, so code in the assembly can change how Init
        /// obtains the IVA. The DataType value is passed to the native call cast to short.
        /// </summary>
        internal static Func<Data.DataType, int, IVA> CreateIVA = (type, columns) => IVA.ipCreate((short)type, columns);

        private IVA iva;
        private Data.DataType type;

        /// <summary>
        /// The type is stored before creation so the Type property reports what was requested.
        /// </summary>
        private void Init(Data.DataType type, int columns)
        {
            this.type = type;
            iva = CreateIVA(type, columns);
            if (iva == null)
                throw new UnmanagedException(_n("IVA.ipCreate"));
        }

        public Vector2DImplementation(Data.DataType type, int columns)
        {
            Init(type, columns);
        }

        /// <summary>
        /// Gives sequential access to an IVV whose storage is split into native blocks of
        /// bufferElements elements. It keeps a pointer into the current block, the number of
        /// elements left in that block (Elements) and the number left overall (totalElements).
        /// </summary>
        internal class VectorBlock
        {
            internal IVV vv;
            public int Elements { get; private set; }
            private Data.DataType dataType;
            private int bufferElements;
            private int totalElements;
            private int elementBytes;
            private int currentBlock;
            internal object buffer;
            private IntPtr data;

            public VectorBlock(IVV vv)
            {
                this.vv = vv;
                this.dataType = (Data.DataType)vv.sGetType();
                this.bufferElements = vv.lBufferElements();
                // This is the byte size of one element, derived from the byte size of a whole
                // block. For example, a 10 240-byte block of 1 280 doubles gives 8. Advance uses
                // it to move the pointer.
                this.elementBytes = vv.lBufferSize() / this.bufferElements;
                this.totalElements = vv.lLength();
                SetupFirstBlock();
                SetupDataBuffer();
            }

            private void SetupFirstBlock()
            {
                currentBlock = 0;
                this.data = vv.GetBuffer(currentBlock);
                // The first block holds the whole vector if the vector is shorter than a block.
                // For example, 25 elements with 10 per block gives 10 here, but 4 elements gives
                // 4.
                this.Elements = Math.Min(this.totalElements, this.bufferElements);
            }

            /// <summary>
            /// The managed buffer is sized to a full block, so at most bufferElements can be copied
            /// per call. Only DOUBLE, FLOAT and INT are supported, and any other type throws at
            /// construction.
            /// </summary>
            private void SetupDataBuffer()
            {
                switch (dataType)
                {
                    case Data.DataType.DOUBLE:
                        this.buffer = new double[this.bufferElements];
                        break;
                    case Data.DataType.FLOAT:
                        this.buffer = new float[this.bufferElements];
                        break;
                    case Data.DataType.INT:
                        this.buffer = new int[this.bufferElements];
                        break;
                    default:
                        throw new SwitchOnEnumerationNotImplemented(dataType);
                }
            }

            /// <summary>
            /// Callers must pass at most Elements, because the switch to the next block happens
            /// only when Elements reaches exactly zero. Tracing 25 elements with 10 per block:
            /// Advance(10) leaves a total of 15 and moves to block 1 with min(15,10)=10. Advance(4)
            /// then leaves 11 and 6, and the pointer moves 4 elements within block 1.
            /// </summary>
            public void Advance(int elements)
            {
                totalElements -= elements;
                Elements -= elements;

                if (Elements == 0)
                {
                    currentBlock++;
                    data = vv.GetBuffer(currentBlock);
                    Elements = Math.Min(this.totalElements, this.bufferElements);
                }
                else
                {
                    // Moves the pointer forward within the current block. For example, 10 doubles
                    // at 8 bytes each shift it by 80.
                    data = new IntPtr(data.ToInt64() + (long)elements * elementBytes);
                }
            }

            /// <summary>
            /// Copies blockElements values from the current native position into the shared buffer
            /// and returns that same array. The next MoveDataIn overwrites it, so callers must copy
            /// out anything they need to keep.
            /// </summary>
            public object MoveDataIn(int blockElements)
            {
                switch (dataType)
                {
                    case Data.DataType.DOUBLE:
                        System.Runtime.InteropServices.Marshal.Copy(data, (double[])buffer, 0, blockElements);
                        break;
                    case Data.DataType.FLOAT:
                        System.Runtime.InteropServices.Marshal.Copy(data, (float[])buffer, 0, blockElements);
                        break;
                    case Data.DataType.INT:
                        System.Runtime.InteropServices.Marshal.Copy(data, (int[])buffer, 0, blockElements);
                        break;
                    default:
                        throw new SwitchOnEnumerationNotImplemented(dataType);
                }
                return buffer;
            }

            /// <summary>
            /// Writes the first blockElements values of the shared buffer back to the current
            /// native position. The pointer is not moved, so this must happen before Advance to
            /// land where MoveDataIn read from.
            /// </summary>
            public void MoveDataOut(int blockElements)
            {
                switch (dataType)
                {
                    case Data.DataType.DOUBLE:
                        System.Runtime.InteropServices.Marshal.Copy((double[])buffer, 0, data, blockElements);
                        break;
                    case Data.DataType.FLOAT:
                        System.Runtime.InteropServices.Marshal.Copy((float[])buffer, 0, data, blockElements);
                        break;
                    case Data.DataType.INT:
                        System.Runtime.InteropServices.Marshal.Copy((int[])buffer, 0, data, blockElements);
                        break;
                    default:
                        throw new SwitchOnEnumerationNotImplemented(dataType);
                }
            }
        }
        #region IDisposable Members

        /// <summary>
        /// After this call iva is null, so the other members can no longer be used.
        /// </summary>
        public void Dispose()
        {
            iva.Destroy();
            iva.Dispose();
            iva = null;
        }

        #endregion
        public int Length
        {
            get
            {
                // This is the length reported by the native array; Type instead comes from the
                // cached constructor argument.
                return iva.lLength();
            }
        }

        public Data.DataType Type
        {
            get
            {
                return type;
            }
        }

        #region Core Implementation
        public void SetLength(int length)
        {
            // Negative lengths are rejected in managed code before they reach the native call.
            if (length < 0)
                throw new ArgumentOutOfRangeException("length", "Length cannot be less than zero.");

            if (iva.sSetLength(length) != 0)
                throw new UnmanagedException(_n("IVA.sSetLength"));
        }

        public void PruneRows(IVector referenceRows, IVector2DPruneType pruneType)
        {
            // referenceRows is converted with as, so it must be a VectorImplementation. The prune
            // type is passed to native code as its integer value.
            if ( iva.sPruneRows((referenceRows as VectorImplementation).GetVV(), (int)pruneType) != 0 )
                throw new UnmanagedException("IVA.sPruneRows");
        }

        /// <summary>
        /// Starts with an empty wrapper vector that the native call fills. ToArray then copies the
        /// values into a managed int array, and the float and double variants below work the same
        /// way.
        /// </summary>
        public int[] GetIntRow(int row, int startColumn, int numberOfElements)
        {
            int_vector2 intVector = new int_vector2();
            if (intVector == null)
                throw new UnmanagedException("null object Geolib.int_vector()");

            if (iva.sGetRowVector(row, startColumn, numberOfElements, intVector) != 0)
                throw new UnmanagedException("IVA.sGetRowVector(int)");

            return intVector.ToArray();
        }

        public float[] GetFloatRow(int row, int startColumn, int numberOfElements)
        {
            float_vector floatVector = new float_vector();
            if (floatVector == null)
                throw new UnmanagedException("null object Geolib.float_vector()");

            if (iva.sGetRowVector(row, startColumn, numberOfElements, floatVector) != 0)
                throw new UnmanagedException("IVA.sGetRowVector(float)");

            return floatVector.ToArray();
        }

        public double[] GetDoubleRow(int row, int startColumn, int numberOfElements)
        {
            double_vector doubleVector = new double_vector();
            if (doubleVector == null)
                throw new UnmanagedException("null object Geolib.double_vector()");

            if (iva.sGetRowVector(row, startColumn, numberOfElements, doubleVector) != 0)
                throw new UnmanagedException("IVA.sGetRowVector(double)");

            return doubleVector.ToArray();
        }

        /// <summary>
        /// The wrapper is built from the whole values array, but only numberOfElements values are
        /// written, starting at startColumn of the given row.
        /// </summary>
        public void SetIntRow(int row, int startColumn, int numberOfElements, int[] values)
        {
            int_vector2 intVector = new int_vector2(values);
            if (intVector == null)
                throw new UnmanagedException("null object Geolib.int_vector()");

            if (iva.sSetRowVector(row, startColumn, numberOfElements, intVector) != 0)
                throw new UnmanagedException("IVA.sSetRowVector(int)");
        }

        public void SetFloatRow(int row, int startColumn, int numberOfElements, float[] values)
        {
            float_vector floatVector = new float_vector(values);
            if (floatVector == null)
                throw new UnmanagedException("null object Geolib.float_vector()");

            if (iva.sSetRowVector(row, startColumn, numberOfElements, floatVector) != 0)
                throw new UnmanagedException("IVA.sSetRowVector(float)");
        }

        public void SetDoubleRow(int row, int startColumn, int numberOfElements, double[] values)
        {
            double_vector doubleVector = new double_vector(values); 
            if (doubleVector == null)
                throw new UnmanagedException("null object Geolib.double_vector()");

            if (iva.sSetRowVector(row, startColumn, numberOfElements, doubleVector) != 0)
                throw new UnmanagedException("IVA.sSetRowVector(double)");
        }

        /// <summary>
        /// These mirror the row getters: the column index is fixed and numberOfElements values are
        /// read downward from startRow.
        /// </summary>
        public int[] GetIntColumn(int column, int startRow, int numberOfElements)
        {
            int_vector2 intVector = new int_vector2();
            if (intVector == null)
                throw new UnmanagedException("null object Geolib.int_vector()");

            if (iva.sGetColumnVector(column, startRow, numberOfElements, intVector) != 0)
                throw new UnmanagedException("IVA.sGetColumnVector(int)");

            return intVector.ToArray();
        }
        public float[] GetFloatColumn(int column, int startRow, int numberOfElements)
        {
            float_vector floatVector = new float_vector();
            if (floatVector == null)
                throw new UnmanagedException("null object Geolib.float_vector()");

            if (iva.sGetColumnVector(column, startRow, numberOfElements, floatVector) != 0)
                throw new UnmanagedException("IVA.sGetColumnVector(float)");

            return floatVector.ToArray();
        }

        public double[] GetDoubleColumn(int column, int startRow, int numberOfElements)
        {
            double_vector doubleVector = new double_vector();
            if (doubleVector == null)
                throw new UnmanagedException("null object Geolib.double_vector()");

            if (iva.sGetColumnVector(column, startRow, numberOfElements, doubleVector) != 0)
                throw new UnmanagedException("IVA.sGetColumnVector(double)");

            return doubleVector.ToArray();
        }

        /// <summary>
        /// These mirror the row setters, writing numberOfElements values down the column from
        /// startRow.
        /// </summary>
        public void SetIntColumn(int column, int startRow, int numberOfElements, int[] values)
        {
            int_vector2 intVector = new int_vector2(values);
            if (intVector == null)
                throw new UnmanagedException("null object Geolib.int_vector2()");

            if (iva.sSetColumnVector(column, startRow, numberOfElements, intVector) != 0)
                throw new UnmanagedException("IVA.sSetColumnVector(int)");
        }

        public void SetFloatColumn(int column, int startRow, int numberOfElements, float[] values)
        {
            float_vector floatVector = new float_vector(values);
            if (floatVector == null)
                throw new UnmanagedException("null object Geolib.float_vector()");

            if (iva.sSetColumnVector(column, startRow, numberOfElements, floatVector) != 0)
                throw new UnmanagedException("IVA.sSetColumnVector(float)");
        }

        public void SetDoubleColumn(int column, int startRow, int numberOfElements, double[] values)
        {
            double_vector doubleVector = new double_vector(values);
            if (doubleVector == null)
                throw new UnmanagedException("null object Geolib.double_vector()");

            if (iva.sSetColumnVector(column, startRow, numberOfElements, doubleVector) != 0)
                throw new UnmanagedException("IVA.sSetColumnVector(double)");
        }
        
        /// <summary>
        /// Ints are requested as GS_LONG, which is the native type paired with int here.
        /// </summary>
        public IVV GetIntRowVV(int row)
        {
            return GetRowVV(GS_TYPE.GS_LONG, row);
        }

        public IVV GetFloatRowVV(int row)
        {
            return GetRowVV(GS_TYPE.GS_FLOAT, row);
        }

        public IVV GetDoubleRowVV(int row)
        {
            return GetRowVV(GS_TYPE.GS_DOUBLE, row);
        }

        /// <summary>
        /// Creates an empty IVV of the requested type, which sGetRowVV fills with the row. The
        /// class keeps no reference to it, so the returned IVV belongs to the caller.
        /// </summary>
        private IVV GetRowVV(GS_TYPE dataType, int row)
        {
            IVV iVV = IVV.ipCreate((short)dataType, 0);
            if (iVV == null)
                throw new UnmanagedException("null object IVV");

            if (iva.sGetRowVV(row, iVV) != 0)
                throw new UnmanagedException("IVV.sGetRowVV");

            return iVV;
        }

        public IVV GetIntColumnVV(int row)
        {
            return GetColumnVV(GS_TYPE.GS_LONG, row);
        }

        public IVV GetFloatColumnVV(int row)
        {
            return GetColumnVV(GS_TYPE.GS_FLOAT, row);
        }

        public IVV GetDoubleColumnVV(int row)
        {
            return GetColumnVV(GS_TYPE.GS_DOUBLE, row);
        }

        /// <summary>
        /// Works like GetRowVV but fills the IVV from a column; the returned IVV again belongs to
        /// the caller.
        /// </summary>
        private IVV GetColumnVV(GS_TYPE dataType, int column)
        {
            IVV iVV = IVV.ipCreate((short)dataType, 0);
            if (iVV == null)
                throw new UnmanagedException("null object IVV");

            if (iva.sGetColumnVV(column, iVV) != 0)
                throw new UnmanagedException("IVV.sGetColumnVV");

            return iVV;
        }

        /// <summary>
        /// The factor is passed to native code unchecked; a failure appears only as a nonzero
        /// status turned into UnmanagedException.
        /// </summary>
        public void Decimate(int decimationFactor)
        {
            if (iva.sDecimate(decimationFactor) != 0)
                throw new UnmanagedException("IVA.sDecimate");
        }

        public void Reverse()
        {
            if (iva.sReverse() != 0)
                throw new UnmanagedException("IVA.sReverse");
        }

        public int GetIntValue(int row, int column)
        {
            // The value starts at zero because a ref argument must be definitely assigned; the
            // native call replaces it on success.
            int value = 0;
            if (iva.sGetValue(row, column, ref value) != 0)
                throw new UnmanagedException("IVA.sGetValue");
            return value;
        }

        public float GetFloatValue(int row, int column)
        {
            Single value = 0;
            if (iva.sGetValue(row, column, ref value) != 0)
                throw new UnmanagedException("IVA.sGetValue");
            return value;
        }

        public double GetDoubleValue(int row, int column)
        {
            double value = 0;
            if (iva.sGetValue(row, column, ref value) != 0)
                throw new UnmanagedException("IVA.sGetValue");
            return value;
        }

        public void SetValue(int row, int column, int value)
        {
            if (iva.sSetValue(row, column, value) != 0)
                throw new UnmanagedException("IVV.sSetValue");
        }

        public void SetValue(int row, int column, float value)
        {
            if (iva.sSetValue(row, column, value) != 0)
                throw new UnmanagedException("IVV.sSetValue");
        }

        public void SetValue(int row, int column, double value)
        {
            if (iva.sSetValue(row, column, value) != 0)
                throw new UnmanagedException("IVV.sSetValue");
        }

        /// <summary>
        /// The int, float and double overloads choose the matching native fill, so the argument's
        /// C# type decides which one runs.
        /// </summary>
        public void Fill(int fillValue)
        {
            if (iva.sFill(fillValue) != 0)
                throw new UnmanagedException(@_("IVV.sFill"));
        }

        public void Fill(float fillValue)
        {
            if (iva.sFill(fillValue) != 0)
                throw new UnmanagedException(@_("IVV.sFill"));
        }

        public void Fill(double fillValue)
        {
            if (iva.sFill(fillValue) != 0)
                throw new UnmanagedException(@_("IVV.sFill"));
        }
        #endregion

        #region Internal chaos

        /// <summary>
        /// Returns the wrapped handle without giving it away; Dispose on this object still destroys
        /// it.
        /// </summary>
        internal IVA getVA()
        {
            return iva;
        }

        /// <summary>
        /// start may equal Length, which allows an empty range at the end. The length test is
        /// written as vectorEnd - start, so start + length is never computed and cannot overflow.
        /// For example, with Length 10 and start 7, length may be 0 to 3.
        /// </summary>
        internal void CheckStartLength(int start, int length)
        {
            int vectorEnd = Length;
            if (start < 0 || start > vectorEnd)
                throw new ArgumentOutOfRangeException(@_("Start not in Vector vectors."));

            if (length < 0 || length > vectorEnd - start)
                throw new ArgumentOutOfRangeException(@_("Length not valid."));
        }

        /// <summary>
        /// Also requires the range to fit the caller's array. For example, with Length 10, start 2,
        /// length 5 and an array of 4, this throws.
        /// </summary>
        internal void CheckStartLength(int start, int length, int arrayLength)
        {
            CheckStartLength(start, length);
            if (length > arrayLength)
                throw new ArgumentOutOfRangeException(@_("Length is larger than Array length."));
        }
        #endregion
    }
}
