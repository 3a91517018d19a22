/*
 * Wraps an 8-byte native log header whose only content, a setting id, sits at offset 0. The
 * parameterless constructor allocates and constructs it and owns the block. The pointer
 * constructor borrows a block until setUnmanageCreated hands over ownership, and Dispose deletes
 * only owned blocks before clearing the pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
	public class VapiHistoryLogHeader : IDisposable
	{
		private unsafe AppHistoryLogHeader* _uthis;
		private bool _bUnmageCreated;
		internal unsafe AppHistoryLogHeader* getPtr()
		{
			return _uthis;
		}
		public unsafe VapiHistoryLogHeader()
		{
			AppHistoryLogHeader* pHistoryLogHeader = (AppHistoryLogHeader*)NativeMethods.@new(8u);
			bool constructed = false;
			AppHistoryLogHeader* result;
			try
			{
				if (pHistoryLogHeader != null)
				{
					NativeMethods.AppSettingIdCtor((AppSettingId*)pHistoryLogHeader);
					result = pHistoryLogHeader;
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
					NativeMethods.delete(pHistoryLogHeader);
				}
			}
			_uthis = result;
			_bUnmageCreated = true;
		}
		internal unsafe VapiHistoryLogHeader(AppHistoryLogHeader* uthis)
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
		public unsafe VapiSettingId settingId
		{
			get
			{
				// The header pointer itself is reinterpreted as the setting id, so the returned
				// wrapper addresses the same 8 bytes and depends on this header staying alive.
				return new VapiSettingId((AppSettingId*)_uthis);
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
