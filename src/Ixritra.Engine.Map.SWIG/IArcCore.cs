/*
 * Wraps a native core object behind a managed handle and provides static entry points plus
 * per-instance queries, each forwarded to geoengine_mapPINVOKE. ipGlobal is the only factory here.
 * It returns a non-owning wrapper, or null when the native side returns a zero pointer. The
 * instance methods then pass the stored handle back to native code, and other wrappers in this
 * namespace receive an IArcCore through getCPtr.
 */
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

public class IArcCore : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call is using the pointer.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IArcCore(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(IArcCore obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// An owning wrapper clears its flag and then throws here, so a second call zeroes the handle.
  /// Wrappers from ipGlobal are non-owning and only get their handle zeroed.
  /// </summary>
  public virtual void Dispose() {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IArcCore ipGlobal(ref int erefLicType, bool bRegisterError) {
    IntPtr cPtr = geoengine_mapPINVOKE.IArcCore_ipGlobal(ref erefLicType, bRegisterError);
    IArcCore ret = (cPtr == IntPtr.Zero) ? null : new IArcCore(cPtr, false);
    return ret;
  }

  public static void EnableDisable(bool bEnable) {
    geoengine_mapPINVOKE.IArcCore_EnableDisable(bEnable);
  }

  public static void Release() {
    geoengine_mapPINVOKE.IArcCore_Release();
  }

  public virtual IArcCore.ARC_LICENSE_TYPES eLicType() {
    IArcCore.ARC_LICENSE_TYPES ret = (IArcCore.ARC_LICENSE_TYPES)geoengine_mapPINVOKE.IArcCore_eLicType(swigCPtr);
    return ret;
  }

  public virtual string strCurrentVersion() {
    string ret = geoengine_mapPINVOKE.IArcCore_strCurrentVersion(swigCPtr);
    return ret;
  }

  public virtual IntPtr hGethAP() {
    IntPtr ret = geoengine_mapPINVOKE.IArcCore_hGethAP(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The prefixed members take 0 through 5 in order, and each short alias equals its prefixed name,
  /// so DESKTOPENGINE is 1 and ARCSERVER is 5. eLicType casts the native int without checking that
  /// it falls in that range.
  /// </summary>
  public enum ARC_LICENSE_TYPES {
    ARC_LICENSE_ENGINENOTPRESENT,
    ARC_LICENSE_DESKTOPENGINE,
    ARC_LICENSE_ARCVIEW,
    ARC_LICENSE_ARCEDITOR,
    ARC_LICENSE_ARCINFO,
    ARC_LICENSE_ARCSERVER,
    DESKTOPENGINE = ARC_LICENSE_DESKTOPENGINE,
    ARCVIEW = ARC_LICENSE_ARCVIEW,
    ARCEDITOR = ARC_LICENSE_ARCEDITOR,
    ARCINFO = ARC_LICENSE_ARCINFO,
    ARCSERVER = ARC_LICENSE_ARCSERVER,
  }

}

}
