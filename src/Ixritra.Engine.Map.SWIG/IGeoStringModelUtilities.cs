/*
 * Wraps native utilities that are built over a string model from the core library and applied to
 * map views. ipCreate turns the model's handle into a non-owning wrapper, or null on a zero
 * pointer. Later calls pass both this wrapper's handle and the view's handle to native code.
 * Because the wrapper never owns its pointer, Dispose only zeroes the handle, and the native
 * destroy entry point is reached only through Destroy.
 */
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

public class IGeoStringModelUtilities : IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IGeoStringModelUtilities(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(IGeoStringModelUtilities obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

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

  public static IGeoStringModelUtilities ipCreate(Ixritra.Engine.Core.SWIG.IGeoStringModel ipStringModel) {
    IntPtr cPtr = geoengine_mapPINVOKE.IGeoStringModelUtilities_ipCreate(Ixritra.Engine.Core.SWIG.IGeoStringModel.getCPtr(ipStringModel));
    IGeoStringModelUtilities ret = (cPtr == IntPtr.Zero) ? null : new IGeoStringModelUtilities(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The stored handle is not cleared afterwards, so members called on this wrapper after Destroy
  /// still pass the old pointer.
  /// </summary>
  public virtual void Destroy() {
    geoengine_mapPINVOKE.IGeoStringModelUtilities_Destroy(swigCPtr);
  }

  public virtual short sDisplayIn3D(IMView ipView3D) {
    short ret = geoengine_mapPINVOKE.IGeoStringModelUtilities_sDisplayIn3D(swigCPtr, IMView.getCPtr(ipView3D));
    return ret;
  }

  /// <summary>
  /// The two overloads go to separate native entry points, and this one adds refreshSectionInfo.
  /// sectionGUID is passed by ref, so a value the native side writes into it reaches the caller.
  /// </summary>
  public virtual bool DoesMVIEWMatchExistingSection(IMView ipView, ref Guid sectionGUID, bool refreshSectionInfo) {
    bool ret = geoengine_mapPINVOKE.IGeoStringModelUtilities_DoesMVIEWMatchExistingSection__SWIG_0(swigCPtr, IMView.getCPtr(ipView), ref sectionGUID, refreshSectionInfo);
    return ret;
  }

  public virtual bool DoesMVIEWMatchExistingSection(IMView ipView, ref Guid sectionGUID) {
    bool ret = geoengine_mapPINVOKE.IGeoStringModelUtilities_DoesMVIEWMatchExistingSection__SWIG_1(swigCPtr, IMView.getCPtr(ipView), ref sectionGUID);
    return ret;
  }

  /// <summary>
  /// Only this member checks the pending-exception slot, so a stored native exception is rethrown
  /// here. The other members return without that check.
  /// </summary>
  public virtual short sGetSectionPropertiesForMVIEW(IMView ipView, Ixritra.Engine.Core.SWIG.GeoStringSectionProperties properties) {
    short ret = geoengine_mapPINVOKE.IGeoStringModelUtilities_sGetSectionPropertiesForMVIEW(swigCPtr, IMView.getCPtr(ipView), Ixritra.Engine.Core.SWIG.GeoStringSectionProperties.getCPtr(properties));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsStringFileAlreadyLoaded(IMView ipView) {
    bool ret = geoengine_mapPINVOKE.IGeoStringModelUtilities_IsStringFileAlreadyLoaded(swigCPtr, IMView.getCPtr(ipView));
    return ret;
  }

}

}
