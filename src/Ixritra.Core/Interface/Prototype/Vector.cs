/*
 * Wraps an unmanaged IVV handle as a one-dimensional managed vector of a value type and moves data
 * between it and T arrays. Collection maps a CLR type to a DataType by its simple name, then maps
 * that DataType to the short code the IVV calls take. The Vector constructor runs both mappings
 * once, creates the IVV with that code and keeps the code in dataType for every later read and
 * write. Reads and writes are bounds-checked against the IVV length and copied through byte
 * buffers, the enumerator streams the vector in chunks, and Dispose releases the IVV.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static Ixritra.Core.Data;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core.Interface.Prototype
{
    public abstract class Collection : NonGuiTranslateClass
    {
        /// <summary>
        /// Matches on Type.Name alone, so the namespace is ignored; Boolean, Byte and Char all map
        /// to BYTE, and any unlisted name, such as Decimal, falls back to DataType.Variable.
        /// </summary>
        public virtual DataType GetIxritraType(Type type)
        {
            switch (type.Name)
            {
                case "Boolean":
                case "Byte":
                case "Char":
                    return DataType.BYTE;
                case "Int16":
                    return DataType.SHORT;
                case "Int32":
                    return DataType.INT;
                case "Int64":
                    return DataType.LONG;
                case "UInt16":
                    return DataType.USHORT;
                case "UInt32":
                    return DataType.UINT;
                case "UInt64":
                    return DataType.ULONG;
                case "Single":
                    return DataType.FLOAT;
                case "Double":
                    return DataType.DOUBLE;
                case "SByte":
                    return DataType.SBYTE;
                default:
                    return DataType.Variable;
            }
        }

        /// <summary>
        /// Only INT, FLOAT and DOUBLE have a code here; every other DataType, including BYTE and
        /// Variable, throws, so unless this is overridden a Vector&lt;T&gt; can be built only for
        /// int, float or double.
        /// </summary>
        public virtual short GetIxritraSwigType(DataType EType)
        {
            switch (EType)
            {
                case DataType.INT:
                    return 3;
                case DataType.FLOAT:
                    return 4;
                case DataType.DOUBLE:
                    return 5;
                default:
                    throw new SwitchOnEnumerationNotImplemented(EType);
            }
        }
    }
}

namespace Ixritra.Core.Interface.Prototype
{
    namespace Vector
    {
        /// <summary>
        /// Vectors currently only support standard .NET/C# value types (excluding decimal):
        /// http://msdn.microsoft.com/en-us/library/s1ax56ch(v=VS.80).aspx
        /// </summary>
        /// <typeparam name="T">Vector Type</typeparam>
        public class Vector<T> : Interface.Prototype.Collection, IVectorBuiltOnVV, IVector<T>, ICollection, IDisposable
            where T : struct
        {

            #region Local Members

            /// <summary>
            /// Unmanaged vector handle owned by this object; it is created in the constructor and
            /// set to null by Dispose, after which any member that uses it fails.
            /// </summary>
            internal Engine.Core.SWIG.IVV oIVV = null;
            /// <summary>
            /// Code from GetIxritraSwigType, passed alongside the raw buffer in every sGetr and
            /// sSetr call.
            /// </summary>
            private short dataType;

            #endregion


            #region IVectorBuiltOnVV Members

            public IVV BaseVV
            {
                get { return oIVV; }
            }

            #endregion


            #region IVector<T> Members

            public bool isMemoryBased
            {
                get { return false; }
            }

            #endregion
            
            #region ICollection Members

            public DataType EType { get; set; }

            public bool IsFixedSize
            {
                get { return false; }
            }

            public bool IsReadOnly
            {
                get { return false; }
            }

            public bool IsSynchronized
            {
                get { return false; }
            }

            public uint Length
            {
                // Narrows the IVV length to uint; the constructor keeps the initial size below
                // Int32.MaxValue.
                get { return (uint) oIVV.lLength(); }
            }

            public uint Rank
            {
                get { return 1; }
            }

            #endregion


            #region IDisposable Members

            /// <summary>
            /// Destroy runs before the wrapper's own Dispose, and clearing oIVV leaves the vector
            /// unusable afterwards.
            /// </summary>
            public void Dispose()
            {
                oIVV.Destroy();
                oIVV.Dispose();
                oIVV = null;
            }

            #endregion


            #region Constructor

            /// <summary>
            /// Instantiate a new C#/.NET Vector based on a Ixritra VV.
            /// </summary>
            /// <param name="nSize">Initial size of the vector.</param>
            public Vector(uint nSize=0)
            {
                // A size equal to Int32.MaxValue is rejected too, so the value always fits the int
                // cast passed to ipCreate.
                if (nSize >= Int32.MaxValue)
                    throw new ArgumentOutOfRangeException("size", "Cannot be greater than: " + Int32.MaxValue);

                // get the Ixritra data size for the specified type
                T type = new T();
                // new T() gives a default value whose GetType is typeof(T), so the mapping works
                // without an instance from the caller.
                EType = GetIxritraType(type.GetType());

                // set up ixritra swig type from original ixritra type
                dataType = GetIxritraSwigType(EType);

                // The IVV is created only after both mappings succeed, so an unsupported T throws
                // before any unmanaged object exists.
                oIVV = IVV.ipCreate(dataType, (int)nSize);
            }


            #region internal methods

            /// <summary>
            /// Resizes the IVV; a nonzero status from sSetLength becomes an UnmanagedException.
            /// </summary>
            public void SetLength(int length)
            {
                if(oIVV.sSetLength(length)!=0)
                    throw new UnmanagedException(_n("IVV.sSetLength"));
            }

            #endregion
            #endregion


            #region Get

            internal void CheckStartLength(int start, int length)
            {
                // check start
                int trueLength = (int)Length;
                // start may equal Length, which allows an empty range at the end; length must fit
                // in what is left, e.g. with Length 10 and start 8, length 2 passes and length 3
                // throws.
                if(start < 0 || start > trueLength)
                    throw new ArgumentOutOfRangeException(_("Start not in Vector vectors."));

                // check length
                if (length < 0 || length > (trueLength - start))
                    throw new ArgumentOutOfRangeException(_("Length not valid."));
            }

            /// <summary>
            /// Adds the array check: ranges are always copied to or from index 0 of the array, so
            /// length must not exceed the array's size.
            /// </summary>
            internal void CheckStartLength(int start, int length, int arrayLength)
            {
                CheckStartLength(start, length);

                // check length
                if (length > arrayLength)
                    throw new ArgumentOutOfRangeException(_("Length is larger than Array length."));
            }

            public void GetArray(int start, int length, T[] array)
            {
                CheckStartLength(start, length, array.Length);

                // A zero length skips every unmanaged call; otherwise the checks guarantee
                // array.Length is at least length, so array[0] exists for Marshal.SizeOf.
                if (length > 0)
                {
                    IntPtr PTR_res = IntPtr.Zero;
                    GCHandle gchan_res = new GCHandle();

                    try
                    {
                        // allocate a temp buffer of bytes
                        int count = length * Marshal.SizeOf(array[0]);
                        // count is the byte size of the range, e.g. 100 doubles at 8 bytes each
                        // give 800.
                        PTR_res = Marshal.AllocHGlobal(count);

                        // extract the values from the VV into the the buffer
                        if (oIVV.sGetr(start, length, PTR_res, dataType) != 0)
                            throw new UnmanagedException(_n("IVV.sGetr"));

                        // copy buffer into byte array
                        byte[] byteArray = new byte[count];
                        // Data moves from the native buffer to a byte[], then into the pinned
                        // array, filling array[0] through array[length-1].
                        Marshal.Copy(PTR_res, byteArray, 0, length * Marshal.SizeOf(array[0]));

                        // copy byte[] to T[] (T=double,int,etc)
                        gchan_res = GCHandle.Alloc(array, GCHandleType.Pinned);
                        Marshal.Copy(byteArray, 0, gchan_res.AddrOfPinnedObject(), count);
                    }
                    finally
                    {
                        // The finally block frees the native buffer and unpins the array even when
                        // sGetr throws.
                        if (PTR_res != IntPtr.Zero)
                            Marshal.FreeHGlobal(PTR_res);

                        if (gchan_res.IsAllocated)
                            gchan_res.Free();
                    }
                }
            }

            #endregion


            #region Set
            /// <summary>
            /// Writes array[0] through array[length-1] into the vector starting at startIndex,
            /// pinning both the source array and a byte copy of it.
            /// </summary>
            public void SetArray(int startIndex, int length, T[] array)
            {
                CheckStartLength(startIndex, length, array.Length);

                Assert.ThatReferenceIsValid(array);

                IntPtr PTR_res = IntPtr.Zero;
                GCHandle gchan_res = new GCHandle();
                GCHandle gchan_res2 = new GCHandle();

                try
                {
                    if (array.Length > 0)
                    {
                        int count = length * Marshal.SizeOf(array[0]);

                        // Marshal array to byte[] 
                        byte[] byteArray = new byte[count];

                        // copy array to byteArray
                        gchan_res = GCHandle.Alloc(array, GCHandleType.Pinned);
                        // The byte copy is then pinned and its address handed to sSetr; a nonzero
                        // status becomes an UnmanagedException.
                        Marshal.Copy(gchan_res.AddrOfPinnedObject(), byteArray, 0, count);

                        // set VV from byte[] buffer
                        gchan_res2 = GCHandle.Alloc(byteArray, GCHandleType.Pinned);
                        if (oIVV.sSetr(startIndex, length, gchan_res2.AddrOfPinnedObject(), dataType) != 0)
                            throw new UnmanagedException(_n("IVV.sSetr"));
                    }
                }
                finally
                {
                    if (PTR_res != IntPtr.Zero)
                        Marshal.FreeHGlobal(PTR_res);

                    if (gchan_res.IsAllocated)
                        gchan_res.Free();

                    if (gchan_res2.IsAllocated)
                        gchan_res2.Free();
                }
            }
            #endregion


            #region Enumerator

            /// <summary>
            /// Reads lazily through GetArray in chunks of up to 4096 elements, reusing one buffer;
            /// Length is read once when enumeration starts, so a Length of 10000 gives chunks of
            /// 4096, 4096 and 1808.
            /// </summary>
            public IEnumerable<T> GetEnumerator()
            {
                int bufferLength = 4096;
                var buffer = new T[bufferLength];
                int start = 0;
                int remaining = (int) Length;
                while (remaining > 0)
                {
                    int length = Math.Min(remaining, bufferLength);
                    GetArray(start, length, buffer);
                    for (int i = 0; i < length; i++)
                        yield return buffer[i];
                    start += length;
                    remaining -= length;
                }
            }

            #endregion
        }
    }
}
