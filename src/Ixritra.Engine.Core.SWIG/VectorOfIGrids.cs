// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Elements live in native memory, and every member forwards through swigCPtr, so the managed side
/// caches neither items nor the count.
/// </summary>
public class VectorOfIGrids : IDisposable, System.Collections.Generic.IEnumerable<IGrid> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public VectorOfIGrids(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy maps to a zero handle, so callers can pass null through to native code.
  /// </summary>
  public static HandleRef getCPtr(VectorOfIGrids obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorOfIGrids() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle is zeroed, so a repeat call
  /// deletes nothing, for example the finalizer running after an explicit Dispose.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_VectorOfIGrids(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public VectorOfIGrids() : this(geoengine_corePINVOKE.new_VectorOfIGrids__SWIG_0(), true) {
  }

  public VectorOfIGrids(int capacity) : this(geoengine_corePINVOKE.new_VectorOfIGrids__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoengine_corePINVOKE.VectorOfIGrids_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(IGrid x) {
    geoengine_corePINVOKE.VectorOfIGrids_Add(swigCPtr, IGrid.getCPtr(x));
  }

  public virtual void Clear() {
    geoengine_corePINVOKE.VectorOfIGrids_Clear(swigCPtr);
  }

  public IGrid this[int index] {
    get {
      IntPtr cPtr = geoengine_corePINVOKE.VectorOfIGrids_getitem(swigCPtr, index);
      // The returned proxy is built with ownership false, so disposing it leaves the element
      // inside the native vector untouched.
      IGrid ret = (cPtr == IntPtr.Zero) ? null : new IGrid(cPtr, false);
      return ret;
    }
    set {
      geoengine_corePINVOKE.VectorOfIGrids_setitem(swigCPtr, index, IGrid.getCPtr(value));
    }
  }
  
  /// <summary>
  /// The foreach casts each element to IGrid, so a collection holding any other type throws
  /// InvalidCastException partway through.
  /// </summary>
  public VectorOfIGrids(System.Collections.ICollection c) : this() {
    foreach (IGrid element in c)
      Add(element);
  }
  
  public void CopyTo(IGrid[] array) {
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  /// <summary>
  /// Count is read again on every step, and no snapshot is taken, so the loop follows the vector's
  /// size if it changes during iteration.
  /// </summary>
  public System.Collections.Generic.IEnumerator<IGrid> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
