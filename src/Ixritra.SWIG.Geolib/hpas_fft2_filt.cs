/*
 * Wraps a native object carrying one double, dLong, which is read and written through
 * geolibPINVOKE on every access. The parameterless constructor allocates and owns the native
 * object, which is deleted on Dispose or, failing that, by the finalizer. A wrapper built from an
 * existing pointer with cMemoryOwn false leaves deletion to another owner.
 */
namespace Ixritra.SWIG.Geolib {
    public class hpas_fft2_filt : System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
    
        public hpas_fft2_filt(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
    
        public static System.Runtime.InteropServices.HandleRef getCPtr(hpas_fft2_filt obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }
    
        ~hpas_fft2_filt() {
            Dispose();
        }
    
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        geolibPINVOKE.delete_hpas_fft2_filt(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
    
        public double dLong { 
            set { geolibPINVOKE.hpas_fft2_filt_dLong_set(swigCPtr, value); } 
            // No managed copy is kept, so each read returns the current native value, including
            // any change native code made after the last write.
            get { double ret = geolibPINVOKE.hpas_fft2_filt_dLong_get(swigCPtr); return ret; } 
        } 
      
        public hpas_fft2_filt() : this(geolibPINVOKE.new_hpas_fft2_filt(), true) {
        }

    }
}
