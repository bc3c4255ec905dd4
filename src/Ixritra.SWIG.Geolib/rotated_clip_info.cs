/*
 * Wraps a native rotated_clip_info record made of a string name, two flags and six doubles, each
 * read and written through geolibPINVOKE on the held handle. Ownership and Dispose work as in the
 * other record wrappers. An owned record is handed to delete_rotated_clip_info once, and after
 * that the handle is zero. Only the Name accessors check for a pending native exception.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class rotated_clip_info : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public rotated_clip_info(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(rotated_clip_info obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~rotated_clip_info() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_rotated_clip_info(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string Name {
    set {
      // After the native setter runs, any exception it queued in SWIGPendingException is rethrown
      // here, so a failed set shows up as a managed exception.
      geolibPINVOKE.rotated_clip_info_Name_set(swigCPtr, value);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The native getter returns a BSTR. Its contents are copied into a managed string, and the
      // buffer is then freed with FreeBSTR, so this getter takes ownership of the buffer it
      // receives.
      IntPtr cPtr = geolibPINVOKE.rotated_clip_info_Name_get(swigCPtr);
      string ret = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(cPtr);
      System.Runtime.InteropServices.Marshal.FreeBSTR(cPtr); 
      // The pending-exception check comes after FreeBSTR, so the buffer is released even when the
      // native side reported an error.
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsPlane {
    set {
      geolibPINVOKE.rotated_clip_info_IsPlane_set(swigCPtr, value);
    } 
    get {
      bool ret = geolibPINVOKE.rotated_clip_info_IsPlane_get(swigCPtr);
      return ret;
    } 
  }

  public bool EnableRotation {
    set {
      geolibPINVOKE.rotated_clip_info_EnableRotation_set(swigCPtr, value);
    } 
    get {
      bool ret = geolibPINVOKE.rotated_clip_info_EnableRotation_get(swigCPtr);
      return ret;
    } 
  }

  public double Azimuth {
    set {
      geolibPINVOKE.rotated_clip_info_Azimuth_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.rotated_clip_info_Azimuth_get(swigCPtr);
      return ret;
    } 
  }

  public double Dip {
    set {
      geolibPINVOKE.rotated_clip_info_Dip_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.rotated_clip_info_Dip_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// NewClipMin, NewClipMax and the two limit values are stored independently. Nothing on this side
  /// enforces min not exceeding max.
  /// </summary>
  public double NewClipMin {
    set {
      geolibPINVOKE.rotated_clip_info_NewClipMin_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.rotated_clip_info_NewClipMin_get(swigCPtr);
      return ret;
    } 
  }

  public double NewClipMax {
    set {
      geolibPINVOKE.rotated_clip_info_NewClipMax_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.rotated_clip_info_NewClipMax_get(swigCPtr);
      return ret;
    } 
  }

  public double NewClipLimitMin {
    set {
      geolibPINVOKE.rotated_clip_info_NewClipLimitMin_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.rotated_clip_info_NewClipLimitMin_get(swigCPtr);
      return ret;
    } 
  }

  public double NewClipLimitMax {
    set {
      geolibPINVOKE.rotated_clip_info_NewClipLimitMax_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.rotated_clip_info_NewClipLimitMax_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record and owns it, so Dispose or the finalizer passes it to
  /// delete_rotated_clip_info.
  /// </summary>
  public rotated_clip_info() : this(geolibPINVOKE.new_rotated_clip_info(), true) {
  }

}

}
