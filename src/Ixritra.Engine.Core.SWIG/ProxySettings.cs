/*
 * Wraps a native record of proxy options. Every property getter and setter forwards the stored
 * handle to a geoengine_corePINVOKE accessor, so the values live in native memory. The record is
 * deleted only when this wrapper owns it.
 */
namespace Ixritra.Engine.Core.SWIG {

    using System;
    using System.Runtime.InteropServices;

    public class ProxySettings : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// True means Dispose deletes the native object; it is reset to false before deletion so
        /// the finalizer or a second Dispose cannot delete again.
        /// </summary>
        protected bool swigCMemOwn;

        public ProxySettings(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle.
        /// </summary>
        public static HandleRef getCPtr(ProxySettings obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~ProxySettings() {
            Dispose();
        }

        /// <summary>
        /// The lock stops two threads from both deleting; once the handle is zero, later calls skip
        /// deletion and accessors pass a zero handle.
        /// </summary>
        public virtual void Dispose() {
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        geoengine_corePINVOKE.delete_ProxySettings(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        public bool useProxy {
            set {
                geoengine_corePINVOKE.ProxySettings_useProxy_set(swigCPtr, value);
            }
            get {
                bool ret = geoengine_corePINVOKE.ProxySettings_useProxy_get(swigCPtr);
                return ret;
            }
        }

        public bool useWindowsProxySettings {
            set {
                geoengine_corePINVOKE.ProxySettings_useWindowsProxySettings_set(swigCPtr, value);
            }
            get {
                bool ret = geoengine_corePINVOKE.ProxySettings_useWindowsProxySettings_get(swigCPtr);
                return ret;
            }
        }

        public string proxyAddress {
            set {
                geoengine_corePINVOKE.ProxySettings_proxyAddress_set(swigCPtr, value);
                // Rethrows any exception the native setter left pending.
                if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
            }
            get {
                IntPtr bstr = geoengine_corePINVOKE.ProxySettings_proxyAddress_get(swigCPtr);
                // The native getter returns a BSTR, which must be copied to a managed string
                // before FreeBSTR releases it, since reading after the free would touch released
                // memory.
                string ret = Marshal.PtrToStringBSTR(bstr);
                Marshal.FreeBSTR(bstr);
                if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
        }

        public int proxyPort {
            set {
                geoengine_corePINVOKE.ProxySettings_proxyPort_set(swigCPtr, value);
            }
            get {
                int ret = geoengine_corePINVOKE.ProxySettings_proxyPort_get(swigCPtr);
                return ret;
            }
        }

        /// <summary>
        /// Creates a new native record and takes ownership of it.
        /// </summary>
        public ProxySettings() : this(geoengine_corePINVOKE.new_ProxySettings(), true) {
        }
    }
}
