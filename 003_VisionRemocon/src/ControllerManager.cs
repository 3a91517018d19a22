/*
 * Keeps one shared list of registered vision controllers and drives the Vapi communication
 * services for them: controller search over USB or Ethernet, session connect and disconnect,
 * remote desktop images, result, image and history logging, and remote file download.
 * settingCallBack registers one handler per service. Those handlers update the per-controller
 * ControllerModel, RDTModel and LoggingModel states and republish each status through the public
 * events that forms subscribe to. Several calls block by polling shared flags in WAITTIME_100
 * sleeps until the matching handler clears them, such as isControllerCallBack, isManualUpdate,
 * isCallbackInterval and the per-system-ID logging flag arrays. A background thread running
 * intervalUpdate walks the connected controllers and requests screen refreshes, while stopInterval
 * and restartInterval let other operations hold it off. Callers reach the shared instance through
 * getInstance.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Keyence.Ve;
using Keyence.Ve.Interop;
using System.Drawing;
using System.Management; 
using System.IO.Ports;
using System.Threading;

namespace VisionRemocon
{
    /// <summary>
    /// コントローラ管理クラス
    /// APIをコールしているクラス
    /// </summary>
    public class ControllerManager
    {
        /// <summary>
        /// コントローラ管理クラスのインスタンス
        /// </summary>
        static private ControllerManager ctlmng;

        /// <summary>
        /// リモートデスクトップ画面イメージ
        /// </summary>
        private Bitmap rdtBmp = new Bitmap(800, 600);

        /// <summary>
        /// リモートデスクトップ画面イメージハッシュテーブル
        /// システムIDがインデックスです。
        /// </summary>
        private Hashtable bmpHashTable = new Hashtable();

        /// <summary>
        /// コントローラのリスト
        /// </summary>
        private List<ControllerModel> listController = new List<ControllerModel>();

        /// <summary>
        /// VAPIステータス
        /// </summary>
        private VapiStatus status;
        
        /// <summary>
        /// コントローラ検出サーチ結果
        /// </summary>
        private VapiCommSystemInfo[] sysInfoArray;

        /// <summary>
        /// コントローラ検出コールバックフラグ
        /// </summary>
        private bool isControllerCallBack = false;

        /// <summary>
        /// 断続タイマ時間
        /// </summary>
        private int intTimeInterval = 0;

        /// <summary>
        /// 断続停止タイマ時間
        /// </summary>
        private int intStopTimeInterval = 0;

        /// <summary>
        /// 断続更新コールバックフラグ
        /// </summary>
        private bool isCallbackInterval = false;

        /// <summary>
        /// 断続レスポンスを返却するシステムID情報
        /// </summary>
        private int intSysidInterval = -1;

        /// <summary>
        /// 手動更新レスポンスを返却するシステムID情報
        /// </summary>
        private int intSysidManual = -1;

        /// <summary>
        /// 断続更新実行フラグ
        /// </summary>
        private bool isIntervalUpdate = false;

        /// <summary>
        /// 断続更新停止フラグ
        /// </summary>
        private bool stopStatus = false;

        /// <summary>
        /// 断続更新フラグ
        /// </summary>
        private bool intervalStatus = false;

        /// <summary>
        /// コールバック登録済みフラグ
        /// </summary>
        private bool isCallbackSetting = false;

        /// <summary>
        /// 手動更新実行フラグ
        /// </summary>
        private bool isManualUpdate = false;

        /// <summary>
        /// RdtHandler
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="sysid"></param>
        /// <param name="status"></param>
        public delegate void rdtHandler(object obj, int sysid, VapiStatus status);

        /// <summary>
        /// IntervalUpdateHandler
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="sysid"></param>
        public delegate void IntervalUpdateHandler(object obj, int sysid);

        /// <summary>
        /// DisconnectControllerHandler
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="sysid"></param>
        /// <param name="status"></param>
        public delegate void disconnectControllerHandler(object obj, int sysid, VapiStatus status);

        /// <summary>
        /// Signature of resultOutputEvent, raised from callBackResultLogging with the system ID,
        /// the result logging event type and the status exactly as the service delivered them.
        /// </summary>
        public delegate void resultOutputHandler(object obj, int sysid, VapiCommResultLoggingService.CallbackEventType eventtype, VapiStatus status);

        /// <summary>
        /// Signature of imagetOutputEvent. The trailing int is the extra value the image logging
        /// service passed to callBackImageLogging, and it is forwarded unchanged.
        /// </summary>
        public delegate void imagetOutputHandler(object obj, int sysid, VapiCommImageLoggingService.CallbackEventType eventtype, VapiStatus status, int param);

        /// <summary>
        /// Signature of historyOutputEvent, raised from callBackHistoryLogging for every history
        /// event whose status is not ETHER_DISCONNECT or CANCELED.
        /// </summary>
        public delegate void historyOutputHandler(object obj, int sysid, VapiCommHistoryLoggingService.CallbackEventType eventtype, VapiStatus status);

        /// <summary>
        /// Signature of controlManagerEvent. It carries the search status but no system ID, because
        /// callBackController receives none from the controller search service.
        /// </summary>
        public delegate void controlManagerHandler(object obj, VapiStatus status);

        /// <summary>
        /// Signature of remoteFileEvent, raised at the end of callBackRemoteFile for file list and
        /// download events alike.
        /// </summary>
        public delegate void remoteFileHandler(object obj, int sysid, VapiCommRemoteFileService.CallbackEventType eventtype, VapiStatus status);

        /// <summary>
        /// Signature of consoleEvent, which only passes the system ID whose key settings allConnect
        /// has just reapplied.
        /// </summary>
        public delegate void consoleHandler(object obj, int sysid);

        /// <summary>
        /// Signature of disconnectLoggingEvent. It is raised when a logging stream reports a serial
        /// disconnect or timeout while that logging type is not already STOPPING.
        /// </summary>
        public delegate void disconnectLoggingHandler(object obj, int sysid);

        /// <summary>
        /// Signature of screenChangeEvent, which carries no arguments beyond the sender.
        /// </summary>
        public delegate void screenChangeHandler(object obj);

        /// <summary>
        /// 画面スレッド内はメインスレッドと違って非同期で動くためメインスレッド内で同期化するために使用する
        /// </summary>
        private delegate void SetRDTDelegate();

        /// <summary>
        /// RDTFormHandler
        /// </summary>
        public event rdtHandler rdtEvent;

        /// <summary>
        /// IntervalUpdateHandler
        /// </summary>
        public event IntervalUpdateHandler IntervalUpdateEvent;

        /// <summary>
        /// DisconnectControllerHandler
        /// </summary>
        public event disconnectControllerHandler disconnectControllerEvent;

        /// <summary>
        /// Raised once per result logging callback that passes the system ID and controller checks,
        /// except when log-view suppression returns early for successful data events.
        /// </summary>
        public event resultOutputHandler resultOutputEvent;

        /// <summary>
        /// Raised for image logging header events from inside the header branch and for all other
        /// image events after the disconnect handling, so each callback produces one notification.
        /// </summary>
        public event imagetOutputHandler imagetOutputEvent;

        /// <summary>
        /// 履歴ロギング結果をシステムビューに通知する
        /// </summary>
        public event historyOutputHandler historyOutputEvent;

        /// <summary>
        /// Subscribers are told only about successful searches. Cancelled or not-detected searches
        /// surface as messages or as m_FindControllerStatus instead.
        /// </summary>
        public event controlManagerHandler controlManagerEvent;

        /// <summary>
        /// Raised for every remote file callback with a non-negative system ID, including
        /// disconnects, after any state reset done for them.
        /// </summary>
        public event remoteFileHandler remoteFileEvent;

        /// <summary>
        /// Raised only from allConnect, after setKeySetting has been called again for a controller
        /// whose console reports incomplete key settings.
        /// </summary>
        public event consoleHandler consoleEvent;

        /// <summary>
        /// Raised through NotifyDisconnectLogging, which catches and logs exceptions from
        /// subscribers so that the logging callback continues.
        /// </summary>
        public event disconnectLoggingHandler disconnectLoggingEvent;

        /// <summary>
        /// Raised from runIntervalUpdate after an interval refresh ends in a disconnect or busy
        /// status and the RDT state has been set to STOPPING.
        /// </summary>
        public event screenChangeHandler screenChangeEvent;

        /// <summary>
        /// メッセージ置換文字列の配列
        /// </summary>
        private string[] strReplace = new string[5];

        /// <summary>
        /// メッセージ種別
        /// </summary>
        private string msgType = "";

        /// <summary>
        /// メッセージID
        /// </summary>
        private string msgID = "";

        /// <summary>
        /// 結果ロギングイベントコールバック完了フラグ
        /// true：イベントコールバック中で結果の抽出が可能
        /// </summary>
        private bool[] isResultLoggingCallBack = new bool[256];

        /// <summary>
        /// 画像ロギングイベントコールバック完了フラグ
        /// </summary>
        private bool[] isImageLoggingCallBack = new bool[256];

        /// <summary>
        /// 履歴ロギングイベントコールバック完了フラグ
        /// </summary>
        private bool[] isHistoryLoggingCallBack = new bool[256];

        /// <summary>
        /// 画面更新ステータス
        /// </summary>
        private VapiStatus m_updateScreenStatus;

        /// <summary>
        /// コントローラ検出結果
        /// </summary>
        private bool m_FindControllerStatus = true;

        /// <summary>
        /// ログ画面表示ステータス
        /// </summary>
        private bool m_LogViewStatus = false;

        /// <summary>
        /// 画面更新押下フラッグ
        /// </summary>
        private bool m_UpdateScreenFlag = false;

        /// <summary>
        /// IPアドレス指定
        /// </summary>
        private string m_CallbackControllerFindAdress;

        /// <summary>
        /// 追加管理フォーム表示フラグ
        /// </summary>
        private bool m_isAddControllerForm = false;

        /// <summary>
        /// リモートデスクトップ表示数
        /// </summary>
        private int rdtViewNumber = 0;

        /// <summary>
        /// メイン画面オブジェクトハンドル
        /// </summary>
        private MainScreenForm m_MainFormHandle;

        /// <summary>
        /// ロギング停止処理のロック状態
        /// </summary>
        private bool isLoggingLockState = false;

        /// <summary>
        /// 断続更新の停止要求中であるかを示すプロパティ
        /// </summary>
        public bool duringRequestStop
        {
            // Polled by runIntervalUpdate both in its getStop wait and while it waits for the
            // UI-thread refresh. While this is true, both waits give up early and a still-queued
            // refresh is abandoned.
            get { return _duringRequestStop; }
            set { _duringRequestStop = value; }
        }

        /// <summary>
        /// 断続更新を処理中であるかを示すプロパティ
        /// </summary>
        public bool duringIntervalUpdate
        {
            // Set true in the constructor and before each new interval thread starts, and set
            // false only in intervalUpdate's finally block. It therefore tells whether the current
            // interval thread has not yet finished its loop.
            get { return _duringIntervalUpdate; }
            set { _duringIntervalUpdate = value; }
        }

        /// <summary>
        /// 断続更新の停止要求中であるかを示すフィールド
        /// </summary>
        private bool _duringRequestStop = false;

        /// <summary>
        /// 断続更新を処理中であるかを示すフィールド
        /// </summary>
        private bool _duringIntervalUpdate = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ControllerManager()
        {
            // Marked as running before the thread exists. The thread created just below is never
            // started here, so startIntervalUpdate finds it not alive and replaces it with a fresh
            // one.
            this.duringIntervalUpdate = true;
            //断続更新スレッド初期化
            this.threadA = new Thread(this.intervalUpdate);
            // The interval thread copies the creating thread's culture and UI culture, so any text
            // it formats or messages it raises follow the same locale as the UI thread.
            this.threadA.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            this.threadA.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

            // Initial value only. runIntervalUpdate sets it true again before each refresh, and
            // callBackRDT clears it when a callback for intSysidInterval arrives.
            isCallbackInterval = true;
            // False means interval refreshes may proceed. stopInterval sets it true to hold off
            // runIntervalUpdate, and restartInterval clears it again.
            stopStatus = false;

            //断続レスポンスシステムID初期化
            intSysidInterval = -1;
            //手動レスポンスシステムID初期化
            intSysidManual = -1;
            //リモートデスクトップエリア初期化
            bmpHashTable.Clear();
            //サーチ結果表初期化
            sysInfoArray = null;

            // Registration happens as soon as the single instance is built, so service callbacks
            // are live from the first getInstance call. The isCallbackSetting guard makes the
            // later call in allConnect a no-op until disconnectService removes the callbacks.
            settingCallBack();
        }

        
        /// <summary>
        /// メイン画面フォームオブジェクトの取得
        /// </summary>
        /// <returns></returns>
        public MainScreenForm getMainFormHandle()
        {
            return m_MainFormHandle;
        }

        /// <summary>
        /// メイン画面フォームオブジェクトの設定
        /// </summary>
        /// <param name="mainFormHandle"></param>
        public void setMainFormHandle(MainScreenForm mainFormHandle)
        {
            // runIntervalUpdate posts each refresh to this form with BeginInvoke, so the form must
            // be set before the interval thread refreshes a controller. With a null form the
            // InvokeRequired access throws, and the refresh is logged and skipped.
            this.m_MainFormHandle = mainFormHandle;
        }

        /// <summary>
        /// コントローラ検出有無
        /// </summary>
        /// <returns></returns>
        public bool getFindControllerStatus()
        {
            return m_FindControllerStatus;
        }

        /// <summary>
        /// コントローラ検出有無設定
        /// </summary>
        /// <param name="isFindControllerStatus"></param>
        public void setFindControllerStatus(bool isFindControllerStatus)
        {
            // allConnect sets this true before each search, and callBackController sets it false
            // on ETHER_NODETECT. allConnect then reads it to decide whether the search found the
            // controller.
            this.m_FindControllerStatus = isFindControllerStatus;
        }

        /// <summary>
        /// ログ画面表示ステータス
        /// </summary>
        /// <returns></returns>
        public bool getLogViewStatus()
        {
            return m_LogViewStatus;
        }

        /// <summary>
        /// ログ画面表示ステータス
        /// </summary>
        /// <param name="isLogViewStatus"></param>
        public void setLogViewStatus(bool isLogViewStatus)
        {
            // While this is true, successful result logging data callbacks return early without
            // raising resultOutputEvent.
            this.m_LogViewStatus = isLogViewStatus;
        }

        /// <summary>
        /// リモートデスクトップ表示数
        /// </summary>
        /// <returns></returns>
        public int getRdtViewOpenNumber()
        {
            return this.rdtViewNumber;
        }

        /// <summary>
        /// リモートデスクトップ表示数
        /// </summary>
        /// <param name="intNumber"></param>
        public void setRdtViewOpenNumber(int intNumber)
        {
            // Adds the argument to the count instead of replacing it, so a negative argument
            // lowers the count. For example, 2 then -1 leaves 1. runIntervalUpdate stops the whole
            // interval loop once the count is 0 or less, and allConnect restarts constant RDT mode
            // only when it is above 0.
            this.rdtViewNumber += intNumber;
        }

        /// <summary>
        /// 画面更新ステータス
        /// </summary>
        /// <returns></returns>
        public VapiStatus getUpdateScreenStatus()
        {
            return m_updateScreenStatus;
        }

        /// <summary>
        /// 画面更新ステータス
        /// </summary>
        /// <param name="status"></param>
        public void setUpdateScreenStatus(VapiStatus status)
        {
            // Only the val member is copied into the stored status, and the stored status object
            // itself is kept.
            this.m_updateScreenStatus.val = status.val;
        }

        /// <summary>
        /// 画面更新ボタン
        /// </summary>
        /// <returns></returns>
        public bool getUpdateScreenFlag()
        {
            return m_UpdateScreenFlag;
        }

        /// <summary>
        /// 画面更新ボタン
        /// </summary>
        /// <param name="isUpdateScreenFlag"></param>
        public void setUpdateScreenFlag(bool isUpdateScreenFlag)
        {
            // Stores the screen-update button flag; nothing in this class reads it apart from the
            // getter.
            this.m_UpdateScreenFlag = isUpdateScreenFlag;
        }

        /// <summary>
        /// コールバックの登録
        /// </summary>
        public void settingCallBack()
        {
            Logger.writeLogOrDebug("!! ControlｌerManager : settingCallBack コールバックの登録開始");
            // Registration is done once per cycle. disconnectService removes the callbacks and
            // clears isCallbackSetting, which lets allConnect register them again through this
            // method.
            if (this.isCallbackSetting)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : settingCallBack すでにコールバックの登録済みです");
                return;
            }
            // The flag is set before any delegate is registered, so a second call that arrives
            // during registration returns at the guard above.
            this.isCallbackSetting = true;
            //コントローラ検出
            this.isControllerCallBack = true;
            // The controller search service takes a single callback through setCallbackFunc, while
            // the five other services use addCallback.
            VapiCommControllerFindService.VapiCommControllerFindServiceCallbackFuncDelegate controllerDelegate = new VapiCommControllerFindService.VapiCommControllerFindServiceCallbackFuncDelegate(callBackController);
            VapiCommControllerFindService.getInstance().setCallbackFunc(controllerDelegate);
            //リモートデスクトップ
            VapiCommRemoteDesktopService.VapiCommRemoteDesktopServiceCallbackFuncDelegate rdtDelegate = new VapiCommRemoteDesktopService.VapiCommRemoteDesktopServiceCallbackFuncDelegate(callBackRDT);
            // callBackRDT receives every remote desktop status and converts it into bitmap
            // updates, state changes and rdtEvent.
            VapiCommRemoteDesktopService.getInstance().addCallback(rdtDelegate);
            //結果ロギング
            VapiCommResultLoggingService.VapiCommResultLoggingServiceCallbackFuncDelegate resultLogDelegate = new VapiCommResultLoggingService.VapiCommResultLoggingServiceCallbackFuncDelegate(callBackResultLogging);
            // callBackResultLogging clears isResultLoggingCallBack entries, which stopLogging and
            // waitLoggingCallBack poll.
            VapiCommResultLoggingService.getInstance().addCallback(resultLogDelegate);
            //画像ロギング
            VapiCommImageLoggingService.VapiCommImageLoggingServiceCallbackFuncDelegate imageLogDelegate = new VapiCommImageLoggingService.VapiCommImageLoggingServiceCallbackFuncDelegate(callBackImageLogging);
            // callBackImageLogging updates image logging state. No wait in this class depends on
            // the image flag array.
            VapiCommImageLoggingService.getInstance().addCallback(imageLogDelegate);
            //履歴ロギングのコールバックを登録する
            VapiCommHistoryLoggingService.VapiCommHistoryLoggingServiceCallbackFuncDelegate historyLogDelegate = new VapiCommHistoryLoggingService.VapiCommHistoryLoggingServiceCallbackFuncDelegate(callBackHistoryLogging);
            // callBackHistoryLogging clears isHistoryLoggingCallBack entries, which
            // callBackTimeStopHistoryLogging polls.
            VapiCommHistoryLoggingService.getInstance().addCallback(historyLogDelegate);
            //遠隔ファイル操作
            VapiCommRemoteFileService.VapiCommRemoteFileServiceCallbackFuncDelegate remoteFileDelegate = new VapiCommRemoteFileService.VapiCommRemoteFileServiceCallbackFuncDelegate(callBackRemoteFile);
            // callBackRemoteFile shows download and file-list messages and republishes every event
            // through remoteFileEvent.
            VapiCommRemoteFileService.getInstance().addCallback(remoteFileDelegate);
            Logger.writeLogOrDebug("!! ControlｌerManager : settingCallBack コールバックの登録終了");
        }

        /// <summary>
        /// コントローラ検出コールバック
        /// </summary>
        /// <param name="status"></param>
        private void callBackController(VapiStatus status)
        {
            try
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackController コントローラ検出コールバック START     : " + status.val);
                //コントローラ探索APIを呼び出しているThreadのみ解放
                //（ロックするのは自スレッドのみのため）
                isControllerCallBack = false;

                // isControllerCallBack is cleared before this switch, so findControlEthernet or
                // findControllerCallbakWait is released even if the status handling below throws.
                switch (status.val)
                {
                    //発見
                    case VapiStatus.Status.SUCCESS:
                        // Only a SUCCESS search raises controlManagerEvent. Any other status
                        // reaches no listener.
                        Logger.writeLogOrDebug("!! ControlｌerManager : callBackController コントローラ検出_画面通知_開始");
                        NotifyController(status);
                        Logger.writeLogOrDebug("!! ControlｌerManager : callBackController コントローラ検出_画面通知_終了");
                        break;
                    //中止
                    case VapiStatus.Status.CANCELED:
                        // A cancelled search, for example after forceTimeOut, only shows message
                        // 109.
                        MessageOutputCommon.MSG_CONTROLLER_109_CALLBACK();
                        break;
                    // The not-detected result is recorded for allConnect. The address message
                    // appears only for a targeted search, where findControlEthernet stored the
                    // address; findAllControl stores null. It is also suppressed while the
                    // add-controller form is open.
                    case VapiStatus.Status.ETHER_NODETECT:
                        m_FindControllerStatus = false;
                        if (m_CallbackControllerFindAdress != null && !m_isAddControllerForm)
                        {
                            MessageOutputCommon.MSG_CONTROLLER_101_CALLBACK(m_CallbackControllerFindAdress);
                        }
                        break;
                    //その他
                    default:
                        // Any other search status is ignored apart from the release of the wait
                        // flag above.
                        break;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and not passed back to the search service.
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackController 例外発生_コールバック関数（コントローラ検出）：" + "\n" + e);
            }
            finally
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackController コントローラ検出コールバック END");
            }
        }

        /// <summary>
        /// コントローラ検出ステータスを各フォームに通知する
        /// </summary>
        /// <param name="status"></param>
        private void NotifyController(VapiStatus status)
        {
            // The null check skips the call when nothing has subscribed. Subscribed handlers run
            // synchronously on the thread that called this method.
            if (this.controlManagerEvent != null)
            {
                this.controlManagerEvent(this, status);
            }
        }

        /// <summary>
        /// リモートデスクトップコールバック
        /// </summary>
        /// <param name="sysid"></param>
        public void callBackRDT(int sysid, VapiStatus status)
        {
            try
            {
                // Negative system IDs return before any lookup, so no refresh-wait flag is cleared
                // and no rdtEvent is raised for them.
                if (sysid < 0)
                {
                    return;
                }

                ControllerModel obj;
                switch (status.val)
                {
                    // A serial disconnect shows a message chosen by the RDT update mode and then
                    // puts the RDT state back to CONNECTING. Unknown system IDs skip all of this.
                    case VapiStatus.Status.SERIAL_DISCONNECT:
                        ControllerModel ctlObj = getInstance().getControllerInstance(sysid);
                        if (ctlObj != null)
                        {
                            // The three handled update-info values 0, 1 and 2 each pick a
                            // different message. Any other value shows none, but the state reset
                            // and notification below still run.
                            switch (ctlObj.getRdt().getSerialUpdateInfo())
                            {
                                case 0:
                                    MessageOutputCommon.MSG_RDT_108_CALLBACK(sysid);
                                    break;
                                case 1:
                                    MessageOutputCommon.MSG_RDT_103_CALLBACK(sysid);
                                    break;
                                case 2:
                                    MessageOutputCommon.MSG_RDT_104_CALLBACK(sysid);
                                    break;
                            }
                            // The state is reset before disconnectControllerEvent fires, so
                            // handlers already see RDT_STATE_CONNECTING.
                            ctlObj.getRdt().setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                            NotifyDisconnectController(sysid, status);
                        }
                        break;
                    // A successful frame reuses the cached bitmap only when its size matches the
                    // service's current desktop size. For example, a cached 800x600 bitmap with a
                    // reported 1024x768 desktop is dropped from the table and a new 1024x768
                    // bitmap is drawn into.
                    case VapiStatus.Status.SUCCESS:
                        //画像データを取得
                        Bitmap bmp = getBmp(sysid);
                        int w, h;
                        // The size comes from the service as a whole, not per system ID, and it is
                        // read right after the callback for this system.
                        VapiCommRemoteDesktopService.getInstance().getRemoteDesktopSize(out w, out h);
                        // No cached bitmap for this system, either because of a first frame or an
                        // earlier failure, means a new one of the reported size is created.
                        if (bmp == null)
                        {
                            bmp = new Bitmap(w, h);
                        }
                        else if (bmp.Width != w || bmp.Height != h)
                        {
                            deleteBmp(sysid);
                            bmp = new Bitmap(w, h);
                        }
                        try
                        {
                            // The service draws into the supplied bitmap. Only a successful draw
                            // is stored. If drawing throws, the entry is removed so later getBmp
                            // calls return null rather than an older frame.
                            VapiCommRemoteDesktopService.getInstance().getRemoteDesktopImage(bmp);
                            setBmp(sysid, bmp);
                        }
                        catch (Exception e3)
                        {
                            deleteBmp(sysid);
                        }
                        break;
                    // A timeout and a forced cancel are handled the same way.
                    case VapiStatus.Status.ETHER_DISCONNECT://タイムアウト
                    case VapiStatus.Status.CANCELED://強制タイムアウト
                        obj = getInstance().getControllerInstance(sysid);

                        // The message is shown even when the system ID is not registered, before
                        // the lookup result is checked.
                        MessageOutputCommon.MSG_COMMON_101_RDT_CALLBACK(sysid);

                        if (obj != null)
                        {
                            obj.getRdt().setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                            // The logging states fall back to CONNECT only when result logging was
                            // STARTING. Image and history follow the result state here, whatever
                            // their own state was.
                            if (obj.getLog().getResultLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING)
                            {
                                obj.getLog().setResultLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                                obj.getLog().setImageLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                                obj.getLog().setHistoryLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                            }
                            //切断AP情報をハンドラ経由で各フォームに通知
                            NotifyDisconnectController(sysid, status);
                        }
                        break;
                }
                
                //画面更新フラグを切り替える
                if (sysid == intSysidInterval)
                {
                    // This runs for every status, including ones not handled above, so any remote
                    // desktop callback for the system being refreshed releases runIntervalUpdate's
                    // wait on isCallbackInterval.
                    isCallbackInterval = false;
                }
                if (sysid == intSysidManual)
                {
                    // Likewise ends updateScreen's wait when the callback belongs to the system of
                    // the manual refresh.
                    isManualUpdate = false;
                }

                //切断AP情報をリモートデスクトップフォームに通知
                NotifyRdt(sysid, status);
            }
            catch (Exception e)
            {
                // Exceptions from bitmap handling or from subscribers are logged here and not
                // returned to the remote desktop service.
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackRDT 例外発生_コールバック関数（リモートデスクトップ）：" + "\n" + e);
            }
        }

        /// <summary>
        /// リモートデスクトップ画面を更新する
        /// </summary>
        /// <param name="sysid"></param>
        /// <param name="status"></param>
        private void NotifyRdt(int sysid, VapiStatus status)
        {
            // Raised at the end of every remote desktop callback with a non-negative ID, after the
            // bitmap table and the wait flags have been updated.
            if (this.rdtEvent != null)
            {
                this.rdtEvent(this, sysid, status);
            }
        }

        /// <summary>
        /// 断続更新フラグを各フォームに通知する
        /// </summary>
        public void NotifyIntervalUpdate(int sysid)
        {
            // Raises IntervalUpdateEvent with the system ID. No method in this class calls it.
            if (this.IntervalUpdateEvent != null)
            {
                this.IntervalUpdateEvent(this, sysid);
            }
        }

        /// <summary>
        /// 画面更新をシステムビューに通知
        /// </summary>
        public void NotifyScreenChange()
        {
            // Called from runIntervalUpdate after an interval refresh fails with a disconnect or
            // busy status.
            if (this.screenChangeEvent != null)
            {
                this.screenChangeEvent(this);
            }
        }

        /// <summary>
        /// 切断情報を各フォームに通知する
        /// </summary>
        /// <param name="sysid"></param>
        /// <param name="status"></param>
        public void NotifyDisconnectController(int sysid, VapiStatus status)
        {
            // Public because WorkerDisconnectClass and runIntervalUpdate raise it through
            // getInstance. Exceptions from subscribers propagate to the caller.
            if (this.disconnectControllerEvent != null)
            {
                this.disconnectControllerEvent(this, sysid, status);
            }
        }

        /// <summary>
        /// ロギング処理切断情報をシステムビューに通知する
        /// </summary>
        public void NotifyDisconnectLogging(int sysid)
        {
            try
            {
                // Unlike NotifyDisconnectController, exceptions thrown by subscribers are caught
                // and logged here, so the calling logging callback still finishes its own
                // handling.
                if (this.disconnectLoggingEvent != null)
                {
                    this.disconnectLoggingEvent(this, sysid);
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : NotifyDisconnectLogging ロギング処理切断通知：" + "\n" + e);
            }
        }


        /// <summary>
        /// ロギング系コールバック
        /// 結果ロギング
        /// </summary>
        /// <param name="sysid"></param>
        /// <param name="eventtype"></param>
        /// <param name="status"></param>
        private void callBackResultLogging(int sysid, VapiCommResultLoggingService.CallbackEventType eventtype, VapiStatus status)
        {
            VapiResultLogHeader pHeader = null;

            try
            {
                //結果ロギングイベントコールフラグ
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackResultLogging コールバック関数（結果ロギング START : イベントタイプ=" + eventtype + " ステータス=" + status.val + " システムID=[" + sysid + "]");

                // Negative IDs return before indexing isResultLoggingCallBack. An ID of 256 or
                // more would throw IndexOutOfRangeException at the array, which the outer catch
                // logs.
                if (sysid < 0)
                {
                    Logger.writeLogOrDebug("!! ControlｌerManager : callBackResultLogging コールバック関数(結果ロギング）終了 システムIDが存在しない");
                    return;
                }

                //コントローラ管理クラスのインスタンスを生成
                ControllerModel ctrlObj = getInstance().getControllerInstance(sysid);
                // Callbacks for system IDs that are not in listController are dropped without
                // clearing any flag or raising any event.
                if (ctrlObj == null)
                {
                    return;
                }

                //イベントタイプでの処理
                switch (eventtype)
                {
                    //結果ロギングヘッダー情報の取り出し
                    case VapiCommResultLoggingService.CallbackEventType.RESULT_NOTIFY_RESULTLOG_HEADER:
                        //ステータスによる処理
                        switch (status.val)
                        {
                            //取得処理
                            case VapiStatus.Status.SUCCESS:
                                // On a successful header event the header is read into the
                                // controller model, and then isResultLoggingCallBack[sysid] is
                                // cleared. Every header outcome clears it, which releases a
                                // stopLogging or waitLoggingCallBack polling that element.
                                ctrlObj.getResultHeaderInfo(out pHeader);
                                isResultLoggingCallBack[sysid] = false;
                                break;
                            //クローズ
                            case VapiStatus.Status.SERIAL_DISCONNECT:
                                // A serial disconnect on the header clears the wait flag first, so
                                // a waiting stopLogging is released before the disconnect is
                                // reported.
                                isResultLoggingCallBack[sysid] = false;
                                MessageOutputCommon.MSG_LOGGING_108_CALLBACK(sysid, Properties.Settings.Default.CODE_RESULT_LOGGING);
                                //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                                if (ctrlObj.getLog().getResultLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                                {
                                    // Disconnect handling starts only when result logging is not
                                    // already STOPPING. A stop in progress, set for example by
                                    // disconnectSession, does not start a second disconnect
                                    // sequence.
                                    NotifyDisconnectLogging(sysid);
                                }
                                break;
                            //その他
                            default:
                                isResultLoggingCallBack[sysid] = false;
                                break;
                        }
                        break;
                    //結果ロギングデータの取り出し
                    case VapiCommResultLoggingService.CallbackEventType.RESULT_NOTIFY_RESULTLOG_DATA:
                        //ステータスによる処理
                        switch (status.val)
                        {
                            //結果情報の有無
                            case VapiStatus.Status.SUCCESS:
                                // While the log view is showing, successful data events return
                                // here, before the disconnect check and before resultOutputEvent.
                                if (this.m_LogViewStatus == true)
                                {
                                    return;
                                }
                                break;
                                // Data events never clear the wait flag. Only header and end
                                // events release waiting stop calls.
                                case VapiStatus.Status.SERIAL_DISCONNECT:
                                MessageOutputCommon.MSG_LOGGING_108_CALLBACK(sysid, Properties.Settings.Default.CODE_RESULT_LOGGING);
                                //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                                if (ctrlObj.getLog().getResultLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                                {
                                    NotifyDisconnectLogging(sysid);
                                }
                                break;
                            // A data timeout shows message 107 and, unless result logging is
                            // STOPPING, starts the logging disconnect handling like a serial
                            // disconnect.
                            case VapiStatus.Status.TIMEOUT:
                                MessageOutputCommon.MSG_LOGGING_107_CALLBACK(sysid, Properties.Settings.Default.CODE_RESULT_LOGGING);
                                //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                                if (ctrlObj.getLog().getResultLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                                {
                                    NotifyDisconnectLogging(sysid);
                                }
                                break;
                        }
                        break;
                    //結果ロギングの終了
                    case VapiCommResultLoggingService.CallbackEventType.RESULT_NOTIFY_RESULTLOG_END:
                        // The end event clears the wait flag for every status. Only a serial
                        // disconnect adds message 105 and the disconnect notification.
                        isResultLoggingCallBack[sysid] = false;
                        if (status == VapiStatus.Status.SERIAL_DISCONNECT)
                        {
                            // Message 105 takes no system ID, unlike the 107 and 108 messages
                            // above.
                            MessageOutputCommon.MSG_LOGGING_105_CALLBACK();
                            //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                            if (ctrlObj.getLog().getResultLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                            {
                                NotifyDisconnectLogging(sysid);
                            }
                        }
                        break;
                }

                // ETHER_DISCONNECT and CANCELED are handled after the event switch for every event
                // type. Listeners first get resultOutputEvent, then the message is shown, and,
                // unless result logging is already STOPPING, the states are reset and
                // disconnectControllerEvent fires.
                if (status == VapiStatus.Status.ETHER_DISCONNECT || status == VapiStatus.Status.CANCELED)
                {
                    //切断AP情報をハンドラ経由で各フォームに通知
                    NotifyResultOutput(sysid, eventtype, status);

                    MessageOutputCommon.MSG_COMMON_101_RESULT_CALLBACK(sysid);
                    //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                    if (ctrlObj.getLog().getResultLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                    {
                        // The RDT state moves to CONNECTING unless RDT is already STOPPING, so a
                        // deliberate RDT stop is not turned back into a reconnect state.
                        if (ctrlObj.getRdt().getSerialState() != Properties.Settings.Default.RDT_STATE_STOPPING)
                        {
                            ctrlObj.getRdt().setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                        }
                        // All three logging states fall back to CONNECT, the state that
                        // stopLogging treats as connected but not started.
                        ctrlObj.getLog().setResultLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                        ctrlObj.getLog().setImageLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                        ctrlObj.getLog().setHistoryLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                        //切断AP情報をハンドラ経由で各フォームに通知
                        NotifyDisconnectController(sysid, status);
                    }
                }
                else
                {
                    //切断AP情報をハンドラ経由で各フォームに通知
                    NotifyResultOutput(sysid, eventtype, status);
                }
            }
            catch (Exception ex)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackResultLogging 例外発生_コールバック関数（結果ロギング）：" + "\n" + ex);
            }
        }

        /// <summary>
        /// 結果ロギング結果をシステムビューに通知する
        /// </summary>
        /// <param name="sysid"></param>
        /// <param name="eventtype"></param>
        /// <param name="status"></param>
        private void NotifyResultOutput(int sysid, VapiCommResultLoggingService.CallbackEventType eventtype, VapiStatus status)
        {
            // No try block here, so a subscriber exception propagates into the calling logging
            // callback's catch and is logged there.
            if (this.resultOutputEvent != null)
            {
                this.resultOutputEvent(this, sysid, eventtype, status);
            }
        }


        /// <summary>
        /// 画像ロギング
        /// </summary>
        /// <param name="sysid"></param>
        /// <param name="eventtype"></param>
        /// <param name="status"></param>
        /// <param name="Param"></param>
        private void callBackImageLogging(int sysid, VapiCommImageLoggingService.CallbackEventType eventtype, VapiStatus status, int Param)
        {
            VapiImageLogHeader pHeader = null;

            try
            {
                //画像ロギングコールフラグ
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackImageLogging コールバック関数（画像ロギング START : イベントタイプ=" + eventtype + " ステータス=" + status.val + " システムID=[" + sysid + "]");

                // As in the result handler, negative IDs return before the isImageLoggingCallBack
                // index, and IDs of 256 or more throw into the outer catch.
                if (sysid < 0)
                {
                    Logger.writeLogOrDebug("!! ControlｌerManager : callBackImageLogging コールバック関数(画像ロギング）終了 システムIDが存在しない");
                    return;
                }

                //コントローラ管理クラスのインスタンスを生成
                ControllerModel ctrlObj = getInstance().getControllerInstance(sysid);
                // Unregistered system IDs are ignored without any event.
                if (ctrlObj == null)
                {
                    return;
                }

                //イベントタイプでの処理
                switch (eventtype)
                {
                    //画像ロギングヘッダー情報の取り出し
                    case VapiCommImageLoggingService.CallbackEventType.IMAGE_NOTIFY_IMAGELOG_HEADER:
                        //ステータスによる処理
                        switch (status.val)
                        {
                            //取得処理
                            case VapiStatus.Status.SUCCESS:
                                // Unlike the result handler, the header read's status replaces the
                                // incoming status. A failed read therefore changes both what
                                // imagetOutputEvent reports and whether the disconnect block below
                                // runs.
                                status = ctrlObj.getImageHeaderInfo(out pHeader);
                                isImageLoggingCallBack[sysid] = false;
                                break;
                            //クローズ
                            case VapiStatus.Status.SERIAL_DISCONNECT:
                                isImageLoggingCallBack[sysid] = false;
                                // The flag is cleared before the message and the disconnect
                                // notification, as in the result handler.
                                MessageOutputCommon.MSG_LOGGING_108_CALLBACK(sysid, Properties.Settings.Default.CODE_IMAGE_LOGGING);
                                //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                                if (ctrlObj.getLog().getImageLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                                {
                                    NotifyDisconnectLogging(sysid);
                                }
                                break;
                            //その他
                            default:
                                isImageLoggingCallBack[sysid] = false;
                                break;
                        }
                        //切断AP情報をハンドラ経由で各フォームに通知
                        NotifyImageOutput(sysid, eventtype, status, Param);
                        break;
                    //画像ロギングデータの取り出し
                    case VapiCommImageLoggingService.CallbackEventType.IMAGE_NOTIFY_IMAGELOG_DATA:
                        //ステータスによる処理
                        switch (status.val)
                        {
                            //指定された画像保存先を返却
                            case VapiStatus.Status.SUCCESS:
                                // On a successful data event the model's getImageReserveFilePath
                                // is called with -1 and false.
                                ctrlObj.getImageReserveFilePath(-1, false);
                                break;
                            case VapiStatus.Status.SERIAL_DISCONNECT:
                                MessageOutputCommon.MSG_LOGGING_108_CALLBACK(sysid, Properties.Settings.Default.CODE_IMAGE_LOGGING);
                                //切断処理による画像ロギング停止処理が走ってなければ切断処理へ
                                if (ctrlObj.getLog().getImageLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                                {
                                    NotifyDisconnectLogging(sysid);
                                }
                                break;
                            case VapiStatus.Status.TIMEOUT:
                                MessageOutputCommon.MSG_LOGGING_107_CALLBACK(sysid, Properties.Settings.Default.CODE_IMAGE_LOGGING);
                                //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                                if (ctrlObj.getLog().getImageLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                                {
                                    NotifyDisconnectLogging(sysid);
                                }
                                break;
                        }
                        break;
                    //画像ロギングの終了
                    case VapiCommImageLoggingService.CallbackEventType.IMAGE_NOTIFY_IMAGELOG_END:
                        // The end event clears the image wait flag for every status. Only a serial
                        // disconnect adds message 105 and the logging disconnect notice.
                        isImageLoggingCallBack[sysid] = false;
                        if (status == VapiStatus.Status.SERIAL_DISCONNECT)
                        {
                            MessageOutputCommon.MSG_LOGGING_105_CALLBACK();

                            //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                            if (ctrlObj.getLog().getImageLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                            {
                                NotifyDisconnectLogging(sysid);
                            }
                        }
                        break;
                }

                // The image disconnect handling matches the result path but uses the image logging
                // state for its STOPPING check and shows no message. Its imagetOutputEvent comes
                // after the state reset, not before.
                if (status == VapiStatus.Status.ETHER_DISCONNECT || status == VapiStatus.Status.CANCELED)
                {
                    //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                    if (ctrlObj.getLog().getImageLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                    {
                        //切断による断続更新停止を判断する
                        if (ctrlObj.getRdt().getSerialState() != Properties.Settings.Default.RDT_STATE_STOPPING)
                        {
                            // The RDT state is left alone when it is already STOPPING, so a
                            // deliberate RDT stop is not overridden.
                            ctrlObj.getRdt().setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                        }
                        ctrlObj.getLog().setResultLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                        ctrlObj.getLog().setImageLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                        ctrlObj.getLog().setHistoryLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                        //切断AP情報をハンドラ経由で各フォームに通知
                        NotifyDisconnectController(sysid, status);
                    }
                }

                // Header events were already published inside the switch, so this condition
                // prevents a second imagetOutputEvent for them.
                if (eventtype != VapiCommImageLoggingService.CallbackEventType.IMAGE_NOTIFY_IMAGELOG_HEADER)
                {
                    //切断AP情報をハンドラ経由で各フォームに通知
                    NotifyImageOutput(sysid, eventtype, status, Param);
                }
            }
            catch (Exception ex)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackImageLogging 例外発生_コールバック関数(画像ロギング）：" + "\n" + ex);
            }
            finally
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackImageLogging コールバック関数(画像ロギング）END");
            }
        }

        /// <summary>
        /// 画像ロギング結果をシステムビューに通知する
        /// </summary>
        /// <param name="sysid"></param>
        /// <param name="eventtype"></param>
        /// <param name="status"></param>
        private void NotifyImageOutput(int sysid, VapiCommImageLoggingService.CallbackEventType eventtype, VapiStatus status, int param)
        {
            // Subscriber exceptions are caught and logged here, so they never reach
            // callBackImageLogging.
            try
            {
                if (this.imagetOutputEvent != null)
                {
                    this.imagetOutputEvent(this, sysid, eventtype, status, param);
                }
            }
            catch (Exception ex)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : NotifyImageOutput 画像出力ロギング結果をシステムビューに通知：" + "\n" + ex);
            }
        }

        /// <summary>
        /// 履歴ロギングコールバック
        /// </summary>
        /// <param name="sysid"></param>
        /// <param name="eventtype"></param>
        /// <param name="status"></param>
        private void callBackHistoryLogging(int sysid, VapiCommHistoryLoggingService.CallbackEventType eventtype, VapiStatus status)
        {
            VapiHistoryLogHeader pHeader = null;

            try
            {
                //結果ロギングイベントコールフラグ
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackResultLogging コールバック関数（履歴ロギング START : イベントタイプ=" + eventtype + " ステータス=" + status.val + " システムID=[" + sysid + "]");

                // Negative IDs return before the isHistoryLoggingCallBack index. IDs of 256 or
                // more throw into the outer catch.
                if (sysid < 0)
                {
                    Logger.writeLogOrDebug("!! ControlｌerManager : callBackResultLogging コールバック関数(履歴ロギング）終了 システムIDが存在しない");
                    return;
                }

                //コントローラ管理クラスのインスタンスを生成
                ControllerModel ctrlObj = getInstance().getControllerInstance(sysid);
                // Unregistered system IDs are ignored without any event.
                if (ctrlObj == null)
                {
                    return;
                }

                //イベントタイプでの処理
                switch (eventtype)
                {
                    //結果ロギングヘッダー情報の取り出し
                    case VapiCommHistoryLoggingService.CallbackEventType.HISTORY_NOTIFY_HISTORYLOG_HEADER:
                        //ステータスによる処理
                        switch (status.val)
                        {
                            //取得処理
                            case VapiStatus.Status.SUCCESS:
                                // The header is read and then the wait flag that
                                // callBackTimeStopHistoryLogging polls is cleared. Failed header
                                // statuses clear it too, through the cases below.
                                ctrlObj.getHistoryHeaderInfo(out pHeader);
                                isHistoryLoggingCallBack[sysid] = false;
                                break;
                            //クローズ
                            case VapiStatus.Status.SERIAL_DISCONNECT:
                                isHistoryLoggingCallBack[sysid] = false;
                                MessageOutputCommon.MSG_LOGGING_108_CALLBACK(sysid, Properties.Settings.Default.CODE_HISTORY_LOGGING);
                                //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                                if (ctrlObj.getLog().getHistoryLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                                {
                                    NotifyDisconnectLogging(sysid);
                                }
                                break;
                            //その他
                            default:
                                isHistoryLoggingCallBack[sysid] = false;
                                break;
                        }
                        break;
                    //結果ロギングデータの取り出し
                    case VapiCommHistoryLoggingService.CallbackEventType.HISTORY_NOTIFY_HISTORYLOG_DATA:
                        //ステータスによる処理
                        switch (status.val)
                        {
                            //結果情報の有無
                            case VapiStatus.Status.SUCCESS:
                                // Successful history data needs no action here and goes on to
                                // historyOutputEvent. Unlike result data, it is not suppressed
                                // while the log view is showing.
                                break;
                                case VapiStatus.Status.SERIAL_DISCONNECT:
                                MessageOutputCommon.MSG_LOGGING_108_CALLBACK(sysid, Properties.Settings.Default.CODE_HISTORY_LOGGING);
                                //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                                if (ctrlObj.getLog().getHistoryLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                                {
                                    NotifyDisconnectLogging(sysid);
                                }
                                break;
                            case VapiStatus.Status.TIMEOUT:
                                MessageOutputCommon.MSG_LOGGING_107_CALLBACK(sysid, Properties.Settings.Default.CODE_HISTORY_LOGGING);
                                //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                                if (ctrlObj.getLog().getHistoryLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                                {
                                    NotifyDisconnectLogging(sysid);
                                }
                                break;
                        }
                        break;
                    //結果ロギングの終了
                    case VapiCommHistoryLoggingService.CallbackEventType.HISTORY_NOTIFY_HISTORYLOG_END:
                        isHistoryLoggingCallBack[sysid] = false;
                        // The end event clears the history wait flag for every status. Only a
                        // serial disconnect adds message 105 and the logging disconnect notice.
                        if (status == VapiStatus.Status.SERIAL_DISCONNECT)
                        {
                            MessageOutputCommon.MSG_LOGGING_105_CALLBACK();
                            //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                            if (ctrlObj.getLog().getHistoryLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                            {
                                NotifyDisconnectLogging(sysid);
                            }
                        }
                        break;
                }

                // For ETHER_DISCONNECT and CANCELED, historyOutputEvent is not raised at all.
                // Listeners hear of it only through disconnectControllerEvent, and only when
                // history logging is not STOPPING.
                if (status == VapiStatus.Status.ETHER_DISCONNECT || status == VapiStatus.Status.CANCELED)
                {
                    MessageOutputCommon.MSG_COMMON_101_HISTORY_CALLBACK(sysid);

                    //切断処理による結果ロギング停止処理が走ってなければ切断処理へ
                    if (ctrlObj.getLog().getHistoryLoggingState() != Properties.Settings.Default.LOGGING_STATE_STOPPING)
                    {
                        //切断による断続更新停止を判断する
                        if (ctrlObj.getRdt().getSerialState() != Properties.Settings.Default.RDT_STATE_STOPPING)
                        {
                            // The same state reset as the result and image paths: RDT moves to
                            // CONNECTING unless it is STOPPING, and all three logging states move
                            // to CONNECT.
                            ctrlObj.getRdt().setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                        }
                        ctrlObj.getLog().setResultLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                        ctrlObj.getLog().setImageLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                        ctrlObj.getLog().setHistoryLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                        //切断AP情報をハンドラ経由で各フォームに通知
                        NotifyDisconnectController(sysid, status);
                    }
                }
                else
                {
                    //履歴ロギング結果をハンドラ経由で各フォームに通知
                    NotifyHistoryOutput(sysid, eventtype, status);
                }
            }
            catch (Exception ex)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackHistoryLogging 例外発生_コールバック関数（履歴ロギング）：" + "\n" + ex);
            }
        }

        /// <summary>
        /// 履歴ロギング結果をシステムビューに通知する
        /// </summary>
        /// <param name="sysid"></param>
        /// <param name="eventtype"></param>
        /// <param name="status"></param>
        private void NotifyHistoryOutput(int sysid, VapiCommHistoryLoggingService.CallbackEventType eventtype, VapiStatus status)
        {
            try
            {
                // Subscriber exceptions are caught and logged, so history listeners cannot break
                // the logging callback.
                if (this.historyOutputEvent != null)
                {
                    this.historyOutputEvent(this, sysid, eventtype, status);
                }
            }
            catch (Exception ex)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : NotifyImageOutput 画像出力ロギング結果をシステムビューに通知：" + "\n" + ex);
            }
        }

        /// <summary>
        /// 遠隔ファイル操作 コールバック
        /// </summary>
        /// <param name="sysid"></param>
        /// <param name="eventtype"></param>
        /// <param name="status"></param>
        private void callBackRemoteFile(int sysid, VapiCommRemoteFileService.CallbackEventType eventtype, VapiStatus status)
        {
            try
            {
                // Negative system IDs return before the start log line, so such callbacks leave no
                // log entry.
                if (sysid < 0)
                {
                    return;
                }
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackRemoteFile コールバック関数(遠隔ファイル操作）START : " + status.val + " システムID=[" + sysid + "]");

                //イベントタイプでの処理
                switch (eventtype)
                {
                    //遠隔ファイルリスト取得 実行結果
                    case VapiCommRemoteFileService.CallbackEventType.REMOTE_FILE_NOTIFY_FILELIST:
                        // File list events react only to SERIAL_DISCONNECT, by showing a message.
                        // The event is still published below.
                        if (status == VapiStatus.Status.SERIAL_DISCONNECT)
                        {
                            MessageOutputCommon.MSG_COMMON_101_GET_FILELIST_CALLBACK(sysid);
                        }
                        break;
                    //遠隔ファイルダウンロード 実行結果
                    case VapiCommRemoteFileService.CallbackEventType.REMOTE_FILE_NOTIFY_DOWNLOAD:
                        // For downloads, SUCCESS and SERIAL_DISCONNECT have explicit empty cases.
                        // Only TIMEOUT shows a message here.
                        switch (status.val)
                        {
                            case VapiStatus.Status.SUCCESS:
                                break;
                            case VapiStatus.Status.SERIAL_DISCONNECT:
                                break;
                            //時間切れ
                            case VapiStatus.Status.TIMEOUT:
                                MessageOutputCommon.MSG_REMOTE_FILE_109_CALLBACK(sysid);
                                break;
                        }
                        break;
                }

                // The disconnect handling follows callBackRDT's pattern. The RDT state is set to
                // CONNECTING without a STOPPING check, and the logging states fall back to CONNECT
                // only when result logging was STARTING.
                if (status == VapiStatus.Status.ETHER_DISCONNECT || status == VapiStatus.Status.CANCELED)
                {
                    // The message is shown before the lookup, so it also appears for unregistered
                    // system IDs.
                    MessageOutputCommon.MSG_COMMON_101_FILE_DOWNLOAD_CALLBACK(sysid);
                    ControllerModel ctrlObj = getInstance().getControllerInstance(sysid);

                    if (ctrlObj != null)
                    {
                        ctrlObj.getRdt().setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                        if (ctrlObj.getLog().getResultLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING)
                        {
                            ctrlObj.getLog().setResultLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                            ctrlObj.getLog().setImageLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                            ctrlObj.getLog().setHistoryLoggingState(Properties.Settings.Default.LOGGING_STATE_CONNECT);
                        }
                        //切断AP情報をハンドラ経由で各フォームに通知
                        NotifyDisconnectController(sysid, status);
                    }
                }
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackRemoteFile 遠隔ファイル操作_画面通知_開始");
                // remoteFileEvent is raised for every event type and status that passes the ID
                // guard, including the disconnect statuses handled above.
                NotifyRemoteFile(sysid, eventtype, status);
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackRemoteFile 遠隔ファイル操作_画面通知_終了");
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackRemoteFile 例外発生_コールバック関数(遠隔ファイル操作）：" + "\n" + e);
            }
            finally
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : callBackRemoteFile コールバック関数(遠隔ファイル操作）END");
            }
        }

        private void NotifyRemoteFile(int sysid, VapiCommRemoteFileService.CallbackEventType eventtype, VapiStatus status)
        {
            if (this.remoteFileEvent != null)
            {
                this.remoteFileEvent(this, sysid, eventtype, status);
            }
        }

        /// <summary>
        /// Knobの更新の通知
        /// </summary>
        /// <param name="sysid"></param>
        private void NotifyConsole(int sysid)
        {
            // Only allConnect calls this, after reapplying key settings.
            if (this.consoleEvent != null)
            {
                this.consoleEvent(this, sysid);
            }
        }

        /// <summary>
        /// シングルトンパターン
        /// </summary>
        /// <returns></returns>
        public static ControllerManager getInstance()
        {
            // The first call constructs the manager, and the constructor registers every service
            // callback. Callbacks are therefore active from the first moment anything asks for the
            // instance.
            if (ctlmng == null)
            {
                ctlmng = new ControllerManager();
            }
            return ctlmng;
        }

        /// <summary>
        /// リモートデスクトップ画像PNGを取得する
        /// </summary>
        /// <param name="sysid"></param>
        public Bitmap getBmp(int sysid)
        {
            // The shared rdtBmp field is overwritten on every call, first with null and then with
            // the table entry. A missing key yields null from the Hashtable indexer, and
            // callBackRDT treats null as a reason to create a new bitmap.
            rdtBmp = null;
            try
            {
                if (sysid < 0)
                {
                    // A negative ID returns null without touching the table.
                    return rdtBmp;
                }
                
                // Keys are boxed ints, so this finds entries that setBmp added with the same
                // integer value.
                rdtBmp = (Bitmap)bmpHashTable[sysid];
            }
            catch (Exception e)
            { 
            }

            return this.rdtBmp;
        }

        /// <summary>
        /// リモートデスクトップ画像PNGをセットする
        /// </summary>
        /// <param name="sysid"></param>
        /// <param name="bmp"></param>
        public void setBmp(int sysid, Bitmap bmp)
        {
            // Hashtable.Add throws on a duplicate key, so an existing entry is removed first. This
            // lets each new frame replace the previous one for the same system ID.
            if (!bmpHashTable.Contains(sysid))
            {
                bmpHashTable.Add(sysid, bmp);
            }
            else
            {
                bmpHashTable.Remove(sysid);
                bmpHashTable.Add(sysid, bmp);
            }
        }

        /// <summary>
        /// リモートデスクトップ画像PNGを削除する
        /// </summary>
        /// <param name="sysid"></param>
        public void deleteBmp(int sysid)
        {
            try
            {
                // Called from callBackRDT when the desktop size changes or drawing fails, and the
                // next frame then creates a new bitmap.
                if (bmpHashTable.Contains(sysid))
                {
                    bmpHashTable.Remove(sysid);
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : deleteBmp 例外発生_ControllerManager：deleteBmp：" + "\n" + e);
            }
        }

        /// <summary>
        /// リモートデスクトップ画像PNGを初期化する
        /// </summary>
        public void clearBmpHashTable()
        {
            try
            {
                // Drops every cached remote desktop image. The controller list is left as it is.
                bmpHashTable.Clear();
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : clearBmpHashTable 例外発生_ControllerManager：clearBmp：" + "\n" + e);
            }
        }

        /// <summary>
        /// コントローラ追加の検出状態を全体で排他するインスタンスを取得する
        /// </summary>
        /// <returns></returns>
        public bool getAddControllerFormState()
        {
            return m_isAddControllerForm;
        }

        /// <summary>
        /// コントローラ追加の検出状態を全体で排他するインスタンスを登録する
        /// </summary>
        /// <param name="isAddControllerForm"></param>
        public void setAddControllerFormState(bool isAddControllerForm)
        {
            // While true, callBackController and findUSB suppress their not-detected messages.
            m_isAddControllerForm = isAddControllerForm;
        }

        /// <summary>
        /// リスト初期化
        /// </summary>
        public void initControllerList()
        {
            try
            {
                // Only the controller list is cleared. Cached bitmaps stay in bmpHashTable until
                // clearBmpHashTable is called.
                listController.Clear();
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : initControllerList 例外発生_コントローラリストの初期化：" + "\n" + e);
            }
        }

        /// <summary>
        /// コントローラ登録
        /// </summary>
        /// <param name="systemInfo"></param>
        /// <returns></returns>
        public int addController(int intState, VapiCommSystemInfo systemInfo)
        {
            // Returns 0 when the controller is added, -1 when one with the same address name is
            // already registered, and -2 when building the model throws.
            int iRet = 0; 
            try
            {            
                ControllerModel controllerModel;

                // Duplicates are found by address name only, not by system ID. The first match
                // returns -1 without changing anything.
                for (int i = 0; i < this.getControllerList().Count; i++)
                {
                    String strEtherIP = (String)this.getController(i).getAddressName();
                    if (systemInfo._addressName.Equals(strEtherIP))
                    {
                        // Existing entries are left untouched. updateController is the path that
                        // refreshes a registered entry.
                        return -1;
                    }
                }
                // The model is created with the search result's system ID, and setSystemId below
                // stores the same value again.
                controllerModel = new ControllerModel(systemInfo._systemId);
                LoggingModel log = controllerModel.getLog();
                //初期設定
                controllerModel.setConnectStatus(Properties.Settings.Default.CONTROLLER_STATE_DISCONNECT);//切断状態
                //親ディレクトリ名の初期設定
                if (((object)systemInfo._commDeviceType).ToString().Equals("USB"))
                {
                    //親ディレクトリ名
                    controllerModel.setParentDir("USB");
                }
                else
                {
                    //親ディレクトリ名
                    controllerModel.setParentDir(systemInfo._addressName);
                }
                controllerModel.setSystemId(systemInfo._systemId);//システムID
                //コントローラ名
                controllerModel.setControllerName(systemInfo._controllerName);
                // The device type enum is stored as a 16-bit integer. updateController later
                // compares USB search results against this stored number.
                controllerModel.setDeviceType(System.Convert.ToInt16(systemInfo._commDeviceType));

                // The protocol version from the search result is stored on the model along with
                // the other search fields.
                controllerModel.setProtocolVerion(systemInfo.getProtocolVersion());//ProtocolVersion
                if (((object)systemInfo._commDeviceType).ToString().Equals("USB"))
                {
                    //アドレス
                    controllerModel.setAddressName("USB");
                    //ロギング機能で、アドレスの利用があるのにここでしていると漏れのため、下記にも記述しておく
                    log.setAddress("USB");
                }
                else
                {
                    //アドレス
                    controllerModel.setAddressName(systemInfo._addressName);
                    // The logging model gets the same address as the controller, which is the
                    // literal USB for USB devices.
                    log.setAddress(systemInfo._addressName);
                }
                controllerModel.setPortName(systemInfo._portName);//ポート番号
                // Each newly added controller starts with the default file directory from the
                // settings.
                controllerModel.setFilePath(Properties.Settings.Default.DEFAULT_CONTROLLER_FILE_GET_DIRECTORY);//コントローラファイル取得先

                // The model is added only after every field has been set, so an exception above
                // leaves the list unchanged and returns -2.
                listController.Add(controllerModel);
                // Flags VRSettingFile as modified. removeController and updateController do the
                // same after they change the list or an entry.
                VRSettingFile.getInstance().setIsDirty(true);

            }
            catch (Exception e)
            {  
                Logger.writeLogOrDebug("!! ControlｌerManager : addController 例外発生_コントローラ追加：" + "\n" + e);
                return -2;
            }
            return iRet;
        }

        /// <summary>
        /// コントローラ更新
        /// </summary>
        /// <param name="systemInfo"></param>
        /// <returns></returns>
        public int updateController(VapiCommSystemInfo systemInfo)
        {
            int iRet = 0;
            ControllerModel controllerModel = null;
            LoggingModel logObj = null;
            RDTModel RdtObj = null;
            try
            {
                bool bFind = false;

                // The lookup tries the address name first. If that fails and the result's device
                // type text equals the NET_USB setting, a stored controller with the same numeric
                // device type is taken, so a USB result can match the registered USB entry.
                for (int i = 0; i < this.getControllerList().Count; i++)
                {
                    String strEtherIP = (String)this.getController(i).getAddressName();
                    if (systemInfo._addressName.Equals(strEtherIP))
                    {
                        controllerModel = this.getController(i);
                        bFind = true;
                        break;
                    }
                    // The numeric device type is computed once per iteration for the USB
                    // comparison below.
                    int ival = System.Convert.ToInt16(systemInfo._commDeviceType);
                    if (((object)systemInfo._commDeviceType).ToString().Equals(Properties.Settings.Default.NET_USB))
                    {
                        if (ival == this.getController(i).getDeviceType())
                        {
                            controllerModel = this.getController(i);
                            bFind = true;
                            break;
                        }
                    }
                }
                if (!bFind)
                {
                    controllerModel = new ControllerModel(systemInfo._systemId);

                }

                //初期設定
                controllerModel.setConnectStatus(Properties.Settings.Default.CONTROLLER_STATE_DISCONNECT);//切断状態
                //親ディレクトリ名の初期設定
                if (((object)systemInfo._commDeviceType).ToString().Equals("USB"))
                {
                    //親ディレクトリ名
                    controllerModel.setParentDir("USB");
                }
                else
                {
                    //親ディレクトリ名
                    controllerModel.setParentDir(systemInfo._addressName);
                }
                // The system ID is overwritten with the search result's ID. A new search can
                // report a different ID for the same controller.
                controllerModel.setSystemId(systemInfo._systemId);//システムID
                //コントローラ名
                controllerModel.setControllerName(systemInfo._controllerName);
                controllerModel.setDeviceType(System.Convert.ToInt16(systemInfo._commDeviceType));

                controllerModel.setProtocolVerion(systemInfo.getProtocolVersion());//ProtocolVersion
                if (((object)systemInfo._commDeviceType).ToString().Equals("USB"))
                {
                    //アドレス
                    controllerModel.setAddressName("USB");
                }
                else
                {
                    //アドレス
                    controllerModel.setAddressName(systemInfo._addressName);
                }
                controllerModel.setPortName(systemInfo._portName);//ポート番号
                controllerModel.setFilePath(Properties.Settings.Default.DEFAULT_CONTROLLER_FILE_GET_DIRECTORY);//コントローラファイル取得先

                // The logging and RDT sub-models keep their own system IDs, and they are updated
                // here so later callbacks keyed by the new ID reach the same models.
                logObj = controllerModel.getLog();
                if(logObj != null)
                {
                    logObj.setSystemId(systemInfo._systemId);
                }

                RdtObj = controllerModel.getRdt();
                if (RdtObj != null)
                {
                    RdtObj.setSystemId(systemInfo._systemId);
                }
                // Marks the settings as changed before the session is opened.
                VRSettingFile.getInstance().setIsDirty(true);

                //コントローラセッション確立
                ControllerManager.getInstance().connectSession(systemInfo._systemId);

                Keyence.Ve.Interop.VapiCommServices.getInstance();

            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : updateController 例外発生_コントローラ追加：" + "\n" + e);
                return -2;
            }
            return iRet;
        }

        /// <summary>
        /// コントローラを取得する
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public ControllerModel getController(int intListNo)
        {
            ControllerModel controllerModel = null;
            try
            {
                // Any index outside 0 to Count-1 returns null instead of throwing. Callers that
                // chain a call on the result depend on their own catch blocks.
                if ((listController != null) && (listController.Count > 0) && (intListNo >= 0) && listController.Count > intListNo)
                {
                    controllerModel = listController[intListNo];
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : getController 例外発生_コントローラ取得：" + "\n" + e);
            }
            return controllerModel;
        }

        /// <summary>
        /// システムIDをでコントローラを取得する
        /// </summary>
        /// <param name="sysid"></param>
        /// <returns></returns>
        public ControllerModel getControllerInstance(int sysid)
        {
            ControllerModel controllerModel = null;
            try
            {
                // A linear search returns the first controller whose system ID matches, or null.
                // Every service callback maps its system ID to a model through this method.
                for (int i = 0; i < this.listController.Count; i++)
                {
                    if (sysid == this.listController[i].getSystemId())
                    {
                        controllerModel = this.listController[i];
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : getControllerInstance 例外発生_コントローラインスタンスの取得：" + "\n" + e);
            }
            return controllerModel;
        }

        /// <summary>
        /// IPアドレスをでコントローラを取得する
        /// </summary>
        /// <param name="strAddress"></param>
        /// <returns></returns>
        public ControllerModel getControllerInstanceAddress(String strAddress)
        {
            ControllerModel controllerModel = null;
            try
            {
                for (int i = 0; i < this.listController.Count; i++)
                {
                    // A null address throws inside the loop when the list is not empty. The catch
                    // logs it and null is returned.
                    if (strAddress.Equals(this.listController[i].getAddressName()))
                    {
                        controllerModel = this.listController[i];
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : getControllerInstanceAddress 例外発生_コントローラインスタンスの取得：" + "\n" + e);
            }
            return controllerModel;
        }

        /// <summary>
        /// システムIDをでIPアドレスを取得する
        /// </summary>
        /// <param name="sysid"></param>
        /// <returns></returns>
        public string getControllerIPAdress(int sysid)
        {
            // Returns an empty string when no controller has the ID. For USB controllers the
            // stored name is the literal USB.
            string strIpAdress = "";
            try
            {
                for (int i = 0; i < this.listController.Count; i++)
                {
                    if (sysid == this.listController[i].getSystemId())
                    {
                        strIpAdress = this.listController[i].getAddressName();
                        break;
                    }
                }
            }
            catch(Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : getControllerIPAdress 例外発生_IPアドレスの取得：" + "\n" + e);
            }
            return strIpAdress;
        }

        /// <summary>
        /// コントローラを削除する
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public int removeController(int intListNo)
        {
            int iRet = 0;
            try
            {
                // Only emptiness is checked. An index past the end throws from the list indexer,
                // and the catch returns -1.
                if (listController.Count > 0)
                {
                    ControllerModel controllerModel = listController[intListNo];
                    if (controllerModel != null)
                    {
                        int iSysid = controllerModel.getSystemId();
                        //リモートデスクトップ画像をHashTableから削除する
                        bmpHashTable.Remove(iSysid);
                        // The cached bitmap for the controller is removed first, then the model is
                        // removed by reference.
                        listController.Remove(controllerModel);
                        VRSettingFile.getInstance().setIsDirty(true);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : removeController 例外発生_コントローラ削除：" + "\n" + e);
                return -1;
            }
            return iRet;
        }
       
        /// <summary>
        /// 保持してるリストを返す。
        /// </summary>
        /// <returns></returns>
        public List<ControllerModel> getControllerList()
        {
            // Returns the internal list itself, not a copy. Callers that change it change the
            // manager's state, and the interval thread sees that on its next pass.
            return listController;
        }

        /// <summary>
        /// リモートデスクトップモデルオブジェクトを返す
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public RDTModel getRDTModelObject(int intListNo)
        {
            RDTModel RdtModel = null;
            try
            {
                ControllerModel ctModel = this.getController(intListNo);
                // An invalid index makes getController return null, which throws here. The catch
                // logs it and null is returned without the missing-object log line.
                RdtModel = ctModel.getRdt();
                if (RdtModel == null)
                {
                    Logger.writeLogOrDebug("!! ControlｌerManager : getRDTModelObject リモートデスクトップオブジェクトはありません。");
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : getRDTModelObject 例外発生_RDTモデルの取得：" + "\n" + e);
            }
            return RdtModel;
        }

        /// <summary>
        /// コンソールモデルオブジェクトを返す
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public ConsoleModel getConsoleModelObject(int intListNo)
        {
            ConsoleModel ConsoleModel = null;
            try
            {
                ControllerModel ctModel = this.getController(intListNo);
                // Same behaviour as getRDTModelObject: an invalid index throws at this call and
                // null is returned from the catch.
                ConsoleModel = ctModel.getConsole();
                if (ConsoleModel == null)
                {
                    Logger.writeLogOrDebug("!! ControlｌerManager : getConsoleModelObject コンソールオブジェクトはありません。");
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : getConsoleModelObject 例外発生_コンソールモデルの取得：" + "\n" + e);
            }
            return ConsoleModel;
        }

        /// <summary>
        /// ロギングモデルオブジェクトを返す
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public LoggingModel getLoggingModelObject(int intListNo)
        {
            LoggingModel logModel = null;
            try
            {
                ControllerModel ctrlModel = this.getController(intListNo);
                // Unlike the RDT and console getters, this one checks the controller for null, so
                // an invalid index returns null without an exception.
                if (ctrlModel != null)
                {
                    logModel = ctrlModel.getLog();
                    if (logModel == null)
                    {
                        Logger.writeLogOrDebug("!! ControlｌerManager : getLoggingModelObject ロギングオブジェクトはありません。");
                    }
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : getLoggingModelObject 例外発生_ロギングモデルの取得：" + "\n" + e);
            }
            return logModel;
        }

        /// <summary>
        /// 結果出力ユニットオブジェクトを返す
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public ResultOutputUnitModel getResultUnitObject(int intListNo, int unitNo)
        {
            ResultOutputUnitModel model = null;
            try
            {
                // An invalid list index throws here and null is returned. A valid index passes the
                // unit number to the model as it is.
                model = getController(intListNo).getResultUnitObject(unitNo);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : getResultUnitObject 例外発生_結果出力ユニットの取得：" + "\n" + e);
            }
            return model;
        }

        /// <summary>
        /// 結果出力ユニットを削除する
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public int removeResultUnitObject(int intListNo, int unitNo)
        {
            int iRet = 0;
            try
            {
                // Returns the model's own code on success. An invalid list index or a throwing
                // model gives -2.
                iRet = getController(intListNo).removeResultUnitObject(unitNo);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : removeResultUnitObject 例外発生_結果出力ユニット削除：" + "\n" + e);
                iRet = -2;
            }
            return iRet;
        }

        /// <summary>
        /// 結果出力ユニットを追加する
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public int addResultUnitObject(int intListNo, ResultOutputUnitModel unitObj)
        {
            int iRet = 0;
            try
            {
                // Returns the model's own code on success. An invalid list index or a throwing
                // model gives -2.
                iRet = getController(intListNo).addResultUnitObject(unitObj);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : addResultUnitObject 例外発生_結果出力ユニットの追加：" + "\n" + e);
                iRet = -2;
            }
            return iRet;
        }

        /// <summary>
        /// 画像出力ユニットオブジェクトを返す
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public ImageOutputUnitModel getImageUnitObject(int intListNo, int unitNo)
        {
            ImageOutputUnitModel model = null;
            try
            {
                // An invalid list index throws here, and the method returns null after logging it.
                model = getController(intListNo).getImageUnitObject(unitNo);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : getImageUnitObject 例外発生_画像出力ユニットの取得：" + "\n" + e);
            }
            return model;
        }

        /// <summary>
        /// 画像出力ユニットを削除する
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public int removeImageUnitObject(int intListNo, int unitNo)
        {
            int iRet = 0;
            try
            {
                // Returns the model's code on success and -2 when the lookup or the model call
                // throws.
                iRet = getController(intListNo).removeImageUnitObject(unitNo);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : removeImageUnitObject 例外発生_画像出力ユニットの削除：" + "\n" + e);
                iRet = -2;
            }
            return iRet;
        }

        /// <summary>
        /// 画像出力ユニットを追加する
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public int addImageUnitObject(int intListNo, ImageOutputUnitModel unitObj)
        {
            int iRet = 0;
            try
            {
                // Returns the model's code on success and -2 when the lookup or the model call
                // throws.
                iRet = getController(intListNo).addImageUnitObject(unitObj);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : addImageUnitObject 例外発生_画像出力ユニットの追加：" + "\n" + e);
                iRet = -2;
            }
            return iRet;
        }

        /// <summary>
        /// 過去に検出したコントローラ情報を、APIが保持するテーブルから削除する。
        /// APIのシグニチャとしては返り値にステータスが返る、ということになっているが、
        /// ステータスはAPIの中で常に正常となるため、
        /// シグニチャ同様ぶら下げておくようにする。
        /// </summary>
        public VapiStatus clearTable()
        {
            // The result is also kept in the status field, which no other method in this class
            // reads.
            status = VapiCommControllerFindService.getInstance().clearInfo();
            return status;
        }

        /// <summary>
        /// USB検出API実行
        /// </summary>
        public VapiStatus findUSB()
        {
            VapiStatus ret = new VapiStatus();
            ret.val= VapiStatus.Status.SUCCESS;

            //過去の検出情報をAPI内部テーブルから削除
            clearTable();

            // The search model comes from Program.GetDefs, the same source findEther uses, so USB
            // and Ethernet searches use one setting.
            VapiCommControllerFindService.FindModel model = Program.GetDefs().GetControllerFindModel();
            // The USB search returns its status directly. Unlike the Ethernet path,
            // isControllerCallBack is not set and nothing waits for the search callback.
            ret = VapiCommControllerFindService.getInstance().findControllerUSB(model);
            // A cancelled or disconnected USB search shows message 101 unless the add-controller
            // form is open.
            if ((ret == VapiStatus.Status.CANCELED)||(ret == VapiStatus.Status.ETHER_DISCONNECT))
            {
                if (!m_isAddControllerForm)
                {
                    MessageOutputCommon.MSG_CONTROLLER_101_USB();
                }
            }
            // A busy system control status shows warning message 102, whether or not the
            // add-controller form is open.
            if (ret == VapiStatus.Status.BUSY_SYSTEMCONTROL)
            {
                msgID = "MSG_CONTROLLER_102";
                msgType = "W";
                MessageOutputCommon.MessageOut(msgID, msgType);
            }
            return ret;
        }

        /// <summary>
        /// イーサネット検出API実行
        /// </summary>
        /// <returns></returns>
        public VapiStatus findControlEthernet(String ipStr)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;
            VapiStatus status2 = new VapiStatus();
            status2.val = VapiStatus.Status.SUCCESS;

            try
            {
                //過去の検出情報をAPI内部テーブルから削除
                clearTable();

                // The flag must be set before the search starts so that callBackController's
                // clearing cannot be missed. Set afterwards, a fast callback would leave it true
                // and the wait below would never end.
                isControllerCallBack = true;
                // Stored so callBackController can name the address in its not-detected message.
                m_CallbackControllerFindAdress = ipStr;

                // The timeout and search model come from settings, and the address restricts the
                // search to one controller.
                status2 = findEther(ipStr);

                // The wait runs only when the request was accepted. On any other status the method
                // returns at once without waiting.
                if (status2 == VapiStatus.Status.SUCCESS)
                {
                    //コールバック関数が無くなるのを待つ
                    while (isControllerCallBack)
                    {
                        Thread.Sleep(Properties.Settings.Default.WAITTIME_100);
                    }
                }
                // Disconnect, cancel and busy statuses show error message 107 with the address as
                // its first replacement.
                if ((status2 == VapiStatus.Status.ETHER_DISCONNECT)||(status2 == VapiStatus.Status.CANCELED) || (status2 == VapiStatus.Status.BUSY_SYSTEMCONTROL))
                {
                    msgID = "MSG_CONTROLLER_107";
                    msgType = "E";
                    // strReplace is a shared five-slot array, and only slot 0 is written here.
                    strReplace[0] =  ipStr;
                    MessageOutputCommon.MessageOutFormat(msgID, msgType, strReplace);
                }
            }
            catch (Exception ex)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : findControlEthernet  例外発生 \n" + ex);
                Logger.writeLog_For_FormShow("!! ControlｌerManager : findControlEthernet  例外発生 \n" + ex + "\n   Status : " + status2.val);
            }
            // Returns the status of the search request, not the search outcome. callBackController
            // records the outcome in m_FindControllerStatus.
            return status2;
        }

        /// <summary>
        /// イーサネット検出関数１(共通処理のため)
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private VapiStatus findEther(String ip)
        {
            VapiStatus ret = new VapiStatus();
            VapiCommControllerFindService.FindModel model = Program.GetDefs().GetControllerFindModel();
            // A null address, as passed by findAllControl, searches without a target address.
            ret = VapiCommControllerFindService.getInstance().findControllerEther(Properties.Settings.Default.TIMEOUT_FIND_CONTROLLER, ip, model);
            return ret;
        }

        public VapiStatus findAllControl()
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;
            //過去の検出情報をAPI内部テーブルから削除
            clearTable();

            // Set before the search so findControllerCallbakWait can wait for callBackController
            // to clear it.
            isControllerCallBack = true;
            // A null address means callBackController shows no address message if nothing is
            // detected.
            m_CallbackControllerFindAdress = null;

            // Returns as soon as the request is made. Callers that need the result call
            // findControllerCallbakWait.
            ret = findEther(null);
            return ret;
        }

        public void findControllerCallbakWait()
        {
            //コールバック関数が無くなるのを待つ
            while (isControllerCallBack)
            {
                // Blocks the caller in WAITTIME_100 sleeps until callBackController clears
                // isControllerCallBack. The loop has no timeout of its own.
                Thread.Sleep(Properties.Settings.Default.WAITTIME_100);
            }
        }

        /// <summary>
        /// コントローラ検出結果をコントローラ情報登録画面に追加
        /// </summary>
        /// <param name="intState"></param>
        /// <returns></returns>
        public int addFindController(int intState)
        {
            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.SUCCESS;
            VapiCommSystemInfo[] outSysInfoArray = null;
            int iRet = -1;
            // Returns the system ID of the last result processed, or -1 when the fetch fails or
            // the result array is empty. For example, results with IDs 3 and 5 return 5.
            status = getFindResult(out outSysInfoArray);

            if (status == VapiStatus.Status.SUCCESS)
            {
                for (int idx = 0; idx < outSysInfoArray.Length; idx++)
                {
                    // addController's duplicate and error codes do not affect the returned ID,
                    // which is taken even for results that were not added.
                    addController(intState, outSysInfoArray[idx]);
                    iRet = outSysInfoArray[idx]._systemId;
                }
            }
            return iRet;
        }

        /// <summary>
        /// リモコン初期設定の情報を更新する
        /// システムIDは互いに一意であることが約束されているので、サーチ結果をリモコンに
        /// 登録する際、同じシステムIDがあれば、上書き、なければ、追加していくような実装をしている。
        /// つまり、この結果とファイルから読みこんだ一致するものがなかったら"①トレイに出ている検出結果"、"②初期表示画面にある検出結果"が同じIDであることは保障されない。
        /// リモコンに入っているIDの順番と、サーチ結果が出してくるIDの順番が違う場合もあり得る。
        /// </summary>
        /// <returns></returns>
        public int updateFindController()
        {
            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.SUCCESS;
            VapiCommSystemInfo[] outSysInfoArray = null;
            int iRet = -1;
            // Each fetched result is passed to updateController, which also opens a session for
            // it, and the last result's ID is returned, or -1.
            status = getFindResult(out outSysInfoArray);

            if (status == VapiStatus.Status.SUCCESS)
            {
                for (int idx = 0; idx < outSysInfoArray.Length; idx++)
                {
                    // A result that updateController fails on still sets iRet to its system ID.
                    updateController(outSysInfoArray[idx]);
                    iRet = outSysInfoArray[idx]._systemId;
                }
            }
            Logger.writeLogOrDebug("!! ControlｌerManager : updateFindController 検出結果コントローラ更新 : " + status.val);
            return iRet;
        }

        /// <summary>
        /// Vision検出処理の強制終了
        /// </summary>
        public VapiStatus forceTimeOut()
        {
            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.SUCCESS;
            // Interval updating is paused around the cancel request and resumed afterwards, also
            // when the cancel throws.
            getInstance().stopInterval();
            try
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : forceTimeOut 強制タイムアウトAPI呼び出し開始");
                // cancelFindRequest is called while the interval loop is held off by the stop flag
                // set just above.
                status = VapiCommControllerFindService.getInstance().cancelFindRequest();
                Logger.writeLogOrDebug("!! ControlｌerManager : forceTimeOut 強制タイムアウトAPI呼び出し終了 : " + status.val);
            }
            finally
            {
                // restartInterval only clears the stop flag. A refresh that was waiting in
                // runIntervalUpdate's getStop loop carries on from there.
                getInstance().restartInterval();
            }
            return status;
        }

        /// <summary>
        /// 検出結果取得API実行
        /// </summary>
        /// <param name="outSysInfoArray"></param>
        /// <returns></returns>
        public VapiStatus getFindResult(out VapiCommSystemInfo[] outSysInfoArray)
        {
            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.SUCCESS;

            Logger.writeLogOrDebug("!! ControlｌerManager : getFindResult : getControllerInfo コントローラ検出結果取得API呼び出し開始");
            // The API fills the sysInfoArray field by ref. The out parameter then hands out that
            // same array reference.
            status = VapiCommControllerFindService.getInstance().getControllerInfo(ref sysInfoArray);
            Logger.writeLogOrDebug("!! ControlｌerManager : getFindResult : getControllerInfo  コントローラ検出結果取得API呼び出し終了     : " + status.val);

            outSysInfoArray = sysInfoArray;
            return status;
        }

        /// <summary>
        /// 検出結果件数取得
        /// </summary>
        /// <returns></returns>
        public int getFindCount()
        {
            int iCount = -1;
            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.SUCCESS;


            Logger.writeLogOrDebug("!! ControlｌerManager : getFindCount : getControllerCountInfo コントローラ件数取得API呼び出し開始");
            // The count starts at -1 and is returned as the API leaves it. The status is only
            // logged.
            status = VapiCommControllerFindService.getInstance().getControllerCountInfo(ref iCount);
            Logger.writeLogOrDebug("!! ControlｌerManager : getFindCount : getControllerCountInfo コントローラ件数取得API呼び出し終了     : " + status.val);

            return iCount;
        }


        /// <summary>
        /// リモートデスクトップサービス切断
        /// </summary>
        public void disconnectService()
        {
            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.SUCCESS;
   
            List<ControllerModel> listContName;
            int iSysid = -1;

            try
            {       
                // This local shadows the static field of the same name and refers to the same
                // single instance.
                ControllerManager ctlmng = getInstance();

                //ファイルサービスをクローズする
                RemoteFileOperate remoteFileObj = RemoteFileOperate.getInstance();

                // Only asks the interval loop to end by clearing isIntervalUpdate. It does not
                // wait for the thread to exit.
                this.stopIntervalUpdate();

                listContName = ctlmng.getControllerList();
                //各コントローラを切断するのに断続更新が終わるまで待つ
                //一括で切断を行うあたり強制的に止めてもいいのだろうが、一応待つようにしておく
                for (int i = 0; i < listContName.Count; i++)
                {
                    //システムIDは外部の画面のため、一応取り出しておく
                    iSysid = listContName[i].getSystemId();

                    //コントローラ切断
                    if (listContName[i].getConnectStatus() == Properties.Settings.Default.CONTROLLER_STATE_DISCONNECT)
                    {
                        // Controllers that are already disconnected are only logged and skip the
                        // logging and RDT stop.
                        Logger.writeLogOrDebug("!! ControlｌerManager : disconnectService コントローラ接続が確立していません。システムID=" + iSysid);
                    }
                    else
                    {

                        //結果ロギング停止処理
                        bool bIsDisconnect = false;
                        // The logging stop is not synchronised here (false). The per-controller
                        // waits and service disconnects happen for all controllers together in
                        // waitLoggingCallBack below.
                        status = stopLogging(listContName[i], bIsDisconnect);

                        // RDTを切断する。クローズされてる場合はぬける。
                        status = rdtStop(listContName[i]);

                    }
                }

                //結果ロギングのコールバック終了をするまで待つ
                bool isDisconnectLogging = true;
                // The three phases run in order: stop each connected controller's logging and RDT,
                // wait for every logging stop callback and disconnect the logging services, then
                // delete the sessions.
                waitLoggingCallBack(isDisconnectLogging);

                for (int i = 0; i < listContName.Count; i++)
                {
                    //コントローラ切断
                    if (listContName[i].getConnectStatus() != Properties.Settings.Default.CONTROLLER_STATE_DISCONNECT)
                    {
                        //システムIDは外部の画面のため、一応取り出しておく
                        iSysid = listContName[i].getSystemId();

                        //コントローラセッション切断
                        disconnectSession(iSysid);
                    }
                }

                // Callbacks are removed only if settingCallBack registered them. Clearing
                // isCallbackSetting lets the next settingCallBack, for example from allConnect,
                // register them again.
                if (isCallbackSetting)
                {
                    //コールバック削除
                    Logger.writeLogOrDebug("!! ControlｌerManager : disconnectService コールバックの削除API開始");
                    VapiCommSystemControlService.getInstance().removeCallback();
                    VapiCommRemoteDesktopService.getInstance().removeCallback();

                    VapiCommResultLoggingService.getInstance().removeCallback();
                    VapiCommImageLoggingService.getInstance().removeCallback();
                    VapiCommHistoryLoggingService.getInstance().removeCallback();

                    VapiCommRemoteFileService.getInstance().removeCallback();
                    Logger.writeLogOrDebug("!! ControlｌerManager : disconnectService コールバックの削除API終了");

                    // Cleared after all removals, so an exception during removal leaves the flag
                    // true.
                    isCallbackSetting = false;
                }
                Logger.writeLogOrDebug("!! ControlｌerManager : disconnectService 一括切断を行いました。");
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControlｌerManager : disconnectService 例外発生_一括切断（サービス切断）：" + "\n" + e);
            }
        }

        /// <summary>
        /// リモートデスクトップサービス切断（コントローラ毎）
        /// </summary>
        /// <param name="sysid"></param>
        public void disconnectServiceController(int sysid)
        {
            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.SUCCESS;

            try
            {
                Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceController START");
                //ファイルサービスをクローズする
                RemoteFileOperate remoteFileObj = RemoteFileOperate.getInstance();

                // stopInterval waits until getInterval is false and then sets the stop flag that
                // holds off runIntervalUpdate. The finally block's restartInterval lifts it,
                // including after the early returns below.
                getInstance().stopInterval();

                ControllerModel ctrlmng = this.getControllerInstance(sysid);

                // An unknown system ID returns early. The finally block still restarts interval
                // refreshing.
                if (ctrlmng == null)
                {
                    Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceController コントローラが存在しません。");
                    return;
                }

                sysid = ctrlmng.getSystemId();
                // A controller that is not connected has nothing to stop, so the method returns
                // and the finally block restarts interval refreshing.
                if (ctrlmng.getConnectStatus() == Properties.Settings.Default.CONTROLLER_STATE_DISCONNECT)
                {
                    Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceController コントローラ接続が確立していません。システムID=" + sysid);
                    return;
                }
                //結果ロギングのコールバック終了をするまで待つ
                bool isDisconnectLogging = true;
                // Synchronised stop (true): stopLogging waits for the stop callbacks and
                // disconnects each logging service before RDT is stopped and the session is
                // deleted.
                status = stopLogging(ctrlmng, isDisconnectLogging);

                // RDTを切断する。
                status = rdtStop(ctrlmng);

                //切断
                disconnectSession(sysid);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceController  例外発生\n" + e);
            }
            finally
            {
                // Runs on every exit path, so one controller's failed disconnect does not leave
                // interval refreshing paused.
                getInstance().restartInterval();
                Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceController END");
            }
        }

        /// <summary>
        /// リモートデスクトップサービス切断（コントローラ毎）RDTビューを閉じる時は、もう落ちるんだから逐一触っても仕方ないよね
        /// </summary>
        /// <param name="sysid"></param>
        public void disconnectServiceControllerAndRdt(int sysid)
        {
            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.SUCCESS;

            try
            {
                Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceControllerAndRdt START");
                //ファイルサービスをクローズする
                RemoteFileOperate remoteFileObj = RemoteFileOperate.getInstance();
                // Holds off interval refreshing like disconnectServiceController, but this variant
                // does not stop logging before RDT and the session are closed.
                getInstance().stopInterval();

                ControllerModel ctrlmng = this.getControllerInstance(sysid);

                if (ctrlmng == null)
                {
                    Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceController コントローラが存在しません。");
                    return;
                }

                sysid = ctrlmng.getSystemId();
                // A controller that is already disconnected returns early. The finally block still
                // restarts interval refreshing.
                if (ctrlmng.getConnectStatus() == Properties.Settings.Default.CONTROLLER_STATE_DISCONNECT)
                {
                    Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceController コントローラ接続が確立していません。システムID=" + sysid);
                    return;
                }

                // RDTを切断する。
                status = rdtStop(ctrlmng);

                //切断
                disconnectSession(sysid);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceControllerAndRdt 例外発生：" + "\n" + e);
            }
            finally
            {
                // Lifts the stop flag on every path, including the early returns above.
                getInstance().restartInterval();
                Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceControllerAndRdt END");
            }
        }

        /// <summary>
        /// リモートデスクトップサービス切断（コントローラ毎）ロギング停止
        /// </summary>
        /// <param name="sysid"></param>
        public void disconnectServiceLog(int sysid)
        {
            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.SUCCESS;

            try
            {
                Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceLog START");
                //ファイルサービスをクローズする
                RemoteFileOperate remoteFileObj = RemoteFileOperate.getInstance();

                // Stops only logging, and only synchronously. The interval stop flag is not
                // touched, and RDT and the session stay up.
                ControllerModel ctUnit = this.getControllerInstance(sysid);

                if (ctUnit == null)
                {
                    Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceLog コントローラが存在しません。");
                    return;
                }

                sysid = ctUnit.getSystemId();
                // Disconnected controllers are skipped, since their logging services are not
                // connected.
                if (ctUnit.getConnectStatus() == Properties.Settings.Default.CONTROLLER_STATE_DISCONNECT)
                {
                    Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceLog コントローラ接続が確立していません。システムID=" + sysid);
                    return;
                }

                //結果ロギングのコールバック終了をするまで待つ
                bool isDisconnectLogging = true;
                // Synchronised stop, which waits for the result and history stop callbacks and
                // then disconnects both services.
                status = stopLogging(ctUnit, isDisconnectLogging);

            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceLog 例外発生\n" + e);
            }
            finally
            {
                Logger.writeLogOrDebug("!! ControllerManager : disconnectServiceLog END");
            }
        }

        /// <summary>
        /// 結果ロギング、イメージロギング、履歴ロギングを停止する（コントローラ毎）
        /// </summary>
        /// <returns></returns>
        public VapiStatus stopLogging(ControllerModel contObj, bool bSyncronized)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;
            // contObj must not be null. The system ID used for the flag arrays comes from the
            // logging model, not from the controller.
            LoggingModel logObj = contObj.getLog();
            // This ID indexes the 256-entry flag arrays. A negative or larger value throws at the
            // ref argument below, and the catch logs it.
            int sysid = logObj.getSystemId();

            try
            {
                Logger.writeLogOrDebug("!! ControllerManager : stopLogging START");
                //停止可能に変更
                if (this.isLoggingLockState == false)
                {
                    // While one stopLogging runs, a call that overlaps with it returns SUCCESS at
                    // once without stopping anything. The flag is cleared at the end and in the
                    // catch block.
                    this.isLoggingLockState = true;
                    //結果ロギング
                    if ((logObj.getResultLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING))
                    {
                        // The flag element is passed by ref, so stopResultLogging can write into
                        // isResultLoggingCallBack[sysid] directly. callBackResultLogging clears
                        // the same element when the service answers.
                        ret = contObj.stopResultLogging( ref this.isResultLoggingCallBack[sysid]);

                        //呼出し元が同期しようとしていた場合。
                        //これが処理されないと切断処理へ飛んで、画像ロギングと共にOnErrorが発生。
                        if (bSyncronized)
                        {
                            //コールバックが呼び出されるまで停止しておく
                            if (ret == VapiStatus.Status.SUCCESS)
                            {
                                // The wait runs only when the stop request succeeded. After a
                                // failed request no callback is awaited and the service is
                                // disconnected at once.
                                this.callBackTimeStopResultLogging(sysid);
                            }
                            // ret is replaced by the disconnect status, so the returned value
                            // reflects the last step carried out.
                            ret = logObj.disconnectServiceResultLogging(sysid);
                        }
                    }
                    else if (logObj.getResultLoggingState() == Properties.Settings.Default.LOGGING_STATE_CONNECT)
                    {
                        Logger.writeLogOrDebug("!! ControllerManager : stopLogging 結果ロギングは開始していないので、停止はしない");
                        // A result logger that is connected but not started is disconnected
                        // without a stop request, whatever bSyncronized says.
                        ret = logObj.disconnectServiceResultLogging(sysid);
                    }

                    //履歴ロギング
                    if ((logObj.getHistoryLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING))
                    {
                        // History logging follows the same stop, wait and disconnect order as
                        // result logging, using its own flag element.
                        ret = contObj.stopHistoryLogging( ref this.isHistoryLoggingCallBack[sysid]);

                        //呼出し元が同期しようとしていた場合。
                        //これが処理されないと切断処理へ飛んで、画像ロギングと共にOnErrorが発生。
                        if (bSyncronized)
                        {
                            //コールバックが呼び出されるまで停止しておく
                            if (ret == VapiStatus.Status.SUCCESS)
                            {
                                this.callBackTimeStopHistoryLogging(sysid);
                            }
                            // Without synchronisation the history service stays connected here.
                            // waitLoggingCallBack disconnects it later in the bulk disconnect.
                            ret = logObj.disconnectServiceHistoryLogging(sysid);
                        }
                    }
                    else if (logObj.getHistoryLoggingState() == Properties.Settings.Default.LOGGING_STATE_CONNECT)
                    {
                        Logger.writeLogOrDebug("!! ControllerManager : stopLogging 履歴ロギングは開始していないので、停止はしない");
                        ret = logObj.disconnectServiceHistoryLogging(sysid);
                    }
                    // Released only on the normal path inside the guard, so a call that found the
                    // lock held leaves it as it was.
                    this.isLoggingLockState = false;
                }
            }
            catch (Exception e)
            {
                // The lock is also released when an API call throws, so later stop attempts are
                // not blocked.
                this.isLoggingLockState = false;
                Logger.writeLogOrDebug("!! ControllerManager : stopLogging 例外発生\n" + e);
            }
            finally
            {
                Logger.writeLogOrDebug("!! ControllerManager : stopLogging END");
                
            }
            // ret holds the status of the last API step that ran, which is a history step whenever
            // history logging was STARTING or CONNECT.
            return ret;
        }
        
        /// <summary>
        /// RDTStop（コントローラ毎）
        /// </summary>
        /// <returns></returns>
        public VapiStatus rdtStop(ControllerModel contObj)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;

            // contObj and its RDT model must not be null. The three mode checks below read the
            // update mode again each time.
            RDTModel RdtObj = contObj.getRdt(); 

            //シリアル接続状態判断シリアル接続されてるかどうか見て、シリアル接続されてたら切断する
            if (RdtObj.getSerialUpdateInfo() == Properties.Settings.Default.RDT_INTERVAL_UPDATE_ON)
            {
                //断続更新なら、断続更新を落として、RDTを切断する
                RdtObj.stopIntervalUpdate();
                // In interval mode the model's own interval refresh is stopped and its service
                // disconnected. Neither status is kept, so ret stays SUCCESS unless a later branch
                // sets it.
                RdtObj.disconnectService();
            }

            //シリアル接続状態判断シリアル接続されてるかどうか見て、シリアル接続されてたら切断する
            if (RdtObj.getSerialUpdateInfo() == Properties.Settings.Default.RDT_ON)
            {
                // In constant-update mode, only the RDT mode stop runs, and its status is what the
                // method returns.
                ret = RdtObj.stopRDTMode();
            }

            if (RdtObj.getSerialUpdateInfo() == Properties.Settings.Default.RDT_OFF)
            {
                // With RDT off, only the service connection is closed.
                RdtObj.disconnectService();
            }

            return ret;
        }

        /// <summary>
        /// 結果ロギングコールバック待ち
        /// </summary>
        /// <param name="sysid"></param>
        private void callBackTimeStopResultLogging(int sysid)
        {
            Logger.writeLogOrDebug("!! ControllerManager : callBackTimeStopResultLogging ◆結果ロギングのコールバック待ち 開始");
            // Polls the per-system flag with no timeout. It returns at once when the flag is
            // already false, as for a system whose result logging never set it.
            while (isResultLoggingCallBack[sysid])
            {
                Thread.Sleep(Properties.Settings.Default.WAITTIME_100);
            }
            Logger.writeLogOrDebug("!! ControllerManager : callBackTimeStopResultLogging ◆結果ロギングのコールバック待ち 終了");
        }

        /// <summary>
        /// 画像ロギングコールバック待ち
        /// </summary>
        /// <param name="sysid"></param>
        private void callBackTimeStopImageLogging(int sysid)
        {
        }

        /// <summary>
        /// 履歴ロギングコールバック待ち
        /// </summary>
        /// <param name="sysid"></param>
        private void callBackTimeStopHistoryLogging(int sysid)
        {
            Logger.writeLogOrDebug("!! ControllerManager : callBackTimeStopHistoryLogging ◆履歴ロギングのコールバックまち 開始");
            // Same polling as the result wait, but on isHistoryLoggingCallBack, which
            // callBackHistoryLogging clears on header and end events.
            while (isHistoryLoggingCallBack[sysid])
            {
                Thread.Sleep(Properties.Settings.Default.WAITTIME_100);
            }
            Logger.writeLogOrDebug("!! ControllerManager : callBackTimeStopHistoryLogging ◆履歴ロギングのコールバックが返却待ち 終了");
        }

        /// <summary>
        /// ロギングのコールバック返却待ち
        /// </summary>
        /// <param name="bDisconnect"></param>
        public void waitLoggingCallBack(bool bDisconnect)
        {

            // The count is read once, so controllers added during the wait are not covered.
            int iCountController = getControllerList().Count;

            for (int ctidx = 0; ctidx < iCountController; ctidx++)
            {
                ControllerModel contObj = getController(ctidx);
                // The index is always in range here, so getController returns a model.
                int sysid = contObj.getSystemId();

                // Controllers with a negative system ID are skipped because the flag arrays cannot
                // be indexed with them.
                if (sysid >= 0)
                {
                    LoggingModel logObj = contObj.getLog();

                    //・結果ロギングコールバック待ち
                    this.callBackTimeStopResultLogging(sysid);
                    if (bDisconnect)
                    {
                        // The bulk disconnect passes true, so each logging service is disconnected
                        // right after its wait ends.
                        logObj.disconnectServiceResultLogging(sysid);
                    }
                    //・履歴ロギングコールバック待ち
                    this.callBackTimeStopHistoryLogging(sysid);
                    if (bDisconnect)
                    {
                        logObj.disconnectServiceHistoryLogging(sysid);
                    }
                }
            }
        }

        /// <summary>
        /// コントローラセッションの接続
        /// </summary>
        public void connectSession(int sysid)
        {
            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.SUCCESS;

            // Unknown system IDs are logged and ignored, so no session is created for a controller
            // missing from listController.
            ControllerModel ctUnit = this.getControllerInstance(sysid);

            if (ctUnit == null)
            {
                Logger.writeLogOrDebug("!! ControllerManager : connectSession セッションの接続 コントローラオブジェクトが存在しません。");
                return;
            }           

            VapiCommServices services = VapiCommServices.getInstance();
            // An existing session is reused. The controller is just marked connected without
            // calling createSession.
            if (services.isSessionAvailable(sysid) == false)
            {
                Logger.writeLogOrDebug("!! ControllerManager : connectSession :createSession セッション確立API呼び出し開始");
                status = services.createSession(sysid);
                Logger.writeLogOrDebug("!! ControllerManager : connectSession :createSession セッション確立API呼び出し終了 : " + status.val + " システムID=[" + sysid + "]");
                // Any status other than SUCCESS marks the controller disconnected. Then
                // ETHER_DISCONNECT or CANCELED shows message 104, SERIAL_DISCONNECT shows 101, and
                // other failures show nothing.
                if (status != VapiStatus.Status.SUCCESS)
                {
                    ctUnit.setConnectStatus(Properties.Settings.Default.CONTROLLER_STATE_DISCONNECT);
                }
                else
                {
                    ctUnit.setConnectStatus(Properties.Settings.Default.CONTROLLER_STATE_CONNECT);
                }
                if ((status == VapiStatus.Status.ETHER_DISCONNECT) || (status == VapiStatus.Status.CANCELED))
                {
                    MessageOutputCommon.MSG_CONTROLLER_104(sysid);
                }
                if (status == VapiStatus.Status.SERIAL_DISCONNECT)
                {
                    MessageOutputCommon.MSG_CONTROLLER_101(sysid);
                }

            }
            else
            {
                // With a session already present, the connected state is set even if it was
                // recorded as disconnected before.
                ctUnit.setConnectStatus(Properties.Settings.Default.CONTROLLER_STATE_CONNECT);
                Logger.writeLogOrDebug("!! ControllerManager : connectSession セッションは既に確立しています。 システムID=[" + sysid + "]");
            }
            
        }

        /// <summary>
        /// コントローラセッションの切断
        /// </summary>
        public void disconnectSession(int sysid)
        {
            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.SUCCESS;
           
            // The model is looked up before the session check and is used only when the delete
            // succeeds.
            ControllerModel ctrlmng = this.getControllerInstance(sysid);

            VapiCommServices services = VapiCommServices.getInstance();
            // Without a session nothing is done, and the controller's recorded states stay as they
            // are.
            if (services.isSessionAvailable(sysid) == true)
            {
                Logger.writeLogOrDebug("!! ControllerManager : disconnectSession : deleteSession セッション切断API呼び出し開始");
                status = VapiCommServices.getInstance().deleteSession(sysid);
                Logger.writeLogOrDebug("!! ControllerManager : disconnectSession : deleteSession セッション切断API呼び出し終了 : " + status.val + "システムID=[" + sysid + "]");
                if (status == VapiStatus.Status.SUCCESS)
                {
                    ctrlmng.setConnectStatus(Properties.Settings.Default.CONTROLLER_STATE_DISCONNECT);
                    // A successful delete sets RDT and the result and image logging states to
                    // STOPPING. The logging callbacks read STOPPING as a stop in progress and skip
                    // their own disconnect handling.
                    ctrlmng.getRdt().setSerialState(Properties.Settings.Default.RDT_STATE_STOPPING);
                    ctrlmng.getLog().setResultLoggingState(Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    ctrlmng.getLog().setImageLoggingState(Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    // stopIntervalUpdateALL then ends the interval loop unless another connected
                    // controller is still refreshing in interval mode.
                    this.stopIntervalUpdateALL();
                }
            }
        }

        /// <summary>
        /// コントローラのキーの変更を反映させる
        /// </summary>
        /// <param name="intSystemId"></param>
        public void setKeySetting(int intSystemId)
        {
            try
            {
                ControllerManager conObj = getInstance();
                ControllerModel ctObj = conObj.getControllerInstance(intSystemId);
                // An unknown system ID gives null here, and the resulting exception is caught and
                // logged.
                ctObj.setKeySetting(intSystemId);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : setKeySetting 例外発生_キー割付変更失敗：" + "\n" + e);
            }
        }

        /// <summary>
        /// ロギング開始（コントローラ毎）
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public VapiStatus startLogging(int intListNo)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;
            try
            {
                VapiStatus resultRet = new VapiStatus();
                VapiStatus historyRet = new VapiStatus();
                // The system ID indexes the flag arrays passed by ref below, so it must be in the
                // range 0 to 255.
                int sysid = getController(intListNo).getSystemId();
                // Result logging starts first. History starts even if this call failed, and the
                // statuses are compared afterwards.
                resultRet = getController(intListNo).startResultLogging(ref this.isResultLoggingCallBack[sysid]);
                historyRet = getController(intListNo).startHistoryLogging(ref this.isHistoryLoggingCallBack[sysid]);

                // If either start failed, both are stopped synchronously. When both failed the
                // history status is returned, because it is assigned last.
                if (resultRet != VapiStatus.Status.SUCCESS || historyRet != VapiStatus.Status.SUCCESS)
                {
                    //どちらかの呼び出しがエラーになったら、双方切断する
                    this.stopLogging(getController(intListNo), true);
                    if (resultRet != VapiStatus.Status.SUCCESS)
                    {
                        ret = resultRet;
                    }
                    if (historyRet != VapiStatus.Status.SUCCESS)
                    {
                        ret = historyRet;
                    }
                    // Leaves right after the rollback. The success path below returns the initial
                    // SUCCESS.
                    return ret;
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : startLogging 例外発生_ロギング開始：" + "\n" + e);
            }
            return ret;
        }
        
        /// <summary>
        /// 画像ヘッダー情報を入手（コントローラ毎）
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public VapiStatus getImageHeaderInfo(int intListNo, out VapiImageLogHeader pHeader)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;
            try
            {
                // On an exception the out header must still be assigned, so the catch sets it to
                // null and SUCCESS is returned.
                ret = getController(intListNo).getImageHeaderInfo(out pHeader);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : getImageHeaderInfo 例外発生_画像ヘッダー情報の取得：" + "\n" + e);
                pHeader = null;
            }
            return ret;
        }

        /// <summary>
        /// 結果ヘッダー情報を入手（コントローラ毎）
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public VapiStatus getResultHeaderInfo(int intListNo, out VapiResultLogHeader pHeader)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;
            try
            {
                ret = getController(intListNo).getResultHeaderInfo(out pHeader);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : getResultHeaderInfo 例外発生_結果ヘッダー情報の取得：" + "\n" + e);
                pHeader = null;
            }
            return ret;
        }

        /// <summary>
        /// 画像保存先ファイルを取得（コントローラ毎）
        /// </summary>
        /// <param name="intListNo"></param>
        /// <param name="unitNo"></param>
        /// <returns></returns>
        public String getImageReserveFile(int intListNo, int unitNo)
        {
            String strRsvFile = "";

            try
            {
                // An empty string is returned when the list index is invalid or the model throws.
                strRsvFile = getInstance().getController(intListNo).getImageReserveFile(unitNo);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : getImageReserveFile 例外発生_画像保存先ファイル取得：" + "\n" + e);
            }
            return strRsvFile;
        }

        /// <summary>
        /// 取得対象データを設定する
        /// </summary>
        /// <returns></returns>
        public VapiStatus setGetData(int intListNo,
                                int intUnitNo)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;

            try
            {
                //取得対象データを設定する
                ret = getInstance().getController(intListNo).setGetData(intUnitNo);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : setGetData 例外発生_取得対象データ設定：" + "\n" + e);
            }
            // When getController returns null the call throws, and the initial SUCCESS is returned
            // after logging. Callers cannot tell an invalid index from a success.
            return ret;
        }

        /// <summary>
        /// 結果データを取得を取得（コントローラ毎）
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public VapiStatus getStringResultData(int intListNo,
                                               out String outStr,
                                               int itemIdx,
                                               int arrayIdx,
                                               int memberIdx)
        {
            // The out string is assigned before the try block, so it is an empty string rather
            // than unset when the lookup throws.
            outStr = "";
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;
            try
            {
                //結果ロギングデータの取得
                ret = getInstance().getController(intListNo).
                    getStringResultData(out outStr, itemIdx, arrayIdx, memberIdx);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : getStringResultData 例外発生_結果データ取得（文字列)：" + "\n" + e);
            }
            return ret;
        }


        /// <summary>
        /// RDT開始（コントローラ毎）
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public VapiStatus startRDTMode(int intListNo)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;

            try
            {
                // An invalid index throws and is logged, and the initial SUCCESS is returned.
                ret = getController(intListNo).startRDTMode();
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : startRDTMode 例外発生_RDT開始：" + "\n" + e);
            }
            return ret;
        }

        /// <summary>
        /// RDT停止（コントローラ毎）
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public VapiStatus stopRDTMode(int intListNo)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;

            try
            {
                // Stops RDT mode through the controller's RDT model. An invalid index is logged
                // and SUCCESS is returned.
                ret = getController(intListNo).getRdt().stopRDTMode();
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : stopRDTMode 例外発生_RDT停止：" + "\n" + e);
            }
            return ret;
        }
        /// <summary>
        /// 画面更新（コントローラ毎）
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns></returns>
        public VapiStatus updateScreen(int intListNo)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;

            try
            {

                //画像更新
                if (getController(intListNo) == null)
                {
                    return ret;
                }

                // A manual refresh already in progress makes a second call return SUCCESS at once
                // without refreshing.
                if (this.isManualUpdate)
                {
                    return ret;
                }

                // Set before the refresh request, so callBackRDT can match the callback to this
                // system and clear isManualUpdate.
                intSysidManual = getController(intListNo).getSystemId();
                this.isManualUpdate = true;
                // Only a SUCCESS request is followed by the wait. Other statuses fall through and
                // clear the flag.
                ret = getController(intListNo).updateScreen();
                if (ret == VapiStatus.Status.SUCCESS)
                {
                    //手動更新処理待ち
                    Logger.writeLogOrDebug("!! ControllerManager : updateScreen ★★ 手動期更新コールバック待ち 開始 ★★");
                    {
                        while (isManualUpdate)
                        {
                            // The wait also ends when the RDT state leaves
                            // RDT_STATE_MANUAL_UPDATE, so it finishes even if no callback for
                            // intSysidManual arrives.
                            if (getController(intListNo).getRdt().getSerialState() != Properties.Settings.Default.RDT_STATE_MANUAL_UPDATE)
                            {
                                Logger.writeLogOrDebug("!!  ------------> 手動更新終了フラグがオンになりました。<----------- ");
                                this.isManualUpdate = false;
                                break;
                            }
                            Thread.Sleep(Properties.Settings.Default.WAITTIME_100);
                        }
                    }
                    Logger.writeLogOrDebug("!! ControllerManager : updateScreen ★★ 手動期更新コールバック待ち 終了 ★★");
                }
                // Cleared on every normal exit, including failed requests, so the next manual
                // refresh is not blocked.
                this.isManualUpdate = false;
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : updateScreen 例外発生_画面更新：" + "\n" + e);
                // Cleared on exceptions too, for the same reason.
                this.isManualUpdate = false;
            }

            return ret;
        }

        public VapiStatus connectServiceRDT(int intListNo)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;

            try
            {
                // Delegates to the controller model. An invalid index is logged and SUCCESS is
                // returned.
                ret = getController(intListNo).connectServiceRDT();
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : connectServiceRDT 例外発生_ＲＤＴの（サービス接続）：" + "\n" + e);
            }
            return ret;

        }

        #region 遠隔ファイル操作

        /// <summary>
        /// 遠隔ファイルダウンロード実行処理
        /// </summary>
        /// <returns></returns>
        public VapiStatus remoteFileDownload(int intListNo, string stPcFilePath, string stControllerPath, bool isForce)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;

            try
            {
                // The list index is turned into a system ID because RemoteFileOperate works by
                // system ID.
                int iSysid = getInstance().getController(intListNo).getSystemId();

                // The status of the download request is returned directly. Completion arrives
                // later through callBackRemoteFile.
                ret = RemoteFileOperate.getInstance().remoteFileDownload(iSysid, stPcFilePath, stControllerPath, isForce);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : remoteFileDownload 例外発生_遠隔ファイルダウンロード：" + "\n" + e);
            }
            return ret;
        }


        /// <summary>
        /// 遠隔ファイルダウンロードのキャンセル
        /// </summary>
        /// <param name="intListNo"></param>
        /// <param name="intState"></param>
        /// <returns></returns>
        public VapiStatus cancelRemoteFileDownload(int intListNo, int intState)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;

            try
            {
                int iSysid = getInstance().getController(intListNo).getSystemId();

                // The state argument is passed through to RemoteFileOperate unchanged.
                ret = RemoteFileOperate.getInstance().cancelRemoteFile(iSysid, intState);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : cancelRemoteFileDownload 例外発生_遠隔ファイルダウンロードのキャンセル：" + "\n" + e);
            }
            return ret;
        }

        #endregion 遠隔ファイル操作

        /// <summary>
        /// コントローラ一括接続
        /// </summary>
        /// <returns></returns>
        public void allConnect()
        {
            bool isCont = false;
            RDTModel RdtObj = null;

            try
            {
                {
                    // Registers the service callbacks again if disconnectService removed them.
                    // Otherwise the guard returns at once.
                    settingCallBack();
                    for (int idx = 0; idx < listController.Count; idx++)
                    {
                        VapiStatus ret = new VapiStatus();
                        ret.val = VapiStatus.Status.SUCCESS;

                        // Used if the search below fails. A successful search replaces it with the
                        // ID reported by the search.
                        int iSysid = listController[idx].getSystemId();

                        string strIP = listController[idx].getAddressName();

                        // Reset before every search because callBackController sets it false on
                        // ETHER_NODETECT. Without the reset, one undetected controller would make
                        // every later one look undetected.
                        setFindControllerStatus(true);

                        // The literal USB address, stored by addController for USB devices,
                        // selects a USB search. Anything else is treated as an Ethernet address.
                        if (strIP.Equals("USB"))
                        {
                            ret = findUSB();
                        }
                        else
                        {
                            // findControlEthernet waits for the search callback, so
                            // m_FindControllerStatus is up to date when it is read below.
                            ret = findControlEthernet(strIP);
                        }

                        // When the search was not marked undetected, updateFindController
                        // refreshes the registered entries and opens their sessions. Its return
                        // value, the last result's system ID or -1, replaces iSysid.
                        if (getFindControllerStatus())
                        {
                            if (ret == VapiStatus.Status.SUCCESS)
                            {
                                //登録されてるコントローラを更新する
                                iSysid = updateFindController();
                            }
                        }
                        else
                        {
                            // An undetected controller gets no session this round, which skips the
                            // connect and RDT steps below.
                            iSysid = -1;
                        }
                        // Both a usable ID and a successful search are required. connectSession
                        // reuses the session that updateController may already have opened.
                        if ((iSysid != -1) && (ret == VapiStatus.Status.SUCCESS))
                        {
                            connectSession(iSysid);
                            //コントローラ接続済みだったら以下の処理をする。
                            if (listController[idx].getConnectStatus() != Properties.Settings.Default.CONTROLLER_STATE_DISCONNECT)
                            {
                                // The RDT model is looked up by the list index, not by iSysid, so
                                // the state checked below belongs to this iteration's controller.
                                RdtObj = getInstance().getRDTModelObject(idx);

                                // Only controllers with an open RDT view have their remote desktop
                                // resumed, and they are marked as allowed to refresh in interval
                                // mode.
                                if ((RdtObj != null) && (RdtObj.getRdtOpenState()))
                                {
                                    RdtObj.setIntervalStatus(true);
                                    //RDT断続更新のとき
                                    if (RdtObj.getSerialUpdateInfo() == Properties.Settings.Default.RDT_INTERVAL_UPDATE_ON)
                                    {
                                        // In interval mode the service is reconnected only if it
                                        // was STOPPING. isCont then starts the interval thread
                                        // once after the loop.
                                        if (RdtObj.getSerialState() == Properties.Settings.Default.RDT_STATE_STOPPING)
                                        {
                                            RdtObj.connectService();
                                        }
                                        isCont = true;
                                    }
                                    //RDT常時更新のとき
                                    if (RdtObj.getSerialUpdateInfo() == Properties.Settings.Default.RDT_ON)
                                    {
                                        // In constant-update mode, RDT mode is started only while
                                        // at least one RDT view is open. Otherwise only the
                                        // service is connected.
                                        if (rdtViewNumber > 0)
                                        {
                                            RdtObj.startRDTMode();
                                        }
                                        else
                                        {
                                            RdtObj.connectService();
                                        }
                                    }
                                    //RDT
                                    if (RdtObj.getSerialUpdateInfo() == Properties.Settings.Default.RDT_OFF)
                                    {
                                        // With RDT off, only the service connection is restored.
                                        RdtObj.connectService();
                                    }
                                    int tmpint = RdtObj.getSystemId();
                                    // Key settings are applied only for a valid system ID, and
                                    // only when the console reports they were not completed.
                                    if (tmpint > -1)
                                    {
                                        // A console that already reports finished key settings
                                        // gets no reapply and no consoleEvent.
                                        bool isKeySet = listController[idx].getConsole().getKeySetStatus();
                                        if (isKeySet == false)
                                        {
                                            //キー設定が終了していなければ、再度行う。
                                            getInstance().setKeySetting(tmpint);
                                            NotifyConsole(tmpint);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The interval thread is started once, after every controller has been
                    // handled.
                    if (isCont == true)
                    {
                        //断続更新スタート
                        startIntervalUpdate();
                    }
                }

            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : allConnect 例外発生：" + "\n" + e);
            }
        }

        /// <summary>
        /// 断続更新ストップフラグセット
        /// </summary>
        /// <param name="isStop"></param>
        public void setStop(bool isStop)
        {
            // True holds off interval refreshes in runIntervalUpdate. stopInterval sets it and
            // restartInterval clears it.
            stopStatus = isStop;
        }

        /// <summary>
        /// 断続更新ストップフラグゲット
        /// </summary>
        /// <returns></returns>
        public bool getStop()
        {
            return stopStatus;
        }

        /// <summary>
        /// 断続更新中フラグセット
        /// </summary>
        public void setInterval(bool isInterval)
        {
            // stopInterval waits while this flag is true before it raises the stop flag.
            intervalStatus = isInterval;
        }

        /// <summary>
        /// 断続更新中フラグゲット
        /// </summary>
        public bool getInterval()
        {
            return intervalStatus;
        }

        /// <summary>
        /// 断続更新スレッド
        /// </summary>
        public void startIntervalUpdate()
        {
            try
            {
                // A finished Thread cannot be restarted, so each start creates a new one. While a
                // thread is still alive, no second one is created.
                if (threadA.IsAlive == false)
                {
                    // Marked before the new thread starts. intervalUpdate's finally block clears
                    // it.
                    duringIntervalUpdate = true;
                    this.threadA = new Thread(this.intervalUpdate);
                    this.threadA.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                    this.threadA.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                    // The thread runs intervalUpdate, which loops until isIntervalUpdate becomes
                    // false.
                    this.threadA.Start();
                }
                //もし、別スレッド起動中なら、断続更新を起動するようにし、
                //スレッドがaliveなら、別スレッドの起動を待つ
                //スレッドの状態が変更された。Runningを使用していたら、動いてるのにfalseになっていることもあるらしい
                if (threadA.ThreadState.GetHashCode() != 0)
                {
                    // For an int-based enum the hash code is the numeric value, and
                    // ThreadState.Running is 0. The flag is therefore set whenever the state is
                    // not exactly Running, for example WaitSleepJoin while the loop sleeps, which
                    // keeps a loop that was about to stop running.
                    isIntervalUpdate = true;
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : startIntervalUpdate  例外発生：" + "\n" + e);
            }
        }


        /// <summary>
        /// 断続更新中
        /// </summary>
        public void intervalUpdate()
        {
            // The thread sets the loop flag itself, so a stopIntervalUpdate that ran before it
            // started has no effect.
            this.isIntervalUpdate = true;
            RDTModel rdtObj = null;
            // The period comes from the settings file and is used as the System.Timers.Timer
            // interval in milliseconds. A value of 0 or less makes the Timer constructor throw,
            // which is logged, and the thread ends without refreshing.
            int iMasecTime = VRSettingFile.getInstance().getRdtUpdateTime();

            try
            {
                intTimeInterval = 0;

                //断続更新のタイマー設定
                this.m_timer = new System.Timers.Timer(iMasecTime);
                // The timer only adds WAITTIME_500 to intTimeInterval on each tick. Refreshes are
                // driven by this loop, not by the timer.
                this.m_timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_interval);
                this.m_timer.Start();
                //断続実施中にでしたようにする。
                //今来てるの＝断続更新リクエストとして、実行中を設定
                for (int i = 0; i < listController.Count; i++)
                {
                    // Every controller's RDT model is marked as allowed to refresh.
                    // runIntervalUpdate refreshes only models whose interval status is true.
                    rdtObj = listController[i].getRdt();
                    rdtObj.setIntervalStatus(true);
                }

                // Each pass walks all controllers and then sleeps WAITTIME_100. The flag is
                // checked again before each controller, so a stop takes effect mid-pass.
                while (this.isIntervalUpdate)
                {

                    //コントローラのリストを取得する
                    List<ControllerModel> ctList = getInstance().getControllerList();
                    // The live internal list is read again on each pass, and Count is checked on
                    // every iteration, so controllers added or removed between steps are seen.
                    for (int i = 0; i < ctList.Count; i++)
                    {
                        // A stop seen mid-pass abandons the rest of the controllers, and the outer
                        // loop then exits too.
                        if (this.isIntervalUpdate == false)
                        {
                            //全体で取り出してたら、最後がListControllerでなければ、
                            //最終ユニットが切断された時点で、全体として
                            //処理終了にする。
                            break;
                        }

                        rdtObj = ctList[i].getRdt();

                        // Disconnected controllers are skipped without clearing their pending
                        // requests.
                        if (ctList[i].getConnectStatus() != Properties.Settings.Default.CONTROLLER_STATE_DISCONNECT)
                        {
                            // A pending stop request is consumed, reset to REQ_NONE, instead of
                            // refreshing in this pass.
                            if (rdtObj.getRequest() == RDTModel.RequestEnum.REQ_STOP_INTERVAL_UPDATE)
                            {
                                rdtObj.setRequest(RDTModel.RequestEnum.REQ_NONE);
                                // A model still in RDT_STATE_CONTINUOUS_INTERVAL returns to
                                // CONNECTING, which ends its interval refresh.
                                if (rdtObj.getSerialState() == Properties.Settings.Default.RDT_STATE_CONTINUOUS_INTERVAL)
                                {
                                    //このステータスに変わってれば、コールバック　＝　断続の終わりとなる。
                                    rdtObj.setSerialState(Properties.Settings.Default.RDT_STATE_CONNECTING);
                                }
                            }
                            else
                            {
                                //メインスレッドをロックするために断続更新処理に入ったらリクエストを見る。。。。
                                runIntervalUpdate(ctList[i]);
                            }
                        }
                    }
                    //致し方ないとの事から。。。。
                    Thread.Sleep(Properties.Settings.Default.WAITTIME_100);
                }
                // Reached only when the loop exits normally. After an exception the catch logs it
                // and the timer is not stopped here.
                this.m_timer.Stop();
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : intervalUpdate 例外発生：" + "\n" + e);
            }
            finally
            {
                // Clears the running marker on every exit, so startIntervalUpdate and
                // duringIntervalUpdate readers see the thread as finished.
                this.duringIntervalUpdate = false;
            }
        }

        /// <summary>
        /// 断続更新実行関数
        /// </summary>
        /// <param name="ctrObj"></param>
        private void runIntervalUpdate(ControllerModel ctrObj)
        {
            VapiStatus ret = new VapiStatus();
            ret.val = VapiStatus.Status.SUCCESS;

            RDTModel rdtObj = ctrObj.getRdt();
            // Controllers without an RDT model are skipped.
            if (rdtObj == null)
            {
                return;
            }

            try
            {
                //断続更新ならば
                if (rdtObj.getSerialUpdateInfo() == Properties.Settings.Default.RDT_INTERVAL_UPDATE_ON)
                {
                    // A controller in interval mode that is still in continuous RDT mode is
                    // switched out of it before the interval refresh.
                    if (rdtObj.getSerialState() == Properties.Settings.Default.RDT_STATE_CONTINUOUS)
                    {
                        ret = rdtObj.stopRDTMode();
                    }
                    // Only controllers in interval mode reach the refresh below. Other modes fall
                    // through to the final reset.
                    intTimeInterval = 0;
                    //画面更新
                    if (isIntervalUpdate)
                    {
                        //画面更新
                        //リモートデスクトップでシリアル接続
                        if (rdtViewNumber <= 0)
                        {
                            Logger.writeLogOrDebug("!! ControllerManager : runIntervalUpdate 非同期更新(断続更新)処理は停止(RDTビュー表示件数は0件のため)");
                            // With no RDT view open, the whole interval loop ends, not just this
                            // controller's turn. startIntervalUpdate must run again to resume it.
                            this.isIntervalUpdate = false;
                        }
                        else if (rdtObj.getRdtOpenState() == false)
                        {
                            // This controller's view is closed, so it is skipped and the loop
                            // moves on to the next one.
                            Logger.writeLogOrDebug("!! ControllerManager : runIntervalUpdate 画面がオープンされていないのでぬける システムID=" + rdtObj.getSystemId());
                        }
                        else if (rdtObj.getSystemId() >= 0)
                        {                            
                            // A fixed WAITTIME_500 pause before each refresh, so a pass over three
                            // eligible controllers takes at least three WAITTIME_500 periods plus
                            // the loop's WAITTIME_100.
                            Thread.Sleep(Properties.Settings.Default.WAITTIME_500);
                            if (rdtObj.getIntervalStatus() == true)
                            {
                                
                                ret.val = VapiStatus.Status.SUCCESS;
                                // Set before the refresh, so the wait below can tell when
                                // callBackRDT for intSysidInterval has cleared it.
                                isCallbackInterval = true;
                                intSysidInterval = rdtObj.getSystemId();
                                
                                // 断続更新前に必要な待機処理の実行
                                Logger.writeLogOrDebug("!! ControllerManager : runIntervalUpdate 非同期更新ストップ処理開始");
                                // Waits while another operation holds the stop flag through
                                // stopInterval. A pending duringRequestStop ends the wait early.
                                while (getStop())
                                {
                                    // Breaks out of the wait while the stop flag may still be set.
                                    // The stopStatus check below then decides whether to refresh.
                                    if (duringRequestStop)
                                    {
                                        // 断続更新停止要求が来たので、処理を抜ける
                                        break;
                                    }
                                    intStopTimeInterval = 0;
                                    if (intStopTimeInterval > Properties.Settings.Default.WAITTIME_500)
                                    {
                                        Logger.writeLogOrDebug("!! ControllerManager : runIntervalUpdate  メイン画面処理終了まち intStopTimeInterval=" + intStopTimeInterval);
                                    }
                                    intStopTimeInterval += Properties.Settings.Default.WAITTIME_100;
                                    Thread.Sleep(Properties.Settings.Default.WAITTIME_100);
                                }
                                
                                Logger.writeLogOrDebug("!! ControllerManager : runIntervalUpdate 非同期更新ストップ処理終了 intStopTimeInterval=" + intStopTimeInterval);

                                //isIntervalUpdate変数内で、リクエスト要求ハンドラを使えなくなったことに伴って、断続更新の可否を判断する変数を追加
                                if (!stopStatus)
                                {
                                    // The stop flag is read again after the wait. If the wait
                                    // ended through duringRequestStop while the flag was still
                                    // set, this controller is skipped for this pass.
                                    Logger.writeLogOrDebug("!! ControllerManager : runIntervalUpdate ▼▼▼▼▼▼▼▼▼ 非同期更新開始 ▼▼▼▼▼▼▼▼▼ isIntervalUpdate=" + isIntervalUpdate);

                                    bool bWaitCallback = false;

                                    // The refresh is requested only for controllers whose session
                                    // is recorded as connected.
                                    if (ctrObj.getConnectStatus() == Properties.Settings.Default.CONTROLLER_STATE_CONNECT)
                                    {
                                        Logger.writeLogOrDebug("!! ControllerManager : runIntervalUpdate 画面更新の呼び出し開始");

                                            // ret stays BUSY until the UI-thread call assigns the
                                            // real status, or until the interrupt path below sets
                                            // SUCCESS.
                                            ret.val = VapiStatus.Status.BUSY;
                                            var mainform = getMainFormHandle();
                                            // The refresh must run on the main form's thread. From
                                            // this worker thread it is posted with BeginInvoke,
                                            // and the direct call is used when no marshalling is
                                            // needed.
                                            if (mainform.InvokeRequired)
                                            {
                                                // bInterruptUpdate and lockObj are shared by the
                                                // posted delegate and the waiting loop. Under the
                                                // lock, the delegate either runs the refresh fully
                                                // before an interrupt is recorded, or sees the
                                                // interrupt and returns without refreshing.
                                                bool bInterruptUpdate = false;
                                                object lockObj = new object();

                                                 // BeginInvoke を使用して非同期実行
                                                IAsyncResult result = mainform.BeginInvoke((MethodInvoker)(() =>
                                                {                                                    
                                                    lock (lockObj)
                                                    {
                                                        // A delegate that runs after the wait gave up does
                                                        // nothing, so an abandoned refresh is never carried
                                                        // out late.
                                                        if (bInterruptUpdate) return;

                                                        //断続更新実施
                                                        ret = ctrObj.startIntervalUpdate(out bWaitCallback);
                                                    }
                                                }));

                                                //BeginInvoke が完了するまで待機
                                                while (!result.IsCompleted)
                                                {
                                                    // Each poll checks the global stop request under the
                                                    // same lock. When it is set, the update is marked
                                                    // interrupted, reported as SUCCESS with no callback
                                                    // wait, and the loop stops waiting even if the
                                                    // posted delegate is still queued.
                                                    lock (lockObj)
                                                    {
                                                        if (getInstance().duringRequestStop)
                                                        {
                                                            //待機中に断続更新リクエストが来たら、画面更新の呼び出しを止めてもいいようにして完了とする。
                                                            bInterruptUpdate = true;
                                                            ret.val = VapiStatus.Status.SUCCESS;
                                                            bWaitCallback = false;
                                                            break;
                                                        }
                                                    }
                                                    // A fixed 100 ms sleep between polls; the other wait
                                                    // loops read the WAITTIME_100 setting instead.
                                                    Thread.Sleep(100);
                                                }
                                            }
                                            else
                                            {
                                                //断続更新実施
                                                ret = ctrObj.startIntervalUpdate(out bWaitCallback);
                                            }

                                            // The logged status is BUSY only if the posted call
                                            // has not assigned ret by the time the wait ends.
                                            Logger.writeLogOrDebug("!! ControllerManager : runIntervalUpdate 画面更新の呼び出し終了 status=" + ret.val);
                                    }

                                    // The wait for callBackRDT to clear isCallbackInterval runs
                                    // only when the model reports that a callback is expected. The
                                    // wait has no timeout.
                                    if (bWaitCallback)
                                    {
                                        Logger.writeLogOrDebug("!! ControllerManager : runIntervalUpdate ★★ 非同期更新コールバック待ち 開始★★");
                                        {
                                            while (isCallbackInterval)
                                            {
                                                Thread.Sleep(Properties.Settings.Default.WAITTIME_100);
                                            }
                                        }
                                        Logger.writeLogOrDebug("!! ControllerManager : runIntervalUpdate ★★ 非同期更新コールバック待ち 終了" + "intTimeInterval=" + intTimeInterval + "★★");
                                    }
                                    // Disconnect, cancel and busy statuses set the RDT state to
                                    // STOPPING, which stopIntervalUpdateALL does not count as
                                    // active. Listeners are then notified, a screen change is
                                    // raised and message 101 is shown.
                                    if (ret == VapiStatus.Status.ETHER_DISCONNECT || ret == VapiStatus.Status.CANCELED || ret == VapiStatus.Status.BUSY_SYSTEMCONTROL)
                                    {
                                        int iUnitSysid = ctrObj.getSystemId();
                                        //切断AP情報をハンドラ経由で各フォームに通知
                                        getInstance().NotifyDisconnectController(iUnitSysid, ret);

                                        ctrObj.getRdt().setSerialState(Properties.Settings.Default.RDT_STATE_STOPPING);

                                        getInstance().NotifyScreenChange();
                                        MessageOutputCommon.MSG_COMMON_101_RDT_CALLBACK(iUnitSysid);
                                    }

                                    // A serial disconnect gets the same handling as above, with
                                    // message 104 instead of 101.
                                    if (ret == VapiStatus.Status.SERIAL_DISCONNECT)
                                    {
                                        int iUnitSysid = ctrObj.getSystemId();
                                        //切断AP情報をハンドラ経由で各フォームに通知
                                        getInstance().NotifyDisconnectController(iUnitSysid, ret);

                                        ctrObj.getRdt().setSerialState(Properties.Settings.Default.RDT_STATE_STOPPING);

                                        getInstance().NotifyScreenChange();                                        
                                        MessageOutputCommon.MSG_RDT_104_CALLBACK(iUnitSysid);
                                    }
                                    Logger.writeLogOrDebug("!! ControllerManager : runIntervalUpdate ▲▲▲▲▲▲▲▲▲ 非同期更新終了 ▲▲▲▲▲▲▲▲▲");
                                }
                                else
                                {
                                    // While the stop flag is still set, this controller's refresh
                                    // is skipped for this pass.
                                    Logger.writeLogOrDebug("!! ControllerManager : runIntervalUpdate 他の処理が動いているので、断続更新スルー");
                                }
                            }
                        }
                    }
                    // Reset after each controller, so the timer's counter in the logs shows only
                    // the time since the last refresh.
                    intTimeInterval = 0;
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : runIntervalUpdate 画面更新API_例外発生：" + "\n" + e);
            }
        }

        /// <summary>
        /// 断続タイマー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_interval(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Adds WAITTIME_500 on each tick, whatever the timer's period. runIntervalUpdate
            // resets the value and logs it around the callback wait.
            intTimeInterval += Properties.Settings.Default.WAITTIME_500;
        }

        /// <summary>
        /// 断続更新を終了する
        /// </summary>
        public void stopIntervalUpdate()
        {
            // Only clears the loop flag. intervalUpdate notices it at its next check and exits,
            // and startIntervalUpdate can set the flag again.
            this.isIntervalUpdate = false;
        }

        /// <summary>
        /// 断続を計測してるコントローラがあるかを見て、無数に計測していたら、
        /// スレッドを落とす。
        /// </summary>
        public void stopIntervalUpdateALL()
        {
            bool isCont = false;
            List<ControllerModel> listCont = this.getControllerList();
            RDTModel rdtObj = null;
            try
            {
                // Looks for a connected controller in interval mode whose RDT state is
                // CONTINUOUS_INTERVAL or CONNECTING. For example, two such controllers, one
                // STOPPING and one CONNECTING, keep the loop running.
                for (int i = 0; i < listCont.Count; i++)
                {
                    if (listCont[i].getConnectStatus() == Properties.Settings.Default.CONTROLLER_STATE_CONNECT)
                    {
                        rdtObj = listCont[i].getRdt();
                        if (rdtObj != null)
                        {
                            if (rdtObj.getSerialUpdateInfo() == Properties.Settings.Default.RDT_INTERVAL_UPDATE_ON)
                            {
                                // The first controller still refreshing is enough to keep the
                                // interval thread alive.
                                if ((rdtObj.getSerialState() == Properties.Settings.Default.RDT_STATE_CONTINUOUS_INTERVAL)
                                    || (rdtObj.getSerialState() == Properties.Settings.Default.RDT_STATE_CONNECTING))
                                {
                                    isCont = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                // Only when no controller qualifies is the loop told to stop.
                if (isCont == false)
                {
                    this.isIntervalUpdate = false;
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : stopIntervalUpdateALL 例外発生：" + "\n" + e);
            }
        }


        /// <summary>
        /// ストップインターバル
        /// </summary>
        public void stopInterval()
        {
            // Waits until no interval refresh is flagged as in progress, then raises the stop flag
            // that runIntervalUpdate's getStop loop follows.
            while (getInterval())
            {
                Thread.Sleep(Properties.Settings.Default.WAITTIME_100);
            }
            // The stop flag stays set until restartInterval clears it, so callers pair the two
            // with try and finally.
            setStop(true);
        }

        /// <summary>
        /// 断続停止タイマー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_stopInterval(object sender, System.Timers.ElapsedEventArgs e)
        {
            intStopTimeInterval += Properties.Settings.Default.WAITTIME_100;
        }

        /// <summary>
        /// リスタートインターバル
        /// </summary>
        public void restartInterval()
        {
            // Clearing the flag lets a refresh waiting in runIntervalUpdate continue and lets
            // later refreshes start.
            setStop(false);
        }

        /// <summary>
        /// 切断通知を別スレッドで実行する
        /// </summary>
        /// <param name="sysid"></param>
        public void disconnectControllerThread(int sysid, VapiStatus status)
        {
            try
            {
                // The worker keeps the ID and status, so the notification runs with the values
                // captured at this call.
                WorkerDisconnectClass wObj= new WorkerDisconnectClass(sysid, status);

                // NotifyDisconnectController runs on a new thread, so this method returns without
                // waiting for the event handlers. The field keeps only the most recently started
                // thread.
                this.m_threadDisconnectController = new Thread(wObj.WorkerDisconnectController);
                this.m_threadDisconnectController.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                this.m_threadDisconnectController.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                // The thread copies the caller's culture and UI culture before it starts, so
                // handlers format text the same way the caller's thread would.
                this.m_threadDisconnectController.Start();
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : disconnectControllerThread  例外発生：" + "\n" + e);
            }

        }


        /// <summary>
        /// ワーカークラス
        /// </summary>
        public class WorkerDisconnectClass
        {
            /// <summary>
            /// Each constructor sets only one of the two system IDs, and the other stays -1.
            /// </summary>
            int sysidController = -1;
            int sysidLogging = -1;
            VapiStatus status = new VapiStatus();
            
            /// <summary>
            /// 切断処理用
            /// </summary>
            /// <param name="intSysid"></param>
            public WorkerDisconnectClass(int intSysid, VapiStatus stat)
            {
                this.sysidController = intSysid;
                // The status object passed in is stored as given and is handed unchanged to
                // disconnectControllerEvent.
                this.status = stat;
            }

            /// <summary>
            /// ロギング処理切断用
            /// </summary>
            /// <param name="intSysid"></param>
            public WorkerDisconnectClass(int intSysid)
            {
                // Logging disconnects need only the system ID, so the status field keeps its
                // default object.
                this.sysidLogging = intSysid;
            }

            /// <summary>
            /// 切断処理用
            /// </summary>
            public void WorkerDisconnectController()
            {
                Logger.writeLogOrDebug("!! WorkerDisconnectClass : NotifyDisconnectController  START");
                // Goes through the single manager, so every subscriber registered on the shared
                // instance is notified.
                ControllerManager.getInstance().NotifyDisconnectController(sysidController, status);
                Logger.writeLogOrDebug("!! WorkerDisconnectClass : NotifyDisconnectController  END");
            }

            /// <summary>
            /// ロギング処理切断用
            /// </summary>
            public void WorkerDisconnectLogging()
            {
                Logger.writeLogOrDebug("!! WorkerDisconnectClass : NotifyDisconnectLogging  START");
                // NotifyDisconnectLogging catches handler exceptions itself, so this worker thread
                // ends normally even if a handler throws.
                ControllerManager.getInstance().NotifyDisconnectLogging(sysidLogging);
                Logger.writeLogOrDebug("!! WorkerDisconnectClass : NotifyDisconnectLogging  END");
            }
        }

        public void disconnectLoggingThread(int sysid)
        {
            try
            {
                // Built with the logging constructor, so only sysidLogging is set.
                WorkerDisconnectClass wObj = new WorkerDisconnectClass(sysid);

                // NotifyDisconnectLogging runs on its own thread, so the caller does not wait for
                // the handlers. The field keeps only the most recently started thread.
                this.m_threadDisconnectLogging = new Thread(wObj.WorkerDisconnectLogging);
                this.m_threadDisconnectLogging.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                this.m_threadDisconnectLogging.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                this.m_threadDisconnectLogging.Start();
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ControllerManager : disconnectLoggingThread  例外発生：" + "\n" + e);
            }
        }

        /// <summary>
        /// 断続更新スレッド
        /// </summary>
        Thread threadA;

        /// <summary>
        /// 切断通知スレッド
        /// </summary>
        Thread m_threadDisconnectController;

        /// <summary>
        /// ロギング切断通知スレッド
        /// </summary>
        Thread m_threadDisconnectLogging;

        /// <summary>
        /// タイマー
        /// </summary>
        System.Timers.Timer m_timer;

    }
}
