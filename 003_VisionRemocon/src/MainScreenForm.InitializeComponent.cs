using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisionRemocon
{
    public partial class MainScreenForm : Form
    {
        /// <summary>
        /// Builds the controls of the main screen. The texts and fonts come from InitText, the
        /// toolbar and system view images from loadImageList.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainScreenForm));
            this.menuStrip = new MenuStrip();
            this.menuItemFile = new ToolStripMenuItem();
            this.ddItemFileNew = new ToolStripMenuItem();
            this.ddItemFileOpen = new ToolStripMenuItem();
            this.ddItemFileSave = new ToolStripMenuItem();
            this.ddItemFileSaveAs = new ToolStripMenuItem();
            this.menuItemFileSeparator = new ToolStripSeparator();
            this.ddItemFileExit = new ToolStripMenuItem();
            this.menuItemView = new ToolStripMenuItem();
            this.ddItemViewSys = new ToolStripMenuItem();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.ddItemConsoleLock = new ToolStripMenuItem();
            this.menuItemViewSeparator = new ToolStripSeparator();
            this.menuItemLogging = new ToolStripMenuItem();
            this.ddItemLoggingConnect = new ToolStripMenuItem();
            this.ddItemLoggingDisconnect = new ToolStripMenuItem();
            this.menuItemLoggingSeparator = new ToolStripSeparator();
            this.ddItemLoggingStart = new ToolStripMenuItem();
            this.ddItemLoggingStop = new ToolStripMenuItem();
            this.menuItemSetting = new ToolStripMenuItem();
            this.ddItemSettingAddCont = new ToolStripMenuItem();
            this.menuItemTools = new ToolStripMenuItem();
            this.ddItemToolsOpt = new ToolStripMenuItem();
            this.toolStripSeparator18 = new ToolStripSeparator();
            this.ddItemTools3DViewer = new ToolStripMenuItem();
            this.menuItemWindow = new ToolStripMenuItem();
            this.ddItemWindowLineup = new ToolStripMenuItem();
            this.ddItemWindowLineupTile = new ToolStripMenuItem();
            this.ddItemWindowLineupCascade = new ToolStripMenuItem();
            this.menuItemWindowSeparator1 = new ToolStripSeparator();
            this.ddItemWindowViewChange = new ToolStripMenuItem();
            this.ddItemWindowLayout1 = new ToolStripMenuItem();
            this.ddItemWindowLayout2 = new ToolStripMenuItem();
            this.ddItemWindowLayout3 = new ToolStripMenuItem();
            this.ddItemWindowLayout4 = new ToolStripMenuItem();
            this.ddItemWindowLayout5 = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripMenuItem();
            this.menuItemHelp = new ToolStripMenuItem();
            this.ddItemHelpHelp = new ToolStripMenuItem();
            this.ddItemOnlineHelp = new ToolStripMenuItem();
            this.menuItemHelpSeparator = new ToolStripSeparator();
            this.ddItemHelpVersion = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStrip();
            this.toolBarBtnAddCont = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolBarBtnConnect = new ToolStripButton();
            this.toolBarBtnDisconnect = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolBarBtnStartLogging = new ToolStripButton();
            this.toolBarBtnStopLogging = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolBarBtnOpt = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.lblMagnification = new ToolStripLabel();
            this.cmbBoxMagnification = new ToolStripComboBox();
            this.toolBarBtnFit = new ToolStripButton();
            this.toolBarBtnUpdate = new ToolStripButton();
            this.toolBarBtnCapture = new ToolStripButton();
            this.toolBarBtnConsoleView = new ToolStripButton();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.toolBarBtnLayout1 = new ToolStripButton();
            this.toolBarBtnLayout2 = new ToolStripButton();
            this.toolBarBtnLayout3 = new ToolStripButton();
            this.toolBarBtnLayout4 = new ToolStripButton();
            this.toolBarBtnLayout5 = new ToolStripButton();
            this.toolStripSeparator17 = new ToolStripSeparator();
            this.toolBarButtonStart3DViewer = new ToolStripButton();
            this.contextMenuController = new ContextMenuStrip(this.components);
            this.menuItemLogStart = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.menuItemProperty = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.menuItemLogStop = new ToolStripMenuItem();
            this.contextMenuEUnit = new ContextMenuStrip(this.components);
            this.menuItemLogView = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.menuItemEProperty = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripMenuItem();
            this.contextMenuPUnit = new ContextMenuStrip(this.components);
            this.menuItemPProperty = new ToolStripMenuItem();
            this.contextMenuHistory = new ContextMenuStrip(this.components);
            this.menuItemHistoryProperty = new ToolStripMenuItem();
            this.contextMenuRDT = new ContextMenuStrip(this.components);
            this.menuItemRDT = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.contextMenuAsynchronous = new ToolStripMenuItem();
            this.contextMenuContinuation = new ToolStripMenuItem();
            this.contextMenuManualUpdate = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.contextMenuUpdate = new ToolStripMenuItem();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.contextMenuCapture = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripSeparator16 = new ToolStripSeparator();
            this.systemView = new SystemView();
            this.splitterSystemView = new Splitter();
            this.imgListToolBar = new ImageList(this.components);
            this.imgListSystemView = new ImageList(this.components);
            this.timerLogging = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog = new OpenFileDialog();
            this.saveFileDialog = new SaveFileDialog();
            this.menuStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // imgListToolBar / imgListSystemView
            //
            this.imgListToolBar.ColorDepth = ColorDepth.Depth32Bit;
            this.imgListToolBar.ImageSize = new Size(16, 16);
            loadImageList(resources, this.imgListToolBar, "imgListToolBar", 20);
            this.imgListSystemView.ColorDepth = ColorDepth.Depth32Bit;
            this.imgListSystemView.ImageSize = new Size(16, 16);
            loadImageList(resources, this.imgListSystemView, "imgListSystemView", 13);
            //
            // menuStrip
            //
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
                this.menuItemFile, this.menuItemView, this.menuItemLogging, this.menuItemSetting,
                this.menuItemTools, this.menuItemWindow, this.menuItemHelp});
            this.menuStrip.Name = "menuStrip";
            //
            // menuItemFile
            //
            this.menuItemFile.DropDownItems.AddRange(new ToolStripItem[] {
                this.ddItemFileNew, this.ddItemFileOpen, this.ddItemFileSave, this.ddItemFileSaveAs,
                this.menuItemFileSeparator, this.ddItemFileExit});
            this.menuItemFile.Name = "menuItemFile";
            this.menuItemFile.DropDownOpening += new EventHandler(this.menuItemFile_DropDownOpening);
            this.ddItemFileNew.Click += new EventHandler(this.ddItemFileNew_Click);
            this.ddItemFileOpen.Click += new EventHandler(this.ddItemFileOpen_Click);
            this.ddItemFileSave.Click += new EventHandler(this.ddItemFileSave_Click);
            this.ddItemFileSaveAs.Click += new EventHandler(this.ddItemFileSaveAs_Click);
            this.ddItemFileExit.Click += new EventHandler(this.ddItemFileExit_Click);
            //
            // menuItemView: three fixed items; setControllerToMenuView appends a separator and one
            // submenu per controller after them.
            //
            this.menuItemView.DropDownItems.AddRange(new ToolStripItem[] {
                this.ddItemViewSys, this.toolStripSeparator11, this.ddItemConsoleLock});
            this.menuItemView.Name = "menuItemView";
            this.ddItemViewSys.Checked = true;
            this.ddItemViewSys.CheckState = CheckState.Checked;
            this.ddItemViewSys.Click += new EventHandler(this.ddItemViewSys_Click);
            this.ddItemConsoleLock.Click += new EventHandler(this.ddItemConsoleLock_Click);
            //
            // menuItemLogging
            //
            this.menuItemLogging.DropDownItems.AddRange(new ToolStripItem[] {
                this.ddItemLoggingConnect, this.ddItemLoggingDisconnect, this.menuItemLoggingSeparator,
                this.ddItemLoggingStart, this.ddItemLoggingStop});
            this.menuItemLogging.Name = "menuItemLogging";
            this.ddItemLoggingConnect.Click += new EventHandler(this.connect_Click);
            this.ddItemLoggingDisconnect.Click += new EventHandler(this.disconnect_Click);
            this.ddItemLoggingStart.Click += new EventHandler(this.startLogging_Click);
            this.ddItemLoggingStop.Click += new EventHandler(this.stopLogging_Click);
            //
            // menuItemSetting / menuItemTools
            //
            this.menuItemSetting.DropDownItems.AddRange(new ToolStripItem[] { this.ddItemSettingAddCont });
            this.menuItemSetting.Name = "menuItemSetting";
            this.ddItemSettingAddCont.Click += new EventHandler(this.addCont_Click);
            this.menuItemTools.DropDownItems.AddRange(new ToolStripItem[] {
                this.ddItemToolsOpt, this.toolStripSeparator18, this.ddItemTools3DViewer});
            this.menuItemTools.Name = "menuItemTools";
            this.ddItemToolsOpt.Click += new EventHandler(this.option_Click);
            this.ddItemTools3DViewer.Click += new EventHandler(this.toolBarButtonStart3DViewer_Click);
            //
            // menuItemWindow: two fixed items; setControllerToMenuWindow appends the open windows.
            //
            this.menuItemWindow.DropDownItems.AddRange(new ToolStripItem[] {
                this.ddItemWindowLineup, this.ddItemWindowViewChange});
            this.menuItemWindow.Name = "menuItemWindow";
            this.ddItemWindowLineup.DropDownItems.AddRange(new ToolStripItem[] {
                this.ddItemWindowLineupTile, this.ddItemWindowLineupCascade});
            this.ddItemWindowLineupTile.Click += new EventHandler(this.ddItemWindowLineupTile_Click);
            this.ddItemWindowLineupCascade.Click += new EventHandler(this.ddItemWindowLineupCascade_Click);
            this.ddItemWindowViewChange.DropDownItems.AddRange(new ToolStripItem[] {
                this.ddItemWindowLayout1, this.ddItemWindowLayout2, this.ddItemWindowLayout3,
                this.ddItemWindowLayout4, this.ddItemWindowLayout5});
            this.ddItemWindowLayout1.Click += new EventHandler(this.layout1_Click);
            this.ddItemWindowLayout2.Click += new EventHandler(this.layout2_Click);
            this.ddItemWindowLayout3.Click += new EventHandler(this.layout3_Click);
            this.ddItemWindowLayout4.Click += new EventHandler(this.layout4_Click);
            this.ddItemWindowLayout5.Click += new EventHandler(this.layout5_Click);
            //
            // menuItemHelp
            //
            this.menuItemHelp.DropDownItems.AddRange(new ToolStripItem[] {
                this.ddItemHelpHelp, this.ddItemOnlineHelp, this.menuItemHelpSeparator, this.ddItemHelpVersion});
            this.menuItemHelp.Name = "menuItemHelp";
            this.ddItemHelpHelp.Click += new EventHandler(this.ddItemHelpHelp_Click);
            this.ddItemOnlineHelp.Click += new EventHandler(this.ddItemOnlineHelp_Click);
            this.ddItemHelpVersion.Click += new EventHandler(this.ddItemHelpVersion_Click);
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolBarBtnAddCont, this.toolStripSeparator1, this.toolBarBtnConnect, this.toolBarBtnDisconnect,
                this.toolStripSeparator2, this.toolBarBtnStartLogging, this.toolBarBtnStopLogging, this.toolStripSeparator3,
                this.toolBarBtnOpt, this.toolStripSeparator4, this.lblMagnification, this.cmbBoxMagnification,
                this.toolBarBtnFit, this.toolBarBtnUpdate, this.toolBarBtnCapture, this.toolBarBtnConsoleView,
                this.toolStripSeparator13, this.toolBarBtnLayout1, this.toolBarBtnLayout2, this.toolBarBtnLayout3,
                this.toolBarBtnLayout4, this.toolBarBtnLayout5, this.toolStripSeparator17, this.toolBarButtonStart3DViewer});
            this.toolStrip1.Name = "toolStrip1";
            foreach (ToolStripItem item in this.toolStrip1.Items)
            {
                // The buttons show their icon only; their texts are tooltips.
                if (item is ToolStripButton)
                {
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                }
            }
            this.toolBarBtnAddCont.Click += new EventHandler(this.addCont_Click);
            this.toolBarBtnConnect.Click += new EventHandler(this.connect_Click);
            this.toolBarBtnDisconnect.Click += new EventHandler(this.disconnect_Click);
            this.toolBarBtnStartLogging.Click += new EventHandler(this.startLogging_Click);
            this.toolBarBtnStopLogging.Click += new EventHandler(this.stopLogging_Click);
            this.toolBarBtnOpt.Click += new EventHandler(this.option_Click);
            this.toolBarBtnFit.Click += new EventHandler(this.toolBarBtnFit_Click);
            this.toolBarBtnUpdate.Click += new EventHandler(this.toolBarBtnUpdate_Click);
            this.toolBarBtnCapture.Click += new EventHandler(this.toolBarBtnCapture_Click);
            this.toolBarBtnLayout1.Click += new EventHandler(this.layout1_Click);
            this.toolBarBtnLayout2.Click += new EventHandler(this.layout2_Click);
            this.toolBarBtnLayout3.Click += new EventHandler(this.layout3_Click);
            this.toolBarBtnLayout4.Click += new EventHandler(this.layout4_Click);
            this.toolBarBtnLayout5.Click += new EventHandler(this.layout5_Click);
            this.toolBarButtonStart3DViewer.Image = getFormImage(resources, "toolBarButtonStart3DViewer.Image", this.imgListToolBar.ImageSize);
            this.toolBarButtonStart3DViewer.Click += new EventHandler(this.toolBarButtonStart3DViewer_Click);
            //
            // cmbBoxMagnification: the item order must match the INDEX_CMB_MAGNIFICATION_* constants.
            //
            this.cmbBoxMagnification.Items.AddRange(new object[] { "200%", "100%", "75%", "50%", "25%" });
            this.cmbBoxMagnification.Name = "cmbBoxMagnification";
            this.cmbBoxMagnification.Size = new Size(60, 23);
            this.cmbBoxMagnification.SelectedIndexChanged += new EventHandler(this.cmbBoxMagnification_SelectedIndexChanged);
            this.cmbBoxMagnification.KeyPress += new KeyPressEventHandler(this.cmbBoxMagnification_KeyPress);
            this.cmbBoxMagnification.KeyDown += new KeyEventHandler(this.cmbBoxMagnification_KeyDown);
            this.cmbBoxMagnification.KeyUp += new KeyEventHandler(this.cmbBoxMagnification_KeyUp);
            this.cmbBoxMagnification.LostFocus += new EventHandler(this.cmbBoxMagnification_LostFocus);
            //
            // contextMenuController: controller nodes
            //
            this.contextMenuController.Items.AddRange(new ToolStripItem[] {
                this.menuItemLogStart, this.toolStripSeparator7, this.menuItemProperty, this.toolStripSeparator8, this.menuItemLogStop});
            this.contextMenuController.Name = "contextMenuController";
            this.menuItemLogStart.Click += new EventHandler(this.createLogView_Click);
            this.menuItemProperty.Click += new EventHandler(this.createProperty_Click);
            // The handler of the "unregister" item carries the name menuItemLogStop_Click.
            this.menuItemLogStop.Click += new EventHandler(this.menuItemLogStop_Click);
            //
            // contextMenuEUnit / contextMenuPUnit / contextMenuHistory: result unit, image unit and
            // history nodes
            //
            this.contextMenuEUnit.Items.AddRange(new ToolStripItem[] {
                this.menuItemLogView, this.toolStripSeparator9, this.menuItemEProperty});
            this.contextMenuEUnit.Name = "contextMenuEUnit";
            this.menuItemLogView.Click += new EventHandler(this.createLogView_Click);
            this.menuItemEProperty.Click += new EventHandler(this.menuItemEPropertie_Click);
            this.contextMenuPUnit.Items.AddRange(new ToolStripItem[] { this.menuItemPProperty });
            this.contextMenuPUnit.Name = "contextMenuPUnit";
            this.menuItemPProperty.Click += new EventHandler(this.menuItemPProperty_Click);
            this.contextMenuHistory.Items.AddRange(new ToolStripItem[] { this.menuItemHistoryProperty });
            this.contextMenuHistory.Name = "contextMenuHistory";
            this.menuItemHistoryProperty.Click += new EventHandler(this.menuItemHistoryProperty_Click);
            //
            // contextMenuRDT: remote desktop nodes. The Tag of each update mode item is the mode
            // that event_ChangeContextMenuUpdate switches to.
            //
            this.contextMenuRDT.Items.AddRange(new ToolStripItem[] {
                this.menuItemRDT, this.toolStripSeparator10, this.contextMenuAsynchronous, this.contextMenuContinuation,
                this.contextMenuManualUpdate, this.toolStripSeparator14, this.contextMenuUpdate, this.toolStripSeparator15,
                this.contextMenuCapture});
            this.contextMenuRDT.Name = "contextMenuRDT";
            this.contextMenuRDT.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuRDT_Opening);
            this.menuItemRDT.Click += new EventHandler(this.menuItemRDT_Click);
            this.contextMenuAsynchronous.Tag = Properties.Settings.Default.RDT_INTERVAL_UPDATE_ON;
            this.contextMenuAsynchronous.Click += new EventHandler(this.eventSystemViewRDTMenu_Click);
            this.contextMenuContinuation.Tag = Properties.Settings.Default.RDT_ON;
            this.contextMenuContinuation.Click += new EventHandler(this.eventSystemViewRDTMenu_Click);
            this.contextMenuManualUpdate.Tag = Properties.Settings.Default.RDT_OFF;
            this.contextMenuManualUpdate.Click += new EventHandler(this.eventSystemViewRDTMenu_Click);
            this.contextMenuUpdate.Click += new EventHandler(this.contextMenuUpdate_Click);
            this.contextMenuCapture.Click += new EventHandler(this.contextMenuCapture_Click);
            //
            // systemView
            //
            this.systemView.Dock = DockStyle.Left;
            this.systemView.HideSelection = false;
            this.systemView.Name = "systemView";
            this.systemView.Size = new Size(Properties.Settings.Default.DEFAULT_SYSTEMVIEW_SIZE_W, Properties.Settings.Default.DEFAULT_SYSTEMVIEW_SIZE_H);
            this.systemView.StateImageList = this.imgListSystemView;
            this.systemView.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.systemView_NodeMouseClick);
            this.systemView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.systemView_NodeMouseDoubleClick);
            //
            // splitterSystemView
            //
            this.splitterSystemView.Dock = DockStyle.Left;
            this.splitterSystemView.Name = "splitterSystemView";
            this.splitterSystemView.Size = new Size(3, 100);
            //
            // timerLogging / dialogs
            //
            this.timerLogging.Interval = 1000;
            this.openFileDialog.RestoreDirectory = true;
            this.saveFileDialog.RestoreDirectory = true;
            //
            // MainScreenForm
            //
            this.ClientSize = new Size(Properties.Settings.Default.DEFAULT_MAIN_WIDTH, Properties.Settings.Default.DEFAULT_MAIN_HEIGHT);
            this.Controls.Add(this.splitterSystemView);
            this.Controls.Add(this.systemView);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip);
            Icon icon = getFormResource(resources, "$this.Icon") as Icon;
            if (icon != null)
            {
                this.Icon = icon;
            }
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainScreenForm";
            this.FormClosing += new FormClosingEventHandler(this.MainScreenForm_FormClosing);
            this.KeyDown += new KeyEventHandler(this.MainScreenForm_KeyDown);
            this.KeyUp += new KeyEventHandler(this.MainScreenForm_KeyUp);
            this.Load += new EventHandler(this.MainScreenForm_Load);
            this.MdiChildActivate += new EventHandler(this.MainScreenForm_MdiChildActivate);
            this.SizeChanged += new EventHandler(this.MainScreenForm_SizeChanged);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            InitText();
        }
    }
}
