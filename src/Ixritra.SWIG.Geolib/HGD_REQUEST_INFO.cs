/*
 * Wraps a native request record with scalar fields bData, dCellSize, dSigFig, lNX and lNY, each
 * passed straight through geolibPINVOKE. Its Area field is a GS_D2AREA exchanged by handle.
 * Writing Area hands the value's handle to the native setter, and reading it wraps the returned
 * pointer in a GS_D2AREA that does not own it. The record itself is freed once, by Dispose or the
 * finalizer, and only when this wrapper owns it.
 */
namespace Ixritra.SWIG.Geolib {
    public class HGD_REQUEST_INFO : System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
    
        public HGD_REQUEST_INFO(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
    
        public static System.Runtime.InteropServices.HandleRef getCPtr(HGD_REQUEST_INFO obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }
    
        ~HGD_REQUEST_INFO() {
            Dispose();
        }
    
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        geolibPINVOKE.delete_HGD_REQUEST_INFO(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
    
        public bool bData { 
            set { geolibPINVOKE.HGD_REQUEST_INFO_bData_set(swigCPtr, value); } 
            get { bool ret = geolibPINVOKE.HGD_REQUEST_INFO_bData_get(swigCPtr); return ret; } 
        } 

        public GS_D2AREA Area { 
            // Null becomes a zero handle through getCPtr, so no managed null check happens before
            // the native call.
            set { geolibPINVOKE.HGD_REQUEST_INFO_Area_set(swigCPtr, GS_D2AREA.getCPtr(value)); } 
            // A zero pointer from native code yields null. Otherwise every read allocates a new
            // non-owning wrapper, and disposing that wrapper calls no delete on the request's
            // memory.
            get { global::System.IntPtr cPtr = geolibPINVOKE.HGD_REQUEST_INFO_Area_get(swigCPtr); return (cPtr == global::System.IntPtr.Zero) ? null : new GS_D2AREA(cPtr, false); } 
        } 

        public double dCellSize { 
            set { geolibPINVOKE.HGD_REQUEST_INFO_dCellSize_set(swigCPtr, value); } 
            get { double ret = geolibPINVOKE.HGD_REQUEST_INFO_dCellSize_get(swigCPtr); return ret; } 
        } 

        public double dSigFig { 
            set { geolibPINVOKE.HGD_REQUEST_INFO_dSigFig_set(swigCPtr, value); } 
            get { double ret = geolibPINVOKE.HGD_REQUEST_INFO_dSigFig_get(swigCPtr); return ret; } 
        } 

        /// <summary>
        /// Nothing on this side derives lNX or lNY from dCellSize or Area. Each value is stored
        /// exactly as set.
        /// </summary>
        public int lNX { 
            set { geolibPINVOKE.HGD_REQUEST_INFO_lNX_set(swigCPtr, value); } 
            get { int ret = geolibPINVOKE.HGD_REQUEST_INFO_lNX_get(swigCPtr); return ret; } 
        } 

        public int lNY { 
            set { geolibPINVOKE.HGD_REQUEST_INFO_lNY_set(swigCPtr, value); } 
            get { int ret = geolibPINVOKE.HGD_REQUEST_INFO_lNY_get(swigCPtr); return ret; } 
        } 
      
        public HGD_REQUEST_INFO() : this(geolibPINVOKE.new_HGD_REQUEST_INFO(), true) {
        }

    }
}
