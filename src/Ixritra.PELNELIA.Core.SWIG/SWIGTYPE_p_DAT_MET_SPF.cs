/*
 * Carries a native pointer without owning it. The internal constructor ignores the bool passed to
 * it, and getCPtr turns null into a zero handle.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	using System;
	using System.Runtime.InteropServices;
	
	public class SWIGTYPE_p_DAT_MET_SPF {
		private HandleRef swigCPtr;
		
		internal SWIGTYPE_p_DAT_MET_SPF(IntPtr cPtr, bool futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		protected SWIGTYPE_p_DAT_MET_SPF() {
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		}
		
		internal static HandleRef getCPtr(SWIGTYPE_p_DAT_MET_SPF obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	}
}
