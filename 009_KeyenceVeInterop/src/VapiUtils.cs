/*
 * Wraps native structures behind managed classes that read and write their fields at fixed byte
 * offsets through a raw pointer. Each wrapper either allocates its own native block or wraps a
 * pointer it is given, and _bUnmageCreated records which one. On Dispose, releaseNative clears the
 * pointer, and for the two parameter classes it first deletes the block when the wrapper owns it.
 * VapiStringConvertController is reached through getInstance and passes a language choice to the
 * native side.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Keyence.Ve.Interop
{
	/// <summary>
	/// Holds the pointer returned by Module1.si() and forwards language changes to it.
	/// </summary>
	public class VapiStringConvertController : IDisposable
	{
		private unsafe stringConvertController* _uthis;
		/// <summary>
		/// True when this wrapper is treated as owning the native memory; it is set by the public
		/// constructor or by setUnmanageCreated.
		/// </summary>
		private bool _bUnmageCreated;
		private static VapiStringConvertController _it;

		internal unsafe stringConvertController* getPtr()
		{
			return _uthis;
		}

		public unsafe VapiStringConvertController()
		{
			// In this class releaseNative only clears the pointer, in both branches, so nothing is
			// deleted here.
			_uthis = (stringConvertController*)Module1.si();
			_bUnmageCreated = true;
		}

		/// <summary>
		/// Wraps a pointer that the caller supplies, without taking ownership of it.
		/// </summary>
		internal unsafe VapiStringConvertController(stringConvertController* uthis)
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}

		internal void setUnmanageCreated()
		{
			_bUnmageCreated = true;
		}

		private void destruct()
		{
			releaseNative();
		}

		private unsafe void releaseNative()
		{
			if (_bUnmageCreated)
			{
				_uthis = (stringConvertController*)((IntPtr)0);
			}
			else
			{
				_uthis = (stringConvertController*)((IntPtr)0);
			}
		}

		/// <summary>
		/// Creates the instance on the first call and returns that same object on every later call.
		/// </summary>
		public static VapiStringConvertController getInstance()
		{
			if (VapiStringConvertController._it == null)
			{
				VapiStringConvertController._it = new VapiStringConvertController();
			}
			return VapiStringConvertController._it;
		}

		public unsafe VapiStatus updateConvertLanguage(VapiLanguageType languageType)
		{
			JalderiaStatus jalderiaStatus;
			// Only values from -2 through 12 inclusive reach the native side; anything else
			// returns JALDERIA_ERR_PARAM and leaves the language unchanged.
			if ((int)languageType >= -2 && (int)languageType <= 12)
			{
				Module1.sl(_uthis, (AppLanguageType)languageType);
				jalderiaStatus = JalderiaStatus.JALDERIA_SUCCESS;
			}
			else
			{
				jalderiaStatus = JalderiaStatus.JALDERIA_ERR_PARAM;
			}
			VapiStatus result;
			// The status is cast by number, so JalderiaStatus and VapiStatus.Status must keep matching
			// values.
			result.val = (VapiStatus.Status)jalderiaStatus;
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				releaseNative();
				return;
			}
			releaseNative();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// The native block is 28 bytes, and the exposed fields sit at offsets 0, 4, 8, 9 and 10.
	/// </summary>
	public class VapiExecConditionParam : IDisposable
	{
		private unsafe AppUnitParamBody.ExecConditionParam* _uthis;
		private bool _bUnmageCreated;

		public unsafe int execCondType
		{
			get
			{
				// Reads the first four bytes of the block as an int; unitId reads the next four at
				// offset 4.
				return *(int*)((void*)_uthis);
			}
			set
			{
				*(int*)((void*)_uthis) = value;
			}
		}
		public unsafe int unitId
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
		/// <summary>
		/// This property never touches native memory: it reads as 0 and ignores any value written
		/// to it.
		/// </summary>
		public sbyte execCondNo
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}
		public unsafe sbyte unitJudge
		{
			get
			{
				return *(sbyte*)((byte*)_uthis + 8);
			}
			set
			{
				*(sbyte*)((byte*)_uthis + 8) = value;
			}
		}
		public unsafe sbyte reserve1
		{
			get
			{
				return *(sbyte*)((byte*)_uthis + 9);
			}
			set
			{
				*(sbyte*)((byte*)_uthis + 9) = value;
			}
		}
		public unsafe sbyte reserve2
		{
			get
			{
				return *(sbyte*)((byte*)_uthis + 10);
			}
			set
			{
				*(sbyte*)((byte*)_uthis + 10) = value;
			}
		}

		internal unsafe AppUnitParamBody.ExecConditionParam* getPtr()
		{
			return _uthis;
		}

		public unsafe VapiExecConditionParam()
		{
			// If anything in the try block throws before flag is set, the finally block deletes
			// the raw allocation so it does not leak.
			AppUnitParamBody.ExecConditionParam* ptr = (AppUnitParamBody.ExecConditionParam*)Module1.@new(28u);
			bool flag = false;
			try
			{
				if (ptr != null)
				{
					_uthis = (AppUnitParamBody.ExecConditionParam*)Module1.tu(ptr);
					flag = true;
				}
				else
				{
					_uthis = (AppUnitParamBody.ExecConditionParam*)null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)ptr);
				}
			}
			_bUnmageCreated = true;
		}

		internal unsafe VapiExecConditionParam(AppUnitParamBody.ExecConditionParam* uthis)
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}

		/// <summary>
		/// After this call, releaseNative deletes the block, so the wrapper must be its only owner.
		/// </summary>
		internal void setUnmanageCreated()
		{
			_bUnmageCreated = true;
		}

		private void destruct()
		{
			releaseNative();
		}

		private unsafe void releaseNative()
		{
			if (_bUnmageCreated)
			{
				// An owned block is deleted before the pointer is cleared. A borrowed one is only
				// cleared, which leaves its memory to whoever supplied it.
				Module1.delete((void*)_uthis);
				_uthis = (AppUnitParamBody.ExecConditionParam*)((IntPtr)0);
			}
			else
			{
				_uthis = (AppUnitParamBody.ExecConditionParam*)((IntPtr)0);
			}
		}

		/// <summary>
		/// Only execCondType, at offset 0, is zeroed; unitId and the byte fields keep their values.
		/// </summary>
		public unsafe void clear()
		{
			*(int*)((void*)_uthis) = 0;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				releaseNative();
				return;
			}
			releaseNative();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// The native block is 8 bytes holding two 32-bit fields: purpose at offset 0 and method at
	/// offset 4.
	/// </summary>
	public class VapiUnitUsage : IDisposable
	{
		private unsafe AppUnitUsage* _uthis;
		private bool _bUnmageCreated;

		public unsafe uint purpose
		{
			get
			{
				// The stored int is reinterpreted as uint, so a stored -1 reads back as
				// 4294967295.
				return (uint)(*(int*)((void*)_uthis));
			}
			set
			{
				*(int*)((void*)_uthis) = (int)value;
			}
		}
		public unsafe uint method
		{
			get
			{
				return (uint)(*(int*)((byte*)_uthis + 4));
			}
			set
			{
				*(int*)((byte*)_uthis + 4) = (int)value;
			}
		}

		internal unsafe AppUnitUsage* getPtr()
		{
			return _uthis;
		}

		public unsafe VapiUnitUsage()
		{
			// A new block starts with purpose 0 and method 1.
			AppUnitUsage* ptr = (AppUnitUsage*)Module1.@new(8u);
			bool flag = false;
			try
			{
				if (ptr != null)
				{
					*(int*)((void*)ptr) = 0;
					*(int*)((byte*)ptr + 4) = 1;
					_uthis = ptr;
					flag = true;
				}
				else
				{
					_uthis = (AppUnitUsage*)null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)ptr);
				}
			}
			_bUnmageCreated = true;
		}

		internal unsafe VapiUnitUsage(AppUnitUsage* uthis)
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}

		internal void setUnmanageCreated()
		{
			_bUnmageCreated = true;
		}

		private void destruct()
		{
			releaseNative();
		}

		private unsafe void releaseNative()
		{
			if (_bUnmageCreated)
			{
				// Deletes the block only when this wrapper allocated it or was given ownership
				// through setUnmanageCreated.
				Module1.delete((void*)_uthis);
				_uthis = (AppUnitUsage*)((IntPtr)0);
			}
			else
			{
				_uthis = (AppUnitUsage*)((IntPtr)0);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				releaseNative();
				return;
			}
			releaseNative();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
