/*
 * Wraps a 16-byte native variable id that can be built from a string, from an id and category, or
 * empty, and forwards every query and update to native functions. Each public constructor
 * allocates the block, runs the matching native constructor, deletes the block if that constructor
 * throws, and otherwise takes ownership. The pointer constructor borrows memory unless
 * setUnmanageCreated follows. Release runs the native destructor before deleting, and skips both
 * when the pointer is null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
	public class VapiVariableId : IDisposable
	{
		public enum VariableCategory
		{
			/// <summary>
			/// Members are numbered 0 to 3 and are passed to native code as that int.
			/// </summary>
			CATEGORY_LOCAL,
			CATEGORY_GLOBAL,
			CATEGORY_SYSTEM,
			CATEGORY_IMAGE
		}

		private unsafe AppVariableId* _uthis;
		private bool _bUnmageCreated;
		internal unsafe AppVariableId* getPtr()
		{
			return _uthis;
		}
		public unsafe VapiVariableId(string str)
		{
			// The ANSI copy of str lives only until the end of the constructor, so the native
			// constructor must copy what it needs from it.
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(str);
			sbyte* str2 = (sbyte*)((void*)intPtr);
			AppVariableId* pVariableId = (AppVariableId*)NativeMethods.@new(16u);
			bool constructed = false;
			AppVariableId* result;
			try
			{
				result = (pVariableId != null) ? NativeMethods.AppVariableIdCtor(pVariableId, str2) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NativeMethods.delete(pVariableId);
				}
			}
			_uthis = result;
			_bUnmageCreated = true;
			Marshal.FreeHGlobal(intPtr);
		}
		public unsafe VapiVariableId(int valId, VariableCategory cat)
		{
			AppVariableId* pVariableId = (AppVariableId*)NativeMethods.@new(16u);
			bool constructed = false;
			AppVariableId* result;
			try
			{
				result = (pVariableId != null) ? NativeMethods.AppVariableIdCtor(pVariableId, valId, (int)cat) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NativeMethods.delete(pVariableId);
				}
			}
			_uthis = result;
			_bUnmageCreated = true;
		}
		public unsafe VapiVariableId()
		{
			AppVariableId* pVariableId = (AppVariableId*)NativeMethods.@new(16u);
			bool constructed = false;
			AppVariableId* result;
			try
			{
				result = (pVariableId != null) ? NativeMethods.AppVariableIdCtor(pVariableId) : null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NativeMethods.delete(pVariableId);
				}
			}
			_uthis = result;
			_bUnmageCreated = true;
		}
		internal unsafe VapiVariableId(AppVariableId* uthis)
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
				AppVariableId* uthis = _uthis;
				// A null pointer, left by a failed allocation, skips both the destructor and
				// delete.
				if (uthis != null)
				{
					// The native teardown runs first, while the 16 bytes are still allocated, and
					// only then is the memory returned.
					NativeMethods.AppVariableIdDtor(uthis);
					NativeMethods.delete(uthis);
				}
				_uthis = null;
			}
			else
			{
				_uthis = null;
			}
		}
		public unsafe void setValId(int valId)
		{
			NativeMethods.AppVariableIdSetValId(_uthis, valId);
		}
		public unsafe void setCategory(VariableCategory cat)
		{
			NativeMethods.AppVariableIdSetCategory(_uthis, (int)cat);
		}
		public unsafe void setTypeId(int typeId)
		{
			NativeMethods.AppVariableIdSetTypeId(_uthis, typeId);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isValid()
		{
			// Each is-query maps the native int result to bool, treating any nonzero value as
			// true.
			return NativeMethods.AppVariableIdIsValid(_uthis) != 0;
		}
		public unsafe void clear()
		{
			NativeMethods.AppVariableIdClear(_uthis);
		}
		public unsafe int getValId()
		{
			return NativeMethods.AppVariableIdGetValId(_uthis);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isGlobal()
		{
			return NativeMethods.AppVariableIdIsGlobal(_uthis) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isLocal()
		{
			return NativeMethods.AppVariableIdIsLocal(_uthis) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isSystem()
		{
			return NativeMethods.AppVariableIdIsSystem(_uthis) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isImage()
		{
			return NativeMethods.AppVariableIdIsImage(_uthis) != 0;
		}
		public unsafe int getTypeId()
		{
			return NativeMethods.AppVariableIdGetTypeId(_uthis);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isLinked()
		{
			return NativeMethods.AppVariableIdIsLinked(_uthis) != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isConsistent()
		{
			return NativeMethods.AppVariableIdIsConsistent(_uthis) != 0;
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Dispose and the private release path share ReleaseNative, so the pointer is null
			// afterwards whether or not it was owned, and methods must not be called after
			// Dispose.
			ReleaseNative();
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
