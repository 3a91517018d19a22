/*
 * Handles what happens when nodes in the system tree view are activated, launches and stops an
 * external 3D viewer process, and disconnects every controller at once, including on system
 * suspend. A double click is routed by the node's kind to a handler that resolves the selected
 * system and unit, works out a logging folder and passes it to openFolder, which shows an error
 * message when that folder does not exist. Every handler catches its own exceptions and sends them
 * to ExceptionLogWrite, which shows a dialog and writes the exception log. The bulk disconnect
 * pauses the controller manager's interval processing, optionally asks for confirmation while any
 * logging runs, and restarts the interval processing in a finally block. The 3D viewer state is
 * the shared _viewerProcess field: it is set when the viewer starts and cleared when the viewer
 * exits or is closed.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices.ComTypes;
using Keyence.Ve.Interop;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Runtime.CompilerServices;

namespace VisionRemocon
{
    /// <summary>
    /// クラス:メイン画面
    /// 概要:MDIメイン画面です。
    /// </summary>
    public partial class MainScreenForm : Form
    {
        /// <summary>
        /// メニュー - 表示 - ヘルプステートメント - 履歴ロギングノード - プロパティ クリック
        /// </summary>
        private void menuItemHistoryProperty_Click(object sender, EventArgs e)
        {
            // Any exception while building or showing the property form is logged and shown
            // through ExceptionLogWrite, so it does not leave the menu handler.
            try
            { 	
                Logger.writeLogOperate("コンテキストメニュー - 履歴ロギングノード - プロパティ クリック");
                // This is the same system value the double-click handlers pass to
                // ControllerManager.getController, so the property form works on the system
                // selected in the tree.
                int systemIDCnt = getSystemViewTagValue();

                //プロパティ画面表示
                HistoryLoggingPropertyForm historyLoggingPropertyForm =
                    new HistoryLoggingPropertyForm(systemIDCnt);
                historyLoggingPropertyForm.ShowDialog();
            }
            catch (Exception except)
            {
                ExceptionLogWrite(except);
                System.Console.WriteLine("MainScreenForm : " +
                    "menuItemHistoryProperty_Click : " + except.Message);
            }
        }

        /// <summary>
        /// SystemViewのノードがダブルクリックされた場合に発生するイベント
        /// </summary>
        private void systemView_NodeMouseDoubleClick(object sender,
                TreeNodeMouseClickEventArgs e)
        {
            // The node kind is read from StateImageIndex, so the state icon index doubles as the
            // node type; kinds not listed in the switch do nothing on double click.
            try
            {
                // ノード種別
                switch (e.Node.StateImageIndex)
                {
                    // 結果ノードの場合
                    case (int)TreeNodeType.RESULT:
                        treeNodeResult_DoubleClick();
                        break;
                    // 画像ノードの場合
                    case (int)TreeNodeType.IMAGE:
                    // Image nodes with and without recording share one handler, which checks the
                    // logging state itself.
                    case (int)TreeNodeType.IMAGE_NORECORDING:
                        treeNodeImage_DoubleClick();
                        break;
                    // 履歴ノードの場合
                    case (int)TreeNodeType.HISTORY:
                    case (int)TreeNodeType.HISTORY_NORECORDING:
                        treeNodeHistory_DoubleClick();
                        break;
                    // リモートデスクトップノードの場合
                    // ※エクスプローラ、コマンドプロンプトの場合もここにくる
                    case (int)TreeNodeType.REMOTE_DESKTOP_ONLINE:
                    // The explorer and command prompt variants open the remote desktop view too,
                    // as does an offline remote desktop node.
                    case (int)TreeNodeType.REMOTE_DESKTOP_ONLINE_EXPLORER:
                    case (int)TreeNodeType.REMOTE_DESKTOP_ONLINE_COMMANDPROMPT:
                    case (int)TreeNodeType.REMOTE_DESKTOP_OFFLINE:
                        treeNodeRDT_DoubleClick();
                        break;
                }
            }
            catch (Exception except)
            {
                ExceptionLogWrite(except);
                System.Console.WriteLine("MainScreenForm : " +
                    "systemView_NodeMouseDoubleClick : " + except.Message);
            }
        }

        /// <summary>
        /// 結果ノードダブルクリックイベント
        /// </summary>
        private void treeNodeResult_DoubleClick()
        {
            try
            {
                int systemIDCnt = getSystemViewTagValue();
                int unitNoCnt = getSelectedUnitNo();
                // getController's result is used without a null check, while the logging model it
                // returns is checked on the next lines.
                LoggingModel loggingModel = ControllerManager.getInstance().getController(systemIDCnt).getLog();
                string logfilename = "";
                if (loggingModel != null)
                {
                    // 結果ノードの場合はロギングファイル名を取得
                    ResultOutputUnitModel resultOutputUnit;
                    // Unit 0 is fetched only as an emptiness check: if it is null, no unit is
                    // scanned and logfilename stays empty.
                    resultOutputUnit = loggingModel.getResultOutUnit(0);
                    if (resultOutputUnit != null)
                    {
                        // Linear search for the first unit whose unit number equals the selected
                        // one; with units numbered 1, 2, 3 and unit 2 selected, the second entry's
                        // log file name is used. Without a match logfilename stays "".
                        for (int i = 0, cntList = loggingModel.getResultOutUnitCount(); i < cntList; i++)
                        {
                            resultOutputUnit = loggingModel.getResultOutUnit(i);
                            if (unitNoCnt == resultOutputUnit.getUnitNo())
                            {
                                logfilename = resultOutputUnit.getLogFileName();
                                break;
                            }
                        }
                    }
                }
                // filePath stays empty when no log file name was found; openFolder then fails its
                // Directory.Exists check and shows MSG_MAIN_111. For a name such as
                // C:\Log\result.csv the folder opened is C:\Log.
                string filePath = "";

                Logger.writeLogOperate("結果出力ユニットノード - ダブルクリック");

                // ロギングファイルパスが未設定の場合は処理終了
                if (logfilename != null && logfilename != "")
                {
                    // ロギングファイル名からファイルパス
                    filePath = Path.GetDirectoryName(logfilename);
                }

                // フォルダを開く
                openFolder(filePath);
            }
            catch (Exception except)
            {
                ExceptionLogWrite(except);
                System.Console.WriteLine("MainScreenForm : " +
                    "treeNodeResult_DoubleClick : " + except.Message);
            }
        }

        /// <summary>
        /// 画像ノードダブルクリックイベント
        /// </summary>
        private void treeNodeImage_DoubleClick()
        {
            try
            {
                int systemIDCnt = getSystemViewTagValue();
                int unitNoCnt = getSelectedUnitNo();
                string logfilename = "";
                ControllerModel controllerModel = ControllerManager.getInstance().getController(systemIDCnt);
                // The controller is looked up twice for the same system value, so controllerModel
                // and loggingModel belong to the same system.
                LoggingModel loggingModel = ControllerManager.getInstance().getController(systemIDCnt).getLog();
                if (loggingModel != null)
                {
                    // 画像ノードの場合はロギングファイル名を取得
                    ImageOutputUnitModel imageOutputUnit = loggingModel.getImageOutUnit(0);
                    // A negative system id from the controller skips the unit search and leaves
                    // logfilename empty.
                    int logSystemID = controllerModel.getSystemId();
                    if (imageOutputUnit != null && logSystemID > -1)
                    {
                        for (int i = 0, cntList = loggingModel.getImageOutUnitCount(); i < cntList; i++)
                        {
                            imageOutputUnit = loggingModel.getImageOutUnit(i);
                            if (unitNoCnt == imageOutputUnit.getUnitNo())
                            {
                                // Only while the controller is connected and image logging is in
                                // the starting state is the logging service asked for the current
                                // save file path, through the ref argument. Otherwise the file
                                // name stored in the unit's logging model is used.
                                if (controllerModel.getConnectStatus() == Properties.Settings.Default.CONTROLLER_STATE_CONNECT
                                && loggingModel.getImageLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING)
                                {
                                    // ロギング中は保存先ファイルパスを取得
                                    VapiCommImageLoggingService.getInstance().getSaveFilePath(logSystemID, unitNoCnt, ref logfilename);
                                    break;
                                }
                                else
                                {
                                    // ロギング中でない場合はロギングモデルからファイル名を取得
                                   LoggingModel logmodel = ControllerManager.getInstance().getLoggingModelObject(systemIDCnt);
                                   // The first matching unit ends the search in either branch.
                                   logfilename = logmodel.getImageOutUnitObj(unitNoCnt).getLogFileName();                                   
                                   break;
                                 }
                            }
                        }
                    }
                }
                // The name must also contain a directory separator; a bare name such as img.bmp
                // leaves filePath empty, and openFolder shows the error message.
                string filePath = "";

                // ロギングファイルパスが未設定の場合は処理終了
                if (logfilename != null && logfilename != "" && logfilename.IndexOf(Path.DirectorySeparatorChar) > -1)
                {
                    // ロギングファイル名からファイルパス
                    filePath = Path.GetDirectoryName(logfilename);
                }

                // フォルダを開く
                openFolder(filePath);
            }
            catch (Exception except)
            {
                ExceptionLogWrite(except);
                System.Console.WriteLine("MainScreenForm : " +
                    "treeNodeImage_DoubleClick : " + except.Message);
            }
        }

        /// <summary>
        /// 履歴ノードダブルクリックイベント
        /// </summary>
        private void treeNodeHistory_DoubleClick()
        {
            try
            {
                int systemIDCnt = getSystemViewTagValue();
                // 履歴保存先フォルダパス
                HistoryLoggingPropertyForm historyLoggingPorertyForm =
                    new HistoryLoggingPropertyForm(systemIDCnt);
                // The property form is constructed only to read the history reference path for
                // this system; it is not shown here.
                string historyReferencePath =
                    historyLoggingPorertyForm.getHistoryReferencePath(systemIDCnt);

                // フォルダを開く
                openFolder(historyReferencePath);
            }
            catch (Exception except)
            {
                ExceptionLogWrite(except);
                System.Console.WriteLine("MainScreenForm : " +
                    "treeNodeHistory_DoubleClick : " + except.Message);
            }
        }

        /// <summary>
        /// リモートデスクトップノードダブルクリックイベント
        /// </summary>
        private void treeNodeRDT_DoubleClick()
        {
            try
            {
                // RDT表示
                createRDTView(getSystemViewTagValue());
                // The icon setting runs only after createRDTView returns; if createRDTView throws,
                // the catch below handles it and the icons are left unchanged.
                setIconForRDT();
            }
            catch (Exception except)
            {
                ExceptionLogWrite(except);
                System.Console.WriteLine("MainScreenForm : " +
                    "treeNodeRDT_DoubleClick : " + except.Message);
            }
        }

        /// <summary>
        /// 概要:MDIメインフレームにフォーカスを移す
        /// </summary>
        public void focusMdiControl()
        {
            // 各ツールストリップが選択されていない間はフォーカスを初期化
            if (systemView.Focused ||
                toolStrip1.Focused ||
                cmbBoxMagnification.Focused)
            {
                // Clearing ActiveControl removes focus only when the tree view, tool strip or
                // magnification combo box holds it; focus anywhere else is left as it is.
                this.ActiveControl = null;
            }
        }

        /// <summary>
        /// パスに対応したフォルダを開く
        /// </summary>
        /// <param name="path">フォルダのパス</param>
        public static bool openFolder(string path)
        {
            // 指定されたパスが存在しない場合は終了
            if (System.IO.Directory.Exists(path) == false)
            {
                // Directory.Exists is false for a null, empty or missing path, so each of these
                // cases ends here with the MSG_MAIN_111 error message and false; the handlers in
                // this class ignore the return value.
                MessageOutputCommon.MessageOut("MSG_MAIN_111", "E");
                return false;
            }

            // フォルダを開く
            Process.Start(path);
            // The directory path itself is handed to Process.Start, so the folder is opened by
            // whatever the shell associates with directories.
            return true;
        }

        /// <summary>
        /// Application_ThreadExceptionイベントを処理する
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private static void Application_ThreadException(object sender,
                System.Threading.ThreadExceptionEventArgs e)
        {
            // Exceptions caught by the Windows Forms thread exception handler take the same
            // dialog-and-log path as the ones caught in the handlers.
            ExceptionLogWrite(e.Exception);
        }

        /// <summary>
        /// 概要:例外処理
        /// </summary>
        /// <param name="ex">Exceptionオブジェクト</param>
        public static void ExceptionLogWrite(Exception ex)
        {
            try
            {
                ErrorCommon error = ErrorCommon.getInstance();

                //ダイアログ表示
                MessageOutputCommon.MessageOut("MSG_UNKNOWN_ERR", "E");
                // The dialog is shown before the log entry is written. The log entry is prefixed
                // with the product series, and any exception raised while showing or logging is
                // swallowed, so this method never throws.
                error.ExceptionLog(Program.GetDefs().GetProductSeries() + " Terminal-Software ThreadException", ex);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 一括切断処理
        /// </summary>
        /// <param name="bNeedConfirmation">ロギング動作中は切断できないため切断
        /// の確認をするかどうかを指定</param>
        private void allDisconnect(bool bNeedConfirmation)
        {
            try
            {
                // This debug log line is written even when the stop check below ends the method.
                Logger.writeLogOrDebug(">>>>>>>>>>>> 一括切断処理開始 <<<<<<<<<<<<<");

                // 停止中の場合は処理を行わない
                if (ControllerManager.getInstance().getStop())
                {
                    // Returning here still runs the finally block, so restartInterval is called
                    // and the cursor reset even though stopInterval was not called.
                    return;
                }

                // 表示間隔処理を終了
                ControllerManager.getInstance().stopInterval();

                // The wait cursor is put back to the default in the finally block on every exit
                // path.
                Cursor = Cursors.WaitCursor;
                // 動作するロギングが存在する場合は、切断の確認を出す
                bool bLog = false;
                // The scan stops at the first controller whose result, image or history logging is
                // in the starting state; only then is a confirmation needed.
                for (int i = 0; i < _controllerManager.getControllerList().Count; i++)
                {
                    int resultLog = _controllerManager.getControllerList()[i].getLog().getResultLoggingState();
                    int imageLog = _controllerManager.getControllerList()[i].getLog().getImageLoggingState();
                    int historyLog = _controllerManager.getControllerList()[i].getLog().getHistoryLoggingState();

                    if (resultLog    == Properties.Settings.Default.LOGGING_STATE_STARTING ||
                        imageLog     == Properties.Settings.Default.LOGGING_STATE_STARTING ||
                        historyLog   == Properties.Settings.Default.LOGGING_STATE_STARTING)
                    {
                        bLog = true;
                        break;
                    }
                }

                if (bLog)
                {
                    // When bNeedConfirmation is false, as from the suspend handler, the disconnect
                    // goes ahead without asking even if logging is running.
                    if (bNeedConfirmation)
                    {
                        // IsLoggingTitleChange picks which confirmation text is shown. Answering
                        // No returns before disconnecting, and the finally block still restarts
                        // the interval processing.
                        string messageId = Program.GetDefs().IsLoggingTitleChange() ? 
                            "MSG_DISCONNECT_LOGGING_STOP_WI" : "MSG_DISCONNECT_101";
                        if (MessageOutputCommon.MessageOut(messageId, "C") == DialogResult.No)
                        {
                            return;
                        }
                    }
                }

                //　接続していれば切断
                _controllerManager.disconnectService();

                // コントロールの有効状態を変更
                changeEnabled();

                // マルチロギング情報（システムビュー）表示
                addLoggingNode();
                // After disconnecting, the UI is refreshed in a fixed order: enabled state,
                // logging nodes and their icons, remote desktop title and icons, then the logging
                // view title.
                setSystemViewNodeIcon();

                // リモートデスクトップタイトル設定
                setRemoteDesktopTitle();

                // リモートデスクトップアイコン設定
                setIconForRDT();

                // マルチロギング情報をロギングビューに表示
                setLoggingViewTitle();
                
            }
            catch (Exception except)
            {
                ExceptionLogWrite(except);
                Console.WriteLine("MainScreenForm : " +
                    "disconnect_Click : " + except.Message);
            }
            finally
            {
                // 表示間隔処理を開始
                ControllerManager.getInstance().restartInterval();
                Cursor = Cursors.Default;
            }
        }

        //サスペンド時（Power subsystemまたはAPM(Advanced Power Management) BIOS より、
        //サスペンドを指示された時）に切断する。再接続は行わない。
        private void SystemEvents_PowerModeChanged(Object sender, PowerModeChangedEventArgs e)
        {
            PowerModes powMode;
            powMode = e.Mode;
            // Only Suspend acts; Resume and any other power mode do nothing, so no reconnect
            // happens after resume.
            switch (powMode)
            {
                case PowerModes.Resume:
                    break;
                case PowerModes.Suspend:
                    // Passing false means no confirmation dialog is shown while the system is
                    // suspending.
                    allDisconnect(false);
                    break;
            }
        }

        /// <summary>
        /// 3次元計測ユーティリティ。観測モード。
        /// </summary>
        private void toolBarButtonStart3DViewer_Click(object sender, System.EventArgs e)
        {
            ThreeDViewerStart(this);
        }

        #region 3D Viewer

        /// <summary>
        /// 3D Viewer起動中
        /// </summary>
        private bool IsStart { get { return _viewerProcess != null; } }

        /// <summary>
        /// 3D Viewerプロセスへのアクセサ
        /// </summary>
        private Process ViewerProcess { get { return _viewerProcess; } }
                
        /// <summary>
        /// 3D Viewer起動
        /// </summary>
        /// <param name="parent">3D Viewerの親ウインドウ</param>
        public void ThreeDViewerStart(Control parent)
        {
            // 起動されていないなら起動
            if (IsStart)
            {
                // Only one viewer is started: while _viewerProcess is set, further start requests
                // return at once.
                return;
            }

            // If the registry key or value is missing, installPath stays empty and the executable
            // path below is built from the directory and file name alone.
            string installPath = string.Empty;

            //----------------------
            // Getting the installation path

            string subKey = Program.GetDefs().GetRegistorySubKey(COEXIST_VERSION);

            // Get the QualiaObserver Coexist installation path
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(subKey,
                                                                                                    false);
            // OpenSubKey with false opens the key read-only and returns null when the key does not
            // exist under HKEY_LOCAL_MACHINE.
            if (regKey != null)
            {
                object installPathObj = regKey.GetValue(Properties.Settings.Default.REGISTORY_KEY_NAME_INSTALL_PATH);
                if (installPathObj != null)
                {
                    installPath = installPathObj.ToString();
                }
            }
            //----------------------
            // The installation path obtained

            // Setting absolute path
            // Absolute path ofQualiaObserver Coexist
            string filePath = Path.Combine(installPath, THREED_VIEWER_DIR, THREED_VIEWER_FILE_NAME);

            // Culture for starting 3D Viewer
            string culture = System.Globalization.CultureInfo.CurrentCulture.Name;
            // Both culture names go onto the command line; with ja-JP for both the arguments
            // become "/locale:ja-JP /localeUI:ja-JP /owner:VisionTerminal".
            string cultureUI = System.Globalization.CultureInfo.CurrentUICulture.Name;

            // Setting 3D Viewer starting command
            System.Diagnostics.ProcessStartInfo psInfo =
                new System.Diagnostics.ProcessStartInfo();

            // Setting command line argument
            psInfo.Arguments = string.Format("/locale:{0} " +
                                               "/localeUI:{1} " +
                                               "/owner:VisionTerminal",
                                               culture,
                                               cultureUI);

            // Do not redirect the standard input stream
            psInfo.RedirectStandardInput = false;
            // Start through the shell
            psInfo.UseShellExecute = true;


            // Path of executed file
            psInfo.FileName = filePath;

            // Starting application
            try
            {
                // If starting fails, the field is reset and the exception is rethrown to the
                // caller, so IsStart stays false and a later click can try again.
                _viewerProcess = System.Diagnostics.Process.Start(psInfo);
            }
            catch (Exception)
            {
                _viewerProcess = null;
                throw;
            }
            // WaitForInputIdle blocks this thread until the viewer's message loop is idle, before
            // the exit hook is attached.
            _viewerProcess.WaitForInputIdle();
            // EnableRaisingEvents must be true for Exited to fire; the handler clears the field
            // when the viewer closes on its own, so IsStart turns false and the viewer can be
            // started again.
            _viewerProcess.EnableRaisingEvents = true;
            _viewerProcess.Exited += (sender, e) =>
            {
                _viewerProcess = null;
            };
        }

        /// <summary>
        /// 3D viewer終了
        /// </summary>
        private void ThreeDViewerEnd()
        {
            // 起動していないなら抜ける
            if (!IsStart)
            {
                return;
            }

            // CloseMainWindow asks the viewer's main window to close and returns false when no
            // close message could be sent, such as when there is no main window; only then is the
            // process killed.
            try
            {
                // 子ウインドウを閉じる
                bool result = ViewerProcess.CloseMainWindow();

                // 終了できないなら、強制終了させる
                if (result == false)
                {
                    ViewerProcess.Kill();
                }
            }
            catch (Exception)
            {
                // 例外吸収（起動していない時はInvalidOperationExceptionが出るので）
                return;
            }
            finally
            {
                // The field is cleared whether closing succeeded, the process was killed or an
                // exception was swallowed, so IsStart is false afterwards.
                _viewerProcess = null;
            }
        }

        #endregion 3D Viewer

        /// <summary>
        /// 終了する
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Start and end of disposal are logged around the component disposal.
            Logger.writeLog_For_FormClose("MainScreenForm.Designer : Dispose Start");

            // The designer's components are disposed only when disposing is true, not when called
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            Logger.writeLog_For_FormClose("MainScreenForm.Designer : Dispose End");
        }
    }
}
