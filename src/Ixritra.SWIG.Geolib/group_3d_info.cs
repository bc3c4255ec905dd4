/*
 * Wraps a native group record that extends clip_item. It exposes the record's number, name and
 * visibility, plus transparency, color, line thickness and font zoom, each with a matching Support
 * flag. Every property reads or writes the native field directly through geolibPINVOKE. The
 * wrapper keeps its own handle to the derived object while the base receives an upcast pointer.
 * Dispose releases the derived object, then calls base.Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;

public class group_3d_info : clip_item {
  /// <summary>
  /// Handle to the derived native object; clip_item holds a separate handle built from the upcast
  /// form of the same pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted natively before it reaches clip_item, so the base is handed the
  /// pointer the native side gives for its own type, which need not equal cPtr.
  /// </summary>
  public group_3d_info(IntPtr cPtr, bool cMemoryOwn) : base(geolibPINVOKE.group_3d_info_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(group_3d_info obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~group_3d_info() {
    Dispose();
  }
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is declared in clip_item. Clearing it before the delete means
          // delete_group_3d_info runs at most once even if Dispose is called again.
          swigCMemOwn = false;
          geolibPINVOKE.delete_group_3d_info(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after this class has zeroed its handle and cleared the shared ownership flag.
      base.Dispose();
    }
  }

  public int Number {
    set {
      geolibPINVOKE.group_3d_info_Number_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.group_3d_info_Number_get(swigCPtr);
      return ret;
    } 
  }

  public string Name {
    set {
      geolibPINVOKE.group_3d_info_Name_set(swigCPtr, value);
      // Setting a string can leave a pending native exception, which is rethrown here.
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr p = geolibPINVOKE.group_3d_info_Name_get(swigCPtr);
      // The native getter returns a BSTR, which is copied into a managed string and only then
      // freed; reversing these two calls would read freed memory.
      string ret = Marshal.PtrToStringBSTR(p);Marshal.FreeBSTR(p);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool Visible {
    set {
      geolibPINVOKE.group_3d_info_Visible_set(swigCPtr, value);
    } 
    get {
      bool ret = geolibPINVOKE.group_3d_info_Visible_get(swigCPtr);
      return ret;
    } 
  }

  public bool SupportTransparency {
    set {
      geolibPINVOKE.group_3d_info_SupportTransparency_set(swigCPtr, value);
    } 
    get {
      bool ret = geolibPINVOKE.group_3d_info_SupportTransparency_get(swigCPtr);
      return ret;
    } 
  }

  public double Transparency {
    set {
      geolibPINVOKE.group_3d_info_Transparency_set(swigCPtr, value);
    } 
    get {
      double ret = geolibPINVOKE.group_3d_info_Transparency_get(swigCPtr);
      return ret;
    } 
  }

  public bool SupportColor {
    set {
      geolibPINVOKE.group_3d_info_SupportColor_set(swigCPtr, value);
    } 
    get {
      bool ret = geolibPINVOKE.group_3d_info_SupportColor_get(swigCPtr);
      return ret;
    } 
  }

  public int Color {
    set {
      geolibPINVOKE.group_3d_info_Color_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.group_3d_info_Color_get(swigCPtr);
      return ret;
    } 
  }

  public bool SupportLineThickness {
    set {
      geolibPINVOKE.group_3d_info_SupportLineThickness_set(swigCPtr, value);
    } 
    get {
      bool ret = geolibPINVOKE.group_3d_info_SupportLineThickness_get(swigCPtr);
      return ret;
    } 
  }

  public int LineThickness {
    set {
      geolibPINVOKE.group_3d_info_LineThickness_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.group_3d_info_LineThickness_get(swigCPtr);
      return ret;
    } 
  }

  public bool SupportFontZoom {
    set {
      geolibPINVOKE.group_3d_info_SupportFontZoom_set(swigCPtr, value);
    } 
    get {
      bool ret = geolibPINVOKE.group_3d_info_SupportFontZoom_get(swigCPtr);
      return ret;
    } 
  }

  public int FontZoom {
    set {
      geolibPINVOKE.group_3d_info_FontZoom_set(swigCPtr, value);
    } 
    get {
      int ret = geolibPINVOKE.group_3d_info_FontZoom_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native group with the given name and number and owns it.
  /// </summary>
  public group_3d_info(string _name, int _number) : this(geolibPINVOKE.new_group_3d_info(_name, _number), true) {
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
