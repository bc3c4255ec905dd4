/*
 * Exposes a native vector of IPG objects as a .NET IList<IPG>, forwarding every operation through
 * geoengine_corePINVOKE on the pointer held in swigCPtr. Calls that take an index, a count or
 * another vector check SWIGPendingException after the native call and rethrow any exception the
 * native side recorded. Element proxies handed out do not own their native objects. Vectors
 * returned by GetRange and Repeat own their new native storage and free it on Dispose. The nested
 * enumerator records Count when it is created and stops advancing once the native size differs
 * from that value.
 */
namespace Ixritra.Engine.Core.SWIG {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class VectorOfIPGs : IDisposable, System.Collections.Generic.IList<IPG> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public VectorOfIPGs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null vector maps to a zero handle, which lets AddRange, InsertRange, SetRange and the copy
  /// constructor forward null to native code.
  /// </summary>
  public static HandleRef getCPtr(VectorOfIPGs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorOfIPGs() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps concurrent Dispose calls from interleaving. swigCMemOwn is cleared before
  /// delete_VectorOfIPGs, so the native vector is deleted at most once, even when the finalizer
  /// runs after an explicit call.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          geoengine_corePINVOKE.delete_VectorOfIPGs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Null is rejected up front. The foreach then casts each element to IPG and appends it with one
  /// native Add at a time, so a non-IPG element throws InvalidCastException after the earlier
  /// elements are already added.
  /// </summary>
  public VectorOfIPGs(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (IPG element in c) {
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
  /// Both directions go through getitem and setitem, so an error the native side records for the
  /// index surfaces here as a managed exception.
  /// </summary>
  public IPG this[int index]  {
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
      // Comparing an int with a uint widens both to long, so -1 is below any size and throws
      // before the (uint) cast; with size 5, a value of 3 throws, while 8 calls reserve(8).
      if (value < size())
        throw new System.ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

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

  public void CopyTo(IPG[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(IPG[] array, int arrayIndex)
  {
    // Copies all Count elements starting at array[arrayIndex], so array needs at least arrayIndex
    // + Count slots.
    CopyTo(0, array, arrayIndex, this.Count);
  }

  public void CopyTo(int index, IPG[] array, int arrayIndex, int count)
  {
    // Every check runs before any element is read, so a rejected call writes nothing. With Count
    // 5, index 2 and count 4 fail because 2+4 > 5, while index 2 and count 3 copy elements 2, 3
    // and 4 into array[arrayIndex] onward.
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

    System.Collections.Generic.IEnumerator<IPG> System.Collections.Generic.IEnumerable<IPG>.GetEnumerator()
    {
      return new VectorOfIPGsEnumerator(this);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return new VectorOfIPGsEnumerator(this);
    }

    /// <summary>
    /// foreach on a VectorOfIPGs binds to this public typed overload. Both interface versions
    /// return the same enumerator type.
    /// </summary>
    public VectorOfIPGsEnumerator GetEnumerator()
    {
      return new VectorOfIPGsEnumerator(this);
    }

    public sealed class VectorOfIPGsEnumerator : System.Collections.Generic.IEnumerator<IPG> 
    {
        private VectorOfIPGs collectionRef;
        private int currentIndex;
        /// <summary>
        /// Holds the element read by the last successful MoveNext. It is null after a failed move,
        /// a Reset or a Dispose, and Current then throws.
        /// </summary>
        private object currentObject;
        private int currentSize;

        public VectorOfIPGsEnumerator(VectorOfIPGs collection) 
        {
            collectionRef = collection;
            currentIndex = -1;
            currentObject = null;
            // Count captured at creation; MoveNext and Reset compare the live size against it to
            // detect a resize.
            currentSize = collectionRef.Count;
        }

        // Type-safe iterator Current
        public IPG Current 
        {
            get 
            {
                if (currentIndex == -1)
                    throw new System.InvalidOperationException("Enumeration not started.");
                if (currentIndex > currentSize - 1)
                    throw new System.InvalidOperationException("Enumeration finished.");
                if (currentObject == null)
                    throw new System.InvalidOperationException("Collection modified.");
                return (IPG)currentObject;
            }
        }

        // Type-unsafe IEnumerator.Current
        object System.Collections.IEnumerator.Current 
        {
            get 
            {
                return Current;
            }
        }

        public bool MoveNext() 
        {
            int size = collectionRef.Count;
            // A move succeeds only while the next index is below the live Count and that Count
            // still equals the snapshot. With 3 elements the calls return true three times and
            // then false; if an Add raises Count to 4 midway, the next call returns false.
            bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
            if (moveOkay) 
            {
                currentIndex++;
                // Reads through the indexer, so this is a native getitem call that can rethrow a
                // pending native exception.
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
            // The enumerator is rewound before the size check, so even when Reset throws on a
            // resized vector it is already back at its start state.
            currentIndex = -1;
            currentObject = null;
            if (collectionRef.Count != currentSize) 
            {
                throw new System.InvalidOperationException("Collection modified.");
            }
        }

        //IDisposable
        public void Dispose()
        {
            currentIndex = -1;
            currentObject = null;
        }
    }

    private uint size() {
    uint ret = geoengine_corePINVOKE.VectorOfIPGs_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = geoengine_corePINVOKE.VectorOfIPGs_capacity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Reached only from the Capacity setter, after the value has been checked against size().
  /// </summary>
  private void reserve(uint n) {
    geoengine_corePINVOKE.VectorOfIPGs_reserve(swigCPtr, n);
  }

  public VectorOfIPGs() : this(geoengine_corePINVOKE.new_VectorOfIPGs__SWIG_0(), true) {
  }

  /// <summary>
  /// The result always owns its new native vector (cMemoryOwn true), whatever the ownership of
  /// other.
  /// </summary>
  public VectorOfIPGs(VectorOfIPGs other) : this(geoengine_corePINVOKE.new_VectorOfIPGs__SWIG_1(VectorOfIPGs.getCPtr(other)), true) {
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorOfIPGs(int capacity) : this(geoengine_corePINVOKE.new_VectorOfIPGs__SWIG_2(capacity), true) {
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    geoengine_corePINVOKE.VectorOfIPGs_Clear(swigCPtr);
  }

  public void Add(IPG x) {
    geoengine_corePINVOKE.VectorOfIPGs_Add(swigCPtr, IPG.getCPtr(x));
  }

  private IPG getitemcopy(int index) {
    IntPtr cPtr = geoengine_corePINVOKE.VectorOfIPGs_getitemcopy(swigCPtr, index);
    // A zero pointer yields null; any other pointer gets a proxy that does not own it.
    IPG ret = (cPtr == IntPtr.Zero) ? null : new IPG(cPtr, false);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private IPG getitem(int index) {
    IntPtr cPtr = geoengine_corePINVOKE.VectorOfIPGs_getitem(swigCPtr, index);
    IPG ret = (cPtr == IntPtr.Zero) ? null : new IPG(cPtr, false);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, IPG val) {
    geoengine_corePINVOKE.VectorOfIPGs_setitem(swigCPtr, index, IPG.getCPtr(val));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(VectorOfIPGs values) {
    geoengine_corePINVOKE.VectorOfIPGs_AddRange(swigCPtr, VectorOfIPGs.getCPtr(values));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorOfIPGs GetRange(int index, int count) {
    IntPtr cPtr = geoengine_corePINVOKE.VectorOfIPGs_GetRange(swigCPtr, index, count);
    // The returned vector owns its native storage, so its Dispose frees it; a zero pointer gives
    // null.
    VectorOfIPGs ret = (cPtr == IntPtr.Zero) ? null : new VectorOfIPGs(cPtr, true);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, IPG x) {
    geoengine_corePINVOKE.VectorOfIPGs_Insert(swigCPtr, index, IPG.getCPtr(x));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, VectorOfIPGs values) {
    geoengine_corePINVOKE.VectorOfIPGs_InsertRange(swigCPtr, index, VectorOfIPGs.getCPtr(values));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    geoengine_corePINVOKE.VectorOfIPGs_RemoveAt(swigCPtr, index);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    geoengine_corePINVOKE.VectorOfIPGs_RemoveRange(swigCPtr, index, count);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public static VectorOfIPGs Repeat(IPG value, int count) {
    IntPtr cPtr = geoengine_corePINVOKE.VectorOfIPGs_Repeat(IPG.getCPtr(value), count);
    VectorOfIPGs ret = (cPtr == IntPtr.Zero) ? null : new VectorOfIPGs(cPtr, true);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    geoengine_corePINVOKE.VectorOfIPGs_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    geoengine_corePINVOKE.VectorOfIPGs_Reverse__SWIG_1(swigCPtr, index, count);
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, VectorOfIPGs values) {
    geoengine_corePINVOKE.VectorOfIPGs_SetRange(swigCPtr, index, VectorOfIPGs.getCPtr(values));
    if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove pass only the element's native handle, and native
  /// code performs the search; none of them checks for a pending exception.
  /// </summary>
  public bool Contains(IPG value) {
    bool ret = geoengine_corePINVOKE.VectorOfIPGs_Contains(swigCPtr, IPG.getCPtr(value));
    return ret;
  }

  public int IndexOf(IPG value) {
    int ret = geoengine_corePINVOKE.VectorOfIPGs_IndexOf(swigCPtr, IPG.getCPtr(value));
    return ret;
  }

  public int LastIndexOf(IPG value) {
    int ret = geoengine_corePINVOKE.VectorOfIPGs_LastIndexOf(swigCPtr, IPG.getCPtr(value));
    return ret;
  }

  public bool Remove(IPG value) {
    bool ret = geoengine_corePINVOKE.VectorOfIPGs_Remove(swigCPtr, IPG.getCPtr(value));
    return ret;
  }

}

}
