/*
 * Mirrors a native record holding a short sDataType, the double fields dXo, dDx, dYo and dDy, and
 * the int fields lX and lY. Each property forwards to its own geolibPINVOKE setter or getter, and
 * nothing is checked or converted on the managed side. A zero or negative dDx therefore reaches
 * native code unchanged. The native record is deleted at most once, on Dispose or finalization,
 * and only when the handle is owned and non-zero.
 */
namespace Ixritra.SWIG.Geolib {
    public class HGD_INFO : System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
    
        /// <summary>
        /// The HandleRef names this object as its wrapper, which keeps it reachable until a native
        /// call taking swigCPtr returns. That prevents the finalizer from deleting the record in
        /// the middle of such a call.
        /// </summary>
        public HGD_INFO(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
    
        public static System.Runtime.InteropServices.HandleRef getCPtr(HGD_INFO obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }
    
        ~HGD_INFO() {
            Dispose();
        }
    
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        geolibPINVOKE.delete_HGD_INFO(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
    
        /// <summary>
        /// There is no range check here, so any short, negatives included, is passed to the native
        /// setter.
        /// </summary>
        public short sDataType { 
            set { geolibPINVOKE.HGD_INFO_sDataType_set(swigCPtr, value); } 
            get { short ret = geolibPINVOKE.HGD_INFO_sDataType_get(swigCPtr); return ret; } 
        } 

        public double dXo { 
            set { geolibPINVOKE.HGD_INFO_dXo_set(swigCPtr, value); } 
            get { double ret = geolibPINVOKE.HGD_INFO_dXo_get(swigCPtr); return ret; } 
        } 

        public double dDx { 
            set { geolibPINVOKE.HGD_INFO_dDx_set(swigCPtr, value); } 
            get { double ret = geolibPINVOKE.HGD_INFO_dDx_get(swigCPtr); return ret; } 
        } 

        public int lX { 
            set { geolibPINVOKE.HGD_INFO_lX_set(swigCPtr, value); } 
            get { int ret = geolibPINVOKE.HGD_INFO_lX_get(swigCPtr); return ret; } 
        } 

        public double dYo { 
            set { geolibPINVOKE.HGD_INFO_dYo_set(swigCPtr, value); } 
            get { double ret = geolibPINVOKE.HGD_INFO_dYo_get(swigCPtr); return ret; } 
        } 

        public double dDy { 
            set { geolibPINVOKE.HGD_INFO_dDy_set(swigCPtr, value); } 
            get { double ret = geolibPINVOKE.HGD_INFO_dDy_get(swigCPtr); return ret; } 
        } 

        public int lY { 
            set { geolibPINVOKE.HGD_INFO_lY_set(swigCPtr, value); } 
            get { int ret = geolibPINVOKE.HGD_INFO_lY_get(swigCPtr); return ret; } 
        } 
      
        public HGD_INFO() : this(geolibPINVOKE.new_HGD_INFO(), true) {
        }

    }
}
