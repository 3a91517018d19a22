namespace VisionRemocon
{
    partial class HistoryLoggingPropertyForm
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
            this.txtBoxLogFolder = new CustomizeTextBox();
            this.btnReference = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 15);
            this.label1.UseMnemonic = false;
            // 
            // txtBoxLogFolder
            // 
            this.txtBoxLogFolder.AutoNewLine = false;
            this.txtBoxLogFolder.BackColor = System.Drawing.SystemColors.Control;
            this.txtBoxLogFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBoxLogFolder.Location = new System.Drawing.Point(115, 15);
            this.txtBoxLogFolder.Name = "txtBoxLogFolder";
            this.txtBoxLogFolder.PermitChars = new char[0];
            this.txtBoxLogFolder.ReadOnly = true;
            this.txtBoxLogFolder.Size = new System.Drawing.Size(313, 15);
            this.txtBoxLogFolder.TabStop = false;
            // 
            // btnReference
            // 
            this.btnReference.Location = new System.Drawing.Point(272, 50);
            this.btnReference.Name = "btnReference";
            this.btnReference.Size = new System.Drawing.Size(75, 25);
            this.btnReference.TabIndex = 0;
            this.btnReference.UseVisualStyleBackColor = true;
            this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(353, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // HistoryLoggingPropertyForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(440, 87);
            this.Controls.Add(this.txtBoxLogFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnReference);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HistoryLoggingPropertyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private CustomizeTextBox txtBoxLogFolder;
        private System.Windows.Forms.Button btnReference;
    }
}
