namespace Ixritra.PELNELIA.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IMaskList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IMaskList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IMaskList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only zeroes the handle, while the native list is released through Destroy. A wrapper that owns
  /// its memory throws on the first call and clears the handle on the second.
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

  public static IMaskList ipCreate(int arg0, int arg1) {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IMaskList_ipCreate(arg0, arg1);
    IMaskList ret = (cPtr == IntPtr.Zero) ? null : new IMaskList(cPtr, false);
    return ret;
  }

  /// <summary>
  /// A null argument is passed as a zero handle, not rejected here.
  /// </summary>
  public virtual bool bCompare(IMaskList arg0) {
    bool ret = ixritra_pelneliaPINVOKE.IMaskList_bCompare(swigCPtr, IMaskList.getCPtr(arg0));
    return ret;
  }

  public virtual bool bTestMask(int arg0, byte[] arg1) {
    bool ret = ixritra_pelneliaPINVOKE.IMaskList_bTestMask(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// arg2 is cast to int, so the enum's numbers (AND 0 through NAND 3) are what the native call
  /// receives; renumbering the members changes that value.
  /// </summary>
  public virtual void Combine(IMaskList arg0, IMaskList arg1, IMaskList.MASKLIST_COMBINE arg2) {
    ixritra_pelneliaPINVOKE.IMaskList_Combine(swigCPtr, IMaskList.getCPtr(arg0), IMaskList.getCPtr(arg1), (int)arg2);
  }

  /// <summary>
  /// The handle is left set, so later calls still pass the same pointer.
  /// </summary>
  public virtual void Destroy() {
    ixritra_pelneliaPINVOKE.IMaskList_Destroy(swigCPtr);
  }

  public virtual void MaskSearch(byte[] arg0, IBitList arg1) {
    ixritra_pelneliaPINVOKE.IMaskList_MaskSearch(swigCPtr, arg0, IBitList.getCPtr(arg1));
  }

  /// <summary>
  /// The pointer is returned raw and not wrapped, so nothing in this class tracks how long it stays
  /// valid.
  /// </summary>
  public virtual IntPtr pMem() {
    IntPtr ret = ixritra_pelneliaPINVOKE.IMaskList_pMem(swigCPtr);
    return ret;
  }

  public virtual short sChangeBits(int arg0) {
    short ret = ixritra_pelneliaPINVOKE.IMaskList_sChangeBits(swigCPtr, arg0);
    return ret;
  }

  public virtual void SetAllValues(byte[] arg0) {
    ixritra_pelneliaPINVOKE.IMaskList_SetAllValues(swigCPtr, arg0);
  }

  public virtual void SetItem(int arg0, byte[] arg1) {
    ixritra_pelneliaPINVOKE.IMaskList_SetItem(swigCPtr, arg0, arg1);
  }

  public virtual void Shuffle(byte[] arg0) {
    ixritra_pelneliaPINVOKE.IMaskList_Shuffle(swigCPtr, arg0);
  }

  /// <summary>
  /// The flag is passed as given; bGetMMX reads the value back from the native side.
  /// </summary>
  public virtual void SetMMX(bool arg0) {
    ixritra_pelneliaPINVOKE.IMaskList_SetMMX(swigCPtr, arg0);
  }

  public virtual bool bGetMMX() {
    bool ret = ixritra_pelneliaPINVOKE.IMaskList_bGetMMX(swigCPtr);
    return ret;
  }

  public enum MASKLIST_COMBINE {
    MASKLIST_COMBINE_AND = 0,
    MASKLIST_COMBINE_OR = 1,
    MASKLIST_COMBINE_XOR = 2,
    MASKLIST_COMBINE_NAND = 3
  }

}

}
