// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy for a native vector of three doubles X, Y and Z; GeoStringShape.Add accepts it.
/// </summary>
public class GTLDoubleVector : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native vector; wrappers over pointers from elsewhere may pass
  /// false.
  /// </summary>
  protected bool swigCMemOwn;

  public GTLDoubleVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GTLDoubleVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GTLDoubleVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_GTLDoubleVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even when the handle was already zero, so the finalizer is suppressed whichever
      // path Dispose took.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Uses the parameterless native constructor overload and owns the result.
  /// </summary>
  public GTLDoubleVector() : this(geoengine_corePINVOKE.new_GTLDoubleVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Passes x, y and z to the second native overload and owns the result.
  /// </summary>
  public GTLDoubleVector(double x, double y, double z) : this(geoengine_corePINVOKE.new_GTLDoubleVector__SWIG_1(x, y, z), true) {
  }

  /// <summary>
  /// Nothing is cached here; every get and set goes to the native object.
  /// </summary>
  public double X {
    set {
      geoengine_corePINVOKE.GTLDoubleVector_X_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GTLDoubleVector_X_get(swigCPtr);
      return ret;
    }
  }

  public double Y {
    set {
      geoengine_corePINVOKE.GTLDoubleVector_Y_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GTLDoubleVector_Y_get(swigCPtr);
      return ret;
    }
  }

  public double Z {
    set {
      geoengine_corePINVOKE.GTLDoubleVector_Z_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_corePINVOKE.GTLDoubleVector_Z_get(swigCPtr);
      return ret;
    }
  }
}

}
