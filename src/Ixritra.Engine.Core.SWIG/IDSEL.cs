/*
 * Wraps a native selection object the same way IDB wraps its database. Each instance method except
 * Dispose forwards to an IDSEL_ entry point of geoengine_corePINVOKE with the stored handle and
 * returns the native result unchanged. Instances come from the two ipCreate overloads, which map a
 * zero pointer to null and wrap anything else without ownership. Setters, queries and bHas checks
 * all go to the native object; the wrapper keeps nothing but the handle and the ownership flag.
 * Destroy reaches the native release, and Dispose only forgets the handle.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IDSEL : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Same contract as the IDB constructor: the flag is stored and the pointer is paired with this
  /// wrapper.
  /// </summary>
  public IDSEL(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null IDSEL becomes a zero handle, so the native side receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(IDSEL obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same logic as IDB.Dispose. An owning wrapper clears its flag and throws, and a non-owning one
  /// zeroes its handle; the native object is not released either way.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The two overloads reach separate native entry points. Both return null for a zero pointer and
  /// neither marks the wrapper as owner.
  /// </summary>
  public static IDSEL ipCreate() {
    IntPtr cPtr = geoengine_corePINVOKE.IDSEL_ipCreate__SWIG_0();
    IDSEL ret = (cPtr == IntPtr.Zero) ? null : new IDSEL(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Passes the caller's raw pointer and bool straight through. Nothing here ties the returned
  /// wrapper's lifetime to arg0.
  /// </summary>
  public static IDSEL ipCreate(IntPtr arg0, bool arg1) {
    IntPtr cPtr = geoengine_corePINVOKE.IDSEL_ipCreate__SWIG_1(arg0, arg1);
    IDSEL ret = (cPtr == IntPtr.Zero) ? null : new IDSEL(cPtr, false);
    return ret;
  }

  public virtual void Destroy() {
    geoengine_corePINVOKE.IDSEL_Destroy(swigCPtr);
  }

  public virtual IntPtr pGetInternal() {
    IntPtr ret = geoengine_corePINVOKE.IDSEL_pGetInternal(swigCPtr);
    return ret;
  }

  public virtual double dQueryDataSigFig() {
    double ret = geoengine_corePINVOKE.IDSEL_dQueryDataSigFig(swigCPtr);
    return ret;
  }

  public virtual short sSetIPJ(IIPJ arg0) {
    short ret = geoengine_corePINVOKE.IDSEL_sSetIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sGetIPJ(IIPJ arg0) {
    short ret = geoengine_corePINVOKE.IDSEL_sGetIPJ(swigCPtr, IIPJ.getCPtr(arg0));
    return ret;
  }

  public virtual short sSetResolution(double arg0) {
    short ret = geoengine_corePINVOKE.IDSEL_sSetResolution(swigCPtr, arg0);
    return ret;
  }

  public virtual short sSetSize(int arg0, int arg1) {
    short ret = geoengine_corePINVOKE.IDSEL_sSetSize(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual double dQueryResolution() {
    double ret = geoengine_corePINVOKE.IDSEL_dQueryResolution(swigCPtr);
    return ret;
  }

  public virtual short sQueryBoundingRect(GS_D2AREA arg0) {
    short ret = geoengine_corePINVOKE.IDSEL_sQueryBoundingRect(swigCPtr, GS_D2AREA.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// Both arrays are handed over as they are. Their required length is set by the native side and
  /// is not checked here.
  /// </summary>
  public virtual short sQueryVerticalArea(double[] arg0, double[] arg1) {
    short ret = geoengine_corePINVOKE.IDSEL_sQueryVerticalArea(swigCPtr, arg0, arg1);
    return ret;
  }

  /// <summary>
  /// Both values come back through ref ints, and the caller's initial values are sent in as well.
  /// </summary>
  public virtual short sQuerySize(ref int arg0, ref int arg1) {
    short ret = geoengine_corePINVOKE.IDSEL_sQuerySize(swigCPtr, ref arg0, ref arg1);
    return ret;
  }

  /// <summary>
  /// The bHas methods read native state on each call, since the wrapper holds no copy to answer
  /// from.
  /// </summary>
  public virtual bool bHasArea() {
    bool ret = geoengine_corePINVOKE.IDSEL_bHasArea(swigCPtr);
    return ret;
  }

  public virtual bool bHasQuery() {
    bool ret = geoengine_corePINVOKE.IDSEL_bHasQuery(swigCPtr);
    return ret;
  }

  public virtual bool bHasBoundingRect() {
    bool ret = geoengine_corePINVOKE.IDSEL_bHasBoundingRect(swigCPtr);
    return ret;
  }

  public virtual bool bHasVerticalArea() {
    bool ret = geoengine_corePINVOKE.IDSEL_bHasVerticalArea(swigCPtr);
    return ret;
  }

  public virtual bool bHasSize() {
    bool ret = geoengine_corePINVOKE.IDSEL_bHasSize(swigCPtr);
    return ret;
  }

  public virtual String pcGetQuery() {
    String ret = geoengine_corePINVOKE.IDSEL_pcGetQuery(swigCPtr);
    return ret;
  }

  public virtual int eQueryPictureQuality() {
    int ret = geoengine_corePINVOKE.IDSEL_eQueryPictureQuality(swigCPtr);
    return ret;
  }

  public virtual short sPictureQuality(int arg0) {
    short ret = geoengine_corePINVOKE.IDSEL_sPictureQuality(swigCPtr, arg0);
    return ret;
  }

  public virtual short sSelectRect(GS_D2AREA arg0) {
    short ret = geoengine_corePINVOKE.IDSEL_sSelectRect(swigCPtr, GS_D2AREA.getCPtr(arg0));
    return ret;
  }

  /// <summary>
  /// sExtractAsDocument and bExtractAsDocument reach two separate native entry points: one takes a
  /// bool and returns a status, the other returns a bool.
  /// </summary>
  public virtual short sExtractAsDocument(bool arg0) {
    short ret = geoengine_corePINVOKE.IDSEL_sExtractAsDocument(swigCPtr, arg0);
    return ret;
  }

  public virtual bool bExtractAsDocument() {
    bool ret = geoengine_corePINVOKE.IDSEL_bExtractAsDocument(swigCPtr);
    return ret;
  }

  // members the new generation's callers use
  public virtual short sRequireProjection(bool bRequire) {
    // Forwards the bool with the stored handle. As with the other setters, the status is returned
    // without being checked.
    short ret = geoengine_corePINVOKE.IDSEL_sRequireProjection(swigCPtr, bRequire);
    return ret;
  }
}

}
