namespace VisionRemocon
{
    partial class ResultOutputPropertyForm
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
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblController = new System.Windows.Forms.Label();
            this.btnReference = new System.Windows.Forms.Button();
            this.txtBoxUnit = new System.Windows.Forms.TextBox();
            this.txtBoxLogFile = new CustomizeTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 15);
            this.label1.UseMnemonic = false;
            // 
            // lblController
            // 
            this.lblController.Location = new System.Drawing.Point(115, 15);
            this.lblController.Name = "lblController";
            this.lblController.Size = new System.Drawing.Size(313, 15);
            this.lblController.UseMnemonic = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 15);
            this.label2.UseMnemonic = false;
            // 
            // txtBoxUnit
            // 
            this.txtBoxUnit.BackColor = System.Drawing.SystemColors.Control;
            this.txtBoxUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBoxUnit.Location = new System.Drawing.Point(115, 40);
            this.txtBoxUnit.Name = "txtBoxUnit";
            this.txtBoxUnit.ReadOnly = true;
            this.txtBoxUnit.Size = new System.Drawing.Size(313, 15);
            this.txtBoxUnit.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 15);
            this.label3.UseMnemonic = false;
            // 
            // txtBoxLogFile
            // 
            this.txtBoxLogFile.AutoNewLine = false;
            this.txtBoxLogFile.BackColor = System.Drawing.SystemColors.Control;
            this.txtBoxLogFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBoxLogFile.Location = new System.Drawing.Point(115, 65);
            this.txtBoxLogFile.Name = "txtBoxLogFile";
            this.txtBoxLogFile.PermitChars = new char[0];
            this.txtBoxLogFile.ReadOnly = true;
            this.txtBoxLogFile.Size = new System.Drawing.Size(313, 15);
            this.txtBoxLogFile.TabStop = false;
            // 
            // btnReference
            // 
            this.btnReference.Location = new System.Drawing.Point(272, 100);
            this.btnReference.Name = "btnReference";
            this.btnReference.Size = new System.Drawing.Size(75, 25);
            this.btnReference.TabIndex = 0;
            this.btnReference.UseVisualStyleBackColor = true;
            this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(353, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ResultOutputPropertyForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(440, 137);
            this.Controls.Add(this.txtBoxLogFile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBoxUnit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblController);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnReference);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResultOutputPropertyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblController;
        private System.Windows.Forms.Button btnReference;
        private System.Windows.Forms.TextBox txtBoxUnit;
        private CustomizeTextBox txtBoxLogFile;
    }
}
