// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Sizing and indexing happen on the native side; the enumeration members below rest on Count and
/// the indexer alone.
/// </summary>
public class interpretation_item_vector : IDisposable, System.Collections.Generic.IEnumerable<interpretation_item> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public interpretation_item_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(interpretation_item_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~interpretation_item_vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_interpretation_item_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public interpretation_item_vector() : this(geoengine_mapPINVOKE.new_interpretation_item_vector__SWIG_0(), true) {
  }

  public interpretation_item_vector(int capacity) : this(geoengine_mapPINVOKE.new_interpretation_item_vector__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoengine_mapPINVOKE.interpretation_item_vector_Count_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// Passes the item's handle; a null item becomes a zero handle.
  /// </summary>
  public virtual void Add(interpretation_item x) {
    geoengine_mapPINVOKE.interpretation_item_vector_Add(swigCPtr, interpretation_item.getCPtr(x));
  }

  public virtual void Clear() {
    geoengine_mapPINVOKE.interpretation_item_vector_Clear(swigCPtr);
  }

  /// <summary>
  /// Each get builds a new non-owning proxy over the stored element, so two reads of one index give
  /// distinct objects and disposing either frees nothing.
  /// </summary>
  public interpretation_item this[int index] {
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.interpretation_item_vector_getitem(swigCPtr, index);
      interpretation_item ret = (cPtr == IntPtr.Zero) ? null : new interpretation_item(cPtr, false);
      return ret;
    }
    set {
      geoengine_mapPINVOKE.interpretation_item_vector_setitem(swigCPtr, index, interpretation_item.getCPtr(value));
    }
  }
  
  /// <summary>
  /// The chained this() creates the owned empty vector first. Each element is then cast to
  /// interpretation_item, so a foreign element type throws InvalidCastException.
  /// </summary>
  public interpretation_item_vector(System.Collections.ICollection c) : this() {
    foreach (interpretation_item element in c)
      Add(element);
  }
  
  /// <summary>
  /// Fills the array from slot 0 with non-owning proxies; if the array has fewer than Count slots,
  /// the write throws IndexOutOfRangeException.
  /// </summary>
  public void CopyTo(interpretation_item[] array) {
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  /// <summary>
  /// Count is read again on every step, so the loop follows the current native size rather than a
  /// snapshot.
  /// </summary>
  public System.Collections.Generic.IEnumerator<interpretation_item> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
