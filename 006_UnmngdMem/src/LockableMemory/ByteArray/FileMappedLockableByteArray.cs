/*
 * Keeps a byte array in a temporary file and brings it into unmanaged memory only while it is
 * locked. The first Lock() reads the file into a new Byte_Array that every nested locker shares.
 * The last Unlock() writes that buffer back if any locker asked for READWRITE, then frees it. The
 * lock count, the mode and the file itself come from FileMappedArray, and both lock methods run
 * under lock(this). Serialization stores the loaded buffer, so the object must be locked while it
 * is serialized.
 */
using System;
using System.Runtime.Serialization;

namespace UnmngdMem.LockableMemory.ByteArray
{
    [Serializable]
    internal class FileMappedLockableByteArray : FileMappedArray, ILockableByteArray, ISerializable
    {
        private const String _ArrayName     = "bytearray";
        private const String _ArraySizeName = "arraysize";

        /// <summary>
        /// Set by the first Lock() and cleared by the last Unlock(); it is null whenever the count
        /// is zero.
        /// </summary>
        private Byte_Array _byteArray;

        //serialize
        private int _ArraySize;

        private FileMappedLockableByteArray()
        {
        }

        /// <summary>
        /// Copies the caller's array into a new file; the caller's array is not disposed here.
        /// </summary>
        internal FileMappedLockableByteArray(Byte_Array array)
        {
            _ArraySize = array.Length;
            this.CreateFile();
            this.SaveToFile(array);
        }

        internal FileMappedLockableByteArray(int Length)
        {
            _ArraySize = Length;
            this.CreateFile();
            // The temporary buffer only fills the new file with _ArraySize elements and is freed
            // by the using block.
            using (Byte_Array array = new Byte_Array(_ArraySize))
                this.SaveToFile(array);
        }

        internal FileMappedLockableByteArray(System.Array array)
        {
            _ArraySize = array.Length;
            this.CreateFile();
            using (Byte_Array byteArray = new Byte_Array(array))
                this.SaveToFile(byteArray);
        }

        /// <summary>
        /// The implicit base constructor has already chosen a new temp file name, so the restored
        /// contents go to a fresh file and the transient buffer is released at once.
        /// </summary>
        protected FileMappedLockableByteArray(SerializationInfo info, StreamingContext context)
        {
            this.CreateFile();
            _byteArray    = (Byte_Array)info.GetValue(_ArrayName, typeof(Byte_Array));
            _ArraySize    = info.GetInt32(_ArraySizeName);

            if(_byteArray != null)
            {
                this.SaveToFile(_byteArray);
                _byteArray.Dispose();
                _byteArray = null;
            }
            
        }
        ~FileMappedLockableByteArray()
        {
            Dispose();
        }

        #region ILockableByteArray メンバ

        public Byte_Array Lock(LockMode mode)
        {
            lock (this)
            {
                // The mode is updated before the count check, so a READWRITE request from a nested
                // locker is still recorded.
                this.ChangeLockMode(mode);

                if (!IsLocked)
                {
                    if (_byteArray != null)
                        _byteArray.Dispose();

                    // Only the first locker loads from the file; later lockers get the same buffer
                    // without rereading it.
                    _byteArray = new Byte_Array(_ArraySize);
                    LoadMemoryFromFile(_byteArray);
                }

                this.LockCountIncrement();
                return _byteArray;
            }
        }

        public void Unlock(ref Byte_Array array)
        {
            lock (this)
            {
                // Clears the caller's reference before the shared buffer may be disposed. Example:
                // two Lock() calls give a count of 2; the first Unlock() leaves the buffer loaded,
                // and the second saves it if the mode is READWRITE, disposes it and resets the
                // mode to NONE.
                array = null;

                this.LockCountDecrement();

                if (!IsLocked)
                {
                    if (_byteArray != null)
                    {
                        if (_lockMode == LockMode.READWRITE)
                        {
                            SaveToFile(_byteArray);
                        }

                        _byteArray.Dispose();
                    }

                    _byteArray = null;
                    _lockMode  = LockMode.NONE;
                }
            }
        }

        #endregion

        #region IUnmngdArray メンバ

        public int Length
        {
            get { return _ArraySize; }
        }

        #endregion

        #region IDisposable メンバ

        public override void Dispose()
        {
            lock (this)
            {
                // base.Dispose deletes the file and marks the object disposed, so later loads and
                // saves return at once; Length then reports 0.
                base.Dispose();

                if(_byteArray != null)
                    _byteArray.Dispose();

                _ArraySize = 0;
            }
        }
        #endregion

        #region ISerializable メンバ

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only a locked object has its contents in memory to write out.
            if (!IsLocked)
            {
                throw new Exception("シリアライズの前にLock()を行って下さい");
            }

            info.AddValue(_ArrayName, _byteArray, typeof(Byte_Array));
            info.AddValue(_ArraySizeName, _ArraySize, typeof(int));
        }
        #endregion
    }
}
