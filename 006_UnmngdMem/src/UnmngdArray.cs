/*
 * Base for arrays kept in unmanaged heap memory. It owns the pointer and element count, allocates
 * with Marshal.AllocHGlobal while reporting the bytes to the GC, and frees them in Dispose or the
 * finalizer. Subclasses supply New, Clear, the two Copy methods, ToManagedArray and SizeofElement,
 * building on the memcpy and memset imports from the C runtime. Serialization goes through a
 * managed copy: GetObjectData stores ToManagedArray under one name, and Deserialize reads it back,
 * sizes the buffer with New and fills it with Copy.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace UnmngdMem
{
    public abstract class UnmngdArray : IUnmngdArray
    {
        protected const String _ArrayName = "array";

        /// <summary>
        /// Zero while no buffer is held; _ArrayLen counts elements, not bytes.
        /// </summary>
        protected IntPtr _ArrayPtr = IntPtr.Zero;
        protected int _ArrayLen;

        protected UnmngdArray()
        {
        }

        public int Length
        {
            get
            {
                return _ArrayLen;
            }
        }

        public long lPtr
        {
            get
            {
                return ((IntPtr)_ArrayPtr).ToInt64();
            }
        }

        public IntPtr Ptr
        {
            get
            {
                return _ArrayPtr;
            }
        }

        /// <summary>
        /// The counts passed to memcpy and memset are in bytes, so callers must scale by the
        /// element size.
        /// </summary>
        [DllImport("msvcrt.dll")]
        protected static extern IntPtr memcpy(IntPtr dest, IntPtr src, int count);

        [DllImport("msvcrt.dll")]
        protected static extern void memset(IntPtr dest, int c, int count);

        /// <summary>
        /// Whether length elements of this array, written from destinationIndex on, reach past the
        /// destination's buffer in bytes; the typed copies write this array's element size
        /// whatever the destination's type.
        /// </summary>
        protected bool OverrunsDestination(IUnmngdArray destination, int destinationIndex, int length)
        {
            // Both sides are widened to long before multiplying so large sizes can't overflow int.
            // A double source writing 3 elements at index 2 into a 6-int destination needs 5 × 8 =
            // 40 bytes against 24, so it overruns.
            return (long)(destinationIndex + length) * SizeofElement > (long)destination.Length * destination.SizeofElement;
        }

        public void CopyTo(IUnmngdArray destination)
        {
            if (destination == null)
                throw new NullReferenceException();
            // Copies the common prefix: a 10-element array into a 4-element destination copies 4
            // elements, starting at index 0 on both sides.
            Copy(0, destination, 0, Math.Min(Length, destination.Length));
        }

        ~UnmngdArray()
        {
            Dispose();
        }

        protected IntPtr Allocate(int length)
        {
            bool bAllocErr = false;
            IntPtr ptr = IntPtr.Zero;
            try
            {
                // On OutOfMemoryException a full collection runs and the allocation is tried once
                // more; a second failure propagates to the caller.
                ptr = Marshal.AllocHGlobal(length);

            }
            catch (System.OutOfMemoryException)
            {
                GC.Collect();
                bAllocErr = true;
            }

            if (bAllocErr)
                ptr = Marshal.AllocHGlobal(length);
            // Records the bytes as GC memory pressure. Dispose removes _ArrayLen × SizeofElement,
            // which equals this amount when a subclass allocates that many bytes.
            GC.AddMemoryPressure(length);
            return ptr;
        }

        public virtual void Dispose()
        {
            // A second call finds _ArrayPtr zero and skips the free, so Dispose can run more than
            // once.
            if (_ArrayPtr != (IntPtr)0)
            {
                Marshal.FreeHGlobal(_ArrayPtr);
                // Removes the byte count, matching the amount Allocate added.
                GC.RemoveMemoryPressure((long)_ArrayLen * SizeofElement);
                _ArrayPtr = (IntPtr)0;
            }
            _ArrayLen = 0;
            // Stops the finalizer from calling Dispose again.
            GC.SuppressFinalize(this);
        }

        public static long GetlPtr(IUnmngdArray array)
        {
            // A null array gives 0, the same value an empty array's zero pointer gives.
            if (array == null)
                return 0;
            return (long)array.lPtr;
        }

        protected void Deserialize(SerializationInfo info, StreamingContext context)
        {
            Array ManaArray = (Array)info.GetValue(_ArrayName, typeof(Array));
            // New discards any buffer already held, and Copy then fills the new one from the
            // stored managed array.
            this.New(ManaArray.Length);
            this.Copy(ManaArray);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Stores a managed copy, so the serialized form holds the values rather than the
            // pointer.
            Array ManaArray = this.ToManagedArray();
            info.AddValue(_ArrayName, ManaArray, typeof(Array));
        }

        #region abstract methods

        public abstract void New(int Length);

        public abstract void Clear();

        public abstract void Copy(Array source);

        /// <summary>
        /// Copies the Array to a managed .NET Framework array
        /// </summary>
        public abstract Array ToManagedArray();

        /// <summary>
        /// Copies the specified portion of the Array to another IUnmngdArray
        /// </summary>
        public abstract void Copy(int sourceIndex, IUnmngdArray destination, int destinationIndex, int length);

        public abstract int SizeofElement { get; }
        #endregion
    }

}
