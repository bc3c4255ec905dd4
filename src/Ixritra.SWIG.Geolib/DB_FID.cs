/*
 * Wraps a native DB_FID object so managed code can read and write its dFidStart and dFidIncr
 * doubles. Each property access goes straight to native memory through geolibPINVOKE. Dispose and
 * the finalizer delete the native object once, and only when this wrapper owns it.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class DB_FID : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the pointer is only borrowed, so Dispose just clears the handle and
  /// leaves the native object alive.
  /// </summary>
  public DB_FID(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(DB_FID obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DB_FID() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_DB_FID(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double dFidStart { 
    get { 
      double ret = geolibPINVOKE.DB_FID_dFidStart_get(swigCPtr); 
      return ret; 
    } 
    set { 
      geolibPINVOKE.DB_FID_dFidStart_set(swigCPtr, value); 
    } 
  }

  public double dFidIncr { 
    get { 
      double ret = geolibPINVOKE.DB_FID_dFidIncr_get(swigCPtr); 
      return ret; 
    } 
    set { 
      geolibPINVOKE.DB_FID_dFidIncr_set(swigCPtr, value); 
    } 
  }

  public DB_FID() : this(geolibPINVOKE.new_DB_FID(), true) {
  }
}

}
