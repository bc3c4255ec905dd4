/*
 * Presents a native vector of identify_results records as a .NET collection. Every size check,
 * read and write goes through geolibPINVOKE on the stored handle, and most calls then rethrow any
 * error native code left pending. Elements come back in two forms. The indexer and enumerator give
 * non-owning wrappers over the vector's own elements, while CopyTo fills arrays with owned copies
 * that free themselves. Constructors, GetRange and Repeat own their native storage, which Dispose
 * or the finalizer deletes once.
 */
namespace Ixritra.SWIG.Geolib {

  using System;
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Collections.Generic;

  public class identify_results_vector : IDisposable, IEnumerable<identify_results>, IEnumerable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public identify_results_vector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(identify_results_vector obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~identify_results_vector() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            geolibPINVOKE.delete_identify_results_vector(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Starts from an empty owned vector, then appends each element in order; an item that is not
    /// an identify_results makes the foreach cast throw InvalidCastException.
    /// </summary>
    public identify_results_vector(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (identify_results element in c) {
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
    /// Reads return a wrapper that does not own the element, so it frees nothing when disposed;
    /// writes pass the value's handle to native code.
    /// </summary>
    public identify_results this[int index]  {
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
      set {
        // Capacity cannot drop below the element count: with 4 elements, setting 3 throws, while
        // setting 10 passes 10 to reserve.
        if (value < size())
          throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    public int Count {
      get {
        // The native size is unsigned and is cast to int here.
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(identify_results[] array)
    {
      // Copies the whole vector to the start of the array.
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(identify_results[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    public void CopyTo(int index, identify_results[] array, int arrayIndex, int count)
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
      // Both ranges are checked before anything is copied: with Count 5, index 3 and count 3, 3+3
      // = 6 > 5, so the call throws and the array is untouched.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    IEnumerator<identify_results> IEnumerable<identify_results>.GetEnumerator() {
      return new identify_results_vectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new identify_results_vectorEnumerator(this);
    }

    /// <summary>
    /// Returning the concrete enumerator type lets foreach over this class use it without going
    /// through the interface.
    /// </summary>
    public identify_results_vectorEnumerator GetEnumerator() {
      return new identify_results_vectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class identify_results_vectorEnumerator : IEnumerator<identify_results>, System.Collections.IEnumerator {
      private identify_results_vector collectionRef;
      private int currentIndex;
      /// <summary>
      /// Null whenever there is no current element: before the first MoveNext, after one that
      /// returned false, and after Reset or Dispose.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count captured at construction; MoveNext and Reset compare against it to detect a change
      /// in size.
      /// </summary>
      private int currentSize;

      public identify_results_vectorEnumerator(identify_results_vector collection) {
        collectionRef = collection;
        // -1 marks that MoveNext has not been called yet.
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public identify_results Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          // currentObject is null after any MoveNext that returned false.
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (identify_results)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Advancing needs both a next index and an unchanged size: with 3 elements, the calls
        // return true for indexes 0, 1 and 2, then false, and adding an element midway makes the
        // next call return false.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // Read through the indexer, so the current element is a non-owning wrapper.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      public void Reset() {
        // Index and object are cleared before the size check, so the enumerator is reset even when
        // it then throws.
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      public void Dispose() {
          // Only clears the enumerator's own state; the collection stays usable.
          currentIndex = -1;
          currentObject = null;
      }
    }

    public void Clear() {
      geolibPINVOKE.identify_results_vector_Clear(swigCPtr);
    }

    public void Add(identify_results x) {
      geolibPINVOKE.identify_results_vector_Add(swigCPtr, identify_results.getCPtr(x));
      // Native code can report an error by leaving it pending instead of returning it; this check
      // rethrows it as a managed exception.
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Private; callers use Count, which casts this value to int.
    /// </summary>
    private uint size() {
      uint ret = geolibPINVOKE.identify_results_vector_size(swigCPtr);
      return ret;
    }

    private uint capacity() {
      uint ret = geolibPINVOKE.identify_results_vector_capacity(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Called only from the Capacity setter, after its size check.
    /// </summary>
    private void reserve(uint n) {
      geolibPINVOKE.identify_results_vector_reserve(swigCPtr, n);
    }

    /// <summary>
    /// The owned empty vector that the ICollection constructor builds on.
    /// </summary>
    public identify_results_vector() : this(geolibPINVOKE.new_identify_results_vector__SWIG_0(), true) {
    }

    /// <summary>
    /// Builds a new owned native vector from other's handle; a null other is sent as a zero handle.
    /// </summary>
    public identify_results_vector(identify_results_vector other) : this(geolibPINVOKE.new_identify_results_vector__SWIG_1(identify_results_vector.getCPtr(other)), true) {
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// capacity goes to native code as given, and any error reported there is rethrown.
    /// </summary>
    public identify_results_vector(int capacity) : this(geolibPINVOKE.new_identify_results_vector__SWIG_2(capacity), true) {
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

    private identify_results getitemcopy(int index) {
      // Owned: this wrapper deletes its native copy when disposed or finalized.
      identify_results ret = new identify_results(geolibPINVOKE.identify_results_vector_getitemcopy(swigCPtr, index), true);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private identify_results getitem(int index) {
      // Not owned: disposing this wrapper leaves the vector's element in place.
      identify_results ret = new identify_results(geolibPINVOKE.identify_results_vector_getitem(swigCPtr, index), false);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, identify_results val) {
      geolibPINVOKE.identify_results_vector_setitem(swigCPtr, index, identify_results.getCPtr(val));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(identify_results_vector values) {
      geolibPINVOKE.identify_results_vector_AddRange(swigCPtr, identify_results_vector.getCPtr(values));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

    public identify_results_vector GetRange(int index, int count) {
      IntPtr cPtr = geolibPINVOKE.identify_results_vector_GetRange(swigCPtr, index, count);
      // The returned wrapper owns the new vector; a zero pointer gives null.
      identify_results_vector ret = (cPtr == IntPtr.Zero) ? null : new identify_results_vector(cPtr, true);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, identify_results x) {
      geolibPINVOKE.identify_results_vector_Insert(swigCPtr, index, identify_results.getCPtr(x));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, identify_results_vector values) {
      geolibPINVOKE.identify_results_vector_InsertRange(swigCPtr, index, identify_results_vector.getCPtr(values));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      geolibPINVOKE.identify_results_vector_RemoveAt(swigCPtr, index);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      geolibPINVOKE.identify_results_vector_RemoveRange(swigCPtr, index, count);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

    public static identify_results_vector Repeat(identify_results value, int count) {
      IntPtr cPtr = geolibPINVOKE.identify_results_vector_Repeat(identify_results.getCPtr(value), count);
      // As in GetRange, the result owns its native vector, or is null on a zero pointer.
      identify_results_vector ret = (cPtr == IntPtr.Zero) ? null : new identify_results_vector(cPtr, true);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      geolibPINVOKE.identify_results_vector_Reverse__SWIG_0(swigCPtr);
    }

    public void Reverse(int index, int count) {
      geolibPINVOKE.identify_results_vector_Reverse__SWIG_1(swigCPtr, index, count);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, identify_results_vector values) {
      // values goes by handle; a null values is sent as a zero handle.
      geolibPINVOKE.identify_results_vector_SetRange(swigCPtr, index, identify_results_vector.getCPtr(values));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

  }
} // Ixritra.SWIG.Geolib
