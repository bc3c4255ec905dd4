// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Groups an unsigned ID with two volume wrappers and rotation info. Its object-typed properties
/// hand out non-owning wrappers over native pointers.
/// </summary>
public class clip_item : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public clip_item(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(clip_item obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~clip_item() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_clip_item(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public clip_item() : this(geoengine_mapPINVOKE.new_clip_item(), true) {
  }

  /// <summary>
  /// The value is unsigned on both sides of the call, so it passes through without conversion.
  /// </summary>
  public uint ID {
    set {
      geoengine_mapPINVOKE.clip_item_ID_set(swigCPtr, value);
    }
    get {
      uint ret = geoengine_mapPINVOKE.clip_item_ID_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The setter passes the volume's pointer, or zero for null. The getter wraps the returned
  /// pointer with ownership off, so disposing the result never frees the volume; a zero pointer
  /// gives null.
  /// </summary>
  public GS_D3VOLUME DataVolume {
    set {
      geoengine_mapPINVOKE.clip_item_DataVolume_set(swigCPtr, GS_D3VOLUME.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.clip_item_DataVolume_get(swigCPtr);
      GS_D3VOLUME ret = (cPtr == IntPtr.Zero) ? null : new GS_D3VOLUME(cPtr, false);
      return ret;
    }
  }

  /// <summary>
  /// Follows the same borrowing rule as DataVolume: the result is non-owning, and null comes back
  /// for a zero pointer.
  /// </summary>
  public GS_D3VOLUME ClipVolume {
    set {
      geoengine_mapPINVOKE.clip_item_ClipVolume_set(swigCPtr, GS_D3VOLUME.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.clip_item_ClipVolume_get(swigCPtr);
      GS_D3VOLUME ret = (cPtr == IntPtr.Zero) ? null : new GS_D3VOLUME(cPtr, false);
      return ret;
    }
  }

  /// <summary>
  /// The returned RotatedClipInfo does not own its pointer, and null comes back when the native
  /// side returns zero.
  /// </summary>
  public RotatedClipInfo rotationInfo {
    set {
      geoengine_mapPINVOKE.clip_item_rotationInfo_set(swigCPtr, RotatedClipInfo.getCPtr(value));
    }
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.clip_item_rotationInfo_get(swigCPtr);
      RotatedClipInfo ret = (cPtr == IntPtr.Zero) ? null : new RotatedClipInfo(cPtr, false);
      return ret;
    }
  }
}

}
