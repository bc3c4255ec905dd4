/*
 * Wraps a native factory that hands out render contexts. ipCreate builds the factory from two
 * ints, ipGet returns an IRenderContext wrapper, and Release passes one back by its pointer. Every
 * wrapper it creates is non-owning, so native cleanup goes through Destroy and Release rather than
 * Dispose.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
    using System;
    using System.Runtime.InteropServices;
    
    public class IRenderContextFactory : IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        public IRenderContextFactory(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public static HandleRef getCPtr(IRenderContextFactory obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Throws once for an owning wrapper. Otherwise it zeroes the handle without any native
        /// call.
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
        
        public static IRenderContextFactory ipCreate(int arg0, int arg1) {
            IntPtr cPtr = ixritra_pelneliaPINVOKE.IRenderContextFactory_ipCreate(arg0, arg1);
            IRenderContextFactory ret = (cPtr == IntPtr.Zero) ? null : new IRenderContextFactory(cPtr, false);
            return ret;
        }
        
        public virtual void Destroy() {
            ixritra_pelneliaPINVOKE.IRenderContextFactory_Destroy(swigCPtr);
        }
        
        /// <summary>
        /// A zero pointer from native code yields null rather than a wrapper around an empty
        /// handle.
        /// </summary>
        public virtual IRenderContext ipGet() {
            IntPtr cPtr = ixritra_pelneliaPINVOKE.IRenderContextFactory_ipGet(swigCPtr);
            IRenderContext ret = (cPtr == IntPtr.Zero) ? null : new IRenderContext(cPtr, false);
            return ret;
        }
        
        /// <summary>
        /// A null context reaches native code as a zero pointer, and the managed wrapper keeps its
        /// handle afterwards.
        /// </summary>
        public virtual void Release(IRenderContext arg0) {
            ixritra_pelneliaPINVOKE.IRenderContextFactory_Release(swigCPtr, IRenderContext.getCPtr(arg0));
        }
    }
}
