/*
 * Holds a native pointer as an opaque, non-owning handle with no Dispose.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_void_p_Gdiplus__Bitmap_GS_D2AREA_bool__short {
  private HandleRef swigCPtr;

  /// <summary>
  /// Stores the pointer exactly as given, zero included. No check is made here, so any problem
  /// appears only when native code uses it.
  /// </summary>
  internal SWIGTYPE_p_f_p_void_p_Gdiplus__Bitmap_GS_D2AREA_bool__short(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_void_p_Gdiplus__Bitmap_GS_D2AREA_bool__short() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void_p_Gdiplus__Bitmap_GS_D2AREA_bool__short obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
