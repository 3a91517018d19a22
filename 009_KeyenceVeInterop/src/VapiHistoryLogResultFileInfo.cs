/*
 * Wraps a 528-byte native record describing a saved result file, with the same offsets as the
 * image-file record up to 528 but without the image variable name. An owning parameterless
 * constructor, a borrowing pointer constructor and an ownership-aware Dispose manage the native
 * block, and the properties read and write it at fixed offsets.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
	public class VapiHistoryLogResultFileInfo : IDisposable
	{
		private unsafe AppHistoryLogResultFileInfo* _uthis;
		private bool _bUnmageCreated;

		public const int MAX_FOLDER_PATH_BYTES = 460;
		internal unsafe AppHistoryLogResultFileInfo* getPtr()
		{
			return _uthis;
		}
		public unsafe VapiHistoryLogResultFileInfo()
		{
			AppHistoryLogResultFileInfo* pHistoryLogResultFileInfo = (AppHistoryLogResultFileInfo*)NativeMethods.@new(528u);
			bool constructed = false;
			AppHistoryLogResultFileInfo* result;
			try
			{
				result = (pHistoryLogResultFileInfo != null) ? NativeMethods.AppHistoryLogResultFileInfoCtor(pHistoryLogResultFileInfo) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NativeMethods.delete(pHistoryLogResultFileInfo);
				}
			}
			_uthis = result;
			_bUnmageCreated = true;
		}
		internal unsafe VapiHistoryLogResultFileInfo(AppHistoryLogResultFileInfo* uthis)
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}
		internal void setUnmanageCreated()
		{
			_bUnmageCreated = true;
		}
		private void Destruct()
		{
			ReleaseNative();
		}
		private unsafe void ReleaseNative()
		{
			if (_bUnmageCreated)
			{
				NativeMethods.delete(_uthis);
				_uthis = null;
			}
			else
			{
				_uthis = null;
			}
		}
		public unsafe string filePath
		{
			get
			{
				// Reads the path from offset 0 up to its null terminator.
				return Marshal.PtrToStringAnsi(new IntPtr(_uthis));
			}
			set
			{
				IntPtr intPtr = Marshal.StringToHGlobalAnsi(value);
				sbyte* ptr = (sbyte*)((void*)intPtr);
				sbyte* ptr2 = ptr;
				while (0 != *ptr2)
				{
					ptr2 += 1L / (long)sizeof(byte);
				}
				// The path must encode to at most 460 ANSI bytes so that it and its terminator fit
				// the 461-byte field copied below.
				int num = (int)(ptr2 - ptr);
				if (MAX_FOLDER_PATH_BYTES + 1 <= num)
				{
					Marshal.FreeHGlobal(intPtr);
					throw new IndexOutOfRangeException();
				}
				NativeMethods.strncpy_s((sbyte*)_uthis, 461u, ptr, uint.MaxValue);
				Marshal.FreeHGlobal((IntPtr)ptr);
			}
		}
		public unsafe int storeConditionId
		{
			get
			{
				return *(int*)((byte*)_uthis + 464);
			}
			set
			{
				*(int*)((byte*)_uthis + 464) = value;
			}
		}
		public unsafe int measurementCount
		{
			get
			{
				return *(int*)((byte*)_uthis + 468);
			}
			set
			{
				*(int*)((byte*)_uthis + 468) = value;
			}
		}
		public unsafe VapiTime storeTime
		{
			get
			{
				// Times are 28 bytes each: storeTime spans 472 to 500 and saveFileTime 500 to 528,
				// the end of the allocation.
				return new VapiTime((JalderiaTime*)((byte*)_uthis + 472));
			}
		}
		public unsafe VapiTime saveFileTime
		{
			get
			{
				return new VapiTime((JalderiaTime*)((byte*)_uthis + 500));
			}
		}
		public unsafe void clear()
		{
			// The stored pointer is passed as it is, so clear must be called before Dispose nulls
			// it.
			NativeMethods.AppHistoryLogResultFileInfoClear(_uthis);
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			ReleaseNative();
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
