/*
 * Base wrapper for a native communication service interface held by pointer, with virtual connect
 * and disconnect entry points that derived classes can override. The ownership flag starts false
 * and is set by setUnmanageCreated. The finalizer and Dispose both hand cleanup to the release
 * routine.
 */
using System;
using System.Runtime.InteropServices;


namespace Keyence.Ve.Interop
{
    /// <summary>
    /// VapiCommServiceCommonInterfaceクラスの説明
    /// </summary>
    public partial class VapiCommServiceCommonInterface : System.IDisposable
    {
        internal unsafe AppCommServiceCommonInterface* getPtr()
        {
            return _uthis;
        }
        /// <summary>
        /// -1 marks an unknown server, and 0 and 1 mark the two named series.
        /// </summary>
        public enum ServerSeries
        {
            SERVER_UNKNOWN = -1,
            SERVER_XG = 0,
            SERVER_CVX = 1
        }

        private unsafe AppCommServiceCommonInterface* _uthis;
        private bool _bUnmageCreated = false;

        internal unsafe VapiCommServiceCommonInterface(AppCommServiceCommonInterface* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }
        ~VapiCommServiceCommonInterface()
        {
            Ulocalrelease();
        }
        /// <summary>
        /// 仮想メソッド<br/>
        /// 
        /// </summary>			
        public virtual VapiStatus connect(int systemId)//サーバ端末への接続
        {
            // The base version ignores systemId, touches no native state and returns the default
            // status. Overrides supply the real behavior.
            VapiStatus ret = default;
            return ret;
        }

        /// <summary>
        /// 仮想メソッド<br/>
        /// 
        /// </summary>			
        public virtual VapiStatus disconnect(int systemId, [MarshalAs(UnmanagedType.U1)] bool bForce)//サーバ端末への接続解除
        {
            VapiStatus ret = default;
            return ret;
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
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

}
