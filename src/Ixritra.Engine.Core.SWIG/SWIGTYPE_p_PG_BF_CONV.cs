/*
 * Holds an unmanaged pointer in a HandleRef, giving native interop calls a typed managed object to
 * accept and return.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_PG_BF_CONV {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_PG_BF_CONV(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_PG_BF_CONV() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_PG_BF_CONV obj) {
    // A null object is mapped to a zero-pointer handle rather than dereferenced, so native code
    // sees a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
