/*
 * Wraps a native database object reached through geolibPINVOKE. Each instance holds a HandleRef to
 * the native pointer, and each instance method forwards that handle to a matching native entry
 * point, returning the result unchanged. Enums are cast to int, and other wrappers are turned into
 * raw handles by their getCPtr. Instances come from the static ipCreate or ipOpen, which yield
 * null when native code returns a zero pointer. Those wrappers are marked as not owning the native
 * object, so Dispose only forgets the pointer while Destroy releases the native side. The short
 * and int codes returned are not interpreted at this layer.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class IDB : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper cannot be collected while a native
  /// call using it is still running; Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for the native object; Dispose reads and clears it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The factories pass cMemoryOwn false; with true, Dispose throws instead of forgetting the
  /// pointer.
  /// </summary>
  public IDB(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDB obj) {
    // A null wrapper maps to a zero handle, so an absent wrapper argument reaches native code as a
    // zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    // Locking on the instance keeps two concurrent Dispose calls from both acting on the same
    // handle.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // There is no native destructor to call, so an owning wrapper clears its flag and throws,
        // leaving the handle set; a second Dispose then takes the non-owning path and zeroes it.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IDB ipCreate(string arg0, string arg1, string arg2, DB_MODE arg3, int arg4, int arg5, int arg6, int arg7, int arg8, int arg9, BF_COMPRESS arg10) {
    // The two enums travel as their int values; the string and int arguments pass through
    // untouched.
    IntPtr cPtr = geolibPINVOKE.IDB_ipCreate(arg0, arg1, arg2, (int)arg3, arg4, arg5, arg6, arg7, arg8, arg9, (int)arg10);
    // A zero pointer becomes null rather than an exception, so callers have to null-check the
    // result.
    IDB ret = (cPtr == IntPtr.Zero) ? null : new IDB(cPtr, false);
    return ret;
  }

  public static IDB ipOpen(string arg0, string arg1, string arg2, DB_MODE arg3) {
    // Same pattern as ipCreate: null on a zero pointer, otherwise a non-owning wrapper.
    IntPtr cPtr = geolibPINVOKE.IDB_ipOpen(arg0, arg1, arg2, (int)arg3);
    IDB ret = (cPtr == IntPtr.Zero) ? null : new IDB(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    // swigCPtr is left as it was, so only Dispose zeroes this wrapper's handle.
    geolibPINVOKE.IDB_Destroy(swigCPtr);
  }

  public virtual IntPtr pGetInternal() {
    // The raw pointer is returned unwrapped, so nothing in this class tracks or releases it.
    IntPtr ret = geolibPINVOKE.IDB_pGetInternal(swigCPtr);
    return ret;
  }

  public virtual int hGetXYZChan(DB_CHAN arg0) {
    int ret = geolibPINVOKE.IDB_hGetXYZChan(swigCPtr, (int)arg0);
    return ret;
  }

  public virtual short sSetXYZChan(DB_CHAN arg0, string arg1) {
    short ret = geolibPINVOKE.IDB_sSetXYZChan(swigCPtr, (int)arg0, arg1);
    return ret;
  }

  public virtual short sGetIPJ(int arg0, IIPJ arg1) {
    // A null IIPJ is sent as a zero handle through getCPtr.
    short ret = geolibPINVOKE.IDB_sGetIPJ(swigCPtr, arg0, IIPJ.getCPtr(arg1));
    return ret;
  }

  public virtual short sSetIPJ(int arg0, int arg1, IIPJ arg2) {
    short ret = geolibPINVOKE.IDB_sSetIPJ(swigCPtr, arg0, arg1, IIPJ.getCPtr(arg2));
    return ret;
  }

  public virtual short sGetMETA(IMETA arg0) {
    short ret = geolibPINVOKE.IDB_sGetMETA(swigCPtr, IMETA.getCPtr(arg0));
    return ret;
  }

  public virtual short sSetMETA(IMETA arg0) {
    short ret = geolibPINVOKE.IDB_sSetMETA(swigCPtr, IMETA.getCPtr(arg0));
    return ret;
  }

  public virtual short sLockSymb(int arg0, DB_LOCK arg1, int arg2) {
    short ret = geolibPINVOKE.IDB_sLockSymb(swigCPtr, arg0, (int)arg1, arg2);
    return ret;
  }

  public virtual short sUnLockSymb(int arg0) {
    short ret = geolibPINVOKE.IDB_sUnLockSymb(swigCPtr, arg0);
    return ret;
  }

  public virtual short sReadData(int arg0, int arg1, IVV arg2, DB_FID arg3) {
    // Both wrapper arguments go by handle, so native code works on the caller's own objects rather
    // than copies; a null one becomes a zero pointer.
    short ret = geolibPINVOKE.IDB_sReadData(swigCPtr, arg0, arg1, IVV.getCPtr(arg2), DB_FID.getCPtr(arg3));
    return ret;
  }

  public virtual short sWriteData(int arg0, int arg1, IVV arg2, DB_FID arg3) {
    short ret = geolibPINVOKE.IDB_sWriteData(swigCPtr, arg0, arg1, IVV.getCPtr(arg2), DB_FID.getCPtr(arg3));
    return ret;
  }

  public virtual int hNextLine(int arg0) {
    int ret = geolibPINVOKE.IDB_hNextLine(swigCPtr, arg0);
    return ret;
  }

  public virtual short ListAllChannels(IVV arg0) {
    short ret = geolibPINVOKE.IDB_ListAllChannels(swigCPtr, IVV.getCPtr(arg0));
    return ret;
  }

  public virtual short ListSelectedLines(IVV arg0) {
    short ret = geolibPINVOKE.IDB_ListSelectedLines(swigCPtr, IVV.getCPtr(arg0));
    return ret;
  }

  public virtual short ListAllLines(IVV arg0) {
    short ret = geolibPINVOKE.IDB_ListAllLines(swigCPtr, IVV.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetChanOrderLST(ILST arg0) {
    short ret = geolibPINVOKE.IDB_sGetChanOrderLST(swigCPtr, ILST.getCPtr(arg0));
    return ret;
  }

  public virtual short sSymbLST(ILST arg0, short arg1) {
    short ret = geolibPINVOKE.IDB_sSymbLST(swigCPtr, ILST.getCPtr(arg0), arg1);
    return ret;
  }

  public virtual short sSelectLine(string arg0, DB_SELECT arg1) {
    short ret = geolibPINVOKE.IDB_sSelectLine(swigCPtr, arg0, (int)arg1);
    return ret;
  }

  public virtual int hNewSymb(string arg0, short arg1, short arg2, short arg3) {
    int ret = geolibPINVOKE.IDB_hNewSymb(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual int hFindSymb(string arg0, short arg1) {
    int ret = geolibPINVOKE.IDB_hFindSymb(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sInfo(DB_INFO arg0, DB_INFO_JOIN arg1) {
    // Overload picked by the second argument's type: this one passes a DB_INFO_JOIN wrapper by
    // handle.
    short ret = geolibPINVOKE.IDB_sInfo__SWIG_0(swigCPtr, (int)arg0, DB_INFO_JOIN.getCPtr(arg1));
    return ret;
  }

  public virtual short sInfo(DB_INFO arg0, ref int arg1) {
    // The int goes by reference, so native code can write a value back into the caller's variable.
    short ret = geolibPINVOKE.IDB_sInfo__SWIG_1(swigCPtr, (int)arg0, ref arg1);
    return ret;
  }

  public virtual short sGetSymbolName(int arg0, ref UTF8RefString arg1, int arg2) {
    // arg1 is passed by reference, so the native call can replace the caller's UTF8RefString
    // value.
    short ret = geolibPINVOKE.IDB_sGetSymbolName(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  public virtual int lGetChannelType(int arg0) {
    int ret = geolibPINVOKE.IDB_lGetChannelType(swigCPtr, arg0);
    return ret;
  }

  public virtual short sGetFileName(ref UTF8RefString arg0, int arg1) {
    short ret = geolibPINVOKE.IDB_sGetFileName(swigCPtr, ref arg0, arg1);
    return ret;
  }

  public virtual int lGetChannelLength(int arg0, int arg1) {
    int ret = geolibPINVOKE.IDB_lGetChannelLength(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetChannelDecimals(int arg0, short arg1) {
    short ret = geolibPINVOKE.IDB_sSetChannelDecimals(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sCommit() {
    short ret = geolibPINVOKE.IDB_sCommit(swigCPtr);
    return ret;
  }

  public virtual short sDuplicate(string arg0, BF_COMPRESS arg1) {
    short ret = geolibPINVOKE.IDB_sDuplicate(swigCPtr, arg0, (int)arg1);
    return ret;
  }

  public virtual short sGetSymbolOwner(int arg0) {
    short ret = geolibPINVOKE.IDB_sGetSymbolOwner(swigCPtr, arg0);
    return ret;
  }

  public virtual short sGetSymbolCategory(int arg0) {
    short ret = geolibPINVOKE.IDB_sGetSymbolCategory(swigCPtr, arg0);
    return ret;
  }

  public virtual double GetSymbolDate(int arg0) {
    double ret = geolibPINVOKE.IDB_GetSymbolDate(swigCPtr, arg0);
    return ret;
  }

  public virtual double GetSymbolLineDate(int arg0) {
    double ret = geolibPINVOKE.IDB_GetSymbolLineDate(swigCPtr, arg0);
    return ret;
  }

  public virtual int GetSymbolLineNumber(int arg0) {
    int ret = geolibPINVOKE.IDB_GetSymbolLineNumber(swigCPtr, arg0);
    return ret;
  }

  public virtual int GetSymbolLineFlight(int arg0) {
    int ret = geolibPINVOKE.IDB_GetSymbolLineFlight(swigCPtr, arg0);
    return ret;
  }

  public virtual short sRunRangrid(string xChannelName, string yChannelName, string dataChannelName, string rangridControlFilename, string outputGridFilename) {
    // Only the handle and the five strings are forwarded; none of the names are checked on this
    // side.
    short ret = geolibPINVOKE.IDB_sRunRangrid(swigCPtr, xChannelName, yChannelName, dataChannelName, rangridControlFilename, outputGridFilename);
    return ret;
  }


    public virtual short sDeleteSymbol(int arg0) {
    short ret = geolibPINVOKE.IDB_sDeleteSymbol(swigCPtr, arg0);
    return ret;
  }

  public virtual short sExportToXML(string arg0) {
    short ret = geolibPINVOKE.IDB_sExportToXML(swigCPtr, arg0);
    return ret;
  }

  public virtual IntPtr hCreateExp(string arg0) {
    // The result is a bare IntPtr, not a wrapper; DestroyExp and sApplyExp take the same kind of
    // value, and nothing here frees it automatically.
    IntPtr ret = geolibPINVOKE.IDB_hCreateExp(swigCPtr, arg0);
    return ret;
  }

  public virtual void DestroyExp(IntPtr arg0) {
    geolibPINVOKE.IDB_DestroyExp(swigCPtr, arg0);
  }

  public virtual short sApplyExp(IntPtr arg0, int arg1) {
    short ret = geolibPINVOKE.IDB_sApplyExp(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sAddComment(string arg0, string arg1, bool arg2) {
    // The bool goes straight to native code together with the two strings.
    short ret = geolibPINVOKE.IDB_sAddComment(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sReadBlobBF(int arg0, int arg1, IBF arg2) {
    short ret = geolibPINVOKE.IDB_sReadBlobBF(swigCPtr, arg0, arg1, IBF.getCPtr(arg2));
    return ret;
  }

  public virtual short sWriteBlobBF(int arg0, int arg1, IBF arg2) {
    // Same argument order and handle passing as sReadBlobBF.
    short ret = geolibPINVOKE.IDB_sWriteBlobBF(swigCPtr, arg0, arg1, IBF.getCPtr(arg2));
    return ret;
  }

}

}
