/*
 * Holds a native receiver by handle and forwards SetControl to it, passing the IntPtr and the int
 * exactly as given. Dispose deletes the native object only when this instance owns it. It then
 * resets the handle, so repeated calls do nothing.
 */
namespace Ixritra.SWIG.Geolib {
    public class ISubClassControlReceiver : System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
    
        public ISubClassControlReceiver(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
    
        public static System.Runtime.InteropServices.HandleRef getCPtr(ISubClassControlReceiver obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }
    
        ~ISubClassControlReceiver() {
            Dispose();
        }
    
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        geolibPINVOKE.delete_ISubClassControlReceiver(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
    
        /// <summary>
        /// This is virtual, so a subclass may override it, but the base version only forwards to
        /// native code. After Dispose it would pass a zero handle.
        /// </summary>
        public virtual void SetControl(global::System.IntPtr hWnd, int ID) {
          geolibPINVOKE.ISubClassControlReceiver_SetControl(swigCPtr, hWnd, ID);
        }


    }

}
