/*
 * Holds a native utility object that is deleted through delete_IDapUtil when the wrapper owns it,
 * either on Dispose or from the finalizer. Its one operation, sCreateSecureToken, is static and
 * needs no instance.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IDapUtil : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public IDapUtil(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IDapUtil obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IDapUtil() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_IDapUtil(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  /// <summary>
  /// arg0 is by reference, so native code can write a string back into it.
  /// </summary>
  public static short sCreateSecureToken(ref UTF8RefString arg0, int arg1) {
    short ret = geolibPINVOKE.IDapUtil_sCreateSecureToken(ref arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Owns the new native object, so Dispose or finalization deletes it.
  /// </summary>
  public IDapUtil() : this(geolibPINVOKE.new_IDapUtil(), true) {
  }

}

}
