/*
 * Wraps a native setting-transfer service in a managed class, so callers can upload and download
 * setting data, cancel a transfer, request info lists, and unload or reload the plug-in library.
 * Each of these calls passes the held native pointer and its arguments to a Module1 entry point
 * and casts the returned integer into a VapiStatus. getInstance hands out one shared wrapper, and
 * callbackHandler passes a system id, a CallbackEventType and a status to the static callBackFunc
 * delegate asynchronously. The nested InspectSettingInfo and DictionaryInfo classes read and write
 * fixed-offset fields of native records, copying strings through ANSI buffers with length checks.
 */
using System;
using System.Runtime.InteropServices;
using Keyence.Ve.Interop;

namespace Keyence.Ve.Interop
{
	/////////////////////////////////////////////////////////////////

	/// <summary>
	/// 設定転送サービスクラス
	/// </summary>
	public class VapiCommSettingTransferService : VapiCommServiceCommonInterface
	{
		/// <summary>
		/// Native service pointer that every service method below passes as its first argument; it
		/// is set to null by dojob2 during disposal.
		/// </summary>
		private unsafe AppCommSettingTransferService *	_uthis;
		/// <summary>
		/// Ownership flag: true when this wrapper created the native object itself, false when it
		/// wraps a pointer handed in from elsewhere.
		/// </summary>
		private bool							_bUnmageCreated;
		/// <summary>
		/// Public constructor takes its native object from Module1.adi and marks it as
		/// self-created; if anything throws before bFinished is set, the finally block runs base
		/// disposal so a half-built wrapper is cleaned up.
		/// </summary>
		public unsafe VapiCommSettingTransferService()
		{
			bool	bFinished = false;
			try
			{
				_uthis = (AppCommSettingTransferService *)Module1.adi();
				_bUnmageCreated = true;
				bFinished = true;
			}
			finally
			{
				if (!bFinished)
				{
					base.Dispose(true);
				}
			}
		}

		#region internal 公開宣言

		/// <summary>
		/// Exposes the raw pointer to other wrappers in this assembly that need to pass it to
		/// native calls.
		/// </summary>
		internal unsafe AppCommSettingTransferService * getPtr()
		{
			return _uthis;
		}

		/// <summary>
		/// Wraps an existing native pointer without taking ownership; call setUnmanageCreated
		/// afterwards if this wrapper should own it.
		/// </summary>
		internal unsafe VapiCommSettingTransferService(AppCommSettingTransferService *uthis)
		{
			bool	bFinished = false;
			try
			{
				_uthis = uthis;
				_bUnmageCreated = false;
				bFinished = true;
			}
			finally
			{
				if (!bFinished)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Hands ownership of the wrapped native object to this wrapper.
		/// </summary>
		internal void setUnmanageCreated()
		{
			_bUnmageCreated = true;
		}

		#endregion internal 公開宣言

		#region デストラクタ実装
		/// <summary>
		/// Both branches clear the native pointer first and then run base disposal with the same
		/// flag; the try/finally makes sure base disposal still happens if dojob2 throws.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try { dojob2(); }
				finally { base.Dispose(true); }
			}
			else
			{
				try { dojob2(); }
				finally { base.Dispose(false); }
			}
		}
		private void dojob()
		{
			dojob2();
		}

		/// <summary>
		/// In both branches the wrapper only drops its pointer and does not release the native
		/// service object.
		/// </summary>
		private unsafe void dojob2()
		{
			if (_bUnmageCreated)
			{
				_uthis = null;
			}
			else
			{
				_uthis = null;
			}
		}
		#endregion

		/// <summary>
		/// VapiCommSettingTransferService型static変数
		/// </summary>
		private static VapiCommSettingTransferService	_it;

		/// <summary>
		/// 設定データタイプ
		/// </summary>
		public enum SettingDataType
		{
			/// <summary>
			/// 検査設定
			/// </summary>
			INSPECT_SETTING = 0,

			/// <summary>
			/// グローバル変数
			/// </summary>
			GLOBAL_VARIABLE = 1,

			/// <summary>
			/// 環境設定
			/// </summary>
			ENVIRONMENT_SETTING = 2,

			/// <summary>
			/// 登録画像
			/// </summary>
			REGISTERED_IMAGE = 3,

			/// <summary>
			/// 辞書
			/// </summary>
			DICTIONARY = 4,

			/// <summary>
			/// 起動時ロゴ
			/// </summary>
			STARTUP_LOGO = 5,

			/// <summary>
			/// 結果ロゴ
			/// </summary>
			RESULT_LOGO = 6,

			/// <summary>
			/// プラグインバイナリ
			/// </summary>
			PLUGIN_BIN = 10,
		}

		/// <summary>
		/// コールバックイベントタイプ
		/// </summary>
		public enum CallbackEventType
		{
			/// <summary>
			/// 設定データアップロードワンバイトコールバック
			/// </summary>
			CALLBACK_UPLOAD_SETTING		= 0,

			/// <summary>
			/// 設定データダウンロードワンバイトコールバック
			/// </summary>
			CALLBACK_DOWNLOAD_SETTING	= 1,

			/// <summary>
			/// 検査設定情報用リスト作成コールバック
			/// </summary>
			CALLBACK_TRANSFER_INSPECT_SETTING_INFO_LIST	= 2,

			/// <summary>
			/// 登録画像番号用リスト作成コールバック
			/// </summary>
			CALLBACK_TRANSFER_REGIST_IMAGE_NO_LIST		= 3,
			/// <summary>
			/// ディクショナリ情報用リスト作成コールバック
			/// </summary>
			CALLBACK_TRANSFER_DICTIONARY_INFO_LIST		= 4,
		}

		/// <summary>
		/// コールバックのデリゲート用ハンドラ
		/// </summary>
		/// <remarks>非同期型で処理する関数をセットするこができます。
		/// 
		/// 関数内でGUIの処理、AppEngineへのコマンド送信を行った場合、
		/// ロックしますので、要注意。</remarks>
		public delegate void VapiCommSettingTransferServiceCallbackFuncDelegate(int systemId, CallbackEventType eventType, VapiStatus status);

		/// <summary>
		/// 検査設定情報クラス
		/// </summary>
		public class InspectSettingInfo : IDisposable
		{
			/// <summary>
			/// 設定名最大文字数(終端文字除く)。
			/// </summary>
			public const int MAX_SETTING_NAME_LENGTH				= 60;

			/// <summary>
			/// Points at a native record of 204 bytes laid out as: setting id at offset 0, name at
			/// 8 (61 bytes), four 8-byte version strings at 69, 77, 85 and 93, and a multi-language
			/// string at 104.
			/// </summary>
			unsafe AppCommSettingTransferService.InspectSettingInfo *	_uthis;
			/// <summary>
			/// True when this wrapper allocated the record and must free it in dojob2; false when
			/// the record belongs to someone else.
			/// </summary>
			bool								_bUnmageCreated;

			internal unsafe AppCommSettingTransferService.InspectSettingInfo * getPtr()
			{
				return _uthis;
			}

			/// <summary>
			/// Allocates the 204-byte record, then initialises the setting id at offset 0 and the
			/// multi-language string at offset 104. If initialisation throws, the finally block
			/// deletes the raw allocation, so no half-initialised record leaks. A null allocation
			/// leaves _uthis null.
			/// </summary>
			public unsafe InspectSettingInfo()
			{
				AppCommSettingTransferService.InspectSettingInfo * tmp;
				AppCommSettingTransferService.InspectSettingInfo * p;
				bool	bFinished = false;
				tmp = (AppCommSettingTransferService.InspectSettingInfo *)Module1.@new(204);
				try
				{
					if (tmp != null)
					{
						Module1.wm((AppSettingId *)tmp);
						// The multi-language string is set up with the 60-character name limit,
						// matching MAX_SETTING_NAME_LENGTH.
						Module1.adk((AppMultiLanguageString *)((IntPtr)((byte*)tmp + 104)), 0, (int)MAX_SETTING_NAME_LENGTH);
						p = tmp;
					}
					else
					{
						p = null;
					}
					bFinished = true;
				}
				finally
				{
					if (!bFinished)
					{
						Module1.delete((void *)tmp);
					}
				}
				_uthis = p;
				_bUnmageCreated = true;
			}

			/// <summary>
			/// Borrows a record owned elsewhere; disposal will only drop the pointer.
			/// </summary>
			internal unsafe InspectSettingInfo(AppCommSettingTransferService.InspectSettingInfo * uthis)
			{
				_uthis = uthis;
				_bUnmageCreated = false;
			}

			internal void setUnmanageCreated()
			{
				_bUnmageCreated = true;
			}

			#region デストラクタ実装
			/// <summary>
			/// Both branches clear the record in the same way, whether the call comes from Dispose
			/// or from finalization.
			/// </summary>
			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose(bool A_0)
			{
				if (A_0)
				{
					dojob2();
				}
				else
				{
					dojob2();
				}
			}
			/// <summary>
			/// Releases the native record now and tells the GC that finalization is no longer
			/// needed.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);
				System.GC.SuppressFinalize(this);
			}

			private void dojob()
			{
				dojob2();
			}

			/// <summary>
			/// For an owned record, the multi-language string at offset 104 is torn down before the
			/// block is deleted, mirroring the constructor's setup in reverse. A null pointer skips
			/// both calls. Clearing _uthis afterwards means a second Dispose does nothing.
			/// </summary>
			private unsafe void dojob2()
			{
				if (_bUnmageCreated)
				{
					AppCommSettingTransferService.InspectSettingInfo * p;
					p = _uthis;
					if (p != null)
					{
						Module1.adj((AppMultiLanguageString *)((IntPtr)((byte*)p + 104)));
						Module1.delete((void *)p);
					}
					_uthis = null;
				}
				else
				{
					_uthis = null;
				}
			}
			#endregion

			/// <summary>
			/// 設定ID
			/// </summary>
			public unsafe VapiSettingId id { get { return new VapiSettingId((AppSettingId *)_uthis); } }

			/// <summary>
			/// 設定名
			/// </summary>
			public unsafe string name
			{
				// Converts the name buffer at offset 8 through the shared stringConvertController
				// returned by Module1.si, not through plain ANSI marshalling.
				get
				{
					stringConvertController * pInstance;
					IntPtr	pch;
					string	_tmp;
					if (true)
					{
						pInstance = Module1.si();
						pch = (IntPtr)(void *)((IntPtr)((byte*)_uthis + 8));
						_tmp = Module1.sj(pInstance, pch);
					}
					return _tmp;
				}
				// Converts value through the string controller into an HGlobal buffer, measures
				// its byte length up to the terminator, then copies it into the 61-byte name
				// buffer at offset 8. For example, a 10-byte result passes straight to the copy,
				// while a 61-byte result throws unless Module1.sm returns 3 or 4.
				set
				{
					sbyte *	pSrc;
					sbyte *	pDst;
					stringConvertController * pInstance;
					int		_len;

					IntPtr	_result;
					pInstance = Module1.si();
					_result = Module1.sk(pInstance, (System.String)(value));
					pSrc = (sbyte *)((void *)_result);
					pDst = pSrc;
					// Byte length is counted here because the converted form can differ in size
					// from value.Length.
					while (*pDst != 0)
					{
						pDst++;
					}
					_len = (int)((uint)pDst - (uint)pSrc);
					if (61 <= _len)
					{
						int		_type;
						_type = Module1.sm(pInstance);
						// Any controller type other than 3 or 4 rejects an over-long name with
						// IndexOutOfRangeException after freeing the converted buffer.
						if (_type != 3 && _type != 4)
						{
							Marshal.FreeHGlobal((IntPtr)((void *)_result));
							throw new System.IndexOutOfRangeException();
						}
						// The destination size of 61 is the 60-character limit plus the
						// terminator.
						Module1.strncpy_s((sbyte *)((IntPtr)((byte*)_uthis + 8)), 61, (sbyte *)((void *)_result), uint.MaxValue);
						Marshal.FreeHGlobal((IntPtr)((void *)_result));
					}
					else
					{
						Module1.strncpy_s((sbyte *)((IntPtr)((byte*)_uthis + 8)), 61, (sbyte *)((void *)_result), uint.MaxValue);
						Marshal.FreeHGlobal((IntPtr)((void *)_result));
					}
				}
			}

			/// <summary>
			/// ハードウェアバージョン
			/// </summary>
			public unsafe string hardwareVersion
			{
				// Reads the 8-byte ANSI field at offset 69, which sits right after the 61-byte
				// name (8 + 61 = 69).
				get
				{

					return Marshal.PtrToStringAnsi((IntPtr)(void *)((IntPtr)((byte*)_uthis + 69)));
				}
				// Rejects any ANSI result of 8 bytes or more, because the field holds 7 characters
				// plus a terminator: "1.2.3" (5 bytes) is copied, "12345678" (8 bytes) throws.
				set
				{
					sbyte *	pSrc;
					sbyte *	pDst;
					int		_len;

					IntPtr	_result;
					_result = Marshal.StringToHGlobalAnsi(value);
					pSrc = (sbyte *)((void *)_result);
					pDst = pSrc;
					while (*pDst != 0)
					{
						pDst++;
					}
					_len = (int)((uint)pDst - (uint)pSrc);
					if (8 <= _len)
					{
						throw new System.IndexOutOfRangeException();
					}
					Module1.strncpy_s((sbyte *)((IntPtr)((byte*)_uthis + 69)), 8, (sbyte *)((void *)_result), uint.MaxValue);
					Marshal.FreeHGlobal((IntPtr)((void *)_result));
				}
			}

			/// <summary>
			/// メジャーバージョン
			/// </summary>
			public unsafe string majorVersion
			{
				// Field at 77 = 69 + 8, directly after hardwareVersion.
				get
				{

					return Marshal.PtrToStringAnsi((IntPtr)(void *)((IntPtr)((byte*)_uthis + 77)));
				}
				// Same 8-byte limit and copy as hardwareVersion, applied to offset 77.
				set
				{
					sbyte *	pSrc;
					sbyte *	pDst;
					int		_len;

					IntPtr	_result;
					_result = Marshal.StringToHGlobalAnsi(value);
					pSrc = (sbyte *)((void *)_result);
					pDst = pSrc;
					while (*pDst != 0)
					{
						pDst++;
					}
					_len = (int)((uint)pDst - (uint)pSrc);
					if (8 <= _len)
					{
						throw new System.IndexOutOfRangeException();
					}
					Module1.strncpy_s((sbyte *)((IntPtr)((byte*)_uthis + 77)), 8, (sbyte *)((void *)_result), uint.MaxValue);
					Marshal.FreeHGlobal((IntPtr)((void *)_result));
				}
			}

			/// <summary>
			/// マイナーバージョン
			/// </summary>
			public unsafe string minorVersion
			{
				// Field at 85 = 77 + 8.
				get
				{

					return Marshal.PtrToStringAnsi((IntPtr)(void *)((IntPtr)((byte*)_uthis + 85)));
				}
				// Same 8-byte rule as the other version setters, writing to offset 85.
				set
				{
					sbyte *	pSrc;
					sbyte *	pDst;
					int		_len;

					IntPtr	_result;
					_result = Marshal.StringToHGlobalAnsi(value);
					pSrc = (sbyte *)((void *)_result);
					pDst = pSrc;
					while (*pDst != 0)
					{
						pDst++;
					}
					_len = (int)((uint)pDst - (uint)pSrc);
					if (8 <= _len)
					{
						throw new System.IndexOutOfRangeException();
					}
					Module1.strncpy_s((sbyte *)((IntPtr)((byte*)_uthis + 85)), 8, (sbyte *)((void *)_result), uint.MaxValue);
					Marshal.FreeHGlobal((IntPtr)((void *)_result));
				}
			}

			/// <summary>
			/// ヒドゥンバージョン
			/// </summary>
			public unsafe string hiddenVersion
			{
				// Last version field at 93; it ends at 101, before the multi-language string at
				// 104.
				get
				{

					return Marshal.PtrToStringAnsi((IntPtr)(void *)((IntPtr)((byte*)_uthis + 93)));
				}
				// Same 8-byte rule, writing to offset 93.
				set
				{
					sbyte *	pSrc;
					sbyte *	pDst;
					int		_len;

					IntPtr	_result;
					_result = Marshal.StringToHGlobalAnsi(value);
					pSrc = (sbyte *)((void *)_result);
					pDst = pSrc;
					while (*pDst != 0)
					{
						pDst++;
					}
					_len = (int)((uint)pDst - (uint)pSrc);
					if (8 <= _len)
					{
						throw new System.IndexOutOfRangeException();
					}
					Module1.strncpy_s((sbyte *)((IntPtr)((byte*)_uthis + 93)), 8, (sbyte *)((void *)_result), uint.MaxValue);
					Marshal.FreeHGlobal((IntPtr)((void *)_result));
				}
			}
		}

		/// <summary>
		/// ディクショナリ情報クラス
		/// </summary>
		public class DictionaryInfo : IDisposable
		{
			/// <summary>
			/// Points at a 136-byte native record: dictionary number as an int at offset 0, four
			/// 8-byte version strings at 4, 12, 20 and 28, and a multi-language string starting at
			/// 36 (28 + 8).
			/// </summary>
			unsafe AppCommSettingTransferService.DictionaryInfo *	_uthis;
			bool							_bUnmageCreated;

			internal unsafe AppCommSettingTransferService.DictionaryInfo * getPtr()
			{
				return _uthis;
			}

			/// <summary>
			/// Allocates 136 bytes and sets up the multi-language string at offset 36 with a
			/// 60-character limit; the raw block is deleted if that setup throws.
			/// </summary>
			public unsafe DictionaryInfo()
			{
				AppCommSettingTransferService.DictionaryInfo * tmp;
				AppCommSettingTransferService.DictionaryInfo * p;
				bool	bFinished = false;
				tmp = (AppCommSettingTransferService.DictionaryInfo *)Module1.@new(136);
				try
				{
					if (tmp != null)
					{
						Module1.adk((AppMultiLanguageString *)((IntPtr)((byte*)tmp + 36)), 0, 60);
						p = tmp;
					}
					else
					{
						p = null;
					}
					bFinished = true;
				}
				finally
				{
					if (!bFinished)
					{
						Module1.delete((void *)tmp);
					}
				}
				_uthis = p;
				_bUnmageCreated = true;
			}

			/// <summary>
			/// Borrows a record owned elsewhere, so disposal only drops the pointer.
			/// </summary>
			internal unsafe DictionaryInfo(AppCommSettingTransferService.DictionaryInfo * uthis)
			{
				_uthis = uthis;
				_bUnmageCreated = false;
			}

			internal void setUnmanageCreated()
			{
				_bUnmageCreated = true;
			}

			#region デストラクタ実装
			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose(bool A_0)
			{
				if (A_0)
				{
					dojob2();
				}
				else
				{
					dojob2();
				}
			}
			public void Dispose()
			{
				Dispose(true);
				System.GC.SuppressFinalize(this);
			}

			private void dojob()
			{
				dojob2();
			}

			/// <summary>
			/// Owned records have their offset-36 string torn down before deletion; borrowed ones
			/// are only dropped, and a repeated call finds _uthis already null.
			/// </summary>
			private unsafe void dojob2()
			{
				if (_bUnmageCreated)
				{
					AppCommSettingTransferService.DictionaryInfo * p;
					p = _uthis;
					if (p != null)
					{
						Module1.adj((AppMultiLanguageString *)((IntPtr)((byte*)p + 36)));
						Module1.delete((void *)p);
					}
					_uthis = null;
				}
				else
				{
					_uthis = null;
				}
			}
			#endregion

			/// <summary>
			/// 辞書番号
			/// </summary>
			public unsafe int dicNo
			{
				// Reads the int stored at offset 0 of the record.
				get
				{

					return *(int *)(_uthis);
				}
				set
				{

					*(int *)(_uthis) = value;
				}
			}

			/// <summary>
			/// ハードウェアバージョン
			/// </summary>
			public unsafe string hardwareVersion
			{
				get
				{

					// Reads the ANSI version at offset 4, right after the 4-byte dictionary
					// number.
					return Marshal.PtrToStringAnsi((IntPtr)(void *)((IntPtr)((byte*)_uthis + 4)));
				}
				// Any ANSI result of 8 bytes or more throws, leaving room for a terminator in the
				// 8-byte field.
				set
				{
					sbyte *	pSrc;
					sbyte *	pDst;
					int		_len;

					IntPtr	_result;
					_result = Marshal.StringToHGlobalAnsi(value);
					pSrc = (sbyte *)((void *)_result);
					pDst = pSrc;
					while (*pDst != 0)
					{
						pDst++;
					}
					_len = (int)((uint)pDst - (uint)pSrc);
					if (8 <= _len)
					{
						throw new System.IndexOutOfRangeException();
					}
					Module1.strncpy_s((sbyte *)((IntPtr)((byte*)_uthis + 4)), 8, (sbyte *)((void *)_result), uint.MaxValue);
					Marshal.FreeHGlobal((IntPtr)((void *)_result));
				}
			}

			/// <summary>
			/// メジャーバージョン
			/// </summary>
			public unsafe string majorVersion
			{
				get
				{

					// Field at 12 = 4 + 8.
					return Marshal.PtrToStringAnsi((IntPtr)(void *)((IntPtr)((byte*)_uthis + 12)));
				}
				// Same 8-byte limit, applied to offset 12.
				set
				{
					sbyte *	pSrc;
					sbyte *	pDst;
					int		_len;

					IntPtr	_result;
					_result = Marshal.StringToHGlobalAnsi(value);
					pSrc = (sbyte *)((void *)_result);
					pDst = pSrc;
					while (*pDst != 0)
					{
						pDst++;
					}
					_len = (int)((uint)pDst - (uint)pSrc);
					if (8 <= _len)
					{
						throw new System.IndexOutOfRangeException();
					}
					Module1.strncpy_s((sbyte *)((IntPtr)((byte*)_uthis + 12)), 8, (sbyte *)((void *)_result), uint.MaxValue);
					Marshal.FreeHGlobal((IntPtr)((void *)_result));
				}
			}

			/// <summary>
			/// マイナーバージョン
			/// </summary>
			public unsafe string minorVersion
			{
				get
				{

					// Field at 20 = 12 + 8.
					return Marshal.PtrToStringAnsi((IntPtr)(void *)((IntPtr)((byte*)_uthis + 20)));
				}
				// Same 8-byte limit, applied to offset 20.
				set
				{
					sbyte *	pSrc;
					sbyte *	pDst;
					int		_len;

					IntPtr	_result;
					_result = Marshal.StringToHGlobalAnsi(value);
					pSrc = (sbyte *)((void *)_result);
					pDst = pSrc;
					while (*pDst != 0)
					{
						pDst++;
					}
					_len = (int)((uint)pDst - (uint)pSrc);
					if (8 <= _len)
					{
						throw new System.IndexOutOfRangeException();
					}
					Module1.strncpy_s((sbyte *)((IntPtr)((byte*)_uthis + 20)), 8, (sbyte *)((void *)_result), uint.MaxValue);
					Marshal.FreeHGlobal((IntPtr)((void *)_result));
				}
			}

			/// <summary>
			/// ヒドゥンバージョン
			/// </summary>
			public unsafe string hiddenVersion
			{
				get
				{

					// Field at 28 = 20 + 8; it ends at 36, where the multi-language string starts.
					return Marshal.PtrToStringAnsi((IntPtr)(void *)((IntPtr)((byte*)_uthis + 28)));
				}
				// Same 8-byte limit, applied to offset 28.
				set
				{
					sbyte *	pSrc;
					sbyte *	pDst;
					int		_len;

					IntPtr	_result;
					_result = Marshal.StringToHGlobalAnsi(value);
					pSrc = (sbyte *)((void *)_result);
					pDst = pSrc;
					while (*pDst != 0)
					{
						pDst++;
					}
					_len = (int)((uint)pDst - (uint)pSrc);
					if (8 <= _len)
					{
						throw new System.IndexOutOfRangeException();
					}
					Module1.strncpy_s((sbyte *)((IntPtr)((byte*)_uthis + 28)), 8, (sbyte *)((void *)_result), uint.MaxValue);
					Marshal.FreeHGlobal((IntPtr)((void *)_result));
				}
			}
		}

		/// <summary>
		/// Static and shared by all instances; callbackHandler invokes it, so it must be assigned
		/// before a callback arrives, and removeCallback clears it.
		/// </summary>
		public static VapiCommSettingTransferServiceCallbackFuncDelegate	callBackFunc;

		/// <summary>
		/// Creates the shared wrapper on the first call and returns that same object on later
		/// calls.
		/// </summary>
		public static VapiCommSettingTransferService getInstance()
		{
			if (_it == null)
			{
				_it = new VapiCommSettingTransferService();
			}
			return _it;
		}

		/// <summary>
		/// コールバックの内容を送信
		/// </summary>
		public void callbackHandler(int systemId, CallbackEventType eventType, VapiStatus status)
		{
			// The completion routine ends the asynchronous call, so exceptions thrown inside
			// callBackFunc surface there rather than to this caller.
			AsyncCallback c = new AsyncCallback(callbackHandlerFinished);
			// Runs the delegate on a thread-pool thread and returns at once, so the caller of
			// callbackHandler never waits for the user function.
			callBackFunc.BeginInvoke(systemId, eventType, status, c, null);
		}

		/// <summary>
		/// Recovers the delegate from the AsyncResult and calls EndInvoke to complete the
		/// asynchronous call and rethrow any exception raised by the callback.
		/// </summary>
		public static void callbackHandlerFinished(IAsyncResult ar)
		{
			((VapiCommSettingTransferServiceCallbackFuncDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
		}

		/// <summary>
		/// コールバック関数を解除
		/// </summary>
		public unsafe void removeCallback() 
		{
			// Passes the native pointer to Module1.adg before clearing the static delegate.
			Module1.adg(_uthis);
			callBackFunc = null;
		}

		/// <summary>
		/// Marshals the path to an ANSI HGlobal buffer, which stays alive until the native call
		/// returns and is then freed. A null setting id is passed on as a null pointer, and bForce
		/// becomes 1 or 0.
		/// </summary>
		public unsafe VapiStatus uploadSetting(int systemId, SettingDataType type, string srcFilePath, VapiSettingId pDstSettingId, int settingParam1, int settingParam2, bool bForce)
		{
			AppSettingId *	p1;
			sbyte *		p3;
			IntPtr	_result;
			_result = Marshal.StringToHGlobalAnsi(srcFilePath);
			p3 = (sbyte *)((void *)_result);
			p1 = null;
			if (pDstSettingId != null)
			{
				p1 = pDstSettingId.getPtr();
			}
			VapiStatus _ret;
			// The enum value and both setting parameters are passed unchanged as integers, so the
			// numeric values of SettingDataType must keep matching the native side.
			_ret.val = (VapiStatus.Status)Module1.adf(_uthis, systemId, (Int32)type, p3, p1, settingParam1, settingParam2, bForce? 1: 0);
			Marshal.FreeHGlobal((IntPtr)((void *)_result));
			return _ret;
		}

		/// <summary>
		/// Mirrors uploadSetting with the destination path: same ANSI marshalling, null-id
		/// handling, 1/0 force flag and freeing of the buffer after the call.
		/// </summary>
		public unsafe VapiStatus downloadSetting(int systemId, SettingDataType type, string dstFilePath, VapiSettingId pSrcSettingId, int settingParam1, int settingParam2, bool bForce)
		{
			AppSettingId *	p1;
			sbyte *		p3;
			IntPtr	_result;
			_result = Marshal.StringToHGlobalAnsi(dstFilePath);
			p3 = (sbyte *)((void *)_result);
			p1 = null;
			if (pSrcSettingId != null)
			{
				p1 = pSrcSettingId.getPtr();
			}
			VapiStatus _ret;
			_ret.val = (VapiStatus.Status)Module1.ade(_uthis, systemId, (Int32)type, p3, p1, settingParam1, settingParam2, bForce? 1: 0);
			Marshal.FreeHGlobal((IntPtr)((void *)_result));
			return _ret;
		}

		/// <summary>
		/// Takes only the service pointer; no system id is passed.
		/// </summary>
		public unsafe VapiStatus cancelSettingTransfer()
		{
			VapiStatus _ret;
			_ret.val = (VapiStatus.Status)Module1.adc(_uthis);
			return _ret;
		}

		/// <summary>
		/// Passes the service pointer and system id to Module1.adb and returns its status.
		/// </summary>
		public unsafe VapiStatus transferInspectSettingInfoList(int systemId)
		{
			VapiStatus _ret;
			_ret.val = (VapiStatus.Status)Module1.adb(_uthis, systemId);
			return _ret;
		}

		/// <summary>
		/// Unlike upload and download, pSettingId is dereferenced directly, so passing null throws
		/// NullReferenceException before any native call.
		/// </summary>
		public unsafe VapiStatus transferRegistImageNoList(int systemId, VapiSettingId pSettingId, int cameraNo)
		{
			AppSettingId *	p2;
			VapiStatus _ret;
			p2 = (pSettingId).getPtr();
			_ret.val = (VapiStatus.Status)Module1.ada(_uthis, systemId, p2, cameraNo);
			return _ret;
		}

		/// <summary>
		/// Passes the service pointer and system id to Module1.acz and returns its status.
		/// </summary>
		public unsafe VapiStatus transferDictionaryInfoList(int systemId)
		{
			VapiStatus _ret;
			_ret.val = (VapiStatus.Status)Module1.acz(_uthis, systemId);
			return _ret;
		}
		/// <summary>
		/// Takes only the service pointer and returns the native status.
		/// </summary>
		public unsafe VapiStatus unloadPlugInLibrary()
		{
			VapiStatus _ret;
			_ret.val = (VapiStatus.Status)Module1.act(_uthis);
			return _ret;
		}
		/// <summary>
		/// Takes only the service pointer and returns the native status.
		/// </summary>
		public unsafe VapiStatus reloadPlugInLibrary()
		{
			VapiStatus _ret;
			_ret.val = (VapiStatus.Status)Module1.acs(_uthis);
			return _ret;
		}
	}
}
