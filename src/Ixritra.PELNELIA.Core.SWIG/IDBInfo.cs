/*
 * Wraps a native object behind a HandleRef and forwards one static generation call to native code
 * through ixritra_pelneliaPINVOKE, passing the IDB, ILST and IBF wrappers as raw handles.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	using System;
	using System.Runtime.InteropServices;
	using Ixritra.Engine.Core.SWIG;

	public class IDBInfo : IDisposable {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		public IDBInfo(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		public static HandleRef getCPtr(IDBInfo obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
		/// <summary>
		/// An instance that owns its pointer clears the ownership flag and throws
		/// MethodAccessException instead of freeing it, which is what the parameterless constructor
		/// produces; only a non-owning wrapper reaches the reset of swigCPtr to zero.
		/// </summary>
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

		public static short sGenerate(IDB arg0, ILST arg1, IBF arg2) {
			short ret = ixritra_pelneliaPINVOKE.IDBInfo_sGenerate(Ixritra.Engine.Core.SWIG.IDB.getCPtr(arg0), Ixritra.Engine.Core.SWIG.ILST.getCPtr(arg1), Ixritra.Engine.Core.SWIG.IBF.getCPtr(arg2));
			return ret;
		}

		public IDBInfo() : this(ixritra_pelneliaPINVOKE.new_IDBInfo(), true) {
		}
	}
}
