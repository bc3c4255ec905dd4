// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An indexed collection of clip_info held natively. Enumeration and copying work through Count and
/// the indexer, making one native call per access.
/// </summary>
public class clipinfo_vector : IDisposable, System.Collections.Generic.IEnumerable<clip_info> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public clipinfo_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(clipinfo_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~clipinfo_vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_clipinfo_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public clipinfo_vector() : this(geoengine_mapPINVOKE.new_clipinfo_vector__SWIG_0(), true) {
  }

  /// <summary>
  /// The capacity goes straight to the native constructor, with no range check here.
  /// </summary>
  public clipinfo_vector(int capacity) : this(geoengine_mapPINVOKE.new_clipinfo_vector__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoengine_mapPINVOKE.clipinfo_vector_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(clip_info x) {
    geoengine_mapPINVOKE.clipinfo_vector_Add(swigCPtr, clip_info.getCPtr(x));
  }

  public virtual void Clear() {
    geoengine_mapPINVOKE.clipinfo_vector_Clear(swigCPtr);
  }

  /// <summary>
  /// Get returns a non-owning wrapper, or null for a zero pointer. Set passes the value's pointer,
  /// or zero for null.
  /// </summary>
  public clip_info this[int index] {
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.clipinfo_vector_getitem(swigCPtr, index);
      clip_info ret = (cPtr == IntPtr.Zero) ? null : new clip_info(cPtr, false);
      return ret;
    }
    set {
      geoengine_mapPINVOKE.clipinfo_vector_setitem(swigCPtr, index, clip_info.getCPtr(value));
    }
  }
  
  /// <summary>
  /// Each element is cast to clip_info by the foreach. An element of another type throws
  /// InvalidCastException, and a null collection throws NullReferenceException.
  /// </summary>
  public clipinfo_vector(System.Collections.ICollection c) : this() {
    foreach (clip_info element in c)
      Add(element);
  }
  
  /// <summary>
  /// Count is re-read on every pass. The array needs at least Count slots, or an
  /// IndexOutOfRangeException stops the copy part way.
  /// </summary>
  public void CopyTo(clip_info[] array) {
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  /// <summary>
  /// With Count 3 this yields indices 0, 1 and 2. Because Count is re-read at each step, items
  /// added during iteration are also yielded.
  /// </summary>
  public System.Collections.Generic.IEnumerator<clip_info> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
