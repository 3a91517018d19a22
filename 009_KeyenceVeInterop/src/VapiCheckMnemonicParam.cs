/*
 * Holds the filter fields of a native mnemonic check parameter, either allocated and owned by this
 * wrapper or borrowed from a pointer passed in. Each property reads or writes one int field
 * straight through the pointer. Ownership decides whether Ulocalrelease deletes the struct, and
 * Dispose and the finalizer both end there.
 */
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
    /// <summary>
    /// VapiCheckMnemonicParamクラスの説明
    /// </summary>
    public class VapiCheckMnemonicParam : System.IDisposable
    {
        internal unsafe CheckMnemonicParam* getPtr()
        {
            return _uthis;
        }

        private unsafe CheckMnemonicParam* _uthis;
        private bool _bUnmageCreated = false;

        /// <summary>
        /// Allocates the native struct and takes ownership of it.
        /// </summary>
        public unsafe VapiCheckMnemonicParam()
        {
            // 28 bytes fits the seven 4-byte int fields used below.
            uint _Size = 28;

            CheckMnemonicParam* lpMemory = (CheckMnemonicParam*)Module1.@new(_Size);
            // This flag is set only after initialization returns, so the finally block frees the
            // raw memory only when Module1.pj throws.
            bool bThrow = false;

            try
            {
                if (lpMemory != null)
                {
                    _uthis = Module1.pj(lpMemory);
                    bThrow = true;
                }
                else
                {
                    // A failed allocation leaves a null pointer but still marks the object as
                    // owner, so every property then dereferences null.
                    _uthis = null;
                    bThrow = true;
                }
            }
            finally
            {
                if (false == bThrow)
                {
                    Module1.delete(lpMemory);
                }
            }

            _bUnmageCreated = true;
        }

        /// <summary>
        /// Borrows a pointer owned elsewhere. Release clears it without deleting unless
        /// setUnmanageCreated is called later.
        /// </summary>
        internal unsafe VapiCheckMnemonicParam(CheckMnemonicParam* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }
        ~VapiCheckMnemonicParam()
        {
            Ulocalrelease();
        }
        private unsafe void Ulocalrelease()
        {
            // Both branches clear the pointer, so the accessors must not be used after Dispose.
            if (_bUnmageCreated)
            {
                Module1.delete(_uthis);
                _uthis = null;
            }
            else
            {
                _uthis = null;
            }
        }
        /// <summary>
        /// メンバ変数<br/>
        /// 対象カテゴリー
        /// </summary>	
        public unsafe int acceptableCategory
        {
            // There is no null check, and the getter reads the native field as it is at that
            // moment, so changes made by native code show up on the next read.
            get
            {
                return _uthis->acceptableCategory;
            }
            set
            {
                // Writes go straight into the native struct, so every wrapper sharing this pointer
                // sees the new value.
                _uthis->acceptableCategory = value;
            }
        }

        /// <summary>
        /// メンバ変数<br/>
        /// 対象タイプ
        /// </summary>	
        public unsafe int acceptableType
        {
            get
            {
                return _uthis->acceptableType;
            }
            set
            {
                _uthis->acceptableType = value;
            }
        }

        /// <summary>
        /// メンバ変数<br/>
        /// 対象アレーマスク
        /// </summary>	
        public unsafe int acceptableArray
        {
            get
            {
                return _uthis->acceptableArray;
            }
            set
            {
                _uthis->acceptableArray = value;
            }
        }

        /// <summary>
        /// メンバ変数<br/>
        /// 対象ユニットID
        /// </summary>	
        public unsafe int acceptableUnitId
        {
            get
            {
                return _uthis->acceptableUnitId;
            }
            set
            {
                _uthis->acceptableUnitId = value;
            }
        }

        /// <summary>
        /// メンバ変数<br/>
        /// 対象グループインデックス
        /// </summary>	
        public unsafe int acceptableGroupIndex
        {
            get
            {
                return _uthis->acceptableGroupIndex;
            }
            set
            {
                _uthis->acceptableGroupIndex = value;
            }
        }

        /// <summary>
        /// メンバ変数<br/>
        /// 対象サブグループインデックス
        /// </summary>	
        public unsafe int acceptableSubGroupIndex
        {
            get
            {
                return _uthis->acceptableSubGroupIndex;
            }
            set
            {
                _uthis->acceptableSubGroupIndex = value;
            }
        }

        /// <summary>
        /// メンバ変数<br/>
        /// 対象データインデックス
        /// </summary>	
        public unsafe int acceptableDataIndex
        {
            get
            {
                return _uthis->acceptableDataIndex;
            }
            set
            {
                _uthis->acceptableDataIndex = value;
            }
        }
        //デストラクタ
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // The disposing flag has no effect; both paths run the same release.
            if (true == A_0)
            {
                Ulocalrelease();
                return;
            }
            Ulocalrelease();
        }

        public void Dispose()
        {
            // Suppressing finalization keeps the finalizer from running release a second time.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

}
