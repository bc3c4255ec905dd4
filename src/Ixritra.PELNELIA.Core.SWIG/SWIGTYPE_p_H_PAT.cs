/*
 * Opaque holder for the pointer IRenderContext.hGetPAT returns. Nothing here frees it, and getCPtr
 * turns a null wrapper into a zero handle.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	using System;
	using System.Runtime.InteropServices;
	
	public class SWIGTYPE_p_H_PAT {
		private HandleRef swigCPtr;
		
		internal SWIGTYPE_p_H_PAT(IntPtr cPtr, bool futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		protected SWIGTYPE_p_H_PAT() {
			swigCPtr = new HandleRef(null, IntPtr.Zero);
		}
		
		internal static HandleRef getCPtr(SWIGTYPE_p_H_PAT obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	}
}
