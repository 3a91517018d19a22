/*
 * Wraps a single Int_Array behind ILockableIntArray. Each constructor either builds that array or
 * adopts one. Lock hands back the same instance whatever the mode, Unlock does nothing, and Length
 * and Dispose forward to the wrapped array.
 */
using UnmngdMem.LockableMemory;
using System;

namespace UnmngdMem.LockableMemory.IntArray
{
    [Serializable()]
    class MemoryMappedLockableIntArray : ILockableIntArray
    {
        Int_Array _intArray;

        private MemoryMappedLockableIntArray()
        {
        }

        /// <summary>
        /// Adopts the given array instead of copying it, so disposing this wrapper also disposes
        /// the caller's array.
        /// </summary>
        internal MemoryMappedLockableIntArray(Int_Array array)
        {
            _intArray = array;
        }

        internal MemoryMappedLockableIntArray(Int32 Length)
        {
            _intArray = new Int_Array(Length);
        }

        internal MemoryMappedLockableIntArray(Array array)
        {
            _intArray = new Int_Array(array);
        }

        internal MemoryMappedLockableIntArray(Byte[] array, Int32 Length)
        {
            _intArray = new Int_Array(array, Length);
        }

        ~MemoryMappedLockableIntArray()
        {
            Dispose();
        }

        #region ILockableIntArray Members

        /// <summary>
        /// The mode is ignored, so every caller gets the same object and nothing here blocks
        /// concurrent holders.
        /// </summary>
        public Int_Array Lock(LockMode mode)
        {
            return _intArray;
        }

        public void Unlock(ref Int_Array array)
        {
            // Nothing
        }

        public Int32 Length { get { return _intArray.Length; } }

        public void Dispose()
        {
            _intArray.Dispose();
        }

        #endregion
    }
}
