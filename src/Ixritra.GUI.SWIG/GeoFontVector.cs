// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.GUI.SWIG {

using System;
using System.Runtime.InteropServices;

public class GeoFontVector : IDisposable, System.Collections.Generic.IEnumerable<GeoFont> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public GeoFontVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GeoFontVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GeoFontVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoguilibPINVOKE.delete_GeoFontVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GeoFontVector() : this(geoguilibPINVOKE.new_GeoFontVector__SWIG_0(), true) {
  }

  public GeoFontVector(int capacity) : this(geoguilibPINVOKE.new_GeoFontVector__SWIG_1(capacity), true) {
  }

  /// <summary>
  /// Read from native on every access; the loops below re-read it on each pass, so a vector changed
  /// during a loop is seen at once.
  /// </summary>
  public int Count {
    get {
      int ret = geoguilibPINVOKE.GeoFontVector_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(GeoFont x) {
    // A null x reaches native as a zero pointer, through getCPtr.
    geoguilibPINVOKE.GeoFontVector_Add(swigCPtr, GeoFont.getCPtr(x));
  }

  public virtual void Clear() {
    geoguilibPINVOKE.GeoFontVector_Clear(swigCPtr);
  }

  public GeoFont this[int index] {
    get {
      IntPtr cPtr = geoguilibPINVOKE.GeoFontVector_getitem(swigCPtr, index);
      // Each read wraps the returned pointer in a new, non-owning proxy: disposing it never
      // deletes the element, and two reads of one index give two distinct proxy objects.
      GeoFont ret = (cPtr == IntPtr.Zero) ? null : new GeoFont(cPtr, false);
      return ret;
    }
    set {
      geoguilibPINVOKE.GeoFontVector_setitem(swigCPtr, index, GeoFont.getCPtr(value));
    }
  }
  
  public GeoFontVector(System.Collections.ICollection c) : this() {
    // foreach casts every element to GeoFont, so a collection holding anything else throws
    // InvalidCastException partway, after the earlier elements were already added.
    foreach (GeoFont element in c)
      Add(element);
  }
  
  public void CopyTo(GeoFont[] array) {
    // array needs at least Count slots from index 0; a shorter one throws IndexOutOfRangeException
    // once its slots run out, with the earlier slots already filled.
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  public System.Collections.Generic.IEnumerator<GeoFont> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
