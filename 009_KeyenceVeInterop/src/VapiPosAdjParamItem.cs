/*
 * Wraps a 6-byte native position-adjustment record: a 16-bit unit id at offset 0 followed by four
 * single-byte fields at offsets 2 to 5, all read and written in place through the properties. The
 * public constructor allocates, constructs and owns the record, while the internal constructor
 * wraps one it does not own. Releasing an owned record runs the native destroy step before
 * deleting the memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
    unsafe public class VapiPosAdjParamItem : IDisposable
    {
        #region プライベート変数
        //! 内部ポインタへのハンドル
        unsafe private AppPosAdjParamItem* _uthis;
        private bool _bUnmageCreated;
        #endregion

        /*! 内部ポインタの取得です */
        unsafe internal AppPosAdjParamItem* getPtr()
        {
            return this._uthis;
        }

        /*! コンストラクタ */
        unsafe public VapiPosAdjParamItem()
        {
            // 6 bytes is 2 bytes for sourceUnitId plus one byte each at offsets 2, 3, 4 and 5.
            uint uiSize = 6;
            AppPosAdjParamItem* uthis = (AppPosAdjParamItem*)Module1.@new(uiSize);
            // Stays false only when the native constructor throws, in which case the finally block
            // frees the raw 6-byte block.
            bool bMemAlloc = false;
            try
            {
                if (uthis != null)
                {
                    _uthis = Module1.new_VAPI_JALDERIA_POS_ADJ_PARAM(uthis);
                    bMemAlloc = true;
                }
                else
                {
                    _uthis = null;
                    bMemAlloc = true;
                }
            }
            finally
            {
                if (!bMemAlloc)
                {
                    Module1.delete(uthis);
                }
            }
            this._bUnmageCreated = true;
        }
        internal unsafe VapiPosAdjParamItem(AppPosAdjParamItem* uthis)
        {
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }
        internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }
        /// <summary>
        /// For an owned record, destroy runs before delete, and the null check skips both when
        /// allocation failed. A borrowed pointer is only cleared.
        /// </summary>
        unsafe private void releaseUnmanaged()
        {
            if (this._bUnmageCreated)
            {
                AppPosAdjParamItem* uthis = this._uthis;
                if (uthis != null)
                {
                    Module1.VAPI_JALDERIA_POS_ADJ_PARAM_destroy(uthis);
                    Module1.delete(uthis);
                }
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
        public short sourceUnitId
        {
            get
            {
                // Read as a short at byte 0, so unit ids outside -32768 to 32767 cannot be stored
                // here.
                return *(short*)((byte*)_uthis + 0);
            }
            set
            {
                *((short*)((byte*)_uthis + 0)) = value;
            }
        }
        public byte bXPosAdj
        {
            get
            {
                // Each flag is stored as a raw byte, and any value from 0 to 255 is written as
                // given.
                return *(byte*)((byte*)this._uthis + 2);
            }
            set
            {
                *(((byte*)this._uthis) + 2) = value;
            }
        }
        public byte bYPosAdj
        {
            get
            {
                return *(byte*)((byte*)this._uthis + 3);
            }
            set
            {
                *(((byte*)this._uthis) + 3) = value;
            }
        }
        public byte bTPosAdj
        {
            get
            {
                return *(byte*)((byte*)this._uthis + 4);
            }
            set
            {
                *(((byte*)this._uthis) + 4) = value;
            }
        }
        public byte reserved
        {
            get
            {
                return *(byte*)((byte*)this._uthis + 5);
            }
            set
            {
                *(((byte*)this._uthis) + 5) = value;
            }
        }
        #endregion
    }

}
