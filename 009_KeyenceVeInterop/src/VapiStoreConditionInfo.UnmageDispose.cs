/*
 * Frees the native block behind VapiStoreConditionInfo through one shared body, which both Dispose
 * overloads reach whatever their argument.
 */
namespace Keyence.Ve.Interop
{
	using System;

    #region UNMANAGED_ACCESS
	using System.Runtime.InteropServices;

	public unsafe partial class VapiStoreConditionInfo : IDisposable
	{
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute]
		protected virtual void	Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				fdispose_body_7();
			}
			else
			{
				fdispose_body_7();
			}
		}

		public void	Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void	fdispose_body_7()
		{
			// Deletes the block only when this wrapper owns it; a borrowed pointer is just
			// cleared.
			if (_bUnmageCreated) 
			{
				Module1.delete((void*)_uthis);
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
