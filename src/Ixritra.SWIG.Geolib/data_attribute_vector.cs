/*
 * Presents a native vector of data_attribute elements as a list-like .NET collection. Every read,
 * write, insert and removal is forwarded through geolibPINVOKE to the native vector, and calls
 * that can fail check SWIGPendingException afterwards and rethrow in managed code. Elements come
 * back in two forms: the indexer and the enumerator hand out non-owning wrappers that point into
 * the vector, while CopyTo fills arrays with owning copies. The nested enumerator records Count
 * when it is created and stops once the size changes. Native memory is released by Dispose or the
 * finalizer only when this wrapper owns it.
 */
namespace Ixritra.SWIG.Geolib {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class data_attribute_vector : IDisposable, IEnumerable<data_attribute>, System.Collections.IEnumerable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable until each
  /// native call returns, so the finalizer cannot delete the vector during a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; it is cleared before the delete so a
  /// later Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without copying it. With cMemoryOwn false the vector is left for its
  /// real owner to free, as the attributes property of data_feature does.
  /// </summary>
  public data_attribute_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls get a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  public static HandleRef getCPtr(data_attribute_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~data_attribute_vector() {
    Dispose();
  }

  /// <summary>
  /// The lock on this object keeps an explicit call and the finalizer from both deleting. After the
  /// first run the handle is zero, so later calls only suppress finalization. A non-owning wrapper
  /// just drops its handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geolibPINVOKE.delete_data_attribute_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Starts from an empty native vector and appends the elements in enumeration order; an element
    /// that is not a data_attribute makes the foreach cast throw InvalidCastException.
    /// </summary>
    public data_attribute_vector(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (data_attribute element in c) {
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
    /// Goes through getitem and setitem, so any error the native side records for the index is
    /// rethrown from there; reads return non-owning wrappers.
    /// </summary>
    public data_attribute this[int index] {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// The int is compared with the unsigned size after both widen to long. A value below Count
    /// throws, and so does any negative value, before the uint cast in reserve.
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
        // Casts the native unsigned size to int.
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(data_attribute[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(data_attribute[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Checks every argument before copying count elements from index into array at arrayIndex. For
    /// example, with Count 5, index 3 and count 3, the sum 6 exceeds 5, so it throws and copies
    /// nothing. Each slot gets a getitemcopy result, an owning wrapper whose Dispose deletes it
    /// separately from the vector.
    /// </summary>
    public void CopyTo(int index, data_attribute[] array, int arrayIndex, int count)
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

    IEnumerator<data_attribute> IEnumerable<data_attribute>.GetEnumerator() {
      return new data_attribute_vectorEnumerator(this);
    }

    IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new data_attribute_vectorEnumerator(this);
    }

    /// <summary>
    /// All three GetEnumerator forms build the same enumerator; this public one returns the
    /// concrete type so foreach binds to it directly.
    /// </summary>
    public data_attribute_vectorEnumerator GetEnumerator() {
      return new data_attribute_vectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class data_attribute_vectorEnumerator : IEnumerator<data_attribute>, System.Collections.IEnumerator {
      private data_attribute_vector collectionRef;
      private int currentIndex;
      /// <summary>
      /// Element fetched by the last successful MoveNext. It is null before the first call, after a
      /// failed move, after Reset and after Dispose.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count captured at construction; MoveNext and Reset compare the live Count against it to
      /// detect size changes.
      /// </summary>
      private int currentSize;

      public data_attribute_vectorEnumerator(data_attribute_vector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public data_attribute Current {
         // Before the first MoveNext the index is -1 and this throws. After MoveNext has returned
         // false, currentObject is null, so this throws as well.
         get {
           if (currentIndex == -1)
             throw new InvalidOperationException("Enumeration not started.");
           if (currentIndex > currentSize - 1)
             throw new InvalidOperationException("Enumeration finished.");
           if (currentObject == null)
             throw new InvalidOperationException("Collection modified.");
           return (data_attribute)currentObject;
         }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        // Advances only while the next index is inside the size and the size still equals the
        // snapshot. On an empty vector the first call tests 0 < 0 and returns false. Each step
        // fetches through the indexer, so Current is a non-owning wrapper.
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// Rewinds first, then throws if the size differs from the snapshot. Because the snapshot is
      /// not refreshed, every later MoveNext returns false.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the position and element; the vector itself is not disposed.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  public void Clear() {
    geolibPINVOKE.data_attribute_vector_Clear(swigCPtr);
  }

  public void Add(data_attribute x) {
    // A null x passes a zero handle; any error the native call records is rethrown on the next
    // line.
    geolibPINVOKE.data_attribute_vector_Add(swigCPtr, data_attribute.getCPtr(x));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unsigned native size behind Count, the Capacity check and the enumerator's snapshot.
  /// </summary>
  private uint size() {
    uint ret = geolibPINVOKE.data_attribute_vector_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = geolibPINVOKE.data_attribute_vector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    geolibPINVOKE.data_attribute_vector_reserve(swigCPtr, n);
  }

  public data_attribute_vector() : this(geolibPINVOKE.new_data_attribute_vector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds an owned native vector from other; a null other passes a zero handle to the native
  /// call.
  /// </summary>
  public data_attribute_vector(data_attribute_vector other) : this(geolibPINVOKE.new_data_attribute_vector__SWIG_1(data_attribute_vector.getCPtr(other)), true) {
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public data_attribute_vector(int capacity) : this(geolibPINVOKE.new_data_attribute_vector__SWIG_2(capacity), true) {
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  private data_attribute getitemcopy(int index) {
    // Owning wrapper: disposing the returned element deletes its own native object, not the one
    // stored in the vector.
    data_attribute ret = new data_attribute(geolibPINVOKE.data_attribute_vector_getitemcopy(swigCPtr, index), true);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private data_attribute getitem(int index) {
    // Non-owning wrapper around the element stored in the vector; disposing it leaves the element
    // in place.
    data_attribute ret = new data_attribute(geolibPINVOKE.data_attribute_vector_getitem(swigCPtr, index), false);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, data_attribute val) {
    geolibPINVOKE.data_attribute_vector_setitem(swigCPtr, index, data_attribute.getCPtr(val));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(data_attribute_vector values) {
    geolibPINVOKE.data_attribute_vector_AddRange(swigCPtr, data_attribute_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public data_attribute_vector GetRange(int index, int count) {
    IntPtr cPtr = geolibPINVOKE.data_attribute_vector_GetRange(swigCPtr, index, count);
    // A zero pointer from the native call becomes null; otherwise the caller's wrapper owns the
    // new vector.
    data_attribute_vector ret = (cPtr == IntPtr.Zero) ? null : new data_attribute_vector(cPtr, true);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, data_attribute x) {
    geolibPINVOKE.data_attribute_vector_Insert(swigCPtr, index, data_attribute.getCPtr(x));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, data_attribute_vector values) {
    geolibPINVOKE.data_attribute_vector_InsertRange(swigCPtr, index, data_attribute_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    geolibPINVOKE.data_attribute_vector_RemoveAt(swigCPtr, index);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    geolibPINVOKE.data_attribute_vector_RemoveRange(swigCPtr, index, count);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public static data_attribute_vector Repeat(data_attribute value, int count) {
    IntPtr cPtr = geolibPINVOKE.data_attribute_vector_Repeat(data_attribute.getCPtr(value), count);
    // As in GetRange, a zero pointer gives null and a non-zero one gives an owned vector.
    data_attribute_vector ret = (cPtr == IntPtr.Zero) ? null : new data_attribute_vector(cPtr, true);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    // Unlike the ranged overload, this one does not check for a pending native exception.
    geolibPINVOKE.data_attribute_vector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    geolibPINVOKE.data_attribute_vector_Reverse__SWIG_1(swigCPtr, index, count);
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, data_attribute_vector values) {
    geolibPINVOKE.data_attribute_vector_SetRange(swigCPtr, index, data_attribute_vector.getCPtr(values));
    if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
