/*
 * Wraps a native dataset description that pairs an IIPJ with a GS_D2AREA bounding box. It can be
 * built empty, from an IIPJ and an area, or from an IBF via ipCreateS; each factory returns a
 * non-owning wrapper, or null on a zero pointer. Getters wrap the returned native objects without
 * ownership, and setters pass the caller's object as a native pointer.
 */
namespace Ixritra.SWIG.Dapserver {

using System;
using System.Runtime.InteropServices;

public class IDataSetInfoL2 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDataSetInfoL2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDataSetInfoL2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      // Dispose makes no native call; only Destroy hands the pointer to the native Destroy entry
      // point.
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

  public static IDataSetInfoL2 ipCreate() {
    IntPtr cPtr = geodapextPINVOKE.IDataSetInfoL2_ipCreate__SWIG_0();
    IDataSetInfoL2 ret = (cPtr == IntPtr.Zero) ? null : new IDataSetInfoL2(cPtr, false);
    return ret;
  }

  public static IDataSetInfoL2 ipCreate(Ixritra.SWIG.Geolib.IIPJ hIPJ, Ixritra.SWIG.Geolib.GS_D2AREA pArea) {
    // A null hIPJ or pArea is sent to native code as a zero pointer via getCPtr.
    IntPtr cPtr = geodapextPINVOKE.IDataSetInfoL2_ipCreate__SWIG_1(Ixritra.SWIG.Geolib.IIPJ.getCPtr(hIPJ), Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(pArea));
    IDataSetInfoL2 ret = (cPtr == IntPtr.Zero) ? null : new IDataSetInfoL2(cPtr, false);
    return ret;
  }

  public static IDataSetInfoL2 ipCreateS(Ixritra.SWIG.Geolib.IBF arg0) {
    IntPtr cPtr = geodapextPINVOKE.IDataSetInfoL2_ipCreateS(Ixritra.SWIG.Geolib.IBF.getCPtr(arg0));
    IDataSetInfoL2 ret = (cPtr == IntPtr.Zero) ? null : new IDataSetInfoL2(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    // swigCPtr is left as it is after the native call, so the wrapper keeps holding the same
    // pointer value.
    geodapextPINVOKE.IDataSetInfoL2_Destroy(swigCPtr);
  }

  public virtual short sSerial(Ixritra.SWIG.Geolib.IBF arg0) {
    short ret = geodapextPINVOKE.IDataSetInfoL2_sSerial(swigCPtr, Ixritra.SWIG.Geolib.IBF.getCPtr(arg0));
    return ret;
  }

  public virtual Ixritra.SWIG.Geolib.IIPJ ipGetIPJ() {
    IntPtr cPtr = geodapextPINVOKE.IDataSetInfoL2_ipGetIPJ(swigCPtr);
    // Each call builds a new non-owning IIPJ wrapper, so two calls return two distinct managed
    // objects even when the native pointer is the same.
    Ixritra.SWIG.Geolib.IIPJ ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.SWIG.Geolib.IIPJ(cPtr, false);
    return ret;
  }

  public virtual short sSetIPJ(Ixritra.SWIG.Geolib.IIPJ arg0) {
    short ret = geodapextPINVOKE.IDataSetInfoL2_sSetIPJ(swigCPtr, Ixritra.SWIG.Geolib.IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual Ixritra.SWIG.Geolib.GS_D2AREA pGetBoundingBox() {
    IntPtr cPtr = geodapextPINVOKE.IDataSetInfoL2_pGetBoundingBox(swigCPtr);
    Ixritra.SWIG.Geolib.GS_D2AREA ret = (cPtr == IntPtr.Zero) ? null : new Ixritra.SWIG.Geolib.GS_D2AREA(cPtr, false);
    return ret;
  }

  public virtual short sSetBoundingBox(Ixritra.SWIG.Geolib.GS_D2AREA arg0) {
    short ret = geodapextPINVOKE.IDataSetInfoL2_sSetBoundingBox(swigCPtr, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(arg0));
    return ret;
  }

}

}
