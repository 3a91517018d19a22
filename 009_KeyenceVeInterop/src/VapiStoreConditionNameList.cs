/*
 * Wraps an existing native store condition name list and forwards per-index updates to native
 * functions, turning each native status into a VapiStatus. Having only a pointer constructor, it
 * owns nothing unless setUnmanageCreated is called, in which case Dispose deletes the list.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
	public partial class VapiStoreConditionNameList : IDisposable
	{
		private unsafe AppStoreConditionNameList* _uthis;
		private bool _bUnmageCreated;
		internal unsafe AppStoreConditionNameList* getPtr()
		{
			return _uthis;
		}
		internal unsafe VapiStoreConditionNameList(AppStoreConditionNameList* uthis)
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
		public unsafe VapiStatus setIsStoreEnabled(int index, [MarshalAs(UnmanagedType.U1)] bool bStoreEnabled)
		{
			VapiStatus result = default(VapiStatus);
			// The bool is passed to native code as the int 1 or 0, and the native status is
			// returned unchanged.
			JalderiaStatus val = NativeMethods.AppStoreConditionNameListSetIsStoreEnabled(_uthis, index, bStoreEnabled ? 1 : 0);
			result.val = (VapiStatus.Status)val;
			return result;
		}
		public unsafe VapiStatus setStoreConditionName(int index, string pStoreConditionName)
		{
			VapiStatus result = default(VapiStatus);
			// The name is converted by the library's string converter into an HGlobal buffer,
			// which is freed right after the native call, so the native side must not keep this
			// pointer.
			IntPtr intPtr = NativeMethods.MarshalString(NativeMethods.GetStringConverter(), pStoreConditionName);
			sbyte* str = (sbyte*)((void*)intPtr);
			JalderiaStatus val = NativeMethods.AppStoreConditionNameListSetStoreConditionName(_uthis, index, str);
			Marshal.FreeHGlobal(intPtr);
			result.val = (VapiStatus.Status)val;
			return result;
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
