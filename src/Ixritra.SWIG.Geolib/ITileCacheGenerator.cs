/*
 * Drives a native tile cache generator. ipCreate starts it from a string, two ints, a projection
 * and an area; sAddTile and sSave are then called on the same handle. Each of these returns the
 * native short status unchanged. The factory never takes ownership, so Destroy must come before
 * Dispose.
 */
namespace Ixritra.SWIG.Geolib {

public class ITileCacheGenerator : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ITileCacheGenerator(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ITileCacheGenerator obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public static ITileCacheGenerator ipCreate(string arg0, int arg1, int arg2, IIPJ arg3, GS_D2AREA arg4) {
    global::System.IntPtr cPtr = geolibPINVOKE.ITileCacheGenerator_ipCreate(arg0, arg1, arg2, IIPJ.getCPtr(arg3), GS_D2AREA.getCPtr(arg4));
    ITileCacheGenerator ret = (cPtr == global::System.IntPtr.Zero) ? null : new ITileCacheGenerator(cPtr, false);
    // A native exception raised during creation is rethrown here, after the wrapper is built. That
    // wrapper is then dropped, and the caller gets the exception instead of a result.
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.ITileCacheGenerator_Destroy(swigCPtr);
  }

  public virtual short sAddTile(int arg0, int arg1, int arg2, global::System.IntPtr arg3, int arg4) {
    // The IntPtr buffer is passed straight through, so the caller must keep its memory valid and
    // large enough for the call.
    short ret = geolibPINVOKE.ITileCacheGenerator_sAddTile(swigCPtr, arg0, arg1, arg2, arg3, arg4);
    return ret;
  }

  public virtual short sSave() {
    short ret = geolibPINVOKE.ITileCacheGenerator_sSave(swigCPtr);
    return ret;
  }

}

}
