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
    internal static void AppCommControllerFindService_Delete(AppCommControllerFindService* p0) => delete(p0);
    internal static AppCommControllerFindService* AppCommControllerFindService_New() => (AppCommControllerFindService*)@new(8u);
    internal static JalderiaStatus AppCommControllerFindService_cancelFindRequest(AppCommControllerFindService* p0) => NotConnected;
    internal static JalderiaStatus AppCommControllerFindService_clearInfo(AppCommControllerFindService* p0) => JalderiaStatus.JALDERIA_SUCCESS;
    internal static JalderiaStatus AppCommControllerFindService_findControllerEther(AppCommControllerFindService* p0, int recvTimer, sbyte* ip, int findModel) => NotConnected;
    internal static JalderiaStatus AppCommControllerFindService_findControllerUSB(AppCommControllerFindService* p0, int findModel) => NotConnected;
    internal static int yp(AppCommHistoryLoggingService* p0, int p1) => (int)NotConnected;
    internal static JalderiaStatus yq(AppCommHistoryLoggingService* p0, int p1, sbyte* p2, int p3, AppCommServiceBase.ServerSeries p4) => NotConnected;
    internal static void yr(AppCommHistoryLoggingService* p0) { }
    internal static AppCommHistoryLoggingService* yv() => (AppCommHistoryLoggingService*)@new(8u);
    internal static int za(AppCommHistoryTransferService* p0, int p1, int p2) => (int)NotConnected;
    internal static int zc(AppCommHistoryTransferService* p0, int p1, int p2, AppStoreConditionInfo* p3) => (int)NotConnected;
    internal static int zd(AppCommHistoryTransferService* p0, int p1, AppStoreConditionNameList* p2) => (int)NotConnected;
    internal static JalderiaStatus ze(AppCommHistoryTransferService* p0, int p1, long p2, int p3, sbyte* p4) => NotConnected;
    internal static JalderiaStatus zf(AppCommHistoryTransferService* p0, int p1, long p2, int p3, int p4, int p5, int p6, int p7, sbyte* p8, AppCommHistoryTransferService.ImageSuppressRatioId p9) => NotConnected;
    internal static JalderiaStatus zg(AppCommHistoryTransferService* p0, long p1, int p2, JalderiaPoint p3, int p4, sbyte* p5) => NotConnected;
    internal static int zh(AppCommHistoryTransferService* p0, int p1, AppHistoryTransferCameraInfo* p2) => (int)NotConnected;
    internal static int zn(AppCommHistoryTransferService* p0, AppSettingId* p1) => (int)NotConnected;
    internal static int zq(AppCommHistoryTransferService* p0, int p1, int p2) => (int)NotConnected;
    internal static int zr(AppCommHistoryTransferService* p0, int p1, AppCommHistoryTransferService.RunningModeId p2) => (int)NotConnected;
    internal static int zt(AppCommHistoryTransferService* p0, int p1) => (int)NotConnected;
    internal static int zu(AppCommHistoryTransferService* p0, int p1) => (int)NotConnected;
    internal static void zv(AppCommHistoryTransferService* p0) { }
    internal static AppCommHistoryTransferService* zz() => (AppCommHistoryTransferService*)@new(8u);
    internal static JalderiaStatus aai(AppCommImageLoggingService* p0, int p1, int p2, sbyte* p3) => NotConnected;
    internal static void aak(AppCommImageLoggingService* p0) { }
    internal static int aam(AppCommImageLoggingService* p0, int p1) => (int)NotConnected;
    internal static JalderiaStatus aan(AppCommImageLoggingService* p0, int p1, sbyte* p2, int p3) => NotConnected;
    internal static AppCommImageLoggingService* aao() => (AppCommImageLoggingService*)@new(8u);
    internal static int aap(AppCommNonProcCommandService* p0, int p1, sbyte* p2) => (int)NotConnected;
    internal static void aaq(AppCommNonProcCommandService* p0) { }
    internal static AppCommNonProcCommandService* aas() => (AppCommNonProcCommandService*)@new(8u);
    internal static int aat(AppCommRemoteCaptureService* p0) => (int)NotConnected;
    internal static int aau(AppCommRemoteCaptureService* p0) => (int)NotConnected;
    internal static int aav(AppCommRemoteCaptureService* p0, int p1, int p2, sbyte* p3, int p4) => (int)NotConnected;
    internal static int aaw(AppCommRemoteCaptureService* p0, int p1, int p2, int p3, int p4) => (int)NotConnected;
    internal static int aaw(AppCommRemoteCaptureService* p0, int p1, int p2, int p3) => (int)NotConnected;
    internal static void aax(AppCommRemoteCaptureService* p0) { }
    internal static AppCommRemoteCaptureService* aaz() => (AppCommRemoteCaptureService*)@new(8u);
    internal static int aba(int mouseEventId, int protocolVersion) => mouseEventId >= 0 && mouseEventId < (int)VapiMouseEventId.MOUSE_EVENT_NUM_MAX ? 1 : 0;
    internal static void abd(AppCommRemoteDesktopService* p0) { }
    internal static int abg(AppCommRemoteDesktopService* p0, int p1, IPOINT* p2, int p3) => (int)NotConnected;
    internal static int abi(AppCommRemoteDesktopService* p0, int p1, int p2, int p3, int p4) => (int)NotConnected;
    internal static int abj(AppCommRemoteDesktopService* p0, int p1, int p2, int p3, int p4) => (int)NotConnected;
    internal static int abk(AppCommRemoteDesktopService* p0, int p1, int p2) => (int)NotConnected;
    internal static int abl(AppCommRemoteDesktopService* p0, int p1) => (int)NotConnected;
    internal static int abm(AppCommRemoteDesktopService* p0, int p1) => (int)NotConnected;
    internal static int abn(AppCommRemoteDesktopService* p0, int p1, int p2) => (int)NotConnected;
    internal static AppCommRemoteDesktopService* abo() => (AppCommRemoteDesktopService*)@new(8u);
    internal static int abp(AppCommRemoteFileService* p0) => (int)NotConnected;
    internal static JalderiaStatus abq(AppCommRemoteFileService* p0, int p1, sbyte* p2, AppRemoteDriveSpaceInfo* p3) => NotConnected;
    internal static JalderiaStatus abr(AppCommRemoteFileService* p0, int p1, sbyte* p2, sbyte* p3, int p4) => NotConnected;
    internal static JalderiaStatus abs(AppCommRemoteFileService* p0, int p1, sbyte* p2, int p3) => NotConnected;
    internal static JalderiaStatus abt(AppCommRemoteFileService* p0, int p1, sbyte* p2, sbyte* p3, int p4) => NotConnected;
    internal static JalderiaStatus abu(AppCommRemoteFileService* p0, int p1, sbyte* p2, sbyte* p3, int p4) => NotConnected;
    internal static JalderiaStatus abv(AppCommRemoteFileService* p0, int p1, sbyte* p2, sbyte* p3) => NotConnected;
    internal static JalderiaStatus abw(AppCommRemoteFileService* p0, int p1, sbyte* p2, AppRemoteFileInfo* p3) => NotConnected;
    internal static JalderiaStatus aby(AppCommRemoteFileService* p0, int p1, sbyte* p2, int p3, int p4) => NotConnected;
    internal static void abz(AppCommRemoteFileService* p0) { }
    internal static AppCommRemoteFileService* acb() => (AppCommRemoteFileService*)@new(8u);
    internal static int aco(AppCommServices* p0, int p1) => (int)NotConnected;
    internal static int acp(AppCommServices* p0, int p1) => (int)NotConnected;
    internal static int acq(AppCommServices* p0, int p1) => (int)NotConnected;
    internal static int acr(AppCommServices* p0, AppCommSystemInfo* p1) => (int)NotConnected;
    internal static AppCommServices* yk() => (AppCommServices*)@new(8u);
    internal static int acs(AppCommSettingTransferService* p0) => (int)NotConnected;
    internal static int act(AppCommSettingTransferService* p0) => (int)NotConnected;
    internal static int acz(AppCommSettingTransferService* p0, int p1) => (int)NotConnected;
    internal static int ada(AppCommSettingTransferService* p0, int p1, AppSettingId* p2, int p3) => (int)NotConnected;
    internal static int adb(AppCommSettingTransferService* p0, int p1) => (int)NotConnected;
    internal static int adc(AppCommSettingTransferService* p0) => (int)NotConnected;
    internal static int ade(AppCommSettingTransferService* p0, int p1, int p2, sbyte* p3, AppSettingId* p4, int p5, int p6, int p7) => (int)NotConnected;
    internal static int adf(AppCommSettingTransferService* p0, int p1, int p2, sbyte* p3, AppSettingId* p4, int p5, int p6, int p7) => (int)NotConnected;
    internal static void adg(AppCommSettingTransferService* p0) { }
    internal static void* adi() => (void*)@new(8u);
    internal static int adl(AppCommSystemControlService* p0, int p1, int p2, AppSoftwareActivationInfo* p3) => (int)NotConnected;
    internal static int adm(AppCommSystemControlService* p0, int p1, int p2, AppSoftwareActivationInfo* p3) => (int)NotConnected;
    internal static int adn(AppCommSystemControlService* p0, int p1, AppResourceMeterInfo* p2) => (int)NotConnected;
    internal static int ado(AppCommSystemControlService* p0, int p1, AppVersionInfo* p2) => (int)NotConnected;
    internal static int adp(AppCommSystemControlService* p0, int p1, int p2, AppSettingId* p3, int p4) => (int)NotConnected;
    internal static int adq(AppCommSystemControlService* p0, int p1, AppCommSystemControlService.SystemInfo* p2) => (int)NotConnected;
    internal static int adr(AppCommSystemControlService* p0, int p1, int p2) => (int)NotConnected;
    internal static void ads(AppCommSystemControlService* p0) { }
    internal static AppCommSystemControlService* adu() => (AppCommSystemControlService*)@new(8u);
}
namespace Keyence.Ve.Interop
{
    internal static unsafe class Interop
    {
        private const JalderiaStatus NotConnected = Module1.NotConnected;
        internal static void app_CommResultLoggingService_delete(AppCommResultLoggingService* p0) => Module1.delete(p0);
        internal static JalderiaStatus app_CommResultLoggingService_getResultBinaryData(AppCommResultLoggingService* p0, void* out128, int itemIdx, int arrayIdx, int memberIdx, int p5) => NotConnected;
        internal static AppCommResultLoggingService* app_CommResultLoggingService_new() => (AppCommResultLoggingService*)Module1.@new(8u);
        internal static void app_CommResultLoggingService_removeCallback(AppCommResultLoggingService* p0) { }
        internal static JalderiaStatus app_CommResultLoggingService_setResultData(AppCommResultLoggingService* p0, int systemId, int unitNo) => NotConnected;
        internal static JalderiaStatus app_CommResultLoggingService_startLog(AppCommResultLoggingService* p0, int systemId, sbyte* rootDir, byte logOutInfo, byte notify) => NotConnected;
        internal static JalderiaStatus app_CommResultLoggingService_stopLog(AppCommResultLoggingService* p0, int systemId) => NotConnected;
    }
}
