namespace Ixritra.PELNELIA.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IOBASETRAN : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IOBASETRAN(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IOBASETRAN obj) {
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
  /// A null IOBASE reaches the native call as a zero handle.
  /// </summary>
  public static IOBASETRAN ipCreate(IOBASE arg0) {
    IntPtr cPtr = ixritra_pelneliaPINVOKE.IOBASETRAN_ipCreate(IOBASE.getCPtr(arg0));
    IOBASETRAN ret = (cPtr == IntPtr.Zero) ? null : new IOBASETRAN(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The handle stays set after this call, so later uses still pass the same pointer.
  /// </summary>
  public virtual void Destroy(bool arg0) {
    ixritra_pelneliaPINVOKE.IOBASETRAN_Destroy(swigCPtr, arg0);
  }

}

}
