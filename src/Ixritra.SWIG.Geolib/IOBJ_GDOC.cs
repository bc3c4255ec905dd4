/*
 * Extends IOBJ_OVIEW with open, lock, commit, discard and close calls plus view management. The
 * constructor hands an upcast pointer to the base while this layer keeps its own, and Dispose
 * clears this layer before the bases. Enum arguments go out as their int values, and enum results
 * come back by casting the native int. Returned objects are wrapped as non-owning IOBJ_GP or
 * H_META wrappers, or null for a zero pointer. Views are added, removed, counted and iterated
 * through IOBJ_GVIEW pointers.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IOBJ_GDOC : IOBJ_OVIEW {
  private HandleRef swigCPtr;

  public IOBJ_GDOC(IntPtr cPtr, bool cMemoryOwn) : base(geolibPINVOKE.IOBJ_GDOC_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(IOBJ_GDOC obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Zeroes the GDOC-level pointer first, then base.Dispose clears the IOBJ_OVIEW pointer and each
  /// further base pointer in turn. An owning wrapper throws before any base is reached.
  /// </summary>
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

  /// <summary>
  /// Overrides IOBJ.Destroy to call the GDOC entry point with this layer's pointer, so a GDOC held
  /// as an IOBJ still reaches it.
  /// </summary>
  public override void Destroy() {
    geolibPINVOKE.IOBJ_GDOC_Destroy(swigCPtr);
  }

  /// <summary>
  /// Overrides the IOBJ_ITEM name query so that the name comes from the GDOC-level native entry
  /// point.
  /// </summary>
  public override string pcGetName_ITEM() {
    string ret = geolibPINVOKE.IOBJ_GDOC_pcGetName_ITEM(swigCPtr);
    return ret;
  }

  public virtual int lCountViews_GDOC() {
    int ret = geolibPINVOKE.IOBJ_GDOC_lCountViews_GDOC(swigCPtr);
    return ret;
  }

  /// <summary>
  /// ipOBJ wraps a native IOBJ_GVIEW** slot that the native side can write into. The int result is
  /// returned unchanged.
  /// </summary>
  public virtual int lIterateViews_GDOC(int lIndex, SWIGTYPE_p_p_IOBJ_GVIEW ipOBJ) {
    int ret = geolibPINVOKE.IOBJ_GDOC_lIterateViews_GDOC(swigCPtr, lIndex, SWIGTYPE_p_p_IOBJ_GVIEW.getCPtr(ipOBJ));
    return ret;
  }

  public virtual bool bOpen_GDOC() {
    bool ret = geolibPINVOKE.IOBJ_GDOC_bOpen_GDOC(swigCPtr);
    return ret;
  }

  public virtual bool bModified_GDOC() {
    bool ret = geolibPINVOKE.IOBJ_GDOC_bModified_GDOC(swigCPtr);
    return ret;
  }

  /// <summary>
  /// eOpenMode is sent as its ordinal: DOCUMENT_OPEN_READONLY as 0 and DOCUMENT_OPEN_READWRITE as
  /// 1. The returned short is the native status.
  /// </summary>
  public virtual short sOpenDocument_GDOC(DOCUMENT_OPEN_INFO pInfo, IOBJ_GDOC.DOCUMENT_OPEN_MODE eOpenMode, bool bAutoDelete) {
    short ret = geolibPINVOKE.IOBJ_GDOC_sOpenDocument_GDOC(swigCPtr, DOCUMENT_OPEN_INFO.getCPtr(pInfo), (int)eOpenMode, bAutoDelete);
    return ret;
  }

  public virtual short sCloseDocument_GDOC() {
    short ret = geolibPINVOKE.IOBJ_GDOC_sCloseDocument_GDOC(swigCPtr);
    return ret;
  }

  public virtual void SetCloseState_GDOC(IOBJ_GDOC.GDOC_CLOSE_STATE eCloseState) {
    geolibPINVOKE.IOBJ_GDOC_SetCloseState_GDOC(swigCPtr, (int)eCloseState);
  }

  /// <summary>
  /// The native int is cast back without a check: 0 gives GDOC_CLOSE_STATE_COMMIT and 1 gives
  /// GDOC_CLOSE_STATE_DISCARD. Any other number yields an unnamed enum value without an exception.
  /// </summary>
  public virtual IOBJ_GDOC.GDOC_CLOSE_STATE eCloseState_GDOC() {
    IOBJ_GDOC.GDOC_CLOSE_STATE ret = (IOBJ_GDOC.GDOC_CLOSE_STATE)geolibPINVOKE.IOBJ_GDOC_eCloseState_GDOC(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Uses the same unchecked cast, so for example 2 maps to GDOC_OPEN_STATE_READONLYCHANGE and 3 to
  /// GDOC_OPEN_STATE_GRIDREADONLY.
  /// </summary>
  public virtual IOBJ_GDOC.GDOC_OPEN_STATE eOpenState_GDOC() {
    IOBJ_GDOC.GDOC_OPEN_STATE ret = (IOBJ_GDOC.GDOC_OPEN_STATE)geolibPINVOKE.IOBJ_GDOC_eOpenState_GDOC(swigCPtr);
    return ret;
  }

  public virtual short sCommit_GDOC() {
    short ret = geolibPINVOKE.IOBJ_GDOC_sCommit_GDOC(swigCPtr);
    return ret;
  }

  public virtual short sDiscard_GDOC() {
    short ret = geolibPINVOKE.IOBJ_GDOC_sDiscard_GDOC(swigCPtr);
    return ret;
  }

  public virtual bool bLocked_GDOC() {
    bool ret = geolibPINVOKE.IOBJ_GDOC_bLocked_GDOC(swigCPtr);
    return ret;
  }

  public virtual short sLock_GDOC() {
    short ret = geolibPINVOKE.IOBJ_GDOC_sLock_GDOC(swigCPtr);
    return ret;
  }

  public virtual void UnLock_GDOC() {
    geolibPINVOKE.IOBJ_GDOC_UnLock_GDOC(swigCPtr);
  }

  public virtual IntPtr hGetCore_GDOC() {
    IntPtr ret = geolibPINVOKE.IOBJ_GDOC_hGetCore_GDOC(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns null for a zero native pointer. Otherwise each call builds a new non-owning IOBJ_GP,
  /// so two results are never the same managed reference even when they wrap one native object.
  /// </summary>
  public virtual IOBJ_GP ipGetProjectOBJ_GDOC() {
    IntPtr cPtr = geolibPINVOKE.IOBJ_GDOC_ipGetProjectOBJ_GDOC(swigCPtr);
    IOBJ_GP ret = (cPtr == IntPtr.Zero) ? null : new IOBJ_GP(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The three arrays are handed to native code along with hIPJ, and the int result is returned
  /// without interpretation.
  /// </summary>
  public virtual int lFilterXYZ_GDOC(double[] pdX, double[] pdY, double[] pdZ, SWIGTYPE_p_H_IPJ hIPJ) {
    int ret = geolibPINVOKE.IOBJ_GDOC_lFilterXYZ_GDOC(swigCPtr, pdX, pdY, pdZ, SWIGTYPE_p_H_IPJ.getCPtr(hIPJ));
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper, like the IOBJ results, or null for a zero pointer.
  /// SetViewMETA_GDOC passes the same wrapper type back as its native pointer.
  /// </summary>
  public virtual SWIGTYPE_p_H_META hGetViewMETA_GDOC() {
    IntPtr cPtr = geolibPINVOKE.IOBJ_GDOC_hGetViewMETA_GDOC(swigCPtr);
    SWIGTYPE_p_H_META ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_META(cPtr, false);
    return ret;
  }

  public virtual void SetViewMETA_GDOC(SWIGTYPE_p_H_META hMETA) {
    geolibPINVOKE.IOBJ_GDOC_SetViewMETA_GDOC(swigCPtr, SWIGTYPE_p_H_META.getCPtr(hMETA));
  }

  public virtual IntPtr hGetInternalCore_GDOC() {
    IntPtr ret = geolibPINVOKE.IOBJ_GDOC_hGetInternalCore_GDOC(swigCPtr);
    return ret;
  }

  /// <summary>
  /// AddView_GDOC and RemoveView_GDOC pass the view's pointer through IOBJ_GVIEW.getCPtr.
  /// </summary>
  public virtual void AddView_GDOC(IOBJ_GVIEW ipOBJ) {
    geolibPINVOKE.IOBJ_GDOC_AddView_GDOC(swigCPtr, IOBJ_GVIEW.getCPtr(ipOBJ));
  }

  public virtual void RemoveView_GDOC(IOBJ_GVIEW ipOBJ) {
    geolibPINVOKE.IOBJ_GDOC_RemoveView_GDOC(swigCPtr, IOBJ_GVIEW.getCPtr(ipOBJ));
  }

  /// <summary>
  /// The members of these enums take default values counting up from 0. Those values are what the
  /// int casts in this class send to and read from native code.
  /// </summary>
  public enum DOCUMENT_OPEN_MODE {
    DOCUMENT_OPEN_READONLY,
    DOCUMENT_OPEN_READWRITE
  }

  public enum GDOC_CLOSE_STATE {
    GDOC_CLOSE_STATE_COMMIT,
    GDOC_CLOSE_STATE_DISCARD
  }

  public enum GDOC_OPEN_STATE {
    GDOC_OPEN_STATE_READWRITE,
    GDOC_OPEN_STATE_READONLY,
    GDOC_OPEN_STATE_READONLYCHANGE,
    GDOC_OPEN_STATE_GRIDREADONLY
  }

}

}
