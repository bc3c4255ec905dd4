/*
 * Wraps a native log-request record in a managed object that keeps the native pointer in a
 * HandleRef. Every getter and setter forwards to the matching OISDapPINVOKE entry point. The
 * swigCMemOwn flag tracks ownership, so only an owning wrapper deletes the native record, through
 * either Dispose or the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.OISDap {

public class LogRequest : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. The parameterless constructor sets it to
  /// true, while the pointer-taking constructor lets the caller decide.
  /// </summary>
  protected bool swigCMemOwn;

  public LogRequest(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(LogRequest obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogRequest() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Clearing the flag before deleting, and zeroing the handle afterwards, makes a second
      // Dispose call or the later finalizer skip the delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        OISDapPINVOKE.delete_LogRequest(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Once the native side is released, the finalizer has nothing left to do, so it is
      // suppressed.
      GC.SuppressFinalize(this);
    }
  }

  public LogRequest() : this(OISDapPINVOKE.new_LogRequest(), true) {
  }

  public void SetDate(double date) { OISDapPINVOKE.LogRequest_SetDate(swigCPtr, date); }

  public double GetDate() { double ret = OISDapPINVOKE.LogRequest_GetDate(swigCPtr); return ret; }

  public void SetTime(double time) { OISDapPINVOKE.LogRequest_SetTime(swigCPtr, time); }

  public double GetTime() { double ret = OISDapPINVOKE.LogRequest_GetTime(swigCPtr); return ret; }

  public void SetBytesIn(int bytes) { OISDapPINVOKE.LogRequest_SetBytesIn(swigCPtr, bytes); }

  public int GetBytesIn() { int ret = OISDapPINVOKE.LogRequest_GetBytesIn(swigCPtr); return ret; }

  public void SetBytesOut(int bytes) { OISDapPINVOKE.LogRequest_SetBytesOut(swigCPtr, bytes); }

  public int GetBytesOut() { int ret = OISDapPINVOKE.LogRequest_GetBytesOut(swigCPtr); return ret; }

  public void SetStartTime(uint startTime) { OISDapPINVOKE.LogRequest_SetStartTime(swigCPtr, startTime); }

  public uint GetStartTime() { uint ret = OISDapPINVOKE.LogRequest_GetStartTime(swigCPtr); return ret; }

  public void SetEndTime(uint startTime) { OISDapPINVOKE.LogRequest_SetEndTime(swigCPtr, startTime); }

  public uint GetEndTime() { uint ret = OISDapPINVOKE.LogRequest_GetEndTime(swigCPtr); return ret; }

  public void SetRequest(string pcRequest) { OISDapPINVOKE.LogRequest_SetRequest(swigCPtr, pcRequest); }

  /// <summary>
  /// The native call fills the caller's UTF8RefString through the ref parameter, and arg1 is passed
  /// through unchanged. GetUser and GetIPAddress follow the same pattern.
  /// </summary>
  public void GetRequest(ref UTF8RefString pcRequest, int arg1) { OISDapPINVOKE.LogRequest_GetRequest(swigCPtr, ref pcRequest, arg1); }

  public void SetUser(string pcUser) { OISDapPINVOKE.LogRequest_SetUser(swigCPtr, pcUser); }

  public void GetUser(ref UTF8RefString pcUser, int arg1) { OISDapPINVOKE.LogRequest_GetUser(swigCPtr, ref pcUser, arg1); }

  public void SetIPAddress(string pcIPAddress) { OISDapPINVOKE.LogRequest_SetIPAddress(swigCPtr, pcIPAddress); }

  public void GetIPAddress(ref UTF8RefString pcIPAddress, int arg1) { OISDapPINVOKE.LogRequest_GetIPAddress(swigCPtr, ref pcIPAddress, arg1); }

}

}
