/*
 * Wraps a native vector of simple-typed values and exposes its length, element type, raw buffers
 * and element access through geolibPINVOKE. Instances come from ipCreate, ipCreateClone or
 * ipCreateDeserialize; each returns null for a zero pointer and a non-owning wrapper otherwise.
 * The typed overloads of sGetE, sSetE and Fill each call a distinct native entry point, chosen by
 * C# overload resolution, so the static type of the argument picks the native conversion. The
 * static sMath and sRemoveDummies work on a VectorOfIVVs and are the only members here that
 * rethrow a pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Geolib
{
    
/// <summary>
/// <para>
/// Class for vector variable of simple types.
/// 
/// </para>
/// </summary>
public class IVV : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; null IVV arguments elsewhere map to a zero handle
  /// through getCPtr.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public IVV(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IVV obj) {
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
  /// hVV is a raw native handle rather than a wrapper; bDestroy is passed through unchanged.
  /// </summary>
  public static IVV ipCreateClone(IntPtr hVV, bool bDestroy) {
    IntPtr cPtr = geolibPINVOKE.IVV_ipCreateClone(hVV, bDestroy);
    IVV ret = (cPtr == IntPtr.Zero) ? null : new IVV(cPtr, false);
    return ret;
  }

  public static IVV ipCreate(short arg0, int arg1) {
    IntPtr cPtr = geolibPINVOKE.IVV_ipCreate(arg0, arg1);
    IVV ret = (cPtr == IntPtr.Zero) ? null : new IVV(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Reads from the IBF handle; a null IBF becomes a null pointer.
  /// </summary>
  public static IVV ipCreateDeserialize(IBF arg0) {
    IntPtr cPtr = geolibPINVOKE.IVV_ipCreateDeserialize(IBF.getCPtr(arg0));
    IVV ret = (cPtr == IntPtr.Zero) ? null : new IVV(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IVV_Destroy(swigCPtr);
  }

  public virtual short Serialize(IBF arg0) {
    short ret = geolibPINVOKE.IVV_Serialize(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  public virtual int lLength() {
    int ret = geolibPINVOKE.IVV_lLength(swigCPtr);
    return ret;
  }

  public virtual int lBufferSize() {
    int ret = geolibPINVOKE.IVV_lBufferSize(swigCPtr);
    return ret;
  }

  public virtual int lBufferElements() {
    int ret = geolibPINVOKE.IVV_lBufferElements(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a raw pointer into native memory for the given buffer index; no bounds check is made
  /// on the managed side.
  /// </summary>
  public virtual IntPtr GetBuffer(int buffer) {
    IntPtr ret = geolibPINVOKE.IVV_GetBuffer(swigCPtr, buffer);
    return ret;
  }

  public virtual short sGetType() {
    short ret = geolibPINVOKE.IVV_sGetType(swigCPtr);
    return ret;
  }

  public virtual short sSetLength(int arg0) {
    short ret = geolibPINVOKE.IVV_sSetLength(swigCPtr, arg0);
    return ret;
  }

  public virtual short sResample(double arg0, double arg1, double arg2, double arg3, int arg4, short arg5) {
    short ret = geolibPINVOKE.IVV_sResample(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5);
    return ret;
  }

  public virtual short sRangeDouble(int arg0, int arg1, ref double arg2, ref double arg3) {
    short ret = geolibPINVOKE.IVV_sRangeDouble(swigCPtr, arg0, arg1, ref arg2, ref arg3);
    return ret;
  }

  /// <summary>
  /// The overloads differ only in the type of the ref argument: passing a ref double runs __SWIG_0,
  /// a ref int runs __SWIG_1 and a ref short runs __SWIG_2.
  /// </summary>
  public virtual short sGetE(int arg0, ref double arg1) {
    short ret = geolibPINVOKE.IVV_sGetE__SWIG_0(swigCPtr, arg0, ref arg1);
    return ret;
  }

  public virtual short sGetE(int arg0, ref int arg1) {
    short ret = geolibPINVOKE.IVV_sGetE__SWIG_1(swigCPtr, arg0, ref arg1);
    return ret;
  }

  public virtual short sGetE(int arg0, ref short arg1) {
    short ret = geolibPINVOKE.IVV_sGetE__SWIG_2(swigCPtr, arg0, ref arg1);
    return ret;
  }

  /// <summary>
  /// arg1 is passed by ref and filled by native code; arg2 travels alongside it unchanged.
  /// </summary>
  public virtual short sGetE(int arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geolibPINVOKE.IVV_sGetE__SWIG_3(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  /// <summary>
  /// arg2 is a raw pointer to caller memory that the native call reads or writes; arg3 is passed
  /// through as given.
  /// </summary>
  public virtual short sGetr(int arg0, int arg1, IntPtr arg2, short arg3) {
    short ret = geolibPINVOKE.IVV_sGetr(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  /// <summary>
  /// Overload choice matters here: sSetE(i, 5) binds to the int overload because the literal 5 is
  /// an int, a cast to short is needed to reach __SWIG_0, and 5.0 reaches the double overload.
  /// </summary>
  public virtual short sSetE(int arg0, short arg1) {
    short ret = geolibPINVOKE.IVV_sSetE__SWIG_0(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetE(int arg0, int arg1) {
    short ret = geolibPINVOKE.IVV_sSetE__SWIG_1(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetE(int arg0, double arg1) {
    short ret = geolibPINVOKE.IVV_sSetE__SWIG_2(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetE(int arg0, string arg1) {
    short ret = geolibPINVOKE.IVV_sSetE__SWIG_3(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetr(int arg0, int arg1, IntPtr arg2, short arg3) {
    short ret = geolibPINVOKE.IVV_sSetr(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual short sDecimate(int arg0) {
    short ret = geolibPINVOKE.IVV_sDecimate(swigCPtr, arg0);
    return ret;
  }

  public virtual short sMakeMemBased() {
    short ret = geolibPINVOKE.IVV_sMakeMemBased(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native memory address as a bare IntPtr; nothing is copied into managed memory.
  /// </summary>
  public virtual IntPtr pGetMemory() {
    IntPtr ret = geolibPINVOKE.IVV_pGetMemory(swigCPtr);
    return ret;
  }

  public virtual short sConvertToF2(IVV arg0, IVV arg1) {
    short ret = geolibPINVOKE.IVV_sConvertToF2(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1));
    return ret;
  }

  /// <summary>
  /// Fill(1) picks the int entry point, Fill(1f) the float one and Fill(1.0) the double one.
  /// </summary>
  public virtual short Fill(int arg0) {
    short ret = geolibPINVOKE.IVV_Fill__SWIG_0(swigCPtr, arg0);
    return ret;
  }

  public virtual short Fill(float arg0) {
    short ret = geolibPINVOKE.IVV_Fill__SWIG_1(swigCPtr, arg0);
    return ret;
  }

  public virtual short Fill(double arg0) {
    short ret = geolibPINVOKE.IVV_Fill__SWIG_2(swigCPtr, arg0);
    return ret;
  }

  public virtual short sPolygonMask(IVV arg0, IVV arg1, IPPLY arg2, short arg3) {
    short ret = geolibPINVOKE.IVV_sPolygonMask(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1), IPPLY.getCPtr(arg2), arg3);
    return ret;
  }

  public virtual short sCopy(IVV arg0) {
    short ret = geolibPINVOKE.IVV_sCopy(swigCPtr, IVV.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// The third parameter is named r; like the other IVV arguments it goes through getCPtr, so null
  /// becomes a null pointer.
  /// </summary>
  public virtual short sCopy2(IVV arg0, int arg1, IVV r, int arg3, int arg4) {
    short ret = geolibPINVOKE.IVV_sCopy2(swigCPtr, IVV.getCPtr(arg0), arg1, IVV.getCPtr(r), arg3, arg4);
    return ret;
  }

  public virtual short sMask(IVV ipVV) {
    short ret = geolibPINVOKE.IVV_sMask(swigCPtr, IVV.getCPtr(ipVV));
    return ret;
  }

  public virtual short sPrune(IVV ipVV, short arg1) {
    short ret = geolibPINVOKE.IVV_sPrune(swigCPtr, IVV.getCPtr(ipVV), arg1);
    return ret;
  }

  public virtual short sDummyRange(double arg0, double arg1, bool arg2, bool arg3) {
    short ret = geolibPINVOKE.IVV_sDummyRange(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual short sTranslate(double arg0, double arg1) {
    short ret = geolibPINVOKE.IVV_sTranslate(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sIndexOrder(IVV arg0) {
    short ret = geolibPINVOKE.IVV_sIndexOrder(swigCPtr, IVV.getCPtr(arg0));
    return ret;
  }

  public virtual short sAppend(IVV arg0) {
    short ret = geolibPINVOKE.IVV_sAppend(swigCPtr, IVV.getCPtr(arg0));
    return ret;
  }

  public virtual short sSort() {
    short ret = geolibPINVOKE.IVV_sSort(swigCPtr);
    return ret;
  }

  public virtual short sSubtract(IVV arg0, IVV arg1) {
    short ret = geolibPINVOKE.IVV_sSubtract(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1));
    return ret;
  }

  /// <summary>
  /// Static and instance-free: it works on the whole VectorOfIVVs with an IMT, then rethrows any
  /// pending native exception instead of returning the status.
  /// </summary>
  public static short sMath(VectorOfIVVs vvVector, IMT arg1) {
    short ret = geolibPINVOKE.IVV_sMath(VectorOfIVVs.getCPtr(vvVector), IMT.getCPtr(arg1));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pending-exception handling as sMath, applied to the whole vector collection.
  /// </summary>
  public static short sRemoveDummies(VectorOfIVVs vvVector) {
    short ret = geolibPINVOKE.IVV_sRemoveDummies(VectorOfIVVs.getCPtr(vvVector));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
