/*
 * Wraps a native object behind a HandleRef and exposes two static calls that pass a file path,
 * projection handles and areas to native functions and return their short status. The
 * parameterless constructor creates a native instance and marks it owned, so the first Dispose on
 * it throws.
 */
namespace Ixritra.SWIG.Geolib {
    using System;
    using System.Runtime.InteropServices;
    
    public class IMapInfoWindowReprojectTest : IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        public IMapInfoWindowReprojectTest(IntPtr cPtr, bool cMemoryOwn) {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// A null wrapper becomes a zero handle, so native code receives a null pointer.
        /// </summary>
        public static HandleRef getCPtr(IMapInfoWindowReprojectTest obj) {
          if (obj != null)
              return obj.swigCPtr;
          else
              return new HandleRef(null, IntPtr.Zero);
        }
        
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // The flag is cleared before throwing, so a second Dispose skips the throw
                        // and zeroes the handle.
                        swigCMemOwn = false;
                        throw new MethodAccessException("C++ destructor does not have public access");
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public static short sGetProjectionFromTabFile(String arg0, IIPJ arg1) {
            short ret = geolibPINVOKE.IMapInfoWindowReprojectTest_sGetProjectionFromTabFile(arg0, IIPJ.getCPtr(arg1));
            return ret;
        }
        
        public static short sWindowAndReprojectTabFile(String arg0, IIPJ arg1, GS_D2AREA arg2, IIPJ arg3, GS_D2AREA arg4, String arg5) {
            short ret = geolibPINVOKE.IMapInfoWindowReprojectTest_sWindowAndReprojectTabFile(arg0, IIPJ.getCPtr(arg1), GS_D2AREA.getCPtr(arg2), IIPJ.getCPtr(arg3), GS_D2AREA.getCPtr(arg4), arg5);
            // An exception recorded during the native call is rethrown here instead of returning
            // the status.
            if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public IMapInfoWindowReprojectTest() : this(geolibPINVOKE.new_IMapInfoWindowReprojectTest(), true) {
        }
        
    }
    
}
