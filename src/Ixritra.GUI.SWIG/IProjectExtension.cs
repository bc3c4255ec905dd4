// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.GUI.SWIG {

using System;
using System.Runtime.InteropServices;

public class IProjectExtension : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IProjectExtension(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IProjectExtension obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IProjectExtension() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoguilibPINVOKE.delete_IProjectExtension(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static short DigitizePolylineOnCurrentMap(IOBJ_GP ipGP, IVV ipX, IVV ipY, IVV ipZ, IIPJ ipIPJ) {
    // Each proxy argument goes through its type's getCPtr, so any null one reaches native as a
    // zero pointer; the native short is returned unchanged. IOBJ_GP, IVV and IIPJ resolve through
    // the global usings in geoguilibPINVOKE.cs.
    short ret = geoguilibPINVOKE.IProjectExtension_DigitizePolylineOnCurrentMap(IOBJ_GP.getCPtr(ipGP), IVV.getCPtr(ipX), IVV.getCPtr(ipY), IVV.getCPtr(ipZ), IIPJ.getCPtr(ipIPJ));
    return ret;
  }
}

}
