/*
 * Carries a native pointer it does not own; the futureUse argument is ignored, and getCPtr maps a
 * null wrapper to a zero handle.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_SMPEnd {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_SMPEnd(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_SMPEnd() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_SMPEnd obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
