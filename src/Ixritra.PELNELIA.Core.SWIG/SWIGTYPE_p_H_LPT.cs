/*
 * Opaque holder for the pointer from IRenderContext.hGetLPT, with no release path. getCPtr
 * converts a null wrapper to a zero handle.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	using System;
	using System.Runtime.InteropServices;
	
	public class SWIGTYPE_p_H_LPT {
		private HandleRef swigCPtr;
		
		internal SWIGTYPE_p_H_LPT(IntPtr cPtr, bool futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		protected SWIGTYPE_p_H_LPT() {
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		}
		
		internal static HandleRef getCPtr(SWIGTYPE_p_H_LPT obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	}
}
