/*
 * Keeps one shared registry of logging view forms, grouped so that each inner list holds forms
 * with the same IP address (Tag[0]) and selected unit number. Creating the instance subscribes
 * NotifyResultOutput to the ControllerManager result-output event. On each callback, the first
 * non-null registered form is found through getLogView and its header is refreshed. While the
 * download flag is set, the refresh is skipped and that form's polling timer is aborted instead.
 * The add, remove and lookup methods maintain the groups, and removal also drops groups that have
 * become empty.
 */
using Keyence.Ve.Interop;
using System;
using System.Collections.Generic;

namespace VisionRemocon
{
    public class LogViewFormManager
    {
        /// <summary>
        /// Shared instance, created on the first getInstance call; creating it also registers the
        /// result-output callback.
        /// </summary>
        private static LogViewFormManager _LogViewManager;
        /// <summary>
        /// Set through setDownloadFile. While true, NotifyResultOutput skips header updates and
        /// stops the form's polling timer.
        /// </summary>
        private bool _isDown;

        /** ロギング情報ビュー管理リスト. */
        private List<List<LoggingViewForm>> _LogViewManagerList = new List<List<LoggingViewForm>>();

        /**
         * 結果出力通知を受け取るため、ControllerManager へ結果出力のデリゲートを登録.
         */
        public LogViewFormManager()
        {
            // Each constructed instance adds its own handler to the event; getInstance constructs
            // only one.
            ControllerManager.getInstance().resultOutputEvent += new ControllerManager.resultOutputHandler(NotifyResultOutput);
        }

        /// <summary>
        /// Lazily creates the shared instance on first use and returns the same object afterwards.
        /// </summary>
        public static LogViewFormManager getInstance()
        {
            if (_LogViewManager == null)
            {
                _LogViewManager = new LogViewFormManager();
            }
            return _LogViewManager;
        }

        public void setDownloadFile(bool isDown)
        {
            _isDown = isDown;
        }

        public bool isDownloadFile()
        {
            return _isDown;
        }


        /**
         * 結果出力通知コールバック.
         * @param obj 結果出力通知オブジェクト
         * @param sysid システムID
         */
        public void NotifyResultOutput(object obj, int sysid, VapiCommResultLoggingService.CallbackEventType eventtype, VapiStatus status)
        {
            try
            {
                // Only RESULT events refresh the header. The form is getLogView's first non-null
                // form, not one picked by sysid.
                if (eventtype == VapiCommResultLoggingService.CallbackEventType.RESULT)
                {
                    LoggingViewForm _LoggingViewForm = getLogView();
                    if (_LoggingViewForm != null)
                    {
                        // This early return still runs the finally block, so the polling timer is
                        // aborted even though no update happens.
                        if (LogViewFormManager.getInstance().isDownloadFile())
                        {
                            //ここは表示更新しない
                            return;
                        }
                        _LoggingViewForm.updateCallbakHeader(sysid);
                    }
                }

                if (status.val == VapiStatus.Status.VAPI_EINVAL ||
                    status.val == VapiStatus.Status.VAPI_EALREADY ||
                    status.val == VapiStatus.Status.VAPI_TESTINGED ||
                    status.val == VapiStatus.Status.VAPI_ENOENT)
                {
                    LoggingViewForm _LoggingViewForm = getLogView();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are printed and swallowed, so they do not propagate back to whoever
                // raised the event.
                Console.WriteLine("LogViewFormManager : NotifyResultOutput : " + ex.Message);
            }
            finally
            {
                // Runs on every path, including the early return above and after exceptions.
                // Whenever the download flag is set, the first form's polling timer is aborted.
                if (LogViewFormManager.getInstance().isDownloadFile())
                {
                    LoggingViewForm _LoggingViewForm = getLogView();
                    if (_LoggingViewForm != null)
                    {
                        _LoggingViewForm.abortLogViewUpdatePollingTimer();
                    }
                }
            }
        }

        public LoggingViewForm getLogView()
        {
            try
            {
                //TCPSocketだと表示中以外もコールバックくる
                if (getLoggingViewFormList().Count > 0)
                {
                    // Groups are searched in insertion order and forms by position, so the first
                    // non-null wins; with groups [[null, A], [B]] the result is A.
                    foreach (List<LoggingViewForm> _LoggingViewFormList in getLoggingViewFormList())
                    {
                        if (_LoggingViewFormList.Count > 0)
                        {
                            for (int i = 0; i < _LoggingViewFormList.Count; i++)
                            {
                                LoggingViewForm _LoggingViewForm = _LoggingViewFormList[i];
                                if (_LoggingViewForm != null)
                                {
                                    return _LoggingViewForm;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure during the search is logged and reported to the caller as null, the
                // same as finding no form.
                Logger.writeLogOrDebug("LogViewFormManager : getLogView" + e);
                return null;
            }
            return null;
        }


        /// <summary>
        /// Registers a form in the group whose forms share its IP and unit number, or in a new
        /// group if none matches.
        /// </summary>
        public void addLoggingViewForm(LoggingViewForm logViewForm)
        {
            try
            {
                //new listにadd
                if (_LogViewManagerList.Count == 0)
                {
                    // The very first form goes straight into a new group, before its Tag or unit
                    // number are checked, so even a unit number of -1 is accepted here.
                    List<LoggingViewForm> _List = new List<LoggingViewForm>();
                    _List.Add(logViewForm);
                    _LogViewManagerList.Add(_List);
                    return;
                }

                //同じIPならX
                string[] tag = (string[])(logViewForm).Tag;
                // Tag must be a string array with the IP at index 0. Any other Tag makes the cast
                // throw, which is caught below, and the form is not added.
                string ip = tag[0];

                //ユニットNoも同じなら
                int intSelUnitNo = logViewForm.getSelectedUnitNo();

                //unitNoが入ってないのは落とす
                if (intSelUnitNo == -1)
                {
                    // A unit number of -1 is rejected once at least one group exists.
                    return;
                }

                for (int i = 0; i < _LogViewManagerList.Count; i++)
                {
                    List<LoggingViewForm> _LogViewFormList = _LogViewManagerList[i];
                    for (int j = 0; j < _LogViewFormList.Count; j++)
                    {
                        LoggingViewForm _LogViewForm = _LogViewFormList[j];
                        string[] _tag = (string[])(_LogViewForm).Tag;
                        // The first group holding any form with the same IP and unit number is
                        // chosen.
                        if (ip.Equals(_tag[0]) && intSelUnitNo == _LogViewForm.getSelectedUnitNo())
                        {
                            //同じインスタンスがあれば除外する
                            bool isEq = false;
                            // Compares with Equals against every form in that group, so the same
                            // instance is never stored twice.
                            for (int x = 0; x < _LogViewFormList.Count; x++)
                            {
                                if (logViewForm.Equals(_LogViewFormList[x]))
                                {
                                    isEq = true;
                                    break;
                                }
                            }
                            if (!isEq)
                            {
                                //同じIPとユニットNoで同じインスタンスではなければ追加
                                _LogViewFormList.Add(logViewForm);
                            }
                            // Returns after the first matching group whether or not the form was
                            // added, so a duplicate is silently ignored.
                            return;
                        }
                    }
                }


                //なければnew list にadd
                List<LoggingViewForm> _List2 = new List<LoggingViewForm>();
                // With no matching group, the form starts a new group of its own.
                _List2.Add(logViewForm);
                _LogViewManagerList.Add(_List2);
            }
            catch (Exception ex)
            {
                Console.WriteLine("LogViewFormManager : addLoggingViewForm : " + ex.Message);
            }
        }

        public void removeAllLoggingViewForm()
        {
            // Empties the registry only; the event subscription made in the constructor stays in
            // place.
            _LogViewManagerList.Clear();
        }

        public void removeLoggingViewFormEvryIP(int intSystemID)
        {
            try
            {
                // Resolves the IP from the controller for this system ID. Only each group's first
                // form is compared, since every form in a group shares its IP.
                string strIP = ControllerManager.getInstance().getControllerInstance(intSystemID).getAddressName();
                for (int i = 0; i < _LogViewManagerList.Count; i++)
                {
                    List<LoggingViewForm> _LogViewFormList = _LogViewManagerList[i];
                    if (_LogViewFormList.Count != 0)
                    {
                        if (_LogViewFormList[0].Tag != null)
                        {
                            string[] tag = (string[])(_LogViewFormList[0]).Tag;
                            if (strIP.Equals(tag[0]))
                            {
                                // Clears the group but leaves the empty inner list in place.
                                // getLogView skips it, and removeLoggingViewForm prunes it when it
                                // passes over it.
                                _LogViewManagerList[i].Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LogViewFormManager : removeLoggingViewFormEvryIP : " + ex.Message);
            }
        }

        /// <summary>
        /// Removes one form instance, matched by Equals, and prunes empty groups met along the way.
        /// </summary>
        public void removeLoggingViewForm(LoggingViewForm logViewForm)
        {
            try
            {
                if (_LogViewManagerList.Count == 0)
                {
                    return;
                }
                string[] tag = (string[])(logViewForm).Tag;
                string ip = tag[0];
                int selectIP = logViewForm.getSelectedUnitNo();

                for (int i = 0; i < _LogViewManagerList.Count; i++)
                {
                    List<LoggingViewForm> _LogViewFormList = _LogViewManagerList[i];
                    if (_LogViewFormList.Count == 0)
                    {
                        // Stepping i back keeps the next group from being skipped. With groups
                        // [[], [A]], removing index 0 moves [A] to index 0, and i-- makes the loop
                        // visit it.
                        _LogViewManagerList.RemoveAt(i);
                        i--;
                        continue;
                    }

                    for (int j = 0; j < _LogViewFormList.Count; j++)
                    {
                        LoggingViewForm _LogViewForm = _LogViewFormList[j];
                        if (_LogViewForm.Equals(logViewForm))
                        {
                            // Only the first occurrence is removed. A group left empty is dropped
                            // at once, and the method returns without scanning further.
                            _LogViewFormList.RemoveAt(j);
                            if (_LogViewFormList.Count == 0)
                            {
                                _LogViewManagerList.RemoveAt(i);
                            }
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LogViewFormManager : removeLoggingViewForm : " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made by callers alter the registry
        /// directly.
        /// </summary>
        public List<List<LoggingViewForm>> getLoggingViewFormList()
        {
            return _LogViewManagerList;
        }

        /// <summary>
        /// Finds the group holding a form with this IP and unit number.
        /// </summary>
        public List<LoggingViewForm> getLoggingViewFormList(String strIP, int intUnitNo)
        {
            try
            {
                for (int i = 0; i < _LogViewManagerList.Count; i++)
                {
                    List<LoggingViewForm> _LogViewFormList = _LogViewManagerList[i];
                    foreach (LoggingViewForm _LogViewForm in _LogViewFormList)
                    {
                        string[] tag = (string[])(_LogViewForm).Tag;
                        if (strIP.Equals(tag[0]) && intUnitNo == _LogViewForm.getSelectedUnitNo())
                        {
                            // Returns the live inner list of the first matching group.
                            return _LogViewManagerList[i];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LogViewFormManager : getLoggingViewFormList : " + ex.Message);
            }
            // Null means either no matching group or an exception during the search, such as a Tag
            // that is not a string array.
            return null;
        }

        /// <summary>
        /// 集計表示中の各ロギング情報ビューのユニットNoを最新に更新する。
        /// </summary>
        public void updateLogViewListNo()
        {
            // A failure in one form's updateListNo is logged and stops the update for all forms
            // after it.
            try
            {
                for (int i = 0; i < _LogViewManagerList.Count; i++)
                {
                    List<LoggingViewForm> _LogViewFormList = _LogViewManagerList[i];
                    if (_LogViewFormList.Count != 0)
                    {
                        for (int j = 0; j < _LogViewFormList.Count; j++)
                        {
                            LoggingViewForm _LoggingViewForm = _LogViewFormList[j];
                            // Each non-empty group's forms are refreshed in order; empty groups
                            // are skipped.
                            _LoggingViewForm.updateListNo();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("LogViewFormManager : updateLogViewListNo" + e);
            }
        }
    }
}
