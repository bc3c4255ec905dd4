/*
 * Exposes a native vector of planegroup through a managed collection API. Each operation is a
 * geolibPINVOKE call on the stored handle, and most of them check for a recorded native error and
 * rethrow it. The indexer yields wrappers that do not own the items they point at, while CopyTo
 * writes owning wrappers obtained from getitemcopy. Enumeration goes through the nested
 * enumerator, which records the size at creation, reads items through the indexer and ends once
 * the size changes. Any vector this type constructs or returns from GetRange and Repeat owns its
 * native storage, which Dispose or the finalizer deletes.
 */
namespace Ixritra.SWIG.Geolib {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

    public class planegroup_vector : IDisposable, IEnumerable<planegroup>, IEnumerable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        /// <summary>
        /// Takes an existing native pointer. cMemoryOwn states whether Dispose should delete it.
        /// </summary>
        public planegroup_vector(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null vector maps to a zero handle, which is what native range calls receive for null
        /// arguments.
        /// </summary>
        public static HandleRef getCPtr(planegroup_vector obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~planegroup_vector() {
            Dispose();
        }

        /// <summary>
        /// Serialized by the lock: the delete happens only while the handle is nonzero and the flag
        /// set, and both are cleared so a second call is a no-op.
        /// </summary>
        public virtual void Dispose() {
          lock(this) {
            if (swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                geolibPINVOKE.delete_planegroup_vector(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
          }
        }

        /// <summary>
        /// Builds an empty owned vector and appends items one by one. Each item is cast to
        /// planegroup, so a mismatched item throws InvalidCastException and leaves the items before
        /// it in the vector.
        /// </summary>
        public planegroup_vector(System.Collections.ICollection c) : this() {
            if (c == null)
                throw new ArgumentNullException("c");
            foreach (planegroup element in c) {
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
        /// The getter wraps the stored item without ownership, so disposing the result leaves the
        /// vector unchanged. The setter passes the value's handle to setitem.
        /// </summary>
        public planegroup this[int index]  {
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
                // The int-to-uint comparison widens both to long, so any value below the current
                // count, including negatives, throws. With Count 2, setting 1 throws and setting 8
                // reserves room for 8.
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

    public void CopyTo(planegroup[] array) 
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(planegroup[] array, int arrayIndex) 
    {
      // Copies every element, starting at arrayIndex in the target.
      CopyTo(0, array, arrayIndex, this.Count);
    }

    public void CopyTo(int index, planegroup[] array, int arrayIndex, int count)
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
      // For example, with Count 3, index 2 and count 1 give 3 and pass, while count 2 gives 4 and
      // throws. arrayIndex+count is checked against array.Length the same way.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Owning wrappers from getitemcopy fill the array, so each slot deletes its own native
      // object when disposed or finalized.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    System.Collections.Generic.IEnumerator<planegroup>
        System.Collections.Generic.IEnumerable<planegroup>.GetEnumerator() {
            return new planegroup_vectorEnumerator(this);
        }

    System.Collections.IEnumerator IEnumerable.GetEnumerator() {
      return new planegroup_vectorEnumerator(this);
    }

    /// <summary>
    /// Returns the concrete enumerator type, which foreach picks up without going through the
    /// interface methods above.
    /// </summary>
    public planegroup_vectorEnumerator GetEnumerator() {
      return new planegroup_vectorEnumerator(this);
    }
  
    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class planegroup_vectorEnumerator : System.Collections.Generic.IEnumerator<planegroup>,
    System.IDisposable
    , System.Collections.IEnumerator
     {
      /// <summary>
      /// The vector being enumerated. Count and items are read from it on each step.
      /// </summary>
      private planegroup_vector collectionRef;
      /// <summary>
      /// Stays at -1 until the first successful MoveNext, and returns there on Reset or Dispose.
      /// </summary>
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Size taken when the enumerator was built and compared on every MoveNext and Reset.
      /// </summary>
      private int currentSize;

      public planegroup_vectorEnumerator(planegroup_vector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public planegroup Current {
        get {
          // The position checks come first. A null currentObject means MoveNext stopped because
          // the size changed or the end was reached.
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (planegroup)currentObject;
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
        // Both conditions must hold. For example, with a recorded 2, a RemoveAt makes Count 1, so
        // the next call returns false at once and nulls currentObject.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // Fetched through the indexer, so the wrapper does not own the item.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        // The position is reset first, so the enumerator is rewound even when the size mismatch
        // throws.
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }
      /// <summary>
      /// Clears the position only. The vector itself is not disposed.
      /// </summary>
      public void Dispose() {
          currentIndex = -1;
          currentObject = null;
      }
    }

        public void Clear() {
      geolibPINVOKE.planegroup_vector_Clear(swigCPtr);
    }

        public void Add(planegroup x) {
      // The item's handle is passed, and null becomes a zero pointer. A recorded native error is
      // then rethrown.
      geolibPINVOKE.planegroup_vector_Add(swigCPtr, planegroup.getCPtr(x));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Native unsigned size, exposed only through Count and the Capacity check.
        /// </summary>
        private uint size() {
      uint ret = geolibPINVOKE.planegroup_vector_size(swigCPtr);
      return ret;
    }

        /// <summary>
        /// Native capacity, read by the Capacity getter.
        /// </summary>
        private uint capacity() {
      uint ret = geolibPINVOKE.planegroup_vector_capacity(swigCPtr);
      return ret;
    }

        private void reserve(uint n) {
      geolibPINVOKE.planegroup_vector_reserve(swigCPtr, n);
    }

        /// <summary>
        /// New empty vector owned by this wrapper, also used by the ICollection constructor.
        /// </summary>
        public planegroup_vector() : this(geolibPINVOKE.new_planegroup_vector__SWIG_0(), true) {
    }

        /// <summary>
        /// Native code builds the new owned vector from other, and a null other is passed as a zero
        /// pointer. Errors surface after the wrapping.
        /// </summary>
        public planegroup_vector(planegroup_vector other) : this(geolibPINVOKE.new_planegroup_vector__SWIG_1(planegroup_vector.getCPtr(other)), true) {
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Creates an owned vector from the capacity argument and rethrows any native error.
        /// </summary>
        public planegroup_vector(int capacity) : this(geolibPINVOKE.new_planegroup_vector__SWIG_2(capacity), true) {
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        private planegroup getitemcopy(int index) {
      // Owning wrapper: its Dispose or finalizer deletes the returned native object.
      planegroup ret = new planegroup(geolibPINVOKE.planegroup_vector_getitemcopy(swigCPtr, index), true);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        private planegroup getitem(int index) {
      // Non-owning wrapper over the vector's stored item. It never deletes it.
      planegroup ret = new planegroup(geolibPINVOKE.planegroup_vector_getitem(swigCPtr, index), false);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        private void setitem(int index, planegroup val) {
      geolibPINVOKE.planegroup_vector_setitem(swigCPtr, index, planegroup.getCPtr(val));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        public void AddRange(planegroup_vector values) {
      geolibPINVOKE.planegroup_vector_AddRange(swigCPtr, planegroup_vector.getCPtr(values));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        public planegroup_vector GetRange(int index, int count) {
      IntPtr cPtr = geolibPINVOKE.planegroup_vector_GetRange(swigCPtr, index, count);
      // The result owns its native vector, or is null for a zero pointer. A recorded native error
      // is raised after the wrapping.
      planegroup_vector ret = (cPtr == IntPtr.Zero) ? null : new planegroup_vector(cPtr, true);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public void Insert(int index, planegroup x) {
      geolibPINVOKE.planegroup_vector_Insert(swigCPtr, index, planegroup.getCPtr(x));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        public void InsertRange(int index, planegroup_vector values) {
      geolibPINVOKE.planegroup_vector_InsertRange(swigCPtr, index, planegroup_vector.getCPtr(values));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        public void RemoveAt(int index) {
      geolibPINVOKE.planegroup_vector_RemoveAt(swigCPtr, index);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        public void RemoveRange(int index, int count) {
      geolibPINVOKE.planegroup_vector_RemoveRange(swigCPtr, index, count);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Static: builds an owned vector from value and count, returning null when native code
        /// gives a zero pointer.
        /// </summary>
        public static planegroup_vector Repeat(planegroup value, int count) {
      IntPtr cPtr = geolibPINVOKE.planegroup_vector_Repeat(planegroup.getCPtr(value), count);
      planegroup_vector ret = (cPtr == IntPtr.Zero) ? null : new planegroup_vector(cPtr, true);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public void Reverse() {
      geolibPINVOKE.planegroup_vector_Reverse__SWIG_0(swigCPtr);
    }

        public void Reverse(int index, int count) {
      geolibPINVOKE.planegroup_vector_Reverse__SWIG_1(swigCPtr, index, count);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        public void SetRange(int index, planegroup_vector values) {
      geolibPINVOKE.planegroup_vector_SetRange(swigCPtr, index, planegroup_vector.getCPtr(values));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
