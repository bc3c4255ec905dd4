/*
 * Holds an opaque native pointer and has no methods of its own. The internal constructor wraps a
 * pointer and ignores futureUse, while the protected one leaves a zero handle for subclasses.
 * getCPtr turns null into a zero handle.
 */
namespace Ixritra.acQuire.SWIG {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_DAP_GENERIC_SERVER_EXEC_FUNCS {
  internal SWIGTYPE_p_DAP_GENERIC_SERVER_EXEC_FUNCS(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_DAP_GENERIC_SERVER_EXEC_FUNCS() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_DAP_GENERIC_SERVER_EXEC_FUNCS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;

}

}
