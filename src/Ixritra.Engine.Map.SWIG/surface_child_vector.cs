// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

public class surface_child_vector : IDisposable, System.Collections.Generic.IEnumerable<surface_child_info> {
  /// <summary>
  /// Native pointer for this vector, kept as a HandleRef so the wrapper stays reachable until each
  /// P/Invoke call that receives it returns; Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector in Dispose. The constructors that
  /// create a new vector pass true, and wrappers handed out by other getters pass false.
  /// </summary>
  protected bool swigCMemOwn;

  public surface_child_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(surface_child_vector obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer rather than
    // failing here with a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~surface_child_vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, and the handle is zeroed afterwards, so
          // any later Dispose, including one from the finalizer, skips both steps.
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_surface_child_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public surface_child_vector() : this(geoengine_mapPINVOKE.new_surface_child_vector__SWIG_0(), true) {
  }

  public surface_child_vector(int capacity) : this(geoengine_mapPINVOKE.new_surface_child_vector__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoengine_mapPINVOKE.surface_child_vector_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(surface_child_info x) {
    geoengine_mapPINVOKE.surface_child_vector_Add(swigCPtr, surface_child_info.getCPtr(x));
  }

  public virtual void Clear() {
    geoengine_mapPINVOKE.surface_child_vector_Clear(swigCPtr);
  }

  public surface_child_info this[int index] {
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.surface_child_vector_getitem(swigCPtr, index);
      // Each read builds a new wrapper that does not own the element, so disposing it never
      // deletes the element. Two reads of one index also give two distinct objects, so reference
      // equality between them fails.
      surface_child_info ret = (cPtr == IntPtr.Zero) ? null : new surface_child_info(cPtr, false);
      return ret;
    }
    set {
      geoengine_mapPINVOKE.surface_child_vector_setitem(swigCPtr, index, surface_child_info.getCPtr(value));
    }
  }
  
  public surface_child_vector(System.Collections.ICollection c) : this() {
    // foreach casts every element, so one that is not a surface_child_info throws
    // InvalidCastException after the earlier elements were already added.
    foreach (surface_child_info element in c)
      Add(element);
  }
  
  public void CopyTo(surface_child_info[] array) {
    // Copying starts at array index 0 and re-reads Count on every pass. For example, with Count 3
    // and an array of length 2, slots 0 and 1 are filled and i = 2 throws
    // IndexOutOfRangeException.
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  public System.Collections.Generic.IEnumerator<surface_child_info> GetEnumerator() {
    // The iterator runs lazily and re-reads Count at each step, so adding to or clearing the
    // vector during a foreach changes how many items it yields rather than throwing.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
