/*
 * Wraps a native rendering helper. ipCreate obtains one, and the three s-methods forward an IHGD,
 * IHMAP or IHStore with area, projection and size arguments to ixritra_pelneliaPINVOKE. Unlike the
 * other wrappers here, it has a finalizer, and an owning instance is deleted in Dispose instead of
 * throwing.
 */
namespace Ixritra.PELNELIA.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IDapRenderUtil : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDapRenderUtil(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDapRenderUtil obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Calls Dispose on collection. A wrapper from ipCreate is non-owning, so this only clears the
  /// handle, and the native helper still needs Destroy.
  /// </summary>
  ~IDapRenderUtil() {
    Dispose();
  }

  /// <summary>
  /// For an owning wrapper, the flag is cleared before delete_IDapRenderUtil runs, so a repeated
  /// call, including one from the finalizer, cannot delete twice. GC.SuppressFinalize then stops
  /// the finalizer after an explicit Dispose.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ixritra_pelneliaPINVOKE.delete_IDapRenderUtil(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IDapRenderUtil ipCreate() {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IDapRenderUtil_ipCreate();
    IDapRenderUtil ret = (cPtr == IntPtr.Zero) ? null : new IDapRenderUtil(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    ixritra_pelneliaPINVOKE.IDapRenderUtil_Destroy(swigCPtr);
  }

  /// <summary>
  /// arg4 to arg10 are ref parameters the native call may write back; arg10 comes back as a raw
  /// pointer. A pending native exception is rethrown before the status is returned.
  /// </summary>
  public virtual short sMakeBitmapFromHGD(Ixritra.Engine.Core.SWIG.IHGD arg0, Ixritra.Engine.Core.SWIG.GS_D2AREA arg1, double arg2, Ixritra.Engine.Core.SWIG.IITR arg3, ref double arg4, ref double arg5, ref double arg6, ref double arg7, ref int arg8, ref int arg9, ref IntPtr arg10) {
    short ret = ixritra_pelneliaPINVOKE.IDapRenderUtil_sMakeBitmapFromHGD(swigCPtr, Ixritra.Engine.Core.SWIG.IHGD.getCPtr(arg0), Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg1), arg2, Ixritra.Engine.Core.SWIG.IITR.getCPtr(arg3), ref arg4, ref arg5, ref arg6, ref arg7, ref arg8, ref arg9, ref arg10);
    if (ixritra_pelneliaPINVOKE.SWIGPendingException.Pending) throw ixritra_pelneliaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sRenderHMap(IntPtr arg0, IHMAP arg1, Ixritra.Engine.Core.SWIG.IIPJ arg2, Ixritra.Engine.Core.SWIG.GS_D2AREA arg3, int arg4, int arg5) {
    short ret = ixritra_pelneliaPINVOKE.IDapRenderUtil_sRenderHMap(swigCPtr, arg0, IHMAP.getCPtr(arg1), Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg2), Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg3), arg4, arg5);
    return ret;
  }

  public virtual short sRenderHStore(IHStore arg0, IRenderContext arg1, IntPtr arg2, int arg3, int arg4, Ixritra.Engine.Core.SWIG.GS_D2AREA arg5, Ixritra.Engine.Core.SWIG.IIPJ arg6) {
    short ret = ixritra_pelneliaPINVOKE.IDapRenderUtil_sRenderHStore(swigCPtr, IHStore.getCPtr(arg0), IRenderContext.getCPtr(arg1), arg2, arg3, arg4, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg5), Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg6));
    return ret;
  }

}

}
