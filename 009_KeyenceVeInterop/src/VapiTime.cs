/*
 * Wraps a 28-byte native time block holding seven ints: year, month, day, hour, minute, second and
 * a tick count, each read and written in place by a property. The public constructor allocates,
 * initializes and owns the block. The internal constructor borrows a block until
 * setUnmanageCreated hands it over. __clean deletes an owned block and nulls the pointer in either
 * case, and isValid turns a native check on the block into a bool.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Keyence.Ve.Interop
{
	public class VapiTime : IDisposable
	{
		/// <summary>
		/// The order matches the property offsets: the index times 4 gives the byte offset, so
		/// DATA_INDEX_MINUTE (4) is at byte 16. NUM_DATA_INDEX counts the six entries, and tick has
		/// no index.
		/// </summary>
		public enum TimeDataIndex
		{
			DATA_INDEX_YEAR,
			DATA_INDEX_MONTH,
			DATA_INDEX_DAY,
			DATA_INDEX_HOUR,
			DATA_INDEX_MINUTE,
			DATA_INDEX_SECOND,
			NUM_DATA_INDEX
		}

		private unsafe JalderiaTime* _uthis;
		private bool _bUnmageCreated;

		
		internal unsafe JalderiaTime* getPtr()
		{
			return _uthis;
		}

		public VapiTime()
		{
			unsafe
			{
				JalderiaTime* ptr = (JalderiaTime*)Module1.@new(28u);
				bool constructed = false;
				JalderiaTime* result;
				try
				{
					if (ptr != null)
					{
						result = Module1.yz(ptr);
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
						// Reached only when the native initializer throws, so the half-built block
						// is not leaked.
						Module1.delete((void*)ptr);
					}
				}
				JalderiaTime* ptr2 = result;
				_uthis = ptr2;
				_bUnmageCreated = true;
			}
		}

		internal unsafe VapiTime(JalderiaTime* uthis)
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
				Module1.delete((void*)_uthis);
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
		public unsafe int year
		{
			get
			{
				return *(int*)_uthis;
			}
			set
			{
				*(int*)_uthis = value;
			}
		}

		public unsafe int month
		{
			get
			{
				return *(int*)((byte*)_uthis + 4);
			}
			set
			{
				*(int*)((byte*)_uthis + 4) = value;
			}
		}

		public unsafe int day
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

		public unsafe int hour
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

		public unsafe int minute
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

		public unsafe int second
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

		public unsafe uint tick
		{
			get
			{
				// The uint shares the int slot bit for bit: 3000000000 is stored as -1294967296
				// and reads back as 3000000000.
				return (uint)(*(int*)((byte*)_uthis + 24));
			}
			set
			{
				*(int*)((byte*)_uthis + 24) = (int)value;
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool isValid()
		{
			bool result;
			unsafe
			{
				result = (Module1.apk(_uthis) != 0);
			}
			return result;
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
