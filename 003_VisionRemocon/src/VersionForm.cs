using System;
using System.Windows.Forms;
using VisionRemocon.Properties;

namespace VisionRemocon
{
    /// <summary>
    /// Version information dialog: application name, version, copyright and explanation.
    /// </summary>
    public partial class VersionForm : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public VersionForm()
        {
            InitializeComponent();

            this.Font = VisionTerminalCommon.GetCommonFont();

            // Language resources
            this.Text = Resources.WINDOW_TITLE_VERSIONINFO;
            this.btnOK.Text = Resources.VIEW_VERSION_OK_TEXT;
            this.lblCopyright.Text = Resources.VIEW_VERSION_LBL_COPYRIGHT_EXPLANATION_TEXT;
            this.lblExplanation.Text = Resources.VERSION_EXPLANATION;

            // Application name and version, e.g. "Ver.4.0 (4.0.0010)"
            AppDef appDef = Program.GetDefs();
            this.lblApplicationName.Text = appDef.GetApplicationName();
            this.lblVersion.Text = appDef.GetVersionDispName() + " (" + appDef.GetVersionDefailStr() + ")";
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
