/*
 * Extends IOBJ with two native message handlers. Each passes this layer's swigCPtr and the handler
 * arguments to geolibPINVOKE and returns the resulting bool.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IOBJ_MSG : IOBJ {
  private HandleRef swigCPtr;

  /// <summary>
  /// IOBJ receives the pointer converted by IOBJ_MSG_SWIGUpcast, and this layer keeps the original
  /// for its own calls.
  /// </summary>
  public IOBJ_MSG(IntPtr cPtr, bool cMemoryOwn) : base(geolibPINVOKE.IOBJ_MSG_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(IOBJ_MSG obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual bool bHandleCmdMessage_MSG(uint lID, int lCode, IntPtr pInfo, IntPtr pData) {
    bool ret = geolibPINVOKE.IOBJ_MSG_bHandleCmdMessage_MSG(swigCPtr, lID, lCode, pInfo, pData);
    return ret;
  }

  /// <summary>
  /// WPARAM and LPARAM travel as pointer wrappers. After the call, a pending native exception is
  /// rethrown; bHandleCmdMessage_MSG makes no such check.
  /// </summary>
  public virtual bool bHandleWinMessage_MSG(uint lID, SWIGTYPE_p_WPARAM WInfo, SWIGTYPE_p_LPARAM LInfo) {
    bool ret = geolibPINVOKE.IOBJ_MSG_bHandleWinMessage_MSG(swigCPtr, lID, SWIGTYPE_p_WPARAM.getCPtr(WInfo), SWIGTYPE_p_LPARAM.getCPtr(LInfo));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
