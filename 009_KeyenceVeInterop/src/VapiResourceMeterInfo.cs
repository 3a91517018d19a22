/*
 * Wraps a native AppResourceMeterInfo block that holds three 64-bit sizes, and exposes them as
 * read/write properties at consecutive 8-byte offsets. The public constructor allocates and
 * constructs the native block and marks it as owned. The internal constructor only wraps an
 * existing pointer, and it becomes owned only after setUnmanageCreated is called. DisposeFunc
 * deletes the block only when it is owned, and it nulls the pointer either way.
 */
using System;
using System.Runtime.InteropServices;


namespace Keyence.Ve.Interop
{
	public class VapiResourceMeterInfo:IDisposable
	{
        unsafe internal AppResourceMeterInfo* getPtr() { return _uthis; }
		unsafe public VapiResourceMeterInfo()
		{
			AppResourceMeterInfo *ptr;
			bool bLocked = false;
			// The 24 bytes hold exactly the three 8-byte longs that the properties below read.
			ptr = (AppResourceMeterInfo *)CppStdFuction.@new(24);
			try
			{
				if (ptr != null)
				{
					_uthis = AppResourceMeterInfo.__ctor1( (AppResourceMeterInfo *)ptr);
				}
				else
				{
					_uthis = null;
				}
				// The flag is set only after construction returns, so if __ctor1 throws, the
				// finally block deletes the raw allocation.
				bLocked = true;
			}
			finally
			{
				if (!bLocked)
				{
					CppStdFuction.delete(ptr);
				}
			}
			_bUnmageCreated = true;
		}
		unsafe internal VapiResourceMeterInfo( AppResourceMeterInfo *uthis )
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}
		internal void setUnmanageCreated() { _bUnmageCreated = true; }
		// destructor VapiResourceMeterInfo  :: ~VapiResourceMeterInfo()
		private void Finalize()
		{
			DisposeFunc();
		}
		unsafe private void DisposeFunc()
		{
			if( _bUnmageCreated )
			{
				CppStdFuction.delete(_uthis);
				_uthis = null;
			} else {
				_uthis = null;
			}
		}
		unsafe public long imageMemorySize
		{
			get
			{
				// The offset counts in longs, not bytes, so index 0 is byte 0, workMemorySize's +1
				// is byte 8 and resourceMemorySize's +2 is byte 16.
				long *srcPtr = (long *)_uthis + 0;
				return *srcPtr;
			}
			set
			{
				long *targetPtr = (long *)_uthis + 0;
				*targetPtr = value;
			}
		}
		unsafe public long workMemorySize
		{
			get
			{
				long *srcPtr = (long *)_uthis + 1;
				return *srcPtr;
			}
			set
			{
				long *targetPtr = (long *)_uthis + 1;
				*targetPtr = value;
			}
		}
		unsafe public long resourceMemorySize
		{
			get
			{
				long *srcPtr = (long *)_uthis + 2;
				return *srcPtr;
			}
			set
			{
				long *targetPtr = (long *)_uthis + 2;
				*targetPtr = value;
			}
		}
        //private:
        unsafe private AppResourceMeterInfo * _uthis;
        private bool _bUnmageCreated;

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        unsafe protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // Both branches call DisposeFunc, so disposing and finalizing release the block the
            // same way.
            if (A_0)
                DisposeFunc();
            else
            {
                DisposeFunc();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after disposal keeps the finalizer from running DisposeFunc
            // a second time.
            GC.SuppressFinalize(this);
        }

    }
}
