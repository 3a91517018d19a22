/*
 * Holds the state of the add-controller form as one shared instance: the selected radio button
 * number, four IP address parts kept as strings, a restart flag, and a list of
 * BeforeControllerListModel rows. The rows are the source for the array that getControllerList
 * returns. That method copies each row's address, name, system ID, device type and port into a
 * cached VapiCommSystemInfo array. setControllerList can fill the same cache directly, but the
 * next getControllerList call rewrites it from the rows.
 */
using System;
using System.Collections.Generic;
using Keyence.Ve.Interop;

namespace VisionRemocon
{
    internal class AddControllerFormModel
    {
        /// <summary>
        /// AddControllerFormModelのインスタンスです。
        /// </summary>
        private static AddControllerFormModel addContModel;

        /// <summary>
        /// 選択されたラジオボタンを格納する変数です。
        /// </summary>
        private int intRadioNo = 3;

        /// <summary>
        /// フォームで入力されたIPアドレスの最初のところを格納する変数です。
        /// </summary>
        private string strIP1 = "192";

        /// <summary>
        /// フォームで入力されたIPアドレスの二番目のところを格納する変数です。
        /// </summary>
        private string strIP2 = "168";

        /// <summary>
        /// フォームで入力されたIPアドレスの三番目のところを格納する変数です。
        /// </summary>
        private string strIP3 = "0";

        /// <summary>
        /// フォームで入力されたIPアドレスの四番目のところを格納する変数です。
        /// </summary>
        private string strIP4 = "10";
		
        List<VapiCommSystemInfo> _controllerList = new List<VapiCommSystemInfo>();

        /// <summary>
        /// Cached array handed out by getControllerList. It can be reused between calls, so an
        /// array a caller received earlier may have its elements rewritten later.
        /// </summary>
        private VapiCommSystemInfo[] _listControllerForDataGrid = null;

        /// <summary>
        /// コントローラ一覧の状態を記憶しているリスト
        /// </summary>
        private List<BeforeControllerListModel> _beforeControllerList = new List<BeforeControllerListModel>();

        /// <summary>
        /// Only stored by setRestart and read by isRestart; nothing in this class acts on it.
        /// </summary>
        private bool _isRestart = false;

        /// <summary>
        /// AddControllerFormModelのインスタンスを返す関数です。
        /// </summary>
        /// <returns>AddControllerFormModelのインスタンス</returns>
        public static AddControllerFormModel getInstance()
        {
            // The instance is created on the first call and shared by later calls until
            // clearInstance runs.
            if (addContModel == null)
            {
                addContModel = new AddControllerFormModel();
            }
            return addContModel;
        }

        /// <summary>
        /// AddControllerFormModelのインスタンスを空にする関数です。
        /// </summary>
        public void clearInstance()
        {
            addContModel = null;
        }

        /// <summary>
        /// コントローラ一覧をリスタートするかどうか
        /// </summary>
        /// <param name="restart"></param>
        public void setRestart(bool restart)
        {
            _isRestart = restart;
        }

        /// <summary>
        /// コントローラ一覧をリスタートするかどうか
        /// </summary>
        public bool isRestart()
        {
            return _isRestart;
        }

        /// <summary>
        /// 保持しているbeforeControllerListのクリアを行います。
        /// </summary>
        public void clearBeforeControllerList()
        {
            // After clearing, the next getControllerList returns an array of length zero.
            _beforeControllerList.Clear();
        }

        /// <summary>
        /// 引数の情報をbeforeControllerListに追加を行います。
        /// </summary>
        public void addBeforeControllerList(BeforeControllerListModel contModel)
        {
            _beforeControllerList.Add(contModel);
        }

        /// <summary>
        /// 保持しているbeforeControllerListの取得を行います。
        /// </summary>
        /// <returns>保持しているbeforeControllerList</returns>
        public List<BeforeControllerListModel> getBeforeControllerList()
        {
            // Returns the live list, not a copy, so changes a caller makes to it show up in the
            // next getControllerList.
            return _beforeControllerList;
        }

        /// <summary>
        /// 保持しているコントローラリスト情報を返す関数です。
        /// </summary>
        /// <returns>保持しているコントローラリスト情報</returns>
        public VapiCommSystemInfo[] getControllerList()
        {
            // If the row list is null, the cache is dropped too, so a later call starts from a
            // fresh array.
            if (_beforeControllerList == null)
            {
                _listControllerForDataGrid = null;
                return null;
            }

            // The cache is reallocated with new elements when it is absent or its length differs
            // from the row count; otherwise the same element objects are reused. For example, with
            // 3 rows and a cached array of 2, a new array of 3 empty entries is built; with 3 rows
            // and a cached array of 3, the existing entries are overwritten in place.
            if (_listControllerForDataGrid == null)
            {
                _listControllerForDataGrid = new VapiCommSystemInfo[_beforeControllerList.Count];
                for (int i = 0; i < _listControllerForDataGrid.Length; i++)
                {
                    _listControllerForDataGrid[i] = new VapiCommSystemInfo();
                }
            }
            else if(_listControllerForDataGrid.Length != _beforeControllerList.Count)
            {
                _listControllerForDataGrid = new VapiCommSystemInfo[_beforeControllerList.Count];
                for (int i = 0; i < _listControllerForDataGrid.Length; i++)
                {
                    _listControllerForDataGrid[i] = new VapiCommSystemInfo();
                }
            }

            // Every call copies these five fields from the rows again, so the result follows the
            // current rows and replaces whatever setControllerList stored. The checked flag of
            // each row is not copied.
            for (int i = 0; i < _beforeControllerList.Count; i++)
            {
                _listControllerForDataGrid[i]._addressName = _beforeControllerList[i].getIPAddress();
                _listControllerForDataGrid[i]._controllerName = _beforeControllerList[i].getControllerName();
                _listControllerForDataGrid[i]._systemId = _beforeControllerList[i].getSystemID();
                _listControllerForDataGrid[i]._commDeviceType = _beforeControllerList[i].getDeviceType();
                _listControllerForDataGrid[i]._portName = _beforeControllerList[i].getPortName();
            }

            return _listControllerForDataGrid;
        }

        /// <summary>
        /// コントローラリストをセットする関数です。
        /// </summary>
        /// <param name="controllerList">コントローラリスト</param>
        public void setControllerList(VapiCommSystemInfo[] controllerList)
        {
            // A null argument leaves the current cache as it is.
            if (controllerList == null)
            {
                return;
            }
            // Builds new element objects and copies five fields into them, so later edits to the
            // caller's elements do not reach the cache. The copy lasts only until the next
            // getControllerList, which rewrites it from the rows.
            _listControllerForDataGrid = new VapiCommSystemInfo[controllerList.Length];
            for (int i = 0; i < controllerList.Length; i++)
            {
                _listControllerForDataGrid[i] = new VapiCommSystemInfo();
                _listControllerForDataGrid[i]._addressName = controllerList[i]._addressName;
                _listControllerForDataGrid[i]._commDeviceType = controllerList[i]._commDeviceType;
                _listControllerForDataGrid[i]._controllerName = controllerList[i]._controllerName;
                _listControllerForDataGrid[i]._portName = controllerList[i]._portName;
                _listControllerForDataGrid[i]._systemId = controllerList[i]._systemId;
            }
        }

        /// <summary>
        /// 選択されたラジオボタンのNoを返す関数です。
        /// </summary>
        /// <returns>選択されたラジオボタンのNo</returns>
        public int getSelectedRadioButtonNo()
        {
            // Defaults to 3 until setSelectedRadioButtonNo is called; the value is stored without
            // a range check.
            return intRadioNo;
        }

        /// <summary>
        /// 選択されたラジオボタンのNoをセットする関数です。
        /// </summary>
        /// <param name="intSelectedNo">選択されたラジオボタンのNo</param>
        public void setSelectedRadioButtonNo(int intSelectedNo)
        {
            intRadioNo = intSelectedNo;
        }

        /// <summary>
        /// フォームで入力されたIPアドレスの最初のとこを返す関数です。
        /// </summary>
        /// <returns>フォームで入力されたIPアドレスの最初のとこ</returns>
        public string getIPAddress1()
        {
            // The four parts default to 192, 168, 0 and 10 and are kept as strings exactly as set,
            // with no parsing or range check.
            return strIP1;
        }

        /// <summary>
        /// フォームで入力されたIPアドレスの二番目のとこを返す関数です。
        /// </summary>
        /// <returns>フォームで入力されたIPアドレスの二番目のとこ</returns>
        public string getIPAddress2()
        {
            return strIP2;
        }

        /// <summary>
        /// フォームで入力されたIPアドレスの三番目のとこを返す関数です。
        /// </summary>
        /// <returns>フォームで入力されたIPアドレスの三番目のとこ</returns>
        public string getIPAddress3()
        {
            return strIP3;
        }

        /// <summary>
        /// フォームで入力されたIPアドレスの四番目のとこを返す関数です。
        /// </summary>
        /// <returns>フォームで入力されたIPアドレスの四番目のとこ</returns>
        public string getIPAddress4()
        {
            return strIP4;
        }

        /// <summary>
        /// フォームで入力されたIPアドレスの最初を格納する関数です。
        /// </summary>
        /// <param name="strIP">IPアドレスの最初のちょくてん</param>
        public void setIPAddress1(string strIP)
        {
            // Stored as given, so null or non-numeric text is accepted here.
            strIP1 = strIP;
        }

        /// <summary>
        /// フォームで入力されたIPアドレスの二番目を格納する関数です。
        /// </summary>
        /// <param name="strIP">IPアドレスの二番目のちょくてん</param>
        public void setIPAddress2(string strIP)
        {
            strIP2 = strIP;
        }

        /// <summary>
        /// フォームで入力されたIPアドレスの三番目を格納する関数です。
        /// </summary>
        /// <param name="strIP">IPアドレスの三番目のちょくてん</param>
        public void setIPAddress3(string strIP)
        {
            strIP3 = strIP;
        }

        /// <summary>
        /// フォームで入力されたIPアドレスの四番目を格納する関数です。
        /// </summary>
        /// <param name="strIP">IPアドレスの四番目のちょくてん</param>
        public void setIPAddress4(string strIP)
        {
            strIP4 = strIP;
        }
    }
}
