/*
 * Wraps a native data_feature that carries a name and a vector of data_attribute values. Each read
 * of name marshals a BSTR into a managed string. The attributes property returns a non-owning
 * data_attribute_vector that views the vector stored inside the feature. The wrapper deletes the
 * native feature only when it owns it.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class data_feature : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public data_feature(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(data_feature obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~data_feature() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_data_feature(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string name { 
    get { 
      // The managed side frees the BSTR that the native getter returns right after converting it,
      // so each read allocates a fresh string and the native pointer never escapes.
      IntPtr p = geolibPINVOKE.data_feature_name_get(swigCPtr); string ret = Marshal.PtrToStringBSTR(p); Marshal.FreeBSTR(p); 
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret; 
    } 
    set { 
      geolibPINVOKE.data_feature_name_set(swigCPtr, value); 
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public data_attribute_vector attributes { 
    get { 
      IntPtr cPtr = geolibPINVOKE.data_feature_attributes_get(swigCPtr);
      // Created with cMemoryOwn false, so the returned vector points into this feature's storage
      // and is not freed by its own Dispose; it depends on the feature staying alive.
      data_attribute_vector ret = (cPtr == IntPtr.Zero) ? null : new data_attribute_vector(cPtr, false);
      return ret; 
    } 
    set { 
      geolibPINVOKE.data_feature_attributes_set(swigCPtr, data_attribute_vector.getCPtr(value)); 
    } 
  }

  /// <summary>
  /// Creates an owned feature; an error the native constructor records for _name is rethrown here.
  /// </summary>
  public data_feature(string _name) : this(geolibPINVOKE.new_data_feature(_name), true) {
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
