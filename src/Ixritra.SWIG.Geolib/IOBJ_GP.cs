/*
 * Wraps a native application object in a managed proxy. Each method passes the stored native
 * pointer to the matching geolibPINVOKE entry point and hands back its result unchanged. Native
 * object pointers that come back are wrapped in new proxies that do not own them, or become null
 * when the pointer is zero. Status codes come back as short values, and extra results are written
 * into ref parameters or into caller-supplied handle wrappers.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class IOBJ_GP : IOBJ_MSG {
  /// <summary>
  /// Native pointer as this class sees it, kept apart from the converted pointer given to the base.
  /// Every call in this class passes it on, and Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives IOBJ_GP_SWIGUpcast(cPtr), the pointer converted for IOBJ_MSG, while this
  /// class keeps the unconverted cPtr. HandleRef(this, …) keeps the wrapper reachable while a
  /// native call is running.
  /// </summary>
  public IOBJ_GP(IntPtr cPtr, bool cMemoryOwn) : base(geolibPINVOKE.IOBJ_GP_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side receives a null pointer and no
  /// NullReferenceException is thrown here.
  /// </summary>
  public static HandleRef getCPtr(IOBJ_GP obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// For an owning wrapper, the first call clears swigCMemOwn and throws before the handle is
  /// zeroed or base.Dispose runs. A second call then finds ownership false, zeroes swigCPtr and
  /// goes on to disposal of the base.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs only on the non-throwing path. Finalization is suppressed and then the base releases
      // its own converted handle, all inside the same lock.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual bool bSupport_GP() {
    bool ret = geolibPINVOKE.IOBJ_GP_bSupport_GP(swigCPtr);
    return ret;
  }

  public override void Destroy() {
    geolibPINVOKE.IOBJ_GP_Destroy(swigCPtr);
  }

  public virtual bool bRunScript_GP() {
    bool ret = geolibPINVOKE.IOBJ_GP_bRunScript_GP(swigCPtr);
    return ret;
  }

  public virtual void SetRunScript_GP(bool bFlag) {
    geolibPINVOKE.IOBJ_GP_SetRunScript_GP(swigCPtr, bFlag);
  }

  /// <summary>
  /// The handle comes back with ownership false, so disposing this wrapper leaves the native handle
  /// alone. A zero result gives null, the same pattern used by hGethGXP_GP and hGethINI_GP.
  /// </summary>
  public virtual SWIGTYPE_p_H_META hGethMETA_GP() {
    IntPtr cPtr = geolibPINVOKE.IOBJ_GP_hGethMETA_GP(swigCPtr);
    SWIGTYPE_p_H_META ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_META(cPtr, false);
    return ret;
  }

  public virtual SWIGTYPE_p_H_GXP hGethGXP_GP() {
    IntPtr cPtr = geolibPINVOKE.IOBJ_GP_hGethGXP_GP(swigCPtr);
    SWIGTYPE_p_H_GXP ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_GXP(cPtr, false);
    return ret;
  }

  public virtual SWIGTYPE_p_H_INI hGethINI_GP() {
    IntPtr cPtr = geolibPINVOKE.IOBJ_GP_hGethINI_GP(swigCPtr);
    SWIGTYPE_p_H_INI ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_H_INI(cPtr, false);
    return ret;
  }

  public virtual bool bRunningItem_GP() {
    bool ret = geolibPINVOKE.IOBJ_GP_bRunningItem_GP(swigCPtr);
    return ret;
  }

  public virtual bool bIsCtrlWindow_GP() {
    bool ret = geolibPINVOKE.IOBJ_GP_bIsCtrlWindow_GP(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A null hWnd wrapper is passed as a zero pointer through SWIGTYPE_p_HWND.getCPtr.
  /// </summary>
  public virtual short sGetNewCtrlWindow_GP(string pcType, SWIGTYPE_p_HWND hWnd) {
    short ret = geolibPINVOKE.IOBJ_GP_sGetNewCtrlWindow_GP(swigCPtr, pcType, SWIGTYPE_p_HWND.getCPtr(hWnd));
    return ret;
  }

  /// <summary>
  /// hWnd here is a raw IntPtr, unlike the wrapped HWND in sGetNewCtrlWindow_GP. ipOBJ goes through
  /// IOBJ.getCPtr, so null becomes a zero pointer.
  /// </summary>
  public virtual void CompleteCtrlWindow_GP(IntPtr hWnd, bool bSuccess, string pcType, string pcTitle, string pcFullName, IOBJ ipOBJ) {
    geolibPINVOKE.IOBJ_GP_CompleteCtrlWindow_GP(swigCPtr, hWnd, bSuccess, pcType, pcTitle, pcFullName, IOBJ.getCPtr(ipOBJ));
  }

  public virtual void RecordGx_GP() {
    geolibPINVOKE.IOBJ_GP_RecordGx_GP(swigCPtr);
  }

  public virtual void EndRecordGx_GP() {
    geolibPINVOKE.IOBJ_GP_EndRecordGx_GP(swigCPtr);
  }

  public virtual bool bLogFile_GP() {
    bool ret = geolibPINVOKE.IOBJ_GP_bLogFile_GP(swigCPtr);
    return ret;
  }

  public virtual short sSaveLog_GP(string pcFile) {
    short ret = geolibPINVOKE.IOBJ_GP_sSaveLog_GP(swigCPtr, pcFile);
    return ret;
  }

  public virtual short sClearLog_GP() {
    short ret = geolibPINVOKE.IOBJ_GP_sClearLog_GP(swigCPtr);
    return ret;
  }

  public virtual short sClearParms_GP(SWIGTYPE_p_H_INI hINI) {
    short ret = geolibPINVOKE.IOBJ_GP_sClearParms_GP(swigCPtr, SWIGTYPE_p_H_INI.getCPtr(hINI));
    return ret;
  }

  public virtual short sSaveParms_GP(SWIGTYPE_p_H_INI hINI) {
    short ret = geolibPINVOKE.IOBJ_GP_sSaveParms_GP(swigCPtr, SWIGTYPE_p_H_INI.getCPtr(hINI));
    return ret;
  }

  public virtual short sLoadParms_GP(SWIGTYPE_p_H_INI hINI) {
    short ret = geolibPINVOKE.IOBJ_GP_sLoadParms_GP(swigCPtr, SWIGTYPE_p_H_INI.getCPtr(hINI));
    return ret;
  }

  public virtual void ResetGXCache_GP() {
    geolibPINVOKE.IOBJ_GP_ResetGXCache_GP(swigCPtr);
  }

  public virtual short sRegDocumentTemplate_GP(string pcName, IntPtr pTemp) {
    short ret = geolibPINVOKE.IOBJ_GP_sRegDocumentTemplate_GP(swigCPtr, pcName, pTemp);
    return ret;
  }

  /// <summary>
  /// Returns the raw pointer with no wrapper, and the caller must interpret it.
  /// </summary>
  public virtual IntPtr pFindDocumentTemplate_GP(string pcName) {
    IntPtr ret = geolibPINVOKE.IOBJ_GP_pFindDocumentTemplate_GP(swigCPtr, pcName);
    return ret;
  }

  public virtual short sReadMRUFileList_GP(SWIGTYPE_p_H_LST hLST) {
    short ret = geolibPINVOKE.IOBJ_GP_sReadMRUFileList_GP(swigCPtr, SWIGTYPE_p_H_LST.getCPtr(hLST));
    return ret;
  }

  public virtual short sWriteMRUFileList_GP(SWIGTYPE_p_H_LST hLST) {
    short ret = geolibPINVOKE.IOBJ_GP_sWriteMRUFileList_GP(swigCPtr, SWIGTYPE_p_H_LST.getCPtr(hLST));
    return ret;
  }

  /// <summary>
  /// The returned IOBJ does not own the native object, and a zero pointer gives null.
  /// </summary>
  public virtual IOBJ ipAddItem_GP(string pcName, string pcType) {
    IntPtr cPtr = geolibPINVOKE.IOBJ_GP_ipAddItem_GP(swigCPtr, pcName, pcType);
    IOBJ ret = (cPtr == IntPtr.Zero) ? null : new IOBJ(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The native call writes bEnabled, lChecked, bRadio and pcCommandUI back through the refs, so
  /// callers read them after the call returns. arg5 is forwarded unchanged.
  /// </summary>
  public virtual short sCheckCommandUIState_GP(string pcCommand, ref bool bEnabled, ref int lChecked, ref bool bRadio, ref UTF8RefString pcCommandUI, int arg5) {
    short ret = geolibPINVOKE.IOBJ_GP_sCheckCommandUIState_GP(swigCPtr, pcCommand, ref bEnabled, ref lChecked, ref bRadio, ref pcCommandUI, arg5);
    return ret;
  }

  /// <summary>
  /// lRet receives a separate integer result from the native command, apart from the short status
  /// that is returned.
  /// </summary>
  public virtual short sExecuteCommand_GP(string pcCommand, SWIGTYPE_p_H_INI hINI, IntPtr pParent, ref int lRet) {
    short ret = geolibPINVOKE.IOBJ_GP_sExecuteCommand_GP(swigCPtr, pcCommand, SWIGTYPE_p_H_INI.getCPtr(hINI), pParent, ref lRet);
    return ret;
  }

  /// <summary>
  /// Same as sExecuteCommand_GP but takes an IINI wrapper, converted with IINI.getCPtr, in place of
  /// an H_INI handle.
  /// </summary>
  public virtual short sExecuteCommand2_GP(string pcCommand, IINI ipINI, IntPtr pParent, ref int lRet) {
    short ret = geolibPINVOKE.IOBJ_GP_sExecuteCommand2_GP(swigCPtr, pcCommand, IINI.getCPtr(ipINI), pParent, ref lRet);
    return ret;
  }

  public virtual short sRunItem_GP(string pcCommand, int lItem, SWIGTYPE_p_H_INI hINI, IntPtr pParent, bool bAllow, ref int lRet) {
    short ret = geolibPINVOKE.IOBJ_GP_sRunItem_GP(swigCPtr, pcCommand, lItem, SWIGTYPE_p_H_INI.getCPtr(hINI), pParent, bAllow, ref lRet);
    return ret;
  }

  /// <summary>
  /// NORMAL is 0 and IN_3D_VIEWER is 1. These are the integer values exchanged with the native
  /// side.
  /// </summary>
  public enum COMMAND_ENVIRONMENT {
    NORMAL,
    IN_3D_VIEWER
  }

  /// <summary>
  /// The cast is unchecked. A native value of 2, for example, gives an unnamed COMMAND_ENVIRONMENT
  /// value 2 and no exception.
  /// </summary>
  public virtual IOBJ_GP.COMMAND_ENVIRONMENT CommandEnvironment() {
    IOBJ_GP.COMMAND_ENVIRONMENT ret = (IOBJ_GP.COMMAND_ENVIRONMENT)geolibPINVOKE.IOBJ_GP_CommandEnvironment(swigCPtr);
    return ret;
  }

  public virtual void SetCommandEnvironment(IOBJ_GP.COMMAND_ENVIRONMENT eCommandEnv) {
    geolibPINVOKE.IOBJ_GP_SetCommandEnvironment(swigCPtr, (int)eCommandEnv);
  }

  public virtual void UpdateStatusBar_GP(string pcMsg) {
    geolibPINVOKE.IOBJ_GP_UpdateStatusBar_GP(swigCPtr, pcMsg);
  }

  public virtual short sResetBars_GP() {
    short ret = geolibPINVOKE.IOBJ_GP_sResetBars_GP(swigCPtr);
    return ret;
  }

  public virtual IOBJ ipGetFocusGTOOL_GP() {
    IntPtr cPtr = geolibPINVOKE.IOBJ_GP_ipGetFocusGTOOL_GP(swigCPtr);
    IOBJ ret = (cPtr == IntPtr.Zero) ? null : new IOBJ(cPtr, false);
    return ret;
  }

  public virtual bool bCheckTransitGTOOL_GP(SWIGTYPE_p_IOBJ_GTOOL ipToolOBJ) {
    bool ret = geolibPINVOKE.IOBJ_GP_bCheckTransitGTOOL_GP(swigCPtr, SWIGTYPE_p_IOBJ_GTOOL.getCPtr(ipToolOBJ));
    return ret;
  }

  /// <summary>
  /// The pointer-to-pointer wrappers give the native call storage for the document and view
  /// pointers it writes back.
  /// </summary>
  public virtual short sGetCurObjects_GP(string pcType, SWIGTYPE_p_p_IOBJ_GDOC ipDocOBJ, SWIGTYPE_p_p_IOBJ_GVIEW ipGVIEW) {
    short ret = geolibPINVOKE.IOBJ_GP_sGetCurObjects_GP(swigCPtr, pcType, SWIGTYPE_p_p_IOBJ_GDOC.getCPtr(ipDocOBJ), SWIGTYPE_p_p_IOBJ_GVIEW.getCPtr(ipGVIEW));
    return ret;
  }

  public virtual int lIterateCurObjects_GP(int lIndex, SWIGTYPE_p_p_IOBJ_GDOC ipDocOBJ, SWIGTYPE_p_p_IOBJ_GVIEW ipGVIEW) {
    int ret = geolibPINVOKE.IOBJ_GP_lIterateCurObjects_GP(swigCPtr, lIndex, SWIGTYPE_p_p_IOBJ_GDOC.getCPtr(ipDocOBJ), SWIGTYPE_p_p_IOBJ_GVIEW.getCPtr(ipGVIEW));
    return ret;
  }

  public virtual IOBJ ipAddDocument_GP(string pcDoc) {
    IntPtr cPtr = geolibPINVOKE.IOBJ_GP_ipAddDocument_GP(swigCPtr, pcDoc);
    IOBJ ret = (cPtr == IntPtr.Zero) ? null : new IOBJ(cPtr, false);
    return ret;
  }

  public virtual short sForceDocCommit_GP() {
    short ret = geolibPINVOKE.IOBJ_GP_sForceDocCommit_GP(swigCPtr);
    return ret;
  }

  public virtual short sSaveCloseAllDocuments_GP(string pcType) {
    short ret = geolibPINVOKE.IOBJ_GP_sSaveCloseAllDocuments_GP(swigCPtr, pcType);
    return ret;
  }

  public virtual short sListAllDocuments_GP(string pcType, SWIGTYPE_p_H_VV hVV) {
    short ret = geolibPINVOKE.IOBJ_GP_sListAllDocuments_GP(swigCPtr, pcType, SWIGTYPE_p_H_VV.getCPtr(hVV));
    return ret;
  }

  public virtual int lFilterXYZ_GP(double[] pdX, double[] pdY, double[] pdZ, SWIGTYPE_p_H_IPJ hIPJ) {
    int ret = geolibPINVOKE.IOBJ_GP_lFilterXYZ_GP(swigCPtr, pdX, pdY, pdZ, SWIGTYPE_p_H_IPJ.getCPtr(hIPJ));
    return ret;
  }

  /// <summary>
  /// This overload and the next call different entry points, __SWIG_0 and __SWIG_1. This one takes
  /// only a file name and no type string.
  /// </summary>
  public virtual short sLoadDocument_GP(string pcFileName) {
    short ret = geolibPINVOKE.IOBJ_GP_sLoadDocument_GP__SWIG_0(swigCPtr, pcFileName);
    return ret;
  }

  public virtual short sLoadDocument_GP(string pcType, string pcFileName) {
    short ret = geolibPINVOKE.IOBJ_GP_sLoadDocument_GP__SWIG_1(swigCPtr, pcType, pcFileName);
    return ret;
  }

  public virtual short sRemoveDocumentFromProject_GP(string pcFileName) {
    short ret = geolibPINVOKE.IOBJ_GP_sRemoveDocumentFromProject_GP(swigCPtr, pcFileName);
    return ret;
  }

  public virtual bool bIsDocumentOpenInProject_GP(string pcFileName) {
    bool ret = geolibPINVOKE.IOBJ_GP_bIsDocumentOpenInProject_GP(swigCPtr, pcFileName);
    return ret;
  }

  public virtual bool bIsDocumentModifiedInProject_GP(string pcFileName) {
    bool ret = geolibPINVOKE.IOBJ_GP_bIsDocumentModifiedInProject_GP(swigCPtr, pcFileName);
    return ret;
  }

  public virtual short sCommitChangesToDocumentInProject_GP(string pcFileName) {
    short ret = geolibPINVOKE.IOBJ_GP_sCommitChangesToDocumentInProject_GP(swigCPtr, pcFileName);
    return ret;
  }

  public virtual void SetClosed_GP(IOBJ ipIOBJ) {
    geolibPINVOKE.IOBJ_GP_SetClosed_GP(swigCPtr, IOBJ.getCPtr(ipIOBJ));
  }

  public virtual bool bHaveDropAction_GP(string pcAreaName, SWIGTYPE_p_H_META hMETA) {
    bool ret = geolibPINVOKE.IOBJ_GP_bHaveDropAction_GP(swigCPtr, pcAreaName, SWIGTYPE_p_H_META.getCPtr(hMETA));
    return ret;
  }

  public virtual short sHandleDropAction_GP(string pcAreaName, SWIGTYPE_p_H_META hMETA) {
    short ret = geolibPINVOKE.IOBJ_GP_sHandleDropAction_GP(swigCPtr, pcAreaName, SWIGTYPE_p_H_META.getCPtr(hMETA));
    return ret;
  }

  /// <summary>
  /// Wraps the result as an IOBJ_CON that does not own it, or returns null for a zero pointer.
  /// </summary>
  public virtual IOBJ_CON ipCON() {
    IntPtr cPtr = geolibPINVOKE.IOBJ_GP_ipCON(swigCPtr);
    IOBJ_CON ret = (cPtr == IntPtr.Zero) ? null : new IOBJ_CON(cPtr, false);
    return ret;
  }

}

}
