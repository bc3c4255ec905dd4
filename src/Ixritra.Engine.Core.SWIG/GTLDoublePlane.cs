// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy for a native plane held as four double coefficients A, B, C and D.
/// </summary>
public class GTLDoublePlane : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag that Dispose checks before deleting the native plane.
  /// </summary>
  protected bool swigCMemOwn;

  public GTLDoublePlane(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GTLDoublePlane obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GTLDoublePlane() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_GTLDoublePlane(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Calls the first native constructor overload, which takes no arguments; the native side decides
  /// the starting coefficients.
  /// </summary>
  public GTLDoublePlane() : this(geoengine_corePINVOKE.new_GTLDoublePlane__SWIG_0(), true) {
  }

  /// <summary>
  /// Calls the second native overload with all four coefficients, so the plane is set up in one
  /// native call rather than four property sets; the wrapper owns the result.
  /// </summary>
  public GTLDoublePlane(double a, double b, double c, double d) : this(geoengine_corePINVOKE.new_GTLDoublePlane__SWIG_1(a, b, c, d), true) {
  }

  /// <summary>
  /// Each get makes a fresh native call, so reading A twice costs two calls and reflects any change
  /// made in between.
  /// </summary>
  public double A {
    set {
      geoengine_corePINVOKE.GTLDoublePlane_A_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GTLDoublePlane_A_get(swigCPtr);
      return ret;
    }
  }

  public double B {
    set {
      geoengine_corePINVOKE.GTLDoublePlane_B_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GTLDoublePlane_B_get(swigCPtr);
      return ret;
    }
  }

  public double C {
    set {
      geoengine_corePINVOKE.GTLDoublePlane_C_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GTLDoublePlane_C_get(swigCPtr);
      return ret;
    }
  }

  public double D {
    set {
      geoengine_corePINVOKE.GTLDoublePlane_D_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GTLDoublePlane_D_get(swigCPtr);
      return ret;
    }
  }
}

}
