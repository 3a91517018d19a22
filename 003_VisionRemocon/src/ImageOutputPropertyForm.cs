/*
 * Shows a read-only property dialog for one image output unit of a controller, selected by
 * controller list index and unit number. The constructor creates the controls and sets localized
 * texts, then calls initializeDlg. initializeDlg scans the controller's image output units for the
 * matching unit number and fills in the unit text, log file path and title. The reference button
 * opens the folder that contains that log file through MainScreenForm.openFolder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VisionRemocon.Properties;

namespace VisionRemocon
{
    public partial class ImageOutputPropertyForm : Form
    {
        /// <summary>コントローラ一覧番号</summary>
        private int intListNo;
        /// <summary>ユニット番号</summary>
        private int intUnitNo;
        /// <summary>ファイルパス名</summary>
        private string strFilePath = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="intListNo">コントローラ一覧番号</param>
        /// <param name="intUnitNo">ユニット番号</param>
        public ImageOutputPropertyForm(int intListNo, int intUnitNo)
        {
            // Creates the controls, which every assignment below depends on.
            InitializeComponent();

            // パラメータ
            this.intListNo = intListNo;
            this.intUnitNo = intUnitNo;

            // 表示を初期化する
            this.lblController.Text = "";
            this.txtBoxUnit.Text = "";
            this.txtBoxLogFile.Text = "";

            // フォームを生成
            this.Font = VisionTerminalCommon.GetCommonFont();

            // 言語リソースを設定する
            this.btnOK.Text = Resources.VIEW_IMAGE_OUTPUT_PROPERTY_BTN_OK_TEXT;
            // These resource assignments are outside initializeDlg's try block, so an exception
            // here reaches whoever constructs the form.
            this.btnReference.Text = Resources.VIEW_IMAGE_OUTPUT_PROPERTY_BTN_REFERENCE_TEXT;
            this.label1.Text = Resources.VIEW_IMAGE_OUTPUT_PROPERTY_LABEL1_TEXT;
            this.label2.Text = Resources.VIEW_IMAGE_OUTPUT_PROPERTY_LABEL2_TEXT;
            this.label4.Text = Resources.VIEW_IMAGE_OUTPUT_PROPERTY_LABEL4_TEXT;

            // 初期化処理を行う
            this.initializeDlg();
        }

        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        private void initializeDlg()
        {
            try
            {
                //設定情報を取得
                ControllerModel objController = ControllerManager.getInstance().getController(this.intListNo);
                string strAddressName = objController.getAddressName();
                if (objController.getControllerName() != "")
                {
                    strAddressName = strAddressName + "(" + objController.getControllerName() + ")";
                }
                this.lblController.Text = strAddressName;

                LoggingModel objLogModel = ControllerManager.getInstance().getController(intListNo).getLog();
                if (objLogModel != null)
                {
                    // Reading unit 0 first checks that the log model has at least one image output
                    // unit before the loop runs.
                    ImageOutputUnitModel objModel = objLogModel.getImageOutUnit(0);
                    if (objModel != null)
                    {
                        int intUnitCnt = objLogModel.getImageOutUnitCount();
                        for (int i = 0; i < intUnitCnt; i++)
                        {
                            objModel = objLogModel.getImageOutUnit(i);
                            // The first unit whose number equals intUnitNo is used and the loop
                            // breaks; if none matches, the unit text, file path and title stay as
                            // they were set earlier.
                            if (this.intUnitNo == objModel.getUnitNo())
                            {
                                // The unit number is zero-padded to four digits, so unit 7 gives
                                // HEADER_UNIT followed by "0007," and the unit name.
                                string strUnit = Settings.Default.HEADER_UNIT + objModel.getUnitNo().ToString("0000")+ "," + objModel.getUnitName();
                                this.txtBoxUnit.Text = strUnit;
                                // The log file name is looked up again through
                                // getLoggingModelObject by unit number and kept in strFilePath for
                                // the reference button.
                                this.strFilePath = ControllerManager.getInstance().getLoggingModelObject(intListNo).getImageOutUnitObj(objModel.getUnitNo()).getLogFileName();
                                this.txtBoxLogFile.Text = strFilePath;
                                // Only ja-JP puts the unit name into the title; every other
                                // culture gets a fixed resource title without the name.
                                if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
                                {
                                    this.Text = objModel.getUnitName() + Resources.WINDOW_TITLE_PROP;
                                }
                                else
                                {
                                    this.Text = Resources.WINDOW_TITLE_PROP_IMAGE_OUTPUT;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// referenceボタンがクリックされた時
        /// </summary>
        private void btnReference_Click(object sender, EventArgs e)
        {
            // Exceptions while opening the folder are swallowed without being logged.
            try
            {
                Logger.writeLogOperate("画像出力プロパティダイアログ - 参照ボタンをクリック");
                string dir = "";
                if (strFilePath != null && strFilePath != "" && strFilePath.IndexOf("\\") > -1)
                {
                    dir = strFilePath.Substring(0, strFilePath.LastIndexOf("\\"));
                }
                MainScreenForm.openFolder(dir);
            }
            catch
            {
            }
        }


        /// <summary>
        /// OKボタンがクリックされた時
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
