/*
 * Wraps a native store that is created empty or from an IBF, can be saved to an IBF or loaded from
 * a path, and holds an IIPJ and extents. It also keeps two indexed lists of named entries, HMAP
 * and HGD, each entry added with a transparency. sRender hands a managed callback and an opaque
 * pointer to native code. Every call forwards the stored handle through ixritra_pelneliaPINVOKE
 * and returns the native result unchanged.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	using System;
	using System.Runtime.InteropServices;
	using Ixritra.Engine.Core.SWIG;

	public class IHStore : IDisposable {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		public IHStore(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		public static HandleRef getCPtr(IHStore obj) {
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

		public static IHStore ipCreate() {
			IntPtr cPtr = ixritra_pelneliaPINVOKE.IHStore_ipCreate();
			IHStore ret = (cPtr == IntPtr.Zero) ? null : new IHStore(cPtr, false);
			return ret;
		}

		/// <summary>
		/// Same as ipCreate but passes the IBF handle to native code; a null ipBF arrives as a zero
		/// pointer.
		/// </summary>
		public static IHStore ipCreateS(IBF ipBF) {
			IntPtr cPtr = ixritra_pelneliaPINVOKE.IHStore_ipCreateS(Ixritra.Engine.Core.SWIG.IBF.getCPtr(ipBF));
			IHStore ret = (cPtr == IntPtr.Zero) ? null : new IHStore(cPtr, false);
			return ret;
		}

		public virtual void Destroy() {
			ixritra_pelneliaPINVOKE.IHStore_Destroy(swigCPtr);
		}

		public virtual short sSerial(IBF ipBF) {
			short ret = ixritra_pelneliaPINVOKE.IHStore_sSerial(swigCPtr, Ixritra.Engine.Core.SWIG.IBF.getCPtr(ipBF));
			return ret;
		}

		public virtual short sLoad(string pcPath) {
			short ret = ixritra_pelneliaPINVOKE.IHStore_sLoad(swigCPtr, pcPath);
			return ret;
		}

		public virtual short sGetIPJ(IIPJ ipIPJ) {
			short ret = ixritra_pelneliaPINVOKE.IHStore_sGetIPJ(swigCPtr, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(ipIPJ));
			return ret;
		}

		public virtual short sSetIPJ(IIPJ ipIPJ) {
			short ret = ixritra_pelneliaPINVOKE.IHStore_sSetIPJ(swigCPtr, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(ipIPJ));
			return ret;
		}

		public virtual short sGetExtents(GS_D2AREA pArea) {
			short ret = ixritra_pelneliaPINVOKE.IHStore_sGetExtents(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(pArea));
			return ret;
		}

		public virtual short sSetExtents(GS_D2AREA pArea) {
			short ret = ixritra_pelneliaPINVOKE.IHStore_sSetExtents(swigCPtr, Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(pArea));
			return ret;
		}

		public virtual int lNumHMAP() {
			int ret = ixritra_pelneliaPINVOKE.IHStore_lNumHMAP(swigCPtr);
			return ret;
		}

		public virtual short sAddHMAP(string pcName, double dTransparency) {
			short ret = ixritra_pelneliaPINVOKE.IHStore_sAddHMAP(swigCPtr, pcName, dTransparency);
			return ret;
		}

		/// <summary>
		/// Native code writes the name at lIndex into pcBuffer and receives lBufferSize alongside
		/// it; the index is not checked on the managed side.
		/// </summary>
		public virtual short sGetHMAP(int lIndex, ref UTF8RefString pcBuffer, int lBufferSize) {
			short ret = ixritra_pelneliaPINVOKE.IHStore_sGetHMAP(swigCPtr, lIndex, ref pcBuffer, lBufferSize);
			return ret;
		}

		public virtual int lNumHGD() {
			int ret = ixritra_pelneliaPINVOKE.IHStore_lNumHGD(swigCPtr);
			return ret;
		}

		public virtual short sAddHGD(string pcName, double dTransparency) {
			short ret = ixritra_pelneliaPINVOKE.IHStore_sAddHGD(swigCPtr, pcName, dTransparency);
			return ret;
		}

		public virtual short sGetHGD(int lIndex, ref UTF8RefString pcBuffer, int lBufferSize) {
			short ret = ixritra_pelneliaPINVOKE.IHStore_sGetHGD(swigCPtr, lIndex, ref pcBuffer, lBufferSize);
			return ret;
		}

		/// <summary>
		/// The delegate is marshalled to a native function pointer for this call, and pInfo is
		/// passed through untouched. If native code keeps the callback past the call, the caller
		/// must hold a reference so it is not collected.
		/// </summary>
		public virtual short sRender(sRenderCallback pCallback, IntPtr pInfo) {
			short ret = ixritra_pelneliaPINVOKE.IHStore_sRender(swigCPtr, pCallback, pInfo);
			return ret;
		}

		/// <summary>
		/// Native code calls this with a pointer, an IDapConnector and a double; the short it
		/// returns goes back to native code.
		/// </summary>
		public delegate short sRenderCallback(IntPtr p1, IDapConnector p2, double p3);
	}
}
