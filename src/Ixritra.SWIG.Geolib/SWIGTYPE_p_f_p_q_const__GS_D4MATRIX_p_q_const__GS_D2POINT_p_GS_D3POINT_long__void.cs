/*
 * Holds a native pointer as an opaque handle with no Dispose and no ownership, so the pointer can
 * be passed back into native calls unchanged.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_q_const__GS_D4MATRIX_p_q_const__GS_D2POINT_p_GS_D3POINT_long__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_q_const__GS_D4MATRIX_p_q_const__GS_D2POINT_p_GS_D3POINT_long__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The protected parameterless constructor leaves a zero handle, which getCPtr returns just as it
  /// would for a null argument.
  /// </summary>
  protected SWIGTYPE_p_f_p_q_const__GS_D4MATRIX_p_q_const__GS_D2POINT_p_GS_D3POINT_long__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_q_const__GS_D4MATRIX_p_q_const__GS_D2POINT_p_GS_D3POINT_long__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
