/*
 * Holds a pointer to a native DB_INFO_JOIN, with no fields exposed. The parameterless constructor
 * allocates and owns a new one; Dispose or the finalizer frees an owned pointer once.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class DB_INFO_JOIN : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public DB_INFO_JOIN(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(DB_INFO_JOIN obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DB_INFO_JOIN() {
    Dispose();
  }

  /// <summary>
  /// Zeroing the handle makes later calls skip the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_DB_INFO_JOIN(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public DB_INFO_JOIN() : this(geoengine_corePINVOKE.new_DB_INFO_JOIN(), true) {
  }

}

}
