/*
 * Keeps a short array in a backing file and gives it unmanaged memory only while locked. Each
 * non-private constructor records the element count, calls CreateFile, and writes the starting
 * contents. The first Lock loads a fresh Short_Array from the file, and nested locks share that
 * buffer. The last Unlock writes it back in READWRITE mode and then disposes it. Serializing
 * requires the instance to be locked, because the live buffer is what gets stored.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace UnmngdMem.LockableMemory.ShortArray
{
    [Serializable()]
    internal class FileMappedLockableShortArray : FileMappedArray, ILockableShortArray
    {
        private const string _ArrayName = "shortarray";
        private const string _ArraySizeName = "arraysize";

        /// <summary>
        /// Set by the first Lock and cleared by the matching last Unlock.
        /// </summary>
        private Short_Array _shortArray = null;
        /// <summary>
        /// Element count; Dispose resets it to 0, which Length then reports.
        /// </summary>
        private int _ArraySize = 0;
        public int Length {
            get {
                return _ArraySize;
            }
        }

        private FileMappedLockableShortArray(){}

        internal FileMappedLockableShortArray(Short_Array array)
            : base()
        {
            _ArraySize = array.Length;
            CreateFile();
            SaveToFile(array);
        }

        internal FileMappedLockableShortArray(int Length)
            : base()
        {
            _ArraySize = Length;
            CreateFile();
            // The temporary buffer is written and disposed, so nothing stays allocated after
            // construction.
            using (Short_Array newArray = new Short_Array(_ArraySize))
            {
                SaveToFile(newArray);
            }
        }

        internal FileMappedLockableShortArray(System.Array array)
            : base()
        {
            _ArraySize = array.Length;
            CreateFile();
            using (Short_Array newArray = new Short_Array(array)) {
                SaveToFile(newArray);
            }
        }

        internal FileMappedLockableShortArray(byte[] array, int Length)
            : base()
        {
            _ArraySize = Length;
            CreateFile();
            // The byte count written is the smaller of the array's size and four times Length. For
            // example, Length 3 with a 20-byte array writes 12 bytes.
            int count = Math.Min(array.Length, Length * 4);
            // FileMode.Open requires the file that CreateFile made; writing begins at offset 0 and
            // writes the raw bytes unchanged.
            using (FileStream fs = new FileStream(_FileName, FileMode.Open, FileAccess.Write))
            {
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    bw.Write(array, 0, count);
                }
            }
        }
        
        protected FileMappedLockableShortArray(SerializationInfo info, StreamingContext context)
            : base()
        {
            // The file is created first so the restored buffer can be saved into it and then
            // disposed.
            CreateFile();

            _shortArray = (Short_Array)info.GetValue(_ArrayName, typeof(Short_Array));
            _ArraySize = info.GetInt32(_ArraySizeName);
            if (_shortArray != null){
                 SaveToFile(_shortArray);
                _shortArray.Dispose();
                _shortArray = null;
            }
        }

        ~FileMappedLockableShortArray()
        {
            Dispose();
        }

        public Short_Array Lock(LockMode mode)
        {
            lock (this)
            {
                // Called on every Lock, nested or not, before the count is tested.
                ChangeLockMode(mode);
                // Only the first lock allocates a buffer of _ArraySize elements and reads it from
                // the file; any stale buffer is disposed first.
                if (!IsLocked)
                {
                    if (_shortArray != null){
                        _shortArray.Dispose();
                    }
                    _shortArray = new Short_Array(_ArraySize);
                    LoadMemoryFromFile(_shortArray);
                }
                this.LockCountIncrement();
                // Every concurrent holder gets this same instance.
                return _shortArray;
            }
        }

        public void Unlock(ref Short_Array array)
        {
            lock (this)
            {
                // Clears the caller's reference, because the buffer may be disposed below.
                array = null;

                LockCountDecrement();
                // On the last unlock, changes are saved only in READWRITE mode and before
                // disposal; the mode then returns to NONE.
                if (!IsLocked)
                {
                    if (_shortArray != null){
                        if (_lockMode == LockMode.READWRITE){
                            SaveToFile(_shortArray);
                        }
                        _shortArray.Dispose();
                    }
                    _shortArray = null;
                    _lockMode = LockMode.NONE;
                }
            }
        }

        public override void Dispose()
        {
            lock (this)
            {
                // The base is disposed before any live buffer.
                base.Dispose();

                if (_shortArray != null){
                    _shortArray.Dispose();
                }
                _ArraySize = 0;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Throws unless locked; the keys written here must match those read on
            // deserialization.
            if (!IsLocked){
                throw new Exception("シリアライズの前にLock()を行って下さい");
            }
            info.AddValue(_ArrayName, _shortArray, typeof(Short_Array));
            info.AddValue(_ArraySizeName, _ArraySize, typeof(int));
        }

    }
}
