/*
 * Wraps the native result-log header, which holds a setting id, a setting name, and a unit count
 * with an array of unit records. The public constructor allocates and owns the header, while the
 * internal one borrows a native pointer. The setting id and unit array are exposed through
 * borrowed wrappers that point into the header block, so they must not be used after an owned
 * header is released.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop {

	public class VapiResultLogHeader : IDisposable
	{
		unsafe private AppResultLogHeader* _uthis;
		private bool _bUnmageCreated;
		unsafe internal AppResultLogHeader* getPtr() { return _uthis; }
		/// <summary>
		/// Allocates the native header (80 bytes with a 32-bit pointer, 88 with a 64-bit one) and
		/// runs its constructor in place; this wrapper owns and frees the block.
		/// </summary>
		unsafe public VapiResultLogHeader()
		{
			_uthis = (AppResultLogHeader*)Marshal.AllocHGlobal(sizeof(AppResultLogHeader));
			if (_uthis != null)
			{ _uthis = _uthis->AppResultLogHeader_AppResultLogHeader(); }
			_bUnmageCreated = true;
		}
		unsafe internal VapiResultLogHeader(AppResultLogHeader* uthis)
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}
		internal void setUnmanageCreated() { _bUnmageCreated = true; }

		// デストラクタ
		~VapiResultLogHeader()
		{
			Dispose(false);
		}
		unsafe private void releaseUnmanaged()
		{
			if (_bUnmageCreated)
			{
				// The owned block is freed with FreeHGlobal without a native destructor call; a
				// borrowed pointer is only dropped.
				Marshal.FreeHGlobal((IntPtr)_uthis);
				_uthis = null;
			}
			else
			{
				_uthis = null;
			}
		}

		public unsafe VapiSettingId settingId {
			// Passes the address of the embedded field, so the VapiSettingId points inside this
			// header's block and not to a copy.
			get { return new VapiSettingId(&(_uthis->settingId)); }
		}
		public unsafe string settingName {
			get {
				stringConvertController* conv = stringConvertController.getInstance();
				sbyte* tmp = _uthis->settingName;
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
				// The 61-byte field holds 60 bytes plus the terminator. Longer text throws unless
				// the converter mode is 3 or 4, in which case it is cut to 60 bytes.
				if (textLength >= 61)
				{
					if (conv->getMode() != 3 && conv->getMode() != 4) { Marshal.FreeHGlobal(ptrTmp); throw new IndexOutOfRangeException(); }
				}
				VapiNativeString.copyTruncated(_uthis->settingName, 61, uTmp);
				Marshal.FreeHGlobal(ptrTmp);
			}
		}

		public unsafe int unitNum {
			get { return _uthis->unitNum; }
			set { _uthis->unitNum = value; }
		}
		public unsafe VapiResultLogUnitInfo_Array unitInfo {
			get {
				AppResultLogHeader *tmp = _uthis;
				// unitNum at the time of the call becomes the array's bound; for example, unitNum
				// 3 allows indexes 0 to 2.
				int maxsize = tmp->unitNum;
				return new VapiResultLogUnitInfo_Array(tmp->unitInfo, maxsize);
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
            // Once disposed, the finalizer is not needed because releaseUnmanaged has already run.
            GC.SuppressFinalize(this);
        }
    }
}
