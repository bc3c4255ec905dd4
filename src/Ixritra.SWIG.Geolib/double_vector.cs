/*
 * Presents a native vector of doubles as an IList<double>, with every read, write and size query
 * going through geolibPINVOKE to the native object. Nothing is cached on the managed side except
 * inside enumerators. Calls that take an index or range, or that copy from another vector, are
 * followed by a check that rethrows any pending native exception; plain calls such as Add, Clear,
 * Contains and IndexOf are not. GetRange and Repeat build a new native vector and return a wrapper
 * that owns it. Enumerators detect changes only through Count.
 */
namespace Ixritra.SWIG.Geolib {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class double_vector : IDisposable, IList<double>, IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public double_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(double_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~double_vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_double_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Starts from an empty owned vector and appends each element in turn; foreach casts every
  /// element to double, so any element that is not a boxed double throws InvalidCastException.
  /// </summary>
  public double_vector(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (double element in c) {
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
  /// Index checks are made on the native side and surface as the rethrown pending exception from
  /// getitem or setitem.
  /// </summary>
  public double this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Reads the native capacity; setting it below Count throws, otherwise reserve asks for at least
  /// that many slots. For example, with Count 4, Capacity = 3 throws and Capacity = 10 reserves 10.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is cast to int.
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(double[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(double[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All arguments are checked before anything is copied, so a bad call leaves array untouched;
  /// elements are then read one by one through getitemcopy. For example, with Count 5, CopyTo(2,
  /// arr, 0, 3) writes elements 2, 3 and 4 into arr[0] to arr[2], while a count of 4 throws because
  /// 2 + 4 &gt; 5.
  /// </summary>
  public void CopyTo(int index, double[] array, int arrayIndex, int count)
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
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  System.Collections.Generic.IEnumerator<double> System.Collections.Generic.IEnumerable<double>.GetEnumerator() {
    return new double_vectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new double_vectorEnumerator(this);
  }

  /// <summary>
  /// A foreach over a double_vector variable binds to this public method and gets the concrete
  /// enumerator; the explicit interface versions serve callers that hold the list as IEnumerable.
  /// </summary>
  public double_vectorEnumerator GetEnumerator() {
    return new double_vectorEnumerator(this);
  }

  /// <summary>
  /// Walks the vector by index, fetching each value through the indexer on MoveNext and holding it
  /// in currentObject until the next move.
  /// </summary>
  public sealed class double_vectorEnumerator : System.Collections.Generic.IEnumerator<double>, IEnumerator
  {
    private double_vector collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// This is the Count taken at creation; a later difference in size stops MoveNext and makes
    /// Reset throw. A change that keeps the size, such as setting an element, goes unnoticed.
    /// </summary>
    private int currentSize;

    public double_vectorEnumerator(double_vector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public double Current {
      get {
        // -1 means MoveNext has not yet been called, or the enumerator was reset or disposed.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // currentObject is set to null whenever MoveNext fails, so reading Current after a failed
        // move throws.
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (double)currentObject;
      }
    }

    // IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    // Type-safe enumerator MoveNext
    public bool MoveNext() {
      int size = collectionRef.Count;
      // Advances only if the next index exists and the size still matches the snapshot. For
      // example, with size 3 and currentIndex 2, the test 3 < 3 fails, so the call returns false.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    // IEnumerator.Reset
    public void Reset() {
      // The position is cleared before the size check, so even when Reset throws, the enumerator
      // is back at its start state.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public void Clear() {
    geolibPINVOKE.double_vector_Clear(swigCPtr);
  }

  public void Add(double x) {
    geolibPINVOKE.double_vector_Add(swigCPtr, x);
  }

  /// <summary>
  /// Native size as unsigned; Count and Capacity cast it to int.
  /// </summary>
  private uint size() {
    uint ret = geolibPINVOKE.double_vector_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = geolibPINVOKE.double_vector_capacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Only reached from the Capacity setter, which has already rejected values below the current
  /// size.
  /// </summary>
  private void reserve(uint n) {
    geolibPINVOKE.double_vector_reserve(swigCPtr, n);
  }

  public double_vector() : this(geolibPINVOKE.new_double_vector__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the other vector natively into a new owned vector; a null argument passes a zero
  /// pointer, and any native error is rethrown.
  /// </summary>
  public double_vector(double_vector other) : this(geolibPINVOKE.new_double_vector__SWIG_1(double_vector.getCPtr(other)), true) {
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Starts empty with the given capacity reserved; any native error is rethrown.
  /// </summary>
  public double_vector(int capacity) : this(geolibPINVOKE.new_double_vector__SWIG_2(capacity), true) {
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Used by CopyTo, while getitem serves the indexer and therefore the enumerator.
  /// </summary>
  private double getitemcopy(int index) {
    double ret = geolibPINVOKE.double_vector_getitemcopy(swigCPtr, index);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private double getitem(int index) {
    double ret = geolibPINVOKE.double_vector_getitem(swigCPtr, index);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, double val) {
    geolibPINVOKE.double_vector_setitem(swigCPtr, index, val);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The values are read through their native pointer; a null argument becomes a zero pointer, and
  /// whatever the native side reports is rethrown.
  /// </summary>
  public void AddRange(double_vector values) {
    geolibPINVOKE.double_vector_AddRange(swigCPtr, double_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper owns the new native vector, so the caller must dispose it; a zero pointer
  /// yields null.
  /// </summary>
  public double_vector GetRange(int index, int count) {
    IntPtr cPtr = geolibPINVOKE.double_vector_GetRange(swigCPtr, index, count);
    double_vector ret = (cPtr == IntPtr.Zero) ? null : new double_vector(cPtr, true);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, double x) {
    geolibPINVOKE.double_vector_Insert(swigCPtr, index, x);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, double_vector values) {
    geolibPINVOKE.double_vector_InsertRange(swigCPtr, index, double_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    geolibPINVOKE.double_vector_RemoveAt(swigCPtr, index);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    geolibPINVOKE.double_vector_RemoveRange(swigCPtr, index, count);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native vector of count copies of value, owned by the returned wrapper; a zero
  /// pointer yields null.
  /// </summary>
  public static double_vector Repeat(double value, int count) {
    IntPtr cPtr = geolibPINVOKE.double_vector_Repeat(value, count);
    double_vector ret = (cPtr == IntPtr.Zero) ? null : new double_vector(cPtr, true);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverses the whole vector without a pending-exception check, unlike the ranged overload below.
  /// </summary>
  public void Reverse() {
    geolibPINVOKE.double_vector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    geolibPINVOKE.double_vector_Reverse__SWIG_1(swigCPtr, index, count);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, double_vector values) {
    geolibPINVOKE.double_vector_SetRange(swigCPtr, index, double_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This call and the ones below it pass straight to the native side with no pending-exception
  /// check.
  /// </summary>
  public bool Contains(double value) {
    bool ret = geolibPINVOKE.double_vector_Contains(swigCPtr, value);
    return ret;
  }

  public int IndexOf(double value) {
    int ret = geolibPINVOKE.double_vector_IndexOf(swigCPtr, value);
    return ret;
  }

  public int LastIndexOf(double value) {
    int ret = geolibPINVOKE.double_vector_LastIndexOf(swigCPtr, value);
    return ret;
  }

  /// <summary>
  /// Returns the native result, which tells whether an element was removed.
  /// </summary>
  public bool Remove(double value) {
    bool ret = geolibPINVOKE.double_vector_Remove(swigCPtr, value);
    return ret;
  }

}

}
