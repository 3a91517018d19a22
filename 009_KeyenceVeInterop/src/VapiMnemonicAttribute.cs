/*
 * Exposes one 1120-byte native mnemonic-attribute record as managed properties that read and write
 * fixed byte offsets directly in native memory, so every set takes effect in the record itself.
 * The public constructor allocates and constructs the record and owns it, while the internal
 * constructor wraps an existing record without owning it. Properties that return objects (the
 * range and initial variants, the selection item view and the check parameters) point into this
 * record, so they are usable only while it stays undisposed.
 */
using System;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
    /**
     * @brief ニーモニックの状態を格納する構造体
     */
    unsafe public class VapiMnemonicAttribute : IDisposable
    {
        #region プライベート変数
        //! 内部ポインタへのハンドル
        unsafe private AppMnemonicAttribute* _uthis;
        private bool _bUnmageCreated;
        /// <summary>
        /// A plain managed field that is not stored in the native record, so native code never sees
        /// it.
        /// </summary>
        public bool isNeedArrayFormat;
        #endregion


        #region 内部メソッド
        //! 内部ポインタの取得です。\n
        unsafe internal AppMnemonicAttribute* getPtr()
        {
            return this._uthis;
        }
        #endregion

        /*! コンストラクタ */
        unsafe public VapiMnemonicAttribute()
        {
            // 1120 matches the layout below: autoManualResId2 at offset 1116 is the last 4-byte
            // field and ends at 1120.
            uint size = 1120;
            AppMnemonicAttribute* uthis = (AppMnemonicAttribute*)Module1.@new(size);
            // The flag stays false only if the native constructor throws, and the finally block
            // then frees the raw block; a null allocation has nothing to free.
            bool isChecked = false;
            try
            {
                if (uthis != null)
                {
                    this._uthis = Module1.new_VAPI_JALDERIA_MNEMONIC_ATTRIBUTE(uthis);
                    isChecked = true;
                }
                else
                {
                    this._uthis = null;
                    isChecked = true;
                }
            }
            finally
            {
                if (!isChecked)
                {
                    Module1.delete(uthis);
                }
            }
            this._bUnmageCreated = true;
        }
        /// <summary>
        /// Wraps a record owned elsewhere; releasing this instance only forgets the pointer unless
        /// setUnmanageCreated is called.
        /// </summary>
        internal unsafe VapiMnemonicAttribute(AppMnemonicAttribute* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }
        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }
        /// <summary>
        /// An owned record is deleted without a separate native destroy call; either way the
        /// pointer is cleared.
        /// </summary>
        unsafe private void releaseUnmanaged()
        {
            if (this._bUnmageCreated)
            {
                Module1.delete(this._uthis);
                this._uthis = null;
            }
            else
            {
                this._uthis = null;
            }
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            releaseUnmanaged();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region プロパティ
        //! 値域の上限
        public VapiVariant maxValue
        {
            get
            {
                // The three variants sit 32 bytes apart: maximum at 0, minimum at 32 and initial
                // at 64, with the next int at 96.
                return new VapiVariant((JalderiaVariant*)this._uthis);
            }
        }
        //! 値域の下限
        public VapiVariant minValue
        {
            get
            {
                return new VapiVariant((JalderiaVariant*)((byte*)this._uthis + 32));
            }
        }
        //! 初期値
        public VapiVariant initialValue
        {
            get
            {
                return new VapiVariant((JalderiaVariant*)((byte*)this._uthis + 64));
            }
        }
        // * オートにするかマニュアルにするかのチェックボックスを表示する場合は struName に指定する
        public int autoManualResId
        {
            get
            {
                return *(int*)((byte*)this._uthis + 96);
            }
            set
            {
                *(int*)((byte*)this._uthis + 96) = value;
            }
        }
        // * オートにするかマニュアルにするかのチェックボックスを表示する場合は struName に指定する
        public int autoManualResId2
        {
            get
            {
                return *(int*)((byte*)this._uthis + 1116);
            }
            set
            {
                *(int*)((byte*)this._uthis + 1116) = value;
            }
        }
        //! 選択項目配列へのポインタ
        public VapiSelectionItem_Array selectionItemArray
        {
            get
            {
                // 60 items of 16 bytes starting at offset 100 fill bytes 100 to 1059, which is why
                // numSelectionItems starts at 1060. The view checks indexes against 60, not
                // against numSelectionItems.
                return new VapiSelectionItem_Array((AppSelectionItem*)((byte*)this._uthis + 100), 60);
            }
        }
        //! 選択項目数
        public int numSelectionItems
        {
            get
            {
                return *(int*)((byte*)this._uthis + 1060);
            }
            set
            {
                *(int*)((byte*)this._uthis + 1060) = value;
            }
        }
        //! ダイアログ種別
        public VapiMnemonicAttrType attrType
        {
            get
            {
                // Stored as a raw int and cast, so a value written by native code comes back even
                // if no enum member has it.
                return (VapiMnemonicAttrType)(*(int*)((byte*)this._uthis + 1064));
            }
            set
            {
                *(int*)((byte*)this._uthis + 1064) = (int)value;
            }
        }
        //! 符号有り
        public int hasSign
        {
            get
            {
                return *(int*)((byte*)this._uthis + 1068);
            }
            set
            {
                *(int*)((byte*)this._uthis + 1068) = value;
            }
        }
        //! 整数部桁数
        public int intNum
        {
            get
            {
                return *(int*)((byte*)this._uthis + 1072);
            }
            set
            {
                *(int*)((byte*)this._uthis + 1072) = value;
            }
        }
        //! 小数部桁数
        public int fracNum
        {
            get
            {
                return *(int*)((byte*)this._uthis + 1076);
            }
            set
            {
                *(int*)((byte*)this._uthis + 1076) = value;
            }
        }
        //! 属性の必要情報
        public VapiCheckMnemonicParam checkParam
        {
            get
            {
                // The parameters start at 1080, and autoManualResId2 begins at 1116, leaving 36
                // bytes between them.
                return new VapiCheckMnemonicParam((CheckMnemonicParam*)((byte*)this._uthis + 1080));
            }
        }
        #endregion
    }

}
