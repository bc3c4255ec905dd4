// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds only lifetime members. IGeoSurfaceModel.ipCreateComputeIntersections hands out non-owning
/// instances, which sDoesItemIntersectWith and sIsItemBetweenOrIntersectsAny then take as
/// arguments.
/// </summary>
public class IGeoSurfaceComputeIntersections : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IGeoSurfaceComputeIntersections(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IGeoSurfaceComputeIntersections obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGeoSurfaceComputeIntersections() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning proxy reaches the native delete. Non-owning ones just have their handle
        // zeroed.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_IGeoSurfaceComputeIntersections(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void Destroy() {
    // swigCPtr stays set after this native call.
    geoengine_corePINVOKE.IGeoSurfaceComputeIntersections_Destroy(swigCPtr);
  }
}

}
