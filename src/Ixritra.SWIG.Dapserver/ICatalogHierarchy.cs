/*
 * Wraps a native catalog folder node behind a managed handle and forwards each call to a matching
 * static entry on geodapextPINVOKE, with that handle as the first argument. The factories and
 * navigators (ipCreate, ipCreateS, ipGetSubFolder, ipGetParent) turn a returned pointer into a
 * non-owning wrapper, or into null when the pointer is zero. Native release is explicit through
 * Destroy, while Dispose only detaches the handle from a non-owning wrapper. Results come back
 * unchanged from the native side as short status codes, counts or ints.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Dapserver {

public class ICatalogHierarchy : IDisposable {
  /// <summary>
  /// Native pointer, with this object recorded as its owner so the wrapper stays reachable while a
  /// native call that received it is running; Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is meant to own the native object; decides which branch Dispose takes.
  /// </summary>
  protected bool swigCMemOwn;

  public ICatalogHierarchy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object into native calls; a null argument becomes a zero handle,
  /// so the native side receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(ICatalogHierarchy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    // Locking on the instance keeps two concurrent Dispose calls from both passing the handle
    // check.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // For an owning wrapper the flag is cleared and MethodAccessException is thrown with the
        // handle left in place, so a second Dispose takes the non-owning path and zeroes it.
        if (swigCMemOwn) {
          swigCMemOwn = false;
		  throw new MethodAccessException("C++ destructor does not have public access");
        }
        // Once the handle is zeroed, later calls pass a null pointer instead of the old address.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ICatalogHierarchy ipCreate() {
    IntPtr cPtr = geodapextPINVOKE.ICatalogHierarchy_ipCreate__SWIG_0();
    // A zero pointer maps to null; otherwise ownership is false, as for every wrapper this file
    // creates, so Dispose never frees the native object and Destroy is the release path.
    ICatalogHierarchy ret = (cPtr == IntPtr.Zero) ? null : new ICatalogHierarchy(cPtr, false);
    return ret;
  }

  public static ICatalogHierarchy ipCreate(string pcFolder) {
    IntPtr cPtr = geodapextPINVOKE.ICatalogHierarchy_ipCreate__SWIG_1(pcFolder);
    ICatalogHierarchy ret = (cPtr == IntPtr.Zero) ? null : new ICatalogHierarchy(cPtr, false);
    return ret;
  }

  public static ICatalogHierarchy ipCreateS(Ixritra.SWIG.Geolib.IBF ipBF) {
    IntPtr cPtr = geodapextPINVOKE.ICatalogHierarchy_ipCreateS(Ixritra.SWIG.Geolib.IBF.getCPtr(ipBF));
    ICatalogHierarchy ret = (cPtr == IntPtr.Zero) ? null : new ICatalogHierarchy(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Destroy leaves swigCPtr unchanged, so the wrapper must not be used, or destroyed again,
  /// afterwards.
  /// </summary>
  public virtual void Destroy() {
    geodapextPINVOKE.ICatalogHierarchy_Destroy(swigCPtr);
  }

  public virtual short sSerial(Ixritra.SWIG.Geolib.IBF ipBF) {
    short ret = geodapextPINVOKE.ICatalogHierarchy_sSerial(swigCPtr, Ixritra.SWIG.Geolib.IBF.getCPtr(ipBF));
    return ret;
  }

  public virtual short sSetName(string arg0) {
    short ret = geodapextPINVOKE.ICatalogHierarchy_sSetName(swigCPtr, arg0);
    return ret;
  }

  public virtual short sGetName(ref UTF8RefString arg0, int arg1) {
    short ret = geodapextPINVOKE.ICatalogHierarchy_sGetName(swigCPtr, ref arg0, arg1);
    return ret;
  }

  public virtual string pcGetName() {
    string ret = geodapextPINVOKE.ICatalogHierarchy_pcGetName(swigCPtr);
    return ret;
  }

  public virtual int lNumDatasets() {
    int ret = geodapextPINVOKE.ICatalogHierarchy_lNumDatasets(swigCPtr);
    return ret;
  }

  public virtual int lGetDataset(int arg0) {
    int ret = geodapextPINVOKE.ICatalogHierarchy_lGetDataset(swigCPtr, arg0);
    return ret;
  }

  public virtual int lNumSubFolders() {
    int ret = geodapextPINVOKE.ICatalogHierarchy_lNumSubFolders(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call builds a fresh wrapper, even for the same index, so two results for one folder are
  /// never reference-equal.
  /// </summary>
  public virtual ICatalogHierarchy ipGetSubFolder(int arg0) {
    IntPtr cPtr = geodapextPINVOKE.ICatalogHierarchy_ipGetSubFolder(swigCPtr, arg0);
    ICatalogHierarchy ret = (cPtr == IntPtr.Zero) ? null : new ICatalogHierarchy(cPtr, false);
    return ret;
  }

  /// <summary>
  /// arg1 is passed by reference so the native call can write back into it; the bool comes straight
  /// from native code.
  /// </summary>
  public virtual bool fFindFolder(string arg0, ref int arg1) {
    bool ret = geodapextPINVOKE.ICatalogHierarchy_fFindFolder(swigCPtr, arg0, ref arg1);
    return ret;
  }

  public virtual short sAdd(string arg0, int arg1) {
    short ret = geodapextPINVOKE.ICatalogHierarchy_sAdd(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sRemove(int arg0) {
    short ret = geodapextPINVOKE.ICatalogHierarchy_sRemove(swigCPtr, arg0);
    return ret;
  }

  public virtual short sUpdate(string arg0, int arg1) {
    short ret = geodapextPINVOKE.ICatalogHierarchy_sUpdate(swigCPtr, arg0, arg1);
    return ret;
  }

  public virtual short sUpdateTimeStamp(int arg0) {
    short ret = geodapextPINVOKE.ICatalogHierarchy_sUpdateTimeStamp(swigCPtr, arg0);
    return ret;
  }

  public virtual ICatalogHierarchy ipGetParent() {
    IntPtr cPtr = geodapextPINVOKE.ICatalogHierarchy_ipGetParent(swigCPtr);
    ICatalogHierarchy ret = (cPtr == IntPtr.Zero) ? null : new ICatalogHierarchy(cPtr, false);
    return ret;
  }

  public virtual void ProduceHierarchy(byte[] arg0, int arg1) {
    geodapextPINVOKE.ICatalogHierarchy_ProduceHierarchy(swigCPtr, arg0, arg1);
  }

  public virtual void ProduceHierarchyForDAPServer(int[] arg0, int arg1) {
    geodapextPINVOKE.ICatalogHierarchy_ProduceHierarchyForDAPServer(swigCPtr, arg0, arg1);
  }

  public virtual int lGetTimeStamp() {
    int ret = geodapextPINVOKE.ICatalogHierarchy_lGetTimeStamp(swigCPtr);
    return ret;
  }

}

}
