/*
 * Presents a native vector of ints as an IList<int>: storage, lookup and edits go to
 * geolibPINVOKE, while argument checks and enumeration happen in managed code. Every constructor
 * that allocates through native code marks the wrapper as owner, so Dispose or the finalizer
 * deletes the native vector, and GetRange and Repeat likewise return owning wrappers. Calls that
 * can fail natively check SWIGPendingException afterwards and rethrow it as a managed exception.
 * Add, Clear, Contains, IndexOf, LastIndexOf, Remove and the parameterless Reverse skip that
 * check.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace Ixritra.SWIG.Geolib {

public class int_vector2 : IDisposable, System.Collections.Generic.IList<int>
    , System.Collections.Generic.ICollection<int> {
  /// <summary>
  /// Native vector pointer; HandleRef keeps this wrapper alive during each P/Invoke call. It is
  /// zeroed after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose calls delete_int_vector2. The flag is cleared just before that call, so
  /// this path deletes the vector at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public int_vector2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(int_vector2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer takes the same path as an explicit Dispose, so an owning vector that is never
  /// disposed is still deleted when it is finalized.
  /// </summary>
  ~int_vector2() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_int_vector2(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After an explicit Dispose the handle is already zero, so the finalizer has nothing left to
      // do.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Chains to the parameterless constructor so an owned native vector exists before elements are
  /// appended, one native call each. Each element is unboxed to int, so a non-int element throws
  /// InvalidCastException partway through.
  /// </summary>
  public int_vector2(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (int element in c) {
      this.Add(element);
    }
  }

  public bool IsFixedSize {
    get {
      return false;
    }
  }

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  /// <summary>
  /// Both accessors go through getitem or setitem, which rethrow any pending native exception.
  /// </summary>
  public int this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public int Capacity {
    get {
      return (int)capacity();
    }
    // The int/uint comparison is done in long, so negative values throw too: with size 5, both 3
    // and -1 are rejected, while 8 reaches reserve as 8u.
    set {
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  /// <summary>
  /// size() returns uint, which is cast to int here.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  /// <summary>
  /// This form and the next both copy the whole vector starting at source index 0.
  /// </summary>
  public void CopyTo(int[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(int[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  public void CopyTo(int index, int[] array, int arrayIndex, int count)
  {
    if (array == null)
      throw new ArgumentNullException("array");
    if (index < 0)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    // Example: with Count 4, index 2 and count 3, the check finds 5 > 4 and throws before anything
    // is copied. All argument checks run first, so a rejected call leaves array untouched.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Each element costs one native getitemcopy call, which can rethrow a native exception partway
    // through the copy.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// All three forms return a new int_vector2Enumerator; the public typed one lets foreach skip the
  /// interface.
  /// </summary>
  System.Collections.Generic.IEnumerator<int> System.Collections.Generic.IEnumerable<int>.GetEnumerator() {
    return new int_vector2Enumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new int_vector2Enumerator(this);
  }

  public int_vector2Enumerator GetEnumerator() {
    return new int_vector2Enumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class int_vector2Enumerator : System.Collections.Generic.IEnumerator<int>
  {
    /// <summary>
    /// collectionRef is read live on every MoveNext. currentSize is the Count recorded at
    /// construction and is never updated, so any later change in size stops enumeration.
    /// </summary>
    private int_vector2 collectionRef;
    private int currentIndex;
    /// <summary>
    /// Boxed copy of the element at currentIndex; null means there is no valid element, which
    /// Current reports as an exception.
    /// </summary>
    private object currentObject;
    private int currentSize;

    public int_vector2Enumerator(int_vector2 collection)
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public int Current
    {
      get
      {
        // The checks run in order: not started (index -1), past the recorded end, then no cached
        // value. Only a successful MoveNext leaves currentObject non-null.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (int)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current
    {
      get
      {
        return Current;
      }
    }

    public bool MoveNext()
    {
      int size = collectionRef.Count;
      // Fails either at the end or when Count differs from the recorded size. With 3 elements, the
      // fourth call tests 3 < 3, returns false and nulls currentObject, leaving currentIndex at 2.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay)
      {
        currentIndex++;
        // Reads through the indexer, so a native exception from getitem surfaces here.
        currentObject = collectionRef[currentIndex];
      }
      else
      {
        currentObject = null;
      }
      return moveOkay;
    }

    public void Reset()
    {
      currentIndex = -1;
      currentObject = null;
      // Rewinds first and then throws if the size changed, so the enumerator stays rewound, but
      // MoveNext keeps failing because the sizes still differ.
      if (collectionRef.Count != currentSize) 
      {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only clears the position; the enumerator holds no native resource of its own.
    /// </summary>
    public void Dispose()
    {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public void Clear() {
    geolibPINVOKE.int_vector2_Clear(swigCPtr);
  }

  public void Add(int x) {
    geolibPINVOKE.int_vector2_Add(swigCPtr, x);
  }

  private uint size() {
    uint ret = geolibPINVOKE.int_vector2_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = geolibPINVOKE.int_vector2_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    geolibPINVOKE.int_vector2_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Allocates a new native vector and owns it; the ICollection constructor builds on this.
  /// </summary>
  public int_vector2() : this(geolibPINVOKE.new_int_vector2__SWIG_0(), true) {
  }

  public int_vector2(int_vector2 other) : this(geolibPINVOKE.new_int_vector2__SWIG_1(int_vector2.getCPtr(other)), true) {
    // A native error during allocation is held as pending and thrown here, after the chained
    // constructor has already stored the returned pointer.
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public int_vector2(int capacity) : this(geolibPINVOKE.new_int_vector2__SWIG_2(capacity), true) {
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getitemcopy serves CopyTo and getitem serves the indexer; both rethrow a pending native
  /// exception before returning.
  /// </summary>
  private int getitemcopy(int index) {
    int ret = geolibPINVOKE.int_vector2_getitemcopy(swigCPtr, index);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private int getitem(int index) {
    int ret = geolibPINVOKE.int_vector2_getitem(swigCPtr, index);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, int val) {
    geolibPINVOKE.int_vector2_setitem(swigCPtr, index, val);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The range methods pass the other vector's raw handle, so a null argument reaches native code
  /// as a zero pointer.
  /// </summary>
  public void AddRange(int_vector2 values) {
    geolibPINVOKE.int_vector2_AddRange(swigCPtr, int_vector2.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public int_vector2 GetRange(int index, int count) {
    IntPtr cPtr = geolibPINVOKE.int_vector2_GetRange(swigCPtr, index, count);
    // The returned wrapper owns the new vector, so disposing or finalizing it deletes the vector;
    // a zero pointer yields null.
    int_vector2 ret = (cPtr == IntPtr.Zero) ? null : new int_vector2(cPtr, true);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, int x) {
    geolibPINVOKE.int_vector2_Insert(swigCPtr, index, x);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, int_vector2 values) {
    geolibPINVOKE.int_vector2_InsertRange(swigCPtr, index, int_vector2.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    geolibPINVOKE.int_vector2_RemoveAt(swigCPtr, index);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    geolibPINVOKE.int_vector2_RemoveRange(swigCPtr, index, count);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public static int_vector2 Repeat(int value, int count) {
    IntPtr cPtr = geolibPINVOKE.int_vector2_Repeat(value, count);
    int_vector2 ret = (cPtr == IntPtr.Zero) ? null : new int_vector2(cPtr, true);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    geolibPINVOKE.int_vector2_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    geolibPINVOKE.int_vector2_Reverse__SWIG_1(swigCPtr, index, count);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, int_vector2 values) {
    geolibPINVOKE.int_vector2_SetRange(swigCPtr, index, int_vector2.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(int value) {
    bool ret = geolibPINVOKE.int_vector2_Contains(swigCPtr, value);
    return ret;
  }

  public int IndexOf(int value) {
    int ret = geolibPINVOKE.int_vector2_IndexOf(swigCPtr, value);
    return ret;
  }

  public int LastIndexOf(int value) {
    int ret = geolibPINVOKE.int_vector2_LastIndexOf(swigCPtr, value);
    return ret;
  }

  /// <summary>
  /// Meets ICollection&lt;int&gt;.Remove; the bool result comes straight from native code.
  /// </summary>
  public bool Remove(int value) {
    bool ret = geolibPINVOKE.int_vector2_Remove(swigCPtr, value);
    return ret;
  }

}

}
