/*
 * Wraps a native document object obtained through the static ipCreate factory, then forwards file,
 * metadata and open calls to ixritra_pelneliaPINVOKE with its stored handle. The wrapper never
 * owns the pointer ipCreate gives it, so the native lifetime ends through Destroy rather than
 * Dispose. Every instance method passes swigCPtr first and returns the native short result
 * unchanged.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	using System;
	using System.Runtime.InteropServices;

	public class IDOCU : IDisposable {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		public IDOCU(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// A null wrapper maps to a zero handle, so native code receives a null pointer instead of
		/// the call failing in managed code.
		/// </summary>
		public static HandleRef getCPtr(IDOCU obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
		public virtual void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						throw new MethodAccessException("C++ destructor does not have public access");
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
			}
		}

		/// <summary>
		/// A zero pointer from native code yields null, so callers check the result before calling
		/// instance methods.
		/// </summary>
		public static IDOCU ipCreate() {
			IntPtr cPtr = ixritra_pelneliaPINVOKE.IDOCU_ipCreate();
			IDOCU ret = (cPtr == IntPtr.Zero) ? null : new IDOCU(cPtr, false);
			return ret;
		}

		public virtual void Destroy() {
			ixritra_pelneliaPINVOKE.IDOCU_Destroy(swigCPtr);
		}

		public virtual IntPtr pGetInternal() {
			IntPtr ret = ixritra_pelneliaPINVOKE.IDOCU_pGetInternal(swigCPtr);
			return ret;
		}

		public virtual short sSetFile(string arg0, string arg1, string arg2) {
			short ret = ixritra_pelneliaPINVOKE.IDOCU_sSetFile(swigCPtr, arg0, arg1, arg2);
			return ret;
		}

		public virtual short sSetFileMeta(string arg0, string arg1, string arg2) {
			short ret = ixritra_pelneliaPINVOKE.IDOCU_sSetFileMeta(swigCPtr, arg0, arg1, arg2);
			return ret;
		}

		public virtual short sGetMETA(Ixritra.Engine.Core.SWIG.IMETA arg0) {
			short ret = ixritra_pelneliaPINVOKE.IDOCU_sGetMETA(swigCPtr, Ixritra.Engine.Core.SWIG.IMETA.getCPtr(arg0));
			return ret;
		}

		public virtual short sSetMETA(Ixritra.Engine.Core.SWIG.IMETA arg0) {
			short ret = ixritra_pelneliaPINVOKE.IDOCU_sSetMETA(swigCPtr, Ixritra.Engine.Core.SWIG.IMETA.getCPtr(arg0));
			return ret;
		}

		public virtual short sOpen(int eOpen) {
			short ret = ixritra_pelneliaPINVOKE.IDOCU_sOpen(swigCPtr, eOpen);
			return ret;
		}
	}
}
