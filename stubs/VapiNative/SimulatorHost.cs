// Stand-in for the host program behind the simulator and setting-engine services of the native
// library (PC simulator start-up, settings, system mode, UI triggers, dialogs, tool editing,
// guides, mnemonic access, setting environment). No engine runs on this machine: each request
// answers "not available", each query answers no, and nothing is handed out.
internal unsafe partial class Module1
{
    /// <summary>The answer of a request the absent engine would have carried out.</summary>
    internal const JalderiaStatus NotAvailable = JalderiaStatus.JALDERIA_ERR_NOT_AVAIL;

    // Service handles: each its own block, deleted by the wrapper that asked for it.
    internal static int awy(AppWinSimServices.InspectSettingInfo* p0) => 0;
    internal static int awz(AppWinSimServices.InspectSettingInfo* p0) => 0;
    internal static int axa(AppWinSimServices.InspectSettingInfo* p0) => 0;
    internal static int axb(AppWinSimServices.InspectSettingInfo* p0) => 0;
    internal static AppGlobalEnvServices* age() => (AppGlobalEnvServices*)Module1.@new(8u);
    internal static int VapiMnemonicAccess_checkMnemonicString(sbyte* s, CheckMnemonicParam* p) => 0;
    internal static int VapiMnemonicAccess_checkMnemonicString(sbyte* s, sbyte* m) => 0;
    internal static int VapiMnemonicAccess_findReferencedMnemonicFirst(AppMnemonicString* p0, int p1, AppReferencedMnemonicAcquireContext* p2) => 0;
    internal static int VapiMnemonicAccess_findReferencedMnemonicNext(AppMnemonicString* p0, int p1, AppReferencedMnemonicAcquireContext* p2) => 0;
    internal static JalderiaStatus VapiMnemonicAccess_forcedSetValue(sbyte* p0, JalderiaVariant* p1) => NotAvailable;
    internal static int VapiMnemonicAccess_getArrayNum(sbyte* p0) => 0;
    internal static JalderiaStatus VapiMnemonicAccess_getInitialValue(JalderiaVariant* p0, sbyte* p1) => NotAvailable;
    internal static JalderiaStatus VapiMnemonicAccess_getReference(AppMnemonicString* p0, sbyte* p1) => NotAvailable;
    internal static JalderiaStatus VapiMnemonicAccess_getToleranceMnemonicString(AppMnemonicString* p0, AppMnemonicString* p1, sbyte* p2) => NotAvailable;
    internal static int VapiMnemonicAccess_getType(sbyte* p0) => 0;
    internal static JalderiaStatus VapiMnemonicAccess_getValue(JalderiaVariant* p0, sbyte* p1) => NotAvailable;
    internal static int VapiMnemonicAccess_isArray(sbyte* p0) => 0;
    internal static int VapiMnemonicAccess_isValidParam(sbyte* p0) => 0;
    internal static sbyte* VapiMnemonicAccess_resIdToString(int p0, int p1) => null;
    internal static int VapiMnemonicAccess_setDefaultValue(sbyte* p0) => (int)NotAvailable;
    internal static JalderiaStatus VapiMnemonicAccess_setInitialValue(sbyte* p0, JalderiaVariant* p1) => NotAvailable;
    internal static JalderiaStatus VapiMnemonicAccess_setReference(sbyte* p0, AppMnemonicString* p1) => NotAvailable;
    internal static JalderiaStatus VapiMnemonicAccess_setValue(sbyte* p0, JalderiaVariant* p1) => NotAvailable;
    internal static AppWinSimSimulatorServices.StartupParam* constructStartupParam(AppWinSimSimulatorServices.StartupParam* p0) => null;
    internal static AppWinSimServices* awx() => (AppWinSimServices*)Module1.@new(8u);
    internal static int axc(AppWinSimServices* p0) => 0;
    internal static int axd(AppWinSimServices* p0, int p1, int p2, int p3) => (int)NotAvailable;
    internal static void axe(AppWinSimServices* p0, HWND__* p1, uint p2, void* p3, void* p4, int p5) { }
    internal static void axf(AppWinSimServices* p0, HWND__* p1) { }
    internal static void axg(AppWinSimServices* p0, JalderiaStatus p1) { }
    internal static void axh(AppWinSimServices* p0, JalderiaStatus p1) { }
    internal static int axk(AppWinSimServices* p0, int p1) => 0;
    internal static JalderiaStatus axl(AppWinSimServices* w, sbyte* path, AppResourceMeterInfo* r) => NotAvailable;
    internal static JalderiaStatus axl(AppWinSimServices* w, AppSettingId* id, AppResourceMeterInfo* r) => NotAvailable;
    internal static int axm(AppWinSimServices* p0, int p1, int p2) => 0;
    internal static JalderiaStatus axn(AppWinSimServices* p0, sbyte* p1, AppSettingDataType p2, AppVersionInfo* p3) => NotAvailable;
    internal static int axp(AppWinSimServices* p0, int p1, AppSettingId* p2, AppVersionInfo* p3) => (int)NotAvailable;
    internal static int axq(AppWinSimServices* p0, int p1, int p2, AppVersionInfo* p3) => (int)NotAvailable;
    internal static JalderiaStatus axr(AppWinSimServices* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4) => NotAvailable;
    internal static JalderiaStatus axs(AppWinSimServices* p0, int p1) => NotAvailable;
    internal static int axw(AppWinSimServices* p0) => 0;
    internal static int axx(AppWinSimServices* p0, int p1) => (int)NotAvailable;
    internal static JalderiaStatus axy(AppWinSimServices* p0, sbyte* p1, AppWinSimServices.PlugInBinaryInfo* p2) => NotAvailable;
    internal static JalderiaStatus axz(AppWinSimServices* p0, sbyte* p1, AppWinSimServices.DictionaryInfo* p2) => NotAvailable;
    internal static JalderiaStatus aya(AppWinSimServices* p0, sbyte* p1, AppWinSimServices.GlobalVariableInfo* p2) => NotAvailable;
    internal static JalderiaStatus ayb(AppWinSimServices* p0, sbyte* p1, AppWinSimServices.GlobalEnvSettingInfo* p2) => NotAvailable;
    internal static JalderiaStatus ayc(AppWinSimServices* p0, sbyte* p1, AppWinSimServices.InspectSettingInfo* p2) => NotAvailable;
    internal static sbyte* ayd(AppWinSimServices* p0) => null;
    internal static JalderiaStatus aye(AppWinSimServices* p0, sbyte* p1, sbyte* p2, int p3) => NotAvailable;
    internal static JalderiaStatus aye(AppWinSimServices* p0, sbyte* p1, AppSettingId* p2) => NotAvailable;
    internal static int ayf(AppWinSimServices* p0, int p1, AppVersionInfo* p2, AppSettingId* p3) => (int)NotAvailable;
    internal static int ayf(AppWinSimServices* p0, int p1) => (int)NotAvailable;
    internal static int ayg(AppWinSimServices* p0, int p1) => 0;
    internal static int ayh(AppWinSimServices* p0, int p1) => 0;
    internal static JalderiaStatus ayi(AppWinSimServices* p0, int p1, AppSettingId* p2) => NotAvailable;
    internal static JalderiaStatus ayj(AppWinSimServices* p0, int p1, AppSettingId* p2) => NotAvailable;
    internal static JalderiaStatus ayk(AppWinSimServices* p0, int p1, sbyte* p2) => NotAvailable;
    internal static JalderiaStatus ayl(AppWinSimServices* p0, sbyte* p1) => NotAvailable;
    internal static int aym(AppWinSimServices* p0, AppWinSimServices.ApplicationId p1, int p2) => (int)NotAvailable;
    internal static void ayn(AppWinSimServices* p0, sbyte* p1) { }
    internal static int accumulatesRayTraxOutputSourceImages(AppWinSimSimulatorServices* p0) => 0;
    internal static int accumulatesRayTraxStoredSourceImages(AppWinSimSimulatorServices* p0) => 0;
    internal static int accumulatesRayTraxVisionDatabaseSourceImages(AppWinSimSimulatorServices* p0) => 0;
    internal static int canSaveNow(AppWinSimSimulatorServices* p0) => 0;
    internal static void changeCurrentImageProcType(AppWinSimSimulatorServices* p0, int p1) { }
    internal static int changeSystemMode(AppWinSimSimulatorServices* p0, int p1) => (int)NotAvailable;
    internal static int checkIsFileValid(AppWinSimSimulatorServices* p0, sbyte* p1, int p2, int p3) => (int)NotAvailable;
    internal static int existsColorTraxCapture(AppWinSimSimulatorServices* p0, int p1) => 0;
    internal static int existsColorTraxCapture(AppWinSimSimulatorServices* p0) => 0;
    internal static int existsRayTraxCapture(AppWinSimSimulatorServices* p0, int p1) => 0;
    internal static int existsRayTraxCapture(AppWinSimSimulatorServices* p0) => 0;
    internal static int getInspectCameraSettingType(AppWinSimSimulatorServices* p0) => 0;
    internal static int getRayTraxSimulationType(AppWinSimSimulatorServices* p0) => 0;
    internal static AppWinSimSimulatorServices* getSimulatorServicesInstance() => (AppWinSimSimulatorServices*)Module1.@new(8u);
    internal static int getSystemMode(AppWinSimSimulatorServices* p0) => 0;
    internal static int is21MCameraInspectSetting(AppWinSimSimulatorServices* p0) => 0;
    internal static int isColorTraxCapture(AppWinSimSimulatorServices* p0, int p1, int p2) => 0;
    internal static int isColorTraxInputImage(AppWinSimSimulatorServices* p0, CaptureImageType p1) => 0;
    internal static int isColorTraxOutputImage(AppWinSimSimulatorServices* p0, CaptureImageType p1) => 0;
    internal static int isConnectorInspectSetting(AppWinSimSimulatorServices* p0) => 0;
    internal static int isEnableInputUiTrigger(AppWinSimSimulatorServices* p0) => 0;
    internal static int isLJVCameraInspectSetting(AppWinSimSimulatorServices* p0) => 0;
    internal static int isLaserScannerCamera(AppWinSimSimulatorServices* p0, int p1) => 0;
    internal static int isOutputEnabled(AppWinSimSimulatorServices* p0) => 0;
    internal static int isRayTraxCapture(AppWinSimSimulatorServices* p0, int p1, int p2) => 0;
    internal static int isRayTraxInputImage(AppWinSimSimulatorServices* p0, CaptureImageType p1) => 0;
    internal static int isRayTraxOutputImage(AppWinSimSimulatorServices* p0, CaptureImageType p1) => 0;
    internal static int isRegionExpandInspectSetting(AppWinSimSimulatorServices* p0) => 0;
    internal static int isRobotInspectSetting(AppWinSimSimulatorServices* p0) => 0;
    internal static void notifyTerm(AppWinSimSimulatorServices* p0) { }
    internal static int runUiTrigger(AppWinSimSimulatorServices* p0) => (int)NotAvailable;
    internal static JalderiaStatus setCaptureImageFilePath(AppWinSimSimulatorServices* p0, sbyte* p1, int p2, int p3, CaptureImageType p4) => NotAvailable;
    internal static void setCopySettingFilesStatus(AppWinSimSimulatorServices* p0, JalderiaStatus p1) { }
    internal static void setRayTraxSimulationType(AppWinSimSimulatorServices* p0, AppWinSimSimulatorServices.RayTraxSimulationFileType p1) { }
    internal static void setStartupParam(AppWinSimSimulatorServices* p0, AppWinSimSimulatorServices.StartupParam p1) { }
    internal static void showDebugDialog(AppWinSimSimulatorServices* p0) { }
    internal static void terminateByEngineMode(AppWinSimSimulatorServices* p0) { }
    internal static void updateCompositeLayer(AppWinSimSimulatorServices* p0, int p1) { }
    internal static void updateScreen(AppWinSimSimulatorServices* p0, int p1) { }
}
internal unsafe partial struct AppCaptureFilePathAccessor
{
    internal static AppCaptureFilePathAccessor* getInstance() => (AppCaptureFilePathAccessor*)Module1.@new(8u);
    internal void clearCaptureFilePath(int p0) { }
    internal AppCaptureFilePathElement* getCaptureFilePathElement(int p0, int p1) => null;
    internal int getNumElements(int p0) => 0;
    internal sbyte* getResultFilePath(int p0) => null;
    internal int removeResultFilePath(int p0) => (int)Module1.NotAvailable;
    internal int setResultPath(int p0, sbyte* p1) => (int)Module1.NotAvailable;
}
internal unsafe partial struct AppSettingEnvServices
{
    internal static int CheckInCameraCommonParam(AppSettingEnvServices* p0, int p1) => (int)Module1.NotAvailable;
    internal static int CheckInHistorySettingParam(AppSettingEnvServices* p0, int p1) => (int)Module1.NotAvailable;
    internal static int CheckInMiscParam(AppSettingEnvServices* p0, int p1) => (int)Module1.NotAvailable;
    internal static int CheckInSettingEnvImageParam(AppSettingEnvServices* p0, int p1) => (int)Module1.NotAvailable;
    internal static int CheckInTriggerParam(AppSettingEnvServices* p0) => (int)Module1.NotAvailable;
    internal static AppCameraCommonParamBody* CheckOutCameraCommonParam(AppSettingEnvServices* p0, int p1) => null;
    internal static AppHistorySettingParamBody* CheckOutHistorySettingParam(AppSettingEnvServices* p0) => null;
    internal static AppMiscParamBody* CheckOutMiscParam(AppSettingEnvServices* p0) => null;
    internal static AppSettingEnvImageParamBody* CheckOutSettingEnvImageParam(AppSettingEnvServices* p0) => null;
    internal static AppTriggerParamBody* CheckOutTriggerParam(AppSettingEnvServices* p0) => null;
    internal static int GetActivationCode(AppSettingEnvServices* p0, int* p1) => (int)Module1.NotAvailable;
    internal static AppCameraCommonParamBody* GetCameraCommonParam(AppSettingEnvServices* p0, int p1) => null;
    internal static AppCaptureSettingParamBody* GetCaptureSettingParam(AppSettingEnvServices* p0) => null;
    internal static AppHistorySettingParamBody* GetHistorySettingParam(AppSettingEnvServices* p0) => null;
    internal static AppMiscParamBody* GetMiscParam(AppSettingEnvServices* p0) => null;
    internal static int GetPassword(AppSettingEnvServices* p0, sbyte* p1) => (int)Module1.NotAvailable;
    internal static AppSettingEnvImageParamBody* GetSettingEnvImageParam(AppSettingEnvServices* p0) => null;
    internal static AppTriggerParamBody* GetTriggerParam(AppSettingEnvServices* p0) => null;
    internal static int SetActivationCode(AppSettingEnvServices* p0, int* p1, int p2) => (int)Module1.NotAvailable;
    internal static int SetAppSettingEnvInfo(AppSettingEnvServices* p0, sbyte* p1, int p2, int p3) => (int)Module1.NotAvailable;
    internal static int SetPassword(AppSettingEnvServices* p0, sbyte* p1, int p2) => (int)Module1.NotAvailable;
    internal static AppSettingEnvServices* getSettingEnvServices() => (AppSettingEnvServices*)Module1.@new(8u);
}
namespace Keyence.Ve.Interop
{
    internal static unsafe partial class NativeMethods
    {
        internal static int appvapiAWVGetToolParamNum(AppWinSimAutoManualServices* p, int toolId, int dataType, int flag, int index) => 0;
        internal static sbyte* appvapiAWVGetToolParam(AppWinSimAutoManualServices* p, int toolId, int dataType, int flag, int index, int n) => null;
        internal static JalderiaStatus appvapiAWVGetBitmapSize(AppWinSimAutoManualServices* p, int id, int imageType, int* width, int* height) => Module1.NotAvailable;
        internal static JalderiaStatus appvapiAWVGetBitmapData(AppWinSimAutoManualServices* p, int id, int imageType, sbyte* bits) => Module1.NotAvailable;
        internal static AppWinSimAutoManualServices* apputAWVAllocate() => (AppWinSimAutoManualServices*)Module1.@new(8u);
        internal static int appvapiAWVAmGetCodeReaderMatchingConditionNum(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVAmGetOperandToolNum(int p0) => 0;
        internal static JalderiaStatus appvapiAWVCaptureCompositeLayer(AppWinSimAutoManualServices* p0, sbyte* p1) => Module1.NotAvailable;
        internal static int appvapiAWVCloseConnectorNavi(AppWinSimAutoManualServices* p0) => (int)Module1.NotAvailable;
        internal static int appvapiAWVCloseCustomMenuList(AppWinSimAutoManualServices* p0) => (int)Module1.NotAvailable;
        internal static int appvapiAWVCloseDialog(AppWinSimAutoManualServices* p0, int p1, int p2) => (int)Module1.NotAvailable;
        internal static uint appvapiAWVConvertIdfToNormalIdb(uint p0) => 0;
        internal static int appvapiAWVEndCustomMenuEditing(AppWinSimAutoManualServices* p0) => (int)Module1.NotAvailable;
        internal static int appvapiAWVEndToolEditing(AppWinSimAutoManualServices* p0) => (int)Module1.NotAvailable;
        internal static int appvapiAWVFindGuideIdFromMnemonic(AppWinSimAutoManualServices* p0, int p1, int p2, sbyte* p3) => 0;
        internal static void appvapiAWVFreeString(AppWinSimAutoManualServices* p0, sbyte* p1) { }
        internal static int appvapiAWVGetCameraRelatedEncoderId(int p0) => 0;
        internal static int appvapiAWVGetCaptureComposition(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVGetCaptureNumber(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVGetCapturePos(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVGetConnectedLeadIndex(AppWinSimAutoManualServices* p0, int p1, int p2) => 0;
        internal static int appvapiAWVGetConnectorLeadId(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVGetCurrentExecCondNo(AppWinSimAutoManualServices* p0) => 0;
        internal static int appvapiAWVGetCustomDispPatternNum(AppWinSimAutoManualServices* p0) => 0;
        internal static int appvapiAWVGetDisplayImageType(AppWinSimAutoManualServices* p0, AppImageFrameProperty* p1) => 0;
        internal static int appvapiAWVGetEditLockEnabled(AppWinSimAutoManualServices* p0) => 0;
        internal static int appvapiAWVGetExecCondition(AppWinSimAutoManualServices* p0, AppUnitParamBody.ExecConditionParam* p1, int p2) => (int)Module1.NotAvailable;
        internal static int appvapiAWVGetGuideCurrentPageNum(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVGetGuideMaxPageNum(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVGetGuideNextPageId(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVGetGuidePrevPageId(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static sbyte* appvapiAWVGetGuideStr(AppWinSimAutoManualServices* p0, int p1) => null;
        internal static void appvapiAWVGetPosAdjParam(AppWinSimAutoManualServices* p0, int p1, int p2, AppPosAdjParamBody* p3) { }
        internal static sbyte* appvapiAWVGetResStrFromResId(AppWinSimAutoManualServices* p0, int p1) => null;
        internal static int appvapiAWVGetUnitUsage(AppWinSimAutoManualServices* p0, AppUnitUsage* p1, int p2) => (int)Module1.NotAvailable;
        internal static int appvapiAWVGetUserCategory(AppWinSimAutoManualServices* p0, sbyte* p1) => 0;
        internal static int appvapiAWVInputMouseEvent(AppWinSimAutoManualServices* p0, int p1, int p2, int p3) => (int)Module1.NotAvailable;
        internal static int appvapiAWVIsCameraAllEnable(AppWinSimAutoManualServices* p0) => 0;
        internal static int appvapiAWVIsConnectorInspectEnableCaptureRow(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForEndDetect(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForEndSearch(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForImageIntegrate(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadDetect(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge1AOffset(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge1APitch(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge1BOffset(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge1BPitch(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge2AOffset(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge2APitch(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge2BOffset(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge2BPitch(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadSearch(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsEditableOnRunningMode(AppWinSimAutoManualServices* p0) => 0;
        internal static int appvapiAWVIsEnabledRunningCurrentSetting(AppWinSimAutoManualServices* p0) => 0;
        internal static int appvapiAWVIsErrorInspect(AppWinSimAutoManualServices* p0) => 0;
        internal static int appvapiAWVIsExistDialog(AppWinSimAutoManualServices* p0, int p1) => 0;
        internal static int appvapiAWVIsExistMnemonicEntryInCustomMenu(AppWinSimAutoManualServices* p0, int p1, sbyte* p2) => 0;
        internal static int appvapiAWVOpenConnectorNavi(AppWinSimAutoManualServices* p0) => (int)Module1.NotAvailable;
        internal static int appvapiAWVOpenCustomMenuList(AppWinSimAutoManualServices* p0) => (int)Module1.NotAvailable;
        internal static int appvapiAWVOpenDialog(AppWinSimAutoManualServices* p0, int p1, int p2, int p3, int p4) => (int)Module1.NotAvailable;
        internal static int appvapiAWVOpenToleranceSettingDialog(AppWinSimAutoManualServices* p0) => (int)Module1.NotAvailable;
        internal static int appvapiAWVSelectMainScreen(AppWinSimAutoManualServices* p0, AppWinSimAutoManualServices.MainScreenType p1, int p2) => (int)Module1.NotAvailable;
        internal static int appvapiAWVStartCustomMenuEditing(AppWinSimAutoManualServices* p0, AppCustomMenuEntryParamBody* p1) => (int)Module1.NotAvailable;
        internal static int appvapiAWVStartToolEditing(AppWinSimAutoManualServices* p0, int p1, int p2) => (int)Module1.NotAvailable;
        internal static void appvapiAWVSwitchSystemLanguage(AppWinSimAutoManualServices* p0, int p1) { }
    }
}
