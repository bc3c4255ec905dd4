// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.GUI.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Proxies a native object from the geoguilibPINVOKE library rather than the map library used by
/// the other proxies. It holds one pointer and exposes only Name.
/// </summary>
public class GPDocument : IDisposable {
  /// <summary>
  /// HandleRef to the native object; it keeps the wrapper alive across native calls and is zeroed
  /// by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public GPDocument(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GPDocument obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GPDocument() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete and the handle zeroed after, so a second Dispose
        // deletes nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoguilibPINVOKE.delete_GPDocument(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GPDocument() : this(geoguilibPINVOKE.new_GPDocument(), true) {
  }

  public string Name {
    set {
      geoguilibPINVOKE.GPDocument_Name_set(swigCPtr, value);
    }
    get {
      // Every get marshals a new managed string; nothing is cached on the managed side.
      string ret = geoguilibPINVOKE.GPDocument_Name_get(swigCPtr);
      return ret;
    }
  }
}

}
