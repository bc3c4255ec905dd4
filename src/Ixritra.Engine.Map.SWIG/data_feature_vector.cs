/*
 * Wraps a native vector of data_feature elements held in geoengine.map.dll, exposing it to C# as
 * an enumerable, list-like collection. Every operation forwards the stored native pointer to a
 * matching geoengine_mapPINVOKE entry point. After each call that can fail, the code checks the
 * per-thread pending-exception slot and rethrows what the native side left there. The indexer and
 * the enumerator return non-owning views of elements in place, while CopyTo, GetRange and Repeat
 * produce owning copies. The native vector is freed once, by Dispose or the finalizer, and only
 * when this proxy owns it.
 */
namespace Ixritra.Engine.Map.SWIG {
using Ixritra.Engine.Core.SWIG;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Holds only a native pointer and an ownership flag, so its contents live entirely in native
/// memory. Count, Capacity and every element access cross into native code on each call. The class
/// implements IDisposable and the two enumerable interfaces but not IList or ICollection, so
/// list-style members such as IsReadOnly are plain public members.
/// </summary>
public class data_feature_vector : IDisposable, IEnumerable<data_feature>, System.Collections.IEnumerable {
  /// <summary>
  /// The native vector pointer, paired with this wrapper so the proxy stays reachable until each
  /// native call that receives it returns. Dispose replaces it with a zero handle, and from then on
  /// every method passes a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this proxy must delete the native vector. The public constructors, GetRange and
  /// Repeat all set it to true. Dispose clears it before deleting, so the delete runs at most once
  /// per proxy.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without copying it. If cMemoryOwn is true, Dispose will
  /// delete the vector. Handing one owned pointer to two proxies would therefore delete it twice,
  /// so exactly one owner must be chosen.
  /// </summary>
  public data_feature_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other calls pass a vector argument that may be null. A null proxy becomes a zero handle,
  /// so the native side receives a null pointer instead of the call failing in managed code. The
  /// copy constructor, AddRange, InsertRange and SetRange use it for their vector parameters.
  /// </summary>
  public static HandleRef getCPtr(data_feature_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread when a proxy was never disposed, so an owned native vector is
  /// still released once the wrapper is collected.
  /// </summary>
  ~data_feature_vector() {
    Dispose();
  }

  /// <summary>
  /// Locks on the proxy so concurrent Dispose calls, including one from the finalizer, cannot both
  /// delete. A zero handle means the vector is already released, so a second call does nothing to
  /// the native vector. Non-owning proxies only drop their pointer and never delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so even if the native delete throws, a
          // later Dispose will not try to delete the same pointer again.
          swigCMemOwn = false;
          geoengine_mapPINVOKE.delete_data_feature_vector(swigCPtr);
        }
        // Nulling the handle turns any later use of this proxy into calls with a null pointer
        // rather than calls on freed memory.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not anything was freed, so the finalizer never re-enters Dispose after an
      // explicit call.
      GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Chains to the parameterless constructor, so a new empty owned native vector exists before
    /// the loop starts. Each element is then appended through Add. The foreach casts every item to
    /// data_feature, so a collection holding another type throws InvalidCastException partway
    /// through, leaving the elements added so far. A null collection throws before any element is
    /// added, but the empty native vector is already allocated.
    /// </summary>
    public data_feature_vector(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (data_feature element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Always false, because the native vector grows and shrinks through Add, Insert and the Remove
    /// methods.
    /// </summary>
    public bool IsFixedSize {
      get {
        return false;
      }
    }

    /// <summary>
    /// Always false: the indexer setter, SetRange and the mutating methods all write to the native
    /// vector.
    /// </summary>
    public bool IsReadOnly {
      get {
        return false;
      }
    }

    /// <summary>
    /// The getter returns a proxy created without ownership, so disposing it never frees the
    /// element, and it stays tied to the element's storage in the native vector. The setter hands
    /// the value's native pointer to setitem. An out-of-range index is rejected on the native side
    /// and comes back as the pending exception.
    /// </summary>
    public data_feature this[int index] {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// The native capacity arrives as uint and is cast to int in both directions. The setter
    /// compares an int with a uint, which C# widens to long. That makes every negative value fall
    /// below size and throw. Example: with 5 elements, setting 3 throws ArgumentOutOfRangeException
    /// and setting 10 calls reserve(10).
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

    /// <summary>
    /// Each read is a native call. Loops that test Count on every pass, such as the enumerator's
    /// MoveNext, cross into native code once per iteration.
    /// </summary>
    public int Count {
      get {
        return (int)size();
      }
    }

    /// <summary>
    /// Always false: no member takes a lock except Dispose, so callers must synchronise concurrent
    /// use themselves.
    /// </summary>
    public bool IsSynchronized {
      get {
        return false;
      }
    }

    /// <summary>
    /// Copies every element into array starting at position 0, through the four-argument overload.
    /// </summary>
    public void CopyTo(data_feature[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    /// <summary>
    /// Copies every element into array starting at arrayIndex. It throws if fewer than Count slots
    /// remain after arrayIndex.
    /// </summary>
    public void CopyTo(data_feature[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Validates all arguments before touching the native vector, so a rejected call copies
    /// nothing. Elements are fetched with getitemcopy, so the array receives owning copies that
    /// stay valid after this vector changes or is disposed. Example: with Count 4, index 1 and
    /// count 3 passes because 1+3 is not above 4, and elements 1, 2 and 3 land in array[arrayIndex]
    /// to array[arrayIndex+2]. With index 2 and count 3 the sum is 5, so it throws
    /// ArgumentException.
    /// </summary>
    public void CopyTo(int index, data_feature[] array, int arrayIndex, int count)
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
      // Both bounds are checked together: the source range must fit in the vector and the
      // destination range must fit in the array.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Each iteration is a separate native copy. A native failure partway through throws from
      // getitemcopy and leaves the earlier slots already filled.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// The generic and non-generic interface versions both return the same concrete enumerator as
    /// the public overload.
    /// </summary>
    IEnumerator<data_feature> IEnumerable<data_feature>.GetEnumerator() {
      return new data_feature_vectorEnumerator(this);
    }

    IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new data_feature_vectorEnumerator(this);
    }

    /// <summary>
    /// The public typed overload lets foreach bind directly to data_feature_vectorEnumerator,
    /// without going through the interface.
    /// </summary>
    public data_feature_vectorEnumerator GetEnumerator() {
      return new data_feature_vectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class data_feature_vectorEnumerator : IEnumerator<data_feature>, System.Collections.IEnumerator {
      /// <summary>
      /// Keeps the vector proxy reachable for the whole enumeration. All element reads go through
      /// its indexer.
      /// </summary>
      private data_feature_vector collectionRef;
      /// <summary>
      /// -1 means MoveNext has not yet succeeded. Otherwise it is the position of the element held
      /// in currentObject.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Holds the non-owning element proxy from the last successful MoveNext. Null means there is
      /// no current element, either because enumeration has not started or because the last
      /// MoveNext failed.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count captured when the enumerator is created. MoveNext and Reset compare the live Count
      /// against it to detect adds or removes.
      /// </summary>
      private int currentSize;

      /// <summary>
      /// Takes a size snapshot right away, so a change made between creating the enumerator and the
      /// first MoveNext already counts as a modification.
      /// </summary>
      public data_feature_vectorEnumerator(data_feature_vector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public data_feature Current {
         // The checks run in this order. -1 means not started. An index past the snapshot means
         // finished. A null object means the last MoveNext failed. After the final MoveNext
         // returns false, currentIndex stays on the last element and currentObject is null.
         // Example: for a 2-element vector, the third MoveNext returns false, and Current then
         // reaches the third check.
         get {
           if (currentIndex == -1)
             throw new InvalidOperationException("Enumeration not started.");
           if (currentIndex > currentSize - 1)
             throw new InvalidOperationException("Enumeration finished.");
           if (currentObject == null)
             throw new InvalidOperationException("Collection modified.");
           return (data_feature)currentObject;
         }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        // Boxes nothing, because data_feature is a class. The non-generic path just forwards to
        // the typed Current, including its exceptions.
        get {
          return Current;
        }
      }

      /// <summary>
      /// Reads the live Count on every call. It advances only while the next index is in range and
      /// the size still equals the snapshot. On success it fetches the element through the indexer,
      /// so Current is a view, not a copy. Example: with a snapshot of 3, adding a fourth element
      /// makes the next MoveNext return false, even at index 1.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          // Clearing the object on failure is what makes Current throw after a failed move.
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// The position is reset before the size check, so even when Reset throws because the
      /// collection changed, the enumerator is already back before the first element.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only resets the enumerator's own state. The vector and the element proxies it handed out
      /// are left untouched.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  /// <summary>
  /// Unlike most mutating calls, Clear does not check for a pending native exception afterwards.
  /// </summary>
  public void Clear() {
    geoengine_mapPINVOKE.data_feature_vector_Clear(swigCPtr);
  }

  /// <summary>
  /// Passes the vector and the element's native pointer. Any error the native side stores during
  /// the call is thrown here, on the calling thread.
  /// </summary>
  public void Add(data_feature x) {
    geoengine_mapPINVOKE.data_feature_vector_Add(swigCPtr, data_feature.getCPtr(x));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native element count. Count and the Capacity setter's lower bound both use it.
  /// </summary>
  private uint size() {
    uint ret = geoengine_mapPINVOKE.data_feature_vector_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The native allocated capacity, read only by the Capacity getter.
  /// </summary>
  private uint capacity() {
    uint ret = geoengine_mapPINVOKE.data_feature_vector_capacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Only reached from the Capacity setter, after the value has been checked against size and
  /// converted to uint.
  /// </summary>
  private void reserve(uint n) {
    geoengine_mapPINVOKE.data_feature_vector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Creates an empty native vector and owns it, so Dispose or the finalizer will free it.
  /// </summary>
  public data_feature_vector() : this(geoengine_mapPINVOKE.new_data_feature_vector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a native copy of other and owns it. If other is null, getCPtr sends a zero pointer. Any
  /// native error is thrown after the pointer has already been stored by the chained constructor,
  /// so the partly built proxy is left for the finalizer.
  /// </summary>
  public data_feature_vector(data_feature_vector other) : this(geoengine_mapPINVOKE.new_data_feature_vector__SWIG_1(data_feature_vector.getCPtr(other)), true) {
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes capacity to native code unchecked. A negative or unusable value is reported back
  /// through the pending exception, thrown once the proxy is already wrapped.
  /// </summary>
  public data_feature_vector(int capacity) : this(geoengine_mapPINVOKE.new_data_feature_vector__SWIG_2(capacity), true) {
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the result with ownership, so each copy is freed when its own proxy is disposed or
  /// finalised, independently of this vector. CopyTo relies on this so the array outlives the
  /// vector.
  /// </summary>
  private data_feature getitemcopy(int index) {
    data_feature ret = new data_feature(geoengine_mapPINVOKE.data_feature_vector_getitemcopy(swigCPtr, index), true);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the result without ownership. The returned proxy never frees the element and refers to
  /// it inside this vector's storage. The indexer getter and the enumerator use it.
  /// </summary>
  private data_feature getitem(int index) {
    data_feature ret = new data_feature(geoengine_mapPINVOKE.data_feature_vector_getitem(swigCPtr, index), false);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the value's native pointer for the native side to store at index. Range errors come
  /// back as the pending exception.
  /// </summary>
  private void setitem(int index, data_feature val) {
    geoengine_mapPINVOKE.data_feature_vector_setitem(swigCPtr, index, data_feature.getCPtr(val));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends the elements of values. A null values proxy is sent as a zero pointer for the native
  /// side to reject.
  /// </summary>
  public void AddRange(data_feature_vector values) {
    geoengine_mapPINVOKE.data_feature_vector_AddRange(swigCPtr, data_feature_vector.getCPtr(values));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from native code maps to null. Otherwise the new vector is owned by the
  /// returned proxy. The pending check runs after wrapping, so if it throws, the already-created
  /// proxy is left for the finalizer to free.
  /// </summary>
  public data_feature_vector GetRange(int index, int count) {
    IntPtr cPtr = geoengine_mapPINVOKE.data_feature_vector_GetRange(swigCPtr, index, count);
    data_feature_vector ret = (cPtr == IntPtr.Zero) ? null : new data_feature_vector(cPtr, true);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Index bounds are enforced natively, and a violation arrives as the pending exception thrown
  /// here.
  /// </summary>
  public void Insert(int index, data_feature x) {
    geoengine_mapPINVOKE.data_feature_vector_Insert(swigCPtr, index, data_feature.getCPtr(x));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Inserts every element of values at index. A null values proxy becomes a zero pointer.
  /// </summary>
  public void InsertRange(int index, data_feature_vector values) {
    geoengine_mapPINVOKE.data_feature_vector_InsertRange(swigCPtr, index, data_feature_vector.getCPtr(values));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removal and bounds checking both happen natively. Any failure is rethrown here.
  /// </summary>
  public void RemoveAt(int index) {
    geoengine_mapPINVOKE.data_feature_vector_RemoveAt(swigCPtr, index);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes count elements starting at index. Invalid ranges are reported by the native side.
  /// </summary>
  public void RemoveRange(int index, int count) {
    geoengine_mapPINVOKE.data_feature_vector_RemoveRange(swigCPtr, index, count);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static: builds a new owned vector holding count copies of value. A zero result maps to null,
  /// and errors are checked only after wrapping.
  /// </summary>
  public static data_feature_vector Repeat(data_feature value, int count) {
    IntPtr cPtr = geoengine_mapPINVOKE.data_feature_vector_Repeat(data_feature.getCPtr(value), count);
    data_feature_vector ret = (cPtr == IntPtr.Zero) ? null : new data_feature_vector(cPtr, true);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverses the whole vector natively. Like Clear, it does not check for a pending exception.
  /// </summary>
  public void Reverse() {
    geoengine_mapPINVOKE.data_feature_vector_Reverse__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// Reverses only the count elements starting at index. Range errors come back as the pending
  /// exception.
  /// </summary>
  public void Reverse(int index, int count) {
    geoengine_mapPINVOKE.data_feature_vector_Reverse__SWIG_1(swigCPtr, index, count);
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overwrites elements starting at index with the contents of values, without changing the count
  /// on success. The native side rejects a range that runs past the end.
  /// </summary>
  public void SetRange(int index, data_feature_vector values) {
    geoengine_mapPINVOKE.data_feature_vector_SetRange(swigCPtr, index, data_feature_vector.getCPtr(values));
    if (geoengine_mapPINVOKE.SWIGPendingException.Pending) throw geoengine_mapPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
