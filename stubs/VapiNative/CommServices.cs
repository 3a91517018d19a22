// Stand-in for the controller-communication services of the native library (find, sessions,
// remote desktop, logging, history, remote files, capture, commands, setting transfer, system
// control). All of them live here, so that a simulated controller can later answer behind them;
// until then no controller is reachable from this machine and every request says so.
using Keyence.Ve.Interop;

internal unsafe partial class Module1
{
    /// <summary>The answer of a request to a controller that is not there.</summary>
    internal const JalderiaStatus NotConnected = JalderiaStatus.JALDERIA_ERR_NOT_FOUND;

    // Each service object is its own block, deleted by the wrapper that asked for it.
    internal static void AppCommControllerFindService_Delete(AppCommControllerFindService* service) => delete(service);
    internal static AppCommControllerFindService* AppCommControllerFindService_New() => (AppCommControllerFindService*)@new(8u);
    internal static JalderiaStatus AppCommControllerFindService_cancelFindRequest(AppCommControllerFindService* service) => NotConnected;
    internal static JalderiaStatus AppCommControllerFindService_clearInfo(AppCommControllerFindService* service) => JalderiaStatus.JALDERIA_SUCCESS;
    internal static JalderiaStatus AppCommControllerFindService_findControllerEther(AppCommControllerFindService* service, int recvTimer, sbyte* ip, int findModel) => NotConnected;
    internal static JalderiaStatus AppCommControllerFindService_findControllerUSB(AppCommControllerFindService* service, int findModel) => NotConnected;
    internal static int yp(AppCommHistoryLoggingService* service, int systemId) => (int)NotConnected; // stopLog
    internal static JalderiaStatus yq(AppCommHistoryLoggingService* service, int systemId, sbyte* p2, int p3, AppCommServiceBase.ServerSeries p4) => NotConnected; // startLog
    internal static void yr(AppCommHistoryLoggingService* service) { } // removeCallback
    internal static AppCommHistoryLoggingService* yv() => (AppCommHistoryLoggingService*)@new(8u); // constructor
    internal static int za(AppCommHistoryTransferService* service, int systemId, int p2) => (int)NotConnected; // clearHistory
    internal static int zc(AppCommHistoryTransferService* service, int systemId, int p2, AppStoreConditionInfo* p3) => (int)NotConnected; // getStoreConditionInfo
    internal static int zd(AppCommHistoryTransferService* service, int systemId, AppStoreConditionNameList* p2) => (int)NotConnected; // getStoreConditionNameList
    internal static JalderiaStatus ze(AppCommHistoryTransferService* service, int systemId, long p2, int p3, sbyte* p4) => NotConnected; // transferHistoryResult
    internal static JalderiaStatus zf(AppCommHistoryTransferService* service, int systemId, long p2, int p3, int p4, int p5, int p6, int p7, sbyte* p8, AppCommHistoryTransferService.ImageSuppressRatioId p9) => NotConnected; // transferHistoryImage
    internal static JalderiaStatus zg(AppCommHistoryTransferService* service, long p1, int p2, JalderiaPoint p3, int p4, sbyte* p5) => NotConnected; // makeImageFileName
    internal static int zh(AppCommHistoryTransferService* service, int p1, AppHistoryTransferCameraInfo* p2) => (int)NotConnected; // getCameraInfo
    internal static int zn(AppCommHistoryTransferService* service, AppSettingId* p1) => (int)NotConnected; // getSettingId
    internal static int zq(AppCommHistoryTransferService* service, int systemId, int p2) => (int)NotConnected; // requestHistoryList
    internal static int zr(AppCommHistoryTransferService* service, int systemId, AppCommHistoryTransferService.RunningModeId p2) => (int)NotConnected; // setRunningMode
    internal static int zt(AppCommHistoryTransferService* service, int systemId) => (int)NotConnected; // endHistory
    internal static int zu(AppCommHistoryTransferService* service, int systemId) => (int)NotConnected; // startHistory
    internal static void zv(AppCommHistoryTransferService* service) { } // removeCallback
    internal static AppCommHistoryTransferService* zz() => (AppCommHistoryTransferService*)@new(8u); // constructor
    internal static JalderiaStatus aai(AppCommImageLoggingService* service, int systemId, int p2, sbyte* p3) => NotConnected; // getSaveFilePath
    internal static void aak(AppCommImageLoggingService* service) { } // removeCallback
    internal static int aam(AppCommImageLoggingService* service, int systemId) => (int)NotConnected; // stopLog
    internal static JalderiaStatus aan(AppCommImageLoggingService* service, int systemId, sbyte* p2, int p3) => NotConnected; // startLog
    internal static AppCommImageLoggingService* aao() => (AppCommImageLoggingService*)@new(8u); // constructor
    internal static int aap(AppCommNonProcCommandService* service, int systemId, sbyte* p2) => (int)NotConnected; // sendCommand
    internal static void aaq(AppCommNonProcCommandService* service) { } // removeCallback
    internal static AppCommNonProcCommandService* aas() => (AppCommNonProcCommandService*)@new(8u); // constructor
    internal static int aat(AppCommRemoteCaptureService* service) => (int)NotConnected; // cancelTransferImage
    internal static int aau(AppCommRemoteCaptureService* service) => (int)NotConnected; // cancelCapture
    internal static int aav(AppCommRemoteCaptureService* service, int systemId, int p2, sbyte* p3, int p4) => (int)NotConnected; // transferImage
    internal static int aaw(AppCommRemoteCaptureService* service, int systemId, int p2, int p3, int p4) => (int)NotConnected; // requestCapture
    internal static int aaw(AppCommRemoteCaptureService* service, int systemId, int p2, int p3) => (int)NotConnected; // requestCapture
    internal static void aax(AppCommRemoteCaptureService* service) { } // removeCallback
    internal static AppCommRemoteCaptureService* aaz() => (AppCommRemoteCaptureService*)@new(8u); // constructor
    internal static int aba(int mouseEventId, int protocolVersion) => mouseEventId >= 0 && mouseEventId < (int)VapiMouseEventId.MOUSE_EVENT_NUM_MAX ? 1 : 0; // isUsableMouseEventId
    internal static void abd(AppCommRemoteDesktopService* service) { } // removeCallback
    internal static int abg(AppCommRemoteDesktopService* service, int systemId, IPOINT* p2, int p3) => (int)NotConnected; // remoteTouchControl
    internal static int abi(AppCommRemoteDesktopService* service, int systemId, int p2, int p3, int p4) => (int)NotConnected; // remoteMouseControl
    internal static int abj(AppCommRemoteDesktopService* service, int systemId, int p2, int p3, int p4) => (int)NotConnected; // remoteControl
    internal static int abk(AppCommRemoteDesktopService* service, int systemId, int p2) => (int)NotConnected; // updateScreen
    internal static int abl(AppCommRemoteDesktopService* service, int systemId) => (int)NotConnected; // stopRemoteDesktop
    internal static int abm(AppCommRemoteDesktopService* service, int systemId) => (int)NotConnected; // startRemoteDesktop
    internal static int abn(AppCommRemoteDesktopService* service, int systemId, int p2) => (int)NotConnected; // connect
    internal static AppCommRemoteDesktopService* abo() => (AppCommRemoteDesktopService*)@new(8u); // constructor
    internal static int abp(AppCommRemoteFileService* service) => (int)NotConnected; // cancelFileTransfer
    internal static JalderiaStatus abq(AppCommRemoteFileService* service, int systemId, sbyte* p2, AppRemoteDriveSpaceInfo* p3) => NotConnected; // getDriveSpace
    internal static JalderiaStatus abr(AppCommRemoteFileService* service, int systemId, sbyte* p2, sbyte* p3, int p4) => NotConnected; // renameFile
    internal static JalderiaStatus abs(AppCommRemoteFileService* service, int systemId, sbyte* p2, int p3) => NotConnected; // deleteFile
    internal static JalderiaStatus abt(AppCommRemoteFileService* service, int systemId, sbyte* p2, sbyte* p3, int p4) => NotConnected; // uploadFile
    internal static JalderiaStatus abu(AppCommRemoteFileService* service, int systemId, sbyte* p2, sbyte* p3, int p4) => NotConnected; // downloadFile
    internal static JalderiaStatus abv(AppCommRemoteFileService* service, int systemId, sbyte* p2, sbyte* p3) => NotConnected; // makeDir
    internal static JalderiaStatus abw(AppCommRemoteFileService* service, int systemId, sbyte* p2, AppRemoteFileInfo* p3) => NotConnected; // getFileInfo
    internal static JalderiaStatus aby(AppCommRemoteFileService* service, int systemId, sbyte* p2, int p3, int p4) => NotConnected; // requestFileList
    internal static void abz(AppCommRemoteFileService* service) { } // removeCallback
    internal static AppCommRemoteFileService* acb() => (AppCommRemoteFileService*)@new(8u); // constructor
    internal static int aco(AppCommServices* service, int systemId) => (int)NotConnected; // deleteSession
    internal static int acp(AppCommServices* service, int systemId) => (int)NotConnected; // isSessionAvailable
    internal static int acq(AppCommServices* service, int systemId) => (int)NotConnected; // createSession
    internal static int acr(AppCommServices* service, AppCommSystemInfo* p1) => (int)NotConnected; // assignSystemId
    internal static AppCommServices* yk() => (AppCommServices*)@new(8u); // constructor
    internal static int acs(AppCommSettingTransferService* service) => (int)NotConnected; // reloadPlugInLibrary
    internal static int act(AppCommSettingTransferService* service) => (int)NotConnected; // unloadPlugInLibrary
    internal static int acz(AppCommSettingTransferService* service, int systemId) => (int)NotConnected; // transferDictionaryInfoList
    internal static int ada(AppCommSettingTransferService* service, int systemId, AppSettingId* p2, int p3) => (int)NotConnected; // transferRegistImageNoList
    internal static int adb(AppCommSettingTransferService* service, int systemId) => (int)NotConnected; // transferInspectSettingInfoList
    internal static int adc(AppCommSettingTransferService* service) => (int)NotConnected; // cancelSettingTransfer
    internal static int ade(AppCommSettingTransferService* service, int systemId, int p2, sbyte* p3, AppSettingId* p4, int p5, int p6, int p7) => (int)NotConnected; // downloadSetting
    internal static int adf(AppCommSettingTransferService* service, int systemId, int p2, sbyte* p3, AppSettingId* p4, int p5, int p6, int p7) => (int)NotConnected; // uploadSetting
    internal static void adg(AppCommSettingTransferService* service) { } // removeCallback
    internal static void* adi() => (void*)@new(8u); // constructor
    internal static int adl(AppCommSystemControlService* service, int systemId, int p2, AppSoftwareActivationInfo* p3) => (int)NotConnected; // setActivationInfo
    internal static int adm(AppCommSystemControlService* service, int systemId, int p2, AppSoftwareActivationInfo* p3) => (int)NotConnected; // getActivationInfo
    internal static int adn(AppCommSystemControlService* service, int systemId, AppResourceMeterInfo* p2) => (int)NotConnected; // getResourceMeterInfo
    internal static int ado(AppCommSystemControlService* service, int systemId, AppVersionInfo* p2) => (int)NotConnected; // getControllerVersion
    internal static int adp(AppCommSystemControlService* service, int systemId, int p2, AppSettingId* p3, int p4) => (int)NotConnected; // requestLoadSetting
    internal static int adq(AppCommSystemControlService* service, int systemId, AppCommSystemControlService.SystemInfo* p2) => (int)NotConnected; // getCurrentSystemInfo
    internal static int adr(AppCommSystemControlService* service, int systemId, int p2) => (int)NotConnected; // requestChangeSystemMode
    internal static void ads(AppCommSystemControlService* service) { } // removeCallback
    internal static AppCommSystemControlService* adu() => (AppCommSystemControlService*)@new(8u); // constructor
    internal static void app_CommResultLoggingService_delete(AppCommResultLoggingService* service) => delete(service);
    internal static JalderiaStatus app_CommResultLoggingService_getResultBinaryData(AppCommResultLoggingService* service, void* out128, int itemIdx, int arrayIdx, int memberIdx, int p5) => NotConnected;
    internal static AppCommResultLoggingService* app_CommResultLoggingService_new() => (AppCommResultLoggingService*)@new(8u);
    internal static void app_CommResultLoggingService_removeCallback(AppCommResultLoggingService* service) { }
    internal static JalderiaStatus app_CommResultLoggingService_setResultData(AppCommResultLoggingService* service, int systemId, int unitNo) => NotConnected;
    internal static JalderiaStatus app_CommResultLoggingService_startLog(AppCommResultLoggingService* service, int systemId, sbyte* rootDir, byte logOutInfo, byte notify) => NotConnected;
    internal static JalderiaStatus app_CommResultLoggingService_stopLog(AppCommResultLoggingService* service, int systemId) => NotConnected;
}
namespace Keyence.Ve.Interop
{
    /// <summary>The result-logging service under the name its wrapper calls it by.</summary>
    internal static unsafe class Interop
    {
        internal static void app_CommResultLoggingService_delete(AppCommResultLoggingService* service) => Module1.app_CommResultLoggingService_delete(service);
        internal static JalderiaStatus app_CommResultLoggingService_getResultBinaryData(AppCommResultLoggingService* service, void* out128, int itemIdx, int arrayIdx, int memberIdx, int p5) => Module1.app_CommResultLoggingService_getResultBinaryData(service, out128, itemIdx, arrayIdx, memberIdx, p5);
        internal static AppCommResultLoggingService* app_CommResultLoggingService_new() => Module1.app_CommResultLoggingService_new();
        internal static void app_CommResultLoggingService_removeCallback(AppCommResultLoggingService* service) => Module1.app_CommResultLoggingService_removeCallback(service);
        internal static JalderiaStatus app_CommResultLoggingService_setResultData(AppCommResultLoggingService* service, int systemId, int unitNo) => Module1.app_CommResultLoggingService_setResultData(service, systemId, unitNo);
        internal static JalderiaStatus app_CommResultLoggingService_startLog(AppCommResultLoggingService* service, int systemId, sbyte* rootDir, byte logOutInfo, byte notify) => Module1.app_CommResultLoggingService_startLog(service, systemId, rootDir, logOutInfo, notify);
        internal static JalderiaStatus app_CommResultLoggingService_stopLog(AppCommResultLoggingService* service, int systemId) => Module1.app_CommResultLoggingService_stopLog(service, systemId);
    }
}
