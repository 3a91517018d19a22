/*
 * Wraps one Rgb_Array behind ILockableRgbArray. The constructors adopt an existing array, or build
 * one from a bit depth, width and height, optionally together with a managed Array. Lock returns
 * that same instance for any mode and Unlock has no work. Length, Width, Height, BitDepth and
 * Dispose all forward to the wrapped array.
 */
using UnmngdMem.LockableMemory;
using System;

namespace UnmngdMem.LockableMemory.RgbArray
{
    [Serializable()]
    class MemoryMappedLockableRgbArray : ILockableRgbArray
    {
        Rgb_Array _rgbArray;

        private MemoryMappedLockableRgbArray()
        {
        }

        internal MemoryMappedLockableRgbArray(Rgb_Array array)
        {
            _rgbArray = array;
        }

        internal MemoryMappedLockableRgbArray(Int32 BitDepth, Int32 Width, Int32 Height)
        {
            _rgbArray = new Rgb_Array(BitDepth, Width, Height);
        }

        internal MemoryMappedLockableRgbArray(Array array, Int32 BitDepth, Int32 Width, Int32 Height)
        {
            _rgbArray = new Rgb_Array(array, BitDepth, Width, Height);
        }

        /// <summary>
        /// The finalizer forwards to Dispose, so the wrapped array's Dispose still runs when no
        /// caller disposes this wrapper.
        /// </summary>
        ~MemoryMappedLockableRgbArray()
        {
            Dispose();
        }

        #region ILockableRgbArray Members

        public Rgb_Array Lock(LockMode mode)
        {
            return _rgbArray;
        }

        public void Unlock(ref Rgb_Array array)
        {
            // Nothing
        }

        public Int32 Length { get { return _rgbArray.Length; } }

        public Int32 Width { get { return _rgbArray.Width; } }

        public Int32 Height { get { return _rgbArray.Height; } }

        public Int32 BitDepth { get { return _rgbArray.BitDepth; } }

        public void Dispose()
        {
            _rgbArray.Dispose();
        }

        #endregion
    }
}
