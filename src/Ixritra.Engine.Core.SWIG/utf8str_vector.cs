// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The count and every element are read from native code on each access, so nothing is cached here.
/// </summary>
public class utf8str_vector : IDisposable, System.Collections.Generic.IEnumerable<string> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public utf8str_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable during each P/Invoke call that receives swigCPtr.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(utf8str_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~utf8str_vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_utf8str_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public utf8str_vector() : this(geoengine_corePINVOKE.new_utf8str_vector__SWIG_0(), true) {
  }

  public utf8str_vector(int capacity) : this(geoengine_corePINVOKE.new_utf8str_vector__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoengine_corePINVOKE.utf8str_vector_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(string x) {
    geoengine_corePINVOKE.utf8str_vector_Add(swigCPtr, x);
  }

  public virtual void Clear() {
    geoengine_corePINVOKE.utf8str_vector_Clear(swigCPtr);
  }

  public string this[int index] {
    get {
      string ret = geoengine_corePINVOKE.utf8str_vector_getitem(swigCPtr, index);
      return ret;
    }
    set {
      geoengine_corePINVOKE.utf8str_vector_setitem(swigCPtr, index, value);
    }
  }
  
  /// <summary>
  /// The native vector is created before the loop runs. A null collection then throws
  /// NullReferenceException, and a non-string element throws InvalidCastException after the earlier
  /// elements were already added.
  /// </summary>
  public utf8str_vector(System.Collections.ICollection c) : this() {
    foreach (string element in c)
      Add(element);
  }
  
  /// <summary>
  /// The array must hold at least Count elements, starting at index 0.
  /// </summary>
  public void CopyTo(string[] array) {
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  public System.Collections.Generic.IEnumerator<string> GetEnumerator() {
    // Count is read again on every step, so adding or removing items during enumeration changes
    // how far it runs.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
