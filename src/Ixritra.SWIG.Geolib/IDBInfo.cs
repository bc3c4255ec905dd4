/*
 * Offers one static operation, sGenerate, which passes the raw handles of an IDB, an ILST and an
 * IBF to native code and returns the native short status, with null wrappers sent as zero handles.
 * The parameterless constructor creates a native object and marks this wrapper as owning it.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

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
    short ret = geolibPINVOKE.IDBInfo_sGenerate(IDB.getCPtr(arg0), ILST.getCPtr(arg1), IBF.getCPtr(arg2));
    return ret;
  }

  public IDBInfo() : this(geolibPINVOKE.new_IDBInfo(), true) {
  }

}

}
