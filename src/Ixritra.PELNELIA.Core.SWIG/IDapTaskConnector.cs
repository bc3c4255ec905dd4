/*
 * Wraps a native task connector that requests data sets, described by an IDSEL selection or an
 * IMETA, and writes them out in several forms through ixritra_pelneliaPINVOKE. Static members
 * create or read tokens without an instance, while instance members need a connector built by
 * ipCreate and send its handle with each request. Text results come back through ref UTF8RefString
 * parameters, each followed by an int, and every method returns the native short result without
 * checking it.
 */
namespace Ixritra.PELNELIA.Core.SWIG {
	using System;
	using System.Runtime.InteropServices;
	using Ixritra.Engine.Core.SWIG;

	public class IDapTaskConnector : IDisposable {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;

		public IDapTaskConnector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}

		public static HandleRef getCPtr(IDapTaskConnector obj) {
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
		/// The pGXX pointer and both strings go straight to native code; a zero result becomes
		/// null, and a non-null wrapper does not own its pointer, so it is released through
		/// Destroy.
		/// </summary>
		public static IDapTaskConnector ipCreate(IntPtr pGXX, string pcIdentifier, string pcPurpose) {
			IntPtr cPtr = ixritra_pelneliaPINVOKE.IDapTaskConnector_ipCreate(pGXX, pcIdentifier, pcPurpose);
			IDapTaskConnector ret = (cPtr == IntPtr.Zero) ? null : new IDapTaskConnector(cPtr, false);
			return ret;
		}

		/// <summary>
		/// Native code writes the token into arg0, and arg1 is passed through as given.
		/// </summary>
		public static short CreateSecureToken(ref UTF8RefString arg0, int arg1) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_CreateSecureToken(ref arg0, arg1);
			return ret;
		}

		public static short CreateIxritraIdToken(ref UTF8RefString arg0, int arg1) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_CreateIxritraIdToken(ref arg0, arg1);
			return ret;
		}

		public static short SetSecureToken(string arg0) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_SetSecureToken(arg0);
			return ret;
		}

		/// <summary>
		/// Fills arg1 and three ref UTF8RefString outputs from the token string arg0; each output
		/// is followed by an int that native code receives alongside it.
		/// </summary>
		public static short ReadSecureToken(string arg0, ref Guid arg1, ref UTF8RefString arg2, int arg3, ref UTF8RefString arg4, int arg5, ref UTF8RefString arg6, int arg7) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_ReadSecureToken(arg0, ref arg1, ref arg2, arg3, ref arg4, arg5, ref arg6, arg7);
			return ret;
		}

		/// <summary>
		/// Same shape as ReadSecureToken with one fewer text output: arg1 receives a Guid, and arg2
		/// and arg4 receive text, each followed by its int.
		/// </summary>
		public static short ReadIxritraIdToken(string arg0, ref Guid arg1, ref UTF8RefString arg2, int arg3, ref UTF8RefString arg4, int arg5) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_ReadIxritraIdToken(arg0, ref arg1, ref arg2, arg3, ref arg4, arg5);
			return ret;
		}

		/// <summary>
		/// Destroy leaves swigCPtr unchanged, so later calls on this wrapper still pass the same
		/// native pointer.
		/// </summary>
		public virtual void Destroy() {
			ixritra_pelneliaPINVOKE.IDapTaskConnector_Destroy(swigCPtr);
		}

		/// <summary>
		/// A null IDSEL reaches native code as a null pointer through IDSEL.getCPtr.
		/// </summary>
		public virtual short RequestDatabaseData(string arg0, IDSEL arg1, int arg2) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_RequestDatabaseData(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), arg2);
			return ret;
		}

		/// <summary>
		/// Unlike RequestDatabaseData, this passes a ref UTF8RefString and an int, so native code
		/// can write text back into arg2.
		/// </summary>
		public virtual short RequestDocumentData(string arg0, IDSEL arg1, ref UTF8RefString arg2, int arg3) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_RequestDocumentData(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), ref arg2, arg3);
			return ret;
		}

		public virtual short RequestGridData(string arg0, IDSEL arg1, string arg2) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_RequestGridData(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), arg2);
			return ret;
		}

		public virtual short RequestPictureData(string arg0, IDSEL arg1, ref UTF8RefString arg2, int arg3) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_RequestPictureData(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), ref arg2, arg3);
			return ret;
		}

		public virtual short RequestPointData(string arg0, IDSEL arg1, int arg2, int arg3) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_RequestPointData(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), arg2, arg3);
			return ret;
		}

		public virtual short RequestPointDataAsSHP(string arg0, IDSEL arg1, string arg2) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_RequestPointDataAsSHP(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), arg2);
			return ret;
		}

		public virtual short RequestPointDataAsTAB(string arg0, IDSEL arg1, string arg2) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_RequestPointDataAsTAB(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), arg2);
			return ret;
		}

		public virtual short RequestMapData(string arg0, IDSEL arg1, int arg2, string arg3) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_RequestMapData(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), arg2, arg3);
			return ret;
		}

		/// <summary>
		/// Takes an int and a string as inputs and returns results through two ref parameters: arg4
		/// as an int and arg5 as text, followed by arg6.
		/// </summary>
		public virtual short RequestSPFData(string arg0, IDSEL arg1, int arg2, string arg3, ref int arg4, ref UTF8RefString arg5, int arg6) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_RequestSPFData(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), arg2, arg3, ref arg4, ref arg5, arg6);
			return ret;
		}

		/// <summary>
		/// Same output shape as RequestSPFData, but it takes two string inputs in place of the int
		/// and the string.
		/// </summary>
		public virtual short RequestSPFDataAsSHPEx2(string arg0, IDSEL arg1, string arg2, string arg3, ref int arg4, ref UTF8RefString arg5, int arg6) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_RequestSPFDataAsSHPEx2(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), arg2, arg3, ref arg4, ref arg5, arg6);
			return ret;
		}

		public virtual short RequestSPFDataAsTAB(string arg0, IDSEL arg1, string arg2) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_RequestSPFDataAsTAB(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), arg2);
			return ret;
		}

		public virtual short RequestSPFDataAsVoxel(string arg0, IDSEL arg1, string arg2) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_RequestSPFDataAsVoxel(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IDSEL.getCPtr(arg1), arg2);
			return ret;
		}

		/// <summary>
		/// Uses an IMETA instead of an IDSEL to describe the request; DescribeDataSet takes the
		/// same pair of inputs.
		/// </summary>
		public virtual short RequestGenericData(string arg0, IMETA arg1) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_RequestGenericData(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IMETA.getCPtr(arg1));
			return ret;
		}

		public virtual short DescribeDataSet(string arg0, IMETA meta) {
			short ret = ixritra_pelneliaPINVOKE.IDapTaskConnector_DescribeDataSet(swigCPtr, arg0, Ixritra.Engine.Core.SWIG.IMETA.getCPtr(meta));
			return ret;
		}
	}
}
