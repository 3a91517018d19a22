/*
 * Bounds-checked access to a native unsigned 32-bit buffer, writing through to native memory
 * without copying. Dispose does nothing, so the buffer's owner frees it.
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
	public class Vapi_UINT_Array : IDisposable
	{
		private unsafe uint* _arrayPtr;

		private int _arrayNum;

		internal Vapi_UINT_Array()
		{
		}

		internal unsafe Vapi_UINT_Array(uint* arrayPtr, int arrayNum)
		{
			_arrayPtr = arrayPtr;
			_arrayNum = arrayNum;
		}

		public unsafe uint this[int index]
		{
			get
			{
				if (index < 0 || index >= _arrayNum)
				{
					throw new IndexOutOfRangeException();
				}
				return _arrayPtr[index];
			}
			set
			{
				if (index < 0 || index >= _arrayNum)
				{
					throw new IndexOutOfRangeException();
				}
				_arrayPtr[index] = value;
			}
		}

		/// <summary>
		/// The body is empty, so disposing leaves the native buffer untouched and the wrapper still
		/// usable afterwards.
		/// </summary>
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
