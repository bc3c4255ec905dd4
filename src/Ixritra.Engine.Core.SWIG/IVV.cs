/*
 * Wraps a native object behind a HandleRef and forwards each member to a static entry in
 * geoengine_corePINVOKE, returning the native result unchanged. Four static factories build
 * wrappers from a raw handle, from a raw handle plus a flag, from a short and an int, or from an
 * IBF. Each yields null when the native side returns a zero pointer, and otherwise a non-owning
 * wrapper. Members that take other IVV objects turn each one into a handle through getCPtr, where
 * null becomes a zero pointer. Only sMath and sRemoveDummies check for and rethrow a pending
 * native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.Engine.Core.SWIG {

public class IVV : IDisposable {
  /// <summary>
  /// Native address paired with this wrapper so the wrapper stays reachable during native calls;
  /// Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag; every factory in this class sets it false.
  /// </summary>
  protected bool swigCMemOwn;

  public IVV(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IVV obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws MethodAccessException once when the flag is set, clearing the flag first so a later
  /// call proceeds. Otherwise it only zeroes the handle under a lock, with no native release call.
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

  public static IVV ipCreateCloneGXX(IntPtr hGVV) {
    IntPtr cPtr = geoengine_corePINVOKE.IVV_ipCreateCloneGXX(hGVV);
    IVV ret = (cPtr == IntPtr.Zero) ? null : new IVV(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Takes the source as a raw IntPtr, not an IVV wrapper, and forwards bDestroy untouched; a zero
  /// result gives null.
  /// </summary>
  public static IVV ipCreateClone(IntPtr hVV, bool bDestroy) {
    IntPtr cPtr = geoengine_corePINVOKE.IVV_ipCreateClone(hVV, bDestroy);
    IVV ret = (cPtr == IntPtr.Zero) ? null : new IVV(cPtr, false);
    return ret;
  }

  public static IVV ipCreate(short arg0, int arg1) {
    IntPtr cPtr = geoengine_corePINVOKE.IVV_ipCreate(arg0, arg1);
    IVV ret = (cPtr == IntPtr.Zero) ? null : new IVV(cPtr, false);
    return ret;
  }

  public static IVV ipCreateDeserialize(IBF arg0) {
    IntPtr cPtr = geoengine_corePINVOKE.IVV_ipCreateDeserialize(IBF.getCPtr(arg0));
    IVV ret = (cPtr == IntPtr.Zero) ? null : new IVV(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Passes the handle to the native destroy entry, which Dispose never calls.
  /// </summary>
  public virtual void Destroy() {
    geoengine_corePINVOKE.IVV_Destroy(swigCPtr);
  }

  public virtual short Serialize(IBF arg0) {
    short ret = geoengine_corePINVOKE.IVV_Serialize(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  public virtual int lLength() {
    int ret = geoengine_corePINVOKE.IVV_lLength(swigCPtr);
    return ret;
  }

  public virtual int lBufferSize() {
    int ret = geoengine_corePINVOKE.IVV_lBufferSize(swigCPtr);
    return ret;
  }

  public virtual int lBufferElements() {
    int ret = geoengine_corePINVOKE.IVV_lBufferElements(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a raw native address; the managed side checks nothing about the buffer argument.
  /// </summary>
  public virtual IntPtr GetBuffer(int buffer) {
    IntPtr ret = geoengine_corePINVOKE.IVV_GetBuffer(swigCPtr, buffer);
    return ret;
  }

  public virtual short sGetType() {
    short ret = geoengine_corePINVOKE.IVV_sGetType(swigCPtr);
    return ret;
  }

  public virtual short sSetLength(int arg0) {
    short ret = geoengine_corePINVOKE.IVV_sSetLength(swigCPtr, arg0);
    return ret;
  }

  public virtual short sResample(double arg0, double arg1, double arg2, double arg3, int arg4, short arg5) {
    short ret = geoengine_corePINVOKE.IVV_sResample(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5);
    return ret;
  }

  /// <summary>
  /// Both output values are ref parameters, so native writes land in the caller's variables.
  /// </summary>
  public virtual short sRangeDouble(int arg0, int arg1, ref double arg2, ref double arg3) {
    short ret = geoengine_corePINVOKE.IVV_sRangeDouble(swigCPtr, arg0, arg1, ref arg2, ref arg3);
    return ret;
  }

  /// <summary>
  /// The C# type of the ref variable picks the overload: a double variable selects __SWIG_0, an int
  /// selects __SWIG_1, a short selects __SWIG_2, and a UTF8RefString with an extra int selects
  /// __SWIG_3.
  /// </summary>
  public virtual short sGetE(int arg0, ref double arg1) {
    short ret = geoengine_corePINVOKE.IVV_sGetE__SWIG_0(swigCPtr, arg0, ref arg1);
    return ret;
  }

  public virtual short sGetE(int arg0, ref int arg1) {
    short ret = geoengine_corePINVOKE.IVV_sGetE__SWIG_1(swigCPtr, arg0, ref arg1);
    return ret;
  }

  public virtual short sGetE(int arg0, ref short arg1) {
    short ret = geoengine_corePINVOKE.IVV_sGetE__SWIG_2(swigCPtr, arg0, ref arg1);
    return ret;
  }

  public virtual short sGetE(int arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geoengine_corePINVOKE.IVV_sGetE__SWIG_3(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  /// <summary>
  /// arg2 passes through as a raw address that the managed side neither allocates nor checks.
  /// </summary>
  public virtual short sGetr(int arg0, int arg1, IntPtr arg2, short arg3) {
    short ret = geoengine_corePINVOKE.IVV_sGetr(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  /// <summary>
  /// The value's C# type picks the overload, so sSetE(i, 3) binds to the int version. Reaching the
  /// short version needs a cast, as in sSetE(i, (short)3).
  /// </summary>
  public virtual short sSetE(int arg0, short arg1) {
    short ret = geoengine_corePINVOKE.IVV_sSetE__SWIG_0(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetE(int arg0, int arg1) {
    short ret = geoengine_corePINVOKE.IVV_sSetE__SWIG_1(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetE(int arg0, double arg1) {
    short ret = geoengine_corePINVOKE.IVV_sSetE__SWIG_2(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetE(int arg0, string arg1) {
    short ret = geoengine_corePINVOKE.IVV_sSetE__SWIG_3(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sSetr(int arg0, int arg1, IntPtr arg2, short arg3) {
    short ret = geoengine_corePINVOKE.IVV_sSetr(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual short sDecimate(int arg0) {
    short ret = geoengine_corePINVOKE.IVV_sDecimate(swigCPtr, arg0);
    return ret;
  }

  public virtual short sMakeMemBased() {
    short ret = geoengine_corePINVOKE.IVV_sMakeMemBased(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned IntPtr does not keep this wrapper reachable.
  /// </summary>
  public virtual IntPtr pGetMemory() {
    IntPtr ret = geoengine_corePINVOKE.IVV_pGetMemory(swigCPtr);
    return ret;
  }

  public virtual short sConvertToF2(IVV arg0, IVV arg1) {
    short ret = geoengine_corePINVOKE.IVV_sConvertToF2(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1));
    return ret;
  }

  /// <summary>
  /// As with sSetE, the argument's type picks the native entry: Fill(0) calls __SWIG_0, Fill(0.5f)
  /// calls __SWIG_1 and Fill(0.5) calls __SWIG_2.
  /// </summary>
  public virtual short Fill(int arg0) {
    short ret = geoengine_corePINVOKE.IVV_Fill__SWIG_0(swigCPtr, arg0);
    return ret;
  }

  public virtual short Fill(float arg0) {
    short ret = geoengine_corePINVOKE.IVV_Fill__SWIG_1(swigCPtr, arg0);
    return ret;
  }

  public virtual short Fill(double arg0) {
    short ret = geoengine_corePINVOKE.IVV_Fill__SWIG_2(swigCPtr, arg0);
    return ret;
  }

  public virtual short sPolygonMask(IVV arg0, IVV arg1, IPPLY arg2, short arg3) {
    short ret = geoengine_corePINVOKE.IVV_sPolygonMask(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1), IPPLY.getCPtr(arg2), arg3);
    return ret;
  }

  /// <summary>
  /// A null source reaches native code as a zero handle rather than raising a managed exception.
  /// </summary>
  public virtual short sCopy(IVV arg0) {
    short ret = geoengine_corePINVOKE.IVV_sCopy(swigCPtr, IVV.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Both IVV arguments and the three ints pass through unchanged; any null IVV becomes a zero
  /// pointer.
  /// </summary>
  public virtual short sCopy2(IVV arg0, int arg1, IVV r, int arg3, int arg4) {
    short ret = geoengine_corePINVOKE.IVV_sCopy2(swigCPtr, IVV.getCPtr(arg0), arg1, IVV.getCPtr(r), arg3, arg4);
    return ret;
  }

  public virtual short sMask(IVV ipVV) {
    short ret = geoengine_corePINVOKE.IVV_sMask(swigCPtr, IVV.getCPtr(ipVV));
    return ret;
  }

  public virtual short sPrune(IVV ipVV, short arg1) {
    short ret = geoengine_corePINVOKE.IVV_sPrune(swigCPtr, IVV.getCPtr(ipVV), arg1);
    return ret;
  }

  public virtual short sDummyRange(double arg0, double arg1, bool arg2, bool arg3) {
    short ret = geoengine_corePINVOKE.IVV_sDummyRange(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual short sTranslate(double arg0, double arg1) {
    short ret = geoengine_corePINVOKE.IVV_sTranslate(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sIndexOrder(IVV arg0) {
    short ret = geoengine_corePINVOKE.IVV_sIndexOrder(swigCPtr, IVV.getCPtr(arg0));
    return ret;
  }

  public virtual short sAppend(IVV arg0) {
    short ret = geoengine_corePINVOKE.IVV_sAppend(swigCPtr, IVV.getCPtr(arg0));
    return ret;
  }

  public virtual short sSort() {
    short ret = geoengine_corePINVOKE.IVV_sSort(swigCPtr);
    return ret;
  }

  public virtual short sSubtract(IVV arg0, IVV arg1) {
    short ret = geoengine_corePINVOKE.IVV_sSubtract(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1));
    return ret;
  }

  public virtual int lFindDummy(int arg0, int arg1, bool arg2, bool arg3) {
    int ret = geoengine_corePINVOKE.IVV_lFindDummy(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual short sInterp(short eInterp, short eEdge) {
    short ret = geoengine_corePINVOKE.IVV_sInterp(swigCPtr, eInterp, eEdge);
    return ret;
  }

  /// <summary>
  /// The whole VectorOfIVVs goes as one handle; a pending native exception is rethrown after the
  /// call, so ret is returned only when none was raised.
  /// </summary>
  public static short sMath(VectorOfIVVs vvVector, IMT arg1) {
    short ret = geoengine_corePINVOKE.IVV_sMath(VectorOfIVVs.getCPtr(vvVector), IMT.getCPtr(arg1));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static short sRemoveDummies(VectorOfIVVs vvVector) {
    short ret = geoengine_corePINVOKE.IVV_sRemoveDummies(VectorOfIVVs.getCPtr(vvVector));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All three vectors are passed by handle, and nothing here checks lengths or pending-exception
  /// state, so the short result comes back exactly as the native side gives it.
  /// </summary>
  public static short sSpline(IVV x, IVV y, IVV newY, int outputLength, double startingLocation, double separationDistance, double maximumGapToInterpolate, double distanceToExtend, short eSpline) {
    short ret = geoengine_corePINVOKE.IVV_sSpline(IVV.getCPtr(x), IVV.getCPtr(y), IVV.getCPtr(newY), outputLength, startingLocation, separationDistance, maximumGapToInterpolate, distanceToExtend, eSpline);
    return ret;
  }

}

}
