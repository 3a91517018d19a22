/*
 * Wraps one Short_Array behind ILockableShortArray, either adopting an existing one or building it
 * from a length, a managed Array, or a byte buffer with a length. Lock gives back that instance
 * whatever the LockMode, Unlock is empty, and Length and Dispose forward to it.
 */
using UnmngdMem.LockableMemory;
using System;

namespace UnmngdMem.LockableMemory.ShortArray
{
    [Serializable()]
    class MemoryMappedLockableShortArray : ILockableShortArray
    {
        Short_Array _shortArray;

        private MemoryMappedLockableShortArray()
        {
        }

        internal MemoryMappedLockableShortArray(Short_Array array)
        {
            _shortArray = array;
        }

        internal MemoryMappedLockableShortArray(Int32 Length)
        {
            _shortArray = new Short_Array(Length);
        }

        internal MemoryMappedLockableShortArray(Array array)
        {
            _shortArray = new Short_Array(array);
        }

        internal MemoryMappedLockableShortArray(Byte[] array, Int32 Length)
        {
            _shortArray = new Short_Array(array, Length);
        }

        ~MemoryMappedLockableShortArray()
        {
            Dispose();
        }

        #region ILockableShortArray Members

        public Short_Array Lock(LockMode mode)
        {
            return _shortArray;
        }

        /// <summary>
        /// Nothing is written back here because Lock handed out the wrapped instance itself, so
        /// changes made through it are already in place.
        /// </summary>
        public void Unlock(ref Short_Array array)
        {
            // Nothing
        }

        public Int32 Length { get { return _shortArray.Length; } }

        public void Dispose()
        {
            _shortArray.Dispose();
        }

        #endregion
    }
}
