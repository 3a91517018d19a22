/*
 * Wraps native capture-file-path records and their accessor for managed callers.
 * VapiCaptureFilePathElement exposes one native element's fields through unsafe properties. It
 * works either over a block it allocates and constructs itself or over a pointer lent by the
 * accessor, and _bUnmageCreated records which of the two it is. VapiCaptureFilePathAccessor
 * forwards per-unit queries and result-log path calls to the native accessor. It turns returned
 * element pointers into borrowed wrappers and returned C strings into managed strings. Strings
 * passed in cross the boundary as ANSI bytes in temporary HGlobal buffers that are freed once the
 * copy or call is done.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop {


	/*****************************************************************************/
	//! キャプチャ画像保存ファイル格納クラス

	public class VapiCaptureFilePathElement : IDisposable
	{
		unsafe private AppCaptureFilePathElement* _uthis;
		/// <summary>
		/// True when this wrapper allocated the native block and must free it; false when the
		/// pointer is lent by native code.
		/// </summary>
		private bool _bUnmageCreated;
		unsafe internal AppCaptureFilePathElement* getPtr() { return _uthis; }
		unsafe public VapiCaptureFilePathElement()
		{
			// A fixed 268-byte block is allocated, then the native constructor runs in place and
			// the pointer it returns replaces the raw one.
			_uthis = (AppCaptureFilePathElement*)Marshal.AllocHGlobal(268);
			if (_uthis != null)
			{ _uthis = _uthis->AppCaptureFilePathElement_AppCaptureFilePathElement(); }
			_bUnmageCreated = true;
		}
		unsafe internal VapiCaptureFilePathElement(AppCaptureFilePathElement* uthis)
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}
		/// <summary>
		/// Turns a borrowed pointer into an owned one, so releaseUnmanaged will later pass it to
		/// FreeHGlobal.
		/// </summary>
		internal void setUnmanageCreated() { _bUnmageCreated = true; }

		// デストラクタ
		~VapiCaptureFilePathElement()
		{
			Dispose(false);
		}
		unsafe private void releaseUnmanaged()
		{
			// Owned blocks are freed with FreeHGlobal without any native destructor call; borrowed
			// pointers are only dropped, leaving the memory to native code.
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

		public unsafe int camId {
			get { return _uthis->_camId; }
			set { _uthis->_camId = value; }
		}
		public unsafe int imgIdx {
			get { return _uthis->_imgIdx; }
			set { _uthis->_imgIdx = value; }
		}
		public unsafe int generation {
			get { return _uthis->_generation; }
			// The native field is a short, so the value is narrowed: in an unchecked context 40000
			// becomes -25536.
			set { _uthis->_generation = (short)value; }
		}
		public unsafe string filePath {
			get {
				sbyte* str = _uthis->_filePath_;
				return Marshal.PtrToStringAnsi((IntPtr)str);
			}
			set {
				string tmp = value;
				IntPtr ptrTmp = Marshal.StringToHGlobalAnsi(tmp);
				sbyte* uTmp = (sbyte*)ptrTmp.ToPointer();
				sbyte* textEnd = uTmp;
				if (*uTmp != 0)
				{
					do { ++textEnd; } while (*textEnd != 0);
				}
				int textLength = (int)(textEnd - uTmp);
				// The length is counted in ANSI bytes, not chars. 255 bytes fit with the
				// terminator in the 256-byte field, while 256 or more throws
				// IndexOutOfRangeException.
				if (textLength >= 256) { throw new IndexOutOfRangeException(); }
				// copyTruncated writes at most 255 bytes plus a terminator, so the native field
				// always ends null-terminated.
				VapiNativeString.copyTruncated(_uthis->_filePath_, 256, uTmp);
				Marshal.FreeHGlobal(ptrTmp);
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

	/*****************************************************************************/
	//! キャプチャ画像保存ファイル格納クラスアクセサ

	public class VapiCaptureFilePathAccessor : IDisposable
	{
		unsafe private AppCaptureFilePathAccessor* _uthis;
		/// <summary>
		/// The shared wrapper handed out by getInstance, created on its first call.
		/// </summary>
		static private VapiCaptureFilePathAccessor _it;
		private bool _bUnmageCreated;
		unsafe internal AppCaptureFilePathAccessor* getPtr() { return _uthis; }
		unsafe public VapiCaptureFilePathAccessor()
		{
			// Wraps the native singleton instead of allocating, so nothing is freed for it when
			// this wrapper is released.
			_uthis = AppCaptureFilePathAccessor.getInstance();
			_bUnmageCreated = true;
		}
		unsafe internal VapiCaptureFilePathAccessor(AppCaptureFilePathAccessor* uthis)
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}
		internal void setUnmanageCreated() { _bUnmageCreated = true; }

		// デストラクタ
		~VapiCaptureFilePathAccessor()
		{
			Dispose(false);
		}
		unsafe private void releaseUnmanaged()
		{
			// Both branches only clear the pointer: no wrapper frees the native accessor.
			if (_bUnmageCreated)
			{
				_uthis = null;
			}
			else
			{
				_uthis = null;
			}
		}

		public static VapiCaptureFilePathAccessor getInstance() {
			if (_it == null) { _it = new VapiCaptureFilePathAccessor(); }
			return _it;
		}

		unsafe public void clearCaptureFilePath(int unitId) {
			_uthis->clearCaptureFilePath(unitId);
		}

		unsafe public VapiCaptureFilePathElement getCaptureFilePathElement(int unitId, int idx) {
			AppCaptureFilePathElement* tmp = _uthis->getCaptureFilePathElement(unitId, idx);
			// A null native result becomes null here rather than a wrapper around a null pointer.
			if (tmp == null) return null;
			// The returned wrapper borrows the pointer, so disposing it leaves the native element
			// in place.
			return new VapiCaptureFilePathElement(tmp);
		}
		unsafe public int getNumElements(int unitId) {
			return _uthis->getNumElements(unitId);
		}

		// キャプチャ画像保存ファイル名取得メソッド
		public string getCaptureFilePathName(int unitId,int camId, int imgIdx, int generation) {
			return null;
		}
		// キャプチャ画像保存ファイル名設定メソッド
		public VapiStatus setCaptureFilePath(int unitId, int camId, int imgIdx, int generation, string path) {
			VapiStatus status;
			status.val = VapiStatus.Status.FAIL;
			return status;
		}
		// キャプチャ画像保存ファイル名削除メソッド
		public VapiStatus removeCaptureFilePath(int unitId, int camId, int imgIdx, int generation) {
			VapiStatus status;
			status.val = VapiStatus.Status.FAIL;
			return status;
		}

		// リザルトログファイル名Get
		unsafe public string getResultFilePath(int generation) {
			// Converts the native C string as ANSI text; Marshal.PtrToStringAnsi yields null for a
			// null pointer.
			return Marshal.PtrToStringAnsi((IntPtr)_uthis->getResultFilePath(generation));
		}
		// リザルトログファイル名Set
		unsafe public VapiStatus setResultPath(int generation, string path) {
			VapiStatus status;
			// The ANSI copy of path lives only until FreeHGlobal on the next line, so it is valid
			// just for the duration of the native call.
			IntPtr ptrTmp = Marshal.StringToHGlobalAnsi(path); sbyte* uTmp = (sbyte*)ptrTmp.ToPointer();
			// The native int result is cast to VapiStatus.Status without any range check.
			status.val = (VapiStatus.Status)_uthis->setResultPath(generation, uTmp); Marshal.FreeHGlobal(ptrTmp);
			return status;
		}
		// リザルトログファイル名削除メソッド
		unsafe public VapiStatus removeResultFilePath(int generation) {
			VapiStatus status;
			status.val = (VapiStatus.Status)_uthis->removeResultFilePath(generation);
			return status;
		}


        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            releaseUnmanaged();
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose and the finalizer share releaseUnmanaged; SuppressFinalize stops the
            // finalizer from running it again after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
