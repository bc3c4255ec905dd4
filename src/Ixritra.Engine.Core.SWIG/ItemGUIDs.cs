// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class ItemGUIDs : IDisposable, System.Collections.Generic.IEnumerable<Guid> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ItemGUIDs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ItemGUIDs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ItemGUIDs() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_ItemGUIDs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native list and takes ownership of it, so Dispose deletes it.
  /// </summary>
  public ItemGUIDs() : this(geoengine_corePINVOKE.new_ItemGUIDs__SWIG_0(), true) {
  }

  public ItemGUIDs(int capacity) : this(geoengine_corePINVOKE.new_ItemGUIDs__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoengine_corePINVOKE.ItemGUIDs_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(Guid x) {
    geoengine_corePINVOKE.ItemGUIDs_Add(swigCPtr, x);
  }

  public virtual void Clear() {
    geoengine_corePINVOKE.ItemGUIDs_Clear(swigCPtr);
  }

  public Guid this[int index] {
    get {
      Guid ret = geoengine_corePINVOKE.ItemGUIDs_getitem(swigCPtr, index);
      return ret;
    }
    set {
      geoengine_corePINVOKE.ItemGUIDs_setitem(swigCPtr, index, value);
    }
  }
  
  /// <summary>
  /// Each element is cast to Guid by the foreach, so a non-Guid element throws InvalidCastException
  /// partway through the copy.
  /// </summary>
  public ItemGUIDs(System.Collections.ICollection c) : this() {
    foreach (Guid element in c)
      Add(element);
  }
  
  /// <summary>
  /// Fills from index 0 and re-reads Count on each pass, so the array needs at least Count slots or
  /// it throws IndexOutOfRangeException.
  /// </summary>
  public void CopyTo(Guid[] array) {
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  /// <summary>
  /// Lazy iteration re-checks the native Count at every step, so a Clear during enumeration ends it
  /// early instead of throwing.
  /// </summary>
  public System.Collections.Generic.IEnumerator<Guid> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  /// <summary>
  /// The non-generic IEnumerable uses the same generic iterator, so a plain foreach also yields the
  /// Guid values.
  /// </summary>
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
