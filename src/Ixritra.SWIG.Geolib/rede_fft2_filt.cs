/*
 * Wraps a native object with one double field, dIncA, read and written through geolibPINVOKE on
 * the held handle. The default constructor creates an owned native object that Dispose, or the
 * finalizer, deletes once before zeroing the handle.
 */
namespace Ixritra.SWIG.Geolib {

    using System;
    using System.Runtime.InteropServices;

    public class rede_fft2_filt : IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        /// <summary>
        /// With cMemoryOwn false, Dispose only zeroes the handle and leaves the native object
        /// alive.
        /// </summary>
        public rede_fft2_filt(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(rede_fft2_filt obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~rede_fft2_filt() {
            Dispose();
        }

        public virtual void Dispose() {
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // Clearing the flag first keeps a repeated Dispose from deleting the
                        // object again.
                        swigCMemOwn = false;
                        geolibPINVOKE.delete_rede_fft2_filt(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        public double dIncA {
            set {
                geolibPINVOKE.rede_fft2_filt_dIncA_set(swigCPtr, value);
            }
            get {
                double ret = geolibPINVOKE.rede_fft2_filt_dIncA_get(swigCPtr);
                return ret;
            }
        }

        public rede_fft2_filt() : this(geolibPINVOKE.new_rede_fft2_filt(), true) {
        }
    }
}
