/*
 * Wraps a native store that holds an IIPJ, extents and two lists of named entries, HMAP and HGD.
 * Each entry is added with a transparency value and read back by index into a caller buffer. The
 * store can be created empty or from an IBF, and sLoad takes a path. sRender hands a managed
 * callback and an opaque pointer to native code. Each method makes one geodapextPINVOKE call and
 * returns its result as is.
 */
namespace Ixritra.SWIG.Dapserver {

using System;
using System.Runtime.InteropServices;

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
    IntPtr cPtr = geodapextPINVOKE.IHStore_ipCreate();
    IHStore ret = (cPtr == IntPtr.Zero) ? null : new IHStore(cPtr, false);
    return ret;
  }

  public static IHStore ipCreateS(Ixritra.SWIG.Geolib.IBF ipBF) {
    IntPtr cPtr = geodapextPINVOKE.IHStore_ipCreateS(Ixritra.SWIG.Geolib.IBF.getCPtr(ipBF));
    IHStore ret = (cPtr == IntPtr.Zero) ? null : new IHStore(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geodapextPINVOKE.IHStore_Destroy(swigCPtr);
  }

  public virtual short sSerial(Ixritra.SWIG.Geolib.IBF ipBF) {
    short ret = geodapextPINVOKE.IHStore_sSerial(swigCPtr, Ixritra.SWIG.Geolib.IBF.getCPtr(ipBF));
    return ret;
  }

  public virtual short sLoad(string pcPath) {
    short ret = geodapextPINVOKE.IHStore_sLoad(swigCPtr, pcPath);
    return ret;
  }

  /// <summary>
  /// Unlike IDataSetInfoL2, these getters take a caller-supplied object and pass it by native
  /// pointer instead of returning a new wrapper.
  /// </summary>
  public virtual short sGetIPJ(Ixritra.SWIG.Geolib.IIPJ ipIPJ) {
    short ret = geodapextPINVOKE.IHStore_sGetIPJ(swigCPtr, Ixritra.SWIG.Geolib.IIPJ.getCPtr(ipIPJ));
    return ret;
  }

  public virtual short sSetIPJ(Ixritra.SWIG.Geolib.IIPJ ipIPJ) {
    short ret = geodapextPINVOKE.IHStore_sSetIPJ(swigCPtr, Ixritra.SWIG.Geolib.IIPJ.getCPtr(ipIPJ));
    return ret;
  }

  public virtual short sGetExtents(Ixritra.SWIG.Geolib.GS_D2AREA pArea) {
    short ret = geodapextPINVOKE.IHStore_sGetExtents(swigCPtr, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(pArea));
    return ret;
  }

  public virtual short sSetExtents(Ixritra.SWIG.Geolib.GS_D2AREA pArea) {
    short ret = geodapextPINVOKE.IHStore_sSetExtents(swigCPtr, Ixritra.SWIG.Geolib.GS_D2AREA.getCPtr(pArea));
    return ret;
  }

  public virtual int lNumHMAP() {
    int ret = geodapextPINVOKE.IHStore_lNumHMAP(swigCPtr);
    return ret;
  }

  /// <summary>
  /// pcName and dTransparency go to native code as given; the short result is returned without
  /// interpretation.
  /// </summary>
  public virtual short sAddHMAP(string pcName, double dTransparency) {
    short ret = geodapextPINVOKE.IHStore_sAddHMAP(swigCPtr, pcName, dTransparency);
    return ret;
  }

  /// <summary>
  /// pcBuffer is passed by reference with lBufferSize beside it, and lIndex is not checked here
  /// against lNumHMAP.
  /// </summary>
  public virtual short sGetHMAP(int lIndex, ref UTF8RefString pcBuffer, int lBufferSize) {
    short ret = geodapextPINVOKE.IHStore_sGetHMAP(swigCPtr, lIndex, ref pcBuffer, lBufferSize);
    return ret;
  }

  public virtual int lNumHGD() {
    int ret = geodapextPINVOKE.IHStore_lNumHGD(swigCPtr);
    return ret;
  }

  public virtual short sAddHGD(string pcName, double dTransparency) {
    short ret = geodapextPINVOKE.IHStore_sAddHGD(swigCPtr, pcName, dTransparency);
    return ret;
  }

  public virtual short sGetHGD(int lIndex, ref UTF8RefString pcBuffer, int lBufferSize) {
    short ret = geodapextPINVOKE.IHStore_sGetHGD(swigCPtr, lIndex, ref pcBuffer, lBufferSize);
    return ret;
  }

  /// <summary>
  /// The delegate's short result goes back to the native caller; p1 is an untyped pointer.
  /// </summary>
  public delegate short sRenderCallback(IntPtr p1, IDapConnector p2);

  /// <summary>
  /// The marshaled delegate is only kept alive for the duration of this call, so if native code
  /// keeps it afterwards, the caller has to hold its own reference. pInfo is passed through
  /// untouched.
  /// </summary>
  public virtual short sRender(sRenderCallback pCallback, IntPtr pInfo) {
    short ret = geodapextPINVOKE.IHStore_sRender(swigCPtr, pCallback, pInfo);
    return ret;
  }

}

}
