/*
 * Shows one controller's remote desktop image in an MDI child window, resizes that image, and
 * forwards mouse, wheel and keyboard input to the controller's console. The constructor resolves
 * the controller and sets up the timers and the starting size. Shown starts the update mode stored
 * on the controller, subscribes NotifyRdt to the manager's rdtEvent and draws the cached bitmap;
 * FormClosed reverses these steps. New frames are announced through NotifyRdt, possibly from
 * another thread, and are marshalled to invokeNotifyRDT, which either refits the image or keeps
 * the previous magnification. Every mouse coordinate goes through correctMagnify, so the
 * controller receives image pixels rather than picture-box pixels. Two 300 ms timers repeat drag
 * moves and long presses until the console accepts them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Keyence.Ve.Interop;
using VisionRemocon.Properties;
using System.IO;
using System.Drawing.Imaging;
using System.Runtime.InteropServices; // P/Invoke

namespace VisionRemocon
{
    public partial class RDTViewForm : Form
    {
        #region P/Invoke
        /// <summary>
        /// Declared for changeTitleIcon, which uses it to free the icon handle that Bitmap.GetHicon
        /// creates.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// Visual Styleが有効か調べる
        /// </summary>
        /// <returns>有効ならTrue、無効ならFalse</returns>
        [DllImport("uxtheme.dll")]
        static extern bool IsThemeActive();

        /// <summary>
        /// Win32 API を呼び出して、指定ウィンドウのデバイスコンテキストを取得する
        /// P/Invoke が必要
        /// </summary>
        /// <param name="hwnd">ハンドルを取得したいウィンドウのハンドル</param>
        /// <returns>デバイスコンテキストのハンドル</returns>
        [DllImport("user32.dll")]
        static extern IntPtr GetDC(IntPtr hwnd);
        /// <summary>
        /// Win32 API を呼び出して、指定デバイスコンテキストへ出力する
        /// P/Invoke が必要
        /// </summary>
        /// <param name="hDestDC">コピー先のデバイスコンテキストのハンドル</param>
        /// <param name="x">コピー先の長方形の左上隅の x 論理座標</param>
        /// <param name="y">コピー先の長方形の左上隅の y 論理座標</param>
        /// <param name="nWidth">ソース (およびコピー先) の長方形の論理幅</param>
        /// <param name="nHeight">ソース (およびコピー先) の長方形の論理高さ</param>
        /// <param name="hSrcDC">コピー元のデバイスコンテキスト</param>
        /// <param name="xSrc">コピー元の長方形の左上隅の x 論理座標。</param>
        /// <param name="ySrc">コピー元の長方形の左上隅の y 論理座標。</param>
        /// <param name="dwRop">実行するラスタ操作処理</param>
        /// <returns>成功ならゼロ以外、失敗ならゼロ</returns>
        [DllImport("gdi32.dll")]
        static extern int BitBlt(IntPtr hDestDC, int x, int y, int nWidth, int nHeight, IntPtr hSrcDC, int xSrc, int ySrc, int dwRop);
        /// <summary>
        /// Win32 API を呼び出して、デバイスコンテキストを開放する
        /// P/Invoke が必要
        /// </summary>
        /// <param name="hwnd">開放したいデバイスコンテキストを返したウィンドウのハンドル</param>
        /// <param name="hdc">開放したいデバイスコンテキスト</param>
        /// <returns>成功ならゼロ以外、失敗ならゼロ</returns>
        [DllImport("user32.dll")]
        static extern IntPtr ReleaseDC(IntPtr hwnd, IntPtr hdc);
        #endregion

        private const int LIST_COLUMN_LISTNO = 0;
        private const int LIST_COLUMN_IP = 1;
        private const int LIST_COLUMN_CONTNAME = 2;
        private const int LIST_COLUMN_OPERATE = 3;
        private const int LIST_IP = 0;
        private const int LIST_OPERATE = 1;
        /// <summary>
        /// Positions in imgListRDTState, in the same order as the four key names the designer
        /// assigns. changeTitleIcon picks one of them from the update mode and from whether the
        /// address is flagged in the startup order.
        /// </summary>
        private const int INDEX_CONTINUEUPDATE_OFF = 0; //  常時更新オフ
        private const int INDEX_CONTINUEUPDATE_ON = 1; //  常時更新オン
        private const int INDEX_OPTIONALUPDATE_OFF = 2; // 任意更新オフ
        private const int INDEX_OPTIONALUPDATE_ON = 3;  // 任意更新オン
        /// <summary>
        /// These are Win32 WM_SYSCOMMAND command codes. WndProc compares the message's WParam with
        /// SC_RESTORE.
        /// </summary>
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_RESTORE = 0xF120;
        private const int MF_BYCOMMAND = 0x00000000;
        #region WindowsAPI
        private const int SC_CLOSE = 0xF060;
        private const int SC_MOVE = 0xF010;
        private const int SC_SIZE = 0xF000;
        private const int MF_BYPOSITION = 0x400;
        private const int WM_SYSCOMMAND = 0x112;
        #endregion
        private const int SRCCOPY = 0xcc0020;

        /// <summary>
        /// A single process-wide manager, obtained once per form. Controller lookups, update-mode
        /// changes and frame bitmaps all go through it.
        /// </summary>
        private ControllerManager _controllerManager = ControllerManager.getInstance();
        /// <summary>
        /// The controller resolved from the list number at construction. It stays null when that
        /// number has no controller; the constructor then returns early and the mouse timers are
        /// never created. The input handlers do not use this field; they look the controller up
        /// again by the address held in Tag.
        /// </summary>
        private ControllerModel _controllerModel = null;
        /// <summary>
        /// RDT状態
        /// </summary>
        private int _intRDTState = Settings.Default.RDT_STATE_CONTINUOUS;
        /// <summary>
        /// RDT初期起動スクリーン保存ディレクトリ
        /// </summary>
        private string _strInitialCapturePath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)
        + "\\" + Settings.Default.DEFAULT_RDT_SCREEN_SAVEDIRECTORY;

        /// <summary>
        /// True while fit mode is on. setFitMode checks it so the ResizeBegin and ResizeEnd
        /// handlers are attached only once, and updateScreen refits before drawing when it is set.
        /// </summary>
        private bool isFitMode;
        /// <summary>
        /// The controller address taken from the main form at construction. It is used to find this
        /// view's entry in the startup order and to build the automatic capture folder.
        /// </summary>
        private string _strIP = "";

        /// <summary>
        /// コントローラのリスト番号
        /// </summary>
        private int _intListNo = 0;
        /// <summary>
        /// The owning window. Most state changes here are mirrored to it: update buttons, icons,
        /// titles and the magnification readout.
        /// </summary>
        private MainScreenForm _mainForm = null;
        /// <summary>
        /// invokeChangeContextMenu reads this as the menu item that chose the new mode; it starts
        /// as a plain object.
        /// </summary>
        private object _sender = new object();
        /// <summary>
        /// Created in setTimer only when a controller exists. It replays MouseMove while a left or
        /// middle drag move has not yet been accepted.
        /// </summary>
        private System.Windows.Forms.Timer _mouseDragTimer;
        /// <summary>
        /// Also created in setTimer only when a controller exists. It sends long-press events for a
        /// held button until the console accepts one.
        /// </summary>
        private System.Windows.Forms.Timer _mouseLongPressTimer;

        /// <summary>
        /// Set by ResizeBegin and cleared by ResizeEnd. Those handlers are attached only while fit
        /// mode is on, so outside fit mode this flag stays false.
        /// </summary>
        private bool isResizing; // リサイズ中(リサイズ枠にハンドルあたってから指離すまで)フラグ
        private bool isSizeChangedinResizing;　// リサイズ中(リサイズ枠にハンドルあたってから指離すまで)にサイズが変更されたフラグ
        /// <summary>
        /// Records whether the previous SizeChanged saw a maximized window. This lets the size
        /// change caused by restoring from maximized also go through fitPicture.
        /// </summary>
        private bool isMaximized;

        private delegate void updateScreenError();

        /// <summary>
        /// Order matters here. InitializeComponent creates the controls the later calls touch, and
        /// _controllerModel must be set before initializeRDTView and setTimer read it.
        /// </summary>
        public RDTViewForm(MainScreenForm mainForm, int intListNo, List<String[]> listRDTStartUpOrder, int intRDTState)
        {
            Logger.writeLog_For_FormShow("RDTViewForm : コンストラクタ : 開始");
            InitializeComponent();
            initializeContextMenu();
            // The wheel handler is attached in code; the designer wires only the other mouse
            // events.
            pictBoxRDT.MouseWheel += new MouseEventHandler(this.pictBoxRDT_MouseWheel);
            this.Font = VisionTerminalCommon.GetCommonFont();

            _mainForm = mainForm;
            _intListNo = intListNo;
            _intRDTState = intRDTState;
            // The address comes from the main form, while _controllerModel below comes from the
            // manager; both are looked up by the same list number.
            _strIP = _mainForm.getControllerIPAddress(_intListNo);

            // Paired with the -1 passed in FormClosed.
            _controllerManager.setRdtViewOpenNumber(1);

            pictBoxRDT.Image = null;

            pictBoxRDT.Select();

            _controllerModel = _controllerManager.getController(intListNo);
            initializeRDTView();
            setTimer();

            // Without a controller the rest is skipped: no startup size, no AutoScroll and no Load
            // handler. As a result changeTitleIcon does not run on Load.
            if (_controllerModel == null)
            {
                return;
            }


            // Replaces the 100 percent sizing done in initializeRDTView with the configured
            // default magnification. With bAdjustScreen true, the window's client area follows the
            // new size.
            transformScreen(Settings.Default.DEFAULT_RDT_SCREENSIZE, true);

            panelForAutoScroll.AutoScroll = true;

            Logger.writeLog_For_FormShow("RDTViewForm : コンストラクタ : 終了");

            // Attached last, so only views that reach this point get the Load handler.
            this.Load += RDTViewForm_Load;
        }

        /// <summary>
        /// Wheel direction maps to one wheel event at the cursor's image position; a Delta of 0
        /// sends nothing. The controller is found by the address in Tag, so Tag must hold that
        /// address text by the time input arrives.
        /// </summary>
        private void pictBoxRDT_MouseWheel(Object sender, MouseEventArgs e)
        {
            if (isMouseEnabled() == false)
            {
                return;
            }
            ControllerModel controllerModel = _controllerManager.getController(getControllerListNo(this.Tag.ToString()));
            Int32 systemId = controllerModel.getSystemId();
            ConsoleModel consoleModel = controllerModel.getConsole();

            correctMagnify(e.X, e.Y, out Int32 correctedX, out Int32 correctedY);

            if (e.Delta > 0)
            {
                consoleModel.mouseOperation(systemId, VapiMouseEventId.MOUSE_WHEEL_UP, correctedX, correctedY, true);
            }
            else if (e.Delta < 0)
            {
                consoleModel.mouseOperation(systemId, VapiMouseEventId.MOUSE_WHEEL_DOWN, correctedX, correctedY, true);
            }
        }

        /// <summary>
        /// ロードイベント(初回の1回のみ起動)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RDTViewForm_Load(object sender, EventArgs e)
        {
            changeTitleIcon();
        }

        /// <summary>
        /// Runs after the constructor and Load. It starts the controller's stored update mode (only
        /// while connected), applies the saved fit setting, subscribes to frame notifications and
        /// draws the manager's cached bitmap. An exception is logged and skips every later step,
        /// including the subscription if it had not been reached yet.
        /// </summary>
        private void RDTViewForm_Shown(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLog_For_FormShow("RDTViewForm : RDTViewForm_Shown : 開始");
                // Marked open before anything else; the finally block in FormClosed clears this.
                _controllerModel.getRdt().setRdtOpenState(true);

                int intServiceUpdateInfo = _controllerModel.getRdt().getSerialUpdateInfo();
                // A disconnected controller starts no update mode, so the view shows only whatever
                // cached bitmap exists.
                if (_controllerModel.getConnectStatus() == Settings.Default.CONTROLLER_STATE_CONNECT)
                {
                    if (intServiceUpdateInfo == Settings.Default.RDT_INTERVAL_UPDATE_ON)
                    {
                        _controllerManager.startIntervalUpdate();
                    }
                    else if (intServiceUpdateInfo == Settings.Default.RDT_ON)
                    {
                        _controllerManager.startRDTMode(_mainForm.getControllerListNo(_strIP));
                    }
                    else if (intServiceUpdateInfo == Settings.Default.RDT_OFF)
                    {
                        _controllerManager.updateScreen(_intListNo);
                    }

                    // A negative system id skips both the key setting here and the cached bitmap
                    // below.
                    if (_controllerModel.getSystemId() > -1)
                    {
                        _controllerManager.setKeySetting(_controllerModel.getSystemId());
                    }
                }

                VRSettingFile _vrSettingFile = VRSettingFile.getInstance();
                // Fit mode follows the saved size-follow setting, and switching it on here refits
                // at once.
                setFitMode(_vrSettingFile.getRdtSizeFollow());

                // Paired with the -= in FormClosed. A new delegate with the same target and method
                // removes this one, because delegates compare by target and method.
                ControllerManager.getInstance().rdtEvent += new ControllerManager.rdtHandler(NotifyRdt);
                changeTitleIcon();
                _mainForm.setIconForRDT();

                // The view joins the startup order only when it was not opened during a file open
                // or during startup. A set VEboot status adds it in every case.
                if ((!_mainForm.isClickedFileOpen() && !_mainForm.isStartUp()) || _mainForm.getVEbootStatus())
                {
                    addRDTStartUpOrder();
                }

                // This 800x600 bitmap is only a placeholder. It is replaced when the system id is
                // valid, and the null check below covers a missing cached frame.
                Bitmap bmp = new Bitmap(800, 600);
                if (_controllerModel.getSystemId() > -1)
                {
                    bmp = _controllerManager.getBmp(_controllerModel.getSystemId());
                    if (bmp != null)
                    {
                        // A clone is shown, so the picture box holds its own copy instead of the
                        // manager's instance.
                        pictBoxRDT.Image = (Bitmap)bmp.Clone();
                        if (VRSettingFile.getInstance().getRdtSizeFollow() == false)
                        {
                            if (pictBoxRDT.Image.Width != Settings.Default.DEFAULT_MAIN_WIDTH)
                            {
                                // Both width and height scale by the ratio of image width to the
                                // default main width, so the box keeps its shape. For example, an
                                // image twice that width doubles both dimensions.
                                pictBoxRDT.Width = (int)(pictBoxRDT.Width * ((double)pictBoxRDT.Image.Width / (double)Settings.Default.DEFAULT_MAIN_WIDTH));
                                pictBoxRDT.Height = (int)(pictBoxRDT.Height * ((double)pictBoxRDT.Image.Width / (double)Settings.Default.DEFAULT_MAIN_WIDTH));
                            }
                        }
                        else
                        {
                            // With size following on, the box is fitted to the window instead of
                            // scaled from the image width.
                            fitPicture(this);
                        }
                    }

                }

                panelForAutoScroll.AutoScroll = true;

                ControllerManager.getInstance().NotifyScreenChange();

                Logger.writeLog_For_FormShow("RDTViewForm : RDTViewForm_Shown : 終了");
            }
            catch (Exception ex)
            {
                Logger.writeLog_For_FormShow("RDTViewForm : RDTViewForm_Shown : " + ex.Message);
            }
        }

        /// <summary>
        /// ダブルクリック離してから再度クリックしたとき、正常サイズに戻った場合に、ウィンドウサイズを正常サイズに保つ
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // Only a restore system command with size following on is intercepted. From
                // maximized or minimized, the window is set to Normal and refit, and the message
                // is not passed to base, so the default restore does not also run. All other
                // messages go to base.WndProc.
                if (m.Msg == WM_SYSCOMMAND)
                {
                    if ((int)m.WParam == SC_RESTORE && VRSettingFile.getInstance().getRdtSizeFollow() == true)
                    {
                        if (this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Minimized)
                        {
                            this.WindowState = FormWindowState.Normal;
                            Console.WriteLine("RDTビューのWindowStateがNormalに戻る");
                            fitPicture(this);
                            return;
                        }
                    }
                }
                // An exception here is swallowed. If it came from the branch above, base.WndProc
                // is never called for that message.
                base.WndProc(ref m);
                return;
            }
            catch
            {

            }
        }

        /// <summary>
        /// マウスダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RDTViewForm_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// タイトルのアイコンを変更
        /// </summary>
        public void changeTitleIcon()
        {
            try
            {
                bool IsStartUp = false;
                int iServiceUpdate = _controllerModel.getRdt().getSerialUpdateInfo();
                List<String[]> listStartUp = _mainForm.getStartUpOrder();
                // The icon depends on two inputs: continuous-type update (RDT_ON or interval
                // update) versus any other value, and whether this address's startup entry says
                // true. For example, interval update with the entry {address, "false"} picks
                // INDEX_CONTINUEUPDATE_OFF. An address missing from the list counts as false.
                for (int intCount = 0; intCount < listStartUp.Count; intCount++)
                {
                    if (_strIP.Equals(listStartUp[intCount][0]))
                    {
                        // Only the first entry with this address counts, and its second field must
                        // parse as a boolean. Otherwise the exception is written to the console
                        // and the icon stays as it was.
                        IsStartUp = bool.Parse(listStartUp[intCount][1]);
                        break;
                    }
                }

                Bitmap bmpIcon = null;
                if (iServiceUpdate == Settings.Default.RDT_ON || iServiceUpdate == Settings.Default.RDT_INTERVAL_UPDATE_ON)
                {
                    if (IsStartUp)
                    {
                        bmpIcon = (Bitmap)imgListRDTState.Images[INDEX_CONTINUEUPDATE_ON];
                    }
                    else
                    {
                        bmpIcon = (Bitmap)imgListRDTState.Images[INDEX_CONTINUEUPDATE_OFF];
                    }
                }
                else
                {
                    if (IsStartUp)
                    {
                        bmpIcon = (Bitmap)imgListRDTState.Images[INDEX_OPTIONALUPDATE_ON];
                    }
                    else
                    {
                        bmpIcon = (Bitmap)imgListRDTState.Images[INDEX_OPTIONALUPDATE_OFF];
                    }
                }

                if (bmpIcon != null)
                {
                    // GetHicon creates an unmanaged icon handle from the bitmap, and the form icon
                    // is built from that handle.
                    System.Drawing.Icon icon = Icon.FromHandle(bmpIcon.GetHicon());
                    this.Icon = icon;
                    DestroyIcon(icon.Handle); //  Icon.FromHandleによってアイコンが重複して読み込まれる。Iconのメモリ解放を陽に行わないとメモリリークする。
                    bmpIcon.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("RDTViewForm:changeTitleIcon:" + ex.Message);
            }
        }

        /// <summary>
        /// サイズ変更開始イベント
        /// </summary>
        private void RDTViewForm_ResizeBegin(object sender, EventArgs e)
        {
            // - - - - - - -
            // サイズ変更の開始ログ
            // - - - - - - -
            try
            {
                // Attached only by setFitMode(true). It starts a drag-resize session in which
                // SizeChanged records that the size moved. The finally block resets that record
                // from any earlier session.
                if (isResizing == true)
                {
                    Logger.writeLogOrDebug("RDT:サイズ変更モード開始イベントで既に開始状態!");
                }

                this.isResizing = true;
                Logger.writeLogOrDebug("RDT:サイズ変更モード 開始");
            }
            catch
            {
                this.isResizing = false;
            }
            finally
            {
                this.isSizeChangedinResizing = false; ;
            }
        }

        /// <summary>
        /// サイズ変更終了イベント
        /// </summary>
        private void RDTViewForm_ResizeEnd(object sender, EventArgs e)
        {
            // - - - - - - -
            // サイズ変更の終了ログ
            // - - - - - - -
            try
            {
                if (isResizing == false)
                {
                    Logger.writeLogOrDebug("RDT:サイズ変更モード終了イベントで既に終了状態!");
                }

                // Refits once per drag, after the mouse is released, instead of on every
                // intermediate size. A drag that ends at the starting size raises no SizeChanged
                // and is not refit.
                if (this.isSizeChangedinResizing == true)
                {
                    fitPicture(this);
                    Console.WriteLine("サイズの追従中");
                }

                Logger.writeLogOrDebug("RDT:サイズ変更モード 終了");
            }
            catch
            {

            }
            finally
            {
                // Both flags reset even when the fit throws, so the next session starts with them
                // false.
                this.isResizing = false;
                this.isSizeChangedinResizing = false; ;
            }
        }

        private void setOrderListConsoleOperate()
        {
            try
            {
                // Gives console operation to the controller whose address is in Tag; any failure
                // is ignored.
                _mainForm.setConsoleOperateRight(this.Tag.ToString());
                return;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// IPアドレスからコントローラ一覧のリスト番号を取得
        /// </summary>
        /// <returns>リスト番号(見つからない場合は-1)</returns>
        private int getControllerListNo(string strIP)
        {
            // A linear scan that compares addresses with exact, case-sensitive string equality.
            // With duplicate addresses the first index wins. A null strIP throws, and the catch
            // turns that into -1 as well.
            try
            {
                //コントローラ一覧から検索
                for (int i = 0; i < _controllerManager.getControllerList().Count; i++)
                {
                    ControllerModel controllerModel = _controllerManager.getControllerList()[i];
                    if (strIP.Equals(controllerModel.getAddressName()))
                    {
                        return i;
                    }
                }
            }
            catch
            {
            }

            return -1;
        }

        /// <summary>
        /// 画像をビューサイズに合わせる
        /// </summary>
        /// <param name="isFit">True:ビューサイズに合わせる　False:通常モード</param>
        public void setFitMode(bool isFit)
        {
            try
            {
                // Turning fit on twice attaches the resize handlers only once, thanks to the
                // isFitMode guard, and refits immediately. Turning it off removes them, and
                // removing a handler that is not attached does nothing. The picture keeps its last
                // fitted size.
                if (isFit == true)
                {
                    if (isFitMode != true)
                    {
                        this.ResizeBegin += new EventHandler(RDTViewForm_ResizeBegin);
                        this.ResizeEnd += new EventHandler(RDTViewForm_ResizeEnd);

                        isFitMode = true;
                        fitPicture(this);
                    }
                }
                else
                {
                    this.ResizeBegin -= new EventHandler(RDTViewForm_ResizeBegin);
                    this.ResizeEnd -= new EventHandler(RDTViewForm_ResizeEnd);

                    isFitMode = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// ウィンドウサイズ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RDTViewForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the scroll panel exactly the client size, and shows scrollbars only when
                // there is an image. With size following off, nothing more happens.
                Size sizeForAutoScroll = this.ClientSize;
                sizeForAutoScroll = new Size(this.ClientSize.Width, this.ClientSize.Height);

                panelForAutoScroll.Size = sizeForAutoScroll;
                if (pictBoxRDT.Image == null)
                {
                    panelForAutoScroll.AutoScroll = false;
                }
                else
                {
                    panelForAutoScroll.AutoScroll = true;
                }
                if (!VRSettingFile.getInstance().getRdtSizeFollow())
                {
                    return;
                }

                if (isResizing)
                {
                    Logger.writeLogOrDebug("RDT:サイズ変更しました");
                    this.isSizeChangedinResizing = true;
                }

                // With following on, this handler fits only when maximizing and on the first size
                // change after leaving maximized; ordinary border drags are refit once by
                // ResizeEnd instead. Trace: on maximize the state is Maximized, so the box is fit
                // and isMaximized becomes true. On restore the state is Normal but isMaximized is
                // still true, so the box is fit again and the flag cleared. The next drag goes to
                // the else branch.
                if (this.WindowState == FormWindowState.Maximized || this.isMaximized == true)
                {
                    this.fitPicture(this);
                    if (this.WindowState == FormWindowState.Maximized)
                    {
                        this.isMaximized = true;
                    }
                    else
                    {
                        this.isMaximized = false; ;
                    }

                    Logger.writeLogOrDebug("RDTViewForm_SizeChanged : 最大化でサイズ追従");
                }
                else
                {
                    this.isMaximized = false;
                    return;
                }


            }
            catch
            {

            }

        }

        #region RDTの更新
        /// <summary>
        /// RDTの表示初期処理
        /// </summary>
        private void initializeRDTView()
        {
            // Clears any image first, so transformScreen and getRdtImageSize size the box from the
            // MDI default dimensions; then it sets the title.
            try
            {
                Logger.writeLog_For_FormShow("RDTViewForm : initializeRDTView : 開始");
                pictBoxRDT.Image = null;
                setTitle();
                transformScreen(100, true);
                Logger.writeLog_For_FormShow("RDTViewForm : initializeRDTView : 終了");
            }
            catch (Exception ex)
            {
                Logger.writeLog_For_FormShow("RDTViewForm : initializeRDTView : " + ex.Message);
            }
        }

        /// <summary>
        /// RDTのタイトル設定
        /// </summary>
        public void setTitle()
        {
            // The parameterless form passes true, which leaves out the locked prefix.
            setTitle(true);
        }

        /// <summary>
        /// Builds "[&lt;locked&gt;] RDT title(state): address[ (name)]", adding the prefix when
        /// isRdtLocked is false. The state is chosen in order: disconnected, then stopping (both
        /// show the disconnect text), then the update mode. Any other mode value adds no
        /// parenthesis. With no controller the method returns before setting Text, so the title
        /// stays as it was.
        /// </summary>
        public void setTitle(bool isRdtLocked)
        {
            try
            {
                Logger.writeLog_For_FormShow("RDTViewForm : setTitle : 開始");
                string strTitle = "";
                if (!isRdtLocked) strTitle = strTitle + "<" + VisionRemocon.Properties.Resources.WINDOW_TITLE_RDT_LOCKED + "> ";

                strTitle = strTitle + VisionRemocon.Properties.Resources.WINDOW_TITLE_RDT;
                if (_controllerModel == null) return;

                int serviceInfo = _controllerModel.getRdt().getSerialUpdateInfo();
                if (_controllerModel.getConnectStatus() == Settings.Default.CONTROLLER_STATE_DISCONNECT)
                {
                    strTitle = strTitle + "(" + VisionRemocon.Properties.Resources.WINDOW_TITLE_RDT_DISCONNECT + ")";
                }
                else if (_controllerModel.getRdt().getSerialState() == Settings.Default.RDT_STATE_STOPPING)
                {
                    strTitle = strTitle + "(" + VisionRemocon.Properties.Resources.WINDOW_TITLE_RDT_DISCONNECT + ")";
                }
                else if (serviceInfo == Settings.Default.RDT_ON)
                {
                    strTitle = strTitle + "(" + VisionRemocon.Properties.Resources.WINDOW_TITLE_RDT_SYNCHRONIZATION + ")";
                }
                else if (serviceInfo == Settings.Default.RDT_INTERVAL_UPDATE_ON)
                {
                    strTitle = strTitle + "(" + VisionRemocon.Properties.Resources.WINDOW_TITLE_RDT_ASYNCHRONOUS + ")";
                }
                else if (serviceInfo == Settings.Default.RDT_OFF)
                {
                    strTitle = strTitle + "(" + VisionRemocon.Properties.Resources.WINDOW_TITLE_RDT_MANUALUPDATE + ")";
                }

                strTitle = strTitle + ": " + _controllerModel.getAddressName();

                string controllerName = _controllerModel.getControllerName();
                if (controllerName != null && controllerName != "")
                {
                    strTitle = strTitle + " (" + controllerName + ")";
                }

                this.Text = strTitle;
                Logger.writeLog_For_FormShow("RDTViewForm : setTitle : 終了");
            }
            catch (Exception ex)
            {
                Logger.writeLog_For_FormShow("RDTViewForm : setTitle : " + ex.Message);
            }
        }

        /// <summary>
        /// タイマーの初期設定
        /// RDT接続開始前に呼ばれるようにする
        /// </summary>
        private void setTimer()
        {
            // The designer's timer is enabled and given its interval from the RDT model. The two
            // mouse timers start disabled; at 300 ms, a held button sends its first long press
            // about 0.3 s after MouseDown and then one per tick until accepted.
            try
            {
                //コントローラが取得できない場合はタイマを起動しない
                if (_controllerModel == null)
                {
                    return;
                }
                timer.Enabled = true;
                timer.Interval = _controllerModel.getRdt().getUpdateTimer();

                _mouseDragTimer = new System.Windows.Forms.Timer();
                _mouseDragTimer.Enabled = false;
                _mouseDragTimer.Interval = 300;
                _mouseDragTimer.Tick += new EventHandler(this.mouseDragWatchTimerObserver_Tick);

                _mouseLongPressTimer = new System.Windows.Forms.Timer();
                _mouseLongPressTimer.Enabled = false;
                _mouseLongPressTimer.Interval = 300;
                _mouseLongPressTimer.Tick += new EventHandler(this.mouseLongPressTimerObserver_Tick);
            }
            catch
            {
            }
        }
        #endregion

        #region RDTの更新
        /// <summary>
        /// RDTの画像を再描画する
        /// </summary>
        private void updateScreen()
        {
            try
            {
                // Takes the frame from the RDT model. A null frame keeps the current image but
                // still refreshes the title. In fit mode the box is resized before the new image
                // is assigned.
                Bitmap bmp = _controllerModel.getRdt().getDeviceContext();

                if (bmp != null)
                {
                    if (isFitMode == true)
                    {
                        fitPicture(this);
                    }

                    pictBoxRDT.Image = bmp;
                }

                setTitle();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        #endregion

        /// <summary>
        /// 起動初期のVEBOOT画面表示を設定する。
        /// </summary>
        public void setBootVEDefaultScreen()
        {
            try
            {
                // Sets the window's client area, the scroll panel and the picture box all to the
                // default main dimensions.
                Logger.writeLog_For_FormShow("RDTViewForm : setBootVEDefaultScreen : 開始");
                Size winSize = new Size(Settings.Default.DEFAULT_MAIN_WIDTH, Settings.Default.DEFAULT_MAIN_HEIGHT);
                ClientSize = winSize;

                panelForAutoScroll.Size = winSize;
                pictBoxRDT.Size = winSize;

                Logger.writeLog_For_FormShow("RDTViewForm : setBootVEDefaultScreen : 終了");
            }
            catch (Exception ex)
            {
                Logger.writeLog_For_FormShow("RDTViewForm : setBootVEDefaultScreen : " + ex.Message);
            }
        }

        /// <summary>
        /// スクリーンの変形を行う
        /// </summary>
        /// <param name="intMagnification"></param>
        /// <param name="bAdjustScreen"></param>
        /// <remarks></remarks>
        public void transformScreen(int intMagnification, bool bAdjustScreen)
        {
            try
            {
                // Sizes the box to intMagnification percent of the current image, or of the MDI
                // default size when no image is set. Values outside 25..200 resize only the panel.
                // Example with an 800x600 image: at 50 the box and, with bAdjustScreen, the client
                // area both become 400x300. At 150 the box becomes 1200x900, the client area
                // returns to 800x600 and scrollbars appear if an image is shown. A maximized
                // window keeps its size in both cases.
                Logger.writeLog_For_FormShow("RDTViewForm : transformScreen : 開始 : 倍率 : " + intMagnification.ToString());
                int width = Settings.Default.MDI_DEFAULT_WIDTH;
                int height = Settings.Default.MDI_DEFAULT_HEIGHT;
                getRdtImageSize(ref width, ref height);

                // Integer division truncates: 801 pixels at 33 percent gives 264.
                int intWidth = width * intMagnification / 100;
                int intHight = height * intMagnification / 100;

                Size adjustSize = new Size(this.ClientSize.Width, this.ClientSize.Height);
                panelForAutoScroll.Size = adjustSize;

                pictBoxRDT.SizeMode = PictureBoxSizeMode.StretchImage;
                if (intMagnification >= 25 && intMagnification <= 200)
                {
                    pictBoxRDT.Width = intWidth;
                    pictBoxRDT.Height = intHight;

                    if (bAdjustScreen == true)
                    {
                        if (intMagnification >= 25 && intMagnification <= 100)
                        {
                            Size winSize = new Size(intWidth, intHight);
                            if (this.WindowState != FormWindowState.Maximized)
                            {
                                ClientSize = winSize;
                            }
                        }
                        else if (intMagnification > 100)
                        {
                            if (pictBoxRDT.Image != null)
                            {
                                panelForAutoScroll.AutoScroll = true;
                            }
                            else
                            {
                                panelForAutoScroll.AutoScroll = false;
                            }

                            if (this.WindowState != FormWindowState.Maximized)
                            {
                                Size winSize = new Size(width, height);
                                if (this.WindowState != FormWindowState.Maximized)
                                {
                                    ClientSize = winSize;
                                }
                            }
                        }
                    }
                }
                Logger.writeLog_For_FormShow("RDTViewForm : transformScreen : 終了");
            }
            catch (Exception ex)
            {
                Logger.writeLog_For_FormShow("RDTViewForm : transformScreen : " + ex.Message);
            }
        }

        /// <summary> スクリーンイメージの変形 </summary>
        public void transformScreenImage(int intMagnification)
        {
            try
            {
                // Sizes the box the same way as transformScreen but leaves the panel, the window
                // and scrolling alone. Out-of-range values leave the box unchanged.
                pictBoxRDT.SizeMode = PictureBoxSizeMode.StretchImage;
                if (intMagnification >= 25 && intMagnification <= 200)
                {
                    int width = Settings.Default.MDI_DEFAULT_WIDTH;
                    int height = Settings.Default.MDI_DEFAULT_HEIGHT;
                    getRdtImageSize(ref width, ref height);

                    int intWidth = width * intMagnification / 100;
                    int intHight = height * intMagnification / 100;
                    pictBoxRDT.Width = intWidth;
                    pictBoxRDT.Height = intHight;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// RDTビューからコンソールビューの表示をするときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuViewRDT_Click(Object sender, EventArgs e)
        {
            try
            {
                // Marks the console as opened on the main form, takes console operation for this
                // address, then refreshes the RDT icons. Any exception is ignored.
                Logger.writeLogOperate("RDTビュー - コンソールビューの表示 コンテキストメニュークリック");
                _mainForm.setOpenedConsole(true);
                setOrderListConsoleOperate();
                _mainForm.setIconForRDT();
            }
            catch
            { }
        }

        /// <summary>
        /// RDTビューの画面キャプチャを保存する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void contextMenuCapture_Click(Object sender, EventArgs e)
        {
            // Saves the displayed image as a BMP. With the VEboot status set, the user picks the
            // file, starting in the Documents-based folder. Otherwise the file goes to <log
            // root>\<address>\<save dir>\<controller name>_<yyyyMMdd>_<HHmmss><extension>, and
            // missing folders are created. Cancelling the dialog or declining the read-only prompt
            // ends the save without a message.
            Logger.writeLogOperate("RDTビュー - 画面キャプチャ コンテキストメニュークリック");

            string strFilenName = "";
            try
            {
                Bitmap bmp = pictBoxRDT.Image as Bitmap;

                if (_mainForm.getVEbootStatus() == true)
                {
                    saveFileDlgForVEboot.Filter = Resources.SAVEFILEDLG_FILTER_BMP;
                    saveFileDlgForVEboot.FilterIndex = 1;
                    saveFileDlgForVEboot.InitialDirectory = _strInitialCapturePath;
                    DialogResult resultSave = saveFileDlgForVEboot.ShowDialog();
                    if (resultSave == DialogResult.Cancel)
                    {
                        return;
                    }
                    strFilenName = saveFileDlgForVEboot.FileName;
                    // The check is case-sensitive, so a name ending in the extension with
                    // different letter case gets the extension appended again.
                    if (!strFilenName.EndsWith(Settings.Default.DEFAULT_PICTUREFILE_EXTENSION))
                    {
                        strFilenName = strFilenName + Settings.Default.DEFAULT_PICTUREFILE_EXTENSION;
                    }
                }
                else
                {
                    string strSaveDir = Settings.Default.DEFAULT_RDT_SCREEN_SAVEDIRECTORY;
                    strFilenName = VRSettingFile.getInstance().getLogReservRootDirectory() + "\\" + _strIP + "\\" + strSaveDir;
                    // The drive name is everything before the first backslash, for example "D:"
                    // from a root of "D:\logs". The string always contains the backslash added
                    // above, so IndexOf never returns -1 here.
                    long freeSpace = getDriveFreeSpace(strFilenName.Substring(0, strFilenName.IndexOf("\\")));

                    if (!Directory.Exists(strFilenName))
                    {
                        Directory.CreateDirectory(strFilenName);
                    }

                    // Two captures in the same second produce the same name, and the later one is
                    // written over the earlier file.
                    string strFileName = _controllerModel.getControllerName() + "_" + System.DateTime.Now.ToString("yyyyMMdd")
                                              + "_" + System.DateTime.Now.ToString("HHmmss");

                    strFilenName = strFilenName + "\\" + strFileName + Settings.Default.DEFAULT_PICTUREFILE_EXTENSION;
                }

                // 読み取り専用ファイルにはキャプチャファイルが保存できないため、予め保存できるかどうか調べる
                if (openReadOnlyFileConfirm(strFilenName) == false)
                {
                    return;
                }

                // bmp is null when no image is shown, and the exception then reaches the last
                // catch, which shows MSG_RDT_107. GDI+ takes the path as it stands, so the
                // backslashes become the platform's separator.
                bmp.Save(strFilenName.Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Bmp);
            }
            catch (System.IO.PathTooLongException ex1) //  指定したファイル名が長すぎる場合にスローされる例外
            {
                // PathTooLongException derives from IOException, so it must stay ahead of the
                // IOException handler to get its own message.
                MessageOutputCommon.MessageOut("MSG_RDT_107", "E");
            }
            catch (System.IO.IOException ex2) //  ファイルの書き込みができない場合にスローされる例外
            {
                MessageOutputCommon.MessageOut("MSG_RDT_106", "E");
            }
            catch (System.Runtime.InteropServices.ExternalException ex3) //  ファイルの書き込みに失敗場合にスローされる例外
            {
                // GDI+ write failures arrive as ExternalException. A partly written file is
                // deleted before the message is shown, and a failed delete is ignored.
                try
                {
                    if (System.IO.File.Exists(strFilenName))
                    {
                        System.IO.File.Delete(strFilenName);
                    }
                }
                catch
                {
                }
                MessageOutputCommon.MessageOut("MSG_RDT_106", "E");
            }
            catch
            {
                // Every remaining exception type shares MSG_RDT_107 with the too-long-path case.
                MessageOutputCommon.MessageOut("MSG_RDT_107", "E");
            }
        }

        /// <summary> 読み取り専用ファイルの確認と解除 </summary>
        private bool openReadOnlyFileConfirm(string strFileName)
        {
            try
            {
                // Returns true when saving may go ahead: the file is absent, not read-only, or
                // read-only and the user did not answer No, in which case the attribute is cleared
                // first. Any exception, for example lacking the right to change attributes,
                // returns false, and the capture then ends without a message.
                if (!System.IO.File.Exists(strFileName))
                {
                    return true;
                }

                // ファイルの属性を取得
                System.IO.FileAttributes attrs = System.IO.File.GetAttributes(strFileName);

                // 読み取り専用が付与されているか
                bool readOnly = (attrs & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly;
                if (readOnly == true)
                {
                    // Only an explicit No cancels; any other dialog result continues and clears
                    // the flag.
                    DialogResult resultSave = MessageOutputCommon.MessageOutFormat("MSG_MAIN_104", "W3", new string[] { strFileName });
                    if (resultSave == DialogResult.No)
                    {
                        return false;
                    }
                    // 読み取り専用を解除
                    attrs = attrs & ~System.IO.FileAttributes.ReadOnly;
                    System.IO.File.SetAttributes(strFileName, attrs);
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 取得DriveNameを指定して、ドライブ情報を取得する。使用可能空き容量を取得する。
        /// </summary>
        /// <param name="strDriveName">取得したいDriveName</param>
        /// <returns>使用可能空き容量</returns>
        private long getDriveFreeSpace(string strDriveName)
        {
            // Returns the bytes available to the current user. It returns 0 when the drive is not
            // ready or DriveInfo rejects the name, so 0 cannot tell a full drive from a missing
            // one.
            try
            {
                System.IO.DriveInfo driveInfo = new System.IO.DriveInfo(strDriveName);
                if (driveInfo.IsReady)
                {
                    Console.WriteLine("呼び出し側が利用できるバイト数:{0}", driveInfo.AvailableFreeSpace);
                    return driveInfo.AvailableFreeSpace;
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary> ファイルの [読み取り専用] 解除 </summary>
        /// <param name="strFileName">[読み取り専用] 解除したいファイル名</param>
        /// <remarks></remarks>
        private void cancelFileReadOnly(string strFileName)
        {
            try
            {
                // Clears only the read-only bit and keeps all other attributes. A missing file or
                // any exception leaves the file as it is.
                if (!System.IO.File.Exists(strFileName))
                {
                    return;
                }

                // ファイルの属性を取得
                System.IO.FileAttributes attrs = System.IO.File.GetAttributes(strFileName);

                // 読み取り専用が付与されているか
                bool readOnly = (attrs & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly;
                if (readOnly == true)
                {
                    // 読み取り専用を解除
                    attrs = attrs & ~System.IO.FileAttributes.ReadOnly;
                    System.IO.File.SetAttributes(strFileName, attrs);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// フォームの大きさに合った画像の大きさを取得する
        /// </summary>
        /// <param name="activeForm">現在アクティブになってるRDTビュー</param>
        /// <returns></returns>
        private Size getFitPictBoxSize(RDTViewForm activeForm)
        {
            // Computes the largest 4:3 rectangle inside the client area. lackWidth is how much
            // wider than 4:3 the area is, and lackHigh how much taller; the two always have
            // opposite signs or are both zero. Example: 800x500 gives lackWidth 133 and lackHigh
            // -100, so the box is 667x500. 640x600 gives -160 and 120, so the box is 640x480. An
            // exact 4:3 area keeps the client size. The ratio is fixed at 4:3 whatever the image's
            // own shape.
            int formWidth, formHigh;
            int pictWidth, pictHigh;

            int lackWidth, lackHigh;

            Size formSize = activeForm.ClientSize;
            formWidth = formSize.Width;
            formHigh = activeForm.ClientSize.Height;

            pictWidth = formWidth;
            pictHigh = formHigh;

            lackWidth = (((3 * formWidth) - (4 * formHigh)) / 3); // (画像サイズ（4 : 3）に対しての)現在の横の欠け幅
            lackHigh = (((4 * formHigh) - (3 * formWidth)) / 4);// (画像サイズ（4 : 3）に対しての)現在の縦の欠け幅

            if (lackWidth < 0)
            {
                pictWidth = formWidth;
                pictHigh = formHigh - lackHigh; // 縦の欠け幅lackHighのぶん、縦の高さを下げる
            }
            if (lackHigh < 0)
            {
                pictWidth = formWidth - lackWidth; // 横の欠け幅lackWidthのぶん、横幅を下げる
                pictHigh = formHigh;
            }
            Size pictSize = new Size(pictWidth, pictHigh);
            return pictSize;
        }

        /// <summary>
        /// ビューいっぱいに画像を伸ばす
        /// </summary>
        /// <param name="activeForm">現在アクティブになってるRDTビュー</param>
        public void fitPicture(RDTViewForm activeForm)
        {
            try
            {
                // SizeChanged is detached for the duration and reattached at the end of the try,
                // so each completed call leaves one subscription, as the designer set up. If an
                // earlier step throws, the reattach is skipped.
                this.SizeChanged -= new EventHandler(this.RDTViewForm_SizeChanged);

                panelForAutoScroll.AutoScroll = false;

                pictBoxRDT.SizeMode = PictureBoxSizeMode.StretchImage;
                Size newPictSize = new Size();

                newPictSize = getFitPictBoxSize(activeForm);
                // The fitted size is clamped to 25..200 percent of the image width. Example with
                // an 800x600 image: a 150x113 fit is 18 percent and becomes 200x150, and a
                // 2000x1500 fit is 250 percent and becomes 1600x1200.
                int parcent = getViewParcent(newPictSize);
                int width = Settings.Default.MDI_DEFAULT_WIDTH;
                int height = Settings.Default.MDI_DEFAULT_HEIGHT;
                getRdtImageSize(ref width, ref height);

                if (parcent < 25)
                {
                    if (pictBoxRDT.Image != null) // 最小ビューサイズ25％時に画像がないときスクロールバーを表示させない
                    {
                        panelForAutoScroll.AutoScroll = true;
                    }
                    newPictSize.Width = width * 25 / 100;
                    newPictSize.Height = height * 25 / 100;
                }
                else if (parcent > 200)
                {
                    if (pictBoxRDT.Image != null)
                    {
                        panelForAutoScroll.AutoScroll = false;
                    }
                    newPictSize.Width = width * 200 / 100;
                    newPictSize.Height = height * 200 / 100;
                }
                else
                {
                    panelForAutoScroll.AutoScroll = false;
                }

                pictBoxRDT.Size = newPictSize;
                // The main form's magnification readout follows only the active MDI child, and is
                // computed from the box size actually applied.
                if (_mainForm.ActiveMdiChild == activeForm)
                {
                    _mainForm.setMagnification(getViewParcent(getPictureBoxSize()));
                }

                if (VRSettingFile.getInstance().getRdtSizeFollow() == false && pictBoxRDT.Image != null) // 追従のオフ オン切り替えでスクロールバーが残る
                {
                    panelForAutoScroll.AutoScroll = true;
                }

                // A maximized window keeps scrolling on, whatever the branches above chose.
                if (this.WindowState == FormWindowState.Maximized)
                {
                    panelForAutoScroll.AutoScroll = true;
                }
                this.SizeChanged += new EventHandler(RDTViewForm_SizeChanged);
            }
            catch
            {

            }

        }

        /// <summary>
        /// ピクチャボックスのビューの割合を取得する
        /// </summary>
        /// <param name="size">%を求めたいピクチャボックスのサイズ</param>
        public int getViewParcent(Size size)
        {
            // The percentage comes from width alone and is truncated: a 667-wide box over an
            // 800-wide image gives 83. With no image, the MDI default width is the base. A zero
            // base width throws DivideByZeroException, which the catch turns into 0.
            int parcent = 0;
            try
            {
                int width = Settings.Default.MDI_DEFAULT_WIDTH;
                int height = Settings.Default.MDI_DEFAULT_HEIGHT;
                getRdtImageSize(ref width, ref height);

                int sizeWidth = size.Width;
                int sizeHigh = size.Height;

                parcent = (sizeWidth * 100) / width;

            }
            catch
            {

            }
            return parcent;
        }

        /// <summary>
        /// RDTビューが選択された時
        /// 倍率を計算する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RDTViewForm_Activated(object sender, EventArgs e)
        {
            try
            {
                // Refreshes the main form's magnification readout for this view each time the view
                // is activated.
                _mainForm.setMagnification(getViewParcent(getPictureBoxSize()));
                this.Activate();
            }
            catch
            {

            }
        }

        /// <summary>
        /// ピクチャボックスのサイズを取得する
        /// </summary>
        /// <returns></returns>
        public Size getPictureBoxSize()
        {
            return pictBoxRDT.Size;
        }

        /// <summary>
        /// RDTビューからコンソール操作権を取る
        /// RDTビューからコンソールビューの更新を操作するときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void event_ChangeContextMenuUpdate(object sender, EventArgs e)
        {
            // The clicked item's Tag holds the chosen update mode as a number string. Periodic
            // updates are stopped first and restarted at the end; an exception in between skips
            // the restart. Each branch stops the other two modes before starting its own, and then
            // the main form's buttons, icons and titles are refreshed.
            try
            {
                ToolStripDropDownItem dropDownItem = (ToolStripDropDownItem)sender;
                Logger.writeLogOperate("RDTビュー - " + dropDownItem.Text + " コンテキストメニュークリック");
                ControllerManager.getInstance().stopInterval(); //更新の停止

                ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                // int.Parse throws if Tag is missing or not numeric, which ends the handler in the
                // catch. Choosing a mode other than the current one marks the settings file as
                // changed.
                int intServiceUpdateInfo = int.Parse(menuItem.Tag.ToString());
                if (intServiceUpdateInfo != _controllerModel.getRdt().getSerialUpdateInfo()) { VRSettingFile.getInstance().setIsDirty(true); }

                _mainForm.controlUpdateButton(true);
                // Example: choosing interval update stops manual and continuous modes on this
                // controller, sets the interval status, records the mode and starts the manager's
                // interval updates.
                if (intServiceUpdateInfo == Settings.Default.RDT_INTERVAL_UPDATE_ON)
                {
                    _controllerModel.getRdt().stopManualUpdate();
                    _controllerModel.getRdt().stopRDTModeContextMenu();

                    _controllerModel.getRdt().setIntervalStatus(true);
                    _controllerModel.getRdt().setSerialUpdateInfo(Settings.Default.RDT_INTERVAL_UPDATE_ON);
                    _controllerManager.startIntervalUpdate();
                }
                else if (intServiceUpdateInfo == Settings.Default.RDT_ON)
                {
                    _controllerModel.getRdt().stopManualUpdate();
                    _controllerModel.getRdt().stopIntervalUpdate();
                    _controllerManager.stopIntervalUpdateALL();

                    _controllerManager.startRDTMode(getControllerListNo(this.Tag.ToString()));
                    _controllerModel.getRdt().setSerialUpdateInfo(Settings.Default.RDT_ON);
                }
                else if (intServiceUpdateInfo == Settings.Default.RDT_OFF)
                {
                    _controllerModel.getRdt().stopRDTModeContextMenu();
                    _controllerModel.getRdt().stopIntervalUpdate();
                    _controllerManager.stopIntervalUpdateALL();

                    _controllerModel.getRdt().startManualUpdate();
                    _controllerModel.getRdt().setSerialUpdateInfo(Settings.Default.RDT_OFF);
                    // Manual mode is the only case that switches the update button back off after
                    // it was switched on above.
                    _mainForm.controlUpdateButton(false);
                }
                _mainForm.changeUpdateButtonForActiveForm();
                setTitle();
                _mainForm.setIconForRDT();
                _mainForm.setSystemViewNodeIcon();
                _mainForm.setRemoteDesktopTitle();
                _mainForm.changeEnabled();
                _mainForm.setLoggingViewTitle();

                //更新再開
                ControllerManager.getInstance().restartInterval();

            }
            catch (Exception ex)
            {
                Console.WriteLine("例外" + ex);
            }
        }

        /// <summary>
        /// RDTビューからコンソールビューの更新を操作するときの処理
        /// </summary>
        private void invokeChangeContextMenu()
        {
            // Takes its menu item from _sender rather than from a parameter, so _sender must hold
            // a ToolStripMenuItem with a numeric Tag when this runs; otherwise the cast throws
            // into the catch. Unlike event_ChangeContextMenuUpdate, it stops continuous mode
            // through the manager, does not mark the settings as changed and does not start manual
            // updates.
            try
            {
                object sender = _sender;
                ToolStripDropDownItem dropDownItem = (ToolStripDropDownItem)sender;
                Logger.writeLogOperate("RDTビュー - " + dropDownItem.Text + " コンテキストメニュークリック");
                ControllerManager.getInstance().stopInterval(); //更新の停止

                ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                int intServiceUpdateInfo = int.Parse(menuItem.Tag.ToString());

                _mainForm.controlUpdateButton(true);
                if (intServiceUpdateInfo == Settings.Default.RDT_INTERVAL_UPDATE_ON)
                {
                    _controllerManager.stopRDTMode(getControllerListNo(this.Tag.ToString()));

                    _controllerModel.getRdt().setSerialUpdateInfo(Settings.Default.RDT_INTERVAL_UPDATE_ON);
                    _controllerManager.startIntervalUpdate();
                }
                else if (intServiceUpdateInfo == Settings.Default.RDT_ON)
                {
                    _controllerModel.getRdt().stopIntervalUpdate();
                    _controllerManager.stopIntervalUpdateALL();

                    _controllerManager.startRDTMode(getControllerListNo(this.Tag.ToString()));
                    _controllerModel.getRdt().setSerialUpdateInfo(Settings.Default.RDT_ON);
                }
                else if (intServiceUpdateInfo == Settings.Default.RDT_OFF)
                {
                    _controllerManager.stopRDTMode(getControllerListNo(this.Tag.ToString()));
                    _controllerModel.getRdt().stopIntervalUpdate();
                    _controllerManager.stopIntervalUpdateALL();

                    _controllerModel.getRdt().setSerialUpdateInfo(Settings.Default.RDT_OFF);
                    _mainForm.controlUpdateButton(false);
                }
                _mainForm.changeUpdateButtonForActiveForm();
                setTitle();
                _mainForm.setIconForRDT();

                //更新再開
                ControllerManager.getInstance().restartInterval();
            }
            catch (Exception ex)
            {
                Console.WriteLine("例外" + ex);
            }
        }

        /// <summary>
        /// RDTビューからコンソールビューの更新を操作するときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void contextMenuUpdate_Click(object sender, EventArgs e)
        {
            // Performs one manual refresh of this view. The status preset to OK is replaced by the
            // result of updateScreen. That result is passed on only when the RDT is in the
            // stopping state afterwards, to report the disconnect. Periodic updates resume unless
            // an exception intervenes.
            try
            {

                Logger.writeLogOperate("RDTビュー - 更新 コンテキストメニュークリック");
                ControllerManager.getInstance().stopInterval(); //更新の停止

                VapiStatus vapiStatus = new VapiStatus();
                vapiStatus.val = VapiStatus.Status.OK;
                vapiStatus = _controllerManager.updateScreen(_intListNo);

                if (_controllerModel.getRdt().getSerialState() == Settings.Default.RDT_STATE_STOPPING)
                {
                    _controllerManager.NotifyDisconnectController(_controllerModel.getRdt().getSystemId(), vapiStatus);
                }

                _mainForm.setSystemViewNodeIcon();
                _mainForm.setRemoteDesktopTitle();
                _mainForm.changeEnabled();
                _mainForm.setLoggingViewTitle();
                //更新再開
                ControllerManager.getInstance().restartInterval();
            }
            catch
            {

            }
        }
        #region デリゲートアクション

        /// <summary>
        /// Receives frame notifications from the manager. Only OK statuses whose system id matches
        /// this view's controller, found again by the address in Tag, are handled. The redraw is
        /// queued with BeginInvoke only when InvokeRequired; a call already on the UI thread only
        /// writes the log line. BeginInvoke returns at once, so the log is written before the image
        /// changes.
        /// </summary>
        public void NotifyRdt(System.Object obj, int sysid, VapiStatus status)
        {
            // The invoker is a local that starts null on every call, so each notification builds
            // its own delegate capturing sysid.
            MethodInvoker invokeObserverNotifyRdt = null;
            try
            {
                if (status == VapiStatus.Status.OK)
                {
                    ControllerModel controllerModel = _controllerManager.getController(getControllerListNo(this.Tag.ToString()));
                    if (controllerModel == null)
                    {
                        return;
                    }
                    if (sysid == controllerModel.getSystemId())
                    {
                        if (this.InvokeRequired)
                        {
                            if (invokeObserverNotifyRdt == null)
                            {
                                invokeObserverNotifyRdt = new MethodInvoker
                                (
                                    delegate
                                    {
                                        invokeNotifyRDT(sysid);

                                    }
                                );
                            }
                            this.BeginInvoke(invokeObserverNotifyRdt);
                        }

                        Logger.writeLogOrDebug("!! RDTデリゲート処理 　: " + status.val);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.writeLogOrDebug("[" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "]!!" + ex.Message);
            }
        }

        private void invokeNotifyRDT(int intSystemID)
        {
            // Runs on the UI thread. The percentage is read from the old box, and the width from
            // the old image, before the swap. When a frame's width changes with following off, the
            // view keeps its magnification: an 800-wide image in a 400-wide box is 50 percent, so
            // a new 1024-wide frame gets a 512-wide box. With following on, the box is refit
            // instead. A frame of the same width changes only the image.
            try
            {
                ControllerManager cm = ControllerManager.getInstance();
                Bitmap bmp;
                GraphicsUnit grCon = GraphicsUnit.Pixel;

                int width = Settings.Default.MDI_DEFAULT_WIDTH;
                int height = Settings.Default.MDI_DEFAULT_HEIGHT;
                getRdtImageSize(ref width, ref height);

                int parcent = getViewParcent(getPictureBoxSize());

                bmp = cm.getBmp(intSystemID);
                // The shown copy is converted to 24-bit RGB over the bitmap's full bounds. A null
                // bitmap from the manager throws here and the exception is logged.
                pictBoxRDT.Image = (Bitmap)bmp.Clone(bmp.GetBounds(ref grCon), System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                if (pictBoxRDT.Image.Width != width) // 画像が存在するときにサイズが違えば
                {
                    if (VRSettingFile.getInstance().getRdtSizeFollow() == true)
                    {
                        fitPicture(this);
                    }
                    else
                    {
                        transformScreen(parcent, false);
                    }
                }

                // The local reference is dropped and a full collection is forced after each frame.
                bmp = null;
                GC.Collect();
            }
            catch (Exception ex)
            {
                Logger.writeLogOrDebug(ex.Message);
            }
        }

        /// <summary>
        /// スクロールバー有効
        /// </summary>
        private void changeAutoScroll()
        {
            panelForAutoScroll.AutoScroll = true;
        }

        /// <summary>
        /// {RDT接続中IPアドレス、再オープン後も初期状態で起動}を初期起動オーダに登録
        /// </summary>
        private void addRDTStartUpOrder()
        {
            // Adds this address, with the flag false, to the startup order of the current layout,
            // for layout numbers 0 to 4. Any other layout number adds nothing, and a changed
            // layout skips the step.
            try
            {
                if (_mainForm.isChangedLayout()) { return; }
                string strIP = _controllerModel.getAddressName();
                if (_mainForm.getPresentViewLayoutNo() == 0) { _mainForm.addStartUpOrder1(strIP, false); }
                if (_mainForm.getPresentViewLayoutNo() == 1) { _mainForm.addStartUpOrder2(strIP, false); }
                if (_mainForm.getPresentViewLayoutNo() == 2) { _mainForm.addStartUpOrder3(strIP, false); }
                if (_mainForm.getPresentViewLayoutNo() == 3) { _mainForm.addStartUpOrder4(strIP, false); }
                if (_mainForm.getPresentViewLayoutNo() == 4) { _mainForm.addStartUpOrder5(strIP, false); }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// {RDT切断中IPアドレス}を初期起動オーダから外す
        /// </summary>
        private void removeRDTStartUpOrder()
        {
            // Removes the entry by the address in Tag, while adding uses the controller's address
            // name. The two strings must match for removal to find the entry.
            try
            {
                if (_mainForm.isChangedLayout()) { return; }
                if (_mainForm.getPresentViewLayoutNo() == 0) { _mainForm.removeStartUpOrder1(this.Tag.ToString()); }
                if (_mainForm.getPresentViewLayoutNo() == 1) { _mainForm.removeStartUpOrder2(this.Tag.ToString()); }
                if (_mainForm.getPresentViewLayoutNo() == 2) { _mainForm.removeStartUpOrder3(this.Tag.ToString()); }
                if (_mainForm.getPresentViewLayoutNo() == 3) { _mainForm.removeStartUpOrder4(this.Tag.ToString()); }
                if (_mainForm.getPresentViewLayoutNo() == 4) { _mainForm.removeStartUpOrder5(this.Tag.ToString()); }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// RDTビューを閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RDTViewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reverses Shown and the constructor. It unsubscribes from frames, clears the icon,
            // leaves the startup order and lowers the open-view count. Then it stops this
            // controller's interval or continuous mode and disconnects its service.
            try
            {
                ControllerManager.getInstance().rdtEvent -= new ControllerManager.rdtHandler(NotifyRdt);

                this.Icon = null;

                removeRDTStartUpOrder();

                // Balances the +1 passed in the constructor.
                _controllerManager.setRdtViewOpenNumber(-1);
                ControllerModel controllerModel = _controllerManager.getController(getControllerListNo(this.Tag.ToString()));
                if (controllerModel != null)
                {
                    RDTModel rdtModel = controllerModel.getRdt();
                    if (rdtModel.getSerialUpdateInfo() == Settings.Default.RDT_INTERVAL_UPDATE_ON)
                    {
                        rdtModel.stopIntervalUpdate();
                        _controllerManager.stopIntervalUpdateALL();
                    }
                    if (rdtModel.getSerialUpdateInfo() == Settings.Default.RDT_ON)
                    {
                        rdtModel.stopRDTModeContextMenu();
                    }

                    // The service is disconnected in every update mode, after the mode-specific
                    // stops above.
                    rdtModel.disconnectService();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("例外" + ex);
            }
            finally
            {
                // Runs even when the steps above throw, so the RDT model is marked closed together
                // with the view.
                _controllerModel.getRdt().setRdtOpenState(false);
            }
        }

        /// <summary>
        /// Entering the box stops both repeat timers and gives the box focus. Key events then reach
        /// RDTViewForm_KeyDown through the picture box, which the designer wires to the same
        /// handler.
        /// </summary>
        private void pictBoxRDT_MouseEnter(object sender, EventArgs e)
        {
            _mouseDragTimer.Stop();
            _mouseLongPressTimer.Stop();
            pictBoxRDT.Focus();
        }

        private void pictBoxRDT_MouseLeave(object sender, EventArgs e)
        {
            // Leaving stops both repeat timers, so no drag or long press goes on outside the box.
            _mouseDragTimer.Stop();
            _mouseLongPressTimer.Stop();
            isMouseEnabled();
        }

        private void pictBoxRDT_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // A left drag or a plain move sends MOUSE_MOVE, a middle drag MOUSE_MIDDLE_MOVE,
                // and no button MOUSE_NONE. Right-button or combined-button moves return here and
                // send nothing.
                if (isMouseEnabled() == false)
                {
                    return;
                }

                VapiMouseEventId vapiMouseEventId = VapiMouseEventId.MOUSE_MOVE;
                if (e.Button == MouseButtons.Left)
                {
                    vapiMouseEventId = VapiMouseEventId.MOUSE_MOVE;
                }
                else if (e.Button == MouseButtons.Middle)
                {
                    vapiMouseEventId = VapiMouseEventId.MOUSE_MIDDLE_MOVE;
                }
                else if (e.Button == MouseButtons.None)
                {
                    vapiMouseEventId = VapiMouseEventId.MOUSE_NONE;
                }
                else
                {
                    return;
                }

                ControllerModel controllerModel = _controllerManager.getController(getControllerListNo(this.Tag.ToString()));
                Int32 systemId = controllerModel.getSystemId();
                ConsoleModel consoleModel = controllerModel.getConsole();

                correctMagnify(e.X, e.Y, out Int32 correctedX, out Int32 correctedY);

                Boolean mouseOperationResult = consoleModel.mouseOperation(systemId, vapiMouseEventId, correctedX, correctedY, false);
                // If the console rejects a left or middle drag move, the drag timer starts. It
                // replays the move at the current cursor position every 300 ms until one is
                // accepted, the button changes, or another handler stops it.
                if (mouseOperationResult || isDragAvailableButton(e) == false)
                {
                    _mouseDragTimer.Stop();
                }
                else if (_mouseDragTimer.Enabled != true)
                {
                    _mouseDragTimer.Start();
                }
            }
            catch
            {
            }
        }

        private void pictBoxRDT_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A new press stops any drag replay and starts the long-press timer for left,
                // right or middle.
                _mouseDragTimer.Stop();
                if (isLongPressAvailableButton(e))
                {
                    _mouseLongPressTimer.Start();
                }

                // Focus moves to the MDI control even when input is disabled, because this call
                // comes before the check.
                _mainForm.focusMdiControl();
                if (isMouseEnabled() == false)
                {
                    return;
                }

                ControllerModel controllerModel = _controllerManager.getController(getControllerListNo(this.Tag.ToString()));
                Int32 systemId = controllerModel.getSystemId();
                ConsoleModel consoleModel = controllerModel.getConsole();

                correctMagnify(e.X, e.Y, out Int32 correctedX, out Int32 correctedY);

                // Any button other than middle or left, including X buttons, is sent as a right
                // press.
                VapiMouseEventId vapiMouseEventId = VapiMouseEventId.MOUSE_LEFT_DOWN;
                if (e.Button == MouseButtons.Middle)
                {
                    vapiMouseEventId = VapiMouseEventId.MOUSE_MIDDLE_DOWN;
                }
                else if (e.Button != MouseButtons.Left)
                {
                    vapiMouseEventId = VapiMouseEventId.MOUSE_RIGHT_DOWN;
                }
                consoleModel.mouseOperation(systemId, vapiMouseEventId, correctedX, correctedY, true);
                return;
            }
            catch
            {
            }
        }

        private void pictBoxRDT_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Mirrors MouseDown: the timers stop first, then the release is sent with the same
                // button mapping, so an X-button release goes out as a right release.
                _mouseDragTimer.Stop();
                if (isLongPressAvailableButton(e))
                {
                    _mouseLongPressTimer.Stop();
                }

                if (isMouseEnabled() == false)
                {
                    return;
                }

                ControllerModel controllerModel = _controllerManager.getController(getControllerListNo(this.Tag.ToString()));
                Int32 systemId = controllerModel.getSystemId();
                ConsoleModel consoleModel = controllerModel.getConsole();

                correctMagnify(e.X, e.Y, out Int32 correctedX, out Int32 correctedY);

                VapiMouseEventId vapiMouseEventId = VapiMouseEventId.MOUSE_LEFT_UP;
                if (e.Button == MouseButtons.Middle)
                {
                    vapiMouseEventId = VapiMouseEventId.MOUSE_MIDDLE_UP;
                }
                else if (e.Button != MouseButtons.Left)
                {
                    vapiMouseEventId = VapiMouseEventId.MOUSE_RIGHT_UP;
                }
                consoleModel.mouseOperation(systemId, vapiMouseEventId, correctedX, correctedY, true);
            }
            catch
            {
            }
        }

        private void pictBoxRDT_MouseLongPress(Object sender, MouseEventArgs e)
        {
            try
            {
                // Called only by the long-press timer, with the button from getCurrentMouseButton.
                // The timer stops once the console accepts the event; while it refuses, the event
                // is retried each tick.
                if (isMouseEnabled() == false)
                {
                    return;
                }

                VapiMouseEventId vapiMouseEventId;
                switch (e.Button)
                {
                    case MouseButtons.Left:
                        vapiMouseEventId = VapiMouseEventId.MOUSE_LONG_PRESS_LEFT;
                        break;
                    case MouseButtons.Right:
                        vapiMouseEventId = VapiMouseEventId.MOUSE_LONG_PRESS_RIGHT;
                        break;
                    case MouseButtons.Middle:
                        vapiMouseEventId = VapiMouseEventId.MOUSE_LONG_PRESS_MIDDLE;
                        break;
                    default:
                        return;
                }

                ControllerModel controllerModel = _controllerManager.getController(getControllerListNo(this.Tag.ToString()));
                Int32 systemId = controllerModel.getSystemId();
                ConsoleModel consoleModel = controllerModel.getConsole();

                correctMagnify(e.X, e.Y, out Int32 correctedX, out Int32 correctedY);

                Boolean mouseOperationResult = consoleModel.mouseOperation(systemId, vapiMouseEventId, correctedX, correctedY, true);
                if (mouseOperationResult)
                {
                    _mouseLongPressTimer.Stop();
                }
            }
            catch
            {
            }
        }

        private bool isMouseEnabled()
        {
            // Input is forwarded only when the console view is unlocked, a controller exists for
            // the address in Tag, its protocol version is at least 4, and it is connected with the
            // RDT not stopping. An exception in any of these checks falls through to the final
            // true.
            try
            {
                if (_mainForm.isConsoleViewLocked())
                {
                    return false;
                }

                ControllerModel controllerModel = _controllerManager.getController(getControllerListNo(this.Tag.ToString()));

                if (controllerModel == null)
                {
                    return false;
                }

                int protocolVersion = controllerModel.getProtocolVerion();
                if (protocolVersion < 4)
                {
                    return false;
                }

                if (controllerModel.getConnectStatus() == Settings.Default.CONTROLLER_STATE_DISCONNECT ||
                   controllerModel.getRdt().getSerialState() == Settings.Default.RDT_STATE_STOPPING)
                {
                    return false;
                }
                return true;
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Maps picture-box coordinates to image pixels. Example: with an 800x600 image in a
        /// 400x300 box, a click at (100,50) becomes (200,100). Both axes are scaled only when the
        /// widths differ, and integer division truncates.
        /// </summary>
        private void correctMagnify(int x, int y, out int correctedX, out int correctedY)
        {
            correctedX = x;
            correctedY = y;

            int width = Settings.Default.MDI_DEFAULT_WIDTH;
            int height = Settings.Default.MDI_DEFAULT_HEIGHT;
            getRdtImageSize(ref width, ref height);

            if (pictBoxRDT.Width != width)
            {
                correctedX = x * width / pictBoxRDT.Width;
                correctedY = y * height / pictBoxRDT.Height;
            }
            return;
        }
        /// <summary>
        /// The incoming values are always overwritten: with the current image's size, or with the
        /// MDI defaults when there is no image.
        /// </summary>
        private void getRdtImageSize(ref int width, ref int height)
        {
            if (pictBoxRDT.Image == null)
            {
                width = Settings.Default.MDI_DEFAULT_WIDTH;
                height = Settings.Default.MDI_DEFAULT_HEIGHT;
            }
            else
            {
                width = pictBoxRDT.Image.Width;
                height = pictBoxRDT.Image.Height;
            }
        }

        private void mouseDragWatchTimerObserver_Tick(object sender, EventArgs e)
        {
            try
            {
                // Builds a synthetic event from the live cursor position and buttons and runs it
                // through MouseMove, which stops this timer once a move is accepted.
                Point thisLocation = pictBoxRDT.PointToClient(Control.MousePosition);
                MouseButtons currentMouseButtons = getCurrentMouseButton();
                MouseEventArgs mouseEventArgs = new MouseEventArgs(currentMouseButtons, 1, thisLocation.X, thisLocation.Y, 0);
                pictBoxRDT_MouseMove(_mouseDragTimer, mouseEventArgs);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void mouseLongPressTimerObserver_Tick(object sender, EventArgs e)
        {
            try
            {
                // Builds the same kind of synthetic event for long presses. getCurrentMouseButton
                // reports Left when nothing is held, so a tick after release sends a left long
                // press unless the timer was stopped first.
                Point thisLocation = pictBoxRDT.PointToClient(Control.MousePosition);
                MouseButtons currentMouseButtons = getCurrentMouseButton();
                MouseEventArgs mouseEventArgs = new MouseEventArgs(currentMouseButtons, 1, thisLocation.X, thisLocation.Y, 0);
                pictBoxRDT_MouseLongPress(_mouseLongPressTimer, mouseEventArgs);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void pictBoxRDT_MouseCaptureChanged(object sender, EventArgs e)
        {
            // When the box loses mouse capture, a release is sent for each of left, right and
            // middle that Control.MouseButtons still shows as held. Each release uses the cursor's
            // current image position, so the controller is not left holding a button.
            if (pictBoxRDT.Capture == false)
            {
                if (isMouseEnabled() == false)
                {
                    return;
                }

                ControllerModel controllerModel = _controllerManager.getController(getControllerListNo(this.Tag.ToString()));
                Int32 systemId = controllerModel.getSystemId();
                ConsoleModel consoleModel = controllerModel.getConsole();

                Point thisLocation = pictBoxRDT.PointToClient(Control.MousePosition);
                int correctedX = 0;
                int correctedY = 0;
                correctMagnify(thisLocation.X, thisLocation.Y, out correctedX, out correctedY);

                if (MouseButtons.Left == (MouseButtons.Left & Control.MouseButtons))
                {
                    _mouseLongPressTimer.Stop();
                    consoleModel.mouseOperation(systemId, VapiMouseEventId.MOUSE_LEFT_UP, correctedX, correctedY, true);
                }
                if (MouseButtons.Right == (MouseButtons.Right & Control.MouseButtons))
                {
                    consoleModel.mouseOperation(systemId, VapiMouseEventId.MOUSE_RIGHT_UP, correctedX, correctedY, true);
                }
                if (MouseButtons.Middle == (MouseButtons.Middle & Control.MouseButtons))
                {
                    _mouseLongPressTimer.Stop();
                    consoleModel.mouseOperation(systemId, VapiMouseEventId.MOUSE_MIDDLE_UP, correctedX, correctedY, true);
                }
            }
            return;
        }

        private void RDTViewForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking Tab and the arrows as input keys keeps WinForms from using them for focus
            // navigation, so they reach KeyDown. KeyData includes modifiers, so Shift+Tab or
            // Ctrl+arrow do not match and keep their default handling.
            switch (e.KeyData)
            {
                case Keys.Tab:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;

                default:
                    //do nothing
                    break;
            }
            return;
        }

        private void pictBoxRDT_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Applies the same rule to the picture box, which holds focus while the cursor is over
            // the image.
            switch (e.KeyData)
            {
                case Keys.Tab:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;

                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// ビューでのキーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RDTViewForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys are sent only when isMouseEnabled passes. Each key sends a single press
                // with no sub key.
                if (isMouseEnabled() == false)
                {
                    return;
                }

                ControllerModel controllerModel = _controllerManager.getController(getControllerListNo(this.Tag.ToString()));
                Int32 systemId = controllerModel.getSystemId();
                ConsoleModel consoleModel = controllerModel.getConsole();
                VapiStatus status;

                // The arrows go to the console's arrow keys; another key goes to the console key
                // its keyboard assignment names, and a key without one is not sent.
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        consoleModel.keyUp(systemId, 1, VapiConsoleKeyCode.SUB_KEY_NONE, out status);
                        break;
                    case Keys.Down:
                        consoleModel.keyDown(systemId, 1, VapiConsoleKeyCode.SUB_KEY_NONE, out status);
                        break;
                    case Keys.Left:
                        consoleModel.keyLeft(systemId, 1, VapiConsoleKeyCode.SUB_KEY_NONE, out status);
                        break;
                    case Keys.Right:
                        consoleModel.keyRight(systemId, 1, VapiConsoleKeyCode.SUB_KEY_NONE, out status);
                        break;
                    default:
                        // getConsoleSelectedNo maps the key through the keyboard assignment; a
                        // negative result means no assignment. A non-negative number is cast
                        // straight to VapiConsoleKeyCode.
                        int consoleNo = KeyInfoModel.getInstance().getConsoleSelectedNo(e.KeyCode);
                        if (consoleNo >= 0)
                        {
                            consoleModel.btnConsoleKey(systemId, (VapiConsoleKeyCode)consoleNo, VapiConsoleKeyCode.SUB_KEY_NONE, 1);
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        private bool isDragAvailableButton(MouseEventArgs mouseEvent)
        {
            // Only left and middle drags are replayed by the drag timer; MouseMove does not
            // forward right drags at all.
            if (mouseEvent.Button == MouseButtons.Left || mouseEvent.Button == MouseButtons.Middle)
            {
                return true;
            }
            return false;
        }

        private bool isLongPressAvailableButton(MouseEventArgs mouseEvent)
        {
            // Right is included here, so right presses get long-press handling even though they do
            // not drag.
            switch (mouseEvent.Button)
            {
                case MouseButtons.Left:
                case MouseButtons.Right:
                case MouseButtons.Middle:
                    return true;
            }
            return false;
        }

        private MouseButtons getCurrentMouseButton()
        {
            // Checks in the order Left, then Middle, then Right, so with left and right both held
            // it returns Left. With nothing held it still returns Left.
            MouseButtons mouseButton = MouseButtons.Left;
            if (MouseButtons.Left == (MouseButtons.Left & Control.MouseButtons))
            {
                mouseButton = MouseButtons.Left;
            }
            else if (MouseButtons.Middle == (MouseButtons.Middle & Control.MouseButtons))
            {
                mouseButton = MouseButtons.Middle;
            }
            else if (MouseButtons.Right == (MouseButtons.Right & Control.MouseButtons))
            {
                mouseButton = MouseButtons.Right;
            }
            return mouseButton;
        }

        #endregion
    }
}
