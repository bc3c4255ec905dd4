/*
 * Offers static lookups on named datum transforms. Each lookup takes an IArcCore and passes its
 * handle to the native call, or a zero handle when it is null. After each call the
 * pending-exception slot in geoengine_mapPINVOKE is checked and any stored exception is rethrown,
 * so native failures surface as managed exceptions and not only through the short or bool result.
 * Nothing in this class creates an instance of it. Its constructor and Dispose follow the same
 * handle pattern as IArcCore.
 */
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

public class IArcDatumTransform : IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IArcDatumTransform(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(IArcDatumTransform obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static bool bIsLDTKnown(IArcCore ipArcCore, string strLDTName) {
    bool ret = geoengine_mapPINVOKE.IArcDatumTransform_bIsLDTKnown(IArcCore.getCPtr(ipArcCore), strLDTName);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The seven doubles are passed by ref, so any values the native call writes into them reach the
  /// caller. The short is returned unchanged.
  /// </summary>
  public static short sGetLDTParameters(IArcCore ipArcCore, string strLDTName, ref double dDx, ref double dDy, ref double dDz, ref double dRx, ref double dRy, ref double dRz, ref double dScale) {
    short ret = geoengine_mapPINVOKE.IArcDatumTransform_sGetLDTParameters(IArcCore.getCPtr(ipArcCore), strLDTName, ref dDx, ref dDy, ref dDz, ref dRx, ref dRy, ref dRz, ref dScale);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ldtIds is passed as its native pointer, so the native side works on the caller's vector object
  /// itself rather than on a managed copy.
  /// </summary>
  public static short sGetLDTIdsFromGCSIdPair(IArcCore ipArcCore, string strEsriGCSId1, string strEsriGCSId2, Ixritra.Engine.Core.SWIG.VectorOfStrings ldtIds) {
    short ret = geoengine_mapPINVOKE.IArcDatumTransform_sGetLDTIdsFromGCSIdPair(IArcCore.getCPtr(ipArcCore), strEsriGCSId1, strEsriGCSId2, Ixritra.Engine.Core.SWIG.VectorOfStrings.getCPtr(ldtIds));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
