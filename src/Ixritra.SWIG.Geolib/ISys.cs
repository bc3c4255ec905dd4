/*
 * Exposes the native engine's process-wide services as static methods that each forward their
 * arguments to geolibPINVOKE and return its result unchanged, with no checks or caching on the
 * managed side. Many calls take an IntPtr ap; ipCreateAP returns an IntPtr and DestroyAP takes one
 * back. Enum parameters are cast to int before the call, strings and UTF8RefString buffers are
 * passed as given, and results come back as return values or through ref parameters. Instances
 * only hold a pointer and an ownership flag, and no instance member calls into the native module.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// System services of the engine: application handles, error list, progress, paths, temporary
/// files, dates, encryption and translation. All members are static calls into the native module.
/// </summary>
public class ISys : IDisposable {
  /// <summary>
  /// A HandleRef keeps this wrapper reachable for the length of any platform call that receives it;
  /// it is reset to a zero handle once Dispose gets past its ownership check.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for the native object; Dispose tests it together with a
  /// non-zero handle.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing pointer as is; cMemoryOwn alone decides whether Dispose treats it as owned,
  /// and a zero pointer leaves Dispose nothing to act on.
  /// </summary>
  public ISys(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass a missing object without a null
  /// check of their own.
  /// </summary>
  public static HandleRef getCPtr(ISys obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      // An owned, non-zero pointer is not released here: ownership is cleared and
      // MethodAccessException is thrown, which skips the handle reset and SuppressFinalize below.
      // A second call then sees ownership false and falls through to the reset.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        throw new MethodAccessException("C++ destructor does not have public access");
      }
      // Reached when the pointer is zero or not owned; the wrapper forgets the pointer without
      // touching native memory.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public static bool bTestingSystemMode() {
    bool ret = geolibPINVOKE.ISys_bTestingSystemMode();
    return ret;
  }

  public static IntPtr ipCreateAP(string pcApp, string pcVersion) {
    IntPtr ret = geolibPINVOKE.ISys_ipCreateAP(pcApp, pcVersion);
    return ret;
  }

  public static void DestroyAP(IntPtr ap) {
    geolibPINVOKE.ISys_DestroyAP(ap);
  }

  public static void DestroyGlobalAP() {
    geolibPINVOKE.ISys_DestroyGlobalAP();
  }

  public static short sNumErrors(IntPtr ap) {
    short ret = geolibPINVOKE.ISys_sNumErrors(ap);
    return ret;
  }

  /// <summary>
  /// Both text outputs are UTF8RefString values passed by ref, each followed by its own size
  /// argument; sNumber is written through ref and the short result is returned unchanged.
  /// </summary>
  public static short sGetErrString(IntPtr ap, ref UTF8RefString pcErr, int lErrSize, ref short sNumber, ref UTF8RefString pcModule, int lModuleSize) {
    short ret = geolibPINVOKE.ISys_sGetErrString(ap, ref pcErr, lErrSize, ref sNumber, ref pcModule, lModuleSize);
    return ret;
  }

  public static void GetDebugErrorStack(ref UTF8RefString pcStack, int lSize) {
    geolibPINVOKE.ISys_GetDebugErrorStack(ref pcStack, lSize);
  }

  public static int lExternDebugStack() {
    int ret = geolibPINVOKE.ISys_lExternDebugStack();
    return ret;
  }

  public static void ExternDebugUnStack(int lStack) {
    geolibPINVOKE.ISys_ExternDebugUnStack(lStack);
  }

  public static void Progress(IntPtr ap, bool bOn) {
    geolibPINVOKE.ISys_Progress(ap, bOn);
  }

  public static bool bProgressState(IntPtr ap) {
    bool ret = geolibPINVOKE.ISys_bProgressState(ap);
    return ret;
  }

  public static void ForceProgress(IntPtr ap, int lStack) {
    geolibPINVOKE.ISys_ForceProgress(ap, lStack);
  }

  /// <summary>
  /// eProg crosses as its integer value, for example SYS_PROG.PROG_PERCENT as 2 and
  /// meshSYS_PROG_METRIC as 8; lStack is forwarded untouched.
  /// </summary>
  public static void ProgName(IntPtr ap, int lStack, string pcName, ISys.SYS_PROG eProg) {
    geolibPINVOKE.ISys_ProgName(ap, lStack, pcName, (int)eProg);
  }

  public static void ProgUpdate(IntPtr ap, int lStack, short sPercent) {
    geolibPINVOKE.ISys_ProgUpdate(ap, lStack, sPercent);
  }

  /// <summary>
  /// No percentage is computed here: a count of 50 with a maximum of 200 reaches the native side as
  /// those two integers, whereas ProgUpdate takes sPercent directly.
  /// </summary>
  public static void ProgUpdateL(IntPtr ap, int lStack, int lCount, int lMax) {
    geolibPINVOKE.ISys_ProgUpdateL(ap, lStack, lCount, lMax);
  }

  public static bool bCheckStop(IntPtr ap, int lStack) {
    bool ret = geolibPINVOKE.ISys_bCheckStop(ap, lStack);
    return ret;
  }

  public static void TerminateTLS() {
    geolibPINVOKE.ISys_TerminateTLS();
  }

  public static void TerminateSysProc() {
    geolibPINVOKE.ISys_TerminateSysProc();
  }

  public static void SetFloatExMode(bool bOn) {
    geolibPINVOKE.ISys_SetFloatExMode(bOn);
  }

  public static void SetBinRedirect(string pcDir) {
    geolibPINVOKE.ISys_SetBinRedirect(pcDir);
  }

  public static void SetFilter(GS_PATH eType, string pcRedirect) {
    geolibPINVOKE.ISys_SetFilter((int)eType, pcRedirect);
  }

  /// <summary>
  /// The three lookup enums cross as integers; the located path comes back through strFound and the
  /// bool result is passed through.
  /// </summary>
  public static bool bFindPath(string pcFile, GS_FIND eFind, GS_DIRECTORY eDir, GS_NAME eName, ref string strFound) {
    bool ret = geolibPINVOKE.ISys_bFindPath(pcFile, (int)eFind, (int)eDir, (int)eName, ref strFound);
    return ret;
  }

  public static void IGetDirectory(int iDir, ref string strDirectory) {
    geolibPINVOKE.ISys_IGetDirectory(iDir, ref strDirectory);
  }

  public static void IAbsoluteFileName(string pcFile, ref string strFull) {
    geolibPINVOKE.ISys_IAbsoluteFileName(pcFile, ref strFull);
  }

  public static void IRelativeFileName(string pcFile, ref string strRelative) {
    geolibPINVOKE.ISys_IRelativeFileName(pcFile, ref strRelative);
  }

  public static bool bFileExist(string pcFile) {
    bool ret = geolibPINVOKE.ISys_bFileExist(pcFile);
    return ret;
  }

  public static void TempFileExt(ref UTF8RefString pcFile, int lSize, string pcExt) {
    geolibPINVOKE.ISys_TempFileExt(ref pcFile, lSize, pcExt);
  }

  public static bool bTryGetTempFileFromStorage(string pcFile, ref string strTempFile) {
    bool ret = geolibPINVOKE.ISys_bTryGetTempFileFromStorage(pcFile, ref strTempFile);
    return ret;
  }

  /// <summary>
  /// Returns a raw IntPtr that this class neither tracks nor releases; FreeTempBuffer takes the
  /// same ap and pointer as plain arguments.
  /// </summary>
  public static IntPtr pAllocTempBuffer(IntPtr ap, int lSize, bool bZero) {
    IntPtr ret = geolibPINVOKE.ISys_pAllocTempBuffer(ap, lSize, bZero);
    return ret;
  }

  public static void FreeTempBuffer(IntPtr ap, IntPtr pBuffer) {
    geolibPINVOKE.ISys_FreeTempBuffer(ap, pBuffer);
  }

  /// <summary>
  /// eKey crosses as 0 for SYS_ENCRYPTION_KEY_USER or 1 for SYS_ENCRYPTION_KEY_MACHINE; the text
  /// arrives through strResult and the short return is passed back unchanged, and sDecryptString
  /// has the same shape.
  /// </summary>
  public static short sEncryptString(IntPtr ap, string pcInput, ref string strResult, SYS_ENCRYPTION_KEY eKey) {
    short ret = geolibPINVOKE.ISys_sEncryptString(ap, pcInput, ref strResult, (int)eKey);
    return ret;
  }

  public static short sDecryptString(IntPtr ap, string pcInput, ref string strResult, SYS_ENCRYPTION_KEY eKey) {
    short ret = geolibPINVOKE.ISys_sDecryptString(ap, pcInput, ref strResult, (int)eKey);
    return ret;
  }

  public static bool bIsEncryptedString(string pcInput) {
    bool ret = geolibPINVOKE.ISys_bIsEncryptedString(pcInput);
    return ret;
  }

  public static void GetLanguageCode(ref string strCode) {
    geolibPINVOKE.ISys_GetLanguageCode(ref strCode);
  }

  public static void GetVersion(ref string strVersion) {
    geolibPINVOKE.ISys_GetVersion(ref strVersion);
  }

  public static string ProductType() {
    string ret = geolibPINVOKE.ISys_ProductType();
    return ret;
  }

  public static string TranslateMessage(string pcDomain, string pcKey, string pcDefault) {
    string ret = geolibPINVOKE.ISys_TranslateMessage(pcDomain, pcKey, pcDefault);
    return ret;
  }

  public static bool isErrorToolGUIAvailable() {
    bool ret = geolibPINVOKE.ISys_isErrorToolGUIAvailable();
    return ret;
  }

  public static void DisplayErrorToolGUI(IntPtr hWnd) {
    geolibPINVOKE.ISys_DisplayErrorToolGUI(hWnd);
  }

  public static void DisplayExceptionalErrorGUI(IntPtr hWnd, string pcCaption, string pcMessage, string pcDetails) {
    geolibPINVOKE.ISys_DisplayExceptionalErrorGUI(hWnd, pcCaption, pcMessage, pcDetails);
  }

  public static void ShowGettingStartedDialogOnNextLaunch() {
    geolibPINVOKE.ISys_ShowGettingStartedDialogOnNextLaunch();
  }

  /// <summary>
  /// Dates and times are plain doubles built and split by the native side; this class does no
  /// calendar arithmetic, and sBreakDate and sBreakTime write their parts through ref shorts.
  /// </summary>
  public static double MakeDate(short sYear, short sMonth, short sDay) {
    double ret = geolibPINVOKE.ISys_MakeDate(sYear, sMonth, sDay);
    return ret;
  }

  public static double MakeTime(int iHour, int iMinute, int iSecond) {
    double ret = geolibPINVOKE.ISys_MakeTime(iHour, iMinute, iSecond);
    return ret;
  }

  public static short sBreakDate(double dDate, ref short sYear, ref short sMonth, ref short sDay) {
    short ret = geolibPINVOKE.ISys_sBreakDate(dDate, ref sYear, ref sMonth, ref sDay);
    return ret;
  }

  public static short sBreakTime(double dTime, ref short sHour, ref short sMinute, ref short sSecond) {
    short ret = geolibPINVOKE.ISys_sBreakTime(dTime, ref sHour, ref sMinute, ref sSecond);
    return ret;
  }

  public static void RemoveLineageSource(ref string strFile) {
    geolibPINVOKE.ISys_RemoveLineageSource(ref strFile);
  }

  public static void RemoveLineageOutput(ref string strFile) {
    geolibPINVOKE.ISys_RemoveLineageOutput(ref strFile);
  }

  public static bool bSupportGPU() {
    bool ret = geolibPINVOKE.ISys_bSupportGPU();
    return ret;
  }

  public static void EnableGPU() {
    geolibPINVOKE.ISys_EnableGPU();
  }

  public static void DisableGPU() {
    geolibPINVOKE.ISys_DisableGPU();
  }

  public static ProxySettings GetProxySettings() {
    IntPtr cPtr = geolibPINVOKE.ISys_GetProxySettings();
    // A zero pointer becomes null; otherwise the new ProxySettings wrapper is created with
    // ownership set to true.
    ProxySettings ret = (cPtr == IntPtr.Zero) ? null : new ProxySettings(cPtr, true);
    return ret;
  }

  /// <summary>
  /// ProgName casts the chosen member to int, so renumbering a member changes the value the native
  /// side receives.
  /// </summary>
  public enum SYS_PROG {
    NOCANCEL = 0,
    TOP = 1,
    PROG_PERCENT = 2,
    PROG_YESNO = 3,
    SYS_PROG_SEMI_OFF = 4,
    SYS_PROG_SEMI_ON = 5,
    sysProgReset = 6,
    sysProgReportOnly = 7,
    meshSYS_PROG_METRIC = 8
  }

}

}
