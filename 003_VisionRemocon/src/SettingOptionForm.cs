/*
 * Shows and edits four options kept in the shared settings-file singleton: auto connect, auto
 * logging, the log save root folder and whether the size follows. The constructor sets localized
 * texts, seeds the working save path from the settings, and calls initializeDlg, which copies the
 * stored values into the controls and locks the folder choice while any controller is starting a
 * logging run. Apply and OK both log the button and current values, run validateTxtBoxSave, and
 * only on success write the controls back through setOptionSettingInfo; OK then closes. Cancel
 * logs and closes without writing, and most handlers swallow exceptions in empty catch blocks.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Keyence.Ve.Interop;
using VisionRemocon.Utility;

namespace VisionRemocon
{
    public class SettingOptionForm : Form
    {
        #region Private Members
        /// <summary>
        /// Shared settings object: initializeDlg reads from it and setOptionSettingInfo writes to
        /// it, so a save here is visible to every other user of the singleton.
        /// </summary>
        private VRSettingFile vrSettingFile = VRSettingFile.getInstance();
        /// <summary>
        /// Working folder path, used as the preselected folder of the browse dialog and updated
        /// only when that dialog returns OK; it is not written to settings by itself.
        /// </summary>
        private string workStrSavePath = "";
        /// <summary>
        /// msgID and msgType are set just before each warning call in validateTxtBoxSave and are
        /// not read anywhere else.
        /// </summary>
        private string msgID = "";
        private string msgType = "";
        #endregion

        #region Constructor
        public SettingOptionForm()
        {
            // Must run first, because every following line sets a property on a control that
            // InitializeComponent creates.
            InitializeComponent();
            Font = VisionRemocon.VisionTerminalCommon.GetCommonFont();
            this.Text = VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_TITLE;
            btnApply.Text = VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_BTN_APPLY_TEXT;
            btnCancel.Text = VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_BTN_CANCEL_TEXT;
            btnOK.Text = VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_BTN_OK_TEXT;
            btnReference.Text = VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_BTN_REFERENCE_TEXT;
            chkBoxAutoConnect.Text = VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_CHKBOX_AUTO_CONNECT_TEXT;
            // The auto logging caption is one of two resource strings, chosen by the flag returned
            // from Program.GetDefs().
            chkBoxAutoLogging.Text = Program.GetDefs().IsLoggingTitleChange() == true ? VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_CHKBOX_AUTO_LOGGING_TEXT_WI : VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_CHKBOX_AUTO_LOGGING_TEXT;
            chkBoxFit.Text = VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_CHKBOX_FIT_TEXT;
            groupBox1.Text = VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_GROUPBOX1_TEXT;
            groupBox2.Text = VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_GROUPBOX2_TEXT;
            groupBox3.Text = VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_GROUPBOX3_TEXT;
            label2.Text = VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_LABEL2_TEXT;
            lblPreserveDir.Text = VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_LBL_PRESERVE_DIR_TEXT;
            folderBrowserDialog.Description = VisionRemocon.Properties.Resources.VIEW_SETTING_OPTION_FOLDER_BROWSER_DIALOG_DESCRIPTION;

            // Seeded here; initializeDlg replaces it with the Personal folder when the stored
            // value is empty or null.
            workStrSavePath = vrSettingFile.getLogReservRootDirectory();

            initializeDlg();
        }
        #endregion

        /**
        * \brief ロード時と[キャンセル]ボタン押下時のダイアログ初期化
        */
        private void initializeDlg()
        {
            // Any exception stops the remaining steps, leaving later controls at their designer
            // values (for example both auto checkboxes checked).
            try
            {
                bool initializeValueAutoConnect = vrSettingFile.getAutoConnect();
                bool initializeValueAutoLogging = vrSettingFile.getAutoLogging();
                string initializeValueSaveFolder = vrSettingFile.getLogReservRootDirectory();
                // An empty or null stored folder falls back to the user's Personal folder for
                // display and browsing only; nothing reaches the settings file until Apply or OK
                // succeeds.
                if ((initializeValueSaveFolder == "") || (initializeValueSaveFolder == null))
                {
                    initializeValueSaveFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    workStrSavePath = initializeValueSaveFolder;
                }
                bool initializeValueRdtFitting = vrSettingFile.getRdtSizeFollow();

                // Setting this to false raises CheckedChanged, which disables and unchecks auto
                // logging; the next line then applies the stored auto logging value regardless.
                chkBoxAutoConnect.Checked = initializeValueAutoConnect;
                chkBoxAutoLogging.Checked = initializeValueAutoLogging;
                txtBoxSave.Text = initializeValueSaveFolder;
                toolTipTxtBox.SetToolTip(txtBoxSave, initializeValueSaveFolder);
                chkBoxFit.Checked = initializeValueRdtFitting;

                // If any controller's log has result, image or history logging equal to the
                // LOGGING_STATE_STARTING setting, the folder box and browse button are disabled;
                // the first hit ends the loop and null logs are skipped.
                List<ControllerModel> modelList = ControllerManager.getInstance().getControllerList();
                for (int i = 0; i < modelList.Count; i++)
                {
                    LoggingModel workLog = modelList[i].getLog();
                    if (workLog != null)
                    {
                        if ((workLog.getResultLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING) || (workLog.getImageLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING) || (workLog.getHistoryLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING))
                        {
                            txtBoxSave.Enabled = false;
                            btnReference.Enabled = false;
                            break;
                        }
                    }
                }

                // 画面の比率を確保するための調整
                this.Height = (this.Height + groupBox2.Height);
            }
            catch { }
        }
        #region [参照]ボタン押下時の処理
        /// <summary>
        /// Browse handler: the only path by which the folder text changes, since the designer makes
        /// txtBoxSave read-only.
        /// </summary>
        private void btnReference_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("オプションダイアログ - 参照 ボタンクリック");

                // The dialog opens under the Desktop root with the current working path
                // preselected.
                folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
                folderBrowserDialog.SelectedPath = workStrSavePath;

                // A cancelled dialog leaves the working path, text box and tooltip unchanged.
                if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    workStrSavePath = folderBrowserDialog.SelectedPath;
                    txtBoxSave.Text = workStrSavePath;
                    toolTipTxtBox.SetToolTip(txtBoxSave, workStrSavePath);
                }
                btnReference.Focus();
            }
            catch { }
        }
        #endregion
        #region [キャンセル]ボタン押下時の処理
        /// <summary>
        /// Logs the values currently shown, including unsaved edits, then closes without writing to
        /// the settings file.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.writeLog("キャンセル");
            // 画面を閉じる
            this.Close();
        }

        #endregion
        #region [適用]ボタン押下時の処理
        /// <summary>
        /// Apply saves and keeps the form open; on a failed check the warning has already been
        /// shown by validation and focus moves to the folder box.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                this.writeLog("適用");

                if (this.validateTxtBoxSave() == true)
                {
                    this.setOptionSettingInfo();
                }
                else
                {
                    txtBoxSave.Focus();
                }
            }
            catch { }
        }
        #endregion
        #region [OK]ボタン押下時の処理
        /// <summary>
        /// Same checks as Apply, but the form closes only when validation passes and the save has
        /// run.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.writeLog("OK");

                if (this.validateTxtBoxSave() == true)
                {
                    this.setOptionSettingInfo();
                    // 画面を閉じる
                    this.Close();
                }
                else
                {
                    txtBoxSave.Focus();
                }
            }
            catch { }
        }
        #endregion

        #region ログ
        /// <summary>
        /// Runs before validation, so values are logged even when they are later rejected.
        /// </summary>
        private void writeLog(string btnName)
        {
            // ロギング設定
            try
            {
                string strOperateData = "オプションダイアログ - " + btnName + " ボタンクリック";
                Logger.writeLogOperate(strOperateData);

                // Four lines of detail; booleans print as "True" or "False", so an unchecked auto
                // connect logs " -- 自動接続 : False".
                string strData =
                " -- 自動接続 : " + chkBoxAutoConnect.Checked.ToString() + "\n"
              + " -- 自動ロギング : " + chkBoxAutoLogging.Checked.ToString() + "\n"
              + " -- 保存先 : " + txtBoxSave.Text + "\n"
              + " -- サイズの追従 : " + chkBoxFit.Checked.ToString();
                Logger.writeLog(strData);
            }
            catch { }
        }
        #endregion

        /**
        * \brief 設定内容保存(自動、手動共通)
        */
        #region 設定内容保存
        private void setOptionSettingInfo()
        {
            // Settings are written in this fixed order; an exception part way through leaves
            // earlier values written and later ones not, with no message.
            try
            {
                // 自動接続
                vrSettingFile.setAutoConnect(chkBoxAutoConnect.Checked);
                // 自動ロギング
                vrSettingFile.setAutoLogging(chkBoxAutoLogging.Checked);
                // ログ保存先ルート
                vrSettingFile.setLogReservRootDirectory(txtBoxSave.Text);
                // サイズの追従
                vrSettingFile.setRdtSizeFollow(chkBoxFit.Checked);

                // 補足情報保存の際に、むちゃくちゃな文言が入らないようにする
                string tmpText = vrSettingFile.getLogReservRootDirectory();
                // Passes the folder as read back from the settings object, not the text box value,
                // to the services manager's setConvertLanguage.
                WinSimServicesManager.getInstance().setConvertLanguage(tmpText);

            }
            catch
            {
            }
        }
        #endregion

        #region バリデーションチェック関連
        /// <summary>
        /// Checks run in order: empty, disallowed characters, drive existence, language type. The
        /// first failure shows its warning and returns false; an exception returns false with no
        /// message.
        /// </summary>
        private bool validateTxtBoxSave()
        {
            bool result = false;

            try
            {
                // 文字列を取得
                string wkStrTxtBox = txtBoxSave.Text;

                // バリデーションチェック
                //// 入力が空欄である
                //// 「¥ / : * ? " < > | 」の利用不可
                //// 存在しないドライブが指定されている

                // 入力が空欄いるチェック
                if (this.validateNoEntryTxtBoxSave(wkStrTxtBox) == false)
                {
                    // 入力が空欄なのでエラー
                    msgID = "MSG_SETTING_OPTION_101";
                    msgType = "W";
                    MessageOutputCommon.MessageOut(msgID, msgType);

                    return result;
                }
                // 「¥ / : * ? " < > | 」の利用不可チェック
                if (this.validateInvalidCharTxtBoxSave(wkStrTxtBox) == false)
                {
                    // 「¥ / : * ? " < > | 」の利用不可ルール
                    msgID = "MSG_SETTING_OPTION_102";
                    msgType = "W";
                    MessageOutputCommon.MessageOut(msgID, msgType);

                    return result;
                }
                // 存在しないドライブが指定されている
                // ドライブに溢れが発生してる場合
                string wkDrive = "";
                // A path from the root "/" of this system has that root as its drive. Otherwise
                // the drive part is the first three characters, e.g. "d:\logs" gives "d:\" and
                // "d:" gives "d:\". A single character is kept as is and never matches a logical
                // drive entry, so it is always rejected.
                if (System.IO.Path.GetPathRoot(wkStrTxtBox) == "/")
                {
                    wkDrive = "/";
                }
                else if (wkStrTxtBox.Length >= 3)
                {
                    // 選択pathが ドライブ+「\」 以上の時
                    wkDrive = wkStrTxtBox.Substring(0, 3);
                }
                else if (wkStrTxtBox.Length == 2)
                {
                    // 選択pathが ドライブ のみの時
                    wkDrive = wkStrTxtBox + @"\";
                }
                else if (wkStrTxtBox.Length == 1)
                {
                    // 選択pathが ドライブ (のうちの一文字)の時
                    wkDrive = wkStrTxtBox;
                }

                // Upper-cased so a typed "d:\logs" gives "D:\", matching the upper-case drive
                // strings returned by Directory.GetLogicalDrives.
                string wkDriveUpper = wkDrive.ToUpper();

                if (this.validateDrive(wkDriveUpper) == false)
                {
                    // 存在しないドライブを指定しているのでNG
                    msgID = "MSG_SETTING_OPTION_103";
                    msgType = "W";
                    string[] param = new string[1];
                    // Inputs of two characters or fewer are shown as typed (for example "x:"
                    // rather than "x:\"); longer ones show the three-character drive part in its
                    // typed case.
                    if (wkStrTxtBox.Length <= 2)
                    {
                        param[0] = wkStrTxtBox;
                    }
                    else
                    {
                        param[0] = wkDrive;
                    }
                    MessageOutputCommon.MessageOutFormat(msgID, msgType, param);
                    return result;
                }
                // 選択しているフォルダパスから言語判定を行う
                VapiLanguageType resultLanguageType = MainUtility.CheckLanguageType(wkStrTxtBox);
                if (VapiLanguageType.VAPI_LANGTYPE_NONE == resultLanguageType)
                {
                    // 出力メッセージ用言語表示文字列取得
                    string viewLanguage = MainScreenForm._cultureInfo.Name;
                    string tmpTblLanguage = VisionRemocon.Properties.Resources.MSG_LANGUAGE_ENUS;
                    if ("ja-JP" == viewLanguage)
                    {
                        tmpTblLanguage = VisionRemocon.Properties.Resources.MSG_LANGUAGE_JAJP;
                    }
                    else if ("zh-CHT" == viewLanguage)
                    {
                        tmpTblLanguage = VisionRemocon.Properties.Resources.MSG_LANGUAGE_ZHCHT;
                    }
                    else if ("zh-CHS" == viewLanguage)
                    {
                        tmpTblLanguage = VisionRemocon.Properties.Resources.MSG_LANGUAGE_ZHCHS;
                    }
                    else if ("ko-KR" == viewLanguage)
                    {
                        tmpTblLanguage = VisionRemocon.Properties.Resources.MSG_LANGUAGE_KOKR;
                    }
                    else if ("th-TH" == viewLanguage)
                    {
                        tmpTblLanguage = VisionRemocon.Properties.Resources.MSG_LANGUAGE_THTH;
                    }

                    msgID = "MSG_SETTING_OPTION_104";
                    msgType = "W";
                    string[] param = new string[1] { tmpTblLanguage };
                    MessageOutputCommon.MessageOutFormat(msgID, msgType, param);

                    return false;
                }
                // Reached only when all four checks pass.
                return result = true;
            }
            catch { return false; }
        }
        /// <summary>
        /// テキストボックス単体が未入力かをチェックするメソッド
        /// </summary>
        /// <param name="strTxtBox">入力値</param>
        /// <returns>true:入力値あり、false:未入力</returns>
        private bool validateNoEntryTxtBoxSave(string strTxtBox)
        {
            // Only null or "" count as no entry; a path of spaces passes here and is left to the
            // later checks.
            bool result = true;

            if ((strTxtBox == "") || (strTxtBox == null))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// テキストボックス単体で無効な文字を含むかをチェックするメソッド
        /// </summary>
        /// <param name="strTxtBox">入力値</param>
        /// <returns>true:無効文字なし、false:無効文字あり</returns>
        private bool validateInvalidCharTxtBoxSave(string strTxtBox)
        {
            // Every character is checked, and one hit is enough to return false. Backslash and
            // colon are not rejected here, because a drive path such as "C:\" needs them, nor is
            // "/" in a path from the root "/" of this system. A null input throws inside the try
            // and returns false.
            bool result = true;

            try
            {
                //IndexOfは、文字列Strに文字(String)Valueが入っていた場合、その場所を確保。入ってない場合は、”−1”を返す。
                //strTxtBoxに無効文字が入っていた場合（この場合は”-1”以上）、falseを返す。
                if (strTxtBox.IndexOf(@"/") >= 0 && System.IO.Path.GetPathRoot(strTxtBox) != "/")
                {
                    result = false;
                }
                // Each remaining character is tested independently, so several hits still give a
                // single false.
                if (strTxtBox.IndexOf("*") >= 0)
                {
                    result = false;
                }
                if (strTxtBox.IndexOf("?") >= 0)
                {
                    result = false;
                }
                if (strTxtBox.IndexOf("\"") >= 0)
                {
                    result = false;
                }
                if (strTxtBox.IndexOf("<") >= 0)
                {
                    result = false;
                }
                if (strTxtBox.IndexOf(">") >= 0)
                {
                    result = false;
                }
                if (strTxtBox.IndexOf("|") >= 0)
                {
                    result = false;
                }
            }
            catch
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// ドライブの存在を確認するメソッド
        /// </summary>
        /// <param name="wkDrive">入力値</param>
        /// <returns>true:エラーなし、false:エラーあり</returns>
        private bool validateDrive(string wkDrive)
        {
            // A drive string is valid only on an exact, case-sensitive match with one of the
            // logical drive strings; no match or an exception gives false.
            bool result = false;

            try
            {
                string[] wkDrives = System.IO.Directory.GetLogicalDrives();
                foreach (string s in wkDrives)
                {
                    if (s.Equals(wkDrive))
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch { return false; }
            return result;
        }
        #endregion

        #region 各チェックに対するイベント処理
        /// <summary>
        /// 自動接続チェックの変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxAutoConnect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecking auto connect disables and clears auto logging; checking it again
                // re-enables the box but leaves it unchecked.
                if (chkBoxAutoConnect.Checked == false)
                {
                    // （自動接続）のチャックがない状態では、（自動ロギング）が選べないように制御
                    chkBoxAutoLogging.Enabled = false;
                    chkBoxAutoLogging.Checked = false;
                }
                else
                {
                    // （自動接続）のチャックがある状態では、（自動ロギング）が選べるように制御
                    chkBoxAutoLogging.Enabled = true;
                }
            }
            catch { }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Container that owns the tooltip, so Dispose releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private CheckBox chkBoxAutoConnect;
        private Button btnApply;
        private Button btnCancel;
        private Button btnOK;
        private CheckBox chkBoxAutoLogging;
        private GroupBox groupBox3;
        private Button btnReference;
        private TextBox txtBoxSave;
        private Label lblPreserveDir;
        private FolderBrowserDialog folderBrowserDialog;
        private GroupBox groupBox2;
        private CheckBox chkBoxFit;
        private Label label2;
        private ToolTip toolTipTxtBox;

        /// <summary>
        /// Disposes the components container when called from Dispose, then lets the base Form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from the form's resources; both auto checkboxes start checked and the
        /// folder box is read-only before the constructor applies stored settings, and the form has
        /// a fixed border without minimize or maximize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingOptionForm));
            this.groupBox1 = new GroupBox();
            this.chkBoxAutoLogging = new CheckBox();
            this.chkBoxAutoConnect = new CheckBox();
            this.btnApply = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.groupBox3 = new GroupBox();
            this.txtBoxSave = new TextBox();
            this.btnReference = new Button();
            this.lblPreserveDir = new Label();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.groupBox2 = new GroupBox();
            this.chkBoxFit = new CheckBox();
            this.label2 = new Label();
            this.toolTipTxtBox = new ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkBoxAutoLogging);
            this.groupBox1.Controls.Add(this.chkBoxAutoConnect);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            //
            // chkBoxAutoLogging
            //
            resources.ApplyResources(this.chkBoxAutoLogging, "chkBoxAutoLogging");
            this.chkBoxAutoLogging.Checked = true;
            this.chkBoxAutoLogging.CheckState = CheckState.Checked;
            this.chkBoxAutoLogging.Name = "chkBoxAutoLogging";
            this.chkBoxAutoLogging.UseVisualStyleBackColor = true;
            //
            // chkBoxAutoConnect
            //
            resources.ApplyResources(this.chkBoxAutoConnect, "chkBoxAutoConnect");
            this.chkBoxAutoConnect.Checked = true;
            this.chkBoxAutoConnect.CheckState = CheckState.Checked;
            this.chkBoxAutoConnect.Name = "chkBoxAutoConnect";
            this.chkBoxAutoConnect.UseVisualStyleBackColor = true;
            this.chkBoxAutoConnect.CheckedChanged += new EventHandler(this.chkBoxAutoConnect_CheckedChanged);
            //
            // btnApply
            //
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            //
            // btnCancel
            //
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // groupBox3
            //
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.txtBoxSave);
            this.groupBox3.Controls.Add(this.btnReference);
            this.groupBox3.Controls.Add(this.lblPreserveDir);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            //
            // txtBoxSave
            //
            resources.ApplyResources(this.txtBoxSave, "txtBoxSave");
            this.txtBoxSave.Name = "txtBoxSave";
            this.txtBoxSave.ReadOnly = true;
            this.toolTipTxtBox.SetToolTip(this.txtBoxSave, resources.GetString("txtBoxSave.ToolTip"));
            //
            // btnReference
            //
            resources.ApplyResources(this.btnReference, "btnReference");
            this.btnReference.Name = "btnReference";
            this.btnReference.UseVisualStyleBackColor = true;
            this.btnReference.Click += new EventHandler(this.btnReference_Click);
            //
            // lblPreserveDir
            //
            resources.ApplyResources(this.lblPreserveDir, "lblPreserveDir");
            this.lblPreserveDir.Name = "lblPreserveDir";
            //
            // folderBrowserDialog
            //
            resources.ApplyResources(this.folderBrowserDialog, "folderBrowserDialog");
            //
            // groupBox2
            //
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.chkBoxFit);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            //
            // chkBoxFit
            //
            resources.ApplyResources(this.chkBoxFit, "chkBoxFit");
            this.chkBoxFit.Name = "chkBoxFit";
            this.chkBoxFit.UseVisualStyleBackColor = true;
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // SettingOptionForm
            //
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingOptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
