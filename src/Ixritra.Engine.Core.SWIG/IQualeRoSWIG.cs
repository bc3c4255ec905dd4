/*
 * Provides static calls for sign-in, URL lookup, metric-log filters, activity logging, update
 * checks and server image rendering, each forwarded to a geoengine_corePINVOKE entry point. Calls
 * that take strings or objects check SWIGPendingException afterwards and rethrow any native error.
 * The only instance state is the native handle and ownership flag, set up the same way as in the
 * model wrapper. The parameterless constructor creates a native object and marks it as owned.
 */
namespace Ixritra.Engine.Core.SWIG {
using System;
using System.Runtime.InteropServices;

public class IQualeRoSWIG : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IQualeRoSWIG(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(IQualeRoSWIG obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Follows the model wrapper's rule: an instance made with the parameterless constructor is
  /// owned, so disposing it clears the flag and throws.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Native code receives this delegate as a function pointer through RenderServerImage; the
  /// marshaller does not keep the delegate alive, so the caller must hold a reference for as long
  /// as native code may call it.
  /// </summary>
  public delegate short RenderServerImageCallback(global::System.IntPtr p1, global::System.IntPtr p2, int p3, int p4, double p5, double p6, double p7, double p8, bool p9);

  public static bool bIsSignedIn() {
    bool ret = geoengine_corePINVOKE.IQualeRoSWIG_bIsSignedIn();
    return ret;
  }

  public static bool bIsSiteOnline() {
    bool ret = geoengine_corePINVOKE.IQualeRoSWIG_bIsSiteOnline();
    return ret;
  }

  public static void SignIn() {
    geoengine_corePINVOKE.IQualeRoSWIG_SignIn();
  }

  public static bool ForceSignIn() {
    bool ret = geoengine_corePINVOKE.IQualeRoSWIG_ForceSignIn();
    return ret;
  }

  public static string GetExternalId() {
    string ret = geoengine_corePINVOKE.IQualeRoSWIG_GetExternalId();
    return ret;
  }

  public static string GetEmail() {
    string ret = geoengine_corePINVOKE.IQualeRoSWIG_GetEmail();
    return ret;
  }

  /// <summary>
  /// Each ref UTF8RefString argument is followed by an int that is passed alongside it; native code
  /// can write back through both refs, and pending errors are rethrown before the bool is returned.
  /// </summary>
  public static bool GetTicket(string arg0, utf8str_vector arg1, utf8str_vector arg2, utf8str_vector arg3, ref UTF8RefString arg4, int arg5, ref UTF8RefString arg6, int arg7) {
    bool ret = geoengine_corePINVOKE.IQualeRoSWIG_GetTicket(arg0, utf8str_vector.getCPtr(arg1), utf8str_vector.getCPtr(arg2), utf8str_vector.getCPtr(arg3), ref arg4, arg5, ref arg6, arg7);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool GetRights(string arg0, ref UTF8RefString arg1, int arg2, ref UTF8RefString arg3, int arg4) {
    bool ret = geoengine_corePINVOKE.IQualeRoSWIG_GetRights(arg0, ref arg1, arg2, ref arg3, arg4);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string GetProfileUrl() {
    string ret = geoengine_corePINVOKE.IQualeRoSWIG_GetProfileUrl();
    return ret;
  }

  public static string GetSubscriptionsUrl() {
    string ret = geoengine_corePINVOKE.IQualeRoSWIG_GetSubscriptionsUrl();
    return ret;
  }

  public static string GetPurchaseUrl(string rights) {
    string ret = geoengine_corePINVOKE.IQualeRoSWIG_GetPurchaseUrl(rights);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void AuthenticateAndNavigate(string url) {
    geoengine_corePINVOKE.IQualeRoSWIG_AuthenticateAndNavigate(url);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Add, Has and Remove all take the same event-type string and all rethrow pending native errors.
  /// </summary>
  public static void AddMetricLogFilter(string eventType) {
    geoengine_corePINVOKE.IQualeRoSWIG_AddMetricLogFilter(eventType);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool HasMetricLogFilter(string eventType) {
    bool ret = geoengine_corePINVOKE.IQualeRoSWIG_HasMetricLogFilter(eventType);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void RemoveMetricLogFilter(string eventType) {
    geoengine_corePINVOKE.IQualeRoSWIG_RemoveMetricLogFilter(eventType);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// eventClass crosses as its int value; the three vectors are unwrapped with getCPtr, so a null
  /// vector arrives as a zero pointer.
  /// </summary>
  public static void LogActivity(LogClass eventClass, string eventType, string eventName, string version, utf8str_vector paramNames, utf8str_vector paramValues, utf8str_vector filenames) {
    geoengine_corePINVOKE.IQualeRoSWIG_LogActivity((int)eventClass, eventType, eventName, version, utf8str_vector.getCPtr(paramNames), utf8str_vector.getCPtr(paramValues), utf8str_vector.getCPtr(filenames));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public static void CheckForSoftwareUpdates(string installCode, string version, bool silent) {
    geoengine_corePINVOKE.IQualeRoSWIG_CheckForSoftwareUpdates(installCode, version, silent);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// arg3 and arg4 are unwrapped with getCPtr; arg7 and arg8 are passed through unchanged.
  /// </summary>
  public static void RenderServerImage(string arg0, string arg1, string arg2, GS_D2AREA arg3, IIPJ arg4, int arg5, int arg6, RenderServerImageCallback arg7, IntPtr arg8) {
    geoengine_corePINVOKE.IQualeRoSWIG_RenderServerImage(arg0, arg1, arg2, GS_D2AREA.getCPtr(arg3), IIPJ.getCPtr(arg4), arg5, arg6, arg7, arg8);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool ApplicationIsCompliant() {
    bool ret = geoengine_corePINVOKE.IQualeRoSWIG_ApplicationIsCompliant();
    return ret;
  }

  /// <summary>
  /// Creates a new native object and sets ownership to true, so Dispose on such an instance throws
  /// instead of clearing the handle.
  /// </summary>
  public IQualeRoSWIG() : this(geoengine_corePINVOKE.new_IQualeRoSWIG(), true) {
  }

}

}
