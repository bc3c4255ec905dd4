/*
 * Wraps a native object and forwards each member to a geolibPINVOKE entry point with the wrapper's
 * handle first. The exception is sCalculateOverlap, which is static and takes only its arguments.
 * ipCreate returns null for a zero pointer and otherwise a non-owning wrapper. Unlike the other
 * wrappers in these files, this one has a finalizer, and its Dispose frees the native object
 * through delete_IDrawUtil when it owns it. The oCreate members return raw IntPtr values that the
 * caller later passes back to DestroyBitmap and DestroyGraphics.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IDrawUtil : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDrawUtil(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDrawUtil obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose has not already called GC.SuppressFinalize; it routes through Dispose so
  /// both paths share the same release steps.
  /// </summary>
  ~IDrawUtil() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serialises concurrent Dispose calls. The flag is cleared before the delete, so a
    // repeat call finds it false and skips delete_IDrawUtil.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_IDrawUtil(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IDrawUtil ipCreate() {
    IntPtr cPtr = geolibPINVOKE.IDrawUtil_ipCreate();
    // Passing false means neither Dispose nor the finalizer deletes the native object for wrappers
    // made here; they only zero the handle.
    IDrawUtil ret = (cPtr == IntPtr.Zero) ? null : new IDrawUtil(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IDrawUtil_Destroy(swigCPtr);
  }

  /// <summary>
  /// The returned pointer is not tracked by this wrapper, and Dispose does not free it.
  /// </summary>
  public virtual IntPtr oCreateBitmap(int arg0, int arg1, IntPtr arg2) {
    IntPtr ret = geolibPINVOKE.IDrawUtil_oCreateBitmap(swigCPtr, arg0, arg1, arg2);
    return ret;
  }

  public virtual IntPtr oCreateGraphics(IntPtr arg0) {
    IntPtr ret = geolibPINVOKE.IDrawUtil_oCreateGraphics(swigCPtr, arg0);
    return ret;
  }

  public virtual void DestroyBitmap(IntPtr arg0) {
    geolibPINVOKE.IDrawUtil_DestroyBitmap(swigCPtr, arg0);
  }

  public virtual void DestroyGraphics(IntPtr arg0) {
    geolibPINVOKE.IDrawUtil_DestroyGraphics(swigCPtr, arg0);
  }

  /// <summary>
  /// The byte array is marshalled as a block of bytes for the native call. The HDC and GRAPH
  /// variants take the same argument list and differ only in which native entry they reach.
  /// </summary>
  public virtual short sDrawTransparentBitmapHDC(IntPtr arg0, double arg1, double arg2, double arg3, double arg4, int arg5, int arg6, double arg7, double arg8, double arg9, double arg10, int arg11, int arg12, byte[] arg13, double arg14) {
    short ret = geolibPINVOKE.IDrawUtil_sDrawTransparentBitmapHDC(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14);
    return ret;
  }

  public virtual short sDrawTransparentBitmapGRAPH(IntPtr arg0, double arg1, double arg2, double arg3, double arg4, int arg5, int arg6, double arg7, double arg8, double arg9, double arg10, int arg11, int arg12, byte[] arg13, double arg14) {
    short ret = geolibPINVOKE.IDrawUtil_sDrawTransparentBitmapGRAPH(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14);
    return ret;
  }

  /// <summary>
  /// Members take the implicit values 0, 1 and 2, which are cast to int when handed to native code,
  /// so reordering them changes what native code receives.
  /// </summary>
  public enum REPROJECT_MODE {
    REPROJECT_MODE_NORMAL,
    REPROJECT_MODE_SINGULARX,
    REPROJECT_MODE_SINGULARY
  }

  /// <summary>
  /// The four doubles and two ints are passed by reference so native code can write results back
  /// into them; arg8 is passed as its wrapped pointer.
  /// </summary>
  public virtual short sReprojectBitmap(IIPJ arg0, IIPJ arg1, ref double arg2, ref double arg3, ref double arg4, ref double arg5, ref int arg6, ref int arg7, SWIGTYPE_p_p_unsigned_char arg8, bool arg9, REPROJECT_MODE arg10) {
    short ret = geolibPINVOKE.IDrawUtil_sReprojectBitmap(swigCPtr, IIPJ.getCPtr(arg0), IIPJ.getCPtr(arg1), ref arg2, ref arg3, ref arg4, ref arg5, ref arg6, ref arg7, SWIGTYPE_p_p_unsigned_char.getCPtr(arg8), arg9, (int)arg10);
    return ret;
  }

  public virtual short sReprojectBitmapTarget(IIPJ arg0, IIPJ arg1, double arg2, double arg3, double arg4, double arg5, int arg6, int arg7, double arg8, double arg9, double arg10, double arg11, int arg12, int arg13, SWIGTYPE_p_p_unsigned_char arg14, bool arg15, REPROJECT_MODE arg16) {
    short ret = geolibPINVOKE.IDrawUtil_sReprojectBitmapTarget(swigCPtr, IIPJ.getCPtr(arg0), IIPJ.getCPtr(arg1), arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, SWIGTYPE_p_p_unsigned_char.getCPtr(arg14), arg15, (int)arg16);
    return ret;
  }

  public virtual short sMakeBitmapFromHGD(IHGD arg0, GS_D2AREA arg1, double arg2, IITR arg3, ref double arg4, ref double arg5, ref double arg6, ref double arg7, ref int arg8, ref int arg9, SWIGTYPE_p_p_unsigned_char arg10) {
    short ret = geolibPINVOKE.IDrawUtil_sMakeBitmapFromHGD(swigCPtr, IHGD.getCPtr(arg0), GS_D2AREA.getCPtr(arg1), arg2, IITR.getCPtr(arg3), ref arg4, ref arg5, ref arg6, ref arg7, ref arg8, ref arg9, SWIGTYPE_p_p_unsigned_char.getCPtr(arg10));
    // Native code can record a managed exception during the call instead of throwing across the
    // boundary; it is rethrown here after the call returns.
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sRenderDatabase(IDB arg0, IntPtr arg1, double arg2, double arg3, double arg4, double arg5, int arg6, int arg7) {
    short ret = geolibPINVOKE.IDrawUtil_sRenderDatabase(swigCPtr, IDB.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5, arg6, arg7);
    return ret;
  }

  public virtual short sRenderDefault(IntPtr arg0, String arg1, int arg2, int arg3) {
    short ret = geolibPINVOKE.IDrawUtil_sRenderDefault(swigCPtr, arg0, arg1, arg2, arg3);
    return ret;
  }

  public virtual short sRenderFromBitmap(IntPtr arg0, String arg1) {
    short ret = geolibPINVOKE.IDrawUtil_sRenderFromBitmap(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Static, so no native instance is needed; eight float results come back through the ref
  /// parameters.
  /// </summary>
  public static short sCalculateOverlap(GS_D2AREA arg0, int arg1, int arg2, GS_D2AREA arg3, int arg4, int arg5, ref float arg6, ref float arg7, ref float arg8, ref float arg9, ref float arg10, ref float arg11, ref float arg12, ref float arg13) {
    short ret = geolibPINVOKE.IDrawUtil_sCalculateOverlap(GS_D2AREA.getCPtr(arg0), arg1, arg2, GS_D2AREA.getCPtr(arg3), arg4, arg5, ref arg6, ref arg7, ref arg8, ref arg9, ref arg10, ref arg11, ref arg12, ref arg13);
    return ret;
  }

  public virtual short sSaveSnapshot(int arg0, int arg1, int arg2, IntPtr arg3, IntPtr arg4, int arg5, ref int arg6) {
    short ret = geolibPINVOKE.IDrawUtil_sSaveSnapshot(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5, ref arg6);
    return ret;
  }

  public virtual short sLoadSnapshot(IBF arg0, int arg1, int arg2, IntPtr arg3) {
    short ret = geolibPINVOKE.IDrawUtil_sLoadSnapshot(swigCPtr, IBF.getCPtr(arg0), arg1, arg2, arg3);
    return ret;
  }

  public virtual short sRenderHMap(IntPtr arg0, SWIGTYPE_p_H_HMAP arg1, SWIGTYPE_p_H_IPJ arg2, GS_D2AREA arg3, int arg4, int arg5) {
    short ret = geolibPINVOKE.IDrawUtil_sRenderHMap(swigCPtr, arg0, SWIGTYPE_p_H_HMAP.getCPtr(arg1), SWIGTYPE_p_H_IPJ.getCPtr(arg2), GS_D2AREA.getCPtr(arg3), arg4, arg5);
    return ret;
  }

  public virtual short sRenderServerImage(String arg0, String arg1, String arg2, GS_D2AREA arg3, IIPJ arg4, int arg5, int arg6, SWIGTYPE_p_f_p_void_p_Gdiplus__Bitmap_GS_D2AREA_bool__short arg7, IntPtr arg8) {
    // As in sMakeBitmapFromHGD, an exception recorded on the native side is rethrown once the call
    // returns.
    short ret = geolibPINVOKE.IDrawUtil_sRenderServerImage(swigCPtr, arg0, arg1, arg2, GS_D2AREA.getCPtr(arg3), IIPJ.getCPtr(arg4), arg5, arg6, SWIGTYPE_p_f_p_void_p_Gdiplus__Bitmap_GS_D2AREA_bool__short.getCPtr(arg7), arg8);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool bCanRenderBing() {
    bool ret = geolibPINVOKE.IDrawUtil_bCanRenderBing(swigCPtr);
    return ret;
  }

}

}
