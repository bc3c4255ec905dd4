/*
 * Wraps a native object behind a HandleRef and forwards every operation to geolibPINVOKE, turning
 * enums into their int values and returned pointers into wrapper objects. Objects made by ipCreate
 * never own the native side, so Dispose only forgets the handle, while Destroy is the call that
 * actually reaches native code. Items, attributes and blobs are all addressed by int indices that
 * later calls pass back to native code unchanged. Many write, add and clear calls come in pairs,
 * one taking an extra IOBASETRAN and one without, and each of the pair is bound to its own native
 * entry point.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Geolib {

public class IOBASE : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable until a
  /// P/Invoke call that uses it returns, so the GC cannot collect it mid-call. It holds a zero
  /// handle once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper is responsible for the native object; ipCreate always passes
  /// false, and Dispose refuses to release an owned object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores whatever pointer it is given without checking it; cMemoryOwn decides which branch
  /// Dispose takes later.
  /// </summary>
  public IOBASE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IOBASE obj) {
    // A null wrapper maps to a zero native pointer, which is how a null IOBASETRAN, IBF, IBitList
    // or IVV argument reaches native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    // Locking the instance keeps concurrent Dispose calls from interleaving the handle check and
    // reset; the lock is released even when the exception below is thrown.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // An owning wrapper cannot be released here. The flag is cleared first and the throw skips
        // the reset, so a second Dispose finds the flag false and just zeroes the handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        // Only the managed reference is dropped and no native call is made here; freeing the
        // native object is left to Destroy.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The mode travels as its underlying int. A zero pointer from native code becomes null, so
  /// callers must check the result, and a returned wrapper does not own the native object.
  /// </summary>
  public static IOBASE ipCreate(string arg0, OBASE_MODE arg1) {
    IntPtr cPtr = geolibPINVOKE.IOBASE_ipCreate(arg0, (int)arg1);
    IOBASE ret = (cPtr == IntPtr.Zero) ? null : new IOBASE(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Forwards straight to native code and leaves swigCPtr as it was, so the wrapper still holds the
  /// old pointer; a later Dispose only zeroes it.
  /// </summary>
  public virtual void Destroy() {
    geolibPINVOKE.IOBASE_Destroy(swigCPtr);
  }

  public virtual short sCommit() {
    short ret = geolibPINVOKE.IOBASE_sCommit(swigCPtr);
    return ret;
  }

  /// <summary>
  /// bDone is passed by reference so native code can set it; it comes back separately from the
  /// short return value.
  /// </summary>
  public virtual short sPack(ref bool bDone) {
    short ret = geolibPINVOKE.IOBASE_sPack(swigCPtr, ref bDone);
    return ret;
  }

  public virtual short sDiscard() {
    short ret = geolibPINVOKE.IOBASE_sDiscard(swigCPtr);
    return ret;
  }

  public virtual short sCheck() {
    short ret = geolibPINVOKE.IOBASE_sCheck(swigCPtr);
    return ret;
  }

  public virtual string pcName() {
    string ret = geolibPINVOKE.IOBASE_pcName(swigCPtr);
    return ret;
  }

  public virtual string pcStorageName() {
    string ret = geolibPINVOKE.IOBASE_pcStorageName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// arg0 is passed by reference so native code can fill the UTF8RefString; arg1 is passed through
  /// as given.
  /// </summary>
  public virtual short sStorageName(ref UTF8RefString arg0, int arg1) {
    short ret = geolibPINVOKE.IOBASE_sStorageName(swigCPtr, ref arg0, arg1);
    return ret;
  }

  public virtual IntPtr hGethAP() {
    IntPtr ret = geolibPINVOKE.IOBASE_hGethAP(swigCPtr);
    return ret;
  }

  public virtual uint ulVersion() {
    uint ret = geolibPINVOKE.IOBASE_ulVersion(swigCPtr);
    return ret;
  }

  public virtual bool ReadOnly() {
    bool ret = geolibPINVOKE.IOBASE_ReadOnly(swigCPtr);
    return ret;
  }

  public virtual int lItems() {
    int ret = geolibPINVOKE.IOBASE_lItems(swigCPtr);
    return ret;
  }

  public virtual int lMaxItem() {
    int ret = geolibPINVOKE.IOBASE_lMaxItem(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The wrapper keeps no state between calls, so the result depends only on arg0 and the native
  /// object.
  /// </summary>
  public virtual int lIterateItems(int arg0) {
    int ret = geolibPINVOKE.IOBASE_lIterateItems(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// A null ipOBASETRAN reaches native code as a zero pointer through getCPtr. The parameterless
  /// overload below calls a separate native entry instead.
  /// </summary>
  public virtual int lAddItem(IOBASETRAN ipOBASETRAN) {
    int ret = geolibPINVOKE.IOBASE_lAddItem__SWIG_0(swigCPtr, IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual int lAddItem() {
    int ret = geolibPINVOKE.IOBASE_lAddItem__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual void DeleteItem(int arg0) {
    geolibPINVOKE.IOBASE_DeleteItem(swigCPtr, arg0);
  }

  public virtual bool bValidItem(int arg0) {
    bool ret = geolibPINVOKE.IOBASE_bValidItem(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// The argument type, IBitList or IRankList, picks the native entry; a null argument becomes a
  /// zero pointer.
  /// </summary>
  public virtual void MaskItems(IBitList arg0) {
    geolibPINVOKE.IOBASE_MaskItems__SWIG_0(swigCPtr, IBitList.getCPtr(arg0));
  }

  public virtual void MaskItems(IRankList arg0) {
    geolibPINVOKE.IOBASE_MaskItems__SWIG_1(swigCPtr, IRankList.getCPtr(arg0));
  }

  public virtual int lAttributes() {
    int ret = geolibPINVOKE.IOBASE_lAttributes(swigCPtr);
    return ret;
  }

  public virtual int lFindAttribute(string arg0) {
    int ret = geolibPINVOKE.IOBASE_lFindAttribute(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// The name, uint and int go through unchanged, and the byte array is marshaled as the last
  /// native argument.
  /// </summary>
  public virtual int lAddAttribute(string arg0, uint arg1, int arg2, byte[] arg3) {
    int ret = geolibPINVOKE.IOBASE_lAddAttribute(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual void DeleteAttribute(int arg0) {
    geolibPINVOKE.IOBASE_DeleteAttribute(swigCPtr, arg0);
  }

  public virtual uint ulAttributeCRC(int arg0, int arg1) {
    uint ret = geolibPINVOKE.IOBASE_ulAttributeCRC(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// The caller supplies the array that native code reads into; the overload is chosen by element
  /// type, byte[] or ushort[].
  /// </summary>
  public virtual short sReadFixedAttribute(int arg0, int arg1, byte[] arg2) {
    short ret = geolibPINVOKE.IOBASE_sReadFixedAttribute__SWIG_0(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sReadFixedAttribute(int arg0, int arg1, ushort[] arg2) {
    short ret = geolibPINVOKE.IOBASE_sReadFixedAttribute__SWIG_1(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  /// <summary>
  /// Four overloads cover byte[] or ushort[] data, each with or without an IOBASETRAN. Leaving out
  /// the IOBASETRAN calls a distinct native entry rather than passing a null handle.
  /// </summary>
  public virtual short sWriteFixedAttribute(int arg0, int arg1, byte[] arg2, IOBASETRAN ipOBASETRAN) {
    short ret = geolibPINVOKE.IOBASE_sWriteFixedAttribute__SWIG_0(swigCPtr, arg0, arg1, arg2, IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual short sWriteFixedAttribute(int arg0, int arg1, byte[] arg2) {
    short ret = geolibPINVOKE.IOBASE_sWriteFixedAttribute__SWIG_1(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sWriteFixedAttribute(int arg0, int arg1, ushort[] arg2, IOBASETRAN ipOBASETRAN) {
    short ret = geolibPINVOKE.IOBASE_sWriteFixedAttribute__SWIG_2(swigCPtr, arg0, arg1, arg2, IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual short sWriteFixedAttribute(int arg0, int arg1, ushort[] arg2) {
    short ret = geolibPINVOKE.IOBASE_sWriteFixedAttribute__SWIG_3(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sReadFullFixedAttribute(int arg0, byte[] arg1) {
    short ret = geolibPINVOKE.IOBASE_sReadFullFixedAttribute__SWIG_0(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// This overload hands a raw unmanaged address to native code, so the caller must keep that
  /// memory valid for the whole call.
  /// </summary>
  public virtual short sReadFullFixedAttribute(int arg0, IntPtr arg1) {
    short ret = geolibPINVOKE.IOBASE_sReadFullFixedAttribute__SWIG_1(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sWriteFullFixedAttribute(int arg0, byte[] arg1) {
    short ret = geolibPINVOKE.IOBASE_sWriteFullFixedAttribute__SWIG_0(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sWriteFullFixedAttribute(int arg0, IntPtr arg1) {
    short ret = geolibPINVOKE.IOBASE_sWriteFullFixedAttribute__SWIG_1(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual bool bExistVariableAttribute(int arg0, int arg1) {
    bool ret = geolibPINVOKE.IOBASE_bExistVariableAttribute(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// The IBF is handed over by its handle; a null IBF becomes a zero pointer.
  /// </summary>
  public virtual short sReadVariableAttribute(int arg0, int arg1, IBF arg2) {
    short ret = geolibPINVOKE.IOBASE_sReadVariableAttribute(swigCPtr, arg0, arg1, IBF.getCPtr(arg2));
    return ret;
  }

  /// <summary>
  /// Six overloads split by third-argument type (long or int) and data source (IBF or raw IntPtr),
  /// each with or without IOBASETRAN; only the int form has an IntPtr variant. Overload resolution
  /// picks the entry, so an int literal in the third position selects an int variant.
  /// </summary>
  public virtual short sWriteVariableAttribute(int arg0, int arg1, long arg2, IBF arg3, IOBASETRAN ipOBASETRAN) {
    short ret = geolibPINVOKE.IOBASE_sWriteVariableAttribute__SWIG_0(swigCPtr, arg0, arg1, arg2, IBF.getCPtr(arg3), IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual short sWriteVariableAttribute(int arg0, int arg1, long arg2, IBF arg3) {
    short ret = geolibPINVOKE.IOBASE_sWriteVariableAttribute__SWIG_1(swigCPtr, arg0, arg1, arg2, IBF.getCPtr(arg3));
    return ret;
  }

  public virtual short sWriteVariableAttribute(int arg0, int arg1, int arg2, IBF arg3, IOBASETRAN ipOBASETRAN) {
    short ret = geolibPINVOKE.IOBASE_sWriteVariableAttribute__SWIG_2(swigCPtr, arg0, arg1, arg2, IBF.getCPtr(arg3), IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual short sWriteVariableAttribute(int arg0, int arg1, int arg2, IBF arg3) {
    short ret = geolibPINVOKE.IOBASE_sWriteVariableAttribute__SWIG_3(swigCPtr, arg0, arg1, arg2, IBF.getCPtr(arg3));
    return ret;
  }

  public virtual short sWriteVariableAttribute(int arg0, int arg1, int arg2, IntPtr arg3, IOBASETRAN ipOBASETRAN) {
    short ret = geolibPINVOKE.IOBASE_sWriteVariableAttribute__SWIG_4(swigCPtr, arg0, arg1, arg2, arg3, IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual short sWriteVariableAttribute(int arg0, int arg1, int arg2, IntPtr arg3) {
    short ret = geolibPINVOKE.IOBASE_sWriteVariableAttribute__SWIG_5(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  /// <summary>
  /// As with the writes, the form without IOBASETRAN binds a separate native entry rather than
  /// sending a null handle.
  /// </summary>
  public virtual short sClearVariableAttribute(int arg0, int arg1, IOBASETRAN ipOBASETRAN) {
    short ret = geolibPINVOKE.IOBASE_sClearVariableAttribute__SWIG_0(swigCPtr, arg0, arg1, IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual short sClearVariableAttribute(int arg0, int arg1) {
    short ret = geolibPINVOKE.IOBASE_sClearVariableAttribute__SWIG_1(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// arg2 is filled by reference. A zero pointer becomes null, and any other result is wrapped
  /// without ownership, so disposing it leaves the native object alone.
  /// </summary>
  public virtual IBF ipGetVariableAttributeBF(int arg0, int arg1, ref int arg2) {
    IntPtr cPtr = geolibPINVOKE.IOBASE_ipGetVariableAttributeBF__SWIG_0(swigCPtr, arg0, arg1, ref arg2);
    IBF ret = (cPtr == IntPtr.Zero) ? null : new IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same as the overload above, but a long comes back through arg2 and the int through arg3.
  /// </summary>
  public virtual IBF ipGetVariableAttributeBF(int arg0, int arg1, ref long arg2, ref int arg3) {
    IntPtr cPtr = geolibPINVOKE.IOBASE_ipGetVariableAttributeBF__SWIG_1(swigCPtr, arg0, arg1, ref arg2, ref arg3);
    IBF ret = (cPtr == IntPtr.Zero) ? null : new IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// arg3 is passed as its raw handle via getCPtr, and arg4 returns an int by reference.
  /// </summary>
  public virtual short sReadFixedVariableBuffer(int arg0, int arg1, int arg2, SWIGTYPE_p_p_unsigned_char arg3, ref int arg4) {
    short ret = geolibPINVOKE.IOBASE_sReadFixedVariableBuffer(swigCPtr, arg0, arg1, arg2, SWIGTYPE_p_p_unsigned_char.getCPtr(arg3), ref arg4);
    return ret;
  }

  public virtual void UnCacheAttribute(int arg0) {
    geolibPINVOKE.IOBASE_UnCacheAttribute(swigCPtr, arg0);
  }

  /// <summary>
  /// Returns null on a zero pointer; otherwise the IBitList is wrapped without ownership.
  /// </summary>
  public virtual IBitList ipGetExistVariableAttributeBITLIST(int arg0) {
    IntPtr cPtr = geolibPINVOKE.IOBASE_ipGetExistVariableAttributeBITLIST(swigCPtr, arg0);
    IBitList ret = (cPtr == IntPtr.Zero) ? null : new IBitList(cPtr, false);
    return ret;
  }

  public virtual int lBlobs() {
    int ret = geolibPINVOKE.IOBASE_lBlobs(swigCPtr);
    return ret;
  }

  public virtual int lFindBlob(string arg0) {
    int ret = geolibPINVOKE.IOBASE_lFindBlob(swigCPtr, arg0);
    return ret;
  }

  public virtual int lFindBlobMask(string arg0, uint arg1, uint arg2) {
    int ret = geolibPINVOKE.IOBASE_lFindBlobMask(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual int lAddBlob(string arg0, uint arg1) {
    int ret = geolibPINVOKE.IOBASE_lAddBlob(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual void DeleteBlob(int arg0) {
    geolibPINVOKE.IOBASE_DeleteBlob(swigCPtr, arg0);
  }

  public virtual long xBlobSize(int arg0) {
    long ret = geolibPINVOKE.IOBASE_xBlobSize(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// There are two read paths: into an IBF by its handle, or into caller-supplied memory at arg3,
  /// with arg1 and the int array arg2 as extra inputs.
  /// </summary>
  public virtual short sReadBlob(int arg0, IBF arg1) {
    short ret = geolibPINVOKE.IOBASE_sReadBlob__SWIG_0(swigCPtr, arg0, IBF.getCPtr(arg1));
    return ret;
  }

  public virtual short sReadBlob(int arg0, int arg1, int[] arg2, IntPtr arg3) {
    short ret = geolibPINVOKE.IOBASE_sReadBlob__SWIG_1(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual short sWriteBlob(int arg0, long arg1, IBF arg2) {
    short ret = geolibPINVOKE.IOBASE_sWriteBlob__SWIG_0(swigCPtr, arg0, arg1, IBF.getCPtr(arg2));
    return ret;
  }

  /// <summary>
  /// The raw-pointer write takes an int where the IBF overload takes a long.
  /// </summary>
  public virtual short sWriteBlob(int arg0, int arg1, IntPtr arg2) {
    short ret = geolibPINVOKE.IOBASE_sWriteBlob__SWIG_1(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sUnpackBlob(string arg0, string arg1) {
    short ret = geolibPINVOKE.IOBASE_sUnpackBlob(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Despite its prefix, this returns a short rather than a wrapper, and hands the IVV to native
  /// code by handle.
  /// </summary>
  public virtual short ipGetAllBlobs(IVV arg0) {
    short ret = geolibPINVOKE.IOBASE_ipGetAllBlobs(swigCPtr, IVV.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// arg1 and arg2 are filled by reference. The result is null on a zero pointer and is never
  /// owned.
  /// </summary>
  public virtual IBF ipGetReadBlobBF(int arg0, ref long arg1, ref int arg2) {
    IntPtr cPtr = geolibPINVOKE.IOBASE_ipGetReadBlobBF(swigCPtr, arg0, ref arg1, ref arg2);
    IBF ret = (cPtr == IntPtr.Zero) ? null : new IBF(cPtr, false);
    return ret;
  }

  public virtual void ReleaseHandle(int arg0) {
    geolibPINVOKE.IOBASE_ReleaseHandle(swigCPtr, arg0);
  }

}

}
