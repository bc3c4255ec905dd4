/*
 * Wraps a native record of plane surface settings: an integer Sample, a SurfaceFile string and
 * seven doubles. Each property get and set calls geoengine_corePINVOKE at that moment, so values
 * live only in native memory and nothing is cached here. The parameterless constructor makes an
 * owned record that Dispose or the finalizer deletes. A wrapper built from a raw pointer with
 * false only drops its handle.
 */
namespace Ixritra.Engine.Core.SWIG {
    using System;
    using System.Runtime.InteropServices;

    public class plane_surface_info : IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        public plane_surface_info(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(plane_surface_info obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~plane_surface_info() {
            // Falls back on Dispose so an owned record is still deleted when Dispose was never
            // called.
            Dispose();
        }

        public virtual void Dispose() {
          lock(this) {
            if (swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                // Ownership is cleared before deleting and the handle zeroed after, so a second
                // Dispose or the finalizer does nothing more.
                geoengine_corePINVOKE.delete_plane_surface_info(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
          }
        }

        /// <summary>
        /// Values are not range-checked here; whatever the caller sets is passed to native code
        /// unchanged.
        /// </summary>
        public int Sample { 
            set {
                geoengine_corePINVOKE.plane_surface_info_Sample_set(swigCPtr, value);
            } 
            get {
                int ret = geoengine_corePINVOKE.plane_surface_info_Sample_get(swigCPtr);
                return ret;
            } 
        }

        public string SurfaceFile {
            set {
                geoengine_corePINVOKE.plane_surface_info_SurfaceFile_set(swigCPtr, value);
                // Only the string member checks for a pending native exception; the numeric
                // setters and getters return the native result without that check.
                if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
            } 
            get {
                IntPtr ret = geoengine_corePINVOKE.plane_surface_info_SurfaceFile_get(swigCPtr);
                string s2;
                // The native getter returns a BSTR, which is copied into a managed string and
                // freed before the pending-exception check. The BSTR is therefore released even
                // when an exception is then thrown.
                s2 = Marshal.PtrToStringBSTR(ret);
                Marshal.FreeBSTR(ret);
                if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
                return s2;
            } 
        }

        public double Base { 
            set {
                geoengine_corePINVOKE.plane_surface_info_Base_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_corePINVOKE.plane_surface_info_Base_get(swigCPtr);
                return ret;
            } 
        }

        public double Scale { 
            set {
                geoengine_corePINVOKE.plane_surface_info_Scale_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_corePINVOKE.plane_surface_info_Scale_get(swigCPtr);
                return ret;
            } 
        }

        public double MagScale { 
            set {
                geoengine_corePINVOKE.plane_surface_info_MagScale_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_corePINVOKE.plane_surface_info_MagScale_get(swigCPtr);
                return ret;
            } 
        }

        public double Min { 
            set {
                geoengine_corePINVOKE.plane_surface_info_Min_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_corePINVOKE.plane_surface_info_Min_get(swigCPtr);
                return ret;
            } 
        }

        public double Max { 
            set {
                geoengine_corePINVOKE.plane_surface_info_Max_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_corePINVOKE.plane_surface_info_Max_get(swigCPtr);
                return ret;
            } 
        }

        public double ClipMin { 
            set {
                geoengine_corePINVOKE.plane_surface_info_ClipMin_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_corePINVOKE.plane_surface_info_ClipMin_get(swigCPtr);
                return ret;
            } 
        }

        public double ClipMax { 
            set {
                geoengine_corePINVOKE.plane_surface_info_ClipMax_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_corePINVOKE.plane_surface_info_ClipMax_get(swigCPtr);
                return ret;
            } 
        }

        public plane_surface_info() : this(geoengine_corePINVOKE.new_plane_surface_info(), true) {
        }

    }

}
