using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Ixritra.Engine.Core.SWIG;
using Data = Ixritra.Core.Data;

namespace Ixritra.Core
{
    /// <summary>
    /// Managed wrapper over a native IVV vector. The vector owns the native handle until Dispose;
    /// after that every member that touches ivv fails because the handle is null.
    /// </summary>
    internal class VectorImplementation : NonGuiTranslateClass, IVector
    {
        internal IVV ivv;
        private Data.DataType type;
        /// <summary>
        /// Replaceable factory so tests can supply their own IVV; the new vector always starts with
        /// length 0.
        /// </summary>
        internal static Func<Data.DataType, IVV> CreateIVV = type => IVV.ipCreate((short)type, 0);

        /// <summary>
        /// Shared by the typed constructors. It records the element type first, because ItemSize
        /// and GetDataArray switch on that field.
        /// </summary>
        private void Init(Data.DataType type)
        {
            this.type = type;
            ivv = CreateIVV(type);

            // A null handle means the native create failed. Throwing here stops a half-built
            // object from escaping the constructor.
            if (ivv == null)
                throw new UnmanagedException(_n("IVV.ipCreate"));
        }
        /// <summary>
        /// Wraps an existing native handle by cloning it, so the caller keeps ownership of hVV. The
        /// type field is read from the cloned native vector, so Type, ItemSize and GetDataArray
        /// match its element type.
        /// </summary>
        public VectorImplementation(IntPtr hVV, bool fromGXX)
        {
            if (fromGXX)
            {
                ivv = IVV.ipCreateCloneGXX(hVV);
                if (ivv == null)
                    throw new UnmanagedException(_n("IVV.ipCreateCloneGXX"));
            }
            else
            {
                ivv = IVV.ipCreateClone(hVV, false);

                if (ivv == null)
                    throw new UnmanagedException(_n("IVV.ipCreateClone"));
            }
            type = (Data.DataType)ivv.sGetType();
        }

        public VectorImplementation(double[] values)
        {
            if (values == null)
                throw new ArgumentNullException(nameof(values), @"Array cannot be null.");

            Init(Data.DataType.DOUBLE);
            // The length is set before writing. SetDataArray with resize=true skips the range
            // check and then sets the length to start + length afterwards.
            SetLength(values.Count());
            SetDoubleArray(values);
        }

        public VectorImplementation(float[] values)
        {
            if (values == null)
                throw new ArgumentNullException(nameof(values), @"Array cannot be null.");

            Init(Data.DataType.FLOAT);
            SetLength(values.Count());
            SetFloatArray(values);
        }

        public VectorImplementation(int[] values)
        {
            if (values == null)
                throw new ArgumentNullException(nameof(values), @"Array cannot be null.");

            Init(Data.DataType.INT);
            SetLength(values.Count());
            SetIntArray(values);
        }

        public VectorImplementation(Data.DataType type)
        {
            Init(type);
        }

        public VectorImplementation(Data.DataType type, int size)
        {
            // The check runs before Init so that a bad size never allocates a native vector.
            if (size < 0)
                throw new ArgumentOutOfRangeException(nameof(size), @"Vector length cannot be constructed to be less than zero.");

            Init(type);
            SetLength(size);
        }

        /// <summary>
        /// Destroys this IVV vector. The vector cannot be used after this call.
        /// </summary>
        public void Dispose()
        {
            // Safe to call more than once. The first call destroys the native data, releases the
            // SWIG proxy and clears the field, so later calls do nothing.
            if (ivv != null)
            {
                // Destroy frees the native vector, and Dispose then releases the managed proxy.
                // Both calls are needed.
                ivv.Destroy();
                ivv.Dispose();
                ivv = null;
            }
        }

        /// <summary>
        /// The length of the vector.
        /// </summary>
        public int Length => ivv.lLength();

        /// <summary>
        /// The data type of the vector.
        /// </summary>
        public Data.DataType Type => type;

        /// <summary>
        /// Retrieves the number of bytes needed to store one element of for this type of vector.
        /// </summary>
        public int ItemSize
        {
            get
            {
                // FLOAT and INT both take 4 bytes, so the size of int is used for both. For
                // example, DOUBLE gives 8 and FLOAT gives 4.
                switch (type)
                {
                    case Data.DataType.DOUBLE:
                        return Marshal.SizeOf(typeof(double));
                    case Data.DataType.FLOAT:
                    case Data.DataType.INT:
                        return Marshal.SizeOf(typeof(int));
                    default:
                        throw new SwitchOnEnumerationNotImplemented(type);
                }
            }
        }

        /// <summary>
        /// Changes the length of a Vector.
        /// </summary>
        /// <param name="length">new length</param>
        /// <remarks>
        /// A Vector is shortened by decreasing its length: all data past the new end of the Vector are discarded.
        /// A Vector is lengthened by adding elements at the end of the Vector. The added entries have the value of the preceding element
        /// except when the next element is a dummy value in which case it has the value of the last non-dummy entry.
        /// Bufferes are allocated or deallocated as required.
        /// </remarks>
        public void SetLength(int length)
        {
            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length), @"Length cannot be less than zero.");

            // The native call reports success with a return of 0. Any other value is turned into
            // an UnmanagedException, and the same pattern is used throughout this class.
            if (ivv.sSetLength(length) != 0)
                throw new UnmanagedException(_n("IVV.sSetLength"));
        }

        /// <summary>
        /// Runs through <paramref name="vectors" />, and assigns dummies in each member of
        /// the list corresponding to the dummies in this vector.
        /// </summary>
        /// <param name="vectors">The list of vectors for which to set the values to dummies</param>
        public void RemoveValuesFromInputVectorsWhereThisVectorIsDummy(IList<IVector> vectors)
        {
            // The explicit cast throws InvalidCastException for any IVector that is not a
            // VectorImplementation. Each vector in the list is pruned against the dummies in this
            // one.
            foreach (VectorImplementation vector in vectors)
            {
                if (vector.GetVV().sPrune(GetVV(), 0) != 0)
                    throw new UnmanagedException(_n("IVV.sPrune"));
            }
        }

        /// <summary>
        /// Replace dummy values in a range of vector array values with dummies
        /// </summary>
        /// <param name="min">Lower limit (inclusive) of data values to be set to dummies. If this value is <see cref="Ixritra.DataTypes.Data.DoubleDummy"/>, no upper bounds will be used.</param>
        /// <param name="max">Upper limit (inclusive) of data values to be set to dummies. If this value is <see cref="Ixritra.DataTypes.Data.DoubleDummy"/>, no upper bounds will be used.</param>
        public void DummyRangeWithInclusiveBounds(double min, double max)
        {
            // DoubleDummy on either side means that side has no bound, so the order check only
            // applies when both bounds are real.
            if (min != Data.DoubleDummy && max != Data.DoubleDummy && min > max)
                throw new ArgumentException(@"Minimum range must be less than maximum range");

            // The two trailing flags say to dummy values inside the range and to treat both bounds
            // as inclusive.
            if (ivv.sDummyRange(min, max, true, true) != 0)
                throw new UnmanagedException(_n("IVV.sDummyRange"));
        }

        /// <summary>
        /// Replace dummy values outside a range with dummies in a vector array
        /// </summary>
        /// <param name="min">Lower limit (inclusive) of data values to not be set to dummies. If this value is <see cref="Ixritra.DataTypes.Data.DoubleDummy"/>, no upper bounds will be used.</param>
        /// <param name="max">Upper limit (inclusive) of data values to not be set to dummies. If this value is <see cref="Ixritra.DataTypes.Data.DoubleDummy"/>, no upper bounds will be used.</param>
        public void DummyOutsideRangeWithInclusiveBounds(double min, double max)
        {
            if (min != Data.DoubleDummy && max != Data.DoubleDummy && min > max)
                throw new ArgumentException(@"Minimum range must be less than maximum range");

            // Same native call, but the first flag is false, so values outside [min, max] become
            // dummies instead.
            if (ivv.sDummyRange(min, max, false, true) != 0)
                throw new UnmanagedException(_n("IVV.sDummyRange"));
        }

        /// <summary>
        /// Appends a vector of the same type to the current vector.
        /// </summary>
        public void Append(IVector vector)
        {
            if (ivv.sAppend(((VectorImplementation)vector).GetVV()) != 0)
                throw new UnmanagedException(_n("IVV.sAppend"));
        }

        /// <summary>
        /// Copy the contents of one vector to another.
        /// </summary>
        public void Copy(IVector source)
        {
            if (ivv.sCopy(((VectorImplementation)source).GetVV()) != 0)
                throw new UnmanagedException(_n("IVV.sCopy"));
        }

        /// <summary>
        /// Sort a vector into increasing order.
        /// </summary>
        public void Sort()
        {
            if (ivv.sSort() != 0)
                throw new UnmanagedException(_n("IVV.sSort"));
        }

        /// <summary>
        /// Removes dummy data from a vector.
        /// </summary>
        public void RemoveDummies()
        {
            // Goes through the static list form with a list holding only this vector, so single
            // and multi-vector removal share one path.
            Vector.RemoveDummies(new List<IVector>() { this });
        }

        /// <summary>
        /// Subtract two vectors.
        /// </summary>
        /// <param name="vectorToSubtract">Vector to subtract.</param>
        public void Subtract(IVector vectorToSubtract)
        {
            // The native subtract writes its result into this vector, so it works on a copy of
            // this vector. Input and output never share a buffer. The clone is disposed when the
            // block ends.
            using (IVector clone = Vector.Create(type))
            {
                clone.Copy(this);

                // Computes clone minus vectorToSubtract into this vector. For example, 5 minus 2
                // leaves 3 in this vector.
                if (((VectorImplementation)clone).GetVV().sSubtract(((VectorImplementation)vectorToSubtract).GetVV(), GetVV()) != 0)
                    throw new UnmanagedException(_n("IVV.sSubtract"));
            }
        }

        /// <summary>
        /// Find the first dummy searching from start to end.
        /// </summary>
        /// <param name="start">The index of the first element to find.</param>
        /// <param name="end">One past the index of the last element to find. Use -1 to search to the end.</param>
        /// <returns>The index of the first dummy or, if no dummy is found, the index of the first element.</returns>
        public int FindFristDummyFromStart(int start, int end)
        {
            return FindDummy(start, end, true, true);
        }

        /// <summary>
        /// Find the first non-dummy searching from start to end.
        /// </summary>
        /// <param name="start">The index of the first element to find.</param>
        /// <param name="end">One past the index of the last element to find. Use -1 to search to the end.</param>
        /// <returns>The index of the first non-dummy or, if all elements searched are dummies, the index of the first element.</returns>
        public int FindFristNonDummyFromStart(int start, int end)
        {
            return FindDummy(start, end, false, true);
        }

        /// <summary>
        /// Find the first dummy searching from end to start. 
        /// </summary>
        /// <param name="start">The index of the first element to find.</param>
        /// <param name="end">One past the index of the last element to find. Use -1 to search to the end.</param>
        /// <returns>The index of the first dummy or, if no dummy is found, the index of the first element.</returns>
        public int FindFristDummyFromEnd(int start, int end)
        {
            return FindDummy(start, end, true, false);
        }

        /// <summary>
        /// Find the first non-dummy searching from end to start.
        /// </summary>
        /// <param name="start">The index of the first element to find.</param>
        /// <param name="end">One past the index of the last element to find. Use -1 to search to the end.</param>
        /// <returns>The index of the first non-dummy or, if all elements searched are dummies, the index of the first element.</returns>
        public int FindFristNonDummyFromEnd(int start, int end)
        {
            return FindDummy(start, end, false, false);
        }

        /// <summary>
        /// Checks the bounds before the native search. An end of -1 means search to the end of the
        /// vector, so -1 is the only negative end allowed. start may be 0.
        /// </summary>
        private int FindDummy(int start, int end, bool findDummy, bool searchOrderIncreasing)
        {
            if (start < 0)
                throw new ArgumentException(@"Start index must be a positive.");
            if (end < -1)
                throw new ArgumentException(@"End index must be a positive.");
            // The start-greater-than-end rule is skipped when end is -1, because start is then
            // compared against the real length.
            if (start > end && end != -1)
                throw new ArgumentException(@"End index must be greater than or equal to Start index.");

            return ivv.lFindDummy(start, end, findDummy, searchOrderIncreasing);
        }

        /// <summary>
        /// Get the vector statistics for the items in this vector.
        /// </summary>
        public IStatistics GetStatistics()
        {
            // The null assignment has no effect and is overwritten on the next line.
            StatisticsImplementation returnStats = null;
            returnStats = new StatisticsImplementation();
            // Statistics are taken at the moment of the call. Later changes to the vector are not
            // reflected in the returned object.
            returnStats.AddData(this);
            return returnStats;
        }

        /// <summary>
        /// Get the vector statistics for the items in this vector, using the exact values.
        /// </summary>
        public IStatistics GetExactStatistics()
        {
            StatisticsImplementation returnStats = null;
            // The true argument asks for the exact statistics mode.
            returnStats = new StatisticsImplementation(true);
            returnStats.AddData(this);
            return returnStats;
        }

        /// <summary>
        /// Recompute (interpolate) dummies
        /// </summary>
        /// <param name="interpolationMethod">Sets the interpolation method.</param>
        /// <param name="edgeInterpolationMethod">Sets the edge interpolation method.</param>
        public void Interpolate(InterpolationMethod interpolationMethod, EdgeInterpolationMethod edgeInterpolationMethod)
        {
            // The enum values are cast straight to short, so their numbers must match the codes
            // the native side expects.
            if (ivv.sInterp((short)interpolationMethod, (short)edgeInterpolationMethod) != 0)
                throw new UnmanagedException(_n("IVV.sInterp"));
        }

        /// <summary>
        /// Returns the vector data in an integer array.
        /// </summary>
        /// <returns>An array of integers.</returns>
        public int[] GetIntArray()
        {
            return GetIntArray(0, Length);
        }

        /// <summary>
        /// Returns the vector data in a float array.
        /// </summary>
        /// <returns>An array of floats.</returns>
        public float[] GetFloatArray()
        {
            return GetFloatArray(0, Length);
        }

        /// <summary>
        /// Returns the vector data in a double array.
        /// </summary>
        /// <returns>An array of doubles.</returns>
        public double[] GetDoubleArray()
        {
            return GetDoubleArray(0, Length);
        }

        /// <summary>
        /// Returns the vector data in an object if type casted it can be int[], double[] or float[].
        /// </summary>
        public object GetDataArray()
        {
            return GetDataArray(0, Length);
        }

        /// <summary>
        /// Sets a the vector data from an integer array.
        /// </summary>
        /// <param name="array">An array of integers to be set in the vector.</param>
        /// <remarks>Doesn't need to check for type match between <paramref name="array"/> and vector type, because the conversion is performed in GetDataArray function.</remarks>
        public void SetIntArray(int[] array)
        {
            if (array == null)
                throw new ArgumentNullException(nameof(array), @"Array cannot be null.");

            // With resize=true, a full-array write also sets the vector length to array.Length.
            SetDataArray(0, array.Length, array, 0, true);
        }

        /// <summary>
        /// Sets a the vector data from a float array.
        /// </summary>
        /// <param name="array">An array of floats to be set in the vector.</param>
        /// <remarks>Doesn't need to check for type match between <paramref name="array"/> and vector type, because the conversion is performed in GetDataArray function.</remarks>
        public void SetFloatArray(float[] array)
        {
            if (array == null)
                throw new ArgumentNullException(nameof(array), @"Array cannot be null.");

            SetDataArray(0, array.Length, array, 0, true);
        }

        /// <summary>
        /// Sets a the vector data from a double array.
        /// </summary>
        /// <param name="array">An array of doubles to be set in the vector.</param>
        /// <remarks>Doesn't need to check for type match between <paramref name="array"/> and vector type, because the conversion is performed in GetDataArray function.</remarks>
        public void SetDoubleArray(double[] array)
        {
            if (array == null)
                throw new ArgumentNullException(nameof(array), @"Array cannot be null.");

            SetDataArray(0, array.Length, array, 0, true);
        }

        /// <summary>
        /// Reads data from this vector into an input int[] array.
        /// </summary>
        /// <param name="start">Index of first element from which to read.</param>
        /// <param name="length">Number of items to read.</param>
        /// <param name="array">Array where the data from this vector will be read to.</param>
        public void GetIntArray(int start, int length, int[] array)
        {
            GetDataArray(start, length, array);
        }

        /// <summary>
        /// Reads data from this vector into an input float[] array.
        /// </summary>
        /// <param name="start">Index of first element from which to read.</param>
        /// <param name="length">Number of items to read.</param>
        /// <param name="array">Array where the data from this vector will be read to.</param>
        public void GetFloatArray(int start, int length, float[] array)
        {
            GetDataArray(start, length, array);
        }

        /// <summary>
        /// Reads data from this vector into an input double[] array.
        /// </summary>
        /// <param name="start">Index of first element from which to read.</param>
        /// <param name="length">Number of items to read.</param>
        /// <param name="array">Array where the data from this vector will be read to.</param>
        public void GetDoubleArray(int start, int length, double[] array)
        {
            GetDataArray(start, length, array);
        }

        /// <summary>
        /// Reads data from this vector of int,double or float elements into an input array.
        /// </summary>
        /// <param name="start">Index of first element from which to read.</param>
        /// <param name="length">Number of items to read.</param>
        /// <param name="outarray">Array where the data from this vector will be read to.</param>
        /// <remarks>
        /// This method handles all element types.
        /// </remarks>
        internal void GetDataArray<TValue>(int start, int length, TValue[] outarray) where TValue : struct
        {
            // The parameter name passed is "array", not "outarray", to match the public overloads.
            if (outarray == null)
                throw new ArgumentNullException("array", @"Array cannot be null.");

            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length), @"Length cannot be less than zero.");

            // Checks that start + length fits inside the vector and that length is no larger than
            // outarray.
            CheckStartLength(start, length, outarray.Length);

            short type;
            // The codes 3, 4 and 5 are the element-type ids that sGetr expects for the buffer. The
            // native side converts from the vector's own type, so reading an INT vector as double
            // works.
            if (outarray is int[])
                type = 3;
            else if (outarray is float[])
                type = 4;
            else if (outarray is double[])
                type = 5;
            else
                throw new NotImplementedException($"Type '{typeof(TValue)}' is not supported.");

            // A zero length skips the native call. That matters because outarray[0] would throw on
            // an empty array when the size is computed.
            if (length > 0)
            {
                IntPtr newArray = IntPtr.Zero;
                try
                {
                    // Temporary unmanaged buffer sized as length × element size. For example, 100
                    // doubles need 800 bytes. It is always freed in finally, even when sGetr
                    // fails.
                    newArray = Marshal.AllocHGlobal(length * Marshal.SizeOf<TValue>(outarray[0]));

                    if (ivv.sGetr(start, length, newArray, type) != 0)
                        throw new UnmanagedException(@_("IVV.sGetr"));

                    if (outarray is int[])
                        Marshal.Copy(newArray, outarray as int[], 0, length);
                    else if (outarray is float[])
                        Marshal.Copy(newArray, outarray as float[], 0, length);
                    else if (outarray is double[])
                        Marshal.Copy(newArray, outarray as double[], 0, length);
                    else
                        throw new NotImplementedException($"Type '{typeof(TValue)}' is not supported.");
                }
                finally
                {
                    if (newArray != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(newArray);
                    }
                }
            }
        }

        /// <summary>
        /// Reads data from this vector into an int[] array.
        /// </summary>
        /// <param name="start">Index of first element from which to read.</param>
        /// <param name="length">Number of items to read.</param>
        /// <returns>An int[] array with the data read from this vector.</returns>
        /// <remarks>
        /// This method handles all element types.
        /// </remarks>
        public int[] GetIntArray(int start, int length)
        {
            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length), @"Length cannot be less than zero.");

            // A new array of exactly length elements is created, so the array-length check in
            // CheckStartLength always passes here.
            int[] array = new int[length];
            GetIntArray(start, length, array);
            return array;
        }

        /// <summary>
        /// Reads data from this vector into an input float[] array.
        /// </summary>
        /// <param name="start">Index of first element from which to read.</param>
        /// <param name="length">Number of items to read.</param>
        /// <returns>A float[] array with the data read from this vector.</returns>
        public float[] GetFloatArray(int start, int length)
        {
            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length), @"Length cannot be less than zero.");

            float[] array = new float[length];
            GetFloatArray(start, length, array);
            return array;
        }

        /// <summary>
        /// Reads data from this vector into an input double[] array.
        /// </summary>
        /// <param name="start">Index of first element from which to read.</param>
        /// <param name="length">Number of items to read.</param>
        /// <returns>A double[] array with the data read from this vector.</returns>
        public double[] GetDoubleArray(int start, int length)
        {
            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length), @"Length cannot be less than zero.");

            double[] array = new double[length];
            GetDoubleArray(start, length, array);
            return array;
        }

        /// <summary>
        /// Returns an object, which may be casted into a double[], float[] or int[], from the specified elements in this vector.
        /// </summary>
        /// <param name="start">Index of first element from which to read.</param>
        /// <param name="length">Number of items to read.</param>
        /// <returns>An integer, double, or float array containing the items in this vector.</returns>
        public object GetDataArray(int start, int length)
        {
            // The returned array type follows the vector's own type. Any other type makes the
            // default branch throw.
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
        /// Writes an integer array into this vector.
        /// </summary>
        /// <param name="start">Element index to start the write in this vector.</param>
        /// <param name="length">Number of element to write.</param>
        /// <param name="array">Integer array to write.</param>
        public void SetIntArray(int start, int length, int[] array)
        {
            SetDataArray(start, length, array, 0, false);
        }

        /// <summary>
        /// Writes a float array into this vector.
        /// </summary>
        /// <param name="start">Element index to start the write in this vector.</param>
        /// <param name="length">Number of element to write.</param>
        /// <param name="array">Float array to write.</param>
        public void SetFloatArray(int start, int length, float[] array)
        {
            SetDataArray(start, length, array, 0, false);
        }

        /// <summary>
        /// Writes a double array into this vector.
        /// </summary>
        /// <param name="start">Element index to start the write in this vector.</param>
        /// <param name="length">Number of element to write.</param>
        /// <param name="array">Double array to write.</param>
        public void SetDoubleArray(int start, int length, double[] array)
        {
            SetDataArray(start, length, array, 0, false);
        }

        /// <summary>
        /// Writes an array of int,double or float into this vector.
        /// </summary>
        /// <param name="start">Element index to start the write in this vector.</param>
        /// <param name="length">Number of element to write.</param>
        /// <param name="array">Array to write.</param>
        /// <param name="arrayStart">Element index to start the write from the input array.</param>
        /// <param name="resize">If to resize the vector or not. This operation will destroy existing data in the vector.</param>
        internal void SetDataArray<TValue>(int start, int length, TValue[] array, int arrayStart, bool resize)
        {
            if (array == null)
                throw new ArgumentNullException(nameof(array), @"Array cannot be null.");

            // Checks that the source slice [arrayStart, arrayStart + length) fits inside the input
            // array.
            if (arrayStart < 0 || arrayStart + length > array.Length)
                throw new ArgumentOutOfRangeException(nameof(length), @"arrayStart+length is out of range for the input array.");

            // When resize is true the vector's current length is not checked, because the length
            // is set after the write.
            if (!resize)
                CheckStartLength(start, length, Length);

            // The codes match the ones in GetDataArray: 3 for int, 4 for float and 5 for double.
            short type;
            if (array is int[])
                type = 3;
            else if (array is float[])
                type = 4;
            else if (array is double[])
                type = 5;
            else
                throw new NotImplementedException($"Type '{typeof(TValue)}' is not supported.");

            IntPtr nativeArray = IntPtr.Zero;
            try
            {
                // A zero length skips the write; the resize below still runs, so SetIntArray(new
                // int[0]) leaves an empty vector.
                if (length > 0)
                {
                    // The element size is taken from array[0], which is safe here because length >
                    // 0 and array.Length >= arrayStart + length.
                    nativeArray = Marshal.AllocHGlobal(length * Marshal.SizeOf<TValue>(array[0]));

                    if (array is int[])
                        Marshal.Copy(array as int[], arrayStart, nativeArray, length);
                    else if (array is float[])
                        Marshal.Copy(array as float[], arrayStart, nativeArray, length);
                    else if (array is double[])
                        Marshal.Copy(array as double[], arrayStart, nativeArray, length);
                    else
                        throw new NotImplementedException($"Type '{typeof(TValue)}' is not supported.");

                    if (ivv.sSetr(start, length, nativeArray, type) != 0)
                        throw new UnmanagedException(_n("IVV.sSetr"));
                }

                if (resize)
                {
                    // The length is trimmed or extended to exactly start + length, after the
                    // write. For example, writing 3 items at 0 into a vector of 10 leaves a
                    // length of 3.
                    SetLength(start + length);
                }
            }
            finally
            {
                if (nativeArray != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(nativeArray);
                    nativeArray = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Writes an array of int,double or float into this vector.
        /// </summary>
        /// <param name="start">Element index to start the write in this vector.</param>
        /// <param name="length">Number of element to write.</param>
        /// <param name="array">Array to write.</param>
        public void SetDataArray(int start, int length, object array)
        {
            if (array is int[])
                SetIntArray(start, length, (int[]) array);
            else if (array is float[])
                SetFloatArray(start, length, (float[]) array);
            else if (array is double[])
                SetDoubleArray(start, length, (double[]) array);
            else
                throw new System.NotImplementedException();
        }

        /// <summary>
        /// Reorders the data in a vector according to the specified indices in the input array,
        /// keeping as many elements as there are indices.
        /// </summary>
        /// <param name="indices">An integer array containing index information for reordering vector data</param>
        public void TrimByIndex(int[] indices)
        {
            if (indices == null)
                throw new ArgumentNullException(nameof(indices), @"Array cannot be null.");

            // The indices may select fewer elements than the vector holds, but never more, so a
            // longer array is rejected before any native work.
            if (indices.Length > Length)
                throw new IndexOutOfRangeException(@"Array length mismatch between indices parameter and the vector length.");

            // The indices travel through a temporary INT vector, which is disposed when the block
            // ends.
            using (VectorImplementation indicesVector = new VectorImplementation(Data.DataType.INT))
            {
                indicesVector.SetIntArray(indices);

                if (ivv.sIndexOrder(indicesVector.GetVV()) != 0)
                    throw new UnmanagedException(@_("IVV.sIndexOrder"));

                // Cuts the length to the number of indices after the reorder, dropping the
                // elements no index selected.
                if (ivv.sSetLength(indices.Count()) != 0)
                    throw new UnmanagedException(@_("IVV.sSetLength"));
            }
        }

        /// <summary>
        /// Fills the vector with the given value.
        /// </summary>
        /// <param name="fillValue">fill value to use to fill the vector</param>
        public void Fill(int fillValue)
        {
            if (ivv.Fill(fillValue)!= 0)
                throw new UnmanagedException(@_("IVV.sFill"));
        }

        /// <summary>
        /// Fills the vector with the given value.
        /// </summary>
        /// <param name="fillValue">fill value to use to fill the vector</param>
        public void Fill(float fillValue)
        {
            if (ivv.Fill(fillValue) != 0)
                throw new UnmanagedException(@_("IVV.sFill"));
        }

        /// <summary>
        /// Fills the vector with the given value.
        /// </summary>
        /// <param name="fillValue">fill value to use to fill the vector</param>
        public void Fill(double fillValue)
        {
            if (ivv.Fill(fillValue) != 0)
                throw new UnmanagedException(@_("IVV.sFill"));
        }

        /// <summary>
        /// Gets an int enumerator that retrieves data from the elements in the current
        /// vector, by reading the data in blocks.
        /// </summary>
        public IEnumerable<int> GetIntEnumerator()
        {
            // Reads in blocks of 4096 into one reused array, so memory stays fixed whatever the
            // vector length. The iterator is lazy, and Length is read on the first MoveNext.
            int blockRows = 4096;
            int[] block = new int[blockRows];

            // The same block reading is used in the float and double enumerators below.
            int currentRow = 0;
            int rowsToRead = Length;
            while (rowsToRead > 0)
            {
                int rowsToCopy = Math.Min(rowsToRead, blockRows);
                GetIntArray(currentRow, rowsToCopy, block);

                for (int i = 0; i < rowsToCopy; i++)
                    yield return block[i];

                currentRow += rowsToCopy;
                rowsToRead -= rowsToCopy;
            }
        }

        /// <summary>
        /// Gets an float enumerator that retrieves data from the elements in the current
        /// vector, by reading the data in blocks.
        /// </summary>
        public IEnumerable<float> GetFloatEnumerator()
        {
            int blockRows = 4096;
            float[] block = new float[blockRows];

            int currentRow = 0;
            int rowsToRead = Length;
            while (rowsToRead > 0)
            {
                int rowsToCopy = Math.Min(rowsToRead, blockRows);
                GetFloatArray(currentRow, rowsToCopy, block);

                for (int i = 0; i < rowsToCopy; i++)
                    yield return block[i];

                currentRow += rowsToCopy;
                rowsToRead -= rowsToCopy;
            }
        }

        /// <summary>
        /// Gets an double enumerator that retrieves data from the elements in the current
        /// vector, by reading the data in blocks.
        /// </summary>
        public IEnumerable<double> GetDoubleEnumerator()
        {
            int blockRows = 4096;
            double[] block = new double[blockRows];

            int currentRow = 0;
            int rowsToRead = Length;
            while (rowsToRead > 0)
            {
                int rowsToCopy = Math.Min(rowsToRead, blockRows);
                GetDoubleArray(currentRow, rowsToCopy, block);

                for (int i = 0; i < rowsToCopy; i++)
                    yield return block[i];

                currentRow += rowsToCopy;
                rowsToRead -= rowsToCopy;
            }
        }

        /// <summary>
        /// Steps through the native vector's internal buffers one at a time. Advance moves a
        /// pointer straight into native memory, so the IVV must outlive this object and must not be
        /// resized while it is in use.
        /// </summary>
        internal class VectorBlock
        {
            private IVV vv;
            private int bufferElements;
            private Data.DataType dataType;
            private int totalElements;
            private int currentBlock;
            private int elementBytes;
            private object buffer;
            private IntPtr data;

            public VectorBlock(IVV vv)
            {
                this.vv = vv;
                dataType = (Data.DataType)vv.sGetType();
                bufferElements = vv.lBufferElements();
                // Bytes per element are worked out from the buffer. For example, a buffer of 8192
                // bytes holding 1024 elements gives 8 bytes per element.
                elementBytes = vv.lBufferSize() / bufferElements;
                totalElements = vv.lLength();

                SetupFirstBlock();
                SetupDataBuffer();
            }

            private void SetupFirstBlock()
            {
                currentBlock = 0;
                data = vv.GetBuffer(currentBlock);
                // The first block holds at most bufferElements elements. For a short vector it
                // holds only totalElements.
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

            /// <summary>
            /// The caller must not advance past Elements. When the current block is used up, it
            /// moves to the next native buffer. Otherwise it offsets the pointer by elements ×
            /// elementBytes.
            /// </summary>
            public void Advance(int elements)
            {
                totalElements -= elements;
                Elements -= elements;

                if (Elements == 0)
                {
                    currentBlock++;
                    data = vv.GetBuffer(currentBlock);
                    Elements = Math.Min(totalElements, bufferElements);
                }
                else
                {
                    // A 64-bit offset, so the pointer arithmetic cannot overflow int.
                    data = new IntPtr(data.ToInt64() + (long)elements * elementBytes);
                }
            }

            /// <summary>
            /// Copies blockElements values from the current native position into the shared managed
            /// buffer and returns it. The same array is reused on every call.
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
            /// Writes the managed buffer back to the current native position. It should come after
            /// MoveDataIn and any edits, and before Advance.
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

        internal VectorBlock GetVectorBlock()
        {
            return new VectorBlock(ivv);
        }

        internal IVV GetVV()
        {
            return ivv;
        }

        /// <summary>
        /// Check that a given start and length are valid for this vector
        /// </summary>
        /// <param name="start">index of start of block</param>
        /// <param name="length">number of elements to include</param>
        internal void CheckStartLength(int start, int length)
        {
            int stop = Length;

            // start may equal Length only with a length of 0. For example, start=10 with Length=10
            // is valid as an empty range.
            if (start < 0 || start > stop)
                throw new ArgumentOutOfRangeException(@_("Start not in Vector vectors."));
            if (length < 0 || length > stop - start)
                throw new ArgumentOutOfRangeException(@_("Length not valid."));
        }

        /// <summary>
        /// Check that a given start and length are valid for this vector and the given array
        /// </summary>
        /// <param name="start">index of start of block</param>
        /// <param name="length">number of elements to include</param>
        /// <param name="arrayLength">the length of the given array</param>
        internal void CheckStartLength(int start, int length, int arrayLength)
        {
            CheckStartLength(start, length);

            // An extra check that the managed array can hold length elements.
            if (length > arrayLength)
                throw new ArgumentOutOfRangeException(@_("Length is larger than Array length."));
        }
    }
}
