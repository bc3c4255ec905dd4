/*
 * Wraps a raw unmanaged pointer in a HandleRef so interop code can pass it to native calls without
 * exposing any members.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_H_MP {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_MP(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_MP() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_MP obj) {
    // A null wrapper yields a handle around IntPtr.Zero, so a null argument reaches native code as
    // a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
