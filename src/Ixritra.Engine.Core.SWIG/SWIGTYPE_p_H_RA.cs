/*
 * Carries an unmanaged pointer as a HandleRef, giving interop code a typed object to hand back and
 * forth with native calls.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_H_RA {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_H_RA(IntPtr cPtr, bool futureUse) {
    // Using this object as the HandleRef wrapper keeps it reachable during a platform invoke call
    // that receives the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_H_RA() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_H_RA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
