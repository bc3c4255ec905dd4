/*
 * Wraps a native dataset connector and forwards each call to geodapextPINVOKE with the stored
 * handle first. The connectors shown come from ipCreate or from IDapCatalog.hOpenDataset as
 * non-owning wrappers. The bool queries bRender, bExtract, bSave and bSPF sit beside the
 * short-returning render, save and SPF/SPE calls and hCreateExtractor, each returning its native
 * result unchanged. DatasetType values reach native code as plain ints, so the ints they map to
 * must stay fixed.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Dapserver {

public class IDapConnector : IDisposable {
  /// <summary>
  /// Native pointer with this wrapper as owner, keeping it reachable while a call using it runs;
  /// Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag checked by Dispose; ipCreate and hCreateExtractor both create non-owning
  /// wrappers.
  /// </summary>
  protected bool swigCMemOwn;

  public IDapConnector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null connector maps to a zero handle, which sInitializeRenderXPD and
  /// IDapCatalog.sCloseDataset rely on to accept null.
  /// </summary>
  public static HandleRef getCPtr(IDapConnector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    // The instance lock makes the check-and-clear below a single step for concurrent callers.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Owning wrappers throw MethodAccessException with the handle still set; the cleared flag
        // lets a repeat Dispose zero it.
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
  /// arg1 is cast to its underlying int, for example DatasetType.Grid becomes 9; hAP passes through
  /// as a raw IntPtr, and a null IBF or configuration arrives as a null pointer.
  /// </summary>
  public static IDapConnector ipCreate(IntPtr hAP, IDapConnector.DatasetType arg1, string arg2, string arg3, Ixritra.SWIG.Geolib.IBF arg4, IDapConnectorConfiguration arg5) {
    IntPtr cPtr = geodapextPINVOKE.IDapConnector_ipCreate(hAP, (int)arg1, arg2, arg3, Ixritra.SWIG.Geolib.IBF.getCPtr(arg4), IDapConnectorConfiguration.getCPtr(arg5));
    // A zero pointer yields null; otherwise the wrapper does not own the native connector and
    // Destroy releases it.
    IDapConnector ret = (cPtr == IntPtr.Zero) ? null : new IDapConnector(cPtr, false);
    return ret;
  }

  /// <summary>
  /// swigCPtr is left as it is, so the wrapper must not be used after Destroy.
  /// </summary>
  public virtual void Destroy() {
    geodapextPINVOKE.IDapConnector_Destroy(swigCPtr);
  }

  /// <summary>
  /// The uint from native code is returned as it is, not converted to DatasetType.
  /// </summary>
  public virtual uint eType(string arg0) {
    uint ret = geodapextPINVOKE.IDapConnector_eType(swigCPtr, arg0);
    return ret;
  }

  public virtual bool bRender(string arg0) {
    bool ret = geodapextPINVOKE.IDapConnector_bRender(swigCPtr, arg0);
    return ret;
  }

  public virtual short sRenderGRAPH(string arg0, IntPtr arg1, int arg2, int arg3, Ixritra.SWIG.Geolib.GS_D2AREA arg4, Ixritra.SWIG.Geolib.IIPJ arg5, double arg6) {
    short ret = geodapextPINVOKE.IDapConnector_sRenderGRAPH(swigCPtr, arg0, arg1, arg2, arg3, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg4), Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg5), arg6);
    return ret;
  }

  public virtual short sRenderHDC(string arg0, IntPtr arg1, int arg2, int arg3, Ixritra.SWIG.Geolib.GS_D2AREA arg4, Ixritra.SWIG.Geolib.IIPJ arg5, double arg6) {
    short ret = geodapextPINVOKE.IDapConnector_sRenderHDC(swigCPtr, arg0, arg1, arg2, arg3, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg4), Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg5), arg6);
    return ret;
  }

  public virtual bool bRenderXPD(string arg0, Ixritra.SWIG.Geolib.IIPJ arg1) {
    bool ret = geodapextPINVOKE.IDapConnector_bRenderXPD(swigCPtr, arg0, Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg1));
    return ret;
  }

  public virtual short sRenderXPD(string arg0, SWIGTYPE_p_IXPD arg1, double arg2, Ixritra.SWIG.Geolib.GS_D2AREA arg3, Ixritra.SWIG.Geolib.IIPJ arg4, double arg5, Ixritra.SWIG.Geolib.GS_D4MATRIX arg6) {
    short ret = geodapextPINVOKE.IDapConnector_sRenderXPD(swigCPtr, arg0, SWIGTYPE_p_IXPD.getCPtr(arg1), arg2, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg3), Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg4), arg5, Ixritra.SWIG.Geolib.GS_D4MATRIX.getCPtr(arg6));
    return ret;
  }

  /// <summary>
  /// arg0 is a second connector passed by handle, so a null value reaches native code as a null
  /// pointer.
  /// </summary>
  public virtual short sInitializeRenderXPD(IDapConnector arg0, string arg1, IntPtr arg2, Ixritra.SWIG.Geolib.IRenderContext arg3, int arg4, int arg5, Ixritra.SWIG.Geolib.GS_D2AREA arg6, Ixritra.SWIG.Geolib.IIPJ arg7, double arg8) {
    short ret = geodapextPINVOKE.IDapConnector_sInitializeRenderXPD(swigCPtr, IDapConnector.getCPtr(arg0), arg1, arg2, Ixritra.SWIG.Geolib.IRenderContext.getCPtr(arg3), arg4, arg5, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg6), Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg7), arg8);
    return ret;
  }

  public virtual bool bExtract(string arg0) {
    bool ret = geodapextPINVOKE.IDapConnector_bExtract(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// The extractor wrapper is non-owning and null when native code returns zero; arg1 and arg2 may
  /// be null, giving null pointers.
  /// </summary>
  public virtual IDapConnectorExtractor hCreateExtractor(string arg0, Ixritra.SWIG.Geolib.IDSEL arg1, Ixritra.SWIG.Geolib.IBF arg2) {
    IntPtr cPtr = geodapextPINVOKE.IDapConnector_hCreateExtractor(swigCPtr, arg0, Ixritra.SWIG.Geolib.IDSEL.getCPtr(arg1), Ixritra.SWIG.Geolib.IBF.getCPtr(arg2));
    IDapConnectorExtractor ret = (cPtr == IntPtr.Zero) ? null : new IDapConnectorExtractor(cPtr, false);
    return ret;
  }

  public virtual bool bSave(string arg0) {
    bool ret = geodapextPINVOKE.IDapConnector_bSave(swigCPtr, arg0);
    return ret;
  }

  public virtual short sSave(string arg0, Ixritra.SWIG.Geolib.IDSEL arg1, string arg2, string arg3, string arg4) {
    short ret = geodapextPINVOKE.IDapConnector_sSave(swigCPtr, arg0, Ixritra.SWIG.Geolib.IDSEL.getCPtr(arg1), arg2, arg3, arg4);
    return ret;
  }

  public virtual bool bSPF(string arg0) {
    bool ret = geodapextPINVOKE.IDapConnector_bSPF(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// The two sGetSPF overloads, like the two sGetSPE overloads, call different native entries: one
  /// passes an IBF, the other a SWIGTYPE pointer wrapper plus a raw IntPtr.
  /// </summary>
  public virtual short sGetSPF(string arg0, Ixritra.SWIG.Geolib.IDSEL arg1, Ixritra.SWIG.Geolib.IBF arg2) {
    short ret = geodapextPINVOKE.IDapConnector_sGetSPF__SWIG_0(swigCPtr, arg0, Ixritra.SWIG.Geolib.IDSEL.getCPtr(arg1), Ixritra.SWIG.Geolib.IBF.getCPtr(arg2));
    return ret;
  }

  public virtual short sGetSPE(string arg0, string arg1, Ixritra.SWIG.Geolib.IDSEL arg2, Ixritra.SWIG.Geolib.IBF arg3) {
    short ret = geodapextPINVOKE.IDapConnector_sGetSPE__SWIG_0(swigCPtr, arg0, arg1, Ixritra.SWIG.Geolib.IDSEL.getCPtr(arg2), Ixritra.SWIG.Geolib.IBF.getCPtr(arg3));
    return ret;
  }

  public virtual short sGetSPF(string arg0, Ixritra.SWIG.Geolib.IDSEL arg1, SWIGTYPE_p_DAT_MET_SPF arg2, IntPtr arg3) {
    short ret = geodapextPINVOKE.IDapConnector_sGetSPF__SWIG_1(swigCPtr, arg0, Ixritra.SWIG.Geolib.IDSEL.getCPtr(arg1), SWIGTYPE_p_DAT_MET_SPF.getCPtr(arg2), arg3);
    return ret;
  }

  public virtual short sGetSPE(string arg0, string arg1, Ixritra.SWIG.Geolib.IDSEL arg2, SWIGTYPE_p_DAT_MET_SPE arg3, IntPtr arg4) {
    short ret = geodapextPINVOKE.IDapConnector_sGetSPE__SWIG_1(swigCPtr, arg0, arg1, Ixritra.SWIG.Geolib.IDSEL.getCPtr(arg2), SWIGTYPE_p_DAT_MET_SPE.getCPtr(arg3), arg4);
    return ret;
  }

  /// <summary>
  /// Members take implicit values from 0, UnknownType 0 through ProjectZip 21, so inserting or
  /// reordering one shifts the int that ipCreate sends for every later member.
  /// </summary>
  public enum DatasetType { 
    UnknownType,
    HyperMap,
    HyperGrid,
    HyperGrid_Picture,
    HyperXYZ,
    Database,
    Document,
    GIS,
    Picture,
    Grid,
    Acquire,
    Map,
    Voxel,
    ArcGIS,
    ArcGISServer_MapService_Picture,
    ArcIMS,
    Picture_Section,
    Grid_Section,
    HyperGrid_Section,
    HyperGrid_Picture_Section,
    NoData,
    ProjectZip
  };

}

}
