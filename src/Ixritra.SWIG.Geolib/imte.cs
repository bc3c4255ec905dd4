/*
 * Wraps a native object that ipCreate builds from an IMT and an int. ipCreate returns null for a
 * null native pointer and otherwise wraps the pointer without ownership. The remaining methods
 * forward the handle and their arguments, returning an int, a raw pointer or the native short
 * unchanged.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IMTE : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IMTE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IMTE obj) {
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

  public static IMTE ipCreate(IMT arg0, int arg1) {
    // Only the IMT's handle is passed, and this wrapper keeps no reference to the IMT object
    // afterwards.
    IntPtr cPtr = geolibPINVOKE.IMTE_ipCreate(IMT.getCPtr(arg0), arg1);
    IMTE ret = (cPtr == IntPtr.Zero) ? null : new IMTE(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IMTE_Destroy(swigCPtr);
  }

  public virtual int lBufferSize() {
    int ret = geolibPINVOKE.IMTE_lBufferSize(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned IntPtr is not wrapped, so none of this class's Dispose or ownership rules apply
  /// to it.
  /// </summary>
  public virtual IntPtr pGetIdentBuffer(int arg0) {
    IntPtr ret = geolibPINVOKE.IMTE_pGetIdentBuffer(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Because arg1 is passed by ref, native code can overwrite the caller's pointer.
  /// </summary>
  public virtual short sCalcBuff(int arg0, ref IntPtr arg1) {
    short ret = geolibPINVOKE.IMTE_sCalcBuff(swigCPtr, arg0, ref arg1);
    return ret;
  }

  public virtual short sCalcVV(VectorOfIVVs vvVector) {
    short ret = geolibPINVOKE.IMTE_sCalcVV(swigCPtr, VectorOfIVVs.getCPtr(vvVector));
    // Only sCalcVV checks for a pending exception, so a native error raised during it is thrown
    // and its short result is lost. The other methods return the short with no such check.
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sEvalData(int arg0) {
    short ret = geolibPINVOKE.IMTE_sEvalData(swigCPtr, arg0);
    return ret;
  }
}

}
