/*
 * Wraps a native plane record behind a handle kept next to the upcast pointer that the base
 * clip_item holds. Each property reads or writes one native field through geoengine_mapPINVOKE on
 * every access, with nothing cached on the managed side. The name goes in as a string and comes
 * back as a native BSTR that the getter copies and frees. Name and the naming constructor check
 * afterwards for a pending native exception and rethrow it. Groups and SurfaceInfo hand out
 * non-owning proxies over native sub-objects, or null for a zero pointer.
 */
namespace Ixritra.Engine.Map.SWIG {
using Ixritra.Engine.Core.SWIG;
    using System;
    using System.Runtime.InteropServices;

    public class plane_info : clip_item {
        private HandleRef swigCPtr;

        /// <summary>
        /// The pointer is converted to the base type natively before clip_item receives it, and the
        /// original is kept here for the plane-specific calls.
        /// </summary>
        public plane_info(IntPtr cPtr, bool cMemoryOwn) : base(geoengine_mapPINVOKE.plane_info_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(plane_info obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~plane_info() {
            Dispose();
        }

        /// <summary>
        /// When owned, frees the plane through delete_plane_info and clears the inherited ownership
        /// flag, then lets clip_item dispose with ownership already given up.
        /// </summary>
        public override void Dispose() {
          lock(this) {
            if (swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                geoengine_mapPINVOKE.delete_plane_info(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            base.Dispose();
          }
        }

        /// <summary>
        /// The setter passes the string to the native side, then rethrows any exception that call
        /// left pending, so a rejected name surfaces as a managed exception.
        /// </summary>
        public string Name {
            set {
                geoengine_mapPINVOKE.plane_info_Name_set(swigCPtr, value);
                if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
            } 
            get {
                IntPtr ret = geoengine_mapPINVOKE.plane_info_Name_get(swigCPtr);
                string s2;
                // The text is copied into a managed string before FreeBSTR, because reading the
                // BSTR after it is freed would touch released memory.
                s2 = Marshal.PtrToStringBSTR(ret);
                Marshal.FreeBSTR(ret);
                // The pending check comes after the free, so the BSTR is released even when an
                // exception is thrown here.
                if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
                return s2;
            } 
        }

        public bool Visible {
            set {
                geoengine_mapPINVOKE.plane_info_Visible_set(swigCPtr, value);
            } 
            get {
                bool ret = geoengine_mapPINVOKE.plane_info_Visible_get(swigCPtr);
                return ret;
            } 
        }

        /// <summary>
        /// Each get wraps the returned native pointer without ownership, so disposing the result
        /// frees nothing, and a zero pointer gives null.
        /// </summary>
        public group_2d_vector Groups {
            set {
                geoengine_mapPINVOKE.plane_info_Groups_set(swigCPtr, group_2d_vector.getCPtr(value));
            } 
            get {
                IntPtr cPtr = geoengine_mapPINVOKE.plane_info_Groups_get(swigCPtr);
                group_2d_vector ret = (cPtr == IntPtr.Zero) ? null : new group_2d_vector(cPtr, false);
                return ret;
            } 
        }

        /// <summary>
        /// Same non-owning pattern as Groups; the setter passes the surface info's handle, or a
        /// zero handle when value is null.
        /// </summary>
        public plane_surface_info SurfaceInfo {
            set {
                geoengine_mapPINVOKE.plane_info_SurfaceInfo_set(swigCPtr, plane_surface_info.getCPtr(value));
            } 
            get {
                IntPtr cPtr = geoengine_mapPINVOKE.plane_info_SurfaceInfo_get(swigCPtr);
                plane_surface_info ret = (cPtr == IntPtr.Zero) ? null : new plane_surface_info(cPtr, false);
                return ret;
            } 
        }

        /// <summary>
        /// Each of the nine angle, offset and scale fields is a separate native read or write, so
        /// setting several of them takes several calls with no grouping.
        /// </summary>
        public double AngleX { 
            set {
                geoengine_mapPINVOKE.plane_info_AngleX_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_mapPINVOKE.plane_info_AngleX_get(swigCPtr);
                return ret;
            } 
        }

        public double AngleY { 
            set {
                geoengine_mapPINVOKE.plane_info_AngleY_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_mapPINVOKE.plane_info_AngleY_get(swigCPtr);
                return ret;
            } 
        }

        public double AngleZ { 
            set {
                geoengine_mapPINVOKE.plane_info_AngleZ_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_mapPINVOKE.plane_info_AngleZ_get(swigCPtr);
                return ret;
            } 
        }

        public double OffsetX { 
            set {
                geoengine_mapPINVOKE.plane_info_OffsetX_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_mapPINVOKE.plane_info_OffsetX_get(swigCPtr);
                return ret;
            } 
        }

        public double OffsetY { 
            set {
                geoengine_mapPINVOKE.plane_info_OffsetY_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_mapPINVOKE.plane_info_OffsetY_get(swigCPtr);
                return ret;
            } 
        }

        public double OffsetZ { 
            set {
                geoengine_mapPINVOKE.plane_info_OffsetZ_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_mapPINVOKE.plane_info_OffsetZ_get(swigCPtr);
                return ret;
            } 
        }

        public double ScaleX { 
            set {
                geoengine_mapPINVOKE.plane_info_ScaleX_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_mapPINVOKE.plane_info_ScaleX_get(swigCPtr);
                return ret;
            } 
        }

        public double ScaleY { 
            set {
                geoengine_mapPINVOKE.plane_info_ScaleY_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_mapPINVOKE.plane_info_ScaleY_get(swigCPtr);
                return ret;
            } 
        }

        public double ScaleZ { 
            set {
                geoengine_mapPINVOKE.plane_info_ScaleZ_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_mapPINVOKE.plane_info_ScaleZ_get(swigCPtr);
                return ret;
            } 
        }

        /// <summary>
        /// No range check happens here, and any double is passed through unchanged.
        /// </summary>
        public double Transparency { 
            set {
                geoengine_mapPINVOKE.plane_info_Transparency_set(swigCPtr, value);
            } 
            get {
                double ret = geoengine_mapPINVOKE.plane_info_Transparency_get(swigCPtr);
                return ret;
            } 
        }

        /// <summary>
        /// Creates and owns a new native plane named _name. The pending check runs after the
        /// chained constructor, so the proxy already holds its pointer when an exception is thrown.
        /// </summary>
        public plane_info(string _name) : this(geoengine_mapPINVOKE.new_plane_info(_name), true) {
            if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
        }

    }

}
