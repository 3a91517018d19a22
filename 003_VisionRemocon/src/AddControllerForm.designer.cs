using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VisionRemocon;
using Keyence.Ve.Interop;

namespace VisionRemocon
{
    public partial class AddControllerForm
    {
        private System.ComponentModel.IContainer components = null;

        #region VS生成コード

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddControllerForm));
            this.colControllerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridController = new System.Windows.Forms.DataGridView();
            this.colCheckBox = new VisionRemocon.CustomizeDataGridViewCheckBoxColumn();
            this.colController = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReadOnly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSystemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colControllerInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSearch = new System.Windows.Forms.Button();
            this.customizeDataGridViewCheckBoxColumn3 = new VisionRemocon.CustomizeDataGridViewCheckBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.panelIP = new VisionRemocon.Windows.Forms.CustomizePanel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBoxIP4 = new VisionRemocon.CustomizeTextBox();
            this.txtBoxIP3 = new VisionRemocon.CustomizeTextBox();
            this.txtBoxIP2 = new VisionRemocon.CustomizeTextBox();
            this.txtBoxIP1 = new VisionRemocon.CustomizeTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panelGroup = new System.Windows.Forms.Panel();
            this.radioBtnSelect = new System.Windows.Forms.RadioButton();
            this.radioBtnUSB = new System.Windows.Forms.RadioButton();
            this.radioBtnIP = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.customizeDataGridViewCheckBoxColumn2 = new VisionRemocon.CustomizeDataGridViewCheckBoxColumn();
            this.customizeDataGridViewCheckBoxColumn1 = new VisionRemocon.CustomizeDataGridViewCheckBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridController)).BeginInit();
            this.panelIP.SuspendLayout();
            this.panelGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // colControllerName
            // 
            this.colControllerName.Name = "colControllerName";
            this.colControllerName.ReadOnly = true;
            resources.ApplyResources(this.colControllerName, "colControllerName");
            // 
            // colIP
            // 
            this.colIP.Name = "colIP";
            this.colIP.ReadOnly = true;
            resources.ApplyResources(this.colIP, "colIP");
            // 
            // dataGridController
            // 
            this.dataGridController.AllowUserToAddRows = false;
            this.dataGridController.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridController, "dataGridController");
            this.dataGridController.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridController.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridController.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridController.ColumnHeadersVisible = false;
            this.dataGridController.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckBox,
            this.colController,
            this.colReadOnly,
            this.colIP,
            this.colControllerName,
            this.colSystemID,
            this.colDeviceType,
            this.colPortName,
            this.colControllerInfo});
            this.dataGridController.MultiSelect = false;
            this.dataGridController.Name = "dataGridController";
            this.dataGridController.ReadOnly = true;
            this.dataGridController.RowHeadersVisible = false;
            this.dataGridController.RowTemplate.Height = 18;
            this.dataGridController.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridController.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridController_KeyUp);
            this.dataGridController.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridController_CellContentClick);
            // 
            // colCheckBox
            // 
            this.colCheckBox.Frozen = true;
            this.colCheckBox.Name = "colCheckBox";
            this.colCheckBox.ReadOnly = true;
            this.colCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheckBox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.colCheckBox, "colCheckBox");
            // 
            // colController
            // 
            this.colController.Frozen = true;
            this.colController.Name = "colController";
            this.colController.ReadOnly = true;
            resources.ApplyResources(this.colController, "colController");
            // 
            // colReadOnly
            // 
            this.colReadOnly.Name = "colReadOnly";
            this.colReadOnly.ReadOnly = true;
            resources.ApplyResources(this.colReadOnly, "colReadOnly");
            // 
            // colSystemID
            // 
            this.colSystemID.Name = "colSystemID";
            this.colSystemID.ReadOnly = true;
            resources.ApplyResources(this.colSystemID, "colSystemID");
            // 
            // colDeviceType
            // 
            this.colDeviceType.Name = "colDeviceType";
            this.colDeviceType.ReadOnly = true;
            resources.ApplyResources(this.colDeviceType, "colDeviceType");
            // 
            // colPortName
            // 
            this.colPortName.Name = "colPortName";
            this.colPortName.ReadOnly = true;
            resources.ApplyResources(this.colPortName, "colPortName");
            // 
            // colControllerInfo
            // 
            this.colControllerInfo.Name = "colControllerInfo";
            this.colControllerInfo.ReadOnly = true;
            resources.ApplyResources(this.colControllerInfo, "colControllerInfo");
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // customizeDataGridViewCheckBoxColumn3
            // 
            this.customizeDataGridViewCheckBoxColumn3.Frozen = true;
            this.customizeDataGridViewCheckBoxColumn3.Name = "customizeDataGridViewCheckBoxColumn3";
            this.customizeDataGridViewCheckBoxColumn3.ReadOnly = true;
            this.customizeDataGridViewCheckBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.customizeDataGridViewCheckBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.customizeDataGridViewCheckBoxColumn3, "customizeDataGridViewCheckBoxColumn3");
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // panelIP
            // 
            this.panelIP.BackColor = System.Drawing.Color.White;
            this.panelIP.BorderColor = System.Drawing.Color.SteelBlue;
            this.panelIP.Controls.Add(this.label5);
            this.panelIP.Controls.Add(this.label6);
            this.panelIP.Controls.Add(this.txtBoxIP4);
            this.panelIP.Controls.Add(this.txtBoxIP3);
            this.panelIP.Controls.Add(this.txtBoxIP2);
            this.panelIP.Controls.Add(this.txtBoxIP1);
            this.panelIP.Controls.Add(this.label4);
            resources.ApplyResources(this.panelIP, "panelIP");
            this.panelIP.Name = "panelIP";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtBoxIP4
            // 
            this.txtBoxIP4.AutoNewLine = true;
            this.txtBoxIP4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBoxIP4, "txtBoxIP4");
            this.txtBoxIP4.Name = "txtBoxIP4";
            this.txtBoxIP4.PermitChars = new char[] {
        '0',
        '1',
        '2',
        '3',
        '4',
        '5',
        '6',
        '7',
        '8',
        '9'};
            this.txtBoxIP4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBoxIP_KeyUp);
            this.txtBoxIP4.LostFocus += new System.EventHandler(this.txtBoxIP_LostFocus);
            // 
            // txtBoxIP3
            // 
            this.txtBoxIP3.AutoNewLine = true;
            this.txtBoxIP3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBoxIP3, "txtBoxIP3");
            this.txtBoxIP3.Name = "txtBoxIP3";
            this.txtBoxIP3.PermitChars = new char[] {
        '0',
        '1',
        '2',
        '3',
        '4',
        '5',
        '6',
        '7',
        '8',
        '9'};
            this.txtBoxIP3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBoxIP_KeyUp);
            this.txtBoxIP3.LostFocus += new System.EventHandler(this.txtBoxIP_LostFocus);
            // 
            // txtBoxIP2
            // 
            this.txtBoxIP2.AutoNewLine = true;
            this.txtBoxIP2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBoxIP2, "txtBoxIP2");
            this.txtBoxIP2.Name = "txtBoxIP2";
            this.txtBoxIP2.PermitChars = new char[] {
        '0',
        '1',
        '2',
        '3',
        '4',
        '5',
        '6',
        '7',
        '8',
        '9'};
            this.txtBoxIP2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBoxIP_KeyUp);
            this.txtBoxIP2.LostFocus += new System.EventHandler(this.txtBoxIP_LostFocus);
            // 
            // txtBoxIP1
            // 
            this.txtBoxIP1.AutoNewLine = true;
            this.txtBoxIP1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBoxIP1, "txtBoxIP1");
            this.txtBoxIP1.Name = "txtBoxIP1";
            this.txtBoxIP1.PermitChars = new char[] {
        '0',
        '1',
        '2',
        '3',
        '4',
        '5',
        '6',
        '7',
        '8',
        '9'};
            this.txtBoxIP1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBoxIP_KeyUp);
            this.txtBoxIP1.LostFocus += new System.EventHandler(this.txtBoxIP_LostFocus);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // panelGroup
            // 
            resources.ApplyResources(this.panelGroup, "panelGroup");
            this.panelGroup.Controls.Add(this.dataGridController);
            this.panelGroup.Controls.Add(this.panelIP);
            this.panelGroup.Controls.Add(this.btnSearch);
            this.panelGroup.Controls.Add(this.radioBtnSelect);
            this.panelGroup.Controls.Add(this.radioBtnUSB);
            this.panelGroup.Controls.Add(this.radioBtnIP);
            this.panelGroup.Controls.Add(this.groupBox1);
            this.panelGroup.Controls.Add(this.groupBox2);
            this.panelGroup.Controls.Add(this.groupBox3);
            this.panelGroup.Name = "panelGroup";
            // 
            // radioBtnSelect
            // 
            resources.ApplyResources(this.radioBtnSelect, "radioBtnSelect");
            this.radioBtnSelect.Checked = true;
            this.radioBtnSelect.Name = "radioBtnSelect";
            this.radioBtnSelect.TabStop = true;
            this.radioBtnSelect.UseVisualStyleBackColor = true;
            this.radioBtnSelect.Click += new System.EventHandler(this.radioBtn_Click);
            // 
            // radioBtnUSB
            // 
            resources.ApplyResources(this.radioBtnUSB, "radioBtnUSB");
            this.radioBtnUSB.Name = "radioBtnUSB";
            this.radioBtnUSB.UseVisualStyleBackColor = true;
            this.radioBtnUSB.Click += new System.EventHandler(this.radioBtn_Click);
            // 
            // radioBtnIP
            // 
            resources.ApplyResources(this.radioBtnIP, "radioBtnIP");
            this.radioBtnIP.Name = "radioBtnIP";
            this.radioBtnIP.UseVisualStyleBackColor = true;
            this.radioBtnIP.Click += new System.EventHandler(this.radioBtn_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // customizeDataGridViewCheckBoxColumn2
            // 
            this.customizeDataGridViewCheckBoxColumn2.Frozen = true;
            this.customizeDataGridViewCheckBoxColumn2.Name = "customizeDataGridViewCheckBoxColumn2";
            this.customizeDataGridViewCheckBoxColumn2.ReadOnly = true;
            this.customizeDataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.customizeDataGridViewCheckBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.customizeDataGridViewCheckBoxColumn2, "customizeDataGridViewCheckBoxColumn2");
            // 
            // customizeDataGridViewCheckBoxColumn1
            // 
            this.customizeDataGridViewCheckBoxColumn1.Frozen = true;
            this.customizeDataGridViewCheckBoxColumn1.Name = "customizeDataGridViewCheckBoxColumn1";
            this.customizeDataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.customizeDataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.customizeDataGridViewCheckBoxColumn1, "customizeDataGridViewCheckBoxColumn1");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AddControllerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelGroup);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddControllerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormSetController_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddControllerForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridController)).EndInit();
            this.panelIP.ResumeLayout(false);
            this.panelIP.PerformLayout();
            this.panelGroup.ResumeLayout(false);
            this.panelGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private DataGridViewTextBoxColumn colControllerName;
        private DataGridViewTextBoxColumn colIP;
        private DataGridView dataGridController;
        private CustomizeDataGridViewCheckBoxColumn colCheckBox;
        private DataGridViewTextBoxColumn colController;
        private DataGridViewTextBoxColumn colReadOnly;
        private DataGridViewTextBoxColumn colSystemID;
        private DataGridViewTextBoxColumn colDeviceType;
        private DataGridViewTextBoxColumn colPortName;
        private DataGridViewTextBoxColumn colControllerInfo;
        private Button btnSearch;
        private CustomizeDataGridViewCheckBoxColumn customizeDataGridViewCheckBoxColumn3;
        private Label label5;
        private VisionRemocon.Windows.Forms.CustomizePanel panelIP;
        private Label label6;
        private CustomizeTextBox txtBoxIP4;
        private CustomizeTextBox txtBoxIP3;
        private CustomizeTextBox txtBoxIP2;
        private CustomizeTextBox txtBoxIP1;
        private Label label4;
        private Panel panelGroup;
        private RadioButton radioBtnSelect;
        private RadioButton radioBtnUSB;
        private RadioButton radioBtnIP;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Button btnApply;
        private CustomizeDataGridViewCheckBoxColumn customizeDataGridViewCheckBoxColumn2;
        private CustomizeDataGridViewCheckBoxColumn customizeDataGridViewCheckBoxColumn1;
        private Button btnCancel;
        private Button btnOK;
    }
}
