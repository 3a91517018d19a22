using System;
using System.IO;
using System.Windows.Forms;
using VisionRemocon.Properties;

namespace VisionRemocon
{
    /// <summary>
    /// Property dialog of the history logging of a controller: the folder the history log is
    /// written to, with a button that opens it.
    /// </summary>
    public partial class HistoryLoggingPropertyForm : Form
    {
        /// <summary>Controller list number</summary>
        private int intListNo;
        /// <summary>History log folder</summary>
        private string strFilePath = "";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="intListNo">Controller list number</param>
        public HistoryLoggingPropertyForm(int intListNo)
        {
            InitializeComponent();

            this.intListNo = intListNo;

            this.txtBoxLogFolder.Text = "";

            this.Font = VisionTerminalCommon.GetCommonFont();

            // Language resources
            this.btnOK.Text = Resources.VIEW_HISTORY_LOGGING_PROPERTY_BTN_OK_TEXT;
            this.btnReference.Text = Resources.VIEW_HISTORY_LOGGING_PROPERTY_BTN_REFERENCE_TEXT;
            this.label1.Text = Resources.VIEW_HISTORY_LOGGING_PROPERTY_LABEL1_TEXT;
            this.Text = Resources.WINDOW_TITLE_PROP_HISTORY;

            this.initializeDlg();
        }

        /// <summary>
        /// Fills the dialog from the controller
        /// </summary>
        private void initializeDlg()
        {
            try
            {
                this.strFilePath = this.getHistoryReferencePath(this.intListNo);
                this.txtBoxLogFolder.Text = this.strFilePath;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Folder the history log of a controller is written to: the log root plus the controller
        /// address, as LoggingModel.startHistoryLogging hands it to the controller.
        /// </summary>
        /// <param name="intListNo">Controller list number</param>
        /// <returns>Folder path, or "" when the controller is unknown</returns>
        public string getHistoryReferencePath(int intListNo)
        {
            ControllerModel objController = ControllerManager.getInstance().getController(intListNo);
            if (objController == null)
            {
                return "";
            }
            string rootDirectory = VRSettingFile.getInstance().getLogReservRootDirectory();
            if (rootDirectory.EndsWith("\\"))
            {
                rootDirectory = rootDirectory.Remove(rootDirectory.Length - 1);
            }
            return Path.Combine(rootDirectory, objController.getAddressName());
        }

        /// <summary>
        /// Reference button: opens the history log folder
        /// </summary>
        private void btnReference_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("履歴ロギングプロパティダイアログ - 参照ボタンをクリック");
                MainScreenForm.openFolder(strFilePath);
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
