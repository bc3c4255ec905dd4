// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds IVV elements in native memory. Each member is a single native call through swigCPtr, so
/// counts and items are never cached.
/// </summary>
public class VectorOfIVVs : IDisposable, System.Collections.Generic.IEnumerable<IVV> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public VectorOfIVVs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VectorOfIVVs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorOfIVVs() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serialises concurrent Dispose calls. Ownership is dropped before the native delete,
    // so the vector is freed at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_VectorOfIVVs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public VectorOfIVVs() : this(geoengine_corePINVOKE.new_VectorOfIVVs__SWIG_0(), true) {
  }

  public VectorOfIVVs(int capacity) : this(geoengine_corePINVOKE.new_VectorOfIVVs__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoengine_corePINVOKE.VectorOfIVVs_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(IVV x) {
    geoengine_corePINVOKE.VectorOfIVVs_Add(swigCPtr, IVV.getCPtr(x));
  }

  public virtual void Clear() {
    geoengine_corePINVOKE.VectorOfIVVs_Clear(swigCPtr);
  }

  public IVV this[int index] {
    get {
      IntPtr cPtr = geoengine_corePINVOKE.VectorOfIVVs_getitem(swigCPtr, index);
      // Built with ownership false: the native vector keeps owning the element, and disposing this
      // proxy frees nothing.
      IVV ret = (cPtr == IntPtr.Zero) ? null : new IVV(cPtr, false);
      return ret;
    }
    set {
      geoengine_corePINVOKE.VectorOfIVVs_setitem(swigCPtr, index, IVV.getCPtr(value));
    }
  }
  
  /// <summary>
  /// The foreach casts each element to IVV, so a collection with any other type throws
  /// InvalidCastException after the elements before it have been added.
  /// </summary>
  public VectorOfIVVs(System.Collections.ICollection c) : this() {
    foreach (IVV element in c)
      Add(element);
  }
  
  /// <summary>
  /// Copies positions 0 to Count-1 into the same positions of array, which needs at least Count
  /// slots; Count is queried from native code on each pass.
  /// </summary>
  public void CopyTo(IVV[] array) {
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  /// <summary>
  /// No snapshot of the size is taken, so the loop bound is evaluated again at every step.
  /// </summary>
  public System.Collections.Generic.IEnumerator<IVV> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
