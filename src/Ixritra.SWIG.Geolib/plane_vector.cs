/*
 * Presents a native vector of plane_info as a managed list-like collection. Indexing, counting,
 * ranges, inserts and removals all forward to geolibPINVOKE on the stored handle, and most of
 * these calls rethrow a pending native error afterwards. Elements read through the indexer are
 * non-owning wrappers over items still held by the vector, while CopyTo fills arrays with owning
 * wrappers from getitemcopy. The nested enumerator records Count when it is created, reads each
 * element through the indexer, and stops as soon as the size differs. Vectors from GetRange,
 * Repeat and the public constructors own their native storage.
 */
namespace Ixritra.SWIG.Geolib {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

    public class plane_vector : IDisposable, IEnumerable<plane_info>, IEnumerable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        /// <summary>
        /// Wraps an existing native vector. Pass true only when this wrapper should delete it.
        /// </summary>
        public plane_vector(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(plane_vector obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~plane_vector() {
            Dispose();
        }

        /// <summary>
        /// The ownership flag is cleared before the delete and the handle zeroed afterwards, so a
        /// later call or the finalizer does nothing.
        /// </summary>
        public virtual void Dispose() {
          lock(this) {
            if (swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                geolibPINVOKE.delete_plane_vector(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
          }
        }

        /// <summary>
        /// Starts from an empty native vector and appends each item in order. The foreach casts
        /// every element to plane_info, so an item of another type throws InvalidCastException
        /// partway through, and the items before it stay added.
        /// </summary>
        public plane_vector(System.Collections.ICollection c) : this() {
            if (c == null)
                throw new ArgumentNullException("c");
            foreach (plane_info element in c) {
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
        /// Reads return non-owning wrappers, so disposing one neither removes nor deletes the
        /// stored element. Writes pass the element's handle to setitem.
        /// </summary>
        public plane_info this[int index]  {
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
                // value is an int and size() a uint, so both widen to long. With Count 5, setting
                // 3 or -1 throws, while setting 10 reserves room for 10.
                if (value < size())
                    throw new ArgumentOutOfRangeException("Capacity");
                reserve((uint)value);
            }
        }

        public int Count {
            get {
                // Narrowing cast of the native unsigned size.
                return (int)size();
            }
        }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(plane_info[] array) 
    {
      // Copies the whole vector to the start of the array.
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(plane_info[] array, int arrayIndex) 
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    public void CopyTo(int index, plane_info[] array, int arrayIndex, int count)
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
      // With Count 4, index 1 and count 3 sum to 4 and pass, while count 4 sums to 5 and throws.
      // The array side is checked the same way against its Length.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Each slot gets an owning wrapper from getitemcopy, unlike the non-owning ones the indexer
      // returns.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    System.Collections.Generic.IEnumerator<plane_info>
        System.Collections.Generic.IEnumerable<plane_info>.GetEnumerator() {
            return new plane_vectorEnumerator(this);
        }

    System.Collections.IEnumerator IEnumerable.GetEnumerator() {
      return new plane_vectorEnumerator(this);
    }

    /// <summary>
    /// The public form returns the concrete enumerator type, which foreach uses directly instead of
    /// the interface versions above.
    /// </summary>
    public plane_vectorEnumerator GetEnumerator() {
      return new plane_vectorEnumerator(this);
    }
  
    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class plane_vectorEnumerator : System.Collections.Generic.IEnumerator<plane_info>,
    System.IDisposable
    , System.Collections.IEnumerator
     {
      /// <summary>
      /// The vector being walked. Each step reads it again for its current Count and element.
      /// </summary>
      private plane_vector collectionRef;
      /// <summary>
      /// -1 before the first MoveNext and after Reset or Dispose.
      /// </summary>
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Count captured at construction. Any later difference ends the enumeration.
      /// </summary>
      private int currentSize;

      public plane_vectorEnumerator(plane_vector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public plane_info Current {
        get {
          // Checked in order: not started, past the end, and then a cleared element, which
          // MoveNext leaves behind when it refuses to advance.
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (plane_info)currentObject;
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
        // Advances only while a next index exists and the size still equals the recorded count.
        // For example, with a recorded 3, an Add makes Count 4, so the next call returns false and
        // clears currentObject even though index+1 is below 4.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // The indexer returns a non-owning wrapper over the vector's own item.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        // The position is cleared before the size check, so even when this throws the enumerator
        // is back before the first element.
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }
      /// <summary>
      /// Only resets the position and leaves the vector untouched.
      /// </summary>
      public void Dispose() {
          currentIndex = -1;
          currentObject = null;
      }
    }

        public void Clear() {
      geolibPINVOKE.plane_vector_Clear(swigCPtr);
    }

        public void Add(plane_info x) {
      // A null element goes to native code as a zero pointer, and a native error is rethrown
      // afterwards.
      geolibPINVOKE.plane_vector_Add(swigCPtr, plane_info.getCPtr(x));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Raw native size, kept private behind Count and the Capacity check.
        /// </summary>
        private uint size() {
      uint ret = geolibPINVOKE.plane_vector_size(swigCPtr);
      return ret;
    }

        private uint capacity() {
      uint ret = geolibPINVOKE.plane_vector_capacity(swigCPtr);
      return ret;
    }

        private void reserve(uint n) {
      geolibPINVOKE.plane_vector_reserve(swigCPtr, n);
    }

        /// <summary>
        /// Empty native vector that this wrapper owns, and the starting point for the ICollection
        /// constructor.
        /// </summary>
        public plane_vector() : this(geolibPINVOKE.new_plane_vector__SWIG_0(), true) {
    }

        /// <summary>
        /// The native side builds an owned vector from other. A null other is passed as a zero
        /// pointer, and any native error is rethrown after the pointer has been wrapped.
        /// </summary>
        public plane_vector(plane_vector other) : this(geolibPINVOKE.new_plane_vector__SWIG_1(plane_vector.getCPtr(other)), true) {
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        public plane_vector(int capacity) : this(geolibPINVOKE.new_plane_vector__SWIG_2(capacity), true) {
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        private plane_info getitemcopy(int index) {
      // true: the wrapper owns the returned native object and deletes it on Dispose or
      // finalization.
      plane_info ret = new plane_info(geolibPINVOKE.plane_vector_getitemcopy(swigCPtr, index), true);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        private plane_info getitem(int index) {
      // false: the wrapper points at the vector's item and never deletes it.
      plane_info ret = new plane_info(geolibPINVOKE.plane_vector_getitem(swigCPtr, index), false);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        private void setitem(int index, plane_info val) {
      geolibPINVOKE.plane_vector_setitem(swigCPtr, index, plane_info.getCPtr(val));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        public void AddRange(plane_vector values) {
      geolibPINVOKE.plane_vector_AddRange(swigCPtr, plane_vector.getCPtr(values));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        public plane_vector GetRange(int index, int count) {
      IntPtr cPtr = geolibPINVOKE.plane_vector_GetRange(swigCPtr, index, count);
      // The caller owns the new vector, and a zero pointer yields null. A pending native error is
      // still raised after the wrapping.
      plane_vector ret = (cPtr == IntPtr.Zero) ? null : new plane_vector(cPtr, true);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public void Insert(int index, plane_info x) {
      geolibPINVOKE.plane_vector_Insert(swigCPtr, index, plane_info.getCPtr(x));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        public void InsertRange(int index, plane_vector values) {
      geolibPINVOKE.plane_vector_InsertRange(swigCPtr, index, plane_vector.getCPtr(values));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        public void RemoveAt(int index) {
      geolibPINVOKE.plane_vector_RemoveAt(swigCPtr, index);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        public void RemoveRange(int index, int count) {
      geolibPINVOKE.plane_vector_RemoveRange(swigCPtr, index, count);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Static: asks native code for a new owned vector built from value and count, and returns
        /// null when the pointer is zero.
        /// </summary>
        public static plane_vector Repeat(plane_info value, int count) {
      IntPtr cPtr = geolibPINVOKE.plane_vector_Repeat(plane_info.getCPtr(value), count);
      plane_vector ret = (cPtr == IntPtr.Zero) ? null : new plane_vector(cPtr, true);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public void Reverse() {
      geolibPINVOKE.plane_vector_Reverse__SWIG_0(swigCPtr);
    }

        public void Reverse(int index, int count) {
      geolibPINVOKE.plane_vector_Reverse__SWIG_1(swigCPtr, index, count);
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

        public void SetRange(int index, plane_vector values) {
      geolibPINVOKE.plane_vector_SetRange(swigCPtr, index, plane_vector.getCPtr(values));
      if (geolibPINVOKE.SWIGPendingException.Pending) throw geolibPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
