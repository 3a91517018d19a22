namespace HeightImageViewer
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblTargetSelect = new System.Windows.Forms.Label();
            this.cboTargetSelection = new System.Windows.Forms.ComboBox();
            this.btnPosReset = new System.Windows.Forms.Button();
            this.gbxOperate = new System.Windows.Forms.GroupBox();
            this.lblRightButtonExp2 = new System.Windows.Forms.Label();
            this.lblRightButtonExp = new System.Windows.Forms.Label();
            this.lblRightButton = new System.Windows.Forms.Label();
            this.lblMiddleButtonExp2 = new System.Windows.Forms.Label();
            this.lblMiddleButtonExp = new System.Windows.Forms.Label();
            this.lblMiddleButton = new System.Windows.Forms.Label();
            this.pbxMouseRButton = new System.Windows.Forms.PictureBox();
            this.lblLeftButtonExp = new System.Windows.Forms.Label();
            this.pbxMouseWButton = new System.Windows.Forms.PictureBox();
            this.lblLeftButon = new System.Windows.Forms.Label();
            this.pbxMouseLButton = new System.Windows.Forms.PictureBox();
            this.lblBrendValue = new System.Windows.Forms.Label();
            this.btnBrendGrayMinusButton = new V3D_Library.RepeatButton.RepeatButton();
            this.btnBrendGrayPlusButton = new V3D_Library.RepeatButton.RepeatButton();
            this.cb_TopMostSelect = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBarGrayHeight = new System.Windows.Forms.TrackBar();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusStripLblHeightImage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripTextBox();
            this.statusStripLblMonoImage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnPrev = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.btnFolderSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.txtRangeSetting = new System.Windows.Forms.ToolStripLabel();
            this.btnRangeZoomOut = new System.Windows.Forms.ToolStripButton();
            this.btnRangeZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnRangeShiftDown = new System.Windows.Forms.ToolStripButton();
            this.btnRangeShiftUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lblRangeLow = new System.Windows.Forms.ToolStripLabel();
            this.ccHeightColorControl = new HeightImageViewer.ToolStripHeightColor();
            this.lblRangeHigh = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRangeFit = new System.Windows.Forms.ToolStripButton();
            this.btnRangeReset = new System.Windows.Forms.ToolStripButton();
            this.cboColorPalette = new System.Windows.Forms.ToolStripComboBox();
            this.bgWorkerInputRead = new System.ComponentModel.BackgroundWorker();
            this.cameraListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbxOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMouseRButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMouseWButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMouseLButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGrayHeight)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cameraListBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AllowDrop = true;
            this.splitContainer1.Panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.splitContainer1_Panel1_DragDrop);
            this.splitContainer1.Panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.splitContainer1_Panel1_DragEnter);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lblTargetSelect);
            this.splitContainer1.Panel2.Controls.Add(this.cboTargetSelection);
            this.splitContainer1.Panel2.Controls.Add(this.btnPosReset);
            this.splitContainer1.Panel2.Controls.Add(this.gbxOperate);
            this.splitContainer1.Panel2.Controls.Add(this.lblBrendValue);
            this.splitContainer1.Panel2.Controls.Add(this.btnBrendGrayMinusButton);
            this.splitContainer1.Panel2.Controls.Add(this.btnBrendGrayPlusButton);
            this.splitContainer1.Panel2.Controls.Add(this.cb_TopMostSelect);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.trackBarGrayHeight);
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // lblTargetSelect
            // 
            resources.ApplyResources(this.lblTargetSelect, "lblTargetSelect");
            this.lblTargetSelect.Name = "lblTargetSelect";
            this.lblTargetSelect.Tag = "ID_DISPLAY_TARGET_SELECTION";
            // 
            // cboTargetSelection
            // 
            this.cboTargetSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTargetSelection.FormattingEnabled = true;
            resources.ApplyResources(this.cboTargetSelection, "cboTargetSelection");
            this.cboTargetSelection.Name = "cboTargetSelection";
            // 
            // btnPosReset
            // 
            resources.ApplyResources(this.btnPosReset, "btnPosReset");
            this.btnPosReset.Name = "btnPosReset";
            this.btnPosReset.Tag = "ID_RESET_POSITION";
            this.btnPosReset.UseVisualStyleBackColor = true;
            this.btnPosReset.Click += new System.EventHandler(this.btnPosReset_Click);
            // 
            // gbxOperate
            // 
            this.gbxOperate.Controls.Add(this.lblRightButtonExp2);
            this.gbxOperate.Controls.Add(this.lblRightButtonExp);
            this.gbxOperate.Controls.Add(this.lblRightButton);
            this.gbxOperate.Controls.Add(this.lblMiddleButtonExp2);
            this.gbxOperate.Controls.Add(this.lblMiddleButtonExp);
            this.gbxOperate.Controls.Add(this.lblMiddleButton);
            this.gbxOperate.Controls.Add(this.pbxMouseRButton);
            this.gbxOperate.Controls.Add(this.lblLeftButtonExp);
            this.gbxOperate.Controls.Add(this.pbxMouseWButton);
            this.gbxOperate.Controls.Add(this.lblLeftButon);
            this.gbxOperate.Controls.Add(this.pbxMouseLButton);
            resources.ApplyResources(this.gbxOperate, "gbxOperate");
            this.gbxOperate.Name = "gbxOperate";
            this.gbxOperate.TabStop = false;
            this.gbxOperate.Tag = "ID_VIEW_OPERATE";
            // 
            // lblRightButtonExp2
            // 
            resources.ApplyResources(this.lblRightButtonExp2, "lblRightButtonExp2");
            this.lblRightButtonExp2.Name = "lblRightButtonExp2";
            this.lblRightButtonExp2.Tag = "ID_DOUBLE_CLICK_RESET";
            // 
            // lblRightButtonExp
            // 
            resources.ApplyResources(this.lblRightButtonExp, "lblRightButtonExp");
            this.lblRightButtonExp.Name = "lblRightButtonExp";
            this.lblRightButtonExp.Tag = "ID_DRAG_PARALLEL_MOVE";
            // 
            // lblRightButton
            // 
            resources.ApplyResources(this.lblRightButton, "lblRightButton");
            this.lblRightButton.Name = "lblRightButton";
            this.lblRightButton.Tag = "ID_RIGHT_BUTTON";
            // 
            // lblMiddleButtonExp2
            // 
            resources.ApplyResources(this.lblMiddleButtonExp2, "lblMiddleButtonExp2");
            this.lblMiddleButtonExp2.Name = "lblMiddleButtonExp2";
            this.lblMiddleButtonExp2.Tag = "ID_DRAG_MOVE_ZOOM";
            // 
            // lblMiddleButtonExp
            // 
            resources.ApplyResources(this.lblMiddleButtonExp, "lblMiddleButtonExp");
            this.lblMiddleButtonExp.Name = "lblMiddleButtonExp";
            this.lblMiddleButtonExp.Tag = "ID_WHEEL_ROTATION";
            // 
            // lblMiddleButton
            // 
            resources.ApplyResources(this.lblMiddleButton, "lblMiddleButton");
            this.lblMiddleButton.Name = "lblMiddleButton";
            this.lblMiddleButton.Tag = "ID_MIDDLE_BUTTON";
            // 
            // pbxMouseRButton
            // 
            resources.ApplyResources(this.pbxMouseRButton, "pbxMouseRButton");
            this.pbxMouseRButton.Name = "pbxMouseRButton";
            this.pbxMouseRButton.TabStop = false;
            // 
            // lblLeftButtonExp
            // 
            resources.ApplyResources(this.lblLeftButtonExp, "lblLeftButtonExp");
            this.lblLeftButtonExp.Name = "lblLeftButtonExp";
            this.lblLeftButtonExp.Tag = "ID_DRAG_ROTATE";
            // 
            // pbxMouseWButton
            // 
            resources.ApplyResources(this.pbxMouseWButton, "pbxMouseWButton");
            this.pbxMouseWButton.Name = "pbxMouseWButton";
            this.pbxMouseWButton.TabStop = false;
            // 
            // lblLeftButon
            // 
            resources.ApplyResources(this.lblLeftButon, "lblLeftButon");
            this.lblLeftButon.Name = "lblLeftButon";
            this.lblLeftButon.Tag = "ID_LEFT_BUTTON";
            // 
            // pbxMouseLButton
            // 
            resources.ApplyResources(this.pbxMouseLButton, "pbxMouseLButton");
            this.pbxMouseLButton.Name = "pbxMouseLButton";
            this.pbxMouseLButton.TabStop = false;
            // 
            // lblBrendValue
            // 
            resources.ApplyResources(this.lblBrendValue, "lblBrendValue");
            this.lblBrendValue.Name = "lblBrendValue";
            // 
            // btnBrendGrayMinusButton
            // 
            this.btnBrendGrayMinusButton.Delay = 400;
            resources.ApplyResources(this.btnBrendGrayMinusButton, "btnBrendGrayMinusButton");
            this.btnBrendGrayMinusButton.Interval = 100;
            this.btnBrendGrayMinusButton.Name = "btnBrendGrayMinusButton";
            this.btnBrendGrayMinusButton.UseVisualStyleBackColor = true;
            this.btnBrendGrayMinusButton.Click += new System.EventHandler(this.btnBrendGrayMinusButton_Click);
            // 
            // btnBrendGrayPlusButton
            // 
            this.btnBrendGrayPlusButton.Delay = 400;
            resources.ApplyResources(this.btnBrendGrayPlusButton, "btnBrendGrayPlusButton");
            this.btnBrendGrayPlusButton.Interval = 100;
            this.btnBrendGrayPlusButton.Name = "btnBrendGrayPlusButton";
            this.btnBrendGrayPlusButton.UseVisualStyleBackColor = true;
            this.btnBrendGrayPlusButton.Click += new System.EventHandler(this.btnBrendGrayPlusButton_Click);
            // 
            // cb_TopMostSelect
            // 
            resources.ApplyResources(this.cb_TopMostSelect, "cb_TopMostSelect");
            this.cb_TopMostSelect.Name = "cb_TopMostSelect";
            this.cb_TopMostSelect.Tag = "ID_ALWAYS_DISP_FRONT";
            this.cb_TopMostSelect.UseVisualStyleBackColor = true;
            this.cb_TopMostSelect.CheckedChanged += new System.EventHandler(this.cb_TopMostSelect_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Tag = "ID_HEIHGT_TO_MONOCROME";
            // 
            // trackBarGrayHeight
            // 
            resources.ApplyResources(this.trackBarGrayHeight, "trackBarGrayHeight");
            this.trackBarGrayHeight.Name = "trackBarGrayHeight";
            this.trackBarGrayHeight.ValueChanged += new System.EventHandler(this.trackBarGrayHeight_ValueChanged);
            this.trackBarGrayHeight.Scroll += new System.EventHandler(this.trackBarGrayHeight_Scroll);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusStripLblHeightImage,
            this.toolStripStatusLabel2,
            this.statusStripLblMonoImage,
            this.toolStripStatusLabel4});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // statusStripLblHeightImage
            // 
            this.statusStripLblHeightImage.Name = "statusStripLblHeightImage";
            resources.ApplyResources(this.statusStripLblHeightImage, "statusStripLblHeightImage");
            this.statusStripLblHeightImage.Tag = "ID_HEIGHT_IMAGE";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.ReadOnly = true;
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // statusStripLblMonoImage
            // 
            this.statusStripLblMonoImage.Name = "statusStripLblMonoImage";
            resources.ApplyResources(this.statusStripLblMonoImage, "statusStripLblMonoImage");
            this.statusStripLblMonoImage.Tag = "ID_MONO_IMAGE";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.ReadOnly = true;
            resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrev,
            this.btnNext,
            this.btnFolderSelect,
            this.toolStripSeparator1,
            this.txtRangeSetting,
            this.btnRangeZoomOut,
            this.btnRangeZoomIn,
            this.btnRangeShiftDown,
            this.btnRangeShiftUp,
            this.toolStripSeparator2,
            this.lblRangeLow,
            this.ccHeightColorControl,
            this.lblRangeHigh,
            this.toolStripSeparator3,
            this.btnRangeFit,
            this.btnRangeReset,
            this.cboColorPalette});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btnPrev
            // 
            this.btnPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Tag = "ID_PREVIOUS";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.Tag = "ID_NEXT";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFolderSelect
            // 
            this.btnFolderSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnFolderSelect, "btnFolderSelect");
            this.btnFolderSelect.Name = "btnFolderSelect";
            this.btnFolderSelect.Tag = "ID_OPEN_FILES";
            this.btnFolderSelect.Click += new System.EventHandler(this.btnFolderSelect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // txtRangeSetting
            // 
            this.txtRangeSetting.Name = "txtRangeSetting";
            resources.ApplyResources(this.txtRangeSetting, "txtRangeSetting");
            this.txtRangeSetting.Tag = "ID_RANGE_SETTINGS";
            // 
            // btnRangeZoomOut
            // 
            this.btnRangeZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRangeZoomOut.Image = global::HeightImageViewer.ImageResource.HeightRangeZoomOut;
            resources.ApplyResources(this.btnRangeZoomOut, "btnRangeZoomOut");
            this.btnRangeZoomOut.Name = "btnRangeZoomOut";
            this.btnRangeZoomOut.Tag = "ID_WIDE_RANGE";
            this.btnRangeZoomOut.Click += new System.EventHandler(this.btnRangeZoomOut_Click);
            // 
            // btnRangeZoomIn
            // 
            this.btnRangeZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRangeZoomIn.Image = global::HeightImageViewer.ImageResource.HeightRangeZoomIn;
            resources.ApplyResources(this.btnRangeZoomIn, "btnRangeZoomIn");
            this.btnRangeZoomIn.Name = "btnRangeZoomIn";
            this.btnRangeZoomIn.Tag = "ID_NARROW_RANGE";
            this.btnRangeZoomIn.Click += new System.EventHandler(this.btnRangeZoomIn_Click);
            // 
            // btnRangeShiftDown
            // 
            this.btnRangeShiftDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRangeShiftDown.Image = global::HeightImageViewer.ImageResource.HeightRangeShiftDown;
            resources.ApplyResources(this.btnRangeShiftDown, "btnRangeShiftDown");
            this.btnRangeShiftDown.Name = "btnRangeShiftDown";
            this.btnRangeShiftDown.Tag = "ID_RANGE_SHIFT_LOW";
            this.btnRangeShiftDown.Click += new System.EventHandler(this.btnRangeShiftDown_Click);
            // 
            // btnRangeShiftUp
            // 
            this.btnRangeShiftUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRangeShiftUp.Image = global::HeightImageViewer.ImageResource.HeightRangeShiftUp;
            resources.ApplyResources(this.btnRangeShiftUp, "btnRangeShiftUp");
            this.btnRangeShiftUp.Name = "btnRangeShiftUp";
            this.btnRangeShiftUp.Tag = "ID_RANGE_SHIFT_HIGH";
            this.btnRangeShiftUp.Click += new System.EventHandler(this.btnRangeShiftUp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // lblRangeLow
            // 
            this.lblRangeLow.Name = "lblRangeLow";
            resources.ApplyResources(this.lblRangeLow, "lblRangeLow");
            // 
            // ccHeightColorControl
            // 
            this.ccHeightColorControl.BackColor = System.Drawing.Color.Transparent;
            this.ccHeightColorControl.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.ccHeightColorControl.Name = "ccHeightColorControl";
            resources.ApplyResources(this.ccHeightColorControl, "ccHeightColorControl");
            this.ccHeightColorControl.HeightRangeValueFixed += new CCHeightRangeColorControl.HeightRangeValueFixedEventHandler(this.ccHeightColorControl_HeightRangeValueFixed);
            this.ccHeightColorControl.HeightRangeValueChangeStarted += new CCHeightRangeColorControl.HeightRangeValueChangeStartedEventHandler(this.ccHeightColorControl_HeightRangeValueChangeStarted);
            this.ccHeightColorControl.HeightRangeValueChanged += new CCHeightRangeColorControl.HeightRangeValueChangedEventHandler(this.ccHeightColorControl_HeightRangeValueChanged);
            // 
            // lblRangeHigh
            // 
            this.lblRangeHigh.Name = "lblRangeHigh";
            resources.ApplyResources(this.lblRangeHigh, "lblRangeHigh");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // btnRangeFit
            // 
            this.btnRangeFit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRangeFit.Image = global::HeightImageViewer.ImageResource.HeightRangeFit;
            resources.ApplyResources(this.btnRangeFit, "btnRangeFit");
            this.btnRangeFit.Name = "btnRangeFit";
            this.btnRangeFit.Tag = "ID_RANGE_FIT";
            this.btnRangeFit.Click += new System.EventHandler(this.btnRangeFit_Click);
            // 
            // btnRangeReset
            // 
            this.btnRangeReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRangeReset.Image = global::HeightImageViewer.ImageResource.HeightRangeReset;
            resources.ApplyResources(this.btnRangeReset, "btnRangeReset");
            this.btnRangeReset.Name = "btnRangeReset";
            this.btnRangeReset.Tag = "ID_RANGE_RESET";
            this.btnRangeReset.Click += new System.EventHandler(this.btnRangeReset_Click);
            // 
            // cboColorPalette
            // 
            this.cboColorPalette.AutoToolTip = true;
            this.cboColorPalette.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColorPalette.Name = "cboColorPalette";
            resources.ApplyResources(this.cboColorPalette, "cboColorPalette");
            this.cboColorPalette.SelectedIndexChanged += new System.EventHandler(this.cboColorPalette_SelectedIndexChanged);
            // 
            // bgWorkerInputRead
            // 
            this.bgWorkerInputRead.WorkerSupportsCancellation = true;
            this.bgWorkerInputRead.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerInputRead_DoWork);
            this.bgWorkerInputRead.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerInputRead_RunWorkerCompleted);
            // 
            // cameraListBindingSource
            // 
            this.cameraListBindingSource.AllowNew = false;
            this.cameraListBindingSource.DataSource = typeof(HeightImageViewer.Model.CameraList);
            this.cameraListBindingSource.PositionChanged += new System.EventHandler(this.cameraListBindingSource_PositionChanged);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.gbxOperate.ResumeLayout(false);
            this.gbxOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMouseRButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMouseWButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMouseLButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGrayHeight)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cameraListBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.ComponentModel.BackgroundWorker bgWorkerInputRead;
        private System.Windows.Forms.TrackBar trackBarGrayHeight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource cameraListBindingSource;
        private System.Windows.Forms.CheckBox cb_TopMostSelect;
        private V3D_Library.RepeatButton.RepeatButton btnBrendGrayMinusButton;
        private V3D_Library.RepeatButton.RepeatButton btnBrendGrayPlusButton;
        private System.Windows.Forms.Label lblBrendValue;
        private System.Windows.Forms.GroupBox gbxOperate;
        private System.Windows.Forms.Label lblRightButtonExp2;
        private System.Windows.Forms.Label lblRightButtonExp;
        private System.Windows.Forms.Label lblRightButton;
        private System.Windows.Forms.Label lblMiddleButtonExp2;
        private System.Windows.Forms.Label lblMiddleButtonExp;
        private System.Windows.Forms.Label lblMiddleButton;
        private System.Windows.Forms.PictureBox pbxMouseRButton;
        private System.Windows.Forms.Label lblLeftButtonExp;
        private System.Windows.Forms.PictureBox pbxMouseWButton;
        private System.Windows.Forms.Label lblLeftButon;
        private System.Windows.Forms.PictureBox pbxMouseLButton;
        private System.Windows.Forms.Button btnPosReset;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnPrev;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.ToolStripButton btnFolderSelect;
        private System.Windows.Forms.ToolStripLabel txtRangeSetting;
        private System.Windows.Forms.ToolStripButton btnRangeZoomOut;
        private System.Windows.Forms.ToolStripButton btnRangeZoomIn;
        private System.Windows.Forms.ToolStripButton btnRangeShiftDown;
        private System.Windows.Forms.ToolStripButton btnRangeShiftUp;
        private System.Windows.Forms.ToolStripLabel lblRangeLow;
        private HeightImageViewer.ToolStripHeightColor ccHeightColorControl;
        private System.Windows.Forms.ToolStripLabel lblRangeHigh;
        private System.Windows.Forms.ToolStripButton btnRangeFit;
        private System.Windows.Forms.ToolStripButton btnRangeReset;
        private System.Windows.Forms.ToolStripComboBox cboColorPalette;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripStatusLabel statusStripLblHeightImage;
        private System.Windows.Forms.ToolStripTextBox toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel statusStripLblMonoImage;
        private System.Windows.Forms.ToolStripTextBox toolStripStatusLabel4;
        private System.Windows.Forms.Label lblTargetSelect;
        private System.Windows.Forms.ComboBox cboTargetSelection;

    }
}
