// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Map.SWIG {

using System;
using System.Runtime.InteropServices;

public class voxel_vector : IDisposable, System.Collections.Generic.IEnumerable<voxel_info> {
  /// <summary>
  /// Native vector pointer, wrapped in a HandleRef so this wrapper stays reachable during native
  /// calls; Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Controls whether Dispose deletes the native vector; it is true only for vectors created by
  /// this class's own constructors or handed over with ownership.
  /// </summary>
  protected bool swigCMemOwn;

  public voxel_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(voxel_vector obj) {
    // A null wrapper gives a zero handle, which native code receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~voxel_vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before deleting and the handle is zeroed after, so repeated
          // Dispose calls do nothing.
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_voxel_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public voxel_vector() : this(geoengine_mapPINVOKE.new_voxel_vector__SWIG_0(), true) {
  }

  public voxel_vector(int capacity) : this(geoengine_mapPINVOKE.new_voxel_vector__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoengine_mapPINVOKE.voxel_vector_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(voxel_info x) {
    geoengine_mapPINVOKE.voxel_vector_Add(swigCPtr, voxel_info.getCPtr(x));
  }

  public virtual void Clear() {
    geoengine_mapPINVOKE.voxel_vector_Clear(swigCPtr);
  }

  public voxel_info this[int index] {
    get {
      IntPtr cPtr = geoengine_mapPINVOKE.voxel_vector_getitem(swigCPtr, index);
      // Each indexer read wraps the element in a new, non-owning voxel_info, or returns null for a
      // zero pointer; its Dispose leaves the element alone.
      voxel_info ret = (cPtr == IntPtr.Zero) ? null : new voxel_info(cPtr, false);
      return ret;
    }
    set {
      geoengine_mapPINVOKE.voxel_vector_setitem(swigCPtr, index, voxel_info.getCPtr(value));
    }
  }
  
  public voxel_vector(System.Collections.ICollection c) : this() {
    // A non-voxel_info item makes the cast throw InvalidCastException, with the earlier items
    // already added.
    foreach (voxel_info element in c)
      Add(element);
  }
  
  public void CopyTo(voxel_info[] array) {
    // Copying fills from index 0 and re-reads Count each pass. An array of length 2 with Count 3
    // throws IndexOutOfRangeException at i = 2.
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  public System.Collections.Generic.IEnumerator<voxel_info> GetEnumerator() {
    // Lazy and unversioned: Count is re-read each step, so changes during enumeration alter the
    // items yielded.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
