/*
 * Extends IOBJ with a single native call, ipNew_OVIEW, and serves as the base of IOBJ_GDOC. Each
 * layer keeps its own pointer, and Dispose zeroes this one before IOBJ's.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IOBJ_OVIEW : IOBJ {
  private HandleRef swigCPtr;

  public IOBJ_OVIEW(IntPtr cPtr, bool cMemoryOwn) : base(geolibPINVOKE.IOBJ_OVIEW_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(IOBJ_OVIEW obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Returns null for a zero native pointer. Otherwise it returns a non-owning IOBJ_GVIEW, which
  /// Dispose will not free.
  /// </summary>
  public virtual IOBJ_GVIEW ipNew_OVIEW() {
    IntPtr cPtr = geolibPINVOKE.IOBJ_OVIEW_ipNew_OVIEW(swigCPtr);
    IOBJ_GVIEW ret = (cPtr == IntPtr.Zero) ? null : new IOBJ_GVIEW(cPtr, false);
    return ret;
  }

}

}
