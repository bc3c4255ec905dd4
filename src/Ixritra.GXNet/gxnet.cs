using System;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

using GeoEngine.Core.GXNet;
namespace Ixritra.GXNet
{
    /// <summary>
    /// Reference counted coordinate system string handle class.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public class CSTR : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CSTR(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CSTR(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CSTR() : base() { }

    }

    /// <summary>
    /// Reference counted coordinate system handle class.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public class CSYS : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CSYS(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CSYS(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CSYS() : base() { }

    }

    /// <summary>
    /// Reference counted coordinate transformation class.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public partial class CTC : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CTC(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CTC(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CTC() : base() { }

        /// <summary>
        /// This is the managed-dispose cleanup for the transform's external resources. Keeping it
        /// separate allows extra managed cleanup to be added here without affecting the finalizer
        /// path.
        /// </summary>
        void ThisDispose()
        {
            ctc_destroy_external();
        }

        /// <summary>
        /// This attribute lets corrupted state exceptions raised by the native destroy call reach
        /// managed handlers instead of tearing down the process directly. The same pattern appears
        /// on every Dispose override in this file.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, the call comes from Dispose(), so other managed objects may
            // still be touched. The other branch runs from the finalizer and calls the native
            // destroy directly.
            if (disposing)
            {
                // The native destroy call may throw. The try/finally guarantees that the base
                // class still releases its handle afterwards.
                try
                {
                    // The transform's own native resources are released before the base handle.
                    // The handle must still be valid when the destroy call runs.
                    ThisDispose();
                }
                finally
                {
                    // This runs even if the native destroy failed, so the base handle state is
                    // always finalized exactly once from this path.
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path uses the same order: native resources first, then the base
                // handle.
                try
                {
                    // This makes the same call as ThisDispose, issued directly because this branch
                    // runs during finalization.
                    ctc_destroy_external();
                }
                finally
                {
                    // The base class is still told that disposal comes from the finalizer, so it
                    // must not touch other managed objects.
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Transform list iterator handle class.
    /// 
    /// ASides from the object creation limitations, the CTIN API mirrors the C API.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public partial class CTIN : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CTIN(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CTIN(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CTIN() : base() { }

        /// <summary>
        /// This is the managed-dispose cleanup for the iterator's external resources.
        /// </summary>
        void ThisDispose()
        {
            ctin_destroy_external();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The same ordering applies as in CTC: the native iterator is destroyed first, then
            // the base handle.
            if (disposing)
            {
                try
                {
                    ThisDispose();
                }
                finally
                {
                    // This runs even when the native destroy throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // On the finalizer path the destroy call is issued directly rather than
                    // through ThisDispose.
                    ctin_destroy_external();
                }
                finally
                {
                    // The finalizer path still releases the base handle after the native destroy,
                    // whatever the outcome.
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Random iterator handle class.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public class CTRND : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CTRND(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CTRND(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CTRND() : base() { }

    }

    /// <summary>
    /// Coordinate Unit Converter handle class.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public class CUNC : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CUNC(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CUNC(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CUNC() : base() { }

    }

    /// <summary>
    /// Reference counted image catagory class.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public partial class CUSERMETA : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CUSERMETA(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CUSERMETA(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CUSERMETA() : base() { }

        /// <summary>
        /// This releases the external metadata resources on managed dispose.
        /// </summary>
        void ThisDispose()
        {
            metaUser_destroy_external();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The native metadata is destroyed before the base handle is released, on both the
            // dispose and finalizer paths.
            if (disposing)
            {
                try
                {
                    ThisDispose();
                }
                finally
                {
                    // This runs even when the native destroy throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    metaUser_destroy_external();
                }
                finally
                {
                    // The finalizer path still releases the base handle after the native destroy.
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Voxel handle class.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public class CVAU : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CVAU(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CVAU(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CVAU() : base() { }

    }

    /// <summary>
    /// VectorVoxet extractor handle class.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public partial class CVVEXP : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CVVEXP(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CVVEXP(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CVVEXP() : base() { }

        /// <summary>
        /// This releases the extractor's external resources on managed dispose.
        /// </summary>
        void ThisDispose()
        {
            vvExp_destroy_external();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The native extractor is destroyed first and the base handle second, on both paths.
            if (disposing)
            {
                try
                {
                    ThisDispose();
                }
                finally
                {
                    // This runs even when the native destroy throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    vvExp_destroy_external();
                }
                finally
                {
                    // The finalizer path still releases the base handle after the native destroy.
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// VectorVoxet handle class.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public class CVVU : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CVVU(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CVVU(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CVVU() : base() { }

    }

    /// <summary>
    /// Voxel Operator handle class.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public partial class CVOXE : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CVOXE(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CVOXE(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CVOXE() : base() { }

        /// <summary>
        /// This releases the voxel operator's external resources on managed dispose.
        /// </summary>
        void ThisDispose()
        {
            vox_destroy_external();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The native operator is destroyed first and the base handle second, on both paths.
            if (disposing)
            {
                try
                {
                    ThisDispose();
                }
                finally
                {
                    // This runs even when the native destroy throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    vox_destroy_external();
                }
                finally
                {
                    // The finalizer path still releases the base handle after the native destroy.
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Test monitoring handle class.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public class CTEST : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CTEST(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CTEST(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CTEST() : base() { }

    }

    /// <summary>
    /// Reference counted spatial model class.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public partial class CSMOD : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CSMOD(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CSMOD(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CSMOD() : base() { }

        /// <summary>
        /// This releases the spatial model's external resources on managed dispose.
        /// </summary>
        void ThisDispose()
        {
            smodel_destroy_external();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The native model is destroyed first and the base handle second, on both paths.
            if (disposing)
            {
                try
                {
                    ThisDispose();
                }
                finally
                {
                    // This runs even when the native destroy throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    smodel_destroy_external();
                }
                finally
                {
                    // The finalizer path still releases the base handle after the native destroy.
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Terrain to image projection class
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public partial class CIMPT : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CIMPT(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CIMPT(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CIMPT() : base() { }

        /// <summary>
        /// This releases the projection's external resources on managed dispose.
        /// </summary>
        void ThisDispose()
        {
            img_destroy_projection_external();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The native projection is destroyed first and the base handle second, on both paths.
            if (disposing)
            {
                try
                {
                    ThisDispose();
                }
                finally
                {
                    // This runs even when the native destroy throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    img_destroy_projection_external();
                }
                finally
                {
                    // The finalizer path still releases the base handle after the native destroy.
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Correlation mapping class
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public partial class CNGRD : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CNGRD(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CNGRD(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CNGRD() : base() { }

        /// <summary>
        /// This releases the grid's external resources on managed dispose.
        /// </summary>
        void ThisDispose()
        {
            mapGrid_destroy_external();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The native grid is destroyed first and the base handle second, on both paths.
            if (disposing)
            {
                try
                {
                    ThisDispose();
                }
                finally
                {
                    // This runs even when the native destroy throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    mapGrid_destroy_external();
                }
                finally
                {
                    // The finalizer path still releases the base handle after the native destroy.
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// DEM Kernel handle class.
    /// </summary>
    /// <seealso cref="Ixritra.GXNet.CHANDLE">See the CHANDLE base class for other useful properties and methods</seealso>
    public partial class CKENGRAV : CHANDLE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        /// <param name="bDestroy">"True" to destroy the handle when finished</param>
        public CKENGRAV(Int32 iHandle, bool bDestroy) : base (iHandle, bDestroy) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iHandle">Ixritra Desktop handle</param>
        public CKENGRAV(Int32 iHandle) : base(iHandle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CKENGRAV() : base() { }

        /// <summary>
        /// This releases the kernel's external resources on managed dispose.
        /// </summary>
        void ThisDispose()
        {
            dimKernel_destroy_external();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The native kernel is destroyed first and the base handle second, on both paths.
            if (disposing)
            {
                try
                {
                    ThisDispose();
                }
                finally
                {
                    // This runs even when the native destroy throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    dimKernel_destroy_external();
                }
                finally
                {
                    // The finalizer path still releases the base handle after the native destroy.
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// This class provides raw memory based walkers through various arrays
    /// </summary>
    public class Vector
    {
        /// <summary>
        /// Size of an int32 value in bytes
        /// </summary>
        protected static int SIZEOF_INT32 = 4;

        /// <summary>
        /// Size of a dobule in bytes
        /// </summary>
        protected static int SIZEOF_DOUBLE = 8;

        /// <summary>
        /// Internal buffer pointer
        /// </summary>
        protected IntPtr m_array;

        /// <summary>
        /// Number of items in the array
        /// </summary>
        protected int m_count;

        /// <summary>
        /// Property to allow the user to change the count of items in the buffer.
        /// Be very careful when doing this as the actual size and the reported value
        /// may no longer match until after the buffer is full flushed - Free it or use Unlock
        /// </summary>
        public int Count
        {
            // This is the number of elements, not bytes. Valid positions run from 0 to Count - 1.
            get { return m_count; }
            // The bounds check in InternalItem trusts this value. Setting it changes which
            // positions are accepted; it does not change the size of the underlying buffer.
            set { m_count = value; }
        }
        /// <summary>
        /// Standard constructor.  If the array parameter is 0 this indicates that a buffer
        /// is not available and no attached methods will work.  In this condition a call
        /// to the MakeMemBased method must be made
        /// </summary>
        /// <param name="array">Allocated buffer</param>
        /// <param name="count">Number of items in the buffer</param>
        public Vector(IntPtr array, int count)
        {
            // The fields are assigned before the zero check. When the check throws, no instance is
            // returned, so the stored values are never used.
            m_array = array;
            m_count = count;
            unsafe
            {
                // A zero pointer means the object has no memory buffer. Construction fails here,
                // so every accessor can assume m_array is non-zero.
                if (array == new IntPtr(0))
                    throw new ApplicationException("Cannot use vector methods with non-memory based objects. Make a call to the MakeMemBased method first");
            }
        }

        /// <summary>
        /// Returns a pointer to the start of the buffer after checking that the position is valid
        /// </summary>
        /// <param name="position">Position to retrieve</param>
        /// <returns>Pointer to the start of the buffer</returns>
        protected unsafe void* InternalItem(int position)
        {
            // The check is against the element count, not a byte length, so every typed indexer
            // can share it. Only the base address is returned. Each caller adds the position
            // itself through typed pointer arithmetic, so the byte offset scales with the element
            // size of the subclass. For example, position 3 in a DoubleVector reads 24 bytes past
            // the start, while position 3 in a ByteVector reads 3 bytes past it.
            if (position >= 0 && position < m_count)
                return m_array.ToPointer();
            // Negative positions and positions at or beyond Count are rejected here, before any
            // native memory is touched. This is the only bounds check on every typed accessor.
            throw new System.IndexOutOfRangeException();
        }
    }

    /// <summary>
    /// Vector encapsulation of a 32 bit integer array for use on 64 bit machines and beyond
    /// </summary>
    public class IntVector : Vector
    {
        /// <summary>
        /// Item accessor.
        /// </summary>
        public unsafe Int32 this[int position]
        {
            get
            {
                Int32* p = (Int32*)InternalItem(position);
                // Pointer indexing scales by sizeof(Int32). Position 5 reads the four bytes
                // starting 20 bytes after the buffer start.
                return p[position];
            }
            set
            {
                Int32* p = (Int32*)InternalItem(position);
                // The write goes straight into native memory, with no copy. It is visible at once
                // to anything else holding the same buffer.
                p[position] = value;
            }
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="array">Allocated array.  This is returned by ALL allocating functions</param>
        /// <param name="count">Total count of elements in the array (maximum indexable element plus 1)</param>
        public IntVector(IntPtr array, int count) : base(array, count) { }
    }


    /// <summary>
    /// Vector encapsulation of a byte array for use on 64 bit machines and beyond
    /// </summary>
    public class ByteVector : Vector
    {
        /// <summary>
        /// Item accessor.
        /// </summary>
        public unsafe byte this[int position]
        {
            get
            {
                byte* p = (byte*)InternalItem(position);
                // Each element is a single byte, so the position equals the byte offset.
                return p[position];
            }
            set
            {
                byte* p = (byte*)InternalItem(position);
                // The write goes straight into native memory. Other holders of the same buffer see
                // it at once.
                p[position] = value;
            }
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="array">Allocated array.  This is returned by ALL allocating functions</param>
        /// <param name="count">Total count of elements in the array (maximum indexable element plus 1)</param>
        public ByteVector(IntPtr array, int count) : base(array, count) { }
    }

    /// <summary>
    /// Vector encapsulation of an unsigned short (16 bit) integer array for use on 64 bit machines and beyond
    /// </summary>
    public class UShortVector : Vector
    {
        /// <summary>
        /// Item accessor.
        /// </summary>
        public unsafe ushort this[int position]
        {
            get
            {
                ushort* p = (ushort*)InternalItem(position);
                // Pointer indexing scales by sizeof(ushort). Position 5 reads the two bytes
                // starting 10 bytes in.
                return p[position];
            }
            set
            {
                ushort* p = (ushort*)InternalItem(position);
                // The write goes straight into native memory, with no copy.
                p[position] = value;
            }
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="array">Allocated array.  This is returned by ALL allocating functions</param>
        /// <param name="count">Total count of elements in the array (maximum indexable element plus 1)</param>
        public UShortVector(IntPtr array, int count) : base(array, count) { }
    }


    /// <summary>
    /// Vector encapsulation of a short (16 bit) integer array for use on 64 bit machines and beyond
    /// </summary>
    public class ShortVector : Vector
    {
        /// <summary>
        /// Item accessor.
        /// </summary>
        public unsafe short this[int position]
        {
            get
            {
                short* p = (short*)InternalItem(position);
                // Pointer indexing scales by sizeof(short). Position 5 reads the two bytes
                // starting 10 bytes in. The value is read as signed, unlike UShortVector.
                return p[position];
            }
            set
            {
                short* p = (short*)InternalItem(position);
                // The write goes straight into native memory, with no copy.
                p[position] = value;
            }
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="array">Allocated array.  This is returned by ALL allocating functions</param>
        /// <param name="count">Total count of elements in the array (maximum indexable element plus 1)</param>
        public ShortVector(IntPtr array, int count) : base(array, count) { }
    }

    /// <summary>
    /// Vector encapsulation of a single precision floating point array for use on 64 bit machines and beyond
    /// </summary>
    public class FloatVector : Vector
    {
        /// <summary>
        /// Item accessor.
        /// </summary>
        public unsafe float this[int position]
        {
            get
            {
                float* p = (float*)InternalItem(position);
                // Pointer indexing scales by sizeof(float). Position 5 reads the four bytes
                // starting 20 bytes in.
                return p[position];
            }
            set
            {
                float* p = (float*)InternalItem(position);
                // The write goes straight into native memory, with no copy.
                p[position] = value;
            }
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="array">Allocated array.  This is returned by ALL allocating functions</param>
        /// <param name="count">Total count of elements in the array (maximum indexable element plus 1)</param>
        public FloatVector(IntPtr array, int count) : base(array, count) { }
    }

    /// <summary>
    /// Vector encapsulation of a double precision floating point array for use on 64 bit machines and beyond
    /// </summary>
    public class DoubleVector : Vector
    {
        /// <summary>
        /// Item accessor.
        /// </summary>
        public unsafe double this[int position]
        {
            get
            {
                double* p = (double*)InternalItem(position);
                // Pointer indexing scales by sizeof(double). Position 5 reads the eight bytes
                // starting 40 bytes in.
                return p[position];
            }
            set
            {
                double* p = (double*)InternalItem(position);
                // The write goes straight into native memory, with no copy.
                p[position] = value;
            }
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="array">Allocated array.  This is returned by ALL allocating functions</param>
        /// <param name="count">Total count of elements in the array (maximum indexable element plus 1)</param>
        public DoubleVector(IntPtr array, int count) : base(array, count) { }
    }
}
