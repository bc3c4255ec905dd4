/*
 * Wraps a native data link built by static factories from a string and flags, an int, or an IBF.
 * Each factory returns a non-owning wrapper, or null on a zero pointer. Instance methods query the
 * link, serialise it to an IBF or an XML handle, and use IIPJ arguments for area, rendering and
 * feature-attribute calls. Calls that take geometry structures check for a pending native
 * exception and rethrow it.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

public class IDataLinkD : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public IDataLinkD(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(IDataLinkD obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// An owned pointer makes Dispose throw MethodAccessException after clearing the flag. Factory
  /// wrappers are not owned, so for them the handle is just zeroed.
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
  public static IDataLinkD ipCreateArcLYR(string arg0, bool bTemp, string pcView, string pcGroup, bool isIn3D) {
    IntPtr cPtr = geolibPINVOKE.IDataLinkD_ipCreateArcLYR(arg0, bTemp, pcView, pcGroup, isIn3D);
    IDataLinkD ret = (cPtr == IntPtr.Zero) ? null : new IDataLinkD(cPtr, false);
    return ret;
  }

  public static IDataLinkD ipCreateBING(int iLlayer) {
    IntPtr cPtr = geolibPINVOKE.IDataLinkD_ipCreateBING(iLlayer);
    IDataLinkD ret = (cPtr == IntPtr.Zero) ? null : new IDataLinkD(cPtr, false);
    return ret;
  }

  /// <summary>
  /// This five-argument overload calls the __SWIG_0 entry and also passes ipBFSrc. The
  /// four-argument overload below calls __SWIG_1 without it.
  /// </summary>
  public static IDataLinkD ipCreate(IBF arg0, string pcView, string pcGroup, bool isIn3D, IBF ipBFSrc) {
    IntPtr cPtr = geolibPINVOKE.IDataLinkD_ipCreate__SWIG_0(IBF.getCPtr(arg0), pcView, pcGroup, isIn3D, IBF.getCPtr(ipBFSrc));
    IDataLinkD ret = (cPtr == IntPtr.Zero) ? null : new IDataLinkD(cPtr, false);
    return ret;
  }

  public static IDataLinkD ipCreate(IBF arg0, string pcView, string pcGroup, bool isIn3D) {
    IntPtr cPtr = geolibPINVOKE.IDataLinkD_ipCreate__SWIG_1(IBF.getCPtr(arg0), pcView, pcGroup, isIn3D);
    IDataLinkD ret = (cPtr == IntPtr.Zero) ? null : new IDataLinkD(cPtr, false);
    return ret;
  }

  public virtual bool bIsValid() {
    bool ret = geolibPINVOKE.IDataLinkD_bIsValid(swigCPtr);
    return ret;
  }

  public virtual DataLinkSource eSource() {
    // The native int is cast with no range check, so an unlisted value becomes an unnamed
    // DataLinkSource value instead of throwing.
    DataLinkSource ret = (DataLinkSource)geolibPINVOKE.IDataLinkD_eSource(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Replaces the view and group strings, the same kind of pair the factories take as pcView and
  /// pcGroup.
  /// </summary>
  public virtual void ChangeViewAndGroupNameForErrorReporting(string pcView, string pcGroup) {
    geolibPINVOKE.IDataLinkD_ChangeViewAndGroupNameForErrorReporting(swigCPtr, pcView, pcGroup);
  }

  public virtual string pcLinkName() {
    string ret = geolibPINVOKE.IDataLinkD_pcLinkName(swigCPtr);
    return ret;
  }

  public virtual short sSerial(IBF arg0) {
    short ret = geolibPINVOKE.IDataLinkD_sSerial(swigCPtr, IBF.getCPtr(arg0));
    return ret;
  }

  public virtual void Destroy() {
    geolibPINVOKE.IDataLinkD_Destroy(swigCPtr);
  }

  public virtual short sGetIPJ(IIPJ ipIPJ) {
    short ret = geolibPINVOKE.IDataLinkD_sGetIPJ(swigCPtr, IIPJ.getCPtr(ipIPJ));
    return ret;
  }

  /// <summary>
  /// A null arg0 or ipIPJ goes out as a zero pointer through getCPtr. A failure the native side
  /// flags is rethrown after the call instead of returning ret.
  /// </summary>
  public virtual short sGetAOI(GS_D2AREA arg0, IIPJ ipIPJ) {
    short ret = geolibPINVOKE.IDataLinkD_sGetAOI(swigCPtr, GS_D2AREA.getCPtr(arg0), IIPJ.getCPtr(ipIPJ));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// dRes is passed unchanged as a double alongside the IXPD and IIPJ pointers.
  /// </summary>
  public virtual short sRenderXPD(SWIGTYPE_p_IXPD arg0, IIPJ arg1, double dRes) {
    short ret = geolibPINVOKE.IDataLinkD_sRenderXPD(swigCPtr, SWIGTYPE_p_IXPD.getCPtr(arg0), IIPJ.getCPtr(arg1), dRes);
    return ret;
  }

  public virtual bool bSupportGetFeatureAttributes() {
    bool ret = geolibPINVOKE.IDataLinkD_bSupportGetFeatureAttributes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Nothing is returned. The outputs are what native code writes through arg3's pointer, plus any
  /// pending exception rethrown below.
  /// </summary>
  public virtual void GetFeatureAttributesFromPoint(GS_D2POINT arg0, IIPJ arg1, double arg2, data_feature_vector arg3) {
    geolibPINVOKE.IDataLinkD_GetFeatureAttributesFromPoint(swigCPtr, GS_D2POINT.getCPtr(arg0), IIPJ.getCPtr(arg1), arg2, data_feature_vector.getCPtr(arg3));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works like the point variant, with an area replacing the point and the double argument.
  /// </summary>
  public virtual void GetFeatureAttributesFromExtents(GS_D2AREA arg0, IIPJ arg1, data_feature_vector arg2) {
    geolibPINVOKE.IDataLinkD_GetFeatureAttributesFromExtents(swigCPtr, GS_D2AREA.getCPtr(arg0), IIPJ.getCPtr(arg1), data_feature_vector.getCPtr(arg2));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native short result of writing through the hXML pointer wrapper.
  /// </summary>
  public virtual short sWriteXML(SWIGTYPE_p_H_XML hXML) {
    short ret = geolibPINVOKE.IDataLinkD_sWriteXML(swigCPtr, SWIGTYPE_p_H_XML.getCPtr(hXML));
    return ret;
  }

}

}
