/*
 * Presents an ILockableShortArray as an ordinary IShortArray. Each member that touches element
 * data, including Max, Min and Average, first calls the base class Lock() and then forwards to the
 * Short_Array in _Array. Length is read from the store without locking. On deserialization, the
 * restored buffer is moved into a new store chosen by LockableArrayUtility by element count, and
 * _Array is set to null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace UnmngdMem.LockableMemory.ShortArray
{
    /// <summary>
    /// ロックされるだけで実体を伴わない配列
    /// Lock()が呼ばれた時にメモリが生成される
    /// UnLock()が呼ばれた時にIDisposableを持ている場合必ず開放してくれる
    /// Dispose()が呼ばれた時にMemoryMappedFileが開放される
    /// </summary>
    [Serializable()]
    public class AutoLock_ShortArray : AutoLockArray<Short_Array>, IShortArray
    {
        /// <summary>
        /// The store and mode are handed to the base class; nothing else is set here.
        /// </summary>
        public AutoLock_ShortArray(ILockableShortArray lockableShortArray, LockMode mode)
            : base(lockableShortArray, mode)
        {
        }
       
        protected AutoLock_ShortArray(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Uses the internal CreateShortArray overload, which picks a file for 4194304 elements
            // or more. Setting _Array to null drops the reference to the deserialized buffer.
            _lockableArray = LockableArrayUtility.CreateShortArray(_Array);
            _Array = null;
        }

        ~AutoLock_ShortArray()
        {
            Dispose();
        }

        //** IUnmngdShortArray ********************************************
        public short Max{
            get{
                // Statistics are computed by the locked Short_Array, so the data must be loaded
                // first.
                Lock();
                return _Array.Max;
            }
        }
        public short Min{
            get{
                Lock();
                return _Array.Min;
            }
        }
        public double Average {
            get {
                Lock();
                return _Array.Average;
            }
        }
        //****************************************************************
        
        //** IUnmngdArray *************************************************
        public short this[int index]
        {
            get
            {
                // Each element access is preceded by Lock().
                Lock();
                return _Array[index];
            }
            set
            {
                Lock();
                _Array[index] = value;
            }
        }

        public Short_Array Clone()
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
                // Taken from the store without locking.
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
                // Always 2, the marshalled size of a short.
                return Marshal.SizeOf(typeof(short));
            }
        }
        //************************************************************
    }
}
