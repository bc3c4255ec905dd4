/*
 * Wraps a native 3D volume storage object. Five ipCreate overloads build it either from an IPG or
 * from a GS_L3POINT together with sizes, pointers and native callback pointers. The GS_L3POINT
 * overloads rethrow any pending native exception after the call; the IPG overloads don't. Once the
 * object is built, sAddCube passes raw data pointers in, sGetRange reads a pair of doubles back
 * through refs, and sGenerate sends names, points, three double arrays and projection and metadata
 * handles to native code in one call. Null wrappers reach native code as null pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Geolib
{
    
/// <summary>
/// <para>
/// 3D volume storage class.
/// 
/// </para>
/// </summary>
public class IVOXSTORE : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; every factory here leaves swigCMemOwn false.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public IVOXSTORE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IVOXSTORE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        throw new MethodAccessException("C++ destructor does not have public access");
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// arg3 is a raw pointer and arg8 wraps a native function pointer; both reach native code
  /// unchanged. The pending-exception check runs after the wrapper is built.
  /// </summary>
  public static IVOXSTORE ipCreate(GS_L3POINT arg0, int arg1, int arg2, IntPtr arg3, bool arg4, int arg5, SWIGTYPE_p_SMPStart arg6, SWIGTYPE_p_SMPEnd arg7, SWIGTYPE_p_f_p_void_p_void_long_long_long_long_long_long_long_long_long_long_long_p_void__short arg8) {
    IntPtr cPtr = geolibPINVOKE.IVOXSTORE_ipCreate__SWIG_0(GS_L3POINT.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5, SWIGTYPE_p_SMPStart.getCPtr(arg6), SWIGTYPE_p_SMPEnd.getCPtr(arg7), SWIGTYPE_p_f_p_void_p_void_long_long_long_long_long_long_long_long_long_long_long_p_void__short.getCPtr(arg8));
    IVOXSTORE ret = (cPtr == IntPtr.Zero) ? null : new IVOXSTORE(cPtr, false);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no pending-exception check, unlike the GS_L3POINT overloads.
  /// </summary>
  public static IVOXSTORE ipCreate(IPG arg0) {
    IntPtr cPtr = geolibPINVOKE.IVOXSTORE_ipCreate__SWIG_1(IPG.getCPtr(arg0));
    IVOXSTORE ret = (cPtr == IntPtr.Zero) ? null : new IVOXSTORE(cPtr, false);
    return ret;
  }

  public static IVOXSTORE ipCreate(IPG arg0, int arg1, int arg2, int arg3, int arg4, int arg5, int arg6) {
    IntPtr cPtr = geolibPINVOKE.IVOXSTORE_ipCreate__SWIG_2(IPG.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5, arg6);
    IVOXSTORE ret = (cPtr == IntPtr.Zero) ? null : new IVOXSTORE(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same shape as the first overload, plus a string arg3 and a callback type with a different
  /// native signature.
  /// </summary>
  public static IVOXSTORE ipCreate(GS_L3POINT arg0, int arg1, int arg2, string arg3, IntPtr arg4, bool arg5, int arg6, SWIGTYPE_p_SMPStart arg7, SWIGTYPE_p_SMPEnd arg8, SWIGTYPE_p_f_p_void_p_void_long_long_long_long_p_unsigned_char__short arg9) {
    IntPtr cPtr = geolibPINVOKE.IVOXSTORE_ipCreate__SWIG_3(GS_L3POINT.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5, arg6, SWIGTYPE_p_SMPStart.getCPtr(arg7), SWIGTYPE_p_SMPEnd.getCPtr(arg8), SWIGTYPE_p_f_p_void_p_void_long_long_long_long_p_unsigned_char__short.getCPtr(arg9));
    IVOXSTORE ret = (cPtr == IntPtr.Zero) ? null : new IVOXSTORE(cPtr, false);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IVOXSTORE ipCreate(GS_L3POINT arg0, int arg1, int arg2, int arg3, int arg4, int arg5, int arg6, int arg7) {
    IntPtr cPtr = geolibPINVOKE.IVOXSTORE_ipCreate__SWIG_4(GS_L3POINT.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5, arg6, arg7);
    IVOXSTORE ret = (cPtr == IntPtr.Zero) ? null : new IVOXSTORE(cPtr, false);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IVOXSTORE_Destroy(swigCPtr);
  }

  /// <summary>
  /// Both refs are marshalled in and then overwritten by native code; the short result is the
  /// native status.
  /// </summary>
  public virtual short sGetRange(ref double arg0, ref double arg1) {
    short ret = geolibPINVOKE.IVOXSTORE_sGetRange(swigCPtr, ref arg0, ref arg1);
    return ret;
  }

  public virtual bool bValid() {
    bool ret = geolibPINVOKE.IVOXSTORE_bValid(swigCPtr);
    return ret;
  }

  /// <summary>
  /// arg3 is a raw pointer to caller memory and must point to valid memory for at least the
  /// duration of the native call.
  /// </summary>
  public virtual short sAddCube(int arg0, int arg1, int arg2, IntPtr arg3) {
    short ret = geolibPINVOKE.IVOXSTORE_sAddCube(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  /// <summary>
  /// The three double arrays are marshalled to native code at the call; any pending native
  /// exception is rethrown afterwards.
  /// </summary>
  public virtual short sGenerate(string arg0, GS_D3POINT arg1, GS_D3POINT arg2, double[] arg3, double[] arg4, double[] arg5, IIPJ arg6, IMETA arg7) {
    short ret = geolibPINVOKE.IVOXSTORE_sGenerate(swigCPtr, arg0, GS_D3POINT.getCPtr(arg1), GS_D3POINT.getCPtr(arg2), arg3, arg4, arg5, IIPJ.getCPtr(arg6), IMETA.getCPtr(arg7));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
