/*
 * Wraps a native render context and exposes Destroy plus four getters that return opaque pointer
 * wrappers. Instances come from IRenderContextFactory.ipGet as non-owning wrappers, so Dispose
 * only zeroes the handle and never releases native memory.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
    using System;
    using System.Runtime.InteropServices;
    
    public class IRenderContext : IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        public IRenderContext(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public static HandleRef getCPtr(IRenderContext obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Same pattern as the other wrappers: an owning wrapper throws once after clearing
        /// swigCMemOwn, and a non-owning one just loses its handle.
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
        /// Releases the native context without clearing swigCPtr.
        /// </summary>
        public virtual void Destroy() {
            ixritra_pelneliaPINVOKE.IRenderContext_Destroy(swigCPtr);
        }
        
        /// <summary>
        /// Each getter maps a zero native pointer to null. Otherwise it wraps the pointer in a
        /// non-owning opaque type that offers nothing beyond holding the pointer.
        /// </summary>
        public virtual SWIGTYPE_p_IXPD ipGetXPD() {
            IntPtr cPtr = ixritra_pelneliaPINVOKE.IRenderContext_ipGetXPD(swigCPtr);
            SWIGTYPE_p_IXPD ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_IXPD(cPtr, false);
            return ret;
        }
        
        public virtual SWIGTYPE_p_H_GFN hGetGFN() {
            IntPtr cPtr = ixritra_pelneliaPINVOKE.IRenderContext_hGetGFN(swigCPtr);
            SWIGTYPE_p_H_GFN ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_GFN(cPtr, false);
            return ret;
        }
        
        public virtual SWIGTYPE_p_H_LPT hGetLPT() {
            IntPtr cPtr = ixritra_pelneliaPINVOKE.IRenderContext_hGetLPT(swigCPtr);
            SWIGTYPE_p_H_LPT ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_LPT(cPtr, false);
            return ret;
        }
        
        public virtual SWIGTYPE_p_H_PAT hGetPAT() {
            IntPtr cPtr = ixritra_pelneliaPINVOKE.IRenderContext_hGetPAT(swigCPtr);
            SWIGTYPE_p_H_PAT ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_PAT(cPtr, false);
            return ret;
        }
    }
}
