namespace VisionRemocon
{
    partial class RDTViewForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {

            this.Icon = null;


            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RDTViewForm));
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.imgListRDTState = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDlgForVEboot = new System.Windows.Forms.SaveFileDialog();
            this.pictBoxRDT = new System.Windows.Forms.PictureBox();
            this.panelForAutoScroll = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictBoxRDT)).BeginInit();
            this.panelForAutoScroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgListRDTState
            // 
            this.imgListRDTState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListRDTState.ImageStream")));
            this.imgListRDTState.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListRDTState.Images.SetKeyName(0, "SysContinueUpdateOffIcon.ico");
            this.imgListRDTState.Images.SetKeyName(1, "SysContinueUpdateOnIcon.ico");
            this.imgListRDTState.Images.SetKeyName(2, "SysOptionalUpdateOffIcon.ico");
            this.imgListRDTState.Images.SetKeyName(3, "SysOptionalUpdateOnIcon.ico");
            // 
            // saveFileDlgForVEboot
            // 
            resources.ApplyResources(this.saveFileDlgForVEboot, "saveFileDlgForVEboot");
            // 
            // pictBoxRDT
            // 
            this.pictBoxRDT.AccessibleDescription = null;
            this.pictBoxRDT.AccessibleName = null;
            resources.ApplyResources(this.pictBoxRDT, "pictBoxRDT");
            this.pictBoxRDT.BackColor = System.Drawing.SystemColors.Control;
            this.pictBoxRDT.BackgroundImage = null;
            this.pictBoxRDT.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictBoxRDT.Font = null;
            this.pictBoxRDT.ImageLocation = null;
            this.pictBoxRDT.InitialImage = null;
            this.pictBoxRDT.Name = "pictBoxRDT";
            this.pictBoxRDT.TabStop = false;
            this.pictBoxRDT.MouseCaptureChanged += new System.EventHandler(this.pictBoxRDT_MouseCaptureChanged);
            this.pictBoxRDT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictBoxRDT_MouseDown);
            this.pictBoxRDT.MouseEnter += new System.EventHandler(this.pictBoxRDT_MouseEnter);
            this.pictBoxRDT.MouseLeave += new System.EventHandler(this.pictBoxRDT_MouseLeave);
            this.pictBoxRDT.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictBoxRDT_MouseMove);
            this.pictBoxRDT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictBoxRDT_MouseUp);
            this.pictBoxRDT.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pictBoxRDT_PreviewKeyDown);
            this.pictBoxRDT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RDTViewForm_KeyDown);
            // 
            // panelForAutoScroll
            // 
            this.panelForAutoScroll.AccessibleDescription = null;
            this.panelForAutoScroll.AccessibleName = null;
            resources.ApplyResources(this.panelForAutoScroll, "panelForAutoScroll");
            this.panelForAutoScroll.BackgroundImage = null;
            this.panelForAutoScroll.Controls.Add(this.pictBoxRDT);
            this.panelForAutoScroll.Font = null;
            this.panelForAutoScroll.Name = "panelForAutoScroll";
            // 
            // RDTViewForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.panelForAutoScroll);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.Name = "RDTViewForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RDTViewForm_FormClosed);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.RDTViewForm_PreviewKeyDown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RDTViewForm_KeyDown);
            this.SizeChanged += new System.EventHandler(this.RDTViewForm_SizeChanged);
            this.Shown += new System.EventHandler(this.RDTViewForm_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RDTViewForm_MouseDown);
            this.Activated += new System.EventHandler(this.RDTViewForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.pictBoxRDT)).EndInit();
            this.panelForAutoScroll.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictBoxRDT;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Panel panelForAutoScroll;
        private System.Windows.Forms.ImageList imgListRDTState;
        private System.Windows.Forms.SaveFileDialog saveFileDlgForVEboot;

    }
}
