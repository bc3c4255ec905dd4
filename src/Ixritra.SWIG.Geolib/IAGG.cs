/*
 * Wraps a native raster object handle and forwards each call to geolibPINVOKE. Instances come from
 * the ipCreate factories, which return null for a zero pointer and otherwise a non-owning wrapper,
 * so Dispose then only clears the handle. Destroy is the separate call that reaches the native
 * teardown export.
 */
namespace Ixritra.SWIG.Geolib
{
/// <summary>
/// A standard interface to the Ixritra AGG raster library.
/// </summary>
public class IAGG : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IAGG(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(IAGG obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// When the wrapper owns its object, Dispose clears the flag and throws MethodAccessException, so
  /// on that path the handle stays set and finalization is not suppressed; the class declares no
  /// finalizer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public static IAGG ipCreate() {
    System.IntPtr cPtr = geolibPINVOKE.IAGG_ipCreate__SWIG_0();
    IAGG ret = (cPtr == System.IntPtr.Zero) ? null : new IAGG(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Both arguments are forwarded unchanged to the second native factory.
  /// </summary>
  public static IAGG ipCreate(global::System.IntPtr arg0, bool arg1) {
    System.IntPtr cPtr = geolibPINVOKE.IAGG_ipCreate__SWIG_1(arg0, arg1);
    IAGG ret = (cPtr == System.IntPtr.Zero) ? null : new IAGG(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IAGG_Destroy(swigCPtr);
  }

  /// <summary>
  /// Returns a raw native pointer with no wrapper or ownership attached.
  /// </summary>
  public virtual System.IntPtr pGetInternal() {
    System.IntPtr ret = geolibPINVOKE.IAGG_pGetInternal(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The ITR_ZONE value is sent as its int.
  /// </summary>
  public virtual short sLayerIMG(string arg0, ITR_ZONE arg1, string arg2, double arg3, bool arg4) {
    short ret = geolibPINVOKE.IAGG_sLayerIMG(swigCPtr, arg0, (int)arg1, arg2, arg3, arg4);
    return ret;
  }

  /// <summary>
  /// The UTF8RefString is passed by ref, so native code can write back into it.
  /// </summary>
  public virtual bool bCanOpenIMG(string arg0, ref UTF8RefString arg1, int arg2) {
    bool ret = geolibPINVOKE.IAGG_bCanOpenIMG(swigCPtr, arg0, ref arg1, arg2);
    return ret;
  }

  public virtual short sToGeoColor(string arg0, IIPJ arg1, double arg2) {
    short ret = geolibPINVOKE.IAGG_sToGeoColor(swigCPtr, arg0, IIPJ.getCPtr(arg1), arg2);
    return ret;
  }

  public virtual void SetModel(short arg0) {
    geolibPINVOKE.IAGG_SetModel(swigCPtr, arg0);
  }

  public virtual void SetBright(double arg0) {
    geolibPINVOKE.IAGG_SetBright(swigCPtr, arg0);
  }

  public virtual double dGetBright() {
    double ret = geolibPINVOKE.IAGG_dGetBright(swigCPtr);
    return ret;
  }

}

}
