/*
 * Wraps a native named group object whose one Name property is read and written through
 * geoengine_corePINVOKE. The string constructor creates an owned native object, which Dispose or
 * the finalizer deletes.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class planegroup : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public planegroup(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(planegroup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~planegroup() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_planegroup(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string Name { 
    set {
      geoengine_corePINVOKE.planegroup_Name_set(swigCPtr, value);
      if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr ret0 = geoengine_corePINVOKE.planegroup_Name_get(swigCPtr);
      // The BSTR is copied into a managed string and freed before the pending-exception check, so
      // it is released even if that check throws.
      string ret = Marshal.PtrToStringBSTR(ret0);
      Marshal.FreeBSTR(ret0);
      if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public planegroup(string _name) : this(geoengine_corePINVOKE.new_planegroup(_name), true) {
    // A native error is rethrown only after the wrapper already owns whatever pointer came back,
    // so its finalizer still handles that pointer.
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
