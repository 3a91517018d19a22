/*
 * Wraps a 32-byte native AppVersionInfo made of four 8-byte ANSI text slots (hardware, major,
 * minor, hidden) at byte offsets 0, 8, 16 and 24. Each getter reads the null-terminated ANSI text
 * at its slot. Each setter marshals the string to unmanaged ANSI memory, measures it, rejects
 * lengths of 8 or more, and copies it into the slot with strncpy_s. The version queries forward to
 * native methods and turn nonzero results into true. Ownership and disposal follow the same
 * owned/borrowed pointer scheme as the resource-meter wrapper.
 */
using System;
using System.Runtime.InteropServices;


namespace Keyence.Ve.Interop
{
	public class VapiVersionInfo:IDisposable
	{
        unsafe internal AppVersionInfo* getPtr() { return _uthis; }
		unsafe public VapiVersionInfo()
		{
			AppVersionInfo *ptr;
			bool bLocked = false;
			// The 32 bytes are the four 8-byte text slots that the string properties index into.
			ptr = (AppVersionInfo *)CppStdFuction.@new(32);
			try
			{
				if (ptr != null)
				{
					_uthis = AppVersionInfo.__ctor( (AppVersionInfo *)ptr);
				}
				else
				{
					_uthis = null;
				}
				// Construction succeeded, so the finally block keeps the allocation rather than
				// deleting it.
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
		unsafe internal VapiVersionInfo( AppVersionInfo *uthis )
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}
		internal void setUnmanageCreated() { _bUnmageCreated = true; }
		// destructor VapiVersionInfo  :: ~VapiVersionInfo()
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
		unsafe public string hardwareVersion
		{
			get
			{
				sbyte *srcPtr = (sbyte *)_uthis;
                return Marshal.PtrToStringAnsi((IntPtr)srcPtr);
			}
			set
			{
			    IntPtr stringPointer = Marshal.StringToHGlobalAnsi(value);
                sbyte* tempChar = (sbyte*)stringPointer.ToPointer();
                sbyte* targetPtr = tempChar;
                // When the string is empty, the scan is skipped and size stays 0. For example,
                // with "1.2.3" the pointer stops on the terminator and size becomes 5.
                if ((*tempChar) != 0)
                {
                    while((*(++targetPtr)) != 0);
                }
                int size= (int)(targetPtr - tempChar);
                // An 8-byte slot fits at most 7 characters plus the terminator, so "ABCDEFGH"
                // (size 8) throws.
                if (8 <= size)
                {
                    throw new System.IndexOutOfRangeException();
                }
                // The destination size is 8 and the count is unbounded, so the whole string is
                // copied with its terminator; the length check above keeps that copy within the
                // slot.
                CStd.strncpy_s((sbyte *)_uthis, 8u, tempChar, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)tempChar);
			}
		}
		unsafe public string majorVersion
		{
			get
			{
                // The byte offset is 8, the second slot; the minor slot is at 16 and the hidden
                // slot at 24.
                sbyte *srcPtr = (sbyte *)_uthis + 8;
                return Marshal.PtrToStringAnsi((IntPtr)srcPtr);
			}
			set
			{
                IntPtr stringPointer = Marshal.StringToHGlobalAnsi(value);
                sbyte* tempChar = (sbyte*)stringPointer.ToPointer();
                sbyte* targetPtr = tempChar;
                if ((*tempChar) != 0)
                {
                    while ((*(++targetPtr)) != 0) ;
                }
                int size = (int)(targetPtr - tempChar);
                if (8 <= size)
                {
                    throw new System.IndexOutOfRangeException();
                }
                CStd.strncpy_s((sbyte *)_uthis +8, 8u, tempChar, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)tempChar);
			}
		}
		unsafe public string minorVersion
		{
			get
			{
                sbyte *srcPtr = (sbyte *)_uthis + 16;
                return Marshal.PtrToStringAnsi((IntPtr)srcPtr);
			}
			set
			{
                IntPtr stringPointer = Marshal.StringToHGlobalAnsi(value);
                sbyte* tempChar = (sbyte*)stringPointer.ToPointer();
                sbyte* targetPtr = tempChar;
                if ((*tempChar) != 0)
                {
                    while ((*(++targetPtr)) != 0) ;
                }
                int size = (int)(targetPtr - tempChar);
                if (8 <= size)
                {
                    throw new System.IndexOutOfRangeException();
                }
                CStd.strncpy_s((sbyte *)_uthis +16, 8u, tempChar, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)tempChar);
			}
		}
		unsafe public string hiddenVersion
		{
			get
			{
                sbyte *srcPtr = (sbyte *)_uthis + 24;
                return Marshal.PtrToStringAnsi((IntPtr)srcPtr);
			}
			set
			{
                IntPtr stringPointer = Marshal.StringToHGlobalAnsi(value);
                sbyte* tempChar = (sbyte*)stringPointer.ToPointer();
                sbyte* targetPtr = tempChar;
                if ((*tempChar) != 0)
                {
                    while ((*(++targetPtr)) != 0) ;
                }
                int size = (int)(targetPtr - tempChar);
                if (8 <= size)
                {
                    throw new System.IndexOutOfRangeException();
                }
                CStd.strncpy_s((sbyte *)_uthis +24, 8u, tempChar, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)tempChar);
			}
		}
		unsafe public VapiProjectVersion getProjectVersion()
		{
			VapiProjectVersion result;
			
			// The native project version is cast straight to VapiProjectVersion, so the two enums
			// must share numeric values.
			result = (VapiProjectVersion)_uthis->GetProjectVersion();
			return result;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool isAcceptableVersion(  )
		{
			bool result;
			// The native call returns an integer flag, and any nonzero value counts as true.
			result = (_uthis->IsAcceptableVersion() != 0);
			return result;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool isCurrentVersion(  )
		{
			bool result;
			result = (_uthis->IsCurrentVersion() != 0);
			return result;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool isPastVersion(  )
		{
			bool result;
			result = (_uthis->IsPastVersion() != 0);
			return result;
		}
		unsafe public VapiStatus getVersionString( out string versionString, VersionType type, [MarshalAs(UnmanagedType.U1)] bool bZeroPadding, [MarshalAs(UnmanagedType.U1)] bool bWI )
		{
			VapiStatus result;
            IntPtr p;
			// local variable allocation
			sbyte *pVersionString;
			JalderiaStatus eStatus;
			{
                // The 17-byte buffer has its first byte zeroed, so the managed string reads as
                // empty if the native call writes nothing.
                p = Marshal.AllocHGlobal(17);
				pVersionString = (sbyte *)p.ToPointer();
				*pVersionString = 0;
				// The managed bools go to native code as sbyte 1 or 0, and VersionType is cast by
				// number, so its values must match AppVersionInfo.VersionType.
				eStatus = _uthis->GetVersionString(pVersionString, (AppVersionInfo.VersionType)type, bZeroPadding== true? (sbyte)1:(sbyte)0, bWI == true? (sbyte)1:(sbyte)0);
				{IntPtr local1 = (IntPtr)pVersionString;
				{versionString = Marshal.PtrToStringAnsi(local1);}
				Marshal.FreeHGlobal(p);
				// The native status is cast by number into VapiStatus.Status and returned
				// alongside the out string.
				result.val = (VapiStatus.Status)eStatus;}
			}
			return result;
        }
        //private:
        unsafe private AppVersionInfo * _uthis;
        private bool _bUnmageCreated;

		/// <summary>
		/// The values are single-bit flags (1, 2, 4, 8), and 255 sets every bit, so they can be
		/// combined to select several parts.
		/// </summary>
		public enum VersionType
		{
			TYPE_HARD_VERSION				= 1,
			TYPE_MAJOR_VERSION				= 2,
			TYPE_MINOR_VERSION				= 4,
			TYPE_HIDDEN_VERSION				= 8,
			ALL_VERSION_TYPE				= 255,
		}

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        unsafe protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // Both branches call DisposeFunc, so disposing and finalizing release the native block
            // the same way.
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
            GC.SuppressFinalize(this);
        }


    }
}
