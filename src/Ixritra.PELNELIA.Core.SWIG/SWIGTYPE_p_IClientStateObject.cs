/*
 * Holds a native pointer with no operations or ownership. The internal constructor ignores its
 * bool argument, and the protected one leaves a zero handle.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	using System;
	using System.Runtime.InteropServices;
	
	public class SWIGTYPE_p_IClientStateObject {
		private HandleRef swigCPtr;
		
		internal SWIGTYPE_p_IClientStateObject(IntPtr cPtr, bool futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		protected SWIGTYPE_p_IClientStateObject() {
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		}
		
		internal static HandleRef getCPtr(SWIGTYPE_p_IClientStateObject obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	}
}
