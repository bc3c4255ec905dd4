// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Instances made by the parameterless constructor own their native object and delete it on Dispose
/// or finalisation. Wrappers built with cMemoryOwn false leave it alone.
/// </summary>
public class EndsOptions : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public EndsOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(EndsOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EndsOptions() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_EndsOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public EndsOptions() : this(geoengine_mapPINVOKE.new_EndsOptions(), true) {
  }

  public WireFrameSettings.EndsMode Mode {
    set {
      geoengine_mapPINVOKE.EndsOptions_Mode_set(swigCPtr, (int)value);
    }
    get {
      // The int is cast without a range check, so a native value the enum does not define passes
      // through unchanged.
      WireFrameSettings.EndsMode ret = (WireFrameSettings.EndsMode)geoengine_mapPINVOKE.EndsOptions_Mode_get(swigCPtr);
      return ret;
    }
  }

  public double FallOffDistance {
    set {
      geoengine_mapPINVOKE.EndsOptions_FallOffDistance_set(swigCPtr, value);
    }
    get {
      double ret = geoengine_mapPINVOKE.EndsOptions_FallOffDistance_get(swigCPtr);
      return ret;
    }
  }

  public int Divisions {
    set {
      geoengine_mapPINVOKE.EndsOptions_Divisions_set(swigCPtr, value);
    }
    get {
      int ret = geoengine_mapPINVOKE.EndsOptions_Divisions_get(swigCPtr);
      return ret;
    }
  }
}

}
