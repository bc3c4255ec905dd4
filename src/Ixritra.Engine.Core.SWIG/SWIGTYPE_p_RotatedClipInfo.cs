/*
 * Stores an unmanaged pointer as a HandleRef so interop code can pass it, typed, to and from
 * native calls.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_RotatedClipInfo {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_RotatedClipInfo(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_RotatedClipInfo() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_RotatedClipInfo obj) {
    // Passing null returns a fresh handle around IntPtr.Zero, so native code receives a null
    // pointer instead of the caller getting a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
