/*
 * Wraps an ILockableArray so that its array is obtained by Lock when first needed and released by
 * Unlock when this object is disposed or finalized. Lock fetches the array once in the stored
 * LockMode, and Dispose gives it back by reference; _isLocked and _isDisposed make each happen
 * only once. Serialization locks, then stores the mode and the array itself. A deserialized
 * instance has that array but no lockable source, and it starts unlocked.
 */
using System;
using System.Runtime.Serialization;

namespace UnmngdMem.LockableMemory
{
    /// <summary>
    /// Lock/Unlock操作を利用し、LockableArrayが保持する配列を制御する
    /// </summary>
    [Serializable]
    public abstract class AutoLockArray<Type_Array> : ISerializable, IDisposable
    {
        protected ILockableArray<Type_Array> _lockableArray;
        /// <summary>
        /// Guards Dispose so that the finalizer, which still runs after an explicit Dispose, does
        /// nothing the second time.
        /// </summary>
        protected bool _isDisposed = false;
        protected LockMode _lockMode;
        protected bool _isLocked;
        protected Type_Array _Array = default(Type_Array);
        private const String _ArrayName = "typearray";
        private const String _LockModeName = "lockmode";

        protected AutoLockArray(ILockableArray<Type_Array> lockableArray, LockMode mode)
        {
            _lockMode = mode;
            _lockableArray = lockableArray;
        }
        protected AutoLockArray(SerializationInfo info, StreamingContext context)
        {

            _lockMode = (LockMode)info.GetValue(_LockModeName, typeof(LockMode));
            // _lockableArray is not restored here; leaving _isLocked false keeps Dispose from
            // calling Unlock on it.
            _Array = (Type_Array)info.GetValue(_ArrayName, typeof(Type_Array));
            _isLocked = false;

        }
        ~AutoLockArray()
        {
            Dispose();
        }

        #region IDisposable メンバ

        public void Dispose()
        {
            if (_isDisposed)
                return;
            _isDisposed = true;
            // Only a wrapper that actually locked calls Unlock; one that never locked gives
            // nothing back.
            if (_isLocked)
                _lockableArray.Unlock(ref _Array);
            _isLocked = false;
        }

        #endregion

        #region ISerializable メンバ

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Locks first so that _Array holds the array before it is stored; the lock stays in
            // place until Dispose.
            this.Lock();
            info.AddValue(_LockModeName, _lockMode, typeof(LockMode));
            info.AddValue(_ArrayName, _Array, typeof(Type_Array));
        }
        #endregion

        /// <summary>
        /// 配列をロックして、ロック対象の配列への参照を取得します
        /// </summary>
        protected void Lock()
        {
            if (_isLocked == false)
            {
                // _isLocked is set before the call, so repeated Lock calls fetch the array only
                // once.
                _isLocked = true;
                _Array = _lockableArray.Lock(_lockMode);
            }
        }

    }

}
