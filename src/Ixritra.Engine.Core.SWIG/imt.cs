/*
 * Wraps a native expression object behind swigCPtr and forwards every call to
 * geoengine_corePINVOKE. The two static ipCreate overloads return null when no native object comes
 * back, and otherwise return a wrapper marked as not owning it. sCalc, sCalcData and sIdentifiers
 * then act on that same object. Destroy goes to the native IMT_Destroy, while Dispose on a
 * non-owning wrapper only zeroes the handle.
 */
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class IMT : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IMT(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IMT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Reached only for a wrapper built with cMemoryOwn true. The flag is cleared first, so a
          // second Dispose zeroes the handle instead of throwing again.
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IMT ipCreate(string expression, short numberOfVariables, VectorOfStrings identiferNames, short[] identifierTypes) {
    IntPtr cPtr = geoengine_corePINVOKE.IMT_ipCreate(expression, numberOfVariables, VectorOfStrings.getCPtr(identiferNames), identifierTypes);
    IMT ret = (cPtr == IntPtr.Zero) ? null : new IMT(cPtr, false);
    // The check runs after the wrapper is built, so a pending native error is rethrown even when a
    // pointer came back.
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Destroy() {
    geoengine_corePINVOKE.IMT_Destroy(swigCPtr);
  }

  /// <summary>
  /// arg0 is passed by reference, so the native call can replace the pointer the caller holds.
  /// </summary>
  public virtual short sCalcData(ref IntPtr arg0) {
    short ret = geoengine_corePINVOKE.IMT_sCalcData(swigCPtr, ref arg0);
    return ret;
  }

  public virtual short sCalc(double[] arg0) {
    short ret = geoengine_corePINVOKE.IMT_sCalc(swigCPtr, arg0);
    return ret;
  }

  public virtual short sIdentifiers() {
    short ret = geoengine_corePINVOKE.IMT_sIdentifiers(swigCPtr);
    return ret;
  }

  // members the new generation's callers use
  public static IMT ipCreate(MT_SOURCE eSource, string expression, short numberOfVariables, VectorOfStrings identiferNames, short[] identifierTypes) {
    IntPtr cPtr = geoengine_corePINVOKE.IMT_ipCreate__SWIG_1((int)eSource, expression, numberOfVariables, VectorOfStrings.getCPtr(identiferNames), identifierTypes);
    IMT ret = (cPtr == IntPtr.Zero) ? null : new IMT(cPtr, false);
    return ret;
  }
}

}
