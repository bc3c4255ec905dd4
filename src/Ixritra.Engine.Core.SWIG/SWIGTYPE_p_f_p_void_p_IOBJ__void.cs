/*
 * Keeps a native pointer opaque: only internal code can extract it through getCPtr, null becomes a
 * zero handle, and no cleanup runs when the wrapper is collected.
 */
namespace Ixritra.Engine.Core.SWIG {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_void_p_IOBJ__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_void_p_IOBJ__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_void_p_IOBJ__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void_p_IOBJ__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
