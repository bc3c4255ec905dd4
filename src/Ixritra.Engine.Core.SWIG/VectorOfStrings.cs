// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Strings cross the native boundary on every Add, get and set, while the vector itself and its
/// Count stay in native memory.
/// </summary>
public class VectorOfStrings : IDisposable, System.Collections.Generic.IEnumerable<string> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public VectorOfStrings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VectorOfStrings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorOfStrings() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before delete_VectorOfStrings, and zeroing the handle after it, makes
  /// later Dispose calls skip the delete, including the finalizer's.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_VectorOfStrings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public VectorOfStrings() : this(geoengine_corePINVOKE.new_VectorOfStrings__SWIG_0(), true) {
  }

  /// <summary>
  /// capacity is forwarded to the native constructor with no check on the managed side.
  /// </summary>
  public VectorOfStrings(int capacity) : this(geoengine_corePINVOKE.new_VectorOfStrings__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoengine_corePINVOKE.VectorOfStrings_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(string x) {
    geoengine_corePINVOKE.VectorOfStrings_Add(swigCPtr, x);
  }

  public virtual void Clear() {
    geoengine_corePINVOKE.VectorOfStrings_Clear(swigCPtr);
  }

  public string this[int index] {
    get {
      string ret = geoengine_corePINVOKE.VectorOfStrings_getitem(swigCPtr, index);
      return ret;
    }
    set {
      geoengine_corePINVOKE.VectorOfStrings_setitem(swigCPtr, index, value);
    }
  }
  
  /// <summary>
  /// The foreach casts each element to string, so a collection containing non-strings throws
  /// InvalidCastException after the elements before it have been added.
  /// </summary>
  public VectorOfStrings(System.Collections.ICollection c) : this() {
    foreach (string element in c)
      Add(element);
  }
  
  /// <summary>
  /// Fills array[0] to array[Count-1], fetching Count from native code on every iteration.
  /// </summary>
  public void CopyTo(string[] array) {
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  /// <summary>
  /// Yields item i only when it is requested, and reads Count again at each step.
  /// </summary>
  public System.Collections.Generic.IEnumerator<string> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
