/*
 * Opaque holder for the pointer IRenderContext.hGetGFN returns. It never frees that pointer, and
 * getCPtr maps a null wrapper to a zero handle.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	using System;
	using System.Runtime.InteropServices;
	
	public class SWIGTYPE_p_H_GFN {
		private HandleRef swigCPtr;
		
		internal SWIGTYPE_p_H_GFN(IntPtr cPtr, bool futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		protected SWIGTYPE_p_H_GFN() {
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		}
		
		internal static HandleRef getCPtr(SWIGTYPE_p_H_GFN obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	}
}
