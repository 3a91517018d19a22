/*
 * Sends console key and mouse commands for one system through the remote desktop service. It also
 * keeps three string tables that map the on-screen console key slots "0" to "8" to function names,
 * one table each for normal, simultaneous-1 and simultaneous-2 operation. Each key and mouse
 * method pauses the periodic remote status polling through ControllerManager, sends one command
 * through remoteControl or remoteMouseControl, and resumes polling afterwards; remoteControl and
 * remoteMouseControl run the service call on the main form's thread when needed. Most of these
 * methods also show a message for selected failure statuses. setKeySetting fills the tables by
 * connecting the service console, reading the device key customization and falling back slot by
 * slot to the KEYBOARD_0..8 settings, writing through controller.getConsole(). getKey and the
 * getKeySimultaneous methods read the tables back.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Keyence.Ve.Interop;
using VisionRemocon.Properties;


namespace VisionRemocon
{
    // <summary>
    // リモートコンソールの操作ロジック（モデル）クラス。
    // </summary>
    public class ConsoleModel
    {

        /// <summary>
        /// Status slot written only by btnConsoleKey, which stores its result here instead of in a
        /// local; the value persists until the next btnConsoleKey call and is shared by every
        /// caller of this instance.
        /// </summary>
        private VapiStatus status;

        /// <summary>
        /// Becomes true only when setKeySetting has read the normal key functions from a non-empty
        /// customization array; setKeySetting clears it first, so a failed connect, failed read,
        /// empty array or exception leaves it false. setKeySetStatus can override it from outside.
        /// </summary>
        private bool m_keySetStatus; // キー割り当て状態

        // <summary>
        // 画面上のコンソールキーとキー操作で使用するキーコードを組み合わせるためのハッシュテーブル
        // <key>0 - 8</key>
        // <value>画面上のコンソールキー</value>
        // </summary>
        private Hashtable keyHashTable = new Hashtable();

        /// <summary>
        /// Scratch strings used only by the keyUp exception handler to build a timestamped log
        /// line; being fields, their last contents remain between calls.
        /// </summary>
        private String logTime = "";
        private String strLog = "";

        // <summary>
        // 画面上のコンソールキーとキー操作で使用する同時押しキーコード(1)を組み合わせるためのハッシュテーブル
        // <key>0 - 8</key>
        // <value>画面上のコンソールキー</value>
        // </summary>
        private Hashtable keySimultaneous1HashTable = new Hashtable();

        // <summary>
        // 画面上のコンソールキーとキー操作で使用する同時押しキーコード(2)を組み合わせるためのハッシュテーブル
        // <key>0 - 8</key>
        // <value>画面上のコンソールキー</value>
        // </summary>
        private Hashtable keySimultaneous2HashTable = new Hashtable();


        /// <summary>
        /// コンストラクタ
        /// </summary> 
        public ConsoleModel()
        {
            // The three tables start empty, so until setKeySetting or the set methods run, every
            // lookup returns an empty string.
            this.m_keySetStatus = false;
        }

        /// <summary>
        /// キー割り当て状態の設定
        /// </summary>
        public void setKeySetStatus(bool isKeySetStatus)
        {
            this.m_keySetStatus = isKeySetStatus;
        }

        // <summary>
        // キー割り当て状態の取得
        // </summary>
        public bool getKeySetStatus()
        {
            return this.m_keySetStatus;
        }

        // <summary>
        // キーコードの取得
        // </summary>
        public string getKey(String strKey)
        {
            // Returns an empty string when the slot is missing or holds a null value, so callers
            // cannot tell an unset slot from one set to null. A null strKey makes the Hashtable
            // indexer throw ArgumentNullException, which is logged and also yields an empty
            // string. Example: after setKeySetting, getKey("3") returns the function name read for
            // VAPI_CONSOLE_KEY_3, or the KEYBOARD_3 setting if that read failed.
            String strData = "";

            try
            {
                if (keyHashTable[strKey] != null)
                {
                    strData = keyHashTable[strKey].ToString();
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ConsoleModel : getKey 例外発生_キー取得失敗：\n" + e);
            }
            return strData;
        }

        /// <summary>
        /// コンソールキーコマンド送信メソッド。
        /// </summary>
        public VapiStatus remoteControl(int systemId, VapiConsoleKeyCode keycode, VapiConsoleKeyCode subKeycode, int count)
        {
            // The result starts as SUCCESS and is replaced inside the delegate by the service's
            // status; the delegate captures result by closure, so that assignment is what this
            // method returns.
            VapiStatus result = new VapiStatus();
            result.val = VapiStatus.Status.STATUS_SUCCESS;

            // The main form is used only to decide on which thread the service call runs.
            MainScreenForm mainForm = ControllerManager.getInstance().getMainFormHandle();      // スレッドセーフ対応としての処理
            MethodInvoker ivk = delegate
            {
                result = VapiCommRemoteDesktopService.getInstance().remoteControl(systemId, keycode, subKeycode, count);
                return;
            };
            // Off the UI thread the service call is marshalled to the main form's thread with
            // Control.Invoke, which blocks until the delegate has finished; on the UI thread it
            // runs directly. Either way result holds the service status before the return below.
            if (mainForm.InvokeRequired)
            {
                mainForm.Invoke(ivk);
            }
            else
            {
                ivk();
            }
            return result;
        }

        /// <summary>
        /// コンソールキーマウス操作コマンド送信メソッド。
        /// </summary>
        public VapiStatus remoteMouseControl(int systemId, VapiMouseEventId mouseEventId, int posX, int posY)
        {
            // Same thread handling as remoteControl, plus a retry loop for click and double-click
            // events only; move and any other event ids get a single attempt whatever the status.
            VapiStatus result = new VapiStatus();
            result.val = VapiStatus.Status.STATUS_SUCCESS;

            MainScreenForm mainForm = ControllerManager.getInstance().getMainFormHandle();      // スレッドセーフ対応としての処理
            MethodInvoker ivk = delegate
            {
                result = VapiCommRemoteDesktopService.getInstance().remoteMouseControl(systemId, mouseEventId, posX, posY);

                // マウスイベントの場合は、UnexpectedErrorの場合リトライ実施
                if (((int)VapiMouseEventId.VAPI_MOUSE_EVENT_LEFT_CLICK == (int)mouseEventId) ||
                     ((int)VapiMouseEventId.VAPI_MOUSE_EVENT_RIGHT_CLICK == (int)mouseEventId) ||
                     ((int)VapiMouseEventId.VAPI_MOUSE_EVENT_CENTER_CLICK == (int)mouseEventId) ||
                     ((int)VapiMouseEventId.VAPI_MOUSE_EVENT_LEFT_DOUBLE_CLICK == (int)mouseEventId) ||
                     ((int)VapiMouseEventId.VAPI_MOUSE_EVENT_RIGHT_DOUBLE_CLICK == (int)mouseEventId) ||
                     ((int)VapiMouseEventId.VAPI_MOUSE_EVENT_CENTER_DOUBLE_CLICK == (int)mouseEventId))
                {
                    // Only STATUS_FAIL_UNEXPECTED triggers retries; any other failure is returned
                    // as is. Example with RETRY_COUNT 3 and RETRY_INTERVAL 100: the first call
                    // fails unexpectedly, then up to three more calls follow, each after a 100 ms
                    // sleep, so the worst case is four calls and 300 ms of sleeping. A RETRY_COUNT
                    // of 0 means no retry.
                    if (VapiStatus.Status.STATUS_FAIL_UNEXPECTED == result.val)
                    {
                        for (int i = 0; i < Settings.Default.RETRY_COUNT; i++)
                        {
                            // Thread.Sleep takes milliseconds and blocks the thread running the
                            // delegate, which is the main form's thread whenever Invoke was used,
                            // so the form processes no messages while retries wait.
                            System.Threading.Thread.Sleep(Settings.Default.RETRY_INTERVAL);
                            result = VapiCommRemoteDesktopService.getInstance().remoteMouseControl(systemId, mouseEventId, posX, posY);

                            // Stops at the first status other than FAIL_UNEXPECTED, whether
                            // success or another failure; if every retry fails unexpectedly, the
                            // last FAIL_UNEXPECTED status is what the caller receives.
                            if (VapiStatus.Status.STATUS_FAIL_UNEXPECTED != result.val)
                            {
                                break;
                            }
                        }
                    }
                }
                return;
            };
            if (mainForm.InvokeRequired)
            {
                mainForm.Invoke(ivk);
            }
            else
            {
                ivk();
            }
            return result;
        }


        /// <summary>
        /// 画面上のコンソールキーとキー操作で使用するキーコードを組み合わせる
        /// <param name="strKey">画面上のコンソールキー</param>
        /// <param name="strData">キー操作で使用するキーコード</param>
        /// </summary>
        public int setKey(String strKey, String strData)
        {
            // Replaces any existing value for strKey, so each slot holds one entry and the latest
            // call wins. Returns 0 on success and -1 if the Hashtable throws, e.g.
            // ArgumentNullException for a null strKey; a null strData is stored and later reads
            // back through getKey as an empty string.
            int ret = 0;
            try
            {
                if (!keyHashTable.Contains(strKey))
                {
                    keyHashTable.Add(strKey, strData);
                }
                else
                {
                    // Removing before Add avoids the ArgumentException Hashtable.Add raises for a
                    // key already present.
                    keyHashTable.Remove(strKey);
                    keyHashTable.Add(strKey, strData);
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ConsoleModel : setKey 例外発生_キー割付失敗：\n" + e);
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// 画面上のコンソールキーとキー操作で使用するキーコードを関連づけられたデータを削除
        /// <param name="strKey">画面上のコンソールキー</param>
        /// </summary>
        public int removeKey(String strKey)
        {
            // Hashtable.Remove does nothing for an absent key, so removing an unset slot still
            // returns 0; only a thrown exception, such as for a null strKey, gives -1.
            int ret = 0;
            try
            {
                keyHashTable.Remove(strKey);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ConsoleModel : removeKey 例外発生_キー削除失敗：\n" + e);
                ret = -1;
            }
            return ret;
        }

        // <summary>
        // ステータスチェック
        // </summary> 
        private void statusCheck(VapiStatus status, int sysid)
        {
            // Turns three failure groups into user messages: ERROR_STATUS shows MSG_CONSOLE_101 as
            // an error, HOST_OPE shows the console host-operation message for sysid, and CONNECT
            // or TIMEOUT show the common connection message for sysid. SUCCESS and every status
            // not listed show nothing, so callers must check the returned status themselves for
            // other failures.
            if (VapiStatus.Status.STATUS_FAIL_ERROR_STATUS == status)
            {
                MessageOutputCommon.MessageOut("MSG_CONSOLE_101", "E");
            }
            if (VapiStatus.Status.STATUS_FAIL_HOST_OPE == status)
            {
                MessageOutputCommon.MSG_CONSOLE_102(sysid);
            }
            if ((VapiStatus.Status.STATUS_FAIL_CONNECT == status) ||
                 (VapiStatus.Status.STATUS_FAIL_TIMEOUT == status))
            {
                MessageOutputCommon.MSG_COMMON_101_CONSOLE(sysid);
            }
        }

        /// <summary>
        /// キーアップ
        /// </summary>
        public VapiStatus keyUp(int sysid, int intKeyRepeatCount, VapiConsoleKeyCode subKey, out VapiStatus status)
        {
            // Sends VAPI_CONSOLE_KEY_UP with subKey and intKeyRepeatCount passed to remoteControl
            // unchanged, and hands the same status back through both the out parameter and the
            // return value. Order matters: polling is stopped before the send and restarted only
            // after statusCheck, so a message box from statusCheck is shown while polling is still
            // paused.
            status = new VapiStatus();
            status.val = VapiStatus.Status.STATUS_SUCCESS;
            try
            {
                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を一時的に停止する。
                ControllerManager.getInstance().stopInterval();

                Logger.writeLogOrDebug("!! ConsoleModel : keyUp : remoteControl キー設定(キーアップ)API呼び出し開始");
                // Periodic status polling is stopped around the send so that it does not
                // interleave with this key command. It is resumed after the status has been
                // checked and reported, or after an exception.
                status = remoteControl(sysid, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_UP, subKey, intKeyRepeatCount);
                Logger.writeLogOrDebug("!! ConsoleModel : keyUp :remoteControl キー設定(キーアップ)API呼び出し終了 　: " + status.val);

                // ステータスチェック
                statusCheck(status, sysid);

                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を再開する。
                ControllerManager.getInstance().restartInterval();
            }
            catch (Exception e)
            {
                // Unlike the other key methods, this handler writes a timestamped line to both the
                // console and Logger.writeLog; the prefix is DateTime.Now followed by its
                // millisecond part in square brackets.
                logTime = "[" + DateTime.Now + " " + DateTime.Now.Millisecond + "]";
                strLog = logTime + "!! ConsoleModel : keyUp 例外発生 キーアップ：\n" + e;
                Console.WriteLine(strLog);
                Logger.writeLog(strLog);
                // Polling is resumed here too because the exception skipped the restart in the try
                // block; without it periodic status polling would stay stopped after any failure.
                ControllerManager.getInstance().restartInterval();
            }
            return status;
        }

        /// <summary>
        /// キーレフトアップ
        /// </summary>
        public VapiStatus keyLeftUp(int sysid, int intKeyRepeatCount, VapiConsoleKeyCode subKey, out VapiStatus status)
        {
            // Same sequence as keyUp with VAPI_CONSOLE_KEY_LEFT_UP as the main key: pause polling,
            // send, report through statusCheck, resume polling.
            status = new VapiStatus();
            status.val = VapiStatus.Status.STATUS_SUCCESS;

            try
            {
                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を一時的に停止する。
                ControllerManager.getInstance().stopInterval();

                Logger.writeLogOrDebug("!! ConsoleModel : keyLeftUp : remoteControl キー設定(キーレフトアップ)呼び出し開始");
                status = remoteControl(sysid, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_LEFT_UP, subKey, intKeyRepeatCount);
                Logger.writeLogOrDebug("!! ConsoleModel : keyLeftUp : remoteControl キー設定(キーレフトアップ)API呼び出し終了　: " + status.val);

                // ステータスチェック
                statusCheck(status, sysid);

                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を再開する。
                ControllerManager.getInstance().restartInterval();
            }
            catch (Exception e)
            {
                // Exceptions are only logged; the out status keeps the value it had when the
                // exception occurred, which is the initial SUCCESS if remoteControl never
                // returned.
                Logger.writeLogOrDebug("!! ConsoleModel : keyLeftUp 例外発生 キーレフトアップ：\n" + e);
                ControllerManager.getInstance().restartInterval();
            }
            return status;
        }

        /// <summary>
        /// キーライトアップ
        /// </summary>
        public VapiStatus keyRightUp(int sysid, int intKeyRepeatCount, VapiConsoleKeyCode subKey, out VapiStatus status)
        {
            // Same sequence as keyUp with VAPI_CONSOLE_KEY_RIGHT_UP as the main key; the out
            // parameter and the return value carry the same status.
            status = new VapiStatus();
            status.val = VapiStatus.Status.STATUS_SUCCESS;

            try
            {
                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を一時的に停止する。
                ControllerManager.getInstance().stopInterval();

                Logger.writeLogOrDebug("!! ConsoleModel : keyRightUp : remoteControl  キー設定(キーライトアップ)API呼び出し開始");
                status = remoteControl(sysid, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_RIGHT_UP, subKey, intKeyRepeatCount);
                Logger.writeLogOrDebug("!! ConsoleModel : keyRightUp : remoteControl  キー設定(キーライトアップ)API呼び出し終了 　: " + status.val);

                // ステータスチェック
                statusCheck(status, sysid);

                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を再開する。
                ControllerManager.getInstance().restartInterval();
            }
            catch (Exception e)
            {
                // Restarting here keeps polling alive after an exception anywhere in the try
                // block, including one from stopInterval itself.
                Logger.writeLogOrDebug("!! ConsoleModel : keyRightUp 例外発生 キーライトアップ：\n" + e);
                ControllerManager.getInstance().restartInterval();
            }
            return status;
        }

        /// <summary>
        /// キーライトダウン
        /// </summary>
        public VapiStatus keyRightDown(int sysid, int intKeyRepeatCount, VapiConsoleKeyCode subKey, out VapiStatus status)
        {
            // Same sequence as keyUp with VAPI_CONSOLE_KEY_RIGHT_DOWN as the main key; subKey and
            // the repeat count go to the service unchanged.
            status = new VapiStatus();
            status.val = VapiStatus.Status.STATUS_SUCCESS;

            try
            {
                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を一時的に停止する。
                ControllerManager.getInstance().stopInterval();

                Logger.writeLogOrDebug("!! ConsoleModel : keyRightDown : remoteControl キー設定(キーライトダウン)API呼び出し開始");
                status = remoteControl(sysid, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_RIGHT_DOWN, subKey, intKeyRepeatCount);
                Logger.writeLogOrDebug("!! ConsoleModel : keyRightDown : remoteControl  キー設定(キーライトダウン)API呼び出し終了  　: " + status.val);

                // ステータスチェック
                statusCheck(status, sysid);

                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を再開する。
                ControllerManager.getInstance().restartInterval();
            }
            catch (Exception e)
            {
                // Only logged; the caller sees the status reached before the exception, SUCCESS if
                // the send did not complete.
                Logger.writeLogOrDebug("!! ConsoleModel : keyRightDown 例外発生 キーライトダウン：\n" + e);
                ControllerManager.getInstance().restartInterval();
            }
            return status;
        }

        /// <summary>
        /// キーダウン
        /// </summary>
        public VapiStatus keyDown(int sysid, int intKeyRepeatCount, VapiConsoleKeyCode subKey, out VapiStatus status)
        {
            // Same sequence as keyUp with VAPI_CONSOLE_KEY_DOWN as the main key; statusCheck runs
            // before polling resumes.
            status = new VapiStatus();
            status.val = VapiStatus.Status.STATUS_SUCCESS;

            try
            {
                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を一時的に停止する。
                ControllerManager.getInstance().stopInterval();

                Logger.writeLogOrDebug("!! ConsoleModel : keyDown : remoteControl  キー設定(キーダウン)API呼び出し開始");
                status = remoteControl(sysid, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_DOWN, subKey, intKeyRepeatCount);
                Logger.writeLogOrDebug("!! ConsoleModel : keyDown : remoteControl  キー設定(キーダウン)API呼び出し終了 　: " + status.val);

                // ステータスチェック
                statusCheck(status, sysid);

                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を再開する。
                ControllerManager.getInstance().restartInterval();
            }
            catch (Exception e)
            {
                // Polling is resumed so one failed key press does not stop later status updates.
                Logger.writeLogOrDebug("!! ConsoleModel : keyDown 例外発生 キーダウン：\n" + e);
                ControllerManager.getInstance().restartInterval();
            }
            return status;
        }

        /// <summary>
        /// キーレフト
        /// </summary>
        public VapiStatus keyLeft(int sysid, int intKeyRepeatCount, VapiConsoleKeyCode subKey, out VapiStatus status)
        {
            // Same sequence as keyUp with VAPI_CONSOLE_KEY_LEFT as the main key; the returned and
            // out status come from remoteControl when it completes.
            status = new VapiStatus();
            status.val = VapiStatus.Status.STATUS_SUCCESS;

            try
            {
                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を一時的に停止する。
                ControllerManager.getInstance().stopInterval();

                Logger.writeLogOrDebug("!! ConsoleModel : keyLeft : remoteControl  キー設定(キーレフト)API呼び出し開始");
                status = remoteControl(sysid, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_LEFT, subKey, intKeyRepeatCount);
                Logger.writeLogOrDebug("!! ConsoleModel : keyLeft : remoteControl  キー設定(キーレフト)API呼び出し終了 　: " + status.val);

                // ステータスチェック
                statusCheck(status, sysid);

                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を再開する。
                ControllerManager.getInstance().restartInterval();
            }
            catch (Exception e)
            {
                // Only logged; no message is shown for an exception, unlike the status-based
                // messages from statusCheck.
                Logger.writeLogOrDebug("!! ConsoleModel : keyLeft 例外発生 キーレフト：\n" + e);
                ControllerManager.getInstance().restartInterval();
            }
            return status;
        }

        /// <summary>
        /// キーレフトダウン
        /// </summary>
        public VapiStatus keyLeftDown(int sysid, int intKeyRepeatCount, VapiConsoleKeyCode subKey, out VapiStatus status)
        {
            // Same sequence as keyUp with VAPI_CONSOLE_KEY_LEFT_DOWN as the main key.
            status = new VapiStatus();
            status.val = VapiStatus.Status.STATUS_SUCCESS;

            try
            {
                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を一時的に停止する。
                ControllerManager.getInstance().stopInterval();

                Logger.writeLogOrDebug("!! ConsoleModel : keyLeftDown : remoteControl  キー設定(キーレフトダウン)API呼び出し開始");
                status = remoteControl(sysid, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_LEFT_DOWN, subKey, intKeyRepeatCount);
                Logger.writeLogOrDebug("!! ConsoleModel : keyLeftDown : remoteControl  キー設定(キーレフトダウン)API呼び出し終了 　: " + status.val);

                // ステータスチェック
                statusCheck(status, sysid);

                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を再開する。
                ControllerManager.getInstance().restartInterval();
            }
            catch (Exception e)
            {
                // Polling resumes here as in every other key method's handler.
                Logger.writeLogOrDebug("!! ConsoleModel : keyLeftDown 例外発生 キーレフトダウン：\n" + e);
                ControllerManager.getInstance().restartInterval();
            }
            return status;
        }

        /// <summary>
        /// キーライト
        /// </summary>
        public VapiStatus keyRight(int sysid, int intKeyRepeatCount, VapiConsoleKeyCode subKey, out VapiStatus status)
        {
            // Same sequence as keyUp with VAPI_CONSOLE_KEY_RIGHT as the main key.
            status = new VapiStatus();
            status.val = VapiStatus.Status.STATUS_SUCCESS;

            try
            {
                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を一時的に停止する。
                ControllerManager.getInstance().stopInterval();

                Logger.writeLogOrDebug("!! ConsoleModel : keyRight : remoteControl  キー設定(キーライト)API呼び出し開始");
                status = remoteControl(sysid, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_RIGHT, subKey, intKeyRepeatCount);
                Logger.writeLogOrDebug("!! ConsoleModel : keyRight : remoteControl  キー設定(キーライト)API呼び出し終了  　: " + status.val);

                // ステータスチェック
                statusCheck(status, sysid);

                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を再開する。
                ControllerManager.getInstance().restartInterval();
            }
            catch (Exception e)
            {
                // Only logged; the status returned is whatever was assigned before the exception.
                Logger.writeLogOrDebug("!! ConsoleModel : keyRight 例外発生 キーライト：\n" + e);
                ControllerManager.getInstance().restartInterval();
            }
            return status;
        }
        /// <summary>
        /// コンソールキー
        /// </summary>
        public VapiStatus btnConsoleKey(int sysid, VapiConsoleKeyCode keyCode, VapiConsoleKeyCode subKeyCode, int intKeyRepeatCount)
        {
            // Sends any caller-chosen key code with subKeyCode and the repeat count, with polling
            // paused around the send. Unlike the fixed-direction methods it does not call
            // statusCheck, so no message is shown for failures and the caller must inspect the
            // returned status. The result is kept in the status field rather than a local.
            status = new VapiStatus();
            status.val = VapiStatus.Status.STATUS_SUCCESS;

            try
            {
                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を一時的に停止する。
                ControllerManager.getInstance().stopInterval();

                Logger.writeLogOrDebug("!! ConsoleModel : btnConsoleKey : remoteControl  キー設定(コンソールキー)API呼び出し開始");
                status = remoteControl(sysid, keyCode, subKeyCode, intKeyRepeatCount);
                Logger.writeLogOrDebug("!! ConsoleModel : btnConsoleKey : remoteControl  キー設定(コンソールキー)API呼び出し終了 　: " + status.val);

                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を再開する。
                ControllerManager.getInstance().restartInterval();
            }
            catch (Exception e)
            {
                // On an exception polling is resumed and the status field, reset to SUCCESS at the
                // start, is returned unless remoteControl had already replaced it.
                Logger.writeLogOrDebug("!! ConsoleModel : btnConsoleKey 例外発生 コンソールキー：\n" + e);
                ControllerManager.getInstance().restartInterval();
            }
            return status;
        }

        // <summary>
        // キー割り当て設定初期処理
        // </summary>
        public void setKeySetting(int intSystemId)
        {
            // Loads the nine normal key functions for intSystemId, then the two simultaneous
            // tables. Each funcVal starts at its KEYBOARD_n setting and is replaced only when
            // getFunction succeeds for that key, so slots fall back one by one. Example: if
            // getFunction fails for VAPI_CONSOLE_KEY_4 only, slot "4" gets KEYBOARD_4 while the
            // other eight get the names read from the device.
            VapiKeyFunction vkf = default(VapiKeyFunction);
            VapiUserGroupInfo[] userGroupInfoArray;
            VapiGlobalEnvKeyCustomizeParamBody[] keyCustomizeParams;
            String funcVal0 = Settings.Default.KEYBOARD_0;
            String funcVal1 = Settings.Default.KEYBOARD_1;
            String funcVal2 = Settings.Default.KEYBOARD_2;
            String funcVal3 = Settings.Default.KEYBOARD_3;
            String funcVal4 = Settings.Default.KEYBOARD_4;
            String funcVal5 = Settings.Default.KEYBOARD_5;
            String funcVal6 = Settings.Default.KEYBOARD_6;
            String funcVal7 = Settings.Default.KEYBOARD_7;
            String funcVal8 = Settings.Default.KEYBOARD_8;

            try
            {
                // Cleared first so that every outcome other than a successful read from a
                // non-empty array leaves the status false rather than holding the result of an
                // earlier load.
                m_keySetStatus = false;
                // 通常キーの割り当て設定
                ControllerModel controller = ControllerManager.getInstance().getControllerInstance(intSystemId);   // コントローラインスタンス
                // A null controller makes getRdt throw; the handler logs it and no table is
                // written.
                VapiStatus result = controller.getRdt().connectServiceConsole();

                // ERROR_STATUS from the connect is treated like SUCCESS and still lets the
                // customization be read; any other connect result skips straight to writing the
                // nine default values.
                if ((VapiStatus.Status.STATUS_SUCCESS == result) || (VapiStatus.Status.STATUS_FAIL_ERROR_STATUS == result))
                {
                    Logger.writeLogOrDebug("!! ConsoleModel : setKeySetting : getKeyCustomizeParam  キー割付設定API呼び出し開始");
                    // userGroupInfoArray and keyCustomizeParams are out arguments filled by the
                    // service; only element 0 of keyCustomizeParams is used below.
                    result = VapiCommRemoteDesktopService.getInstance().getKeyCustomizeParam(intSystemId, out userGroupInfoArray, out keyCustomizeParams);
                    VapiStatus paramResult = result;
                    Logger.writeLogOrDebug("!! ConsoleModel : setKeySetting : getKeyCustomizeParam  キー割付設定API呼び出し終了 　: " + result.val);

                    // HOST_OPE is reported to the user; since it is not SUCCESS, the normal table
                    // receives defaults and neither simultaneous table is touched, so they keep
                    // their earlier contents.
                    if (VapiStatus.Status.STATUS_FAIL_HOST_OPE == result)
                    {
                        MessageOutputCommon.MSG_CONSOLE_102(intSystemId);
                    }

                    if (VapiStatus.Status.STATUS_SUCCESS == result)
                    {
                        // 固定ユーザか判定
                        if (keyCustomizeParams.Length > 0)
                        {
                            // キーカスタマイズ値から通常キー値を取得
                            // キーコード(key0)
                            result = keyCustomizeParams[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_NORMAL, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_0, ref vkf);
                            // vkf is reused for every key through ref, but it is read only when
                            // this getFunction call reports SUCCESS, so a value left from the
                            // previous key is never used for this one.
                            if (VapiStatus.Status.STATUS_SUCCESS == result)
                            {
                                funcVal0 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                            }
                            // キーコード(key1)
                            result = keyCustomizeParams[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_NORMAL, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_1, ref vkf);
                            if (VapiStatus.Status.STATUS_SUCCESS == result)
                            {
                                funcVal1 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                            }
                            // キーコード(key2)
                            result = keyCustomizeParams[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_NORMAL, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_2, ref vkf);
                            if (VapiStatus.Status.STATUS_SUCCESS == result)
                            {
                                funcVal2 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                            }
                            // キーコード(key3)
                            result = keyCustomizeParams[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_NORMAL, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_3, ref vkf);
                            if (VapiStatus.Status.STATUS_SUCCESS == result)
                            {
                                funcVal3 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                            }

                            // キーコード(key4)
                            result = keyCustomizeParams[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_NORMAL, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_4, ref vkf);
                            if (VapiStatus.Status.STATUS_SUCCESS == result)
                            {
                                funcVal4 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                            }
                            // キーコード(key5)
                            result = keyCustomizeParams[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_NORMAL, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_5, ref vkf);
                            if (VapiStatus.Status.STATUS_SUCCESS == result)
                            {
                                funcVal5 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                            }
                            // キーコード(key6)
                            result = keyCustomizeParams[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_NORMAL, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_6, ref vkf);
                            if (VapiStatus.Status.STATUS_SUCCESS == result)
                            {
                                funcVal6 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                            }
                            // キーコード(key7)
                            result = keyCustomizeParams[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_NORMAL, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_7, ref vkf);
                            if (VapiStatus.Status.STATUS_SUCCESS == result)
                            {
                                funcVal7 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                            }
                            // キーコード(key8)
                            result = keyCustomizeParams[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_NORMAL, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_8, ref vkf);
                            if (VapiStatus.Status.STATUS_SUCCESS == result)
                            {
                                funcVal8 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                            }

                            // Set only when the array had at least one element; with an empty
                            // array every normal slot keeps its default and the status stays
                            // false, while the simultaneous methods still run and write their
                            // defaults.
                            m_keySetStatus = true;
                        }

                        // paramResult holds the getKeyCustomizeParam status. The simultaneous
                        // tables read device values only if that status is SUCCESS.
                        setKeySimultaneous1Setting(controller, paramResult, userGroupInfoArray, keyCustomizeParams);
                        // Both simultaneous loads write through the same controller's console and
                        // catch their own exceptions, so the normal table below is still written
                        // if either of them fails.
                        setKeySimultaneous2Setting(controller, paramResult, userGroupInfoArray, keyCustomizeParams);
                    }
                }
                // Reached for every connect and read outcome that did not throw, so the normal
                // table then holds all nine slots, each a device name or its default, replacing
                // the previous entries.
                controller.getConsole().setKey("0", funcVal0);
                controller.getConsole().setKey("1", funcVal1);
                controller.getConsole().setKey("2", funcVal2);
                controller.getConsole().setKey("3", funcVal3);
                controller.getConsole().setKey("4", funcVal4);
                controller.getConsole().setKey("5", funcVal5);
                controller.getConsole().setKey("6", funcVal6);
                controller.getConsole().setKey("7", funcVal7);
                controller.getConsole().setKey("8", funcVal8);
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ConsoleModel : setKeySetting 例外発生_キー割付変更失敗：\n" + e);
            }
        }

        // <summary>
        // キー割付設定(キー同時押し(1))
        // </summary>
        public void setKeySimultaneous1Setting(ControllerModel controller, VapiStatus status, VapiUserGroupInfo[] usergroupinfo, VapiGlobalEnvKeyCustomizeParamBody[] keyparam)
        {
            // Builds the simultaneous-1 table the same way setKeySetting builds the normal one,
            // using VAPI_KEY_OPERATION_SIMULTANEOUS_1 and the same KEYBOARD_0..8 defaults.
            String funcVal0 = Settings.Default.KEYBOARD_0;
            String funcVal1 = Settings.Default.KEYBOARD_1;
            String funcVal2 = Settings.Default.KEYBOARD_2;
            String funcVal3 = Settings.Default.KEYBOARD_3;
            String funcVal4 = Settings.Default.KEYBOARD_4;
            String funcVal5 = Settings.Default.KEYBOARD_5;
            String funcVal6 = Settings.Default.KEYBOARD_6;
            String funcVal7 = Settings.Default.KEYBOARD_7;
            String funcVal8 = Settings.Default.KEYBOARD_8;
            VapiKeyFunction vkf = default(VapiKeyFunction);

            try
            {
                // 同時押しキー(1)の割り当て設定
                if ((VapiStatus.Status.STATUS_SUCCESS == status) || (VapiStatus.Status.STATUS_FAIL_ERROR_STATUS == status))
                {
                    // Device values are read only for SUCCESS with a non-empty array; ERROR_STATUS
                    // passes the outer check but not this one, so it gives the same all-default
                    // result as any other status. A null keyparam together with SUCCESS throws on
                    // Length, which skips the table writes below.
                    if ((VapiStatus.Status.STATUS_SUCCESS == status) && (0 < keyparam.Length))
                    {
                        // キーコード(key0)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_1, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_0, ref vkf);
                        // status is the by-value parameter reused for each read; reassigning it is
                        // not visible to the caller and does not change the branch already taken.
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal0 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key1)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_1, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_1, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal1 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key2)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_1, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_2, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal2 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key3)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_1, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_3, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal3 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key4)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_1, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_4, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal4 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key5)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_1, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_5, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal5 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key6)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_1, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_6, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal6 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key7)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_1, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_7, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal7 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key8)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_1, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_8, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal8 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }

                    }
                }
                // All nine slots are rewritten whenever no exception occurred, replacing entries
                // from an earlier load.
                controller.getConsole().setKeySimultaneous1HashTable("0", funcVal0);
                controller.getConsole().setKeySimultaneous1HashTable("1", funcVal1);
                controller.getConsole().setKeySimultaneous1HashTable("2", funcVal2);
                controller.getConsole().setKeySimultaneous1HashTable("3", funcVal3);
                controller.getConsole().setKeySimultaneous1HashTable("4", funcVal4);
                controller.getConsole().setKeySimultaneous1HashTable("5", funcVal5);
                controller.getConsole().setKeySimultaneous1HashTable("6", funcVal6);
                controller.getConsole().setKeySimultaneous1HashTable("7", funcVal7);
                controller.getConsole().setKeySimultaneous1HashTable("8", funcVal8);
            }
            catch (Exception e)
            {
                // An exception, for example from a null controller, is only logged and leaves the
                // simultaneous-1 table unchanged or only partly rewritten.
                Logger.writeLogOrDebug("!! ConsoleModel : setKeySimultaneous1Setting 例外発生_キー割付変更失敗：\n" + e);
            }
        }

        /// <summary>
        /// 画面上のコンソールキーとキー操作で使用する同時押しキーコード１を組み合わせる
        /// <param name="strKey">画面上のコンソールキー</param>
        /// <param name="strData">キー操作で使用する同時押しキーコード１</param>
        /// </summary>
        public int setKeySimultaneous1HashTable(String strKey, String strData)
        {
            // Same replace-or-add rule as setKey, for the simultaneous-1 table: 0 on success, -1
            // when the Hashtable throws, such as for a null strKey.
            int ret = 0;
            try
            {
                if (!keySimultaneous1HashTable.Contains(strKey))
                {
                    keySimultaneous1HashTable.Add(strKey, strData);
                }
                else
                {
                    keySimultaneous1HashTable.Remove(strKey);
                    keySimultaneous1HashTable.Add(strKey, strData);
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ConsoleModel : setKeySimultaneous1HashTable 例外発生_キー割付失敗：\n" + e);
                ret = -1;
            }

            return ret;
        }

        /// <summary>
        /// キーコードの取得
        /// </summary>
        public String getKeySimultaneous1HashTable(String strKey)
        {
            // Missing slots, null values and a null strKey all give an empty string, the last
            // after logging the exception.
            String strData = "";
            try
            {
                if (keySimultaneous1HashTable[strKey] != null)
                {
                    strData = keySimultaneous1HashTable[strKey].ToString();
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ConsoleModel : getKeySimultaneous1HashTable 例外発生_キー取得失敗：\n" + e);
            }
            return strData;
        }

        // <summary>
        // キー割付設定(キー同時押し(2))
        // </summary>
        public void setKeySimultaneous2Setting(ControllerModel controller, VapiStatus status, VapiUserGroupInfo[] usergroupinfo, VapiGlobalEnvKeyCustomizeParamBody[] keyparam)
        {
            // Mirror of setKeySimultaneous1Setting for VAPI_KEY_OPERATION_SIMULTANEOUS_2 and the
            // second table; the two methods share no state, so either can run alone.
            String funcVal0 = Settings.Default.KEYBOARD_0;
            String funcVal1 = Settings.Default.KEYBOARD_1;
            String funcVal2 = Settings.Default.KEYBOARD_2;
            String funcVal3 = Settings.Default.KEYBOARD_3;
            String funcVal4 = Settings.Default.KEYBOARD_4;
            String funcVal5 = Settings.Default.KEYBOARD_5;
            String funcVal6 = Settings.Default.KEYBOARD_6;
            String funcVal7 = Settings.Default.KEYBOARD_7;
            String funcVal8 = Settings.Default.KEYBOARD_8;
            VapiKeyFunction vkf = default(VapiKeyFunction);

            try
            {
                // 同時押しキー(2)の割り当て設定
                if ((VapiStatus.Status.STATUS_SUCCESS == status) || (VapiStatus.Status.STATUS_FAIL_ERROR_STATUS == status))
                {
                    // As for simultaneous-1, only SUCCESS with a non-empty array reads device
                    // values; every other case writes the nine defaults.
                    if ((VapiStatus.Status.STATUS_SUCCESS == status) && (0 < keyparam.Length))
                    {
                        // キーコード(key0)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_2, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_0, ref vkf);
                        // The parameter status is overwritten by each read; only this read's
                        // result decides whether the slot takes the device name.
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal0 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key1)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_2, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_1, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal1 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key2)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_2, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_2, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal2 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key3)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_2, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_3, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal3 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key4)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_2, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_4, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal4 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key5)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_2, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_5, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal5 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key6)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_2, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_6, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal6 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key7)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_2, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_7, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal7 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }
                        // キーコード(key8)
                        status = keyparam[0].getFunction(VapiKeyOperation.VAPI_KEY_OPERATION_SIMULTANEOUS_2, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_8, ref vkf);
                        if (VapiStatus.Status.STATUS_SUCCESS == status)
                        {
                            funcVal8 = VapiGlobalEnvKeyCustomizeParamBody.getFunctionName(vkf);
                        }

                    }
                }
                // Every slot is rewritten in one pass, so the table never mixes entries from two
                // loads unless an exception stops the pass.
                controller.getConsole().setKeySimultaneous2HashTable("0", funcVal0);
                controller.getConsole().setKeySimultaneous2HashTable("1", funcVal1);
                controller.getConsole().setKeySimultaneous2HashTable("2", funcVal2);
                controller.getConsole().setKeySimultaneous2HashTable("3", funcVal3);
                controller.getConsole().setKeySimultaneous2HashTable("4", funcVal4);
                controller.getConsole().setKeySimultaneous2HashTable("5", funcVal5);
                controller.getConsole().setKeySimultaneous2HashTable("6", funcVal6);
                controller.getConsole().setKeySimultaneous2HashTable("7", funcVal7);
                controller.getConsole().setKeySimultaneous2HashTable("8", funcVal8);
            }
            catch (Exception e)
            {
                // Only logged; the table keeps whatever the writes above had reached.
                Logger.writeLogOrDebug("!! ConsoleModel : setKeySimultaneous2Setting 例外発生_キー割付変更失敗：\n" + e);
            }
        }

        /// <summary>
        /// 画面上のコンソールキーとキー操作で使用する同時押しキーコード2を組み合わせる
        /// <param name="strKey">画面上のコンソールキー</param>
        /// <param name="strData">キー操作で使用する同時押しキーコード2</param>
        /// </summary>
        public int setKeySimultaneous2HashTable(String strKey, String strData)
        {
            // Same replace-or-add rule as setKey, for the simultaneous-2 table: 0 on success, -1
            // when the Hashtable throws.
            int ret = 0;
            try
            {
                if (!keySimultaneous2HashTable.Contains(strKey))
                {
                    keySimultaneous2HashTable.Add(strKey, strData);
                }
                else
                {
                    keySimultaneous2HashTable.Remove(strKey);
                    keySimultaneous2HashTable.Add(strKey, strData);
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ConsoleModel : setKeySimultaneous2HashTable 例外発生_キー割付失敗：\n" + e);
                ret = -1;
            }

            return ret;
        }
        /// <summary>
        /// キーコードの取得
        /// </summary>
        public String getKeySimultaneous2HashTable(String strKey)
        {
            // Returns an empty string for a missing slot, a null value or a null strKey, the last
            // after logging.
            String strData = "";
            try
            {
                if (keySimultaneous2HashTable[strKey] != null)
                {
                    strData = keySimultaneous2HashTable[strKey].ToString();
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ConsoleModel : getKeySimultaneous2HashTable 例外発生_キー取得失敗：\n" + e);
            }
            return strData;
        }

        /// <summary>
        /// マウス操作
        /// </summary>
        public bool mouseOperation(int sysid, VapiMouseEventId eventId, int posX, int posY, bool isShowError = true)
        {
            // Pauses polling, asks the service whether eventId is usable for the controller's
            // protocol version, sends it through remoteMouseControl only if so, optionally reports
            // the status, then resumes polling.
            bool isSuccess = false;
            try
            {
                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を一時的に停止する。
                ControllerManager.getInstance().stopInterval();

                // Stays 0 when no controller is registered for sysid, and 0 is then the version
                // passed to isUsableMouseEventId.
                int protocolVersion = 0;
                ControllerModel controllerInstance = ControllerManager.getInstance().getControllerInstance(sysid);
                if (controllerInstance != null)
                {
                    protocolVersion = controllerInstance.getProtocolVerion();
                }
                // When the event is not usable no command is sent, and statusCheck receives this
                // freshly created status instead of a service result.
                VapiStatus status = new VapiStatus();
                bool usableMouseEventId = VapiCommRemoteDesktopService.isUsableMouseEventId((int)eventId, protocolVersion);
                if (usableMouseEventId)
                {
                    status = remoteMouseControl(sysid, eventId, posX, posY);
                }

                // ステータスチェック
                if (isShowError) {
                    // Passing isShowError as false suppresses the statusCheck messages; the status
                    // is not otherwise returned to the caller.
                    statusCheck(status, sysid);
                }

                // リモートデスクトップ状態通知ステータス取得(定周期リモート操作)を再開する。
                ControllerManager.getInstance().restartInterval();
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! ConsoleModel : mouseOperated : 例外発生 マウス操作：\n" + e);
                // Resuming polling here keeps periodic status updates running after an exception
                // in the try block.
                ControllerManager.getInstance().restartInterval();
            }
            return isSuccess;
        }
    }
}
