/*
 * Stores an opaque native pointer with no ownership; getCPtr lets a null wrapper reach native
 * calls as a zero handle.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_XDR {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_XDR(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_XDR() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_XDR obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
