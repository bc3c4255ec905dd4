/*
 * Wraps a native progress object for data set extraction. Managed code can read a progress value
 * and message, set the message, request cancellation, and attach or detach progress functions for
 * a handle. Instances come from ipCreate and are not owned by the wrapper, so the native lifetime
 * ends through Destroy.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	using System;
	using System.Runtime.InteropServices;

	public class IDatasetExtractionProgress : IDisposable {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		public IDatasetExtractionProgress(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		public static HandleRef getCPtr(IDatasetExtractionProgress obj) {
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

		public static IDatasetExtractionProgress ipCreate() {
			IntPtr cPtr = ixritra_pelneliaPINVOKE.IDatasetExtractionProgress_ipCreate();
			IDatasetExtractionProgress ret = (cPtr == IntPtr.Zero) ? null : new IDatasetExtractionProgress(cPtr, false);
			return ret;
		}

		public virtual void Destroy() {
			ixritra_pelneliaPINVOKE.IDatasetExtractionProgress_Destroy(swigCPtr);
		}

		/// <summary>
		/// Returns the native short unchanged; its range is set on the native side.
		/// </summary>
		public virtual short sGetProgress() {
			short ret = ixritra_pelneliaPINVOKE.IDatasetExtractionProgress_sGetProgress(swigCPtr);
			return ret;
		}

		/// <summary>
		/// Native code writes the message into arg0, with arg1 passed alongside it; the method
		/// returns nothing, so no status reaches the caller.
		/// </summary>
		public virtual void GetProgressMessage(ref UTF8RefString arg0, int arg1) {
			ixritra_pelneliaPINVOKE.IDatasetExtractionProgress_GetProgressMessage(swigCPtr, ref arg0, arg1);
		}

		public virtual void SetProgressMessage(string arg0) {
			ixritra_pelneliaPINVOKE.IDatasetExtractionProgress_SetProgressMessage(swigCPtr, arg0);
		}

		public virtual void Cancel() {
			ixritra_pelneliaPINVOKE.IDatasetExtractionProgress_Cancel(swigCPtr);
		}

		/// <summary>
		/// Pairs with UnHookProgressFunctions, which takes the same kind of hAP pointer.
		/// </summary>
		public virtual void HookupProgressFunctions(IntPtr hAP) {
			ixritra_pelneliaPINVOKE.IDatasetExtractionProgress_HookupProgressFunctions(swigCPtr, hAP);
		}

		public virtual void UnHookProgressFunctions(IntPtr hAP) {
			ixritra_pelneliaPINVOKE.IDatasetExtractionProgress_UnHookProgressFunctions(swigCPtr, hAP);
		}
	}
}
