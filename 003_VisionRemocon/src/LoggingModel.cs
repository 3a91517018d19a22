/*
 * Holds the per-controller logging state for three remote logging services (result, image and
 * history) and drives each through a connect, start, stop and disconnect sequence. Every service
 * call is guarded by an int state that moves from the STOPPING setting to CONNECT to STARTING and
 * back, so a call made in the wrong state skips the service. On failure statuses the state is
 * reset, the screen is told to refresh, and a message is shown. Header queries rebuild the result
 * and image unit lists that callers then read by index or unit number. The output directory is
 * reloaded from the settings file on every start.
 */
using System;
using System.Collections.Generic;
using Keyence.Ve.Interop;

namespace VisionRemocon
{
    /// <summary>
    /// One instance serves one system ID. The three logging state fields are separate, so result,
    /// image and history logging can each be in a different phase at the same time.
    /// </summary>
    public class LoggingModel
    {
        /// <summary>
        /// Replaced by the settings file's log root each time a start method runs, so a value given
        /// through setRootDirectory only lasts until the next start.
        /// </summary>
        private string rootDirectory;
        private int updateTimer;
        /// <summary>
        /// Compared against the LOGGING_STATE_* settings. The image methods only call the service
        /// when this matches the state they expect.
        /// </summary>
        private int imageLoggingState;
        private int resultLoggingState;
        private int historyLoggingState;
        /// <summary>
        /// Display text of the form "drive-NNN, settingName", built by getResultHeaderInfo and
        /// getImageHeaderInfo.
        /// </summary>
        private string inspectInfo;
        /// <summary>
        /// Stays -1 until getResultHeaderInfo stores the setting number. getImageHeaderInfo does
        /// not update it.
        /// </summary>
        private int inspectNo;
        /// <summary>
        /// Used for the start, stop, header and data calls and for every user message, even in the
        /// connect and disconnect methods that take their own sysid parameter.
        /// </summary>
        private int systemid = -1;
        /// <summary>
        /// Appended as the last folder of the output path passed to every startLog call. It stays
        /// empty until setAddress is called, which leaves a trailing backslash in the path.
        /// </summary>
        private string address;
        private bool loggingSettingInfo;
        /// <summary>
        /// Holds the type and ID of the last error message sent through
        /// MessageOutputCommon.MessageOut. It is only ever overwritten.
        /// </summary>
        private string msgType = "";
        private string msgID = "";
        /// <summary>
        /// Rebuilt by getImageHeaderInfo, one entry per unit in header order. The order matters
        /// because getImageOutUnit and getImageReserveFilePath look units up by position.
        /// </summary>
        private List<ImageOutputUnitModel> listImageOutUnit;
        /// <summary>
        /// Rebuilt by getResultHeaderInfo, one entry per unit reported in the result header, in
        /// header order.
        /// </summary>
        private List<ResultOutputUnitModel> listResultOutUnit;
        /// <summary>
        /// Starts with all three logging states at the STOPPING setting, so the connect methods are
        /// the only ones that do any work on a fresh instance. The lists start empty, so the
        /// getters return null or 0 until a header is read.
        /// </summary>
        public LoggingModel(int intSystemId)
        {
            // Defaults to the current user's Personal (documents) folder. The start methods
            // replace it with the settings file's log root.
            this.rootDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            this.updateTimer = Properties.Settings.Default.DEFAULT_UPDATE_TIMER;
            this.imageLoggingState = Properties.Settings.Default.LOGGING_STATE_STOPPING;
            this.resultLoggingState = Properties.Settings.Default.LOGGING_STATE_STOPPING;
            this.historyLoggingState = Properties.Settings.Default.LOGGING_STATE_STOPPING;
            this.inspectInfo = "";
            // -1 marks that no inspection setting number has been read yet.
            this.inspectNo = -1;
            this.systemid = intSystemId;
            this.address = "";
            this.loggingSettingInfo = false;
            this.listImageOutUnit = new List<ImageOutputUnitModel>();
            this.listResultOutUnit = new List<ResultOutputUnitModel>();

        }

        #region  ロギング設定情報
        /// <summary>
        /// ロギング設定情報の取得
        /// </summary>
        /// <returns>ロギング対象フォルダ格納場所</returns>
        public string getRootDirectory()
        {
            return rootDirectory;
        }
        /// <summary>
        /// ロギング設定情報の設定
        /// </summary>
        /// <param name="strRootDirectory">ロギング設定情報</param>
        public void setRootDirectory(string strRootDirectory)
        {
            this.rootDirectory = strRootDirectory;
        }
        #endregion

        /// <summary>
        /// ロギング設定情報の取得
        /// </summary>
        /// <returns>更新タイマー（単位秒）</returns>
        public int getUpdateTimer()
        {
            return this.updateTimer;
        }
        /// <summary>
        /// ロギング設定情報の設定
        /// </summary>
        /// <param name="intUpdateTimer">更新タイマー（単位秒）</param>
        public void setUpdateTimer(int intUpdateTimer)
        {
            this.updateTimer = intUpdateTimer;
        }
        /// <summary>
        /// 結果ロギング起動状態の取得
        /// </summary>
        /// <returns>起動有無</returns>
        public int getResultLoggingState()
        {
            return this.resultLoggingState;
        }
        /// <summary>
        /// 結果ロギング起動状態の設定
        /// </summary>
        /// <param name="intLoggingState">起動有無</param>
        public void setResultLoggingState(int intLoggingState)
        {
            this.resultLoggingState = intLoggingState;
        }
        /// <summary>
        /// 画像ロギング起動状態の取得
        /// </summary>
        /// <returns>起動有無</returns>
        public int getImageLoggingState()
        {
            return this.imageLoggingState;
        }
        /// <summary>
        /// 画像ロギング起動状態の設定
        /// </summary>
        /// <param name="intLoggingState">起動有無</param>
        public void setImageLoggingState(int intLoggingState)
        {
            this.imageLoggingState = intLoggingState;
        }
        /// <summary>
        /// 履歴ロギング起動状態の取得
        /// </summary>
        /// <returns>起動有無</returns>
        public int getHistoryLoggingState()
        {
            return this.historyLoggingState;
        }
        /// <summary>
        /// 履歴ロギング起動状態の設定
        /// </summary>
        /// <param name="intLoggingState">起動有無</param>
        public void setHistoryLoggingState(int intLoggingState)
        {
            this.historyLoggingState = intLoggingState;
        }
        /// <summary>
        /// 検査情報の取得
        /// </summary>
        /// <returns>検査情報</returns>
        public string getInspectSettingInfo()
        {
            return this.inspectInfo;
        }
        /// <summary>
        /// 検査情報の設定
        /// </summary>
        /// <param name="strInspectInfo">検査情報</param>
        public void setInspectSettingInfo(string strInspectInfo)
        {
            this.inspectInfo = strInspectInfo;
        }
        /// <summary>
        /// 検査情報の取得
        /// </summary>
        /// <returns>検査番号</returns>
        public int getInspectSettingNo()
        {
            return this.inspectNo;
        }
        /// <summary>
        /// 検査情報の設定
        /// </summary>
        /// <param name="intInspectNo">検査番号</param>
        public void setInspectSettingNo(int intInspectNo)
        {
            this.inspectNo = intInspectNo;
        }
        /// <summary>
        /// システムIDの取得
        /// </summary>
        /// <returns>システムID</returns>
        public int getSystemId()
        {
            return this.systemid;
        }
        /// <summary>
        /// システムIDの設定
        /// </summary>
        /// <param name="sysid">システムID</param>
        public void setSystemId(int sysid)
        {
            this.systemid = sysid;
        }
        /// <summary>
        /// ロギング IPアドレスの取得
        /// </summary>
        /// <returns>ロギングIPアドレス</returns>
        public string getAddress()
        {
            return this.address;
        }
        /// <summary>
        /// ロギング IPアドレスの設定
        /// </summary>
        /// <param name="strAddress">ロギングIPアドレス</param>
        public void setAddress(string strAddress)
        {
            this.address = strAddress;
        }

        

        /// <summary>
        /// 画面制御 ロギング設定情報有無の取得
        /// </summary>
        /// <returns>ロギング設定情報有無</returns>
        public Boolean getloggingSettingInfo()
        {
            return this.loggingSettingInfo;
        }
        /// <summary>
        /// 画面制御 ロギング設定情報有無の設定
        /// </summary>
        /// <param name="isLoggingSettingInfo">ロギング設定情報有無</param>
        public void setloggingSettingInfo(Boolean isLoggingSettingInfo)
        {
            this.loggingSettingInfo = isLoggingSettingInfo;
        }
        /// <summary>
        /// 画面制御 ロギング設定情報有無の更新
        /// </summary>
        /// <param name="isLoggingSettingInfo">ロギング設定情報有無</param>
        public void updateloggingSettingInfo(Boolean isLoggingSettingInfo)
        {
            // Marks the shared settings file dirty only when the flag actually changes. Writing
            // the same value again leaves the dirty flag alone, while setloggingSettingInfo never
            // touches it.
            if (getloggingSettingInfo() != isLoggingSettingInfo)
            {
                VRSettingFile.getInstance().setIsDirty(true);
            }
            setloggingSettingInfo(isLoggingSettingInfo);
        }

        #region 結果ロギング出力ユニットリスト操作
        /// <summary>
        /// 結果ロギング出力ユニットリストへの結果出力ユニットの追加
        /// </summary>
        /// <param name="objResultOutUnit">結果ロギング出力ユニット</param>
        /// <returns>0:成功,-1:失敗("NG")</returns>
        public int addResultOutUnit(ResultOutputUnitModel objResultOutUnit)
        {
            // Returns 0 on success and -1 if List.Add throws; the exception is logged, not
            // rethrown. Duplicates are allowed, and null is accepted as an entry.
            int intRtn = 0;
            try
            {
                listResultOutUnit.Add(objResultOutUnit);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! LoggingModel : addResultOutUnit 例外発生：\n" + e);
                intRtn = -1;
            }
            return intRtn;
        }

        /// <summary>
        /// 結果ロギング出力ユニットリストから結果出力ユニットの取得
        /// </summary>
        /// <param name="intNo">結果ロギング出力ユニットリスト内に格納されているインデックス</param>
        /// <returns>結果ロギング出力ユニット</returns>
        public ResultOutputUnitModel getResultOutUnit(int intNo)
        {
            ResultOutputUnitModel objRtn = null;
            try
            {
                // An empty list returns null without indexing. A negative or too-large index
                // throws ArgumentOutOfRangeException, which the catch logs and turns into a null
                // result. For example, with 2 units, index 2 gives null.
                if (listResultOutUnit.Count > 0 )
                {
                    objRtn = listResultOutUnit[intNo];
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! LoggingModel : getResultOutUnit 例外発生_結果出力ユニットの取得：\n" + e.Message);
            }
            return objRtn;
        }

        /// <summary>
        /// 結果ロギング出力ユニットリストから結果出力ユニットの件数を返します
        /// </summary>
        /// <returns></returns>
        public int getResultOutUnitCount()
        {
            // Count of units from the last getResultHeaderInfo. It is 0 before the first
            // successful header read.
            return listResultOutUnit.Count;
        }
        /// <summary>
        ///  結果ロギング出力ユニットリストをクリアします
        /// </summary>
        public void clearResultOutUnit()
        {
            listResultOutUnit.Clear();
        }
        /// <summary>
        /// 結果ロギング出力ユニットリストからの結果出力ユニットの削除
        /// </summary>
        /// <param name="objResultOutUnit">結果ロギング出力ユニット</param>
        /// <returns>0:成功,-1:失敗("NG")</returns>
        public int removeResultOutUnit(ResultOutputUnitModel objResultOutUnit)
        {
            // List.Remove takes out only the first entry equal to the argument and does nothing if
            // none matches. Either way this returns 0.
            int intRtn = 0;
            try
            {
                listResultOutUnit.Remove(objResultOutUnit);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! LoggingModel : removeResultOutUnit 例外発生：\n" + e);
                intRtn = -1;
            }
            return intRtn;
        }
        #endregion

        #region 結果ロギング系API
        /// <summary>
        /// 結果ロギング_サービスの接続API
        /// </summary>
        /// <param name="sysid"></param>
        /// <returns> 0:成功
        ///           1:ビジー
        ///           8:パラメータ不正
        ///           14:既に結果ロギングサービスに接続しています。
        ///           15:コントローラへの接続に失敗しました（ステータス、操作不能）</returns>
        public VapiStatus connectServiceResultLogging(int sysid)
        {
            // The default status is VAPI_OK. If the state check fails, OK is returned without
            // contacting the service, so callers cannot tell a skipped connect from a successful
            // one.
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;

            // Only connects when the result state equals the RDT_STATE_STOPPING setting. Any other
            // state returns the default OK untouched.
            if (resultLoggingState == VisionRemocon.Properties.Settings.Default.RDT_STATE_STOPPING)
            {
                Logger.writeLogOrDebug("!! LoggingModel : connectServiceResultLogging : connect 結果ロギングサービス接続API呼び出し開始");
                // The service is addressed with the sysid parameter, while the messages below use
                // the instance's systemid field.
                objRtn = VapiCommResultLoggingService.getInstance().connect(sysid);
                Logger.writeLogOrDebug("!! LoggingModel : connectServiceResultLogging : connect 結果ロギングサービス接続API呼び出し終了 : " + objRtn.val +
                                                        " システムID[" + sysid + "]");

                // An already-connected reply is treated like success, so the state still moves to
                // CONNECT and a later startResultLogging can run.
                if ((objRtn == VapiStatus.Status.VAPI_OK) || (objRtn == VapiStatus.Status.VAPIERROR_ALREADY_CONNECT))
                {
                    setResultLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                }
                // On busy, the state goes back to STOPPING, the screen is asked to refresh so
                // controls match the state, and the busy message is shown for this system.
                if (objRtn == VapiStatus.Status.VAPIERROR_BUSY)
                {
                    setResultLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_LOGGING_101(systemid);
                }
                // Bad-parameter and not-operatable replies both reset to STOPPING and show the
                // common result-logging error message. Other statuses leave the state unchanged.
                if ((objRtn == VapiStatus.Status.VAPIERROR_BAD_PARAM) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_OPERATABLE))
                {
                    setResultLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_COMMON_101_RESULT(systemid);
                }
            }
            return objRtn;
        }

        /// <summary>
        /// 結果ロギング_サービスの切断API
        /// </summary>
        /// <param name="sysid"></param>
        /// <returns> 0:成功
        ///           1:ビジー
        ///           8:パラメータ不正
        ///           15:コントローラへの接続に失敗しました（ステータス、操作不能）</returns>
        public VapiStatus disconnectServiceResultLogging(int sysid)
        {
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;

            // Disconnects only from CONNECT. While logging is STARTING this returns OK without
            // disconnecting, so stopResultLogging must run first.
            if (resultLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT)
            {
                Logger.writeLogOrDebug("!! LoggingModel : disconnectServiceResultLogging : disconnect  結果ロギング_サービスの切断API呼び出し開始");
                // Passes false as the second argument, the same as the image and history
                // disconnects.
                objRtn = VapiCommResultLoggingService.getInstance().disconnect(sysid, false);
                Logger.writeLogOrDebug("!! LoggingModel : disconnectServiceResultLogging : disconnect  結果ロギング_サービスの切断API呼び出し終了 : " + objRtn.val + 
                                                           " システムID=[" + systemid + "]");
                // Busy on disconnect still sets the state to STOPPING and shows the stop-error
                // message chosen by GetErrorMsgIdLoggingStop. The model then treats the service as
                // disconnected even though the call did not succeed.
                if (objRtn == VapiStatus.Status.VAPIERROR_BUSY)
                {
                    setResultLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    ControllerManager.getInstance().NotifyScreenChange();

                    msgID = GetErrorMsgIdLoggingStop();
                    msgType = "E";
                    MessageOutputCommon.MessageOut(msgID, msgType);
                }
                // Like busy, these failures leave the state at STOPPING, but they show the common
                // result-logging error instead of the stop-error message.
                if ((objRtn == VapiStatus.Status.VAPIERROR_BAD_PARAM) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_OPERATABLE))
                {
                    setResultLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_COMMON_101_RESULT(systemid);
                }
                // On success the state returns to STOPPING, the state a later
                // connectServiceResultLogging needs.
                if (objRtn == VapiStatus.Status.VAPI_OK)
                {
                    setResultLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                }
            }
            return objRtn;
        }
        /// <summary>
        /// Static, so it can be shared by all three logging kinds. It returns the default
        /// stop-error message ID unless the program definitions report a logging title change, in
        /// which case the alternative ID is used.
        /// </summary>
        public static string GetErrorMsgIdLoggingStop()
        {
            string strMsgID = "MSG_LOGGING_105";
            if (Program.GetDefs().IsLoggingTitleChange())
            {
                strMsgID = "MSG_LOGGING_STOP_ERROR_WI";
            }
            return strMsgID;
        }

        /// <summary>
        /// 結果ロギング開始API
        /// </summary>
        /// <returns>0:kOK         1:kビジー  8:kパラメータ不正  14:既に開始しています。  15:動作環境エラー  
        ///          16:疑似ロギング実行中のため、ロギングを実行できません   
        ///          17:オフライン疑似ロギング実行中のため、ロギングを実行できません   </returns>
        public VapiStatus startResultLogging()
        {
            //ＪＰｅｇ取得有無 isJpeg
            Boolean isJpeg = true;
            // The two flags are passed as the third and fourth startLog arguments: true and false.
            Boolean isFormImage = false;
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;

            // Starts only from CONNECT. From STOPPING or STARTING it returns OK without calling
            // the service.
            if (resultLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT)
            {
                // Reloads the log root on every start and overwrites the field. A null root would
                // throw at EndsWith, and no try block here catches it.
                rootDirectory = VRSettingFile.getInstance().getLogReservRootDirectory();
                string strFileName = rootDirectory;
                //末尾が”\“の場合には削除
                if (rootDirectory.EndsWith("\\"))
                {
                    // Removes one trailing backslash so that the separator added below is not
                    // doubled. For example, "C:\Logs\" with address A becomes "C:\Logs" + "\" +
                    // "A" = "C:\Logs\A". "C:\Logs" without the slash gives the same result.
                    strFileName = rootDirectory.Remove(rootDirectory.Length - 1);
                }
                VapiCommResultLoggingService objService = VapiCommResultLoggingService.getInstance();
                Logger.writeLogOrDebug("!! LoggingModel : startResultLogging : startLog 結果ロギング開始API呼び出し開始");
                // The start call uses the systemid field, not a parameter, so the instance must
                // have been built or set with the correct ID.
                objRtn = objService.startLog(systemid, strFileName + @"\" + address, isJpeg, isFormImage);
                Logger.writeLogOrDebug("!! LoggingModel : startResultLogging : startLog 結果ロギング開始API呼び出し終了 : " + objRtn.val + " システムID=[" + systemid + "]");

                // Busy keeps the state at CONNECT, asks ControllerManager to disconnect the log
                // service for this system, refreshes the screen, and shows the busy message.
                if (objRtn == VapiStatus.Status.VAPIERROR_BUSY)
                {
                    //再接続
                    setResultLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                    ControllerManager.getInstance().disconnectServiceLog(systemid);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_LOGGING_101(systemid);
                }
                // A not-connected reply is also handled here. These failures keep CONNECT but
                // disconnect the controller service rather than the log service, then show the
                // common result error.
                if ((objRtn == VapiStatus.Status.VAPIERROR_BAD_PARAM) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_OPERATABLE) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_CONNECT))
                {
                    setResultLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                    ControllerManager.getInstance().disconnectServiceController(systemid);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_COMMON_101_RESULT(systemid);
                }
                // Only a clean OK moves the state to STARTING, which enables stop, header and data
                // calls. Other statuses, such as an already-started reply, are returned without
                // changing the state.
                if (objRtn == VapiStatus.Status.VAPI_OK)
                {
                    setResultLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STARTING);
                }
            }
            return objRtn;
        }

        /// <summary>
        /// 結果ロギング停止API
        /// </summary>
        /// <returns>0:OK 1:ビジー
        ///          8:パラメータ不正
        ///          14:開始されていません。 </returns>
        public VapiStatus stopResultLogging()
        {
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;

            // Calls stopLog only while STARTING. In any other state the else branch returns
            // VAPIERROR_NOT_START without contacting the service, unlike start, connect and
            // disconnect, which return OK when skipped.
            if (resultLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STARTING)
            {
                VapiCommResultLoggingService objService = VapiCommResultLoggingService.getInstance();

                Logger.writeLogOrDebug("!! LoggingModel : stopResultLogging : stopLog  結果ロギング停止API呼び出し開始");
                objRtn = objService.stopLog(systemid);
                Logger.writeLogOrDebug("!! LoggingModel : stopResultLogging : stopLog  結果ロギング停止API呼び出し終了 : " + objRtn.val + 
                                                        " システムID=[" + systemid + "]");

                // Busy on stop drops the state back to CONNECT, disconnects the log service
                // through ControllerManager, and shows the stop-error message selected by
                // GetErrorMsgIdLoggingStop.
                if (objRtn == VapiStatus.Status.VAPIERROR_BUSY)
                {
                    setResultLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                    ControllerManager.getInstance().disconnectServiceLog(systemid);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //失敗時メッセージ変更
                    msgID = GetErrorMsgIdLoggingStop();
                    msgType = "E";
                    MessageOutputCommon.MessageOut(msgID, msgType);
                }
                // Bad-parameter and not-operatable replies also return to CONNECT, but they
                // disconnect the controller service and show the common result error.
                if ((objRtn == VapiStatus.Status.VAPIERROR_BAD_PARAM) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_OPERATABLE))
                {
                    setResultLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                    ControllerManager.getInstance().disconnectServiceController(systemid);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_COMMON_101_RESULT(systemid);
                }
                // A not-started reply is treated like success. The state returns to CONNECT, so
                // the model follows the service when logging has already stopped on the controller
                // side.
                if ((objRtn == VapiStatus.Status.VAPI_OK) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_START))
                {
                    setResultLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                }
            }
            else
            {
                //現在のログ状態が設定完了ではない場合
                objRtn.val = VapiStatus.Status.VAPIERROR_NOT_START;
            }
            return objRtn;
        }

        /// <summary>
        /// 結果ヘッダー情報の取得API
        /// </summary>
        /// <param name="pHeader"></param>
        /// <returns>	0  ： kOK
        ///             1  ： kビジー
        ///             8  ： kパラメータ不正
        ///             14 ： 未開始 </returns>
        public VapiStatus getResultHeaderInfo(out VapiResultLogHeader pHeader)
        {
            // pHeader is set to null first so that it is null whenever the state check fails.
            // Callers must test pHeader as well as the status.
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;
            //結果ヘッダー情報
            pHeader = null;

            try
            {
                // Reads the header only while result logging is STARTING. Otherwise the status is
                // OK, pHeader is null, and the unit list keeps its old contents.
                if (resultLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STARTING)
                {
                    VapiCommResultLoggingService objService = VapiCommResultLoggingService.getInstance();
                    Logger.writeLogOrDebug("!! LoggingModel : getResultHeaderInfo : getHeaderInfo  結果ヘッダー情報の取得API呼び出し開始");
                    // The service fills pHeader through ref. Nothing after this is read unless the
                    // status is OK.
                    objRtn = objService.getHeaderInfo(systemid, ref pHeader);
                    Logger.writeLogOrDebug("!! LoggingModel : getResultHeaderInfo : getHeaderInfo  結果ヘッダー情報の取得API呼び出し終了 : ステータス=[" + objRtn.val + "]");
                    if (objRtn == VapiStatus.Status.VAPI_OK)
                    {
                        string drivePath = "";
                        // Maps the header's memory-card device ID to the DRIVE1 or DRIVE2 setting
                        // text. Any other device ID leaves drivePath empty, so the info string
                        // then starts with "-".
                        if (pHeader.settingId.deviceId == VapiMemoryCardDriveId.VAPI_DEVICE_ID_DRIVE1)
                        {
                            drivePath = VisionRemocon.Properties.Settings.Default.DRIVE1;
                        }
                        else if (pHeader.settingId.deviceId == VapiMemoryCardDriveId.VAPI_DEVICE_ID_DRIVE2)
                        {
                            drivePath = VisionRemocon.Properties.Settings.Default.DRIVE2;
                        }
                        inspectInfo = "";
                        // The setting number is zero-padded to three digits. For example, drive
                        // text D, setting 7 and name N give "D-007, N".
                        setInspectSettingInfo(drivePath + "-" + string.Format("{0:000}", pHeader.settingId.settingNumber) + ", " + pHeader.settingName);
                        // This is the only place inspectNo is updated. The image header path does
                        // not set it.
                        setInspectSettingNo(pHeader.settingId.settingNumber);
                        //以下はユニットの数分ループ
                        clearResultOutUnit();
                        // The list was cleared just above, so after this loop it holds exactly
                        // pHeader.unitNum units in header order. Stale units from an earlier start
                        // are gone even if the new header has fewer.
                        for (int i = 0; i < pHeader.unitNum; i++)
                        {
                            ResultOutputUnitModel objResultOutUnit = new ResultOutputUnitModel();

                            // Empties the new unit's header-name, array and type lists before they
                            // are filled item by item below.
                            objResultOutUnit.clearListHeaderName();
                            objResultOutUnit.clearArrayList();
                            objResultOutUnit.clearTypeList();
                            //ユニット番号
                            objResultOutUnit.setUnitNo(pHeader.unitInfo[i].unitNo);
                            //ユニット名
                            objResultOutUnit.setUnitName(pHeader.unitInfo[i].unitName);
                            //ログファイル名
                            objResultOutUnit.setLogFileName(pHeader.unitInfo[i].fileName);

                            // Each item adds one header label and one entry to each of two pair
                            // lists: {arrayNum, type} to the type list and {arrayNum, dimension}
                            // to the array list. Entry k of each list therefore belongs to item k.
                            // setItemNum stores the same item count on every pass.
                            VapiResultLogUnitInfo objVapiResult = pHeader.unitInfo[i];
                            for (int k = 0; k < objVapiResult.itemNum; k++)
                            {
                                objResultOutUnit.setHeaderName(objVapiResult.itemInfo[k].label);
                                objResultOutUnit.setItemNum(pHeader.unitInfo[i].itemNum);
                                objResultOutUnit.setTypeList(new int[] { pHeader.unitInfo[i].itemInfo[k].arrayNum, pHeader.unitInfo[i].itemInfo[k].type });//画面制御
                                objResultOutUnit.setArrayList(new int[] { pHeader.unitInfo[i].itemInfo[k].arrayNum, pHeader.unitInfo[i].itemInfo[k].dimension });//画面制御

                            }
                            // The add result is ignored. An exception from List.Add would only be
                            // logged inside addResultOutUnit.
                            addResultOutUnit(objResultOutUnit);
                        }//for(ユニット数)
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception during the rebuild, such as a unitInfo array shorter than unitNum,
                // is logged and pHeader is reset to null. The status already received from the
                // service is still returned, and the unit list may be only partly rebuilt.
                Logger.writeLogOrDebug("!! LoggingModel : getResultHeaderInfo 例外発生：\n" + e);
                pHeader = null;
            }
            return objRtn;
        }

        /// <summary>
        /// 取得対象データ設定API
        /// </summary>
        /// <param name="intUnitNo">ユニット番号</param>
        /// <returns>	0  ： kOK
        ///             1  ： kビジー
        ///             8  ： kパラメータ不正
        ///             10 ： 取得対象データメモリ不足エラー   </returns>
        public VapiStatus setGetData(int intUnitNo)
        {
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;

            // Active only while result logging is STARTING. Otherwise OK is returned and no unit
            // is selected on the service.
            if (resultLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STARTING)
            {
                VapiCommResultLoggingService objService = VapiCommResultLoggingService.getInstance();
                Logger.writeLogOrDebug("!! LoggingModel : setGetData : setResultData  ★★取得対象データ設定API呼び出し開始★★");
                // Passes this instance's system ID together with the unit number of the result
                // unit to read.
                objRtn = objService.setResultData(systemid, intUnitNo);
                Logger.writeLogOrDebug("!! LoggingModel : setGetData : setResultData  ★★取得対象データ設定API呼び出し終了★★ : " + objRtn.val + 
                                                        ",システムID=" + systemid + 
                                                        " ユニット番号=" + intUnitNo);

            }
            return objRtn;
        }

        /// <summary>
        /// 結果データ取得（文字列）
        /// </summary>
        /// <param name="outStr">結果データの文字列</param>
        /// <param name="itemIdx">項目の順番（kフレーム番号の場合は1、kOK/NG判定結果の場合は2が返る。</param>
        /// <param name="arrayIdx">配列指定の場合は配列の順番が返る。</param>
        /// <param name="memberIdx">配列の場合、memberIdx = 0、複合型の場合はkXlocation＝1、kYlocation＝2とする、配列かつ複合型の場合は順番どおりになる。</param>
        /// <returns>	0  ： kOK
        ///             1  ： kビジー
        ///             8  ： kパラメータ不正
        ///             10 ： 取得対象データメモリ不足エラー   
        ///             14 ： 未開始 
        ///             15 ： 動作環境エラー     </returns>
        public VapiStatus getStringResultData(out string outStr, int itemIdx, int arrayIdx, int memberIdx)
        {
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;
            // outStr starts empty, so a skipped or failed call yields "" rather than an unassigned
            // value.
            outStr = "";
            if (resultLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STARTING)
            {
                VapiCommResultLoggingService objService = VapiCommResultLoggingService.getInstance();
                Logger.writeLogOrDebug("!! LoggingModel : getStringResultData : getResultTextData ★★結果データ取得（文字列)API呼び出し開始★★");
                // Unlike the other service calls, this one takes no system ID: the data is chosen
                // only by item, array and member indices.
                objRtn = objService.getResultTextData(ref outStr, itemIdx, arrayIdx, memberIdx);
                Logger.writeLogOrDebug("!! LoggingModel : getStringResultData : getResultTextData  ★★結果データ取得（文字列)API呼び出し終了★★ : " + objRtn.val );
            }
            return objRtn;
        }

        #endregion

        #region 記録画像ロギング起動設定リスト操作

        /// <summary>
        /// 画像ロギング起動設定リストへの画像出力ユニットの追加
        /// </summary>
        /// <param name="objImageOutUnit">画像ロギング起動設定</param>
        /// <returns>0:成功,-1:失敗("NG")</returns>
        public int addImageOutUnit(ImageOutputUnitModel objImageOutUnit)
        {
            // Returns 0 on success and -1 if List.Add throws. Duplicate units are not rejected.
            int intRtn = 0;
            try
            {
                listImageOutUnit.Add(objImageOutUnit);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! LoggingModel : addImageOutUnit 例外発生：\n" + e);
                intRtn = -1;
            }
            return intRtn;
        }

        /// <summary>
        /// 画像ロギング起動設定リストから画像出力ユニットの取得
        /// </summary>
        /// <param name="intUnitNo">ユニット番号</param>
        /// <returns>画像出力ユニット</returns>
        public ImageOutputUnitModel getImageOutUnitObj(int intUnitNo)
        {
            // Finds a unit by its unit number, not by position, and returns the first match. It
            // returns null if the list is empty or no unit has that number.
            ImageOutputUnitModel objRtn = null;
            try
            {
                if (listImageOutUnit.Count > 0)
                {
                    foreach (var mem in listImageOutUnit)
                    {
                        if (mem.getUnitNo() == intUnitNo)
                        {
                            objRtn = mem;
                            break;
                        }                     
                    }
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! LoggingModel : getImageOutUnitObj 例外発生：\n" + e);
            }
            return objRtn;
        }

        /// <summary>
        /// 画像ロギング起動設定リストから画像出力ユニットの取得
        /// </summary>
        /// <param name="intNo">画像ロギング起動設定リスト内に格納されているインデックス</param>
        /// <returns>画像出力ユニット</returns>
        public ImageOutputUnitModel getImageOutUnit(int intNo)
        {
            ImageOutputUnitModel objRtn = null;
            try
            {
                // The bounds check means an index equal to or above the count returns null without
                // throwing. A negative index still throws inside the try and comes back as null
                // after being logged.
                if ((listImageOutUnit.Count > 0) && (listImageOutUnit.Count>intNo) )
                {
                    objRtn = listImageOutUnit[intNo];
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! LoggingModel : getImageOutUnit 例外発生：\n" + e);
            }
            return objRtn;
        }

        /// <summary>
        /// 画像ロギング起動設定リストから画像出力ユニットの件数を返します
        /// </summary>
        /// <returns></returns>
        public int getImageOutUnitCount()
        {
            return listImageOutUnit.Count;
        }

        /// <summary>
        /// 画像ロギング起動リストリストを返します
        /// </summary>
        /// <returns></returns>
        public List<ImageOutputUnitModel> getImageOutUnitList()
        {
            // Returns the live list rather than a copy, so callers that change it change this
            // model's unit list directly.
            return listImageOutUnit;
        }

        /// <summary>
        ///  画像ロギング起動設定リストをクリアします
        /// </summary>
        public void clearImageOutUnit()
        {
            listImageOutUnit.Clear();
        }

        /// <summary>
        /// 画像ロギング起動設定リストからの画像出力ユニットの削除
        /// </summary>
        /// <param name="objImageOutUnit">画像ロギング起動設定</param>
        /// <returns>0:成功,-1:失敗("NG")</returns>
        public int removeImageOutUnit(ImageOutputUnitModel objImageOutUnit)
        {
            int intRtn = 0;
            try
            {
                // Removes only the first matching entry. A missing unit is not an error, and 0 is
                // still returned.
                listImageOutUnit.Remove(objImageOutUnit);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! LoggingModel : removeImageOutUnit 例外発生：\n" + e);
                intRtn = -1;
            }
            return intRtn;
        } 
        #endregion

        #region 画像ロギング系API
        /// <summary>
        /// API画像ロギング_サービスの接続
        /// </summary>
        /// <param name="sysid"></param>
        /// <returns>0 成功
        ///          1 ビジー
        ///          8  パラメータ不正
        ///          14 結果ロギングサービスに接続済み
        ///          15 コントローラへの接続に失敗しました（ステータス、操作不能）</returns>
        public VapiStatus connectServiceImageLogging(int sysid)
        {
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;

            // Connects only from the LOGGING_STATE_STOPPING setting. In any other state OK is
            // returned and the service is not called.
            if (imageLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING)
            {
                Logger.writeLogOrDebug("!! LoggingModel : connectServiceImageLogging : connect 画像ロギング_サービス接続API呼び出し開始");
                objRtn = VapiCommImageLoggingService.getInstance().connect(sysid);
                Logger.writeLogOrDebug("!! LoggingModel : connectServiceImageLogging : connect 画像ロギング_サービス接続API呼び出し終了 : " + objRtn.val +
                                                        " システムID=[" + sysid + "]");

                // Busy keeps the state at STOPPING, refreshes the screen and shows the busy
                // message for this system.
                if (objRtn == VapiStatus.Status.VAPIERROR_BUSY)
                {
                    setImageLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_LOGGING_101(systemid);
                }
                
                // These failures show the image-specific common error message rather than the
                // result one.
                if ((objRtn == VapiStatus.Status.VAPIERROR_BAD_PARAM) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_OPERATABLE))
                {
                    setImageLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_COMMON_101_IMAGE(systemid);
                }
                // OK and already-connected both move the image state to CONNECT. This check comes
                // last, after the failure branches, unlike the result connect.
                if ((objRtn == VapiStatus.Status.VAPI_OK) || (objRtn == VapiStatus.Status.VAPIERROR_ALREADY_CONNECT))
                {
                    setImageLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                }
            }
            return objRtn;
        }

        /// <summary>
        /// 画像ロギング_サービスの切断API
        /// </summary>
        /// <param name="sysid"></param>
        /// <returns>0 成功
        ///          1 ビジー
        ///          8  パラメータ不正
        ///          15 コントローラへの接続に失敗しました（ステータス、操作不能） </returns>
        public VapiStatus disconnectServiceImageLogging(int sysid)
        {
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;

            // Disconnects only from CONNECT. While image logging is STARTING the call returns OK
            // without touching the service.
            if (imageLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT)
            {
                Logger.writeLogOrDebug("!! LoggingModel : disconnectServiceImageLogging : disconnect 画像ロギング_サービス切断API呼び出し開始");
                objRtn = VapiCommImageLoggingService.getInstance().disconnect(sysid, false);
                Logger.writeLogOrDebug("!! LoggingModel : disconnectServiceImageLogging : disconnect 画像ロギング_サービス切断API呼び出し終了 : " + objRtn.val + 
                                                        " システムID=[" + sysid + "]");

                // Busy sets the state to STOPPING anyway and shows the stop-error message from
                // GetErrorMsgIdLoggingStop.
                if (objRtn == VapiStatus.Status.VAPIERROR_BUSY)
                {
                    setImageLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    ControllerManager.getInstance().NotifyScreenChange();

                    msgID = GetErrorMsgIdLoggingStop();
                    msgType = "E";
                    MessageOutputCommon.MessageOut(msgID, msgType);

                }
                if ((objRtn == VapiStatus.Status.VAPIERROR_BAD_PARAM) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_OPERATABLE))
                {
                    setImageLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_COMMON_101_IMAGE(systemid);
                }
                // Success also returns the state to STOPPING, where connectServiceImageLogging can
                // run again.
                if (objRtn == VapiStatus.Status.VAPI_OK)
                {
                    setImageLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                }
            }
            
            return objRtn;
        }

        /// <summary>
        /// 画像ロギング開始API
        /// </summary>
        /// <returns>0:kOK       1:kビジー    8:kパラメータ不正    14:既に開始しています。   15:コントローラへの接続に失敗しました（ステータス、操作不能）    
        ///        16:疑似ロギング実行中のため、ロギングを実行できません      17:オフライン疑似ロギング実行中のため、ロギングを実行できません </returns>
        public VapiStatus startImageLogging()
        {
            //ＪＰｅｇ取得有無 iFormJudge
            Boolean iFormJudge = true;

            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;

            if (imageLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT)
            {

                // The root directory is reloaded and its trailing backslash trimmed exactly as in
                // startResultLogging, so all three logging kinds write under the same root plus
                // address.
                rootDirectory = VRSettingFile.getInstance().getLogReservRootDirectory();

                string strFileName = rootDirectory;

                //末尾が”\“の場合には削除
                if (rootDirectory.EndsWith("\\"))
                {
                    strFileName = rootDirectory.Remove(rootDirectory.Length - 1);
                }


                VapiCommImageLoggingService objService = VapiCommImageLoggingService.getInstance();
                Logger.writeLogOrDebug("!! LoggingModel : startImageLogging : startLog 画像ロギング開始API呼び出し開始");
                // Output path example: root "C:\Logs" and address A give "C:\Logs\A". The call
                // uses the systemid field.
                objRtn = objService.startLog(systemid, strFileName + @"\" + address, iFormJudge);
                Logger.writeLogOrDebug("!! LoggingModel : startImageLogging : startLog 画像ロギング開始API呼び出し終了 : " + objRtn.val +
                                                        " システムID=[" + systemid + "]");

                // Busy keeps the state at CONNECT, disconnects the log service through
                // ControllerManager, refreshes the screen and shows the busy message.
                if (objRtn == VapiStatus.Status.VAPIERROR_BUSY)
                {
                    //一度接続をやり直し
                    setImageLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                    ControllerManager.getInstance().disconnectServiceLog(systemid);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_LOGGING_101(systemid);

                }
                // In the image path these failures, including not-connected, disconnect the log
                // service rather than the controller service, which is unlike result and history
                // starts. They then show the image common error.
                if ((objRtn == VapiStatus.Status.VAPIERROR_BAD_PARAM) ||
                    (objRtn == VapiStatus.Status.VAPIERROR_NOT_OPERATABLE) ||
                    (objRtn == VapiStatus.Status.VAPIERROR_NOT_CONNECT))
                {
                    setImageLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                    ControllerManager.getInstance().disconnectServiceLog(systemid);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_COMMON_101_IMAGE(systemid);
                }
                // Only OK moves the state to STARTING, which enables stop, header and save-path
                // calls.
                if (objRtn == VapiStatus.Status.VAPI_OK)
                {
                    setImageLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STARTING);
                }
            }
            return objRtn;
        }

        /// <summary>
        /// 画像ロギング停止API
        /// </summary>
        /// <returns>VapiStatus :0:OK  1:ビジー  8:kパラメータ不正  14:開始されていません</returns>
        public VapiStatus stopImageLogging()
        {
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;

            // When image logging is not STARTING, the else branch returns VAPIERROR_NOT_START
            // without calling stopLog.
            if (imageLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STARTING)
            {
                VapiCommImageLoggingService objService = VapiCommImageLoggingService.getInstance();
                Logger.writeLogOrDebug("!! LoggingModel : stopImageLogging : stopLog 画像ロギング停止API呼び出し開始");
                objRtn = objService.stopLog(systemid);
                Logger.writeLogOrDebug("!! LoggingModel : stopImageLogging : stopLog 画像ロギング停止API呼び出し終了 : " + objRtn.val +   
                                                        " システムID=[" + systemid + "]");

                // Busy on stop returns the state to CONNECT, disconnects the log service and shows
                // the stop-error message.
                if (objRtn == VapiStatus.Status.VAPIERROR_BUSY)
                {
                    setImageLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                    ControllerManager.getInstance().disconnectServiceLog(systemid);
                    ControllerManager.getInstance().NotifyScreenChange();

                    msgID = GetErrorMsgIdLoggingStop();
                    msgType = "E";
                    MessageOutputCommon.MessageOut(msgID, msgType);
                }
                // In the image path these failures also disconnect the log service, not the
                // controller service, and show the image common error.
                if ((objRtn == VapiStatus.Status.VAPIERROR_BAD_PARAM) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_OPERATABLE))
                {
                    setImageLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                    ControllerManager.getInstance().disconnectServiceLog(systemid);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_COMMON_101_IMAGE(systemid);

                }
                // A not-started reply counts as stopped, so the state returns to CONNECT either
                // way.
                if ((objRtn == VapiStatus.Status.VAPI_OK) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_START))
                {
                    setImageLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);

                }
            }
            else
            {
                objRtn.val = VapiStatus.Status.VAPIERROR_NOT_START;
            }
            return objRtn;
        }

        /// <summary>
        /// 画像ヘッダー情報の取得API
        /// </summary>
        /// <param name="pHeader"></param>
        /// <returns>VapiStatus </returns>
        public VapiStatus getImageHeaderInfo(out VapiImageLogHeader pHeader)
        {
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;
            // These locals carry values from the header into each new unit, and each is
            // overwritten on every loop pass.
            int iUnitNum = 0;
            string strUnitName = "";
            int iUnitNo = 0;
            string strUnitFileName = "";

            //画像ヘッダー情報
            pHeader = null;

            // Reads the header only while image logging is STARTING. Otherwise pHeader stays null,
            // the status is OK, and the unit list is left as it was.
            if (imageLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STARTING)
            {
                VapiCommImageLoggingService objService = VapiCommImageLoggingService.getInstance();
                Logger.writeLogOrDebug("!! LoggingModel : getImageHeaderInfo : getHeaderInfo 画像ヘッダー情報の取得API呼び出し開始");
                // There is no try block here, unlike getResultHeaderInfo, so exceptions raised
                // while reading the header reach the caller.
                objRtn = objService.getHeaderInfo(systemid, ref pHeader);
                Logger.writeLogOrDebug("!! LoggingModel : getImageHeaderInfo : getHeaderInfo 画像ヘッダー情報の取得API呼び出し終了 : ステータス= " + objRtn.val +
                                                        ",システムID=[" + systemid +"] " );

                if (objRtn == VapiStatus.Status.VAPI_OK)
                {
                    string drivePath = "";
                    // The same device-ID-to-drive mapping as for results. An unknown ID leaves the
                    // drive text empty.
                    if (pHeader.settingId.deviceId == VapiMemoryCardDriveId.VAPI_DEVICE_ID_DRIVE1)
                    {
                        drivePath = VisionRemocon.Properties.Settings.Default.DRIVE1;
                    }
                    else if (pHeader.settingId.deviceId == VapiMemoryCardDriveId.VAPI_DEVICE_ID_DRIVE2)
                    {
                        drivePath = VisionRemocon.Properties.Settings.Default.DRIVE2;
                    }
                    inspectInfo = "";
                    // This produces the same "drive-NNN, name" text as the result path. The
                    // inspection number itself is not stored here.
                    setInspectSettingInfo(drivePath + "-" + string.Format("{0:000}", pHeader.settingId.settingNumber ) + ", " + pHeader.settingName );

                    // Clearing first means the list mirrors this header only. After the loop it
                    // holds pHeader.unitNum units in header order.
                    clearImageOutUnit();

                    // Each pass makes one more service call, because getImageReserveFile is called
                    // per unit. A header with n units therefore costs n save-path requests.
                    for (int i = 0; i < pHeader.unitNum; i++) 
                    {
                        //画像アウト取得
                        iUnitNum = pHeader.unitNum;
                        //ユニット名
                        strUnitName = pHeader.unitNo[i].unitName;
                        //ユニット番号
                        iUnitNo = pHeader.unitNo[i].unitNo;
                        //ログファイル名
                        strUnitFileName = getImageReserveFile(pHeader.unitNo[i].unitNo);

                        ImageOutputUnitModel objImageOutUnit = new ImageOutputUnitModel();
                        // Item number is set to the total unit count of the header, not to a
                        // per-unit value. With 3 units, each unit gets 3.
                        objImageOutUnit.setItemNum(iUnitNum);
                        objImageOutUnit.setUnitName(strUnitName);
                        objImageOutUnit.setUnitNo(iUnitNo);
                        // An empty save path leaves the unit's log file name as
                        // ImageOutputUnitModel set it. getImageReserveFilePath can fill it in
                        // later.
                        if (strUnitFileName.Length > 0)
                        {
                            objImageOutUnit.setLogFileName(strUnitFileName);
                        }

                        addImageOutUnit(objImageOutUnit);
                    }//for(ユニット数)
                }
            }
            return objRtn;
        }

        /// <summary>
        /// 画像保存先ファイルパスの取得API
        /// </summary>
        /// <param name="unitNo"></param>
        /// <returns>string </returns>
        public string getImageReserveFile(int unitNo)
        {
            // The status from getSaveFilePath is only logged. Failure shows up to the caller only
            // as an empty string.
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;
            string strImagePreFilePath = "";

            // Outside the STARTING image state the service is not called and "" is returned.
            if (imageLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STARTING)
            {
                VapiCommImageLoggingService objService = VapiCommImageLoggingService.getInstance();
                Logger.writeLogOrDebug("!! LoggingModel : getImageReserveFile : getSaveFilePath 画像保存先ファイル取得API呼び出し開始");
                // The service writes the path into the ref string. For unit number u it returns
                // the save file path the controller uses for that unit.
                objRtn = objService.getSaveFilePath(systemid, unitNo, ref strImagePreFilePath);
                Logger.writeLogOrDebug("!! LoggingModel : getImageReserveFile : getSaveFilePath 画像保存先ファイル取得API呼び出し終了 : " + objRtn.val);
            }

            //画像保存先ファイルパス
            return strImagePreFilePath;

        }

        /// <summary>
        /// 画像保存先ファイルパスの取得API
        /// </summary>
        /// <param name="intNo"></param>
        /// <param name="bForce"></param>
        /// <returns>VapiStatus </returns>
        public VapiStatus getImageReserveFilePath(int intNo, Boolean bForce)
        {
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;
            string strImagePreFilePath = "";

            // The loop bounds are half-open: [startNo, endNo).
            int startNo = 0;
            int endNo   = 0;

            // -1 selects every unit. With 3 units the loop covers positions 0, 1 and 2.
            if (-1 == intNo)
            {
                startNo = 0;
                endNo   = getImageOutUnitCount();
            }
            else if( (0<=intNo) && (intNo<=getImageOutUnitCount()) )
            {
                // A single position n covers just [n, n+1). The check above accepts n equal to the
                // count. For example, with 3 units n = 3 passes, getImageOutUnit(3) returns null,
                // nothing is changed, and OK is returned.
                startNo =        intNo ;
                endNo   = intNo +1     ;
            }
            else
            {
                // Values below -1, or above the unit count, return VAPIERROR_OUT_OF_RANGE and
                // touch no unit. For example, with 3 units, 4 is out of range.
                objRtn.val = VapiStatus.Status.VAPIERROR_OUT_OF_RANGE;
            }


            if (objRtn.Equals(VapiStatus.Status.VAPI_OK))
            {
                ImageOutputUnitModel objImageOutUnit = null;
                strImagePreFilePath = "";
                int iUnitNo = 0;

                for (int i = startNo; i < endNo; i++)
                {
                    objImageOutUnit = getImageOutUnit(i);
                    if (objImageOutUnit != null)
                    {
                        // Only units with an empty log file name are refreshed, unless bForce is
                        // true. A forced call while image logging is not STARTING writes "" over
                        // existing names, because getImageReserveFile then returns an empty
                        // string.
                        if ((objImageOutUnit.getLogFileName() == "") || (bForce))
                        {
                            iUnitNo = objImageOutUnit.getUnitNo();
                            strImagePreFilePath = getImageReserveFile(iUnitNo);
                            // Each selected unit is updated in place, and its model object stays
                            // in the list. The per-unit service status is not returned, so the
                            // result is OK whenever the range check passes.
                            objImageOutUnit.setLogFileName(strImagePreFilePath);
                        }
                    }
                }
            }
            return objRtn;

        }
        #endregion
      
        #region 履歴ロギング系API
        /// <summary>
        /// 履歴ロギング_サービスの接続API
        /// </summary>
        /// <param name="sysid"></param>
        /// <returns> 0:成功
        ///           1:ビジー
        ///           8:パラメータ不正
        ///           14:既に履歴ロギングサービスに接続しています。
        ///           15:コントローラへの接続に失敗しました（ステータス、操作不能）</returns>
        public VapiStatus connectServiceHistoryLogging(int sysid)
        {
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;

            // Like the result connect, this only proceeds when the history state equals the
            // RDT_STATE_STOPPING setting. Otherwise OK is returned with no service call.
            if (historyLoggingState == VisionRemocon.Properties.Settings.Default.RDT_STATE_STOPPING)
            {
                Logger.writeLogOrDebug("!! LoggingModel : connectServiceHistoryLogging : connect 履歴ロギングサービス接続API呼び出し開始");
                objRtn = VapiCommHistoryLoggingService.getInstance().connect(sysid);
                Logger.writeLogOrDebug("!! LoggingModel : connectServiceHistoryLogging : connect 履歴ロギングサービス接続API呼び出し終了 : " + objRtn.val +
                                                        " システムID[" + sysid + "]");

                // OK and already-connected both move history logging to CONNECT, which
                // startHistoryLogging requires.
                if ((objRtn == VapiStatus.Status.VAPI_OK) || (objRtn == VapiStatus.Status.VAPIERROR_ALREADY_CONNECT))
                {
                    setHistoryLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                }

                // Busy keeps STOPPING, refreshes the screen and shows the busy message.
                // Bad-parameter and not-operatable replies below show the history common error
                // instead.
                if (objRtn == VapiStatus.Status.VAPIERROR_BUSY)
                {
                    setHistoryLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_LOGGING_101(systemid);
                }

                if ((objRtn == VapiStatus.Status.VAPIERROR_BAD_PARAM) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_OPERATABLE))
                {
                    setHistoryLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_COMMON_101_HISTORY(systemid);                 
                }
            }
            return objRtn;
        }

        /// <summary>
        /// 履歴ロギング_サービスの切断API
        /// </summary>
        /// <param name="sysid"></param>
        /// <returns> 0:成功
        ///           1:ビジー
        ///           8:パラメータ不正
        ///           15:コントローラへの接続に失敗しました（ステータス、操作不能）</returns>
        public VapiStatus disconnectServiceHistoryLogging(int sysid)
        {
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;

            // Disconnects only from CONNECT. A STARTING history log must be stopped first, or this
            // returns OK and does nothing.
            if (historyLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT)
            {
                Logger.writeLogOrDebug("!! LoggingModel : disconnectServiceHistoryLogging : disconnect 履歴ロギング_サービス切断API呼び出し開始");
                objRtn = VapiCommHistoryLoggingService.getInstance().disconnect(sysid, false);
                Logger.writeLogOrDebug("!! LoggingModel : disconnectServiceHistoryLogging : disconnect 履歴ロギング_サービス切断API呼び出し終了 : " + objRtn.val +
                                                           " システムID=[" + sysid + "]");
                // Busy on disconnect still marks the state STOPPING and shows the stop-error
                // message from GetErrorMsgIdLoggingStop.
                if (objRtn == VapiStatus.Status.VAPIERROR_BUSY)
                {
                    setHistoryLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    ControllerManager.getInstance().NotifyScreenChange();

                    msgID = GetErrorMsgIdLoggingStop();
                    msgType = "E";
                    MessageOutputCommon.MessageOut(msgID, msgType);
                }
                if ((objRtn == VapiStatus.Status.VAPIERROR_BAD_PARAM) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_OPERATABLE))
                {
                    setHistoryLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_COMMON_101_HISTORY(systemid); 
                }
                // A clean disconnect returns the state to STOPPING.
                if (objRtn == VapiStatus.Status.VAPI_OK)
                {
                    setHistoryLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STOPPING);
                }
            }
            return objRtn;
        }

        /// <summary>
        /// 履歴ロギング開始API
        /// </summary>
        /// <returns>0:OK            1:kビジー  8:kパラメータ不正  14:既に開始しています。  15:動作環境エラー  
        ///          16:疑似ロギング実行中のため、ロギングを実行できません   
        ///          17:オフライン疑似ロギング実行中のため、ロギングを実行できません   </returns>
        public VapiStatus startHistoryLogging()
        {
            //ＪＰｅｇ取得有無 isJpeg
            Boolean isJpeg = true;
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;

            if (historyLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT)
            {
                // Reloads the settings file's log root on every start and strips one trailing
                // backslash before the address folder is appended.
                rootDirectory = VRSettingFile.getInstance().getLogReservRootDirectory();
                string strFileName = rootDirectory;
                //末尾が”\“の場合には削除
                if (rootDirectory.EndsWith("\\"))
                {
                    strFileName = rootDirectory.Remove(rootDirectory.Length - 1);
                }
                VapiCommHistoryLoggingService objService = VapiCommHistoryLoggingService.getInstance();
                Logger.writeLogOrDebug("!! LoggingModel : startHistoryLogging : startLog 履歴ロギング開始API呼び出し開始");
                // Output path example: "C:\Logs\" with address A gives "C:\Logs\A". The call uses
                // the systemid field.
                objRtn = objService.startLog(systemid, strFileName + @"\" + address, isJpeg);
                Logger.writeLogOrDebug("!! LoggingModel : startHistoryLogging : startLog 履歴ロギング開始API呼び出し終了 : " + objRtn.val +
                                                        " システムID=[" + systemid + "]");
                // Busy keeps CONNECT, disconnects the log service through ControllerManager,
                // refreshes the screen and shows the busy message.
                if (objRtn == VapiStatus.Status.VAPIERROR_BUSY)
                {
                    //再接続
                    setHistoryLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                    ControllerManager.getInstance().disconnectServiceLog(systemid);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_LOGGING_101(systemid);
                }
                // These failures, including not-connected, keep CONNECT but disconnect the
                // controller service, matching the result path, and show the history common error.
                if ((objRtn == VapiStatus.Status.VAPIERROR_BAD_PARAM) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_OPERATABLE) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_CONNECT))
                {
                    setHistoryLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                    ControllerManager.getInstance().disconnectServiceController(systemid);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_COMMON_101_HISTORY(systemid); 
                }
                // Only OK moves the history state to STARTING.
                if (objRtn == VapiStatus.Status.VAPI_OK)
                {
                    setHistoryLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STARTING);
                }
            }
            return objRtn;
        }

        /// <summary>
        /// 履歴ロギング停止API
        /// </summary>
        /// <returns>0:OK            1:ビジー
        ///          8:パラメータ不正
        ///          14:開始されていません
        ///          </returns>
        public VapiStatus stopHistoryLogging()
        {
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;

            // When history logging is not STARTING, the else branch returns VAPIERROR_NOT_START
            // and stopLog is not called.
            if (historyLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STARTING)
            {
                VapiCommHistoryLoggingService objService = VapiCommHistoryLoggingService.getInstance();

                Logger.writeLogOrDebug("!! LoggingModel : stopHistoryLogging : stopLog  履歴ロギング停止API呼び出し開始");
                objRtn = objService.stopLog(systemid);
                Logger.writeLogOrDebug("!! LoggingModel : stopHistoryLogging : stopLog  履歴ロギング停止API呼び出し終了 : " + objRtn.val +
                                                        " システムID=[" + systemid + "]");
                // Busy on stop returns to CONNECT, disconnects the log service and shows the
                // stop-error message.
                if (objRtn == VapiStatus.Status.VAPIERROR_BUSY)
                {
                    setHistoryLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                    ControllerManager.getInstance().disconnectServiceLog(systemid);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //失敗時メッセージ変更
                    msgID = GetErrorMsgIdLoggingStop();
                    msgType = "E";
                    MessageOutputCommon.MessageOut(msgID, msgType);
                }
                // These failures return to CONNECT, disconnect the controller service and show the
                // history common error.
                if ((objRtn == VapiStatus.Status.VAPIERROR_BAD_PARAM) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_OPERATABLE))
                {
                    setHistoryLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                    ControllerManager.getInstance().disconnectServiceController(systemid);
                    ControllerManager.getInstance().NotifyScreenChange();
                    //Debugメッセージ
                    MessageOutputCommon.MSG_COMMON_101_HISTORY(systemid); 
                }
                // A not-started reply is handled like success, returning the state to CONNECT so a
                // later disconnect can run.
                if ((objRtn == VapiStatus.Status.VAPI_OK) || (objRtn == VapiStatus.Status.VAPIERROR_NOT_START))
                {
                    setHistoryLoggingState(VisionRemocon.Properties.Settings.Default.LOGGING_STATE_CONNECT);
                }
            }
            else
            {
                //現在のログ状態が設定完了ではない場合
                objRtn.val = VapiStatus.Status.VAPIERROR_NOT_START;
            }
            return objRtn;
        }

        /// <summary>
        /// 履歴ヘッダー情報の取得API
        /// </summary>
        /// <param name="pHeader"></param>
        /// <returns>	0  ： kOK
        ///             1  ： kビジー
        ///             8  ： kパラメータ不正
        ///             14 ： 未開始 </returns>
        public VapiStatus getHistoryHeaderInfo(out VapiHistoryLogHeader pHeader)
        {
            VapiStatus objRtn = new VapiStatus();
            objRtn.val = VapiStatus.Status.VAPI_OK;
            //履歴ヘッダー情報
            pHeader = null;

            try
            {
                // Reads the history header only while STARTING. Unlike the result and image
                // versions, the header is handed to the caller as-is: no unit list or inspection
                // info is rebuilt.
                if (historyLoggingState == VisionRemocon.Properties.Settings.Default.LOGGING_STATE_STARTING)
                {
                    VapiCommHistoryLoggingService objService = VapiCommHistoryLoggingService.getInstance();
                    Logger.writeLogOrDebug("!! LoggingModel : getHistoryHeaderInfo : getHeaderInfo  履歴ヘッダー情報の取得API呼び出し開始");
                    objRtn = objService.getHeaderInfo(systemid, ref pHeader);
                    Logger.writeLogOrDebug("!! LoggingModel : getHistoryHeaderInfo : getHeaderInfo  履歴ヘッダー情報の取得API呼び出し終了 : ステータス=[" + objRtn.val + "]");
                }
            }
            catch (Exception e)
            {
                // An exception is logged and pHeader reset to null, while the status returned is
                // whatever the service last reported, possibly OK.
                Logger.writeLogOrDebug("!! LoggingModel : getHistoryHeaderInfo 例外発生：\n" + e);
                pHeader = null;
            } 
            return objRtn;
        } 
        #endregion
    }

}
