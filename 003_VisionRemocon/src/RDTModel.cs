/*
 * Tracks the remote desktop session with one controller system and drives it through the
 * VapiCommRemoteDesktopService singleton. The int serialState moves between the settings constants
 * STOPPING, CONNECTING, MANUAL_UPDATE, CONTINUOUS and CONTINUOUS_INTERVAL. Each connect variant
 * acts only from STOPPING and moves to CONNECTING on SUCCESS or RDT_NO_UPDATE_CONCENT. The start,
 * stop and update methods read that state to decide whether to call the service at all. Failures
 * lead to ControllerManager disconnects, NotifyScreenChange and MessageOutputCommon messages,
 * except in the interval variants, which hand the failing system id back to the caller.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Threading;

using Keyence.Ve.Interop;

namespace VisionRemocon
{
    public class RDTModel
    {
        //=====================================
        // 列挙型
        //=====================================
        //リクエスト用
        public enum RequestEnum
        {
            REQ_NONE = 0,                  //リクエスト無し
            /// <summary>
            /// Set by stopIntervalUpdate to ask the side running interval updates to stop; set back
            /// to REQ_NONE there only when ControllerManager reports no interval update running.
            /// </summary>
            REQ_STOP_INTERVAL_UPDATE = 1,  //断続更新停止リクエスト
        };

        //=====================================
        // メンバ変数
        //=====================================
        //指定無し
        private int updateTimer;                // ポーリング時間
        /// <summary>
        /// Holds whatever Bitmap the setter receives, by reference; nothing in this class creates
        /// or disposes it.
        /// </summary>
        private Bitmap deviceContext;           // デバイスコンテキスト
        /// <summary>
        /// Compared only against the RDT_STATE_* values from Properties.Settings; a value matching
        /// none of them makes every start, stop and update method below skip its service call.
        /// </summary>
        private int serialState;                // リモートデスクトップ状態
        private int serialUpdateInfo;           // リモートデスクトップ更新情報

        // 間欠処理フラグ
        private bool m_IntervalStatus;

        // RDT起動フラグ
        private bool m_isRdtOpenStatus;

        // リクエスト
        private RequestEnum _reqEnum = RequestEnum.REQ_NONE;

        // システムID
        private int systemid = -1;

        //=====================================
        // コンストラクタ
        //=====================================

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="intSystemId"></param>
        public RDTModel(int intSystemId)
        {
            // Every starting value except the system id comes from application settings, so the
            // initial polling time and states are configured there rather than in code.
            updateTimer = Properties.Settings.Default.DEFAULT_UPDATE_TIMER;     // ポーリング時間
            deviceContext = null;                                               // デバイスコンテキスト
            // Starting in STOPPING is what lets the first connect call through, since each connect
            // method acts only from that state.
            serialState = Properties.Settings.Default.RDT_STATE_STOPPING;       // リモートデスクトップ状態
            systemid = intSystemId;                                             // システムID
            serialUpdateInfo = Properties.Settings.Default.RDT_ON;              // リモートデスクトップ更新情報
            // Starts in endless-loop mode; startIntervalUpdate sets it again on every call.
            m_IntervalStatus = true;                                            // 間欠処理フラグ
            m_isRdtOpenStatus = false;                                          // RDT起動フラグ
        }

        //=====================================
        // メンバ関数
        //=====================================

        //ポーリング時間

        /// <summary>
        /// ポーリング時間取得処理
        /// </summary>
        /// <returns>ポーリング時間</returns>
        public int getUpdateTimer()
        {
            return updateTimer;
        }

        /// <summary>
        /// ポーリング時間設定処理
        /// </summary>
        /// <param name="intUpdateTimer">ポーリング時間</param>
        public void setUpdateTimer(int intUpdateTimer)
        {
            updateTimer = intUpdateTimer;
        }

        /// <summary>
        /// RDT起動状態取得処理
        /// </summary>
        /// <returns>RDT起動状態</returns>
        public bool getRdtOpenState()
        {
            // The RDT open flag is only stored and returned here; no other method of this class
            // reads or changes it.
            return m_isRdtOpenStatus;
        }

        /// <summary>
        /// RDT起動状態設定処理
        /// </summary>
        /// <param name="isRdtOpenStatus">RDT起動状態</param>
        public void setRdtOpenState(bool isRdtOpenStatus)
        {
            m_isRdtOpenStatus = isRdtOpenStatus;
        }

        /// <summary>
        /// デバイスコンテキスト取得処理
        /// </summary>
        /// <returns>デバイスコンテキスト</returns>
        public Bitmap getDeviceContext()
        {
            return deviceContext;
        }

        /// <summary>
        /// デバイスコンテキスト設定処理
        /// </summary>
        /// <param name="objDeviceContext">デバイスコンテキスト</param>
        public void setDeviceContext(Bitmap objDeviceContext)
        {
            deviceContext = objDeviceContext;
        }

        /// <summary>
        /// リモートデスクトップ状態取得処理
        /// </summary>
        /// <returns>リモートデスクトップ状態</returns>
        public int getSerialState()
        {
            return serialState;
        }

        /// <summary>
        /// リモートデスクトップ状態設定処理
        /// </summary>
        /// <param name="intSerialState">リモートデスクトップ状態</param>
        public void setSerialState(int intSerialState)
        {
            // Plain assignment with no transition check; the service methods below trust whatever
            // state is stored.
            serialState = intSerialState;
        }

        /// <summary>
        /// リクエスト設定
        /// </summary>
        /// <param name="reqEnum"></param>
        public void setRequest(RequestEnum reqEnum)
        {
            if (RequestEnum.REQ_NONE != _reqEnum) {
            }
            // Overwrites any pending request, so only one request is held at a time and REQ_NONE
            // clears it.
            this._reqEnum = reqEnum;
        }

        /// <summary>
        /// リクエスト取得
        /// </summary>
        /// <returns></returns>
        public RequestEnum getRequest()
        {
            return _reqEnum;
        }

        /// <summary>
        /// システムID取得処理
        /// </summary>
        /// <returns>システムID</returns>
        public int getSystemId()
        {
            // The id returned here is the one passed to every service and ControllerManager call
            // in this class.
            return this.systemid;
        }

        /// <summary>
        /// システムID設定処理
        /// </summary>
        /// <param name="sysid">システムID</param>
        public void setSystemId(int sysid)
        {
            // Changing the id redirects all later connect, update and disconnect calls, and a
            // negative id makes stopIntervalUpdate return at once.
            this.systemid = sysid;
        }

        /// <summary>
        /// リモートデスクトップ更新情報取得処理
        /// </summary>
        /// <returns>リモートデスクトップ更新情報</returns>
        public int getSerialUpdateInfo()
        {
            // Stored and returned only; no method of this class consults it.
            return serialUpdateInfo;
        }

        /// <summary>
        /// リモートデスクトップ更新情報設定処理
        /// </summary>
        /// <param name="intSerialUpdateInfo">リモートデスクトップ更新情報</param>
        public void setSerialUpdateInfo(int intSerialUpdateInfo)
        {
            serialUpdateInfo = intSerialUpdateInfo;
        }

        /// <summary>
        /// 間欠処理フラグ取得処理
        /// </summary>
        /// <returns>Endless：無限ループ ~ true: スナップショット ~ false</returns>
        public bool getIntervalStatus()
        {
            // true means interval updates loop endlessly, false means a single snapshot;
            // startIntervalUpdate sets it from the outcome of its connect attempt.
            return this.m_IntervalStatus;
        }

        /// <summary>
        /// 間欠処理フラグ設定処理
        /// </summary>
        /// <param name="intIntervalStatus">Endless：無限ループ ~ true: スナップショット ~ false</param>
        public void setIntervalStatus(bool intIntervalStatus)
        {
            this.m_IntervalStatus = intIntervalStatus;
        }

        //------------------------------------------------------------------------
        // サービス制御
        //------------------------------------------------------------------------

        /// <summary>
        /// コントローラとの接続処理
        /// </summary>
        public VapiStatus connectService()
        {
		    // Result starts as SUCCESS, so when the state is not STOPPING the method returns
		    // SUCCESS without contacting the service.
		    VapiStatus result = default(VapiStatus);
            result.val = VapiStatus.Status.SUCCESS;

            if (getSerialState() == Properties.Settings.Default.RDT_STATE_STOPPING)
            {
                //ポート切断要求時に処理中の為、コネクト処理終了
                ControllerManager ctlMan = ControllerManager.getInstance();
                if(getSerialState() == Properties.Settings.Default.RDT_STATE_STOPPING)
                {
                    Logger.writeLogOrDebug("!! RDTModel : connectService : connect リモートデスクトップ_サービス接続API呼び出し開始");
                    // RequestPolling is the update mode used by all four connect variants in this
                    // class.
                    result = VapiCommRemoteDesktopService.getInstance().connect(systemid, VapiCommRemoteDesktopService.UpdateMode.RequestPolling);
                    Logger.writeLogOrDebug("!! RDTModel : connectService : connect リモートデスクトップ_サービス接続API呼び出し終了 : " + result.val + " システムID=[" + systemid + "]");
                }

                // RDT_NO_UPDATE_CONCENT still counts as a connection here, so the session moves to
                // CONNECTING just as on SUCCESS.
                if (result == VapiStatus.Status.SUCCESS || result == VapiStatus.Status.RDT_NO_UPDATE_CONCENT)
                {
                    //リモートデスクトップ状態を接続中に変更
                    setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                }
                else
                {
                    //リモートデスクトップ状態を接続していない状態に変更
                    setSerialState(Properties.Settings.Default.RDT_STATE_STOPPING);
                    //接続失敗の場合は切断
                    ctlMan.disconnectServiceController(systemid);

                    // Only COMMUNICATION_ERROR, PORT_LOCKED and INVALID_REQUEST add a screen
                    // refresh and a message; any other failure is rolled back to STOPPING and
                    // disconnected with no message.
                    if (result == VapiStatus.Status.COMMUNICATION_ERROR)
                    {
                        // システム固有ポートかつ端末と対応しているシステム以外はOFFにする
                        ControllerManager ctlmgr = ControllerManager.getInstance();
                        ctlmgr.NotifyScreenChange();

                        // 通信エラー
                        MessageOutputCommon.MSG_RDT_101(systemid);
                    }
                    if (result == VapiStatus.Status.PORT_LOCKED || result == VapiStatus.Status.INVALID_REQUEST)
                    {
                        // システム固有ポートかつ端末と対応しているシステム以外はOFFにする
                        ControllerManager ctlmgr = ControllerManager.getInstance();
                        ctlmgr.NotifyScreenChange();

                        // モニタ接続状態通信不可
                        MessageOutputCommon.MSG_COMMON_101_RDT(systemid);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// RDTを起動する際のサービス接続を行う
        /// </summary>
        public VapiStatus connectServiceRDT()
        {
		    // Same SUCCESS default as connectService: nothing happens unless the state is
		    // STOPPING.
		    var result = default(VapiStatus);
            result.val = VapiStatus.Status.SUCCESS;

            if (getSerialState() == Properties.Settings.Default.RDT_STATE_STOPPING)
            {
                //ポート切断要求時に処理中の為、コネクト処理終了
                ControllerManager ctlMan = ControllerManager.getInstance();

                Logger.writeLogOrDebug("!! RDTModel : connectServiceRDT : connect リモートデスクトップ_サービス接続(RDT用）API呼び出し開始");
                result = VapiCommRemoteDesktopService.getInstance().connect(systemid, VapiCommRemoteDesktopService.UpdateMode.RequestPolling);
                Logger.writeLogOrDebug("!! RDTModel : connectServiceRDT : connect リモートデスクトップ_サービス接続(RDT用）API呼び出し終了 : " + result.val + " システムID=[" + systemid + "]");

                //既に接続している場合実行しない
                if (result == VapiStatus.Status.PORT_LOCKED || result == VapiStatus.Status.INVALID_REQUEST)
                {
                    MessageOutputCommon.MSG_COMMON_101_RDT(systemid);

                    // The state is still STOPPING at this point, so connectService makes a second
                    // connect call, and its result replaces this one along with its own state
                    // change, disconnect and messages.
                    result = connectService();
                }
                // Example: the first connect returns PORT_LOCKED and the retry returns SUCCESS;
                // connectService has already set CONNECTING and this branch sets it again.
                if (result == VapiStatus.Status.SUCCESS || result == VapiStatus.Status.RDT_NO_UPDATE_CONCENT)
                {
                    //リモートデスクトップ状態を接続中に変更
                    setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                }
                else if(result == VapiStatus.Status.RDT_ALLOCATION_FAILURE)
                {
                    // RDT_ALLOCATION_FAILURE only shows the message: the state stays STOPPING and
                    // disconnectServiceController is not called.
                    MessageOutputCommon.MSG_COMMON_101_RDT(systemid);
                }
                else
                {
                    //接続失敗の場合は切断
                    ctlMan.disconnectServiceController(systemid);
                }
            }
            return result;
        }

        /// <summary>
        /// コンソールを起動する際のサービス接続を行う
        /// </summary>
        public VapiStatus connectServiceConsole()
        {
		    var result = default(VapiStatus);
            result.val = VapiStatus.Status.SUCCESS;
            // Mirrors connectService, but RDT_ALLOCATION_FAILURE leaves the state STOPPING with no
            // disconnect and no message.
            if (getSerialState() == Properties.Settings.Default.RDT_STATE_STOPPING)
            {
                //ポート切断要求時に処理中の為、コネクト処理終了
                ControllerManager ctlMan = ControllerManager.getInstance();

                Logger.writeLogOrDebug("!! RDTModel : connectServiceConsole : connect リモートデスクトップ_サービス接続（コンソール）API呼び出し開始");
                result = VapiCommRemoteDesktopService.getInstance().connect(systemid, VapiCommRemoteDesktopService.UpdateMode.RequestPolling);
                Logger.writeLogOrDebug("!! RDTModel : connectServiceConsole : connect リモートデスクトップ_サービス接続（コンソール）API呼び出し終了 : " + result.val + " システムID=[" + systemid + "]");

                if (result == VapiStatus.Status.SUCCESS || result == VapiStatus.Status.RDT_NO_UPDATE_CONCENT)
                {
                    //リモートデスクトップ状態を接続中に変更
                    setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                }               
                else if (result == VapiStatus.Status.RDT_ALLOCATION_FAILURE)
                {

                }
                else
                {
                    //リモートデスクトップ状態を接続していない状態に変更
                    setSerialState(Properties.Settings.Default.RDT_STATE_STOPPING);
                    //接続失敗の場合は切断
                    ctlMan.disconnectServiceController(systemid);
                    // Only INVALID_REQUEST and PORT_LOCKED add a screen refresh and message here;
                    // COMMUNICATION_ERROR and other failures are rolled back and disconnected with
                    // no message.
                    if (result == VapiStatus.Status.INVALID_REQUEST || result == VapiStatus.Status.PORT_LOCKED)
                    {

                        // システム固有ポートかつ端末と対応しているシステム以外はOFFにする
                        ControllerManager ctlmgr = ControllerManager.getInstance();
                        ctlmgr.NotifyScreenChange();

                        //モニタ接続状態通信不可
                        MessageOutputCommon.MSG_COMMON_101_RDT(systemid);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 断続更新を開始する際のサービス接続を行う
        /// </summary>
        public VapiStatus connectServiceInterval(out int dispErrorSystemId)
        {
            // -1 means nothing to display; it becomes this system id only for COMMUNICATION_ERROR,
            // PORT_LOCKED or INVALID_REQUEST, so the caller can show the error itself.
            dispErrorSystemId = -1;
		    var result = default(VapiStatus);
            result.val = VapiStatus.Status.SUCCESS;

            if (getSerialState() == Properties.Settings.Default.RDT_STATE_STOPPING)
            {
                //ポート切断要求時に処理中の為、コネクト処理終了
                ControllerManager ctlMan = ControllerManager.getInstance();
                if (getSerialState() == Properties.Settings.Default.RDT_STATE_STOPPING)
                {
                    Logger.writeLogOrDebug("!! RDTModel : connectServiceInterval : connect リモートデスクトップ_サービス接続API呼び出し開始");
                    result = VapiCommRemoteDesktopService.getInstance().connect(systemid, VapiCommRemoteDesktopService.UpdateMode.RequestPolling);
                    Logger.writeLogOrDebug("!! RDTModel : connectServiceInterval : connect リモートデスクトップ_サービス接続API呼び出し終了 : " + result.val + " システムID=[" + systemid + "]");
                }

                if (result == VapiStatus.Status.SUCCESS || result == VapiStatus.Status.RDT_NO_UPDATE_CONCENT)
                {
                    //リモートデスクトップ状態を接続中に変更
                    setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                }
                else
                {
                    //リモートデスクトップ状態を接続していない状態に変更
                    setSerialState(Properties.Settings.Default.RDT_STATE_STOPPING);

                    // Unlike connectService, this variant neither disconnects the controller nor
                    // shows a message; a failure only resets the state to STOPPING.
                    if (result == VapiStatus.Status.COMMUNICATION_ERROR)
                    {
                        // システム固有ポートかつ端末と対応しているシステム以外はOFFにする
                        ControllerManager ctlmgr = ControllerManager.getInstance();
                        ctlmgr.NotifyScreenChange();

                        // エラー表示
                        dispErrorSystemId = systemid;
                    }
                    if (result == VapiStatus.Status.PORT_LOCKED || result == VapiStatus.Status.INVALID_REQUEST)
                    {
                        // システム固有ポートかつ端末と対応しているシステム以外はOFFにする
                        ControllerManager ctlmgr = ControllerManager.getInstance();
                        ctlmgr.NotifyScreenChange();

                        // モニタ接続状態通信不可
                        dispErrorSystemId = systemid;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// RDTを切断。
        /// </summary>
        public void disconnectService()
        {
            // Disconnect goes through VapiCommServiceCommonInterface with false as the second
            // argument; the state becomes STOPPING whatever the result, so a failed disconnect
            // still reads as stopped.
            VapiStatus result = ((VapiCommServiceCommonInterface)VapiCommRemoteDesktopService.getInstance()).disconnect(systemid, false);
            //リモートデスクトップ状態を接続していない状態に変更
            setSerialState(Properties.Settings.Default.RDT_STATE_STOPPING);

            // Only a failed disconnect triggers the screen refresh.
            if (result != VapiStatus.Status.SUCCESS)
            {
                // システム固有ポートかつ端末と対応しているシステム以外はOFFにする
                ControllerManager ctlmgr = ControllerManager.getInstance();
                ctlmgr.NotifyScreenChange();
            }
        }

        //------------------------------------------------------------------------

        /// <summary>
        /// RDT開始処理
        /// </summary>
        public VapiStatus startRDTMode()
        {
            // Stays SUCCESS if the state is not CONNECTING after the connect attempt, so a failed
            // connection, or a session already in MANUAL_UPDATE or CONTINUOUS, returns SUCCESS
            // without starting anything.
            VapiStatus statusResult = default(VapiStatus);
            statusResult.val = VapiStatus.Status.SUCCESS;

            // Its return value is ignored; the state check below decides whether the session is
            // connected.
            connectServiceRDT();
            if (getSerialState() == Properties.Settings.Default.RDT_STATE_CONNECTING)
            {
                Logger.writeLogOrDebug("!! RDTModel : startRDTMode : startRemoteDesktop リモートデスクトップ(連続更新)開始API呼び出し開始");
                statusResult = VapiCommRemoteDesktopService.getInstance().startRemoteDesktop(systemid);
                Logger.writeLogOrDebug("!! RDTModel : startRDTMode : startRemoteDesktop リモートデスクトップ(連続更新)開始API呼び出し終了 　: " + statusResult.val + " システムID=[" + systemid + "]");

                if (statusResult == VapiStatus.Status.SUCCESS)
                {
                    // CONTINUOUS is the only state from which stopRDTMode and
                    // stopRDTModeContextMenu call stopRemoteDesktop.
                    setSerialState(Properties.Settings.Default.RDT_STATE_CONTINUOUS);
                }
                // On these errors the controller is disconnected but serialState is left at
                // CONNECTING.
                if (statusResult == VapiStatus.Status.INVALID_REQUEST || statusResult == VapiStatus.Status.PORT_LOCKED)
                {
                    ControllerManager.getInstance().disconnectServiceController(systemid);

                    // システム固有ポートかつ端末と対応していないシステムはこの時点でOFFにする
                    ControllerManager ctlmgr = ControllerManager.getInstance();
                    ctlmgr.NotifyScreenChange();

                    // ポート未接続
                    MessageOutputCommon.MSG_COMMON_101_RDT(systemid);
                }
                if (statusResult == VapiStatus.Status.COMMUNICATION_ERROR)
                {
                    ControllerManager.getInstance().disconnectServiceController(systemid);

                    // システム固有ポートかつ端末と対応していないシステムはこの時点でOFFにする
                    ControllerManager ctlmgr = ControllerManager.getInstance();
                    ctlmgr.NotifyScreenChange();

                    // COMMUNICATION_ERROR gets its own message; any other non-success result
                    // leaves the state at CONNECTING with no further action.
                    MessageOutputCommon.MSG_RDT_103(systemid);
                }
            }

            return statusResult;
        }

        /// <summary>
        /// RDT停止処理
        /// </summary>
        public VapiStatus stopRDTMode()
        {
            VapiStatus statusResult = default(VapiStatus);
            statusResult.val = VapiStatus.Status.SUCCESS;

            // The stop call is made only from CONTINUOUS; each listed error still reverts to
            // CONNECTING, so the session is no longer treated as continuously updating.
            if (getSerialState() == Properties.Settings.Default.RDT_STATE_CONTINUOUS)
            {
                VapiCommRemoteDesktopService vapiRDTSrv = VapiCommRemoteDesktopService.getInstance();

                Logger.writeLogOrDebug("!! RDTModel : stopRDTMode : stopRemoteDesktop リモートデスクトップ停止API呼び出し開始");
                statusResult = vapiRDTSrv.stopRemoteDesktop(systemid);
                Logger.writeLogOrDebug("!! RDTModel : stopRDTMode : stopRemoteDesktop リモートデスクトップ停止API呼び出し終了 　: " + statusResult.val + " システムID=[" + systemid + "]");

                if (statusResult == VapiStatus.Status.SUCCESS)
                {
                    setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                }
                if (statusResult == VapiStatus.Status.COMMUNICATION_ERROR)
                {
                    setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                    ControllerManager ctlmgr = ControllerManager.getInstance();
                    ctlmgr.NotifyScreenChange();

                    // 続リモートデスクトップ停止できない
                    MessageOutputCommon.MSG_RDT_102(systemid);
                }
                // RDT_NO_UPDATE_CONCENT is handled as an error here, unlike in the connect methods
                // where it counts as success.
                if (statusResult == VapiStatus.Status.INVALID_REQUEST || statusResult == VapiStatus.Status.PORT_LOCKED || statusResult == VapiStatus.Status.RDT_NO_UPDATE_CONCENT)
                {
                    setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);

                    // システム固有ポートかつ端末と対応していないシステムはこの時点でOFFにする
                    ControllerManager ctlmgr = ControllerManager.getInstance();
                    ctlmgr.NotifyScreenChange();

                    // ポート未接続
                    MessageOutputCommon.MSG_COMMON_101_RDT(systemid);
                }
            }
            // Runs whatever the state or stop result, so after this method serialState is always
            // STOPPING; the returned status reflects only the stop call.
            disconnectService();

            return statusResult;
        }

        /// <summary>
        /// RDT停止処理(コンテキストメニューから呼び出し用)
        /// </summary>
        public VapiStatus stopRDTModeContextMenu()
        {
            VapiStatus statusResult = default(VapiStatus);
            statusResult.val = VapiStatus.Status.SUCCESS;

            // Same as stopRDTMode without the final disconnectService: on success the session
            // stays CONNECTING, and on the listed errors disconnectServiceController is called
            // while serialState still reads CONNECTING.
            if (getSerialState() == Properties.Settings.Default.RDT_STATE_CONTINUOUS)
            {
                VapiCommRemoteDesktopService vapiRDTSrv = VapiCommRemoteDesktopService.getInstance();

                Logger.writeLogOrDebug("!! RDTModel : stopRDTModeContextMenu : stopRemoteDesktop リモートデスクトップ停止API呼び出し開始");
                statusResult = vapiRDTSrv.stopRemoteDesktop(systemid);
                Logger.writeLogOrDebug("!! RDTModel : stopRDTModeContextMenu : stopRemoteDesktop リモートデスクトップ停止API呼び出し終了 　: " + statusResult.val + " システムID=[" + systemid + "]");

                if (statusResult == VapiStatus.Status.SUCCESS)
                {
                    setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                }
                if (statusResult == VapiStatus.Status.COMMUNICATION_ERROR)
                {
                    setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                    ControllerManager ctlmgr = ControllerManager.getInstance();
                    // Unlike stopRDTMode, errors here also disconnect the controller before
                    // refreshing the screen.
                    ctlmgr.disconnectServiceController(systemid);
                    ctlmgr.NotifyScreenChange();

                    // 続リモートデスクトップ停止できない
                    MessageOutputCommon.MSG_RDT_102(systemid);
                }
                if (statusResult == VapiStatus.Status.INVALID_REQUEST || statusResult == VapiStatus.Status.PORT_LOCKED || statusResult == VapiStatus.Status.RDT_NO_UPDATE_CONCENT)
                {
                    setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                    ControllerManager ctlmgr = ControllerManager.getInstance();
                    ctlmgr.disconnectServiceController(systemid);

                    // システム固有ポートかつ端末と対応していないシステムはこの時点でOFFにする
                    ctlmgr.NotifyScreenChange();

                    // ポート未接続
                    MessageOutputCommon.MSG_COMMON_101_RDT(systemid);
                }
            }
            return statusResult;
        }

        /// <summary>
        /// 常時更新開始処理
        /// </summary>
        public VapiStatus startIntervalUpdate(out bool bWaitCallback, out int dispErrorSystemId)
        {
            // Outputs are set first so every return path has defined values: no error system id
            // and no callback to wait for.
            dispErrorSystemId = -1;
            VapiStatus statusResult = default(VapiStatus);
            statusResult.val = VapiStatus.Status.SUCCESS;
            m_IntervalStatus = true;
            bWaitCallback = false;

            if (getSerialState() == Properties.Settings.Default.RDT_STATE_STOPPING)
            {
                // dispErrorSystemId is filled by the connect call; if it fails the state stays
                // STOPPING, the update block below is skipped and the connect error is returned.
                statusResult = connectServiceInterval(out dispErrorSystemId);

                // A failed connect switches to single-snapshot mode; a successful one keeps the
                // endless loop.
                if (statusResult == VapiStatus.Status.SUCCESS || statusResult == VapiStatus.Status.RDT_NO_UPDATE_CONCENT)
                {
                    // 無限ループで開始
                    m_IntervalStatus = true;
                }
                else
                {
                    // １回でスナップショット取得する
                    m_IntervalStatus = false;
                }
            }

            // CONTINUOUS_INTERVAL is accepted so a running interval session can request the next
            // image; from MANUAL_UPDATE or CONTINUOUS the method returns SUCCESS without a call.
            if (getSerialState() == Properties.Settings.Default.RDT_STATE_CONNECTING || getSerialState() == Properties.Settings.Default.RDT_STATE_CONTINUOUS_INTERVAL)
            {
                Logger.writeLogOrDebug("!! RDTModel : startIntervalUpdate : updateScreen 非同期更新(断続更新)API呼び出し開始");
                statusResult = VapiCommRemoteDesktopService.getInstance().updateScreen(systemid, VapiCommRemoteDesktopService.AcquireMode.AsyncImage);
                Logger.writeLogOrDebug("!! RDTModel : startIntervalUpdate : updateScreen 非同期更新(断続更新)API呼び出し終了 　: " + statusResult.val + " システムID=[" + systemid + "]");
                
                // Only SUCCESS sets bWaitCallback and CONTINUOUS_INTERVAL; an error leaves the
                // state unchanged and is returned to the caller with no message or disconnect.
                if (statusResult == VapiStatus.Status.SUCCESS)
                {
                    //断続更新時、非同期更新するまで処理は戻ってこない
                    //なので、非同期更新を呼んでから一定時間状態が変わらなかったら通信エラー状態にしてあげる必要がある
                    bWaitCallback = true;
                    setSerialState(Properties.Settings.Default.RDT_STATE_CONTINUOUS_INTERVAL);
                }
            }

            return statusResult;
        }

        /// <summary>
        /// 常時更新停止処理
        /// </summary>
        public void stopIntervalUpdate()
        {
            // A negative system id skips everything, including raising duringRequestStop.
            if (systemid < 0) {
                return;
            }
            ControllerManager ctlMan = ControllerManager.getInstance();
            try {
                // duringRequestStop stays raised for the whole wait and is lowered in finally,
                // even if Sleep throws.
                ctlMan.duringRequestStop = true;
                if (getSerialState() == Properties.Settings.Default.RDT_STATE_CONTINUOUS_INTERVAL)
                {
                    // The request is the only signal sent; this method never changes serialState
                    // itself and waits for other code to move it out of CONTINUOUS_INTERVAL.
                    setRequest(RequestEnum.REQ_STOP_INTERVAL_UPDATE);
                    int sum = 0;
                    while (getSerialState() == Properties.Settings.Default.RDT_STATE_CONTINUOUS_INTERVAL) {
                        // If ControllerManager reports no interval update running, nothing will
                        // answer the request, so it is withdrawn and the wait ends with the state
                        // still CONTINUOUS_INTERVAL.
                        if (!ctlMan.duringIntervalUpdate) {
                            setRequest(RequestEnum.REQ_NONE);
                            break;
                        }
                        int iSleepTime = 100;
                        // Blocks the calling thread in 100 ms steps.
                        Thread.Sleep(iSleepTime);
                        sum += iSleepTime;
                        // sum exceeds 60000 only after the 601st sleep, about 60.1 s; on this
                        // timeout, or when the state changes, the request is left as
                        // REQ_STOP_INTERVAL_UPDATE.
                        if (sum > 60*1000) {
                            break;
                        }
                    }
                }
            } finally {
                ctlMan.duringRequestStop = false;
            }
        }

        /// <summary>
        /// 画面更新処理
        /// </summary>
        public VapiStatus updateScreen()
        {
		    // Stays SUCCESS when nothing is sent: when the state was CONTINUOUS or
		    // CONTINUOUS_INTERVAL, or when the connect attempt failed, since connectServiceRDT's
		    // result is discarded.
		    var result = default(VapiStatus);
            result.val = VapiStatus.Status.SUCCESS;

            if (getSerialState() == Properties.Settings.Default.RDT_STATE_STOPPING)
            {
                // Connects only from STOPPING; the state check that follows decides whether an
                // update is sent.
                connectServiceRDT();
            }
            if (getSerialState() == Properties.Settings.Default.RDT_STATE_CONNECTING || getSerialState() == Properties.Settings.Default.RDT_STATE_MANUAL_UPDATE)
            {
                // Moves CONNECTING to MANUAL_UPDATE before the request, so a later manual update
                // made in MANUAL_UPDATE passes the check above and leaves the state as it is.
                startManualUpdate();
                Logger.writeLogOrDebug("!! RDTModel : updateScreen : updateScreen 画面更新（手動更新）API呼び出し開始");
                result = VapiCommRemoteDesktopService.getInstance().updateScreen(systemid, VapiCommRemoteDesktopService.AcquireMode.AsyncImage);
                Logger.writeLogOrDebug("!! RDTModel : updateScreen : updateScreen 画面更新（手動更新）API呼び出し終了 　: " + result.val + " システムID=[" + systemid + "]");

                // These errors, RDT_NO_UPDATE_CONCENT included, end the manual session with a
                // disconnect and a return to STOPPING, which lets the next updateScreen reconnect.
                if (result == VapiStatus.Status.INVALID_REQUEST || result == VapiStatus.Status.PORT_LOCKED || result == VapiStatus.Status.RDT_NO_UPDATE_CONCENT)
                {
                    ControllerManager.getInstance().disconnectServiceController(systemid);
                    setSerialState(Properties.Settings.Default.RDT_STATE_STOPPING);

                    // システム固有ポートかつ端末と対応しているシステム以外はOFFにする
                    ControllerManager.getInstance().NotifyScreenChange();

                    // モニタ接続状態
                    MessageOutputCommon.MSG_COMMON_101_RDT(systemid);
                }

                if (result == VapiStatus.Status.COMMUNICATION_ERROR)
                {
                    ControllerManager.getInstance().disconnectServiceController(systemid);
                    setSerialState(Properties.Settings.Default.RDT_STATE_STOPPING);

                    // システム固有ポートかつ端末と対応しているシステム以外はOFFにする
                    ControllerManager.getInstance().NotifyScreenChange();

                    // COMMUNICATION_ERROR gets the same teardown with its own message; any other
                    // error leaves the state at MANUAL_UPDATE.
                    MessageOutputCommon.MSG_RDT_104(systemid);
                }
            }
            
            return result;
        }

        /// <summary>
        /// 手動更新開始処理
        /// </summary>
        public void startManualUpdate()
        {
            //リモートデスクトップ状態を手動更新に変更
            if (getSerialState() == Properties.Settings.Default.RDT_STATE_CONNECTING)
            {
                // Only CONNECTING is promoted; STOPPING, CONTINUOUS and the other states are left
                // unchanged.
                setSerialState(Properties.Settings.Default.RDT_STATE_MANUAL_UPDATE);
            }
        }

        /// <summary>
        /// 手動更新停止処理
        /// </summary>
        public void stopManualUpdate()
        {
            //リモートデスクトップ状態を接続中に変更
            if (getSerialState() == Properties.Settings.Default.RDT_STATE_MANUAL_UPDATE)
            {
                // Only MANUAL_UPDATE drops back to CONNECTING, so a call outside a manual update
                // has no effect; no service call is made either way.
                setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
            }
        }

 
    }
}
