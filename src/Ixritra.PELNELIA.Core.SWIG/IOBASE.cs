namespace Ixritra.PELNELIA.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IOBASE : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call that receives the
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IOBASE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IOBASE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Drops the handle without calling Destroy. For a wrapper that owns its memory, the first call
  /// clears the flag and throws, and the second clears the handle.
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

  /// <summary>
  /// The mode is cast to int for the native call. A zero result gives null, and any other result
  /// gives a non-owning wrapper.
  /// </summary>
  public static IOBASE ipCreate(string arg0, OBASE_MODE arg1) {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IOBASE_ipCreate(arg0, (int)arg1);
    IOBASE ret = (cPtr == IntPtr.Zero) ? null : new IOBASE(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The handle is not cleared, so calls made after this still pass the same pointer.
  /// </summary>
  public virtual void Destroy() {
    ixritra_pelneliaPINVOKE.IOBASE_Destroy(swigCPtr);
  }

  public virtual short sCommit() {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sCommit(swigCPtr);
    return ret;
  }

  /// <summary>
  /// bDone is passed by reference, so its value after the call is whatever the native side wrote.
  /// </summary>
  public virtual short sPack(ref bool bDone) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sPack(swigCPtr, ref bDone);
    return ret;
  }

  public virtual short sDiscard() {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sDiscard(swigCPtr);
    return ret;
  }

  public virtual short sCheck() {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sCheck(swigCPtr);
    return ret;
  }

  public virtual string pcName() {
    string ret = ixritra_pelneliaPINVOKE.IOBASE_pcName(swigCPtr);
    return ret;
  }

  public virtual string pcStorageName() {
    string ret = ixritra_pelneliaPINVOKE.IOBASE_pcStorageName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// arg0 is passed by reference and arg1 travels beside it unchanged.
  /// </summary>
  public virtual short sStorageName(ref UTF8RefString arg0, int arg1) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sStorageName(swigCPtr, ref arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Returns a raw pointer with no wrapper, so this class does not track its lifetime.
  /// </summary>
  public virtual IntPtr hGethAP() {
    IntPtr ret = ixritra_pelneliaPINVOKE.IOBASE_hGethAP(swigCPtr);
    return ret;
  }

  public virtual uint ulVersion() {
    uint ret = ixritra_pelneliaPINVOKE.IOBASE_ulVersion(swigCPtr);
    return ret;
  }

  public virtual bool ReadOnly() {
    bool ret = ixritra_pelneliaPINVOKE.IOBASE_ReadOnly(swigCPtr);
    return ret;
  }

  public virtual int lItems() {
    int ret = ixritra_pelneliaPINVOKE.IOBASE_lItems(swigCPtr);
    return ret;
  }

  public virtual int lMaxItem() {
    int ret = ixritra_pelneliaPINVOKE.IOBASE_lMaxItem(swigCPtr);
    return ret;
  }

  public virtual int lIterateItems(int arg0) {
    int ret = ixritra_pelneliaPINVOKE.IOBASE_lIterateItems(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// A null transaction becomes a zero handle and still uses the __SWIG_0 entry; only the
  /// parameterless overload reaches __SWIG_1.
  /// </summary>
  public virtual int lAddItem(IOBASETRAN ipOBASETRAN) {
    int ret = ixritra_pelneliaPINVOKE.IOBASE_lAddItem__SWIG_0(swigCPtr, IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual int lAddItem() {
    int ret = ixritra_pelneliaPINVOKE.IOBASE_lAddItem__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual void DeleteItem(int arg0) {
    ixritra_pelneliaPINVOKE.IOBASE_DeleteItem(swigCPtr, arg0);
  }

  public virtual bool bValidItem(int arg0) {
    bool ret = ixritra_pelneliaPINVOKE.IOBASE_bValidItem(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// The overload, and so the native entry, is chosen at compile time from the static type of the
  /// argument: an IBitList goes to __SWIG_0 and an IRankList to __SWIG_1.
  /// </summary>
  public virtual void MaskItems(IBitList arg0) {
    ixritra_pelneliaPINVOKE.IOBASE_MaskItems__SWIG_0(swigCPtr, IBitList.getCPtr(arg0));
  }

  public virtual void MaskItems(IRankList arg0) {
    ixritra_pelneliaPINVOKE.IOBASE_MaskItems__SWIG_1(swigCPtr, IRankList.getCPtr(arg0));
  }

  public virtual int lAttributes() {
    int ret = ixritra_pelneliaPINVOKE.IOBASE_lAttributes(swigCPtr);
    return ret;
  }

  public virtual int lFindAttribute(string arg0) {
    int ret = ixritra_pelneliaPINVOKE.IOBASE_lFindAttribute(swigCPtr, arg0);
    return ret;
  }

  public virtual int lAddAttribute(string arg0, uint arg1, int arg2, byte[] arg3) {
    int ret = ixritra_pelneliaPINVOKE.IOBASE_lAddAttribute(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual void DeleteAttribute(int arg0) {
    ixritra_pelneliaPINVOKE.IOBASE_DeleteAttribute(swigCPtr, arg0);
  }

  public virtual uint ulAttributeCRC(int arg0, int arg1) {
    uint ret = ixritra_pelneliaPINVOKE.IOBASE_ulAttributeCRC(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// The array element type picks the entry: byte[] goes to __SWIG_0 and ushort[] to __SWIG_1.
  /// </summary>
  public virtual short sReadFixedAttribute(int arg0, int arg1, byte[] arg2) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sReadFixedAttribute__SWIG_0(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sReadFixedAttribute(int arg0, int arg1, ushort[] arg2) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sReadFixedAttribute__SWIG_1(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  /// <summary>
  /// The four overloads cover element type (byte or ushort) and whether a transaction is given: for
  /// example, a ushort[] with no transaction reaches __SWIG_3.
  /// </summary>
  public virtual short sWriteFixedAttribute(int arg0, int arg1, byte[] arg2, IOBASETRAN ipOBASETRAN) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteFixedAttribute__SWIG_0(swigCPtr, arg0, arg1, arg2, IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual short sWriteFixedAttribute(int arg0, int arg1, byte[] arg2) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteFixedAttribute__SWIG_1(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sWriteFixedAttribute(int arg0, int arg1, ushort[] arg2, IOBASETRAN ipOBASETRAN) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteFixedAttribute__SWIG_2(swigCPtr, arg0, arg1, arg2, IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual short sWriteFixedAttribute(int arg0, int arg1, ushort[] arg2) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteFixedAttribute__SWIG_3(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  /// <summary>
  /// A managed byte array uses __SWIG_0, while an IntPtr to caller-managed memory uses __SWIG_1 and
  /// is passed unchanged.
  /// </summary>
  public virtual short sReadFullFixedAttribute(int arg0, byte[] arg1) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sReadFullFixedAttribute__SWIG_0(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sReadFullFixedAttribute(int arg0, IntPtr arg1) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sReadFullFixedAttribute__SWIG_1(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sWriteFullFixedAttribute(int arg0, byte[] arg1) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteFullFixedAttribute__SWIG_0(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sWriteFullFixedAttribute(int arg0, IntPtr arg1) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteFullFixedAttribute__SWIG_1(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual bool bExistVariableAttribute(int arg0, int arg1) {
    bool ret = ixritra_pelneliaPINVOKE.IOBASE_bExistVariableAttribute(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sReadVariableAttribute(int arg0, int arg1, Ixritra.Engine.Core.SWIG.IBF arg2) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sReadVariableAttribute(swigCPtr, arg0, arg1, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg2));
    return ret;
  }

  /// <summary>
  /// The third argument's type decides between overloads. For example, sWriteVariableAttribute(a,
  /// b, 5, bf) binds to the int version (__SWIG_3), while passing 5L binds here or to __SWIG_1,
  /// depending on whether a transaction is given.
  /// </summary>
  public virtual short sWriteVariableAttribute(int arg0, int arg1, long arg2, Ixritra.Engine.Core.SWIG.IBF arg3, IOBASETRAN ipOBASETRAN) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteVariableAttribute__SWIG_0(swigCPtr, arg0, arg1, arg2, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg3), IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual short sWriteVariableAttribute(int arg0, int arg1, long arg2, Ixritra.Engine.Core.SWIG.IBF arg3) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteVariableAttribute__SWIG_1(swigCPtr, arg0, arg1, arg2, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg3));
    return ret;
  }

  public virtual short sWriteVariableAttribute(int arg0, int arg1, int arg2, Ixritra.Engine.Core.SWIG.IBF arg3, IOBASETRAN ipOBASETRAN) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteVariableAttribute__SWIG_2(swigCPtr, arg0, arg1, arg2, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg3), IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual short sWriteVariableAttribute(int arg0, int arg1, int arg2, Ixritra.Engine.Core.SWIG.IBF arg3) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteVariableAttribute__SWIG_3(swigCPtr, arg0, arg1, arg2, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg3));
    return ret;
  }

  /// <summary>
  /// The IntPtr forms pass raw memory in place of an IBF, with the int third argument.
  /// </summary>
  public virtual short sWriteVariableAttribute(int arg0, int arg1, int arg2, IntPtr arg3, IOBASETRAN ipOBASETRAN) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteVariableAttribute__SWIG_4(swigCPtr, arg0, arg1, arg2, arg3, IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual short sWriteVariableAttribute(int arg0, int arg1, int arg2, IntPtr arg3) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteVariableAttribute__SWIG_5(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  /// <summary>
  /// Passing a null transaction still uses __SWIG_0, with a zero handle.
  /// </summary>
  public virtual short sClearVariableAttribute(int arg0, int arg1, IOBASETRAN ipOBASETRAN) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sClearVariableAttribute__SWIG_0(swigCPtr, arg0, arg1, IOBASETRAN.getCPtr(ipOBASETRAN));
    return ret;
  }

  public virtual short sClearVariableAttribute(int arg0, int arg1) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sClearVariableAttribute__SWIG_1(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// arg2 comes back by reference. The IBF returned is non-owning, and it is null when the native
  /// call gives a zero pointer.
  /// </summary>
  public virtual Ixritra.Engine.Core.SWIG.IBF ipGetVariableAttributeBF(int arg0, int arg1, ref int arg2) {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IOBASE_ipGetVariableAttributeBF__SWIG_0(swigCPtr, arg0, arg1, ref arg2);
    Ixritra.Engine.Core.SWIG.IBF ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.Engine.Core.SWIG.IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Differs from the overload above only in returning a long and an int through arg2 and arg3.
  /// </summary>
  public virtual Ixritra.Engine.Core.SWIG.IBF ipGetVariableAttributeBF(int arg0, int arg1, ref long arg2, ref int arg3) {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IOBASE_ipGetVariableAttributeBF__SWIG_1(swigCPtr, arg0, arg1, ref arg2, ref arg3);
    Ixritra.Engine.Core.SWIG.IBF ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.Engine.Core.SWIG.IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// arg3 comes back as a raw pointer and arg4 as an int, both by reference; neither is wrapped.
  /// </summary>
  public virtual short sReadFixedVariableBuffer(int arg0, int arg1, int arg2, ref IntPtr arg3, ref int arg4) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sReadFixedVariableBuffer(swigCPtr, arg0, arg1, arg2, ref arg3, ref arg4);
    return ret;
  }

  public virtual void UnCacheAttribute(int arg0) {
    ixritra_pelneliaPINVOKE.IOBASE_UnCacheAttribute(swigCPtr, arg0);
  }

  /// <summary>
  /// The returned bit list does not own its native memory, and it is null for a zero pointer.
  /// </summary>
  public virtual IBitList ipGetExistVariableAttributeBITLIST(int arg0) {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IOBASE_ipGetExistVariableAttributeBITLIST(swigCPtr, arg0);
    IBitList ret = (cPtr == IntPtr.Zero) ? null : new IBitList(cPtr, false);
    return ret;
  }

  public virtual int lBlobs() {
    int ret = ixritra_pelneliaPINVOKE.IOBASE_lBlobs(swigCPtr);
    return ret;
  }

  public virtual int lFindBlob(string arg0) {
    int ret = ixritra_pelneliaPINVOKE.IOBASE_lFindBlob(swigCPtr, arg0);
    return ret;
  }

  public virtual int lFindBlobMask(string arg0, uint arg1, uint arg2) {
    int ret = ixritra_pelneliaPINVOKE.IOBASE_lFindBlobMask(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual int lAddBlob(string arg0, uint arg1) {
    int ret = ixritra_pelneliaPINVOKE.IOBASE_lAddBlob(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual void DeleteBlob(int arg0) {
    ixritra_pelneliaPINVOKE.IOBASE_DeleteBlob(swigCPtr, arg0);
  }

  /// <summary>
  /// Returns a long, unlike the int counts used elsewhere in this class.
  /// </summary>
  public virtual long xBlobSize(int arg0) {
    long ret = ixritra_pelneliaPINVOKE.IOBASE_xBlobSize(swigCPtr, arg0);
    return ret;
  }

  public virtual short sReadBlob(int arg0, Ixritra.Engine.Core.SWIG.IBF arg1) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sReadBlob__SWIG_0(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg1));
    return ret;
  }

  /// <summary>
  /// The int array and the IntPtr are passed to the native call as they are.
  /// </summary>
  public virtual short sReadBlob(int arg0, int arg1, int[] arg2, IntPtr arg3) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sReadBlob__SWIG_1(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  /// <summary>
  /// Pairs a long with an IBF; the overload below pairs an int with raw memory.
  /// </summary>
  public virtual short sWriteBlob(int arg0, long arg1, Ixritra.Engine.Core.SWIG.IBF arg2) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteBlob__SWIG_0(swigCPtr, arg0, arg1, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg2));
    return ret;
  }

  public virtual short sWriteBlob(int arg0, int arg1, IntPtr arg2) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sWriteBlob__SWIG_1(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual short sUnpackBlob(string arg0, string arg1) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_sUnpackBlob(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Returns a short, not a wrapper; the IVV argument is passed by handle.
  /// </summary>
  public virtual short ipGetAllBlobs(Ixritra.Engine.Core.SWIG.IVV arg0) {
    short ret = ixritra_pelneliaPINVOKE.IOBASE_ipGetAllBlobs(swigCPtr, Ixritra.Engine.Core.SWIG.IVV.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// arg1 and arg2 come back by reference. The IBF is non-owning, or null for a zero pointer.
  /// </summary>
  public virtual Ixritra.Engine.Core.SWIG.IBF ipGetReadBlobBF(int arg0, ref long arg1, ref int arg2) {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IOBASE_ipGetReadBlobBF(swigCPtr, arg0, ref arg1, ref arg2);
    Ixritra.Engine.Core.SWIG.IBF ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.Engine.Core.SWIG.IBF(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Takes an int and leaves this wrapper's own handle untouched.
  /// </summary>
  public virtual void ReleaseHandle(int arg0) {
    ixritra_pelneliaPINVOKE.IOBASE_ReleaseHandle(swigCPtr, arg0);
  }

}

}
