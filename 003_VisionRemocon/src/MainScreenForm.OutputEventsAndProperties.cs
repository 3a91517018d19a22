/*
 * Handles the logging callbacks from the vision interop services (result, image and history),
 * routes RDT menu clicks to console windows, and keeps the per-layout startup-order lists.
 * Callbacks arrive off the UI thread. Their work reaches the UI thread through Invoke, BeginInvoke
 * or short-lived worker threads: tree-node creation, bold marking and toolbar state. Each callback
 * ends with the same pass over the controller list, which decides whether the stop-logging toolbar
 * button gets disabled. The five startup-order lists hold two-element string arrays (an IP and an
 * operate flag stored as text). The layout number, 0 to 4, picks which list the layout-dependent
 * methods read or change.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Keyence.Ve.Interop;
using System.Management;
using System.Text.RegularExpressions;

namespace VisionRemocon
{
    public partial class MainScreenForm : Form
    {
        #region 出力時イベントなど

        /// <summary>
        /// 各リストをloggingの儲けイベントに出力する
        /// </summary>
        void MainScreenForm_resultOutputEvent(Object obj, int sysid, VapiCommResultLoggingService.CallbackEventType eventtype,
            VapiStatus status)
        {
            // Any exception is written to the console and swallowed, so an error never travels
            // back into the logging service that raised the callback.
            try
            {
                // Only NewData events add a tree node; every other event type skips straight to
                // the toolbar check below.
                if (eventtype == VapiCommResultLoggingService.CallbackEventType.NewData)
                {
                    // The service identifies the controller by system ID, which is translated to
                    // the controller's position in the controller list. createLoggingNode takes
                    // that position.
                    int intContListNo = getControllerListNoFromSystemID(sysid);
                    // Invoke blocks this callback thread until the UI thread has created the node.
                    // When InvokeRequired is false this branch does nothing, so no node is created
                    // on that path.
                    if (this.systemView.InvokeRequired)
                    {
                        this.systemView.Invoke(new MethodInvoker(delegate ()
                        {
                            createLoggingNode(intContListNo);
                        }));
                    }
                }

                // The flag becomes true if at least one non-null controller has both result
                // logging and history logging in the starting state. Null slots in the controller
                // list are skipped.
                bool isUseThreadWorker = false;
                List<ControllerModel> listContModel = ControllerManager.getInstance().getControllerList();
                for (int intIndex = 0; intIndex < listContModel.Count; intIndex++)
                {
                    ControllerModel model = listContModel[intIndex];
                    if (model == null)
                    {
                        continue;
                    }


                    // Both states must equal the starting constant. Example: controller A has
                    // result starting but history stopped, and B has both starting. A leaves the
                    // flag false, B sets it true, so no worker thread is started.
                    if (model.getLog().getResultLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING &&
                        model.getLog().getHistoryLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING)
                    {
                        isUseThreadWorker = true;
                    }
                }

                // Only when no controller qualifies does the toolbar's stop-logging button get
                // disabled, through a worker thread.
                if (!isUseThreadWorker)
                {
                    // A new thread is created on every callback that reaches here.
                    // workerToolBarBtn only posts setToolBarBtn to the UI thread and then ends.
                    Thread th = new Thread(new ThreadStart(workerToolBarBtn));
                    // Copying both cultures gives the worker the same formatting and resource
                    // lookup as the thread that raised the callback.
                    th.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                    th.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                    th.Start();
                }

            }
            catch (Exception ex)
            {
                 Console.WriteLine("MainScreenForm : MainScreenForm_resultOutputEvent : " + ex.Message);
            }
        }


        /// <summary>
        /// 各リストをloggingの画像オーバーフローのイベントに出力する
        /// </summary>
        public void NotifyImagetOutput(Object obj, int sysid,
            VapiCommImageLoggingService.CallbackEventType eventtype, VapiStatus status, int param)
        {
            // This entry line and the END line written in finally bracket every call, including
            // calls that throw, so each start entry has a matching end entry with the status
            // value.
            Logger.writeLogOrDebug("△△△△△△ MainScreenForm : NotifyImagetOutput : Start : " +
                "イベントタイプ=" + eventtype + "ステータス=" + status.val +
                " : Param : " + param + " △△△△△△△△△");

            try
            {
                // NewData events add a tree node for the controller that raised the event, as in
                // the result handler.
                if (eventtype == VapiCommImageLoggingService.CallbackEventType.NewData)
                {
                    int intContListNo = getControllerListNoFromSystemID(sysid);
                    if (this.systemView.InvokeRequired)
                    {
                        Logger.writeLogOrDebug("NotifyImagetOutput : createLoggingNode : Start ●●●●●●●●●");

                        // Unlike the result and history handlers, node creation is handed to
                        // threadCreateLoggingNode. This callback returns at once, while a separate
                        // thread waits for the UI thread to finish the node.
                        threadCreateLoggingNode(intContListNo);

                        Logger.writeLogOrDebug("NotifyImagetOutput : createLoggingNode : End ●●●●●●●●●");
                    }
                }

                // Update events pass param on to setBold for that controller. The status value is
                // not checked here, while the history handler acts on Update only when the status
                // is OK.
                if (eventtype == VapiCommImageLoggingService.CallbackEventType.Update)
                {
                    int intListNo = getControllerListNoFromSystemID(sysid);
                    Console.WriteLine("●●●●●●●●●●●●●●● BeginInvoke : START : ListNo : " + intListNo +
                        " : param : " + param);
                    // BeginInvoke queues setBold on the UI thread without waiting. It is called
                    // without an InvokeRequired check, and an exception it raises (for example
                    // when the form has no handle) lands in the catch below.
                    this.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        setBold(intListNo, param);
                    }));
                }
                
                // Same toolbar check as in the result handler: a worker disables the stop-logging
                // button unless some controller has both result and history logging starting.
                bool isUseThreadWorker = false;
                List<ControllerModel> listContModel = ControllerManager.getInstance().getControllerList();
                for (int intIndex = 0; intIndex < listContModel.Count; intIndex++)
                {
                    ControllerModel model = listContModel[intIndex];
                    if (model == null)
                    {
                        continue;
                    }


                    if (model.getLog().getResultLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING &&
                        model.getLog().getHistoryLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING)
                    {
                        isUseThreadWorker = true;
                    }
                }

                if (!isUseThreadWorker)
                {
                    Thread th = new Thread(new ThreadStart(workerToolBarBtn));
                    th.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                    th.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                    th.Start();
                }


            }
            catch (Exception ex)
            {
                 // The console gets only the message, while the log file gets the full exception
                 // text including the stack trace.
                 Console.WriteLine("MainScreenForm : NotifyImagetOutput : " + ex.Message);
                 Logger.writeLogOrDebug("MainScreenForm : NotifyImagetOutput : " + ex.ToString());
            }
            finally
            {
                Logger.writeLogOrDebug("MainScreenForm : NotifyImagetOutput : END " + status.val);
            }
        }


        /// <summary>
        /// 履歴の出力イベント
        /// </summary>
        public void NotifyHistoryOutput(Object obj, int sysid,
            VapiCommHistoryLoggingService.CallbackEventType eventtype, VapiStatus status)
        {
            Logger.writeLogOrDebug("△△△△△△ MainScreenForm : NotifyHistoryOutput : Start : " +
                "イベントタイプ=" + eventtype + "ステータス=" + status.val +
                " △△△△△△△△△");
            try
            {

                // NewData is handled as in the result handler: the callback thread blocks in
                // Invoke until the node exists.
                if (eventtype == VapiCommHistoryLoggingService.CallbackEventType.NewData)
                {
                    int intContListNo = getControllerListNoFromSystemID(sysid);
                    if (this.systemView.InvokeRequired)
                    {
                        this.systemView.Invoke(new MethodInvoker(delegate ()
                        {
                            createLoggingNode(intContListNo);
                        }));
                    }
                }
                // Both conditions must hold. An Update event with any status other than OK leaves
                // the tree unchanged.
                if (eventtype == VapiCommHistoryLoggingService.CallbackEventType.Update
                    && status.val == VapiStatus.Status.OK)
                {
                    int intListNo = getControllerListNoFromSystemID(sysid);
                    Console.WriteLine("●●●●●●●●●●●●●●● NotifyHistoryOutput BeginInvoke : START : ListNo : " + intListNo);
                    // setBoldHistory takes only the list number; unlike the image handler, no
                    // update parameter is forwarded.
                    this.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        setBoldHistory(intListNo);
                    }));
                }

                // Same toolbar check as the other two callbacks.
                bool isUseThreadWorker = false;
                List<ControllerModel> listContModel = ControllerManager.getInstance().getControllerList();
                for (int intIndex = 0; intIndex < listContModel.Count; intIndex++)
                {
                    ControllerModel model = listContModel[intIndex];
                    if (model == null)
                    {
                        continue;
                    }


                    if (model.getLog().getResultLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING &&
                        model.getLog().getHistoryLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING)
                    {
                        isUseThreadWorker = true;
                    }
                }

                if (!isUseThreadWorker)
                {
                    Thread th = new Thread(new ThreadStart(workerToolBarBtn));
                    th.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                    th.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                    th.Start();
                }

            }
            catch (Exception ex)
            {
                 Console.WriteLine("MainScreenForm : NotifyHistoryOutput : " + ex.Message);
                 Logger.writeLogOrDebug("MainScreenForm : NotifyHistoryOutput : " + ex.ToString());
            }
            finally
            {
                Logger.writeLogOrDebug("MainScreenForm : NotifyHistoryOutput : END " + status.val);
            }
        }


        /// <summary>
        /// ノード生成処理に関させるスレッド作成
        /// </summary>
        /// <param name="intListNo">ControllerListNo</param>
        private void threadCreateLoggingNode(int intListNo)
        {
            try
            {
                // ParameterizedThreadStart passes a single object. The list number is sent as its
                // string form and parsed back in invokeCreateLoggingNode.
                Thread th = new Thread(new ParameterizedThreadStart(invokeCreateLoggingNode));
                th.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                th.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

                string parameter = intListNo.ToString();
                // The thread is not joined, so this method returns right after Start. One thread
                // is created for each NewData image event.
                th.Start(parameter);
            }
            catch (Exception ex)
            {
                 Console.WriteLine("MainScreenForm : setBold : " + ex.Message);
            }
        }

        /// <summary>
        /// ノード生成処理
        /// </summary>
        /// <param name="obj">controllerList番号</param>
        private void invokeCreateLoggingNode(object obj)
        {
            try
            {
                // Convert.ToInt32 reverses the ToString in threadCreateLoggingNode. A null or
                // non-numeric argument throws here, the error is written to the console, and no
                // node is created.
                int intlistNo = Convert.ToInt32(obj.ToString());
                // Invoke blocks this worker thread, not the logging callback, until
                // createLoggingNode has run on the UI thread. If the form's handle no longer
                // exists the call throws and the error goes to the console.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    createLoggingNode(intlistNo);
                }));
            }
            catch (Exception ex)
            {
                 Console.WriteLine("MainScreenForm : invokeCreateLoggingNode : " + ex.Message);
            }
        }


        /// <summary>
        /// ファイル保存パス取得処理
        /// </summary>
        /// <param name="sysid">システムID</param>
        /// <param name="param">updateのパラメータ</param>
        private void invokeSaveFilePath(int sysid, int param, out string strFilePath)
        {
            // Set before the try so the out parameter holds an empty string if the path lookup
            // throws.
            strFilePath = "";
            try
            {
                // The controller manager's interval processing is paused while the image logging
                // service looks up the save path for the system ID and update parameter.
                _controllerManager.stopInterval();
                VapiCommImageLoggingService.getInstance().getSaveFilePath(sysid, param, ref strFilePath);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("MainScreenForm : invokeSaveFilePath : " + ex.Message);
            }
            finally
            {
                // Running in finally guarantees that restartInterval follows stopInterval even
                // when getSaveFilePath throws, so the interval never stays paused.
                _controllerManager.restartInterval();
            }
        }
        #endregion


        /// <summary>
        /// ワーカー用
        /// </summary>
        private void workerToolBarBtn()
        {
            try
            {
                Logger.writeLogOrDebug("NotifyImagetOutput : workerToolBarBtn : Invoke start");
                // Runs on the worker thread started by the logging callbacks. The delegate wraps
                // setToolBarBtn so it can be posted to the UI thread.
                SetToolBarBtn method = new SetToolBarBtn(setToolBarBtn);

                // Off the UI thread InvokeRequired is true once the form's handle exists.
                // BeginInvoke then queues the call without waiting, so the worker thread ends
                // right away. When InvokeRequired is false nothing is posted and the button keeps
                // its state.
                if (this.InvokeRequired && method != null)
                {
                    this.BeginInvoke(method);
                }
            }
            catch (Exception ex)
            {
                 Console.WriteLine("MainScreenForm : workerToolBarBtn : " + ex.Message);
            }
        }

        /// <summary>
        /// ツールバーのLogStop無効化
        /// </summary>
        private void setToolBarBtn()
        {
            // This method only disables the button; none of the code here enables it again.
            toolBarBtnStopLogging.Enabled = false;
        }

        #region フォームイベント
        /// <summary>
        /// VisionRemoconフォーム：SizeChaged
        /// </summary>
        private void MainScreenForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Every resize marks the settings file object as changed. The null check covers
                // resize events raised before _vrSettingFile has been assigned.
                if (_vrSettingFile != null)
                {
                    _vrSettingFile.setIsDirty(true);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : MainScreenForm_SizeChanged : " + ex.Message);
            }
        }
        #endregion

        #region シリアル制御イベント

        /// <summary>
        /// メニューバー：表示
        /// RDT：変化点Matching
        /// </summary>
        private void eventSystemViewRDTMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // getRDT resolves the console window from the tree selection. It returns null when
                // there are no child windows, the controller is not connected, its RDT serial
                // state is stopping, no window matches, or an error occurs. In all these cases the
                // click is ignored.
                RDTViewForm rdtForm = getRDT();
                if (rdtForm == null)
                {
                    return;
                }

                // The original sender and event arguments are passed through, so the console form
                // sees the same menu item that was clicked.
                rdtForm.event_ChangeContextMenuUpdate(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : eventSystemViewRDTMenu_Click : " + ex.Message);
            }
        }


        /// <summary>
        /// システム > 右クリック > Update
        /// </summary>
        private void contextMenuUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                RDTViewForm rdtForm = getRDT();
                if (rdtForm == null)
                {
                    return;
                }

                // Same lookup as the RDT menu handler; the Update click is forwarded unchanged
                // when a console window is found.
                rdtForm.contextMenuUpdate_Click(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : contextMenuUpdate_Click : " + ex.Message);
            }
        }


        /// <summary>
        /// システム > 右クリック > Capture
        /// </summary>
        private void contextMenuCapture_Click(object sender, EventArgs e)
        {
            try
            {
                RDTViewForm rdtForm = getRDT();
                if (rdtForm == null)
                {
                    return;
                }

                // Same lookup again; the Capture click is forwarded unchanged to the console
                // window for the selected controller.
                rdtForm.contextMenuCapture_Click(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : contextMenuCapture_Click : " + ex.Message);
            }
        }





        /// <summary>
        /// 表示メニュー > 右クリック > RDT変化点Matching
        /// </summary>
        private void eventMenuViewRDTMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast throws InvalidCastException if the sender is not a drop-down item. The
                // exception is logged and the click ignored.
                ToolStripDropDownItem ddi = (ToolStripDropDownItem)sender;
                // The IP is read from the parent menu item's Tag, while the Update and Capture
                // handlers read the clicked item's own Tag. A null OwnerItem or Tag throws and is
                // logged.
                string strIPAddr = ddi.OwnerItem.Tag.ToString();
                RDTViewForm rdtForm = getRDTFromMenuView(strIPAddr);
                if (rdtForm == null)
                {
                    return;
                }
                rdtForm.event_ChangeContextMenuUpdate(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : eventMenuViewRDTMenu_Click : " + ex.Message);
            }
        }


        /// <summary>
        /// 表示メニュー > 右クリック > Update(システム集約表示)
        /// </summary>
        private void eventMenuViewUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDownItem ddi = (ToolStripDropDownItem)sender;
                // Here the IP comes from the clicked item's own Tag rather than its owner's.
                string strIPAdr = ddi.Tag.ToString();
                RDTViewForm rdtForm = getRDTFromMenuView(strIPAdr);
                if (rdtForm == null)
                {
                    return;
                }

                rdtForm.contextMenuUpdate_Click(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : eventMenuViewUpdate_Click : " + ex.Message);
            }
        }


        /// <summary>
        /// 表示メニュー > 右クリック > Capture(システム集約表示)
        /// </summary>
        private void eventMenuViewCapture_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDownItem ddi = (ToolStripDropDownItem)sender;
                // Same Tag lookup as the Update handler; the Capture click is forwarded when a
                // matching console window exists.
                string strIPAdr = ddi.Tag.ToString();
                RDTViewForm rdtForm = getRDTFromMenuView(strIPAdr);
                if (rdtForm == null)
                {
                    return;
                }

                rdtForm.contextMenuCapture_Click(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : eventMenuViewCapture_Click : " + ex.Message);
            }
        }


        /// <summary>
        /// RDTフォームを取得する
        /// </summary>
        private RDTViewForm getRDTFromMenuView(String strIP)
        {
            RDTViewForm rdtForm = null;
            try
            {

                // With no MDI child windows there is no console window to match, so the lookup
                // stops before querying the controller.
                if (MdiChildren == null || MdiChildren.Length <= 0)
                {
                    return null;
                }

                // The IP is mapped to a controller list number. The controller must report the
                // connected state constant, otherwise null is returned.
                int intListNo = getControllerListNo(strIP);
                if (_controllerManager.getController(intListNo).getConnectStatus() !=
                    Properties.Settings.Default.CONTROLLER_STATE_CONNECT)
                {
                    return null;
                }

                // A controller whose RDT serial state is stopping is also excluded, even when it
                // is connected.
                if (_controllerManager.getController(intListNo).getRdt().getSerialState() ==
                    Properties.Settings.Default.RDT_STATE_STOPPING)
                {
                    return null;
                }

                // The first child window whose Tag text equals the IP is taken. A child with a
                // null Tag throws NullReferenceException, and a matching child that is not an
                // RDTViewForm throws on the cast. Both are caught, so null is returned.
                foreach (Form f in MdiChildren)
                {
                    if (strIP.Equals(f.Tag.ToString()))
                    {
                        rdtForm = (RDTViewForm)f;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : getRDTFromMenuView : " + ex.Message);
            }
            // Null covers every not-found case and every caught error, so callers only need one
            // null check.
            return rdtForm;
        }


        /// <summary>
        /// RDTフォームを取得する
        /// </summary>
        private RDTViewForm getRDT()
        {
            RDTViewForm rdtForm = null;
            try
            {

                if (MdiChildren == null || MdiChildren.Length <= 0)
                {
                    return null;
                }

                // The index of the selected node's parent among its siblings is used as the
                // controller list number. This works only when the selection is one level below a
                // controller's top-level node. A null SelectedNode or Parent throws, is logged,
                // and null is returned.
                int intListNo = this.systemView.SelectedNode.Parent.Index;
                if (_controllerManager.getController(intListNo).getConnectStatus() !=
                    Properties.Settings.Default.CONTROLLER_STATE_CONNECT)
                {
                    return null;
                }

                if (_controllerManager.getController(intListNo).getRdt().getSerialState() ==
                    Properties.Settings.Default.RDT_STATE_STOPPING)
                {
                    return null;
                }

                // The list number is turned back into the controller's IP, which is then matched
                // against the child windows' Tags as in getRDTFromMenuView.
                String strIP = getControllerIPAddress(intListNo);
                foreach (Form f in MdiChildren)
                {
                    if (strIP.Equals(f.Tag.ToString()))
                    {
                        rdtForm = (RDTViewForm)f;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : getRDT : " + ex.Message);
            }
            return rdtForm;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 最後に表示させていたレイアウト
        /// </summary>
        public bool isChangedLayout()
        {
            // Returns the flag as last stored by setChangedLayout; nothing here changes it.
            return _isChangedLayout;
        }


        /// <summary>
        /// 最後に表示させていたレイアウト
        /// </summary>
        public void setChangedLayout(bool bln)
        {
            _isChangedLayout = bln;
        }



        
        /// <summary>
        /// ウインドウ配置レイアウトNo
        /// </summary>
        public int getPresentViewLayoutNo()
        {
            // The stored number, 0 to 4, selects which of the five startup-order lists
            // getStartUpOrder and setConsoleOperateRight use.
            return _intLayoutNo;
        }




        /// <summary>
        /// ウインドウ配置レイアウトNo
        /// </summary>
        public void setPresentViewLayoutNo(int intLayoutNo)
        {
            _intLayoutNo = intLayoutNo;
        }

        /// <summary>
        /// 上段のStartUpOrderリストを取得する
        /// </summary>
        public List<string[]> getStartUpOrder()
        {
            try
            {
                List<string[]> ret = new List<string[]>();
                // Layout numbers 0 to 4 map to lists 1 to 5. The list object itself is returned,
                // not a copy, so a caller that changes it changes the form's state. Any other
                // layout number returns a new empty list.
                if (getPresentViewLayoutNo() == 0)
                {
                    ret = getStartUpOrder1();
                }
                if (getPresentViewLayoutNo() == 1)
                {
                    ret = getStartUpOrder2();
                }
                if (getPresentViewLayoutNo() == 2)
                {
                    ret = getStartUpOrder3();
                }
                if (getPresentViewLayoutNo() == 3)
                {
                    ret = getStartUpOrder4();
                }
                if (getPresentViewLayoutNo() == 4)
                {
                    ret = getStartUpOrder5();
                }
                return ret;
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : getStartUpOrder : " + ex.Message);
                // Null is returned only after an exception, so callers can tell an error (null)
                // from an unknown layout number (empty list).
                return null;
            }
        }

        /// <summary>
        /// 上段のStartUpOrderリストを取得する
        /// </summary>
        public List<string[]> getStartUpOrder1()
        {
            // Returns the first layout's list itself, so changes made through the returned
            // reference affect the stored entries.
            return _listRDTStartUpOrder1;
        }

        /// <summary>
        /// 上段のStartUpOrderリストを取得する
        /// </summary>
        public List<string[]> getStartUpOrder2()
        {
            return _listRDTStartUpOrder2;
        }

        /// <summary>
        /// 上段のStartUpOrderリストを取得する
        /// </summary>
        public List<string[]> getStartUpOrder3()
        {
            return _listRDTStartUpOrder3;
        }

        /// <summary>
        /// 上段のStartUpOrderリストを取得する
        /// </summary>
        public List<string[]> getStartUpOrder4()
        {
            return _listRDTStartUpOrder4;
        }

        /// <summary>
        /// 上段のStartUpOrderリストを取得する
        /// </summary>
        public List<string[]> getStartUpOrder5()
        {
            return _listRDTStartUpOrder5;
        }


        /// <summary>
        /// Appends an entry to the first layout list unless its IP is already present. Example: the
        /// list holds [A, "True"]. Adding A with false leaves it unchanged, and the existing flag
        /// is kept. Adding B with false appends [B, "False"].
        /// </summary>
        public void addStartUpOrder1(string strIP, bool isOperate)
        {
            try
            {
                // Index 0 holds the IP and index 1 the operate flag as text. bool.ToString writes
                // "True" or "False", while other methods write "true" or "false"; Boolean.Parse
                // accepts both because it ignores case.
                string[] strItem = new string[] { strIP, isOperate.ToString() };
                bool isExistController = false;
                // The duplicate check compares IPs only, by ordinal string equality. A null strIP
                // throws on Equals, and the entry is not added.
                foreach (string[] item in _listRDTStartUpOrder1)
                {
                    if (strIP.Equals(item[0]))
                    {
                        isExistController = true;
                        break;
                    }
                }

                if (!isExistController)
                {
                    _listRDTStartUpOrder1.Add(strItem);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : addStartUpOrder1 : " + ex.Message);
            }
        }


        /// <summary>
        /// Same steps as addStartUpOrder1, applied to the second layout list.
        /// </summary>
        public void addStartUpOrder2(string strIP, bool isOperate)
        {
            try
            {
                string[] strItem = new string[] { strIP, isOperate.ToString() };
                bool isExistController = false;
                foreach (string[] item in _listRDTStartUpOrder2)
                {
                    if (strIP.Equals(item[0]))
                    {
                        isExistController = true;
                        break;
                    }
                }

                if (!isExistController)
                {
                    _listRDTStartUpOrder2.Add(strItem);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : addStartUpOrder2 : " + ex.Message);
            }
        }

        /// <summary>
        /// Same steps as addStartUpOrder1, applied to the third layout list.
        /// </summary>
        public void addStartUpOrder3(string strIP, bool isOperate)
        {
            try
            {
                string[] strItem = new string[] { strIP, isOperate.ToString() };
                bool isExistController = false;
                foreach (string[] item in _listRDTStartUpOrder3)
                {
                    if (strIP.Equals(item[0]))
                    {
                        isExistController = true;
                        break;
                    }
                }

                if (!isExistController)
                {
                    _listRDTStartUpOrder3.Add(strItem);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : addStartUpOrder3 : " + ex.Message);
            }
        }

        /// <summary>
        /// Same steps as addStartUpOrder1, applied to the fourth layout list.
        /// </summary>
        public void addStartUpOrder4(string strIP, bool isOperate)
        {
            try
            {
                string[] strItem = new string[] { strIP, isOperate.ToString() };
                bool isExistController = false;
                foreach (string[] item in _listRDTStartUpOrder4)
                {
                    if (strIP.Equals(item[0]))
                    {
                        isExistController = true;
                        break;
                    }
                }

                if (!isExistController)
                {
                    _listRDTStartUpOrder4.Add(strItem);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : addStartUpOrder4 : " + ex.Message);
            }
        }


        /// <summary>
        /// Same steps as addStartUpOrder1, applied to the fifth layout list.
        /// </summary>
        public void addStartUpOrder5(string strIP, bool isOperate)
        {
            try
            {
                string[] strItem = new string[] { strIP, isOperate.ToString() };
                bool isExistController = false;
                foreach (string[] item in _listRDTStartUpOrder5)
                {
                    if (strIP.Equals(item[0]))
                    {
                        isExistController = true;
                        break;
                    }
                }

                if (!isExistController)
                {
                    _listRDTStartUpOrder5.Add(strItem);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : addStartUpOrder5 : " + ex.Message);
            }
        }

        /// <summary>
        /// StartUpOrderをクリアする
        /// </summary>
        public void clearStartUpOrderAll()
        {
            try
            {
                // All five lists are emptied whatever the current layout number is. The list
                // objects stay the same, so references handed out earlier now see empty lists.
                _listRDTStartUpOrder1.Clear();
                _listRDTStartUpOrder2.Clear();
                _listRDTStartUpOrder3.Clear();
                _listRDTStartUpOrder4.Clear();
                _listRDTStartUpOrder5.Clear();
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : clearStartUpOrderAll : " + ex.Message);
            }
        }


        /// <summary>
        /// 上段StartUpOrderリストに引数が一致する項目を削除する
        /// </summary>
        public void removeStartUpOrder1(string strIP)
        {
            try
            {
                // foreach over a List gives no position, so the index is counted by hand and
                // increases only past non-matching entries. On a match it equals the entry's
                // position.
                int intRemoveIndex = 0;
                foreach (string[] strItem in _listRDTStartUpOrder1)
                {
                    if (strIP.Equals(strItem[0]))
                    {
                        // When the removed entry holds the operate flag and another entry will
                        // remain, the flag moves to a neighbour so the list still has an operate
                        // entry. If the flag text is not true or false in any case, Boolean.Parse
                        // throws and nothing is removed.
                        if (Boolean.Parse(strItem[1]) && _listRDTStartUpOrder1.Count > 1)
                        {
                            // The first entry passes the flag to the next one; a last or middle
                            // entry passes it to the previous one. Example: [A false, B true, C
                            // false] with B removed (index 1, a middle entry) sets A to "true" and
                            // leaves [A true, C false].
                            if (intRemoveIndex == 0)
                            {
                                // The arrays are stored by reference, so writing into the
                                // neighbour's element changes the entry inside the list directly.
                                _listRDTStartUpOrder1[(intRemoveIndex + 1)][1] = "true";
                            }
                            else if (intRemoveIndex == (_listRDTStartUpOrder1.Count - 1))
                            {
                                _listRDTStartUpOrder1[(intRemoveIndex - 1)][1] = "true";
                            }
                            else
                            {
                                _listRDTStartUpOrder1[(intRemoveIndex - 1)][1] = "true";
                            }

                        }
                        // Remove takes out the exact array that matched. Breaking right after it
                        // ends the foreach before the enumerator would see the changed list, which
                        // would otherwise throw InvalidOperationException on the next step.
                        _listRDTStartUpOrder1.Remove(strItem);
                        break;
                    }
                    intRemoveIndex++;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : removeStartUpOrder1 : " + ex.Message);
            }
        }


        /// <summary>
        /// 上段StartUpOrderリストに引数が一致する項目を削除する
        /// </summary>
        public void removeStartUpOrder2(string strIP)
        {
            try
            {
                // Same steps as removeStartUpOrder1, including the handoff of the operate flag to
                // a neighbour, applied to the second layout list.
                int intRemoveIndex = 0;
                foreach (string[] strItem in _listRDTStartUpOrder2)
                {
                    if (strIP.Equals(strItem[0]))
                    {
                        if (Boolean.Parse(strItem[1]) && _listRDTStartUpOrder2.Count > 1)
                        {
                            if (intRemoveIndex == 0)
                            {
                                _listRDTStartUpOrder2[(intRemoveIndex + 1)][1] = "true";
                            }
                            else if (intRemoveIndex == (_listRDTStartUpOrder2.Count - 1))
                            {
                                _listRDTStartUpOrder2[(intRemoveIndex - 1)][1] = "true";
                            }
                            else
                            {
                                _listRDTStartUpOrder2[(intRemoveIndex - 1)][1] = "true";
                            }

                        }
                        _listRDTStartUpOrder2.Remove(strItem);
                        break;
                    }
                    intRemoveIndex++;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : removeStartUpOrder2 : " + ex.Message);
            }
        }

        /// <summary>
        /// 上段StartUpOrderリストに引数が一致する項目を削除する
        /// </summary>
        public void removeStartUpOrder3(string strIP)
        {
            try
            {
                // Same steps as removeStartUpOrder1, applied to the third layout list.
                int intRemoveIndex = 0;
                foreach (string[] strItem in _listRDTStartUpOrder3)
                {
                    if (strIP.Equals(strItem[0]))
                    {
                        if (Boolean.Parse(strItem[1]) && _listRDTStartUpOrder3.Count > 1)
                        {
                            if (intRemoveIndex == 0)
                            {
                                _listRDTStartUpOrder3[(intRemoveIndex + 1)][1] = "true";
                            }
                            else if (intRemoveIndex == (_listRDTStartUpOrder3.Count - 1))
                            {
                                _listRDTStartUpOrder3[(intRemoveIndex - 1)][1] = "true";
                            }
                            else
                            {
                                _listRDTStartUpOrder3[(intRemoveIndex - 1)][1] = "true";
                            }

                        }
                        _listRDTStartUpOrder3.Remove(strItem);
                        break;
                    }
                    intRemoveIndex++;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : removeStartUpOrder3 : " + ex.Message);
            }
        }

        /// <summary>
        /// 上段StartUpOrderリストに引数が一致する項目を削除する
        /// </summary>
        public void removeStartUpOrder4(string strIP)
        {
            try
            {
                // Same steps as removeStartUpOrder1, applied to the fourth layout list.
                int intRemoveIndex = 0;
                foreach (string[] strItem in _listRDTStartUpOrder4)
                {
                    if (strIP.Equals(strItem[0]))
                    {
                        if (Boolean.Parse(strItem[1]) && _listRDTStartUpOrder4.Count > 1)
                        {
                            if (intRemoveIndex == 0)
                            {
                                _listRDTStartUpOrder4[(intRemoveIndex + 1)][1] = "true";
                            }
                            else if (intRemoveIndex == (_listRDTStartUpOrder4.Count - 1))
                            {
                                _listRDTStartUpOrder4[(intRemoveIndex - 1)][1] = "true";
                            }
                            else
                            {
                                _listRDTStartUpOrder4[(intRemoveIndex - 1)][1] = "true";
                            }

                        }
                        _listRDTStartUpOrder4.Remove(strItem);
                        break;
                    }
                    intRemoveIndex++;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : removeStartUpOrder4 : " + ex.Message);
            }
        }

        /// <summary>
        /// 上段StartUpOrderリストに引数が一致する項目を削除する
        /// </summary>
        public void removeStartUpOrder5(string strIP)
        {
            try
            {
                // Same steps as removeStartUpOrder1, applied to the fifth layout list.
                int intRemoveIndex = 0;
                foreach (string[] strItem in _listRDTStartUpOrder5)
                {
                    if (strIP.Equals(strItem[0]))
                    {
                        if (Boolean.Parse(strItem[1]) && _listRDTStartUpOrder5.Count > 1)
                        {
                            if (intRemoveIndex == 0)
                            {
                                _listRDTStartUpOrder5[(intRemoveIndex + 1)][1] = "true";
                            }
                            else if (intRemoveIndex == (_listRDTStartUpOrder5.Count - 1))
                            {
                                _listRDTStartUpOrder5[(intRemoveIndex - 1)][1] = "true";
                            }
                            else
                            {
                                _listRDTStartUpOrder5[(intRemoveIndex - 1)][1] = "true";
                            }

                        }
                        _listRDTStartUpOrder5.Remove(strItem);
                        break;
                    }
                    intRemoveIndex++;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : removeStartUpOrder5 : " + ex.Message);
            }
        }

        /// <summary>
        /// 操作権限を持つコントローラを変更する
        /// </summary>
        public void setConsoleOperateRight(string strIP)
        {
            try
            {
                // Only the list for the current layout number is changed; the other four keep
                // their flags. A layout number outside 0 to 4 changes nothing.
                if (getPresentViewLayoutNo() == 0)
                {
                    setConsoleOperateRight1(strIP);
                }
                if (getPresentViewLayoutNo() == 1)
                {
                    setConsoleOperateRight2(strIP);
                }
                if (getPresentViewLayoutNo() == 2)
                {
                    setConsoleOperateRight3(strIP);
                }
                if (getPresentViewLayoutNo() == 3)
                {
                    setConsoleOperateRight4(strIP);
                }
                if (getPresentViewLayoutNo() == 4)
                {
                    setConsoleOperateRight5(strIP);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : setConsoleOperateRight : " + ex.Message);
            }
        }



        /// <summary>
        /// 操作権限を持つコントローラを変更する
        /// </summary>
        public void setConsoleOperateRight1(string strIP)
        {
            try
            {
                // Every entry is rewritten: the matching IP gets "true" and all others get
                // "false". Because the add methods reject duplicate IPs, at most one entry ends up
                // flagged. If the IP is not in the list, every flag becomes "false".
                for (int intIndex = 0; intIndex < _listRDTStartUpOrder1.Count; intIndex++)
                {
                    if (strIP.Equals(_listRDTStartUpOrder1[intIndex][0]))
                    {
                        _listRDTStartUpOrder1[intIndex][1] = "true";
                    }
                    else
                    {
                        _listRDTStartUpOrder1[intIndex][1] = "false";
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : setConsoleOperateRight1 : " + ex.Message);
            }
        }


        /// <summary>
        /// 操作権限を持つコントローラを変更する
        /// </summary>
        public void setConsoleOperateRight2(string strIP)
        {
            try
            {
                // Same exclusive flag assignment as setConsoleOperateRight1, applied to the second
                // layout list.
                for (int intIndex = 0; intIndex < _listRDTStartUpOrder2.Count; intIndex++)
                {
                    if (strIP.Equals(_listRDTStartUpOrder2[intIndex][0]))
                    {
                        _listRDTStartUpOrder2[intIndex][1] = "true";
                    }
                    else
                    {
                        _listRDTStartUpOrder2[intIndex][1] = "false";
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : setConsoleOperateRight2 : " + ex.Message);
            }
        }

        /// <summary>
        /// 操作権限を持つコントローラを変更する
        /// </summary>
        public void setConsoleOperateRight3(string strIP)
        {
            try
            {
                // Same exclusive flag assignment as setConsoleOperateRight1, applied to the third
                // layout list.
                for (int intIndex = 0; intIndex < _listRDTStartUpOrder3.Count; intIndex++)
                {
                    if (strIP.Equals(_listRDTStartUpOrder3[intIndex][0]))
                    {
                        _listRDTStartUpOrder3[intIndex][1] = "true";
                    }
                    else
                    {
                        _listRDTStartUpOrder3[intIndex][1] = "false";
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : setConsoleOperateRight3 : " + ex.Message);
            }
        }

        /// <summary>
        /// 操作権限を持つコントローラを変更する
        /// </summary>
        public void setConsoleOperateRight4(string strIP)
        {
            try
            {
                // Same exclusive flag assignment as setConsoleOperateRight1, applied to the fourth
                // layout list.
                for (int intIndex = 0; intIndex < _listRDTStartUpOrder4.Count; intIndex++)
                {
                    if (strIP.Equals(_listRDTStartUpOrder4[intIndex][0]))
                    {
                        _listRDTStartUpOrder4[intIndex][1] = "true";
                    }
                    else
                    {
                        _listRDTStartUpOrder4[intIndex][1] = "false";
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : setConsoleOperateRight4 : " + ex.Message);
            }
        }

        /// <summary>
        /// 操作権限を持つコントローラを変更する
        /// </summary>
        public void setConsoleOperateRight5(string strIP)
        {
            try
            {
                // Same exclusive flag assignment as setConsoleOperateRight1, applied to the fifth
                // layout list.
                for (int intIndex = 0; intIndex < _listRDTStartUpOrder5.Count; intIndex++)
                {
                    if (strIP.Equals(_listRDTStartUpOrder5[intIndex][0]))
                    {
                        _listRDTStartUpOrder5[intIndex][1] = "true";
                    }
                    else
                    {
                        _listRDTStartUpOrder5[intIndex][1] = "false";
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : setConsoleOperateRight5 : " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the IP of the flagged entry in the first layout list. The result is an empty
        /// string when the list is empty or no flag is true.
        /// </summary>
        public String getIPConsoleOperateRight1()
        {
            String strIP = "";
            try
            {
                // The loop does not break on a match, so if several entries were flagged the last
                // one wins. If Boolean.Parse throws on bad flag text, the scan stops and the IP
                // found so far is returned.
                for (int intIndex = 0; intIndex < _listRDTStartUpOrder1.Count; intIndex++)
                {
                    if (Boolean.Parse(_listRDTStartUpOrder1[intIndex][1]))
                    {
                        strIP = _listRDTStartUpOrder1[intIndex][0];
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : getIPConsoleOperateRight1 : " + ex.Message);
            }

            return strIP;
        }



        /// <summary>
        /// 操作権限を持つコントローラのIPアドレスを取得する
        /// </summary>
        public String getIPConsoleOperateRight2()
        {
            String strIP = "";
            try
            {
                // Same scan as getIPConsoleOperateRight1 over the second layout list: the last
                // flagged IP wins, or an empty string is returned.
                for (int intIndex = 0; intIndex < _listRDTStartUpOrder2.Count; intIndex++)
                {
                    if (Boolean.Parse(_listRDTStartUpOrder2[intIndex][1]))
                    {
                        strIP = _listRDTStartUpOrder2[intIndex][0];
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : getIPConsoleOperateRight2 : " + ex.Message);
            }

            return strIP;
        }

        /// <summary>
        /// Same scan as getIPConsoleOperateRight1, over the third layout list.
        /// </summary>
        public String getIPConsoleOperateRight3()
        {
            String strIP = "";
            try
            {
                for (int intIndex = 0; intIndex < _listRDTStartUpOrder3.Count; intIndex++)
                {
                    if (Boolean.Parse(_listRDTStartUpOrder3[intIndex][1]))
                    {
                        strIP = _listRDTStartUpOrder3[intIndex][0];
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : getIPConsoleOperateRight3 : " + ex.Message);
            }

            return strIP;
        }

        /// <summary>
        /// Same scan as getIPConsoleOperateRight1, over the fourth layout list.
        /// </summary>
        public String getIPConsoleOperateRight4()
        {
            String strIP = "";
            try
            {
                for (int intIndex = 0; intIndex < _listRDTStartUpOrder4.Count; intIndex++)
                {
                    if (Boolean.Parse(_listRDTStartUpOrder4[intIndex][1]))
                    {
                        strIP = _listRDTStartUpOrder4[intIndex][0];
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : getIPConsoleOperateRight4 : " + ex.Message);
            }

            return strIP;

        }

        /// <summary>
        /// Same scan as getIPConsoleOperateRight1, over the fifth layout list.
        /// </summary>
        public String getIPConsoleOperateRight5()
        {
            String strIP = "";
            try
            {
                for (int intIndex = 0; intIndex < _listRDTStartUpOrder5.Count; intIndex++)
                {
                    if (Boolean.Parse(_listRDTStartUpOrder5[intIndex][1]))
                    {
                        strIP = _listRDTStartUpOrder5[intIndex][0];
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : getIPConsoleOperateRight5 : " + ex.Message);
            }

            return strIP;
        }



        /// <summary>
        /// マネージャ―から削除にともない、リストからも引数のIPアドレスのコントローラを削除する
        /// </summary>
        public void removeControllerFromAllLayout(string strIP)
        {
            try
            {
                // Each remove call catches its own exceptions, so a failure in one list does not
                // stop the others. The operate-flag handoff happens separately in each list that
                // held the IP.
                removeStartUpOrder1(strIP);
                removeStartUpOrder2(strIP);
                removeStartUpOrder3(strIP);
                removeStartUpOrder4(strIP);
                removeStartUpOrder5(strIP);
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : removeControllerFromAllLayout : " + ex.Message);
            }
        }


        /// <summary>
        /// RDTコンソールが開かれているかどうか
        /// </summary>
        public bool isOpenedConsole()
        {
            // Returns the flag as stored by setOpenedConsole; nothing here derives it from the
            // open windows.
            return _isOpend;
        }

        /// <summary>
        /// RDTコンソールが開かれているかどうか
        /// </summary>
        public void setOpenedConsole(bool bln)
        {
            _isOpend = bln;
        }
        #endregion

        /// <summary>
        /// インターバル更新通知
        /// </summary>
        public void NotifyIntervalUpdate(Object obj, int sysid)
        {
            try
            {
                // The handler only writes start and end log entries. The END entry comes from
                // finally, so it is written even if the start entry throws.
                Logger.writeLogOrDebug("!! MainScreenForm : NotifyIntervalUpdate : START");
            }
            catch (Exception ex)
            {
                ExceptionLogWrite(ex);
                 Console.WriteLine("MainScreenForm : NotifyDisconnectController : " + ex.Message);
            }
            finally
            {
                Logger.writeLogOrDebug("!!MainScreenForm : NotifyIntervalUpdate : END");
            }
        }
    }
}
