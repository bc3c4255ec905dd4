/*
 * Wraps one native MVIEW_ATT record in a managed object. The constructor stores a raw pointer and
 * an ownership flag, and every property forwards to a pair of geolibPINVOKE get and set entry
 * points that receive that pointer as a HandleRef. No value is kept on the managed side, so each
 * read and each write goes straight to the native record. Nested records come back as fresh
 * wrappers that do not own their pointer. Dispose, called directly or by the finalizer, frees the
 * native record only when this instance owns it, and then clears the pointer.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An instance owns its native record when it is built by the parameterless constructor. It only
/// borrows the record when it is built from a pointer with cMemoryOwn false.
/// </summary>
public class MVIEW_ATT : IDisposable {
  /// <summary>
  /// The HandleRef is tied to this object, so the wrapper cannot be collected and finalized while a
  /// native call that received it is still running. It becomes a zero handle once the wrapper is
  /// disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native record. Dispose clears it before deleting,
  /// so a later pass can never free the record a second time.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Does not check or copy cPtr. Pass cMemoryOwn true only when nothing else will free the record,
  /// because Dispose will delete it.
  /// </summary>
  public MVIEW_ATT(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives other wrappers and P/Invoke calls the raw handle. A null wrapper maps to a zero handle
  /// instead of throwing, and that is how the setters below pass a null record.
  /// </summary>
  public static HandleRef getCPtr(MVIEW_ATT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization. In that case it
  /// releases an owned record that would otherwise leak.
  /// </summary>
  ~MVIEW_ATT() {
    Dispose();
  }

  /// <summary>
  /// Can be called repeatedly: after the first call the handle is zero, so later calls go straight
  /// to SuppressFinalize. A borrowed record only has its pointer cleared and is never deleted. The
  /// lock serializes concurrent Dispose calls on the same object.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_MVIEW_ATT(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each scalar property reads or writes the native field on every access, with no managed copy.
  /// Two reads can therefore differ if native code changed the field in between.
  /// </summary>
  public int lAttribute { 
    set {
      geolibPINVOKE.MVIEW_ATT_lAttribute_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.MVIEW_ATT_lAttribute_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The getter builds a COL_ANY with cMemoryOwn false, so disposing that wrapper never deletes the
  /// color it points to, and a zero pointer comes back as null. Each read creates a new wrapper, so
  /// two reads give distinct objects. The setter passes the argument's handle, or a zero handle
  /// when value is null.
  /// </summary>
  public COL_ANY LineColor { 
    set {
      geolibPINVOKE.MVIEW_ATT_LineColor_set(swigCPtr, COL_ANY.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.MVIEW_ATT_LineColor_get(swigCPtr);
      COL_ANY ret = (cPtr == IntPtr.Zero) ? null : new COL_ANY(cPtr, false);
      return ret;
    } 
  }

  public double dLineThick { 
    set {
      geolibPINVOKE.MVIEW_ATT_dLineThick_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dLineThick_get(swigCPtr);
      return ret;
    } 
  }

  public int lLineStyle { 
    set {
      geolibPINVOKE.MVIEW_ATT_lLineStyle_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.MVIEW_ATT_lLineStyle_get(swigCPtr);
      return ret;
    } 
  }

  public double dLinePitch { 
    set {
      geolibPINVOKE.MVIEW_ATT_dLinePitch_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dLinePitch_get(swigCPtr);
      return ret;
    } 
  }

  public short sLineSmooth { 
    set {
      geolibPINVOKE.MVIEW_ATT_sLineSmooth_set(swigCPtr, value);
    } 
    get {
      short ret = geolibPINVOKE.MVIEW_ATT_sLineSmooth_get(swigCPtr);
      return ret;
    } 
  }

  public double dFontSize { 
    set {
      geolibPINVOKE.MVIEW_ATT_dFontSize_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dFontSize_get(swigCPtr);
      return ret;
    } 
  }

  public double dFontAngle { 
    set {
      geolibPINVOKE.MVIEW_ATT_dFontAngle_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dFontAngle_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Same handling as LineColor: the returned wrapper does not own its pointer, and null maps to a
  /// zero handle on set.
  /// </summary>
  public COL_ANY FontColor { 
    set {
      geolibPINVOKE.MVIEW_ATT_FontColor_set(swigCPtr, COL_ANY.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.MVIEW_ATT_FontColor_get(swigCPtr);
      COL_ANY ret = (cPtr == IntPtr.Zero) ? null : new COL_ANY(cPtr, false);
      return ret;
    } 
  }

  public int lFontRef { 
    set {
      geolibPINVOKE.MVIEW_ATT_lFontRef_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.MVIEW_ATT_lFontRef_get(swigCPtr);
      return ret;
    } 
  }

  public int lSymbol { 
    set {
      geolibPINVOKE.MVIEW_ATT_lSymbol_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.MVIEW_ATT_lSymbol_get(swigCPtr);
      return ret;
    } 
  }

  public double dSymbSize { 
    set {
      geolibPINVOKE.MVIEW_ATT_dSymbSize_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dSymbSize_get(swigCPtr);
      return ret;
    } 
  }

  public double dSymbAngle { 
    set {
      geolibPINVOKE.MVIEW_ATT_dSymbAngle_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dSymbAngle_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Like the other color properties, each read allocates a new non-owning wrapper, so comparing
  /// two reads by reference is always false.
  /// </summary>
  public COL_ANY SymbColor { 
    set {
      geolibPINVOKE.MVIEW_ATT_SymbColor_set(swigCPtr, COL_ANY.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.MVIEW_ATT_SymbColor_get(swigCPtr);
      COL_ANY ret = (cPtr == IntPtr.Zero) ? null : new COL_ANY(cPtr, false);
      return ret;
    } 
  }

  public COL_ANY SymbFill { 
    set {
      geolibPINVOKE.MVIEW_ATT_SymbFill_set(swigCPtr, COL_ANY.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.MVIEW_ATT_SymbFill_get(swigCPtr);
      COL_ANY ret = (cPtr == IntPtr.Zero) ? null : new COL_ANY(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Null in either direction follows the LineColor rules: a zero pointer is read as null, and null
  /// is written as a zero handle.
  /// </summary>
  public COL_ANY FillColor { 
    set {
      geolibPINVOKE.MVIEW_ATT_FillColor_set(swigCPtr, COL_ANY.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.MVIEW_ATT_FillColor_get(swigCPtr);
      COL_ANY ret = (cPtr == IntPtr.Zero) ? null : new COL_ANY(cPtr, false);
      return ret;
    } 
  }

  public short sPatNumber { 
    set {
      geolibPINVOKE.MVIEW_ATT_sPatNumber_set(swigCPtr, value);
    } 
    get {
      short ret = geolibPINVOKE.MVIEW_ATT_sPatNumber_get(swigCPtr);
      return ret;
    } 
  }

  public double dPatSize { 
    set {
      geolibPINVOKE.MVIEW_ATT_dPatSize_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dPatSize_get(swigCPtr);
      return ret;
    } 
  }

  public double dPatAngle { 
    set {
      geolibPINVOKE.MVIEW_ATT_dPatAngle_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dPatAngle_get(swigCPtr);
      return ret;
    } 
  }

  public double dPatThick { 
    set {
      geolibPINVOKE.MVIEW_ATT_dPatThick_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dPatThick_get(swigCPtr);
      return ret;
    } 
  }

  public double dPatDensity { 
    set {
      geolibPINVOKE.MVIEW_ATT_dPatDensity_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dPatDensity_get(swigCPtr);
      return ret;
    } 
  }

  public short sPatStyle { 
    set {
      geolibPINVOKE.MVIEW_ATT_sPatStyle_set(swigCPtr, value);
    } 
    get {
      short ret = geolibPINVOKE.MVIEW_ATT_sPatStyle_get(swigCPtr);
      return ret;
    } 
  }

  public COL_ANY PatBackColor { 
    set {
      geolibPINVOKE.MVIEW_ATT_PatBackColor_set(swigCPtr, COL_ANY.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.MVIEW_ATT_PatBackColor_get(swigCPtr);
      COL_ANY ret = (cPtr == IntPtr.Zero) ? null : new COL_ANY(cPtr, false);
      return ret;
    } 
  }

  public int lClipMode { 
    set {
      geolibPINVOKE.MVIEW_ATT_lClipMode_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.MVIEW_ATT_lClipMode_get(swigCPtr);
      return ret;
    } 
  }

  public double dTransp { 
    set {
      geolibPINVOKE.MVIEW_ATT_dTransp_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dTransp_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// dMinZ and dMaxZ are set by separate calls, and nothing here checks that dMinZ stays at or
  /// below dMaxZ.
  /// </summary>
  public double dMinZ { 
    set {
      geolibPINVOKE.MVIEW_ATT_dMinZ_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dMinZ_get(swigCPtr);
      return ret;
    } 
  }

  public double dMaxZ { 
    set {
      geolibPINVOKE.MVIEW_ATT_dMaxZ_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dMaxZ_get(swigCPtr);
      return ret;
    } 
  }

  public int lExtClipRegion { 
    set {
      geolibPINVOKE.MVIEW_ATT_lExtClipRegion_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.MVIEW_ATT_lExtClipRegion_get(swigCPtr);
      return ret;
    } 
  }

  public double dFreezeScale { 
    set {
      geolibPINVOKE.MVIEW_ATT_dFreezeScale_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dFreezeScale_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// As with the Z pair, the two visibility scales are independent fields with no ordering enforced
  /// by the wrapper.
  /// </summary>
  public double dMinVisScale { 
    set {
      geolibPINVOKE.MVIEW_ATT_dMinVisScale_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dMinVisScale_get(swigCPtr);
      return ret;
    } 
  }

  public double dMaxVisScale { 
    set {
      geolibPINVOKE.MVIEW_ATT_dMaxVisScale_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dMaxVisScale_get(swigCPtr);
      return ret;
    } 
  }

  public int lPlane { 
    set {
      geolibPINVOKE.MVIEW_ATT_lPlane_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.MVIEW_ATT_lPlane_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The returned GS_D4MATRIX does not own its pointer, so disposing it leaves the matrix in place.
  /// Setting null passes a zero handle.
  /// </summary>
  public GS_D4MATRIX MatrixPlane3D { 
    set {
      geolibPINVOKE.MVIEW_ATT_MatrixPlane3D_set(swigCPtr, GS_D4MATRIX.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.MVIEW_ATT_MatrixPlane3D_get(swigCPtr);
      GS_D4MATRIX ret = (cPtr == IntPtr.Zero) ? null : new GS_D4MATRIX(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The value is an opaque pointer wrapper that does not own its pointer. The getter returns null
  /// when the native field holds a zero pointer, and setting null passes a zero handle.
  /// </summary>
  public SWIGTYPE_p_f_p_q_const__GS_D4MATRIX_p_q_const__GS_D2POINT_p_GS_D3POINT_long__void pConvPlane3D { 
    set {
      geolibPINVOKE.MVIEW_ATT_pConvPlane3D_set(swigCPtr, SWIGTYPE_p_f_p_q_const__GS_D4MATRIX_p_q_const__GS_D2POINT_p_GS_D3POINT_long__void.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.MVIEW_ATT_pConvPlane3D_get(swigCPtr);
      SWIGTYPE_p_f_p_q_const__GS_D4MATRIX_p_q_const__GS_D2POINT_p_GS_D3POINT_long__void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_q_const__GS_D4MATRIX_p_q_const__GS_D2POINT_p_GS_D3POINT_long__void(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Same borrowed-wrapper rule as MatrixPlane3D: reading yields a non-owning GS_D3VOLUME, or null
  /// for a zero pointer.
  /// </summary>
  public GS_D3VOLUME ClipVolume { 
    set {
      geolibPINVOKE.MVIEW_ATT_ClipVolume_set(swigCPtr, GS_D3VOLUME.getCPtr(value));
    } 
    get {
      IntPtr cPtr = geolibPINVOKE.MVIEW_ATT_ClipVolume_get(swigCPtr);
      GS_D3VOLUME ret = (cPtr == IntPtr.Zero) ? null : new GS_D3VOLUME(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The X, Y and Z clip groups each pair two doubles with a bool. All of them are forwarded field
  /// by field, with no check that the values within a group agree.
  /// </summary>
  public double dXClipAzimuth { 
    set {
      geolibPINVOKE.MVIEW_ATT_dXClipAzimuth_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dXClipAzimuth_get(swigCPtr);
      return ret;
    } 
  }

  public double dXClipDip { 
    set {
      geolibPINVOKE.MVIEW_ATT_dXClipDip_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dXClipDip_get(swigCPtr);
      return ret;
    } 
  }

  public bool bXClipRotate { 
    set {
      geolibPINVOKE.MVIEW_ATT_bXClipRotate_set(swigCPtr, value);
    } 
    get {
      bool ret = geolibPINVOKE.MVIEW_ATT_bXClipRotate_get(swigCPtr);
      return ret;
    } 
  }

  public double dYClipAzimuth { 
    set {
      geolibPINVOKE.MVIEW_ATT_dYClipAzimuth_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dYClipAzimuth_get(swigCPtr);
      return ret;
    } 
  }

  public double dYClipDip { 
    set {
      geolibPINVOKE.MVIEW_ATT_dYClipDip_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dYClipDip_get(swigCPtr);
      return ret;
    } 
  }

  public bool bYClipRotate { 
    set {
      geolibPINVOKE.MVIEW_ATT_bYClipRotate_set(swigCPtr, value);
    } 
    get {
      bool ret = geolibPINVOKE.MVIEW_ATT_bYClipRotate_get(swigCPtr);
      return ret;
    } 
  }

  public double dZClipAzimuth { 
    set {
      geolibPINVOKE.MVIEW_ATT_dZClipAzimuth_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dZClipAzimuth_get(swigCPtr);
      return ret;
    } 
  }

  public double dZClipDip { 
    set {
      geolibPINVOKE.MVIEW_ATT_dZClipDip_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.MVIEW_ATT_dZClipDip_get(swigCPtr);
      return ret;
    } 
  }

  public bool bZClipRotate { 
    set {
      geolibPINVOKE.MVIEW_ATT_bZClipRotate_set(swigCPtr, value);
    } 
    get {
      bool ret = geolibPINVOKE.MVIEW_ATT_bZClipRotate_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record through new_MVIEW_ATT and takes ownership of it, so this
  /// instance's Dispose or finalizer deletes it.
  /// </summary>
  public MVIEW_ATT() : this(geolibPINVOKE.new_MVIEW_ATT(), true) {
  }

}

}
