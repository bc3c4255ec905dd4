/*
 * Wraps a native trend object that can be made from an order, from a serialized IBF source, or as
 * a duplicate of another trend. It is then read, changed and serialized through instance calls on
 * the stored handle. Coefficients travel through caller-supplied double arrays, the origin through
 * ref doubles, and short statuses come back unchanged. No factory takes ownership, so native
 * teardown is left to Destroy, which must come before Dispose.
 */
namespace Ixritra.SWIG.Geolib {

public class ITrend : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ITrend(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ITrend obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Only a wrapper built with ownership reaches the throw; the flag is cleared first, so a
        // repeat Dispose zeroes the handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public static ITrend ipCreateFromSerializedSource(IBF arg0) {
    global::System.IntPtr cPtr = geolibPINVOKE.ITrend_ipCreateFromSerializedSource(IBF.getCPtr(arg0));
    ITrend ret = (cPtr == global::System.IntPtr.Zero) ? null : new ITrend(cPtr, false);
    return ret;
  }

  public static ITrend ipCreate(int TrendOrder) {
    global::System.IntPtr cPtr = geolibPINVOKE.ITrend_ipCreate(TrendOrder);
    // Each factory here returns null when native code gives back a zero pointer.
    ITrend ret = (cPtr == global::System.IntPtr.Zero) ? null : new ITrend(cPtr, false);
    return ret;
  }

  public static ITrend ipCreateDuplicate(ITrend arg0) {
    // A null source maps to a zero pointer through getCPtr and is passed to native code as such.
    global::System.IntPtr cPtr = geolibPINVOKE.ITrend_ipCreateDuplicate(ITrend.getCPtr(arg0));
    ITrend ret = (cPtr == global::System.IntPtr.Zero) ? null : new ITrend(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.ITrend_Destroy(swigCPtr);
  }

  public virtual int lOrder() {
    int ret = geolibPINVOKE.ITrend_lOrder(swigCPtr);
    return ret;
  }

  public virtual short sCoef(double[] arg0) {
    // The array is handed to native code as is. No length is checked here, so it must be large
    // enough for whatever the native side reads or writes.
    short ret = geolibPINVOKE.ITrend_sCoef(swigCPtr, arg0);
    return ret;
  }

  public virtual short sCopy(ITrend arg0) {
    short ret = geolibPINVOKE.ITrend_sCopy(swigCPtr, ITrend.getCPtr(arg0));
    return ret;
  }

  public virtual void GetCoef(ref int arg0, double[] arg1) {
    // arg0 is passed by reference, so the native call can change the caller's int as well as the
    // array contents.
    geolibPINVOKE.ITrend_GetCoef(swigCPtr, ref arg0, arg1);
  }

  public virtual void GetOrigin(ref double arg0, ref double arg1) {
    geolibPINVOKE.ITrend_GetOrigin(swigCPtr, ref arg0, ref arg1);
  }

  public virtual void Next(double arg0, double arg1, double arg2) {
    geolibPINVOKE.ITrend_Next(swigCPtr, arg0, arg1, arg2);
  }

  public virtual short sSerial(IBF arg0) {
    short ret = geolibPINVOKE.ITrend_sSerial(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetTrendVV(IVV arg0, IVV arg1, IVV arg2) {
    short ret = geolibPINVOKE.ITrend_sGetTrendVV(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1), IVV.getCPtr(arg2));
    return ret;
  }

  public virtual short sAddVV(IVV arg0, IVV arg1, IVV arg2) {
    short ret = geolibPINVOKE.ITrend_sAddVV(swigCPtr, IVV.getCPtr(arg0), IVV.getCPtr(arg1), IVV.getCPtr(arg2));
    return ret;
  }

  public virtual void SetCoef(int arg0, double[] arg1) {
    // The count and the array are forwarded unchecked, so keeping them consistent is left to the
    // caller.
    geolibPINVOKE.ITrend_SetCoef(swigCPtr, arg0, arg1);
  }

  public virtual void SetOrigin(double arg0, double arg1) {
    // The origin is sent as two separate doubles, matching the two ref doubles that GetOrigin
    // reads back.
    geolibPINVOKE.ITrend_SetOrigin(swigCPtr, arg0, arg1);
  }
}

}
