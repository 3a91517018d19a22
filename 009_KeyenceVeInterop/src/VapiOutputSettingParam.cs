/*
 * Wraps a native output-setting block holding the output items, separator, handshake flags and a
 * file-name parameter set. Unlike VapiFileNameParam and VapiOutputItem, it exposes no field
 * properties: every read and write goes through a stubs function, and the setters return the
 * native status. Items and file-name parameters go in by their own native pointers. They come back
 * as non-owning wrappers, so disposing those wrappers never deletes native memory.
 */
namespace Keyence.Ve.Interop
{
	using System;
	using System.Runtime.InteropServices;

	public unsafe partial class VapiOutputSettingParam : IDisposable
	{
		#region MEMBER_CONST

		/// <summary>
		/// Min = 1, Max = 10000
		/// </summary>
		public const int MAX_NUM_OUTPUT_ITEM  = 10000;
		/// <summary>
		/// Min = 1, Max = 3, Max[include '\0']
		/// </summary>
		public const int MAX_LEN_SEPARATOR  = 3;
		public const int MIN_NUM_PLC_OUTPUT_ADDR_OFFSET  = 0;
		public const int MAX_NUM_PLC_OUTPUT_ADDR_OFFSET  = 10000;
		public const int MIN_NUM_PLC_REPLY_ADDR_OFFSET  = 0;
		public const int MAX_NUM_PLC_REPLY_ADDR_OFFSET  = 10000;
		public const int MIN_NUM_CCL_OUTPUT_ADDR_OFFSET  = 0;
		public const int MAX_NUM_CCL_OUTPUT_ADDR_OFFSET  = 255;
		#endregion

		#region UNMANAGED_ACCESS_BEGIN
		/// <summary>
		/// This pointer is owned when _bUnmageCreated is true, and disposal then also frees its
		/// extension memory.
		/// </summary>
		private AppLegacyOutputItemSetting	*	_uthis;  // [in]
		private bool	_bUnmageCreated ;
		#endregion
		#region UNMANAGED_ACCESS_INTERNAL
		//--- Infra
		internal AppLegacyOutputItemSetting	* getPtr() {return _uthis; }
		//[Initial]
		public VapiOutputSettingParam()
		{
			// Same construct-in-place pattern as VapiFileNameParam: storage comes from
			// Module1.@new, then the native constructor runs, and the raw block is deleted only if
			// that constructor throws.
			AppLegacyOutputItemSetting	* __newPtr = (AppLegacyOutputItemSetting *) global::Keyence.Ve.Interop.Module1.@new((uint)0x43c) ;
			bool	__constructed = false ;
			AppLegacyOutputItemSetting	* __created ;
			try {
				if (__newPtr != null) {
					__created = global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingConstructor(__newPtr);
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

		internal VapiOutputSettingParam (AppLegacyOutputItemSetting	* uthis)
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
			fdispose_body_6();
		}
		#endregion

		#region UNMANAGED_ACCESS
		/// <summary>
		/// MAX_NUM_IMAGE_FILE_TYPE, 5, counts the five file types numbered 0 to 4 before it.
		/// </summary>
		public enum	ImageFileTypeId
		{
			//--  1bit BMP
			IMAGE_FILE_TYPE_BMP_1 = 0,
			//--  2bit BMP
			IMAGE_FILE_TYPE_BMP_2 = 1,
			//--  4bit BMP
			IMAGE_FILE_TYPE_BMP_4 = 2,
			//--  8bit BMP
			IMAGE_FILE_TYPE_BMP_8 = 3,
			//--  JPG
			IMAGE_FILE_TYPE_JPG = 4,
			//-- Invalid
			MAX_NUM_IMAGE_FILE_TYPE = 5
		}

		#endregion
		#region	METHODS

		// -----------------------------------------------------------------
		// <summary>
		// デフォルト設定で初期化
		// </summary>
		public void loadDefaultParams()
		{
			global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingLoadDefaultParams(_uthis) ;
		}

		/// <summary>
		/// PLC/PCカードリンク時の出力デバイ
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setDeviceId(global::Keyence.Ve.Interop.VapiIoDeviceId deviceId)
		{
			VapiStatus	eR ;
  			// The device enum crosses as its int value.
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingSetDeviceId(_uthis, (int) deviceId); 
  			return eR ;
		}

		/// <summary>
		/// PLC/PCカードリンク時の出力デバイ
		/// </summary>
		public global::Keyence.Ve.Interop.VapiIoDeviceId getDeviceId()
		{
			return (global::Keyence.Ve.Interop.VapiIoDeviceId) (int) global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingGetDeviceId(_uthis) ;
		}

		/// <summary>
		/// Min = 1, Max = 10000
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setCount(int count)
		{
			VapiStatus	eR ;
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingSetCount(_uthis, count); 
  			return eR ;
		}

		/// <summary>
		/// Min = 1, Max = 10000
		/// </summary>
		public int getCount()
		{
			return global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingGetCount(_uthis) ;
		}

		/// <summary>
		/// Min = 1, Max = 3, Max[include '\0']
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setSeparator(string separator)
		{
			// The separator's ANSI copy is freed right after the native call, so the native side
			// sees it only during the call.
			IntPtr	___separator = Marshal.StringToHGlobalAnsi( separator ) ;
			sbyte	* separator_ = (sbyte *     ) ___separator.ToPointer();
			VapiStatus	eR ;
			JalderiaStatus	eS = global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingSetSeparator(_uthis, separator_) ;
  			eR.val = (VapiStatus.Status) eS; 
			Marshal.FreeHGlobal( ___separator ) ;
  			return eR ;
		}

		/// <summary>
		/// Min = 1, Max = 3, Max[include '\0']
		/// </summary>
		public string getSeparator()
		{
			return Marshal.PtrToStringAnsi((IntPtr) (void *) global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingGetSeparator(_uthis)) ;
		}

		/// <summary>
		/// PLCのハンドシェイクの有効無効 BOOL*
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setPlcHandshakeEnabled([MarshalAs(UnmanagedType.U1)] bool bEnabled)
		{
			VapiStatus	eR ;
  			// true becomes 1 and false becomes 0; the matching getter treats any nonzero result as
  			// true.
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingSetPlcHandshakeEnabled(_uthis, bEnabled ? 1 : 0); 
  			return eR ;
		}

		/// <summary>
		/// PLCのハンドシェイクの有効無効 BOOL*
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool getPlcHandshakeEnabled()
		{
			int	t0 = (global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingGetPlcHandshakeEnabled(_uthis) != 0 ? 1 : 0);
			return t0 != 0;
		}

		/// <summary>
		/// CCLリンクのハンドシェイクの有効無効 BOOL*
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setCclHandshakeEnabled([MarshalAs(UnmanagedType.U1)] bool bEnabled)
		{
			VapiStatus	eR ;
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingSetCclHandshakeEnabled(_uthis, bEnabled ? 1 : 0); 
  			return eR ;
		}

		/// <summary>
		/// CCLリンクのハンドシェイクの有効無効 BOOL*
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool getCclHandshakeEnabled()
		{
			int	t0 = (global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingGetCclHandshakeEnabled(_uthis) != 0 ? 1 : 0);
			return t0 != 0;
		}

		/// <summary>
		/// 出力項目情報 指定したindexの出力項目情報が取得できるようにしてください
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setOutputItem(int index, global::Keyence.Ve.Interop.VapiOutputItem outputItem)
		{
			VapiStatus	eR ;
			// A null outputItem throws NullReferenceException here, before any native call.
			// Otherwise the item's own native pointer is passed, and no copy is made on this side.
			AppLegacyOutputItem	* outputItem_ = outputItem.getPtr();
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingSetOutputItem(_uthis, index, outputItem_); 
  			return eR ;
		}

		/// <summary>
		/// 出力項目情報 指定したindexの出力項目情報が取得できるようにしてください
		/// </summary>
		public global::Keyence.Ve.Interop.VapiOutputItem getOutputItem(int index)
		{
			// The index goes to the native side without a check on this side, and a null result
			// becomes a null return.
			AppLegacyOutputItem	* outputItem_ = global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingGetOutputItem(_uthis, index) ;
			if (outputItem_ == null) return null;
			// The new wrapper borrows the pointer, so disposing it never deletes the item.
			return new VapiOutputItem(outputItem_);
		}

		/// <summary>
		/// 出力先の見込み、連番に設定してはいけないパラメータ（取得のみ可能）
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setPreference(global::Keyence.Ve.Interop.VapiOutputPreferenceId preferenceId)
		{
			VapiStatus	eR ;
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingSetPreference(_uthis, (int) preferenceId); 
  			return eR ;
		}

		/// <summary>
		/// 出力先の見込み、連番に設定してはいけないパラメータ（取得のみ可能）
		/// </summary>
		public global::Keyence.Ve.Interop.VapiOutputPreferenceId getPreference()
		{
			return (global::Keyence.Ve.Interop.VapiOutputPreferenceId) (int) global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingGetPreference(_uthis) ;
		}

		/// <summary>
		/// 一時保存枚数、連番に設定してはいけないパラメータ（取得のみ可能）
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setStoCount(int stoCount)
		{
			VapiStatus	eR ;
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingSetStoCount(_uthis, stoCount); 
  			return eR ;
		}

		/// <summary>
		/// 一時保存枚数、連番に設定してはいけないパラメータ（取得のみ可能）
		/// </summary>
		public int getStoCount()
		{
			return global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingGetStoCount(_uthis) ;
		}

		/// <summary>
		///  ファイル名パラメータ(VpiAppFileNameParam_t型)へのポインタ  API内部でファイル生成に使います。書き込みでパラメータを変更した場合、関数から抜けた時に自動的にファイル生成を使用するのと同じタイミングで保存を行うため、アプリケーション側でフラッシュ処理を呼ぶ必要はありません
		/// </summary>
		public global::Keyence.Ve.Interop.VapiStatus setFileNameParam(global::Keyence.Ve.Interop.VapiFileNameParam fileNameParam)
		{
			VapiStatus	eR ;
			// Passes the wrapper's native pointer; a null fileNameParam throws
			// NullReferenceException before the native call.
			AppFileNameParam	* fileNameParam_ = fileNameParam.getPtr();
  			eR.val = (VapiStatus.Status) global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingSetFileNameParam(_uthis, fileNameParam_); 
  			return eR ;
		}

		/// <summary>
		///  ファイル名パラメータ(VpiAppFileNameParam_t型)へのポインタ  API内部でファイル生成に使います。書き込みでパラメータを変更した場合、関数から抜けた時に自動的にファイル生成を使用するのと同じタイミングで保存を行うため、アプリケーション側でフラッシュ処理を呼ぶ必要はありません
		/// </summary>
		public global::Keyence.Ve.Interop.VapiFileNameParam getFileNameParam()
		{
			// Always returns a new borrowing wrapper around the returned pointer, so its Dispose
			// leaves the native parameters in place.
			return new VapiFileNameParam(global::Keyence.Ve.Interop.stubs.AppLegacyOutputItemSettingGetFileNameParam(_uthis));
		}
		#endregion
	}

} // namespace Keyence.Ve.Interop
