/*
 * Wraps a native dataset description that holds a title, a hierarchy string, an integer type and a
 * WGS84 bounding box. There are three static factories: an empty one, one taking all four values,
 * and ipCreateS, which builds from an IBF. Every factory wraps its result without ownership and
 * returns null on a zero pointer, so Dispose only detaches the handle and the native Destroy is
 * reached through Destroy. Each getter and setter makes one P/Invoke call and returns the native
 * value or short result as is.
 */
namespace Ixritra.SWIG.Dapserver {

using System;
using System.Runtime.InteropServices;

public class IDataSetInfoL1 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDataSetInfoL1(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef pairs the pointer with this wrapper, so the wrapper stays reachable until each
    // native call that uses it returns.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDataSetInfoL1 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means Dispose already ran. Otherwise the ownership check throws once for an
      // owning wrapper and clears the flag, so a repeated call can zero the handle.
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

  public static IDataSetInfoL1 ipCreate() {
    IntPtr cPtr = geodapextPINVOKE.IDataSetInfoL1_ipCreate__SWIG_0();
    IDataSetInfoL1 ret = (cPtr == IntPtr.Zero) ? null : new IDataSetInfoL1(cPtr, false);
    return ret;
  }

  public static IDataSetInfoL1 ipCreate(string pcTitle, string pcHierarchy, int lType, Ixritra.SWIG.Geolib.GS_D2AREA pWGS84Area) {
    // pWGS84Area goes through getCPtr, so a null area reaches native code as a zero pointer.
    IntPtr cPtr = geodapextPINVOKE.IDataSetInfoL1_ipCreate__SWIG_1(pcTitle, pcHierarchy, lType, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(pWGS84Area));
    IDataSetInfoL1 ret = (cPtr == IntPtr.Zero) ? null : new IDataSetInfoL1(cPtr, false);
    return ret;
  }

  public static IDataSetInfoL1 ipCreateS(Ixritra.SWIG.Geolib.IBF arg0) {
    IntPtr cPtr = geodapextPINVOKE.IDataSetInfoL1_ipCreateS(Ixritra.SWIG.Geolib.IBF.getCPtr(arg0));
    IDataSetInfoL1 ret = (cPtr == IntPtr.Zero) ? null : new IDataSetInfoL1(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geodapextPINVOKE.IDataSetInfoL1_Destroy(swigCPtr);
  }

  public virtual short sSerial(Ixritra.SWIG.Geolib.IBF arg0) {
    short ret = geodapextPINVOKE.IDataSetInfoL1_sSerial(swigCPtr, Ixritra.SWIG.Geolib.IBF.getCPtr(arg0));
    return ret;
  }

  public virtual string pcGetTitle() {
    string ret = geodapextPINVOKE.IDataSetInfoL1_pcGetTitle(swigCPtr);
    return ret;
  }

  public virtual short sGetTitle(ref UTF8RefString arg0, int arg1) {
    // arg0 is passed by reference so the native side can write back into it; arg1 is passed
    // alongside it.
    short ret = geodapextPINVOKE.IDataSetInfoL1_sGetTitle(swigCPtr, ref arg0, arg1);
    return ret;
  }

  public virtual short sSetTitle(string arg0) {
    short ret = geodapextPINVOKE.IDataSetInfoL1_sSetTitle(swigCPtr, arg0);
    return ret;
  }

  public virtual string pcGetHierarchy() {
    string ret = geodapextPINVOKE.IDataSetInfoL1_pcGetHierarchy(swigCPtr);
    return ret;
  }

  public virtual short sGetHierarchy(ref UTF8RefString arg0, int arg1) {
    short ret = geodapextPINVOKE.IDataSetInfoL1_sGetHierarchy(swigCPtr, ref arg0, arg1);
    return ret;
  }

  public virtual short sSetHierarchy(string arg0) {
    short ret = geodapextPINVOKE.IDataSetInfoL1_sSetHierarchy(swigCPtr, arg0);
    return ret;
  }

  public virtual int lGetType() {
    int ret = geodapextPINVOKE.IDataSetInfoL1_lGetType(swigCPtr);
    return ret;
  }

  public virtual short sSetType(int arg0) {
    short ret = geodapextPINVOKE.IDataSetInfoL1_sSetType(swigCPtr, arg0);
    return ret;
  }

  public virtual Ixritra.SWIG.Geolib.GS_D2AREA pGetWGS84BoundingBox() {
    IntPtr cPtr = geodapextPINVOKE.IDataSetInfoL1_pGetWGS84BoundingBox(swigCPtr);
    // The returned area is wrapped with ownership false, so disposing it makes no native call.
    // Null means native code returned a zero pointer.
    Ixritra.SWIG.Geolib.GS_D2AREA ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.SWIG.Geolib.GS_D2AREA(cPtr, false);
    return ret;
  }

  public virtual short sSetWGS84BoundingBox(Ixritra.SWIG.Geolib.GS_D2AREA arg0) {
    short ret = geodapextPINVOKE.IDataSetInfoL1_sSetWGS84BoundingBox(swigCPtr, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg0));
    return ret;
  }

}

}
