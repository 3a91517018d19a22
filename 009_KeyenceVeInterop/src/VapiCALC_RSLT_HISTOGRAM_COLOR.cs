/*
 * Wraps a native color histogram result reached by pointer and exposes its three channels as gray
 * histograms through col. Whether release frees the native memory depends on an ownership flag
 * that starts false and is set only by setUnmanageCreated.
 */
using System;
using System.Runtime.InteropServices;


namespace Keyence.Ve.Interop
{
    /// <summary>
    /// VapiCALC_RSLT_HISTOGRAM_COLORクラスの説明
    /// </summary>
    public class VapiCALC_RSLT_HISTOGRAM_COLOR : System.IDisposable
    {
        internal unsafe CALC_RSLT_HISTOGRAM_COLOR* getPtr()
        {
            return _uthis;
        }

        private unsafe CALC_RSLT_HISTOGRAM_COLOR* _uthis;
        /// <summary>
        /// When true, Ulocalrelease hands the pointer to Module1.delete; when false, the native
        /// memory belongs elsewhere and the pointer is only dropped.
        /// </summary>
        private bool _bUnmageCreated = false;

        internal unsafe VapiCALC_RSLT_HISTOGRAM_COLOR(CALC_RSLT_HISTOGRAM_COLOR* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }
        ~VapiCALC_RSLT_HISTOGRAM_COLOR()
        {
            Ulocalrelease();
        }
        private unsafe void Ulocalrelease()
        {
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
        /// 0：赤チャネル ～2：青チャネル
        /// </summary>	
        public unsafe VapiCALC_RSLT_HISTOGRAM_GRAY_Array col
        {
            get
            {
                // Treats the start of the struct as three consecutive gray histograms, so col[0]
                // is red and col[2] is blue. The array and its items borrow this pointer and never
                // free it.
                return new VapiCALC_RSLT_HISTOGRAM_GRAY_Array((CALC_RSLT_HISTOGRAM_GRAY*)_uthis, 3);
            }
        }
        //デストラクタ
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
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
