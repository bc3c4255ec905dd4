/*
 * Wraps a native render-settings object: a resolution, a video-memory value, per-axis scale
 * factors, several display flags and an axis volume, each read and written through geolibPINVOKE
 * with the held handle. No accessor checks for a pending native exception or validates a value in
 * the wrapper. As in the other wrappers, the ownership flag set at construction decides whether
 * Dispose, explicit or from the finalizer, deletes the native object.
 */
namespace Ixritra.SWIG.Geolib {

    using System;
    using System.Runtime.InteropServices;

    public class render_settings : IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        /// <summary>
        /// cMemoryOwn false is for pointers owned elsewhere; Dispose then only zeroes the handle.
        /// </summary>
        public render_settings(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(render_settings obj) {
            // Null maps to a zero handle so it can be passed to native calls.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~render_settings() {
            Dispose();
        }

        public virtual void Dispose() {
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // Ownership is cleared before the delete, so the object is deleted once at
                        // most.
                        swigCMemOwn = false;
                        geolibPINVOKE.delete_render_settings(swigCPtr);
                    }
                    // After this, the wrapper holds no native object, and later Dispose calls skip
                    // the delete.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Resolution and the three scales are plain doubles passed through unchanged; the wrapper
        /// enforces neither a positive nor a nonzero value.
        /// </summary>
        public double Resolution {
            set {
                geolibPINVOKE.render_settings_Resolution_set(swigCPtr, value);
            }
            get {
                double ret = geolibPINVOKE.render_settings_Resolution_get(swigCPtr);
                return ret;
            }
        }

        /// <summary>
        /// VideoMem is stored as given; no bound is applied on the managed side.
        /// </summary>
        public int VideoMem {
            set {
                geolibPINVOKE.render_settings_VideoMem_set(swigCPtr, value);
            }
            get {
                int ret = geolibPINVOKE.render_settings_VideoMem_get(swigCPtr);
                return ret;
            }
        }

        public double ScaleX {
            set {
                geolibPINVOKE.render_settings_ScaleX_set(swigCPtr, value);
            }
            get {
                double ret = geolibPINVOKE.render_settings_ScaleX_get(swigCPtr);
                return ret;
            }
        }

        public double ScaleY {
            set {
                geolibPINVOKE.render_settings_ScaleY_set(swigCPtr, value);
            }
            get {
                double ret = geolibPINVOKE.render_settings_ScaleY_get(swigCPtr);
                return ret;
            }
        }

        public double ScaleZ {
            set {
                geolibPINVOKE.render_settings_ScaleZ_set(swigCPtr, value);
            }
            get {
                double ret = geolibPINVOKE.render_settings_ScaleZ_get(swigCPtr);
                return ret;
            }
        }

        public bool ATI {
            set {
                geolibPINVOKE.render_settings_ATI_set(swigCPtr, value);
            }
            get {
                bool ret = geolibPINVOKE.render_settings_ATI_get(swigCPtr);
                return ret;
            }
        }

        /// <summary>
        /// SupportTrueTransparency and TrueTransparency are separate native fields; the wrapper
        /// does not tie one to the other, so either can be set regardless of the other.
        /// </summary>
        public bool SupportTrueTransparency {
            set {
                geolibPINVOKE.render_settings_SupportTrueTransparency_set(swigCPtr, value);
            }
            get {
                bool ret = geolibPINVOKE.render_settings_SupportTrueTransparency_get(swigCPtr);
                return ret;
            }
        }

        public bool TrueTransparency {
            set {
                geolibPINVOKE.render_settings_TrueTransparency_set(swigCPtr, value);
            }
            get {
                bool ret = geolibPINVOKE.render_settings_TrueTransparency_get(swigCPtr);
                return ret;
            }
        }

        public bool HighQualitySpinning {
            set {
                geolibPINVOKE.render_settings_HighQualitySpinning_set(swigCPtr, value);
            }
            get {
                bool ret = geolibPINVOKE.render_settings_HighQualitySpinning_get(swigCPtr);
                return ret;
            }
        }

        public bool FixedAxisLocation {
            set {
                geolibPINVOKE.render_settings_FixedAxisLocation_set(swigCPtr, value);
            }
            get {
                bool ret = geolibPINVOKE.render_settings_FixedAxisLocation_get(swigCPtr);
                return ret;
            }
        }

        public bool ZoomToVisibleGroups {
            set {
                geolibPINVOKE.render_settings_ZoomToVisibleGroups_set(swigCPtr, value);
            }
            get {
                bool ret = geolibPINVOKE.render_settings_ZoomToVisibleGroups_get(swigCPtr);
                return ret;
            }
        }

        public bool AutoRedraw {
            set {
                geolibPINVOKE.render_settings_AutoRedraw_set(swigCPtr, value);
            }
            get {
                bool ret = geolibPINVOKE.render_settings_AutoRedraw_get(swigCPtr);
                return ret;
            }
        }

        public GS_D3VOLUME AxisVolume {
            set {
                // The setter passes the given volume's handle, with null becoming a zero handle;
                // what is stored is decided on the native side.
                geolibPINVOKE.render_settings_AxisVolume_set(swigCPtr, GS_D3VOLUME.getCPtr(value));
            }
            get {
                // Each get builds a new non-owning wrapper, so disposing it frees nothing, and
                // returns null when the native call gives a zero pointer.
                IntPtr cPtr = geolibPINVOKE.render_settings_AxisVolume_get(swigCPtr);
                GS_D3VOLUME ret = (cPtr == IntPtr.Zero) ? null : new GS_D3VOLUME(cPtr, false);
                return ret;
            }
        }

        /// <summary>
        /// The native object made here is owned, so Dispose deletes it.
        /// </summary>
        public render_settings() : this(geolibPINVOKE.new_render_settings(), true) {
        }
    }
}
