/*
 * Holds a float array in a temporary file and maps it into a Float_Array only while locked. The
 * first Lock() loads the file into a buffer shared by all nested lockers. The last Unlock() saves
 * it when READWRITE was requested and frees it. Beyond the usual sources, it can be filled from a
 * raw byte buffer written straight to the file. FileMappedArray provides the file handling and
 * lock bookkeeping, and lock(this) serializes access to the buffer and count.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;

namespace UnmngdMem.LockableMemory.FloatArray
{
    [Serializable]
    internal class FileMappedLockableFloatArray : FileMappedArray, ILockableFloatArray
    {
        private const String _ArrayName = "floatarray";
        private const String _ArraySizeName = "arraysize";

        /// <summary>
        /// Loaded contents, present only between the first Lock() and the last Unlock().
        /// </summary>
        private Float_Array _floatArray;

        //serialize
        private int _ArraySize;

        private FileMappedLockableFloatArray()
        {
        }

        internal FileMappedLockableFloatArray(Float_Array array)
        {
            _ArraySize = array.Length;

            this.CreateFile();
            this.SaveToFile(array);
        }
        internal FileMappedLockableFloatArray(int Length)
        {
            _ArraySize = Length;

            this.CreateFile();
            // The new file gets _ArraySize elements from a temporary buffer that the using block
            // frees.
            using (Float_Array array = new Float_Array(_ArraySize))
                this.SaveToFile(array);
        }
        internal FileMappedLockableFloatArray(System.Array array)
        {
            _ArraySize = array.Length;

            this.CreateFile();
            using (Float_Array floatArray = new Float_Array(array))
                this.SaveToFile(floatArray);
        }
        /// <summary>
        /// Copies raw bytes into the file and caps them at Length floats. Example: a 40-byte buffer
        /// with Length 8 gives writeSize min(40, 32) = 32, so the last 8 bytes are ignored.
        /// </summary>
        internal FileMappedLockableFloatArray(byte[] array, int Length)
        {
            _ArraySize = Length;

            this.CreateFile();

            int writeSize = (int)Math.Min(array.Length, Length * sizeof(float));
            // FileMode.Open relies on the file just created by CreateFile, whose handle is already
            // closed.
            using (FileStream ios  = new FileStream(_FileName, FileMode.Open, FileAccess.Write))
            using (BinaryWriter br = new BinaryWriter(ios))
            {
                br.Write(array, 0, writeSize);
            }
        }

        /// <summary>
        /// The restored array goes into a new temp file chosen by the implicit base constructor,
        /// and the transient copy is freed at once.
        /// </summary>
        protected FileMappedLockableFloatArray(SerializationInfo info, StreamingContext context)
        {
            this.CreateFile();
            _floatArray    = (Float_Array)info.GetValue(_ArrayName, typeof(Float_Array));
            _ArraySize     = info.GetInt32(_ArraySizeName);

            if (_floatArray != null)
            {
                this.SaveToFile(_floatArray);
                _floatArray.Dispose();
                _floatArray = null;
            }
        }
        ~FileMappedLockableFloatArray()
        {
            Dispose();
        }

        #region ILockableFloatArray メンバ

        public Float_Array Lock(LockMode mode)
        {
            lock (this)
            {
                // Applied before the count check, so nested lockers can still raise the mode to
                // READWRITE.
                this.ChangeLockMode(mode);

                if (!IsLocked)
                {
                    if(_floatArray != null)
                        _floatArray.Dispose();

                    // Only the first locker allocates and fills the buffer; later lockers share
                    // it.
                    _floatArray = new Float_Array(_ArraySize);
                    LoadMemoryFromFile(_floatArray);
                }

                this.LockCountIncrement();
                return _floatArray;
            }
        }

        public void Unlock(ref Float_Array array)
        {
            lock (this)
            {
                // The caller's reference is cleared before the buffer can be disposed on the final
                // unlock.
                array = null;

                this.LockCountDecrement();

                if (!IsLocked)
                {
                    if (_floatArray != null)
                    {
                        // Changes reach the file only under READWRITE; any other mode drops them.
                        if (_lockMode == LockMode.READWRITE)
                        {
                            SaveToFile(_floatArray);
                        }

                        _floatArray.Dispose();
                    }

                    _floatArray = null;
                    _lockMode   = LockMode.NONE;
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
                // Deletes the file through the base class, then frees any loaded buffer; Length
                // reports 0 afterwards.
                base.Dispose();
                if (_floatArray != null)
                    _floatArray.Dispose();

                _ArraySize = 0;
            }
        }
        #endregion

        #region ISerializable メンバ
        /// <summary>
        /// Refuses to run unless locked, because the float data is in memory only during a lock.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (!IsLocked)
            {
                throw new Exception("シリアライズの前にLock()を行って下さい");
            }

            info.AddValue(_ArrayName, _floatArray, typeof(Float_Array));
            info.AddValue(_ArraySizeName, _ArraySize, typeof(int));
        }
        #endregion
    }
}
