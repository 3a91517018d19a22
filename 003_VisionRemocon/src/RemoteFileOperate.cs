using System;
using Keyence.Ve.Interop;

namespace VisionRemocon
{
    /// <summary>
    /// Remote file operations on a controller through the remote file service: the file list
    /// of a controller folder, downloading a file to the PC, and cancelling. The results of
    /// requests arrive through the remote file callback that ControllerManager registers.
    /// </summary>
    public class RemoteFileOperate
    {
        /// <summary>
        /// The single instance.
        /// </summary>
        private static RemoteFileOperate remoteFileOperate;

        /// <summary>
        /// Set by a cancel from the progress dialog; a new file list request clears it.
        /// </summary>
        private volatile bool isCancel = false;

        /// <summary>
        /// System id and controller path of the last file list request.
        /// </summary>
        private int listSystemId = -1;
        private string listPath = "";

        /// <summary>
        /// Created on first use, with no lock, like the other managers.
        /// </summary>
        public static RemoteFileOperate getInstance()
        {
            if (remoteFileOperate == null)
            {
                remoteFileOperate = new RemoteFileOperate();
            }
            return remoteFileOperate;
        }

        /// <summary>
        /// Connects the remote file service and asks the controller for the files in a folder.
        /// SUCCESS only means the request was taken; the REMOTE_FILE_NOTIFY_FILELIST callback
        /// follows.
        /// </summary>
        /// <param name="handle">window the request is made for</param>
        /// <param name="sysid">system id of the controller</param>
        /// <param name="strPath">folder on the controller, e.g. SD1:\dir</param>
        public VapiStatus remoteFileList(IntPtr handle, int sysid, string strPath)
        {
            VapiCommRemoteFileService service = VapiCommRemoteFileService.getInstance();
            isCancel = false;

            Logger.writeLogOrDebug("!! RemoteFileOperate : remoteFileList : connect start, system id=[" + sysid + "]");
            VapiStatus status = service.connect(sysid);
            Logger.writeLogOrDebug("!! RemoteFileOperate : remoteFileList : connect end : " + status.val);
            if (status == VapiStatus.Status.SUCCESS || status == VapiStatus.Status.VAPIERROR_ALREADY_CONNECT)
            {
                listSystemId = sysid;
                listPath = strPath;
                Logger.writeLogOrDebug("!! RemoteFileOperate : remoteFileList : requestFileList start : " + strPath);
                status = service.requestFileList(sysid, strPath, VapiCommRemoteFileService.NestCountCode.NEST_COUNT_MIN);
                Logger.writeLogOrDebug("!! RemoteFileOperate : remoteFileList : requestFileList end : " + status.val);
            }
            return status;
        }

        /// <summary>
        /// Reads what the last file list request names. The service answers with the information
        /// of one named entry (getFileInfo), so the list holds the entry of the requested path.
        /// </summary>
        public VapiStatus getRemoteFileList(out VapiRemoteFileInfo[] fileInfo)
        {
            fileInfo = null;
            VapiStatus status = new VapiStatus();
            status.val = VapiStatus.Status.VAPIERROR_NOT_START;
            if (listSystemId < 0)
            {
                return status;
            }

            VapiRemoteFileInfo info;
            status = VapiCommRemoteFileService.getInstance().getFileInfo(listSystemId, listPath, out info);
            Logger.writeLogOrDebug("!! RemoteFileOperate : getRemoteFileList : getFileInfo : " + status.val + " path=" + listPath);
            if (status == VapiStatus.Status.SUCCESS)
            {
                fileInfo = new VapiRemoteFileInfo[] { info };
            }
            else
            {
                info.Dispose();
            }
            return status;
        }

        /// <summary>
        /// Downloads a file of the controller to the PC. SUCCESS only means the transfer was
        /// taken; the REMOTE_FILE_NOTIFY_DOWNLOAD callback follows.
        /// </summary>
        /// <param name="sysid">system id of the controller</param>
        /// <param name="stPcFilePath">file on the PC to write</param>
        /// <param name="stControllerPath">file on the controller</param>
        /// <param name="isForce">overwrite a file that exists on the PC</param>
        public VapiStatus remoteFileDownload(int sysid, string stPcFilePath, string stControllerPath, bool isForce)
        {
            VapiStatus status = new VapiStatus();
            if (isCancel)
            {
                status.val = VapiStatus.Status.CANCELED;
                return status;
            }

            VapiCommRemoteFileService service = VapiCommRemoteFileService.getInstance();
            status = service.connect(sysid);
            if (status == VapiStatus.Status.SUCCESS || status == VapiStatus.Status.VAPIERROR_ALREADY_CONNECT)
            {
                VapiCommRemoteFileService.OptionCode option = isForce ? VapiCommRemoteFileService.OptionCode.OPT_FORCE : VapiCommRemoteFileService.OptionCode.OPT_DEFAULT;
                Logger.writeLogOrDebug("!! RemoteFileOperate : remoteFileDownload : downloadFile start : " + stControllerPath + " -> " + stPcFilePath);
                status = service.downloadFile(sysid, stPcFilePath, stControllerPath, option);
                Logger.writeLogOrDebug("!! RemoteFileOperate : remoteFileDownload : downloadFile end : " + status.val + " system id=[" + sysid + "]");
            }
            return status;
        }

        /// <summary>
        /// Cancels the running file transfer.
        /// </summary>
        /// <param name="sysid">system id of the controller</param>
        /// <param name="intState">state of the caller when it cancelled (logged)</param>
        public VapiStatus cancelRemoteFile(int sysid, int intState)
        {
            isCancel = true;
            VapiStatus status = VapiCommRemoteFileService.getInstance().cancelFileTransfer();
            Logger.writeLogOrDebug("!! RemoteFileOperate : cancelRemoteFile : cancelFileTransfer : " + status.val + " system id=[" + sysid + "] state=" + intState);
            return status;
        }

        /// <summary>
        /// Disconnects the remote file service of a controller.
        /// </summary>
        /// <param name="sysid">system id of the controller</param>
        /// <param name="intKind">the operation that used it (Settings REMOTE_FILE_LIST for the list)</param>
        public VapiStatus disconnectService(int sysid, int intKind)
        {
            VapiStatus status = VapiCommRemoteFileService.getInstance().disconnect(sysid, false);
            Logger.writeLogOrDebug("!! RemoteFileOperate : disconnectService : disconnect : " + status.val + " system id=[" + sysid + "] kind=" + intKind);
            if (intKind == Properties.Settings.Default.REMOTE_FILE_LIST && sysid == listSystemId)
            {
                listSystemId = -1;
                listPath = "";
            }
            return status;
        }

        /// <summary>
        /// Sets or clears the cancel flag; a download is refused while it is set.
        /// </summary>
        public void setCanceleFlag(bool isCancelFlag)
        {
            isCancel = isCancelFlag;
        }
    }
}
