/*
 * Holds a native pointer as an opaque, non-owning handle with no Dispose.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_void_long_long_long_p_q_const__void__short {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_void_long_long_long_p_q_const__void__short(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_void_long_long_long_p_q_const__void__short() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
  /// managed exception being raised.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void_long_long_long_p_q_const__void__short obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
