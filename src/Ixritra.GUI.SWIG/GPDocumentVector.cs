// Proxy of this native type, in the form SWIG generates.
namespace Ixritra.GUI.SWIG {

using System;
using System.Runtime.InteropServices;

public class GPDocumentVector : IDisposable, System.Collections.Generic.IEnumerable<GPDocument> {
  /// <summary>
  /// HandleRef to the native vector, zeroed by Dispose; it prevents collection of this wrapper
  /// during each native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native vector; wrappers made around borrowed pointers pass
  /// false.
  /// </summary>
  protected bool swigCMemOwn;

  public GPDocumentVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(GPDocumentVector obj) {
    // null becomes a zero handle passed to native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GPDocumentVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership first and zeroing the handle afterwards make Dispose safe to call
          // twice without a second delete.
          swigCMemOwn = false;
          geoguilibPINVOKE.delete_GPDocumentVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GPDocumentVector() : this(geoguilibPINVOKE.new_GPDocumentVector__SWIG_0(), true) {
  }

  public GPDocumentVector(int capacity) : this(geoguilibPINVOKE.new_GPDocumentVector__SWIG_1(capacity), true) {
  }

  public int Count {
    get {
      int ret = geoguilibPINVOKE.GPDocumentVector_Count_get(swigCPtr);
      return ret;
    }
  }

  public virtual void Add(GPDocument x) {
    geoguilibPINVOKE.GPDocumentVector_Add(swigCPtr, GPDocument.getCPtr(x));
  }

  public virtual void Clear() {
    geoguilibPINVOKE.GPDocumentVector_Clear(swigCPtr);
  }

  public GPDocument this[int index] {
    get {
      IntPtr cPtr = geoguilibPINVOKE.GPDocumentVector_getitem(swigCPtr, index);
      // Every read returns a new, non-owning GPDocument wrapper, or null for a zero pointer, and
      // disposing it does not delete the document.
      GPDocument ret = (cPtr == IntPtr.Zero) ? null : new GPDocument(cPtr, false);
      return ret;
    }
    set {
      geoguilibPINVOKE.GPDocumentVector_setitem(swigCPtr, index, GPDocument.getCPtr(value));
    }
  }
  
  public GPDocumentVector(System.Collections.ICollection c) : this() {
    // Items that are not GPDocument make the foreach cast throw InvalidCastException, after
    // earlier items are already added.
    foreach (GPDocument element in c)
      Add(element);
  }
  
  public void CopyTo(GPDocument[] array) {
    // The array needs at least Count slots from index 0. With Count 2 and a length-1 array, slot 0
    // is written and i = 1 throws.
    for (int i = 0; i < Count; i++)
      array[i] = this[i];
  }
  
  public System.Collections.Generic.IEnumerator<GPDocument> GetEnumerator() {
    // Count is re-read on every step of this lazy iterator, so modifying the vector during a
    // foreach changes how many documents are yielded.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
