/*
 * Holds a pointer to a native BF_Table and frees it once, on Dispose or finalization, but only
 * when this wrapper owns it. The parameterless constructor allocates a new table and owns it; the
 * pointer constructor owns it only when cMemoryOwn is true.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native BF_Table; the values live on the native side.
/// </summary>
public class BF_Table : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public BF_Table(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(BF_Table obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BF_Table() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle zeroed after it, so a later
  /// Dispose, including the finalizer's, deletes nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_BF_Table(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public BF_Table() : this(geoengine_corePINVOKE.new_BF_Table(), true) {
  }

}

}
