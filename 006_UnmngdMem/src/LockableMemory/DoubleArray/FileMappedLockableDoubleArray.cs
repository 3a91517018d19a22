/*
 * Backs a double array with a temporary file and loads it into a Double_Array only between the
 * first Lock() and the last Unlock(). Nested lockers all receive the same loaded buffer. The
 * buffer is written back on the final unlock when READWRITE was requested. FileMappedArray
 * supplies the file, the lock count and the mode, and lock(this) guards each lock, unlock and
 * dispose. Serializing writes the loaded buffer and its size and therefore demands an active lock.
 */
using System;
using System.Runtime.Serialization;

namespace UnmngdMem.LockableMemory.DoubleArray
{
    [Serializable]
    internal class FileMappedLockableDoubleArray : FileMappedArray, ILockableDoubleArray, ISerializable
    {
        private const String _ArrayName = "doublearray";
        private const String _ArraySizeName = "arraysize";

        /// <summary>
        /// In-memory copy of the file contents while locked, otherwise null.
        /// </summary>
        private Double_Array _doubleArray;

        //serialize
        private int _ArraySize;

        private FileMappedLockableDoubleArray()
        {
        }
        /// <summary>
        /// The file receives Length times 8 bytes; for example, 1,000 elements give an 8,000-byte
        /// file.
        /// </summary>
        internal FileMappedLockableDoubleArray(Double_Array array)
        {
            _ArraySize = array.Length;

            this.CreateFile();
            this.SaveToFile(array);
        }
        internal FileMappedLockableDoubleArray(int Length)
        {
            _ArraySize = Length;

            this.CreateFile();
            using (Double_Array array = new Double_Array(_ArraySize))
                this.SaveToFile(array);
        }
        internal FileMappedLockableDoubleArray(System.Array array)
        {
            _ArraySize = array.Length;

            this.CreateFile();
            using (Double_Array doubleArray = new Double_Array(array))
                this.SaveToFile(doubleArray);
        }

        /// <summary>
        /// A fresh temp file is created for the restored data, because the parameterless base
        /// constructor picked a new name for this instance.
        /// </summary>
        protected FileMappedLockableDoubleArray(SerializationInfo info, StreamingContext context)
        {
            this.CreateFile();
            _doubleArray = (Double_Array)info.GetValue(_ArrayName, typeof(Double_Array));
            _ArraySize = info.GetInt32(_ArraySizeName);

            if(_doubleArray != null)
            {
                this.SaveToFile(_doubleArray);
                _doubleArray.Dispose();
                _doubleArray = null;
            }
        }
        ~FileMappedLockableDoubleArray()
        {
            Dispose();
        }

        #region ILockableDoubleArray メンバ

        public Double_Array Lock(LockMode mode)
        {
            lock (this)
            {
                // Recording the mode first lets a later READWRITE lock upgrade a buffer that was
                // first loaded under another mode.
                this.ChangeLockMode(mode);

                if (!IsLocked)
                {
                    if(_doubleArray != null)
                        _doubleArray.Dispose();

                    // The load happens only when the count is still zero, so it runs once per
                    // locked period.
                    _doubleArray = new Double_Array(_ArraySize);
                    LoadMemoryFromFile(_doubleArray);
                }

                this.LockCountIncrement();
                return _doubleArray;
            }
        }

        public void Unlock(ref Double_Array array)
        {
            lock (this)
            {
                // The caller's variable is nulled first so it cannot outlive the buffer freed
                // below.
                array = null;

                this.LockCountDecrement();

                if (!IsLocked)
                {
                    if (_doubleArray != null)
                    {
                        if (_lockMode == LockMode.READWRITE)
                        {
                            // Writes back only when the mode is READWRITE; other modes discard any
                            // changes when the buffer is freed.
                            SaveToFile(_doubleArray);
                        }

                        _doubleArray.Dispose();
                    }

                    _doubleArray = null;
                    _lockMode    = LockMode.NONE;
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
                // After base.Dispose the file is gone and any further load or save returns without
                // doing anything.
                base.Dispose();
                if (_doubleArray != null)
                    _doubleArray.Dispose();

                _ArraySize     = 0;
            }
        }
        #endregion

        #region ISerializable メンバ

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Serialization needs the loaded buffer, which exists only while the object is locked.
            if (!IsLocked)
            {
                throw new Exception("シリアライズの前にLock()を行って下さい");
            }

            info.AddValue(_ArrayName, _doubleArray, typeof(Double_Array));
            info.AddValue(_ArraySizeName, _ArraySize, typeof(int));
        }
        #endregion
    }
}
