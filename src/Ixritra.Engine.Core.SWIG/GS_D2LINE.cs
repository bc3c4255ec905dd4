/*
 * Wraps a native two-point line so managed code can read and set its endpoints. The parameterless
 * constructor allocates the native line and owns it, and Dispose frees it once, whether called
 * directly or from the finalizer. P1 and P2 hand back point wrappers that are built on each get
 * and do not own their memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.Engine.Core.SWIG {
using System;
using System.Runtime.InteropServices;

public class GS_D2LINE : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public GS_D2LINE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GS_D2LINE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GS_D2LINE() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_GS_D2LINE(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GS_D2POINT P1 {
    set {
      // A null value is sent to the native side as a zero pointer through GS_D2POINT.getCPtr.
      geoengine_corePINVOKE.GS_D2LINE_P1_set(swigCPtr, GS_D2POINT.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geoengine_corePINVOKE.GS_D2LINE_P1_get(swigCPtr);
      // The wrapper is built with ownership false and keeps no reference to this line, so
      // disposing it frees nothing.
      GS_D2POINT ret = (cPtr == IntPtr.Zero) ? null : new GS_D2POINT(cPtr, false);
      return ret;
    } 
  }

  public GS_D2POINT P2 {
    set {
      geoengine_corePINVOKE.GS_D2LINE_P2_set(swigCPtr, GS_D2POINT.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geoengine_corePINVOKE.GS_D2LINE_P2_get(swigCPtr);
      GS_D2POINT ret = (cPtr == IntPtr.Zero) ? null : new GS_D2POINT(cPtr, false);
      return ret;
    } 
  }

  public GS_D2LINE() : this(geoengine_corePINVOKE.new_GS_D2LINE(), true) {
  }

}

}
