/*
 * Wraps 60 fixed 33-byte label slots inside a native ItemInfo structure, starting 8 bytes in. Each
 * slot is copied to or from a managed sbyte array through the stored pointer.
 */
using System;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace Keyence.Ve.Interop
{
	public class VapiItemInfoLabelArray : IDisposable
	{
		private unsafe ItemInfo* _uthis;

		private int _arrayNum;

		private int _len;

		internal VapiItemInfoLabelArray()
		{
		}

		internal unsafe VapiItemInfoLabelArray(ItemInfo* uthis)
		{
			_uthis = uthis;
			_arrayNum = 60;
			_len = 33;
		}

		public unsafe sbyte[] this[int index]
		{
			get
			{
				if (index < 0 || index >= _arrayNum)
				{
					throw new IndexOutOfRangeException();
				}
				sbyte[] label = new sbyte[_len];
				// Example: index 2 gives offset 66, so the slot spans bytes 74 to 106 of the
				// structure.
				int offset = index * 33;
				for (int i = 0; i < _len; i++)
				{
					label[i] = *((sbyte*)_uthis + offset + 8 + i);
				}
				return label;
			}
			set
			{
				if (index < 0 || index >= _arrayNum)
				{
					throw new IndexOutOfRangeException();
				}
				// Input longer than 33 bytes is cut to 33. Shorter input leaves the slot's later
				// bytes unchanged. The final byte, at offset + 40, is always set to zero. A null
				// value throws when Length is read.
				int count = value.Length;
				if (_len < count)
				{
					count = _len;
				}
				int offset = index * 33;
				for (int i = 0; i < count; i++)
				{
					*((sbyte*)_uthis + offset + 8 + i) = value[i];
				}
				*((sbyte*)_uthis + offset + _len + 7) = 0;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
