/*
 * Exposes static entry points that forward straight to geolibPINVOKE with no instance handle, so
 * almost nothing here needs an object. The only constructor that allocates calls new_IQualeRoSWIG
 * and marks the wrapper as owning it, which makes Dispose throw MethodAccessException for such
 * instances. GetQuoteCost, AcceptQuoteAndGetTicketId and RenderServerImage rethrow any exception
 * the native side recorded during the call.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IQualeRoSWIG : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IQualeRoSWIG(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IQualeRoSWIG obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static bool bIsSignedIn() {
    bool ret = geolibPINVOKE.IQualeRoSWIG_bIsSignedIn();
    return ret;
  }

  public static void SignIn() {
    geolibPINVOKE.IQualeRoSWIG_SignIn();
  }

  public static bool ForceSignIn() {
    bool ret = geolibPINVOKE.IQualeRoSWIG_ForceSignIn();
    return ret;
  }

  public static String GetExternalId() {
    String ret = geolibPINVOKE.IQualeRoSWIG_GetExternalId();
    return ret;
  }

  public static String GetEmail() {
    String ret = geolibPINVOKE.IQualeRoSWIG_GetEmail();
    return ret;
  }

  public static int GetAvailableTokens() {
    int ret = geolibPINVOKE.IQualeRoSWIG_GetAvailableTokens();
    return ret;
  }

  /// <summary>
  /// arg1 to arg3 are reduced to their native pointers, and a null vector becomes a zero pointer
  /// through getCPtr.
  /// </summary>
  public static int GetQuoteCost(String arg0, utf8str_vector arg1, utf8str_vector arg2, utf8str_vector arg3) {
    int ret = geolibPINVOKE.IQualeRoSWIG_GetQuoteCost(arg0, utf8str_vector.getCPtr(arg1), utf8str_vector.getCPtr(arg2), utf8str_vector.getCPtr(arg3));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int AcceptQuoteAndGetTicketId(String arg0, utf8str_vector arg1, utf8str_vector arg2, utf8str_vector arg3) {
    int ret = geolibPINVOKE.IQualeRoSWIG_AcceptQuoteAndGetTicketId(arg0, utf8str_vector.getCPtr(arg1), utf8str_vector.getCPtr(arg2), utf8str_vector.getCPtr(arg3));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The delegate is marshalled to a native function pointer. If native code keeps it past the
  /// call, the caller must hold a reference so the collector does not reclaim it.
  /// </summary>
  public delegate short RenderServerImageCallback(IntPtr p1, IntPtr p2, int p3, int p4, double p5, double p6, double p7, double p8, bool p9);

  public static void RenderServerImage(String arg0, String arg1, String arg2, GS_D2AREA arg3, IIPJ arg4, int arg5, int arg6, RenderServerImageCallback arg7, IntPtr arg8) {
    geolibPINVOKE.IQualeRoSWIG_RenderServerImage(arg0, arg1, arg2, GS_D2AREA.getCPtr(arg3), IIPJ.getCPtr(arg4), arg5, arg6, arg7, arg8);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owning wrapper, so calling Dispose on an instance made here throws rather than
  /// deleting the native object.
  /// </summary>
  public IQualeRoSWIG() : this(geolibPINVOKE.new_IQualeRoSWIG(), true) {
  }

}

}
