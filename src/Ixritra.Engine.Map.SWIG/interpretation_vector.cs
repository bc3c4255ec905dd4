// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same shape as the item vector, over interpretation_info records; storage and count stay native.
/// </summary>
public class interpretation_vector : IDisposable, System.Collections.Generic.IEnumerable<interpretation_info> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public interpretation_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(interpretation_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~interpretation_vector() {
    Dispose();
  }

  /// <summary>
  /// lock(this) makes concurrent calls, the finalizer's included, run one at a time. The first
  /// owning call deletes, and later calls see a zero handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_interpretation_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public interpretation_vector() : this(geoengine_mapPINVOKE.new_interpretation_vector__SWIG_0(), true) {
  }

  public interpretation_vector(int capacity) : this(geoengine_mapPINVOKE.new_interpretation_vector__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoengine_mapPINVOKE.interpretation_vector_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(interpretation_info x) {
    geoengine_mapPINVOKE.interpretation_vector_Add(swigCPtr, interpretation_info.getCPtr(x));
  }

  public virtual void Clear() {
    geoengine_mapPINVOKE.interpretation_vector_Clear(swigCPtr);
  }

  /// <summary>
  /// A zero pointer from the native getter comes back as null; otherwise the result is a fresh
  /// non-owning proxy.
  /// </summary>
  public interpretation_info this[int index] {
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.interpretation_vector_getitem(swigCPtr, index);
      interpretation_info ret = (cPtr == IntPtr.Zero) ? null : new interpretation_info(cPtr, false);
      return ret;
    }
    set {
      geoengine_mapPINVOKE.interpretation_vector_setitem(swigCPtr, index, interpretation_info.getCPtr(value));
    }
  }
  
  /// <summary>
  /// Each element is cast to interpretation_info as it is added, so a mixed collection fails
  /// part-way with the earlier elements already appended.
  /// </summary>
  public interpretation_vector(System.Collections.ICollection c) : this() {
    foreach (interpretation_info element in c)
      Add(element);
  }
  
  public void CopyTo(interpretation_info[] array) {
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  /// <summary>
  /// Lazy iterator: nothing is read until MoveNext. With Count 3 it yields this[0], this[1] and
  /// this[2], reading Count again before each one.
  /// </summary>
  public System.Collections.Generic.IEnumerator<interpretation_info> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  /// <summary>
  /// The non-generic path forwards to the typed iterator.
  /// </summary>
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
