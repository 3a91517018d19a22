/*
 * Wraps one native controller-search object behind a managed class and turns each of its calls
 * into a VapiStatus. The public constructor creates and owns the native object, while the internal
 * constructor wraps a pointer it does not own. Ethernet and USB searches pass the model as an int,
 * and results are read by asking for the count and then filling one VapiCommSystemInfo per index.
 * Search completion reaches callers through a static delegate that callbackHandler runs
 * asynchronously. Dispose and the finalizer path delete the native object only when this wrapper
 * owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
    /// <summary>
    /// CommControllerFindServiceクラス
    /// </summary>
    public unsafe partial class VapiCommControllerFindService : VapiCommServiceCommonInterface
    {
        #region フィールド、プロパティ
        // 非管理クラス作成フラグ（true:作成 false:未作成）
        private bool _bUnmageCreated;

        // シングルトン用
        private static VapiCommControllerFindService _it = null;

        /// <summary>
        /// Every native call below passes this pointer, and deleteUnmanageInstances sets it to null
        /// whether or not the object was owned.
        /// </summary>
        private unsafe AppCommControllerFindService* _uthis;
        /// <summary>
        /// 非管理メソッド用ポインタ取得
        /// </summary>
        /// <returns>非管理のメソッドポインタ</returns>
        internal AppCommControllerFindService* getPtr()
        {
            // Hands out the raw pointer but keeps the ownership flag here, so disposing this
            // wrapper still deletes an object it created.
            return _uthis;
        }
        #endregion

        #region コンストラクタ、デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VapiCommControllerFindService()
        {
            // 初期化成功フラグ
            bool ret = false;
            try
            {
                // If this native call throws, ret stays false, so the finally block disposes the
                // base and the exception still propagates.
                _uthis = AppCommControllerFindService_New();
                // Marks the object as owned, so deleteUnmanageInstances will delete it rather than
                // only clearing the pointer.
                _bUnmageCreated = true;

                ret = true;
            }
            finally
            {
                // 成功しなかった場合は、削除する。
                if (ret == false)
                {
                    // Calls the base Dispose directly, skipping the override, so no native delete
                    // is tried on a pointer that was never assigned.
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="uthis">非管理のメソッドポインタ</param> 
        internal VapiCommControllerFindService(AppCommControllerFindService* uthis)
        {
            // 初期化成功フラグ
            bool ret = false;
            try
            {
                // Borrows an existing native object.
                _uthis = uthis;
                // Unless setUnmanageCreated is called later, disposing only nulls the pointer.
                _bUnmageCreated = false;
                ret = true;
            }
            finally
            {
                // 成功しなかった場合は、削除する。
                if (ret == false)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 非管理オブジェクト作成フラグを参照生成している場合trueに変更。
        /// 古い参照管理クラスのDispose時、非管理オブジェクト削除の防止策。
        /// インスタンスを拡張する場合は、拡張クラス内で、ローカルメソッドで作りましているため、作成フラグの変更メソッドが必要。
        /// </summary>
        internal void setUnmanageCreated()
        {
            // 作成フラグをtrue
            _bUnmageCreated = true;
        }

        /// <summary>
        /// デストラクタ。非管理オブジェクトを削除する。
        /// </summary>
        private void destroy()
        {
            // Delegates to the same routine Dispose uses, so ownership is respected here too.
            deleteUnmanageInstances();
        }

        #region staticメソッド
        /// <summary>
        /// シングルトンインスタンスを取得するstatic関数。
        /// </summary>
        /// <returns>自身のポインタ</returns>
        static public VapiCommControllerFindService getInstance()
        {
            // Creates the shared instance on the first call and returns that same owning wrapper
            // on every later call.
            if (_it == null)
            {
                _it = new VapiCommControllerFindService();
            }
            return _it;
        }
        #endregion
        #endregion

        #region publicメソッド
        /// <summary>
        /// コントローラ検索（イーサ―ネット）
        /// 検索にはイーサネット通信（ポート:9010）を使用する。
        /// </summary>
        /// <param name="[in]recvTimer" > recvTimer	受信待ち時間(単位：ms)</param>   
        /// <param name="[in]pDetectIpAddress" >	システムに複数のネットワークアダプタがある場合、検索するためのネットワークアドレス</param>   
        /// <param name="[in]findModel" >FINDした時に通信するモデルの型</param>   
        /// <returns>ステータス値</returns>
        public VapiStatus findControllerEther(int recvTimer, string pDetectIpAddress, FindModel findModel)
        {
            IntPtr pIntPtrDetectIpAddress;
            sbyte* pUnsignedDetectIpAddress;
            // Copies the managed string into a null-terminated ANSI buffer in unmanaged memory; a
            // null string gives a zero pointer.
            pIntPtrDetectIpAddress = Marshal.StringToHGlobalAnsi(pDetectIpAddress);
            pUnsignedDetectIpAddress = (sbyte*)pIntPtrDetectIpAddress.ToPointer();

            VapiStatus retVapiStatus;
            // The enum is passed as its number: 0, 1 or 3.
            JalderiaStatus _val = AppCommControllerFindService_findControllerEther(
                                                    _uthis,
                                                    recvTimer,
                                                    pUnsignedDetectIpAddress,
                                                    ((int)findModel));

            // The buffer lives only for the duration of the native call and is released as soon as
            // it returns.
            Marshal.FreeHGlobal((IntPtr)pUnsignedDetectIpAddress);
            // The native status is carried over by its numeric value, with no mapping table
            // between the two enums.
            retVapiStatus.val = (VapiStatus.Status)_val;
            return retVapiStatus;
        }
        /// <summary>
        /// コントローラ検索（イーサ―ネット）
        /// 検索にはイーサネット通信（ポート:9010）を使用する。
        /// モデル指定をしない。CVX固定
        /// </summary>
        /// <param name="[in]recvTimer" > recvTimer	受信待ち時間(単位：ms)</param>   
        /// <param name="[in]pDetectIpAddress" >	システムに複数のネットワークアダプタがある場合、検索するためのネットワークアドレス</param>   
        /// <returns>ステータス値</returns>
        public VapiStatus findControllerEther(int recvTimer, string pDetectIpAddress)
        {
            IntPtr pIntPtrDetectIpAddress;
            sbyte* pUnsignedDetectIpAddress;
            // This is the same marshalling as the overload above, and the buffer is again freed
            // right after the call.
            pIntPtrDetectIpAddress = Marshal.StringToHGlobalAnsi(pDetectIpAddress);
            pUnsignedDetectIpAddress = (sbyte*)pIntPtrDetectIpAddress.ToPointer();

            VapiStatus retVapiStatus;
            // The model is fixed at FIND_MODEL_CVX, value 1, which is also the value of
            // FIND_HOST_CONTROLLER_VERSION.
            JalderiaStatus _val = AppCommControllerFindService_findControllerEther(
                                                    _uthis,
                                                    recvTimer,
                                                    pUnsignedDetectIpAddress,
                                                    ((int)FindModel.FIND_MODEL_CVX));

            Marshal.FreeHGlobal((IntPtr)pUnsignedDetectIpAddress);
            retVapiStatus.val = (VapiStatus.Status)_val;
            return retVapiStatus;
        }
        /// <summary>
        /// コントローラ検索（USB）
        /// 検索にはUSBを使用する。
        /// </summary>
        /// <param name="[in]findModel" >FINDした時に通信するモデルの型</param>   
        /// <returns>ステータス値</returns>
        public VapiStatus findControllerUSB(FindModel findModel)
        {
            VapiStatus retVapiStatus;
            // A USB search takes neither a receive timer nor an adapter address.
            JalderiaStatus _val = AppCommControllerFindService_findControllerUSB(
                                                    _uthis,
                                                    ((int)findModel));
            retVapiStatus.val = (VapiStatus.Status)_val;
            return retVapiStatus;
        }
        /// <summary>
        /// コントローラ検索（USB）
        /// 検索にはUSBを使用する。
        /// モデル指定をしない。CVX固定
        /// </summary>
        /// <returns>ステータス値</returns>
        public VapiStatus findControllerUSB()
        {
            VapiStatus retVapiStatus;
            // Same as the overload above with the model fixed at 1.
            JalderiaStatus _val = AppCommControllerFindService_findControllerUSB(_uthis, (int)FindModel.FIND_MODEL_CVX);
            retVapiStatus.val = (VapiStatus.Status)_val;
            return retVapiStatus;
        }
        /// <summary>
        /// コントローラ検索情報クリア
        ///
        /// 前回検索情報をクリアしたい場合に実行する。
        /// 前回の検索情報をクリアして、コントローラ接続先情報を新たに作成する。
        /// ※本処理自体は前回検索情報のクリアなので、通信は行数とはない。
        /// </summary>
        /// <returns>ステータス値</returns>
        public VapiStatus clearInfo()
        {
            VapiStatus retVapiStatus;
            // Only the native object's stored results are reset, so a later getControllerCountInfo
            // reflects searches made after this call.
            JalderiaStatus _val = AppCommControllerFindService_clearInfo(_uthis);
            retVapiStatus.val = (VapiStatus.Status)_val;
            return retVapiStatus;
        }
        /// <summary>
        /// コントローラ検索途中停止
        ///
        /// 検索途中で、コントローラ検索を停止したい時に呼び出すメソッド。
        /// 本メソッドを呼び出すことによってfindControllerEther()、findControllerUSB()にてコントローラ検索を中止できる。
        /// ※ 呼び出した時、検索を中断出来なかった場合は、ApcStatus列挙型のAPC_RFIND_CANCEL_NOCANCELを返す。
        /// </summary>
        /// <returns>ステータス値</returns>
        public VapiStatus cancelFindRequest()
        {
            VapiStatus retVapiStatus;
            // Both the search methods and this method report their outcome only through the
            // returned status.
            JalderiaStatus _val = AppCommControllerFindService_cancelFindRequest(_uthis);
            retVapiStatus.val = (VapiStatus.Status)_val;
            return retVapiStatus;
        }
        /// <summary>
        /// Sets the delegate the search result is handed to, then arms the native callback.
        /// </summary>
        /// <param name="func">Receives the status of each search</param>
        public void setCallbackFunc(VapiCommControllerFindServiceCallbackFuncDelegate func)
        {
            // The field is static, so every instance shares one delegate and each call replaces
            // the last. It is stored before the native callback is armed.
            callBackFunc = func;
            AppCommControllerFindService_setCallback(_uthis);
        }
        /// <summary>
        /// The number of controllers the searches since the last clearInfo found.
        /// </summary>
        /// <param name="count">Left as it is when the status is not SUCCESS</param>
        /// <returns>ステータス値</returns>
        public VapiStatus getControllerCountInfo(ref int count)
        {
            int num = 0;
            VapiStatus retVapiStatus;
            // num starts at 0, and count is written only on success, so a caller's value survives
            // a failure.
            JalderiaStatus _val = AppCommControllerFindService_getControllerCount(_uthis, &num);
            if (_val == JalderiaStatus.JALDERIA_SUCCESS)
            {
                count = num;
            }
            retVapiStatus.val = (VapiStatus.Status)_val;
            return retVapiStatus;
        }
        /// <summary>
        /// The records of the controllers found, each in a block its wrapper owns.
        /// </summary>
        /// <param name="infoArray">Left as it is when the status is not SUCCESS</param>
        /// <returns>ステータス値</returns>
        public VapiStatus getControllerInfo(ref VapiCommSystemInfo[] infoArray)
        {
            int num = 0;
            VapiStatus retVapiStatus;
            JalderiaStatus _val = AppCommControllerFindService_getControllerCount(_uthis, &num);
            // The array is sized to the count on success and to 0 otherwise. For example, a count
            // of 3 gives three slots, and the loop fills indices 0 to 2.
            VapiCommSystemInfo[] infos = new VapiCommSystemInfo[_val == JalderiaStatus.JALDERIA_SUCCESS ? num : 0];
            // The loop stops at the first index whose native call fails, and the wrappers already
            // made are dropped with the local array.
            for (int i = 0; i < infos.Length && _val == JalderiaStatus.JALDERIA_SUCCESS; i++)
            {
                infos[i] = new VapiCommSystemInfo();
                // The native call writes the record for index i into the block owned by that
                // wrapper.
                _val = AppCommControllerFindService_getControllerInfo(_uthis, i, infos[i].getPtr());
            }
            // Only a complete set replaces the caller's array, and a failure returns the status of
            // the index that failed.
            if (_val == JalderiaStatus.JALDERIA_SUCCESS)
            {
                infoArray = infos;
            }
            retVapiStatus.val = (VapiStatus.Status)_val;
            return retVapiStatus;
        }

        // コントローラ検索時に通信するモデルの型
        public enum FindModel
        {
            // XGのみ
            FIND_MODEL_XG = 0,
            // CVXのみ
            FIND_MODEL_CVX = 1,
            // XGとCVX
            FIND_MODEL_WI = 3,
            // The name VisionRemocon's application definitions use.
            FIND_HOST_CONTROLLER_VERSION = FIND_MODEL_CVX,
        };
        // 見つけたコントローラ数の最大値

        public const int FIND_CONTROLLER_MAX_VALUE = 256;

        // ポート番号
        public const int FIND_CONTROLLER_PORT_NO = 9009 + 1;

        /// <summary>
        /// The signature of the handler that receives each search status.
        /// </summary>
        public delegate void VapiCommControllerFindServiceCallbackFuncDelegate(VapiStatus status);

        /// <summary>
        /// This field is public and static, so it can also be assigned directly without arming the
        /// native callback.
        /// </summary>
        public static VapiCommControllerFindServiceCallbackFuncDelegate callBackFunc;

        #region コールバック関数用clrメソッド
        /// <summary>
        /// FIND_CONTROLLER_CALLBACK, FIND_U_CONTROLLER_CALLBACK,
        /// FIND_STP_CONTROLLER_CALLBACK, FIND_USTP_CONTROLLER_CALLBACK
        /// 共通
        /// </summary>
        /// <param name="status"></param>
        public void callbackHandler(VapiStatus status)
        {
            // The completion routine is static because it recovers the delegate from the async
            // result instead of from this instance.
            AsyncCallback cb = new AsyncCallback(VapiCommControllerFindService.callbackHandlerFinished);
            // BeginInvoke runs the stored delegate on a thread-pool thread, so this handler
            // returns without waiting for it.
            callBackFunc.BeginInvoke(status, cb, null);
        }
        public static void callbackHandlerFinished(IAsyncResult ar)
        {
            // Recovers the delegate that was started so EndInvoke can finish the call and rethrow
            // any exception the delegate raised.
            VapiCommControllerFindServiceCallbackFuncDelegate d = (VapiCommControllerFindServiceCallbackFuncDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
            d.EndInvoke(ar);
        }
        #endregion
        #endregion
        #region デストラクタ
        /// <summary>
        /// デストラクタ。非管理オブジェクトを削除する。
        /// ファイナライザーから呼ばれるため、ガベージコレクタによって順番不定。
        /// </summary>
        /// <param name="disposing"></param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On the explicit path the native object is deleted before the base is disposed, and
            // the return skips the finalizer path below.
            if (disposing)
            {
                try
                {
                    deleteUnmanageInstances();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            // The finalizer path deletes the same way but passes false to the base.
            try
            {
                deleteUnmanageInstances();
            }
            finally
            {
                base.Dispose(false);
            }
        }
        /// <summary>
        /// Disposeから呼ばれる非管理オブジェクト削除するためのprivate関数
        /// Disposeはガベージコレクタによって順番不定だが、
        /// 暗黙に呼ばれるメソッド内から明示的に管理対象オブジェクトのDisposeはしないため、
        /// 順番が意図しないDisposeになっても死ぬことはない。
        /// </summary>
        private void deleteUnmanageInstances()
        {
            // Only an object created by the public constructor, or flagged through
            // setUnmanageCreated, is deleted here.
            if (_bUnmageCreated)
            {
                AppCommControllerFindService_Delete((AppCommControllerFindService*)_uthis);
                _uthis = null;
            }
            else
            {
                // A borrowed pointer is only forgotten, leaving its deletion to whichever wrapper
                // owns it.
                _uthis = null;
            }
        }

        #endregion
    }
}
