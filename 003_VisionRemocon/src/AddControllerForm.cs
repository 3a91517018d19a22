/*
 * Implements a dialog that registers vision controllers with the shared ControllerManager in one
 * of three ways: the USB connection, a typed IPv4 address, or rows picked from a grid filled by a
 * network search. The radio buttons drive setScreen, which enables either the IP panel or the grid
 * and then recomputes which buttons can be used. Apply and OK both go through detectController,
 * which adds controllers and then asks the main form to refresh its views. Dialog state (grid rows
 * and their checks, IP octets, selected radio button) is saved into the singleton
 * AddControllerFormModel by setPresentState. Because FormClosed raises the model's restart flag,
 * setDataGrid and the load handler restore that state the next time the dialog opens. Controllers
 * that are already registered are recognised by comparing addresses with the Tag of each top-level
 * system-view tree node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Keyence.Ve.Interop;
using VisionRemocon;

namespace VisionRemocon
{
    /// <summary>
    /// コントローラ追加ダイアログクラス
    /// </summary>
    public partial class AddControllerForm : Form
    {

        #region [ 定数 ]

        /// <summary>
        /// ラジオボタン：USB
        /// </summary>
        private const int RADIO_USB = 1;

        /// <summary>
        /// ラジオボタン：IP
        /// </summary>
        private const int RADIO_IP = 2;

        /// <summary>
        /// ラジオボタン：選択
        /// </summary>
        private const int RADIO_SELECT = 3;

        /// <summary>
        /// USB文字
        /// </summary>
        private const string USB = "USB";

        #region データグリッドビューインデックス

        /// <summary>
        /// データグリッドビューインデックス : チェックボックス
        /// </summary>
        private const int DATAGRID_COL_INDEX_CHECKBOX = 0;

        /// <summary>
        /// データグリッドビューインデックス : コントローラ
        /// </summary>
        private const int DATAGRID_COL_INDEX_CONTROLLER = 1;

        /// <summary>
        /// データグリッドビューインデックス : 読み取り
        /// </summary>
        private const int DATAGRID_COL_INDEX_READONLY = 2;

        /// <summary>
        /// データグリッドビューインデックス : IP
        /// </summary>
        private const int DATAGRID_COL_INDEX_IP = 3;

        /// <summary>
        /// データグリッドビューインデックス : 通信対象名
        /// </summary>
        private const int DATAGRID_COL_INDEX_CONTNAME = 4;

        /// <summary>
        /// データグリッドビューインデックス : システム番号
        /// </summary>
        private const int DATAGRID_COL_INDEX_SYSTEMID = 5;

        /// <summary>
        /// データグリッドビューインデックス : 接続機器
        /// </summary>
        private const int DATAGRID_COL_INDEX_DEVICETYPE = 6;

        /// <summary>
        /// データグリッドビューインデックス : ポート名
        /// </summary>
        private const int DATAGRID_COL_INDEX_PORTNAME = 7;

        /// <summary>
        /// データグリッドビューインデックス : コントローラ情報
        /// </summary>
        private const int DATAGRID_COL_INDEX_CONTROLLERINFO = 8;

        #endregion

        #endregion

        #region [ メンバ変数 ]

        /// <summary>
        /// vapi CommSystem Info
        /// </summary>
        private VapiCommSystemInfo[] vapiCommSystemInfoList;

        /// <summary>
        /// vapi CommSystem Infoリスト
        /// </summary>
        private VapiCommSystemInfo[] listControllerForDataGrid;

        /// <summary>
        /// システムビュー
        /// </summary>
        private TreeView _systemView;

        /// <summary>
        /// メイン画面フォーム
        /// </summary>
        private MainScreenForm _mainForm;

        /// <summary>
        /// スペースキーが押下されたか
        /// </summary>
        private bool _isSpaceKeyDown = false;
        #endregion

        #region [ クラス変数 ]

        /// <summary>
        /// コントローラ追加モデル
        /// </summary>
        private AddControllerFormModel addContModel = AddControllerFormModel.getInstance();

        /// <summary>
        /// コントローラ管理クラス
        /// </summary>
        private ControllerManager controllerManager = ControllerManager.getInstance();

        /// <summary>
        /// メッセージ種類
        /// </summary>
        private string msgType = "";

        /// <summary>
        /// メッセージID
        /// </summary>
        private string msgID = "";
        #endregion

        /// <summary>
        /// キャンセルボタンがクリックされたかのフラグ
        /// </summary>
        private bool _isClickedCancelButton = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddControllerForm(MainScreenForm mainForm, TreeView systemView)
        {
            InitializeComponent();
            this._systemView = systemView;
            _mainForm = mainForm;

            // Form text set
            this.Text = VisionRemocon.Properties.Resources.VIEW_ADD_CONTROLLER_TITLE;
            // The shared common font is applied to the whole form; the grid later replaces it with
            // its own font in setDataGrid.
            this.Font = VisionTerminalCommon.GetCommonFont();

            // Button text set
            btnApply.Text = VisionRemocon.Properties.Resources.VIEW_ADD_CONTROLLER_APPLY_TEXT;
            btnCancel.Text = VisionRemocon.Properties.Resources.VIEW_ADD_CONTROLLER_CANCEL_TEXT;
            btnOK.Text = VisionRemocon.Properties.Resources.VIEW_ADD_CONTROLLER_OK_TEXT;
            btnSearch.Text = VisionRemocon.Properties.Resources.VIEW_ADD_CONTROLLER_SEARCH_TEXT;

            // Radio button text set
            radioBtnIP.Text = VisionRemocon.Properties.Resources.VIEW_ADD_CONTROLLER_RADIO_BUTTON_IP_TEXT;
            radioBtnSelect.Text = VisionRemocon.Properties.Resources.VIEW_ADD_CONTROLLER_RADIO_BUTTON_SELECT_TEXT;
            radioBtnUSB.Text = VisionRemocon.Properties.Resources.VIEW_ADD_CONTROLLER_RADIO_BUTTON_USB_TEXT;

            // Bold copies of the form font are applied to the three labels inside the IP panel.
            label4.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
            label5.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
            label6.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);

            // The group boxes are shown without captions. After this, the constructor subscribes
            // NotifyControlManager to the manager singleton's event.
            groupBox1.Text = "";
            groupBox2.Text = "";
            groupBox3.Text = "";

            // Observerをセットする
            ControllerManager.getInstance().controlManagerEvent +=
                new ControllerManager.controlManagerHandler(NotifyControlManager);
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSetController_Load(object sender, EventArgs e)
        {
            // Order matters here: the grid is filled before the radio button is restored, so that
            // setScreen enables or greys the final rows. Any failure sets the add-controller state
            // flag on the manager to false instead of true.
            try
            {
                // データグリッドを設定する
                setDataGrid();

                // IPアドレスを初期化する
                initializeIPAdressTxtBox();

                // ラジオボタンを設定する
                if (addContModel.getSelectedRadioButtonNo() == RADIO_USB)
                {
                    radioBtnUSB.Checked = true;
                }
                else if (addContModel.getSelectedRadioButtonNo() == RADIO_IP)
                {
                    radioBtnIP.Checked = true;
                }
                else
                {
                    // Any stored number other than RADIO_USB or RADIO_IP falls back to selection
                    // mode.
                    radioBtnSelect.Checked = true;
                }

                // 画面設定を行う
                setScreen();
                
                // 出力画面の状態を変更
                ControllerManager.getInstance().setAddControllerFormState(true);
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the console.
                Console.WriteLine(ex.Message);

                // 出力画面の状態を変更
                ControllerManager.getInstance().setAddControllerFormState(false);
            }
        }

        private void AddControllerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Raising the restart flag on close makes the next setDataGrid, in a later
                // instance of this dialog, reload the grid list and check marks from the model.
                // Otherwise the list would be null and no rows would be shown.
                addContModel.setRestart(true);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // 出力画面の状態を変更
                ControllerManager.getInstance().setAddControllerFormState(false);
            }
        }

        /// <summary>
        /// IPアドレスを初期化する
        /// </summary>
        private void initializeIPAdressTxtBox()
        {
            try
            {
                // The octets come from the model, so they show what setPresentState saved after
                // the last successful Apply or OK.
                txtBoxIP1.Text = addContModel.getIPAddress1();
                txtBoxIP2.Text = addContModel.getIPAddress2();
                txtBoxIP3.Text = addContModel.getIPAddress3();
                txtBoxIP4.Text = addContModel.getIPAddress4();
                
                // The boxes start with the enabled background; setScreen, called later in the load
                // handler, switches it to FloralWhite when the IP option is not chosen.
                setTxtBoxColor(Color.White);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 選択ラジオボタンに関する項目を制御する
        /// </summary>
        private void controlSelectedSelectRadioButton()
        {
            // Rebuilds the grid and then the button states, so controllers registered by Apply
            // reappear greyed and locked.
            try
            {
                // DataGridを設定
                setDataGrid();
                // ボタンを変更
                changeButtons();
            }
            catch
            {
            }
        }

        /// <summary>
        /// IPアドレスの形式をそろえて返す
        /// </summary>
        /// <param name="strFromIP">IPアドレス</param>
        /// <returns>変更後IPアドレス</returns>
        internal static string getPutToghterIPAdressFigure(string strFromIP)
        {
            char pad = ' ';
            string strToIP = "";
            // A null input throws here, before the try block, so callers must pass a string.
            string[] strArray = strFromIP.Split(new Char[] { '.' });

            try
            {
                for (int i = 0; i < strArray.Length; i++)
                {
                    strToIP = strToIP + strArray[i].PadLeft(3, pad) + ".";
                }
                // The loop leaves one trailing dot, which is removed here; an empty input gives
                // three spaces.
                if (strToIP.EndsWith("."))
                {
                    strToIP = strToIP.Remove(strToIP.LastIndexOf("."), 1);
                }
            }
            catch
            {
            }
            return strToIP;
        }

        /// <summary>
        /// データグリッドを設定する
        /// </summary>
        private void setDataGrid()
        {
            try
            {
                this.dataGridController.ScrollBars = ScrollBars.Both;

                // While the restart flag is set, the rows come from the list stored in the model.
                // Otherwise the list from the last search or the previous rebuild is reused.
                if (addContModel.isRestart())
                {
                    listControllerForDataGrid = addContModel.getControllerList();
                }

                // コントローラが検出されていない場合は何もしない
                if (listControllerForDataGrid == null)
                {
                    // Before the first search, or when nothing has been stored, the list is null
                    // and the grid is left unchanged.
                    return;
                }
                bool isChecked = false;

                // データグリッドの中身を削除する
                dataGridController.Rows.Clear();
                dataGridController.ReadOnly = false;

                // The grid is made editable and temporarily enabled while rows are added. Its
                // previous Enabled state is restored afterwards, so the setting chosen by the
                // radio buttons is kept.
                bool flagTmp = dataGridController.Enabled;
                dataGridController.Enabled = true;

                for (int i = 0; i < listControllerForDataGrid.Length; i++)
                {
                    // On restart, the saved check marks are applied by row index, which assumes
                    // the saved rows are in list order, as setPresentState writes them. Otherwise
                    // every row starts unchecked.
                    if ((addContModel.isRestart() == true) && (addContModel.getBeforeControllerList().Count > 0))
                    {
                        isChecked = addContModel.getBeforeControllerList()[i].isChecked();
                    }

                    // The visible text is the padded address, followed by the controller name in
                    // brackets when one is present, e.g. "192.168.  0. 10(name)".
                    string strIPAddressFromFile = getPutToghterIPAdressFigure(listControllerForDataGrid[i]._addressName);
                    string strControllerNameFromFile = listControllerForDataGrid[i]._controllerName;
                    if (strControllerNameFromFile != "" && strControllerNameFromFile != null)
                    {
                        strIPAddressFromFile = strIPAddressFromFile + "(" + strControllerNameFromFile + ")";
                    }

                    // データグリッドに値を挿入する
			    	this.dataGridController.Rows.Add(new Object[]{ 
                        isChecked, 
                        strIPAddressFromFile,
                        false, 
                        listControllerForDataGrid[i]._addressName, 
                        listControllerForDataGrid[i]._controllerName,
		    			listControllerForDataGrid[i]._systemId,
                        listControllerForDataGrid[i]._commDeviceType,
                        listControllerForDataGrid[i]._portName,
                        listControllerForDataGrid[i]
                        });

                    // A row whose raw address matches a system-view node Tag is already
                    // registered. Its check box is disabled and made read-only, its read-only
                    // column is set to true, and its text turns grey. The registered list is
                    // rebuilt from the tree on each pass of this loop.
                    for (int j = 0; j < getRegisteredControllerIP().Count; j++)
                    {
                        // コントローラが登録済みのチェック
                        if (listControllerForDataGrid[i]._addressName.Equals(getRegisteredControllerIP()[j]))
                        {
                            // 対象箇所のデータグリッドの行のチェックボックスの選択を不可にし、読み取りとする
                            CustomizeDataGridViewCheckBoxCell ck = (CustomizeDataGridViewCheckBoxCell)dataGridController[DATAGRID_COL_INDEX_CHECKBOX, i];
                            ck.Enabled = false;

                            dataGridController[DATAGRID_COL_INDEX_CHECKBOX, i].ReadOnly = true;
                            dataGridController[DATAGRID_COL_INDEX_READONLY, i].Value = true;

                            // コントローラ情報もすでにある項目はグレーにする
                            dataGridController.Rows[i].DefaultCellStyle.ForeColor = Color.Gray;
                            
                            break;
                        }
                    }

                    // データグリッドの全てのコラムが読み取り不可になるように設定
                    dataGridController[1, i].ReadOnly = true;
                }

                dataGridController.Enabled = flagTmp;

                // The flag is cleared after this rebuild, so later rebuilds use
                // listControllerForDataGrid directly and do not reapply the saved check marks.
                if (addContModel.isRestart())
                {
                    addContModel.setRestart(false);
                }

                // Gridのフォントを変更
                dataGridController.Font = new Font("ＭＳ ゴシック", 9, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));

                // Programmatically
                dataGridController.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch
            {
            }
        }

        /// <summary>
        /// ボタンを変更する
        /// </summary>
        private void changeButtons()
        {
            // All three buttons are disabled first and then re-enabled as the mode allows. In USB
            // or IP mode, Apply and OK can be used at once and Search stays disabled. In select
            // mode, Search is enabled, and Apply and OK are enabled only when at least one row's
            // check value parses as true.
            try
            {
                // ボタンをすべて使用不可にする
                btnSearch.Enabled = false;
                btnApply.Enabled = false;
                btnOK.Enabled = false;
                
                // 選択ラジオボタンが選択されていない場合
                if (!radioBtnSelect.Checked)
                {
                    btnApply.Enabled = true;
                    btnOK.Enabled = true;

                    return;
                }

                btnSearch.Enabled = true;

                for (int i = 0; i < dataGridController.Rows.Count; i++)
                {
                    // The check is read through its string form, so a null cell value throws, and
                    // Apply and OK stay disabled.
                    if (Boolean.Parse(dataGridController[0, i].Value.ToString()))
                    {
                        btnApply.Enabled = true;
                        btnOK.Enabled = true;
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        #region [ ボタン ]

        /// <summary>
        /// 検索ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("コントローラ追加ダイアログ - 検索ボタンクリック");
                // The restart flag is cleared before searching, so the following setDataGrid shows
                // the new result instead of the list kept in the model.
                addContModel.setRestart(false);

                // データグリッドを設定する
                doDetectController();

                // ボタンを変更する
                changeButtons();
            }
            catch
            {
            }
        }

        /// <summary>
        /// コントローラを検出する
        /// </summary>
        private void doDetectController()
        {
            try
            {
                // The search runs through a progress form; the result is then read from the
                // manager singleton.
                SearchControllerMultiThreadForm controller = new SearchControllerMultiThreadForm(VisionRemocon.Properties.Settings.Default.FORM_ADD_CONTROLLER);
                controller.Title = VisionRemocon.Properties.Resources.WINDOW_TITLE_DETECT;
                controller.Message = VisionRemocon.Properties.Resources.WINDOW_MSG_DETECT;
                controller.StartPosition = FormStartPosition.CenterParent;

                controller.detectController();

                VapiStatus status = ControllerManager.getInstance().getFindResult(out vapiCommSystemInfoList);
                // A failed search keeps the earlier list and grid as they are.
                if (status != VapiStatus.Status.Success)
                {
                    return;
                }
                // Each found controller is copied into a new object, so the grid list does not
                // share instances with the raw result array. Only these five fields are carried
                // over.
                listControllerForDataGrid = new VapiCommSystemInfo[vapiCommSystemInfoList.Length];

                for (int i = 0; i < vapiCommSystemInfoList.Length; i++)
                {
                    listControllerForDataGrid[i] = new VapiCommSystemInfo();

                    listControllerForDataGrid[i]._addressName = vapiCommSystemInfoList[i]._addressName;
                    listControllerForDataGrid[i]._commDeviceType = vapiCommSystemInfoList[i]._commDeviceType;
                    listControllerForDataGrid[i]._controllerName = vapiCommSystemInfoList[i]._controllerName;
                    listControllerForDataGrid[i]._portName = vapiCommSystemInfoList[i]._portName;
                    listControllerForDataGrid[i]._systemId = vapiCommSystemInfoList[i]._systemId;
                }

                // DataGridを設定
                setDataGrid();
            }
            catch
            {
            }
        }
        #endregion

        #region [ ラジオボタン ]
        /// <summary>
        /// ラジオボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast to RadioButton, so this handler must only be attached to the
                // three option buttons. The log names the button by its localized text.
                System.Windows.Forms.RadioButton senderRadioBtn = (System.Windows.Forms.RadioButton)sender;
                Logger.writeLogOperate("コントローラ追加ダイアログ - " + senderRadioBtn.Text + "ラジオボタンクリック");

                // 画面設定
                setScreen();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 画面設定
        /// </summary>
        private void setScreen()
        {
            // Mode changes are applied in this order: the IP panel, then grid enablement and
            // colours, then buttons. changeButtons reads radioBtnSelect and the grid's check
            // values.
            try
            {
                // TxtBoxのIP欄の制御
                controlTextBoxIP();
                // データグリッドの制御
                controlDataGridController();
                // ボタンの制御
                changeButtons();
            }
            catch
            {
            }
        }

        /// <summary>
        /// TxtBoxのIP欄の制御
        /// </summary>
        private void controlTextBoxIP()
        {
            try
            {
                // IPアドレスのラジオボタンがチェックされているとき
                if (radioBtnIP.Checked)
                {
                    // Only the IP option makes the octet boxes editable; otherwise they get the
                    // FloralWhite background used for inactive areas.
                    panelIP.Enabled = true;
                    setTxtBoxColor(Color.White);
                }
                else
                {
                    panelIP.Enabled = false;
                    setTxtBoxColor(Color.FloralWhite);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// IP欄：TextBoxの背景色
        /// </summary>
        /// <param name="color">色</param>
        private void setTxtBoxColor(Color color)
        {
            try
            {
                panelIP.BackColor = color;
                txtBoxIP1.BackColor = color;
                txtBoxIP2.BackColor = color;
                txtBoxIP3.BackColor = color;
                txtBoxIP4.BackColor = color;
            }
            catch
            {
            }
        }

        /// <summary>
        /// データグリッドのコントロール（有効・無効など）
        /// </summary>
        private void controlDataGridController()
        {
            try
            {
                // The grid can be used only in select mode; its row colours are then updated to
                // match.
                dataGridController.Enabled = false;

                if (radioBtnSelect.Checked)
                {
                    dataGridController.Enabled = true;
                }
                // DataGridの背景色を変えます
                changeDataGridColor();
            }
            catch
            {
            }
        }

        /// <summary>
        /// DataGridの背景色を変えるメソッド
        /// </summary>
        private void changeDataGridColor()
        {
            try
            {
                // When the grid is disabled, every row is painted grey on FloralWhite. When it is
                // enabled, each row gets a white background and black text, except rows whose
                // read-only column holds true, which stay grey. That column is cast to Boolean, so
                // it must hold a bool, as setDataGrid stores it.
                if (!dataGridController.Enabled)
                {
                    // DataGridの背景色を変え、すべての値をグレーにします
                    for (int i = 0; i < dataGridController.Rows.Count; i++)
                    {
                        dataGridController.Rows[i].DefaultCellStyle.BackColor = Color.FloralWhite;
                        dataGridController.Rows[i].DefaultCellStyle.ForeColor = Color.Gray;
                    }
                }
                else if(dataGridController.Enabled)
                {
                    // 背景を戻します
                    for (int i = 0; i < dataGridController.Rows.Count; i++)
                    {
                        dataGridController.Rows[i].DefaultCellStyle.BackColor = Color.White;

                        // 読み取りのとき
                        if ((Boolean)dataGridController[2, i].Value)
                        {
                            dataGridController.Rows[i].DefaultCellStyle.ForeColor = Color.Gray;
                        }
                        else
                        {
                            dataGridController.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region [ ボタン ]

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button also has DialogResult.Cancel set in the designer. Closing fires
            // FormClosed, which raises the restart flag and clears the form state on the manager.
            Logger.writeLogOperate("コントローラ追加ダイアログ - キャンセルボタンクリック");
            this.Close();
        }

        /// <summary>
        /// IPアドレスのTextBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxIP_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The handler reads the focused control rather than the sender. A value above 255,
                // such as "300", is replaced with "255" and the box is reselected. The boxes'
                // PermitChars allow digits only, and a parse failure is ignored.
                Control ctl = this.ActiveControl;

                if (!ctl.Text.Equals("") && ctl != null)
                {
                    if (!this.isIPAdress(int.Parse(ctl.Text)))
                    {
                        ctl.Text = "255";
                        ctl.Select();
                        ctl.Focus();
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// IPアドレスに変換できるか
        /// </summary>
        /// <param name="intIP">文字列の数字</param>
        /// <returns>true/false</returns>
        private bool isIPAdress(int intIP)
        {
            bool success = false;
            try
            {
                // Accepts 0 to 255 inclusive.
                if (intIP >= 0 && intIP <= 255)
                {
                    success = true;
                }
            }
            catch
            {
            }
            return success;
        }

        /// <summary>
        /// IPアドレスのTextBoxのLostFocus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxIP_LostFocus(object sender, EventArgs e)
        {
            // IPアドレスのテキストボックスを確認する
            this.checkIPTextBox();
        }

        /// <summary>
        /// IPアドレスのテキストボックスを確認・変更する
        /// </summary>
        private void checkIPTextBox()
        {
            try
            {
                // Each octet box is normalised in turn: empty becomes "0", a value over 255
                // becomes "255" and keeps focus, and the number is rewritten without leading
                // zeros, so "007" becomes "7". An exception in one box skips the boxes after it.
                if (txtBoxIP1.Text == "")
                {
                    txtBoxIP1.Text = "0";
                }
                else
                {
                    if (!this.isIPAdress(int.Parse(txtBoxIP1.Text)))
                    {
                        txtBoxIP1.Text = "255";
                        txtBoxIP1.Select();
                        txtBoxIP1.Focus();
                    }
                    txtBoxIP1.Text = int.Parse(txtBoxIP1.Text).ToString();
                }
                if (txtBoxIP2.Text == "")
                {
                    txtBoxIP2.Text = "0";
                }
                else
                {
                    if (!this.isIPAdress(int.Parse(txtBoxIP2.Text)))
                    {
                        txtBoxIP2.Text = "255";
                        txtBoxIP2.Select();
                        txtBoxIP2.Focus();
                    }
                    txtBoxIP2.Text = int.Parse(txtBoxIP2.Text).ToString();
                }
                if (txtBoxIP3.Text == "")
                {
                    txtBoxIP3.Text = "0";
                }
                else
                {
                    if (!this.isIPAdress(int.Parse(txtBoxIP3.Text)))
                    {
                        txtBoxIP3.Text = "255";
                        txtBoxIP3.Select();
                        txtBoxIP3.Focus();
                    }
                    txtBoxIP3.Text = int.Parse(txtBoxIP3.Text).ToString();
                }
                if (txtBoxIP4.Text == "")
                {
                    txtBoxIP4.Text = "0";
                }
                else
                {
                    if (!this.isIPAdress(int.Parse(txtBoxIP4.Text)))
                    {
                        txtBoxIP4.Text = "255";
                        txtBoxIP4.Select();
                        txtBoxIP4.Focus();
                    }
                    txtBoxIP4.Text = int.Parse(txtBoxIP4.Text).ToString();
                }
            }
            catch
            {
            }
        }

        private void dataGridController_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Logger.writeLogOperate("コントローラ追加ダイアログ - データグリッドクリック");
                // The flag is set by the space-key handler after it has toggled the check. A
                // content click that follows then only clears the flag, so one space press toggles
                // the row once. A mouse click toggles through controlCheckBox, because the
                // check-box column is read-only in the designer and does not toggle by itself.
                if (!_isSpaceKeyDown)
                {
                    // チェックコントロール
                    this.controlCheckBox();

                    //DataGridの行が変わったので、ボタンの制御
                    this.changeButtons();
                }

                _isSpaceKeyDown = false;

            }
            catch
            {
            }
        }

        /// <summary>
        /// データグリッドビューのキーアップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridController_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Space toggles the current row's check and recomputes the buttons, then marks the
                // key press for the content-click handler.
                if (e.KeyCode == Keys.Space)
                {
                    // チェックコントロール
                    this.controlCheckBox();

                    //DataGridの行が変わったので、ボタンの制御
                    this.changeButtons();
                    _isSpaceKeyDown = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// データグリッドのチェックボックスのコントロール
        /// </summary>
        private void controlCheckBox()
        {
            try
            {
                // 現在選択されている行を取得する
                int currentIndex = dataGridController.CurrentRow.Index;

                // checkBox列のチェック状態をbool値で取得する
                bool isChkVal = (bool)dataGridController[0, currentIndex].Value;

                // 読み取り専用の行でない場合
                if (!dataGridController[0, currentIndex].ReadOnly)
                {
                    // Rows that setDataGrid locked because their controller is registered are
                    // skipped; other rows flip between true and false. With no current row, the
                    // method throws internally and changes nothing.
                    if (!isChkVal)
                    {
                        dataGridController[0, currentIndex].Value = true;
                    }
                    else
                    {
                        dataGridController[0, currentIndex].Value = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 適用ボタンのクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("コントローラ追加ダイアログ - 適用ボタンクリック");
                // On success, the main form's system view and menu view are refreshed from the
                // manager, the grid is rebuilt and recoloured for the current mode, and the dialog
                // state is saved to the model. The dialog stays open.
                if (this.detectController())
                {
                    _mainForm.setControllerToSystemView();
                    _mainForm.setControllerToMenuView(controllerManager.getControllerList());
                    this.controlSelectedSelectRadioButton(); // ビジョンが表示されるようにデータグリッドを再設定
                    _isClickedCancelButton = false;   // 適用ボタンをクリックしたときは画面を消さないため責任移譲

                    // DataGridの背景を修正
                    changeDataGridColor();
                    // Saving after the rebuild stores the current check marks and raises the
                    // restart flag, so the next rebuild reloads from the model.
                    setPresentState();
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// コントローラを検出する
        /// </summary>
        /// <returns>ture/false</returns>
        private bool detectController()
        {
            // Returns false when the limit was already reached, when the USB or IP address is
            // already registered, or when an exception occurs; otherwise it returns true.
            Cursor = Cursors.WaitCursor;
            bool ret = true;
            try
            {
                // IPアドレスのテキストボックスを確認する
                this.checkIPTextBox();

                // コントローラの登録数チェック
                if (controllerManager.getControllerList().Count >= Properties.Settings.Default.MAX_CONTROLLER_NUMBER)
                {
                    MessageOutputCommon.MessageOut("MSG_CONTROLLER_105", "W");
                    Cursor = Cursors.Default;
                    return false;
                }

                // コントローラのファイル情報を挿入する
                addContModel.setControllerList(this.listControllerForDataGrid);

                // USBのとき
                if (radioBtnUSB.Checked)
                {
                    // By this point the grid list has been stored in the model. USB is registered
                    // under the fixed address name "USB", which is also the value isExistIP
                    // compares against the tree tags.
                    if (!isExistIP(USB))
                    {
                        VapiStatus status = controllerManager.findUSB();

                        // If the USB search does not succeed, a placeholder with device type USB
                        // and system ID -1 is added anyway, so the controller is still registered
                        // in the not-booted state.
                        if (status == VapiStatus.Status.Success)
                        {
                            controllerManager.addFindController(Properties.Settings.Default.STATE_NOT_BOOT);
                        }
                        else
                        {
                            // CommSystemInfoのインスタンスを作成
                            VapiCommSystemInfo findVapiCommSystemInfo = new VapiCommSystemInfo();

                            findVapiCommSystemInfo._addressName = USB;
                            findVapiCommSystemInfo._commDeviceType = VapiCommSystemInfo.CommDeviceType.USB;
                            findVapiCommSystemInfo._systemId = -1;
                            controllerManager.addController(Properties.Settings.Default.STATE_NOT_BOOT, findVapiCommSystemInfo);
                        }

                        // 行番号を取得する
                        for (int i = 0; i < controllerManager.getControllerList().Count; i++)
                        {
                            // The added USB entry is found by address name and gets extended
                            // logging switched on; only the first match is changed.
                            if (USB.Equals(controllerManager.getControllerList()[i].getAddressName()))
                            {
                                // Loggingを拡張
                                controllerManager.getControllerList()[i].getLog().setloggingSettingInfo(true);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A USB controller that is already registered is rejected with
                        // MSG_CONTROLLER_102, and the method returns false.
                        ret = false;
                        msgID = "MSG_CONTROLLER_102";
                        msgType = "W";
                        MessageOutputCommon.MessageOut(msgID, msgType);
                    }
                }

                // IPアドレスのとき
                else if (radioBtnIP.Checked)
                {
                    // IPを一文字列にまとめる
                    string strIP = txtBoxIP1.Text + "." + txtBoxIP2.Text + "." + txtBoxIP3.Text + "." + txtBoxIP4.Text;
                    if (!isExistIP(strIP))
                    {
                        // The find status is set to true before the Ethernet search and read back
                        // afterwards. True is treated as a found controller. False registers a
                        // placeholder with system ID -1 and the typed address.
                        controllerManager.setFindControllerStatus(true);
                        controllerManager.findControlEthernet(strIP);

                        // 検出ビジョンが存在するとき
                        if (controllerManager.getFindControllerStatus())
                        {
                            // 検出結果を取得する
                            controllerManager.getFindResult(out vapiCommSystemInfoList);

                            // Only the first found entry is registered; an empty result also falls
                            // back to a placeholder.
                            if (vapiCommSystemInfoList.Length > 0)
                            {
                                // コントローラ管理クラスへ追加するコントローラ配列
                                controllerManager.addController(Properties.Settings.Default.STATE_NOT_BOOT, vapiCommSystemInfoList[0]);
                            }
                            else
                            {
                                // CommSystemInfoのインスタンスを作成
                                VapiCommSystemInfo findVapiCommSystemInfo = new VapiCommSystemInfo();
                                findVapiCommSystemInfo._systemId = -1;
                                findVapiCommSystemInfo._addressName = strIP;
                                controllerManager.addController(Properties.Settings.Default.STATE_NOT_BOOT, findVapiCommSystemInfo);
                            }
                        }
                        else
                        {
                            // CommSystemInfoのインスタンスを作成
                            VapiCommSystemInfo findVapiCommSystemInfo = new VapiCommSystemInfo();
                            findVapiCommSystemInfo._systemId = -1;
                            findVapiCommSystemInfo._addressName = strIP;
                            controllerManager.addController(Properties.Settings.Default.STATE_NOT_BOOT, findVapiCommSystemInfo);
                        }

                        // DataGridの読み取り専用のとき、オンにします
                        this.setDataGridReadOnly(strIP);

                        // DataGrid内の文字をリセット
                        setDataGrid();

                        // 行番号を取得する
                        for (int i = 0; i < controllerManager.getControllerList().Count; i++)
                        {
                            // Extended logging is enabled on the first manager entry whose address
                            // equals the typed string.
                            if (strIP.Equals(controllerManager.getControllerList()[i].getAddressName()))
                            {
                                // set　Loggingを拡張
                                controllerManager.getControllerList()[i].getLog().setloggingSettingInfo(true);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // An IP already in the system view is rejected with MSG_CONTROLLER_103,
                        // formatted with that address.
                        ret = false;
                        string[] values = {strIP};
                        msgID = "MSG_CONTROLLER_103";
                        msgType = "W";
                        MessageOutputCommon.MessageOutFormat(msgID, msgType, values);
                    }
                }

                // セレクトのとき
                else if (radioBtnSelect.Checked)
                {
                    // Each checked row is registered from listControllerForDataGrid at the same
                    // index, which relies on setDataGrid having added the rows in array order. The
                    // check is cleared as the row is added, and the raw address from the IP column
                    // is kept for the logging step.
                    List<string> strList = new List<string>();
                    for (int i = 0; i < dataGridController.Rows.Count; i++)
                    {
                        bool isChkVal = (bool)dataGridController[DATAGRID_COL_INDEX_CHECKBOX, i].Value;

                        if(isChkVal)
                        {
                            // コントローラの登録数チェック
                            if (controllerManager.getControllerList().Count >= Properties.Settings.Default.MAX_CONTROLLER_NUMBER)
                            {
                                // The limit is checked again for each row. When it is reached,
                                // rows already added stay registered and the method returns true,
                                // so the caller still refreshes its views and saves state.
                                string[] values = {Properties.Settings.Default.MAX_CONTROLLER_NUMBER.ToString()};
                                MessageOutputCommon.MessageOutFormat("MSG_CONTROLLER_105", "W", values);
                                Cursor = Cursors.Default;
                                return true;
                            }
                        
                            // チェックを継続したくないので外しておく
                            dataGridController[DATAGRID_COL_INDEX_CHECKBOX, i].Value = false;
                            controllerManager.addController(Properties.Settings.Default.STATE_NOT_BOOT, listControllerForDataGrid[i]);
                            
                            // 行番号を取得するためにIPアドレスを格納
                            strList.Add(dataGridController[DATAGRID_COL_INDEX_IP, i].Value.ToString());
                        }
                    }

                    // 行番号を取得する
                    for (int i = 0; i < strList.Count; i++)
                    {
                        // Each added address is matched to its manager entry to switch on extended
                        // logging, stopping at the first match for each address.
                        for (int j = 0; j < controllerManager.getControllerList().Count; j++)
                        {
                            if (strList[i].Equals(controllerManager.getControllerList()[j].getAddressName()))
                            {
                                // Loggingを拡張
                                controllerManager.getControllerList()[j].getLog().setloggingSettingInfo(true);
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            Cursor = Cursors.Default;
            // ret is false only in the already-registered USB and IP branches.
            return ret;
        }

        /// <summary>
        /// IPが合致する箇所を読み取りにする
        /// </summary>
        /// <param name="strIP">IPアドレス</param>
        private void setDataGridReadOnly(String strIP)
        {
            try
            {
                // Compares the typed address with the raw address column, not the padded display
                // text, and sets the read-only column to true on each matching row.
                for (int i = 0; i < dataGridController.Rows.Count; i++)
                {
                    string IP = dataGridController[DATAGRID_COL_INDEX_IP, i].Value.ToString();

                    // 文字列が一致したら
                    if (strIP.Equals(IP))
                    {
                        // 読み取りの列に「チェック」をする
                        dataGridController[DATAGRID_COL_INDEX_READONLY, i].Value = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 指定のIPアドレスが登録されているコントローラか
        /// </summary>
        /// <param name="strIP">IPアドレス</param>
        /// <returns>true/false</returns>
        private bool isExistIP(String strIP)
        {
            bool isExist = false;

            try
            {
                // Matching is exact string equality against the tree tags, so "USB" and a joined
                // IP string are compared the same way.
                if (getRegisteredControllerIP() == null)
                {
                    return isExist;
                }

                for (int i = 0; i < getRegisteredControllerIP().Count; i++)
                {
                    if (strIP.Equals(getRegisteredControllerIP()[i]))
                    {
                        isExist = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return isExist;
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("コントローラ追加ダイアログ - OKボタンクリック");
                // Unlike Apply, only the system view is refreshed here. The dialog result is set
                // to OK and the state is saved before Close; closing then raises the restart flag
                // again.
                if (this.detectController())
                {
                    _mainForm.setControllerToSystemView();
                    this.DialogResult = DialogResult.OK;
                    _isClickedCancelButton = false;

                    setPresentState();

                    this.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// システムビューのノードに登録されているコントローラ情報を取得する
        /// </summary>
        /// <returns>コントローラ情報</returns>
        private List<string> getRegisteredControllerIP()
        {
            // Collects the Tag text of top-level tree nodes only; child nodes are not searched. A
            // node with a null Tag stops the loop, and the tags gathered so far are returned, so
            // the result is never null.
            List<string> strList = new List<string>();
            try
            {
                // 現在開いているプロジェクトの情報を取得する
                for (int i = 0; i < _systemView.Nodes.Count; i++)
                {
                    TreeNode pNode = _systemView.Nodes[i];
                    string strTag = pNode.Tag.ToString();
                    strList.Add(strTag);
                }
            }
            catch
            {
            }

            return strList;
        }

        /// <summary>
        /// 選択されたコントローラを保存しておく
        /// </summary>
        private void setPresentState()
        {
            // The previous snapshot is cleared, then one entry per grid row is stored in row
            // order, which setDataGrid relies on when it restores check marks by index. An
            // exception part-way leaves a partial snapshot and skips the flag, IP and radio-button
            // saving below.
            try
            {
                // コントローラ情報をクリアにする
                addContModel.clearBeforeControllerList();

                for (int i = 0; i < dataGridController.Rows.Count; i++)
                {
                    // コントローラ情報を格納するリスト
                    BeforeControllerListModel beforeConControllerListModel = new BeforeControllerListModel();

                    // IPアドレスを得る
                    beforeConControllerListModel.setIPAddress(dataGridController[DATAGRID_COL_INDEX_IP, i].Value.ToString());

                    // コントローラ名を得る
                    beforeConControllerListModel.setControllerName(Convert.ToString(dataGridController[DATAGRID_COL_INDEX_CONTNAME, i].Value));

                    // システムIDを得る
                    beforeConControllerListModel.setSystemID(int.Parse(dataGridController[DATAGRID_COL_INDEX_SYSTEMID, i].Value.ToString()));

                    // デバイスタイプを得る
                    beforeConControllerListModel.setDeviceType((VapiCommSystemInfo.CommDeviceType)dataGridController[DATAGRID_COL_INDEX_DEVICETYPE, i].Value);

                    // ポート名を得る
                    beforeConControllerListModel.setPortName(Convert.ToString(dataGridController[DATAGRID_COL_INDEX_PORTNAME, i].Value));

                    // チェックされているかを格納
                    beforeConControllerListModel.setChecked(Boolean.Parse(dataGridController[DATAGRID_COL_INDEX_CHECKBOX, i].Value.ToString()));
                    
                    // The system ID is parsed from the cell's text, and the device type is cast
                    // directly from the cell value, so both columns must hold what setDataGrid put
                    // there.
                    addContModel.addBeforeControllerList(beforeConControllerListModel);
                }

                // 再起動
                addContModel.setRestart(true);

                // IPアドレスを1, 2, 3, 4を得る
                addContModel.setIPAddress1(txtBoxIP1.Text);
                addContModel.setIPAddress2(txtBoxIP2.Text);
                addContModel.setIPAddress3(txtBoxIP3.Text);
                addContModel.setIPAddress4(txtBoxIP4.Text);

                // 選択したラジオボタンが"USB"のとき
                if (radioBtnUSB.Checked)
                {
                    // The three radio buttons share one container, so only one of these three
                    // branches stores its number.
                    addContModel.setSelectedRadioButtonNo(RADIO_USB);
                }

                // 選択したラジオボタンが"IPアドレス"のとき
                if (radioBtnIP.Checked)
                {
                    addContModel.setSelectedRadioButtonNo(RADIO_IP);
                }

                // 選択したラジオボタンが"選択"のとき
                if (radioBtnSelect.Checked)
                {
                    addContModel.setSelectedRadioButtonNo(RADIO_SELECT);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region [ オブザーバ処理 ]

        /// <summary>
        /// コントローラ管理オブザーバ処理
        /// </summary>
        /// <param name="obj"></param>
        public void NotifyControlManager(Object obj, VapiStatus status)
        {
            // Only writes the status value, with a date-time and millisecond timestamp, to the
            // console and the log; the dialog itself is not changed.
            string timeStr = "[" + System.DateTime.Now + " " + System.DateTime.Now.Millisecond + "]";
            string str = timeStr + "!! コントローラ管理オブザーバ処理 　: " + status.val;
            Console.WriteLine(str);
            Logger.writeLog(str);
        }

        #endregion

    }
}
