namespace VisionRemocon
{
    partial class LoggingViewForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingViewForm));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbBoxUnit = new System.Windows.Forms.ComboBox();
            this.listLog = new System.Windows.Forms.ListView();
            this.cmbBoxHideData = new System.Windows.Forms.ComboBox();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbBoxUnit
            // 
            resources.ApplyResources(this.cmbBoxUnit, "cmbBoxUnit");
            this.cmbBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxUnit.FormattingEnabled = true;
            this.cmbBoxUnit.Items.AddRange(new object[] {
            resources.GetString("cmbBoxUnit.Items"),
            resources.GetString("cmbBoxUnit.Items1"),
            resources.GetString("cmbBoxUnit.Items2"),
            resources.GetString("cmbBoxUnit.Items3")});
            this.cmbBoxUnit.Name = "cmbBoxUnit";
            this.cmbBoxUnit.SelectedIndexChanged += new System.EventHandler(this.cmbBoxUnit_SelectedIndexChanged);
            // 
            // listLog
            // 
            resources.ApplyResources(this.listLog, "listLog");
            this.listLog.GridLines = true;
            this.listLog.Name = "listLog";
            this.listLog.UseCompatibleStateImageBehavior = false;
            this.listLog.View = System.Windows.Forms.View.Details;
            // 
            // cmbBoxHideData
            // 
            this.cmbBoxHideData.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBoxHideData, "cmbBoxHideData");
            this.cmbBoxHideData.Name = "cmbBoxHideData";
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerSupportsCancellation = true;
            // 
            // LoggingViewForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.listLog);
            this.Controls.Add(this.cmbBoxUnit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbBoxHideData);
            this.DoubleBuffered = true;
            this.Name = "LoggingViewForm";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LoggingViewForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoggingViewForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbBoxUnit;
        private System.Windows.Forms.ListView listLog;
        private System.Windows.Forms.ComboBox cmbBoxHideData;
        private System.ComponentModel.BackgroundWorker bgWorker;
    }
}
