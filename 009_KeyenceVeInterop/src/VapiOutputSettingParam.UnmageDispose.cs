/*
 * Releases the native output-setting block behind VapiOutputSettingParam. Both Dispose overloads
 * reach one body, which frees only blocks this wrapper owns.
 */
namespace Keyence.Ve.Interop
{
	using System;

    #region UNMANAGED_ACCESS
	using System.Runtime.InteropServices;

	public unsafe partial class VapiOutputSettingParam : IDisposable
	{
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
		protected virtual void	Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				fdispose_body_6();
			}
			else
			{
				fdispose_body_6();
			}
		}

		public void	Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void	fdispose_body_6()
		{
			if (_bUnmageCreated) 
			{
				AppLegacyOutputItemSetting	*	__tmpThat = _uthis;
				if (__tmpThat != null)
				{
					// FreeExtensionMem is given the block's pointer, so it must run while the
					// block is still allocated, before delete.
					stubs.AppLegacyOutputItemSettingFreeExtensionMem(__tmpThat);
					Module1.delete((void*)__tmpThat);
				}
				_uthis = null ;
			}
			else
			{
				_uthis = null ;
			}
		}
	}
    #endregion


}
