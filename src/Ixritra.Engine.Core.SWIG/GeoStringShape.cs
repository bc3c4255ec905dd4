// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy for a native shape that receives vectors one at a time through Add.
/// </summary>
public class GeoStringShape : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public GeoStringShape(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GeoStringShape obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GeoStringShape() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_GeoStringShape(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Allocates a native shape and owns it, deleting it on Dispose.
  /// </summary>
  public GeoStringShape() : this(geoengine_corePINVOKE.new_GeoStringShape(), true) {
  }

  /// <summary>
  /// Virtual, so a subclass can intercept additions; passes the vector's pointer, or a zero pointer
  /// for null, to the native Add.
  /// </summary>
  public virtual void Add(GTLDoubleVector vector) {
    geoengine_corePINVOKE.GeoStringShape_Add(swigCPtr, GTLDoubleVector.getCPtr(vector));
  }
}

}
