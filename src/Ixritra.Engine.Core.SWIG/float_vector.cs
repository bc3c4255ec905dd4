// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.Engine.Core.SWIG {

using System;
using System.Runtime.InteropServices;

public class float_vector : IDisposable, System.Collections.Generic.IEnumerable<float> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public float_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(float_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~float_vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_float_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public float_vector() : this(geoengine_corePINVOKE.new_float_vector__SWIG_0(), true) {
  }

  public float_vector(int capacity) : this(geoengine_corePINVOKE.new_float_vector__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoengine_corePINVOKE.float_vector_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(float x) {
    geoengine_corePINVOKE.float_vector_Add(swigCPtr, x);
  }

  public virtual void Clear() {
    geoengine_corePINVOKE.float_vector_Clear(swigCPtr);
  }

  public float this[int index] {
    get {
      float ret = geoengine_corePINVOKE.float_vector_getitem(swigCPtr, index);
      return ret;
    }
    set {
      geoengine_corePINVOKE.float_vector_setitem(swigCPtr, index, value);
    }
  }
  
  public float_vector(System.Collections.ICollection c) : this() {
    foreach (float element in c)
      Add(element);
  }
  
  public void CopyTo(float[] array) {
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  public System.Collections.Generic.IEnumerator<float> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
