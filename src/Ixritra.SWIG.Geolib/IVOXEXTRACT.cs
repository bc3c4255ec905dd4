/*
 * Wraps a native 3D volume extract object, which ipCreate builds from an IVOX, a GS_D3VOLUME and a
 * double. Each method forwards to geolibPINVOKE with swigCPtr. QueryInfo fills its ref integers
 * and its GS_D3POINT through native code, and the pdQueryCell methods return double arrays
 * marshalled back from native code. sExtract hands a raw context pointer and a native callback
 * pointer to the native side. Handles are non-owning and are disposed in the same way as in IVOXD.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Geolib
{
    
/// <summary>
/// <para>
/// 3D volume extract class.
/// 
/// </para>
/// </summary>
public class IVOXEXTRACT : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper for the lifetime of each native call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public IVOXEXTRACT(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IVOXEXTRACT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws MethodAccessException only for a nonzero owned handle; ipCreate never sets ownership.
  /// </summary>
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
  /// After wrapping the result, any exception left pending by the native call is rethrown in place
  /// of returning the wrapper.
  /// </summary>
  public static IVOXEXTRACT ipCreate(IVOX arg0, GS_D3VOLUME arg1, double arg2) {
    IntPtr cPtr = geolibPINVOKE.IVOXEXTRACT_ipCreate(IVOX.getCPtr(arg0), GS_D3VOLUME.getCPtr(arg1), arg2);
    IVOXEXTRACT ret = (cPtr == IntPtr.Zero) ? null : new IVOXEXTRACT(cPtr, false);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IVOXEXTRACT_Destroy(swigCPtr);
  }

  public virtual bool bHasData() {
    bool ret = geolibPINVOKE.IVOXEXTRACT_bHasData(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each ref argument is marshalled in and back out, so C# requires it to be assigned before the
  /// call. arg2 is filled through its native pointer, and any pending native exception is rethrown
  /// afterwards.
  /// </summary>
  public virtual void QueryInfo(ref int arg0, ref int arg1, GS_D3POINT arg2, ref int arg3, ref int arg4, ref int arg5, ref int arg6, ref int arg7, ref int arg8, ref int arg9, ref int arg10) {
    geolibPINVOKE.IVOXEXTRACT_QueryInfo(swigCPtr, ref arg0, ref arg1, GS_D3POINT.getCPtr(arg2), ref arg3, ref arg4, ref arg5, ref arg6, ref arg7, ref arg8, ref arg9, ref arg10);
  if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns whatever array the interop declaration marshals back; no length check is made here,
  /// and pdQueryCellY and pdQueryCellZ work the same way.
  /// </summary>
  public virtual double[] pdQueryCellX() {
    double[] ret = geolibPINVOKE.IVOXEXTRACT_pdQueryCellX(swigCPtr);
    return ret;
  }

  public virtual double[] pdQueryCellY() {
    double[] ret = geolibPINVOKE.IVOXEXTRACT_pdQueryCellY(swigCPtr);
    return ret;
  }

  public virtual double[] pdQueryCellZ() {
    double[] ret = geolibPINVOKE.IVOXEXTRACT_pdQueryCellZ(swigCPtr);
    return ret;
  }

  /// <summary>
  /// arg0 goes to native code as an opaque pointer, and arg1 wraps a native function pointer passed
  /// through getCPtr.
  /// </summary>
  public virtual short sExtract(IntPtr arg0, SWIGTYPE_p_f_p_void_long_long_long_p_q_const__void__short arg1) {
    short ret = geolibPINVOKE.IVOXEXTRACT_sExtract(swigCPtr, arg0, SWIGTYPE_p_f_p_void_long_long_long_p_q_const__void__short.getCPtr(arg1));
    return ret;
  }

  public virtual short sSave(string arg0) {
    short ret = geolibPINVOKE.IVOXEXTRACT_sSave(swigCPtr, arg0);
    return ret;
  }

}

}
