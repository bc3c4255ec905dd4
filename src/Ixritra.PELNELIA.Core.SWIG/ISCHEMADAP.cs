/*
 * Wraps a native object whose only exposed operation is the static sCreateDAPDataSetInfo. That
 * method forwards an IMETA pointer and returns the native short result.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
    using System;
    using System.Runtime.InteropServices;
    
    public class ISCHEMADAP : IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        public ISCHEMADAP(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public static HandleRef getCPtr(ISCHEMADAP obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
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
        /// A null IMETA arrives in native code as a zero pointer.
        /// </summary>
        public static short sCreateDAPDataSetInfo(Ixritra.Engine.Core.SWIG.IMETA arg0) {
            short ret = ixritra_pelneliaPINVOKE.ISCHEMADAP_sCreateDAPDataSetInfo(Ixritra.Engine.Core.SWIG.IMETA.getCPtr(arg0));
            return ret;
        }
        
        /// <summary>
        /// This is the only constructor here that allocates native memory, and it marks the wrapper
        /// as owning. Its first Dispose clears swigCMemOwn and throws MethodAccessException, and
        /// only a second Dispose zeroes the handle.
        /// </summary>
        public ISCHEMADAP() : this(ixritra_pelneliaPINVOKE.new_ISCHEMADAP(), true) {
        }
    }
}
