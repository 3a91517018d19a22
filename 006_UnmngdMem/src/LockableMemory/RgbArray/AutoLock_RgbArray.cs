/*
 * Presents an ILockableRgbArray as an ordinary IRgbArray. Each member that touches pixel data
 * first calls the base class Lock() and then forwards to the Rgb_Array in _Array. Width, Height,
 * BitDepth and Length are read straight from the lockable store without locking. On
 * deserialization, the restored buffer is passed to LockableArrayUtility, which picks a new store
 * by pixel count, and the in-memory reference is dropped.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace UnmngdMem.LockableMemory.RgbArray
{
    /// <summary>
    /// ロックされるだけで実体を伴わない配列
    /// Lock()が呼ばれた時にメモリが生成される
    /// UnLock()が呼ばれた時にIDisposableを持ている場合必ず開放してくれる
    /// Dispose()が呼ばれた時にMemoryMappedFileが開放される
    /// </summary>
    [Serializable()]
    public class AutoLock_RgbArray : AutoLockArray<Rgb_Array>, IRgbArray
    {
        public AutoLock_RgbArray(ILockableRgbArray lockableRgbArray, LockMode mode)
            : base(lockableRgbArray, mode)
        {
            // The same values already went to the base constructor; they are assigned again to the
            // fields here.
            _lockMode = mode;
            _lockableArray = lockableRgbArray;
        }
       
        protected AutoLock_RgbArray(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Uses the internal CreateRgbArray overload, which switches to a file at 4194304
            // pixels or more. _Array is then set to null.
            _lockableArray = LockableArrayUtility.CreateRgbArray(_Array);
            _Array = null;
        }

        ~AutoLock_RgbArray()
        {
            Dispose();
        }

        //** IUnmngdRgbArray **********************************************
        public int Width{
            // Dimensions come from the store and need no lock.
            get{return ((ILockableRgbArray)_lockableArray).Width;}
        }
        public int Height{
            get{return ((ILockableRgbArray)_lockableArray).Height;}
        }
        public int BitDepth{
            get{return ((ILockableRgbArray)_lockableArray).BitDepth;}
        }
        //****************************************************************
        
        //** IUnmngdArray *************************************************
        public byte this[int index]
        {
            get
            {
                // The index addresses one byte, not one pixel.
                Lock();
                return _Array[index];
            }
            set
            {
                Lock();
                _Array[index] = value;
            }
        }

        public Rgb_Array Clone()
        {
            Lock();
            return _Array.Clone();
        }

        public void New(int Length)
        {
            // Resizing is not supported; New always throws.
            throw new Exception("The method is not supported.");
        }

        public void Clear()
        {
            Lock();
            _Array.Clear();
        }

        public void Copy(System.Array source)
        {
            Lock();
            _Array.Copy(source);
        }
        
        public void CopyTo(IUnmngdArray destination)
        {
            Lock();
            _Array.CopyTo(destination);
        }

        public void Copy(int sourceIndex, IUnmngdArray destination, int destinationIndex, int length)
        {
            Lock();
            _Array.Copy(sourceIndex, destination, destinationIndex, length);
        }
        
        public System.Array ToManagedArray()
        {
            Lock();
            return _Array.ToManagedArray();
        }

        //プロパティを定義する
        public int Length{
            get {
                // Read from the store without locking.
                return _lockableArray.Length;
            }
        }

        public long lPtr{
            get {
                Lock();
                return _Array.lPtr;
            }
        }

        public IntPtr Ptr {
            get {
                Lock();
                return _Array.Ptr;
            }
        }

        public int SizeofElement {
            get {
                // Always 1, matching the byte indexer.
                return Marshal.SizeOf(typeof(byte));
            }
        }
        //************************************************************
    }
}
