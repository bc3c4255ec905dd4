/*
 * Keeps one unmanaged pointer in a HandleRef so interop code can pass it between managed callers
 * and native functions.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_PLY_CLIP {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_PLY_CLIP(IntPtr cPtr, bool futureUse) {
    // Making this object the HandleRef wrapper keeps it from being collected while a native call
    // is using the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_PLY_CLIP() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_PLY_CLIP obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
