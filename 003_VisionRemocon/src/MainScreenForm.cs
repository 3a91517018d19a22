/*
 * Main window of the application. The constructor with arguments builds the designed controls,
 * sets the title from the version and coexistence settings, registers the form with the
 * ControllerManager singleton and subscribes to its events. When the first argument equals the
 * VE_BOOT_FLAG setting, it reads a boot .dat file under the common application data folder. From
 * that file it takes the controller connection value, nine keyboard entries and nine joypad
 * entries, and turns the entries into index assignments on KeyInfoModel. It then marks the boot
 * mode that getVEbootStatus reports. Any other first argument that names an existing file is kept
 * in _strBootFile. connectVEBootController later uses the stored connection value to search for,
 * register and connect the controller.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace VisionRemocon
{
    public partial class MainScreenForm : Form
    {
        #region 定数
        /// <summary>
        /// GetWindow command codes, passed as the uCmd argument of the GetWindow import below; the
        /// values follow the Win32 GW_ numbering.
        /// </summary>
        private const uint GW_HWNDFIRST = 0u;
        private const uint GW_HWNDLAST = 1u;
        private const uint GW_HWNDNEXT = 2u;
        private const uint GW_HWNDPREV = 3u;
        private const uint GW_OWNER = 4u;
        private const uint GW_CHILD = 5u;
        private const uint GW_ENABLEDPOPUP = 6u;

        /// <summary>
        /// Positions of icons in an image list, so reordering that list's images changes which icon
        /// each constant selects.
        /// </summary>
        private const int INDEX_ICON_CONNECTCONTROLLER = 0;
        private const int INDEX_ICON_DISCONNECTCONTROLLER = 1;
        private const int INDEX_ICON_LOGGING_STOP = 2;
        private const int INDEX_ICON_LOGGING = 3;
        private const int INDEX_ICON_EFFECTUNIT = 4;
        private const int INDEX_ICON_PICTUNIT = 5;
        private const int INDEX_ICON_PICTUNITRECEIVE = 6;
        private const int INDEX_ICON_CONTINUERDT_OFF = 7;
        private const int INDEX_ICON_CONTINUERDT_ON = 8;
        private const int INDEX_ICON_OPTIONALRDT_OFF = 9;
        private const int INDEX_ICON_OPTIONALRDT_ON = 10;
        private const int INDEX_ICON_HISTORY = 11;
        private const int INDEX_ICON_HISTORY_RECEIVE = 12;

        private const int MENU_VIEW_DEFAULT_NUMBLE = 4;

        /// <summary>
        /// Toolbar image positions. Layout images come in off and on sets, off at 8 to 12 and on at
        /// 13 to 17, so a layout's on image is its off index plus five; for example layout 3 is off
        /// at 10 and on at 15.
        /// </summary>
        private const int INDEX_ICON_ADDCONT = 0;
        private const int INDEX_ICON_CONNECT = 1;
        private const int INDEX_ICON_DISCONNECT = 2;
        private const int INDEX_ICON_STARTLOGGING = 3;
        private const int INDEX_ICON_STOPLOGGING = 4;
        private const int INDEX_ICON_OPTION = 5;
        private const int INDEX_ICON_FIT = 6;
        private const int INDEX_ICON_UPDATE = 7;
        private const int INDEX_ICON_LAYOUT1_OFF = 8;
        private const int INDEX_ICON_LAYOUT2_OFF = 9;
        private const int INDEX_ICON_LAYOUT3_OFF = 10;
        private const int INDEX_ICON_LAYOUT4_OFF = 11;
        private const int INDEX_ICON_LAYOUT5_OFF = 12;
        private const int INDEX_ICON_LAYOUT1_ON = 13;
        private const int INDEX_ICON_LAYOUT2_ON = 14;
        private const int INDEX_ICON_LAYOUT3_ON = 15;
        private const int INDEX_ICON_LAYOUT4_ON = 16;
        private const int INDEX_ICON_LAYOUT5_ON = 17;
        private const int INDEX_ICON_CAPTURE = 18;
        private const int INDEX_ICON_CONSOLE = 19;

        private const int INDEX_CONTEXT_LOGGING = 0;

        /// <summary>
        /// Item positions in the magnification combo box, ordered from the largest zoom to the
        /// smallest: index 0 is 200 and index 4 is 25.
        /// </summary>
        private const int INDEX_CMB_MAGNIFICATION_200 = 0;
        private const int INDEX_CMB_MAGNIFICATION_100 = 1;
        private const int INDEX_CMB_MAGNIFICATION_75 = 2;
        private const int INDEX_CMB_MAGNIFICATION_50 = 3;
        private const int INDEX_CMB_MAGNIFICATION_25 = 4;
        private const string PERCENT_SYMBOL = "%";

        private const int UNIT_RESULT = 0;
        private const int UNIT_IMAGE = 1;
        private const int UNIT_HISTORY = 2;

        /// <summary>
        /// Names used for a registry lookup, its region values, and the folder and file names of
        /// the documents and the 3D viewer executable.
        /// </summary>
        public const string REGISTRY_KEY_REGION_NAME = "REGION";
        public const string REGISTRY_REGION_OTHER = "OTHER";
        public const string REGISTRY_REGION_US = "US";
        public const string DIR_NAME_DOCUMENT = "doc";
        public const string REGISTRY_INSTALL_DIR_NAME = "InstallPath";
        public const string THREED_VIEWER_DIR = "3dview";
        public const string THREED_VIEWER_FILE_NAME = "3DViewer.exe";

        private const int LIST_IP = 0;
        private const int LIST_OPERATE = 1;
        #endregion

        #region Controller指定したViewのコントロール属性
        private VRSettingFile _vrSettingFile;
        private ControllerManager _controllerManager;
        private RemoteFileOperate _remoteFileOperate;
        private ScreenShowChangeView _screenShowChangeView;
        private int _intBeforeViewLayoutNo ;
        #endregion

        #region VEからVRが起動されたかどうかを判定するフラグ
        /// <summary>
        /// Set true only in the constructor, and only after the boot-flag steps there have run;
        /// getVEbootStatus reports it.
        /// </summary>
        private bool _bVEboot = false;
        #endregion

        #region 状態
        private bool isLoggingState;
        /// <summary>
        /// Static, so a single culture is shared by every instance of the form.
        /// </summary>
        public static System.Globalization.CultureInfo _cultureInfo;
        private bool _isMainActivated;
        private bool _isAddControllerForm;
        private bool _isClickedFileOpen;
        private bool isTimerTick;
        private bool isFitClick;
        private int _intLayoutNo;
        private bool _isChangedLayout;
        private bool _isOpend;
        private Process _viewerProcess;

        private List<string[]> _listRDTStartUpOrder = new List<string[]>();
        private ConsoleModel _consModel = new ConsoleModel();
        private List<object[]> _UnitListModel = new List<object[]>();
        /// <summary>
        /// Connection target for the boot-flag start. The constructor replaces this default with
        /// the converted boot file value, which is a USB value kept whole, a bare Ethernet address,
        /// or an empty string when the value carried neither marker.
        /// </summary>
        private string _strVEBootIP = "192.168.10.1";
        private bool _isStartUp = true;
        /// <summary>
        /// Filled by setConsoleKeyboard and setConsoleJoypad in slot order, then translated into
        /// index assignments. Neither list is cleared, so each call appends nine more entries.
        /// </summary>
        private List<string> _ListKeyboard = new List<string>();
        private List<string> _ListJoypad = new List<string>();
        private List<string[]> _listRDTStartUpOrder1 = new List<string[]>();
        private List<string[]> _listRDTStartUpOrder2 = new List<string[]>();
        private List<string[]> _listRDTStartUpOrder3 = new List<string[]>();
        private List<string[]> _listRDTStartUpOrder4 = new List<string[]>();
        private List<string[]> _listRDTStartUpOrder5 = new List<string[]>();
        /// <summary>
        /// Holds args[0] when the first argument is not the boot flag but names an existing file;
        /// it stays empty otherwise.
        /// </summary>
        private string _strBootFile = "";
        public bool _isRdtLocked = true;
        private bool isPressedEnter = true;
        private string strBeforeValue = "";
        private Hashtable _ThreadHashTable = new Hashtable();
        private Hashtable _ThreadHashTableHistory = new Hashtable();
        #endregion

        #region コントロール
        /// <summary>
        /// Designer-created controls; every one is null until InitializeComponent runs.
        /// </summary>
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolBarBtnAddCont;
        private ToolStripButton toolBarBtnStartLogging;
        private ToolStripButton toolBarBtnStopLogging;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolBarBtnOpt;
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuItemFile;
        private ToolStripMenuItem menuItemView;
        private ToolStripMenuItem menuItemHelp;
        private ToolStripMenuItem ddItemHelpHelp;
        private ToolStripMenuItem ddItemHelpVersion;
        private ToolStripMenuItem ddItemFileNew;
        private ToolStripMenuItem ddItemViewSys;
        private ToolStripSeparator menuItemHelpSeparator;
        private ToolStripMenuItem ddItemFileOpen;
        private ToolStripMenuItem ddItemFileSave;
        private ToolStripMenuItem ddItemFileSaveAs;
        private ToolStripSeparator menuItemFileSeparator;
        private ToolStripMenuItem ddItemFileExit;
        private ToolStripMenuItem menuItemWindow;
        private ToolStripMenuItem menuItemLogging;
        private ToolStripMenuItem ddItemLoggingStart;
        private ToolStripMenuItem ddItemLoggingStop;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolBarBtnConnect;
        private ToolStripButton toolBarBtnDisconnect;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem ddItemLoggingConnect;
        private ToolStripMenuItem ddItemLoggingDisconnect;
        private ToolStripSeparator menuItemLoggingSeparator;
        private ToolStripMenuItem menuItemTools;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel lblMagnification;
        private ToolStripComboBox cmbBoxMagnification;
        private ContextMenuStrip contextMenuRDT;
        private ContextMenuStrip contextMenuEUnit;
        private ToolStripMenuItem toolStripMenuItem6;
        private ContextMenuStrip contextMenuController;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolBarBtnFit;
        private ToolStripMenuItem ddItemWindowLineup;
        private ToolStripMenuItem ddItemWindowLineupTile;
        private ToolStripMenuItem ddItemWindowLineupCascade;
        private ToolStripSeparator menuItemWindowSeparator1;
        private ToolStripSeparator menuItemViewSeparator;
        private ContextMenuStrip contextMenuPUnit;
        private ToolStripMenuItem menuItemSetting;
        private SystemView systemView;
        private Splitter splitterSystemView;
        private ToolStripMenuItem ddItemToolsOpt;
        private ToolStripMenuItem ddItemSettingAddCont;
        private SaveFileDialog saveFileDialog;
        private ToolStripMenuItem menuItemLogStart;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem menuItemProperty;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem menuItemLogStop;
        private ToolStripMenuItem menuItemLogView;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem menuItemEProperty;
        private ToolStripMenuItem menuItemRDT;
        private ToolStripMenuItem menuItemPProperty;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolBarBtnUpdate;
        private ToolStripMenuItem ddItemWindowViewChange;
        private ToolStripMenuItem ddItemWindowLayout1;
        private ToolStripMenuItem ddItemWindowLayout2;
        private ToolStripMenuItem ddItemWindowLayout3;
        private ToolStripMenuItem ddItemWindowLayout4;
        private ToolStripMenuItem ddItemWindowLayout5;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton toolBarBtnLayout1;
        private ToolStripButton toolBarBtnLayout2;
        private ToolStripButton toolBarBtnLayout3;
        private ToolStripButton toolBarBtnLayout4;
        private ToolStripButton toolBarBtnLayout5;
        private OpenFileDialog openFileDialog;
        private ImageList imgListToolBar;
        private System.Windows.Forms.Timer timerLogging;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem ddItemConsoleLock;
        private ToolStripMenuItem contextMenuAsynchronous;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem contextMenuContinuation;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem contextMenuManualUpdate;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem contextMenuUpdate;
        private ToolStripMenuItem contextMenuCapture;
        private ImageList imgListSystemView;
        private ContextMenuStrip contextMenuHistory;
        private ToolStripMenuItem menuItemHistoryProperty;
        private ToolStripMenuItem ddItemOnlineHelp;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripButton toolBarBtnCapture;
        private ToolStripButton toolBarBtnConsoleView;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripButton toolBarButtonStart3DViewer;
        private ToolStripMenuItem ddItemTools3DViewer;
        #endregion

        #region Win32 API
        /// <summary>
        /// Win32 window functions. GetWindowText writes at most nMaxCount characters, counting the
        /// terminating null, into the StringBuilder, so the builder's capacity should be at least
        /// nMaxCount.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "GetWindowText")]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpStr, int nMaxCount);

        [DllImport("user32.dll", EntryPoint = "IsWindowVisible")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Used with the GW_ constants above as uCmd; returns IntPtr.Zero when no window stands in
        /// the requested relation.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindow")]
        private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        /// <summary>
        /// Reports whether visual styles are currently active on the desktop.
        /// </summary>
        [DllImport("uxtheme.dll", EntryPoint = "IsThemeActive")]
        private static extern bool IsThemeActive();
        #endregion

        /// <summary>
        /// Version text for display: the version display name, followed by a space and the
        /// CO_EXIST_VERSION setting only when CO_EXIST_ENABLE is true. It is rebuilt on every read,
        /// so a changed setting shows up at the next read.
        /// </summary>
        public static string COEXIST_VERSION 
        {
            get
            {
                string no = Program.GetDefs().GetVersionDispName();
                bool coexist =  VisionRemocon.Properties.Settings.Default.CO_EXIST_ENABLE ;
                if( coexist )
                {
                    no += " " + VisionRemocon.Properties.Settings.Default.CO_EXIST_VERSION;
                }
                return no;
            }
        }
        /// <summary>
        /// Same shape as COEXIST_VERSION but appends CO_EXIST_DISP_TITLE; FORM_TITLE is built on
        /// it.
        /// </summary>
        public static string COEXIST_DISP_TITLE
        {
            get
            {
                string title = Program.GetDefs().GetVersionDispName();
                if (VisionRemocon.Properties.Settings.Default.CO_EXIST_ENABLE)
                {
                    title += " " + VisionRemocon.Properties.Settings.Default.CO_EXIST_DISP_TITLE;
                }
                return title;
            }
        }

        // Form title.
        private static string FORM_TITLE
        {
            get
            {
                // Example: application name A, display name B and coexistence on with title C give
                // "A B C"; with coexistence off the result is "A B".
                string formTitle = Program.GetDefs().GetApplicationName() + " " + COEXIST_DISP_TITLE;
                return formTitle;
            }
        }

        #region Helpファイル

        // Helpファイル名
        // "<製品名> Terminal-Software_<言語コード>.pdf"
        public static System.Collections.Generic.Dictionary<string, string> HELP_NAMES
        {
            get
            {
                // Builds a new dictionary on every read, so changes a caller makes to it do not
                // carry over to later reads. Keys are culture names, and reading an unlisted
                // culture through the indexer throws KeyNotFoundException.
                System.Collections.Generic.Dictionary<string, string> file_names = new System.Collections.Generic.Dictionary<string, string>();
                string product_series = Program.GetDefs().GetProductSeries();

                // Each name is the product series, the fixed text " Terminal-Software_", a
                // three-letter language tag and ".pdf"; series S with en-US gives "S
                // Terminal-Software_ENG.pdf".
                file_names["ja-JP"] = product_series + " Terminal-Software_JPN.pdf";
                file_names["en-US"] = product_series + " Terminal-Software_ENG.pdf";
                file_names["zh-CHS"] = product_series + " Terminal-Software_CHS.pdf";
                file_names["zh-CHT"] = product_series + " Terminal-Software_CHT.pdf";
                file_names["ko-KR"] = product_series + " Terminal-Software_KOR.pdf";
                file_names["th-TH"] = product_series + " Terminal-Software_THA.pdf";
                file_names["de-DE"] = product_series + " Terminal-Software_DEU.pdf";
                file_names["fr-FR"] = product_series + " Terminal-Software_FRA.pdf";
                file_names["it-IT"] = product_series + " Terminal-Software_ITA.pdf";
                file_names["es-MX"] = product_series + " Terminal-Software_ESP.pdf";
                file_names["id-ID"] = product_series + " Terminal-Software_IDS.pdf";
                file_names["pt-BR"] = product_series + " Terminal-Software_PTG.pdf";
                file_names["vi-VN"] = product_series + " Terminal-Software_VNM.pdf";

                return file_names;
            }
        }

        #endregion


        /// <summary>
        /// Performs no initialization: InitializeComponent is not called, so every control field
        /// stays null and no event is subscribed.
        /// </summary>
        public MainScreenForm()
        {
        }

        #region コンストラクタ
        /// <summary>
        /// All steps run inside one try. An exception at any step is logged and skips everything
        /// after it, including the event subscriptions, yet the constructor still returns the form.
        /// </summary>
        public MainScreenForm(string[] args)
        {
            try
            {
                Logger.writeLog_For_FormShow("MainScreenForm : コンストラクタ : 開始");

                // Application Exceptionのイベントハンドラ追加
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

                Hide();
                // CenterToScreen positions the form by its current size, which at this point is
                // the size before InitializeComponent applies the designed one.
                CenterToScreen();

                // Every control field is created here; the lines below that touch
                // ddItemOnlineHelp, menuItemHelp and systemView depend on this call coming first.
                InitializeComponent();

                // The online help item is disabled, hidden and also detached from the Help menu,
                // so it cannot appear even if another step made it visible again.
                ddItemOnlineHelp.Enabled = false;
                ddItemOnlineHelp.Visible = false;
                menuItemHelp.DropDownItems.Remove(ddItemOnlineHelp);

                // FORM_TITLE is read once here; later setting changes do not retitle the form.
                Text = FORM_TITLE;

                //systemView, 未割り当て項目を削除
                systemView.Nodes.Clear();

                // ControllerManagerクラスのMainForm変数を登録
                ControllerManager.getInstance().setMainFormHandle(this);

                // メッセージ出力
                MessageOutputCommon.setMainPointer();

                // コマンドライン引数チェック(ボードブートで VRDATのパス付きで起動した場合に、立ち上げ時のコントローラ登録情報読込み直後にここで値を取得)
                if (args.Length > 0)
                {
                    // 各オブジェクトのインスタンスを取得
                    getAllInstance();

                    // getAllInstance runs only when arguments exist, and this branch uses
                    // _vrSettingFile right after it. The == test is ordinal and case-sensitive,
                    // and only the first argument is examined.
                    if (args[0] == VisionRemocon.Properties.Settings.Default.VE_BOOT_FLAG)
                    {
                        Logger.writeLog_For_FormShow("MainScreenForm : コンストラクタ : args チェック -r");
                        Logger.writeLogOperate("VisionEditor から起動");
                        // If building the path throws, the helper returns an empty string, and
                        // that empty path still reaches setVrFileName and each readDatFileValue
                        // call below.
                        string strBootFilePath = getXGRdt_BootFilePath();
                        Logger.writeLog_For_FormShow("  VrSettingFile : setVrFileName : " + strBootFilePath);
                        _vrSettingFile.setVrFileName(strBootFilePath);

                        //  VRで使用するコントローラのIPアドレスを取得 
                        //  VRBootのコントローラIPアドレス
                        string strIP = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_ACTIVE_WS_CONTROLLER);
                        _strVEBootIP = getXGRdt_BootFile_IPAddress(strIP);

                        // Windows Stor 用はショートカットを消したのでここでキーをセットする
                        //  コンソール設定のキーボード情報取得、設定
                        setConsoleKeyboard(strBootFilePath);
                        //  コンソール設定のジョイパッド情報取得、設定
                        setConsoleJoypad(strBootFilePath);
                        //  キーボードの設定キーを設定
                        setVEKeyboardKey();
                        //  ジョイパッドの設定キーを設定
                        setVEJoypadKey();


                        // 3Dビュワーのボタンを非表示にします
                        this.toolBarButtonStart3DViewer.Visible = false;
                        // Each boot helper catches its own exceptions, but a throw from
                        // readDatFileValue or setVrFileName in this branch skips this line and
                        // leaves the flag false.
                        _bVEboot = true;
                    }
                    else if (File.Exists(args[0]))
                    {
                        // A first argument that is neither the boot flag nor an existing file is
                        // ignored without any message.
                        _strBootFile = args[0];
                    }
                }


                // Listener設定
                ControllerManager.getInstance().imagetOutputEvent += new ControllerManager.imagetOutputHandler(NotifyImagetOutput);
                // The ControllerManager singleton holds references to these handlers, so results,
                // images, history, interval updates, disconnects and screen changes reach this
                // form for as long as the handlers stay subscribed.
                ControllerManager.getInstance().resultOutputEvent += new ControllerManager.resultOutputHandler(MainScreenForm_resultOutputEvent);
                ControllerManager.getInstance().historyOutputEvent += new ControllerManager.historyOutputHandler(NotifyHistoryOutput);
                ControllerManager.getInstance().IntervalUpdateEvent += new ControllerManager.IntervalUpdateHandler(NotifyIntervalUpdate);
                ControllerManager.getInstance().disconnectControllerEvent += new ControllerManager.disconnectControllerHandler(NotifyDisconnectController);
                ControllerManager.getInstance().disconnectLoggingEvent += new ControllerManager.disconnectLoggingHandler(NotifyDisconnectLogging);
                ControllerManager.getInstance().screenChangeEvent += new ControllerManager.screenChangeHandler(NotifyScreenChange);

                // These two handlers keep _isMainActivated in step with whether this form is the
                // active window.
                Activated += new EventHandler(ConsoleViewForm_Activated);
                Deactivate += new EventHandler(ConsoleViewForm_Deactivate);

                Logger.writeLog_For_FormShow("  MainScreenForm : コンストラクタ : 終了");

            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the caller receives the form even when
                // construction stopped partway.
                ExceptionLogWrite(ex);
                Logger.writeLog_For_FormShow("  MainScreenForm : コンストラクタ : " + ex.Message);
                Console.WriteLine(ex.Message);
            }
        }
        #endregion

        private void ConsoleViewForm_Deactivate(object sender, EventArgs e)
        {
            try
            {
                _isMainActivated = false;
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine(ex.Message);
            }
        }

        private void ConsoleViewForm_Activated(object sender, EventArgs e)
        {
            try
            {
                _isMainActivated = true;

            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// True between this form's Activated and Deactivate events. It is false before the first
        /// activation because the field defaults to false.
        /// </summary>
        public bool isActivatedMain()
        {
            return _isMainActivated;
        }
        #region VisionEditorからの起動用パラメータ設定

        #region コンソールのキーボードのパラメータ設定
        /// <summary>
        /// Reads nine keyboard entries, VE_KEYBOARD_0 to VE_KEYBOARD_8, from VE_SECTION of the boot
        /// file and appends them, so list position i holds key setting i. If a read throws, the
        /// entries read so far stay and the rest are missing, so the list can hold fewer than nine.
        /// </summary>
        private void setConsoleKeyboard(string strBootFilePath)
        {
            try
            {
                Logger.writeLog_For_FormShow("MainScreenForm : setConsoleKeyboard : 開始");

                string strKey1 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_KEYBOARD_0);
                _ListKeyboard.Add(strKey1);
                string strKey2 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_KEYBOARD_1);
                _ListKeyboard.Add(strKey2);
                string strKey3 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_KEYBOARD_2);
                _ListKeyboard.Add(strKey3);
                string strKey4 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_KEYBOARD_3);
                _ListKeyboard.Add(strKey4);
                string strKey5 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_KEYBOARD_4);
                _ListKeyboard.Add(strKey5);
                string strKey6 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_KEYBOARD_5);
                _ListKeyboard.Add(strKey6);
                string strKey7 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_KEYBOARD_6);
                _ListKeyboard.Add(strKey7);
                string strKey8 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_KEYBOARD_7);
                _ListKeyboard.Add(strKey8);
                string strKey9 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_KEYBOARD_8);
                _ListKeyboard.Add(strKey9);

                Logger.writeLog_For_FormShow("MainScreenForm : setConsoleKeyboard : 終了");
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Logger.writeLog_For_FormShow("  MainScreenForm : setConsoleKeyboard : " + ex.Message );
                Console.WriteLine(ex.Message);
            }

        }

        #endregion

        #region コンソールのジョイパッドのパラメータ設定
        /// <summary>
        /// Works like setConsoleKeyboard with VE_EXTPAD_0 to VE_EXTPAD_8; a throw midway likewise
        /// leaves fewer than nine joypad entries.
        /// </summary>
        private void setConsoleJoypad(string strBootFilePath)
        {
            try
            {
                Logger.writeLog_For_FormShow("  MainScreenForm : setConsoleJoypad : 開始");

                string strJoypad1 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_EXTPAD_0);
                _ListJoypad.Add(strJoypad1);
                string strJoypad2 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_EXTPAD_1);
                _ListJoypad.Add(strJoypad2);
                string strJoypad3 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_EXTPAD_2);
                _ListJoypad.Add(strJoypad3);
                string strJoypad4 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_EXTPAD_3);
                _ListJoypad.Add(strJoypad4);
                string strJoypad5 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_EXTPAD_4);
                _ListJoypad.Add(strJoypad5);
                string strJoypad6 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_EXTPAD_5);
                _ListJoypad.Add(strJoypad6);
                string strJoypad7 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_EXTPAD_6);
                _ListJoypad.Add(strJoypad7);
                string strJoypad8 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_EXTPAD_7);
                _ListJoypad.Add(strJoypad8);
                string strJoypad9 = readDatFileValue(strBootFilePath, VisionRemocon.Properties.Settings.Default.VE_SECTION, VisionRemocon.Properties.Settings.Default.VE_EXTPAD_8);
                _ListJoypad.Add(strJoypad9);

                Logger.writeLog_For_FormShow("  MainScreenForm : setConsoleJoypad : 終了");

            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Logger.writeLog_For_FormShow("  MainScreenForm : setConsoleJoypad : " + ex.Message);
                Console.WriteLine(ex.Message);
            }

        }
        #endregion

        #region コンソールのキーボードのキーをセット
        /// <summary>
        /// Turns each keyboard entry into a row index of KeyInfoModel's keyboard list by matching
        /// the entry against column 1 of each row. It then assigns that index to key slot i, so
        /// slot numbers follow the order of _ListKeyboard.
        /// </summary>
        private void setVEKeyboardKey()
        {
            try
            {
                Logger.writeLog_For_FormShow("  MainScreenForm : setVEKeyboardKey : 開始");

                List<string[]> keyboardList = KeyInfoModel.getInstance().getKeyboardList();
                // xgrdt.datから取得した文字をコンボボックスの値位置情報として変換
                for (int i = 0; i < _ListKeyboard.Count; i++)
                {
                    string strKeyboard = _ListKeyboard[i];
                    int intIndex = 0;
                    for (int j = 0; j < keyboardList.Count; j++)
                    {
                        // The first matching row wins. If no row matches, intIndex stays 0, which
                        // gives the same result as a match on row 0. Example: an entry equal to
                        // row 3's column 1 assigns 3 to slot i. A null entry throws here, and the
                        // catch leaves this slot and every later slot unassigned.
                        if (strKeyboard.Equals(keyboardList[j][1]))
                        {
                            intIndex = j;
                            break;
                        }                    
                    }
                    // 割当をセット
                    KeyInfoModel.getInstance().setAssignedKeyboardKey(i, intIndex);
                }

                Logger.writeLog_For_FormShow("  MainScreenForm : setVEKeyboardKey : 終了");
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Logger.writeLog_For_FormShow("  MainScreenForm : setVEKeyboardKey : " + ex.Message);
                Console.WriteLine(ex.Message);
            }
        }
        #endregion

        #region コンソールのジョイパッドのキーをセット
        /// <summary>
        /// Maps each joypad entry to a value from 0 to 11 by comparing it with the settings
        /// EXTPAD_0 to EXTPAD_11; the assigned index equals the setting's number.
        /// </summary>
        private void setVEJoypadKey()
        {
            try
            {
                Logger.writeLog_For_FormShow("  MainScreenForm : setVEJoypadKey : 開始");
                // xgrdt.datから取得した文字をコンボボックスの値位置情報として変換
                for (int i = 0; i < _ListJoypad.Count; i++)
                {
                    string strExtPad = _ListJoypad[i];
                    int intIndex = 0;
                    // These are separate ifs with no else, so all twelve comparisons run. If two
                    // settings held the same text, the higher index would win, and no match leaves
                    // 0. Example: an entry equal to EXTPAD_7 assigns 7 to slot i.
                    if (strExtPad.Equals(VisionRemocon.Properties.Settings.Default.EXTPAD_0))
                    {
                        intIndex = 0;
                    }
                    if (strExtPad.Equals(VisionRemocon.Properties.Settings.Default.EXTPAD_1))
                    {
                        intIndex = 1;
                    }
                    if (strExtPad.Equals(VisionRemocon.Properties.Settings.Default.EXTPAD_2))
                    {
                        intIndex = 2;
                    }
                    if (strExtPad.Equals(VisionRemocon.Properties.Settings.Default.EXTPAD_3))
                    {
                        intIndex = 3;
                    }
                    if (strExtPad.Equals(VisionRemocon.Properties.Settings.Default.EXTPAD_4))
                    {
                        intIndex = 4;
                    }
                    if (strExtPad.Equals(VisionRemocon.Properties.Settings.Default.EXTPAD_5))
                    {
                        intIndex = 5;
                    }
                    if (strExtPad.Equals(VisionRemocon.Properties.Settings.Default.EXTPAD_6))
                    {
                        intIndex = 6;
                    }
                    if (strExtPad.Equals(VisionRemocon.Properties.Settings.Default.EXTPAD_7))
                    {
                        intIndex = 7;
                    }
                    if (strExtPad.Equals(VisionRemocon.Properties.Settings.Default.EXTPAD_8))
                    {
                        intIndex = 8;
                    }
                    if (strExtPad.Equals(VisionRemocon.Properties.Settings.Default.EXTPAD_9))
                    {
                        intIndex = 9;
                    }
                    if (strExtPad.Equals(VisionRemocon.Properties.Settings.Default.EXTPAD_10))
                    {
                        intIndex = 10;
                    }
                    if (strExtPad.Equals(VisionRemocon.Properties.Settings.Default.EXTPAD_11))
                    {
                        intIndex = 11;
                    }
                    // 割当をセット
                    KeyInfoModel.getInstance().setAssignedJoypadKey(i, intIndex);

                }

                Logger.writeLog_For_FormShow("  MainScreenForm : setVEJoypadKey : 終了");
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Logger.writeLog_For_FormShow("  MainScreenForm : setVEJoypadKey : " + ex.Message);
                Console.WriteLine(ex.Message);
            }

        }

        #endregion

        #endregion

        #region VE_起動用のブートファイルの参照
        /// <summary>
        /// Reports whether the constructor took the boot-flag path. It stays false after the
        /// parameterless constructor and after any other arguments.
        /// </summary>
        public bool getVEbootStatus()
        {
            return _bVEboot;
        }

        /// <summary>
        /// Searches the boot file's controller as Add controller does (USB, or Ethernet at its
        /// address), registers what answers, unless the workspace holds it, and connects it. Returns its list number, or -1 when
        /// nothing answered; the search has then shown its message.
        /// </summary>
        private int connectVEBootController()
        {
            // IndexOf finds the USB marker anywhere in the value; this is the same test
            // getXGRdt_BootFile_IPAddress uses to pass USB values through unchanged.
            if (_strVEBootIP.IndexOf(VisionRemocon.Properties.Settings.Default.VE_USB) != -1)
            {
                _controllerManager.findUSB();
            }
            else
            {
                _controllerManager.findControlEthernet(_strVEBootIP);
            }
            // One the loaded workspace already holds is updated from the search, as Connect all does.
            int intSystemId = _controllerManager.getControllerInstanceAddress(_strVEBootIP) != null
                ? _controllerManager.updateFindController()
                : _controllerManager.addFindController(VisionRemocon.Properties.Settings.Default.STATE_BOOT);
            if (intSystemId == -1)
            {
                return -1;
            }
            // Connects by system id, then looks up the list number by the instance's own address
            // name rather than by _strVEBootIP, which for USB holds the raw boot file value.
            _controllerManager.connectSession(intSystemId);
            return getControllerListNo(_controllerManager.getControllerInstance(intSystemId).getAddressName());
        }

        /// <summary>
        /// Converts the boot file's controller value. A value containing the USB marker is returned
        /// whole. A value containing the VE_ETHER setting followed by a colon has that prefix
        /// removed. Anything else gives an empty string. Example: "&lt;VE_ETHER&gt;:a.b.c.d" yields
        /// "a.b.c.d".
        /// </summary>
        private string getXGRdt_BootFile_IPAddress(string strIP)
        {
            Logger.writeLog_For_FormShow("  MainScreenForm : getXGRdt_BootFile_IPAddress : 開始");

            string returnValue = "";
            try
            {
                // A null value throws here, and the catch returns an empty string.
                if ((strIP.IndexOf(VisionRemocon.Properties.Settings.Default.VE_USB) < 0) && (strIP.IndexOf(VisionRemocon.Properties.Settings.Default.VE_ETHER + ":") < 0))
                {
                    return "";
                }

                // The USB test comes first, so a value containing both markers is treated as USB.
                if (strIP.IndexOf(VisionRemocon.Properties.Settings.Default.VE_USB) != -1)
                {
                    return strIP;
                }
                else
                {
                    // Replace removes every occurrence of the prefix, not only a leading one; the
                    // end of the method is logged only on this path.
                    returnValue = strIP.Replace(VisionRemocon.Properties.Settings.Default.VE_ETHER + ":", "");
                    Logger.writeLog_For_FormShow("  MainScreenForm : getXGRdt_BootFile_IPAddress : 終了 : " + returnValue);
                }
            }
            catch (Exception ex)
            {
                Logger.writeLog_For_FormShow("  MainScreenForm : getXGRdt_BootFile_IPAddress : " + ex.Message);
                Console.WriteLine(ex.Message);
                return "";
            }

            return returnValue;


        }

        /// <summary>
        /// Builds the boot file path by plain concatenation: the common application data folder,
        /// then VE_BOOT_FILEPATH, a backslash and VE_BOOT_FILENAME. No separator is added between
        /// the folder and VE_BOOT_FILEPATH, so that setting must begin with its own. An exception
        /// gives an empty string.
        /// </summary>
        private string getXGRdt_BootFilePath()
        {
            Logger.writeLog_For_FormShow("  MainScreenForm : getXGRdt_BootFilePath : 開始");

            string returnValue = "";
            try
            {
                // CommonApplicationData is the machine-wide application data folder, shared by all
                // users, so every user on the machine reads the same boot file.
                returnValue = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                returnValue = returnValue + VisionRemocon.Properties.Settings.Default.VE_BOOT_FILEPATH  + @"\" + VisionRemocon.Properties.Settings.Default.VE_BOOT_FILENAME;
                Logger.writeLog_For_FormShow("  MainScreenForm : getXGRdt_BootFilePath : 終了 : " + returnValue);
            }
            catch (Exception ex)
            {
                Logger.writeLog_For_FormShow("  MainScreenForm : getXGRdt_BootFilePath : " + ex.Message);
                Console.WriteLine(ex.Message);
                return "";
            }

            return returnValue;
        }

        #endregion
    }
}
