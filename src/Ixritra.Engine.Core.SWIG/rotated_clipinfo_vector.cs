/*
 * Presents a native vector of clip-info records as a .NET collection, forwarding every count,
 * index, insert, remove and range operation to geoengine_corePINVOKE through the pointer in
 * swigCPtr. Calls that take an index, a range or an element check for and rethrow any exception
 * the native side left pending. Elements come back in two forms: the indexer wraps the pointer the
 * native getter returns without owning it, while CopyTo takes owning wrappers from getitemcopy.
 * The nested enumerator records the count when it is created and stops once the live count
 * differs. GetRange and Repeat return new owning vectors, and Dispose deletes the native vector
 * only when this wrapper owns it.
 */
namespace Ixritra.Engine.Core.SWIG {

    using System;
    using System.Runtime.InteropServices;

    public class rotated_clipinfo_vector : IDisposable, global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<rotated_clip_info> {
        private HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper must delete the native vector; cleared before the delete so
        /// it runs at most once.
        /// </summary>
        protected bool swigCMemOwn;

        public rotated_clipinfo_vector(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(rotated_clipinfo_vector obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~rotated_clipinfo_vector() {
            Dispose();
        }

        public virtual void Dispose() {
            lock (this) {
                // A zero handle means already disposed, so repeated calls skip native work.
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        geoengine_corePINVOKE.delete_rotated_clipinfo_vector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // Runs whether or not anything was freed, so the finalizer is dropped once Dispose
                // has been called.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Starts from an empty owning vector and appends the elements of c in order; foreach casts
        /// each to rotated_clip_info, so any other element type throws InvalidCastException partway
        /// through.
        /// </summary>
        public rotated_clipinfo_vector(global::System.Collections.ICollection c) : this() {
            if (c == null)
                throw new ArgumentNullException("c");
            foreach (rotated_clip_info element in c) {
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
        /// Reads wrap the native element pointer with ownership false, so disposing the result
        /// frees nothing; writes pass the value's pointer, and a null value is sent as a zero
        /// handle.
        /// </summary>
        public rotated_clip_info this[int index] {
            get {
                return getitem(index);
            }
            set {
                setitem(index, value);
            }
        }

        /// <summary>
        /// Setting below the current count throws; otherwise reserve is asked for that many slots.
        /// Example: with Count 3, Capacity = 10 reserves 10 and Capacity = 2 throws. A negative
        /// value compares as signed against the count and also throws.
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
        /// Each read asks the native side for its size, which is how the enumerator notices
        /// additions and removals.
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

        public void CopyTo(rotated_clip_info[] array) {
            CopyTo(0, array, 0, this.Count);
        }

        /// <summary>
        /// Copies the whole vector, so array needs at least arrayIndex + Count slots or
        /// ArgumentException is thrown.
        /// </summary>
        public void CopyTo(rotated_clip_info[] array, int arrayIndex) {
            CopyTo(0, array, arrayIndex, this.Count);
        }

        /// <summary>
        /// All arguments are validated before the first element is written. Example: Count 5, index
        /// 1, count 3, arrayIndex 0 fills array[0..2] with elements 1 to 3; index 3 with count 3
        /// throws because 3 + 3 &gt; 5.
        /// </summary>
        public void CopyTo(int index, rotated_clip_info[] array, int arrayIndex, int count) {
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
            if (index + count > this.Count || arrayIndex + count > array.Length)
                throw new ArgumentException("Number of elements to copy is too large.");
            // getitemcopy returns owning wrappers, so each array slot holds a wrapper the caller
            // is responsible for disposing.
            for (int i = 0; i < count; i++)
                array.SetValue(getitemcopy(index + i), arrayIndex + i);
        }

        global::System.Collections.Generic.IEnumerator<rotated_clip_info> global::System.Collections.Generic.IEnumerable<rotated_clip_info>.GetEnumerator() {
            return new rotated_clipinfo_vectorEnumerator(this);
        }

        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
            return new rotated_clipinfo_vectorEnumerator(this);
        }

        /// <summary>
        /// Lets foreach bind to the concrete enumerator; the two interface versions above return
        /// the same type.
        /// </summary>
        public rotated_clipinfo_vectorEnumerator GetEnumerator() {
            return new rotated_clipinfo_vectorEnumerator(this);
        }

        /// <summary>
        /// Walks the vector by index through the indexer, so every Current is a non-owning wrapper;
        /// currentSize holds the count seen at creation.
        /// </summary>
        public sealed class rotated_clipinfo_vectorEnumerator : global::System.Collections.IEnumerator, global::System.Collections.Generic.IEnumerator<rotated_clip_info> {
            private rotated_clipinfo_vector collectionRef;
            private int currentIndex;
            private object currentObject;
            private int currentSize;

            public rotated_clipinfo_vectorEnumerator(rotated_clipinfo_vector collection) {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
                currentSize = collectionRef.Count;
            }

            /// <summary>
            /// Checks run in order: index -1 means MoveNext has not been called yet. After any
            /// MoveNext that returned false currentObject is null, so this reports "Collection
            /// modified." whenever the index stayed in range.
            /// </summary>
            public rotated_clip_info Current {
                get {
                    if (currentIndex == -1)
                        throw new InvalidOperationException("Enumeration not started.");
                    if (currentIndex > currentSize - 1)
                        throw new InvalidOperationException("Enumeration finished.");
                    if (currentObject == null)
                        throw new InvalidOperationException("Collection modified.");
                    return (rotated_clip_info)currentObject;
                }
            }

            object global::System.Collections.IEnumerator.Current {
                get {
                    return Current;
                }
            }

            /// <summary>
            /// Advances only while the next index is below the live count and that count still
            /// equals the recorded one. Example: recorded count 2 and index 1 gives 1 + 1 &lt; 2
            /// false, so it returns false; if an element had been added (count 3), it would also
            /// return false.
            /// </summary>
            public bool MoveNext() {
                int size = collectionRef.Count;
                bool moveOkay = (currentIndex + 1 < size) && (size == currentSize);
                if (moveOkay) {
                    currentIndex++;
                    currentObject = collectionRef[currentIndex];
                } else {
                    currentObject = null;
                }
                return moveOkay;
            }

            /// <summary>
            /// Rewinds before checking, so the enumerator is back at the start even when it throws
            /// for a changed count.
            /// </summary>
            public void Reset() {
                currentIndex = -1;
                currentObject = null;
                if (collectionRef.Count != currentSize) {
                    throw new InvalidOperationException("Collection modified.");
                }
            }

            /// <summary>
            /// Only rewinds; the enumerator owns no native memory.
            /// </summary>
            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }
        }

        public void Clear() {
            geoengine_corePINVOKE.rotated_clipinfo_vector_Clear(swigCPtr);
        }

        public void Add(rotated_clip_info x) {
            // The element's pointer is passed, with null turned into a zero handle by getCPtr, and
            // a pending native exception is rethrown.
            geoengine_corePINVOKE.rotated_clipinfo_vector_Add(swigCPtr, rotated_clip_info.getCPtr(x));
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }

        private uint size() {
            uint ret = geoengine_corePINVOKE.rotated_clipinfo_vector_size(swigCPtr);
            return ret;
        }

        private uint capacity() {
            uint ret = geoengine_corePINVOKE.rotated_clipinfo_vector_capacity(swigCPtr);
            return ret;
        }

        private void reserve(uint n) {
            geoengine_corePINVOKE.rotated_clipinfo_vector_reserve(swigCPtr, n);
        }

        public rotated_clipinfo_vector() : this(geoengine_corePINVOKE.new_rotated_clipinfo_vector__SWIG_0(), true) {
        }

        /// <summary>
        /// Builds a new owning native vector from other's pointer; a null other is passed as a zero
        /// handle.
        /// </summary>
        public rotated_clipinfo_vector(rotated_clipinfo_vector other) : this(geoengine_corePINVOKE.new_rotated_clipinfo_vector__SWIG_1(rotated_clipinfo_vector.getCPtr(other)), true) {
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }

        public rotated_clipinfo_vector(int capacity) : this(geoengine_corePINVOKE.new_rotated_clipinfo_vector__SWIG_2(capacity), true) {
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }

        private rotated_clip_info getitemcopy(int index) {
            // Owning wrapper: disposing it deletes the native record that was returned.
            rotated_clip_info ret = new rotated_clip_info(geoengine_corePINVOKE.rotated_clipinfo_vector_getitemcopy(swigCPtr, index), true);
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private rotated_clip_info getitem(int index) {
            // Non-owning wrapper around the native element pointer; disposing it only clears its
            // handle.
            rotated_clip_info ret = new rotated_clip_info(geoengine_corePINVOKE.rotated_clipinfo_vector_getitem(swigCPtr, index), false);
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void setitem(int index, rotated_clip_info val) {
            geoengine_corePINVOKE.rotated_clipinfo_vector_setitem(swigCPtr, index, rotated_clip_info.getCPtr(val));
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }

        public void AddRange(rotated_clipinfo_vector values) {
            geoengine_corePINVOKE.rotated_clipinfo_vector_AddRange(swigCPtr, rotated_clipinfo_vector.getCPtr(values));
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }

        public rotated_clipinfo_vector GetRange(int index, int count) {
            // A zero pointer from native code becomes null instead of a wrapper; any other result
            // is a new vector owned by the returned wrapper, separate from this one.
            IntPtr cPtr = geoengine_corePINVOKE.rotated_clipinfo_vector_GetRange(swigCPtr, index, count);
            rotated_clipinfo_vector ret = (cPtr == IntPtr.Zero) ? null : new rotated_clipinfo_vector(cPtr, true);
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Insert(int index, rotated_clip_info x) {
            geoengine_corePINVOKE.rotated_clipinfo_vector_Insert(swigCPtr, index, rotated_clip_info.getCPtr(x));
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }

        public void InsertRange(int index, rotated_clipinfo_vector values) {
            geoengine_corePINVOKE.rotated_clipinfo_vector_InsertRange(swigCPtr, index, rotated_clipinfo_vector.getCPtr(values));
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveAt(int index) {
            geoengine_corePINVOKE.rotated_clipinfo_vector_RemoveAt(swigCPtr, index);
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveRange(int index, int count) {
            geoengine_corePINVOKE.rotated_clipinfo_vector_RemoveRange(swigCPtr, index, count);
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }

        public static rotated_clipinfo_vector Repeat(rotated_clip_info value, int count) {
            // Static: takes only value's pointer, null passed as a zero handle, and count; the
            // result is owned like GetRange's.
            IntPtr cPtr = geoengine_corePINVOKE.rotated_clipinfo_vector_Repeat(rotated_clip_info.getCPtr(value), count);
            rotated_clipinfo_vector ret = (cPtr == IntPtr.Zero) ? null : new rotated_clipinfo_vector(cPtr, true);
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Reverse() {
            geoengine_corePINVOKE.rotated_clipinfo_vector_Reverse__SWIG_0(swigCPtr);
        }

        public void Reverse(int index, int count) {
            geoengine_corePINVOKE.rotated_clipinfo_vector_Reverse__SWIG_1(swigCPtr, index, count);
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }

        public void SetRange(int index, rotated_clipinfo_vector values) {
            geoengine_corePINVOKE.rotated_clipinfo_vector_SetRange(swigCPtr, index, rotated_clipinfo_vector.getCPtr(values));
            if (geoengine_corePINVOKE.SWIGPendingException.Pending) throw geoengine_corePINVOKE.SWIGPendingException.Retrieve();
        }
    }
}
