/*
 * Holds an opaque native pointer with no ownership or Dispose. getCPtr maps null to a zero handle,
 * and the protected constructor gives subclasses a zero handle.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	using System;
	using System.Runtime.InteropServices;
	
	public class SWIGTYPE_p_DAT_MET_SPE {
		private HandleRef swigCPtr;
		
		internal SWIGTYPE_p_DAT_MET_SPE(IntPtr cPtr, bool futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		protected SWIGTYPE_p_DAT_MET_SPE() {
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		}
		
		internal static HandleRef getCPtr(SWIGTYPE_p_DAT_MET_SPE obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	}
}
