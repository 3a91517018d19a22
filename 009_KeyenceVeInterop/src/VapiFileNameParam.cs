/*
 * Wraps a native file-name parameter struct, held by pointer in _uthis, and offers two ways to
 * reach its fields. The underscore properties read and write the struct's bytes directly at fixed
 * offsets. The set/get methods instead call the matching stubs functions, and the setters return
 * the native status. The public constructor builds and owns a fresh struct; the internal one
 * borrows a pointer owned elsewhere. _bUnmageCreated records which case applies, so Dispose
 * deletes only what this wrapper owns. Every accessor needs _uthis to still point at a live
 * struct.
 */
namespace Keyence.Ve.Interop
{
	using System;
	using System.Runtime.InteropServices;

	public unsafe partial class VapiFileNameParam : IDisposable
	{
		#region MEMBER_CONST

		/// <summary>
		/// Max length[include '\', '\0']
		/// </summary>
		public const int MAX_FILEPATH_LENGTH  = 255;
		/// <summary>
		/// [include '\0']
		/// </summary>
		public const int MAX_FIXED_FILENAME_BODY_LENGTH  = 64;
		public const int MIN_SUB_FOLDER_FILE_COUNT  = 1;
		public const int MAX_SUB_FOLDER_FILE_COUNT  = 10000;
		public const int MIN_SEQUENTIAL_NUMBER  = 1;
		public const int MAX_SEQUENTIAL_NUMBER  = 1000000;
		#endregion

		#region UNMANAGED_ACCESS_BEGIN
		/// <summary>
		/// This is the native struct that every property and method works on. It is set to null by
		/// Dispose, and it stays null when the allocation in the public constructor returned null.
		/// </summary>
		private AppFileNameParam	*	_uthis;  // [in]
		/// <summary>
		/// True when Dispose must delete _uthis. The public constructor and setUnmanageCreated set
		/// it; the borrowing constructor clears it.
		/// </summary>
		private bool	_bUnmageCreated ;
		#endregion
		#region UNMANAGED_ACCESS_INTERNAL
		//--- Infra
		internal AppFileNameParam	* getPtr() {return _uthis; }
		//[Initial]
		public VapiFileNameParam()
		{
			// Raw storage is obtained first, then the native constructor runs on it in place, and
			// the pointer that constructor returns is the one kept.
			AppFileNameParam	* __newPtr = (AppFileNameParam *) global::Keyence.Ve.Interop.Module1.@new((uint)0x3f0) ;
			bool	__constructed = false ;
			AppFileNameParam	* __created ;
			try {
				// A null block skips the constructor and leaves _uthis null, yet the wrapper is
				// still marked as owner below.
				if (__newPtr != null) {
					__created = global::Keyence.Ve.Interop.stubs.AppFileNameParamConstructor(__newPtr);
				} else {
					__created = null ;
				}
				__constructed = true ;
			} finally  {
				// __constructed is still false only when the native constructor threw. In that
				// case the raw block is deleted here and the exception keeps propagating; on
				// success the block passes to _uthis.
				if (!__constructed) {
					global::Keyence.Ve.Interop.Module1.delete((void*) __newPtr);
				}
			}
			this._uthis = __created ;
			this._bUnmageCreated = true ;
		}

		/// <summary>
		/// Borrows a struct owned elsewhere, as VapiOutputSettingParam.getFileNameParam does, so
		/// Dispose on this wrapper will not delete it.
		/// </summary>
		internal VapiFileNameParam (AppFileNameParam	* uthis)
		{
			this._uthis = uthis;
			this._bUnmageCreated = false;
		}

		/// <summary>
		/// After this call, Dispose deletes the struct, even when the wrapper came from the
		/// borrowing constructor.
		/// </summary>
		internal void setUnmanageCreated ()
		{
			_bUnmageCreated = true ;
		}

		private void fdispose()
		{
			fdispose_body_8();
		}
		#endregion

		#region UNMANAGED_ACCESS

		//--- Properties
		//char[263]
		public	string	_baseFolder { 
			// The folder is a NUL-terminated ANSI string at offset 0, and reading stops at the
			// first zero byte.
			get {
				IntPtr	ptr = new IntPtr(_uthis) ;
				return Marshal.PtrToStringAnsi(ptr) ;
			}
			set {
				// The value is copied into a temporary unmanaged ANSI buffer, so the limit below
				// applies to its byte length, not its char count.
				IntPtr __tpValue = Marshal.StringToHGlobalAnsi( value ) ;
				sbyte	* __ptr = (sbyte *     ) __tpValue.ToPointer() ;
				// The scan counts bytes up to the terminator. The field holds 263 bytes including
				// the NUL, so a 262-byte value fits and a 263-byte one throws
				// IndexOutOfRangeException before anything is written.
				sbyte *	__end = __ptr;
				while (*__end != '\0') ++__end;
				//char[size]
				if ((int) ((long)__end - (long)__ptr) >= 263 ) throw new IndexOutOfRangeException() ;
				// Copies into the field at offset 0 with a destination size of 263, then frees the
				// temporary buffer.
				global::Keyence.Ve.Interop.Module1.strncpy_s((sbyte*) _uthis, 263, __ptr, (uint) 0xffffffff);
				Marshal.FreeHGlobal( __tpValue ) ;
			}
		}

		public	bool	_subFolderEnabled { 
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// The flag is a 4-byte int at offset 264, just past the 263-byte folder field. Any
				// nonzero value reads as true, and the setter writes exactly 1 or 0.
				byte	t0 = (byte) (*(int*) (((sbyte*     ) _uthis) + 264) != 0 ? 1 : 0);
				return t0 != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				*(int*) (((sbyte*     ) _uthis) + 264) = (value) ? 1 : 0;
			}
		}

		public	int	_subFolderNamingRule { 
			get {
				// Raw int at offset 268, read and written as is, without checking it against any
				// rule enum.
				return *(int*) (((sbyte*     ) _uthis) + 268);
			}
			set {
				*(int*) (((sbyte*     ) _uthis) + 268) = value;
			}
		}

		//int
		public	int	_subFolderFileCount { 
			get {
				// Int at offset 272, stored as given; this accessor applies no range check.
				return *(int*) (((sbyte*     ) _uthis) + 272);
			}
			set {
				*(int*) (((sbyte*     ) _uthis) + 272) = value;
			}
		}

		public	string	_fixedFileNameBody { 
			get {
				// The second string field starts at 276 and spans 72 bytes, ending at 348 where
				// the int fields resume.
				IntPtr	ptr = new IntPtr(((sbyte*     ) _uthis) + 276) ;
				return Marshal.PtrToStringAnsi(ptr) ;
			}
			set {
				IntPtr __tpValue = Marshal.StringToHGlobalAnsi( value ) ;
				sbyte	* __ptr = (sbyte *     ) __tpValue.ToPointer() ;
				// Same byte-length rule as _baseFolder but against 72: up to 71 bytes plus the NUL
				// fit, and 72 bytes throw.
				sbyte *	__end = __ptr;
				while (*__end != '\0') ++__end;
				//char[size]
				if ((int) ((long)__end - (long)__ptr) >= 72 ) throw new IndexOutOfRangeException() ;
				global::Keyence.Ve.Interop.Module1.strncpy_s((sbyte*) ((sbyte*     ) _uthis) + 276, 72, __ptr, (uint) 0xffffffff);
				Marshal.FreeHGlobal( __tpValue ) ;
			}
		}

		public	int	_fileNamingRule { 
			get {
				// Offsets 348, 352, 356, 360 and 364 hold consecutive 4-byte ints: the three
				// naming rules, the change count and the sequence limit.
				return *(int*) (((sbyte*     ) _uthis) + 348);
			}
			set {
				*(int*) (((sbyte*     ) _uthis) + 348) = value;
			}
		}

		public	int	_fileNamingAutoRule { 
			get {
				return *(int*) (((sbyte*     ) _uthis) + 352);
			}
			set {
				*(int*) (((sbyte*     ) _uthis) + 352) = value;
			}
		}

		public	int	_fileNamingFixedRule { 
			get {
				return *(int*) (((sbyte*     ) _uthis) + 356);
			}
			set {
				*(int*) (((sbyte*     ) _uthis) + 356) = value;
			}
		}

		//int
		public	int	_fileNamingChangeCount { 
			get {
				return *(int*) (((sbyte*     ) _uthis) + 360);
			}
			set {
				*(int*) (((sbyte*     ) _uthis) + 360) = value;
			}
		}

		//int
		public	int	_maxSequenctialNumber { 
			get {
				// Last int field at offset 364. It is stored as given, and neither
				// MIN_SEQUENTIAL_NUMBER nor MAX_SEQUENTIAL_NUMBER is checked by this accessor.
				return *(int*) (((sbyte*     ) _uthis) + 364);
			}
			set {
				*(int*) (((sbyte*     ) _uthis) + 364) = value;
			}
		}
		#endregion
		#region	METHODS

		// -----------------------------------------------------------------
		// <summary>
		// デフォルト設定で初期化
		// </summary>
		public void loadDefaultParams()
		{
			// Acts on the same struct the properties access, so property reads afterwards see
			// whatever the native call stored.
			global::Keyence.Ve.Interop.stubs.AppFileNameParamLoadDefaultParams(_uthis) ;
		}

		/// <summary>
		/// 保存用フォルダへのフルパス. 64 バイト以内の文字列。指定したフォルダが存在しない場合は作成します。指定したフォルダが作成出来ない場合は false を返します。本体付属の FTP サーバで上書き出力する場合は、パス最後の記述を "Server" にして使用してください。この時、ルートに Public フォルダにある FTP のみのアクセス権が適用されます。
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setBaseFolder(string baseFolder)
		{
			// The ANSI copy exists only for the native call and is freed right after it, once the
			// status has been captured.
			IntPtr	___baseFolder = Marshal.StringToHGlobalAnsi( baseFolder ) ;
			sbyte	* baseFolder_ = (sbyte *     ) ___baseFolder.ToPointer();
			VapiStatus	eR ;
			JalderiaStatus	eS = global::Keyence.Ve.Interop.stubs.AppFileNameParamSetBaseFolder(_uthis, baseFolder_) ;
  			// The native status value carries over unchanged through a numeric cast into
  			// VapiStatus.Status.
  			eR.val = (VapiStatus.Status) eS; 
			Marshal.FreeHGlobal( ___baseFolder ) ;
  			return eR ;
		}

		/// <summary>
		/// 保存用フォルダへのフルパス
		/// </summary>
		public string getBaseFolder()
		{
			// Copies the ANSI text at the pointer returned by the stubs getter into a new managed
			// string, rather than reading offset 0 as the _baseFolder property does.
			return Marshal.PtrToStringAnsi((IntPtr) (void *) global::Keyence.Ve.Interop.stubs.AppFileNameParamGetBaseFolder(_uthis)) ;
		}

		/// <summary>
		/// 保存用フォルダ作成の有効無効設定. true : 作成する / false : 作成しない
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setSubFolderEnabled([MarshalAs(UnmanagedType.U1)] bool subFolderEnabled)
		{
			VapiStatus	eR ;
  			// The bool crosses to native code as an int: 1 for true, 0 for false.
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppFileNameParamSetSubFolderEnabled(_uthis, subFolderEnabled ? 1 : 0); 
  			return eR ;
		}

		/// <summary>
		/// 保存用フォルダ作成の有効無効設定. true : 作成する / false : 作成しない
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool getSubFolderEnabled()
		{
			// Any nonzero native result maps to true.
			int	t0 = (global::Keyence.Ve.Interop.stubs.AppFileNameParamGetSubFolderEnabled(_uthis) != 0 ? 1 : 0);
			return t0 != 0;
		}

		/// <summary>
		/// 命名規則
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setSubFolderNamingRule(global::Keyence.Ve.Interop.VapiSubFolderNamingRule subFolderNamingRule)
		{
			VapiStatus	eR ;
  			// The enum crosses as its int value, and nothing on this side checks that it is a
  			// defined member.
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppFileNameParamSetSubFolderNamingRule(_uthis, (int) subFolderNamingRule); 
  			return eR ;
		}

		/// <summary>
		/// 命名規則
		/// </summary>
		public global::Keyence.Ve.Interop.VapiSubFolderNamingRule getSubFolderNamingRule()
		{
			// The native int is cast straight to the enum, so values with no named member come
			// through unchanged.
			return (global::Keyence.Ve.Interop.VapiSubFolderNamingRule) (int) global::Keyence.Ve.Interop.stubs.AppFileNameParamGetSubFolderNamingRule(_uthis) ;
		}

		/// <summary>
		/// 保存画像切替えファイル数
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setSubFolderFileCount(int subFolderFileCount)
		{
			VapiStatus	eR ;
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppFileNameParamSetSubFolderFileCount(_uthis, subFolderFileCount); 
  			return eR ;
		}

		/// <summary>
		/// 保存画像切替えファイル数
		/// </summary>
		public int getSubFolderFileCount()
		{
			return global::Keyence.Ve.Interop.stubs.AppFileNameParamGetSubFolderFileCount(_uthis) ;
		}

		/// <summary>
		/// ファイル名固定時のファイル名
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setFixedFileNameBody(string fixedFileNameBody)
		{
			// Same temporary ANSI buffer pattern as setBaseFolder; this side does no length check.
			IntPtr	___fixedFileNameBody = Marshal.StringToHGlobalAnsi( fixedFileNameBody ) ;
			sbyte	* fixedFileNameBody_ = (sbyte *     ) ___fixedFileNameBody.ToPointer();
			VapiStatus	eR ;
			JalderiaStatus	eS = global::Keyence.Ve.Interop.stubs.AppFileNameParamSetFixedFileNameBody(_uthis, fixedFileNameBody_) ;
  			eR.val = (VapiStatus.Status) eS; 
			Marshal.FreeHGlobal( ___fixedFileNameBody ) ;
  			return eR ;
		}

		/// <summary>
		/// ファイル名固定時のファイル名
		/// </summary>
		public string getFixedFileNameBody()
		{
			return Marshal.PtrToStringAnsi((IntPtr) (void *) global::Keyence.Ve.Interop.stubs.AppFileNameParamGetFixedFileNameBody(_uthis)) ;
		}

		/// <summary>
		/// 命名規則
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setFileNamingRule(global::Keyence.Ve.Interop.VapiFileNamingRule fileNamingRule)
		{
			VapiStatus	eR ;
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppFileNameParamSetFileNamingRule(_uthis, (int) fileNamingRule); 
  			return eR ;
		}

		/// <summary>
		/// 命名規則
		/// </summary>
		public global::Keyence.Ve.Interop.VapiFileNamingRule getFileNamingRule()
		{
			return (global::Keyence.Ve.Interop.VapiFileNamingRule) (int) global::Keyence.Ve.Interop.stubs.AppFileNameParamGetFileNamingRule(_uthis) ;
		}

		/// <summary>
		/// 命名規則 - 自動生成
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setFileNamingAutoRule(global::Keyence.Ve.Interop.VapiFileNamingAutoRule fileNamingAutoRule)
		{
			VapiStatus	eR ;
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppFileNameParamSetFileNamingAutoRule(_uthis, (int) fileNamingAutoRule); 
  			return eR ;
		}

		/// <summary>
		/// 命名規則 - 自動生成
		/// </summary>
		public global::Keyence.Ve.Interop.VapiFileNamingAutoRule getFileNamingAutoRule()
		{
			return (global::Keyence.Ve.Interop.VapiFileNamingAutoRule) (int) global::Keyence.Ve.Interop.stubs.AppFileNameParamGetFileNamingAutoRule(_uthis) ;
		}

		/// <summary>
		/// 命名規則 - 固定
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setFileNamingFixedRule(global::Keyence.Ve.Interop.VapiFileNamingFixedRule fileNamingFixedRule)
		{
			VapiStatus	eR ;
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppFileNameParamSetFileNamingFixedRule(_uthis, (int) fileNamingFixedRule); 
  			return eR ;
		}

		/// <summary>
		/// 命名規則 - 固定
		/// </summary>
		public global::Keyence.Ve.Interop.VapiFileNamingFixedRule getFileNamingFixedRule()
		{
			return (global::Keyence.Ve.Interop.VapiFileNamingFixedRule) (int) global::Keyence.Ve.Interop.stubs.AppFileNameParamGetFileNamingFixedRule(_uthis) ;
		}

		/// <summary>
		/// ファイル名固定時のファイル切替枚数
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setFileNamingChangeCount(int fileNamingChangeCount)
		{
			VapiStatus	eR ;
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppFileNameParamSetFileNamingChangeCount(_uthis, fileNamingChangeCount); 
  			return eR ;
		}

		/// <summary>
		/// ファイル名固定時のファイル切替枚数
		/// </summary>
		public int getFileNamingChangeCount()
		{
			return global::Keyence.Ve.Interop.stubs.AppFileNameParamGetFileNamingChangeCount(_uthis) ;
		}

		/// <summary>
		/// 最大シーケンシャル番号
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setMaxSequenctialNumber(int maxSequenctialNumber)
		{
			VapiStatus	eR ;
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppFileNameParamSetMaxSequenctialNumber(_uthis, maxSequenctialNumber); 
  			return eR ;
		}

		/// <summary>
		/// 最大シーケンシャル番号
		/// </summary>
		public int getMaxSequenctialNumber()
		{
			return global::Keyence.Ve.Interop.stubs.AppFileNameParamGetMaxSequenctialNumber(_uthis) ;
		}
		#endregion
	}

} // namespace Keyence.Ve.Interop
