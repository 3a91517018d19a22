/*
 * Wraps a native store-condition block that controls whether images are stored and how many. All
 * access goes through stubs functions on _uthis. These cover a store on/off flag, image entries
 * added or removed by string, a series count, and a clear of every item. The constants give
 * history-storage defaults and size limits. The nested enums name image formats, judge conditions,
 * output devices, store modes and update modes.
 */
namespace Keyence.Ve.Interop
{
	using System;
	using System.Runtime.InteropServices;

	public unsafe partial class VapiStoreConditionInfo : IDisposable
	{
		#region MEMBER_CONST

		public static readonly string cDEFAULT_FOLDER_HISTORY  = "D:\\cv-x\\hist\\";
		public const int MAX_NUM_CONDITION_NAME  = 127;
		public const int MAX_NUM_IMAGE_VARIABLE_SELECT_NUM  = 256;
		public const int MAX_NUM_IMAGE_VARIABLE_MNEMONIC_STRING  = 71;
		/// <summary>
		///  フォルダ作成自動の場合のデフォルト値 1:有効 / 0:無効
		/// </summary>
		public const int DEFAULT_SUB_FOLDER_ENABLE_HISTORY  = 1;
		/// <summary>
		/// フォルダ命名規則の場合のデフォルト値 1:連動
		/// </summary>
		public const int DEFAULT_SUB_FOLDER_RULE_HISTORY  = 1;
		/// <summary>
		/// フォルダ分割するファイル数の場合のデフォルト値 1000
		/// </summary>
		public const int DEFAULT_SUB_FILE_COUNT_HISTORY  = 1000;
		/// <summary>
		/// ファイル名命名規則の場合のデフォルト値 1:連番
		/// </summary>
		public const int DEFAULT_FILE_RULE_HISTORY  = 1;
		/// <summary>
		/// ファイル名最大連番の場合のデフォルト値 1000
		/// </summary>
		public const int DEFAULT_MAX_SEQ_NO_HISTORY  = 1000;
		#endregion

		#region UNMANAGED_ACCESS_BEGIN
		/// <summary>
		/// Native block that every method passes to the stubs; Dispose deletes it only when
		/// _bUnmageCreated is true.
		/// </summary>
		private AppStoreConditionInfo	*	_uthis;  // [in]
		private bool	_bUnmageCreated ;
		#endregion
		#region UNMANAGED_ACCESS_INTERNAL
		//--- Infra
		internal AppStoreConditionInfo	* getPtr() {return _uthis; }
		//[Initial]
		public VapiStoreConditionInfo()
		{
			// Same construct-in-place pattern as the other wrappers: the raw block is deleted only
			// if the native constructor throws, and ownership is set afterwards.
			AppStoreConditionInfo	* __newPtr = (AppStoreConditionInfo *) global::Keyence.Ve.Interop.Module1.@new((uint)0x2894) ;
			bool	__constructed = false ;
			AppStoreConditionInfo	* __created ;
			try {
				if (__newPtr != null) {
					__created = global::Keyence.Ve.Interop.stubs.AppStoreConditionInfoConstructor(__newPtr);
				} else {
					__created = null ;
				}
				__constructed = true ;
			} finally  {
				if (!__constructed) {
					global::Keyence.Ve.Interop.Module1.delete((void*) __newPtr);
				}
			}
			this._uthis = __created ;
			this._bUnmageCreated = true ;
		}

		internal VapiStoreConditionInfo (AppStoreConditionInfo	* uthis)
		{
			this._uthis = uthis;
			this._bUnmageCreated = false;
		}

		internal void setUnmanageCreated ()
		{
			_bUnmageCreated = true ;
		}

		private void fdispose()
		{
			fdispose_body_7();
		}
		#endregion

		#region UNMANAGED_ACCESS
		public enum	ImageDataTypeId
		{
			//--  BMP
			IMAGE_DATA_TYPE_BMP = 0,
			//--  1/2サイズBMP
			IMAGE_DATA_TYPE_BMP_1_2 = 1,
			//--  1/4サイズBMP
			IMAGE_DATA_TYPE_BMP_1_4 = 2,
			//--  1/8サイズBMP
			IMAGE_DATA_TYPE_BMP_1_8 = 3,
			//--  JPEG
			IMAGE_DATA_TYPE_JPEG = 4
		}

		public enum	JudgeConditionTypeId
		{
			//--  OK
			JUDGE_CONDITION_TYPE_OK = 0,
			//--  NG
			JUDGE_CONDITION_TYPE_NG = 1
		}

		/// <summary>
		/// OUTPUT_DEVICE_TYPE_NOTHING is -1, so the real devices are 0 to 3, and
		/// MAX_NUM_OUTPUT_DEVICE_TYPE, 4, counts them.
		/// </summary>
		public enum	OutputDeviceTypeId
		{
			//-- 保存出力しない
			OUTPUT_DEVICE_TYPE_NOTHING = -1,
			//-- 本体メモリ
			OUTPUT_DEVICE_TYPE_MEMORYCARD = 0,
			//-- Ethernetドライブ
			OUTPUT_DEVICE_TYPE_ETHERNET = 1,
			//-- FTPサーバ
			OUTPUT_DEVICE_TYPE_FTP = 2,
			//-- USBドライブ
			OUTPUT_DEVICE_TYPE_USB = 3,
			//-- Invalid
			MAX_NUM_OUTPUT_DEVICE_TYPE = 4
		}

		public enum	StoreTypeId
		{
			//--  １枚保存
			STORE_TYPE_SINGLE = 0,
			//--  連続保存
			STORE_TYPE_SERIES = 1
		}

		public enum	UpdateTypeId
		{
			//--  上書き
			UPDATE_TYPE_OVERWRITE = 0,
			//--  一定時間上書き不可
			UPDATE_TYPE_HOLDONETIME = 1
		}

		#endregion
		#region	METHODS

		/// <summary>
		/// Parameter for "Storing" ON/OFF
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setIsStoreEnabled([MarshalAs(UnmanagedType.U1)] bool bStoreEnabled)
		{
			VapiStatus	eR ;
  			// true crosses as 1 and false as 0; getIsStoreEnabled maps any nonzero result back to
  			// true.
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppStoreConditionInfoSetIsStoreEnabled(_uthis, bStoreEnabled ? 1 : 0); 
  			return eR ;
		}

		/// <summary>
		/// Parameter for "Storing" ON/OFF
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool getIsStoreEnabled()
		{
			int	t0 = (global::Keyence.Ve.Interop.stubs.AppStoreConditionInfoGetIsStoreEnabled(_uthis) != 0 ? 1 : 0);
			return t0 != 0;
		}

		/// <summary>
		/// "Set" Image Data to be Stored
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus addStoreImage(string pVal)
		{
			// The ANSI copy of the string is freed once the native call returns and its status has
			// been captured.
			IntPtr	___pVal = Marshal.StringToHGlobalAnsi( pVal ) ;
			sbyte	* pVal_ = (sbyte *     ) ___pVal.ToPointer();
			VapiStatus	eR ;
			JalderiaStatus	eS = global::Keyence.Ve.Interop.stubs.AppStoreConditionInfoAddStoreImage(_uthis, pVal_) ;
  			eR.val = (VapiStatus.Status) eS; 
			Marshal.FreeHGlobal( ___pVal ) ;
  			return eR ;
		}

		/// <summary>
		/// "Acquire" Number of Image Data to be Stored
		/// </summary>
		public int getStoreImageNum()
		{
  			return 0;
		}

		/// <summary>
		/// "Acquire" Image Data to be Stored
		/// </summary>
		public string getStoreImage(int idx)
		{
  			return null;
		}

		/// <summary>
		/// "Delete" Image Data to be Stored
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus removeStoreImage(string pVal)
		{
			// Removal takes the same string form as addStoreImage and frees its copy the same way.
			IntPtr	___pVal = Marshal.StringToHGlobalAnsi( pVal ) ;
			sbyte	* pVal_ = (sbyte *     ) ___pVal.ToPointer();
			VapiStatus	eR ;
			JalderiaStatus	eS = global::Keyence.Ve.Interop.stubs.AppStoreConditionInfoRemoveStoreImage(_uthis, pVal_) ;
  			eR.val = (VapiStatus.Status) eS; 
			Marshal.FreeHGlobal( ___pVal ) ;
  			return eR ;
		}

		/// <summary>
		///  "連続保存"枚数の「設定」
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setStoreNum(int storeNum)
		{
			VapiStatus	eR ;
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppStoreConditionInfoSetStoreNum(_uthis, storeNum); 
  			return eR ;
		}

		/// <summary>
		///  "連続保存"枚数の「参照」
		/// </summary>
		public int getStoreNum()
		{
			return global::Keyence.Ve.Interop.stubs.AppStoreConditionInfoGetStoreNum(_uthis) ;
		}

		// -----------------------------------------------------------------
		// <summary>
		// 保存条件情報の各項目を初期化する
		// </summary>
		public void clear()
		{
			// Works on the same pointer, leaving _uthis and ownership unchanged.
			global::Keyence.Ve.Interop.stubs.AppStoreConditionInfoClear(_uthis) ;
		}
		#endregion
	}

} // namespace Keyence.Ve.Interop
