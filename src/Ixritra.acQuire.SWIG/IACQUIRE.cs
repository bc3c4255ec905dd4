/*
 * Wraps a native object pointer in a HandleRef and forwards each call to a matching static method
 * on geoacquirePINVOKE, passing that pointer first. Instances come from ipCreate, which creates
 * them as non-owning. Dispose therefore only zeroes the handle, and Destroy is the call that runs
 * the native destroy routine. Call Destroy before Dispose, because after Dispose the native side
 * would receive a zero pointer.
 */
namespace Ixritra.acQuire.SWIG {

using System;
using System.Runtime.InteropServices;

public class IACQUIRE : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IACQUIRE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IACQUIRE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// If the wrapper owns native memory, the flag is cleared and MethodAccessException is thrown
  /// with the handle left set. Otherwise the handle is zeroed. Clearing the flag first means a
  /// second Dispose takes the non-owning path.
  /// </summary>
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
  /// A zero pointer from native code yields null rather than a wrapper around a null handle.
  /// </summary>
  public static IACQUIRE ipCreate(string arg0, string arg1, string arg2) {
    IntPtr cPtr = geoacquirePINVOKE.IACQUIRE_ipCreate(arg0, arg1, arg2);
    IACQUIRE ret = (cPtr == IntPtr.Zero) ? null : new IACQUIRE(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geoacquirePINVOKE.IACQUIRE_Destroy(swigCPtr);
  }

  /// <summary>
  /// Each wrapper argument is converted with its type's getCPtr, so a null argument reaches native
  /// code as a zero pointer. The short status is returned unchanged.
  /// </summary>
  public virtual short sImportCollars(string arg0, string arg1, string arg2, Ixritra.Engine.Core.SWIG.IVV arg3, bool arg4, bool arg5, bool arg6, bool arg7, Ixritra.Engine.Core.SWIG.IIPJ arg8, Ixritra.Engine.Core.SWIG.GS_D2AREA arg9) {
    short ret = geoacquirePINVOKE.IACQUIRE_sImportCollars(swigCPtr, arg0, arg1, arg2, Ixritra.Engine.Core.SWIG.IVV.getCPtr(arg3), arg4, arg5, arg6, arg7, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg8), Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg9));
    return ret;
  }

  public virtual short sImportPoints(Ixritra.Engine.Core.SWIG.IDB arg0, string arg1, bool arg2, bool arg3, bool arg4, Ixritra.Engine.Core.SWIG.IIPJ arg5, Ixritra.Engine.Core.SWIG.GS_D2AREA arg6) {
    short ret = geoacquirePINVOKE.IACQUIRE_sImportPoints(swigCPtr, Ixritra.Engine.Core.SWIG.IDB.getCPtr(arg0), arg1, arg2, arg3, arg4, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg5), Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg6));
    return ret;
  }

}

}
