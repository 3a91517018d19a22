/*
 * Wraps an 8-byte native color whose red, green, blue and alpha channels sit in bytes 0 through 3;
 * the four properties read and write them in place. Both public constructors allocate and
 * initialize the block and own it. The internal constructor borrows a block until
 * setUnmanageCreated hands it over. __clean, reached from Dispose and __dtor, runs the native
 * release call and frees the block only when owned, and in every case nulls the pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Keyence.Ve.Interop
{
	public class VapiColor : IDisposable
	{
		private unsafe JalderiaColor* _uthis;
		private bool _bUnmageCreated = false;
		internal unsafe JalderiaColor* getPtr()
		{
			return this._uthis;
		}

		public VapiColor(byte redParam, byte greenParam, byte blueParam, byte alphaParam)
		{
			unsafe
			{
				JalderiaColor* ptr = (JalderiaColor*)Module1.@new(8u);
				bool constructed = false;
				JalderiaColor* result;
				try
				{
					if (ptr != null)
					{
						// The channel values go straight to the native initializer; if it throws,
						// the finally block frees the allocation.
						result = Module1.xz(ptr, redParam, greenParam, blueParam, alphaParam);
						constructed = true;
					}
					else
					{
						result = null;
						constructed = true;
					}
				}
				finally
				{
					if (!constructed)
					{
						Module1.delete((void*)ptr);
					}
				}
				JalderiaColor* ptr2 = result;
				_uthis = ptr2;
				_bUnmageCreated = true;
			}
		}
		public VapiColor()
		{
			unsafe
			{
				JalderiaColor* ptr = (JalderiaColor*)Module1.@new(8u);
				bool constructed = false;
				JalderiaColor* result;
				try
				{
					if (ptr != null)
					{
						result = Module1.xz(ptr);
						constructed = true;
					}
					else
					{
						result = null;
						constructed = true;
					}
				}
				finally
				{
					if (!constructed)
					{
						Module1.delete((void*)ptr);
					}
				}
				JalderiaColor* ptr2 = result;
				_uthis = ptr2;
				_bUnmageCreated = true;
			}
		}

		internal unsafe VapiColor(JalderiaColor* uthis)
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}

		internal void setUnmanageCreated()
		{
			_bUnmageCreated = true;
		}

		private void __dtor()
		{
			__clean();
		}

		private unsafe void __clean()
		{
			if (_bUnmageCreated)
			{
				JalderiaColor* uthis = _uthis;
				// This null check lets a second Dispose, or one after an allocation that returned
				// null, skip the release call and the delete.
				if (uthis != null)
				{
					Module1.ya(uthis);
					Module1.delete((void*)uthis);
				}
				_uthis = null;
			}
			else
			{
				unsafe
				{
					_uthis = null;
				}
			}
		}
		public unsafe byte red
		{
			get
			{
				return *(byte*)_uthis;
			}
			set
			{
				*(byte*)_uthis = value;
			}
		}

		public unsafe byte green
		{
			get
			{
				// Byte offset 1 from the block start; a write here changes the native color at
				// once, and no managed copy is kept.
				return *((byte*)_uthis + 1);
			}
			set
			{
				*((byte*)_uthis + 1) = value;
			}
		}

		public unsafe byte blue
		{
			get
			{
				return *((byte*)_uthis + 2);
			}
			set
			{
				*((byte*)_uthis + 2) = value;
			}
		}

		public unsafe byte alpha
		{
			get
			{
				return *((byte*)_uthis + 3);
			}
			set
			{
				*((byte*)_uthis + 3) = value;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				__clean();
				return;
			}
			__clean();
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
