/*
 * Stores one unmanaged pointer inside a HandleRef so interop code can move it between managed
 * callers and native functions.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_IVOXS {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IVOXS(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Subclasses start with a zero pointer and no wrapper object until something else supplies a
  /// real handle.
  /// </summary>
  protected SWIGTYPE_p_IVOXS() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_IVOXS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
