/*
 * Shows a modal progress dialog while a background STA thread either searches for controllers or
 * fetches a remote file list. detectController and searchFileList each start a worker
 * (RunSearchController or RunSearchFileList) and then block the caller in ShowDialog. The worker
 * runs the library calls on the main screen form's thread through Invoke, waits for them to
 * finish, and reports errors through MessageOutputCommon. It then calls FormClose, which closes
 * the dialog on its own thread and lets ShowDialog return. The stop button and a user close both
 * go through btnStop_Click_Sub, which sets the volatile cancel flag that the file-list wait loop
 * polls. The caller reads Status, FileList and Canceled afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using Keyence.Ve.Interop;
using VisionRemocon.Properties;
using WindowWrapper = VisionRemocon.MessageOutputCommon.WindowWrapper;

namespace VisionRemocon
{
    public class SearchControllerMultiThreadForm : Form
    {
        /// <summary>
        /// btnStop_Click_Sub compares this with Settings FORM_ADD_CONTROLLER and FORM_TAKING_FILE
        /// to pick which cancel call to make.
        /// </summary>
        private int _FormFlg = 0;
        /// <summary>
        /// メインスレッド用同期通知用オブジェクト
        /// </summary>
        private ManualResetEvent _startEvent = null;
        /// <summary>
        /// 表示済みフラグ
        /// </summary>
        private bool _Showed = false;
        /// <summary>
        /// 検索キャンセルフラグ
        /// </summary>
        private volatile bool _isCancel = false;
        /// <summary>
        /// 入力画面を閉じている最中であるフラグ
        /// </summary>
        private volatile bool _Closing = false;
        /// <summary>
        /// スレッド用オブジェクト
        /// </summary>
        private Thread _Thread = null;
        /// <summary>
        /// コントローラーシステムID格納変数
        /// </summary>
        private int _sysid = -1;
        /// <summary>
        /// 検索ファイルパス
        /// </summary>
        private string _strPath = "";

        /// <summary>
        /// 取得したリモートファイルリスト
        /// </summary>
        private VapiRemoteFileInfo[] _remoteFileInfo = null;

        /// <summary>
        /// searchFileList captures this on the caller's thread before the worker starts. The worker
        /// then passes it to remoteFileList without reading this.Handle from its own thread.
        /// </summary>
        private IntPtr _handle = IntPtr.Zero;

        /// <summary>
        /// コントローラーの検索結果
        /// </summary>
        private VapiStatus _controllerStatus = new VapiStatus();
        /// <summary>
        /// リモートファイルの取得結果
        /// </summary>
        private VapiStatus _fileStatus = new VapiStatus();

        /// <summary>
        /// ファイルリスト取得コールバック待ちフラグ
        /// </summary>
        private bool isRequestCallBack = false;

        //粘り用delegate
        public delegate void RemoteFileSerivceDisconnected();
        /// <summary>
        /// FormClose raises this at most once and then clears it, so a subscriber only runs on the
        /// first close.
        /// </summary>
        public event RemoteFileSerivceDisconnected OnRemoteFileSerivceDisconnected = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="intFormFlg"></param>
        public SearchControllerMultiThreadForm(int intFormFlg) : base()
        {
            // Controls must exist before their texts and the font are set below.
            InitializeComponent();

            this.Font = VisionTerminalCommon.GetCommonFont();

            this.Text = VisionRemocon.Properties.Resources.VIEW_SEARCH_CONTROLLER_TITLE;
            btnStop.Text = VisionRemocon.Properties.Resources.VIEW_SEARCH_CONTROLLER_BTN_STOP_TEXT;
            lblDetect.Text = VisionRemocon.Properties.Resources.VIEW_SEARCH_CONTROLLER_LABEL_DETECT_TEXT;

            _FormFlg = intFormFlg;
        }

        /// <summary>
        /// ダイアログ（ウィンドウ）タイトルアクセサ
        /// </summary>
        public string Title
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// ダイアログメッセージアクセサ
        /// </summary>
        /// 
        public string Message
        {
            get
            {
                return lblDetect.Text;
            }
            set
            {
                lblDetect.Text = value;
            }
        }


        /// <summary>
        /// コントローラー検索（スレッド起動）
        /// </summary>
        public void detectController()
        {
            //マルチスレッドで動作するファイル一覧更新ダイアログ
            try
            {
                // The empty catch below swallows this exception, so a second call returns without
                // starting a thread or showing the dialog.
                if (_Showed) throw new Exception("ダイアログは一度表示されています。");
                _Showed = true;

                // The FormClosing handler closes this event when the dialog is really closing.
                _startEvent = new ManualResetEvent(false);
                _Thread = new Thread(new ThreadStart(this.RunSearchController));
                // The worker gets the caller's culture so that resource strings and messages it
                // triggers use the same language.
                _Thread.CurrentCulture   = System.Threading.Thread.CurrentThread.CurrentCulture;
                _Thread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                // A background thread does not keep the process alive if it is still waiting when
                // the application exits.
                _Thread.IsBackground = true;
                _Thread.SetApartmentState(ApartmentState.STA);
                _Thread.Start();
                // Blocks the caller until the worker's FormClose marshals Close onto this dialog.
                ShowDialog();
            }
            catch
            {

            }
        }

        public void searchFileList()
        {
            //マルチスレッドで動作するファイル一覧更新ダイアログ
            try
            {
                if (_Showed) throw new Exception("ダイアログは一度表示されています。");
                _Showed = true;

                _startEvent = new ManualResetEvent(false);
                // Reading Handle here creates the window handle on the caller's thread before the
                // worker can use it.
                _handle = this.Handle;
                _Thread = new Thread(new ThreadStart(this.RunSearchFileList));
                _Thread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                _Thread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                _Thread.IsBackground = true;
                _Thread.SetApartmentState(ApartmentState.STA);
                _Thread.Start();
                ShowDialog();
            }
            catch
            {

            }
        }

        /// <summary>
        /// コントローラー検索をスレッドにて動作させる
        /// </summary>
        private void RunSearchController()
        {
            try
            {
                // The interval is stopped for the whole search; the finally block restarts it even
                // if an exception is thrown.
                ControllerManager.getInstance().stopInterval();
                _controllerStatus.val = VapiStatus.Status.VAPI_STATUS_SUCCESS;

                MainScreenForm handle = ControllerManager.getInstance().getMainFormHandle();
                if (handle.InvokeRequired)
                {
                    // Invoke is synchronous, so the worker waits here until findAllControl has
                    // returned on the main form's thread.
                    handle.Invoke((MethodInvoker)delegate()
                    {
                        _controllerStatus = ControllerManager.getInstance().findAllControl();
                    });
                }else{
                    _controllerStatus = ControllerManager.getInstance().findAllControl();
                }

                // The worker waits for the search callback only when the request was accepted; for
                // a failure status it goes straight on to error handling.
                if (_controllerStatus == VapiStatus.Status.VAPI_STATUS_SUCCESS)
                {
                    ControllerManager.getInstance().findControllerCallbakWait();
                }

                // Only these three network-setup failures produce a message; any other failure
                // status closes the dialog silently.
                if ((_controllerStatus == VapiStatus.Status.VAPI_STATUS_MULTICAST_ERROR) 
                    || (_controllerStatus == VapiStatus.Status.VAPI_STATUS_SOCKET_INIT_ERROR) 
                    || (_controllerStatus == VapiStatus.Status.VAPI_STATUS_SOCKET_OPEN_ERROR))
                {
                    // The message is shown on the dialog's own thread while the dialog is still
                    // open, so the dialog can own the message window.
                    if (this.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)delegate()
                        {
                            showControllerSearchError();
                        });
                    }
                    else
                    {
                        showControllerSearchError();
                    }
                }

                // This is reached only after any error message has been dismissed, because the
                // Invoke above waits for it.
                FormClose();
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("例外発生" + e);
            }
            finally
            {
                ControllerManager.getInstance().restartInterval();
            }
        }

        /// <summary>
        /// コントローラー検索エラーメッセージ出力
        /// </summary>
        private void showControllerSearchError()
        {
            try
            {
                // It rechecks the same three statuses, so a call for any other status shows
                // nothing.
                if (_controllerStatus == VapiStatus.Status.VAPI_STATUS_MULTICAST_ERROR
                    || _controllerStatus == VapiStatus.Status.VAPI_STATUS_SOCKET_INIT_ERROR
                    || _controllerStatus == VapiStatus.Status.VAPI_STATUS_SOCKET_OPEN_ERROR)
                {
                    string strLogLevel = "E";
                    string MsgId = "MSG_CONTROLLER_108";
                    MessageOutputCommon.MessageOut(new WindowWrapper(this.Handle), MsgId, strLogLevel);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// ファイルリスト取得をスレッドにて動作させる
        /// </summary>
        private void RunSearchFileList()
        {
            try
            {
                _fileStatus.val = VapiStatus.Status.VAPI_STATUS_SUCCESS;
    
                //ファイルリスト一つ取得
                MainScreenForm handle = ControllerManager.getInstance().getMainFormHandle();
                if (handle.InvokeRequired)
                {
                    handle.Invoke((MethodInvoker)delegate()
                    {
                        // The request runs on the main form's thread. Its success only means the
                        // request was issued; the list itself is read after the wait below.
                        _fileStatus = RemoteFileOperate.getInstance().remoteFileList(_handle, _sysid, _strPath);
                    });
                }else{
                    _fileStatus = RemoteFileOperate.getInstance().remoteFileList(_handle, _sysid, _strPath);
                }

                if (_fileStatus == VapiStatus.Status.VAPI_STATUS_SUCCESS)
                {
                    //List コールバック待ち
                    Logger.writeLogOrDebug("!! SearchControllerForm : RunSearchFileList ファイルリスト取得コールバック待ち_START");
                    // Within this class, only the cancel branch of the loop clears this flag.
                    isRequestCallBack = true;
                    while (isRequestCallBack)
                    {
                        if (_isCancel)
                        {
                            isRequestCallBack = false;
                        }
                        // The loop checks the cancel flag once per sleep interval, so a cancel
                        // takes effect within one interval.
                        Thread.Sleep(Settings.Default.WAITTIME_100);
                    }
                    Logger.writeLogOrDebug("!! SearchControllerForm : RunSearchFileList ファイルリスト取得コールバック待ち_END");

                    // After a cancel, FileList returns null but Status still holds the success
                    // result from remoteFileList.
                    if (!_isCancel)
                    {
                        // The out parameter fills the list, and the call's result replaces the
                        // stored status.
                        _fileStatus = RemoteFileOperate.getInstance().getRemoteFileList(out _remoteFileInfo);
                    }else{
                        //キャンセルが押されていれば、ファイルリストなし
                        _remoteFileInfo = null;
                    }
                }else{
                    //エラー発生
                    this.Invoke((MethodInvoker)delegate()
                    {
                        // The error is shown on the dialog's thread before the finally block
                        // closes the dialog.
                        showErrorGetFileList();
                    });
                }
            }
            catch (Exception e)
            {
                // Exceptions are only written to the console; the finally block still disconnects
                // and closes the dialog.
                Console.Write("例外発生" + e);
            }
            finally
            {//接続済みなら切断
                // The REMOTE_FILE_LIST service is disconnected after success, cancel, error or
                // exception alike, but only when _sysid is set and the controller reports the
                // connected state.
                if (_sysid > -1)
                {
                    ControllerModel model = ControllerManager.getInstance().getControllerInstance(_sysid);
                    if (model != null)
                    {
                        if (model.getConnectStatus() == Settings.Default.CONTROLLER_STATE_CONNECT)
                        {
                            //切断
                            MainScreenForm handle = ControllerManager.getInstance().getMainFormHandle();
                            if (handle.InvokeRequired)
                            {
                                // The disconnect runs on the main form's thread, like the request
                                // that opened it.
                                handle.Invoke((MethodInvoker)delegate()
                                {
                                    RemoteFileOperate.getInstance().disconnectService(_sysid, Settings.Default.REMOTE_FILE_LIST);
                                });
                            }else{
                                RemoteFileOperate.getInstance().disconnectService(_sysid, Settings.Default.REMOTE_FILE_LIST);
                            }
                        }
                    }
                }

                FormClose();
            }
        }

        /// <summary>
        /// ファイルリスト取得エラーメッセージ出力
        /// </summary>
        private void showErrorGetFileList()
        {
            try
            {
                // Not-ready and host-not-found each get their own message. Invalid socket and the
                // three network-setup errors first tell ControllerManager that the controller was
                // disconnected and then show the common file-list message. Any other status shows
                // nothing.
                if (_fileStatus == VapiStatus.Status.VAPI_STATUS_SERVICE_NOT_READY)
                {
                    MessageOutputCommon.MSG_REMOTE_FILE_101(new WindowWrapper(this.Handle), this._sysid);
                }else if (_fileStatus == VapiStatus.Status.VAPI_STATUS_SERVICE_HOST_NOTFOUND)
                {
                    MessageOutputCommon.MSG_REMOTE_FILE_103(new WindowWrapper(this.Handle), this._sysid);
                }else if (_fileStatus == VapiStatus.Status.VAPI_STATUS_INVALID_SOCKET)
                {
                    ControllerManager.getInstance().NotifyDisconnectController(this._sysid, _fileStatus);
                    MessageOutputCommon.MSG_COMMON_101_GET_FILELIST(new WindowWrapper(this.Handle), this._sysid);
                }else if ((_fileStatus == VapiStatus.Status.VAPI_STATUS_MULTICAST_ERROR) ||
                    (_fileStatus == VapiStatus.Status.VAPI_STATUS_SOCKET_INIT_ERROR) ||
                    (_fileStatus == VapiStatus.Status.VAPI_STATUS_SOCKET_OPEN_ERROR))
                {
                    ControllerManager.getInstance().NotifyDisconnectController(this._sysid, _fileStatus);
                    MessageOutputCommon.MSG_COMMON_101_GET_FILELIST(new WindowWrapper(this.Handle), this._sysid);
                }
            }
            catch
            {

            }
        }



        /// <summary>
        /// 終了ステイタスアクセサ
        /// </summary>
        public VapiStatus Status
        {
            // Only the file-list status is exposed here; the controller search result stays
            // private.
            get { return _fileStatus; }
        }
        /// <summary>
        /// ファイルリストアクセサ
        /// </summary>
        public VapiRemoteFileInfo[] FileList
        {
            get { return _remoteFileInfo; }
        }
        /// <summary>
        /// フォーム窓を閉じる
        /// </summary>
        public void FormClose()
        {
            // Close raises FormClosing with CloseReason.UserClosing. This flag lets the handler
            // tell a close made here from a real user close, so the close is not blocked as a
            // cancel.
            _Closing = true;
            try
            {
                if (!this.IsDisposed)
                {
                    //粘り用
                    if (OnRemoteFileSerivceDisconnected != null)
                    {
                        // The handler runs on the thread that called FormClose, which is the
                        // worker in both search paths.
                        OnRemoteFileSerivceDisconnected();
                        OnRemoteFileSerivceDisconnected = null;
                    }

                    // Invoke runs Close on the dialog's thread and waits for it, which ends
                    // ShowDialog for the caller.
                    this.Invoke((MethodInvoker)this.Close);
                }
            }
            catch (Exception e)
            {
                // If the dialog is already gone, the Invoke exception is written to the console
                // and _Closing is still reset below.
                System.Console.WriteLine("SearchContollerForm Close() : \n"+e.Message);
            }
            _Closing = false;
        }

        public bool Canceled
        {
            get { return _isCancel; }
        }

        public void FormDispose()
        {
            try
            {
                if (!this.IsDisposed)
                {
                    // Dispose is marshalled to the thread that owns the dialog, as Close is in
                    // FormClose.
                    this.Invoke((MethodInvoker)this.Dispose);
                }

            }
            catch (Exception e)
            {
                System.Console.WriteLine("SearchContollerForm Close() : \n" + e.Message);
            }
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            btnStop_Click_Sub();
        }

        private void btnStop_Click_Sub()
        {
            try
            {
                // Both flags are set: RemoteFileOperate's own flag, and _isCancel, which
                // RunSearchFileList polls.
                RemoteFileOperate.getInstance().setCanceleFlag(true);
                _isCancel = true;
               
                // For the add-controller dialog, forcing a timeout ends the wait in
                // findControllerCallbakWait. For the taking-file dialog, the remote file operation
                // is cancelled instead.
                if (_FormFlg == Settings.Default.FORM_ADD_CONTROLLER)
                {
                    ControllerManager.getInstance().forceTimeOut();
                }

                if (_FormFlg == Settings.Default.FORM_TAKING_FILE)
                {
                    RemoteFileOperate.getInstance().cancelRemoteFile(_sysid, 0);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("例外：" + ex);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ×ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchControllerMultiThreadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // For a user close before any cancel and outside FormClose, the search is stopped and
            // the close is refused; the worker then closes the dialog itself. A second user close
            // after a cancel is let through.
            if (e.CloseReason == CloseReason.UserClosing && !Canceled && !_Closing)
            {
                btnStop_Click_Sub();    // 検索停止
                e.Cancel = true;        // 閉じないように
            }               
            else
            {
                try
                {
                    // Every close that is allowed clears the controls, drops the thread reference
                    // and closes the start event, ignoring any failure.
                    this.Controls.Clear();
                    _Thread = null;
                    _startEvent.Close();
                }
                catch
                {
                }
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        internal System.Windows.Forms.Button btnStop;
        internal System.Windows.Forms.Label lblDetect;
        internal System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The stop button's DialogResult is Cancel, and ControlBox is false, which hides the
        /// title-bar buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchControllerMultiThreadForm));
            this.btnStop = new System.Windows.Forms.Button();
            this.lblDetect = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStop.Name = "btnStop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblDetect
            // 
            resources.ApplyResources(this.lblDetect, "lblDetect");
            this.lblDetect.Name = "lblDetect";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // SearchControllerMultiThreadForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblDetect);
            this.Controls.Add(this.btnStop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchControllerMultiThreadForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchControllerMultiThreadForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
