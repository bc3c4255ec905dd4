/*
 * Wraps a native map and forwards map, view, snapshot, export and rendering operations to
 * geoengine_mapPINVOKE. Four static factories build a map from a pointer, from a file name with a
 * mode, from defaults with an area, projection and scale, or from a map file. Each returns a
 * non-owning wrapper, or null when the native side yields a zero pointer. Every instance member
 * passes the stored handle first, converts enum arguments to int, and passes other wrappers
 * through their getCPtr, where null becomes a zero handle. Snapshots are addressed by int index
 * and views by name.
 */
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

public class IMap : IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(IMap obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Every factory passes false for ownership, so for those wrappers this only zeroes the handle.
  /// The native map is reached only through DestroyMAP or Destroy.
  /// </summary>
  public virtual void Dispose() {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IMap ipCreate(IntPtr arg0, bool arg1) {
    IntPtr cPtr = geoengine_mapPINVOKE.IMap_ipCreate__SWIG_0(arg0, arg1);
    IMap ret = (cPtr == IntPtr.Zero) ? null : new IMap(cPtr, false);
    return ret;
  }

  public static IMap ipCreate(string arg0, MAP_MODE arg1) {
    IntPtr cPtr = geoengine_mapPINVOKE.IMap_ipCreate__SWIG_1(arg0, (int)arg1);
    IMap ret = (cPtr == IntPtr.Zero) ? null : new IMap(cPtr, false);
    return ret;
  }

  public static IMap ipCreateDefault(string arg0, Ixritra.Engine.Core.SWIG.GS_D2AREA arg1, Ixritra.Engine.Core.SWIG.IIPJ arg2, double arg3, bool arg4) {
    IntPtr cPtr = geoengine_mapPINVOKE.IMap_ipCreateDefault(arg0, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg1), Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg2), arg3, arg4);
    IMap ret = (cPtr == IntPtr.Zero) ? null : new IMap(cPtr, false);
    return ret;
  }

  public static IMap ipCreateMap(string pcFile) {
    IntPtr cPtr = geoengine_mapPINVOKE.IMap_ipCreateMap(pcFile);
    IMap ret = (cPtr == IntPtr.Zero) ? null : new IMap(cPtr, false);
    return ret;
  }

  /// <summary>
  /// DestroyMAP and Destroy call distinct native entry points, and neither clears swigCPtr, so the
  /// wrapper keeps the old pointer after either one.
  /// </summary>
  public virtual void DestroyMAP() {
    geoengine_mapPINVOKE.IMap_DestroyMAP(swigCPtr);
  }

  public virtual void Destroy() {
    geoengine_mapPINVOKE.IMap_Destroy(swigCPtr);
  }

  /// <summary>
  /// The pointer comes back as a bare IntPtr with no wrapper around it, so nothing here tracks its
  /// lifetime.
  /// </summary>
  public virtual IntPtr pGetInternal() {
    IntPtr ret = geoengine_mapPINVOKE.IMap_pGetInternal(swigCPtr);
    return ret;
  }

  /// <summary>
  /// arg0 is passed by ref, so whatever the native call stores in it is visible to the caller along
  /// with the short result.
  /// </summary>
  public virtual short sGetDataView(ref UTF8RefString arg0, int arg1) {
    short ret = geoengine_mapPINVOKE.IMap_sGetDataView(swigCPtr, ref arg0, arg1);
    return ret;
  }

  public virtual short sViewLST(Ixritra.Engine.Core.SWIG.ILST arg0, MAP_VIEWLIST arg1, bool arg2) {
    short ret = geoengine_mapPINVOKE.IMap_sViewLST(swigCPtr, Ixritra.Engine.Core.SWIG.ILST.getCPtr(arg0), (int)arg1, arg2);
    return ret;
  }

  /// <summary>
  /// The two overloads differ only by the extra int after the view. Each maps to its own native
  /// entry point, and OUTPUT_TYPE is sent as its int value.
  /// </summary>
  public virtual short sExportMapEx(string arg0, IMView arg1, Ixritra.Engine.Core.SWIG.GS_D2AREA arg2, int arg3, int arg4, int arg5, OUTPUT_TYPE arg6, int arg7, bool arg8, double arg9) {
    short ret = geoengine_mapPINVOKE.IMap_sExportMapEx__SWIG_0(swigCPtr, arg0, IMView.getCPtr(arg1), Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg2), arg3, arg4, arg5, (int)arg6, arg7, arg8, arg9);
    return ret;
  }

  public virtual short sExportMapEx(string arg0, IMView arg1, int arg2, Ixritra.Engine.Core.SWIG.GS_D2AREA arg3, int arg4, int arg5, int arg6, OUTPUT_TYPE arg7, int arg8, bool arg9, double arg10) {
    short ret = geoengine_mapPINVOKE.IMap_sExportMapEx__SWIG_1(swigCPtr, arg0, IMView.getCPtr(arg1), arg2, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg3), arg4, arg5, arg6, (int)arg7, arg8, arg9, arg10);
    return ret;
  }

  public virtual short sGroupList(Ixritra.Engine.Core.SWIG.IVV arg0, MAP_VIEWLIST arg1) {
    short ret = geoengine_mapPINVOKE.IMap_sGroupList(swigCPtr, Ixritra.Engine.Core.SWIG.IVV.getCPtr(arg0), (int)arg1);
    return ret;
  }

  public virtual int lSnapshots() {
    int ret = geoengine_mapPINVOKE.IMap_lSnapshots(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This member and sGetSnapshotArea are the only ones here that check the pending-exception slot
  /// and rethrow any exception the native layer stored.
  /// </summary>
  public virtual short sAddSnapshot(string arg0, string arg1, Ixritra.Engine.Core.SWIG.GS_D2AREA arg2) {
    short ret = geoengine_mapPINVOKE.IMap_sAddSnapshot(swigCPtr, arg0, arg1, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg2));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sDeleteSnapshot(int arg0) {
    short ret = geoengine_mapPINVOKE.IMap_sDeleteSnapshot(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// The snapshot index is passed through without any check in this wrapper.
  /// </summary>
  public virtual short sGetSnapshotName(int arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geoengine_mapPINVOKE.IMap_sGetSnapshotName(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  public virtual short sGetSnapshotView(int arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geoengine_mapPINVOKE.IMap_sGetSnapshotView(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  public virtual short sGetSnapshotArea(int arg0, Ixritra.Engine.Core.SWIG.GS_D2AREA arg1) {
    short ret = geoengine_mapPINVOKE.IMap_sGetSnapshotArea(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg1));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sRenameSnapshot(int arg0, string arg1) {
    short ret = geoengine_mapPINVOKE.IMap_sRenameSnapshot(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// The returned area is constructed with ownership true and without a zero-pointer check.
  /// hGethREG, by contrast, wraps its result with ownership false and returns null on a zero
  /// pointer.
  /// </summary>
  public virtual Ixritra.Engine.Core.SWIG.GS_D2AREA GetAllExtents() {
    Ixritra.Engine.Core.SWIG.GS_D2AREA ret = new Ixritra.Engine.Core.SWIG.GS_D2AREA(geoengine_mapPINVOKE.IMap_GetAllExtents(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// arg0 is a raw pointer handed over as is. The two area wrappers go as their handles, or as zero
  /// handles when null.
  /// </summary>
  public virtual short sRender(IntPtr arg0, int arg1, int arg2, Ixritra.Engine.Core.SWIG.GS_D2AREA arg3, Ixritra.Engine.Core.SWIG.GS_L2AREA arg4) {
    short ret = geoengine_mapPINVOKE.IMap_sRender(swigCPtr, arg0, arg1, arg2, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg3), Ixritra.Engine.Core.SWIG.GS_L2AREA.getCPtr(arg4));
    return ret;
  }

  public virtual bool fExistView(string viewName) {
    bool ret = geoengine_mapPINVOKE.IMap_fExistView(swigCPtr, viewName);
    return ret;
  }

  public virtual double dGetMapScale() {
    double ret = geoengine_mapPINVOKE.IMap_dGetMapScale(swigCPtr);
    return ret;
  }

  public virtual Ixritra.Engine.Core.SWIG.IREG hGethREG() {
    IntPtr cPtr = geoengine_mapPINVOKE.IMap_hGethREG(swigCPtr);
    Ixritra.Engine.Core.SWIG.IREG ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.Engine.Core.SWIG.IREG(cPtr, false);
    return ret;
  }

  public virtual short sSetDataView(string name) {
    short ret = geoengine_mapPINVOKE.IMap_sSetDataView(swigCPtr, name);
    return ret;
  }

  public virtual short sDeleteView(string name) {
    short ret = geoengine_mapPINVOKE.IMap_sDeleteView(swigCPtr, name);
    return ret;
  }

}

}
