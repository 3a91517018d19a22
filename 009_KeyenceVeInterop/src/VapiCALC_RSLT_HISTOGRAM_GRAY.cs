/*
 * Wraps a native gray histogram result by pointer and exposes its count table through tbl. The
 * native memory is freed on release only if setUnmanageCreated marked this wrapper as its owner;
 * otherwise the pointer is just cleared.
 */
using System;
using System.Runtime.InteropServices;


namespace Keyence.Ve.Interop
{
    /// <summary>
    /// VapiCALC_RSLT_HISTOGRAM_GRAYクラスの説明
    /// </summary>
    public class VapiCALC_RSLT_HISTOGRAM_GRAY : System.IDisposable
    {
        internal unsafe CALC_RSLT_HISTOGRAM_GRAY* getPtr()
        {
            return _uthis;
        }

        private unsafe CALC_RSLT_HISTOGRAM_GRAY* _uthis;
        private bool _bUnmageCreated = false;

        internal unsafe VapiCALC_RSLT_HISTOGRAM_GRAY(CALC_RSLT_HISTOGRAM_GRAY* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }
        ~VapiCALC_RSLT_HISTOGRAM_GRAY()
        {
            Ulocalrelease();
        }
        private unsafe void Ulocalrelease()
        {
            // Both branches null the pointer, so after Dispose or finalization tbl dereferences
            // null and must not be used.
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
        /// ヒストグラム(8bit256段階)
        /// </summary>	
        public unsafe Vapi_INT_Array tbl
        {
            get
            {
                // The table has 256 entries, one per 8-bit level, so valid indices run from 0 to
                // 255.
                return new Vapi_INT_Array(_uthis->tbl, 256);
            }
        }
        //デストラクタ
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // The disposing flag does not change behavior; both paths run the same release.
            if (true == A_0)
            {
                Ulocalrelease();
                return;
            }
            Ulocalrelease();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }



}
