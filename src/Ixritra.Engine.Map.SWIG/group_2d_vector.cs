/*
 * Wraps a native vector of group_2d_info objects as a managed, list-like collection with indexing,
 * range operations and enumeration. Most members forward to geoengine_mapPINVOKE with the native
 * handle in swigCPtr. Calls that can fail on the native side are followed by a
 * SWIGPendingException check, which rethrows the stored error as a managed exception. The indexer
 * and the enumerator hand out wrappers that don't own their elements, while CopyTo hands out owned
 * copies. The nested enumerator detects changes only through the element count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ixritra.Engine.Map.SWIG {
using Ixritra.Engine.Core.SWIG;
using System;
using System.Runtime.InteropServices;

public class group_2d_vector : IDisposable, IEnumerable<group_2d_info>
    {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must free the native vector on Dispose; GetRange, Repeat and the public
  /// constructors set it, and the pointer constructor takes it from the caller.
  /// </summary>
  protected bool swigCMemOwn;

  public group_2d_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(group_2d_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~group_2d_vector() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared before the delete call and the handle is zeroed afterwards, so a repeated
  /// Dispose frees nothing twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_group_2d_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Starts from an empty native vector and adds the items one at a time; an item that is not a
    /// group_2d_info makes the foreach cast throw InvalidCastException partway through.
    /// </summary>
    public group_2d_vector(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (group_2d_info element in c) {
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
    /// The getter wraps the element with ownership set to false, so disposing the returned object
    /// leaves the vector's element alone; CopyTo uses owned copies instead.
    /// </summary>
    public group_2d_info this[int index]  {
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
      // Shrinking below the current count is refused: with Count 5, setting 3 throws, while
      // setting 10 reserves room for 10.
      set {
        if (value < size())
          throw new  System.ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    public int Count {
      get {
        // The native count is an unsigned value, cast here to int.
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(group_2d_info[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(group_2d_info[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Every argument is checked before anything is copied, so a bad call leaves the array
    /// unchanged. For example, with Count 4, index 2 and count 3 give 5 &gt; 4 and throw. Each
    /// copied entry comes from getitemcopy and owns its own native object.
    /// </summary>
    public void CopyTo(int index, group_2d_info[] array, int arrayIndex, int count)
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

    IEnumerator<group_2d_info> IEnumerable<group_2d_info>.GetEnumerator() {
      return new group_2d_vectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new group_2d_vectorEnumerator(this);
    }

    public group_2d_vectorEnumerator GetEnumerator() {
      return new group_2d_vectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class group_2d_vectorEnumerator : IEnumerator<group_2d_info> {
    private group_2d_vector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Null before the first MoveNext and after a failed one; Current relies on this.
    /// </summary>
    private object currentObject;
    private int currentSize;

    public group_2d_vectorEnumerator(group_2d_vector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public group_2d_info Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (group_2d_info)currentObject;
      }
    }

    // IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    // Type-safe iterator MoveNext
    public bool MoveNext() {
      int size = collectionRef.Count;
      // Both conditions must hold. With a snapshot of 3 and a current index of 1, the call
      // advances only if the count is still 3; after an Add the count is 4 and the move fails.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Fetched through the indexer, so the enumerator yields non-owning wrappers.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    // Type-safe IEnumerator.Reset
    public void Reset() {
      // Position is reset before the count check, so even a throwing Reset leaves the enumerator
      // at its start.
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
      geoengine_mapPINVOKE.group_2d_vector_Clear(swigCPtr);
    }

    public void Add(group_2d_info x) {
      geoengine_mapPINVOKE.group_2d_vector_Add(swigCPtr, group_2d_info.getCPtr(x));
      // The native side records an error instead of throwing across the boundary; this check turns
      // it into a managed exception right after the call.
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    }

    private uint size() {
      uint ret = geoengine_mapPINVOKE.group_2d_vector_size(swigCPtr);
      return ret;
    }

    private uint capacity() {
      uint ret = geoengine_mapPINVOKE.group_2d_vector_capacity(swigCPtr);
      return ret;
    }

    private void reserve(uint n) {
      geoengine_mapPINVOKE.group_2d_vector_reserve(swigCPtr, n);
    }

    /// <summary>
    /// The three public constructors create a new native vector and own it: one empty, one copied
    /// from other, and one with the given capacity.
    /// </summary>
    public group_2d_vector() : this(geoengine_mapPINVOKE.new_group_2d_vector__SWIG_0(), true) {
    }

    public group_2d_vector(group_2d_vector other) : this(geoengine_mapPINVOKE.new_group_2d_vector__SWIG_1(group_2d_vector.getCPtr(other)), true) {
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    }

    public group_2d_vector(int capacity) : this(geoengine_mapPINVOKE.new_group_2d_vector__SWIG_2(capacity), true) {
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The copy is owned by the returned wrapper, so disposing it frees that copy and not the
    /// vector's element.
    /// </summary>
    private group_2d_info getitemcopy(int index) {
      group_2d_info ret = new group_2d_info(geoengine_mapPINVOKE.group_2d_vector_getitemcopy(swigCPtr, index), true);
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private group_2d_info getitem(int index) {
      group_2d_info ret = new group_2d_info(geoengine_mapPINVOKE.group_2d_vector_getitem(swigCPtr, index), false);
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, group_2d_info val) {
      geoengine_mapPINVOKE.group_2d_vector_setitem(swigCPtr, index, group_2d_info.getCPtr(val));
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(group_2d_vector values) {
      geoengine_mapPINVOKE.group_2d_vector_AddRange(swigCPtr, group_2d_vector.getCPtr(values));
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    }

    public group_2d_vector GetRange(int index, int count) {
      IntPtr cPtr = geoengine_mapPINVOKE.group_2d_vector_GetRange(swigCPtr, index, count);
      // A zero pointer becomes null instead of a wrapper; any other result is a new vector owned
      // by the caller.
      group_2d_vector ret = (cPtr == IntPtr.Zero) ? null : new group_2d_vector(cPtr, true);
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, group_2d_info x) {
      geoengine_mapPINVOKE.group_2d_vector_Insert(swigCPtr, index, group_2d_info.getCPtr(x));
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, group_2d_vector values) {
      geoengine_mapPINVOKE.group_2d_vector_InsertRange(swigCPtr, index, group_2d_vector.getCPtr(values));
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      geoengine_mapPINVOKE.group_2d_vector_RemoveAt(swigCPtr, index);
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      geoengine_mapPINVOKE.group_2d_vector_RemoveRange(swigCPtr, index, count);
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Builds a new vector holding count entries of value, without needing an existing instance.
    /// </summary>
    public static group_2d_vector Repeat(group_2d_info value, int count) {
      IntPtr cPtr = geoengine_mapPINVOKE.group_2d_vector_Repeat(group_2d_info.getCPtr(value), count);
      group_2d_vector ret = (cPtr == IntPtr.Zero) ? null : new group_2d_vector(cPtr, true);
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike the ranged overload, this call has no pending-exception check.
    /// </summary>
    public void Reverse() {
      geoengine_mapPINVOKE.group_2d_vector_Reverse__SWIG_0(swigCPtr);
    }

    public void Reverse(int index, int count) {
      geoengine_mapPINVOKE.group_2d_vector_Reverse__SWIG_1(swigCPtr, index, count);
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, group_2d_vector values) {
      geoengine_mapPINVOKE.group_2d_vector_SetRange(swigCPtr, index, group_2d_vector.getCPtr(values));
      if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    }

}

}
