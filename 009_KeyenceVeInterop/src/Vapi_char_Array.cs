/*
 * Bounds-checked access to individual signed bytes of a native char buffer. No string decoding or
 * terminator handling takes place, and writes go straight to native memory.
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
	public class Vapi_char_Array : IDisposable
	{
		private unsafe sbyte* _arrayPtr;

		private int _arrayNum;

		internal Vapi_char_Array()
		{
		}

		/// <summary>
		/// arrayNum sets the only bound: indices 0 to arrayNum - 1 are accepted, and each maps to
		/// one byte past arrayPtr.
		/// </summary>
		internal unsafe Vapi_char_Array(sbyte* arrayPtr, int arrayNum)
		{
			_arrayPtr = arrayPtr;
			_arrayNum = arrayNum;
		}

		public unsafe sbyte this[int index]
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
