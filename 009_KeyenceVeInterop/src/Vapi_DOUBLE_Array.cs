/*
 * Gives bounds-checked element access to a native double buffer it does not own. Reads and writes
 * go straight to native memory, and Dispose releases nothing.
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
	public class Vapi_DOUBLE_Array : IDisposable
	{
		private unsafe double* _arrayPtr;

		private int _arrayNum;

		internal Vapi_DOUBLE_Array()
		{
		}

		/// <summary>
		/// The pointer must stay valid for this object's lifetime and hold at least arrayNum
		/// elements. The index is checked only against arrayNum.
		/// </summary>
		internal unsafe Vapi_DOUBLE_Array(double* arrayPtr, int arrayNum)
		{
			_arrayPtr = arrayPtr;
			_arrayNum = arrayNum;
		}

		public unsafe double this[int index]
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
