/*
 * Wraps a native search built from four float arrays, a count, an ISpatialIndex and an IBitList.
 * The search is then run with sSearch against an IRankList, an IIPJ and a GS_D2AREA. ipCreate
 * returns a non-owning wrapper or null, so the search is released through Destroy, not Dispose.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
    using System;
    using System.Runtime.InteropServices;
    
    public class ISpatialSearch : IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        public ISpatialSearch(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public static HandleRef getCPtr(ISpatialSearch obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Throws once for an owning wrapper, otherwise zeroes the handle.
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
        
        /// <summary>
        /// The arrays are marshalled for the call. The index and bit list go through getCPtr, so
        /// null ones arrive as zero pointers.
        /// </summary>
        public static ISpatialSearch ipCreate(float[] arg0, float[] arg1, float[] arg2, float[] arg3, int arg4, ISpatialIndex arg5, IBitList arg6) {
            IntPtr cPtr = ixritra_pelneliaPINVOKE.ISpatialSearch_ipCreate(arg0, arg1, arg2, arg3, arg4, ISpatialIndex.getCPtr(arg5), IBitList.getCPtr(arg6));
            ISpatialSearch ret = (cPtr == IntPtr.Zero) ? null : new ISpatialSearch(cPtr, false);
            return ret;
        }
        
        public virtual void Destroy() {
            ixritra_pelneliaPINVOKE.ISpatialSearch_Destroy(swigCPtr);
        }
        
        /// <summary>
        /// Any object argument may be null and reaches native code as a zero pointer. The short
        /// result is returned unchanged.
        /// </summary>
        public virtual short sSearch(IRankList arg0, Ixritra.Engine.Core.SWIG.IIPJ arg1, Ixritra.Engine.Core.SWIG.GS_D2AREA arg2, bool arg3) {
            short ret = ixritra_pelneliaPINVOKE.ISpatialSearch_sSearch(swigCPtr, IRankList.getCPtr(arg0), Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg1), Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg2), arg3);
            return ret;
        }
        
        public virtual short sWriteXML(Ixritra.Engine.Core.SWIG.IXml arg0) {
            short ret = ixritra_pelneliaPINVOKE.ISpatialSearch_sWriteXML(swigCPtr, Ixritra.Engine.Core.SWIG.IXml.getCPtr(arg0));
            return ret;
        }
    }
}
