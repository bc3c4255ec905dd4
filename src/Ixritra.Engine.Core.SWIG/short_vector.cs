/*
 * Exposes a native vector of 16-bit integers as an IList<short>: counting, indexing, searching,
 * inserting and removing all call geoengine_corePINVOKE with the pointer in swigCPtr. The index-
 * and range-based calls rethrow any exception the native side left pending. Elements are plain
 * shorts, so reads return values rather than wrappers and no per-element ownership arises. The
 * nested enumerator records the count at creation and stops once the live count differs. GetRange
 * and Repeat return new owning vectors, and Dispose frees the native vector only when this wrapper
 * owns it.
 */
namespace Ixritra.Engine.Core.SWIG {
using System;
using System.Runtime.InteropServices;

using System.Collections;

public class short_vector : IDisposable, IEnumerable
    , System.Collections.Generic.IList<short>,
    System.Collections.Generic.ICollection<short>,
    System.Collections.Generic.IEnumerable<short>
 {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector; cleared before deleting so it
  /// happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public short_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(short_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~short_vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle marks a disposed wrapper, so a second Dispose makes no native call.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_short_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached on every call, so the finalizer is dropped after any Dispose.
      GC.SuppressFinalize(this);
    }
  }


public
short_vector(System.Collections.ICollection c) : this() {
  // foreach unboxes each element to short, so a collection holding int or any other type throws
  // InvalidCastException after the earlier elements were already appended.
  if (c == null)
    throw new ArgumentNullException("c");
  foreach (short element in c) {
    this.Add(element);
  }
}

public bool IsFixedSize {
  get {
    return false;
  }
}

/// <summary>
/// Constant answers for the list interfaces; nothing in this class refuses writes.
/// </summary>
public bool IsReadOnly {
  get {
    return false;
  }
}

/// <summary>
/// Values cross by copy: changing a value read here leaves the vector unchanged until it is
/// assigned back through this indexer.
/// </summary>
public short this[int index]  {
  get {
    return getitem(index);
  } 
  set {
    setitem(index, value);
  }
}

/// <summary>
/// Values below the current count throw, negatives included, because the signed value is compared
/// with the unsigned count. Example: Count 4, Capacity = 8 reserves 8 and Capacity = 3 throws.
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
/// Each read fetches the native size, which the enumerator compares against its recorded count.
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

public
void CopyTo(short[] array)
{
  CopyTo(0, array, 0, this.Count);
}

/// <summary>
/// Copies every element, so array must have at least arrayIndex + Count slots or ArgumentException
/// is thrown.
/// </summary>
public
void CopyTo(short[] array, int arrayIndex)
{
  CopyTo(0, array, arrayIndex, this.Count);
}

/// <summary>
/// Every argument is validated before anything is copied. Example: Count 6, index 2, count 4,
/// arrayIndex 1 writes elements 2 to 5 into array[1..4]; arrayIndex 3 would throw if array.Length
/// were 6, since 3 + 4 &gt; 6.
/// </summary>
public
void CopyTo(int index, short[] array, int arrayIndex, int count)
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
  // One native call per element; SetValue stores each short into the typed array.
  for (int i=0; i<count; i++)
    array.SetValue(getitemcopy(index+i), arrayIndex+i);
}

  System.Collections.Generic.IEnumerator<short> System.Collections.Generic.IEnumerable<short>.GetEnumerator() {
      return new short_vectorEnumerator(this);
  }

/// <summary>
/// Concrete return type lets foreach use this enumerator directly; both interface versions return
/// the same type.
/// </summary>
public short_vectorEnumerator GetEnumerator() {
  return new short_vectorEnumerator(this);
}

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new short_vectorEnumerator(this);
  }



  /// <summary>
  /// currentObject holds the boxed current value, and null there means there is no valid current
  /// item.
  /// </summary>
  public sealed class short_vectorEnumerator : System.Collections.Generic.IEnumerator<short>
 , System.Collections.IEnumerator
    {
        private short_vector collectionRef;
        private int currentIndex;
        private object currentObject;
        private int currentSize;

        public short_vectorEnumerator(short_vector collection) {
            collectionRef = collection;
            currentIndex = -1;
            currentObject = null;
            currentSize = collectionRef.Count;
        }

        // Type-safe iterator Current
        public short Current {
            get {
                // Checks run in order; after any MoveNext that returned false currentObject is
                // null, so a read then throws "Collection modified." even when the index is still
                // in range.
                if (currentIndex == -1)
                    throw new System.InvalidOperationException("Enumeration not started.");
                if (currentIndex > currentSize - 1)
                    throw new System.InvalidOperationException("Enumeration finished.");
                if (currentObject == null)
                    throw new System.InvalidOperationException("Collection modified.");
                return (short)currentObject;
            }
        }

        // Type-unsafe IEnumerator.Current
        object System.Collections.IEnumerator.Current {
            get {
                return Current;
            }
        }

        /// <summary>
        /// Moves on only while the next index is below the live count and that count equals the
        /// recorded one. Example: recorded 3, index 2 gives 3 &lt; 3 false and returns false; if
        /// RemoveAt dropped the live count to 2, it returns false at once.
        /// </summary>
        public bool MoveNext() {
            int size = collectionRef.Count;
            bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
            if (moveOkay) {
                currentIndex++;
                currentObject = collectionRef[currentIndex];
            }
            else {
                currentObject = null;
            }
            return moveOkay;
        }

        /// <summary>
        /// State is rewound before the count check, so it is at the start even when this throws.
        /// </summary>
        public void Reset() {
            currentIndex = -1;
            currentObject = null;
            if (collectionRef.Count != currentSize) {
                throw new System.InvalidOperationException("Collection modified.");
            }
        }

        /// <summary>
        /// Only rewinds; no native memory belongs to the enumerator.
        /// </summary>
        public void Dispose() {
            currentIndex = -1;
            currentObject = null;
        }
    }

  public void Clear() {
    geoengine_corePINVOKE.short_vector_Clear(swigCPtr);
  }

  public void Add(short x) {
    geoengine_corePINVOKE.short_vector_Add(swigCPtr, x);
  }

  /// <summary>
  /// Native size as uint; Count and Capacity cast it to int.
  /// </summary>
  private uint size() {
    uint ret = geoengine_corePINVOKE.short_vector_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = geoengine_corePINVOKE.short_vector_capacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// In this class only the Capacity setter calls this, after rejecting values below the count.
  /// </summary>
  private void reserve(uint n) {
    geoengine_corePINVOKE.short_vector_reserve(swigCPtr, n);
  }

  public short_vector() : this(geoengine_corePINVOKE.new_short_vector__SWIG_0(), true) {
  }

  /// <summary>
  /// New owning native vector built from other's pointer; null other is passed as a zero handle.
  /// </summary>
  public short_vector(short_vector other) : this(geoengine_corePINVOKE.new_short_vector__SWIG_1(short_vector.getCPtr(other)), true) {
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public short_vector(int capacity) : this(geoengine_corePINVOKE.new_short_vector__SWIG_2(capacity), true) {
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Used by CopyTo; the indexer reads through getitem instead, and both return the short by value.
  /// </summary>
  private short getitemcopy(int index) {
    short ret = geoengine_corePINVOKE.short_vector_getitemcopy(swigCPtr, index);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private short getitem(int index) {
    short ret = geoengine_corePINVOKE.short_vector_getitem(swigCPtr, index);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, short val) {
    geoengine_corePINVOKE.short_vector_setitem(swigCPtr, index, val);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(short_vector values) {
    geoengine_corePINVOKE.short_vector_AddRange(swigCPtr, short_vector.getCPtr(values));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public short_vector GetRange(int index, int count) {
    IntPtr cPtr = geoengine_corePINVOKE.short_vector_GetRange(swigCPtr, index, count);
    // A zero pointer from native code becomes null; otherwise the returned vector owns its own
    // native memory, separate from this one.
    short_vector ret = (cPtr == IntPtr.Zero) ? null : new short_vector(cPtr, true);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, short x) {
    geoengine_corePINVOKE.short_vector_Insert(swigCPtr, index, x);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, short_vector values) {
    geoengine_corePINVOKE.short_vector_InsertRange(swigCPtr, index, short_vector.getCPtr(values));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    geoengine_corePINVOKE.short_vector_RemoveAt(swigCPtr, index);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    geoengine_corePINVOKE.short_vector_RemoveRange(swigCPtr, index, count);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public static short_vector Repeat(short value, int count) {
    // Static, so no instance pointer is passed; a non-zero result is owned like GetRange's.
    IntPtr cPtr = geoengine_corePINVOKE.short_vector_Repeat(value, count);
    short_vector ret = (cPtr == IntPtr.Zero) ? null : new short_vector(cPtr, true);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    geoengine_corePINVOKE.short_vector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    geoengine_corePINVOKE.short_vector_Reverse__SWIG_1(swigCPtr, index, count);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, short_vector values) {
    geoengine_corePINVOKE.short_vector_SetRange(swigCPtr, index, short_vector.getCPtr(values));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove compare by value in native code and return its
  /// result unchanged; together with Add, Clear, Insert, RemoveAt and the indexer they fulfil
  /// IList&lt;short&gt;.
  /// </summary>
  public bool Contains(short value) {
    bool ret = geoengine_corePINVOKE.short_vector_Contains(swigCPtr, value);
    return ret;
  }

  public int IndexOf(short value) {
    int ret = geoengine_corePINVOKE.short_vector_IndexOf(swigCPtr, value);
    return ret;
  }

  public int LastIndexOf(short value) {
    int ret = geoengine_corePINVOKE.short_vector_LastIndexOf(swigCPtr, value);
    return ret;
  }

  public bool Remove(short value) {
    bool ret = geoengine_corePINVOKE.short_vector_Remove(swigCPtr, value);
    return ret;
  }

}

}
