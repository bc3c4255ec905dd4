// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Library.SWIG {

using System;
using System.Runtime.InteropServices;

public class IDU : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this proxy, so the proxy stays alive for the duration of
  /// each P/Invoke call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDU(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDU obj) {
    // A null proxy is passed to native code as a zero pointer rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer frees the native object only when Dispose was not called first, because Dispose
  /// zeroes the handle.
  /// </summary>
  ~IDU() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before delete_IDU and the handle is zeroed afterwards,
          // so a second Dispose or a later finalizer does nothing.
          swigCMemOwn = false;
          geoguilibPINVOKE.delete_IDU(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static short sRunRangrid(IDB ipDB, string pcX, string pcY, string pcZ, string pcControl, string pcGrid) {
    // The native short status is returned unchanged; the IDB proxy's pointer is passed through
    // getCPtr.
    short ret = geoguilibPINVOKE.IDU_sRunRangrid(IDB.getCPtr(ipDB), pcX, pcY, pcZ, pcControl, pcGrid);
    return ret;
  }

  public static short sRemoveMaskedRows(IDB ipDB, int lLine, int lMask) {
    short ret = geoguilibPINVOKE.IDU_sRemoveMaskedRows(IDB.getCPtr(ipDB), lLine, lMask);
    return ret;
  }

  public static short sSampleGrid(IDB ipDB, int lLine, int lX, int lY, int lZ, string pcGrid) {
    short ret = geoguilibPINVOKE.IDU_sSampleGrid(IDB.getCPtr(ipDB), lLine, lX, lY, lZ, pcGrid);
    return ret;
  }
}

}
