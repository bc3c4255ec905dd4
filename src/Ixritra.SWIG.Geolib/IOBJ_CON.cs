/*
 * Wraps a native interface outside the IOBJ hierarchy. It holds its own handle and ownership flag,
 * and each method forwards swigCPtr to a geolibPINVOKE entry point. The two lookups return
 * non-owning IOBJ wrappers or null. The add, copy and delete calls pass the item's native pointer
 * and return the native short status unchanged.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IOBJ_CON : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when the constructor was told this wrapper owns the native object. In that case Dispose
  /// throws instead of releasing it.
  /// </summary>
  protected bool swigCMemOwn;

  public IOBJ_CON(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IOBJ_CON obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Follows the same pattern as the IOBJ family, but has no base to chain to. Owning wrappers
  /// throw. Others zero the handle, so a repeat call only suppresses finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void Destroy() {
    geolibPINVOKE.IOBJ_CON_Destroy(swigCPtr);
  }

  public virtual bool bOpen_CON() {
    bool ret = geolibPINVOKE.IOBJ_CON_bOpen_CON(swigCPtr);
    return ret;
  }

  public virtual short sOpen_CON() {
    short ret = geolibPINVOKE.IOBJ_CON_sOpen_CON(swigCPtr);
    return ret;
  }

  public virtual void Close_CON() {
    geolibPINVOKE.IOBJ_CON_Close_CON(swigCPtr);
  }

  /// <summary>
  /// ipObj wraps a native IOBJ** slot passed by pointer, so native code can write an IOBJ pointer
  /// into it. The int result is passed back as is.
  /// </summary>
  public virtual int lIterate_CON(int lIndex, SWIGTYPE_p_p_IOBJ ipObj) {
    int ret = geolibPINVOKE.IOBJ_CON_lIterate_CON(swigCPtr, lIndex, SWIGTYPE_p_p_IOBJ.getCPtr(ipObj));
    return ret;
  }

  /// <summary>
  /// Both lookups return null for a zero native pointer. Otherwise they return a non-owning IOBJ,
  /// which Dispose will not free.
  /// </summary>
  public virtual IOBJ ipFind_CON(string pcName) {
    IntPtr cPtr = geolibPINVOKE.IOBJ_CON_ipFind_CON(swigCPtr, pcName);
    IOBJ ret = (cPtr == IntPtr.Zero) ? null : new IOBJ(cPtr, false);
    return ret;
  }

  public virtual IOBJ ipIdentifierSearch_CON(string pcIdentifier) {
    IntPtr cPtr = geolibPINVOKE.IOBJ_CON_ipIdentifierSearch_CON(swigCPtr, pcIdentifier);
    IOBJ ret = (cPtr == IntPtr.Zero) ? null : new IOBJ(cPtr, false);
    return ret;
  }

  public virtual bool bCanAdd_CON(IOBJ ipObj) {
    bool ret = geolibPINVOKE.IOBJ_CON_bCanAdd_CON(swigCPtr, IOBJ.getCPtr(ipObj));
    return ret;
  }

  public virtual short sAddCopy_CON(IOBJ ipObj) {
    short ret = geolibPINVOKE.IOBJ_CON_sAddCopy_CON(swigCPtr, IOBJ.getCPtr(ipObj));
    return ret;
  }

  public virtual short sAdd_CON(IOBJ ipObj) {
    short ret = geolibPINVOKE.IOBJ_CON_sAdd_CON(swigCPtr, IOBJ.getCPtr(ipObj));
    return ret;
  }

  public virtual short sDel_CON(IOBJ ipObj) {
    short ret = geolibPINVOKE.IOBJ_CON_sDel_CON(swigCPtr, IOBJ.getCPtr(ipObj));
    return ret;
  }

  public virtual short sAddLegacy_CON(IOBJ ipObj) {
    short ret = geolibPINVOKE.IOBJ_CON_sAddLegacy_CON(swigCPtr, IOBJ.getCPtr(ipObj));
    return ret;
  }

}

}
