/*
 * Wraps a native block holding two disk space counts as 32-bit integers at byte offsets 0 and 4,
 * and exposes them as uint properties that read and write the block in place. A block passed to
 * the internal constructor is borrowed until setUnmanageCreated marks it owned. Dispose then
 * deletes an owned block through Module1.delete and only forgets a borrowed one.
 */
using System;
using System.Runtime.InteropServices;
using Keyence.Ve.Interop;

namespace Keyence.Ve.Interop
{
    public partial class VapiRemoteDriveSpaceInfo : IDisposable
    {
        private unsafe AppRemoteDriveSpaceInfo* _uthis;
        /// <summary>
        /// True only when this wrapper must delete _uthis on release.
        /// </summary>
        private bool _bUnmageCreated;
        internal unsafe AppRemoteDriveSpaceInfo* getPtr()
        {
            return _uthis;
        }
        internal unsafe VapiRemoteDriveSpaceInfo(AppRemoteDriveSpaceInfo* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }

        private void Release()
        {
            ReleaseUnmanaged();
        }

        private unsafe void ReleaseUnmanaged()
        {
            if (_bUnmageCreated)
            {
                Module1.delete(_uthis);
                _uthis = null;
            }
            else
            {
                _uthis = null;
            }
        }

        public unsafe uint totalDiskSpace
        {
            get
            {
                // The field is stored as an int and reinterpreted, so in an unchecked context
                // 3000000000 is written as -1294967296 and read back as 3000000000.
                return (uint)*(int *)_uthis;
            }
            set
            {
                *(int *)_uthis = (int)value; 
            }
        }
        public unsafe uint diskSpace
        {
            get
            {
                return (uint)*(int *)((byte *)_uthis + 4);
            }
            set
            {
                *(int *)((byte *)_uthis + 4) = (int)value; 
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposed_VAPI)
        {
            if (disposed_VAPI)
            {
                ReleaseUnmanaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
