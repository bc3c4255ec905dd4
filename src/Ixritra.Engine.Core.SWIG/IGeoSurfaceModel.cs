// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy for a native surface model whose items are addressed by Guid. Its instance methods pass
/// through to geoengine_corePINVOKE with the stored pointer and return the native result unchanged.
/// </summary>
public class IGeoSurfaceModel : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only through the public constructor. Proxies from ipCreate and
  /// ipCreateComputeIntersections never own their native object.
  /// </summary>
  protected bool swigCMemOwn;

  public IGeoSurfaceModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IGeoSurfaceModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Calls Dispose when an undisposed proxy is collected. For a non-owning proxy this just zeroes
  /// the handle.
  /// </summary>
  ~IGeoSurfaceModel() {
    Dispose();
  }

  public virtual void Dispose() {
    // Serializes Dispose calls so that a native delete happens at most once. The ownership flag is
    // cleared before the delete runs.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_IGeoSurfaceModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IGeoSurfaceModel ipCreate(string pcFile, GEOSURFACEMODEL_CREATE_MODE eMode) {
    // eMode crosses as its integer value. A zero pointer from native code is returned as null, not
    // as an empty proxy.
    IntPtr cPtr = geoengine_corePINVOKE.IGeoSurfaceModel_ipCreate(pcFile, (int)eMode);
    IGeoSurfaceModel ret = (cPtr == IntPtr.Zero) ? null : new IGeoSurfaceModel(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    // The stored pointer is kept after this call, so later calls on the proxy still send it to
    // native code.
    geoengine_corePINVOKE.IGeoSurfaceModel_Destroy(swigCPtr);
  }

  public virtual short sGetIPJ(IIPJ ipIPJ) {
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sGetIPJ(swigCPtr, IIPJ.getCPtr(ipIPJ));
    return ret;
  }

  public virtual short sSetIPJ(IIPJ ipIPJ) {
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sSetIPJ(swigCPtr, IIPJ.getCPtr(ipIPJ));
    return ret;
  }

  public virtual short sReproject(IIPJ ipIPJ) {
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sReproject(swigCPtr, IIPJ.getCPtr(ipIPJ));
    return ret;
  }

  public virtual short sAddGrid(string pcGrid, ref Guid itemGUID) {
    // itemGUID is passed by reference, so the native call can write an identifier back into the
    // caller's variable.
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sAddGrid(swigCPtr, pcGrid, ref itemGUID);
    return ret;
  }

  public virtual short sAddGOCAD(string pcFile, bool bInvertZ, ItemGUIDs items) {
    // Item identifiers are exchanged through the ItemGUIDs proxy, reduced to its native pointer. A
    // null items argument becomes a zero pointer.
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sAddGOCAD(swigCPtr, pcFile, bInvertZ, ItemGUIDs.getCPtr(items));
    return ret;
  }

  public virtual short sAddDXF(string pcFile, ItemGUIDs items) {
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sAddDXF(swigCPtr, pcFile, ItemGUIDs.getCPtr(items));
    return ret;
  }

  public virtual short sGetItems(ItemGUIDs items) {
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sGetItems(swigCPtr, ItemGUIDs.getCPtr(items));
    return ret;
  }

  public virtual short sGetItemGUID(string pcName, ref Guid itemGUID) {
    // Same ref pattern as sAddGrid: the caller's Guid can be overwritten by the native call.
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sGetItemGUID(swigCPtr, pcName, ref itemGUID);
    return ret;
  }

  public virtual short sRemoveItem(Guid itemGUID) {
    // The Guid goes by value here, so the caller's identifier is never changed.
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sRemoveItem(swigCPtr, itemGUID);
    return ret;
  }

  public virtual bool DoesItemExist(Guid itemGUID) {
    bool ret = geoengine_corePINVOKE.IGeoSurfaceModel_DoesItemExist(swigCPtr, itemGUID);
    return ret;
  }

  public virtual short sGetItemProperties(Guid itemGUID, GeoSurfaceProperties properties) {
    // properties is reduced to its native pointer, so the native call works on that object and not
    // on a copy made here.
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sGetItemProperties(swigCPtr, itemGUID, GeoSurfaceProperties.getCPtr(properties));
    return ret;
  }

  public virtual short sSetItemProperties(Guid itemGUID, GeoSurfaceProperties properties) {
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sSetItemProperties(swigCPtr, itemGUID, GeoSurfaceProperties.getCPtr(properties));
    return ret;
  }

  public virtual short sWriteXML(string pcFile, bool bOverwrite) {
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sWriteXML(swigCPtr, pcFile, bOverwrite);
    return ret;
  }

  public virtual double GetArea() {
    // The parameterless overloads of GetArea, GetVolume, IsClosed and GetExtents call the __SWIG_0
    // entry points, and the overloads that take a Guid call __SWIG_1, because native exports
    // cannot share a name.
    double ret = geoengine_corePINVOKE.IGeoSurfaceModel_GetArea__SWIG_0(swigCPtr);
    return ret;
  }

  public virtual double GetArea(Guid itemGUID) {
    double ret = geoengine_corePINVOKE.IGeoSurfaceModel_GetArea__SWIG_1(swigCPtr, itemGUID);
    return ret;
  }

  public virtual double GetVolume() {
    double ret = geoengine_corePINVOKE.IGeoSurfaceModel_GetVolume__SWIG_0(swigCPtr);
    return ret;
  }

  public virtual double GetVolume(Guid itemGUID) {
    double ret = geoengine_corePINVOKE.IGeoSurfaceModel_GetVolume__SWIG_1(swigCPtr, itemGUID);
    return ret;
  }

  public virtual bool IsClosed() {
    bool ret = geoengine_corePINVOKE.IGeoSurfaceModel_IsClosed__SWIG_0(swigCPtr);
    return ret;
  }

  public virtual bool IsClosed(Guid itemGUID) {
    bool ret = geoengine_corePINVOKE.IGeoSurfaceModel_IsClosed__SWIG_1(swigCPtr, itemGUID);
    return ret;
  }

  public virtual void GetExtents(ref double dMinX, ref double dMinY, ref double dMinZ, ref double dMaxX, ref double dMaxY, ref double dMaxZ) {
    // All six bounds are ref, so the native call can overwrite the caller's variables. C# still
    // requires them to be assigned before the call.
    geoengine_corePINVOKE.IGeoSurfaceModel_GetExtents__SWIG_0(swigCPtr, ref dMinX, ref dMinY, ref dMinZ, ref dMaxX, ref dMaxY, ref dMaxZ);
  }

  public virtual void GetExtents(Guid itemGUID, ref double dMinX, ref double dMinY, ref double dMinZ, ref double dMaxX, ref double dMaxY, ref double dMaxZ) {
    geoengine_corePINVOKE.IGeoSurfaceModel_GetExtents__SWIG_1(swigCPtr, itemGUID, ref dMinX, ref dMinY, ref dMinZ, ref dMaxX, ref dMaxY, ref dMaxZ);
  }

  public virtual IGeoSurfaceComputeIntersections ipCreateComputeIntersections(Guid itemGUID) {
    IntPtr cPtr = geoengine_corePINVOKE.IGeoSurfaceModel_ipCreateComputeIntersections(swigCPtr, itemGUID);
    // The new proxy does not own its native object, so disposing it never deletes anything. A zero
    // pointer yields null.
    IGeoSurfaceComputeIntersections ret = (cPtr == IntPtr.Zero) ? null : new IGeoSurfaceComputeIntersections(cPtr, false);
    return ret;
  }

  public virtual short sDoesItemIntersectWith(Guid itemGUID, IGeoSurfaceComputeIntersections ipIntersections, ref bool bIntersects) {
    // A null ipIntersections becomes a zero pointer. bIntersects can be overwritten by the native
    // call, and the short status is returned separately.
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sDoesItemIntersectWith(swigCPtr, itemGUID, IGeoSurfaceComputeIntersections.getCPtr(ipIntersections), ref bIntersects);
    return ret;
  }

  public virtual short sIsItemBetweenOrIntersectsAny(Guid itemGUID, IGeoSurfaceComputeIntersections ipFirst, IGeoSurfaceComputeIntersections ipSecond, ref bool bResult) {
    // ipFirst and ipSecond are separate proxies, each reduced to its own native pointer. bResult
    // follows the same ref pattern as bIntersects.
    short ret = geoengine_corePINVOKE.IGeoSurfaceModel_sIsItemBetweenOrIntersectsAny(swigCPtr, itemGUID, IGeoSurfaceComputeIntersections.getCPtr(ipFirst), IGeoSurfaceComputeIntersections.getCPtr(ipSecond), ref bResult);
    return ret;
  }
}

}
