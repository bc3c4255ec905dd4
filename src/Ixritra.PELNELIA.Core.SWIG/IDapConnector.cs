/*
 * Wraps a native dataset connector. ipCreate builds one from an application handle, a DatasetType
 * code, two strings, an IBF and an optional configuration. The instance methods forward the held
 * pointer to matching ixritra_pelneliaPINVOKE entry points for rendering, extraction, saving and
 * SPF/SPE retrieval. The b-prefixed methods return booleans, and the s-prefixed ones return the
 * native short status unchanged. hCreateExtractor returns a separate non-owning
 * IDapConnectorExtractor. The two static sPopulate helpers need no connector instance and only
 * pass IMETA objects and strings to native code.
 */
namespace Ixritra.PELNELIA.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IDapConnector : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only by the constructor argument; ipCreate always passes false, so a connector from the
  /// factory is never owning.
  /// </summary>
  protected bool swigCMemOwn;

  public IDapConnector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDapConnector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// lock(this) serialises calls. An owning wrapper clears its flag and throws
  /// MethodAccessException with the handle still set, so a second call is what zeroes it. A
  /// non-owning wrapper only zeroes the handle and leaves the native connector allocated.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

/// <summary>
/// Members are cast to int when passed to ipCreate, so native code sees only the number, never the
/// name.
/// </summary>
public enum DatasetType {
  UnknownType = 0,
    HyperMap = 1,
    HyperGrid = 2,
    HyperGrid_Picture = 3,
    HyperXYZ = 4,
    Database = 5,
    Document = 6,
    GIS = 7,
    Picture = 8,
    Grid = 9,
    Acquire = 10,
    Map = 11,
    Voxel = 12,
    ArcGIS = 13,
    ArcGISServer_MapService_Picture = 14,
    ArcIMS = 15,
    Picture_Section = 16,
    Grid_Section = 17,
    HyperGrid_Section = 18,
    HyperGrid_Picture_Section = 19,
    NoData = 20,
    ProjectZip = 21,
    Drillhole = 22,
    VOXI = 23,
    ThreeDV = 24,
    Geostring = 25,
    GMSYS3D = 26,
    PDF = 27,
    Geosurface = 28,
    GMSYS2D = 29,
    VectorVoxel = 30,
    IxritraOffline = 31,
    /// <summary>
    /// The names from here to vectorvoxel are aliases that reuse earlier numbers, so GS_IMAGE
    /// equals Picture (8) and Section equals Grid_Section (17). Such values compare equal, and
    /// ToString on one of them may return either name.
    /// </summary>
    GS_NONE = UnknownType,
    document = Document,
    GS_DOCUMENT = Document,
    GS_IMAGE = Picture,
    GS_IMAGE_SECTION = Picture_Section,
    PictureSection = Picture_Section,
    GS_VOXEL = Voxel,
    HyperGridPicture = HyperGrid_Picture,
    HyperGridPictureSection = HyperGrid_Picture_Section,
    HyperGridSection = HyperGrid_Section,
    Section = Grid_Section,
    ArcGISServerMapService = ArcGISServer_MapService_Picture,
    gis = GIS,
    voxi = VOXI,
    threedv = ThreeDV,
    geostring = Geostring,
    gmsys3d = GMSYS3D,
    pdf = PDF,
    geosurface = Geosurface,
    gmsys = GMSYS2D,
    vectorvoxel = VectorVoxel,
    /// <summary>
    /// Distinct numbering resumes after IxritraOffline = 31. A new type needs an unused number,
    /// because reusing one would silently make it another alias.
    /// </summary>
    RawSurfacePoints = 32,
    LayerFiles = 33,
    GenericExtension = 34,
}

  /// <summary>
  /// Returns null when the native pointer is zero, and the wrapper is non-owning, so Destroy must
  /// release the connector. A null arg4 or arg5 is forwarded as a zero pointer.
  /// </summary>
  public static IDapConnector ipCreate(IntPtr hAP, IDapConnector.DatasetType arg1, string arg2, string arg3, Ixritra.Engine.Core.SWIG.IBF arg4, IDapConnectorConfiguration arg5) {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IDapConnector_ipCreate(hAP, (int)arg1, arg2, arg3, Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg4), IDapConnectorConfiguration.getCPtr(arg5));
    IDapConnector ret = (cPtr == IntPtr.Zero) ? null : new IDapConnector(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Static, so no connector is needed. After the native call it checks for a pending exception and
  /// rethrows it in managed code, so a failure can surface as an exception as well as through the
  /// status.
  /// </summary>
  public static short sPopulateCoreMeta(Ixritra.Engine.Core.SWIG.IMETA arg0, Ixritra.Engine.Core.SWIG.IMETA arg1, Ixritra.Engine.Core.SWIG.IIPJ arg2, Ixritra.Engine.Core.SWIG.GS_D2AREA arg3, string arg4, string arg5, string arg6, string arg7, string arg8, string arg9) {
    short ret = ixritra_pelneliaPINVOKE.IDapConnector_sPopulateCoreMeta(Ixritra.Engine.Core.SWIG.IMETA.getCPtr(arg0), Ixritra.Engine.Core.SWIG.IMETA.getCPtr(arg1), Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg2), Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg3), arg4, arg5, arg6, arg7, arg8, arg9);
    if (ixritra_pelneliaPINVOKE.SWIGPendingException.Pending) throw ixritra_pelneliaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No pending-exception check follows this call, so results come back only through the returned
  /// status.
  /// </summary>
  public static short sPopulateGenericMeta(Ixritra.Engine.Core.SWIG.IMETA arg0, Ixritra.Engine.Core.SWIG.IMETA arg1, string arg2, string arg3, string arg4) {
    short ret = ixritra_pelneliaPINVOKE.IDapConnector_sPopulateGenericMeta(Ixritra.Engine.Core.SWIG.IMETA.getCPtr(arg0), Ixritra.Engine.Core.SWIG.IMETA.getCPtr(arg1), arg2, arg3, arg4);
    return ret;
  }

  /// <summary>
  /// Uses the current handle, so it must come before Dispose, which zeroes that handle.
  /// </summary>
  public virtual void Destroy() {
    ixritra_pelneliaPINVOKE.IDapConnector_Destroy(swigCPtr);
  }

  /// <summary>
  /// Returns the raw native uint; nothing maps it onto DatasetType.
  /// </summary>
  public virtual uint eType(string arg0) {
    uint ret = ixritra_pelneliaPINVOKE.IDapConnector_eType(swigCPtr, arg0);
    return ret;
  }

  public virtual bool bRender(string arg0) {
    bool ret = ixritra_pelneliaPINVOKE.IDapConnector_bRender(swigCPtr, arg0);
    return ret;
  }

  public virtual short sRenderGRAPH(string arg0, IntPtr arg1, int arg2, int arg3, Ixritra.Engine.Core.SWIG.GS_D2AREA arg4, Ixritra.Engine.Core.SWIG.IIPJ arg5, double arg6) {
    short ret = ixritra_pelneliaPINVOKE.IDapConnector_sRenderGRAPH(swigCPtr, arg0, arg1, arg2, arg3, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg4), Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg5), arg6);
    return ret;
  }

  /// <summary>
  /// Same argument list as sRenderGRAPH, but bound to a different native entry point. arg1 is an
  /// untyped IntPtr forwarded as-is, and nothing here checks it.
  /// </summary>
  public virtual short sRenderHDC(string arg0, IntPtr arg1, int arg2, int arg3, Ixritra.Engine.Core.SWIG.GS_D2AREA arg4, Ixritra.Engine.Core.SWIG.IIPJ arg5, double arg6) {
    short ret = ixritra_pelneliaPINVOKE.IDapConnector_sRenderHDC(swigCPtr, arg0, arg1, arg2, arg3, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg4), Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg5), arg6);
    return ret;
  }

  public virtual bool bRenderXPD(string arg0, Ixritra.Engine.Core.SWIG.IIPJ arg1) {
    bool ret = ixritra_pelneliaPINVOKE.IDapConnector_bRenderXPD(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg1));
    return ret;
  }

  public virtual short sRenderXPD(string arg0, SWIGTYPE_p_IXPD arg1, double arg2, Ixritra.Engine.Core.SWIG.GS_D2AREA arg3, Ixritra.Engine.Core.SWIG.IIPJ arg4, double arg5, Ixritra.Engine.Core.SWIG.GS_D4MATRIX arg6, int arg7, int arg8) {
    short ret = ixritra_pelneliaPINVOKE.IDapConnector_sRenderXPD(swigCPtr, arg0, SWIGTYPE_p_IXPD.getCPtr(arg1), arg2, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg3), Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg4), arg5, Ixritra.Engine.Core.SWIG.GS_D4MATRIX.getCPtr(arg6), arg7, arg8);
    return ret;
  }

  /// <summary>
  /// The IRenderContext is passed by handle, and a null context becomes a zero pointer.
  /// </summary>
  public virtual short sInitializeRenderXPD(string arg0, IntPtr arg1, IRenderContext arg2, int arg3, int arg4, Ixritra.Engine.Core.SWIG.GS_D2AREA arg5, Ixritra.Engine.Core.SWIG.IIPJ arg6, double arg7) {
    short ret = ixritra_pelneliaPINVOKE.IDapConnector_sInitializeRenderXPD(swigCPtr, arg0, arg1, IRenderContext.getCPtr(arg2), arg3, arg4, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg5), Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg6), arg7);
    return ret;
  }

  public virtual bool bExtract(string arg0) {
    bool ret = ixritra_pelneliaPINVOKE.IDapConnector_bExtract(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// The result is null for a zero native pointer and is non-owning, so it is released through its
  /// own Destroy, not through Dispose.
  /// </summary>
  public virtual IDapConnectorExtractor hCreateExtractor(string arg0, Ixritra.Engine.Core.SWIG.IDSEL arg1, Ixritra.Engine.Core.SWIG.IBF arg2) {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IDapConnector_hCreateExtractor(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg2));
    IDapConnectorExtractor ret = (cPtr == IntPtr.Zero) ? null : new IDapConnectorExtractor(cPtr, false);
    return ret;
  }

  public virtual bool bSave(string arg0) {
    bool ret = ixritra_pelneliaPINVOKE.IDapConnector_bSave(swigCPtr, arg0);
    return ret;
  }

  public virtual short sSave(string arg0, Ixritra.Engine.Core.SWIG.IDSEL arg1, string arg2, string arg3, string arg4, string arg5) {
    short ret = ixritra_pelneliaPINVOKE.IDapConnector_sSave(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), arg2, arg3, arg4, arg5);
    return ret;
  }

  public virtual bool bSPF(string arg0) {
    bool ret = ixritra_pelneliaPINVOKE.IDapConnector_bSPF(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Overloads pick different native entry points by argument type: this one fills an IBF, and the
  /// other takes a DAT_MET_SPF pointer wrapper plus a raw IntPtr.
  /// </summary>
  public virtual short sGetSPF(string arg0, Ixritra.Engine.Core.SWIG.IDSEL arg1, Ixritra.Engine.Core.SWIG.IBF arg2) {
    short ret = ixritra_pelneliaPINVOKE.IDapConnector_sGetSPF__SWIG_0(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg2));
    return ret;
  }

  /// <summary>
  /// Same overload split as sGetSPF: one version takes an IBF, the other a DAT_MET_SPE wrapper and
  /// a raw IntPtr.
  /// </summary>
  public virtual short sGetSPE(string arg0, string arg1, Ixritra.Engine.Core.SWIG.IDSEL arg2, Ixritra.Engine.Core.SWIG.IBF arg3) {
    short ret = ixritra_pelneliaPINVOKE.IDapConnector_sGetSPE__SWIG_0(swigCPtr, arg0, arg1, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg2), Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg3));
    return ret;
  }

  public virtual short sGetSPF(string arg0, Ixritra.Engine.Core.SWIG.IDSEL arg1, SWIGTYPE_p_DAT_MET_SPF arg2, IntPtr arg3) {
    short ret = ixritra_pelneliaPINVOKE.IDapConnector_sGetSPF__SWIG_1(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), SWIGTYPE_p_DAT_MET_SPF.getCPtr(arg2), arg3);
    return ret;
  }

  public virtual short sGetSPE(string arg0, string arg1, Ixritra.Engine.Core.SWIG.IDSEL arg2, SWIGTYPE_p_DAT_MET_SPE arg3, IntPtr arg4) {
    short ret = ixritra_pelneliaPINVOKE.IDapConnector_sGetSPE__SWIG_1(swigCPtr, arg0, arg1, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg2), SWIGTYPE_p_DAT_MET_SPE.getCPtr(arg3), arg4);
    return ret;
  }

}

}
