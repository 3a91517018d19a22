/*
 * Lets the user give a folder path by typing it or by picking it in a folder browser. The browser
 * opens at the path already in the box. OK and Cancel close the dialog with their DialogResult,
 * and HeightImageFolderPath reads or sets the box directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HeightImageViewer
{
    /// <summary>
    /// Asks for the folder of height and gray images: a path box, a browse button, OK and Cancel.
    /// </summary>
    public class FolderSelectDialog : FormBase
    {
        private Label lblSelectFolder;
        private TextBox txtFolderPath;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;

        public FolderSelectDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The path in the box, as typed or browsed.
        /// </summary>
        public string HeightImageFolderPath
        {
            get { return this.txtFolderPath.Text; }
            set { this.txtFolderPath.Text = value; }
        }

        /// <summary>
        /// AcceptButton and CancelButton let Enter and Esc act as OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSelectFolder = new Label();
            this.txtFolderPath = new TextBox();
            this.btnBrowse = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblSelectFolder
            // 
            this.lblSelectFolder.AutoSize = true;
            this.lblSelectFolder.Location = new Point(12, 12);
            this.lblSelectFolder.Name = "lblSelectFolder";
            this.lblSelectFolder.Tag = "ID_SELECT_A_FOLDER";
            // 
            // txtFolderPath
            // 
            this.txtFolderPath.Location = new Point(12, 34);
            this.txtFolderPath.Name = "txtFolderPath";
            this.txtFolderPath.Size = new Size(360, 23);
            this.txtFolderPath.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(380, 33);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(90, 25);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Tag = "ID_BROWSE_R";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(284, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "ID_OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(380, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "ID_CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FolderSelectDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(484, 110);
            this.Controls.Add(this.lblSelectFolder);
            this.Controls.Add(this.txtFolderPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FolderSelectDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "ID_FOLDER_SELECT_DIALOG";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = GetConvertedMultiLangString("ID_BROWSE_S");
                // Seeding the browser with the box's text makes it open at the folder typed or
                // chosen before.
                dialog.SelectedPath = this.txtFolderPath.Text;
                // On Cancel the box keeps its text, so an abandoned browse changes nothing.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtFolderPath.Text = dialog.SelectedPath;
                }
            }
        }
    }
}
