/*
 * Wraps a native point with two int fields, lX and lY, behind a HandleRef, so each read or write
 * goes straight to the native field and no managed copy is kept. An instance made with the
 * parameterless constructor owns its native memory and frees it on Dispose or finalization. An
 * instance built from an existing pointer frees it only when cMemoryOwn is true.
 */
namespace Ixritra.SWIG.Geolib {
    public class GS_L2POINT : System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
    
        public GS_L2POINT(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
    
        public static System.Runtime.InteropServices.HandleRef getCPtr(GS_L2POINT obj) {
            // A null wrapper maps to a zero handle, so the native call receives a null pointer
            // instead of this method throwing.
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }
    
        ~GS_L2POINT() {
            Dispose();
        }
    
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // The flag is cleared before the delete call, so a repeated Dispose can
                        // never free the same native object twice.
                        swigCMemOwn = false;
                        geolibPINVOKE.delete_GS_L2POINT(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
    
        public int lX { 
            set { geolibPINVOKE.GS_L2POINT_lX_set(swigCPtr, value); } 
            get { int ret = geolibPINVOKE.GS_L2POINT_lX_get(swigCPtr); return ret; } 
        } 

        public int lY { 
            set { geolibPINVOKE.GS_L2POINT_lY_set(swigCPtr, value); } 
            get { int ret = geolibPINVOKE.GS_L2POINT_lY_get(swigCPtr); return ret; } 
        } 
      
        public GS_L2POINT() : this(geolibPINVOKE.new_GS_L2POINT(), true) {
        }

    }
}
