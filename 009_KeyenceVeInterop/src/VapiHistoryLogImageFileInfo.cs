/*
 * Wraps a 568-byte native record describing a saved image file, mapping a fixed-size path buffer,
 * two counters, two times and an image variable name onto byte offsets. Construction, ownership
 * and release follow the same pattern as the other wrappers: an owning parameterless constructor,
 * a borrowing pointer constructor, and a Dispose that deletes only owned memory. The string
 * setters convert to ANSI, check the encoded length against the field size, and copy into the
 * native buffer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
	public class VapiHistoryLogImageFileInfo : IDisposable
	{
		private unsafe AppHistoryLogImageFileInfo* _uthis;
		private bool _bUnmageCreated;

		/// <summary>
		/// Longest path in bytes; the native field holds 461 bytes, so one more is left for the
		/// terminator.
		/// </summary>
		public const int MAX_FOLDER_PATH_BYTES = 460;
		internal unsafe AppHistoryLogImageFileInfo* getPtr()
		{
			return _uthis;
		}
		public unsafe VapiHistoryLogImageFileInfo()
		{
			AppHistoryLogImageFileInfo* pHistoryLogImageFileInfo = (AppHistoryLogImageFileInfo*)NativeMethods.@new(568u);
			bool constructed = false;
			AppHistoryLogImageFileInfo* result;
			try
			{
				// The native constructor's return value becomes the stored pointer; a null
				// allocation leaves the wrapper holding null.
				result = (pHistoryLogImageFileInfo != null) ? NativeMethods.AppHistoryLogImageFileInfoCtor(pHistoryLogImageFileInfo) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NativeMethods.delete(pHistoryLogImageFileInfo);
				}
			}
			_uthis = result;
			_bUnmageCreated = true;
		}
		internal unsafe VapiHistoryLogImageFileInfo(AppHistoryLogImageFileInfo* uthis)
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
				// num counts ANSI bytes, not string.Length, so characters that encode to several
				// bytes use up more of the limit; for example, 460 bytes pass and 461 throw.
				int num = (int)(ptr2 - ptr);
				if (MAX_FOLDER_PATH_BYTES + 1 <= num)
				{
					// The temporary buffer is freed before throwing, and the native field is left
					// unchanged.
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
		public unsafe string imageVariableName
		{
			get
			{
				return Marshal.PtrToStringAnsi(new IntPtr((byte*)_uthis + 528));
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
				int num = (int)(ptr2 - ptr);
				// The 40-byte field at 528 takes at most 39 bytes plus the terminator, ending
				// exactly at 568, the allocated size.
				if (40 <= num)
				{
					Marshal.FreeHGlobal(intPtr);
					throw new IndexOutOfRangeException();
				}
				NativeMethods.strncpy_s((sbyte*)((byte*)_uthis + 528), 40u, ptr, uint.MaxValue);
				Marshal.FreeHGlobal((IntPtr)ptr);
			}
		}
		public unsafe void clear()
		{
			NativeMethods.AppHistoryLogImageFileInfoClear(_uthis);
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
