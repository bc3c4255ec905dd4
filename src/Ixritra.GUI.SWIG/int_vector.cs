// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.GUI.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same ownership and disposal scheme as GeoFontVector, but elements are plain ints copied across
/// the boundary.
/// </summary>
public class int_vector : IDisposable, System.Collections.Generic.IEnumerable<int> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public int_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(int_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~int_vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoguilibPINVOKE.delete_int_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int_vector() : this(geoguilibPINVOKE.new_int_vector__SWIG_0(), true) {
  }

  /// <summary>
  /// Wraps a new native vector built from capacity, with ownership set, so Dispose will delete it.
  /// </summary>
  public int_vector(int capacity) : this(geoguilibPINVOKE.new_int_vector__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoguilibPINVOKE.int_vector_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(int x) {
    geoguilibPINVOKE.int_vector_Add(swigCPtr, x);
  }

  public virtual void Clear() {
    geoguilibPINVOKE.int_vector_Clear(swigCPtr);
  }

  public int this[int index] {
    get {
      // Returns a copy of the stored int; changing that copy does not touch the vector, only the
      // setter does.
      int ret = geoguilibPINVOKE.int_vector_getitem(swigCPtr, index);
      return ret;
    }
    set {
      geoguilibPINVOKE.int_vector_setitem(swigCPtr, index, value);
    }
  }
  
  public int_vector(System.Collections.ICollection c) : this() {
    // Each element is unboxed to int, so a boxed long or other type throws InvalidCastException
    // after the earlier elements were added.
    foreach (int element in c)
      Add(element);
  }
  
  public void CopyTo(int[] array) {
    // array must have at least Count slots; otherwise IndexOutOfRangeException is thrown once they
    // run out.
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  public System.Collections.Generic.IEnumerator<int> GetEnumerator() {
    // Each step costs native calls: for 3 elements the loop reads Count 4 times and getitem 3
    // times.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
