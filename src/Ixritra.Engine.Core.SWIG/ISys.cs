/*
 * Exposes engine system services as static calls that forward straight to geoengine_corePINVOKE.
 * Many calls take an application handle, the IntPtr from ipCreateAP. That handle threads through
 * error queries, progress, temporary buffers and encryption, and it must go back to DestroyAP.
 * Enum arguments are cast to int before crossing, and text results return through ref string or
 * ref UTF8RefString parameters. Instance state is used only by Dispose and getCPtr.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// System services of the engine: application handles, error list, progress, paths, temporary
/// files, dates, encryption and translation. All members are static calls into the native module.
/// </summary>
public class ISys : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ISys(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISys obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      // Unlike the other proxies, both tests share one condition. An owning proxy clears the flag
      // and throws before the handle is zeroed or SuppressFinalize is reached; any other proxy
      // zeroes the handle even when it is already zero.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        throw new MethodAccessException("C++ destructor does not have public access");
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public static bool bTestingSystemMode() {
    bool ret = geoengine_corePINVOKE.ISys_bTestingSystemMode();
    return ret;
  }

  /// <summary>
  /// The handle comes back as a raw IntPtr, not a proxy, so nothing in the wrapper releases it; the
  /// caller must pass it to DestroyAP.
  /// </summary>
  public static IntPtr ipCreateAP(string pcApp, string pcVersion) {
    IntPtr ret = geoengine_corePINVOKE.ISys_ipCreateAP(pcApp, pcVersion);
    return ret;
  }

  public static void DestroyAP(IntPtr ap) {
    geoengine_corePINVOKE.ISys_DestroyAP(ap);
  }

  public static void DestroyGlobalAP() {
    geoengine_corePINVOKE.ISys_DestroyGlobalAP();
  }

  public static short sNumErrors(IntPtr ap) {
    short ret = geoengine_corePINVOKE.ISys_sNumErrors(ap);
    return ret;
  }

  /// <summary>
  /// Two text buffers come back through the ref parameters, each with its own size argument,
  /// lErrSize and lModuleSize; sNumber is filled in as well.
  /// </summary>
  public static short sGetErrString(IntPtr ap, ref UTF8RefString pcErr, int lErrSize, ref short sNumber, ref UTF8RefString pcModule, int lModuleSize) {
    short ret = geoengine_corePINVOKE.ISys_sGetErrString(ap, ref pcErr, lErrSize, ref sNumber, ref pcModule, lModuleSize);
    return ret;
  }

  public static void GetDebugErrorStack(ref UTF8RefString pcStack, int lSize) {
    geoengine_corePINVOKE.ISys_GetDebugErrorStack(ref pcStack, lSize);
  }

  /// <summary>
  /// Returns a plain int; the wrapper keeps no record of it, so any pairing with ExternDebugUnStack
  /// is the caller's to manage.
  /// </summary>
  public static int lExternDebugStack() {
    int ret = geoengine_corePINVOKE.ISys_lExternDebugStack();
    return ret;
  }

  public static void ExternDebugUnStack(int lStack) {
    geoengine_corePINVOKE.ISys_ExternDebugUnStack(lStack);
  }

  public static void Progress(IntPtr ap, bool bOn) {
    geoengine_corePINVOKE.ISys_Progress(ap, bOn);
  }

  public static bool bProgressState(IntPtr ap) {
    bool ret = geoengine_corePINVOKE.ISys_bProgressState(ap);
    return ret;
  }

  public static void ForceProgress(IntPtr ap, int lStack) {
    geoengine_corePINVOKE.ISys_ForceProgress(ap, lStack);
  }

  public static void ProgName(IntPtr ap, int lStack, string pcName, ISys.SYS_PROG eProg) {
    // The enum crosses as its int value; for example SYS_PROG.PROG_PERCENT arrives as 2.
    geoengine_corePINVOKE.ISys_ProgName(ap, lStack, pcName, (int)eProg);
  }

  public static void ProgUpdate(IntPtr ap, int lStack, short sPercent) {
    geoengine_corePINVOKE.ISys_ProgUpdate(ap, lStack, sPercent);
  }

  /// <summary>
  /// Unlike ProgUpdate, which takes a ready percentage, this overload passes a count and a maximum
  /// and leaves the native side to relate them.
  /// </summary>
  public static void ProgUpdateL(IntPtr ap, int lStack, int lCount, int lMax) {
    geoengine_corePINVOKE.ISys_ProgUpdateL(ap, lStack, lCount, lMax);
  }

  public static bool bCheckStop(IntPtr ap, int lStack) {
    bool ret = geoengine_corePINVOKE.ISys_bCheckStop(ap, lStack);
    return ret;
  }

  public static void TerminateTLS() {
    geoengine_corePINVOKE.ISys_TerminateTLS();
  }

  public static void TerminateSysProc() {
    geoengine_corePINVOKE.ISys_TerminateSysProc();
  }

  public static void SetFloatExMode(bool bOn) {
    geoengine_corePINVOKE.ISys_SetFloatExMode(bOn);
  }

  public static void SetBinRedirect(string pcDir) {
    geoengine_corePINVOKE.ISys_SetBinRedirect(pcDir);
  }

  public static void SetFilter(GS_PATH eType, string pcRedirect) {
    geoengine_corePINVOKE.ISys_SetFilter((int)eType, pcRedirect);
  }

  /// <summary>
  /// strFound is marshalled by ref, so the found path replaces the caller's string; the bool return
  /// reports the search result.
  /// </summary>
  public static bool bFindPath(string pcFile, GS_FIND eFind, GS_DIRECTORY eDir, GS_NAME eName, ref string strFound) {
    bool ret = geoengine_corePINVOKE.ISys_bFindPath(pcFile, (int)eFind, (int)eDir, (int)eName, ref strFound);
    return ret;
  }

  public static void IGetDirectory(int iDir, ref string strDirectory) {
    geoengine_corePINVOKE.ISys_IGetDirectory(iDir, ref strDirectory);
  }

  public static void IAbsoluteFileName(string pcFile, ref string strFull) {
    geoengine_corePINVOKE.ISys_IAbsoluteFileName(pcFile, ref strFull);
  }

  public static void IRelativeFileName(string pcFile, ref string strRelative) {
    geoengine_corePINVOKE.ISys_IRelativeFileName(pcFile, ref strRelative);
  }

  public static bool bFileExist(string pcFile) {
    bool ret = geoengine_corePINVOKE.ISys_bFileExist(pcFile);
    return ret;
  }

  public static void TempFileExt(ref UTF8RefString pcFile, int lSize, string pcExt) {
    geoengine_corePINVOKE.ISys_TempFileExt(ref pcFile, lSize, pcExt);
  }

  public static bool bTryGetTempFileFromStorage(string pcFile, ref string strTempFile) {
    bool ret = geoengine_corePINVOKE.ISys_bTryGetTempFileFromStorage(pcFile, ref strTempFile);
    return ret;
  }

  /// <summary>
  /// The buffer is a raw IntPtr that no proxy tracks; it is released only by passing it, with the
  /// same ap, to FreeTempBuffer.
  /// </summary>
  public static IntPtr pAllocTempBuffer(IntPtr ap, int lSize, bool bZero) {
    IntPtr ret = geoengine_corePINVOKE.ISys_pAllocTempBuffer(ap, lSize, bZero);
    return ret;
  }

  public static void FreeTempBuffer(IntPtr ap, IntPtr pBuffer) {
    geoengine_corePINVOKE.ISys_FreeTempBuffer(ap, pBuffer);
  }

  public static short sEncryptString(IntPtr ap, string pcInput, ref string strResult, SYS_ENCRYPTION_KEY eKey) {
    // The key choice crosses as an int, and the output text replaces strResult by ref;
    // sDecryptString uses the same shape.
    short ret = geoengine_corePINVOKE.ISys_sEncryptString(ap, pcInput, ref strResult, (int)eKey);
    return ret;
  }

  public static short sDecryptString(IntPtr ap, string pcInput, ref string strResult, SYS_ENCRYPTION_KEY eKey) {
    short ret = geoengine_corePINVOKE.ISys_sDecryptString(ap, pcInput, ref strResult, (int)eKey);
    return ret;
  }

  public static bool bIsEncryptedString(string pcInput) {
    bool ret = geoengine_corePINVOKE.ISys_bIsEncryptedString(pcInput);
    return ret;
  }

  public static void GetLanguageCode(ref string strCode) {
    geoengine_corePINVOKE.ISys_GetLanguageCode(ref strCode);
  }

  public static void GetVersion(ref string strVersion) {
    geoengine_corePINVOKE.ISys_GetVersion(ref strVersion);
  }

  public static string ProductType() {
    string ret = geoengine_corePINVOKE.ISys_ProductType();
    return ret;
  }

  public static string TranslateMessage(string pcDomain, string pcKey, string pcDefault) {
    string ret = geoengine_corePINVOKE.ISys_TranslateMessage(pcDomain, pcKey, pcDefault);
    return ret;
  }

  public static bool isErrorToolGUIAvailable() {
    bool ret = geoengine_corePINVOKE.ISys_isErrorToolGUIAvailable();
    return ret;
  }

  public static void DisplayErrorToolGUI(IntPtr hWnd) {
    geoengine_corePINVOKE.ISys_DisplayErrorToolGUI(hWnd);
  }

  public static void DisplayExceptionalErrorGUI(IntPtr hWnd, string pcCaption, string pcMessage, string pcDetails) {
    geoengine_corePINVOKE.ISys_DisplayExceptionalErrorGUI(hWnd, pcCaption, pcMessage, pcDetails);
  }

  public static void ShowGettingStartedDialogOnNextLaunch() {
    geoengine_corePINVOKE.ISys_ShowGettingStartedDialogOnNextLaunch();
  }

  public static double MakeDate(short sYear, short sMonth, short sDay) {
    // The date comes back as a single double; sBreakDate takes such a value and splits it into
    // year, month and day through its ref parameters, returning a short status.
    double ret = geoengine_corePINVOKE.ISys_MakeDate(sYear, sMonth, sDay);
    return ret;
  }

  public static double MakeTime(int iHour, int iMinute, int iSecond) {
    double ret = geoengine_corePINVOKE.ISys_MakeTime(iHour, iMinute, iSecond);
    return ret;
  }

  public static short sBreakDate(double dDate, ref short sYear, ref short sMonth, ref short sDay) {
    short ret = geoengine_corePINVOKE.ISys_sBreakDate(dDate, ref sYear, ref sMonth, ref sDay);
    return ret;
  }

  public static short sBreakTime(double dTime, ref int sHour, ref short sMinute, ref short sSecond) {
    short ret = geoengine_corePINVOKE.ISys_sBreakTime(dTime, ref sHour, ref sMinute, ref sSecond);
    return ret;
  }

  public static void RemoveLineageSource(ref string strFile) {
    geoengine_corePINVOKE.ISys_RemoveLineageSource(ref strFile);
  }

  public static void RemoveLineageOutput(ref string strFile) {
    geoengine_corePINVOKE.ISys_RemoveLineageOutput(ref strFile);
  }

  public static bool bSupportGPU() {
    bool ret = geoengine_corePINVOKE.ISys_bSupportGPU();
    return ret;
  }

  public static void EnableGPU() {
    geoengine_corePINVOKE.ISys_EnableGPU();
  }

  public static void DisableGPU() {
    geoengine_corePINVOKE.ISys_DisableGPU();
  }

  public static ProxySettings GetProxySettings() {
    IntPtr cPtr = geoengine_corePINVOKE.ISys_GetProxySettings();
    // Unlike the factories in the other proxies, this one wraps with ownership set to true,
    // handing the native object's fate to the ProxySettings proxy.
    ProxySettings ret = (cPtr == IntPtr.Zero) ? null : new ProxySettings(cPtr, true);
    return ret;
  }

  /// <summary>
  /// ProgName takes these values, cast to int, so the numbers given here are the ones the native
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
