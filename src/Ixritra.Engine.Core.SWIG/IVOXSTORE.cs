/*
 * Wraps a native object held as a raw pointer and forwards each call to a matching static entry in
 * geoengine_corePINVOKE; instance calls pass the stored HandleRef as their first argument. The
 * ipCreate overloads call a native constructor entry and return null for a zero pointer, or else a
 * wrapper that does not own the memory. Dispose only clears the handle, and native release goes
 * through Destroy. Some members check for an exception left pending by the native side and rethrow
 * it, while others return whatever the native call gave.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.Engine.Core.SWIG {

public class IVOXSTORE : IDisposable {
  /// <summary>
  /// Pairs the native address with this wrapper so the wrapper stays reachable while a P/Invoke
  /// call uses the address; a zero handle marks a disposed or null wrapper.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is set to own the native object; every ipCreate overload here passes
  /// false.
  /// </summary>
  protected bool swigCMemOwn;

  public IVOXSTORE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument becomes a zero handle, so the native side receives a null pointer and no
  /// NullReferenceException is raised here.
  /// </summary>
  public static HandleRef getCPtr(IVOXSTORE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock on this instance, an owning wrapper clears its flag and throws
  /// MethodAccessException, so a second call goes on to zero the handle; a non-owning wrapper
  /// zeroes the handle at once. No native call is made, so disposing never releases native memory.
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
  /// Wraps a non-zero result without ownership, then rethrows any pending native exception; on that
  /// path the wrapper already built is dropped and not returned.
  /// </summary>
  public static IVOXSTORE ipCreate(GS_L3POINT arg0, int arg1, int arg2, IntPtr arg3, bool arg4, int arg5, SWIGTYPE_p_SMPStart arg6, SWIGTYPE_p_SMPEnd arg7, SWIGTYPE_p_f_p_void_p_void_long_long_long_long_long_long_long_long_long_long_long_p_void__short arg8) {
    IntPtr cPtr = geoengine_corePINVOKE.IVOXSTORE_ipCreate__SWIG_0(GS_L3POINT.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5, SWIGTYPE_p_SMPStart.getCPtr(arg6), SWIGTYPE_p_SMPEnd.getCPtr(arg7), SWIGTYPE_p_f_p_void_p_void_long_long_long_long_long_long_long_long_long_long_long_p_void__short.getCPtr(arg8));
    IVOXSTORE ret = (cPtr == IntPtr.Zero) ? null : new IVOXSTORE(cPtr, false);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload does not check for a pending native exception; a zero pointer from native code
  /// simply yields null.
  /// </summary>
  public static IVOXSTORE ipCreate(IPG arg0) {
    IntPtr cPtr = geoengine_corePINVOKE.IVOXSTORE_ipCreate__SWIG_1(IPG.getCPtr(arg0));
    IVOXSTORE ret = (cPtr == IntPtr.Zero) ? null : new IVOXSTORE(cPtr, false);
    return ret;
  }

  public static IVOXSTORE ipCreate(int arg0, int arg1, int arg2, short arg3) {
    IntPtr cPtr = geoengine_corePINVOKE.IVOXSTORE_ipCreate__SWIG_2(arg0, arg1, arg2, arg3);
    IVOXSTORE ret = (cPtr == IntPtr.Zero) ? null : new IVOXSTORE(cPtr, false);
    return ret;
  }

  public static IVOXSTORE ipCreate(IPG arg0, int arg1, int arg2, int arg3, int arg4, int arg5, int arg6) {
    IntPtr cPtr = geoengine_corePINVOKE.IVOXSTORE_ipCreate__SWIG_3(IPG.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5, arg6);
    IVOXSTORE ret = (cPtr == IntPtr.Zero) ? null : new IVOXSTORE(cPtr, false);
    return ret;
  }

  public static IVOXSTORE ipCreate(GS_L3POINT arg0, int arg1, int arg2, string arg3, IntPtr arg4, bool arg5, int arg6, SWIGTYPE_p_SMPStart arg7, SWIGTYPE_p_SMPEnd arg8, SWIGTYPE_p_f_p_void_p_void_long_long_long_long_p_unsigned_char__short arg9) {
    IntPtr cPtr = geoengine_corePINVOKE.IVOXSTORE_ipCreate__SWIG_4(GS_L3POINT.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5, arg6, SWIGTYPE_p_SMPStart.getCPtr(arg7), SWIGTYPE_p_SMPEnd.getCPtr(arg8), SWIGTYPE_p_f_p_void_p_void_long_long_long_long_p_unsigned_char__short.getCPtr(arg9));
    IVOXSTORE ret = (cPtr == IntPtr.Zero) ? null : new IVOXSTORE(cPtr, false);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IVOXSTORE ipCreate(GS_L3POINT arg0, int arg1, int arg2, int arg3, int[] arg4, int[] arg5, int[] arg6) {
    IntPtr cPtr = geoengine_corePINVOKE.IVOXSTORE_ipCreate__SWIG_5(GS_L3POINT.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5, arg6);
    IVOXSTORE ret = (cPtr == IntPtr.Zero) ? null : new IVOXSTORE(cPtr, false);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IVOXSTORE ipCreate(SWIGTYPE_p_p_IVOX arg0, int arg1, SWIGTYPE_p_SMPStart arg2, IntPtr arg3, SWIGTYPE_p_SMPEnd arg4, IntPtr arg5, int arg6, string arg7, int arg8) {
    IntPtr cPtr = geoengine_corePINVOKE.IVOXSTORE_ipCreate__SWIG_6(SWIGTYPE_p_p_IVOX.getCPtr(arg0), arg1, SWIGTYPE_p_SMPStart.getCPtr(arg2), arg3, SWIGTYPE_p_SMPEnd.getCPtr(arg4), arg5, arg6, arg7, arg8);
    IVOXSTORE ret = (cPtr == IntPtr.Zero) ? null : new IVOXSTORE(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Hands the stored pointer to the native destroy entry, which Dispose never calls.
  /// </summary>
  public virtual void Destroy() {
    geoengine_corePINVOKE.IVOXSTORE_Destroy(swigCPtr);
  }

  public static int lJIGSize_VOX(int lElemBytes) {
    int ret = geoengine_corePINVOKE.IVOXSTORE_lJIGSize_VOX(lElemBytes);
    return ret;
  }

  /// <summary>
  /// Both bounds are passed by reference, so values written by the native side show up in the
  /// caller's variables after the call.
  /// </summary>
  public virtual short sGetRange(ref double arg0, ref double arg1) {
    short ret = geoengine_corePINVOKE.IVOXSTORE_sGetRange(swigCPtr, ref arg0, ref arg1);
    return ret;
  }

  public virtual bool bValid() {
    bool ret = geoengine_corePINVOKE.IVOXSTORE_bValid(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The two sAddCube overloads, like the two sAddDummyCube ones, address the target either by
  /// three cube coordinates or by a single lJIG value; pData passes through as a raw address.
  /// </summary>
  public virtual short sAddCube(int lCubeX, int lCubeY, int lCubeZ, IntPtr pData) {
    short ret = geoengine_corePINVOKE.IVOXSTORE_sAddCube__SWIG_0(swigCPtr, lCubeX, lCubeY, lCubeZ, pData);
    return ret;
  }

  public virtual short sAddCube(int lJIG, IntPtr pData) {
    short ret = geoengine_corePINVOKE.IVOXSTORE_sAddCube__SWIG_1(swigCPtr, lJIG, pData);
    return ret;
  }

  public virtual short sAddDummyCube(int lCubeX, int lCubeY, int lCubeZ) {
    short ret = geoengine_corePINVOKE.IVOXSTORE_sAddDummyCube__SWIG_0(swigCPtr, lCubeX, lCubeY, lCubeZ);
    return ret;
  }

  public virtual short sAddDummyCube(int lJIG) {
    short ret = geoengine_corePINVOKE.IVOXSTORE_sAddDummyCube__SWIG_1(swigCPtr, lJIG);
    return ret;
  }

  /// <summary>
  /// The three double arrays travel with the handles of the two point wrappers; after the call any
  /// pending native exception is rethrown, so the short result comes back only when none was
  /// raised.
  /// </summary>
  public virtual short sGenerate(string arg0, GS_D3POINT arg1, GS_D3POINT arg2, double[] arg3, double[] arg4, double[] arg5, IIPJ arg6, IMETA arg7) {
    short ret = geoengine_corePINVOKE.IVOXSTORE_sGenerate(swigCPtr, arg0, GS_D3POINT.getCPtr(arg1), GS_D3POINT.getCPtr(arg2), arg3, arg4, arg5, IIPJ.getCPtr(arg6), IMETA.getCPtr(arg7));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same flow as sGenerate, with an extra double placed before the two points.
  /// </summary>
  public virtual short sGenerateConstant(string arg0, double arg1, GS_D3POINT arg2, GS_D3POINT arg3, double[] arg4, double[] arg5, double[] arg6, IIPJ arg7, IMETA arg8) {
    short ret = geoengine_corePINVOKE.IVOXSTORE_sGenerateConstant(swigCPtr, arg0, arg1, GS_D3POINT.getCPtr(arg2), GS_D3POINT.getCPtr(arg3), arg4, arg5, arg6, IIPJ.getCPtr(arg7), IMETA.getCPtr(arg8));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetAppendMode() {
    geoengine_corePINVOKE.IVOXSTORE_SetAppendMode(swigCPtr);
  }

  /// <summary>
  /// Wraps the returned pointer in an IBF that does not own it, or returns null for a zero pointer.
  /// </summary>
  public virtual IBF ipCreateReadOnlyBF() {
    IntPtr cPtr = geoengine_corePINVOKE.IVOXSTORE_ipCreateReadOnlyBF(swigCPtr);
    IBF ret = (cPtr == IntPtr.Zero) ? null : new IBF(cPtr, false);
    return ret;
  }

  public virtual short sOpenInReadMode() {
    short ret = geoengine_corePINVOKE.IVOXSTORE_sOpenInReadMode(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The cast is not checked in C#, so a native number outside the enum's named members still comes
  /// back as a BF_MODE.
  /// </summary>
  public virtual BF_MODE eOpenMode() {
    BF_MODE ret = (BF_MODE)geoengine_corePINVOKE.IVOXSTORE_eOpenMode(swigCPtr);
    return ret;
  }

  public virtual short sCombineBF(IBF ipBF, IntPtr pIndex, int[] plBFIndex, int lBFIndex) {
    short ret = geoengine_corePINVOKE.IVOXSTORE_sCombineBF(swigCPtr, IBF.getCPtr(ipBF), pIndex, plBFIndex, lBFIndex);
    return ret;
  }

  public virtual short sValidateFakeDummies(int lJIG, IntPtr pJIG) {
    short ret = geoengine_corePINVOKE.IVOXSTORE_sValidateFakeDummies(swigCPtr, lJIG, pJIG);
    return ret;
  }

}

}
