/*
 * Managed wrapper over a native handle whose calls all go through geoacquirePINVOKE and return the
 * native short status. Two ipCreate overloads build non-owning wrappers, so Dispose only zeroes
 * the handle and Destroy releases the native object. Metadata and key iteration hand managed
 * delegates and an opaque pInfo pointer to native code. sExecuteRequest is the only method here
 * that checks for an exception raised during the native call.
 */
namespace Ixritra.acQuire.SWIG {

using System;
using System.Runtime.InteropServices;

public class IDAPACQUIRE : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDAPACQUIRE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDAPACQUIRE obj) {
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
  /// The two overloads map to separate native entry points, __SWIG_0 and __SWIG_1. Both return null
  /// when native creation yields a zero pointer.
  /// </summary>
  public static IDAPACQUIRE ipCreate(bool arg0) {
    IntPtr cPtr = geoacquirePINVOKE.IDAPACQUIRE_ipCreate__SWIG_0(arg0);
    IDAPACQUIRE ret = (cPtr == IntPtr.Zero) ? null : new IDAPACQUIRE(cPtr, false);
    return ret;
  }

  public static IDAPACQUIRE ipCreate(string arg0, string arg1, bool arg2) {
    IntPtr cPtr = geoacquirePINVOKE.IDAPACQUIRE_ipCreate__SWIG_1(arg0, arg1, arg2);
    IDAPACQUIRE ret = (cPtr == IntPtr.Zero) ? null : new IDAPACQUIRE(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geoacquirePINVOKE.IDAPACQUIRE_Destroy(swigCPtr);
  }

  /// <summary>
  /// All fifteen arguments are passed straight through, with no conversion in managed code.
  /// </summary>
  public virtual short sWrite(string arg0, string arg1, string arg2, string arg3, string arg4, bool arg5, string arg6, bool arg7, string arg8, bool arg9, string arg10, bool arg11, bool arg12, bool arg13, string arg14) {
    short ret = geoacquirePINVOKE.IDAPACQUIRE_sWrite(swigCPtr, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14);
    return ret;
  }

  public virtual short sImportCollars() {
    short ret = geoacquirePINVOKE.IDAPACQUIRE_sImportCollars(swigCPtr);
    return ret;
  }

  public virtual short sImportPoints() {
    short ret = geoacquirePINVOKE.IDAPACQUIRE_sImportPoints(swigCPtr);
    return ret;
  }

  /// <summary>
  /// pInfo is not read by this wrapper; it is only handed to native code together with pcKey and
  /// both callbacks.
  /// </summary>
  public virtual short sGetMeta(string pcKey, IntPtr pInfo, sCoreMetadataCallback CoreFunc, sGenericMetadataCallback GenericFunc) {
    short ret = geoacquirePINVOKE.IDAPACQUIRE_sGetMeta(swigCPtr, pcKey, pInfo, CoreFunc, GenericFunc);
    return ret;
  }

  public virtual short sIterateKeys(IntPtr pInfo, sIterateKeysCallback Func) {
    short ret = geoacquirePINVOKE.IDAPACQUIRE_sIterateKeys(swigCPtr, pInfo, Func);
    return ret;
  }

  /// <summary>
  /// arg2 is converted with getCPtr, so a null argument becomes a zero pointer.
  /// </summary>
  public virtual short sExecuteRequest(string arg0, System.IntPtr arg1, SWIGTYPE_p_DAP_GENERIC_SERVER_EXEC_FUNCS arg2) {
    short ret = geoacquirePINVOKE.IDAPACQUIRE_sExecuteRequest(swigCPtr, arg0, arg1, SWIGTYPE_p_DAP_GENERIC_SERVER_EXEC_FUNCS.getCPtr(arg2));
    // The native call can record an exception instead of throwing across the boundary, so it is
    // retrieved and rethrown here. Without this check it would stay pending and the status would
    // be returned as if the call succeeded.
    if (geoacquirePINVOKE.SWIGPendingException.Pending) throw geoacquirePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string is passed by ref together with lNameSize, so the native call can update it in
  /// place.
  /// </summary>
  public virtual short sGetDatasetName(ref UTF8RefString pszDatasetName, int lNameSize) {
    short ret = geoacquirePINVOKE.IDAPACQUIRE_sGetDatasetName(swigCPtr, ref pszDatasetName, lNameSize);
    return ret;
  }

  /// <summary>
  /// Delegates passed to native code must stay referenced by the caller for as long as native code
  /// may invoke them; otherwise the garbage collector can reclaim them.
  /// </summary>
  public delegate short sCoreMetadataCallback(System.IntPtr p1, Ixritra.Engine.Core.SWIG.IIPJ ipj, Ixritra.Engine.Core.SWIG.GS_D2AREA area, string str2, string str3, string str4, string str5, string str6, string str7);
  public delegate short sGenericMetadataCallback(System.IntPtr p1, string str2, string str3, string str4);
  public delegate short sIterateKeysCallback(System.IntPtr p1, string str2, string str3);
}

}
