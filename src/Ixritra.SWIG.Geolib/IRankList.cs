/*
 * Wraps a native list object sized by the int given to ipCreate, forwarding item reads and writes,
 * whole-list operations and sorting to geolibPINVOKE. Compare, Copy, Combine and Overwrite unwrap
 * their IRankList arguments with getCPtr, so a null argument reaches native code as a zero
 * pointer. Many methods return void, so no status from those calls reaches the caller.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IRankList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose throws instead of clearing the handle; ipCreate passes false.
  /// </summary>
  protected bool swigCMemOwn;

  public IRankList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IRankList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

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

  public static IRankList ipCreate(int arg0) {
    // A zero native pointer gives null, so a failed create shows up only as a null result.
    IntPtr cPtr = geolibPINVOKE.IRankList_ipCreate(arg0);
    IRankList ret = (cPtr == IntPtr.Zero) ? null : new IRankList(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IRankList_Destroy(swigCPtr);
  }

  public virtual bool Compare(IRankList arg0) {
    bool ret = geolibPINVOKE.IRankList_Compare(swigCPtr, IRankList.getCPtr(arg0));
    return ret;
  }

  public virtual void Copy(IRankList arg0) {
    geolibPINVOKE.IRankList_Copy(swigCPtr, IRankList.getCPtr(arg0));
  }

  public virtual void SetAllValues(float arg0) {
    geolibPINVOKE.IRankList_SetAllValues(swigCPtr, arg0);
  }

  public virtual void Clear() {
    geolibPINVOKE.IRankList_Clear(swigCPtr);
  }

  public virtual int Count() {
    int ret = geolibPINVOKE.IRankList_Count(swigCPtr);
    return ret;
  }

  public virtual int Length() {
    int ret = geolibPINVOKE.IRankList_Length(swigCPtr);
    return ret;
  }

  public virtual short sSetLength(int arg0) {
    short ret = geolibPINVOKE.IRankList_sSetLength(swigCPtr, arg0);
    return ret;
  }

  public virtual void SetOptimized(bool arg0) {
    geolibPINVOKE.IRankList_SetOptimized(swigCPtr, arg0);
  }

  public virtual bool bGetOptimized() {
    bool ret = geolibPINVOKE.IRankList_bGetOptimized(swigCPtr);
    return ret;
  }

  public virtual float GetItemValue(int arg0) {
    // The index is forwarded as given, with no range check against Count or Length in this
    // wrapper.
    float ret = geolibPINVOKE.IRankList_GetItemValue(swigCPtr, arg0);
    return ret;
  }

  public virtual void SetItemValue(int arg0, float arg1) {
    geolibPINVOKE.IRankList_SetItemValue(swigCPtr, arg0, arg1);
  }

  public virtual void Normalize() {
    geolibPINVOKE.IRankList_Normalize(swigCPtr);
  }

  public static void SequenceFloat(float[] arg0, float[] arg1, float[] arg2, float[] arg3, float[] arg4, int arg5) {
    // Static, so it needs no list instance; all five arrays and the int go straight to native
    // code.
    geolibPINVOKE.IRankList_SequenceFloat(arg0, arg1, arg2, arg3, arg4, arg5);
  }

  public virtual void BoundingSearch(float[] arg0, float arg1, float arg2, float arg3, float arg4) {
    geolibPINVOKE.IRankList_BoundingSearch(swigCPtr, arg0, arg1, arg2, arg3, arg4);
  }

  public virtual void Combine(IRankList arg0, IRankList arg1, float arg2, float arg3) {
    geolibPINVOKE.IRankList_Combine(swigCPtr, IRankList.getCPtr(arg0), IRankList.getCPtr(arg1), arg2, arg3);
  }

  public virtual void Overwrite(IRankList arg0) {
    geolibPINVOKE.IRankList_Overwrite(swigCPtr, IRankList.getCPtr(arg0));
  }

  public virtual void Mask(IBitList arg0) {
    // The IBitList wrapper is unwrapped through its own getCPtr, and null becomes a zero handle.
    geolibPINVOKE.IRankList_Mask(swigCPtr, IBitList.getCPtr(arg0));
  }

  public virtual void Modify(float[] arg0) {
    geolibPINVOKE.IRankList_Modify(swigCPtr, arg0);
  }

  public virtual short Trim(int arg0) {
    short ret = geolibPINVOKE.IRankList_Trim(swigCPtr, arg0);
    return ret;
  }

  public virtual short SortIndex(int[] arg0, float[] arg1) {
    // Both arrays are passed for native code to read or fill, and the short result is returned
    // unchanged.
    short ret = geolibPINVOKE.IRankList_SortIndex(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual void SortedIterate(int[] arg0, int[] arg1) {
    geolibPINVOKE.IRankList_SortedIterate(swigCPtr, arg0, arg1);
  }
}
}
