/*
 * Wraps a native index-map builder created from a string and an IIPJ. Callers define typed fields
 * (string, integer, double), add IPPLY polygons and attach values with the Add*Value methods, and
 * each method forwards its arguments straight to geodapextPINVOKE. The int results of the field
 * and polygon calls are passed back unchanged, and the void value setters report nothing to the
 * caller.
 */
namespace Ixritra.SWIG.Dapserver {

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

  public static IGenerateIndexMap ipCreate(string arg0, Ixritra.SWIG.Geolib.IIPJ arg1) {
    IntPtr cPtr = geodapextPINVOKE.IGenerateIndexMap_ipCreate(arg0, Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg1));
    // A zero pointer from native code gives null; otherwise the wrapper does not own the native
    // object.
    IGenerateIndexMap ret = (cPtr == IntPtr.Zero) ? null : new IGenerateIndexMap(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geodapextPINVOKE.IGenerateIndexMap_Destroy(swigCPtr);
  }

  /// <summary>
  /// arg1 is an extra int passed with the field name, which the integer and double variants do not
  /// take.
  /// </summary>
  public virtual int iCreateStringField(string arg0, int arg1) {
    int ret = geodapextPINVOKE.IGenerateIndexMap_iCreateStringField(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual int iCreateIntegerField(string arg0) {
    int ret = geodapextPINVOKE.IGenerateIndexMap_iCreateIntegerField(swigCPtr, arg0);
    return ret;
  }

  public virtual int iCreateDoubleField(string arg0) {
    int ret = geodapextPINVOKE.IGenerateIndexMap_iCreateDoubleField(swigCPtr, arg0);
    return ret;
  }

  /// <summary>
  /// A null polygon reaches native code as a zero pointer through getCPtr.
  /// </summary>
  public virtual int iAddPolygon(Ixritra.SWIG.Geolib.IPPLY arg0) {
    int ret = geodapextPINVOKE.IGenerateIndexMap_iAddPolygon(swigCPtr, Ixritra.SWIG.Geolib.IPPLY.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Both leading ints and the value go to native code without checks, and nothing comes back, so
  /// any failure is not visible here.
  /// </summary>
  public virtual void AddStringValue(int arg0, int arg1, string arg2) {
    geodapextPINVOKE.IGenerateIndexMap_AddStringValue(swigCPtr, arg0, arg1, arg2);
  }

  public virtual void AddIntegerValue(int arg0, int arg1, int arg2) {
    geodapextPINVOKE.IGenerateIndexMap_AddIntegerValue(swigCPtr, arg0, arg1, arg2);
  }

  public virtual void AddDoubleValue(int arg0, int arg1, double arg2) {
    geodapextPINVOKE.IGenerateIndexMap_AddDoubleValue(swigCPtr, arg0, arg1, arg2);
  }

}

}
