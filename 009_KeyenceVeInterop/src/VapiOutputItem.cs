/*
 * Exposes one native output-item record through properties that read and write its bytes at fixed
 * offsets. The two string fields are the exception: they go through a shared string converter.
 * There is no public constructor, so wrappers come from the borrowing constructor, as
 * VapiOutputSettingParam.getOutputItem does. By default Dispose only forgets the pointer.
 */
namespace Keyence.Ve.Interop
{
	using System;
	using System.Runtime.InteropServices;

	public unsafe partial class VapiOutputItem : IDisposable
	{
		#region UNMANAGED_ACCESS_BEGIN
		private AppLegacyOutputItem	*	_uthis;  // [in]
		private bool	_bUnmageCreated ;
		#endregion
		#region UNMANAGED_ACCESS_INTERNAL
		//--- Infra
		internal AppLegacyOutputItem	* getPtr() {return _uthis; }
		/// <summary>
		/// Borrows the record; only setUnmanageCreated makes Dispose delete it.
		/// </summary>
		internal VapiOutputItem (AppLegacyOutputItem	* uthis)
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
			fdispose_body_9();
		}
		#endregion

		#region UNMANAGED_ACCESS
		/// <summary>
		/// NUM_FORMAT_TYPE, 20, equals the count of the values 0 to 19 before it.
		/// </summary>
		public enum	OutputFormatType
		{
			//-- 自動判別
			FORMAT_TYPE_AUTO = 0,
			//-- プリセット書式 01
			FORMAT_TYPE_PRESET_01 = 1,
			//-- プリセット書式 02
			FORMAT_TYPE_PRESET_02 = 2,
			//-- プリセット書式 03
			FORMAT_TYPE_PRESET_03 = 3,
			//-- プリセット書式 04
			FORMAT_TYPE_PRESET_04 = 4,
			//-- プリセット書式 05
			FORMAT_TYPE_PRESET_05 = 5,
			//-- プリセット書式 06
			FORMAT_TYPE_PRESET_06 = 6,
			//-- プリセット書式 07
			FORMAT_TYPE_PRESET_07 = 7,
			//-- プリセット書式 08
			FORMAT_TYPE_PRESET_08 = 8,
			//-- プリセット書式 09
			FORMAT_TYPE_PRESET_09 = 9,
			//-- プリセット書式 10
			FORMAT_TYPE_PRESET_10 = 10,
			//-- プリセット書式 11
			FORMAT_TYPE_PRESET_11 = 11,
			//-- プリセット書式 12
			FORMAT_TYPE_PRESET_12 = 12,
			//-- プリセット書式 13
			FORMAT_TYPE_PRESET_13 = 13,
			//-- プリセット書式 14
			FORMAT_TYPE_PRESET_14 = 14,
			//-- プリセット書式 15
			FORMAT_TYPE_PRESET_15 = 15,
			//-- プリセット書式 16
			FORMAT_TYPE_PRESET_16 = 16,
			//-- ユーザー文字列
			FORMAT_TYPE_USER_STRING = 17,
			//-- 制御文字
			FORMAT_TYPE_CONTROL_CODE = 18,
			//-- コード(文字列)
			FORMAT_TYPE_CODE = 19,
			//-- Invalid
			NUM_FORMAT_TYPE = 20
		}

		/// <summary>
		/// NUM_ITEM_TYPE, 3, counts the three item kinds above it.
		/// </summary>
		public enum	OutputItemType
		{
			//-- 数値
			ITEM_TYPE_VALUE = 0,
			//-- 文字列
			ITEM_TYPE_STRING = 1,
			//-- 画像
			ITEM_TYPE_IMAGE = 2,
			//-- Invalid
			NUM_ITEM_TYPE = 3
		}


		//--- Properties
		//double
		public	double	refId { 
			get {
				// The double fills bytes 0 to 7. The short fields that follow are indexed in
				// 2-byte steps, so short index 4 is byte 8.
				return ((double*     ) _uthis)[0];
			}
			set {
				((double*     ) _uthis)[0] = value;
			}
		}

		//OutputItemType
		public	VapiOutputItem.OutputItemType	type { 
			get {
				// type and formatType occupy bytes 8-9 and 10-11. They are stored as shorts and
				// cast back to the enums without range checks.
				return (VapiOutputItem.OutputItemType) ((short*     ) _uthis)[4];
			}
			set {
				((short*     ) _uthis)[4] = (short) value;
			}
		}

		//OutputFormatType
		public	VapiOutputItem.OutputFormatType	formatType { 
			get {
				return (VapiOutputItem.OutputFormatType) ((short*     ) _uthis)[5];
			}
			set {
				((short*     ) _uthis)[5] = (short) value;
			}
		}

		//short
		public	short	arrayCount { 
			get {
				return ((short*     ) _uthis)[6];
			}
			set {
				((short*     ) _uthis)[6] = value;
			}
		}

		//short
		public	short	bit { 
			get {
				return ((short*     ) _uthis)[7];
			}
			set {
				((short*     ) _uthis)[7] = value;
			}
		}

		//sbyte
		public	short	stoIndex { 
			get {
				// A single signed byte at offset 16, widened to short on read. In the default
				// unchecked context the setter's narrowing wraps, so 200 is stored and read back
				// as -56.
				return (short) ((sbyte*     ) _uthis)[16];
			}
			set {
				((sbyte*     ) _uthis)[16] = (sbyte) value;
			}
		}

		//short
		public	short	destBit { 
			get {
				// Short index 9 is byte 18, just after the signed byte at 16; destId and rowIndex
				// follow at bytes 20 and 22.
				return (short) ((short*     ) _uthis)[9];
			}
			set {
				((short*     ) _uthis)[9] = (short) value;
			}
		}

		//short
		public	short	destId { 
			get {
				return ((short*     ) _uthis)[10];
			}
			set {
				((short*     ) _uthis)[10] = value;
			}
		}

		//short
		public	short	rowIndex { 
			get {
				return (short) ((short*     ) _uthis)[11];
			}
			set {
				((short*     ) _uthis)[11] = (short) value;
			}
		}

		//int
		public	int	labelRefId { 
			get {
				// Switches to int indexing: index 6 is byte 24, right after rowIndex ends at byte
				// 23.
				return (int) ((int*     ) _uthis)[6];
			}
			set {
				((int*     ) _uthis)[6] = (int) value;
			}
		}

		public	string	outputString { 
			get {
				// The same converter instance handles both reading and writing of the string
				// fields.
				stringConvertController	* __converter = global::Keyence.Ve.Interop.stubs.StringConvertControllerGetInstance();
				// Int index 7 is byte 28. This 88-byte field ends at byte 116, which is where
				// labelString starts (int index 29 times 4).
				IntPtr __strPtr = (IntPtr) (void *) ((int*     ) _uthis + 7);
				return global::Keyence.Ve.Interop.stubs.StringConvertControllerToString(__converter, __strPtr) ;
  			}
			set {
				stringConvertController	* __converter = global::Keyence.Ve.Interop.stubs.StringConvertControllerGetInstance();
				IntPtr __tpValue = global::Keyence.Ve.Interop.stubs.StringConvertControllerToIntPtr(__converter, value);
				sbyte	* __ptr = (sbyte *     )__tpValue.ToPointer();
				// Measures the converted bytes. Below 88 the copy always proceeds. At 88 or more
				// it proceeds only when the converter's encode mode is 3 or 4; otherwise
				// IndexOutOfRangeException is thrown.
				sbyte *	__end = __ptr;
				while (*__end != '\0') ++__end;
				//char[size]
				if ((int) ((long)__end - (long)__ptr) >= 88 ) {
					if (3 != global::Keyence.Ve.Interop.stubs.StringConvertControllerGetEncodeMode(__converter) && 4 != global::Keyence.Ve.Interop.stubs.StringConvertControllerGetEncodeMode(__converter)) throw new IndexOutOfRangeException() ;
					// The long-string case passes the same 88-byte destination size as the short
					// case.
					Module1.strncpy_s((sbyte*)((int*     ) _uthis + 7), 88, __ptr, (uint) 0xffffffff);
					Marshal.FreeHGlobal( __tpValue ) ;
				}
				else {
					Module1.strncpy_s((sbyte*)((int*     ) _uthis + 7), 88, __ptr, (uint) 0xffffffff);
					Marshal.FreeHGlobal( __tpValue ) ;
				}
			}
		}

		public	string	labelString { 
			get {
				stringConvertController	* __converter = global::Keyence.Ve.Interop.stubs.StringConvertControllerGetInstance();
				// Same conversion and 88-byte rule as outputString, applied to the field at byte
				// 116.
				IntPtr __strPtr = (IntPtr) (void *) ((int*     ) _uthis + 29);
				return global::Keyence.Ve.Interop.stubs.StringConvertControllerToString(__converter, __strPtr) ;
  			}
			set {
				stringConvertController	* __converter = global::Keyence.Ve.Interop.stubs.StringConvertControllerGetInstance();
				IntPtr __tpValue = global::Keyence.Ve.Interop.stubs.StringConvertControllerToIntPtr(__converter, value);
				sbyte	* __ptr = (sbyte *     )__tpValue.ToPointer();
				sbyte *	__end = __ptr;
				while (*__end != '\0') ++__end;
				//char[size]
				if ((int) ((long)__end - (long)__ptr) >= 88 ) {
					if (3 != global::Keyence.Ve.Interop.stubs.StringConvertControllerGetEncodeMode(__converter) && 4 != global::Keyence.Ve.Interop.stubs.StringConvertControllerGetEncodeMode(__converter)) throw new IndexOutOfRangeException() ;
					Module1.strncpy_s((sbyte*)((int*     ) _uthis + 29), 88, __ptr, (uint) 0xffffffff);
					Marshal.FreeHGlobal( __tpValue ) ;
				}
				else {
					Module1.strncpy_s((sbyte*)((int*     ) _uthis + 29), 88, __ptr, (uint) 0xffffffff);
					Marshal.FreeHGlobal( __tpValue ) ;
				}
			}
		}
		#endregion
	}

} // namespace Keyence.Ve.Interop
