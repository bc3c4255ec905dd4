/*
 * Wraps a native rotated-clip record whose state is held entirely in native memory: for each of
 * the X, Y and Z axes, a rotation flag plus azimuth and dip values, read and written through
 * geoengine_corePINVOKE accessors. The query, sanitizing, range and serialization methods all pass
 * the same stored handle, so they act on whatever the setters last wrote. The native record is
 * deleted only when this wrapper owns it, through Dispose or the finalizer.
 */
namespace Ixritra.Engine.Core.SWIG {

    using System;
    using System.Runtime.InteropServices;

    public class RotatedClipInfo : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// When true, Dispose deletes the native record; it is cleared before the delete call so
        /// the finalizer or a repeated Dispose cannot free it twice.
        /// </summary>
        protected bool swigCMemOwn;

        public RotatedClipInfo(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper becomes a zero handle, so native code receives a null pointer.
        /// </summary>
        public static HandleRef getCPtr(RotatedClipInfo obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~RotatedClipInfo() {
            Dispose();
        }

        /// <summary>
        /// The lock serializes concurrent disposal; a handle already reset to zero skips deletion
        /// entirely, and any accessor used afterwards passes that zero handle to native code.
        /// </summary>
        public virtual void Dispose() {
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        geoengine_corePINVOKE.delete_RotatedClipInfo(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// The boolean flags and the double angles are separate native fields; setting XAzimuth
        /// does not change XRotation through this wrapper.
        /// </summary>
        public bool XRotation {
            set {
                geoengine_corePINVOKE.RotatedClipInfo_XRotation_set(swigCPtr, value);
            }
            get {
                bool ret = geoengine_corePINVOKE.RotatedClipInfo_XRotation_get(swigCPtr);
                return ret;
            }
        }

        public double XAzimuth {
            set {
                geoengine_corePINVOKE.RotatedClipInfo_XAzimuth_set(swigCPtr, value);
            }
            get {
                double ret = geoengine_corePINVOKE.RotatedClipInfo_XAzimuth_get(swigCPtr);
                return ret;
            }
        }

        public double XDip {
            set {
                geoengine_corePINVOKE.RotatedClipInfo_XDip_set(swigCPtr, value);
            }
            get {
                double ret = geoengine_corePINVOKE.RotatedClipInfo_XDip_get(swigCPtr);
                return ret;
            }
        }

        public bool YRotation {
            set {
                geoengine_corePINVOKE.RotatedClipInfo_YRotation_set(swigCPtr, value);
            }
            get {
                bool ret = geoengine_corePINVOKE.RotatedClipInfo_YRotation_get(swigCPtr);
                return ret;
            }
        }

        public double YAzimuth {
            set {
                geoengine_corePINVOKE.RotatedClipInfo_YAzimuth_set(swigCPtr, value);
            }
            get {
                double ret = geoengine_corePINVOKE.RotatedClipInfo_YAzimuth_get(swigCPtr);
                return ret;
            }
        }

        public double YDip {
            set {
                geoengine_corePINVOKE.RotatedClipInfo_YDip_set(swigCPtr, value);
            }
            get {
                double ret = geoengine_corePINVOKE.RotatedClipInfo_YDip_get(swigCPtr);
                return ret;
            }
        }

        public bool ZRotation {
            set {
                geoengine_corePINVOKE.RotatedClipInfo_ZRotation_set(swigCPtr, value);
            }
            get {
                bool ret = geoengine_corePINVOKE.RotatedClipInfo_ZRotation_get(swigCPtr);
                return ret;
            }
        }

        public double ZAzimuth {
            set {
                geoengine_corePINVOKE.RotatedClipInfo_ZAzimuth_set(swigCPtr, value);
            }
            get {
                double ret = geoengine_corePINVOKE.RotatedClipInfo_ZAzimuth_get(swigCPtr);
                return ret;
            }
        }

        public double ZDip {
            set {
                geoengine_corePINVOKE.RotatedClipInfo_ZDip_set(swigCPtr, value);
            }
            get {
                double ret = geoengine_corePINVOKE.RotatedClipInfo_ZDip_get(swigCPtr);
                return ret;
            }
        }

        /// <summary>
        /// Allocates a new native record that this wrapper owns.
        /// </summary>
        public RotatedClipInfo() : this(geoengine_corePINVOKE.new_RotatedClipInfo(), true) {
        }

        /// <summary>
        /// Takes only the handle and returns nothing, so any change it makes is visible only by
        /// reading the properties afterwards.
        /// </summary>
        public void Sanitize() {
            geoengine_corePINVOKE.RotatedClipInfo_Sanitize(swigCPtr);
        }

        /// <summary>
        /// Each of these four queries passes only this record's handle, so its answer depends on
        /// the record's native state alone.
        /// </summary>
        public bool IsUsingSomeAzimuthAndDip() {
            bool ret = geoengine_corePINVOKE.RotatedClipInfo_IsUsingSomeAzimuthAndDip(swigCPtr);
            return ret;
        }

        public bool XIsUsingAzimuthAndDip() {
            bool ret = geoengine_corePINVOKE.RotatedClipInfo_XIsUsingAzimuthAndDip(swigCPtr);
            return ret;
        }

        public bool YIsUsingAzimuthAndDip() {
            bool ret = geoengine_corePINVOKE.RotatedClipInfo_YIsUsingAzimuthAndDip(swigCPtr);
            return ret;
        }

        public bool ZIsUsingAzimuthAndDip() {
            bool ret = geoengine_corePINVOKE.RotatedClipInfo_ZIsUsingAzimuthAndDip(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Deserialize and serialize pass the H_SR and XDR wrappers through getCPtr, so a null
        /// argument becomes a null pointer; a pending native exception is rethrown before the short
        /// result code is returned unchanged.
        /// </summary>
        public short sDeserialize(SWIGTYPE_p_H_SR hSR, SWIGTYPE_p_XDR xdr) {
            short ret = geoengine_corePINVOKE.RotatedClipInfo_sDeserialize(swigCPtr, SWIGTYPE_p_H_SR.getCPtr(hSR), SWIGTYPE_p_XDR.getCPtr(xdr));
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public short sSerialize(SWIGTYPE_p_H_SR hSR, SWIGTYPE_p_XDR xdr) {
            short ret = geoengine_corePINVOKE.RotatedClipInfo_sSerialize(swigCPtr, SWIGTYPE_p_H_SR.getCPtr(hSR), SWIGTYPE_p_XDR.getCPtr(xdr));
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Native code fills dMin and dMax by reference for the given volume, with the caller's
        /// starting values passed in; a pending exception is rethrown after the call.
        /// </summary>
        public void GetMinMaxDForXFromVolume(GS_D3VOLUME DataVolume, ref double dMin, ref double dMax) {
            geoengine_corePINVOKE.RotatedClipInfo_GetMinMaxDForXFromVolume(swigCPtr, GS_D3VOLUME.getCPtr(DataVolume), ref dMin, ref dMax);
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Same pattern as the X version, for the Y axis.
        /// </summary>
        public void GetMinMaxDForYFromVolume(GS_D3VOLUME DataVolume, ref double dMin, ref double dMax) {
            geoengine_corePINVOKE.RotatedClipInfo_GetMinMaxDForYFromVolume(swigCPtr, GS_D3VOLUME.getCPtr(DataVolume), ref dMin, ref dMax);
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Same pattern as the X version, for the Z axis.
        /// </summary>
        public void GetMinMaxDForZFromVolume(GS_D3VOLUME DataVolume, ref double dMin, ref double dMax) {
            geoengine_corePINVOKE.RotatedClipInfo_GetMinMaxDForZFromVolume(swigCPtr, GS_D3VOLUME.getCPtr(DataVolume), ref dMin, ref dMax);
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Writes through the given XML handle; no pending-exception check follows this call.
        /// </summary>
        public void WriteXML(SWIGTYPE_p_H_XML hXML) {
            geoengine_corePINVOKE.RotatedClipInfo_WriteXML(swigCPtr, SWIGTYPE_p_H_XML.getCPtr(hXML));
        }
    }
}
