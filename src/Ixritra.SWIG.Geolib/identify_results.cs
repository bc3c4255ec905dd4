/*
 * Wraps a native record holding a name and a features vector, and unlike the database wrappers it
 * can own its native object. The string constructor creates and owns one, Dispose deletes it at
 * most once and zeroes the handle, and the finalizer calls Dispose when the wrapper is collected
 * undisposed. Accessors cross into native code on every access and rethrow any error the native
 * layer left pending.
 */
namespace Ixritra.SWIG.Geolib {

  using System;
  using System.Runtime.InteropServices;

  public class identify_results : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public identify_results(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(identify_results obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~identify_results() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Clearing the flag first means a repeat call, including one from the finalizer, never
            // deletes twice.
            geolibPINVOKE.delete_identify_results(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public string name {
      set {
        geolibPINVOKE.identify_results_name_set(swigCPtr, value);
        if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr ptr = geolibPINVOKE.identify_results_name_get(swigCPtr);
        // The native getter returns a BSTR, which is copied into a managed string and then freed,
        // so each read allocates a fresh string.
        string ret = Marshal.PtrToStringBSTR(ptr);
        Marshal.FreeBSTR(ptr);
        if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public data_feature_vector features {
      set {
        geolibPINVOKE.identify_results_features_set(swigCPtr, data_feature_vector.getCPtr(value));
      } 
      get {
        IntPtr cPtr = geolibPINVOKE.identify_results_features_get(swigCPtr);
        // Built with ownership false, so disposing the result frees nothing, and the result holds
        // no reference that keeps this object alive.
        data_feature_vector ret = (cPtr == IntPtr.Zero) ? null : new data_feature_vector(cPtr, false);
        return ret;
      } 
    }

    public identify_results(string _name) : this(geolibPINVOKE.new_identify_results(_name), true) {
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

  }
} // Ixritra.SWIG.Geolib
