/*
 * Wraps a native log object. ipCreate builds it from a LogLevel and a directory, and each instance
 * call forwards swigCPtr plus its arguments to geolibPINVOKE. Levels cross the boundary as ints:
 * they are cast from LogLevel on the way in and back on the way out. Each per-level method calls
 * its own entry point and does not go through sMsg.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class ILog : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ILog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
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
  /// Values rise with severity from 0 to 100, with gaps between them; any int from native code can
  /// be cast to this type, including one that matches no named member.
  /// </summary>
  public enum LogLevel {
    Trace = 0,
    Debug=5,
    Detailed=10,
    Info=15,
    Warning=25,
    Error=50,
    Critical=100 
  }

  /// <summary>
  /// Returns null when native creation yields a zero pointer; otherwise the wrapper does not own
  /// the object, so Dispose does not call Destroy.
  /// </summary>
  public static ILog ipCreate(LogLevel eLevel, string pcLogDir) {
    IntPtr cPtr = geolibPINVOKE.ILog_ipCreate((int)eLevel, pcLogDir);
    ILog ret = (cPtr == IntPtr.Zero) ? null : new ILog(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.ILog_Destroy(swigCPtr);
  }

  public virtual string pcLogDirectory() {
    string ret = geolibPINVOKE.ILog_pcLogDirectory(swigCPtr);
    return ret;
  }

  public virtual void SetLogLevel(LogLevel eLevel) {
    geolibPINVOKE.ILog_SetLogLevel(swigCPtr, (int)eLevel);
  }

  /// <summary>
  /// The native int is cast back unchecked, so a level outside the named values comes through as it
  /// is.
  /// </summary>
  public virtual LogLevel GetLogLevel() {
    LogLevel ret = (LogLevel)geolibPINVOKE.ILog_GetLogLevel(swigCPtr);
    return ret;
  }

  public virtual short sTrace(string arg0) {
    short ret = geolibPINVOKE.ILog_sTrace(swigCPtr, arg0);
    return ret;
  }

  public virtual short sDebug(string arg0) {
    short ret = geolibPINVOKE.ILog_sDebug(swigCPtr, arg0);
    return ret;
  }

  public virtual short sDetailed(string arg0) {
    short ret = geolibPINVOKE.ILog_sDetailed(swigCPtr, arg0);
    return ret;
  }

  public virtual short sInfo(string arg0) {
    short ret = geolibPINVOKE.ILog_sInfo(swigCPtr, arg0);
    return ret;
  }

  public virtual short sWarning(string arg0) {
    short ret = geolibPINVOKE.ILog_sWarning(swigCPtr, arg0);
    return ret;
  }

  public virtual short sError(string arg0) {
    short ret = geolibPINVOKE.ILog_sError(swigCPtr, arg0);
    return ret;
  }

  public virtual short sCritical(string arg0) {
    short ret = geolibPINVOKE.ILog_sCritical(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// Works like the per-level methods, but the level is chosen at run time and sent as an int;
  /// sMsgParams adds a second string.
  /// </summary>
  public virtual short sMsg(LogLevel arg0, string arg1) {
    short ret = geolibPINVOKE.ILog_sMsg(swigCPtr, (int)arg0, arg1);
    return ret;
  }

  public virtual short sMsgParams(LogLevel arg0, string arg1, string arg2) {
    short ret = geolibPINVOKE.ILog_sMsgParams(swigCPtr, (int)arg0, arg1, arg2);
    return ret;
  }

  public virtual short sClear() {
    short ret = geolibPINVOKE.ILog_sClear__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Calls a distinct native variant with arg0, and nothing here supplies a default for the
  /// parameterless overload.
  /// </summary>
  public virtual short sClear(string arg0) {
    short ret = geolibPINVOKE.ILog_sClear__SWIG_1(swigCPtr, arg0);
    return ret;
  }

  public virtual short sNew() {
    short ret = geolibPINVOKE.ILog_sNew(swigCPtr);
    return ret;
  }

  public virtual short sCopy(string pcDest) {
    short ret = geolibPINVOKE.ILog_sCopy__SWIG_0(swigCPtr, pcDest);
    return ret;
  }

  /// <summary>
  /// Calls a separate native variant from the one-argument overload, forwarding pcDate unchanged.
  /// </summary>
  public virtual short sCopy(string pcDest, string pcDate) {
    short ret = geolibPINVOKE.ILog_sCopy__SWIG_1(swigCPtr, pcDest, pcDate);
    return ret;
  }

}

}
