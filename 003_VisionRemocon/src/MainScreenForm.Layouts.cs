/*
 * Switches the main window's MDI area among five stored view layouts, numbered 0 to 4, each
 * holding RDT windows, logging windows and the docked system view. A layout button handler
 * disables the buttons and pauses the controller interval. It then either shows a ProgressForm or
 * calls setLayout, which marshals to the UI thread and runs setMDILayout. setMDILayout first has
 * saveViewLayout record the open children under _intBeforeViewLayoutNo, then has
 * setSystemViewLayout and setViewLayout rebuild the windows from the target slot in
 * _screenShowChangeView. Only after that does the handler move _intBeforeViewLayoutNo to the new
 * number, so each save lands on the layout being left. Most methods catch and log their own
 * exceptions, so a failure stops only that method and its caller carries on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VisionRemocon
{
    public partial class MainScreenForm : Form
    {
        #region RDT関連

        /// <summary>
        /// RDT表示中かどうか
        /// </summary>
        /// <returns>true:RDT表示中</returns>
        private bool isOpendRDT()
        {
            // Stays false when there are no MDI children or when the scan throws, so callers treat
            // an error as no RDT being open.
            bool result = false;
            try
            {
                // Stops at the first RDTViewForm, so the result is true when at least one RDT
                // child is open, however many there are.
                foreach (Form form in this.MdiChildren)
                {
                    if (form is RDTViewForm)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : isOpendRDT : " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// RDTのオートスクロールをキャンセルする
        /// </summary>
        private void cancelRDTAutoScroll()
        {
            // Unlike isOpendRDT this does not stop at the first match: AutoScroll is switched off
            // on every open RDTViewForm child.
            try
            {
                foreach (Form form in this.MdiChildren)
                {
                    if (form is RDTViewForm)
                    {
                        ((RDTViewForm)form).AutoScroll = false;
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : cancelRDTAutoScroll : " + e.Message);
            }
        }


        #endregion

        /// <summary>
        /// ファイルを開いたかどうか
        /// </summary>
        /// <returns></returns>
        public bool isClickedFileOpen()
        {
            // saveMDILayout and setMDILayout read this flag: while it or _isStartUp is true, the
            // open windows are not saved over the previous layout, and setMDILayout calls
            // addStartUpOrderInitialLayout instead.
            return _isClickedFileOpen;
        }

        /// <summary>
        /// 起動かどうか
        /// </summary>
        /// <returns></returns>
        public bool isStartUp()
        {
            // Read together with _isClickedFileOpen; either flag being true turns the save step of
            // a layout switch into the start-up registration path.
            return _isStartUp;
        }

        #region ビューレイアウトボタンクリックイベント

        /// <summary>
        /// ビューレイアウトボタンクリック時、実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layout1_Click(Object sender, EventArgs e)
        {

            try
            {
                // Lets pending window messages run before the switch starts, so earlier input is
                // handled before the buttons go grey.
                Application.DoEvents();
                // Disabling all five buttons first keeps a second click from starting another
                // switch while this one runs.
                disabledLayoutButton();
                // Clicking the layout that is already current does nothing. A return inside the
                // try still runs the finally block, so the buttons come back and the logging views
                // are registered again.
                if (_intBeforeViewLayoutNo == 0) return;
                // No switch while the controller manager reports a stop; the finally block still
                // re-enables the buttons.
                if (ControllerManager.getInstance().getStop()) return;
                // The interval is paused while windows are closed and reopened, and restarted
                // after the new layout number is stored.
                ControllerManager.getInstance().stopInterval();
                Logger.writeLogOrDebug(">>>>>>>>>>>>>> ビュー配置１ボタンクリック <<<<<<<<<<<<<<");
                

                // isShowProgressBar decides whether the switch goes through the modal
                // ProgressForm, which gets this form and the target number, or runs inline.
                if (isShowProgressBar(0))
                {
                    ProgressForm progForm = new ProgressForm(this, 0);
                    progForm.ShowDialog();
                }
                else
                {
                    // Without a progress dialog the switch runs directly on this thread through
                    // setLayout(int).
                    this.setLayout(0); 
                }
                // setLayout(int) raises the changed flag at its start; the handler lowers it here
                // once the switch has returned.
                setChangedLayout(false);
                // Updated only after the switch, because saveViewLayout inside it uses the old
                // value as the slot to save the outgoing windows into.
                _intBeforeViewLayoutNo = 0;
                ControllerManager.getInstance().restartInterval();

            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : layout1_Click : " + ex.Message);
            }
            finally
            {
                // The LogViewFormManager list is cleared and rebuilt from the MDI children, since
                // the switch may have closed some logging views and created others.
                LogViewFormManager.getInstance().removeAllLoggingViewForm();
                foreach (Form child in this.MdiChildren)
                {
                    if (child is LoggingViewForm)
                    {
                        LoggingViewForm view = (LoggingViewForm)child;
                        LogViewFormManager.getInstance().addLoggingViewForm(view);
                    }
                }
                // Runs on every exit path, including the two early returns and after a caught
                // exception.
                enabledLayoutButton();
            }
        }

        /// <summary>
        /// ビューレイアウトボタンクリック時、実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layout2_Click(Object sender, EventArgs e)
        {

            // Same sequence as layout1_Click, for layout number 1.
            try
            {
                Application.DoEvents();
                disabledLayoutButton();
                // Already on layout number 1: nothing is switched, and the finally block restores
                // the buttons.
                if (_intBeforeViewLayoutNo == 1) return;
                if (ControllerManager.getInstance().getStop()) return;
                ControllerManager.getInstance().stopInterval();
                Logger.writeLogOrDebug(">>>>>>>>>>>>> ビュー配置２ボタンクリック <<<<<<<<<<<<<");
                

                // Progress dialog or direct switch, chosen by isShowProgressBar for target 1.
                if (isShowProgressBar(1))
                {
                    ProgressForm progForm = new ProgressForm(this, 1);
                    progForm.ShowDialog();
                }else
                {
                    this.setLayout(1); 
                }
                setChangedLayout(false);
                // Set after the switch so that saving during it went to the previous slot.
                _intBeforeViewLayoutNo = 1;
                ControllerManager.getInstance().restartInterval();

            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : layout2_Click : " + ex.Message);
            }
            finally
            {
                // Re-registers every open LoggingViewForm with the manager after the change.
                LogViewFormManager.getInstance().removeAllLoggingViewForm();
                foreach (Form child in this.MdiChildren)
                {
                    if (child is LoggingViewForm)
                    {
                        LoggingViewForm view = (LoggingViewForm)child;
                        LogViewFormManager.getInstance().addLoggingViewForm(view);
                    }
                }
                enabledLayoutButton();
            }
        }

        /// <summary>
        /// ビューレイアウトボタンクリック時、実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layout3_Click(Object sender, EventArgs e)
        {
            // Same sequence as layout1_Click, for layout number 2.
            try
            {
                Application.DoEvents();
                disabledLayoutButton();
                // No action when layout number 2 is already the current one.
                if (_intBeforeViewLayoutNo == 2) return;
                if (ControllerManager.getInstance().getStop()) return;
                ControllerManager.getInstance().stopInterval();
                Logger.writeLogOrDebug(">>>>>>>>>>>>>>> ビュー配置３ボタンクリック <<<<<<<<<<<<<<<<");
                

                // isShowProgressBar compares target 2 against the current slot to choose the path.
                if (isShowProgressBar(2))
                {
                    ProgressForm progForm = new ProgressForm(this, 2);
                    progForm.ShowDialog();
                }
                else
                {
                    this.setLayout(2); 
                }
                setChangedLayout(false);
                // The layout being left was saved under the old number before this assignment.
                _intBeforeViewLayoutNo = 2;
                ControllerManager.getInstance().restartInterval();

            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : layout3_Click : " + ex.Message);
            }
            finally
            {
                // Registration rebuilt from the children that exist after the switch.
                LogViewFormManager.getInstance().removeAllLoggingViewForm();
                foreach (Form child in this.MdiChildren)
                {
                    if (child is LoggingViewForm)
                    {
                        LoggingViewForm view = (LoggingViewForm)child;
                        LogViewFormManager.getInstance().addLoggingViewForm(view);
                    }
                }
                enabledLayoutButton();
            }
        }

        /// <summary>
        /// ビューレイアウトボタンクリック時、実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layout4_Click(Object sender, EventArgs e)
        {
            // Same sequence as layout1_Click, for layout number 3.
            try
            {
                Application.DoEvents();
                disabledLayoutButton();
                // No action when layout number 3 is already the current one.
                if (_intBeforeViewLayoutNo == 3) return;
                if (ControllerManager.getInstance().getStop()) return;
                ControllerManager.getInstance().stopInterval();
                Logger.writeLogOrDebug(">>>>>>>>>>>>>> ビュー配置４ボタンクリック <<<<<<<<<<<<<<<");
                

                // Progress dialog or direct switch for target 3.
                if (isShowProgressBar(3))
                {
                    ProgressForm progForm = new ProgressForm(this, 3);
                    progForm.ShowDialog();
                }else
                {
                    this.setLayout(3);
                }
                setChangedLayout(false);
                // Current layout becomes 3 only once the switch has finished.
                _intBeforeViewLayoutNo = 3;
                ControllerManager.getInstance().restartInterval();

            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : layout4_Click : " + ex.Message);
            }
            finally
            {
                // Registration rebuilt from the open logging views.
                LogViewFormManager.getInstance().removeAllLoggingViewForm();
                foreach (Form child in this.MdiChildren)
                {
                    if (child is LoggingViewForm)
                    {
                        LoggingViewForm view = (LoggingViewForm)child;
                        LogViewFormManager.getInstance().addLoggingViewForm(view);
                    }
                }
                enabledLayoutButton();
            }
        }

        /// <summary>
        /// ビューレイアウトボタンクリック時、実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layout5_Click(Object sender, EventArgs e)
        {
            // Same sequence as layout1_Click, for layout number 4, the last of the five slots.
            try
            {
                Application.DoEvents();
                disabledLayoutButton();
                // No action when layout number 4 is already the current one.
                if (_intBeforeViewLayoutNo == 4) return;
                if (ControllerManager.getInstance().getStop()) return;
                ControllerManager.getInstance().stopInterval();
                Logger.writeLogOrDebug(">>>>>>>>>>>>> ビュー配置５ボタンクリック <<<<<<<<<<<<<");
                

                // Progress dialog or direct switch for target 4.
                if (isShowProgressBar(4))
                {
                    ProgressForm progForm = new ProgressForm(this, 4);
                    progForm.ShowDialog();
                }
                else
                {
                    this.setLayout(4);
                }
                setChangedLayout(false);
                // Current layout becomes 4 only once the switch has finished.
                _intBeforeViewLayoutNo = 4;
                ControllerManager.getInstance().restartInterval();

            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : layout5_Click : " + ex.Message);
            }
            finally
            {
                // Registration rebuilt from the open logging views.
                LogViewFormManager.getInstance().removeAllLoggingViewForm();
                foreach (Form child in this.MdiChildren)
                {
                    if (child is LoggingViewForm)
                    {
                        LoggingViewForm view = (LoggingViewForm)child;
                        LogViewFormManager.getInstance().addLoggingViewForm(view);
                    }
                }
                enabledLayoutButton();
            }
        }
        #endregion

        /// <summary>
        /// ビューレイアウトセッター
        /// </summary>
        /// <param name="intLayoutNo">セットしたいビューレイアウトナンバー</param>
        public void setLayout(int intLayoutNo)
        {
            try
            {
                // Serialises callers so that the number stored at the next lines cannot be
                // replaced by another call before the UI-thread setLayout reads it back.
                lock (this)
                {
                    // Marks a switch as in progress; the click handlers clear the flag afterwards.
                    setChangedLayout(true);
                    // The parameterless setLayout reads this stored number back through
                    // getPresentViewLayoutNo. Invoke then runs it synchronously on the UI thread,
                    // so the lock is held until the whole layout has been applied.
                    setPresentViewLayoutNo(intLayoutNo); // ビューレイアウトナンバーのセット


                    // 表示するビューレイアウトナンバーのビュー配置を制御
                    this.Invoke(new MethodInvoker(setLayout));

                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                Console.WriteLine("MainScreenForm : setLayout : " + ex.Message);
            }
        }



        /// <summary>
        /// 起動時のビュー配置の調整
        /// </summary>
        public void addStartUpOrderInitialLayout()
        {
            try
            {

                // One pass per layout slot 0 to 4, matching the five layout buttons.
                for (int i = 0; i < 5; i++)
                {
                    // Slots with no stored ViewPositionManager are skipped.
                    ViewPositionManager viewManager = _screenShowChangeView.getViewPosition(i);
                    if (viewManager != null)
                    {
                        viewManager.getListViewPositionModel();

                        // View type 1 is the code setViewLayout opens as an RDTViewForm. Each such
                        // entry's address goes to the addStartUpOrder method for its slot, always
                        // with false as the second argument.
                        foreach (ViewPositionModel viewModel in viewManager.getListViewPositionModel())
                        {
                            //LL画面であれば
                            if (viewModel.getViewType() == 1)
                            {
                                // The slot index i alone picks which of the five addStartUpOrder
                                // methods receives the entry, so each slot calls only its own
                                // method.
                                if (i == 0) addStartUpOrder1(viewModel.getIPorUSB(), false); //ビュー配置１であれば
                                if (i == 1) addStartUpOrder2(viewModel.getIPorUSB(), false); //ビュー配置2であれば
                                if (i == 2) addStartUpOrder3(viewModel.getIPorUSB(), false); //ビュー配置3であれば
                                if (i == 3) addStartUpOrder4(viewModel.getIPorUSB(), false); //ビュー配置4であれば
                                if (i == 4) addStartUpOrder5(viewModel.getIPorUSB(), false); //ビュー配置5であれば
                            }
                        }
                    }
                }
            }
                catch (Exception e)
            {
                 ExceptionLogWrite(e);
                 Console.WriteLine("MainScreenForm : addStartUpOrderInitialLayout : " + e.Message);
            }
        }



        /// <summary>
        /// レイアウトボタンのEnable化
        /// </summary>
        public void enabledLayoutButton()
        {
            try
            {
                // Re-enables all five layout buttons; the click handlers call this from their
                // finally blocks.
                this.toolBarBtnLayout1.Enabled = true;
                this.toolBarBtnLayout2.Enabled = true;
                this.toolBarBtnLayout3.Enabled = true;
                this.toolBarBtnLayout4.Enabled = true;
                this.toolBarBtnLayout5.Enabled = true;
                    
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : enabledLayoutButton : " + e.Message);
            }
        }

        /// <summary>
        /// レイアウトボタンのDisable化
        /// </summary>
        public void disabledLayoutButton()
        {
            try
            {
                // Greys out all five buttons so that no further layout switch can be started while
                // one is in progress.
                this.toolBarBtnLayout1.Enabled = false;
                this.toolBarBtnLayout2.Enabled = false;
                this.toolBarBtnLayout3.Enabled = false;
                this.toolBarBtnLayout4.Enabled = false;
                this.toolBarBtnLayout5.Enabled = false;
                // Pumps messages so that the disabled buttons are repainted before the long switch
                // work blocks the UI thread.
                Application.DoEvents();
                    
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : disabledLayoutButton : " + e.Message);
            }
        }

        #region セッター

        /// <summary>
        /// ビューレイアウトセッター
        /// </summary>
        private void setLayout()
        {
            try
            {
                // The wait cursor covers menu updates, saving and reopening of the child windows;
                // it is reset only at the end of the try block.
                this.Cursor = Cursors.WaitCursor; // カーソルを待機状態に設定

                // The number stored by setLayout(int) is read back here. The menu check, toolbar
                // icon and MDI layout then all follow that one value, in that order.
                int intLayoutNo = this.getPresentViewLayoutNo();
              

                // ビューのメニューをチェック
                changeWindowLayoutCheck(intLayoutNo);

                // ツールバーおよび右クリックメニューのIconをどのボタンがON状態かを変更する
                changeToobarLayoutIcon(intLayoutNo);

                // MDIビューレイアウト変更
                setMDILayout(intLayoutNo);

                // カーソルを元に戻す
                this.Cursor = Cursors.Default;



            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : setLayout : " + e.Message);
            }
        }

        /// <summary>
        /// プログレスバーを表示するかどうかを返す
        /// true : 表示 false : 非表示
        /// </summary>
        /// <param name="intLayoutNo"></param>
        /// <returns></returns>
        private bool isShowProgressBar(int intLayoutNo)
        {
            try
            {
                // Any open child window means the dialog is shown, whatever the target slot holds.
                if (this.MdiChildren != null && this.MdiChildren.Length != 0) //子ビューが開いていれば表示する
                {
                    return true;
                }else{

                     // With no children open, the decision depends on what the target slot would
                     // open.
                     ViewPositionManager viewManager = _screenShowChangeView.getViewPosition(intLayoutNo); //配置変更後のviewManagerを取得

                     // No stored slot for the target means nothing to open, so the switch runs
                     // without the dialog.
                     if (viewManager == null) //配置変更後のviewManagerがなかったら
                     {
                         return false;

                     }else{
                        List<ViewPositionModel> viewModelList = viewManager.getListViewPositionModel();

                        // Special case: the target holds exactly one entry, and it has view type
                        // 0. Whether to show the dialog then depends on whether that entry differs
                        // from the current slot's type-0 entry.
                        if (viewModelList.Count == 1 && viewModelList[0].getViewType() == 0)
                        {
                            ViewPositionModel oldViewModel = null;
                            // The current slot is the one in _intBeforeViewLayoutNo. If it has no
                            // manager, the lookup below throws and the catch returns false.
                            ViewPositionManager oldViewManager = _screenShowChangeView.getViewPosition(this._intBeforeViewLayoutNo);
                            // When several type-0 entries exist, the last one in the list is the
                            // one kept for the comparison.
                            foreach (ViewPositionModel tempViewModel in oldViewManager.getListViewPositionModel())
                            {
                                if (tempViewModel.getViewType() == 0)
                                {
                                    oldViewModel = tempViewModel;
                                }
                            }
                            if (oldViewModel == null)
                            {
                                return false;
                            }else{
                                // Example: target entry 200 by 600 at (0, 0) with state 0, and the
                                // old entry the same, gives false and a direct switch. If only the
                                // width differs, for instance 250, the result is true.
                                if (viewModelList[0].getSizeHight() == oldViewModel.getSizeHight() &&
                                    viewModelList[0].getSizeWidth() == oldViewModel.getSizeWidth() &&
                                    viewModelList[0].getScreenMaxMin() == oldViewModel.getScreenMaxMin() &&
                                    viewModelList[0].getLocationX() == oldViewModel.getLocationX() &&
                                    viewModelList[0].getLocationY() == oldViewModel.getLocationY())
                                {
                                    return false;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                        }
                        // An empty target list gives false. This check comes after the Count test
                        // above, so a null list has already thrown there and been turned into
                        // false by the catch.
                        if (viewModelList == null || viewModelList.Count <= 0)  //配置変更後のビューの数が無い時
                        {
                            return false;
                       }
                    }
                }
                // Reached when the target slot has several entries, or a single one whose type is
                // not 0; the dialog is shown.
                return true;
            }
                catch (Exception e)
            {
                // Every exception in the checks above makes the switch run without the progress
                // dialog.
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : isShowProgressBar : " + e.Message);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 配置の保存とレイアウトの変更
        /// </summary>
        /// <returns></returns>
        public bool saveMDILayout()
        {
            try
            {
                // Without a controller list nothing is saved, and false is returned.
                List<ControllerModel> controllerModelList = _controllerManager.getControllerList();
                if (controllerModelList == null)
                {
                    return false; //どれを表示するのかが決定していない場合強制リターン
                }
                else
                {
                    ViewPositionManager viewManager = _screenShowChangeView.getViewPosition(this._intBeforeViewLayoutNo);
                    //起動時以外ならば前回の配置情報を保存する
                    if (_isStartUp == false && _isClickedFileOpen == false)
                    {
                        // Saving is skipped at start-up or after a file open, yet the method still
                        // returns true. False comes only from a missing controller list or an
                        // exception.
                        this.saveViewLayout(); //①
                    }
                        return true;
                    }
                
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : saveMDILayout : " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Applies layout intLayoutNo to the MDI area. It first saves or registers the current
        /// state, then moves the system view, then rebuilds the child windows.
        /// </summary>
        private void setMDILayout(int intLayoutNo)
        {
            try
            {
                // A null controller list stops the switch before anything is saved or closed.
                List<ControllerModel> controllerModelList = _controllerManager.getControllerList();
                if (controllerModelList == null)
                {
                    return; //どれを表示するのかが決定していない場合強制リターン
                }
                else
                {
                    ViewPositionManager viewManager = _screenShowChangeView.getViewPosition(this._intBeforeViewLayoutNo);
                    if (_isStartUp == false && _isClickedFileOpen == false)
                    {
                        // Saving must come before setViewLayout, which begins by closing every MDI
                        // child; saving afterwards would record an empty layout.
                        this.saveViewLayout();
                    }
                    if (_isStartUp == true || _isClickedFileOpen == true)
                    {
                       // On the start-up or file-open path, the RDT entries of all five slots are
                       // registered instead of saving the current windows.
                       this.addStartUpOrderInitialLayout();
                    }
                    // The system view is placed before the child windows are rebuilt for the same
                    // target number.
                    this.setSystemViewLayout(intLayoutNo); //② システムビュー配置更新
                    this.setViewLayout(intLayoutNo);       //③ ビュー配置を更新する
                }
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : setMDILayout : " + e.Message);
            }
        }

        #region セーブ処理


        /// <summary>
        /// レイアウト配置単位のビュー配置情報を更新する
        /// ビューの配置管理のクラス名：ViewPositionManager
        /// ビューの配置情報のクラス名：ViewPositionModel
        /// ビューの配置情報はレイアウト配置単位に保存します
        /// </summary>
        private void saveViewLayout()
        {
            try
            {
                // A new manager on every call, so the saved slot holds only the windows open now;
                // entries for windows that were closed are dropped.
                ViewPositionManager viewManager = new ViewPositionManager();
                if (viewManager == null) viewManager = new ViewPositionManager();

                //ビューの配置を更新する
                this.setSystemViewPosition(viewManager ,VisionRemocon.Properties.Settings.Default.VIEW_CODE_SYSTEMVIEW); //②前回のビュー配置にシステムビュー情報を登録する

                // The system-view entry is already added at this point, so even with no children
                // the slot still records the system view.
                if (this.MdiChildren == null) return;
                // The children are copied into a List so that they can be sorted; the array from
                // MdiChildren is not sorted in place.
                List<Form> childFormList = new List<Form>();
                foreach (Form child in this.MdiChildren)
                {
                    childFormList.Add(child);
                }

                // FormWindowState values are Normal 0, Minimized 1 and Maximized 2.
                // compareFormSize sorts in descending order, so maximized forms are handled first
                // and normal ones last.
                this.setFormSortMaximize(childFormList); //最大化順にソートする
                foreach (Form form in childFormList)
                {
                    // Any child that is neither a logging nor an RDT view keeps controller index 0
                    // and gets no position entry, though controller 0's name is still looked up.
                    int intControllerListNo = 0;
                    if (form is LoggingViewForm)
                    {
                        // A logging view's Tag is a string array: element 0 is the controller
                        // address, and element 1 is the log view number parsed below.
                        intControllerListNo = this.getControllerListNo(((string[])form.Tag)[0]);
                    }
                    else if (form is RDTViewForm)
                    {
                        // An RDT view's Tag is turned into text and looked up as a controller
                        // address.
                        intControllerListNo = this.getControllerListNo(form.Tag.ToString());
                    }
                    // Address and controller name are stored in the entry, so setViewLayout can
                    // later find the controller again by address.
                    String strIP = _controllerManager.getController(intControllerListNo).getAddressName();
                    String strContName = _controllerManager.getController(intControllerListNo).getControllerName();

                    if (form is RDTViewForm) //②前回のビュー配置にLLビュー情報を登録する
                    {
                        RDTViewForm viewRDT = (RDTViewForm)form;
                        // RDT entries use -1 for both unit and log view number and store the
                        // picture's zoom percentage as image size; the selected line is 0.
                        this.setFormPosition(form, viewManager, viewManager.getViewPositionModel(strIP, VisionRemocon.Properties.Settings.Default.VIEW_CODE_RDTVIEW, -1),
                                        VisionRemocon.Properties.Settings.Default.VIEW_CODE_RDTVIEW, strContName, strIP, -1, -1, viewRDT.getViewParcent(viewRDT.getPictureBoxSize()), 0);
                    }
                    if (form is LoggingViewForm)
                    {
                        LoggingViewForm viewLog = ((LoggingViewForm)form);
                        int intUnitNo = viewLog.getSelectedUnitNo();
                        int intOrder = getWindowOrder(form);
                        // int.Parse throws on a non-numeric tag. The catch then ends the whole
                        // save before setViewPosition, so the slot keeps its earlier contents.
                        int intLogViewNo = int.Parse(((string[])form.Tag)[1]);
                        // The combo box index stored as selected line is what setLogViewLayout
                        // restores; setViewLayout restores by unit number instead.
                        this.setFormPosition(form, viewManager, viewManager.getViewPositionModel(strIP, VisionRemocon.Properties.Settings.Default.VIEW_CODE_LOGVIEW, intLogViewNo),
                                        VisionRemocon.Properties.Settings.Default.VIEW_CODE_LOGVIEW, strContName, strIP, intUnitNo, intLogViewNo, 0, viewLog.getSelectedUnitComboBoxIndex());
                    }

                }
                
                // The entries are re-sorted by their stored Z order before being stored, so the
                // list order no longer follows the window-state sort above.
                viewManager.setListSortAtZOrder();
                // Stored under the layout being left; the click handlers change
                // _intBeforeViewLayoutNo only after this has run.
                _screenShowChangeView.setViewPosition(_intBeforeViewLayoutNo, viewManager); //②
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : saveViewLayout : " + e.Message);
            }
        }

        /// <summary>
        /// Formのリストをウィンドウ状態の降順にソートする
        /// </summary>
        /// <param name="listForm"></param>
        public void setFormSortMaximize(List<Form> listForm)
        {
            try
            {
                // Sorting uses compareFormSize, so forms are ordered by WindowState alone; size
                // and position do not matter.
                listForm.Sort(new Comparison<Form>(this.compareFormSize));
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : setFormSortMaximize : " + e.Message);
            }
        }

        /// <summary>
        /// 最大化の比較メソッド
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private int compareFormSize(object x, object y)
        {
            Form formX = (Form) x;
            Form formY = (Form) y;

            int intBigCompare = 0;
            // Example: X Normal (0) and Y Maximized (2) give 2 - 0 = 2, positive, so X sorts after
            // Y. Equal states give 0, and List.Sort does not keep their original order.
            intBigCompare = (int)formY.WindowState - (int)formX.WindowState;
            return intBigCompare;
        }

        /// <summary>
        /// 指定したフォームのZOrderを返す
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        private int getWindowOrder(Form form)
        {
            // Returned unchanged if the lookup throws, for instance when the form has no parent.
            int intOrder = -1;
            try
            {
                // The MDI client keeps its child windows front-most first, so the form's index
                // among them is its order: 0 means topmost, -1 that the form is not found there.
                intOrder = form.Parent.Controls.GetChildIndex(form, false); // 子画面ウインドウの順番を返す
            }
            catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : getWindowOrder : " + e.Message);
            }
            return intOrder;
        }


        /// <summary>
        /// システムビューの配置情報をセットする
        /// </summary>
        /// <param name="viewManager"></param>
        /// <param name="intViewType"></param>
        private void setSystemViewPosition(ViewPositionManager viewManager, int intViewType)
        {
            try
            {
                //システムビューの配置を更新する
                ViewPositionModel viewModel = new ViewPositionModel(); //ビューの配置情報を設定するクラス
                // The caller passes the system-view code from the settings, which
                // setSystemViewLayout searches for.
                viewModel.setViewType(intViewType);
                viewModel.setLocationX(this.systemView.Location.X);
                viewModel.setLocationY(this.systemView.Location.Y);
                viewModel.setSizeWidth(this.systemView.Width);
                viewModel.setSizeHight(this.systemView.Height);
                // The menu check is saved as 0 when checked and 1 when not. setSystemViewLayout
                // compares this value with the SYSTEMVIEW_STATUS settings, so visibility is
                // restored only if they use the same two values.
                if (this.ddItemViewSys.Checked)
                {
                    viewModel.setScreenMaxMin(0);
                }
                else
                {
                    viewModel.setScreenMaxMin(1);
                }
                // Added as the first entry of the new manager, before any child-window entries.
                viewManager.addViewPositionModel(viewModel);
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : setSystemViewPosition : " + e.Message);
            }
        }


        /// <summary>
        /// システムのViewPositionManagerでビューの配置とサイズを設定する
        /// </summary>
        /// <param name="form"></param>
        /// <param name="viewManager"></param>
        /// <param name="viewModel"></param>
        /// <param name="intViewType"></param>
        /// <param name="strContName"></param>
        /// <param name="strIP"></param>
        /// <param name="intUnitNo"></param>
        /// <param name="intLogViewNo"></param>
        /// <param name="intImgSize"></param>
        /// <param name="intSelectedLine"></param>
        private void setFormPosition(Form form, ViewPositionManager viewManager, ViewPositionModel viewModel, int intViewType, string strContName, string strIP, int intUnitNo, int intLogViewNo, int intImgSize, int intSelectedLine)
        {
            try
            {
                // An existing entry from the lookup is filled in place; a null lookup result gets
                // a new entry.
                if (viewModel == null) viewModel = new ViewPositionModel(); //ビューの配置情報を設定するクラス

                viewModel.setViewType(intViewType);
                viewModel.setIPorUSB(strIP);
                viewModel.setControllerName(strContName);
                // The child-window index from getWindowOrder becomes the entry's Z order, with 0
                // for the front-most window.
                int intOrder = getWindowOrder(form);
                viewModel.setUnitNo(intUnitNo);
                viewModel.setZorder(intOrder);
                viewModel.setLogViewNo(intLogViewNo);
                viewModel.setImageSize(intImgSize);
                viewModel.setSelectLineNo(intSelectedLine);

                // State codes 0 maximized, 1 minimized and 2 normal; setViewLayout reads 0 and 1
                // and treats any other value as normal.
                if (form.WindowState == System.Windows.Forms.FormWindowState.Maximized) //最大化
                {
                    viewModel.setScreenMaxMin(0);
                    // A maximized window is stored with Z order 0 whatever its index, so it sorts
                    // to the front when the list is ordered by Z order.
                    viewModel.setZorder(0);
                }
                else if (form.WindowState == System.Windows.Forms.FormWindowState.Minimized) //最小化
                {
                    viewModel.setScreenMaxMin(1);
                }
                else if (form.WindowState == System.Windows.Forms.FormWindowState.Normal) //標準
                {
                    viewModel.setScreenMaxMin(2);
                }

                if ((form.WindowState == System.Windows.Forms.FormWindowState.Maximized) || (form.WindowState == System.Windows.Forms.FormWindowState.Minimized)) //最大化・最小化していたら
                {
                    // RestoreBounds holds the normal-state bounds. A window saved while maximized
                    // or minimized therefore comes back from the Normal state with its own size,
                    // not the full client area or an icon size.
                    viewModel.setLocationX(form.RestoreBounds.X);
                    viewModel.setLocationY(form.RestoreBounds.Y);
                    viewModel.setSizeWidth(form.RestoreBounds.Width);
                    viewModel.setSizeHight(form.RestoreBounds.Height);
                }else{ //通常時だったら
                    // A window in the normal state stores its current location and size directly.
                    viewModel.setLocationX(form.Location.X);
                    viewModel.setLocationY(form.Location.Y);
                    viewModel.setSizeWidth(form.Width);
                    viewModel.setSizeHight(form.Height);
                }
                // Every call adds the entry to the manager, whether it came from the lookup or was
                // created here.
                viewManager.addViewPositionModel(viewModel);
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : setFormPosition : " + e.Message);
            }
        }
        #endregion

        #region ビューレイアウト変更処理

        /// <summary>
        /// システムビュー配置セッター
        /// 指定したレイアウトにシステムビューを移動させる
        /// </summary>
        public void setSystemViewLayout(int intLayoutNo)
        {
            try
            {
                //指定されたビュー配置情報を返す
                ViewPositionManager viewManager = _screenShowChangeView.getViewPosition(intLayoutNo);
                // No stored slot leaves the system view where it is.
                if (viewManager == null) return;

                List<ViewPositionModel> viewModelList = viewManager.getListViewPositionModel();
                // An empty slot also leaves the system view untouched.
                if (viewModelList == null || viewModelList.Count <= 0) return;

                for (int i = 0; i < viewModelList.Count; i++)
                {
                    ViewPositionModel model = viewModelList[i];
                    // Only the first entry with the system-view code is applied; the break skips
                    // any later ones.
                    if (model.getViewType() == VisionRemocon.Properties.Settings.Default.VIEW_CODE_SYSTEMVIEW)
                    {
                        // Position and size are restored even when the view is then hidden below.
                        Point viewPos = new Point(model.getLocationX(), model.getLocationY());
                        this.systemView.Location = viewPos;
                        this.systemView.Width = model.getSizeWidth();
                        this.systemView.Height = model.getSizeHight();
                        int intScreenMaxMin = model.getScreenMaxMin();
                        // A state that matches neither setting leaves the menu check and
                        // visibility as they were.
                        if (intScreenMaxMin == VisionRemocon.Properties.Settings.Default.SYSTEMVIEW_STATUS_SHOW)
                        {
                            // The menu check mirrors visibility, because setSystemViewPosition
                            // reads the check back when it saves.
                            this.ddItemViewSys.Checked = true;
                            this.systemView.Visible = true;
                            this.splitterSystemView.Visible = true;
                        }
                        else if (intScreenMaxMin == VisionRemocon.Properties.Settings.Default.SYSTEMVIEW_STATUS_NOT_SHOW)
                        {

                            this.ddItemViewSys.Checked = false;
                            this.systemView.Visible = false;
                            this.splitterSystemView.Visible = false;
                        }
                        break;
                    }
                }
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : setSystemViewLayout : " + e.Message);
            }
        }

        /// <summary>
        /// ビュー配置セッター
        /// 指定したレイアウトにビューを移動させる
        /// </summary>
        private void setViewLayout(int intLayoutNo)
        {
            // Closing every child first means that only the target slot's entries are shown
            // afterwards.
            try
            {
                // ビューをすべて閉じる
                this.closeMDIWindow();

                //指定されたビュー配置情報を返す
                ViewPositionManager viewManager = _screenShowChangeView.getViewPosition(intLayoutNo);
                // No stored slot leaves the MDI area empty, since all children are already closed.
                if (viewManager == null) return;

                List<ViewPositionModel> viewModelList = viewManager.getListViewPositionModel();
                // A slot holding only a single view-type-0 entry opens no child windows.
                if (viewModelList.Count == 1 && viewModelList[0].getViewType() == 0)
                {
                    return;
                }
                // An empty list opens nothing; the checks run in this order, so Count is read
                // before the null test.
                if (viewModelList == null || viewModelList.Count <= 0) return;

                for (int i = 0; i < viewModelList.Count; i++)
                {
                    ViewPositionModel model = viewModelList[i];
                    // View type 2 entries are logging views, keyed by controller address and log
                    // view number.
                    if (model.getViewType() == 2)
                    {
                        int intControllerListNo = this.getControllerListNo(model.getIPorUSB());
                        // An entry whose address is not found among the controllers is skipped.
                        if (intControllerListNo >= 0) //配置情報ビューが制御装置に存在する
                        {

                            // This tag has the same shape that saveViewLayout reads from a logging
                            // view: address first, then log view number as text.
                            String[] strTag = { model.getIPorUSB(), model.getLogViewNo().ToString() };

                            LoggingViewForm formLog;
                            // The lookup runs twice when a match exists: once to test and once to
                            // fetch.
                            if (getOpenedLogViewForm(strTag) != null) //すでに作成されている場合は使う
                            {
                                formLog = getOpenedLogViewForm(strTag);
                            }
                            else //無ければ作成
                            {
                                formLog = this.createLogView(intControllerListNo, model.getLogViewNo());
                            }


                            formLog.MdiParent = this; //チャイルドウィンドウとしてセットする
                            // A manual start position keeps Windows from overriding the location
                            // set just below.
                            formLog.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

                            int intZorder = model.getZorder();
                            int intLineNo = model.getSelectLineNo();
                            Point viewPos = new Point(model.getLocationX(), model.getLocationY());
                            formLog.Location = viewPos; //位置情報を設定
                            formLog.Width = model.getSizeWidth();
                            formLog.Height = model.getSizeHight();
                            int intScreenMaxMin = model.getScreenMaxMin();
                            // The state is reset to Normal first, so a stored value other than 0
                            // or 1 always ends up normal, even for a form that was maximized
                            // before.
                            formLog.WindowState = System.Windows.Forms.FormWindowState.Normal;

                            if (intScreenMaxMin == 0) //最大化
                            {
                                formLog.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                            }
                            else if (intScreenMaxMin == 1) //最小化
                            {
                                formLog.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                            }
                            formLog.Show();
                            // The unit is chosen by stored unit number after the form is shown.
                            formLog.selectUnitComboBoxAtUnitNo(model.getUnitNo());
                           
                            
                        }
                    }
                    else if (model.getViewType() == 1)
                    {
                        // View type 1 entries are RDT views, looked up by controller index from
                        // the stored address.
                        int intListNo = this.getControllerListNo(model.getIPorUSB());
                        RDTViewForm formRDT;
                        // A reused RDT form keeps its current location; only a newly created form
                        // gets the stored position, through createRDTView.
                        if (getOpenedRDTViewForm(intListNo) != null) //すでに作成されている場合は使う
                        {
                            formRDT = getOpenedRDTViewForm(intListNo);
                        }
                        else //無ければ作成
                        {
                            Point viewPos = new Point(model.getLocationX(), model.getLocationY());
                            formRDT = this.createRDTView(intListNo, viewPos, model.getSizeWidth(), model.getSizeHight());
                        }
                        if (formRDT != null)
                        {
                            formRDT.Show();
                            // With size-follow off, the stored image size is applied to the
                            // picture and to the magnification setting before the window is sized.
                            if (VRSettingFile.getInstance().getRdtSizeFollow() == false)
                            { //禁止
                                formRDT.transformScreenImage(model.getImageSize()); //拡大縮小指定
                                this.setMagnification(model.getImageSize());
                            }
                            formRDT.Width = model.getSizeWidth();
                            formRDT.Height = model.getSizeHight();
                            int intScreenMaxMin = model.getScreenMaxMin();
                            // Same state codes as for logging views: 0 maximized, 1 minimized,
                            // anything else normal.
                            if (intScreenMaxMin == 0)
                            {
                                formRDT.WindowState = FormWindowState.Maximized;
                            }
                            else if (intScreenMaxMin == 1)
                            {
                                formRDT.WindowState = FormWindowState.Minimized;
                            }
                            else
                            {
                                formRDT.WindowState = FormWindowState.Normal;
                            }
                            // With size-follow on, the picture is fitted after the window's size
                            // and state are set, and no stored image size is applied.
                            if (VRSettingFile.getInstance().getRdtSizeFollow() == true)
                            { //禁止
                                formRDT.fitPicture(formRDT);
                            }
                        }
                    }
                }
                
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : setViewLayout : " + e.Message);
            }
        }

        /// <summary>
        /// LLに登録された情報でビューを配置する
        /// </summary>
        /// <param name="contModel"></param>
        /// <param name="intLayoutNo"></param>
        /// <param name="intContNo"></param>
        private void setLogViewLayout(ControllerModel contModel, int intLayoutNo, int intContNo)
        {
            try
            {
                // This routine rebuilds the logging views of the one controller passed in, from
                // layout intLayoutNo.
                String strIP = contModel.getAddressName();


                //指定されたビュー配置情報を返す
                ViewPositionManager viewManager = _screenShowChangeView.getViewPosition(intLayoutNo);
                if (viewManager == null)
                {
                    // A missing slot closes the logging views of every controller, not only those
                    // of contModel.
                    closeLogMDIWindow();
                    return;
                }
                List<ViewPositionModel> viewModelList = viewManager.getListViewPositionModel();
                if (viewModelList == null || viewModelList.Count <= 0)
                {
                    // An empty slot also closes every logging view.
                    closeLogMDIWindow();
                    return;
                }

                for (int i = 0; i < viewModelList.Count; i++)
                {
                    ViewPositionModel model = viewModelList[i];
                    // String equality on the address limits the work to this controller's logging
                    // entries.
                    if (model.getViewType() == 2 && model.getIPorUSB() == contModel.getAddressName())
                    {
                            
                        LoggingViewForm formLog;
                        String[] strTag = { model.getIPorUSB(), model.getLogViewNo().ToString() };
                        if (getOpenedLogViewForm(strTag) != null) //すでに作成されている場合は使う
                        {
                            formLog = getOpenedLogViewForm(strTag);
                        }
                        else //無ければ作成
                        {
                            // The controller index passed in is used for creation rather than a
                            // lookup by address.
                            formLog = this.createLogView(intContNo, model.getLogViewNo());
                        }
                            

                       formLog.MdiParent = this; //チャイルドウィンドウとしてセットする
                       formLog.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

                       int intZorder = model.getZorder();
                       int intLineNo = model.getSelectLineNo();
                       Point viewPos = new Point(model.getLocationX(), model.getLocationY());
                       formLog.Location = viewPos; //位置情報を設定
                       formLog.Width = model.getSizeWidth();
                       formLog.Height = model.getSizeHight();
                       int intScreenMaxMin = model.getScreenMaxMin();
                       // The state is reset to Normal first, so any stored value other than 0 or 1
                       // gives a normal window.
                       formLog.WindowState = System.Windows.Forms.FormWindowState.Normal;

                       if (intScreenMaxMin == 0) //最大化
                       {
                          formLog.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                       }
                       else if (intScreenMaxMin == 1) //最小化
                       {
                          formLog.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                       }
                       formLog.Show();
                       // The unit is restored by combo box index, which saveViewLayout stored as
                       // the selected line.
                       formLog.selectUnitComboBox(model.getSelectLineNo());
                       

                    }
                }
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : setLogViewLayout : " + e.Message);
            }
        }

        /// <summary>
        /// ビューレイアウトセッター
        /// 指定した制御装置のRDT画面配置情報を更新する
        /// </summary>
        private void setRDTViewLayout(ControllerModel contModel, int intLayoutNo, int intListNo)
        {
            try
            {
                String strIP = contModel.getAddressName();

                //指定されたビュー配置情報を返す
                ViewPositionManager viewManager = _screenShowChangeView.getViewPosition(intLayoutNo);
                if (viewManager == null)
                {
                    // A missing slot closes both the logging and the RDT windows of this
                    // controller only.
                    this.closeMDIWindow(intListNo);
                    return;
                }
                // The lookup uses view type 1 and log view number -1, the same key saveViewLayout
                // used for RDT entries.
                ViewPositionModel viewModel = viewManager.getViewPositionModel(strIP, 1, -1);
                if (viewModel == null)
                {
                    this.closeMDIWindow(intListNo); //そのビュー配置にその制御装置が設定されていない場合、 ビュー配置を一度初期化するとき(デフォルトはビュー配置０のみそのデータがある、それ一度ビューレイアウトを保存して、データファイルを削除すれば記録は初期化される)
                    return;
                }

                RDTViewForm formRDT;
                if (getOpenedRDTViewForm(intListNo) != null) //すでに作成されている場合は使う
                {
                    formRDT = getOpenedRDTViewForm(intListNo);
                }
                else //無ければ作成
                {
                    // A form is created without a position here; the location is applied just
                    // below.
                    formRDT = this.createRDTView(intListNo);
                }
                int intZorder = viewModel.getZorder();
                // Unlike setViewLayout, this sets the stored location on reused forms as well.
                formRDT.Location = new Point(viewModel.getLocationX(), viewModel.getLocationY());
                if (VRSettingFile.getInstance().getRdtSizeFollow() == false)
                { //禁止
                    // The form is activated right after the zoom change, and the magnification
                    // setting is then updated to match.
                    formRDT.transformScreen(viewModel.getImageSize(),true); //拡大縮小指定
                    formRDT.Activate(); //ビューをActiveにしたので、描画更新の命令でビューを更新する

                    this.setMagnification(viewModel.getImageSize()); //拡大レベルの更新

                }
                formRDT.Width = viewModel.getSizeWidth();
                formRDT.Height = viewModel.getSizeHight();

                int intScreenMaxMin = viewModel.getScreenMaxMin();
                // Reset to Normal so that any state other than 0 or 1 leaves a normal window.
                formRDT.WindowState = FormWindowState.Normal;

                if (intScreenMaxMin == 0)
                {
                    formRDT.WindowState = FormWindowState.Maximized;
                }
                else if (intScreenMaxMin == 1)
                {
                    formRDT.WindowState = FormWindowState.Minimized;
                }
                // With size-follow on, the picture is fitted after sizing instead of using the
                // stored image size.
                if (VRSettingFile.getInstance().getRdtSizeFollow() == true)
                { //禁止
                    formRDT.fitPicture(formRDT);
                }

            }catch(Exception e)
            {

                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : setRDTViewLayout : " + e.Message);
            }
        }


        /// <summary>
        /// 開いているウィンドウをすべて閉じる
        /// </summary>
        public void closeMDIWindow()
        {
            try
            {
                // MdiChildren returns a new array, so closing children does not change the array
                // being looped over.
                foreach (Form form in this.MdiChildren)
                {
                    form.Close(); //閉じる
                    // Each child is disposed as well as closed, unlike the type-specific close
                    // methods below, which only close.
                    form.Dispose();
                }
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : closeMDIWindow : " + e.Message);
            }
        }


        /// <summary>
        /// Closes every LoggingViewForm child, whichever controller it belongs to; the forms are
        /// closed but not disposed.
        /// </summary>
        public void closeLogMDIWindow()
        {
            try
            {
                if (this.MdiChildren == null || this.MdiChildren.Length <= 0) return;

                foreach (Form child in this.MdiChildren)
                {
                    if (child is LoggingViewForm)
                    {
                        child.Close(); //閉じる
                    }
                }
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : closeLogMDIWindow : " + e.Message);
            }
        }
        /// <summary>
        /// Closes every RDTViewForm child, whichever controller it belongs to; the forms are closed
        /// but not disposed.
        /// </summary>
        public void closeRDTMDIWindow()
        {
            try
            {
                if (this.MdiChildren == null || this.MdiChildren.Length <= 0) return;
                foreach (Form child in this.MdiChildren)
                {
                    if (child is RDTViewForm)
                    {
                        child.Close(); //閉じる
                    }
                }
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : closeRDTMDIWindow : " + e.Message);
            }
        }

        /// <summary>
        /// 開いている制御装置内部のウィンドウをすべて閉じる
        /// </summary>
        /// <param name="intContNo"></param>
        private void closeMDIWindow(int intContNo)
        {
            try
            {
                if (this.MdiChildren == null || this.MdiChildren.Length <= 0) return;
                // Children are matched by controller index, which is found from the address each
                // form's Tag holds.
                Form[] children = this.MdiChildren;
                for (int i = 0; i < children.Length; i++)
                {
                    Form formChild = children.GetValue(i) as Form;
                    // A logging view matches only if its Tag is a string array whose first element
                    // resolves to the given controller index.
                    if (formChild is LoggingViewForm && formChild.Tag is String[] && this.getControllerListNo(((String[])formChild.Tag)[0]) == intContNo)
                    {
                        formChild.Close();
                    }
                    // Both tests run for each child, but a form can only be one of the two types,
                    // so it is closed at most once.
                    if (formChild is RDTViewForm && this.getControllerListNo(formChild.Tag.ToString()) == intContNo)
                    {
                        formChild.Close();
                    }
                }
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : closeMDIWindow : " + e.Message);
            }
        }

        /// <summary>
        /// すでに開いている制御装置のログビューフォームを返す
        /// </summary>
        /// <param name="strTag"></param>
        /// <returns></returns>
        public LoggingViewForm getOpenedLogViewForm(String[] strTag)
        {
            LoggingViewForm form =null ;
            try
            {
                // No children gives null, which callers take as the sign that a new form must be
                // created.
                if (this.MdiChildren == null || this.MdiChildren.Length <= 0) return form;
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    Form formChild = this.MdiChildren.GetValue(i) as Form;
                    // SequenceEqual compares element by element with ordinal string equality, so
                    // address and log view number must both match as text. The loop does not stop
                    // at a match, so when there are duplicates the last matching child is
                    // returned.
                    if (formChild is LoggingViewForm && formChild.Tag is String[] && strTag != null && ((String[])formChild.Tag).SequenceEqual(strTag))
                    {
                        form = formChild as LoggingViewForm;
                    }

                }
                    
            }
                catch (Exception e)
            {
                ExceptionLogWrite(e);
                Console.WriteLine("MainScreenForm : getOpenedLogViewForm : " + e.Message);
            }
            return form;
        }

        #endregion

    }
}
