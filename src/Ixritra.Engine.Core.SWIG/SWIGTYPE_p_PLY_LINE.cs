/*
 * Wraps an unmanaged pointer in a HandleRef, letting interop code treat it as a typed managed
 * object when calling native functions.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_PLY_LINE {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_PLY_LINE(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_PLY_LINE() {
    // A subclass built this way holds IntPtr.Zero and no wrapper object.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_PLY_LINE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
