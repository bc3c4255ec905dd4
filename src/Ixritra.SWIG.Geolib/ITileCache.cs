/*
 * Wraps a native tile cache created from the string passed to ipCreate and exposes one rendering
 * call. The factory never gives the wrapper ownership, so Destroy must be called before Dispose
 * zeroes the handle.
 */
namespace Ixritra.SWIG.Geolib {

public class ITileCache : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ITileCache(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ITileCache obj) {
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

  public static ITileCache ipCreate(string arg0) {
    global::System.IntPtr cPtr = geolibPINVOKE.ITileCache_ipCreate(arg0);
    // Returns null rather than a wrapper when native creation yields a zero pointer.
    ITileCache ret = (cPtr == global::System.IntPtr.Zero) ? null : new ITileCache(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.ITileCache_Destroy(swigCPtr);
  }

  public virtual short sRenderGRAPH(global::System.IntPtr arg0, int arg1, int arg2, GS_D2AREA arg3, IIPJ arg4, double arg5) {
    // The raw IntPtr goes through unchanged, while the area and projection wrappers are converted
    // by getCPtr, so a null one arrives as a zero pointer. The short status is returned as native
    // code gives it.
    short ret = geolibPINVOKE.ITileCache_sRenderGRAPH(swigCPtr, arg0, arg1, arg2, GS_D2AREA.getCPtr(arg3), IIPJ.getCPtr(arg4), arg5);
    return ret;
  }

}

}
