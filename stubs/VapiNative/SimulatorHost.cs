// Stand-in for the host program behind the simulator and setting-engine services of the native
// library (PC simulator start-up, settings, system mode, UI triggers, dialogs, tool editing,
// guides, mnemonic access, setting environment). No engine runs on this machine: each request
// answers "not available", each query answers no, and nothing is handed out.
internal unsafe partial class Module1
{
    /// <summary>The answer of a request the absent engine would have carried out.</summary>
    internal const JalderiaStatus NotAvailable = JalderiaStatus.JALDERIA_ERR_NOT_AVAIL;

    // The service handles (constructors) are each their own block, deleted by the wrapper that
    // asked for it.
    internal static int awy(AppWinSimServices.InspectSettingInfo* info) => 0; // is21MCamera, isExtended
    internal static int awz(AppWinSimServices.InspectSettingInfo* info) => 0; // isExtended, isLJVCamera
    internal static int axa(AppWinSimServices.InspectSettingInfo* info) => 0; // isExtended, isXRCamera
    internal static int axb(AppWinSimServices.InspectSettingInfo* info) => 0; // isConnector
    internal static AppGlobalEnvServices* age() => (AppGlobalEnvServices*)Module1.@new(8u); // constructor
    internal static int VapiMnemonicAccess_checkMnemonicString(sbyte* s, CheckMnemonicParam* p) => 0;
    internal static int VapiMnemonicAccess_checkMnemonicString(sbyte* s, sbyte* m) => 0;
    internal static int VapiMnemonicAccess_findReferencedMnemonicFirst(AppMnemonicString* mnemonic, int p1, AppReferencedMnemonicAcquireContext* p2) => 0;
    internal static int VapiMnemonicAccess_findReferencedMnemonicNext(AppMnemonicString* mnemonic, int p1, AppReferencedMnemonicAcquireContext* p2) => 0;
    internal static JalderiaStatus VapiMnemonicAccess_forcedSetValue(sbyte* p0, JalderiaVariant* p1) => NotAvailable;
    internal static int VapiMnemonicAccess_getArrayNum(sbyte* p0) => 0;
    internal static JalderiaStatus VapiMnemonicAccess_getInitialValue(JalderiaVariant* p0, sbyte* p1) => NotAvailable;
    internal static JalderiaStatus VapiMnemonicAccess_getReference(AppMnemonicString* mnemonic, sbyte* p1) => NotAvailable;
    internal static JalderiaStatus VapiMnemonicAccess_getToleranceMnemonicString(AppMnemonicString* mnemonic, AppMnemonicString* p1, sbyte* p2) => NotAvailable;
    internal static int VapiMnemonicAccess_getType(sbyte* p0) => 0;
    internal static JalderiaStatus VapiMnemonicAccess_getValue(JalderiaVariant* p0, sbyte* p1) => NotAvailable;
    internal static int VapiMnemonicAccess_isArray(sbyte* p0) => 0;
    internal static int VapiMnemonicAccess_isValidParam(sbyte* p0) => 0;
    internal static sbyte* VapiMnemonicAccess_resIdToString(int p0, int p1) => null;
    internal static int VapiMnemonicAccess_setDefaultValue(sbyte* p0) => (int)NotAvailable;
    internal static JalderiaStatus VapiMnemonicAccess_setInitialValue(sbyte* p0, JalderiaVariant* p1) => NotAvailable;
    internal static JalderiaStatus VapiMnemonicAccess_setReference(sbyte* p0, AppMnemonicString* p1) => NotAvailable;
    internal static JalderiaStatus VapiMnemonicAccess_setValue(sbyte* p0, JalderiaVariant* p1) => NotAvailable;
    internal static AppWinSimServices* awx() => (AppWinSimServices*)Module1.@new(8u); // constructor
    internal static int axc(AppWinSimServices* service) => 0; // isSystemControlBusy
    internal static int axd(AppWinSimServices* service, int p1, int p2, int p3) => (int)NotAvailable; // requestConsoleKeyOperation
    internal static void axe(AppWinSimServices* service, HWND__* p1, uint p2, void* p3, void* p4, int p5) { } // handleMouseEvent
    internal static void axf(AppWinSimServices* service, HWND__* p1) { } // setDisplayWindowHandle
    internal static void axg(AppWinSimServices* service, JalderiaStatus p1) { } // notifyFileSelectDialogFinished
    internal static void axh(AppWinSimServices* service, JalderiaStatus p1) { } // notifySoftwareKeyboardFinished
    internal static int axk(AppWinSimServices* service, int p1) => 0; // isAcceptableCamera
    internal static JalderiaStatus axl(AppWinSimServices* w, sbyte* path, AppResourceMeterInfo* r) => NotAvailable; // getResourceMeterInfo
    internal static JalderiaStatus axl(AppWinSimServices* w, AppSettingId* id, AppResourceMeterInfo* r) => NotAvailable; // getResourceMeterInfo
    internal static int axm(AppWinSimServices* service, int p1, int p2) => 0; // inspectSettingSupportsLanguage
    internal static JalderiaStatus axn(AppWinSimServices* service, sbyte* p1, AppSettingDataType p2, AppVersionInfo* p3) => NotAvailable; // getOldestSettingVersion
    internal static int axp(AppWinSimServices* service, int p1, AppSettingId* p2, AppVersionInfo* p3) => (int)NotAvailable; // copyDictionary
    internal static int axq(AppWinSimServices* service, int p1, int p2, AppVersionInfo* p3) => (int)NotAvailable; // getCurrentSettingVersion
    internal static JalderiaStatus axr(AppWinSimServices* service, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4) => NotAvailable; // getVersion
    internal static JalderiaStatus axs(AppWinSimServices* service, int p1) => NotAvailable; // setConvertLanguage
    internal static int axw(AppWinSimServices* service) => -1; // getLanguageType: none
    internal static int axx(AppWinSimServices* service, int p1) => (int)NotAvailable; // setLanguageType
    internal static JalderiaStatus axy(AppWinSimServices* service, sbyte* p1, AppWinSimServices.PlugInBinaryInfo* p2) => NotAvailable; // getPlugInBinaryInfo
    internal static JalderiaStatus axz(AppWinSimServices* service, sbyte* p1, AppWinSimServices.DictionaryInfo* p2) => NotAvailable; // getDictionaryInfo
    internal static JalderiaStatus aya(AppWinSimServices* service, sbyte* p1, AppWinSimServices.GlobalVariableInfo* p2) => NotAvailable; // getGlobalVariableInfo
    internal static JalderiaStatus ayb(AppWinSimServices* service, sbyte* p1, AppWinSimServices.GlobalEnvSettingInfo* p2) => NotAvailable; // getGlobalEnvSettingInfo
    internal static JalderiaStatus ayc(AppWinSimServices* service, sbyte* p1, AppWinSimServices.InspectSettingInfo* p2) => NotAvailable; // getInspectSettingInfo
    internal static sbyte* ayd(AppWinSimServices* service) => null; // getCurrentInspectSettingName
    internal static JalderiaStatus aye(AppWinSimServices* service, sbyte* p1, sbyte* p2, int p3) => NotAvailable; // setInspectSettingName
    internal static JalderiaStatus aye(AppWinSimServices* service, sbyte* p1, AppSettingId* p2) => NotAvailable; // setInspectSettingName
    internal static int ayf(AppWinSimServices* service, int p1, AppVersionInfo* p2, AppSettingId* p3) => (int)NotAvailable; // storeSetting
    internal static int ayf(AppWinSimServices* service, int p1) => (int)NotAvailable; // storeSetting
    internal static int ayg(AppWinSimServices* service, int p1) => 0; // isSettingFileReadOnly
    internal static int ayh(AppWinSimServices* service, int p1) => 0; // isSettingModified
    internal static JalderiaStatus ayi(AppWinSimServices* service, int p1, AppSettingId* p2) => NotAvailable; // loadSetting
    internal static JalderiaStatus ayj(AppWinSimServices* service, int p1, AppSettingId* p2) => NotAvailable; // loadDefaultSetting
    internal static JalderiaStatus ayk(AppWinSimServices* service, int p1, sbyte* p2) => NotAvailable; // setVirtualDriveFolder
    internal static JalderiaStatus ayl(AppWinSimServices* service, sbyte* p1) => NotAvailable; // setWorkSpaceFolder
    internal static int aym(AppWinSimServices* service, AppWinSimServices.ApplicationId p1, int p2) => (int)NotAvailable; // startUpByEngineMode
    internal static void ayn(AppWinSimServices* service, sbyte* p1) { } // setRegistryKey
    internal static int accumulatesRayTraxOutputSourceImages(AppWinSimSimulatorServices* service) => 0;
    internal static int accumulatesRayTraxStoredSourceImages(AppWinSimSimulatorServices* service) => 0;
    internal static int accumulatesRayTraxVisionDatabaseSourceImages(AppWinSimSimulatorServices* service) => 0;
    internal static int canSaveNow(AppWinSimSimulatorServices* service) => 0;
    internal static void changeCurrentImageProcType(AppWinSimSimulatorServices* service, int p1) { }
    internal static int changeSystemMode(AppWinSimSimulatorServices* service, int p1) => (int)NotAvailable;
    internal static int checkIsFileValid(AppWinSimSimulatorServices* service, sbyte* p1, int p2, int p3) => (int)NotAvailable;
    internal static int existsColorTraxCapture(AppWinSimSimulatorServices* service, int p1) => 0;
    internal static int existsColorTraxCapture(AppWinSimSimulatorServices* service) => 0;
    internal static int existsRayTraxCapture(AppWinSimSimulatorServices* service, int p1) => 0;
    internal static int existsRayTraxCapture(AppWinSimSimulatorServices* service) => 0;
    internal static int getInspectCameraSettingType(AppWinSimSimulatorServices* service) => 0;
    internal static int getRayTraxSimulationType(AppWinSimSimulatorServices* service) => 0;
    internal static AppWinSimSimulatorServices* getSimulatorServicesInstance() => (AppWinSimSimulatorServices*)Module1.@new(8u); // constructor
    internal static int getSystemMode(AppWinSimSimulatorServices* service) => 0; // changeSystemMode, getSystemMode
    internal static int is21MCameraInspectSetting(AppWinSimSimulatorServices* service) => 0;
    internal static int isColorTraxCapture(AppWinSimSimulatorServices* service, int p1, int p2) => 0;
    internal static int isColorTraxInputImage(AppWinSimSimulatorServices* service, CaptureImageType p1) => 0;
    internal static int isColorTraxOutputImage(AppWinSimSimulatorServices* service, CaptureImageType p1) => 0;
    internal static int isConnectorInspectSetting(AppWinSimSimulatorServices* service) => 0;
    internal static int isEnableInputUiTrigger(AppWinSimSimulatorServices* service) => 0;
    internal static int isLJVCameraInspectSetting(AppWinSimSimulatorServices* service) => 0;
    internal static int isLaserScannerCamera(AppWinSimSimulatorServices* service, int p1) => 0;
    internal static int isOutputEnabled(AppWinSimSimulatorServices* service) => 0;
    internal static int isRayTraxCapture(AppWinSimSimulatorServices* service, int p1, int p2) => 0;
    internal static int isRayTraxInputImage(AppWinSimSimulatorServices* service, CaptureImageType p1) => 0;
    internal static int isRayTraxOutputImage(AppWinSimSimulatorServices* service, CaptureImageType p1) => 0;
    internal static int isRegionExpandInspectSetting(AppWinSimSimulatorServices* service) => 0;
    internal static int isRobotInspectSetting(AppWinSimSimulatorServices* service) => 0;
    internal static void notifyTerm(AppWinSimSimulatorServices* service) { }
    internal static int runUiTrigger(AppWinSimSimulatorServices* service) => (int)NotAvailable;
    internal static JalderiaStatus setCaptureImageFilePath(AppWinSimSimulatorServices* service, sbyte* p1, int p2, int p3, CaptureImageType p4) => NotAvailable;
    internal static void setCopySettingFilesStatus(AppWinSimSimulatorServices* service, JalderiaStatus p1) { }
    internal static void setRayTraxSimulationType(AppWinSimSimulatorServices* service, AppWinSimSimulatorServices.RayTraxSimulationFileType p1) { }
    internal static void setStartupParam(AppWinSimSimulatorServices* service, AppWinSimSimulatorServices.StartupParam p1) { }
    internal static void showDebugDialog(AppWinSimSimulatorServices* service) { }
    internal static void terminateByEngineMode(AppWinSimSimulatorServices* service) { }
    internal static void updateCompositeLayer(AppWinSimSimulatorServices* service, int p1) { }
    internal static void updateScreen(AppWinSimSimulatorServices* service, int p1) { }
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
    internal static int CheckInCameraCommonParam(AppSettingEnvServices* service, int p1) => (int)Module1.NotAvailable;
    internal static int CheckInHistorySettingParam(AppSettingEnvServices* service, int p1) => (int)Module1.NotAvailable;
    internal static int CheckInMiscParam(AppSettingEnvServices* service, int p1) => (int)Module1.NotAvailable;
    internal static int CheckInSettingEnvImageParam(AppSettingEnvServices* service, int p1) => (int)Module1.NotAvailable;
    internal static int CheckInTriggerParam(AppSettingEnvServices* service) => (int)Module1.NotAvailable;
    internal static AppCameraCommonParamBody* CheckOutCameraCommonParam(AppSettingEnvServices* service, int p1) => null;
    internal static AppHistorySettingParamBody* CheckOutHistorySettingParam(AppSettingEnvServices* service) => null;
    internal static AppMiscParamBody* CheckOutMiscParam(AppSettingEnvServices* service) => null;
    internal static AppSettingEnvImageParamBody* CheckOutSettingEnvImageParam(AppSettingEnvServices* service) => null;
    internal static AppTriggerParamBody* CheckOutTriggerParam(AppSettingEnvServices* service) => null;
    internal static int GetActivationCode(AppSettingEnvServices* service, int* p1) => (int)Module1.NotAvailable;
    internal static AppCameraCommonParamBody* GetCameraCommonParam(AppSettingEnvServices* service, int p1) => null;
    internal static AppCaptureSettingParamBody* GetCaptureSettingParam(AppSettingEnvServices* service) => null;
    internal static AppHistorySettingParamBody* GetHistorySettingParam(AppSettingEnvServices* service) => null;
    internal static AppMiscParamBody* GetMiscParam(AppSettingEnvServices* service) => null;
    internal static int GetPassword(AppSettingEnvServices* service, sbyte* p1) => (int)Module1.NotAvailable;
    internal static AppSettingEnvImageParamBody* GetSettingEnvImageParam(AppSettingEnvServices* service) => null;
    internal static AppTriggerParamBody* GetTriggerParam(AppSettingEnvServices* service) => null;
    internal static int SetActivationCode(AppSettingEnvServices* service, int* p1, int p2) => (int)Module1.NotAvailable;
    internal static int SetAppSettingEnvInfo(AppSettingEnvServices* service, sbyte* p1, int p2, int p3) => (int)Module1.NotAvailable;
    internal static int SetPassword(AppSettingEnvServices* service, sbyte* p1, int p2) => (int)Module1.NotAvailable;
    internal static AppSettingEnvServices* getSettingEnvServices() => (AppSettingEnvServices*)Module1.@new(8u); // constructor
}
namespace Keyence.Ve.Interop
{
    internal static unsafe partial class NativeMethods
    {
        internal static int appvapiAWVGetToolParamNum(AppWinSimAutoManualServices* p, int toolId, int dataType, int flag, int index) => 0;
        internal static sbyte* appvapiAWVGetToolParam(AppWinSimAutoManualServices* p, int toolId, int dataType, int flag, int index, int n) => null;
        internal static JalderiaStatus appvapiAWVGetBitmapSize(AppWinSimAutoManualServices* p, int id, int imageType, int* width, int* height) => Module1.NotAvailable;
        internal static JalderiaStatus appvapiAWVGetBitmapData(AppWinSimAutoManualServices* p, int id, int imageType, sbyte* bits) => Module1.NotAvailable;
        internal static AppWinSimAutoManualServices* apputAWVAllocate() => (AppWinSimAutoManualServices*)Module1.@new(8u); // constructor
        internal static int appvapiAWVAmGetCodeReaderMatchingConditionNum(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVAmGetOperandToolNum(int p0) => 0;
        internal static JalderiaStatus appvapiAWVCaptureCompositeLayer(AppWinSimAutoManualServices* service, sbyte* p1) => Module1.NotAvailable;
        internal static int appvapiAWVCloseConnectorNavi(AppWinSimAutoManualServices* service) => (int)Module1.NotAvailable;
        internal static int appvapiAWVCloseCustomMenuList(AppWinSimAutoManualServices* service) => (int)Module1.NotAvailable;
        internal static int appvapiAWVCloseDialog(AppWinSimAutoManualServices* service, int p1, int p2) => (int)Module1.NotAvailable;
        internal static uint appvapiAWVConvertIdfToNormalIdb(uint p0) => 0;
        internal static int appvapiAWVEndCustomMenuEditing(AppWinSimAutoManualServices* service) => (int)Module1.NotAvailable;
        internal static int appvapiAWVEndToolEditing(AppWinSimAutoManualServices* service) => (int)Module1.NotAvailable;
        internal static int appvapiAWVFindGuideIdFromMnemonic(AppWinSimAutoManualServices* service, int p1, int p2, sbyte* p3) => 0;
        internal static void appvapiAWVFreeString(AppWinSimAutoManualServices* service, sbyte* p1) { }
        internal static int appvapiAWVGetCameraRelatedEncoderId(int p0) => 0;
        internal static int appvapiAWVGetCaptureComposition(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVGetCaptureNumber(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVGetCapturePos(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVGetConnectedLeadIndex(AppWinSimAutoManualServices* service, int p1, int p2) => 0;
        internal static int appvapiAWVGetConnectorLeadId(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVGetCurrentExecCondNo(AppWinSimAutoManualServices* service) => 0;
        internal static int appvapiAWVGetCustomDispPatternNum(AppWinSimAutoManualServices* service) => 0;
        internal static int appvapiAWVGetDisplayImageType(AppWinSimAutoManualServices* service, AppImageFrameProperty* p1) => 0;
        internal static int appvapiAWVGetEditLockEnabled(AppWinSimAutoManualServices* service) => 0;
        internal static int appvapiAWVGetExecCondition(AppWinSimAutoManualServices* service, AppUnitParamBody.ExecConditionParam* p1, int p2) => (int)Module1.NotAvailable;
        internal static int appvapiAWVGetGuideCurrentPageNum(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVGetGuideMaxPageNum(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVGetGuideNextPageId(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVGetGuidePrevPageId(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static sbyte* appvapiAWVGetGuideStr(AppWinSimAutoManualServices* service, int p1) => null;
        internal static void appvapiAWVGetPosAdjParam(AppWinSimAutoManualServices* service, int p1, int p2, AppPosAdjParamBody* p3) { }
        internal static sbyte* appvapiAWVGetResStrFromResId(AppWinSimAutoManualServices* service, int p1) => null;
        internal static int appvapiAWVGetUnitUsage(AppWinSimAutoManualServices* service, AppUnitUsage* p1, int p2) => (int)Module1.NotAvailable;
        internal static int appvapiAWVGetUserCategory(AppWinSimAutoManualServices* service, sbyte* p1) => 0;
        internal static int appvapiAWVInputMouseEvent(AppWinSimAutoManualServices* service, int p1, int p2, int p3) => (int)Module1.NotAvailable;
        internal static int appvapiAWVIsCameraAllEnable(AppWinSimAutoManualServices* service) => 0;
        internal static int appvapiAWVIsConnectorInspectEnableCaptureRow(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForEndDetect(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForEndSearch(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForImageIntegrate(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadDetect(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge1AOffset(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge1APitch(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge1BOffset(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge1BPitch(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge2AOffset(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge2APitch(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge2BOffset(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadEdge2BPitch(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsConnectorSubUnitForLeadSearch(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsEditableOnRunningMode(AppWinSimAutoManualServices* service) => 0;
        internal static int appvapiAWVIsEnabledRunningCurrentSetting(AppWinSimAutoManualServices* service) => 0;
        internal static int appvapiAWVIsErrorInspect(AppWinSimAutoManualServices* service) => 0;
        internal static int appvapiAWVIsExistDialog(AppWinSimAutoManualServices* service, int p1) => 0;
        internal static int appvapiAWVIsExistMnemonicEntryInCustomMenu(AppWinSimAutoManualServices* service, int p1, sbyte* p2) => 0;
        internal static int appvapiAWVOpenConnectorNavi(AppWinSimAutoManualServices* service) => (int)Module1.NotAvailable;
        internal static int appvapiAWVOpenCustomMenuList(AppWinSimAutoManualServices* service) => (int)Module1.NotAvailable;
        internal static int appvapiAWVOpenDialog(AppWinSimAutoManualServices* service, int p1, int p2, int p3, int p4) => (int)Module1.NotAvailable;
        internal static int appvapiAWVOpenToleranceSettingDialog(AppWinSimAutoManualServices* service) => (int)Module1.NotAvailable;
        internal static int appvapiAWVSelectMainScreen(AppWinSimAutoManualServices* service, AppWinSimAutoManualServices.MainScreenType p1, int p2) => (int)Module1.NotAvailable;
        internal static int appvapiAWVStartCustomMenuEditing(AppWinSimAutoManualServices* service, AppCustomMenuEntryParamBody* p1) => (int)Module1.NotAvailable;
        internal static int appvapiAWVStartToolEditing(AppWinSimAutoManualServices* service, int p1, int p2) => (int)Module1.NotAvailable;
        internal static void appvapiAWVSwitchSystemLanguage(AppWinSimAutoManualServices* service, int p1) { }
    }
}
