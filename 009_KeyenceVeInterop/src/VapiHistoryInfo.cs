/*
 * Wraps a 224-byte native history record and exposes its fields as properties that read and write
 * the native memory directly at fixed byte offsets. The parameterless constructor allocates the
 * block, constructs the embedded time at offset 24 and the tool result at offset 60, and makes the
 * wrapper the owner. The internal pointer constructor only borrows memory unless
 * setUnmanageCreated is called afterwards. Dispose deletes the block only when it is owned, and in
 * both cases clears the pointer, so no accessor may be used after Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
	public class VapiHistoryInfo : IDisposable
	{
		private unsafe AppHistoryInfo* _uthis;
		private bool _bUnmageCreated;
		internal unsafe AppHistoryInfo* getPtr()
		{
			return _uthis;
		}
		public unsafe VapiHistoryInfo()
		{
			// If either native constructor throws, constructed stays false and the finally block
			// deletes the allocation, so a failed construction does not leak the 224 bytes.
			AppHistoryInfo* pHistoryInfo = (AppHistoryInfo*)NativeMethods.@new(224u);
			bool constructed = false;
			AppHistoryInfo* result;
			try
			{
				if (pHistoryInfo != null)
				{
					NativeMethods.JalderiaTimeCtor((JalderiaTime*)((byte*)pHistoryInfo + 24));
					NativeMethods.ToolResultCtor((ToolResult*)((byte*)pHistoryInfo + 60));
					result = pHistoryInfo;
				}
				else
				{
					result = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NativeMethods.delete(pHistoryInfo);
				}
			}
			_uthis = result;
			_bUnmageCreated = true;
		}
		internal unsafe VapiHistoryInfo(AppHistoryInfo* uthis)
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
		public unsafe long productId
		{
			get
			{
				return *(long*)_uthis;
			}
			set
			{
				*(long*)_uthis = value;
			}
		}
		public unsafe int measurementCount
		{
			get
			{
				return *(int*)((byte*)_uthis + 8);
			}
			set
			{
				*(int*)((byte*)_uthis + 8) = value;
			}
		}
		public unsafe int groupId
		{
			get
			{
				return *(int*)((byte*)_uthis + 12);
			}
			set
			{
				*(int*)((byte*)_uthis + 12) = value;
			}
		}
		public unsafe int groupOffset
		{
			get
			{
				return *(int*)((byte*)_uthis + 16);
			}
			set
			{
				*(int*)((byte*)_uthis + 16) = value;
			}
		}
		public unsafe int offsetInGroup
		{
			get
			{
				return *(int*)((byte*)_uthis + 20);
			}
			set
			{
				*(int*)((byte*)_uthis + 20) = value;
			}
		}
		public unsafe VapiTime time
		{
			get
			{
				// The VapiTime is built on a pointer into this block, so it is only meaningful
				// while this object's native block exists.
				return new VapiTime((JalderiaTime*)((byte*)_uthis + 24));
			}
		}
		public unsafe int savedStatus
		{
			get
			{
				return *(int*)((byte*)_uthis + 52);
			}
			set
			{
				*(int*)((byte*)_uthis + 52) = value;
			}
		}
		public unsafe Vapi_char_Array cameraJudgement
		{
			get
			{
				// Exposes the 4 bytes at offset 56 as a char array view; the next field, the tool
				// result, starts at 60.
				return new Vapi_char_Array((sbyte*)((byte*)_uthis + 56), 4);
			}
		}
		public unsafe int branchIdx
		{
			get
			{
				// The tool result constructed at offset 60 has no accessor here and occupies the
				// bytes up to 216, where branchIdx lies.
				return *(int*)((byte*)_uthis + 216);
			}
			set
			{
				*(int*)((byte*)_uthis + 216) = value;
			}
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
