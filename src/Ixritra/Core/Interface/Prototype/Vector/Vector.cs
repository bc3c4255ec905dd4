using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core.Interface.Prototype.Vector
{
    /// <summary>
    /// Similar in effect to the memory based <see cref="List{T}"/> collection containing any <see cref="Ixritra.Data.DataType"/>
    /// except that a Vector is thought of as being in an orthogonal coordinate system based on Array, and so
    /// relating to 1, 2, 3...nD.
    /// <para>
    /// A <see cref="List{T}"/> collection isn’t described as being in a <see cref="Axes"/> or system with a 'dimension'.
    /// So we extend our base output from being a 1 dimensional <see cref="List{T}"/> to n-Dimensional <see cref="Vector{T}"/> 
    /// and below <see cref="Matrix"/>.
    /// </para>
    /// <para>
    /// <see cref="Vector{T}"/> ↔ <see cref="Matrix"/> ↔ ADO.NET.Array
    /// </para>
    /// <para>
    /// So it is apparent that the <see cref="List{T}"/>, represents 1 dimension, whereas <see cref="Vector{T}"/>
    /// represents any number of dimension with strided orthogonal axis.
    /// </para>
    /// </summary>
    /// <typeparam name="T">No matter, it's a <see cref="Vector{T}"/> the enclosed will always be cast appropriately.</typeparam>
    public class Vector<T> : Collection, IVectorBuiltOnVV, IVector<T> where T : struct
    {
        internal IVV oIVV;
        private short dataType;

        public IVV BaseVV
        {
            get { return oIVV; }
        }

        public bool isMemoryBased
        {
            get { return false; }
        }
        

        #region IVector Members

        public Data.DataType EType { get; set; }

        #endregion

        #region Implementation of ICollection

        public Boolean IsFixedSize
        {
            get { return false; }
        }

        public Boolean IsReadOnly
        {
            get { return false; }
        }

        public Boolean IsSynchronized
        {
            get { return false; }
        }

        // note, this has to get length vector property of VVSwig or will
        // not identify correctly:
        /// <summary>
        /// The Number of contiguous byte items in the current <see cref="Vector{T}"/>.
        /// This is like <see cref="List{T}.Count"/>.
        /// </summary>
        public uint Length
        {
            // The native length is signed and is cast to uint. The constructor keeps sizes below
            // Int32.MaxValue.
            get { return (uint)oIVV.lLength(); }
        }

        // multi-dimension arrays are not yet considered:
        /// <summary>
        /// In a <see cref="Vector{T}"/> the Rank is 1 dimension.
        /// </summary>
        public uint Rank
        {
            get { return 1; }
        }
        #endregion
        
        #region Implementation of IDisposable
        /// <summary>
        /// After Dispose oIVV is null, so any further member access throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            // Kill the native memory vector IVV...
            oIVV.Destroy();
            oIVV.Dispose();
            oIVV = null;
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Vector{T}"/> class.
        /// </summary>
        /// <param name="nSize">The size of vector.</param>
        public Vector(uint nSize = 0)
        {
            // The native create call takes an int, so sizes of Int32.MaxValue and above are
            // rejected before the cast.
            if (nSize >= Int32.MaxValue)
                throw new ArgumentOutOfRangeException("size", "Cannot be greater than: " + Int32.MaxValue.ToString());

            // we have to be excessively restrictive, since the vector class take a int not a uint

            T garbage = new T();
            EType = GetIxritraType(garbage.GetType());
            dataType = GetIxritraSwigType(EType);

            oIVV = IVV.ipCreate(dataType, (int)nSize);
        }

        public void SetLength(int length)
        {
            // Any nonzero status from the native call is treated as failure.
            Int32 result = oIVV.sSetLength(length);
            if (0 != result)
                throw new UnmanagedException(_n("IVV.sSetLength"));
        }


        #region Get/Set methods
        internal void CheckStartLength(int start, int length)
        {
            int l = (int)Length;
            // Start may equal Length, which allows a zero-length range at the end. Length is
            // checked against the remaining count; with 10 items, start 8 allows a length of up to
            // 2.
            if (start < 0 || start > l)
                throw new ArgumentOutOfRangeException(_("Start not in Vector vectors."));
            if (length < 0 || length > l - start)
                throw new ArgumentOutOfRangeException(_("Length not valid."));
        }

        internal void CheckStartLength(int start, int length, int arrayLength)
        {
            CheckStartLength(start, length);
            if (length > arrayLength)
                throw new ArgumentOutOfRangeException(_("Length is larger than Array length."));
        }

        /// <summary>
        /// Gets the data of the VV and stores it in the array provided by the caller.
        /// </summary>
        /// <param name="start">The buffer's start.</param>
        /// <param name="length">The length of the buffer.</param>
        /// <param name="array">An array whose length is a specified to be at least the
        /// length of the buffer.</param>
        /// <remarks>
        /// This will pin the caller's array and destroy the contents.
        /// </remarks>
        public void GetArray(int start, int length, T[] array)
        {
            // A zero length returns before array[0] is touched, so an empty array is allowed in
            // that case.
            CheckStartLength(start, length, array.Length);
            if (length <= 0)
                return;

            IntPtr nativeArray = IntPtr.Zero;
            GCHandle hArray = new GCHandle();
            try
            {
                // The byte size is length times the element size; 4096 doubles need 32768 bytes.
                int blobSize = length * Marshal.SizeOf(array[0]);
                nativeArray = Marshal.AllocHGlobal(blobSize);
                // Copies the native data into unmanaged memory first, then through a managed byte
                // array into the pinned caller array; only the first length elements are
                // overwritten.
                if (0 != oIVV.sGetr(start, length, nativeArray, dataType))
                    throw new UnmanagedException(_n("IVV.sGetr"));
                byte[] targetArray = new byte[blobSize];
                Marshal.Copy(nativeArray, targetArray, 0,
                    length * Marshal.SizeOf(array[0]));

                hArray = GCHandle.Alloc(array, GCHandleType.Pinned);
                Marshal.Copy(targetArray, 0, hArray.AddrOfPinnedObject(), blobSize);
            }
            finally
            {
                // Frees the unmanaged buffer and unpins the array even when the native read
                // throws.
                if (nativeArray != IntPtr.Zero)
                    Marshal.FreeHGlobal(nativeArray);
                if (hArray.IsAllocated)
                    hArray.Free();
            }
        }  

        /// <summary>
        /// Sets the data of the VV from from the array provided by the caller.
        /// </summary>
        /// <param name="startIndex">The buffer's start.</param>
        /// <param name="length">The length of the buffer.</param>
        /// <param name="array">An array whose length is a specified to be at least the
        /// length of the buffer.</param>
        /// <remarks>
        /// This will pin the caller's array and overwrite the contents of the VV.
        /// </remarks>
        public void SetArray(int startIndex, int length, T[] array)
        {
            CheckStartLength(startIndex, length, array.Length);
            Assert.ThatReferenceIsValid(array);
            IntPtr nativeArray = IntPtr.Zero;
            GCHandle hssArray = new GCHandle();
            GCHandle hdsArray = new GCHandle();
            try
            {
                // An empty array writes nothing, even if CheckStartLength passed. A zero length
                // with a non-empty array still reaches sSetr with a byte size of 0.
                if (array.Length > 0)
                {
                    int blobSize = length * Marshal.SizeOf(array[0]);
                    byte[] targetArray = new byte[blobSize];

                    // The caller's array is pinned only while its bytes are copied into a second
                    // buffer; that buffer is pinned in turn and handed to sSetr.
                    hssArray = GCHandle.Alloc(array, GCHandleType.Pinned);
                    Marshal.Copy(hssArray.AddrOfPinnedObject(), targetArray, 0, blobSize);

                    hdsArray = GCHandle.Alloc(targetArray, GCHandleType.Pinned);
                    if (0 != oIVV.sSetr(startIndex, length, hdsArray.AddrOfPinnedObject(), dataType))
                        throw new UnmanagedException(_n("IVV.sSetr"));
                }
            }
            finally
            {
                if (nativeArray != IntPtr.Zero)
                    Marshal.FreeHGlobal(nativeArray);
                if (hssArray.IsAllocated)
                    hssArray.Free();
                if (hdsArray.IsAllocated)
                    hdsArray.Free();
            }
        }
        #endregion

        #region IEnumerable<T> Members

        /// <summary>
        /// Retrieve an enumerable object for this collection.
        /// </summary>
        /// <returns>IEnumerable object.</returns>
        public IEnumerable<T> GetEnumerator()
        {
            // Reads the data in blocks of 4096, so 10000 items take three native reads of 4096,
            // 4096 and 1808.
            int bufferSize = 4096;
            T[] buffer = new T[bufferSize];
            int current = 0;
            // The length is read once, so a change of length during enumeration is not seen.
            int left = (int)Length;
            while (left > 0)
            {
                int chunkSize = Math.Min(left, bufferSize);
                GetArray(current, chunkSize, buffer);
                for (int i = 0; i < chunkSize; i++)
                    yield return buffer[i];
                current += chunkSize;
                left -= chunkSize;
            }
        }
        #endregion
    }
}
