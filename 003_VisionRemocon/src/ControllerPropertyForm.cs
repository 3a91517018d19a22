/*
 * Shows a read-only property dialog for one controller in the controller list, chosen by its list
 * index. The constructor builds the controls and then initializeDlg fills them: localized texts, a
 * title and label built from the address name and optional controller name, the inspection setting
 * text from the log model, and a folder path under the log reservation root directory. The
 * reference button passes that stored path to MainScreenForm.openFolder, and OK only closes the
 * dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VisionRemocon.Properties;

namespace VisionRemocon
{
    public partial class ControllerPropertyForm : Form
    {
        /// <summary>コントローラ一覧番号</summary>
        private int intListNo;
        /// <summary>
        /// Set in initializeDlg to the log reservation root, a backslash, then the raw address
        /// name; it stays empty if initialization fails before that step, so the reference button
        /// then passes an empty string.
        /// </summary>
        private string strFilePath = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="intListNo">コントローラ一覧番号</param>
        public ControllerPropertyForm(int intListNo)
        {
            // Must run first, because it creates the controls that initializeDlg writes to.
            InitializeComponent();

            // パラメータ
            this.intListNo = intListNo;

            // 初期化処理を行う
            this.initializeDlg();
        }

        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        private void initializeDlg()
        {
            // Any exception here is swallowed, so later steps are skipped and the form keeps
            // whatever text was set before the failure.
            try
            {
                // 表示を初期化する
                this.lblController.Text = "";
                this.txtBoxUnit.Text = "";

                // フォームを生成
                this.Font = VisionTerminalCommon.GetCommonFont();

                // 言語リソースを設定する
                this.btnOK.Text = Resources.VIEW_CONTROLLER_PROPERTY_BTN_OK_TEXT;
                this.btnReference.Text = Resources.VIEW_CONTROLLER_PROPERTY_BTN_REFERENCE_TEXT;
                this.label1.Text = Resources.VIEW_CONTROLLER_PROPERTY_LABEL1_TEXT;
                this.label2.Text = Resources.VIEW_CONTROLLER_PROPERTY_LABEL2_TEXT;

                //設定情報を取得
                ControllerModel objController = ControllerManager.getInstance().getController(intListNo);
                string strAddressName = objController.getAddressName();

                // Decides the word order in the title: for the twelve cultures listed in
                // IsKnownLang the resource title text goes after the name, otherwise before it.
                bool isKnownLang = IsKnownLang();
                string view_property_title = Resources.WINDOW_TITLE_PROP;

                string strCtlName;
                string strTitle;
                //ダイアログタイトルの設定
                if (objController.getControllerName().Length > 0)
                {
                    strCtlName = objController.getControllerName();
                    // With address name A and controller name B this gives "A(B)", and a known
                    // culture then makes the title "A(B)" followed by the resource title text.
                    strTitle = strAddressName + "(" + strCtlName + ")";
                    if (isKnownLang == true)
                    {
                        this.Text = strTitle + view_property_title;
                    }
                    else
                    {
                        this.Text = view_property_title + strTitle;
                    }
                }
                else
                {
                    if (isKnownLang == true)
                    {
                        this.Text = strAddressName + view_property_title;
                    }
                    else
                    {
                        // For other cultures with no controller name, a colon and space separate
                        // the resource title from the address name.
                        this.Text = view_property_title + ": " + strAddressName;
                    }
                }

                // The label repeats the name part of the title: the address name, with the
                // controller name in parentheses when one is set.
                if (objController.getControllerName() != "")
                {
                    strAddressName = strAddressName + "(" + objController.getControllerName() + ")";
                }
                this.lblController.Text = strAddressName;
                LoggingModel objModel = objController.getLog();
                if (objModel != null)
                {
                    this.txtBoxUnit.Text = objModel.getInspectSettingInfo();
                }
                // Resets to the undecorated address name so that the parenthesized form built
                // above does not end up in the folder path.
                strAddressName = objController.getAddressName();
                VisionRemocon.VRSettingFile objSettingFile = VisionRemocon.VRSettingFile.getInstance();
                this.strFilePath = objSettingFile.getLogReservRootDirectory() + "\\" + strAddressName;

            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns true only when the current UI culture name exactly matches one of the twelve
        /// listed names; a neutral name such as "ja" or another region such as "de-AT" returns
        /// false.
        /// </summary>
        private bool IsKnownLang()
        {
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
                return true;
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CHS")
                return true;
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CHT")
                return true;
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ko-KR")
                return true;
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "th-TH")
                return true;
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "de-DE")
                return true;
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "fr-FR")
                return true;
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "it-IT")
                return true;
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "es-MX")
                return true;
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "id-ID")
                return true;
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "pt-BR")
                return true;
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "vi-VN")
                return true;
            return false;
        }
        /// <summary>
        /// OKボタンがクリックされた時
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// referenceボタンがクリックされた時
        /// </summary>
        private void btnReference_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("コントローラプロパティダイアログ - 参照ボタンをクリック");
                string dir = "";
                // Once initializeDlg has reached the path step, strFilePath always contains a
                // backslash, so this check mainly catches the empty case and leaves dir as an
                // empty string.
                if (strFilePath != null && strFilePath != "" && strFilePath.IndexOf("\\") > -1)
                {
                    dir = strFilePath;
                }
                MainScreenForm.openFolder(dir);
            }
            catch
            {
                // Failures are only logged, and the dialog stays open.
                Logger.writeLogOperate("例外発生!!");
            }
        }
    }
}
