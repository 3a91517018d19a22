using Keyence.Ve.Interop;

namespace VisionRemocon
{
    /// <summary>
    /// One registered controller: its identity and connection state, and its logging, remote
    /// desktop and console models. ControllerManager keeps one per controller and calls the
    /// controller through it.
    /// </summary>
    public class ControllerModel
    {
        private int systemId;               // system id given by the search (-1: not found)
        private string controllerName;      // controller name
        private string addressName;         // IP address, or "USB"
        private string portName;            // port name
        private int deviceType;             // VapiCommSystemInfo.CommDeviceType as int
        private int protocolVersion;        // protocol version of the controller
        private int connectStatus;          // Settings CONTROLLER_STATE_*
        private string filePath;            // where files taken from the controller go
        private string parentDir;           // folder name of the controller's logs

        private LoggingModel logModel;
        private RDTModel rdtModel;
        private ConsoleModel consoleModel;

        /// <summary>
        /// A new controller starts disconnected, with its own logging, remote desktop and console
        /// models for the system id.
        /// </summary>
        public ControllerModel(int intSystemId)
        {
            systemId = intSystemId;
            controllerName = "";
            addressName = "";
            portName = "";
            deviceType = 0;
            protocolVersion = 0;
            connectStatus = Properties.Settings.Default.CONTROLLER_STATE_DISCONNECT;
            filePath = "";
            parentDir = "";

            logModel = new LoggingModel(intSystemId);
            rdtModel = new RDTModel(intSystemId);
            consoleModel = new ConsoleModel();
        }

        #region Identity and state

        public int getSystemId()
        {
            return systemId;
        }
        public void setSystemId(int intSystemId)
        {
            this.systemId = intSystemId;
        }

        public string getControllerName()
        {
            return controllerName;
        }
        public void setControllerName(string strControllerName)
        {
            this.controllerName = strControllerName;
        }

        public string getAddressName()
        {
            return addressName;
        }
        public void setAddressName(string strAddressName)
        {
            this.addressName = strAddressName;
        }

        public void setPortName(string strPortName)
        {
            this.portName = strPortName;
        }

        public int getDeviceType()
        {
            return deviceType;
        }
        public void setDeviceType(int intDeviceType)
        {
            this.deviceType = intDeviceType;
        }

        public int getProtocolVerion()
        {
            return protocolVersion;
        }
        public void setProtocolVerion(int intProtocolVersion)
        {
            this.protocolVersion = intProtocolVersion;
        }

        public int getConnectStatus()
        {
            return connectStatus;
        }
        public void setConnectStatus(int intConnectStatus)
        {
            this.connectStatus = intConnectStatus;
        }

        public string getFilePath()
        {
            return filePath;
        }
        public void setFilePath(string strFilePath)
        {
            this.filePath = strFilePath;
        }

        public void setParentDir(string strParentDir)
        {
            this.parentDir = strParentDir;
        }

        public LoggingModel getLog()
        {
            return logModel;
        }

        public RDTModel getRdt()
        {
            return rdtModel;
        }

        public ConsoleModel getConsole()
        {
            return consoleModel;
        }

        #endregion

        #region Logging

        /// <summary>
        /// Connects the result and image logging services when they are not connected yet, then
        /// starts result logging and, once that has started, image logging. Image logging has no
        /// start of its own: it runs with result logging.
        /// isCallBack is raised only while the header callback of a start request that the
        /// controller accepted is still due; the callback clears it.
        /// </summary>
        public VapiStatus startResultLogging(ref bool isCallBack)
        {
            logModel.connectServiceResultLogging(systemId);
            logModel.connectServiceImageLogging(systemId);

            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.SUCCESS;
            if (logModel.getResultLoggingState() == Properties.Settings.Default.LOGGING_STATE_CONNECT)
            {
                isCallBack = true;
                status = logModel.startResultLogging();
                if (status != VapiStatus.Status.SUCCESS)
                {
                    isCallBack = false;
                }
            }
            if (status == VapiStatus.Status.SUCCESS)
            {
                status = logModel.startImageLogging();
            }
            return status;
        }

        /// <summary>
        /// Stops image logging, then result logging. isCallBack is raised only while the end
        /// callback of a stop request that the controller accepted is still due.
        /// </summary>
        public VapiStatus stopResultLogging(ref bool isCallBack)
        {
            if (logModel.getImageLoggingState() == Properties.Settings.Default.LOGGING_STATE_STARTING)
            {
                logModel.stopImageLogging();
            }

            isCallBack = true;
            VapiStatus status = logModel.stopResultLogging();
            if (status != VapiStatus.Status.SUCCESS)
            {
                isCallBack = false;
            }
            return status;
        }

        /// <summary>
        /// Connects the history logging service when it is not connected yet and starts history
        /// logging; isCallBack as in startResultLogging.
        /// </summary>
        public VapiStatus startHistoryLogging(ref bool isCallBack)
        {
            logModel.connectServiceHistoryLogging(systemId);

            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.SUCCESS;
            if (logModel.getHistoryLoggingState() == Properties.Settings.Default.LOGGING_STATE_CONNECT)
            {
                isCallBack = true;
                status = logModel.startHistoryLogging();
                if (status != VapiStatus.Status.SUCCESS)
                {
                    isCallBack = false;
                }
            }
            return status;
        }

        /// <summary>
        /// Stops history logging; isCallBack as in stopResultLogging.
        /// </summary>
        public VapiStatus stopHistoryLogging(ref bool isCallBack)
        {
            isCallBack = true;
            VapiStatus status = logModel.stopHistoryLogging();
            if (status != VapiStatus.Status.SUCCESS)
            {
                isCallBack = false;
            }
            return status;
        }

        public VapiStatus getResultHeaderInfo(out VapiResultLogHeader pHeader)
        {
            return logModel.getResultHeaderInfo(out pHeader);
        }

        public VapiStatus getImageHeaderInfo(out VapiImageLogHeader pHeader)
        {
            return logModel.getImageHeaderInfo(out pHeader);
        }

        public VapiStatus getHistoryHeaderInfo(out VapiHistoryLogHeader pHeader)
        {
            return logModel.getHistoryHeaderInfo(out pHeader);
        }

        public VapiStatus setGetData(int intUnitNo)
        {
            return logModel.setGetData(intUnitNo);
        }

        public VapiStatus getStringResultData(out string outStr, int itemIdx, int arrayIdx, int memberIdx)
        {
            return logModel.getStringResultData(out outStr, itemIdx, arrayIdx, memberIdx);
        }

        public string getImageReserveFile(int unitNo)
        {
            return logModel.getImageReserveFile(unitNo);
        }

        public VapiStatus getImageReserveFilePath(int intNo, bool bForce)
        {
            return logModel.getImageReserveFilePath(intNo, bForce);
        }

        #endregion

        #region Output units

        // The unit objects are addressed by their position in the logging model's lists, as the
        // system view's unit nodes are (MainScreenForm's image unit property).

        public ResultOutputUnitModel getResultUnitObject(int intNo)
        {
            return logModel.getResultOutUnit(intNo);
        }

        /// <returns>0: removed or not there, -1: failed</returns>
        public int removeResultUnitObject(int intNo)
        {
            ResultOutputUnitModel unit = logModel.getResultOutUnit(intNo);
            return (unit == null) ? 0 : logModel.removeResultOutUnit(unit);
        }

        /// <returns>0: added, -1: failed</returns>
        public int addResultUnitObject(ResultOutputUnitModel unitObj)
        {
            return logModel.addResultOutUnit(unitObj);
        }

        public ImageOutputUnitModel getImageUnitObject(int intNo)
        {
            return logModel.getImageOutUnit(intNo);
        }

        /// <returns>0: removed or not there, -1: failed</returns>
        public int removeImageUnitObject(int intNo)
        {
            ImageOutputUnitModel unit = logModel.getImageOutUnit(intNo);
            return (unit == null) ? 0 : logModel.removeImageOutUnit(unit);
        }

        /// <returns>0: added, -1: failed</returns>
        public int addImageUnitObject(ImageOutputUnitModel unitObj)
        {
            return logModel.addImageOutUnit(unitObj);
        }

        #endregion

        #region Remote desktop and console

        public VapiStatus startRDTMode()
        {
            return rdtModel.startRDTMode();
        }

        public VapiStatus updateScreen()
        {
            return rdtModel.updateScreen();
        }

        public VapiStatus connectServiceRDT()
        {
            return rdtModel.connectServiceRDT();
        }

        /// <summary>
        /// Requests one interval (asynchronous) update. RDTModel shows no message when its
        /// connect fails and names the controller instead; that message is shown here.
        /// </summary>
        public VapiStatus startIntervalUpdate(out bool bWaitCallback)
        {
            int dispErrorSystemId;
            VapiStatus status = rdtModel.startIntervalUpdate(out bWaitCallback, out dispErrorSystemId);
            if (dispErrorSystemId > -1)
            {
                MessageOutputCommon.MSG_COMMON_101_RDT(dispErrorSystemId);
            }
            return status;
        }

        /// <summary>
        /// Reads the key assignments of the controller into the console model.
        /// </summary>
        public void setKeySetting(int intSystemId)
        {
            consoleModel.setKeySetting(intSystemId);
        }

        #endregion
    }
}
