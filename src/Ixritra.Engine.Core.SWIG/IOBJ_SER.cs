/*
 * Root of the item hierarchy: holds the native pointer and the ownership flag, and forwards type,
 * reference and containment queries plus load and store calls. The serialization kind goes across
 * as its int value.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.Engine.Core.SWIG {

public class IOBJ_SER : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so derived wrappers such as IOBJ_ITEM test and clear the same flag in their Dispose.
  /// Only the constructor sets it.
  /// </summary>
  protected bool swigCMemOwn;

  public enum SEROBJ_TYPE {
    /// <summary>
    /// Numbered 0, 1 and 2 in this order; sLoad_SER and sStore_SER send that number.
    /// </summary>
    SEROBJ_TYPE_META,
    SEROBJ_TYPE_BF,
    SEROBJ_TYPE_SBF
  }

  public IOBJ_SER(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IOBJ_SER obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// As the root, this has no base Dispose to call. An owning wrapper throws on the first call, and
  /// the flag reset lets a second call zero the handle.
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

  public virtual bool bSupportType_SER() {
    bool ret = geoengine_corePINVOKE.IOBJ_SER_bSupportType_SER(swigCPtr);
    return ret;
  }

  public virtual bool bHasReferences_SER() {
    bool ret = geoengine_corePINVOKE.IOBJ_SER_bHasReferences_SER(swigCPtr);
    return ret;
  }

  public virtual bool bContained_SER() {
    bool ret = geoengine_corePINVOKE.IOBJ_SER_bContained_SER(swigCPtr);
    return ret;
  }

  public virtual short sLoad_SER(IOBJ_SER.SEROBJ_TYPE eType, IntPtr pObj) {
    short ret = geoengine_corePINVOKE.IOBJ_SER_sLoad_SER(swigCPtr, (int)eType, pObj);
    return ret;
  }

  public virtual short sStore_SER(IOBJ_SER.SEROBJ_TYPE eType, IntPtr pObj, bool bAskUser) {
    // bAskUser is passed to the native side unchanged, and the status short is returned as it is.
    short ret = geoengine_corePINVOKE.IOBJ_SER_sStore_SER(swigCPtr, (int)eType, pObj, bAskUser);
    return ret;
  }

}

}
