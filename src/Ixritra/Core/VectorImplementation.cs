using System;
using System.Collections.Generic;
using System.Linq;
using Ixritra.SWIG.Geolib;
using System.Runtime.InteropServices;

namespace Ixritra.Core
{
    /// <summary>
    /// IVector implementation
    /// </summary>
    internal class VectorImplementation : NonGuiTranslateClass, IVector
    {
        /// <summary>
        /// Native handle this wrapper owns; Dispose destroys it and sets it to null, so any member
        /// called after Dispose fails on the null reference.
        /// </summary>
        internal IVV ivv;
        private Data.DataType type;

        /// <summary>
        /// Replaceable factory for the native vector, so tests can swap it; it starts at length 0,
        /// and a null result makes Init throw.
        /// </summary>
        internal static Func<Data.DataType, IVV> CreateIVV = (type) => { return IVV.ipCreate((short)type, 0); };


        /// <summary>
        /// Every constructor calls this before anything touches ivv; the recorded type must match
        /// what was created, because GetDataArray and ItemSize switch on it.
        /// </summary>
        private void Init(Data.DataType type)
        {
            this.type = type;
            ivv = CreateIVV(type);
            if (ivv == null)
            {
                throw new UnmanagedException(_n("IVV.ipCreate"));
            }
        }

        public VectorImplementation(double[] values)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values", "Array cannot be null.");
            }
            Init(Data.DataType.DOUBLE);
            // The vector is sized to the array first; the set call after this would also grow it,
            // since resize is true.
            SetLength(values.Count());
            SetDoubleArray(values);
        }

        public VectorImplementation(float[] values)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values", "Array cannot be null.");
            }
            Init(Data.DataType.FLOAT);
            SetLength(values.Count());
            SetFloatArray(values);
        }

        public VectorImplementation(int[] values)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values", "Array cannot be null.");
            }
            Init(Data.DataType.INT);
            SetLength(values.Count());
            SetIntArray(values);
        }

        public VectorImplementation(Data.DataType type)
        {
            Init(type);
        }

        /// <summary>
        /// A size of zero is allowed and gives an empty vector; only negative sizes are rejected.
        /// </summary>
        public VectorImplementation(Data.DataType type, int size)
        {
            if (size < 0)
            {
                throw new ArgumentOutOfRangeException("size", "Vector length cannot be constructed to be less than zero.");
            }
            Init(type);
            SetLength(size);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        public void Dispose()
        {
            // Destroy frees the native object and Dispose releases the SWIG proxy; this order
            // matters, because the proxy is needed to reach the native object.
            ivv.Destroy();
            ivv.Dispose();
            ivv = null;
        }

        /// <summary>
        /// Get/Set the vectors contents to be the same as the reference vector.
        /// </summary>
        /// <param name="source"></param>
        public void Copy(IVector source)
        {
            // Both arguments must be VectorImplementation instances; any other IVector throws
            // InvalidCastException before the native call runs.
            if (ivv.sCopy(((VectorImplementation)source).GetVV()) != 0)
            {
                throw new UnmanagedException(_n("IVV.sCopy"));
            }
        }

        /// <summary>
        /// Append a vector to the end of the current one.
        /// </summary>
        /// <param name="vector"></param>
        public void Append(IVector vector)
        {
            if (ivv.sAppend(((VectorImplementation)vector).GetVV()) != 0)
            {
                throw new UnmanagedException(_n("IVV.sAppend"));
            }
        }

        /// <summary>
        /// Set data values less than (or equal to) a minimum range value, or greater than (or equal to) a maximum range value, to Dummy.
        /// This method does not check if either of the range values are equal to Dummy, so the values specified may include or exclude Dummy.
        /// </summary>
        /// <param name="min">The minimum range where values less that this value will be set to Dummy.</param>
        /// <param name="max">The maximum range where values greater than this value will be set to Dummy.</param>
        public void DummyRangeWithInclusiveBounds(double min, double max)
        {
            // The order check is skipped when either bound is Dummy, so Dummy can serve as an open
            // bound on one side.
            if (min != Data.DoubleDummy &&
                max != Data.DoubleDummy)
            {
                if (min > max)
                    throw new ArgumentException("Minimum range must be less than maximum range");
            }
            // Both flags are true, so values equal to either bound are also set to Dummy, as the
            // method name says.
            if (ivv.sDummyRange(min, max, true, true) != 0)
            {
                throw new UnmanagedException(_n("IVV.sDummyRange"));
            }
        }

        /// <summary>
        /// Sorts values into ascending order, ignoring dummies. All dummy values are moved to the end
        /// of the list and the length does not change.
        /// </summary>        
        public void Sort()
        {
            if (ivv.sSort() != 0)
            {
                throw new UnmanagedException(_n("IVV.sSort"));
            }
        }

        /// <summary>
        /// Removes dummies from the vector by changing the number of elements in the vector. No data is added to
        /// the vector to replace the now removed dummy values.
        /// </summary>
        public void RemoveDummies()
        {
            // Goes through the shared list version so a single vector follows the same dummy
            // removal path as several vectors.
            Vector.RemoveDummies(new List<IVector>(new IVector[]{this}));
        }

        /// <summary>
        /// Prunes each input vector where the same element in this vector is dummy.
        /// </summary>
        /// <param name="vectors"></param>
        public void RemoveValuesFromInputVectorsWhereThisVectorIsDummy(IList<IVector> vectors)
        {
            // The foreach cast means every item must be a VectorImplementation, and a failure
            // partway leaves the earlier vectors already pruned.
            foreach (VectorImplementation vector in vectors)
            {
                // The second argument, 0, is passed as is to sPrune; each vector in the list is
                // pruned against this vector's dummy positions.
                if (vector.GetVV().sPrune(this.GetVV(), 0) != 0)
                {
                    throw new UnmanagedException(_n("IVV.sPrune"));
                }
            }
        }

        /// <summary>
        /// Result goes back into this vector: this = copy of this - vectorToSubtract; the copy is
        /// the first operand so the source is not read while it is being written.
        /// </summary>
        public void Subtract(IVector vectorToSubtract)
        {
            using (IVector temp = Vector.Create(type))
            {
                temp.Copy(this);
                if (((VectorImplementation)temp).GetVV().sSubtract(((VectorImplementation)vectorToSubtract).GetVV(), this.GetVV()) != 0)
                {
                    throw new UnmanagedException(_n("IVV.sSubtract"));
                }
            }
        }

        /// <summary>
        /// Get an statistics object representing basic statistics on the contents of this vector.
        /// </summary>
        /// <returns></returns>
        public IStatistics GetStatistics()
        {
            StatisticsImplementation statistics = new StatisticsImplementation();
            statistics.AddData(this);
            return statistics;
        }

        /// <summary>
        /// Copy the contents of a vector into an array of the same data type and size.
        /// If the array is too small, an exception will be thrown.
        /// </summary>
        /// <returns></returns>
        public int[] GetIntArray()
        {
            return GetIntArray(0, Length);
        }

        public float[] GetFloatArray()
        {
            return GetFloatArray(0, Length);
        }

        public double[] GetDoubleArray()
        {
            return GetDoubleArray(0, Length);
        }

        public object GetDataArray()
        {
            return GetDataArray(0, Length);
        }

        /// <summary>
        /// Copy the contents of an array into a vector of the same data type and size.
        /// If the array is too large, an exception will be thrown.
        /// </summary>
        /// <returns></returns>
        public void SetIntArray(int[] array)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array", "Array cannot be null.");
            }
            // resize is true, so the start/length check against the current length is skipped and
            // the vector ends at exactly array.Length elements.
            SetDataArray<int>(0, array.Length, array, 0, true);
        }

        public void SetFloatArray(float[] array)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array", "Array cannot be null.");
            }
            SetDataArray<float>(0, array.Length, array, 0, true);
        }

        public void SetDoubleArray(double[] array)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array", "Array cannot be null.");
            }
            SetDataArray<double>(0, array.Length, array, 0, true);
        }
        
        /// <summary>
        /// Copy the contents of part of a vector into an array.
        /// If the array is too small, an exception will be thrown.
        /// </summary>
        /// <param name="start">Zero based index in the vector to start the copy from.</param>
        /// <param name="length">Number of elements the copy. If the array is too small, an exception will be thrown.</param>
        /// <param name="array">Array to get data from.</param>
        public void GetIntArray(int start, int length, int[] array)
        {
            GetDataArray(start, length, array);
        }

        public void GetFloatArray(int start, int length, float[] array)
        {
            GetDataArray(start, length, array);
        }

        public void GetDoubleArray(int start, int length, double[] array)
        {
            GetDataArray(start, length, array);
        }

        internal void GetDataArray<TValue>(int start, int length, TValue[] outarray) where TValue:struct 
        {
            if (outarray == null)
            {
                throw new ArgumentNullException("array", "Array cannot be null.");
            }
            if (length < 0)
            {
                throw new ArgumentOutOfRangeException("length", "Length cannot be less than zero.");
            }
            // Checks the range against both the vector length and the output array, so an
            // undersized array throws before any native memory is allocated.
            CheckStartLength(start, length, outarray.Length);

            // The type code given to sGetr comes from the array's element type, not the vector's
            // type, so the native side converts between them when they differ.
            short vvtype;
            if (outarray is int[])
            {
                vvtype = (int)Data.DataType.INT;
            }
            else if (outarray is float[])
            {
                vvtype = (int)Data.DataType.FLOAT;
            }
            else if (outarray is double[])
            {
                vvtype = (int)Data.DataType.DOUBLE;
            }
            else
            {
                throw new NotImplementedException("Type '" + typeof(TValue) + "' is not supported.");
            }            

            // do the transfer
            if (length > 0)
            {
                IntPtr getPtr = IntPtr.Zero;
                try
                {
                    // Unmanaged staging buffer sized in bytes, e.g. 100 doubles gives 100 * 8 =
                    // 800 bytes; the finally block always frees it, even if sGetr fails.
                    getPtr = Marshal.AllocHGlobal(length * Marshal.SizeOf(outarray[0]));
                    if (ivv.sGetr(start, length, getPtr, vvtype) != 0)
                    {
                        throw new UnmanagedException(_("IVV.sGetr"));
                    }
                    if (outarray is int[])
                    {
                        Marshal.Copy(getPtr, outarray as int[], 0, length);
                    }
                    else if (outarray is float[])
                    {
                        Marshal.Copy(getPtr, outarray as float[], 0, length);
                    }
                    else if (outarray is double[])
                    {
                        Marshal.Copy(getPtr, outarray as double[], 0, length);
                    }
                    else
                    {
                        throw new NotImplementedException("Type '" + typeof(TValue) + "' is not supported.");
                    }
                }
                finally
                {
                    if (getPtr != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(getPtr);
                    }
                }
            }
        }

        /// <summary>
        /// Get an array containing the contents of a vector.
        /// If the array is too small, an exception will be thrown.
        /// </summary>
        /// <param name="start">Zero based index in the vector to start the copy from.</param>
        /// <param name="length">Number of elements the copy. If the array is too small, an exception will be thrown.</param>
        /// <returns>Array</returns>
        public int[] GetIntArray(int start, int length)
        {
            if (length < 0)
            {
                throw new ArgumentOutOfRangeException("length", "Length cannot be less than zero.");
            }
            int[] outarray = new int[length];
            GetIntArray(start, length, outarray);
            return outarray;
        }

        public float[] GetFloatArray(int start, int length)
        {
            if (length < 0)
            {
                throw new ArgumentOutOfRangeException("length", "Length cannot be less than zero.");
            }
            float[] outarray = new float[length];
            GetFloatArray(start, length, outarray);
            return outarray;
        }

        public double[] GetDoubleArray(int start, int length)
        {
            if (length < 0)
            {
                throw new ArgumentOutOfRangeException("length", "Length cannot be less than zero.");
            }
            double[] outarray = new double[length];
            GetDoubleArray(start, length, outarray);
            return outarray;
        }

        /// <summary>
        /// Source data from this vector is destined to be stored in an array that is the same data type
        /// as the vector.
        /// </summary>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public object GetDataArray(int start, int length)
        {
            // The returned array uses the vector's own element type, so callers can cast the
            // object back to int[], float[] or double[].
            switch (type)
            {
                case Data.DataType.INT:
                    return GetIntArray(start, length);
                case Data.DataType.DOUBLE:
                    return GetDoubleArray(start, length);
                case Data.DataType.FLOAT:
                    return GetFloatArray(start, length);
                default:
                    throw new SwitchOnEnumerationNotImplemented(type);
            }
        }

        /// <summary>
        /// Copy the contents of an array into a vector of the same data type.
        /// </summary>
        /// <param name="start">Zero based index inside the vector to start the copy at. If this goes off the end of the vector, an exception will be thrown.</param>
        /// <param name="length">Number of elements the copy. If the array is too small, an exception will be thrown.</param>
        /// <param name="array">Array to copy the data from.</param>
        public void SetIntArray(int start, int length, int[] array)
        {
            SetDataArray(start, length, array, 0, false);
        }

        public void SetFloatArray(int start, int length, float[] array)
        {
            SetDataArray(start, length, array, 0, false);
        }

        public void SetDoubleArray(int start, int length, double[] array)
        {
            SetDataArray(start, length, array, 0, false);
        }

        internal void SetDataArray<TValue>(int start, int length, TValue[] array, int arrayStart, bool resize)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array", "Array cannot be null.");
            }
            // Bounds check on the source array side, e.g. arrayStart 2 and length 5 need
            // array.Length of at least 7.
            if (arrayStart < 0 || arrayStart + length > array.Length)
            {
                throw new ArgumentOutOfRangeException("length", "arrayStart+length is out of range for the input array.");
            }
            // With resize on, start may point past the current end, because SetLength below sets
            // the final length.
            if (!resize)//if we are resizing we don't need to do the check
            {
                CheckStartLength(start, length, Length);
            }

            short vvtype;
            if (array is int[])
            {
                vvtype = (int)Data.DataType.INT;
            }
            else if (array is float[])
            {
                vvtype = (int)Data.DataType.FLOAT;
            }
            else if (array is double[])
            {
                vvtype = (int)Data.DataType.DOUBLE;
            }
            else
            {
                throw new NotImplementedException("Type '" + typeof(TValue) + "' is not supported.");
            }

            // do the transfer
            IntPtr setPtr = IntPtr.Zero;
            try
            {
                // A zero length skips the native call; the resize below still runs, so SetIntArray
                // with an empty array leaves an empty vector.
                if (length > 0)
                {
                    setPtr = Marshal.AllocHGlobal(length * Marshal.SizeOf(array[0]));
                    if (array is int[])
                    {
                        Marshal.Copy(array as int[], arrayStart, setPtr, length);
                    }
                    else if (array is float[])
                    {
                        Marshal.Copy(array as float[], arrayStart, setPtr, length);
                    }
                    else if (array is double[])
                    {
                        Marshal.Copy(array as double[], arrayStart, setPtr, length);
                    }
                    else
                    {
                        throw new NotImplementedException("Type '" + typeof(TValue) + "' is not supported.");
                    }


                    if (ivv.sSetr(start, length, setPtr, vvtype) != 0)
                    {
                        throw new UnmanagedException(_n("IVV.sSetr"));
                    }
                }
                // The vector is cut or extended to exactly start + length after writing, so
                // with resize on, any old data past that point is dropped.
                if (resize)
                {
                    SetLength(start + length);
                }
            }
            finally
            {
                if (setPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(setPtr);
                }
            }
        }

        /// <summary>
        /// Set the contents of an array into a vector of the same data type. if array is bigger than length, it's fine, otherwise it's an error.
        /// </summary>
        /// <param name="array">Array</param>
        public void SetDataArray(int start, int length, object array)
        {
            if (array is int[])
            {
                SetIntArray(start, length, (int[])array);
            }
            else if (array is float[])
            {
                SetFloatArray(start, length, (float[])array);
            }
            else if (array is double[])
            {
                SetDoubleArray(start, length, (double[])array);
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Trim the contents of a vector based on the integer order of indices in the input array. For example,
        /// if the vector contents were A = { 10, 9, 8, 7, 6, 5, 4, 3, 2, 1} and indices= {0, 5, 2}, the resulting
        /// vector would be {10, 5, 8}.
        /// </summary>
        /// <param name="indices"></param>
        public void TrimByIndex(int[] indices)
        {
            if (indices == null)
            {
                throw new ArgumentNullException("indices", "Array cannot be null.");
            }
            // indices may select fewer entries than the vector holds, but never more.
            if (indices.Length > Length)
            {
                throw new IndexOutOfRangeException("Array length mismatch between indices parameter and the vector length.");
            }
            // The indices are passed to the native side as a temporary INT vector, which is
            // disposed when this block ends.
            using (VectorImplementation vectorIndices = new VectorImplementation(Data.DataType.INT))
            {
                vectorIndices.SetIntArray(indices);
                if (ivv.sIndexOrder(vectorIndices.GetVV()) != 0)
                {
                    throw new UnmanagedException(_("IVV.sIndexOrder"));
                }
                // remove old data.
                if (ivv.sSetLength(indices.Count()) != 0)
                {
                    throw new UnmanagedException(_("IVV.sSetLength"));
                }
            }
        }

        /// <summary>
        /// Length in elements.
        /// </summary>
        public int Length { get { return ivv.lLength(); } }

        /// <summary>
        /// Set the length of the vector. If the new length is longer than the current length, dummy values are added to the end of the vector.
        /// If the new length is shorter than the current length, the excess data is discarded.
        /// </summary>
        /// <param name="length"></param>
        public void SetLength(int length)
        {
            if (length < 0)
            {
                throw new ArgumentOutOfRangeException("length", "Length cannot be less than zero.");
            }
            if (ivv.sSetLength(length) != 0)
            {
                throw new UnmanagedException(_n("IVV.sSetLength"));
            }
        }

        /// <summary>
        /// Fill the vector with a single value.
        /// </summary>
        /// <param name="fillValue">Value to fill the vector with.</param>
        public void Fill(int fillValue)
        {
            if (ivv.Fill(fillValue) != 0)
            {
                throw new UnmanagedException(_("IVV.sFill"));
            }
        }

        /// <summary>
        /// Fill the vector with a single value.
        /// </summary>
        /// <param name="fillValue">Value to fill the vector with.</param>
        public void Fill(float fillValue)
        {
            if (ivv.Fill(fillValue) != 0)
            {
                throw new UnmanagedException(_("IVV.sFill"));
            }
        }

        /// <summary>
        /// Fill the vector with a single value.
        /// </summary>
        /// <param name="fillValue">Value to fill the vector with.</param>
        public void Fill(double fillValue)
        {
            if (ivv.Fill(fillValue) != 0)
            {
                throw new UnmanagedException(_("IVV.sFill"));
            }
        }

        /// <summary>
        /// Enumerable derived from ivv performing the work to compensate for the long.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<int> GetIntEnumerator()
        {
            // Reads in chunks of 4096 elements, e.g. 10000 elements take reads of 4096, 4096 and
            // 1808, so the whole vector is never copied at once.
            const int bufferSize = 4096;
            int[] buffer = new int[bufferSize];
            int current = 0;
            // Length is read once when enumeration starts; if the vector changes length while it
            // is being enumerated, reads use stale bounds.
            int left = Length;
            while (left > 0)
            {
                int chunkSize = Math.Min(left, bufferSize);
                GetIntArray(current, chunkSize, buffer);
                for (int i = 0; i < chunkSize; i++)
                {
                    yield return buffer[i];
                }
                current += chunkSize;
                left -= chunkSize;
            }
        }

        /// <summary>
        /// Enumerable derived from ivv performing the work to compensate for the long.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<float> GetFloatEnumerator()
        {
            const int bufferSize = 4096;
            float[] buffer = new float[bufferSize];
            int current = 0;
            int left = Length;
            while (left > 0)
            {
                int chunkSize = Math.Min(left, bufferSize);
                GetFloatArray(current, chunkSize, buffer);
                for (int i = 0; i < chunkSize; i++)
                {
                    yield return buffer[i];
                }
                current += chunkSize;
                left -= chunkSize;
            }
        }

        /// <summary>
        /// Enumerable derived from ivv performing the work to compensate for the long.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<double> GetDoubleEnumerator()
        {
            const int bufferSize = 4096;
            double[] buffer = new double[bufferSize];
            int current = 0;
            int left = Length;
            while (left > 0)
            {
                int chunkSize = Math.Min(left, bufferSize);
                GetDoubleArray(current, chunkSize, buffer);
                for (int i = 0; i < chunkSize; i++)
                {
                    yield return buffer[i];
                }
                current += chunkSize;
                left -= chunkSize;
            }
        }

        /// <summary>
        /// The block keeps the raw IVV and native buffer pointers, so it must not outlive this
        /// vector or be used after the vector's length changes.
        /// </summary>
        internal VectorBlock GetVectorBlock()
        {
            return new VectorBlock(ivv);
        }

        /// <summary>
        /// Get the type
        /// </summary>
        public Data.DataType Type { get { return type; } }

        /// <summary>
        /// Get the size in bytes of an element in this vector.
        /// </summary>
        public int ItemSize
        {
            // Byte sizes of the managed element types: double 8, int 4, float 4.
            get
            {
                switch (type)
                {
                    case Data.DataType.DOUBLE:
                        return 8;
                    case Data.DataType.INT:
                        return 4;
                    case Data.DataType.FLOAT:
                        return 4;
                    default:
                        throw new SwitchOnEnumerationNotImplemented(type);
                }
            }
        }

        #region Internals
        internal IVV GetVV()
        {
            return ivv;
        }
        internal void CheckStartLength(int start, int length)
        {
            int vectorLength = Length;
            // start may equal the vector length, which allows a zero-length range at the end.
            if (start < 0 || start > vectorLength)
            {
                throw new ArgumentOutOfRangeException(_("Start not in Vector vectors."));
            }
            // Written as vectorLength - start so start + length cannot overflow int.
            if (length < 0 || length > vectorLength - start)
            {
                throw new ArgumentOutOfRangeException(_("Length not valid."));
            }
        }

        internal void CheckStartLength(int start, int length, int arrayLength)
        {
            CheckStartLength(start, length);
            if (length > arrayLength)
            {
                throw new ArgumentOutOfRangeException(_("Length is larger than Array length."));
            }
        }

        /// <summary>
        /// Movable window on data
        /// </summary>
        internal class VectorBlock
        {
            private IVV vv;
            private int bufferElements;
            private int totalElements;
            private int elementBytes;
            private int currentBlock;
            private object buffer;
            private Data.DataType dataType;
            private IntPtr data;

            public VectorBlock(IVV vv)
            {
                this.vv = vv;
                this.dataType = (Data.DataType)vv.sGetType();
                this.bufferElements = vv.lBufferElements();
                // Element size in bytes comes from the native buffer, e.g. a buffer of 8192 bytes
                // holding 1024 elements gives 8.
                this.elementBytes = vv.lBufferSize() / bufferElements;
                this.totalElements = vv.lLength();
                SetupFirstBlock();
                SetupDataBuffer();
            }

            private void SetupFirstBlock()
            {
                currentBlock = 0;
                data = vv.GetBuffer(currentBlock);
                // On a short vector the first block holds only the vector's length, e.g. 300
                // elements with 1024 per buffer gives 300.
                Elements = Math.Min(totalElements, bufferElements);
            }

            private void SetupDataBuffer()
            {
                switch (dataType)
                {
                    case Data.DataType.DOUBLE:
                        buffer = new double[bufferElements];
                        break;
                    case Data.DataType.FLOAT:
                        buffer = new float[bufferElements];
                        break;
                    case Data.DataType.INT:
                        buffer = new int[bufferElements];
                        break;
                    default:
                        throw new SwitchOnEnumerationNotImplemented(dataType);
                }
            }

            public int Elements { get; private set; }

            public void Advance(int elements)
            {
                // Callers must not advance by more than Elements; with exactly Elements, the
                // window moves to the next native buffer.
                totalElements -= elements;
                Elements -= elements;
                if (Elements == 0)
                {
                    // Moving to a new buffer resets data to that buffer's start, so pointer
                    // arithmetic never crosses a buffer boundary.
                    currentBlock++;
                    data = vv.GetBuffer(currentBlock);
                    Elements = Math.Min(totalElements, bufferElements);
                }
                else
                {
                    // Inside a buffer the pointer moves by bytes, e.g. 10 doubles move it 80
                    // bytes; long math avoids 32-bit overflow.
                    data = (IntPtr)((long)data + (long)elements * elementBytes);
                }
            }

            /// <summary>
            /// The same managed buffer is reused on every call, so the returned array holds only
            /// the latest block; blockElements must not exceed bufferElements.
            /// </summary>
            public object MoveDataIn(int blockElements)
            {
                switch (dataType)
                {
                    case Data.DataType.DOUBLE:
                        Marshal.Copy(data, (double[])buffer, 0, blockElements);
                        break;
                    case Data.DataType.FLOAT:
                        Marshal.Copy(data, (float[])buffer, 0, blockElements);
                        break;
                    case Data.DataType.INT:
                        Marshal.Copy(data, (int[])buffer, 0, blockElements);
                        break;
                    default:
                        throw new SwitchOnEnumerationNotImplemented(dataType);
                }
                return buffer;
            }

            /// <summary>
            /// Writes the managed buffer back to the native memory, so changes the delegate made to
            /// the array reach the vector.
            /// </summary>
            public void MoveDataOut(int blockElements)
            {
                switch (dataType)
                {
                    case Data.DataType.DOUBLE:
                        Marshal.Copy((double[])buffer, 0, data, blockElements);
                        break;
                    case Data.DataType.FLOAT:
                        Marshal.Copy((float[])buffer, 0, data, blockElements);
                        break;
                    case Data.DataType.INT:
                        Marshal.Copy((int[])buffer, 0, data, blockElements);
                        break;
                    default:
                        throw new SwitchOnEnumerationNotImplemented(dataType);
                }
            }
        }
        #endregion
    }
}
