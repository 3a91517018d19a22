/*
 * Handles notifications from other screens and threads and manages the main form's menus, toolbar,
 * help and controller tree display. Disconnect and refresh requests are moved onto the UI thread
 * with BeginInvoke when they arrive from another thread, or run directly when they arrive on it.
 * The isLoggingState flag marks the span in which a log disconnect is being dispatched.
 * Controllers are found by linear search of the controller manager's list, and that list number
 * also indexes the top-level nodes of systemView. Per-controller background threads, kept in
 * _ThreadHashTable and _ThreadHashTableHistory, make a unit node or history-logging node bold for
 * about one second and then restore it, doing every tree change through Invoke.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Globalization;
using System.Resources;
using Keyence.Ve.Interop;
using VisionRemocon.Utility;

namespace VisionRemocon
{
    /// <summary>
    /// 主画面フォーム
    /// </summary>
    public partial class MainScreenForm : Form
    {
        /// <summary>
        /// [視覚計測]画面から切断時の処理
        /// </summary>
        /// <param name="obj">スレッド識別用object</param>
        /// <param name="sysid">システムID(物理CIM IPアドレス値)</param>
        /// <param name="status">システムIDのステータス</param>
        public void NotifyDisconnectController(object obj, int sysid, VapiStatus status)
        {
            // Work happens only when the status is one of the four values checked below. For any
            // other status, the method only writes its START and END log lines.
            try
            {
                Logger.writeLogOrDebug("!!MainScreenForm : NotifyDisconnectController : START");

                // システムIDのステータスがシステム情報未取得又は取得中の場合
                if(((VapiStatus.Status.NO_RECORD == status.val) || (VapiStatus.Status.EXIST_RECORD == status.val))
                   || ((VapiStatus.Status.COM_GETSYSINFO == status.val) || (VapiStatus.Status.COMING_GETSYSINFO == status.val)))
                {
                    // ロギング状態でない場合
                    // ログ表示画面 切断、
                    if (!isLoggingState)
                    {
                        // ロギング開始
                        isLoggingState = true;

                        // 呼び出し元スレッド以外からメインスレッドに処理を代行させる
                        MethodInvoker invoker = null;
                        // From a worker thread, BeginInvoke queues the log disconnect and returns
                        // at once. The flag is therefore cleared as soon as the work is queued,
                        // before the work runs on the UI thread.
                        if (this.InvokeRequired)
                        {
                            invoker = new MethodInvoker(
                                    delegate ()
                                    {
                                        invokeDisconnectLogging(sysid);
                                    }
                                );

                            // 呼び出し(非同期)
                            this.BeginInvoke(invoker);
                        }
                        else
                        {
                            // On the UI thread, the log disconnect and its display refresh run
                            // synchronously, so the flag stays set for their whole duration.
                            invokeDisconnectLogging(sysid);
                        }

                        // ロギング終了
                        isLoggingState = false;
                    }

                    // 呼び出し元スレッド以外からメインスレッドに処理を代行させる
                    MethodInvoker invokerController = null;
                    // The controller and RDT disconnect is dispatched in the same way as the log
                    // disconnect. When both are posted with BeginInvoke from the same thread, the
                    // UI message queue runs the log disconnect first.
                    if (this.InvokeRequired)
                    {
                        invokerController = new MethodInvoker(
                            delegate ()
                            {
                                invokeDisconnectControllerAndRdt(sysid);
                            }
                            );

                        // 呼び出し(非同期)
                        this.BeginInvoke(invokerController);
                    }
                    else
                    {
                        invokeDisconnectControllerAndRdt(sysid);
                    }
                }
            }
            catch (Exception e)
            {
                // フラグのリセットと回復処理を行う
                isLoggingState = false;
                // An exception clears the flag so that a later call can dispatch a log disconnect
                // again. The message is logged with a timestamp.
                Logger.writeLogOrDebug("[" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "]" + "!!" + e.Message);
                Console.WriteLine("MainScreenForm : NotifyDisconnectController : " + e.Message);
            }
            finally
            {
                // Runs on both the normal and the exception path, so each START log line is paired
                // with an END line.
                Logger.writeLogOrDebug("!!MainScreenForm : NotifyDisconnectController : END");
            }
        }

        /// <summary>
        /// [角度計測]画面から表示を更新する
        /// </summary>
        /// <param name="obj">スレッド識別用object</param>
        public void NotifyScreenChange(object obj)
        {
            // 呼び出し元スレッド以外からメインスレッドに処理を代行させる
            MethodInvoker invoker = null;
            Logger.writeLogOrDebug("!!MainScreenForm : NotifyScreenChange : Start : ");
            try
            {
                // From a worker thread, the refresh is posted asynchronously and this method
                // returns before the screen updates. On the UI thread, the refresh completes
                // before the method returns.
                if (this.InvokeRequired)
                {
                    invoker = new MethodInvoker(
                            delegate ()
                            {
                                invokeScreenChange();
                            }
                        );

                    // 呼び出し(非同期)
                    this.BeginInvoke(invoker);
                }
                else
                {
                    invokeScreenChange();
                }
            }
            catch (Exception e)
            {
                // フラグのリセットと回復処理を行う
                isLoggingState = false;
                Console.WriteLine("MainScreenForm : NotifyScreenChange : " + e.Message);
                Logger.writeLogOrDebug("!! MainScreenForm : NotifyScreenChange : " + e);
            }
            finally
            {
                Logger.writeLogOrDebug("!! MainScreenForm : NotifyScreenChange : END ");
            }
        }
        /// <summary>[視覚計測]ログ表示画面から切断時の処理</summary>
        /// <param name="obj">スレッド識別用object</param>
        /// <param name="sysid">システムID(物理CIM IPアドレス値)</param>
        public void NotifyDisconnectLogging(object obj, int sysid)
        {
            // 呼び出し元スレッド以外からメインスレッドに処理を代行させる
            MethodInvoker invoker = null;
            Logger.writeLogOrDebug("!!MainScreenForm : NotifyDisconnectLogging : Start : ");
            // The flag check skips dispatch while another log disconnect is being dispatched. The
            // flag is cleared again right after the request is queued.
            try
            {
                // ロギング状態でない場合
                // ログ表示画面 切断、
                if (!isLoggingState)
                {
                    // ロギング開始
                    isLoggingState = true;

                    // 呼び出し元スレッド以外からメインスレッドに処理を代行させる
                    if (this.InvokeRequired)
                    {
                        // From a worker thread, the log disconnect and its refresh are posted
                        // asynchronously to the UI thread.
                        invoker = new MethodInvoker(
                                delegate ()
                                {
                                    invokeDisconnectLogging(sysid);
                                }
                            );

                        // 呼び出し(非同期)
                        this.BeginInvoke(invoker);
                    }

                    // ロギング終了
                    isLoggingState = false;
                }
            }
            catch (Exception e)
            {
                // フラグのリセットと回復処理を行う
                isLoggingState = false;
                Console.WriteLine("MainScreenForm : NotifyDisconnectLogging : " + e.Message);
                Logger.writeLogOrDebug("!! MainScreenForm : NotifyDisconnectLogging : " + e);
            }
            finally
            {
                Logger.writeLogOrDebug("!! MainScreenForm : NotifyDisconnectLogging : END ");
            }
        }

        /// <summary>
        /// [角度計測]画面表示を更新する(メインスレッド)
        /// </summary>
        private void invokeScreenChange()
        {
            // Each caller reaches this refresh sequence on the UI thread. The two disconnect
            // helpers below end with the same four calls.
            changeEnabled();
            setSystemViewNodeIcon();
            setRemoteDesktopTitle();
            setLoggingViewTitle();
        }

        /// <summary>
        /// [視覚計測]コントローラとRDTを切断して画面表示を更新する(メインスレッド)
        /// </summary>
        /// <param name="intSystemID">システムID</param>
        private void invokeDisconnectControllerAndRdt(int intSystemID)
        {
            // The manager's disconnect runs before the same four refresh calls used by
            // invokeScreenChange.
            _controllerManager.disconnectServiceControllerAndRdt(intSystemID);
            changeEnabled();
            setSystemViewNodeIcon();
            setRemoteDesktopTitle();
            setLoggingViewTitle();
        }

        /// <summary>
        /// [視覚計測]ロギングを切断して画面表示を更新する(メインスレッド)
        /// </summary>
        /// <param name="intSystemID">システムID</param>
        private void invokeDisconnectLogging(int intSystemID)
        {
            // Only the log service is disconnected here. Unlike invokeDisconnectControllerAndRdt,
            // the controller and RDT connections are not touched.
            _controllerManager.disconnectServiceLog(intSystemID);
            changeEnabled();
            setSystemViewNodeIcon();
            setRemoteDesktopTitle();
            setLoggingViewTitle();
        }

        /// <summary>
        /// [視覚計測]コントローラーリストの配列番号に対応する開いているRDTViewFormを取得する
        /// </summary>
        /// <param name="intListNo">コントローラーリストの配列番号</param>
        /// <returns>RDTViewForm 開いているRDTViewForm
        ///          null RDTViewFormが開いていない
        /// </returns>
        public RDTViewForm getOpenedRDTViewForm(int intListNo)
        {
            // Stays null when there are no MDI children or no RDTViewForm matches, so callers must
            // check for null.
            RDTViewForm retForm = null;
            try
            {
                if (MdiChildren != null && MdiChildren.Length > 0)
                {
                    for (int loop1 = 0; loop1 < MdiChildren.Length; loop1++)
                    {
                        Form chForm = MdiChildren.GetValue(loop1) as Form;
                        if (chForm is RDTViewForm)
                        {
                            // The child's Tag holds the controller address string, which is mapped
                            // to a list number. The loop does not break, so if several forms
                            // match, the last one wins. A null Tag throws, and the method then
                            // returns whatever was found before that child.
                            if (getControllerListNo(chForm.Tag.ToString()) == intListNo)
                            {
                                retForm = chForm as RDTViewForm;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, and the caller gets the current retForm
                // value.
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : getOpenedRDTViewForm : " + e.Message);
            }
            return retForm;
        }
        /// <summary>
        /// [角度計測～]ウィンドウ状態の切り換わる時の処理
        /// </summary>
        /// <param name="intLayoutNo"></param>
        public void changeWindowLayoutCheck(int intLayoutNo)
        {
            try
            {
                // All five layout items are cleared first so that exactly one item ends up
                // checked.
                ddItemWindowLayout1.Checked = false;
                ddItemWindowLayout2.Checked = false;
                ddItemWindowLayout3.Checked = false;
                ddItemWindowLayout4.Checked = false;
                ddItemWindowLayout5.Checked = false;

                // Numbers 0 to 4 select the matching item. Any other number falls back to the
                // first layout item.
                switch (intLayoutNo)
                {
                    case 0 :
                        ddItemWindowLayout1.Checked = true;
                        // After Checked is set, the state is moved on to Indeterminate. This is
                        // the form the selected item actually shows.
                        ddItemWindowLayout1.CheckState = CheckState.Indeterminate;
                        break;
                    case 1:
                        ddItemWindowLayout2.Checked = true;
                        ddItemWindowLayout2.CheckState = CheckState.Indeterminate;
                        break;
                    case 2:
                        ddItemWindowLayout3.Checked = true;
                        ddItemWindowLayout3.CheckState = CheckState.Indeterminate;
                        break;
                    case 3:
                        ddItemWindowLayout4.Checked = true;
                        ddItemWindowLayout4.CheckState = CheckState.Indeterminate;
                        break;
                    case 4:
                        ddItemWindowLayout5.Checked = true;
                        ddItemWindowLayout5.CheckState = CheckState.Indeterminate;
                        break;
                    default:
                        ddItemWindowLayout1.Checked = true;
                        ddItemWindowLayout1.CheckState = CheckState.Indeterminate;
                        break;
                }

            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : changeWindowLayoutCheck : " + e.Message);
            }
        }
        /// <summary>
        /// [角度計測～]ウィンドウ状態の切り換わる(ツールバー)時の処理
        /// </summary>
        /// <param name="intLayoutNo"></param>
        public void changeToobarLayoutIcon(int intLayoutNo) 
        {
            try
            {
                // Every button first gets its fixed off image, then the switch swaps in the on
                // image for the chosen layout only.
                toolBarBtnLayout1.Image = imgListToolBar.Images[8];
                toolBarBtnLayout2.Image = imgListToolBar.Images[9];
                toolBarBtnLayout3.Image = imgListToolBar.Images[10];
                toolBarBtnLayout4.Image = imgListToolBar.Images[11];
                toolBarBtnLayout5.Image = imgListToolBar.Images[12];

                // Layout numbers 0 to 4 map to buttons 1 to 5. Out-of-range values highlight
                // button 1, the same fallback as changeWindowLayoutCheck.
                switch (intLayoutNo)
                {
                    case 0:
                        toolBarBtnLayout1.Image = imgListToolBar.Images[INDEX_ICON_LAYOUT1_ON];
                        break;
                    case 1:
                        toolBarBtnLayout2.Image = imgListToolBar.Images[INDEX_ICON_LAYOUT2_ON];
                        break;
                    case 2:
                        toolBarBtnLayout3.Image = imgListToolBar.Images[INDEX_ICON_LAYOUT3_ON];
                        break;
                    case 3:
                        toolBarBtnLayout4.Image = imgListToolBar.Images[16];
                        break;
                    case 4:
                        toolBarBtnLayout5.Image = imgListToolBar.Images[INDEX_ICON_LAYOUT5_ON];
                        break;
                    default:
                        toolBarBtnLayout1.Image = imgListToolBar.Images[INDEX_ICON_LAYOUT1_ON];
                        break;
                }

            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : changeToobarLayoutIcon : " + e.Message);
            }
        }
        /// <summary>
        /// [角度計測～]ヘルプメニュー押下
        /// 状態：ヘルプ
        /// イベント：クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddItemHelpHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The menu operation is written to the operation log before the help file is
                // opened.
                Logger.writeLogOperate("メニュー - ヘルプ - ヘルプ クリック");
                openHelpFile();
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : ddItemHelpHelp_Click : " + ex.Message);
            }
        }
        /// <summary>
        /// [共通]ヘルプメニュー押下
        /// 状態：オンラインヘルプ
        /// イベント：クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddItemOnlineHelp_Click(object sender, System.EventArgs e)
        {
            // cultureInfo 日本語は起動しない
            CultureInfo cultureInfo = CultureInfo.CurrentUICulture;
            // Uses the current UI culture, not the _cultureInfo field that openHelpFile uses. With
            // ja-JP the click does nothing.
            if (cultureInfo.Name == "ja-JP")
            {
                return;
            }

            try
            {
                // The URL comes from the resource file. Any exception, not only a missing browser,
                // shows the ERR_MSG_ONLINE_HELP error message.
                Process.Start(Properties.Resources.ONLINE_HELP_URL);
            }
            catch
            {
                // 失敗したらメッセージをだす。
                MessageOutputCommon.MessageOut("ERR_MSG_ONLINE_HELP", "E");
            }

        }

        /// <summary>
        /// ヘルプファイルのパスを取得
        /// </summary>
        /// <returns></returns>
        private string getHelpPath(string localeName)
        {
            // Stays null when localeName has no entry in HELP_NAMES, so unsupported locales get a
            // null path.
            string helpPath = null;

            // レジストリからヘルプファイルのパスを取得
            Dictionary<string, string> helpNames = HELP_NAMES;
            // The install directory is read from the registry key built for COEXIST_VERSION, with
            // String.Empty as the default. The result is then combined with DIR_NAME_DOCUMENT and
            // the locale's file name. If the value is missing, Path.Combine with an empty first
            // part yields a relative path, resolved against the current directory.
            if (helpNames.ContainsKey(localeName))
            {
                // ドットフレームワークのレジストリフルパスを取得
                String registryName = Program.GetDefs()
                                        .GetFullRegistoryKey(COEXIST_VERSION);

                // ドットフレームワークのパスを取得する
                helpPath = (String)MainUtility.GetRegistryValue(registryName, REGISTRY_INSTALL_DIR_NAME, String.Empty);

                // フォルダ名を組み合わせる
                helpPath = Path.Combine(helpPath, DIR_NAME_DOCUMENT);
                // ヘルプファイル名を組み合わせる
                helpPath = Path.Combine(helpPath, helpNames[localeName]);
            }
            // Example: a locale found in HELP_NAMES with install directory D gives D, then
            // DIR_NAME_DOCUMENT, then that locale's file name.
            return helpPath;
        }

        /// <summary>
        /// ヘルプファイルを開く
        /// </summary>
        private void openHelpFile()
        {
            // 言語設定に合ったヘルプファイルパスを取得する。
            string helpPath = getHelpPath(_cultureInfo.Name);

            // ヘルプファイルの存在チェック
            if (!File.Exists(helpPath))
            {
                // File.Exists returns false for a null path, so an unsupported locale also ends
                // here with MSG_MAIN_112.
                MessageOutputCommon.MessageOut("MSG_MAIN_112", "E");
                return;
            }
            // 実はフォルダでした 
            FileInfo info = new FileInfo(helpPath);
            // The Directory attribute bit is tested on the resolved path. A directory gets the
            // same MSG_MAIN_112 message as a missing file.
            if ((info.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
            {
                MessageOutputCommon.MessageOut("MSG_MAIN_112", "E");
                return;
            }

            // プロセスのオープン
            try
            {
                // Process.Start opens the file with its associated program and can return null
                // when no new process is started. WaitForInputIdle blocks the UI thread until the
                // new process is ready for input.
                Process process = Process.Start(helpPath);
                if (process != null)
                {
                    // プロセスの起動待機
                    process.WaitForInputIdle();
                }
            }
            catch (Win32Exception e)
            {
                // Failures to launch the viewer show MSG_MAIN_113 to the user instead of writing
                // the exception log.
                MessageOutputCommon.MessageOut("MSG_MAIN_113", "E");
                Console.WriteLine("MainScreenForm : openHelpFile : " + e.Message);
            }
            catch (FileNotFoundException e)
            {
                MessageOutputCommon.MessageOut("MSG_MAIN_113", "E");
                Console.WriteLine("MainScreenForm : openHelpFile : " + e.Message);
            }
            catch (Exception e)
            {
                // Any other exception, such as an InvalidOperationException from WaitForInputIdle,
                // is written to the exception log without a message box.
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : openHelpFile : " + e.Message);
            }
        }

        /// <summary>
        /// [共通]コントローラ一覧リストにおける登録済みのコントローラ(IPアドレス)と一致するインデックス番号を返す(当提供)
        /// </summary>
        public int getControllerListNo(string strIP)
        {
            try
            {
                // Returns -1 before the manager exists. Callers such as getOpenedRDTViewForm
                // compare against real list numbers, so -1 never matches.
                if (_controllerManager == null)
                {
                    return -1;
                }

                // The list is fetched again on every iteration. The index of the first entry whose
                // address name equals strIP exactly (case-sensitive) is returned.
                for (int loop1 = 0; loop1 < _controllerManager.getControllerList().Count; loop1++)
                {
                    ControllerModel contModel = _controllerManager.getControllerList()[loop1];
                    if (strIP.Equals(contModel.getAddressName()))
                    {
                        return loop1;
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : getControllerListNo : " + e.Message);
            }

            // Reached when nothing matches, when strIP is null (strIP.Equals throws and the
            // exception is caught), or when any other exception occurs.
            return -1;
        }
        /// <summary>
        /// [共通]コントローラ一覧リストにおける登録済みのコントローラ(システムID)と一致するインデックス番号を返す
        /// </summary>
        private int getControllerListNoFromSystemID(int intSystemID)
        {
            try
            {
                // Starts at 0 and is returned unchanged if no system ID matches, so a miss yields
                // list number 0. Only an exception yields -1.
                int intListNo = 0;
                for (int i = 0; i < _controllerManager.getControllerList().Count; i++)
                {
                    ControllerModel contModel = _controllerManager.getControllerList()[i];
                    if (intSystemID == contModel.getSystemId())
                    {
                        intListNo = i;
                        break;
                    }
                }
                return intListNo;
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : getControllerListNoFromSystemID : " + e.Message);
                // -1 is returned only on exception, which includes the case where
                // _controllerManager is null.
                return -1;
            }
        }

        #region "ノード表示制御"
        #region "[周期変更依頼依頼クラス]OK（システム情報取得後呼出）通知依頼"
        /// <summary>
        /// [周期変更依頼依頼クラス]OK（システム情報取得後呼出）通知依頼スレッド設定
        /// </summary>
        /// <param name="intKeyContListNo">コントローラリストNo</param>
        private void addThreadHashTable(int intKeyContListNo)
        {
            try
            {
                // Any previous thread for this list number is dropped from the table before the
                // new one is stored, because Hashtable.Add throws on a duplicate key.
                if (_ThreadHashTable.ContainsKey(intKeyContListNo))
                {
                    _ThreadHashTable.Remove(intKeyContListNo);
                }

                // The thread is created but not started. setBold starts it with the arguments for
                // the list number and unit number.
                Thread OKNoticeThread = new Thread(restoreBold);
                // The caller's culture and UI culture are copied to the worker, so its
                // culture-dependent formatting matches the UI thread's.
                OKNoticeThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                OKNoticeThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                _ThreadHashTable.Add(intKeyContListNo, OKNoticeThread);
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : addThreadHashTable : " + e.Message);
            }
        }
        /// <summary>
        /// [周期変更依頼依頼クラス]OK（システム情報取得後呼出）通知依頼スレッド取得
        /// </summary>
        /// <param name="intKeyContListNo">コントローラリストNo</param>
        /// <returns>判定スレッド</returns>
        private Thread getThreadFromThreadHashTable(int intKeyContListNo,System.Collections.Hashtable hashTable)
        {
            try
            {
                // The Hashtable indexer returns null for a missing key, and casting null to Thread
                // keeps it null.
                return (Thread)hashTable[intKeyContListNo];
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : getThreadFromThreadHashTable : " + e.Message);
                return null;
            }
        }
        /// <summary>
        /// [周期変更依頼依頼クラス]OK（システム情報取得後呼出）通知
        /// </summary>
        /// <param name="intListNo"></param>
        /// <param name="intUnitNo"></param>
        private void setBold(int intListNo ,int intUnitNo)
        {
            try
            {
                // A running highlight thread for the same controller is aborted, so a new
                // notification restarts the one-second highlight instead of overlapping with it.
                if (getThreadFromThreadHashTable(intListNo, _ThreadHashTable) != null)
                {
                    getThreadFromThreadHashTable(intListNo, _ThreadHashTable).Abort();
                }
                // Replaces the table entry with a fresh unstarted thread. This lookup and the
                // Start call below must use the same key.
                addThreadHashTable(intListNo);
                int[] objList = { intListNo, intUnitNo };
                // The int array is passed as the thread's start parameter. restoreBold(Object)
                // reads index 0 as the list number and index 1 as the unit number.
                getThreadFromThreadHashTable(intListNo, _ThreadHashTable).Start(objList);
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("☆ MainScreenForm : setBold : " + e.Message + " ListNo " + intListNo + " Unit " + intUnitNo);
            }
        }

        /// <summary>
        /// [周期変更依頼依頼クラス]OK（システム情報取得後呼出）通知依頼スレッド(強調表示変更)
        /// </summary>
        /// <param name="obj"></param>
        private void restoreBold(Object obj) 
        {
            try
            {
                // The thread parameter must be an int array with at least two elements, as built
                // by setBold.
                int[] things = (int[])obj;
                int intListNo = things[0];
                int intUnitNo = things[1];

                // 標準文字に戻す前に、現在の強調文字ユニットを取得する(スレッドIDがユニットIDにならないように現ユニットを取得)。
                int intRestoreUnitNo = -1;
                // The tree is read only through Invoke. The worker blocks until the UI thread
                // returns the unit whose state image is 6, or -1 if there is none.
                Invoke(new MethodInvoker(delegate
                {
                    intRestoreUnitNo = getPresentBoldUnit(intListNo);
                }));

                // 現在の強調文字ユニットと対象のユニットが異なる場合
                if (intUnitNo != intRestoreUnitNo)
                {
                    // 標準文字に戻すスレッド呼び出し
                    MethodInvoker mi = null;
                    // Runs only when the unit to highlight is not the one already shown bold. It
                    // restores the target unit to regular (state image 5) before it is set bold.
                    mi = new MethodInvoker(delegate
                    {
                        restoreBold(intListNo, intUnitNo);
                    });
                    Invoke(mi);
                }

                // 強調文字に更新
                Invoke(new MethodInvoker(delegate
                {
                    // Makes the target unit bold with state image 6, and every other kind-1 unit
                    // regular with state image 5.
                    setImageUnitView(intListNo, intUnitNo);
                }));

                // The worker sleeps, not the UI thread, so the bold display stays visible for
                // about one second while the form remains responsive.
                Thread.Sleep(1000);
                Console.WriteLine("○○ 標準文字変更スレッドInvoke開始 ListNo : " + intListNo.ToString() + "○○○○○○○○○○○○○○○○○○○○○");

                // 標準文字に戻す
                Invoke(new MethodInvoker(delegate
                {
                    // Example: setBold(0, 2) shows unit 2 of controller 0 bold from about t=0 to
                    // t=1 second, then sets it back to regular with state image 5.
                    restoreBold(intListNo, intUnitNo);
                }));

                Console.WriteLine("○○ 標準文字変更スレッドInvoke終了 ListNo : " + intListNo.ToString() + " ○○○○○○○○○○○○○○○○○○○○○");
            }
            catch (ThreadAbortException e)
            {
                // An abort from a newer setBold call lands here and is only written to the
                // console. The runtime raises the abort again when the catch block ends.
                Console.WriteLine("MainScreenForm : restoreBold(Object obj) : " + e.Message);
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : restoreBold(Object obj) : " + e.Message);
            }
        }

        /// <summary>
        /// [周期変更依頼依頼クラス]OK（システム情報取得後呼出）通知依頼スレッド更新(強調表示用)
        /// </summary>
        /// <param name="intListNo"></param>
        /// <param name="intUnitNo"></param>
        private void setImageUnitView(int intListNo, int intUnitNo)
        {
            try
            {
                // 表示を更新対象コントローラ連番取得
                TreeNode retContView = systemView.Nodes[intListNo];
                // The tree layout is assumed to be controller node, then its first child, then
                // unit nodes. A bad list number throws and is caught below.
                TreeNode retUnitModel = retContView.Nodes[0];
                systemView.LabelEdit = true;
                int intCount = retUnitModel.Nodes.Count;
                int intTempUnitNo = 0;
                for (int loop1 = 0; loop1 < intCount; loop1++)
                {
                    // ユニットノード取得
                    TreeNode retUnitnode = retUnitModel.Nodes[loop1];
                    // Each unit node's Tag is a List<int>: element 0 is the node kind and element
                    // 1 is the unit number. Kind 0 nodes are skipped, and only kind 1 nodes are
                    // restyled here.
                    List<int> unitnodeTag = (List<int>)retUnitnode.Tag;

                    // ユニットノード種別確認
                    if (unitnodeTag[0] != 0)
                    {
                        // Example: with kind-1 units 0, 1 and 2 and target 1, unit 1 becomes bold
                        // with image 6, while units 0 and 2 become regular with image 5.
                        intTempUnitNo = unitnodeTag[1];
                        if (intTempUnitNo != intUnitNo && unitnodeTag[0] == 1)
                        {
                            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                            {
                                retUnitnode.NodeFont = new Font(Properties.Settings.Default.LOGGINGNODE_FONT, Properties.Settings.Default.LOGGINGNODE_FONT_SIZE, FontStyle.Regular, GraphicsUnit.Point,((byte)(128)));
                            }
                            else
                            {
                                retUnitnode.NodeFont = new Font(Properties.Settings.Default.LOGGINGNODE_FONT_EN, Properties.Settings.Default.LOGGINGNODE_FONT_SIZE, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                            }
                            // State image 5 marks the regular display. getPresentBoldUnit ignores
                            // such nodes.
                            retUnitnode.StateImageIndex = 5;
                        }
                        else if (intTempUnitNo == intUnitNo && unitnodeTag[0] == 1)
                        {
                            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                            {
                                retUnitnode.NodeFont = new Font(Properties.Settings.Default.LOGGINGNODE_FONT,Properties.Settings.Default.LOGGINGNODE_FONT_SIZE, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
                            }
                            else
                            {
                                retUnitnode.NodeFont = new Font(Properties.Settings.Default.LOGGINGNODE_FONT_EN, Properties.Settings.Default.LOGGINGNODE_FONT_SIZE, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
                            }
                            // State image 6 marks the bold unit. getPresentBoldUnit searches for
                            // exactly this value.
                            retUnitnode.StateImageIndex = 6;
                        }
                    }
                }
                systemView.LabelEdit = false;
                Console.WriteLine("setImageUnitView : END : ListNo : " + intListNo.ToString() + " : param : " + intUnitNo.ToString());
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// [周期変更依頼依頼クラス]OK（システム情報取得後呼出）通知依頼スレッド更新(標準表示用)
        /// </summary>
        /// <param name="intListNo"></param>
        /// <param name="intUnitNo"></param>
        private void restoreBold(int intListNo, int intUnitNo)
        {
            try
            {
                Console.WriteLine("＊＊＊ 標準文字変更開始 ListNo : " + intListNo.ToString() + " ＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊");

                // 表示を更新対象コントローラ連番取得
                TreeNode retContView = systemView.Nodes[intListNo];
                TreeNode retUnitModel = retContView.Nodes[0];
                systemView.LabelEdit = true;
                int intCount = retUnitModel.Nodes.Count;
                int intTempUnitNo = 0;
                for (int loop1 = 0; loop1 < intCount; loop1++)
                {
                    // ユニットノード取得
                    TreeNode retUnitnode = retUnitModel.Nodes[loop1];
                    // Same Tag layout as in setImageUnitView. Only a kind-1 node whose unit number
                    // equals intUnitNo is changed.
                    List<int> unitnodeTag = (List<int>)retUnitnode.Tag;

                    // ユニットノード種別確認
                    if (unitnodeTag[0] != 0)
                    {
                        intTempUnitNo = unitnodeTag[1];
                        if (intTempUnitNo == intUnitNo && unitnodeTag[0] == 1)
                        {
                            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                            {
                                retUnitnode.NodeFont = new Font(Properties.Settings.Default.LOGGINGNODE_FONT, Properties.Settings.Default.LOGGINGNODE_FONT_SIZE, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                            }
                            else
                            {
                                retUnitnode.NodeFont = new Font(Properties.Settings.Default.LOGGINGNODE_FONT_EN, Properties.Settings.Default.LOGGINGNODE_FONT_SIZE, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                            }
                            retUnitnode.StateImageIndex = 5;
                            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " Counter " + loop1.ToString());
                            // Stops after the first matching node, so duplicate unit numbers leave
                            // later nodes untouched.
                            break;
                        }
                    }
                }
                systemView.LabelEdit = false;
                Console.WriteLine(" IntListNo : " +
                    intListNo.ToString() + "IntUnitNo" + intUnitNo.ToString());
                Console.WriteLine("＊＊＊ 標準文字変更終了 ListNo : " + intListNo.ToString() + " ＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊");
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : restoreBold(int intListNo, int intUnitNo) : " + e.Message);
            }
        }
        /// <summary>
        /// [周期変更依頼依頼クラス]OK（システム情報取得後呼出）通知依頼スレッド更新(強調表示ユニットNo取得)
        /// </summary>
        /// <param name="intListNo"></param>
        /// <returns>強調文字ユニットNo</returns>
        private int getPresentBoldUnit(int intListNo)
        {
            try
            {
                TreeNode retContView = systemView.Nodes[intListNo];
                TreeNode retUnitModel = retContView.Nodes[0];

                int intCount = retUnitModel.Nodes.Count;

                for (int loop1 = 0; loop1 < intCount; loop1++)
                {
                    // ユニットノード取得
                    TreeNode retUnitnode = retUnitModel.Nodes[loop1];
                    List<int> unitnodeTag = (List<int>)retUnitnode.Tag;

                    // ユニットノード種別確認
                    if (unitnodeTag[0] != 0)
                    {
                        // Any node with a non-zero kind counts, and the first one with state image
                        // 6 gives the result.
                        if (retUnitnode.StateImageIndex == 6)
                        {
                            return unitnodeTag[1];
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : getPresentBoldUnit : " + e.Message);
            }
            // -1 means no node is bold or an exception occurred. restoreBold(Object) then treats
            // every target unit as not yet bold.
            return -1;
        }
        #endregion

        /// <summary>[ロギング依頼クラス]OK（システム情報取得後呼出）通知依頼スレッド設定</summary>
        /// <param name="intKeyContListNo">コントローラリストNo</param>
        private void addThreadHashTableHistory(int intKeyContListNo)
        {
            try
            {
                // スレッドが存在する場合は解除する(本来ない)
                if (_ThreadHashTableHistory.ContainsKey(intKeyContListNo))
                {
                    _ThreadHashTableHistory.Remove(intKeyContListNo);
                }

                // Same pattern as addThreadHashTable, but for the history-logging table and its
                // worker restoreBoldHistory.
                Thread OKNoticeThread = new Thread(restoreBoldHistory);
                OKNoticeThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                OKNoticeThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                _ThreadHashTableHistory.Add(intKeyContListNo, OKNoticeThread);
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : addThreadHashTableHistory : " + e.Message);
            }
        }

        /// <summary>[ロギング依頼クラス]OK（システム情報取得後呼出）通知</summary>
        /// <param name="intListNo"></param>
        private void setBoldHistory(int intListNo)
        {
            try
            {
                // Aborting the previous history thread for this controller restarts the one-second
                // highlight.
                if (getThreadFromThreadHashTable(intListNo, _ThreadHashTableHistory) != null)
                {
                    getThreadFromThreadHashTable(intListNo, _ThreadHashTableHistory).Abort();
                }
                addThreadHashTableHistory(intListNo);
                // Only the list number is passed. restoreBoldHistory reads index 0.
                int[] objList = { intListNo };
                getThreadFromThreadHashTable(intListNo, _ThreadHashTableHistory).Start(objList);

                Console.WriteLine("☆履歴ロギング用標準文字変更スレッド開始 ListNo : " + intListNo.ToString() + "☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆");
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("☆ MainScreenForm : setBoldHistory : " + e.Message + " ListNo " + intListNo);
            }
        }

        /// <summary>[ロギング依頼クラス]OK（システム情報取得後呼出）通知依頼スレッド(強調表示変更)</summary>
        /// <param name="obj"></param>
        private void restoreBoldHistory(Object obj)
        {
            try
            {
                // The parameter must be an int array with at least one element, as built by
                // setBoldHistory.
                int[] things = (int[])obj;
                int intListNo = things[0];

                // 現在の履歴ロギングノードの位置と状態アイコンを取得する
                int intRestoreImageIndex = -1;
                int intNodeCnt = -1;
                bool isHistoryNode = false;
                // The UI thread finds the first kind-2 node and returns its position and current
                // state image through the ref variables.
                Invoke(new MethodInvoker(delegate
                {
                    isHistoryNode = getPresentHistoryNode(intListNo, ref intNodeCnt, ref intRestoreImageIndex);
                }));

                // Controllers without a history-logging node end the thread here without touching
                // the tree.
                if (!isHistoryNode)
                {
                    // 履歴ロギング対象ノードなし
                    Console.WriteLine("×× 履歴ロギング restoreBoldHistory 履歴ロギングノードなし ListNo : " + intListNo.ToString() + "×××");
                    return;
                }

                // State image 12 is the bold value set by setHistoryNodeString. A node already
                // shown bold is reset to regular before being made bold again.
                if (12 == intRestoreImageIndex)
                {
                    // 標準文字に戻すスレッド呼び出し
                    MethodInvoker mi = null;
                    mi = new MethodInvoker(delegate
                    {
                        setHistoryNodeString(intListNo, intNodeCnt, false);
                    });
                    Invoke(mi);
                }

                // 強調文字に更新
                Invoke(new MethodInvoker(delegate
                {
                    // setHistoryNodeString restyles every kind-2 node under the controller,
                    // whatever intNodeCnt is.
                    setHistoryNodeString(intListNo, intNodeCnt, true);
                }));

                // As with unit nodes, the worker holds the bold display for about one second
                // before restoring it.
                Thread.Sleep(1000);
                Console.WriteLine("○○ 履歴ロギング　標準文字変更スレッドInvoke開始 ListNo : " + intListNo.ToString() + "○○○○○○○○○○○○○○○○○○○○○");

                // 標準文字に戻す
                Invoke(new MethodInvoker(delegate
                {
                    setHistoryNodeString(intListNo, intNodeCnt, false);
                }));

                Console.WriteLine("○○ 履歴ロギング　標準文字変更スレッドInvoke終了 ListNo : " + intListNo.ToString() + " ○○○○○○○○○○○○○○○○○○○○○");
            }
            catch (ThreadAbortException e)
            {
                // An abort from a newer setBoldHistory call is written only to the console. The
                // runtime raises the abort again after this block.
                Console.WriteLine("MainScreenForm : restoreBoldHistory(Object obj) ThreadAbortException : " + e.Message + "ListNo : " + ((int[])obj)[0].ToString());
            }
            catch (ObjectDisposedException e)
            {
                // Invoke throws ObjectDisposedException once the form is disposed, for example
                // while it closes during the one-second wait. This is written only to the console.
                Console.WriteLine("MainScreenForm : restoreBoldHistory(Object obj) ObjectDisposedException : " + e.Message + "ListNo : " + ((int[])obj)[0].ToString());
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : restoreBoldHistory(Object obj) : " + e.Message + "ListNo : " + ((int[])obj)[0].ToString());
            }
        }

        /// <summary>
        /// [ロギング依頼クラス]OK（システム情報取得後呼出）通知依頼スレッド更新(ロギング用強調表示用)
        /// </summary>
        /// <param name="intListNo"></param>
        /// <param name="nodeCntHistory"></param>
        /// <param name="intRestoreImageIndex"></param>
        private bool getPresentHistoryNode(int intListNo, ref int nodeCntHistory, ref int intRestoreImageIndex)
        {
            try
            {
                // Guards against a missing tree or an out-of-range list number. In those cases it
                // returns false and leaves both ref values unchanged.
                if(systemView == null || systemView.Nodes == null || intListNo < 0 || systemView.Nodes.Count <= intListNo)
                {
                    return false;
                }

                // 表示を更新対象コントローラ連番取得
                TreeNode retContView = systemView.Nodes[intListNo];
                TreeNode retUnitModel = retContView.Nodes[0];

                int intCount = retUnitModel.Nodes.Count;

                for (int loop1 = 0; loop1 < intCount; loop1++)
                {
                    // ユニットノード取得
                    TreeNode retUnitnode = retUnitModel.Nodes[loop1];
                    List<int> unitnodeTag = (List<int>)retUnitnode.Tag;

                    // ユニットノード種別確認
                    if (unitnodeTag[0] == 2)
                    {
                        // Only the first kind-2 node is reported. Its position and state image let
                        // restoreBoldHistory decide whether to reset it first.
                        nodeCntHistory = loop1;
                        intRestoreImageIndex = retUnitnode.StateImageIndex;
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : getPresentHistoryNode : " + e.Message);
            }
            // Also reached when the controller has no kind-2 node, or on an exception such as a
            // missing first child or a Tag that is not a List<int>.
            return false;
        }
        /// <summary>[ロギング依頼クラス]OK（システム情報取得後呼出）紐付けユニットスレッド更新メソッド</summary>
        /// <param name="intListNo"></param>
        /// <param name="intNodeCnt"></param>
        /// <param name="isBold"></param>
        private void setHistoryNodeString(int intListNo, int intNodeCnt, bool isBold)
        {
            try
            {
                // 表示を更新対象コントローラ連番取得
                TreeNode retContView = systemView.Nodes[intListNo];
                TreeNode retUnitModel = retContView.Nodes[0];
                systemView.LabelEdit = true;
                int intCount = retUnitModel.Nodes.Count;
                for (int loop1 = 0; loop1 < intCount; loop1++)
                {
                    // ユニットノード取得
                    TreeNode retUnitnode = retUnitModel.Nodes[loop1];
                    List<int> unitnodeTag = (List<int>)retUnitnode.Tag;

                    // ユニットノード種別確認
                    if (unitnodeTag[0] == 2)
                    {
                        // isBold true gives the bold font with state image 12, and false gives the
                        // regular font with state image 11. Both depend on the current UI culture
                        // for the font family.
                        if (isBold)
                        {
                            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                            {
                                retUnitnode.NodeFont = new Font(Properties.Settings.Default.LOGGINGNODE_FONT,
                                                Properties.Settings.Default.LOGGINGNODE_FONT_SIZE, FontStyle.Bold, GraphicsUnit.Point,
                                                ((byte)(128)));
                            }
                            else
                            {
                                retUnitnode.NodeFont = new Font(Properties.Settings.Default.LOGGINGNODE_FONT_EN,
                                                Properties.Settings.Default.LOGGINGNODE_FONT_SIZE, FontStyle.Bold, GraphicsUnit.Point,
                                                ((byte)(128)));
                            }

                            // State image 12 is the value restoreBoldHistory tests to detect an
                            // already-bold history node.
                            retUnitnode.StateImageIndex = 12;
                        }
                        else
                        {
                            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                            {
                                retUnitnode.NodeFont = new Font(Properties.Settings.Default.LOGGINGNODE_FONT,
                                                Properties.Settings.Default.LOGGINGNODE_FONT_SIZE, FontStyle.Regular, GraphicsUnit.Point,
                                                ((byte)(128)));
                            }
                            else
                            {
                                retUnitnode.NodeFont = new Font(Properties.Settings.Default.LOGGINGNODE_FONT_EN,
                                                Properties.Settings.Default.LOGGINGNODE_FONT_SIZE, FontStyle.Regular, GraphicsUnit.Point,
                                                ((byte)(128)));
                            }

                            // State image 11 marks the history node's regular state.
                            retUnitnode.StateImageIndex = 11;
                        }
                        // intNodeCnt is a by-value parameter, so this assignment affects only the
                        // log lines below and is not passed back to the caller.
                        intNodeCnt = loop1;
                    }
                }
                systemView.LabelEdit = false;
                Console.WriteLine("setHistoryNodeString : END : ListNo : " + intListNo.ToString() + " intNodeCnt : " + intNodeCnt.ToString() + " isBold : " + isBold.ToString());
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine(e.Message + "ListNo : " + intListNo.ToString() + " intNodeCnt : " + intNodeCnt.ToString() + " isBold : " + isBold.ToString());
            }
        }
        #endregion

        #region "ツールバー制御"
        /// <summary>
        /// [視覚計測～]ツール/アップデートボタンを制御する
        /// メニュー/ツール/アップデートボタン
        /// </summary>
        /// <param name="isChecked"></param>
        public void controlUpdateButton(bool isChecked)
        {
            try
            {
                // true disables the update button and false enables it. No other state is
                // consulted.
                if (isChecked)
                {
                    // アップデート許可状態ではない
                    toolBarBtnUpdate.Enabled = false;
                }
                else
                {
                    toolBarBtnUpdate.Enabled = true;
                }
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : controlUpdateButton : " + e.Message);
            }
        }

        /// <summary>
        /// [視覚計測～]アクティブ画面にあわせてツール/アップデートボタンを制御する
        /// </summary>
        public void changeUpdateButtonForActiveForm()
        {
            // The button is disabled first, so any early return or exception leaves it disabled.
            // It is enabled only for an active RDTViewForm whose RDT reports the off value.
            try
            {
                // ツール/アップデートボタン制御(Off)
                toolBarBtnUpdate.Enabled = false;

                // MDI子ウィンドウを表すオブジェクトを取得
                Form activeView = ActiveMdiChild as Form;
                // 種別確認(RDTViewForm以外はスキップさせる)
                if (!(activeView is RDTViewForm))
                {
                    // スキップして処理終了
                    return;
                }

                // The form's Tag holds the controller address, which is mapped to a controller
                // list number through getControllerListNo.
                RDTViewForm view = (RDTViewForm)activeView;
                string strName = view.Tag.ToString();

                // コントローラリストNoを取得する
                int intListNo = getControllerListNo(strName);
                // The controller model is fetched by list number, and its RDT's serial update info
                // is then read.
                ControllerModel contModel = _controllerManager.getController(intListNo);
                int intUpdateInfo = contModel.getRdt().getSerialUpdateInfo();

                // The button is enabled only when the value equals the RDT_OFF setting. Any other
                // value leaves it disabled.
                if (intUpdateInfo == Properties.Settings.Default.RDT_OFF)
                {
                    toolBarBtnUpdate.Enabled = true;
                }
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : changeUpdateButtonForActiveForm : " + e.Message);
            }
        }
        #endregion
    }
}
