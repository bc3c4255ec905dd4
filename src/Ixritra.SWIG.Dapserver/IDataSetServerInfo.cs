/*
 * Wraps a native record that holds a file name, a key, an integer type and a qualifier string.
 * Each of these has a getter and a setter that forward to geodapextPINVOKE. Instances come from an
 * empty factory, a four-argument factory or ipCreateS from an IBF, all of which return a
 * non-owning wrapper or null. Release goes through Destroy; Dispose only zeroes the managed
 * handle.
 */
namespace Ixritra.SWIG.Dapserver {

using System;
using System.Runtime.InteropServices;

public class IDataSetServerInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDataSetServerInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Passing cMemoryOwn as true makes the first Dispose throw; every factory in this class passes
    // false.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDataSetServerInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        // Reached for non-owning wrappers, and for owning ones on the second call after the flag
        // was cleared.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IDataSetServerInfo ipCreate() {
    IntPtr cPtr = geodapextPINVOKE.IDataSetServerInfo_ipCreate__SWIG_0();
    IDataSetServerInfo ret = (cPtr == IntPtr.Zero) ? null : new IDataSetServerInfo(cPtr, false);
    return ret;
  }

  public static IDataSetServerInfo ipCreate(string arg0, string arg1, int arg2, string arg3) {
    // The four arguments reach native code in the order given, and a null string is marshaled as a
    // null pointer.
    IntPtr cPtr = geodapextPINVOKE.IDataSetServerInfo_ipCreate__SWIG_1(arg0, arg1, arg2, arg3);
    IDataSetServerInfo ret = (cPtr == IntPtr.Zero) ? null : new IDataSetServerInfo(cPtr, false);
    return ret;
  }

  public static IDataSetServerInfo ipCreateS(Ixritra.SWIG.Geolib.IBF arg0) {
    IntPtr cPtr = geodapextPINVOKE.IDataSetServerInfo_ipCreateS(Ixritra.SWIG.Geolib.IBF.getCPtr(arg0));
    IDataSetServerInfo ret = (cPtr == IntPtr.Zero) ? null : new IDataSetServerInfo(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geodapextPINVOKE.IDataSetServerInfo_Destroy(swigCPtr);
  }

  public virtual short sSerial(Ixritra.SWIG.Geolib.IBF arg0) {
    short ret = geodapextPINVOKE.IDataSetServerInfo_sSerial(swigCPtr, Ixritra.SWIG.Geolib.IBF.getCPtr(arg0));
    return ret;
  }

  public virtual string pcGetFileName() {
    string ret = geodapextPINVOKE.IDataSetServerInfo_pcGetFileName(swigCPtr);
    return ret;
  }

  public virtual short sSetFileName(string arg0) {
    short ret = geodapextPINVOKE.IDataSetServerInfo_sSetFileName(swigCPtr, arg0);
    return ret;
  }

  public virtual string pcGetKey() {
    string ret = geodapextPINVOKE.IDataSetServerInfo_pcGetKey(swigCPtr);
    return ret;
  }

  public virtual short sSetKey(string arg0) {
    short ret = geodapextPINVOKE.IDataSetServerInfo_sSetKey(swigCPtr, arg0);
    return ret;
  }

  public virtual int lGetType() {
    int ret = geodapextPINVOKE.IDataSetServerInfo_lGetType(swigCPtr);
    return ret;
  }

  public virtual short sSetType(int arg0) {
    short ret = geodapextPINVOKE.IDataSetServerInfo_sSetType(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// The qualifier has two read paths. pcGetQualifier returns a managed string, while sGetQualifier
  /// writes into a caller-supplied ref buffer and returns a short result.
  /// </summary>
  public virtual string pcGetQualifier() {
    string ret = geodapextPINVOKE.IDataSetServerInfo_pcGetQualifier(swigCPtr);
    return ret;
  }

  public virtual short sGetQualifier(ref UTF8RefString arg0, int arg1) {
    // arg0 is passed by reference with arg1 beside it, so its contents after the call are whatever
    // native code left there.
    short ret = geodapextPINVOKE.IDataSetServerInfo_sGetQualifier(swigCPtr, ref arg0, arg1);
    return ret;
  }

  public virtual short sSetQualifier(string arg0) {
    short ret = geodapextPINVOKE.IDataSetServerInfo_sSetQualifier(swigCPtr, arg0);
    return ret;
  }

}

}
