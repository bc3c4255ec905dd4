/*
 * Wraps a native catalog object that searches, describes, draws and opens datasets and checks
 * access tokens, forwarding each call to geodapextPINVOKE with the stored handle first. Objects
 * come from the two ipCreate overloads as non-owning wrappers, and hOpenDataset hands out
 * IDapConnector wrappers that sCloseDataset later passes back by handle. Geolib objects such as
 * IIPJ and GS_D2AREA cross the boundary through their own getCPtr, so null arguments reach native
 * code as null pointers. Text results are written into ref UTF8RefString arguments. The search,
 * second hierarchy, dataset-information and extents methods rethrow errors queued on
 * geodapextPINVOKE.SWIGPendingException once the native call returns.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Dapserver {

public class IDapCatalog : IDisposable {
  /// <summary>
  /// Native pointer, with this object recorded as owner so the wrapper stays reachable during
  /// native calls; Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag read by Dispose; both factories here set it to false.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Callback signatures passed into native code by sSearch and sCatalogHierarchy; each takes an
  /// IntPtr first and returns a short to its native caller.
  /// </summary>
  public delegate short sEndDirCallback(IntPtr p1);
  public delegate short sSearchCallback(IntPtr p1, string p2);
  public delegate short sStartDirCallback(IntPtr p1, string p2, int p3);

  public IDapCatalog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null catalog becomes a zero handle, so native code sees a null pointer instead of a managed
  /// exception being raised here.
  /// </summary>
  public static HandleRef getCPtr(IDapCatalog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    // The instance lock stops two threads from both passing the handle check and racing on the
    // flag.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // An owning wrapper throws MethodAccessException after clearing the flag, so the handle
        // survives and is zeroed on the next Dispose.
        if (swigCMemOwn) {
          swigCMemOwn = false;
		  throw new MethodAccessException("C++ destructor does not have public access");
        }
        // Non-owning wrappers only drop the handle, leaving the native catalog alive for Destroy.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IDapCatalog ipCreate(string pcName) {
    IntPtr cPtr = geodapextPINVOKE.IDapCatalog_ipCreate__SWIG_0(pcName);
    // A zero pointer becomes null, so callers must check the result before use; otherwise the
    // wrapper does not own the native object.
    IDapCatalog ret = (cPtr == IntPtr.Zero) ? null : new IDapCatalog(cPtr, false);
    return ret;
  }

  public static IDapCatalog ipCreate(string pcServer, string pcDatabase, string pcDirectory) {
    IntPtr cPtr = geodapextPINVOKE.IDapCatalog_ipCreate__SWIG_1(pcServer, pcDatabase, pcDirectory);
    IDapCatalog ret = (cPtr == IntPtr.Zero) ? null : new IDapCatalog(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The handle is not cleared here, so no method, Destroy included, may be called on this wrapper
  /// afterwards.
  /// </summary>
  public virtual void Destroy() {
    geodapextPINVOKE.IDapCatalog_Destroy(swigCPtr);
  }

  public virtual int lVersion() {
    int ret = geodapextPINVOKE.IDapCatalog_lVersion(swigCPtr);
    return ret;
  }

  public virtual bool bUseBingAsBrowserMap() {
    bool ret = geodapextPINVOKE.IDapCatalog_bUseBingAsBrowserMap(swigCPtr);
    return ret;
  }

  public virtual short sGetIPJ(Ixritra.SWIG.Geolib.IIPJ ipIPJ) {
    short ret = geodapextPINVOKE.IDapCatalog_sGetIPJ(swigCPtr, Ixritra.SWIG.Geolib.IIPJ.getCPtr(ipIPJ));
    return ret;
  }

  public virtual short sGetExtents(Ixritra.SWIG.Geolib.GS_D2AREA pArea) {
    short ret = geodapextPINVOKE.IDapCatalog_sGetExtents(swigCPtr, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(pArea));
    return ret;
  }

  public virtual void SetLuceneSearch(bool bUseLucene) {
    geodapextPINVOKE.IDapCatalog_SetLuceneSearch(swigCPtr, bUseLucene);
  }

  /// <summary>
  /// pCallback and pInfo go to the native call as given, along with lStartOffset and lMaxResults;
  /// the delegate is kept alive only for the length of the call, so if native code keeps it longer
  /// the caller must hold a reference.
  /// </summary>
  public virtual short sSearch(bool fVerify, string pcToken, string pcPath, int lDepth, Ixritra.SWIG.Geolib.IIPJ ipIPJ, Ixritra.SWIG.Geolib.GS_D2AREA Area, string pcKeywords, string pcXmlQueryString, int lStartOffset, int lMaxResults, IDapCatalog.sSearchCallback pCallback, IntPtr pInfo) {
    short ret = geodapextPINVOKE.IDapCatalog_sSearch__SWIG_0(swigCPtr, fVerify, pcToken, pcPath, lDepth, Ixritra.SWIG.Geolib.IIPJ.getCPtr(ipIPJ), Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(Area), pcKeywords, pcXmlQueryString, lStartOffset, lMaxResults, pCallback, pInfo);
    // Native errors raised during the call are queued and rethrown here as managed exceptions
    // before the status code is returned; methods without this check return only the status.
    if (geodapextPINVOKE.SWIGPendingException.Pending) throw geodapextPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload takes no callback; lCount is passed by reference so the native search can write
  /// its value back.
  /// </summary>
  public virtual short sSearch(bool fVerify, string pcToken, string pcPath, int lDepth, Ixritra.SWIG.Geolib.IIPJ ipIPJ, Ixritra.SWIG.Geolib.GS_D2AREA Area, string pcKeywords, string pcXmlQueryString, ref int lCount) {
    short ret = geodapextPINVOKE.IDapCatalog_sSearch__SWIG_1(swigCPtr, fVerify, pcToken, pcPath, lDepth, Ixritra.SWIG.Geolib.IIPJ.getCPtr(ipIPJ), Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(Area), pcKeywords, pcXmlQueryString, ref lCount);
    if (geodapextPINVOKE.SWIGPendingException.Pending) throw geodapextPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both overloads pass the start and end callbacks and pInfo through unchanged; only the longer
  /// one checks for a pending native exception afterwards.
  /// </summary>
  public virtual short sCatalogHierarchy(IDapCatalog.sStartDirCallback pStartDir, IDapCatalog.sEndDirCallback pEndDir, IntPtr pInfo) {
    short ret = geodapextPINVOKE.IDapCatalog_sCatalogHierarchy__SWIG_0(swigCPtr, pStartDir, pEndDir, pInfo);
    return ret;
  }

  public virtual short sCatalogHierarchy(bool arg0, string arg1, Ixritra.SWIG.Geolib.IIPJ arg2, Ixritra.SWIG.Geolib.GS_D2AREA arg3, string arg4, string arg5, IDapCatalog.sStartDirCallback arg6, IDapCatalog.sEndDirCallback arg7, IntPtr arg8) {
    short ret = geodapextPINVOKE.IDapCatalog_sCatalogHierarchy__SWIG_1(swigCPtr, arg0, arg1, Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg2), Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg3), arg4, arg5, arg6, arg7, arg8);
    if (geodapextPINVOKE.SWIGPendingException.Pending) throw geodapextPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetDatabase(string arg0, string arg1) {
    geodapextPINVOKE.IDapCatalog_SetDatabase(swigCPtr, arg0, arg1);
  }

  /// <summary>
  /// Each ref UTF8RefString is followed by an int passed unchanged with it, a pairing that every
  /// UTF8RefString parameter in this class follows.
  /// </summary>
  public virtual short sStructuredQueryListFields(ref UTF8RefString arg0, int arg1, ref UTF8RefString arg2, int arg3) {
    short ret = geodapextPINVOKE.IDapCatalog_sStructuredQueryListFields(swigCPtr, ref arg0, arg1, ref arg2, arg3);
    return ret;
  }

  public virtual short sStructuredQueryListFieldValues(string arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geodapextPINVOKE.IDapCatalog_sStructuredQueryListFieldValues(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  public virtual short sStructuredQueryListFieldOperators(string arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geodapextPINVOKE.IDapCatalog_sStructuredQueryListFieldOperators(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  /// <summary>
  /// Besides the three string buffers, arg9 and arg10 are passed by reference so native code can
  /// set them, and arg11 goes across as a GS_D2AREA pointer.
  /// </summary>
  public virtual short sGetDataSetInformation(bool arg0, string arg1, string arg2, ref UTF8RefString arg3, int arg4, ref UTF8RefString arg5, int arg6, ref UTF8RefString arg7, int arg8, ref bool arg9, ref int arg10, Ixritra.SWIG.Geolib.GS_D2AREA arg11) {
    short ret = geodapextPINVOKE.IDapCatalog_sGetDataSetInformation(swigCPtr, arg0, arg1, arg2, ref arg3, arg4, ref arg5, arg6, ref arg7, arg8, ref arg9, ref arg10, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg11));
    if (geodapextPINVOKE.SWIGPendingException.Pending) throw geodapextPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetDataSetHierarchy(bool arg0, string arg1, string arg2, ref UTF8RefString arg3, int arg4) {
    short ret = geodapextPINVOKE.IDapCatalog_sGetDataSetHierarchy(swigCPtr, arg0, arg1, arg2, ref arg3, arg4);
    return ret;
  }

  public virtual short sGetDataSetExtents(bool arg0, string arg1, string arg2, Ixritra.SWIG.Geolib.IIPJ arg3, Ixritra.SWIG.Geolib.GS_D2AREA arg4) {
    short ret = geodapextPINVOKE.IDapCatalog_sGetDataSetExtents(swigCPtr, arg0, arg1, arg2, Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg3), Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg4));
    if (geodapextPINVOKE.SWIGPendingException.Pending) throw geodapextPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual short sGetDataSetServerFilename(bool arg0, string arg1, string arg2, ref UTF8RefString arg3, int arg4) {
    short ret = geodapextPINVOKE.IDapCatalog_sGetDataSetServerFilename(swigCPtr, arg0, arg1, arg2, ref arg3, arg4);
    return ret;
  }

  /// <summary>
  /// The metadata wrapper is created without ownership, so disposing it leaves the native object
  /// alone; a zero pointer gives null.
  /// </summary>
  public virtual Ixritra.SWIG.Geolib.IMETA ipGetMETA(bool fVerify, string pcToken, string pcKey) {
    IntPtr cPtr = geodapextPINVOKE.IDapCatalog_ipGetMETA(swigCPtr, fVerify, pcToken, pcKey);
    Ixritra.SWIG.Geolib.IMETA ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.SWIG.Geolib.IMETA(cPtr, false);
    return ret;
  }

  public virtual bool fGetXMLMeta(bool arg0, string arg1, string arg2, ref UTF8RefString arg3, int arg4) {
    bool ret = geodapextPINVOKE.IDapCatalog_fGetXMLMeta(swigCPtr, arg0, arg1, arg2, ref arg3, arg4);
    return ret;
  }

  public virtual short sGetDataSetDisclaimer(string arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geodapextPINVOKE.IDapCatalog_sGetDataSetDisclaimer(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  public virtual short sGetDataSetStylesheet(string arg0, ref UTF8RefString arg1, int arg2) {
    short ret = geodapextPINVOKE.IDapCatalog_sGetDataSetStylesheet(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  /// <summary>
  /// The HDC and GRAPH variants differ only in the IntPtr passed and the native entry called; size,
  /// area and IIPJ go through unchanged in both.
  /// </summary>
  public virtual short sDrawBrowserMapHDC(bool fVerify, string pcToken, IntPtr hDC, int lWidth, int lHeight, Ixritra.SWIG.Geolib.GS_D2AREA pArea, Ixritra.SWIG.Geolib.IIPJ ipIPJ) {
    short ret = geodapextPINVOKE.IDapCatalog_sDrawBrowserMapHDC(swigCPtr, fVerify, pcToken, hDC, lWidth, lHeight, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(pArea), Ixritra.SWIG.Geolib.IIPJ.getCPtr(ipIPJ));
    return ret;
  }

  public virtual short sDrawBrowserMapGRAPH(bool fVerify, string pcToken, IntPtr oGraphics, int lWidth, int lHeight, Ixritra.SWIG.Geolib.GS_D2AREA pArea, Ixritra.SWIG.Geolib.IIPJ ipIPJ) {
    short ret = geodapextPINVOKE.IDapCatalog_sDrawBrowserMapGRAPH(swigCPtr, fVerify, pcToken, oGraphics, lWidth, lHeight, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(pArea), Ixritra.SWIG.Geolib.IIPJ.getCPtr(ipIPJ));
    return ret;
  }

  public virtual void OwnerDraw(bool bOwnerDraw) {
    geodapextPINVOKE.IDapCatalog_OwnerDraw(swigCPtr, bOwnerDraw);
  }

  /// <summary>
  /// Like the browser-map draws, but it also takes pcKey and dTransparency, both forwarded as
  /// given.
  /// </summary>
  public virtual short sDrawPictureHDC(bool fVerify, string pcToken, string pcKey, IntPtr hDC, int lWidth, int lHeight, Ixritra.SWIG.Geolib.GS_D2AREA pArea, Ixritra.SWIG.Geolib.IIPJ ipIPJ, double dTransparency) {
    short ret = geodapextPINVOKE.IDapCatalog_sDrawPictureHDC(swigCPtr, fVerify, pcToken, pcKey, hDC, lWidth, lHeight, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(pArea), Ixritra.SWIG.Geolib.IIPJ.getCPtr(ipIPJ), dTransparency);
    return ret;
  }

  public virtual short sDrawPictureGRAPH(bool fVerify, string pcToken, string pcKey, IntPtr oGraphics, int lWidth, int lHeight, Ixritra.SWIG.Geolib.GS_D2AREA pArea, Ixritra.SWIG.Geolib.IIPJ ipIPJ, double dTransparency) {
    short ret = geodapextPINVOKE.IDapCatalog_sDrawPictureGRAPH(swigCPtr, fVerify, pcToken, pcKey, oGraphics, lWidth, lHeight, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(pArea), Ixritra.SWIG.Geolib.IIPJ.getCPtr(ipIPJ), dTransparency);
    return ret;
  }

  /// <summary>
  /// Returns a non-owning connector, so disposing it does not close the dataset; the connector is
  /// handed back through sCloseDataset. pcExKey is filled through its reference, sized by
  /// lExKeyLength.
  /// </summary>
  public virtual IDapConnector hOpenDataset(string pcKey, ref UTF8RefString pcExKey, int lExKeyLength) {
    IntPtr cPtr = geodapextPINVOKE.IDapCatalog_hOpenDataset(swigCPtr, pcKey, ref pcExKey, lExKeyLength);
    IDapConnector ret = (cPtr == IntPtr.Zero) ? null : new IDapConnector(cPtr, false);
    return ret;
  }

  /// <summary>
  /// A null connector is sent as a zero handle; the wrapper itself keeps its handle after this
  /// call.
  /// </summary>
  public virtual short sCloseDataset(IDapConnector pConnector) {
    short ret = geodapextPINVOKE.IDapCatalog_sCloseDataset(swigCPtr, IDapConnector.getCPtr(pConnector));
    return ret;
  }

  public virtual bool fVerify(string pcToken, string pcPermission, string pcKey) {
    bool ret = geodapextPINVOKE.IDapCatalog_fVerify(swigCPtr, pcToken, pcPermission, pcKey);
    return ret;
  }

  public virtual bool fAuthenticate(string pcToken) {
    bool ret = geodapextPINVOKE.IDapCatalog_fAuthenticate(swigCPtr, pcToken);
    return ret;
  }

  public virtual void GetUserName(string pcToken, ref UTF8RefString pcUserName, int lUserNameSize) {
    geodapextPINVOKE.IDapCatalog_GetUserName(swigCPtr, pcToken, ref pcUserName, lUserNameSize);
  }

  public virtual void SetEveryoneUserValid(bool bEveryoneValid) {
    geodapextPINVOKE.IDapCatalog_SetEveryoneUserValid(swigCPtr, bEveryoneValid);
  }

  public virtual short sWriteXML(string pcDirectory) {
    short ret = geodapextPINVOKE.IDapCatalog_sWriteXML(swigCPtr, pcDirectory);
    return ret;
  }

  public virtual int GetPermissionCount() {
    int ret = geodapextPINVOKE.IDapCatalog_GetPermissionCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a status code, with the list text written into szResult, alongside lResultLength.
  /// </summary>
  public virtual short GetPermissionList(string pcToken, string pcKey, ref UTF8RefString szResult, int lResultLength) {
    short ret = geodapextPINVOKE.IDapCatalog_GetPermissionList(swigCPtr, pcToken, pcKey, ref szResult, lResultLength);
    return ret;
  }

  public virtual int lGetDatasetId(string arg0) {
    int ret = geodapextPINVOKE.IDapCatalog_lGetDatasetId(swigCPtr, arg0);
    return ret;
  }

}

}
