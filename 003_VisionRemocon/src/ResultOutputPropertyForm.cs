using System;
using System.Windows.Forms;
using VisionRemocon.Properties;

namespace VisionRemocon
{
    /// <summary>
    /// Property dialog of a result output unit: controller, unit and log file, with a button that
    /// opens the folder of the log file.
    /// </summary>
    public partial class ResultOutputPropertyForm : Form
    {
        /// <summary>Controller list number</summary>
        private int intListNo;
        /// <summary>Unit number</summary>
        private int intUnitNo;
        /// <summary>Log file path</summary>
        private string strFilePath = "";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="intListNo">Controller list number</param>
        /// <param name="intUnitNo">Unit number</param>
        public ResultOutputPropertyForm(int intListNo, int intUnitNo)
        {
            InitializeComponent();

            this.intListNo = intListNo;
            this.intUnitNo = intUnitNo;

            this.lblController.Text = "";
            this.txtBoxUnit.Text = "";
            this.txtBoxLogFile.Text = "";

            this.Font = VisionTerminalCommon.GetCommonFont();

            // Language resources
            this.btnOK.Text = Resources.VIEW_RESULT_OUTPUT_PROPERTY_BTN_OK_TEXT;
            this.btnReference.Text = Resources.VIEW_RESULT_OUTPUT_PROPERTY_BTN_REFERENCE_TEXT;
            this.label1.Text = Resources.VIEW_RESULT_OUTPUT_PROPERTY_LABEL1_TEXT;
            this.label2.Text = Resources.VIEW_RESULT_OUTPUT_PROPERTY_LABEL2_TEXT;
            this.label3.Text = Program.GetDefs().IsLoggingTitleChange() ?
                Resources.VIEW_RESULT_OUTPUT_PROPERTY_LABEL3_TEXT_WI : Resources.VIEW_RESULT_OUTPUT_PROPERTY_LABEL3_TEXT;
            this.Text = Resources.WINDOW_TITLE_PROP_RSLT_OUTPUT;

            this.initializeDlg();
        }

        /// <summary>
        /// Fills the dialog from the controller and its result output unit
        /// </summary>
        private void initializeDlg()
        {
            // As in the image output dialog, a failed lookup leaves the rest blank.
            try
            {
                ControllerModel objController = ControllerManager.getInstance().getController(this.intListNo);
                string strAddressName = objController.getAddressName();
                if (objController.getControllerName() != "")
                {
                    strAddressName = strAddressName + "(" + objController.getControllerName() + ")";
                }
                this.lblController.Text = strAddressName;

                LoggingModel objLogModel = objController.getLog();
                if (objLogModel != null)
                {
                    int intUnitCnt = objLogModel.getResultOutUnitCount();
                    for (int i = 0; i < intUnitCnt; i++)
                    {
                        ResultOutputUnitModel objModel = objLogModel.getResultOutUnit(i);
                        if (objModel != null && this.intUnitNo == objModel.getUnitNo())
                        {
                            // Unit 7 named "Cam" shows as HEADER_UNIT + "0007,Cam".
                            this.txtBoxUnit.Text = Settings.Default.HEADER_UNIT + objModel.getUnitNo().ToString("0000") + "," + objModel.getUnitName();
                            this.strFilePath = objModel.getLogFileName();
                            this.txtBoxLogFile.Text = this.strFilePath;
                            // Only Japanese puts the unit name in the title.
                            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
                            {
                                this.Text = objModel.getUnitName() + Resources.WINDOW_TITLE_PROP;
                            }
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reference button: opens the folder of the log file
        /// </summary>
        private void btnReference_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("結果出力プロパティダイアログ - 参照ボタンをクリック");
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
        /// OK button
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
