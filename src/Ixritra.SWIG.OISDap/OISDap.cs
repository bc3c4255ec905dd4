/*
 * Exposes static pass-through calls into the native OISDap library. Each method turns its wrapper
 * arguments into raw handles with their getCPtr helpers and returns the native result unchanged.
 * hCreat_OISEXT and hCreatEx_OISEXT return an IntPtr, and the remaining calls, including
 * Destr_OISEXT, take an IntPtr named pData.
 */
using System;
using Ixritra.SWIG.Geolib;

namespace Ixritra.SWIG.OISDap {
public class OISDap {
  public static IntPtr hCreat_OISEXT(IntPtr hAP, ILog ipLog) {
    IntPtr ret = OISDapPINVOKE.hCreat_OISEXT(hAP, ILog.getCPtr(ipLog));
    return ret;
  }

  /// <summary>
  /// Same as hCreat_OISEXT, but also passes bPersonal to the native constructor call.
  /// </summary>
  public static IntPtr hCreatEx_OISEXT(IntPtr hAP, bool bPersonal, ILog ipLog) {
    IntPtr ret = OISDapPINVOKE.hCreatEx_OISEXT(hAP, bPersonal, ILog.getCPtr(ipLog));
    return ret;
  }

  public static void Destr_OISEXT(IntPtr pData) {
    OISDapPINVOKE.Destr_OISEXT(pData);
  }

  public static short sFilter_OISEXT(IntPtr pData, SWIGTYPE_p_H_TASK hTASK, IBF ipBF, SWIGTYPE_p_p_H_TASK phResTASK, LogRequest logRequest) {
    // A null logRequest reaches native code as a zero pointer, because LogRequest.getCPtr maps
    // null to IntPtr.Zero. The native short status is returned as is.
    short ret = OISDapPINVOKE.sFilter_OISEXT(pData, SWIGTYPE_p_H_TASK.getCPtr(hTASK), IBF.getCPtr(ipBF), SWIGTYPE_p_p_H_TASK.getCPtr(phResTASK), LogRequest.getCPtr(logRequest));
    return ret;
  }

  public static bool bCanHandleCommand_OISEXT(IntPtr pData, string pcQuery) {
    bool ret = OISDapPINVOKE.bCanHandleCommand_OISEXT(pData, pcQuery);
    return ret;
  }

  public static short sHandleCommand_OISEXT(IntPtr pData, string pcQuery, IBF ipBFi, IBF hBFo, ref UTF8RefString pcMime, int lMimeSize, ref UTF8RefString pcContentDisposition, int lContentDispositionSize, LogRequest logRequest) {
    // pcMime and pcContentDisposition are passed by ref together with their size arguments, so the
    // native side can write back into them.
    short ret = OISDapPINVOKE.sHandleCommand_OISEXT(pData, pcQuery, IBF.getCPtr(ipBFi), IBF.getCPtr(hBFo), ref pcMime, lMimeSize, ref pcContentDisposition, lContentDispositionSize, LogRequest.getCPtr(logRequest));
    return ret;
  }

  public static void LogErrors_OISEXT(IntPtr pData, string szRequest, string szUser, string szIPAddress, string szModule, int lErrorCode, string szError) {
    OISDapPINVOKE.LogErrors_OISEXT(pData, szRequest, szUser, szIPAddress, szModule, lErrorCode, szError);
  }

  public static short sHandleTASK_OISEXT(IntPtr pData, IBF ipBFi, IBF ipBFo, ref UTF8RefString pcMime, int lMimeSize, ref UTF8RefString pcContentDisposition, int lContentDispositionSize, LogRequest logRequest) {
    // Takes the same output-string and size arguments as sHandleCommand_OISEXT, but has no query
    // string.
    short ret = OISDapPINVOKE.sHandleTASK_OISEXT(pData, IBF.getCPtr(ipBFi), IBF.getCPtr(ipBFo), ref pcMime, lMimeSize, ref pcContentDisposition, lContentDispositionSize, LogRequest.getCPtr(logRequest));
    return ret;
  }

  public static void SetPersonaDAP_OISEXT(IntPtr pData, bool bSet) {
    OISDapPINVOKE.SetPersonaDAP_OISEXT(pData, bSet);
  }

  public static short sTestTask_OISEXT(IntPtr pData, IBF ipBFInTASK, IBF ipBFInDATA, IXml ipXML, IBF ipBFOutput) {
    short ret = OISDapPINVOKE.sTestTask_OISEXT(pData, IBF.getCPtr(ipBFInTASK), IBF.getCPtr(ipBFInDATA), IXml.getCPtr(ipXML), IBF.getCPtr(ipBFOutput));
    return ret;
  }
}

}
