namespace Ixritra.SWIG.Geolib {
 using System;
 using System.Runtime.InteropServices;

 /// <summary>
 /// Non-owning proxy for a native bit list. Release it with Destroy.
 /// </summary>
 public class IBitList : IDisposable {
   private HandleRef swigCPtr;
   protected bool swigCMemOwn;

   public IBitList(IntPtr cPtr, bool cMemoryOwn) {
     swigCMemOwn = cMemoryOwn;
     swigCPtr = new HandleRef(this, cPtr);
   }

   public static HandleRef getCPtr(IBitList obj) {
     return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
   }

   /// <summary>
   /// Same rule as the other proxies: an owning instance throws rather than freeing anything.
   /// </summary>
   public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Create a blank bitlist. Ready to use. Initialized to FALSE. Bits size is rounded up to the next quad boundary.
  /// </summary>
  public static IBitList ipCreate(int arg0) {
    // The requested size is rounded up, so lSize can exceed the byte count that arg0 bits would
    // need.
    IntPtr cPtr = geolibPINVOKE.IBitList_ipCreate__SWIG_0(arg0);
    IBitList ret = (cPtr == IntPtr.Zero) ? null : new IBitList(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Create a bitlist from a buffer file object. The buffer file contains a previously serialized (saved) bitlist.
  /// </summary>
  public static IBitList ipCreate(IBF arg0) {
    // arg0 must be positioned at data written by sSerial. A null return means reading it failed.
    IntPtr cPtr = geolibPINVOKE.IBitList_ipCreate__SWIG_1(IBF.getCPtr(arg0));
    IBitList ret = (cPtr == IntPtr.Zero) ? null : new IBitList(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Compare two bitlists. Return TRUE if identical.
  /// </summary>
  public virtual bool bCompare(IBitList arg0) {
    bool ret = geolibPINVOKE.IBitList_bCompare(swigCPtr, getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Get the specified item's value.
  /// </summary>
  public virtual bool bGetItemValue(int arg0) {
    bool ret = geolibPINVOKE.IBitList_bGetItemValue(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Combine two variables into this variable. This variable should be initialized.
  /// </summary>
  public virtual void Combine(IBitList arg0, IBitList arg1, BITLIST_COMBINE arg2) {
    // This list receives the result and must already be created. arg0 and arg1 are the operands,
    // and the enum is passed as an integer.
    geolibPINVOKE.IBitList_Combine(swigCPtr, getCPtr(arg0), getCPtr(arg1), (int)arg2);
  }

  /// <summary>
  /// Copy the data from the 'arg0' BitList to the 'this' BitList. You need to ensure that the size of the lists are the same.
  /// </summary>
  public virtual void Copy(IBitList arg0) {
    // Sizes are not checked here, so the caller must match the lengths.
    geolibPINVOKE.IBitList_Copy__SWIG_0(swigCPtr, getCPtr(arg0));
  }

  /// <summary>
  /// Copy data from a RankList to this BitList - all items &gt; rank 0 will be set to true in this BitList. Bitlist size is set to the RankList size.
  /// </summary>
  public virtual void Copy(IRankList arg0) {
    geolibPINVOKE.IBitList_Copy__SWIG_1(swigCPtr, IRankList.getCPtr(arg0));
  }

  /// <summary>
  /// Destroy the bitlist.
  /// </summary>
  public virtual void Destroy() {
    geolibPINVOKE.IBitList_Destroy(swigCPtr);
  }

  /// <summary>
  /// Invert a bitlist.
  /// </summary>
  public virtual void Invert() {
    geolibPINVOKE.IBitList_Invert(swigCPtr);
  }

  /// <summary>
  /// Keep the first N items in the list, clear the rest, preserve list size.
  /// </summary>
  public virtual void KeepFirst(int arg0) {
    geolibPINVOKE.IBitList_KeepFirst(swigCPtr, arg0);
  }

  /// <summary>
  /// Count the number of TRUE values in the bitlist.
  /// </summary>
  public virtual int lCount() {
    int ret = geolibPINVOKE.IBitList_lCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Find first occurrence of value.
  /// </summary>
  public virtual int lFind(int arg0, bool arg1) {
    // arg0 is the index to start searching from and arg1 the value to look for.
    int ret = geolibPINVOKE.IBitList_lFind(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Get the size of the bitlist.
  /// </summary>
  public virtual int lLength() {
    int ret = geolibPINVOKE.IBitList_lLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Pad bitlist to new size. New size must be larger than current size.
  /// </summary>
  public virtual int lPadItems(int arg0) {
    // Only growth is allowed; the new size must be larger than the current one.
    int ret = geolibPINVOKE.IBitList_lPadItems(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Set all the values in the bitlist to the specified value.
  /// </summary>
  public virtual void SetAllValues(bool arg0) {
    geolibPINVOKE.IBitList_SetAllValues(swigCPtr, arg0);
  }

  /// <summary>
  /// Set a bit.
  /// </summary>
  public virtual void SetItemValue(int arg0, bool arg1) {
    geolibPINVOKE.IBitList_SetItemValue(swigCPtr, arg0, arg1);
  }

  /// <summary>
  /// Serialize a bitlist out to a buffer file.
  /// </summary>
  public virtual short sSerial(IBF arg0) {
    short ret = geolibPINVOKE.IBitList_sSerial(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Set the length of the bitlist.
  /// </summary>
  public virtual short sSetLength(int arg0) {
    short ret = geolibPINVOKE.IBitList_sSetLength(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Return size in bytes of allocated bit array.
  /// </summary>
  public virtual int lSize() {
    int ret = geolibPINVOKE.IBitList_lSize(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns pointer to internal bit field. Do not change size of field after calling this function - use sSetLength.
  /// If you want to hold the pointer you must call sSetLength to change its size.
  /// </summary>
  public virtual uint[] pulGetBits() {
    // Native memory is returned as a managed array, so changes made to it are not known to write
    // back to the list.
    uint[] ret = geolibPINVOKE.IBitList_pulGetBits(swigCPtr);
    return ret;
  }

  public virtual void CopyBytes(byte[] bits) {
    geolibPINVOKE.IBitList_CopyBytes(swigCPtr, bits);
  }

  public virtual void SetMMX(bool arg0) {
    geolibPINVOKE.IBitList_SetMMX(swigCPtr, arg0);
  }

  public virtual bool bGetMMX() {
    bool ret = geolibPINVOKE.IBitList_bGetMMX(swigCPtr);
    return ret;
  }

  public delegate void sSortedIterateCallback(IntPtr p1, int p2, IntPtr p3);
  /// <summary>
  /// The callback is invoked from native code, so keep the delegate referenced until the call
  /// returns.
  /// </summary>
  public virtual void SortedIterate(int[] arg0, IntPtr arg1, IBitList.sSortedIterateCallback arg2) {
    geolibPINVOKE.IBitList_SortedIterate(swigCPtr, arg0, arg1, arg2);
  }

 }

}
