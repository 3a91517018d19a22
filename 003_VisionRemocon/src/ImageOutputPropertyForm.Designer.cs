namespace VisionRemocon
{
    partial class ImageOutputPropertyForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageOutputPropertyForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblController = new System.Windows.Forms.Label();
            this.btnReference = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBoxUnit = new System.Windows.Forms.TextBox();
            this.fileDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.txtBoxLogFile = new CustomizeTextBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseMnemonic = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.UseMnemonic = false;
            // 
            // lblController
            // 
            resources.ApplyResources(this.lblController, "lblController");
            this.lblController.Name = "lblController";
            this.lblController.UseMnemonic = false;
            // 
            // btnReference
            // 
            resources.ApplyResources(this.btnReference, "btnReference");
            this.btnReference.Name = "btnReference";
            this.btnReference.UseVisualStyleBackColor = true;
            this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.UseMnemonic = false;
            // 
            // txtBoxUnit
            // 
            this.txtBoxUnit.BackColor = System.Drawing.SystemColors.Control;
            this.txtBoxUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBoxUnit, "txtBoxUnit");
            this.txtBoxUnit.Name = "txtBoxUnit";
            this.txtBoxUnit.ReadOnly = true;
            this.txtBoxUnit.TabStop = false;
            // 
            // txtBoxLogFile
            // 
            this.txtBoxLogFile.AutoNewLine = false;
            this.txtBoxLogFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBoxLogFile, "txtBoxLogFile");
            this.txtBoxLogFile.Name = "txtBoxLogFile";
            this.txtBoxLogFile.PermitChars = new char[0];
            this.txtBoxLogFile.ReadOnly = true;
            this.txtBoxLogFile.TabStop = false;
            // 
            // ImageOutputPropertyForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtBoxLogFile);
            this.Controls.Add(this.txtBoxUnit);
            this.Controls.Add(this.btnReference);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblController);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageOutputPropertyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblController;
        private System.Windows.Forms.Button btnReference;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBoxUnit;
        private System.Windows.Forms.FolderBrowserDialog fileDialog;
        private CustomizeTextBox txtBoxLogFile;
    }
}
