/*
 * Wraps existing native message product id memory, offering typed get and set methods over its
 * first eight bytes. Because it has only a pointer constructor, the wrapper owns nothing unless
 * setUnmanageCreated is called, and only then does Dispose delete the memory.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
	public class VapiMessageProductId : IDisposable
	{
		private unsafe JalderiaMessageProductId* _uthis;
		private bool _bUnmageCreated;
		internal unsafe JalderiaMessageProductId* getPtr()
		{
			return _uthis;
		}
		internal unsafe VapiMessageProductId(JalderiaMessageProductId* uthis)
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
		public unsafe void setProductId(long productId)
		{
			*(long*)_uthis = productId;
		}
		public unsafe long getProductId()
		{
			return *(long*)_uthis;
		}
		/// <summary>
		/// param1 and param2 are 4-byte views at offsets 0 and 4 of the same eight bytes that hold
		/// productId, so writing either changes the value getProductId returns.
		/// </summary>
		public unsafe void setParam1(int param1)
		{
			*(int*)_uthis = param1;
		}
		public unsafe int getParam1()
		{
			return *(int*)_uthis;
		}
		public unsafe void setParam2(int param2)
		{
			*(int*)((byte*)_uthis + 4) = param2;
		}
		public unsafe int getParam2()
		{
			return *(int*)((byte*)_uthis + 4);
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
