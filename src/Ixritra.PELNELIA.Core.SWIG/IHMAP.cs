/*
 * Wraps a native object opened from a string through ipCreate. Its IIPJ and IMETA are exposed
 * through get and set pairs, and it can be exported into an IMap. A static sGenerateMVIEW works on
 * an IMView without any instance. Calls forward through ixritra_pelneliaPINVOKE with the stored
 * handle and return the native short result unchanged.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	using System;
	using System.Runtime.InteropServices;
	using Ixritra.Engine.Core.SWIG;
	using Ixritra.Engine.Map.SWIG;

	public class IHMAP : IDisposable {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		public IHMAP(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		public static HandleRef getCPtr(IHMAP obj) {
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

		public static IHMAP ipCreate(string arg0) {
			IntPtr cPtr = ixritra_pelneliaPINVOKE.IHMAP_ipCreate(arg0);
			IHMAP ret = (cPtr == IntPtr.Zero) ? null : new IHMAP(cPtr, false);
			return ret;
		}

		public virtual void Destroy() {
			ixritra_pelneliaPINVOKE.IHMAP_Destroy(swigCPtr);
		}

		/// <summary>
		/// The raw IntPtr returned does not keep this wrapper reachable, unlike the HandleRef
		/// passed on each call.
		/// </summary>
		public virtual IntPtr pGetInternal() {
			IntPtr ret = ixritra_pelneliaPINVOKE.IHMAP_pGetInternal(swigCPtr);
			return ret;
		}

		/// <summary>
		/// The get methods fill the wrapper passed in rather than returning a new one, so the
		/// caller supplies an existing IIPJ or IMETA.
		/// </summary>
		public virtual short sGetIPJ(Ixritra.Engine.Core.SWIG.IIPJ arg0) {
			short ret = ixritra_pelneliaPINVOKE.IHMAP_sGetIPJ(swigCPtr, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg0));
			return ret;
		}

		public virtual short sSetIPJ(Ixritra.Engine.Core.SWIG.IIPJ arg0) {
			short ret = ixritra_pelneliaPINVOKE.IHMAP_sSetIPJ(swigCPtr, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg0));
			return ret;
		}

		public virtual short sGetMETA(Ixritra.Engine.Core.SWIG.IMETA arg0) {
			short ret = ixritra_pelneliaPINVOKE.IHMAP_sGetMETA(swigCPtr, Ixritra.Engine.Core.SWIG.IMETA.getCPtr(arg0));
			return ret;
		}

		public virtual short sSetMETA(Ixritra.Engine.Core.SWIG.IMETA arg0) {
			short ret = ixritra_pelneliaPINVOKE.IHMAP_sSetMETA(swigCPtr, Ixritra.Engine.Core.SWIG.IMETA.getCPtr(arg0));
			return ret;
		}

		/// <summary>
		/// Each of IMap and GS_D2AREA is converted to a raw handle by its own getCPtr; the double
		/// and the string go through unchanged.
		/// </summary>
		public virtual short sExportMAP(IMap arg0, Ixritra.Engine.Core.SWIG.GS_D2AREA arg1, double arg2, string arg3) {
			short ret = ixritra_pelneliaPINVOKE.IHMAP_sExportMAP(swigCPtr, Ixritra.Engine.Map.SWIG.IMap.getCPtr(arg0), Ixritra.Engine.Core.SWIG.GS_D2AREA.getCPtr(arg1), arg2, arg3);
			return ret;
		}

		/// <summary>
		/// This method is static, so no IHMAP handle is passed; the two doubles and two bools reach
		/// native code in the given order.
		/// </summary>
		public static short sGenerateMVIEW(IMView arg0, string arg1, double arg2, double arg3, bool arg4, bool arg5) {
			short ret = ixritra_pelneliaPINVOKE.IHMAP_sGenerateMVIEW(Ixritra.Engine.Map.SWIG.IMView.getCPtr(arg0), arg1, arg2, arg3, arg4, arg5);
			return ret;
		}
	}
}
