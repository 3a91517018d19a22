// Stand-in for the controller-communication services of the native library (find, sessions,
// remote desktop, logging, history, remote files, capture, commands, setting transfer, system
// control). All of them live here and hand the requests to the one simulated controller
// (SimulatedController.cs); what it does not serve it answers with NO_SUPPORT, or NOT_CONNECT
// when the system id has no session. The addCallback natives arm a service's events, the
// removeCallback natives disarm them.
using Keyence.Ve.Interop;

internal unsafe partial class Module1
{
    private static SimulatedController Sim => SimulatedController.It;
    private static JalderiaStatus Unsupported(int systemId) => (JalderiaStatus)Sim.Unsupported(systemId);
    private static int NoSupport => (int)JalderiaStatus.JALDERIA_ERR_NO_SUPPORT;

    // Each service object is its own block, deleted by the wrapper that asked for it.
    internal static void AppCommControllerFindService_Delete(AppCommControllerFindService* service) => delete(service);
    internal static AppCommControllerFindService* AppCommControllerFindService_New() => (AppCommControllerFindService*)@new(8u);
    internal static JalderiaStatus AppCommControllerFindService_cancelFindRequest(AppCommControllerFindService* service) => Sim.CancelFind();
    internal static JalderiaStatus AppCommControllerFindService_clearInfo(AppCommControllerFindService* service) => Sim.ClearFound();
    internal static JalderiaStatus AppCommControllerFindService_findControllerEther(AppCommControllerFindService* service, int recvTimer, sbyte* ip, int findModel) => Sim.FindEther(recvTimer, ip, findModel);
    internal static JalderiaStatus AppCommControllerFindService_findControllerUSB(AppCommControllerFindService* service, int findModel) => Sim.FindUsb(findModel);
    internal static void AppCommControllerFindService_setCallback(AppCommControllerFindService* service) => Sim.Arm(SimulatedController.Service.Find, true); // setCallbackFunc
    internal static JalderiaStatus AppCommControllerFindService_getControllerCount(AppCommControllerFindService* service, int* count) => Sim.FoundCount(count);
    internal static JalderiaStatus AppCommControllerFindService_getControllerInfo(AppCommControllerFindService* service, int index, AppCommSystemInfo* info) => Sim.FoundInfo(index, info);
    internal static int yp(AppCommHistoryLoggingService* service, int systemId) => (int)Sim.StopLog(2, systemId); // stopLog
    internal static JalderiaStatus yq(AppCommHistoryLoggingService* service, int systemId, sbyte* p2, int p3, AppCommServiceBase.ServerSeries p4) => Sim.StartLog(2, systemId, p2, p3 != 0, true); // startLog
    internal static void yr(AppCommHistoryLoggingService* service) => Sim.Arm(SimulatedController.Service.History, false); // removeCallback
    internal static void AppCommHistoryLoggingService_addCallback(AppCommHistoryLoggingService* service) => Sim.Arm(SimulatedController.Service.History, true);
    internal static JalderiaStatus AppCommHistoryLoggingService_getHeaderInfo(AppCommHistoryLoggingService* service, int systemId, AppHistoryLogHeader* header) => Sim.LogHeader(2, systemId, header);
    internal static AppCommHistoryLoggingService* yv() => (AppCommHistoryLoggingService*)@new(8u); // constructor
    internal static int za(AppCommHistoryTransferService* service, int systemId, int p2) => (int)Unsupported(systemId); // clearHistory
    internal static int zc(AppCommHistoryTransferService* service, int systemId, int p2, AppStoreConditionInfo* p3) => (int)Unsupported(systemId); // getStoreConditionInfo
    internal static int zd(AppCommHistoryTransferService* service, int systemId, AppStoreConditionNameList* p2) => (int)Unsupported(systemId); // getStoreConditionNameList
    internal static JalderiaStatus ze(AppCommHistoryTransferService* service, int systemId, long p2, int p3, sbyte* p4) => Unsupported(systemId); // transferHistoryResult
    internal static JalderiaStatus zf(AppCommHistoryTransferService* service, int systemId, long p2, int p3, int p4, int p5, int p6, int p7, sbyte* p8, AppCommHistoryTransferService.ImageSuppressRatioId p9) => Unsupported(systemId); // transferHistoryImage
    internal static JalderiaStatus zg(AppCommHistoryTransferService* service, long p1, int p2, JalderiaPoint p3, int p4, sbyte* p5) => (JalderiaStatus)NoSupport; // makeImageFileName
    internal static int zh(AppCommHistoryTransferService* service, int p1, AppHistoryTransferCameraInfo* p2) => NoSupport; // getCameraInfo
    internal static int zn(AppCommHistoryTransferService* service, AppSettingId* p1) => NoSupport; // getSettingId
    internal static int zq(AppCommHistoryTransferService* service, int systemId, int p2) => (int)Unsupported(systemId); // requestHistoryList
    internal static int zr(AppCommHistoryTransferService* service, int systemId, AppCommHistoryTransferService.RunningModeId p2) => (int)Unsupported(systemId); // setRunningMode
    internal static int zt(AppCommHistoryTransferService* service, int systemId) => (int)Unsupported(systemId); // endHistory
    internal static int zu(AppCommHistoryTransferService* service, int systemId) => (int)Unsupported(systemId); // startHistory
    internal static void zv(AppCommHistoryTransferService* service) { } // removeCallback
    internal static AppCommHistoryTransferService* zz() => (AppCommHistoryTransferService*)@new(8u); // constructor
    internal static JalderiaStatus aai(AppCommImageLoggingService* service, int systemId, int p2, sbyte* p3) => Sim.SaveFilePath(systemId, p2, p3); // getSaveFilePath
    internal static void aak(AppCommImageLoggingService* service) => Sim.Arm(SimulatedController.Service.Image, false); // removeCallback
    internal static int aam(AppCommImageLoggingService* service, int systemId) => (int)Sim.StopLog(1, systemId); // stopLog
    internal static JalderiaStatus aan(AppCommImageLoggingService* service, int systemId, sbyte* p2, int p3) => Sim.StartLog(1, systemId, p2, p3 != 0, true); // startLog
    internal static void AppCommImageLoggingService_addCallback(AppCommImageLoggingService* service) => Sim.Arm(SimulatedController.Service.Image, true);
    internal static JalderiaStatus AppCommImageLoggingService_getHeaderInfo(AppCommImageLoggingService* service, int systemId, AppImageLogHeader* header) => Sim.LogHeader(1, systemId, header);
    internal static AppCommImageLoggingService* aao() => (AppCommImageLoggingService*)@new(8u); // constructor
    internal static int aap(AppCommNonProcCommandService* service, int systemId, sbyte* p2) => (int)Unsupported(systemId); // sendCommand
    internal static void aaq(AppCommNonProcCommandService* service) { } // removeCallback
    internal static AppCommNonProcCommandService* aas() => (AppCommNonProcCommandService*)@new(8u); // constructor
    internal static int aat(AppCommRemoteCaptureService* service) => NoSupport; // cancelTransferImage
    internal static int aau(AppCommRemoteCaptureService* service) => NoSupport; // cancelCapture
    internal static int aav(AppCommRemoteCaptureService* service, int systemId, int p2, sbyte* p3, int p4) => (int)Unsupported(systemId); // transferImage
    internal static int aaw(AppCommRemoteCaptureService* service, int systemId, int p2, int p3, int p4) => (int)Unsupported(systemId); // requestCapture
    internal static int aaw(AppCommRemoteCaptureService* service, int systemId, int p2, int p3) => (int)Unsupported(systemId); // requestCapture
    internal static void aax(AppCommRemoteCaptureService* service) { } // removeCallback
    internal static AppCommRemoteCaptureService* aaz() => (AppCommRemoteCaptureService*)@new(8u); // constructor
    internal static int aba(int mouseEventId, int protocolVersion) => mouseEventId >= 0 && mouseEventId < (int)VapiMouseEventId.MOUSE_EVENT_NUM_MAX ? 1 : 0; // isUsableMouseEventId
    internal static void abd(AppCommRemoteDesktopService* service) => Sim.Arm(SimulatedController.Service.Desktop, false); // removeCallback
    internal static int abg(AppCommRemoteDesktopService* service, int systemId, IPOINT* p2, int p3) => Sim.Touch(systemId, p2, p3); // remoteTouchControl
    internal static int abi(AppCommRemoteDesktopService* service, int systemId, int p2, int p3, int p4) => Sim.Mouse(systemId, p2, p3, p4); // remoteMouseControl
    internal static int abj(AppCommRemoteDesktopService* service, int systemId, int p2, int p3, int p4) => Sim.Key(systemId, p2, p3, p4); // remoteControl
    internal static int abk(AppCommRemoteDesktopService* service, int systemId, int p2) => Sim.DesktopSend(systemId, null); // updateScreen
    internal static int abl(AppCommRemoteDesktopService* service, int systemId) => Sim.DesktopSend(systemId, false); // stopRemoteDesktop
    internal static int abm(AppCommRemoteDesktopService* service, int systemId) => Sim.DesktopSend(systemId, true); // startRemoteDesktop
    internal static int abn(AppCommRemoteDesktopService* service, int systemId, int p2) => Sim.DesktopConnect(systemId); // connect
    internal static AppCommRemoteDesktopService* abo() => (AppCommRemoteDesktopService*)@new(8u); // constructor
    internal static void AppCommRemoteDesktopService_addCallback(AppCommRemoteDesktopService* service) => Sim.Arm(SimulatedController.Service.Desktop, true);
    internal static JalderiaStatus AppCommRemoteDesktopService_getRemoteDesktopSize(AppCommRemoteDesktopService* service, int* width, int* height) => Sim.ScreenSize(width, height);
    internal static JalderiaStatus AppCommRemoteDesktopService_getRemoteDesktopImage(AppCommRemoteDesktopService* service, byte* bits, int stride, int width, int height) => Sim.ScreenImage(bits, stride, width, height);
    internal static JalderiaStatus AppCommRemoteDesktopService_getKeyCustomizeCount(AppCommRemoteDesktopService* service, int systemId, int* count) => Sim.KeyCustomizeCount(systemId, count); // getKeyCustomizeParam
    internal static JalderiaStatus AppCommRemoteDesktopService_getKeyCustomizeParam(AppCommRemoteDesktopService* service, int systemId, int index, UserGroupInfo* group, AppGlobalEnvKeyCustomizeParamBody* keys) => Sim.KeyCustomize(systemId, index, group, keys);
    internal static int abp(AppCommRemoteFileService* service) => NoSupport; // cancelFileTransfer
    internal static JalderiaStatus abq(AppCommRemoteFileService* service, int systemId, sbyte* p2, AppRemoteDriveSpaceInfo* p3) => Unsupported(systemId); // getDriveSpace
    internal static JalderiaStatus abr(AppCommRemoteFileService* service, int systemId, sbyte* p2, sbyte* p3, int p4) => Unsupported(systemId); // renameFile
    internal static JalderiaStatus abs(AppCommRemoteFileService* service, int systemId, sbyte* p2, int p3) => Unsupported(systemId); // deleteFile
    internal static JalderiaStatus abt(AppCommRemoteFileService* service, int systemId, sbyte* p2, sbyte* p3, int p4) => Unsupported(systemId); // uploadFile
    internal static JalderiaStatus abu(AppCommRemoteFileService* service, int systemId, sbyte* p2, sbyte* p3, int p4) => Sim.Download(systemId, p2, p3, p4); // downloadFile
    internal static JalderiaStatus abv(AppCommRemoteFileService* service, int systemId, sbyte* p2, sbyte* p3) => Unsupported(systemId); // makeDir
    internal static JalderiaStatus abw(AppCommRemoteFileService* service, int systemId, sbyte* p2, AppRemoteFileInfo* p3) => Sim.FileInfo(systemId, p2, p3); // getFileInfo
    internal static JalderiaStatus aby(AppCommRemoteFileService* service, int systemId, sbyte* p2, int p3, int p4) => Sim.FileList(systemId, p2); // requestFileList
    internal static void abz(AppCommRemoteFileService* service) => Sim.Arm(SimulatedController.Service.RemoteFile, false); // removeCallback
    internal static AppCommRemoteFileService* acb() => (AppCommRemoteFileService*)@new(8u); // constructor
    internal static void AppCommRemoteFileService_addCallback(AppCommRemoteFileService* service) => Sim.Arm(SimulatedController.Service.RemoteFile, true);
    internal static int aco(AppCommServices* service, int systemId) => Sim.DeleteSession(systemId); // deleteSession
    internal static int acp(AppCommServices* service, int systemId) => Sim.IsSession(systemId); // isSessionAvailable
    internal static int acq(AppCommServices* service, int systemId) => Sim.CreateSession(systemId); // createSession
    internal static int acr(AppCommServices* service, AppCommSystemInfo* p1) => Sim.AssignSystemId(p1); // assignSystemId
    internal static AppCommServices* yk() => (AppCommServices*)@new(8u); // constructor
    internal static int acs(AppCommSettingTransferService* service) => NoSupport; // reloadPlugInLibrary
    internal static int act(AppCommSettingTransferService* service) => NoSupport; // unloadPlugInLibrary
    internal static int acz(AppCommSettingTransferService* service, int systemId) => (int)Unsupported(systemId); // transferDictionaryInfoList
    internal static int ada(AppCommSettingTransferService* service, int systemId, AppSettingId* p2, int p3) => (int)Unsupported(systemId); // transferRegistImageNoList
    internal static int adb(AppCommSettingTransferService* service, int systemId) => (int)Unsupported(systemId); // transferInspectSettingInfoList
    internal static int adc(AppCommSettingTransferService* service) => NoSupport; // cancelSettingTransfer
    internal static int ade(AppCommSettingTransferService* service, int systemId, int p2, sbyte* p3, AppSettingId* p4, int p5, int p6, int p7) => (int)Unsupported(systemId); // downloadSetting
    internal static int adf(AppCommSettingTransferService* service, int systemId, int p2, sbyte* p3, AppSettingId* p4, int p5, int p6, int p7) => (int)Unsupported(systemId); // uploadSetting
    internal static void adg(AppCommSettingTransferService* service) { } // removeCallback
    internal static void* adi() => (void*)@new(8u); // constructor
    internal static int adl(AppCommSystemControlService* service, int systemId, int p2, AppSoftwareActivationInfo* p3) => (int)Unsupported(systemId); // setActivationInfo
    internal static int adm(AppCommSystemControlService* service, int systemId, int p2, AppSoftwareActivationInfo* p3) => (int)Unsupported(systemId); // getActivationInfo
    internal static int adn(AppCommSystemControlService* service, int systemId, AppResourceMeterInfo* p2) => (int)Unsupported(systemId); // getResourceMeterInfo
    internal static int ado(AppCommSystemControlService* service, int systemId, AppVersionInfo* p2) => (int)Unsupported(systemId); // getControllerVersion
    internal static int adp(AppCommSystemControlService* service, int systemId, int p2, AppSettingId* p3, int p4) => (int)Unsupported(systemId); // requestLoadSetting
    internal static int adq(AppCommSystemControlService* service, int systemId, AppCommSystemControlService.SystemInfo* p2) => Sim.SystemInfo(systemId, p2); // getCurrentSystemInfo
    internal static int adr(AppCommSystemControlService* service, int systemId, int p2) => Sim.ChangeMode(systemId, p2); // requestChangeSystemMode
    internal static void ads(AppCommSystemControlService* service) { } // removeCallback
    internal static AppCommSystemControlService* adu() => (AppCommSystemControlService*)@new(8u); // constructor
    internal static void app_CommResultLoggingService_delete(AppCommResultLoggingService* service) => delete(service);
    internal static JalderiaStatus app_CommResultLoggingService_getResultBinaryData(AppCommResultLoggingService* service, void* out128, int itemIdx, int arrayIdx, int memberIdx, int p5) => Sim.ResultBinary(out128, itemIdx, arrayIdx, memberIdx);
    internal static AppCommResultLoggingService* app_CommResultLoggingService_new() => (AppCommResultLoggingService*)@new(8u);
    internal static void app_CommResultLoggingService_removeCallback(AppCommResultLoggingService* service) => Sim.Arm(SimulatedController.Service.Result, false);
    internal static JalderiaStatus app_CommResultLoggingService_setResultData(AppCommResultLoggingService* service, int systemId, int unitNo) => Sim.SelectResult(systemId, unitNo);
    internal static JalderiaStatus app_CommResultLoggingService_startLog(AppCommResultLoggingService* service, int systemId, sbyte* rootDir, byte logOutInfo, byte notify) => Sim.StartLog(0, systemId, rootDir, notify != 0, logOutInfo != 0);
    internal static void app_CommResultLoggingService_addCallback(AppCommResultLoggingService* service) => Sim.Arm(SimulatedController.Service.Result, true);
    internal static JalderiaStatus app_CommResultLoggingService_getHeaderInfo(AppCommResultLoggingService* service, int systemId, AppResultLogHeader* header) => Sim.LogHeader(0, systemId, header);
    internal static JalderiaStatus app_CommResultLoggingService_getResultTextData(AppCommResultLoggingService* service, sbyte* text, int size, int itemIdx, int arrayIdx, int memberIdx) => Sim.ResultText(text, size, itemIdx, arrayIdx, memberIdx);
    internal static JalderiaStatus app_CommResultLoggingService_stopLog(AppCommResultLoggingService* service, int systemId) => Sim.StopLog(0, systemId);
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
        internal static void app_CommResultLoggingService_addCallback(AppCommResultLoggingService* service) => Module1.app_CommResultLoggingService_addCallback(service);
        internal static JalderiaStatus app_CommResultLoggingService_getHeaderInfo(AppCommResultLoggingService* service, int systemId, AppResultLogHeader* header) => Module1.app_CommResultLoggingService_getHeaderInfo(service, systemId, header);
        internal static JalderiaStatus app_CommResultLoggingService_getResultTextData(AppCommResultLoggingService* service, sbyte* text, int size, int itemIdx, int arrayIdx, int memberIdx) => Module1.app_CommResultLoggingService_getResultTextData(service, text, size, itemIdx, arrayIdx, memberIdx);
    }
}
