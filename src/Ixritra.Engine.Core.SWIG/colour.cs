// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class colour : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public colour(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native functions taking a colour receive a null pointer.
  /// </summary>
  public static HandleRef getCPtr(colour obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~colour() {
    Dispose();
  }

  /// <summary>
  /// Only an owning proxy (swigCMemOwn true) calls delete_colour. A non-owning one just drops its
  /// handle, and in both cases the finalizer is suppressed.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_colour(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public colour() : this(geoengine_corePINVOKE.new_colour__SWIG_0(), true) {
  }

  /// <summary>
  /// Each channel is a byte, so the type limits values to 0–255 before they reach the native
  /// constructor.
  /// </summary>
  public colour(byte r, byte g, byte b, byte a) : this(geoengine_corePINVOKE.new_colour__SWIG_1(r, g, b, a), true) {
  }

  /// <summary>
  /// Each read and write is a native call, so the proxy keeps no copy of the channel; G, B and A
  /// work the same way.
  /// </summary>
  public byte R {
    set {
      geoengine_corePINVOKE.colour_R_set(swigCPtr, value);
    }
    get {
      byte ret = geoengine_corePINVOKE.colour_R_get(swigCPtr);
      return ret;
    }
  }

  public byte G {
    set {
      geoengine_corePINVOKE.colour_G_set(swigCPtr, value);
    }
    get {
      byte ret = geoengine_corePINVOKE.colour_G_get(swigCPtr);
      return ret;
    }
  }

  public byte B {
    set {
      geoengine_corePINVOKE.colour_B_set(swigCPtr, value);
    }
    get {
      byte ret = geoengine_corePINVOKE.colour_B_get(swigCPtr);
      return ret;
    }
  }

  public byte A {
    set {
      geoengine_corePINVOKE.colour_A_set(swigCPtr, value);
    }
    get {
      byte ret = geoengine_corePINVOKE.colour_A_get(swigCPtr);
      return ret;
    }
  }
}

}
