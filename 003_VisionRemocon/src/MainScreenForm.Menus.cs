/*
 * Builds the main window's "View" and "Window" menus from the controller list, and runs the File
 * menu commands New, Open, Save, Save As and Exit. setControllerToMenuView appends one entry per
 * controller after the menu's three fixed items, and each entry gets a child menu from
 * getDropDownMenuForController. setControllerToMenuWindow rebuilds the Window menu after its two
 * fixed items, listing open log windows and then RDT windows. Each of those entries carries a
 * ConnectInfo tag that ddItemWindowLog_Click uses to find and activate the matching MDI child. The
 * file commands share _vrSettingFile and _controllerManager: they prompt when the settings are
 * dirty, save through save or saveAs after openReadOnlyFileConfirm, then reset or reload
 * controllers and windows. Most methods catch every exception, log it with ExceptionLogWrite and
 * the console, and return without rethrowing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

namespace VisionRemocon
{
    /// <summary>
    ///     メインフォームクラス
    /// </summary>
    public partial class MainScreenForm : System.Windows.Forms.Form
    {
        /// <summary>
        ///     "表示" メニューにコントローラモデルを追加する
        /// </summary>
        public void setControllerToMenuView(List<ControllerModel> contModelList)
        {
            // Everything runs inside one try, so an exception part-way through leaves the menu
            // with whatever entries were added before it.
            try
            {
                ToolStripSeparator itemToolStripSeparator = new ToolStripSeparator();

                // With an empty list, every item after the first three fixed entries is removed,
                // including the separator. Example: three fixed items, a separator and two
                // controllers make six items, and RemoveAt(3) runs three times until three remain.
                if (contModelList.Count == 0)
                {
                    while (menuItemView.DropDownItems.Count > 3)
                    {
                        menuItemView.DropDownItems.RemoveAt(3);
                    }
                }

                // The separator is added only when the menu holds exactly its three fixed items
                // and there is at least one controller, so it appears once, just before the first
                // controller entry.
                if (menuItemView.DropDownItems.Count == 3 && contModelList.Count > 0)
                {
                    menuItemView.DropDownItems.Add(itemToolStripSeparator);
                }

                // Items past the three fixed ones and the separator equal the number of
                // controllers already listed, so Count - 4 is the first list index still to add.
                // Example: six items means two controllers are shown, so the loop starts at index
                // 2. Entries already shown are not rebuilt. With only the three fixed items the
                // value is -1 and nothing is added.
                int intSetControllerToMenuViewPosition = menuItemView.DropDownItems.Count - 4;
                if (intSetControllerToMenuViewPosition > -1)
                {
                    for (int i = intSetControllerToMenuViewPosition; i < contModelList.Count; i++)
                    {
                        ControllerModel contModel = (ControllerModel)contModelList[i];

                        // コントローラIP番号・接続コントローラ名称の取得
                        string strViewContName = contModel.getControllerName();

                        // To process the prohibited character for the " View " menu to join with example "& ampersand"
                        if (strViewContName != null && strViewContName != "")
                        {
                            strViewContName = strViewContName.Replace("&", "&&");
                            // The name is wrapped in parentheses only when it is non-empty. A null
                            // name adds nothing to the concatenation below, because C# treats a
                            // null string as empty there.
                            strViewContName = "(" + strViewContName + ")";
                        }

                        // "表示" メニューに追加する "コントローラ" サブメニュー生成・設定
                        string subMenuText = "&" + (i + 1) + " " + getPutToghterIPAdressFigure(contModel.getAddressName()) + strViewContName;
                        // "&" before i + 1 makes the one-based number the keyboard mnemonic.
                        // Example: index 0 with name "A&B" gives "&1 <formatted address>(A&&B)",
                        // which is shown as "1 <formatted address>(A&B)".
                        ToolStripMenuItem itemViewCont = new ToolStripMenuItem(subMenuText);

                        // フォントを MS ゴシックに設定
                        if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                            itemViewCont.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
                        else if (CultureInfo.CurrentUICulture.Name == "ko-KR")
                            itemViewCont.Font = new System.Drawing.Font("BatangChe", 10F);
                        else
                            itemViewCont.Font = new System.Drawing.Font(VisionRemocon.Properties.Settings.Default.LOGGINGNODE_FONT_EN, 9F);

                        // The Tag keeps the raw address name, unlike the display text, which holds
                        // the formatted address and the escaped name.
                        itemViewCont.Tag = contModel.getAddressName();  // 本 ToolStripMenuItem(itemViewCont) に対して付加的情報を持たせる

                        // "表示" メニューの "コントローラ" サブメニューをクリックした際に、メインメニュー"表示" - サブメニュー "コントローラ" がオープンする際のイベントに登録
                        itemViewCont.DropDownOpening += new System.EventHandler(this.ddItemViewCont_DropDownOpening);
                        // "表示" メニュー - "コントローラ" サブメニューの下に置くサブメニューを取得する ToolStripMenuItem を生成し、本コントローラのドロップダウンメニュー(itemViewCont.DropDownItems)に登録する
                        itemViewCont.DropDownItems.AddRange(getDropDownMenuForController(contModel.getAddressName()));
                        // "表示"メニューに本コントローラモデルを登録する
                        menuItemView.DropDownItems.Add(itemViewCont);
                    }
                }

                // This is reached whether or not any controller entry was added, including on the
                // empty-list path.
                changeEnabledConsMenu();
            }
            catch (Exception e)
            {
                // The failure is logged and printed, and the caller gets no signal that the menu
                // may be incomplete.
                ExceptionLogWrite(e);
                System.Console.WriteLine("MainScreenForm : setControllerToMenuView : " + e.Message);
            }
        }

        private void ddItemViewCont_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // The sender passed on is the controller's submenu item that is opening.
                changeEnabledMenuViewRDTUpdateMenu(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                System.Console.WriteLine("MainScreenForm : ddItemViewCont_DropDownOpening : " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the fixed thirteen-item child menu for one controller: log, RDT, three
        /// update-mode items, update, capture and property, divided by five separators. Each call
        /// creates new items and subscribes new handlers, so nothing is shared between controllers.
        /// </summary>
        private ToolStripItem[] getDropDownMenuForController(string strIP)
        {
            ToolStripMenuItem   itemViewLog         = new ToolStripMenuItem();
            ToolStripSeparator  itemViewSeparator1  = new ToolStripSeparator();
            ToolStripMenuItem   itemViewRdt         = new ToolStripMenuItem();
            ToolStripSeparator  itemViewSeparator2  = new ToolStripSeparator();
            ToolStripMenuItem   itemViewRdtMenu     = new ToolStripMenuItem();
            ToolStripMenuItem   itemViewRdtMenuON   = new ToolStripMenuItem();
            ToolStripMenuItem   itemViewRdtMenuOFF  = new ToolStripMenuItem();
            ToolStripSeparator  itemViewSeparator3  = new ToolStripSeparator();
            ToolStripMenuItem   itemViewRdtUpdate   = new ToolStripMenuItem();
            ToolStripSeparator  itemViewSeparator4  = new ToolStripSeparator();
            ToolStripMenuItem   itemViewRdtCapture  = new ToolStripMenuItem();
            ToolStripSeparator  itemViewSeparator5  = new ToolStripSeparator();
            ToolStripMenuItem   itemViewProperty    = new ToolStripMenuItem();
			

            // ログ表示サブメニュー生成・設定
			if (Program.GetDefs().IsLoggingTitleChange())
			{
				// Which log title is shown depends on the IsLoggingTitleChange flag. The Tag and
				// the click handler are the same either way.
				itemViewLog.Text = Properties.Resources.MENU_VIEW_LOG_WI;
			}
			else
			{
				itemViewLog.Text = Properties.Resources.MENU_VIEW_LOG;
			}
            // strIP in the Tag is how createLogView_Click, like the other action items here, can
            // tell which controller was chosen.
            itemViewLog.Tag = strIP;
            itemViewLog.Click += new System.EventHandler(this.createLogView_Click);

            // RDT 表示サブメニュー生成・設定
            itemViewRdt.Text = Properties.Resources.MENU_VIEW_RDT;
            itemViewRdt.Tag = strIP;
            itemViewRdt.Click += new System.EventHandler(this.createRDT_MenuClick);

            // 現在のＲＤＴの更新方式を取得する
            ControllerModel contModel = ControllerManager.getInstance().getControllerInstanceAddress(strIP);
            if (contModel != null)
            {
                // getSerialUpdateInfo values 0, 1 and 2 check the first, second or third mode
                // item. Any other value leaves all three unchecked.
                int intRDTMethod = contModel.getRdt().getSerialUpdateInfo();
                switch (intRDTMethod)
                {
                    case 0:
                        itemViewRdtMenu.Checked = true;
                        break;
                    case 1:
                        itemViewRdtMenuON.Checked = true;
                        break;
                    case 2:
                        itemViewRdtMenuOFF.Checked = true;
                        break;
                }
            }
            else
            {
                // When no controller is registered under strIP, the first mode item is checked by
                // default.
                itemViewRdtMenu.Checked = true;
            }

            // RDT 更新方式「定周期(ON)」サブメニュー生成・設定
            itemViewRdtMenu.Text = Properties.Resources.MENU_VIEW_ASYNCHRONOUS;
            // Unlike the action items, the three mode items hold a mode setting value in Tag
            // instead of strIP. This lets the one shared handler tell the modes apart by Tag.
            itemViewRdtMenu.Tag = Properties.Settings.Default.RDT_INTERVAL_UPDATE_ON;
            itemViewRdtMenu.Click += new System.EventHandler(this.eventMenuViewRDTMenu_Click);

            // RDT 更新方式「同期(ON)」サブメニュー生成・設定
            itemViewRdtMenuON.Text = Properties.Resources.MENU_VIEW_SYNCHRONIZATION;
            itemViewRdtMenuON.Tag = Properties.Settings.Default.RDT_ON;
            itemViewRdtMenuON.Click += new System.EventHandler(this.eventMenuViewRDTMenu_Click);

            // RDT 更新方式「手動」サブメニュー生成・設定
            itemViewRdtMenuOFF.Text = Properties.Resources.MENU_VIEW_MANUAL;
            itemViewRdtMenuOFF.Tag = Properties.Settings.Default.RDT_OFF;
            itemViewRdtMenuOFF.Click += new System.EventHandler(this.eventMenuViewRDTMenu_Click);

            // 表示 更新日時サブメニュー生成・設定
            itemViewRdtUpdate.Text = Properties.Resources.MENU_VIEW_UPDATE;
            itemViewRdtUpdate.Tag = strIP;
            itemViewRdtUpdate.Click += new System.EventHandler(this.eventMenuViewUpdate_Click);

            // キャプチャサブメニュー生成・設定
            itemViewRdtCapture.Text = Properties.Resources.MENU_VIEW_CAPTURE;
            itemViewRdtCapture.Tag = strIP;
            itemViewRdtCapture.Click += new System.EventHandler(this.eventMenuViewCapture_Click);

            // プロパティサブメニュー生成・設定
            itemViewProperty.Text = Properties.Resources.MENU_VIEW_PROP;
            itemViewProperty.Tag = strIP;
            itemViewProperty.Click += new System.EventHandler(this.createProperty_Click);

            // The order of this array is the order in which the items are shown in the submenu.
            ToolStripItem[] itemList = new ToolStripItem[] { itemViewLog, itemViewSeparator1, itemViewRdt, itemViewSeparator2, itemViewRdtMenu, itemViewRdtMenuON, itemViewRdtMenuOFF, itemViewSeparator3, itemViewRdtUpdate, itemViewSeparator4, itemViewRdtCapture,itemViewSeparator5, itemViewProperty};
            
            // 各サブメニューのフォントとサイズを設定する
            string fontName = "";
            // Korean uses 11F here but 10F on the parent controller item. Japanese and the default
            // font stay at 9F.
            float fontSize = 9F;
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                fontName = "ＭＳ ゴシック";
            }
            else if (CultureInfo.CurrentUICulture.Name == "ko-KR")
            {
                fontName = "BatangChe";
                fontSize = 11F;
            }
            else
            {
                fontName = VisionRemocon.Properties.Settings.Default.LOGGINGNODE_FONT_EN;
            }
            for (int i = 0; i < itemList.Length; i++)
            {
                // Separators fail this type test, so only menu items get a font. A new Font object
                // is made for each item.
                if (itemList[i] is ToolStripMenuItem)
                {
                    ToolStripItem item = itemList[i];
                    item.Font = new System.Drawing.Font(fontName, fontSize);
                }
            }

            return itemList;
        }

        /// <summary>
        ///     "ウィンドウ" メニューにコントローラモデルを追加する
        /// </summary>
        private void setControllerToMenuWindow(List<ControllerModel> contModelList)
        {
            try
            {
                // 現在のウィンドウメニューを一旦削除する
                while (menuItemWindow.DropDownItems.Count > 2)
                {
                    // The first two fixed entries are kept and everything after them is rebuilt on
                    // every call, so repeated calls do not pile up entries.
                    menuItemWindow.DropDownItems.RemoveAt(2);
                }

                // 現在オープンされている Form が無い場合は返す
                if (MdiChildren == null || MdiChildren.Length <= 0)
                {
                    // Both early returns come after the clearing loop, so the menu is left with
                    // only its fixed entries when there is no child window or no controller.
                    return;
                }
                if(contModelList == null || contModelList.Count <= 0)
                {
                    return;
                }

                // セパレータを生成
                ToolStripSeparator ddItemSep = new ToolStripSeparator();
                ToolStripSeparator ddItemSep2 = new ToolStripSeparator();

                //　オープンしているログが１つでも存在する場合は、
                //ウィンドウメニューの末尾にウィンドウ一覧のセパレータを追加する
                int intConNo = 1;
                // This first pass only decides whether a log window exists. The break means the
                // separator is added at most once.
                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    Form form = MdiChildren.GetValue(i) as Form;
                    if (form is LoggingViewForm)
                    {
                        this.menuItemWindow.DropDownItems.Add(ddItemSep);
                        break;
                    }
                }

                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    Form form = MdiChildren.GetValue(i) as Form;
                    if (form is LoggingViewForm)
                    {
                        LoggingViewForm loggingView = (LoggingViewForm)form;
                        // コントローラリスト番号の取得
                        int intMenuViewNo = getControllerListNo(((string[])loggingView.Tag)[0]);
                        if (intMenuViewNo >= 0)
                        {
                            // コントローラ名称・コントローラIPの取得
                            ControllerModel contModel = contModelList[intMenuViewNo];
                            string strWindowContName = "";
                            if (contModel.getControllerName() != null && contModel.getControllerName() != "") {
                                strWindowContName = contModel.getControllerName();
                                strWindowContName = strWindowContName.Replace("&", "&&");
                                strWindowContName = "(" + strWindowContName + ")";
                            }

                            // ログ表示画面サブメニュー生成・設定
							string tmp = Program.GetDefs().IsLoggingTitleChange() ? Properties.Resources.WINDOW_TITLE_LOG_WI : Properties.Resources.MENU_WINDOW_LOG;
                            // Example: number 1, a controller named "X" and the logging-title flag
                            // off give "&1 <MENU_WINDOW_LOG text>: <formatted address>(X)".
                            string subMenuText = String.Format("&{0} {1}: {2}{3}", intConNo, tmp, getPutToghterIPAdressFigure(contModel.getAddressName()), strWindowContName);
                            ToolStripMenuItem m = new ToolStripMenuItem(subMenuText);

                            // フォントを MS ゴシックに設定
                            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                                m.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
                            else
                                m.Font = new System.Drawing.Font(VisionRemocon.Properties.Settings.Default.LOGGINGNODE_FONT_EN, 9F);
 
                            // サブメニューに付加するタグ情報を生成・登録
                            MainScreenForm.ConnectInfo connectInfo = new MainScreenForm.ConnectInfo();
                            // The window's Tag is stored as the IP for matching in
                            // ddItemWindowLog_Click, which compares it against the address held in
                            // each log window's Tag.
                            connectInfo.IPAddress = ((string[])loggingView.Tag)[0];
                            // isLog true makes the click handler search only LoggingViewForm
                            // children.
                            connectInfo.isLog = true;
                            m.Tag = connectInfo;

                            this.menuItemWindow.DropDownItems.Add(m);
                            m.Click += new System.EventHandler(this.ddItemWindowLog_Click);
                            intConNo++;
                        }
                    }
                }

                // オープンしているRDTが１つでも存在する場合は、ウィンドウメニューの末尾にウィンドウ一覧のセパレータを追加する
                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    Form form = MdiChildren.GetValue(i) as Form;
                    if (form is RDTViewForm)
                    {
                        // The RDT separator is added once, after all log entries, and only when at
                        // least one RDT window is open.
                        this.menuItemWindow.DropDownItems.Add(ddItemSep2);
                        break;
                    }
                }

                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    Form form = MdiChildren.GetValue(i) as Form;
                    if (form is RDTViewForm)
                    {
                        RDTViewForm rdtView = (RDTViewForm)form;
                        
                        // コントローラリスト番号の取得
                        int intMenuViewNo = getControllerListNo(rdtView.Tag.ToString());
                        if (intMenuViewNo >= 0)
                        {
                            // コントローラ名称・コントローラIPの取得
                            ControllerModel contModel = contModelList[intMenuViewNo];
                            // This text has the same shape as the log entries, but it is built by
                            // concatenation and the escaped name is appended only when it is
                            // non-empty.
                            string strWindowContName = "&" + intConNo + " " + Properties.Resources.MENU_WINDOW_RDT + ": " + getPutToghterIPAdressFigure(contModel.getAddressName());
                            if (contModel.getControllerName() != null && contModel.getControllerName() != "") {
                                string strViewContName = contModel.getControllerName();
                                strViewContName = strViewContName.Replace("&", "&&");
                                strWindowContName = strWindowContName + "(" + strViewContName + ")";
                            }

                            // ＲＤＴ画面サブメニュー生成・設定
                            ToolStripMenuItem m = new ToolStripMenuItem(strWindowContName);

                            // フォントを MS ゴシックに設定
                            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                                m.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
                            else
                                m.Font = new System.Drawing.Font(VisionRemocon.Properties.Settings.Default.LOGGINGNODE_FONT_EN, 9F);
 
                            // サブメニューに付加するタグ情報を生成・登録
                            MainScreenForm.ConnectInfo connectInfo = new MainScreenForm.ConnectInfo();
                            // Here the address comes from the controller model, while log entries
                            // take it from the window's Tag. The click handler compares it against
                            // the window's Tag in both cases.
                            connectInfo.IPAddress = contModel.getAddressName();
                            connectInfo.isLog = false;
                            m.Tag = connectInfo;

                            this.menuItemWindow.DropDownItems.Add(m);
                            // Log and RDT entries share one handler, and ConnectInfo.isLog selects
                            // which form type is searched.
                            m.Click += new System.EventHandler(this.ddItemWindowLog_Click);
                            intConNo++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                System.Console.WriteLine("MainScreenForm : setControllerToMenuWindow : " + e.Message);
            }
        }

        private void ddItemWindowLog_Click(object sender, EventArgs e)
        {
            try
            {
                // 現在オープンされている Form が無い場合は返す
                if (MdiChildren == null || MdiChildren.Length <= 0)
                {
                    // With no MDI children there is nothing to activate.
                    return;
                }
                if (sender is ToolStripMenuItem)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)sender;
                    ConnectInfo connectInfo = item.Tag as ConnectInfo;
                    string strIP = connectInfo.IPAddress;

                    // Forms of the other kind are skipped. The first form whose address matches is
                    // activated and the loop stops, so if two windows share an address only the
                    // first is brought forward.
                    foreach (Form form in MdiChildren)
                    {
                        if (connectInfo.isLog)
                        {
                            if (!(form is LoggingViewForm))
                            {
                                continue;
                            }
                        }else{
                            if (!(form is RDTViewForm))
                            {
                                continue;
                            }
                        }
                        // This mirrors how the menu was built: log windows store a string array
                        // with the address first, and RDT windows are read with ToString.
                        string loggingViewFormTag = (form.Tag is string[]) ? ((string[])form.Tag)[0] : form.Tag.ToString();

                        if (loggingViewFormTag == strIP)
                        {
                            form.Activate();
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                System.Console.WriteLine("MainScreenForm : ddItemWindowLog_Click : " + ex.Message);
            }
        }

        private List<ControllerModel> getControllerModelList()
        {
            // A new, empty list is built and returned, and nothing is added to it.
            List<ControllerModel> contModelList = new List<ControllerModel>();

            return contModelList;
        }

        private void destroyAllInstance()
        {
            try
            {
                // These steps only set the fields to null; none of the objects gets a disconnect
                // or Dispose call here.
                if (_vrSettingFile != null)
                {
                    _vrSettingFile = null;
                }
                if (_controllerManager != null)
                {
                    _controllerManager = null;
                }
                if (_remoteFileOperate != null)
                {
                    _remoteFileOperate = null;
                }
                if (systemView != null)
                {
                    systemView = null;
                }
                if (_screenShowChangeView != null)
                {
                    _screenShowChangeView = null;
                }
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                System.Console.WriteLine("MainScreenForm : destroyAllInstance : " + e.Message);
            }
        }

        private void ddItemFileNew_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is shown during the reset, and the finally block restores it
                // even if an exception escapes.
                this.Cursor = Cursors.WaitCursor;
                newCreateScreen();
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : ddItemFileNew_Click : " + ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void newCreateScreen()
        {
            try
            {
                Logger.writeLogOperate("メニュー - ファイル - 新規作成クリック");

                // The default of No means a clean settings file skips the prompt and goes on
                // without saving. Yes goes on only if save succeeds, Cancel stops, and No discards
                // the unsaved changes.
                DialogResult msgresult = DialogResult.No;
                if (_vrSettingFile.getIsDirty())
                {
                    msgresult = MessageOutputCommon.MessageOut("MSG_MAIN_101", "W2");
                }

                if (msgresult == DialogResult.Yes)
                {
                    // 設定ファイルに値をセット
                    if (!save())
                    {
                        return;
                    }
                }
                else if (msgresult == DialogResult.Cancel)
                {
                    return;
                }

                if (_controllerManager != null)
                {
                    _controllerManager.disconnectService();
                }

                _controllerManager.disconnectService();

                // The order matters: controllers are removed and windows closed before newProc
                // resets the settings, and only then is the View menu rebuilt.
                removeAllController();
                closeAllMDIWindow();
                _vrSettingFile.newProc();
                // After removeAllController the list is normally empty, so setControllerToMenuView
                // takes its empty-list path and strips every controller entry from the View menu.
                setControllerToMenuView(_controllerManager.getControllerList());

                changeEnabled();
                setMainTitle();
                setMainForm();
                AddControllerFormModel.getInstance().clearInstance();

                KeyInfoModel.getInstance().clearKeyInfoModel();

                initializeToolBarIcon();
                
                // The system view is shown, checked and resized to its default size, whatever
                // state it was in before.
                this.ddItemViewSys.Checked = true;
                this.systemView.Visible = true;
                this.splitterSystemView.Visible = true;

                System.Drawing.Size displaySize = new System.Drawing.Size(
                    VisionRemocon.Properties.Settings.Default.DEFAULT_SYSTEMVIEW_SIZE_W,
                    VisionRemocon.Properties.Settings.Default.DEFAULT_SYSTEMVIEW_SIZE_H );
                this.systemView.Size = displaySize;

		        // Index 1 is selected first, then the text is overwritten with the default RDT
		        // screen size with a percent sign added by AppendPercent.
		        this.cmbBoxMagnification.SelectedIndex = 1;

                string strScreenSize = VisionRemocon.Properties.Settings.Default.DEFAULT_RDT_SCREENSIZE.ToString();
		        this.cmbBoxMagnification.Text = AppendPercent( strScreenSize );

                // コンソール入力不可設定：初期値（不許可）
                setMenuItemConsoleLockedState(true);

                // モニタリング再開
                this._controllerManager.setStop(false);

                // 設定ファイル更新フラグをセット
                VRSettingFile.getInstance().setIsDirty(false);
                // The NEWPROC status makes a later save go to saveAs even when nothing is dirty.
                // Clearing the file name also means there is no file to overwrite.
                VRSettingFile.getInstance().setBootStatus(Properties.Settings.Default.BOOT_STATUS_NEWPROC);
                VRSettingFile.getInstance().setVrFileName("");

                this._vrSettingFile.setIsDirty(false);

                clearStartUpOrderAll();

                // The saved layout number is reset and the window is centred, so the new
                // configuration starts from the same view as a fresh start.
                this._intBeforeViewLayoutNo = 0;
                CenterToScreen();

            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                System.Console.WriteLine("MainScreenForm : newCreateScreen : " + e.Message);
            }
        }

        /// <summary>
        /// Returns false when the user cancels, declines the read-only change or a write fails.
        /// Returns true when nothing is dirty, when the user answers No, or when the save succeeds.
        /// </summary>
        private bool openSaveConfirmDialog(string strMsg, bool isClosing)
        {
            DialogResult msgresult = DialogResult.No;

            if (_vrSettingFile.getIsDirty())
            {
                msgresult = MessageOutputCommon.MessageOut(strMsg, "W2");
            }

            if (msgresult == DialogResult.Cancel)
            {
                return false;
            }
            else if (msgresult == DialogResult.Yes)
            {
                // 読み取り専用チェックを行い、保存
                if (!openReadOnlyFileConfirm(_vrSettingFile.getVrFileName()))
                {
                    return false;
                }

                // Boot status 0 or 1 asks for a new file name through saveAs. Any other status
                // overwrites the current file after saving the form style and layout.
                if (_vrSettingFile.getBootStatus() == 0 || _vrSettingFile.getBootStatus() == 1)
                {
                    if (!saveAs())
                    {
                        return false;
                    }
                }
                else
                {
                    saveMainFormStyle();
                    saveViewLayout();
                    if (!_vrSettingFile.writerXML())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

      protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The File menu's enabled state is refreshed before each command key, so the New and
            // Open items are current when their shortcuts are handled. Both branches then defer to
            // the base class.
            updateMenuItemFileEnable();

            if (systemView.Focused || cmbBoxMagnification.Focused)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void MainScreenForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void MainScreenForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // When the system view or the magnification combo box has focus, the key-up is
                // left to that control.
                if (systemView.Focused || cmbBoxMagnification.Focused)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                System.Console.WriteLine("MainScreenForm : MainScreenForm_KeyUp : " + ex.Message);
            }
        }

        /// <summary>
        /// This overload always asks for a file name through the save dialog, even when one is
        /// already set. Closing the dialog without OK, declining the read-only change, a failed
        /// write or any exception returns false.
        /// </summary>
        private bool openSaveConfirmDialog(string strMsg)
        {
            try
            {
                DialogResult msgresult = DialogResult.No;
                if (_vrSettingFile.getIsDirty())
                {
                    msgresult = MessageOutputCommon.MessageOut(strMsg, "W2");
                }

                if (msgresult == DialogResult.Cancel)
                {
                    return false;
                }
                else if (msgresult == DialogResult.Yes)
                {
                    saveFileDialog.Filter = Program.GetDefs().GetSettingFileFilter();
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        String strFileName = saveFileDialog.FileName;
                        String strExt = Program.GetDefs().GetSettingFileExtention();
                        // The extension from the definitions is appended only when the chosen name
                        // lacks it. Example: "config" becomes "config" plus that extension.
                        if (!strFileName.EndsWith(strExt))
                        {
                            strFileName += strExt;
                        }

                        // 読み取り専用チェックを行い、保存
                        if (!openReadOnlyFileConfirm(strFileName))
                        {
                            return false;
                        }

                        saveViewLayout();
                        // The name is set before writing, so writerXML writes to the newly chosen
                        // file.
                        _vrSettingFile.setVrFileName(strFileName);
                        if (!_vrSettingFile.writerXML())
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;

            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                System.Console.WriteLine("MainScreenForm : openSaveConfirmDialog : " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 指定されたファイル名が読み取り専用の場合、対象ファイルの属性を変更する
        /// </summary>
        /// <param name="strFileName">読み取り専用チェックをするファイル名</param>
        /// <returns>判定結果(true=ファイルの読み取り専用を解除した、または矛盾がなかった false=ファイルの読み取り専用解除をキャンセルを選択した）</returns>
        private bool openReadOnlyFileConfirm(string strFileName)
        {
            try
            {
                // A file that does not exist yet counts as writable, so saving to a new path goes
                // ahead.
                if (!File.Exists(strFileName))
                {
                    return true;
                }

                System.IO.FileAttributes attr = System.IO.File.GetAttributes(strFileName);
                bool isReadOnly = (attr & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly;

                if (isReadOnly)
                {
                    // The user is asked before the read-only attribute is removed, and answering
                    // No cancels the save.
                    if (MessageOutputCommon.MessageOutFormat("MSG_MAIN_104", "W3", new string[] { strFileName }) == DialogResult.No)
                    {
                        return false;
                    }

                    // Only the ReadOnly bit is cleared, and all other attributes stay as they
                    // were. Example: ReadOnly | Archive becomes Archive.
                    attr = attr & (~System.IO.FileAttributes.ReadOnly);
                    System.IO.File.SetAttributes(strFileName, attr);
                    return true;
                }
                return true;
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                System.Console.WriteLine("MainScreenForm : openReadOnlyFileConfirm : " + e.Message);
                // Any failure, such as being refused permission to change attributes, returns
                // false, so callers stop without writing.
                return false;
            }
        }

        private void menuItemFile_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // This runs each time the File menu opens, so New and Open reflect the current
                // logging state.
                updateMenuItemFileEnable();
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                System.Console.WriteLine("MainScreenForm : menuItemFile_DropDownOpening : " + ex.Message);
            }
        }

        private void updateMenuItemFileEnable()
        {
            // Both items are enabled first and then disabled if any controller is logging. This
            // blocks New and Open while logging runs.
            this.ddItemFileNew.Enabled = true;
            this.ddItemFileOpen.Enabled = true;
            if (isLoggingController())
            {
                this.ddItemFileNew.Enabled = false;
                this.ddItemFileOpen.Enabled = false;
            }
        }

        private void removeAllController()
        {
            try
            {
                while (_controllerManager.getControllerList().Count > 0)
                {
                    // Each call removes the first entry, and the loop ends once the manager's list
                    // is empty. The tree nodes are cleared afterwards.
                    _controllerManager.removeController(0);
                }
                systemView.Nodes.Clear();
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                System.Console.WriteLine("MainScreenForm : removeAllController : " + e.Message);
            }
        }

        private bool isLoggingController()
        {
            bool isLogging = false;
            try
            {
                foreach (ControllerModel contModel in _controllerManager.getControllerList())
                {
                    // A controller counts as logging when any of its result, image or history
                    // logging is in the STARTING state. The first such controller ends the search.
                    if (contModel.getLog().getResultLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING
                        || contModel.getLog().getImageLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING
                        || contModel.getLog().getHistoryLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING)
                    {
                        isLogging = true;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                System.Console.WriteLine("MainScreenForm : isLoggingController : " + e.Message);
            }
            // If an exception occurs, the value found so far is returned, so an error before any
            // match is reported as not logging.
            return isLogging;
        }

        private void ddItemFileOpen_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("メニュー - ファイル - 開くクリック");
                DialogResult msgresult = DialogResult.No;
                // The same dirty prompt as New. After a successful save the dirty flag is cleared
                // before the file dialog opens.
                if (_vrSettingFile.getIsDirty())
                {
                    msgresult = MessageOutputCommon.MessageOut("MSG_MAIN_101", "W2");
                }

                if (msgresult == DialogResult.Yes)
                {
                    // 設定ファイルに値をセット
                    if (!save())
                    {
                        return;
                    }
                    VRSettingFile.getInstance().setIsDirty(false);
                }
                else if (msgresult == DialogResult.Cancel)
                {
                    return;
                }
                openFileDialog.Filter = Program.GetDefs().GetSettingFileFilter();
                // Cancelling the open dialog leaves the current configuration, connections and
                // windows as they are.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (_controllerManager != null)
                    {
                        _controllerManager.disconnectService();
                    }
                    String strFileName = openFileDialog.FileName;
                    this.Cursor = Cursors.WaitCursor;
                    KeyInfoModel.getInstance().clearKeyInfoModel();

                    // A non-zero readXML result shows an error and stops. By then the service is
                    // disconnected and the key info cleared, but the windows are still open.
                    if(_vrSettingFile.readXML(strFileName) != 0)
                    {
                        MessageOutputCommon.MessageOut("MSG_MAIN_105", "W");
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    this.cmbBoxMagnification.SelectedIndex = 1;

                    string  strScreenSize = VisionRemocon.Properties.Settings.Default.DEFAULT_RDT_SCREENSIZE.ToString();
			        this.cmbBoxMagnification.Text = AppendPercent( strScreenSize );

                    AddControllerFormModel.getInstance().clearInstance();

                    // The old windows are closed and console input locked before any controller
                    // from the new file is set up.
                    _controllerManager.disconnectService();
                    closeAllMDIWindow();
                    
                    setMenuItemConsoleLockedState(true);
                    clearStartUpOrderAll();

					// ControllerManagerのコールバック関数をセット
					_controllerManager.settingCallBack();

                    // 前回起動時状態に応じた設定を復帰(改版(V0.2))
                    _vrSettingFile.autoProc();

					// 設定ファイル名をセット
                    _vrSettingFile.setVrFileName(strFileName);

                    // ブートステータスをVrファイルの有りに変更
                    _vrSettingFile.setBootStatus(Properties.Settings.Default.BOOT_STATUS_VRFILE);

                    // The steps below rebuild state from the loaded file: the toolbar, the View
                    // menu entries, the controllers, the title and the system view.
                    getAllInstance();
                    // ツールバーアイコン初期化
                    initializeToolBarIcon();

                    // The flag is set before clearAllControllerToMenuView and initialController
                    // run.
                    _isClickedFileOpen = true;

                    //すべて一致しているコントローラをView登録から削除する
                    clearAllControllerToMenuView();

                    initialController();

                    setMainTitle();

                    //システムビューの表示を初期値を更新し、本体アプリの起動状態が「Vファイル起動」なら、systemViewの表示状態をVrファイルから起動状態にする。
                    initializeShown();

                    // The dirty flag is cleared after everything is loaded, so setting up the new
                    // file does not count as an unsaved change.
                    this._intBeforeViewLayoutNo = 0;

                    // 設定ファイル更新フラグをセット
                    VRSettingFile.getInstance().setIsDirty(false);

                    // モニタリング再開
                    this._controllerManager.setStop(false);

                    // Monitoring restarts only after the new controllers are set up, and then the
                    // main form and the enabled states are refreshed.
                    setMainForm();
                    changeEnabled();
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                System.Console.WriteLine("MainScreenForm : ddItemFileOpen_Click : " + ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void closeAllMDIWindow()
        {
            try
            {
                if (MdiChildren == null || MdiChildren.Length <= 0)
                {
                    return;
                }
                // MdiChildren returns a new array on each read, so disposing the children while
                // looping over it does not disturb the loop.
                foreach (Form form in MdiChildren)
                {
                    form.Dispose();
                }
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                System.Console.WriteLine("MainScreenForm : closeAllMDIWindow : " + e.Message);
            }
        }

        private void ddItemFileSave_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("メニュー - ファイル - 上書き保存クリック");

                // The result of save is not checked here. A cancelled or failed save shows only
                // whatever messages save and saveAs produce.
                save();
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                System.Console.WriteLine("MainScreenForm : ddItemFileSave_Click : " + ex.Message);
            }
        }

        /// <summary>
        /// Returns true without writing when nothing changed and the configuration is not new. A
        /// declined read-only change returns false.
        /// </summary>
        private bool save()
        {
            if (!_vrSettingFile.getIsDirty() && _vrSettingFile.getBootStatus() != Properties.Settings.Default.BOOT_STATUS_NEWPROC)
            {
                return true;
            }
            // ファイル名が未設定、または新規・パラメータエラー時は名前を付けて保存
            if (_vrSettingFile.getVrFileName() == "" || _vrSettingFile.getBootStatus() == Properties.Settings.Default.BOOT_STATUS_NEWPROC || _vrSettingFile.getBootStatus() == Properties.Settings.Default.BOOT_STATUS_PRAMATER_ERR)
            {
                // A missing file name, a new configuration or a parameter-error status always goes
                // through the dialog instead of overwriting.
                return saveAs();
            }

            // 読み取り専用チェックを行い、保存
            if (!openReadOnlyFileConfirm(_vrSettingFile.getVrFileName()))
            {
                return false;
            }
            // The form style and layout are gathered into the settings before writerXML, or the
            // written file would miss them.
            saveMainFormStyle();
            saveViewLayout();
            return _vrSettingFile.writerXML();
        }

        private void ddItemFileSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("メニュー - ファイル - 名前を付けて保存クリック");

                saveAs();
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                System.Console.WriteLine("MainScreenForm : ddItemFileSaveAs_Click : " + ex.Message);
            }
        }

        /// <summary>
        /// 名前を付けて保存を呼び出し、取得したファイル名にvrファイルをコピーする
        /// </summary>
        /// <returns>処理結果(true=成功 false=失敗）</returns>
        private bool saveAs()
        {
            // The loop exists only to reopen the dialog after a PathTooLongException. Every other
            // path returns.
            for(;;)
            {
                try
                {
                    String strPrevFileName = "";

                    saveFileDialog.Filter = Program.GetDefs().GetSettingFileFilter();
                    // Boot status 0 or 1 opens the dialog in the user's documents folder.
                    // Otherwise the current file name is prefilled and kept so a failed write can
                    // restore it.
                    if (_vrSettingFile.getBootStatus() == 0 || _vrSettingFile.getBootStatus() == 1)
                    {
                        saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }
                    else
                    {
                        strPrevFileName = _vrSettingFile.getVrFileName();
                        saveFileDialog.FileName = _vrSettingFile.getVrFileName();
                    }

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        String strFileName = saveFileDialog.FileName;
                        String strExt      = Program.GetDefs().GetSettingFileExtention();
                        if (!strFileName.EndsWith(strExt))
                        {
                            strFileName += strExt;
                        }

                        // 読み取り専用チェックを行い、保存
                        if (!openReadOnlyFileConfirm(strFileName))
                        {
                            return false;
                        }
                        
                        saveMainFormStyle();
                        saveViewLayout();
                        // The name is set before writing so writerXML targets it. On failure the
                        // previous name is put back, which is an empty string on the 0 or 1 path.
                        _vrSettingFile.setVrFileName(strFileName);

                        // ファイル書き込みに失敗した場合は、vrファイル名を復旧し、処理終了
                        if (!_vrSettingFile.writerXML())
                        {
                            _vrSettingFile.setVrFileName(strPrevFileName);
                            return false;
                        }
                        // writeRegistory runs only after the file was written successfully.
                        _vrSettingFile.writeRegistory();
                    }
                    else
                    {
                        return false;
                    }

                    // With the VRFILE status, a later save overwrites this file without showing
                    // the dialog.
                    _vrSettingFile.setBootStatus(Properties.Settings.Default.BOOT_STATUS_VRFILE);
                    setMainTitle();

                    return true;
                }
                catch (PathTooLongException)
                {
                    // The status is set to VRFILE so the next pass prefills the dialog with the
                    // current file name. The error message is shown and the dialog opens again.
                    _vrSettingFile.setBootStatus(Properties.Settings.Default.BOOT_STATUS_VRFILE);
                    MessageOutputCommon.MessageOut("MSG_MAIN_114", "E");
                    continue;
                }
                catch (Exception e)
                {
                    ExceptionLogWrite(e);
                    System.Console.WriteLine("MainScreenForm : saveAs : " + e.Message);
                    return false;
                }
            }
        }

        private void ddItemFileExit_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.writeLogOperate("メニュー - ファイル - 終了クリック");
                
                // Exit only calls Close, so it goes through the same form-closing events as the
                // window's close button.
                this.Close();
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                System.Console.WriteLine("MainScreenForm : ddItemFileExit_Click : " + ex.Message);
            }
        }
    }
}
