/*
 * Exposes a native point with three int fields, lX, lY and lZ, through a HandleRef, and every
 * property access crosses into native code. GS_L3LINE hands out instances built with cMemoryOwn
 * false, and those never delete their pointer. Instances from the parameterless constructor own
 * theirs and delete them once, on Dispose or finalization.
 */
namespace Ixritra.SWIG.Geolib {
    public class GS_L3POINT : System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
    
        public GS_L3POINT(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
    
        public static System.Runtime.InteropServices.HandleRef getCPtr(GS_L3POINT obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }
    
        ~GS_L3POINT() {
            Dispose();
        }
    
        public virtual void Dispose() {
            lock(this) {
                // Once disposed the handle is zero, so this check makes any later call, including
                // the finalizer's, do nothing.
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        geolibPINVOKE.delete_GS_L3POINT(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                // This runs on every path, so after an explicit Dispose the finalizer no longer
                // calls back in.
                global::System.GC.SuppressFinalize(this);
            }
        }
    
        public int lX { 
            set { geolibPINVOKE.GS_L3POINT_lX_set(swigCPtr, value); } 
            get { int ret = geolibPINVOKE.GS_L3POINT_lX_get(swigCPtr); return ret; } 
        } 

        public int lY { 
            set { geolibPINVOKE.GS_L3POINT_lY_set(swigCPtr, value); } 
            get { int ret = geolibPINVOKE.GS_L3POINT_lY_get(swigCPtr); return ret; } 
        } 

        public int lZ { 
            set { geolibPINVOKE.GS_L3POINT_lZ_set(swigCPtr, value); } 
            get { int ret = geolibPINVOKE.GS_L3POINT_lZ_get(swigCPtr); return ret; } 
        } 
      
        public GS_L3POINT() : this(geolibPINVOKE.new_GS_L3POINT(), true) {
        }

    }
}
