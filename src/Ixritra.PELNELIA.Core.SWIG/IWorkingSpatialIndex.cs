/*
 * Wraps a native spatial index that can be created from two ints or from an IBF object, passed an
 * IBF through sSerial, and changed by adding and removing items. Both factories return non-owning
 * wrappers or null, so native release happens through Destroy. Row and column counts are read from
 * native code on each call, with no caching here.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
    using System;
    using System.Runtime.InteropServices;
    
    public class IWorkingSpatialIndex : IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        public IWorkingSpatialIndex(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public static HandleRef getCPtr(IWorkingSpatialIndex obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Throws once for owning wrappers. Factory-made wrappers just lose their handle.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        throw new MethodAccessException("C++ destructor does not have public access");
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public static IWorkingSpatialIndex ipCreate(int arg0, int arg1) {
            IntPtr cPtr = ixritra_pelneliaPINVOKE.IWorkingSpatialIndex_ipCreate(arg0, arg1);
            IWorkingSpatialIndex ret = (cPtr == IntPtr.Zero) ? null : new IWorkingSpatialIndex(cPtr, false);
            return ret;
        }
        
        public static IWorkingSpatialIndex ipCreateS(Ixritra.Engine.Core.SWIG.IBF arg0) {
            IntPtr cPtr = ixritra_pelneliaPINVOKE.IWorkingSpatialIndex_ipCreateS(Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0));
            IWorkingSpatialIndex ret = (cPtr == IntPtr.Zero) ? null : new IWorkingSpatialIndex(cPtr, false);
            return ret;
        }
        
        public virtual void Destroy() {
            ixritra_pelneliaPINVOKE.IWorkingSpatialIndex_Destroy(swigCPtr);
        }
        
        /// <summary>
        /// A null IBF reaches native code as a zero pointer.
        /// </summary>
        public virtual short sSerial(Ixritra.Engine.Core.SWIG.IBF arg0) {
            short ret = ixritra_pelneliaPINVOKE.IWorkingSpatialIndex_sSerial(swigCPtr, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0));
            return ret;
        }
        
        public virtual int lNumRows() {
            int ret = ixritra_pelneliaPINVOKE.IWorkingSpatialIndex_lNumRows(swigCPtr);
            return ret;
        }
        
        public virtual int lNumColumns() {
            int ret = ixritra_pelneliaPINVOKE.IWorkingSpatialIndex_lNumColumns(swigCPtr);
            return ret;
        }
        
        /// <summary>
        /// Static, so no index handle is involved. Six ints and a raw IntPtr go to native code as
        /// given, and the IntPtr is not wrapped or checked here.
        /// </summary>
        public static bool bAddItem(int arg0, int arg1, int arg2, int arg3, int arg4, int arg5, IntPtr arg6) {
            bool ret = ixritra_pelneliaPINVOKE.IWorkingSpatialIndex_bAddItem(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
            return ret;
        }
        
        /// <summary>
        /// Instance form of adding an item: three ints and a raw IntPtr are forwarded with this
        /// index's handle, and the native short result is returned.
        /// </summary>
        public virtual short sAddItem(int arg0, int arg1, int arg2, IntPtr arg3) {
            short ret = ixritra_pelneliaPINVOKE.IWorkingSpatialIndex_sAddItem(swigCPtr, arg0, arg1, arg2, arg3);
            return ret;
        }
        
        /// <summary>
        /// Forwards one int with the handle and returns the native short result.
        /// </summary>
        public virtual short sRemoveItem(int arg0) {
            short ret = ixritra_pelneliaPINVOKE.IWorkingSpatialIndex_sRemoveItem(swigCPtr, arg0);
            return ret;
        }
    }
}
