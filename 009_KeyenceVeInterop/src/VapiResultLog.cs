/*
 * Provides a bounded native string copy and wrappers over native result-log unit records and
 * arrays of them. VapiResultLogUnitInfo is built only around pointers lent by native code or by
 * VapiResultLogUnitInfo_Array. Its string properties go through converter singletons and are
 * copied into fixed-size native buffers with copyTruncated. The array wrapper checks indexes
 * against a count captured at creation, returns borrowed element wrappers and owns no memory.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop {

	// Copies a null-terminated string, truncating it to fit the destination buffer.
	internal static class VapiNativeString
	{
		/// <summary>
		/// Copies up to destSize - 1 bytes and always writes a terminator: with destSize 4 and
		/// source "abcdef", dest becomes "abc" plus a zero. An empty source writes just the
		/// terminator, and destSize must be at least 1.
		/// </summary>
		unsafe internal static void copyTruncated(sbyte* dest, int destSize, sbyte* src)
		{
			int i = 0;
			while (i < destSize - 1 && src[i] != 0)
			{
				dest[i] = src[i];
				++i;
			}
			dest[i] = 0;
		}
	}

	public class VapiResultLogUnitInfo : IDisposable
	{
		unsafe private AppResultLogUnitInfo* _uthis;
		private bool _bUnmageCreated;
		unsafe internal AppResultLogUnitInfo* getPtr() { return _uthis; } 
		unsafe internal VapiResultLogUnitInfo(AppResultLogUnitInfo* uthis)
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}
		internal void setUnmanageCreated() { _bUnmageCreated = true; }

		// デストラクタ
		~VapiResultLogUnitInfo()
		{
			Dispose(false);
		}
		unsafe private void releaseUnmanaged()
		{
			if (_bUnmageCreated)
			{
				Marshal.FreeHGlobal((IntPtr)_uthis);
				_uthis = null;
			}
			else
			{
				_uthis = null;
			}
		}
		public unsafe int unitNo {
			get { return _uthis->unitNo; }
			set { _uthis->unitNo = value; }
		}
		public unsafe string unitName {
			get {
				stringConvertController* conv = stringConvertController.getInstance();
				sbyte* tmp = _uthis->unitName;
				return conv->toManagedString((IntPtr)tmp);
			}
			set {
				stringConvertController* conv = stringConvertController.getInstance();
				string tmp = value;
				IntPtr ptrTmp = conv->toNativeString(tmp);
				sbyte* uTmp = (sbyte*)ptrTmp.ToPointer();
				sbyte* textEnd = uTmp;
				if (*uTmp != 0)
				{
					do { ++textEnd; } while (*textEnd != 0);
				}
				int textLength = (int)(textEnd - uTmp);
				// Text of 101 bytes or more throws only when the converter mode is neither 3 nor
				// 4, freeing the native buffer first; in modes 3 and 4 copyTruncated cuts it to
				// 100 bytes.
				if (textLength >= 101)
				{
					if (conv->getMode() != 3 && conv->getMode() != 4) { Marshal.FreeHGlobal(ptrTmp); throw new IndexOutOfRangeException(); }
				}
				VapiNativeString.copyTruncated(_uthis->unitName, 101, uTmp);
				Marshal.FreeHGlobal(ptrTmp);
			}
		}
		public unsafe string fileName {
			get {
				// File names use the file-system converter rather than the general one used for
				// unitName.
				FileSystemStringConvertController* conv = FileSystemStringConvertController.getInstance();
				sbyte* tmp = _uthis->fileName;
				return conv->toManagedString((IntPtr)tmp);
			}
			set {
				FileSystemStringConvertController* conv = FileSystemStringConvertController.getInstance();
				string tmp = value;
				IntPtr ptrTmp = conv->toNativeString(tmp);
				sbyte* uTmp = (sbyte*)ptrTmp.ToPointer();
				sbyte* textEnd = uTmp;
				if (*uTmp != 0)
				{
					do { ++textEnd; } while (*textEnd != 0);
				}
				int textLength = (int)(textEnd - uTmp);
				// Same rule as unitName for a 256-byte field: 255 bytes fit, and longer text
				// throws unless the mode is 3 or 4, in which case it is cut to 255 bytes.
				if (textLength >= 256)
				{
					if (conv->getMode() != 3 && conv->getMode() != 4) { Marshal.FreeHGlobal(ptrTmp); throw new IndexOutOfRangeException(); }
				}
				VapiNativeString.copyTruncated(_uthis->fileName, 256, uTmp);
				Marshal.FreeHGlobal(ptrTmp);
			}
		}

		public unsafe int itemNum {
			get { return _uthis->itemNum; }
			set { _uthis->itemNum = value; }
		}
		public unsafe VapiResultLogItemInfo_Array itemInfo {
			get {
				AppResultLogUnitInfo *tmp = _uthis;
				// The count is read when the getter runs, so a later change to itemNum does not
				// change the bound of an array wrapper already returned.
				int maxsize = tmp->itemNum;
				return new VapiResultLogItemInfo_Array(tmp->itemInfo, maxsize);
			}
		}


        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            releaseUnmanaged();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

	public class VapiResultLogUnitInfo_Array : IDisposable
	{
		unsafe private AppResultLogUnitInfo* _arrayPtr;
		private int _arrayNum;

		/// <summary>
		/// Leaves a null pointer and a count of zero, so every index throws.
		/// </summary>
		internal VapiResultLogUnitInfo_Array() {}

		unsafe internal VapiResultLogUnitInfo_Array(AppResultLogUnitInfo* arrayPtr, int arrayNum)
		{ _arrayPtr = arrayPtr; _arrayNum = arrayNum; }

		unsafe public VapiResultLogUnitInfo this[int index] {
			get {
				// Pointer arithmetic steps by whole AppResultLogUnitInfo structs, so index 2
				// addresses the third record; the element wrapper only borrows that pointer.
				if (index < 0 || index >= _arrayNum) { throw new IndexOutOfRangeException(); }
				else { return new VapiResultLogUnitInfo((AppResultLogUnitInfo*)(_arrayPtr + index)); }
			}
		}

        /// <summary>
        /// The array never allocates, so there is nothing to release here.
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
