/*
 * Exposes native licence checks and user and company lookups as static calls that take a raw
 * application pointer and return the native result unchanged. Instances only hold a native handle,
 * which Dispose can drop but never free.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Licence and user queries; all members are static and take a raw application pointer.
/// </summary>
public class ILM : IDisposable {
  /// <summary>
  /// Tying the native pointer to this wrapper keeps the wrapper reachable while a native call that
  /// uses the handle is running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ILM(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILM obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The ownership flag is cleared before throwing, so a second Dispose call falls through,
          // zeroes the handle and completes.
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached only when the ownership check did not throw.
      GC.SuppressFinalize(this);
    }
  }

  public static bool bRefresh(IntPtr arg0) {
    bool ret = geoengine_corePINVOKE.ILM_bRefresh(arg0);
    return ret;
  }

  public static bool bHaveLicenses(IntPtr arg0) {
    bool ret = geoengine_corePINVOKE.ILM_bHaveLicenses(arg0);
    return ret;
  }

  public static bool bLicenseSupported(IntPtr arg0) {
    bool ret = geoengine_corePINVOKE.ILM_bLicenseSupported(arg0);
    return ret;
  }

  public static bool bHaveIntrinsic(IntPtr arg0, string arg1, int arg2) {
    bool ret = geoengine_corePINVOKE.ILM_bHaveIntrinsic(arg0, arg1, arg2);
    return ret;
  }

  public static string GetUserName(IntPtr pAP) {
    string ret = geoengine_corePINVOKE.ILM_GetUserName(pAP);
    return ret;
  }

  public static string GetCompanyName(IntPtr pAP) {
    string ret = geoengine_corePINVOKE.ILM_GetCompanyName(pAP);
    return ret;
  }

  /// <summary>
  /// The default constructor creates an owned instance, so calling Dispose on it always throws.
  /// </summary>
  public ILM() : this(geoengine_corePINVOKE.new_ILM(), true) {
  }

  // members the new generation's callers use
  public static bool bHaveMarble(IntPtr ap, string pcMarble) {
    // As with the other static queries, the pointer and string are not checked here and go
    // straight to the native call.
    bool ret = geoengine_corePINVOKE.ILM_bHaveMarble(ap, pcMarble);
    return ret;
  }
}

}
