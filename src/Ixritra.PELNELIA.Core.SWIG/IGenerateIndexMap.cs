/*
 * Wraps a native builder created from a string and an IIPJ. Managed code adds string, integer and
 * double fields, polygons and typed values to it. The field and polygon calls return ints from
 * native code, and each of the three value calls takes two ints before its value. All calls are
 * forwarded through ixritra_pelneliaPINVOKE with the stored handle.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	using System;
	using System.Runtime.InteropServices;

	public class IGenerateIndexMap : IDisposable {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		public IGenerateIndexMap(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		public static HandleRef getCPtr(IGenerateIndexMap obj) {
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
		/// The IIPJ is passed as a raw handle, and a null one becomes zero; a zero result yields
		/// null, and a non-null wrapper does not own its pointer.
		/// </summary>
		public static IGenerateIndexMap ipCreate(string arg0, Ixritra.Engine.Core.SWIG.IIPJ arg1) {
			IntPtr cPtr = ixritra_pelneliaPINVOKE.IGenerateIndexMap_ipCreate(arg0, Ixritra.Engine.Core.SWIG.IIPJ.getCPtr(arg1));
			IGenerateIndexMap ret = (cPtr == IntPtr.Zero) ? null : new IGenerateIndexMap(cPtr, false);
			return ret;
		}

		public virtual void Destroy() {
			ixritra_pelneliaPINVOKE.IGenerateIndexMap_Destroy(swigCPtr);
		}

		/// <summary>
		/// Only the string field takes a second int, passed to native code with the name; the
		/// integer and double variants take the name alone.
		/// </summary>
		public virtual int iCreateStringField(string arg0, int arg1) {
			int ret = ixritra_pelneliaPINVOKE.IGenerateIndexMap_iCreateStringField(swigCPtr, arg0, arg1);
			return ret;
		}

		public virtual int iCreateIntegerField(string arg0) {
			int ret = ixritra_pelneliaPINVOKE.IGenerateIndexMap_iCreateIntegerField(swigCPtr, arg0);
			return ret;
		}

		public virtual int iCreateDoubleField(string arg0) {
			int ret = ixritra_pelneliaPINVOKE.IGenerateIndexMap_iCreateDoubleField(swigCPtr, arg0);
			return ret;
		}

		public virtual int iAddPolygon(Ixritra.Engine.Core.SWIG.IPPLY arg0) {
			int ret = ixritra_pelneliaPINVOKE.IGenerateIndexMap_iAddPolygon(swigCPtr, Ixritra.Engine.Core.SWIG.IPPLY.getCPtr(arg0));
			return ret;
		}

		public virtual void AddStringValue(int arg0, int arg1, string arg2) {
			ixritra_pelneliaPINVOKE.IGenerateIndexMap_AddStringValue(swigCPtr, arg0, arg1, arg2);
		}

		public virtual void AddIntegerValue(int arg0, int arg1, int arg2) {
			ixritra_pelneliaPINVOKE.IGenerateIndexMap_AddIntegerValue(swigCPtr, arg0, arg1, arg2);
		}

		public virtual void AddDoubleValue(int arg0, int arg1, double arg2) {
			ixritra_pelneliaPINVOKE.IGenerateIndexMap_AddDoubleValue(swigCPtr, arg0, arg1, arg2);
		}
	}
}
