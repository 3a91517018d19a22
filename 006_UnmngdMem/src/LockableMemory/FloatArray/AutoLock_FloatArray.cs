/*
 * Gives IFloatArray access to a lockable float store while hiding the lock handling. Each element,
 * statistic, copy or pointer member calls the inherited Lock() and then works on the Float_Array
 * held in _Array. The length comes from the store without locking. New throws because the element
 * count belongs to the store. When deserialized, the wrapper builds a new store through
 * LockableArrayUtility from the array its base restores.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace UnmngdMem.LockableMemory.FloatArray
{
    [Serializable]
    public class AutoLock_FloatArray : AutoLockArray<Float_Array>, IFloatArray
    {
        public AutoLock_FloatArray(ILockableFloatArray lockableFloatArray, LockMode mode)
            : base(lockableFloatArray, mode)
        {
        }

        protected AutoLock_FloatArray(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Replaces the restored array with a new lockable store built from it, then clears
            // _Array.
            _lockableArray = LockableArrayUtility.CreateFloatArray(_Array);
            this._Array    = null;
        }
        ~AutoLock_FloatArray()
        {
            // Finalizer path: calls the same Dispose that callers use.
            Dispose();
        }

        #region Method / Property

        public float Max
        {
            get
            {
                // Lock() comes before every read or write of _Array in this wrapper.
                this.Lock();
                return _Array.Max;
            }
        }

        public float Min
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


        #region IFloatArray メンバ
        public float this[Int32 index]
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

        public Float_Array Clone()
        {
            this.Lock();
            return _Array.Clone();
        }

        public void New(int Length)
        {
            // Unsupported: the lockable store fixes the length when it is created.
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
                // Answered by the store itself, with no Lock() call.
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
                // Calls Lock() before returning _Array's pointer into unmanaged memory.
                return _Array.Ptr;
            }
        }

        public int SizeofElement
        {
            // Four bytes per float, a constant that needs no lock.
            get { return sizeof(float); }
        }
        #endregion
    }
}
