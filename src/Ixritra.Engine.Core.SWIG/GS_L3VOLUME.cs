/*
 * Exposes a native integer box to managed code, given by its minimum and maximum X, Y and Z. All
 * six bounds live only in native memory, and each property call reads or writes one field through
 * geoengine_corePINVOKE, so a value takes effect as soon as it is set. The parameterless
 * constructor allocates and owns the box, and Dispose deletes it once.
 */
namespace Ixritra.Engine.Core.SWIG {
    public class GS_L3VOLUME : System.IDisposable {
        /// <summary>
        /// HandleRef ties the pointer to this wrapper so the garbage collector cannot finalize it
        /// while a native call that uses the pointer is in progress.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
    
        /// <summary>
        /// Wraps a pointer from elsewhere; with cMemoryOwn false, Dispose clears the handle without
        /// deleting the box.
        /// </summary>
        public GS_L3VOLUME(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
    
        public static System.Runtime.InteropServices.HandleRef getCPtr(GS_L3VOLUME obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }
    
        ~GS_L3VOLUME() {
            Dispose();
        }
    
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        geoengine_corePINVOKE.delete_GS_L3VOLUME(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }
    
        /// <summary>
        /// Bounds are 32-bit ints; setting a minimum above its maximum is not rejected here.
        /// </summary>
        public int lMinX { 
            set { geoengine_corePINVOKE.GS_L3VOLUME_lMinX_set(swigCPtr, value); } 
            get { int ret = geoengine_corePINVOKE.GS_L3VOLUME_lMinX_get(swigCPtr); return ret; } 
        } 

        public int lMinY { 
            set { geoengine_corePINVOKE.GS_L3VOLUME_lMinY_set(swigCPtr, value); } 
            get { int ret = geoengine_corePINVOKE.GS_L3VOLUME_lMinY_get(swigCPtr); return ret; } 
        } 

        public int lMinZ { 
            set { geoengine_corePINVOKE.GS_L3VOLUME_lMinZ_set(swigCPtr, value); } 
            get { int ret = geoengine_corePINVOKE.GS_L3VOLUME_lMinZ_get(swigCPtr); return ret; } 
        } 

        public int lMaxX { 
            set { geoengine_corePINVOKE.GS_L3VOLUME_lMaxX_set(swigCPtr, value); } 
            get { int ret = geoengine_corePINVOKE.GS_L3VOLUME_lMaxX_get(swigCPtr); return ret; } 
        } 

        public int lMaxY { 
            set { geoengine_corePINVOKE.GS_L3VOLUME_lMaxY_set(swigCPtr, value); } 
            get { int ret = geoengine_corePINVOKE.GS_L3VOLUME_lMaxY_get(swigCPtr); return ret; } 
        } 

        public int lMaxZ { 
            set { geoengine_corePINVOKE.GS_L3VOLUME_lMaxZ_set(swigCPtr, value); } 
            get { int ret = geoengine_corePINVOKE.GS_L3VOLUME_lMaxZ_get(swigCPtr); return ret; } 
        } 
      
        public GS_L3VOLUME() : this(geoengine_corePINVOKE.new_GS_L3VOLUME(), true) {
        }

    }
}
