/*
 * Carries a native pointer as an opaque handle so it can be passed between native calls. It
 * neither owns nor frees that memory.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_a_4__double {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_a_4__double(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_a_4__double() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_a_4__double obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
