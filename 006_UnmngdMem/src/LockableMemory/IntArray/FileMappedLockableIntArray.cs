/*
 * Keeps an int array in a backing file and gives it unmanaged memory only while it is locked. Each
 * non-private constructor records the element count, calls CreateFile, and writes the starting
 * contents. The first Lock fills a fresh Int_Array from the file, and nested locks share that
 * buffer. The last Unlock writes the buffer back in READWRITE mode and then releases it.
 * Serialization goes through the live buffer, so the instance must be locked when it is
 * serialized. Lock, Unlock and Dispose synchronize on the instance itself.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace UnmngdMem.LockableMemory.IntArray
{
    [Serializable()]
    internal class FileMappedLockableIntArray : FileMappedArray, ILockableIntArray, ISerializable
    {
        private const string _ArrayName = "intarray";
        private const string _ArraySizeName = "arraysize";

        /// <summary>
        /// Set by the first Lock; the matching last Unlock sets it back to null.
        /// </summary>
        private Int_Array _intArray = null;
        /// <summary>
        /// Element count, not bytes; Dispose resets it to 0, so Length then reports 0.
        /// </summary>
        private int _ArraySize = 0;
        public int Length {
            get {
                return _ArraySize;
            }
        }

        private FileMappedLockableIntArray(){}

        internal FileMappedLockableIntArray(Int_Array array)
            : base()
        {
            _ArraySize = array.Length;
            CreateFile();
            SaveToFile(array);
        }

        internal FileMappedLockableIntArray(int Length)
            : base()
        {
            _ArraySize = Length;
            CreateFile();
            // The temporary Int_Array is written to the file and disposed, so the instance holds
            // no unmanaged buffer after construction.
            using (Int_Array newArray = new Int_Array(_ArraySize))
            {
                SaveToFile(newArray);
            }
        }

        internal FileMappedLockableIntArray(System.Array array)
            : base()
        {
            _ArraySize = array.Length;
            CreateFile();
            using (Int_Array newArray = new Int_Array(array))
            {
                SaveToFile(newArray);
            }
        }

        internal FileMappedLockableIntArray(byte[] array, int Length)
            : base()
        {
            _ArraySize = Length;
            CreateFile();
            // Caps the bytes written at four per element. With Length 3, a 20-byte array writes 12
            // bytes, while an 8-byte array writes only its 8.
            int count = Math.Min(array.Length, Length * 4);
            // FileMode.Open throws if the file does not exist, so CreateFile must already have
            // made _FileName; writing starts at offset 0.
            using (FileStream fs = new FileStream(_FileName, FileMode.Open, FileAccess.Write))
            {
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    bw.Write(array, 0, count);
                }
            }
        }

        protected FileMappedLockableIntArray(SerializationInfo info, StreamingContext context)
            : base()
        {
            // The file is created before info is read so the restored buffer can be saved into it;
            // disposing that buffer afterwards leaves the instance unlocked.
            CreateFile();

            _intArray = (Int_Array)info.GetValue(_ArrayName, typeof(Int_Array));
            _ArraySize = info.GetInt32(_ArraySizeName);
            if (_intArray != null){
                 SaveToFile(_intArray);
                _intArray.Dispose();
                _intArray = null;
            }
        }

        ~FileMappedLockableIntArray()
        {
            Dispose();
        }

        public Int_Array Lock(LockMode mode)
        {
            lock (this)
            {
                // ChangeLockMode runs on every call, nested ones included, before the lock count
                // is checked.
                ChangeLockMode(mode);
                // Only the first lock loads data: any stale buffer is disposed, and a new one of
                // _ArraySize elements is read from the file.
                if (!IsLocked)
                {
                    if (_intArray != null){
                        _intArray.Dispose();
                    }
                    _intArray = new Int_Array(_ArraySize);
                    LoadMemoryFromFile(_intArray);
                }
                this.LockCountIncrement();
                // Every concurrent holder receives this same instance.
                return _intArray;
            }
        }

        public void Unlock(ref Int_Array array)
        {
            lock (this)
            {
                // Clears the caller's reference through ref, because the buffer may be disposed
                // below.
                array = null;

                LockCountDecrement();
                // On the last unlock, changes reach the file only in READWRITE mode; the buffer is
                // then disposed and the mode returns to NONE.
                if (!IsLocked)
                {
                    if (_intArray != null){
                        if (_lockMode == LockMode.READWRITE){
                            SaveToFile(_intArray);
                        }
                        _intArray.Dispose();
                    }
                    _intArray = null;
                    _lockMode = LockMode.NONE;
                }
            }
        }

        public override void Dispose()
        {
            lock (this)
            {
                base.Dispose();

                if (_intArray != null){
                    _intArray.Dispose();
                }
                _ArraySize = 0;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Throws unless locked, because the live buffer is what gets stored. The key names
            // must match those the deserialization constructor reads.
            if (!IsLocked){
                throw new Exception("シリアライズの前にLock()を行って下さい");
            }
            info.AddValue(_ArrayName, _intArray, typeof(Int_Array));
            info.AddValue(_ArraySizeName, _ArraySize, typeof(int));
        }

    }
}
