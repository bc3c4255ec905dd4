/*
 * Wraps one native object behind a HandleRef and forwards each instance method to a geolibPINVOKE
 * entry point of the same name, passing its own handle first and unwrapping other wrapper
 * arguments through their static getCPtr. The static factories ask native code for a new object
 * and wrap the pointer with ownership turned off. Dispose on those wrappers therefore only forgets
 * the pointer, and releasing the native object is the separate Destroy call. Most methods return
 * the native short result unchanged, and sClipArea is the only one here that also checks for a
 * pending native exception.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IPLY : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable for the garbage
  /// collector until each native call that receives it returns. Only Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose throws instead of clearing the handle; both factories in this class pass
  /// false.
  /// </summary>
  protected bool swigCMemOwn;

  public IPLY(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPLY obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer rather than a
    // managed NullReferenceException being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    // Locking on the instance keeps two concurrent Dispose calls from acting on the same handle at
    // once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before throwing, so a second Dispose skips this branch. Example:
          // the first call throws MethodAccessException with the handle still set, and the second
          // call resets the handle to zero.
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This is reached even when the handle was already zero, so repeated Dispose calls return
      // quietly.
      GC.SuppressFinalize(this);
    }
  }

  public static IPLY ipCreateFromSerializedSource(IBF arg0) {
    IntPtr cPtr = geolibPINVOKE.IPLY_ipCreateFromSerializedSource(IBF.getCPtr(arg0));
    // A zero native pointer yields null instead of a wrapper, so callers have to check the result
    // before use.
    IPLY ret = (cPtr == IntPtr.Zero) ? null : new IPLY(cPtr, false);
    return ret;
  }

  public static IPLY ipCreate() {
    IntPtr cPtr = geolibPINVOKE.IPLY_ipCreate();
    IPLY ret = (cPtr == IntPtr.Zero) ? null : new IPLY(cPtr, false);
    return ret;
  }

  public static short sDummyClippedVVs(IVV arg0, IVV arg1, IVV arg2, short arg3) {
    short ret = geolibPINVOKE.IPLY_sDummyClippedVVs(IVV.getCPtr(arg0), IVV.getCPtr(arg1), IVV.getCPtr(arg2), arg3);
    return ret;
  }

  public virtual void Destroy() {
    // The current handle is passed, and swigCPtr is left as it was, so after Destroy the wrapper
    // still holds the same pointer value and any later method call sends that value back to native
    // code.
    geolibPINVOKE.IPLY_Destroy(swigCPtr);
  }

  public virtual bool bEmpty() {
    bool ret = geolibPINVOKE.IPLY_bEmpty(swigCPtr);
    return ret;
  }

  public virtual short sArea(double[] arg0) {
    short ret = geolibPINVOKE.IPLY_sArea(swigCPtr, arg0);
    return ret;
  }

  public virtual short sChangeIPJ(IIPJ arg0) {
    short ret = geolibPINVOKE.IPLY_sChangeIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sClipArea(bool arg0, GS_D2AREA arg1, IPPLY arg2, SWIGTYPE_p_PLY_CLIP arg3) {
    short ret = geolibPINVOKE.IPLY_sClipArea(swigCPtr, arg0, GS_D2AREA.getCPtr(arg1), IPPLY.getCPtr(arg2), SWIGTYPE_p_PLY_CLIP.getCPtr(arg3));
    // Native code can record an exception during the call. It is rethrown here as a managed
    // exception after the status is captured, so the short result never reaches the caller in that
    // case.
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sClipLineIntXY(GS_D2LINE arg0, IVV arg1, IVV arg2, short[] arg3) {
    short ret = geolibPINVOKE.IPLY_sClipLineIntXY(swigCPtr, GS_D2LINE.getCPtr(arg0), IVV.getCPtr(arg1), IVV.getCPtr(arg2), arg3);
    return ret;
  }

  public virtual short sClipLineInt(GS_D2LINE arg0, IVV arg1, short[] arg2) {
    short ret = geolibPINVOKE.IPLY_sClipLineInt(swigCPtr, GS_D2LINE.getCPtr(arg0), IVV.getCPtr(arg1), arg2);
    return ret;
  }

  public virtual short sClipLinePieces(GS_D2LINE arg0, IVV arg1) {
    short ret = geolibPINVOKE.IPLY_sClipLinePieces(swigCPtr, GS_D2LINE.getCPtr(arg0), IVV.getCPtr(arg1));
    return ret;
  }

  public virtual short sClipLineStatus(GS_D2LINE arg0, SWIGTYPE_p_PLY_LINE arg1) {
    short ret = geolibPINVOKE.IPLY_sClipLineStatus(swigCPtr, GS_D2LINE.getCPtr(arg0), SWIGTYPE_p_PLY_LINE.getCPtr(arg1));
    return ret;
  }

  public virtual short sClipPLY(IPLY arg0, IPPLY arg1, SWIGTYPE_p_PLY_CLIP arg2) {
    short ret = geolibPINVOKE.IPLY_sClipPLY(swigCPtr, IPLY.getCPtr(arg0), IPPLY.getCPtr(arg1), SWIGTYPE_p_PLY_CLIP.getCPtr(arg2));
    return ret;
  }

  public virtual short sClipPointVV(IVV arg0, IVV arg1, IVV arg2) {
    short ret = geolibPINVOKE.IPLY_sClipPointVV(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1), IVV.getCPtr(arg2));
    return ret;
  }

  public virtual short sClipPoint(double arg0, double arg1) {
    short ret = geolibPINVOKE.IPLY_sClipPoint(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sCopy(IPLY arg0) {
    short ret = geolibPINVOKE.IPLY_sCopy(swigCPtr, IPLY.getCPtr(arg0));
    return ret;
  }

  public virtual short sExtent(GS_D2AREA arg0) {
    short ret = geolibPINVOKE.IPLY_sExtent(swigCPtr, GS_D2AREA.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetIPJ(IIPJ arg0) {
    short ret = geolibPINVOKE.IPLY_sGetIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sLoadTable(string arg0) {
    short ret = geolibPINVOKE.IPLY_sLoadTable(swigCPtr, arg0);
    return ret;
  }

  public virtual short sLoadVV(IVV arg0, IVV arg1) {
    short ret = geolibPINVOKE.IPLY_sLoadVV(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1));
    return ret;
  }

  public virtual short sRectangle(GS_D2AREA arg0) {
    short ret = geolibPINVOKE.IPLY_sRectangle(swigCPtr, GS_D2AREA.getCPtr(arg0));
    return ret;
  }

  public virtual short sRotate(double arg0, double arg1, double arg2) {
    short ret = geolibPINVOKE.IPLY_sRotate(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sSaveTable(string arg0) {
    short ret = geolibPINVOKE.IPLY_sSaveTable(swigCPtr, arg0);
    return ret;
  }

  public virtual short sScaleTrans(GS_D4MATRIX arg0) {
    short ret = geolibPINVOKE.IPLY_sScaleTrans(swigCPtr, GS_D4MATRIX.getCPtr(arg0));
    return ret;
  }

  public virtual short sSerial(IBF arg0) {
    short ret = geolibPINVOKE.IPLY_sSerial(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  public virtual short sSetIPJ(IIPJ arg0) {
    short ret = geolibPINVOKE.IPLY_sSetIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sThin(double arg0) {
    short ret = geolibPINVOKE.IPLY_sThin(swigCPtr, arg0);
    return ret;
  }

  public virtual short sUnLoadVV(IVV arg0, IVV arg1) {
    short ret = geolibPINVOKE.IPLY_sUnLoadVV(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1));
    return ret;
  }

  public virtual short sWriteXML(IXml arg0) {
    short ret = geolibPINVOKE.IPLY_sWriteXML(swigCPtr, IXml.getCPtr(arg0));
    return ret;
  }
}
}
