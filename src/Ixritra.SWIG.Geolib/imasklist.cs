/*
 * Exposes a native mask list whose methods forward the stored handle and their arguments to
 * geolibPINVOKE and hand results back unchanged. Instances come from ipCreate, which returns null
 * for a null native pointer and otherwise wraps it without ownership. Because of that, Dispose
 * only zeroes the handle and leaves the native object in place.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IMaskList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IMaskList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null to bCompare, Combine or MaskSearch hands
  /// IntPtr.Zero to native code.
  /// </summary>
  public static HandleRef getCPtr(IMaskList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // This branch runs only when the public constructor was given ownership true. The flag
          // is cleared before the throw and the handle is not zeroed, so a second Dispose skips
          // the throw and only zeroes the handle.
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IMaskList ipCreate(int arg0, int arg1) {
    IntPtr cPtr = geolibPINVOKE.IMaskList_ipCreate(arg0, arg1);
    IMaskList ret = (cPtr == IntPtr.Zero) ? null : new IMaskList(cPtr, false);
    return ret;
  }

  public virtual bool bCompare(IMaskList arg0) {
    bool ret = geolibPINVOKE.IMaskList_bCompare(swigCPtr, IMaskList.getCPtr(arg0));
    return ret;
  }

  public virtual bool bTestMask(int arg0, byte[] arg1) {
    bool ret = geolibPINVOKE.IMaskList_bTestMask(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual void Combine(IMaskList arg0, IMaskList arg1, IMaskList.MASKLIST_COMBINE arg2) {
    geolibPINVOKE.IMaskList_Combine(swigCPtr, IMaskList.getCPtr(arg0), IMaskList.getCPtr(arg1), (int)arg2);
  }

  public virtual void Destroy() {
    geolibPINVOKE.IMaskList_Destroy(swigCPtr);
  }

  public virtual void MaskSearch(byte[] arg0, IBitList arg1) {
    geolibPINVOKE.IMaskList_MaskSearch(swigCPtr, arg0, IBitList.getCPtr(arg1));
  }

  public virtual IntPtr pMem() {
    IntPtr ret = geolibPINVOKE.IMaskList_pMem(swigCPtr);
    return ret;
  }

  public virtual short sChangeBits(int arg0) {
    short ret = geolibPINVOKE.IMaskList_sChangeBits(swigCPtr, arg0);
    return ret;
  }

  public virtual void SetAllValues(byte[] arg0) {
    geolibPINVOKE.IMaskList_SetAllValues(swigCPtr, arg0);
  }

  public virtual void SetItem(int arg0, byte[] arg1) {
    geolibPINVOKE.IMaskList_SetItem(swigCPtr, arg0, arg1);
  }

  public virtual void Shuffle(byte[] arg0) {
    geolibPINVOKE.IMaskList_Shuffle(swigCPtr, arg0);
  }

  public virtual void SetMMX(bool arg0) {
    geolibPINVOKE.IMaskList_SetMMX(swigCPtr, arg0);
  }

  public virtual bool bGetMMX() {
    bool ret = geolibPINVOKE.IMaskList_bGetMMX(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Members take the implicit values 0 to 3 (AND 0, OR 1, XOR 2, NAND 3), and Combine casts them
  /// to int, so reordering or inserting members changes the number native code receives.
  /// </summary>
  public enum MASKLIST_COMBINE {
    MASKLIST_COMBINE_AND,
    MASKLIST_COMBINE_OR,
    MASKLIST_COMBINE_XOR,
    MASKLIST_COMBINE_NAND
  }
}

}
