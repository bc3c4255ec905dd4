// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

public class vector_info_vector : IDisposable, System.Collections.Generic.IEnumerable<vector_info> {
  /// <summary>
  /// Native vector pointer, kept in a HandleRef so the wrapper cannot be collected during a native
  /// call; Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Only a true value makes Dispose delete the native vector. Wrappers returned from other getters
  /// are created with false.
  /// </summary>
  protected bool swigCMemOwn;

  public vector_info_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(vector_info_vector obj) {
    // null becomes a zero handle, so setters such as view_contents.Vectors can pass a null
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~vector_info_vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared first and the handle zeroed after, so neither a second explicit
          // call nor the finalizer deletes twice.
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_vector_info_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public vector_info_vector() : this(geoengine_mapPINVOKE.new_vector_info_vector__SWIG_0(), true) {
  }

  public vector_info_vector(int capacity) : this(geoengine_mapPINVOKE.new_vector_info_vector__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoengine_mapPINVOKE.vector_info_vector_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(vector_info x) {
    geoengine_mapPINVOKE.vector_info_vector_Add(swigCPtr, vector_info.getCPtr(x));
  }

  public virtual void Clear() {
    geoengine_mapPINVOKE.vector_info_vector_Clear(swigCPtr);
  }

  public vector_info this[int index] {
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.vector_info_vector_getitem(swigCPtr, index);
      // Reading an index creates a fresh vector_info wrapper with ownership false, or null for a
      // zero pointer; disposing it never deletes the element.
      vector_info ret = (cPtr == IntPtr.Zero) ? null : new vector_info(cPtr, false);
      return ret;
    }
    set {
      geoengine_mapPINVOKE.vector_info_vector_setitem(swigCPtr, index, vector_info.getCPtr(value));
    }
  }
  
  public vector_info_vector(System.Collections.ICollection c) : this() {
    // The cast inside foreach throws InvalidCastException on a non-vector_info item, after earlier
    // items are already in the native vector.
    foreach (vector_info element in c)
      Add(element);
  }
  
  public void CopyTo(vector_info[] array) {
    // Writes begin at array[0] and Count is fetched natively on each pass. An array shorter than
    // Count throws IndexOutOfRangeException after filling what fits.
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  public System.Collections.Generic.IEnumerator<vector_info> GetEnumerator() {
    // This is a lazy iterator with no version check; it re-reads Count each step, so growing or
    // shrinking the vector mid-loop changes what is yielded.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
