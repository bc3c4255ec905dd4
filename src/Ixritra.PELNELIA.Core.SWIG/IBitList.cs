/*
 * Wraps a native bit list behind a managed handle. The two static ipCreate overloads obtain a
 * native pointer from ixritra_pelneliaPINVOKE and wrap it. Every instance method forwards that
 * pointer and its arguments to a matching entry point and returns the native result unchanged.
 * Lists pass one another by handle, so Combine, Copy and bCompare work on two or three native
 * objects at once. Factory-made wrappers never own their memory, so the native object is released
 * through Destroy, not Dispose.
 */
namespace Ixritra.PELNELIA.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IBitList : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper cannot be collected while a call
  /// that uses the pointer is running; it is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when the constructor was told the wrapper owns the native object; both factories
  /// pass false.
  /// </summary>
  protected bool swigCMemOwn;

  public IBitList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so passing null to Combine, Copy or bCompare hands a
  /// null native pointer to the interop call.
  /// </summary>
  public static HandleRef getCPtr(IBitList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// lock(this) serialises concurrent calls. If the handle is set and ownership is true, the flag
  /// is cleared and MethodAccessException is thrown before the handle is reset, so the first call
  /// fails and a second one only zeroes the handle. A non-owning wrapper just has its handle
  /// zeroed, and the native list stays allocated.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IBitList ipCreate(int arg0) {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IBitList_ipCreate__SWIG_0(arg0);
    // A zero native pointer becomes null, so callers must check the result before use.
    IBitList ret = (cPtr == IntPtr.Zero) ? null : new IBitList(cPtr, false);
    return ret;
  }

  public static IBitList ipCreate(Ixritra.Engine.Core.SWIG.IBF arg0) {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IBitList_ipCreate__SWIG_1(Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0));
    IBitList ret = (cPtr == IntPtr.Zero) ? null : new IBitList(cPtr, false);
    return ret;
  }

  public virtual bool bCompare(IBitList arg0) {
    bool ret = ixritra_pelneliaPINVOKE.IBitList_bCompare(swigCPtr, IBitList.getCPtr(arg0));
    return ret;
  }

  public virtual bool bGetItemValue(int arg0) {
    bool ret = ixritra_pelneliaPINVOKE.IBitList_bGetItemValue(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// arg2 is cast to int, so any BITLIST_COMBINE value, named or not, reaches native code
  /// unchanged.
  /// </summary>
  public virtual void Combine(IBitList arg0, IBitList arg1, BITLIST_COMBINE arg2) {
    ixritra_pelneliaPINVOKE.IBitList_Combine(swigCPtr, IBitList.getCPtr(arg0), IBitList.getCPtr(arg1), (int)arg2);
  }

  public virtual void Copy(IBitList arg0) {
    ixritra_pelneliaPINVOKE.IBitList_Copy__SWIG_0(swigCPtr, IBitList.getCPtr(arg0));
  }

  public virtual void Copy(IRankList arg0) {
    ixritra_pelneliaPINVOKE.IBitList_Copy__SWIG_1(swigCPtr, IRankList.getCPtr(arg0));
  }

  /// <summary>
  /// Passes the current handle, so it has to run before Dispose, which sets that handle to zero.
  /// </summary>
  public virtual void Destroy() {
    ixritra_pelneliaPINVOKE.IBitList_Destroy(swigCPtr);
  }

  public virtual void Invert() {
    ixritra_pelneliaPINVOKE.IBitList_Invert(swigCPtr);
  }

  public virtual void KeepFirst(int arg0) {
    ixritra_pelneliaPINVOKE.IBitList_KeepFirst(swigCPtr, arg0);
  }

  public virtual int lCount() {
    int ret = ixritra_pelneliaPINVOKE.IBitList_lCount(swigCPtr);
    return ret;
  }

  public virtual int lFind(int arg0, bool arg1) {
    int ret = ixritra_pelneliaPINVOKE.IBitList_lFind(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual int lLength() {
    int ret = ixritra_pelneliaPINVOKE.IBitList_lLength(swigCPtr);
    return ret;
  }

  public virtual int lPadItems(int arg0) {
    int ret = ixritra_pelneliaPINVOKE.IBitList_lPadItems(swigCPtr, arg0);
    return ret;
  }

  public virtual void SetAllValues(bool arg0) {
    ixritra_pelneliaPINVOKE.IBitList_SetAllValues(swigCPtr, arg0);
  }

  public virtual void SetItemValue(int arg0, bool arg1) {
    ixritra_pelneliaPINVOKE.IBitList_SetItemValue(swigCPtr, arg0, arg1);
  }

  public virtual short sSerial(Ixritra.Engine.Core.SWIG.IBF arg0) {
    short ret = ixritra_pelneliaPINVOKE.IBitList_sSerial(swigCPtr, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg0));
    return ret;
  }

  public virtual short sSetLength(int arg0) {
    short ret = ixritra_pelneliaPINVOKE.IBitList_sSetLength(swigCPtr, arg0);
    return ret;
  }

  public virtual int lSize() {
    int ret = ixritra_pelneliaPINVOKE.IBitList_lSize(swigCPtr);
    return ret;
  }

  public virtual uint[] pulGetBits() {
    uint[] ret = ixritra_pelneliaPINVOKE.IBitList_pulGetBits(swigCPtr);
    return ret;
  }

  public virtual void CopyBytes(byte[] bits) {
    ixritra_pelneliaPINVOKE.IBitList_CopyBytes(swigCPtr, bits);
  }

  public virtual void SetMMX(bool arg0) {
    ixritra_pelneliaPINVOKE.IBitList_SetMMX(swigCPtr, arg0);
  }

  public virtual bool bGetMMX() {
    bool ret = ixritra_pelneliaPINVOKE.IBitList_bGetMMX(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native side receives this as a function pointer; the delegate given to SortedIterate must
  /// stay reachable for as long as native code may call it.
  /// </summary>
  public delegate void sSortedIterateCallback(IntPtr p1, int p2, IntPtr p3);

  public virtual void SortedIterate(int[] arg0, IntPtr arg1, sSortedIterateCallback arg2) {
    ixritra_pelneliaPINVOKE.IBitList_SortedIterate(swigCPtr, arg0, arg1, arg2);
  }

}

}
