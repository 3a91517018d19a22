using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using VisionRemocon.Properties;

namespace VisionRemocon
{
    public partial class MainScreenForm : Form
    {
        /// <summary>
        /// Kinds of system view nodes, numbered as the state images that mark them in
        /// imgListSystemView (INDEX_ICON_*).
        /// </summary>
        private enum TreeNodeType
        {
            RESULT = INDEX_ICON_EFFECTUNIT,
            IMAGE = INDEX_ICON_PICTUNIT,
            IMAGE_NORECORDING = INDEX_ICON_PICTUNITRECEIVE,
            HISTORY = INDEX_ICON_HISTORY,
            HISTORY_NORECORDING = INDEX_ICON_HISTORY_RECEIVE,
            REMOTE_DESKTOP_ONLINE = INDEX_ICON_CONTINUERDT_OFF,
            REMOTE_DESKTOP_ONLINE_EXPLORER = INDEX_ICON_CONTINUERDT_ON,
            REMOTE_DESKTOP_ONLINE_COMMANDPROMPT = INDEX_ICON_OPTIONALRDT_OFF,
            REMOTE_DESKTOP_OFFLINE = INDEX_ICON_OPTIONALRDT_ON
        }

        /// <summary>
        /// Kinds of unit nodes, the first entry of their Tag (List&lt;int&gt; { kind, unit number }).
        /// </summary>
        private const int UNIT_NODE_KIND_RESULT = 0;
        private const int UNIT_NODE_KIND_IMAGE = 1;
        private const int UNIT_NODE_KIND_HISTORY = 2;

        /// <summary>
        /// Start-up: reads the settings file named on the command line, or the last one from the
        /// registry (auto-connect and auto-logging included), and builds the screen from it in the
        /// same order as File - Open. Started from VisionEditor, it also opens the boot file's
        /// controller: registered, connected and shown in its remote desktop view.
        /// </summary>
        private void MainScreenForm_Load(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLog_For_FormShow("MainScreenForm : MainScreenForm_Load : Start");

                getAllInstance();

                // ControllerManagerのコールバック関数をセット
                _controllerManager.settingCallBack();

                // bootProc falls back to a new configuration itself; false means a file was found
                // but rejected.
                if (!_vrSettingFile.bootProc(_strBootFile))
                {
                    MessageOutputCommon.MessageOut("MSG_MAIN_106", "W");
                }

                // Started from VisionEditor: its boot file's controller is registered and connected
                // before the screen is built from the controller list.
                int intVEBootListNo = _bVEboot ? connectVEBootController() : -1;

                this.cmbBoxMagnification.SelectedIndex = INDEX_CMB_MAGNIFICATION_100;
                this.cmbBoxMagnification.Text = AppendPercent(Settings.Default.DEFAULT_RDT_SCREENSIZE);

                setMenuItemConsoleLockedState(true);
                initializeToolBarIcon();
                initialController();
                // Building the screen closes the windows it doesn't restore; the view opens after.
                if (intVEBootListNo > -1)
                {
                    createRDTView(intVEBootListNo);
                }
                setMainTitle();
                initializeShown();
                setMainForm();
                changeEnabled();

                // Building the screen moves and sizes windows; none of that is a change to save.
                _vrSettingFile.setIsDirty(false);

                Logger.writeLog_For_FormShow("MainScreenForm : MainScreenForm_Load : End");
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : MainScreenForm_Load : " + ex.Message);
            }
            finally
            {
                _isStartUp = false;
                SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
            }
        }

        /// <summary>
        /// 各オブジェクトのインスタンスを取得する
        /// </summary>
        private void getAllInstance()
        {
            _vrSettingFile = VRSettingFile.getInstance();
            _controllerManager = ControllerManager.getInstance();
            _remoteFileOperate = RemoteFileOperate.getInstance();
            _screenShowChangeView = ScreenShowChangeView.getInstance();
        }

        /// <summary>
        /// Enables the connect, disconnect and logging commands by the state of the registered
        /// controllers: connect while one is disconnected, disconnect while one is connected, start
        /// while a connected one with logging set is not logging, stop while one is logging.
        /// </summary>
        public void changeEnabled()
        {
            try
            {
                bool isDisconnected = false;
                bool isConnected = false;
                bool isStartable = false;
                bool isLogging = false;
                foreach (ControllerModel contModel in _controllerManager.getControllerList())
                {
                    LoggingModel logModel = contModel.getLog();
                    bool isLoggingModel = logModel.getResultLoggingState() == Settings.Default.LOGGING_STATE_STARTING
                        || logModel.getImageLoggingState() == Settings.Default.LOGGING_STATE_STARTING
                        || logModel.getHistoryLoggingState() == Settings.Default.LOGGING_STATE_STARTING;
                    if (isLoggingModel)
                    {
                        isLogging = true;
                    }
                    if (contModel.getConnectStatus() == Settings.Default.CONTROLLER_STATE_CONNECT)
                    {
                        isConnected = true;
                        if (!isLoggingModel && logModel.getloggingSettingInfo())
                        {
                            isStartable = true;
                        }
                    }
                    else
                    {
                        isDisconnected = true;
                    }
                }

                toolBarBtnConnect.Enabled = isDisconnected;
                ddItemLoggingConnect.Enabled = isDisconnected;
                toolBarBtnDisconnect.Enabled = isConnected;
                ddItemLoggingDisconnect.Enabled = isConnected;
                toolBarBtnStartLogging.Enabled = isStartable;
                ddItemLoggingStart.Enabled = isStartable;
                toolBarBtnStopLogging.Enabled = isLogging;
                ddItemLoggingStop.Enabled = isLogging;

                updateMenuItemFileEnable();
                changeEnabledLoggingMenu();
                changeEnabledRDTOpenMenu();
                controlRelateRDTControl();
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : changeEnabled : " + ex.Message);
            }
        }

        /// <summary>
        /// ツールバーのアイコンを初期化する(ビュー配置1をON表示)
        /// </summary>
        private void initializeToolBarIcon()
        {
            try
            {
                toolBarBtnAddCont.Image = imgListToolBar.Images[INDEX_ICON_ADDCONT];
                toolBarBtnConnect.Image = imgListToolBar.Images[INDEX_ICON_CONNECT];
                toolBarBtnDisconnect.Image = imgListToolBar.Images[INDEX_ICON_DISCONNECT];
                toolBarBtnStartLogging.Image = imgListToolBar.Images[INDEX_ICON_STARTLOGGING];
                toolBarBtnStopLogging.Image = imgListToolBar.Images[INDEX_ICON_STOPLOGGING];
                toolBarBtnOpt.Image = imgListToolBar.Images[INDEX_ICON_OPTION];
                toolBarBtnFit.Image = imgListToolBar.Images[INDEX_ICON_FIT];
                toolBarBtnUpdate.Image = imgListToolBar.Images[INDEX_ICON_UPDATE];
                toolBarBtnCapture.Image = imgListToolBar.Images[INDEX_ICON_CAPTURE];
                toolBarBtnConsoleView.Image = imgListToolBar.Images[INDEX_ICON_CONSOLE];

                // New and Open both start from layout 1.
                changeToobarLayoutIcon(0);
                changeWindowLayoutCheck(0);
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : initializeToolBarIcon : " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the system view at its default size; after a start from a settings file, the
        /// system view entry of the current layout is applied again.
        /// </summary>
        private void initializeShown()
        {
            try
            {
                ddItemViewSys.Checked = true;
                systemView.Visible = true;
                splitterSystemView.Visible = true;
                systemView.Size = new Size(Settings.Default.DEFAULT_SYSTEMVIEW_SIZE_W, Settings.Default.DEFAULT_SYSTEMVIEW_SIZE_H);

                if (_vrSettingFile.getBootStatus() == Settings.Default.BOOT_STATUS_VRFILE)
                {
                    setSystemViewLayout(getPresentViewLayoutNo());
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : initializeShown : " + ex.Message);
            }
        }

        /// <summary>
        /// 全コントローラのロギングノードを作り直す
        /// </summary>
        private void addLoggingNode()
        {
            try
            {
                for (int i = 0; i < systemView.Nodes.Count; i++)
                {
                    createLoggingNode(i);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : addLoggingNode : " + ex.Message);
            }
        }

        /// <summary>
        /// "表示" メニューからコントローラのサブメニューとその前のセパレータを削除する
        /// </summary>
        private void clearAllControllerToMenuView()
        {
            try
            {
                while (menuItemView.DropDownItems.Count > MENU_VIEW_DEFAULT_NUMBLE - 1)
                {
                    menuItemView.DropDownItems.RemoveAt(MENU_VIEW_DEFAULT_NUMBLE - 1);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : clearAllControllerToMenuView : " + ex.Message);
            }
        }

        /// <summary>
        /// "表示" メニューから削除したコントローラのサブメニューを削除し、後ろのサブメニューを番号を
        /// 振り直して追加し直す
        /// </summary>
        private void removeAtControllerToMenuView(int intListNo, List<ControllerModel> contModelList)
        {
            try
            {
                // setControllerToMenuView appends the controllers from the first missing entry on,
                // numbered by their new list positions.
                while (menuItemView.DropDownItems.Count > MENU_VIEW_DEFAULT_NUMBLE + intListNo)
                {
                    menuItemView.DropDownItems.RemoveAt(MENU_VIEW_DEFAULT_NUMBLE + intListNo);
                }
                setControllerToMenuView(contModelList);
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : removeAtControllerToMenuView : " + ex.Message);
            }
        }

        /// <summary>
        /// Title bar: the program name, then the settings file name, or "new" while no file is
        /// loaded. A start from VisionEditor shows the program name only.
        /// </summary>
        private void setMainTitle()
        {
            try
            {
                string strTitle = FORM_TITLE;
                if (!_bVEboot)
                {
                    string strFileName = _vrSettingFile.getVrFileName();
                    if (_vrSettingFile.getBootStatus() == Settings.Default.BOOT_STATUS_VRFILE && strFileName != "")
                    {
                        strTitle += " - " + Path.GetFileName(strFileName);
                    }
                    else
                    {
                        strTitle += " - " + Resources.WINDOW_TITLE_MAIN_NEW;
                    }
                }
                this.Text = strTitle;
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : setMainTitle : " + ex.Message);
            }
        }

        /// <summary>
        /// Applies the main window size and state from the settings file. The state uses the codes
        /// of the view layouts: 0 maximized, 1 minimized, anything else normal.
        /// </summary>
        private void setMainForm()
        {
            try
            {
                // Applying the stored style is not a change of it.
                bool isDirty = _vrSettingFile.getIsDirty();

                this.WindowState = FormWindowState.Normal;
                this.Size = new Size(_vrSettingFile.getMainFormWidth(), _vrSettingFile.getMainFormHight());
                int intMaxMini = _vrSettingFile.getMainFormMaxMini();
                if (intMaxMini == 0)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                else if (intMaxMini == 1)
                {
                    this.WindowState = FormWindowState.Minimized;
                }

                _vrSettingFile.setIsDirty(isDirty);
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : setMainForm : " + ex.Message);
            }
        }

        /// <summary>
        /// Stores the main window size and state in the settings file; a maximized or minimized
        /// window keeps its normal size.
        /// </summary>
        private void saveMainFormStyle()
        {
            try
            {
                Rectangle bounds = (this.WindowState == FormWindowState.Normal) ? this.Bounds : this.RestoreBounds;
                _vrSettingFile.setMainFormWidth(bounds.Width);
                _vrSettingFile.setMainFormHight(bounds.Height);
                if (this.WindowState == FormWindowState.Maximized)
                {
                    _vrSettingFile.setMainFormMaxMini(0);
                }
                else if (this.WindowState == FormWindowState.Minimized)
                {
                    _vrSettingFile.setMainFormMaxMini(1);
                }
                else
                {
                    _vrSettingFile.setMainFormMaxMini(2);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : saveMainFormStyle : " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the system view and the View menu from the loaded controllers and opens the
        /// windows of layout 1. Ends the file-open state, so later layout changes save the layout
        /// they leave.
        /// </summary>
        private void initialController()
        {
            try
            {
                setControllerToSystemView();
                setControllerToMenuView(_controllerManager.getControllerList());

                // setMDILayout registers the RDT start-up order of all five layouts and opens the
                // windows of the first.
                setLayout(0);
                setChangedLayout(false);
                _intBeforeViewLayoutNo = 0;

                setIconForRDT();
                setRemoteDesktopTitle();
                setLoggingViewTitle();
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : initialController : " + ex.Message);
            }
            finally
            {
                _isClickedFileOpen = false;
            }
        }

        /// <summary>
        /// Rebuilds the system view: per controller a node tagged with its address, holding the
        /// logging node (units below it) and the remote desktop node.
        /// </summary>
        public void setControllerToSystemView()
        {
            try
            {
                List<ControllerModel> contModelList = _controllerManager.getControllerList();
                string strLogNodeName = Program.GetDefs().IsLoggingTitleChange() ? Resources.SYSTEMVIEW_NODE_NAME_LOG_WI : Resources.SYSTEMVIEW_NODE_NAME_LOG;

                systemView.BeginUpdate();
                systemView.Nodes.Clear();
                for (int i = 0; i < contModelList.Count; i++)
                {
                    string strIP = contModelList[i].getAddressName();

                    TreeNode contNode = new TreeNode(strIP);
                    contNode.Tag = strIP;
                    contNode.ContextMenuStrip = contextMenuController;

                    TreeNode logNode = new TreeNode(strLogNodeName);
                    logNode.Tag = strIP;

                    // setIconForRDTNode matches the Tag of this node with the RDT start-up order.
                    TreeNode rdtNode = new TreeNode(Resources.SYSTEMVIEW_NODE_NAME_RDT);
                    rdtNode.Tag = strIP;
                    rdtNode.ContextMenuStrip = contextMenuRDT;

                    contNode.Nodes.Add(logNode);
                    contNode.Nodes.Add(rdtNode);
                    systemView.Nodes.Add(contNode);

                    createLoggingNode(i);
                    contNode.Expand();
                }
                systemView.EndUpdate();

                setControllerNodeText();
                setSystemViewNodeIcon();
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : setControllerToSystemView : " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the unit nodes under a controller's logging node from the last headers: result
        /// units, image units, then the history node. The history node stays once history logging
        /// has run. The result units are kept for log views opened while the controller is
        /// offline.
        /// </summary>
        private void createLoggingNode(int intListNo)
        {
            try
            {
                ControllerModel contModel = _controllerManager.getController(intListNo);
                LoggingModel logModel = contModel.getLog();
                TreeNode logNode = systemView.Nodes[intListNo].Nodes[0];

                bool isHistory = logModel.getHistoryLoggingState() == Settings.Default.LOGGING_STATE_STARTING;
                foreach (TreeNode unitNode in logNode.Nodes)
                {
                    if (((List<int>)unitNode.Tag)[0] == UNIT_NODE_KIND_HISTORY)
                    {
                        isHistory = true;
                    }
                }
                logNode.Nodes.Clear();

                List<string[]> unitList = new List<string[]>();
                for (int i = 0; i < logModel.getResultOutUnitCount(); i++)
                {
                    ResultOutputUnitModel resultUnit = logModel.getResultOutUnit(i);
                    addUnitNode(logNode, UNIT_NODE_KIND_RESULT, resultUnit.getUnitNo(), resultUnit.getUnitName(), TreeNodeType.RESULT, contextMenuEUnit);
                    unitList.Add(new string[] { resultUnit.getUnitNo().ToString(), resultUnit.getUnitName() });
                }
                for (int i = 0; i < logModel.getImageOutUnitCount(); i++)
                {
                    ImageOutputUnitModel imageUnit = logModel.getImageOutUnit(i);
                    addUnitNode(logNode, UNIT_NODE_KIND_IMAGE, imageUnit.getUnitNo(), imageUnit.getUnitName(), TreeNodeType.IMAGE, contextMenuPUnit);
                }
                if (isHistory)
                {
                    TreeNode historyNode = new TreeNode(Resources.SYSTEMVIEW_NODE_NAME_HISTORY);
                    historyNode.Tag = new List<int> { UNIT_NODE_KIND_HISTORY, -1 };
                    historyNode.StateImageIndex = (int)TreeNodeType.HISTORY;
                    historyNode.ContextMenuStrip = contextMenuHistory;
                    logNode.Nodes.Add(historyNode);
                }
                logNode.Expand();

                if (unitList.Count > 0)
                {
                    string strIP = contModel.getAddressName();
                    _UnitListModel.RemoveAll(unit => strIP.Equals(unit[0]));
                    _UnitListModel.Add(new object[] { strIP, unitList });
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : createLoggingNode : " + ex.Message);
            }
        }

        /// <summary>
        /// Adds a unit node. menuItemPProperty_Click reads the unit number back from the text's
        /// characters 1 to 4, e.g. "[0007] Cam".
        /// </summary>
        private void addUnitNode(TreeNode logNode, int intKind, int intUnitNo, string strUnitName, TreeNodeType nodeType, ContextMenuStrip contextMenu)
        {
            TreeNode unitNode = new TreeNode(String.Format("[{0:0000}] {1}", intUnitNo, strUnitName));
            unitNode.Tag = new List<int> { intKind, intUnitNo };
            unitNode.StateImageIndex = (int)nodeType;
            unitNode.ContextMenuStrip = contextMenu;
            logNode.Nodes.Add(unitNode);
        }

        /// <summary>
        /// "表示" メニューのコントローラのサブメニューを開くとき、RDT更新方式のチェックと項目の
        /// 有効/無効を設定する
        /// </summary>
        private void changeEnabledMenuViewRDTUpdateMenu(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem itemViewCont = (ToolStripMenuItem)sender;
                string strIP = itemViewCont.Tag.ToString();
                ControllerModel contModel = _controllerManager.getControllerInstanceAddress(strIP);
                if (contModel == null)
                {
                    return;
                }

                // Item positions as getDropDownMenuForController builds the submenu.
                ToolStripItemCollection items = itemViewCont.DropDownItems;
                setRDTUpdateMenuState(contModel.getRdt().getSerialUpdateInfo(), getRDTFromMenuView(strIP) != null,
                    (ToolStripMenuItem)items[4], (ToolStripMenuItem)items[5], (ToolStripMenuItem)items[6], items[8], items[10]);
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : changeEnabledMenuViewRDTUpdateMenu : " + ex.Message);
            }
        }

        /// <summary>
        /// システムビューのRDTノードの右クリックメニューを開くとき、RDT更新方式のチェックと項目の
        /// 有効/無効を設定する
        /// </summary>
        private void contextMenuRDT_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                ControllerModel contModel = _controllerManager.getController(getSystemViewTagValue());
                if (contModel == null)
                {
                    return;
                }
                setRDTUpdateMenuState(contModel.getRdt().getSerialUpdateInfo(), getRDT() != null,
                    contextMenuAsynchronous, contextMenuContinuation, contextMenuManualUpdate, contextMenuUpdate, contextMenuCapture);
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : contextMenuRDT_Opening : " + ex.Message);
            }
        }

        /// <summary>
        /// Checks the item of the current update mode. The mode, update and capture items act on
        /// an open RDT of a connected controller only, and update on the manual mode only.
        /// </summary>
        private void setRDTUpdateMenuState(int intUpdateInfo, bool isOpened, ToolStripMenuItem itemAsynchronous,
            ToolStripMenuItem itemContinuation, ToolStripMenuItem itemManualUpdate, ToolStripItem itemUpdate, ToolStripItem itemCapture)
        {
            itemAsynchronous.Checked = intUpdateInfo == Settings.Default.RDT_INTERVAL_UPDATE_ON;
            itemContinuation.Checked = intUpdateInfo == Settings.Default.RDT_ON;
            itemManualUpdate.Checked = intUpdateInfo == Settings.Default.RDT_OFF;
            itemAsynchronous.Enabled = isOpened;
            itemContinuation.Enabled = isOpened;
            itemManualUpdate.Enabled = isOpened;
            itemCapture.Enabled = isOpened;
            itemUpdate.Enabled = isOpened && intUpdateInfo == Settings.Default.RDT_OFF;
        }

        /// <summary>
        /// A right click selects the node first, since the context menu handlers act on the
        /// selected node.
        /// </summary>
        private void systemView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                systemView.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Reads one value of an INI-style file ("[section]" lines, then "key=value" lines), as the
        /// VisionEditor boot file is written. Section and key compare without case; a missing file,
        /// section or key gives "".
        /// </summary>
        private string readDatFileValue(string strFilePath, string strSection, string strKey)
        {
            string strValue = "";
            try
            {
                bool isSection = false;
                foreach (string strLine in File.ReadAllLines(strFilePath, Encoding.Default))
                {
                    string strText = strLine.Trim();
                    if (strText.StartsWith("[") && strText.EndsWith("]"))
                    {
                        isSection = String.Equals(strText.Substring(1, strText.Length - 2).Trim(), strSection, StringComparison.OrdinalIgnoreCase);
                        continue;
                    }
                    int intPos = strText.IndexOf('=');
                    if (isSection && intPos > 0 && String.Equals(strText.Substring(0, intPos).Trim(), strKey, StringComparison.OrdinalIgnoreCase))
                    {
                        strValue = strText.Substring(intPos + 1).Trim();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.writeLog_For_FormShow("  MainScreenForm : readDatFileValue : " + ex.Message);
                Console.WriteLine(ex.Message);
            }
            return strValue;
        }

        /// <summary>
        /// コントローラ追加画面を起動中かどうかを設定する
        /// </summary>
        private void setAddControllerFromAddControllerForm(bool isAddControllerForm)
        {
            _isAddControllerForm = isAddControllerForm;
        }

        /// <summary>
        /// Fills an image list from the entries strName.Image0, strName.Image1, ... of the form's
        /// resources, so that the indexes the code uses stay in place.
        /// </summary>
        private void loadImageList(ComponentResourceManager resources, ImageList imageList, string strName, int intCount)
        {
            for (int i = 0; i < intCount; i++)
            {
                imageList.Images.Add(getFormImage(resources, strName + ".Image" + i, imageList.ImageSize));
            }
        }

        /// <summary>
        /// An image of the form's resources; a missing resource file or entry gives a blank image
        /// of the given size.
        /// </summary>
        private Image getFormImage(ComponentResourceManager resources, string strName, Size size)
        {
            return getFormResource(resources, strName) as Image ?? new Bitmap(size.Width, size.Height);
        }

        /// <summary>
        /// An entry of the form's resources, or null when the resource file or the entry is missing.
        /// </summary>
        private object getFormResource(ComponentResourceManager resources, string strName)
        {
            try
            {
                return resources.GetObject(strName);
            }
            catch (Exception ex)
            {
                Console.WriteLine("MainScreenForm : getFormResource : " + strName + " : " + ex.Message);
                return null;
            }
        }
    }
}
