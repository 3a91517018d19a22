/*
 * Presents a lockable byte store through the IByteArray interface, so callers can use it like a
 * plain array. Each data member first calls the inherited Lock() and then forwards to the
 * Byte_Array held in _Array. Length is answered by the lockable store itself, and SizeofElement is
 * a constant. New always throws, because the element count is fixed by the store passed to the
 * constructor. After deserialization a new lockable store is built from the restored array.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UnmngdMem;

namespace UnmngdMem.LockableMemory.ByteArray
{
    [Serializable]
    public class AutoLock_ByteArray : AutoLockArray<Byte_Array>, IByteArray
    {
        public AutoLock_ByteArray(ILockableByteArray lockableByteArray, LockMode mode)
            : base(lockableByteArray, mode)
        {
        }

        protected AutoLock_ByteArray(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Turns the array restored by the base deserialization constructor into a fresh
            // lockable store through LockableArrayUtility, then clears _Array so this wrapper no
            // longer holds that restored copy itself.
            _lockableArray = LockableArrayUtility.CreateByteArray(_Array);
            _Array         = null;
        }
        ~AutoLock_ByteArray()
        {
            // Runs Dispose from the finalizer for wrappers the caller never disposed.
            this.Dispose();
        }

        #region Method / Property

        public Byte Max
        {
            get
            {
                // Every data member calls Lock() before touching _Array, because _Array is used
                // only after that call.
                this.Lock();
                return _Array.Max;
            }
        }

        public Byte Min
        {
            get
            {
                this.Lock();
                return _Array.Min;
            }
        }

        public Double Average
        {
            get
            {
                this.Lock();
                return _Array.Average;
            }
        }
        #endregion


        #region IByteArray メンバ
        public Byte this[Int32 index]
        {
            get
            {
                this.Lock();
                return _Array[index];
            }

            set
            {
                this.Lock();
                _Array[index] = value;
            }
        }

        public Byte_Array Clone()
        {
            this.Lock();
            return _Array.Clone();
        }

        public void New(int Length)
        {
            // Resizing is refused; the length is set by the lockable store the wrapper was built
            // on.
            throw new Exception("The method is not supported.");
        }

        public void Clear()
        {
            this.Lock();
            _Array.Clear();
        }

        public void Copy(Array source)
        {
            this.Lock();
            _Array.Copy(source);
        }

        public void CopyTo(IUnmngdArray destination)
        {
            this.Lock();
            _Array.CopyTo(destination);
        }

        public void Copy(Int32 sourceIndex, IUnmngdArray destination, Int32 destinationIndex, Int32 length)
        {
            this.Lock();
            _Array.Copy(sourceIndex, destination, destinationIndex, length);
        }

        public Array ToManagedArray()
        {
            this.Lock();
            return _Array.ToManagedArray();
        }

        public int Length
        {
            get
            {
                // Reads the length from the lockable store without calling Lock() first.
                return _lockableArray.Length;
            }
        }

        public Int64 lPtr
        {
            get
            {
                this.Lock();
                return _Array.lPtr;
            }
        }

        public IntPtr Ptr
        {
            get
            {
                this.Lock();
                return _Array.Ptr;
            }
        }

        public int SizeofElement
        {
            // One byte per element, returned without locking.
            get { return sizeof(byte); }
        }
        #endregion
    }
}
