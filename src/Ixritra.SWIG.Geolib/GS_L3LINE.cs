/*
 * Wraps a native line with two GS_L3POINT values, P1 and P2. The setters pass endpoint handles to
 * native code, and the getters wrap whatever pointers native code returns. Only a wrapper made by
 * the parameterless constructor owns and deletes the native line. Endpoint wrappers handed out by
 * the getters never own their pointers, so disposing them never calls a delete.
 */
namespace Ixritra.SWIG.Geolib {
    public class GS_L3LINE : System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
    
        public GS_L3LINE(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
    
        public static System.Runtime.InteropServices.HandleRef getCPtr(GS_L3LINE obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }
    
        ~GS_L3LINE() {
            Dispose();
        }
    
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        geolibPINVOKE.delete_GS_L3LINE(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
    
        public GS_L3POINT P1 { 
            // Passing null sends a zero handle through getCPtr. No managed check happens before
            // the native setter runs.
            set { geolibPINVOKE.GS_L3LINE_P1_set(swigCPtr, GS_L3POINT.getCPtr(value)); } 
            // Each read builds a fresh wrapper with cMemoryOwn false, so two reads give two
            // distinct objects over the returned pointer. A zero pointer comes back as null.
            get { global::System.IntPtr cPtr = geolibPINVOKE.GS_L3LINE_P1_get(swigCPtr); return (cPtr == global::System.IntPtr.Zero) ? null : new GS_L3POINT(cPtr, false); } 
        } 

        public GS_L3POINT P2 { 
            set { geolibPINVOKE.GS_L3LINE_P2_set(swigCPtr, GS_L3POINT.getCPtr(value)); } 
            get { global::System.IntPtr cPtr = geolibPINVOKE.GS_L3LINE_P2_get(swigCPtr); return (cPtr == global::System.IntPtr.Zero) ? null : new GS_L3POINT(cPtr, false); } 
        } 
      
        public GS_L3LINE() : this(geolibPINVOKE.new_GS_L3LINE(), true) {
        }

    }
}
