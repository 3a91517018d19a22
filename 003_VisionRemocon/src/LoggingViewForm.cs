/*
 * Shows the latest result values of one inspection unit of one controller as a single-column list,
 * and refreshes them about once a second while any controller is logging. A static timer shared by
 * every instance calls startUpdateLogView on a pool thread. That method walks the form groups held
 * by LogViewFormManager, takes the first form of each group, reads its cached unit index and
 * starts the background worker with the controller's log model. The worker builds name/value pairs
 * through getListViewItemCollection, which reads each value on the UI thread through Invoke. The
 * completion handler then pushes that one collection into every form of the group through
 * updateListView. A form's Tag holds a string array whose element 0 is the controller address used
 * to match forms to controllers, and cmbBoxHideData mirrors cmbBoxUnit index for index, holding
 * the unit numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Keyence.Ve.Interop;
using System.Text.RegularExpressions;
using VisionRemocon.Properties;
using System.Collections.Specialized;

namespace VisionRemocon
{
    public partial class LoggingViewForm : Form
    {
        /// <summary>
        /// Controller registry fetched once; list numbers and system IDs are resolved to
        /// ControllerModel instances through it.
        /// </summary>
        private ControllerManager _controllerManager = ControllerManager.getInstance();
        /// <summary>
        /// Controller of this form, resolved in initializeLogView from _intListNo; both
        /// getListViewItemCollection overloads read result values through this model's log.
        /// </summary>
        private ControllerModel _controllerModel;
        /// <summary>
        /// Position of the controller in the manager's list; updateListNo re-resolves it from
        /// _strIp because the position can change.
        /// </summary>
        private int _intListNo;
        /// <summary>
        /// Unit number to preselect; setComboBox overwrites it with the chosen unit, sets it to 0
        /// when the log has no result-output units, and the combo handler sets it to -1 when the
        /// selection is cleared.
        /// </summary>
        private int _intUnitNo = 0;
        private MainScreenForm _mainForm;
        /// <summary>
        /// Fallback unit list; in each entry element 0 is the unit number as text (parsed with
        /// int.Parse) and element 1 is the unit name.
        /// </summary>
        List<String[]> _strUnitList = new List<String[]>();
        /// <summary>
        /// True while the constructor runs, so SelectedIndexChanged raised by setComboBox during
        /// construction does not add or remove this form in LogViewFormManager.
        /// </summary>
        private bool _isConstructor;
        /// <summary>
        /// Re-entrancy flag of the timer callback; it is tested and set under a lock on _obj and
        /// cleared in the callback's finally block, so overlapping ticks return at once.
        /// </summary>
        private bool _isUpdatingView = false;
        /// <summary>
        /// Lock object, created in startLogViewUpdatePollingTimer before the timer is created; the
        /// timer callback belongs to the instance that created the timer, so that instance's lock
        /// and flag guard it.
        /// </summary>
        private object _obj = null;
        /// <summary>
        /// Controller address captured at construction; it stays fixed while _intListNo may be
        /// re-resolved from it.
        /// </summary>
        String _strIp = "";
        /// <summary>
        /// Cached selected index of cmbBoxUnit. The timer thread reads it through Invoke and uses
        /// it as the index of the result-output unit to fetch; -1 means nothing is selected, and
        /// that form's group is then skipped.
        /// </summary>
        private int _intComboBoxUnitIndex = 0;
        /// <summary>
        /// Static, so one polling timer serves every log form in the process. It is created by the
        /// first startLogViewUpdatePollingTimer call that finds a logging controller and is
        /// disposed by abortLogViewUpdatePollingTimer or stopLogViewUpdatePollingTimer.
        /// </summary>
        private static System.Threading.Timer _LogViewTimer = null;
        /// <summary>
        /// Result of the last isLoggingViewForm scan; stopLogViewUpdatePollingTimer disposes the
        /// timer only while this is true.
        /// </summary>
        private bool _isLogging = false;
        /// <summary>
        /// Scratch strings for exception log lines, prefixed with "[current time milliseconds]".
        /// </summary>
        private String logTime = "";
        private String strLog = "";

        /// <summary>
        /// Builds the form for one controller and one preferred unit, fills the combos, adds the
        /// column and starts polling; registration for updates waits until the form is shown.
        /// </summary>
        public LoggingViewForm(MainScreenForm mainForm, int intListNo, int intUnitNo, List<String[]> strUnitList)
        {
            _isConstructor = true;

            // With a negative list number the constructor returns before InitializeComponent, so
            // every control stays null and _isConstructor stays true.
            if (intListNo < 0)
            {
                return;
            }

            // Creates the controls; every later step touches them.
            InitializeComponent();

            this.Font = VisionTerminalCommon.GetCommonFont();
            // Hides the label and both combos; the unit selection is still driven from code
            // through selectUnitComboBox, selectUnitComboBoxAtUnitNo and setComboBox.
            VA102_Disable();

            _mainForm = mainForm;
            _intListNo = intListNo;
            _intUnitNo = intUnitNo;
            // These fields must be set before initializeLogView, because setComboBox reads
            // _intListNo, _intUnitNo and _strUnitList.
            _strUnitList = strUnitList;

            // Clear removes both items and columns, so the single column added next is the only
            // one.
            listLog.Clear();

            // Resolves the controller, sets the title, fills the combos, adds the column and may
            // start the shared timer; its first tick is due immediately.
            initializeLogView();

            // Captured after initializeLogView; nothing in that call reads _strIp.
            _strIp = _mainForm.getControllerIPAddress(_intListNo);

            // The worker handlers are attached here. startUpdateLogView only runs the worker for
            // forms registered with LogViewFormManager, and this form registers itself in Shown.
            bgWorker.DoWork += new DoWorkEventHandler(this.bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);

            // Registration is deferred to Shown, which also copies the form Tag onto the list.
            this.Shown += new EventHandler(LoggingViewForm_Shown);

            // Cleared before the remaining handlers are attached; from now on changing the unit
            // combo removes and re-adds this form in LogViewFormManager.
            _isConstructor = false;

            this.Load += new System.EventHandler(this.LoggingViewForm_Load);

            listLog.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(listLog_ItemSelectionChanged);
        }

        #region イベント処理
        private void LoggingViewForm_Load(object sender, EventArgs e)
        {
            // Loads the form icon from the form's resources; a missing or mistyped resource is
            // only written to the console.
            try
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingViewForm));
                object icon = resources.GetObject("$this.Icon");
                System.Drawing.Icon i = (System.Drawing.Icon)icon;
                this.Icon = i;
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : LoggingViewForm_Load : " + ex.Message);
            }
        }

        private void LoggingViewForm_Shown(object sender, EventArgs e)
        {
            // Registering with the manager makes this form visible to startUpdateLogView, which
            // reads the form Tag for the controller address.
            listLog.Tag = this.Tag;
            LogViewFormManager.getInstance().addLoggingViewForm(this);
        }

        private void initializeLogView()
        {
            // Each step depends on the previous one: the title and the combos need
            // _controllerModel and the log. An exception stops the remaining steps, including the
            // timer start, and is only written to the console.
            try
            {
                _controllerModel = _controllerManager.getController(_intListNo);
                setTitle();
                cmbBoxHideData.Items.Clear();
                cmbBoxUnit.Items.Clear();
                // The argument is not read in the shown body of setComboBox.
                setComboBox(false);
                initializeListView();
                startLogViewUpdatePollingTimer();
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : initializeLogView : " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the unit number behind the current selection by parsing the hidden combo item's
        /// text, for example item 3 gives "3" and then 3. It returns -1 when nothing is selected,
        /// the combo is empty, the text is empty or parsing throws. Off the UI thread the read is
        /// done synchronously through Invoke.
        /// </summary>
        public int getSelectedUnitNo()
        {
            int intUnitNo = -1;
            try
            {
                if (cmbBoxHideData.InvokeRequired)
                {
                    cmbBoxHideData.Invoke((MethodInvoker)delegate()
                    {
                        if (cmbBoxHideData.SelectedItem != null && cmbBoxHideData.Items.Count > 0 && cmbBoxHideData.SelectedItem.ToString() != "")
                        {
                            intUnitNo = Int32.Parse(cmbBoxHideData.SelectedItem.ToString());
                        }
                    });
                }
                else
                {
                    if (cmbBoxHideData.SelectedItem != null && cmbBoxHideData.Items.Count > 0 && cmbBoxHideData.SelectedItem.ToString() != "")
                    {
                        intUnitNo = Int32.Parse(cmbBoxHideData.SelectedItem.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : getSelectedUnitNo : " + ex.Message);
            }
            return intUnitNo;
        }

        /// <summary>
        /// Returns cmbBoxUnit's selected index, or -1 when nothing is selected or the read throws.
        /// </summary>
        public int getSelectedUnitComboBoxIndex()
        {
            int index;
            try
            {
                index = cmbBoxUnit.SelectedIndex;
                return index;
            }
            catch (Exception ex)
            {
                Logger.writeLogOrDebug("LoggingViewForm : getSelectedUnitComboBoxIndex" + ex);
                return -1;
            }
        }

        /// <summary>
        /// Selects the same index in both combos. An index past the end, for example 4 with 4 items
        /// since 4+1 &gt; 4, clears both selections. An index below -1 makes the setter throw,
        /// which is caught and written to the console.
        /// </summary>
        public void selectUnitComboBox(int intSelectedIndex)
        {
            try
            {
                if (cmbBoxUnit == null) return;

                if ((intSelectedIndex + 1) > cmbBoxUnit.Items.Count)
                {
                    cmbBoxUnit.SelectedIndex = -1;
                    cmbBoxHideData.SelectedIndex = -1;
                }
                else
                {
                    // Setting cmbBoxUnit first raises cmbBoxUnit_SelectedIndexChanged, which
                    // clears the list, syncs the hidden combo and re-registers the form; the
                    // following line then sets the hidden index again.
                    cmbBoxUnit.SelectedIndex = intSelectedIndex;
                    cmbBoxHideData.SelectedIndex = intSelectedIndex;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : selectUnitComboBox : " + ex.Message);
            }
        }

        /// <summary>
        /// Finds the position of a unit number in the hidden combo by comparing ToString texts,
        /// which works for both the boxed ints and the strings setComboBox may store there. A
        /// number that is not found falls back to index 0, not -1. For example, hidden items 1, 5
        /// and 9 give index 1 for unit 5 and index 0 for unit 7.
        /// </summary>
        public void selectUnitComboBoxAtUnitNo(int intUnitNo)
        {
            try
            {
                if (cmbBoxUnit == null) return;

                int intIndex = 0;
                for (int i = 0; i < cmbBoxHideData.Items.Count; i++)
                {
                    String strIndex = cmbBoxHideData.Items[i].ToString();
                    if (intUnitNo.ToString().Equals(strIndex))
                    {
                        intIndex = i;
                        break;
                    }
                }

                // Both combos need items; otherwise both selections are cleared.
                if (cmbBoxHideData.Items.Count > 0 && cmbBoxUnit.Items.Count > 0)
                {
                    cmbBoxUnit.SelectedIndex = intIndex;
                    cmbBoxHideData.SelectedIndex = intIndex;
                }
                else
                {
                    cmbBoxUnit.SelectedIndex = -1;
                    cmbBoxHideData.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : selectUnitComboBoxAtUnitNo : " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the caption as "&lt;base&gt;&lt;state suffix&gt;: &lt;address&gt;(&lt;name&gt;)",
        /// with the parenthesised name only when it is non-empty. The base and logging suffix come
        /// from the resource variant chosen by IsLoggingTitleChange. The logging suffix is added
        /// for the starting state, and the stop suffix for the stopping or connect state or when
        /// the controller is disconnected; other states add no suffix.
        /// </summary>
        public void setTitle()
        {
            try
            {
                String window_title = Program.GetDefs().IsLoggingTitleChange() ? Resources.WINDOW_TITLE_LOG_WI : Resources.WINDOW_TITLE_LOG;
                int intLoggingState = _controllerModel.getLog().getResultLoggingState();
                int intControllerState = _controllerModel.getConnectStatus();

                if (intLoggingState == Settings.Default.LOGGING_STATE_STARTING)
                {
                    window_title += Program.GetDefs().IsLoggingTitleChange() ? Resources.WINDOW_TITLE_LOG_LOGGING_WI : Resources.WINDOW_TITLE_LOG_LOGGING;
                }
                else if (intLoggingState == Settings.Default.LOGGING_STATE_STOPPING ||
                        intLoggingState == Settings.Default.LOGGING_STATE_CONNECT ||
                        intControllerState == Settings.Default.CONTROLLER_STATE_DISCONNECT)
                {
                    window_title += Resources.WINDOW_TITLE_LOG_STOP;
                }
                window_title = window_title + ": " + _controllerModel.getAddressName();

                string controller_name = _controllerModel.getControllerName();
                if (controller_name != null && controller_name != "")
                {
                    window_title = window_title + "(" + controller_name + ")";
                }

                this.Text = window_title;
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : setTitle : " + ex.Message);
            }
        }

        private void initializeListView()
        {
            try
            {
                ColumnHeader clmnHdr_value = new ColumnHeader();
                clmnHdr_value.Text = Resources.LOG_COLUMN_VALUE;
                // A width of -2 makes the ListView size the column to its header text, and as the
                // last column it also fills the remaining width.
                clmnHdr_value.Width = -2;
                listLog.Columns.Clear();
                ColumnHeader[] clmnHdr = new ColumnHeader[] { clmnHdr_value };
                listLog.Columns.AddRange(clmnHdr);
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : initializeListView : " + ex.Message);
            }
        }

        private void listLog_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Any selection is undone at once, so rows never stay selected or focused and the list
            // is display only.
            if (e.IsSelected == true)
            {
                e.Item.Selected = false;
                e.Item.Focused = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread of logView. Each row shows element 1 of an entry with all tabs,
        /// CRs and LFs removed; element 0 is not displayed. When the row count differs from the
        /// collection, the list is cleared and refilled. Otherwise each row whose text differs from
        /// the entry's element 0 is overwritten with the cleaned element 1.
        /// </summary>
        private void updateListView(List<String[]> itemCollection, LoggingViewForm logView, ControllerModel contModel)
        {
            try
            {
                // Update repaints any region of the list that is already invalidated before the
                // rows change.
                logView.listLog.Update();

                // Null comes from a collector that threw or a worker pass that produced no
                // collection; the rows shown stay unchanged.
                if (itemCollection == null)
                {
                    return;
                }

                //値をクリアする
                if (contModel.getLog().getResultLoggingState() == Settings.Default.LOGGING_STATE_STOPPING)
                {
                    return;
                }

                if (logView.listLog.Items.Count != itemCollection.Count)
                {
                    if (contModel.getLog().getResultLoggingState() == Settings.Default.LOGGING_STATE_STOPPING)
                    {
                        return;
                    }
                    else
                    {
                        logView.listLog.Items.Clear();
                    }
                }

                // After the clear above this compares 0 with the collection size, so any non-empty
                // collection is added in full. For example, 5 rows and 7 entries give a clear
                // followed by 7 adds, while an empty collection just leaves the list empty.
                if (logView.listLog.Items.Count != itemCollection.Count)
                {
                    //最初にListViewに値をセットする
                    for (int i = 0; i < itemCollection.Count; i++)
                    {
                        String[] strCollection = itemCollection[i];
                        logView.listLog.Items.Add(Regex.Replace(strCollection[1], @"[\t\r\n]", "", RegexOptions.Singleline));
                    }
                }
                else
                {
                    #region 更新チェック
                    // Equal counts mean the same rows are kept and only changed texts are
                    // rewritten, which avoids clearing and re-adding on every tick.
                    for (int i = 0; i < itemCollection.Count; i++)
                    {
                        String[] strCollection = itemCollection[i];
                        if (!strCollection[0].Equals(logView.listLog.Items[i].SubItems[0].Text))
                        {
                            logView.listLog.Items[i].SubItems[0].Text = Regex.Replace(strCollection[1].ToString(), @"[\t\r\n]", "", RegexOptions.Singleline);
                        }
                    }
                    #endregion
                }

                //更新
                logView.listLog.EndUpdate();
            }
            catch (Exception ex)
            {
                // On any failure the shared timer is disposed and recreated, which affects every
                // log form. The restart only happens if some controller still passes the logging
                // check in startLogViewUpdatePollingTimer.
                abortLogViewUpdatePollingTimer();
                startLogViewUpdatePollingTimer();
                Console.WriteLine("LoggingViewForm : updateListView : " + ex.Message);
            }
        }

        /// <summary>
        /// Removes every LF, tab and CR from the text, the same characters the regex in
        /// updateListView removes. A null input makes Replace throw, which is caught, and null is
        /// returned.
        /// </summary>
        private String getDataRemovedTab(String strData)
        {
            String strRet = strData;
            try
            {
                strRet = strRet.Replace("\n", "");
                strRet = strRet.Replace("\t", "");
                strRet = strRet.Replace("\r", "");
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : getDataRemovedTab : " + ex.Message);
            }
            return strRet;
        }
        #endregion

        private void setComboBoxUnitIndex()
        {
            try
            {
                // Caches the index read by the polling thread.
                _intComboBoxUnitIndex = cmbBoxUnit.SelectedIndex;
            }
            catch (Exception ex)
            {
                Logger.writeLogOrDebug("LoggingViewForm : setComboBoxUnitIndex" + ex);
            }
        }

        /// <summary>
        /// Rebuilds both combos in step from the controller's result-output units, falling back to
        /// _strUnitList when there are none, then selects one entry. The selection keeps the
        /// previous position if there was one; otherwise it is the entry whose unit number equals
        /// _intUnitNo, and if no entry matches it is index 0.
        /// </summary>
        public void setComboBox(bool isChangedInspect)
        {
            try
            {
                // Read before Clear, because clearing the items drops the selection.
                int intSelectedIndex = cmbBoxUnit.SelectedIndex;
                cmbBoxUnit.Items.Clear();
                cmbBoxHideData.Items.Clear();
                int intSelectIndex = 0;
                bool isChange = false;

                // Looks the controller up again through the manager by _intListNo instead of using
                // _controllerModel.
                LoggingModel objLog = ControllerManager.getInstance().getController(_intListNo).getLog();
                if (objLog != null)
                {
                    // NEW API: 全登録検査情報
                    ResultOutputUnitModel objResultOutUnit = objLog.getResultOutUnit(0);
                    // Unit 0 is probed to tell whether any result-output unit exists at all.
                    if (objResultOutUnit != null)
                    {
                        int intUnitNum = objLog.getResultOutUnitCount();
                        for (int i = 0; i < intUnitNum; i++)
                        {
                            objResultOutUnit = objLog.getResultOutUnit(i);
                            // The label is the unit header, the unit number padded to four digits,
                            // a comma, a space and the name; for example unit 12 named "Cam" gives
                            // the header followed by "0012, Cam".
                            String strItem = Settings.Default.HEADER_UNIT + String.Format("{0:0000}", objResultOutUnit.getUnitNo()) + ", " + objResultOutUnit.getUnitName();

                            cmbBoxUnit.Items.Add(strItem);
                            // The hidden items here are boxed ints, which
                            // getCombboxUnitHideDataSelectedUnit casts directly on the UI thread.
                            cmbBoxHideData.Items.Add(objResultOutUnit.getUnitNo());
                            // Example: with no previous selection, _intUnitNo 5 and units 3, 5 and
                            // 8, index 1 is chosen. With previous index 2, index 2 is chosen
                            // whatever _intUnitNo holds, and _intUnitNo becomes 8.
                            if ((_intUnitNo == objResultOutUnit.getUnitNo() && intSelectedIndex == -1) ||
                                intSelectedIndex == i)
                            {
                                _intUnitNo = objResultOutUnit.getUnitNo();
                                intSelectIndex = i;
                            }
                        }
                    }
                    else
                    {
                        // Setting this to 0 makes the fallback below select the entry numbered 0,
                        // or index 0 if there is none.
                        _intUnitNo = 0;
                        isChange = true;
                    }
                }
                else
                {
                    _intUnitNo = 0;
                    isChange = true;
                }

                if (isChange)
                {
                    for (int i = 0; i < _strUnitList.Count; i++)
                    {
                        // The fallback label has no space after the comma, and its hidden items
                        // are the unit numbers as strings. A non-numeric number makes int.Parse
                        // throw, which leaves the combos only partly filled.
                        String strItem = Settings.Default.HEADER_UNIT + String.Format("{0:0000}", int.Parse(_strUnitList[i][0])) + "," + _strUnitList[i][1];

                        cmbBoxUnit.Items.Add(strItem);
                        cmbBoxHideData.Items.Add(_strUnitList[i][0]);
                        if (_intUnitNo == int.Parse(_strUnitList[i][0]))
                        {
                            intSelectIndex = i;
                        }
                    }
                }

                if (cmbBoxUnit.Items.Count > 0)
                {
                    // Changing the index from -1 raises cmbBoxUnit_SelectedIndexChanged, which
                    // syncs the hidden combo and clears the list; the cache is also set here
                    // directly.
                    cmbBoxUnit.SelectedIndex = intSelectIndex;
                    _intComboBoxUnitIndex = intSelectIndex;
                }
            }
            catch (Exception ex)
            {
                // Failures are written both to the console and to the log file with a timestamp.
                Console.WriteLine("LoggingViewForm : initializeLogView : " + ex.Message);
                logTime = "[" + System.DateTime.Now + " " + DateTime.Now.Millisecond + "]";
                strLog = logTime + "!! 例外発生_コンボボックスの設定 : " + ex;
                Logger.writeLog(strLog);
            }
        }

        #region バックグラウンド処理 ワーカースレッド
        /// <summary>
        /// バックグラウンド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Worker-thread step of a polling pass. It unpacks the argument array, picks the first
            // non-null form of the group to collect values and returns the group, the items and
            // the controller as the result. Cancellation is checked only once, at the start. When
            // the group has no form, Result stays null and the completion handler returns early.
            try
            {
                if (bgWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // The layout is log model, unit index, form group, controller, matching the array
                // built in startUpdateLogView.
                object[] argment = (object[])e.Argument;
                LoggingModel objLog = (LoggingModel)argment[0];
                int intUnitListNo = (int)argment[1];
                List<LoggingViewForm> logViewList = (List<LoggingViewForm>)argment[2];
                ControllerModel contModel = (ControllerModel)argment[3];

                LoggingViewForm logView = null;
                foreach (LoggingViewForm lv in logViewList)
                {
                    if (lv == null) continue;
                    else
                    {
                        logView = lv;
                        break;
                    }
                }
                if (logView == null)
                {
                    return;
                }

                // The collector reads every value through Invoke on the UI thread, so this thread
                // blocks whenever the UI thread is busy.
                List<String[]> itemCollection = logView.getListViewItemCollection(objLog, intUnitListNo);
                Object[] o = { logViewList, itemCollection, contModel };
                // The layout must match the unpacking in bgWorker_RunWorkerCompleted: group,
                // items, controller.
                e.Result = o;
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : bgWorker_DoWork : " + ex.Message);
            }
        }

        /// <summary>
        /// Signature that updateCallbakHeader uses to marshal updateCallbakHeaderImpl onto the UI
        /// thread.
        /// </summary>
        private delegate void updateCallbackHandlerDelegate(int sysId);

        /// <summary>
        /// バックグラウンド終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerAsync is called from the timer's pool thread, so this handler need not run
            // on the UI thread, and each form's update is marshaled with Invoke when required. If
            // the worker was cancelled, reading Result throws, and that ends up in the catch.
            try
            {
                if (e.Result == null)
                {
                    Console.WriteLine("LoggingViewForm : bgWorker_RunWorkerCompleted : e.Result = null");
                    return;
                }

                object[] n = (object[])e.Result;
                List<LoggingViewForm> list = (List<LoggingViewForm>)n[0];
                List<String[]> itemCollection = (List<String[]>)n[1];
                ControllerModel contModel = (ControllerModel)n[2];

                // Every form in the group receives the same collection, which was built for the
                // first form's unit index.
                foreach (LoggingViewForm logView in list)
                {
                    if (logView != null)
                    {
                        if (logView.InvokeRequired == true)
                        {
                            logView.Invoke((MethodInvoker)delegate()
                            {
                                updateListView(itemCollection, logView, contModel);
                            });
                        }
                        else
                        {
                            updateListView(itemCollection, logView, contModel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : bgWorker_RunWorkerCompleted : " + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// ログ一覧画面用ポーリングタイマー起動
        /// </summary>
        public void startLogViewUpdatePollingTimer()
        {
            // Starts the shared one-second timer only if at least one controller is connected and
            // not in the stopping or connect state; otherwise it returns without a timer. If the
            // timer already exists, nothing changes.
            try
            {
                bool isLogging = false;
                // Checks every controller in the manager, not only this form's controller.
                foreach (ControllerModel contModel in ControllerManager.getInstance().getControllerList())
                {
                    int logState = contModel.getLog().getResultLoggingState();
                    int connectState = contModel.getConnectStatus();
                    if (logState != Settings.Default.LOGGING_STATE_STOPPING && logState != Settings.Default.LOGGING_STATE_CONNECT && connectState != Settings.Default.CONTROLLER_STATE_DISCONNECT)
                    {
                        isLogging = true;
                        break;
                    }
                }

                if (!isLogging)
                {
                    return;
                }

                // The lock object must exist before the first tick, which is due immediately.
                if (_obj == null)
                {
                    _obj = new object();
                }

                // 一覧ポーリングタイマー
                if (_LogViewTimer == null)
                {
                    TimerCallback timerDelegate = new TimerCallback(startUpdateLogView);
                    // Due time 0 and period 1000 ms, so the first tick runs at once on a pool
                    // thread and then about once a second.
                    _LogViewTimer = new System.Threading.Timer(timerDelegate, null, 0, 1000);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : startLogViewUpdatePollingTimer : " + ex.Message);
            }
        }

        /// <summary>
        /// 表示
        /// </summary>
        /// <param name="obj"></param>
        private void startUpdateLogView(object obj)
        {
            // Only the test and set of the flag are locked; a tick that arrives while a pass is
            // running returns immediately instead of queueing.
            lock (_obj)
            {
                if (_isUpdatingView)
                {
                    return;
                }
                _isUpdatingView = true;
            }

            try
            {
                LoggingViewForm logView = null;
                String strIP = "";

                // Each entry is a group of forms. The first form stands for the group and must
                // carry a string-array Tag with a non-empty address in element 0; otherwise the
                // group is skipped.
                foreach (List<LoggingViewForm> loggingFormList in LogViewFormManager.getInstance().getLoggingViewFormList())
                {
                    if (loggingFormList.Count == 0)
                    {
                        continue;
                    }

                    logView = loggingFormList[0];
                    if (logView.Tag != null && logView.Tag is string[])
                    {
                        string[] IpUnit = (string[])logView.Tag;
                        strIP = IpUnit[0];
                        if (strIP == "") continue;
                    }
                    else continue;


                    // The controller is resolved by address on every pass, because list positions
                    // can change.
                    int listNo = _mainForm.getControllerListNo(strIP);
                    ControllerModel contModel = _controllerManager.getController(listNo);
                    int loggingState = contModel.getLog().getResultLoggingState();
                    // Controllers in the stopping or connect state are skipped, so their lists
                    // keep their last values.
                    if (loggingState == Settings.Default.LOGGING_STATE_STOPPING || loggingState == Settings.Default.LOGGING_STATE_CONNECT)
                    {
                        continue;
                    }
                    // One worker handles every group in turn, and RunWorkerAsync throws if the
                    // worker is still busy, so the loop waits in 100 ms steps for the previous run
                    // to finish.
                    while (bgWorker.IsBusy)
                    {
                        //Sleep
                        Thread.Sleep(100);
                    }

                    int intUnitListNo = 0;
                    // The index is read on the form's UI thread; it is the form's own cached combo
                    // index.
                    if (logView.InvokeRequired)
                    {
                        logView.Invoke((MethodInvoker)delegate()
                        {
                            intUnitListNo = logView._intComboBoxUnitIndex;
                        });
                    }
                    else
                    {
                        intUnitListNo = logView._intComboBoxUnitIndex;
                    }
                    // A form with no unit selected gets no update on this pass.
                    if (intUnitListNo != -1)
                    {
                        object[] arg = { contModel.getLog(), intUnitListNo, loggingFormList, contModel };
                        bgWorker.RunWorkerAsync(arg);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : startUpdateLogView : " + ex.Message);
            }
            finally
            {
                // Cleared even after an exception, so the next tick can run.
                _isUpdatingView = false;
            }
        }

        /// <summary>
        /// ログビュー更新タイマー中止
        /// </summary>
        public void abortLogViewUpdatePollingTimer()
        {
            // Disposes the shared timer whatever the logging state, which stops polling for every
            // log form until the timer is started again. Dispose does not wait for a tick that is
            // already running.
            try
            {
                if (_LogViewTimer != null)
                {
                    _LogViewTimer.Dispose();
                    _LogViewTimer = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : abortLogViewUpdatePollingTimer : " + ex.Message);
            }
        }

        /// <summary>
        /// ログビュー更新タイマー停止
        /// </summary>
        public void stopLogViewUpdatePollingTimer()
        {
            // isLoggingViewForm runs on the UI thread because it walks the main form's MDI
            // children. The timer is then disposed only if that scan found an open log form whose
            // controller is in the starting state.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        isLoggingViewForm();
                    });
                }
                else
                {
                    isLoggingViewForm();
                }

                if (_LogViewTimer != null && _isLogging)
                {
                    _LogViewTimer.Dispose();
                    _LogViewTimer = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : stopLogViewUpdatePollingTimer : " + ex.Message);
            }
        }

        private void isLoggingViewForm()
        {
            // Reset first, so the flag is false unless this scan finds a match.
            _isLogging = false;

            try {
                foreach (Form form in _mainForm.MdiChildren)
                {
                    if (form is LoggingViewForm)
                    {
                        LoggingViewForm objFormLog = (LoggingViewForm)form;
                        // Casting a null Tag gives null, and the next line skips it. A Tag of any
                        // other type throws, which ends the scan with the flag as found so far.
                        string[] IpUnit = (string[])objFormLog.Tag;
                        if (objFormLog.Tag == null) continue;

                        String strIP = IpUnit[0];
                        if (strIP == "") continue;

                        int nListNo = _mainForm.getControllerListNo(strIP);
                        ControllerModel objCont = _controllerManager.getController(nListNo);
                        int iState = objCont.getLog().getResultLoggingState();
                        if (iState == Settings.Default.LOGGING_STATE_STARTING)
                        {
                            _isLogging = true;
                            break;
                        }
                    }
                }
            } catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : isLoggingViewForm : " + ex.Message);
            }

        }

        /// <summary>
        /// Runs on the UI thread. It stops polling, cancels the worker, clears the lists of the
        /// controller with this system ID, rebuilds the manager's registration from every open log
        /// form, waits for the worker and then restarts polling.
        /// </summary>
        public void updateCallbakHeaderImpl(int sysid)
        {
            this.abortLogViewUpdatePollingTimer();

            // バックグラウンドワーカー終了
            try
            {
                bgWorker.CancelAsync();
            }
            catch
            {
                //Nop
            }

            clearLogView(sysid);

            // Every open log form is re-registered, replacing whatever grouping the manager held.
            LogViewFormManager.getInstance().removeAllLoggingViewForm();
            foreach (Form form in _mainForm.MdiChildren)
            {
                if (form is LoggingViewForm)
                {
                    LoggingViewForm wkLogViewForm = (LoggingViewForm)form;
                    LogViewFormManager.getInstance().addLoggingViewForm(wkLogViewForm);
                }
            }

            // The worker's collector blocks on Invoke calls that need this UI thread. DoEvents
            // pumps messages so those calls can finish; without it this loop would wait on a
            // worker that waits on this thread.
            while (bgWorker.IsBusy)
            {
                bgWorker.CancelAsync();
                Application.DoEvents();
            }

            // Restarting only succeeds if some controller still passes the logging check.
            startLogViewUpdatePollingTimer();
        }

        public void updateCallbakHeader(int sysid)
        {
            try
            {
                // Invoke is synchronous, so the caller waits until the whole header update has run
                // on the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new updateCallbackHandlerDelegate(updateCallbakHeaderImpl),
                        new object[] { sysid });
                }
                else
                {
                    updateCallbakHeaderImpl(sysid);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : updateCallbakHeader : " + ex.Message);
            }
        }

        /// <summary>
        /// ログビューの内容を一掃する
        /// </summary>
        public void clearLogView(int intSystemID)
        {
            // Resolves the controller address from the system ID and empties the list of every
            // open log form whose Tag element 0 equals it. Off the UI thread the clear is posted
            // with BeginInvoke and is not waited for.
            try
            {
                String strIP = ControllerManager.getInstance().getControllerInstance(intSystemID).getAddressName();
                foreach (Form form in _mainForm.MdiChildren)
                {
                    if (form is LoggingViewForm && form.Tag != null)
                    {
                        LoggingViewForm logView = ((LoggingViewForm)form);

                        string[] IpUnit = (string[])logView.Tag;
                        if (strIP.Equals(IpUnit[0]))
                        {
                            if (logView.listLog.InvokeRequired)
                            {
                                logView.listLog.BeginInvoke((MethodInvoker)delegate()
                                {
                                    ((LoggingViewForm)form).listLog.Items.Clear();
                                });
                            }
                            else
                            {
                                ((LoggingViewForm)form).listLog.Items.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : clearLogView : " + ex.Message);
            }
        }

        /// <summary>
        /// Builds [name, value] pairs for the unit at intUnitListNo, with at most
        /// LOGVIEW_MAX_NUMBER entries. It returns an empty list when the unit is missing,
        /// setGetData fails or the unit is no longer the selected one, and returns null after an
        /// exception. Values are read on the UI thread from _controllerModel's log by item, row and
        /// column.
        /// </summary>
        private List<String[]> getListViewItemCollection(LoggingModel objLog, int intUnitListNo)
        {
            String strItemName = "";
            String strOut = "";
            int[] intSelect = null;
            int intItemCnt = 0;
            int intTypecnt = 0;
            try
            {
                List<String[]> itemCollection = new List<String[]>();

                #region 全登録検査情報の出力
                // NEW API: 全登録検査情報
                ResultOutputUnitModel objResultOutUnit = objLog.getResultOutUnit(intUnitListNo);
                if (objResultOutUnit == null)
                {
                    return itemCollection;
                }

                // setGetData must succeed for this unit before its values are read.
                VapiStatus status = objLog.setGetData(objResultOutUnit.getUnitNo());
                if (status.val != VapiStatus.Status.VAPI_SUCCESS)
                {
                    return itemCollection;
                }

                //最後にコンボボックスが変更された時、選択されていた検査ユニットのデータでなければ、戻る
                if (getCombboxUnitHideDataSelectedUnit() != objResultOutUnit.getUnitNo())
                {
                    // Reached when the selection changed while this pass ran; returning nothing
                    // makes updateListView clear the list instead of showing another unit's
                    // values.
                    return itemCollection;
                }

                int outCnt = 0;
                for (int i = 0; i < objResultOutUnit.getItemNum(); i++)
                {
                    // The cap is checked before each item and inside every inner loop, so the
                    // total never exceeds LOGVIEW_MAX_NUMBER.
                    if (outCnt >= Settings.Default.LOGVIEW_MAX_NUMBER)
                    {
                        break;
                    }

                    strItemName = objResultOutUnit.getHeaderName(i);
                    // Element 0 of the array list is the outer count and element 1 the inner
                    // count; element 1 of the type list is tested for the string case below.
                    intSelect = objResultOutUnit.getArrayList(i);
                    int[] intTypelist = objResultOutUnit.getTypeList(i);

                    // An outer count of 0 means one row of values, read at row 0.
                    if (intSelect[0] == 0) //DIM順　配列要素１
                    {
                        if (outCnt >= Settings.Default.LOGVIEW_MAX_NUMBER) //配列要素２
                        {
                            break;
                        }
                        // One value at (0, 0), named with the plain header, is read when the inner
                        // count is 1 or the type list flags a string.
                        if (intSelect[1] == 1 || intTypelist[1] > 0) //PF順　配列要素３
                        {
                            // 文字列型
                            this.Invoke((MethodInvoker)delegate() { _controllerModel.getLog().getStringResultData(out strOut, i, 0, 0); });
                            //最後の改行文字を除去する
                            if (strOut.EndsWith("\n"))
                            {
                                // Only one trailing "\n" is removed; a remaining "\r" is stripped
                                // later by updateListView.
                                strOut = strOut.Remove(strOut.Length - 1);
                            }

                            String[] itemList = { strItemName, strOut };
                            itemCollection.Add(itemList);

                            outCnt++;
                        }
                        else
                        {
                            intItemCnt = 0;
                            // Reads inner-count values at (0, j) and names them header_1, header_2
                            // and so on; an empty header gets no suffix.
                            for (int j = 0; j < intSelect[1]; j++)
                            {
                                if (outCnt >= Settings.Default.LOGVIEW_MAX_NUMBER)
                                {
                                    break;
                                }

                                // 浮動小数点型
                                this.Invoke((MethodInvoker)delegate() { _controllerModel.getLog().getStringResultData(out strOut, i, 0, j); });
                                if (strOut.EndsWith("\n"))
                                {
                                    strOut = strOut.Remove(strOut.Length - 1);
                                }

                                intItemCnt++;

                                if (strItemName.Length > 0)
                                {
                                    String[] itemList = { strItemName + "_" + intItemCnt, strOut };
                                    itemCollection.Add(itemList);
                                }
                                else
                                {
                                    String[] itemList = { strItemName, strOut };
                                    itemCollection.Add(itemList);
                                }
                                outCnt++;
                            }
                        }
                    }
                    else //PF順
                    {
                        // Reads outer × inner values at (j, k). For example, header "Area" with
                        // counts 2 and 3 gives Area_1(1), Area_2(1), Area_3(1), Area_1(2),
                        // Area_2(2), Area_3(2); with a cap of 4 it stops after Area_1(2).
                        intItemCnt = 0;
                        int intSubItemCnt = 0;
                        for (int j = 0; j < intSelect[0]; j++)
                        {
                            if (outCnt >= Settings.Default.LOGVIEW_MAX_NUMBER)
                            {
                                break;
                            }

                            intItemCnt++;
                            intSubItemCnt = 0;

                            for (int k = 0; k < intSelect[1]; k++)
                            {
                                if (outCnt >= Settings.Default.LOGVIEW_MAX_NUMBER)
                                {
                                    break;
                                }

                                // 浮動小数点型
                                this.Invoke((MethodInvoker)delegate() { _controllerModel.getLog().getStringResultData(out strOut, i, j, k); });
                                if (strOut.EndsWith("\n"))
                                {
                                    strOut = strOut.Remove(strOut.Length - 1);
                                }

                                intSubItemCnt++;
                                if (strItemName.Length > 0)
                                {
                                    // With an outer count of 1 the "(row)" part is left out, and
                                    // with an inner count of 1 the "_column" part is left out;
                                    // when both are 1 the plain header is used.
                                    if (intSelect[0] == 1) //見出し名に付与する番号の形式
                                    {
                                        if (intSelect[1] == 1)
                                        {
                                            String[] itemList = { strItemName, strOut };
                                            itemCollection.Add(itemList);
                                        }
                                        else
                                        {
                                            String[] itemList = { strItemName + "_" + intSubItemCnt, strOut };
                                            itemCollection.Add(itemList);
                                        }
                                    }
                                    else
                                    {
                                        if (intSelect[1] == 1)
                                        {
                                            String[] itemList = { strItemName + "(" + intItemCnt + ")", strOut };
                                            itemCollection.Add(itemList);
                                        }
                                        else
                                        {
                                            String[] itemList = { strItemName + "_" + intSubItemCnt + "(" + intItemCnt + ")", strOut };
                                            itemCollection.Add(itemList);
                                        }
                                    }
                                }
                                else
                                {
                                    String[] itemList = { strItemName, strOut };
                                    itemCollection.Add(itemList);
                                }
                                outCnt++;
                            }
                        }
                    }
                }
                #endregion

                return itemCollection;
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : getListViewItemCollection(LoggingModel objLog, int intUnitListNo) : " + ex.Message);
                logTime = "[" + System.DateTime.Now + " " + DateTime.Now.Millisecond + "]";
                strLog = logTime + "!! 例外発生_ログビューの表示 : " + ex;
                Logger.writeLog(strLog);

                // Null makes updateListView keep the rows already shown.
                return null;
            }
        }

        /// <summary>
        /// Same traversal and naming as the overload above, for this form's own controller and
        /// cached unit index. Each entry is a comma-joined string "name,value,unitNo", except that
        /// the branches with an inner count of 1 under an outer count of at least 1 give only
        /// "name,value". It returns an empty collection when the controller is missing,
        /// disconnected, or in the stopping or connect state.
        /// </summary>
        private StringCollection getListViewItemCollection()
        {
            String strItemName = "";
            String strOut = "";
            int[] intSelect = null;
            int intItemCnt = 0;
            int intTypecnt = 0;
            try
            {
                StringCollection itemCollection = new StringCollection();
                itemCollection.Clear();
                ControllerModel objCont = ControllerManager.getInstance().getController(_intListNo);
                if (objCont == null)
                {
                    return itemCollection;
                }
                int intStatus = objCont.getConnectStatus();
                int intLoggingState = objCont.getLog().getResultLoggingState();
                if (intStatus == Settings.Default.CONTROLLER_STATE_DISCONNECT || intLoggingState == Settings.Default.LOGGING_STATE_STOPPING || intLoggingState == Settings.Default.LOGGING_STATE_CONNECT)
                {
                    return itemCollection;
                }

                #region 全登録検査情報の出力
                // The state is checked on the controller found by _intListNo, but the values come
                // from _controllerModel.
                LoggingModel objLog = _controllerModel.getLog();

                // NEW API: 全登録検査情報
                ResultOutputUnitModel objResultOutUnit = objLog.getResultOutUnit(_intComboBoxUnitIndex);
                if (objResultOutUnit == null)
                {
                    return itemCollection;
                }

                VapiStatus status = objLog.setGetData(objResultOutUnit.getUnitNo());
                if (status.val != VapiStatus.Status.VAPI_SUCCESS)
                {
                    return itemCollection;
                }

                //最後にコンボボックスが変更された時、選択されていた検査ユニットのデータでなければ、戻る
                if (getCombboxUnitHideDataSelectedUnit() != objResultOutUnit.getUnitNo())
                {
                    return itemCollection;
                }

                int outCnt = 0;
                for (int i = 0; i < objResultOutUnit.getItemNum(); i++)
                {
                    if (outCnt >= Settings.Default.LOGVIEW_MAX_NUMBER)
                    {
                        break;
                    }
                    strItemName = objResultOutUnit.getHeaderName(i);
                    intSelect = objResultOutUnit.getArrayList(i);
                    int[] intTypelist = objResultOutUnit.getTypeList(i);

                    if (intSelect[0] == 0) //DIM順　配列要素１
                    {
                        if (outCnt >= Settings.Default.LOGVIEW_MAX_NUMBER) //配列要素２
                        {
                            break;
                        }
                        if (intSelect[1] == 1 || intTypelist[1] > 0) //PF順　配列要素３
                        {
                            // 文字列型
                            strOut = "";
                            this.Invoke((MethodInvoker)delegate() { _controllerModel.getLog().getStringResultData(out strOut, i, 0, 0); });
                            //最後の改行文字を除去する
                            if (strOut.EndsWith("\n"))
                            {
                                strOut = strOut.Remove(strOut.Length - 1);
                            }
                            // The unit number is read from the hidden combo again for every entry,
                            // through Invoke when off the UI thread.
                            itemCollection.Add(strItemName + "," + strOut + "," + getCombboxUnitHideDataSelectedUnit());
                            outCnt++;
                        }
                        else
                        {
                            intItemCnt = 0;
                            for (int j = 0; j < intSelect[1]; j++)
                            {
                                if (outCnt >= Settings.Default.LOGVIEW_MAX_NUMBER)
                                {
                                    break;
                                }

                                // 浮動小数点型
                                strOut = "";
                                this.Invoke((MethodInvoker)delegate() { _controllerModel.getLog().getStringResultData(out strOut, i, 0, j); });
                                if (strOut.EndsWith("\n"))
                                {
                                    strOut = strOut.Remove(strOut.Length - 1);
                                }

                                intItemCnt++;
                                if (strItemName.Length > 0)
                                {
                                    itemCollection.Add(strItemName + "_" + intItemCnt + "," + strOut + "," + getCombboxUnitHideDataSelectedUnit());
                                }
                                else
                                {
                                    itemCollection.Add(strItemName + "," + strOut + "," + getCombboxUnitHideDataSelectedUnit());
                                }
                                outCnt++;
                            }
                        }
                    }
                    else //PF順
                    {
                        intItemCnt = 0;
                        int intSubItemCnt = 0;
                        for (int j = 0; j < intSelect[0]; j++)
                        {
                            if (outCnt >= Settings.Default.LOGVIEW_MAX_NUMBER)
                            {
                                break;
                            }
                            intItemCnt++;
                            intSubItemCnt = 0;

                            for (int k = 0; k < intSelect[1]; k++)
                            {
                                if (outCnt >= Settings.Default.LOGVIEW_MAX_NUMBER)
                                {
                                    break;
                                }
                                // 浮動小数点型
                                strOut = "";
                                this.Invoke((MethodInvoker)delegate() { _controllerModel.getLog().getStringResultData(out strOut, i, j, k); });
                                if (strOut.EndsWith("\n"))
                                {
                                    strOut = strOut.Remove(strOut.Length - 1);
                                }

                                intSubItemCnt++;
                                if (strItemName.Length > 0)
                                {
                                    if (intSelect[0] == 1) //見出し名に付与する番号の形式
                                    {
                                        if (intSelect[1] == 1)
                                        {
                                            itemCollection.Add(strItemName + "," + strOut);
                                        }
                                        else
                                        {
                                            itemCollection.Add(strItemName + "_" + intSubItemCnt + "," + strOut + "," + getCombboxUnitHideDataSelectedUnit());
                                        }
                                    }
                                    else
                                    {
                                        if (intSelect[1] == 1)
                                        {
                                            itemCollection.Add(strItemName + "(" + intItemCnt + ")," + strOut);
                                        }
                                        else
                                        {
                                            itemCollection.Add(strItemName + "_" + intSubItemCnt + "(" + intItemCnt + ")," + strOut + "," + getCombboxUnitHideDataSelectedUnit());
                                        }
                                    }
                                }
                                else
                                {
                                    itemCollection.Add(strItemName + "," + strOut + "," + getCombboxUnitHideDataSelectedUnit());
                                }
                                outCnt++;
                            }
                        }
                    }
                }
                #endregion

                // Null is returned only from the catch below.
                return itemCollection;
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : getListViewItemCollection : " + ex.Message);
                logTime = "[" + System.DateTime.Now + " " + DateTime.Now.Millisecond + "]";
                strLog = logTime + "!! 例外発生_ログビューの表示 : " + ex;
                Logger.writeLog(strLog);

                return null;
            }
        }

        private void cmbBoxUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes an operation-log entry for every change, including changes made from
                // code.
                Logger.writeLogOperate("ログビュー - ユニットコンボボックス変更"); // 操作ログ

                //ボックスを変更する時、ログビュー更新リストから今のインスタンス削除
                if (_isConstructor == false && _mainForm.isChangedLayout() == false)
                {
                    LogViewFormManager.getInstance().removeLoggingViewForm(this);
                }

                // Cleared so that values of the previous unit are not shown under the new one.
                listLog.Items.Clear();
                int i = cmbBoxUnit.SelectedIndex;
                if (i < 0)
                {
                    // With no selection the form is not registered again, so polling skips it.
                    _intUnitNo = -1;
                    return;
                }
                // Keeps the hidden combo on the same index, so it names the unit of the new
                // selection.
                cmbBoxHideData.SelectedIndex = i;
                if (_strUnitList.Count > 0)
                {
                    // _strUnitList is indexed by the combo position even when the combos were
                    // filled from result-output units.
                    _intUnitNo = int.Parse(_strUnitList[i][0]);
                }
                _intComboBoxUnitIndex = cmbBoxUnit.SelectedIndex;

                // Re-registers only after a valid selection and outside construction or a layout
                // change, so the next pass collects values for the new unit.
                if (_isConstructor == false && _intComboBoxUnitIndex > -1 && _mainForm.isChangedLayout() == false)
                {
                    LogViewFormManager.getInstance().addLoggingViewForm(this);
                }
            }
            catch (Exception ex)
            {
                // Failures are written to the console and to the log with a timestamp.
                logTime = "[" + System.DateTime.Now + " " + DateTime.Now.Millisecond + "]";
                strLog = logTime + "!! 例外発生_コンボボックスユニットの変更 : " + ex;
                Console.WriteLine(strLog);
                Logger.writeLog(strLog);
            }
        }

        private int getCombboxUnitSelectedIndex()
        {
            try
            {
                // Refreshes the cache on the UI thread and returns it; if the read throws, the
                // previous cached value is returned.
                if (cmbBoxUnit.InvokeRequired)
                {
                    cmbBoxUnit.Invoke((MethodInvoker)delegate()
                    {
                        _intComboBoxUnitIndex = cmbBoxUnit.SelectedIndex;
                    });
                }
                else
                {
                    _intComboBoxUnitIndex = cmbBoxUnit.SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : getCombboxUnitSelectedIndex : " + ex.Message);
            }
            return _intComboBoxUnitIndex;
        }

        private int getCombboxUnitHideDataSelectedUnit()
        {
            // Returns -1 when there is no selection, since SelectedItem.ToString on null throws
            // and is caught, or when the item cannot be converted.
            int intUnitNo = -1;
            try
            {
                if (cmbBoxHideData.InvokeRequired)
                {
                    cmbBoxHideData.Invoke((MethodInvoker)delegate()
                    {
                        // Off the UI thread the item's text is parsed, which accepts both boxed
                        // ints and numeric strings.
                        if (cmbBoxHideData.SelectedItem.ToString() != "")
                        {
                            intUnitNo = Int32.Parse(cmbBoxHideData.SelectedItem.ToString());
                        }
                    });
                }
                else
                {
                    // On the UI thread the item is cast directly, which succeeds only for the
                    // boxed ints setComboBox stores from result-output units; a string item throws
                    // and -1 is returned.
                    intUnitNo = (int)cmbBoxHideData.SelectedItem;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LoggingViewForm : getCombboxUnitHideDataSelectedUnit : " + ex.Message);
            }
            return intUnitNo;
        }

        // ipアドレスを元に最新のリスト番号を更新する
        public void updateListNo()
        {
            try
            {
                // Re-resolves the list position from the address captured at construction.
                int listNo = _mainForm.getControllerListNo(_strIp);
                _intListNo = listNo;
            }
            catch (Exception ex)
            {
                Logger.writeLogOrDebug("LoggingViewForm : updateListNo" + ex);
            }
        }

        public void setUnitList(List<String[]> strUnitList)
        {
            try
            {
                // Only the reference is replaced; the combos change the next time setComboBox
                // runs.
                _strUnitList = strUnitList;
            }
            catch (Exception ex)
            {
                Logger.writeLogOrDebug("LoggingViewForm : setUnitList" + ex);
            }
        }

        private void LoggingViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void LoggingViewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The count checked next is the number of groups left in the manager; once it reaches
            // 0, the stop logic for the shared timer runs.
            LogViewFormManager.getInstance().removeLoggingViewForm(this);
            if (LogViewFormManager.getInstance().getLoggingViewFormList().Count == 0)
            {
                stopLogViewUpdatePollingTimer();
            }
        }

        /// <summary>
        /// VA-102禁止処理
        /// </summary>
        private void VA102_Disable()
        {
            // Hides the unit label and both combos; selection stays possible from code.
            label1.Visible = false;
            cmbBoxUnit.Visible = false;
            cmbBoxHideData.Visible = false;
        }
    }
} // namespace of "VisionRemocon"
