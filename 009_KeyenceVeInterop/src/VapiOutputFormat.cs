/*
 * Wraps a 16-byte native number output format holding four 4-byte fields: a sign flag, a padding
 * id, an integer digit count and a decimal digit count. The parameterless constructor allocates
 * and constructs the block and owns it; the pointer constructor borrows one, and Dispose deletes
 * only owned memory. The constants give the digit ranges and default values, while the setters
 * store values as given without checking them.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
	public class VapiOutputFormat : IDisposable
	{
		public enum PaddingId
		{
			PADDING_ZERO = 11,
			/// <summary>
			/// Values follow on from 11, so PADDING_SPACE is 12, PADDING_NONE is 13 and
			/// NUM_PADDING_ID is 14 rather than a count of 3.
			/// </summary>
			PADDING_SPACE,
			PADDING_NONE,
			NUM_PADDING_ID
		}

		public const int MIN_INTEGER_DIGIT_NUMBER = 1;

		public const int MAX_INTEGER_DIGIT_NUMBER = 10;

		public const int MIN_DECIMAL_DIGIT_NUMBER = 0;

		public const int MAX_DECIMAL_DIGIT_NUMBER = 6;

		public const int DEFAULT_HAS_SIGN = 1;

		/// <summary>
		/// Equal to PADDING_ZERO.
		/// </summary>
		public const int DEFAULT_PADDING_ID = 11;

		public const int DEFAULT_INTEGER_DIGIT_NUMBER = 7;

		public const int DEFAULT_DECIMAL_DIGIT_NUMBER = 3;
		private unsafe JalderiaOutputFormat* _uthis;
		private bool _bUnmageCreated;
		internal unsafe JalderiaOutputFormat* getPtr()
		{
			return _uthis;
		}
		public unsafe VapiOutputFormat()
		{
			JalderiaOutputFormat* pOutputFormat = (JalderiaOutputFormat*)NativeMethods.@new(16u);
			bool constructed = false;
			JalderiaOutputFormat* result;
			try
			{
				result = (pOutputFormat != null) ? NativeMethods.JalderiaOutputFormatCtor(pOutputFormat) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NativeMethods.delete(pOutputFormat);
				}
			}
			_uthis = result;
			_bUnmageCreated = true;
		}
		internal unsafe VapiOutputFormat(JalderiaOutputFormat* uthis)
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
		public unsafe bool hasSign
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero int reads as true, while the setter writes only 1 or 0.
				return *(int*)_uthis != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(int*)_uthis = (value ? 1 : 0);
			}
		}
		public unsafe int padding
		{
			get
			{
				// Holds a PaddingId value as a plain int, so callers cast when reading or writing.
				return *(int*)((byte*)_uthis + 4);
			}
			set
			{
				*(int*)((byte*)_uthis + 4) = value;
			}
		}
		public unsafe int integerDigit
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
		public unsafe int decimalDigit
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
		public unsafe void loadDefaultParams()
		{
			NativeMethods.JalderiaOutputFormatLoadDefaultParams(_uthis);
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
