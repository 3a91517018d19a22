/*
 * Holds one row of the controller list: IP address, controller name, port name, system ID,
 * communication device type and a checked flag. Each value is set and read through plain accessors
 * without validation. AddControllerFormModel.getControllerList reads all of these except the
 * checked flag when it builds its VapiCommSystemInfo array.
 */
using System;
using Keyence.Ve.Interop;

namespace VisionRemocon
{
    internal class BeforeControllerListModel
    {
        /// <summary>
        /// コントローラ検出画面で使用するIPアドレスのデフォルト値
        /// </summary>
        private String _strIP = "192.168.0.10";
        /// <summary>
        /// コントローラ検出画面で使用するコントローラ名のデフォルト値
        /// </summary>
        private String _strControllerName = "";
        /// <summary>
        /// コントローラ検出画面で使用するポート名のデフォルト値
        /// </summary>
        private String _strPortName = "";
        /// <summary>
        /// コントローラ検出画面で使用するSystemIDのデフォルト値
        /// </summary>
        private int _intSystemID = 0;
        /// <summary>
        /// コントローラ検出画面で使用する通信タイプのデフォルト値
        /// </summary>
        private VapiCommSystemInfo.CommDeviceType _deviceType;
        /// <summary>
        /// チェックが入っているかが格納されています。
        /// </summary>
        private bool _isChecked = false;

        /// <summary>
        /// The system ID defaults to 0 until it is set.
        /// </summary>
        public void setSystemID(int systemID) { _intSystemID = systemID; }

        public int getSystemID() { return _intSystemID; }

        /// <summary>
        /// The device type field has no initializer, so a row that never has it set reports the
        /// enum's default (zero) value.
        /// </summary>
        public void setDeviceType(VapiCommSystemInfo.CommDeviceType deviceType) { _deviceType = deviceType; }

        public VapiCommSystemInfo.CommDeviceType getDeviceType() { return _deviceType; }

        public void setPortName(String portName) { _strPortName = portName; }

        public String getPortName() { return _strPortName; }

        public void setIPAddress(String IP) { _strIP = IP; }
        
        public String getIPAddress() { return _strIP; }

        public void setControllerName(String controllerName) { _strControllerName = controllerName; }

        public String getControllerName() { return _strControllerName; }

        /// <summary>
        /// チェックの有無をセットする関数です。
        /// </summary>
        /// <param name="check">チェックの有無</param>
        public void setChecked(bool check) { _isChecked = check; }

        /// <summary>
        /// チェックボックスのチェックの有無をかえす関数です
        /// </summary>
        /// <returns>チェックの有無</returns>
        public bool isChecked() { return _isChecked; }
    }
}
