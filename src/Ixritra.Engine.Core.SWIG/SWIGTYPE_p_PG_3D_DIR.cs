/*
 * Keeps an unmanaged pointer in a HandleRef so interop code can carry it as a typed object and
 * pass it to native calls.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_PG_3D_DIR {
  /// <summary>
  /// Set only by the constructors and read back through getCPtr.
  /// </summary>
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_PG_3D_DIR(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_PG_3D_DIR() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_PG_3D_DIR obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
