// Stand-in for the native types of the controller library behind 009 (the C++ structs, handles
// and enums its wrappers hold pointers to). Handles the wrappers only hand back are empty structs;
// the structs the wrappers read by field or by raw offset are laid out at those offsets, with the
// sizes the wrappers allocate. Fields no wrapper reads directly are the stand-in's own layout.
using System.Runtime.InteropServices;

// Service handles: opaque.
internal partial struct AppCommServices { }
// Controller record: id at 0, name[257] at 4, device type at 264, address[129] at 268, port[129]
// at 397 (read by VapiCommSystemInfo); the rest is the stand-in's.
[StructLayout(LayoutKind.Explicit, Size = 544)] internal partial struct AppCommSystemInfo { [FieldOffset(0)] internal int systemId; [FieldOffset(264)] internal int commDeviceType; [FieldOffset(528)] internal int controllerType; [FieldOffset(532)] internal int protocolVersion; [FieldOffset(536)] internal int languageType; [FieldOffset(540)] internal sbyte softwareGrade; }
internal partial struct AppCommServiceCommonInterface { }
internal partial struct AppCommControllerFindService { }
internal partial struct AppCommHistoryLoggingService { }
internal partial struct AppCommHistoryTransferService { internal partial struct ThumbnailImageInfo { } internal enum ImageSuppressRatioId { } internal enum RunningModeId { } }
internal partial struct AppCommImageLoggingService { }
internal partial struct AppCommNonProcCommandService { }
internal partial struct AppCommRemoteCaptureService { }
internal partial struct AppCommRemoteDesktopService { }
internal partial struct AppCommRemoteFileService { }
internal partial struct AppCommResultLoggingService { }
internal partial struct AppCommSettingTransferService { internal partial struct DictionaryInfo { } internal partial struct InspectSettingInfo { } }
internal partial struct AppCommSystemControlService { internal partial struct SystemInfo { } }
internal partial struct AppCommServiceBase { internal enum ServerSeries { } }
internal partial struct AppWinSimServices { internal partial struct InspectSettingInfo { } internal partial struct DictionaryInfo { } internal partial struct GlobalVariableInfo { } internal partial struct GlobalEnvSettingInfo { } internal partial struct PlugInBinaryInfo { } internal enum ApplicationId { } }
internal partial struct AppWinSimSimulatorServices { internal partial struct StartupParam { } internal enum RayTraxSimulationFileType { } }
internal partial struct AppWinSimAutoManualServices { internal enum MainScreenType { } }
internal partial struct AppSettingEnvServices { }
internal partial struct AppGlobalEnvServices { }
internal partial struct AppMnemonicAccess { }
internal partial struct AppCaptureFilePathAccessor { }
internal partial struct AppSoftwareKeyboardCheckInterface { }
internal partial struct JalderiaVideoInterface { }
internal partial struct WinVideo { }
internal partial struct HWND__ { }
internal partial struct IPOINT { }

// String converters: a converter is a block whose first int names its code page
// (Module1.CreateStringConvert); the controllers hold a converter pointer and a language.
internal partial struct stringConvert { internal StringConvertKind kind; }
internal partial struct stringConvertSJIS { }
internal partial struct stringConvertASCII { }
internal partial struct stringConvertSC { }
internal partial struct stringConvertTC { }
internal partial struct stringConvertK { }
internal partial struct stringConvertTH { }
internal partial struct stringConvertWESTERN { }
internal partial struct stringConvertUTF8 { }
internal partial struct stringConvertController { }
internal partial struct FileSystemStringConvertController { }

// Records and parameter bodies with the fields the wrappers name.
internal partial struct JalderiaPoint { internal int x_, y_; }
internal partial struct Jalderia3DPoint { internal int x_, y_, z_; }
internal partial struct JalderiaPos { internal double x_, y_, t_; }
internal partial struct JalderiaRect { internal int left_, top_, right_, bottom_; }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct JalderiaColor { internal byte r, g, b, a; }
[StructLayout(LayoutKind.Sequential, Size = 28)] internal partial struct JalderiaTime { internal int year, month, day, hour, minute, second, tick; }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal partial struct JalderiaOutputFormat { internal int reserved, padding, integerDigits, decimalDigits; }
internal partial struct JalderiaMessageProductId { internal int productId, param; }
internal partial struct AppSettingId { internal int deviceId, settingNumber; }
internal partial struct CheckMnemonicParam { internal int acceptableCategory, acceptableType, acceptableArray, acceptableUnitId, acceptableGroupIndex, acceptableSubGroupIndex, acceptableDataIndex; }
internal unsafe partial struct CALC_RSLT_HISTOGRAM_GRAY { internal fixed int tbl[256]; }
internal partial struct CALC_RSLT_HISTOGRAM_COLOR { }
internal partial struct AppSelectionItem { internal int value, resId, guideId; internal uint idf; }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal partial struct AppProductSpecifier { internal int storeId, histOffset, inGroupOffset; }
[StructLayout(LayoutKind.Sequential, Size = 92)] internal unsafe partial struct AppSoftwareActivationInfo { internal int serialNo, activatedYear, activatedMonth, activatedDay, validDays; internal fixed sbyte activationCode[65]; }
[StructLayout(LayoutKind.Sequential, Size = 172)] internal unsafe partial struct AppCustomMenuEntryParamBody { internal int registType, toolId, dispToolId, fixedFrameId, editableOnRunningMode; internal fixed sbyte mnemonic[86], name[33], helpStr[33]; }
[StructLayout(LayoutKind.Sequential, Size = 5300)] internal unsafe partial struct AppDispPatternProperty { internal int dispPatternNo, linkedImageFrameNo, linkedImageFrameType, currentFocusedImageFrameNo, initFocusedImageFrameNo, refImmediateVariableEnabled; internal fixed int userPermissionFlag[5]; internal fixed sbyte judgeValueText[86]; internal JalderiaColor backgroundColorNormal, backgroundColorNg; }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal unsafe partial struct AppVersionInfo { internal fixed int version[5]; internal enum VersionType { } }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct AppResourceMeterInfo { }
internal unsafe partial struct AppCaptureFilePathElement { internal int _camId, _imgIdx; internal short _generation; internal fixed sbyte _filePath_[256]; }
internal unsafe partial struct AppResultLogItemInfo { internal int type, dimension, arrayNum; internal fixed sbyte label[86]; }
internal unsafe partial struct AppResultLogUnitInfo { internal int unitNo; internal fixed sbyte unitName[101]; internal fixed sbyte fileName[256]; internal int itemNum; internal AppResultLogItemInfo* itemInfo; }
internal unsafe partial struct AppResultLogHeader { internal AppSettingId settingId; internal fixed sbyte settingName[61]; internal int unitNum; internal AppResultLogUnitInfo* unitInfo; }
[StructLayout(LayoutKind.Sequential, Size = 112)]
internal partial struct AppZoomProperty
{
    internal UnitCoordinateType coordinateType;
    internal ZoomType type;
    internal ZoomValue zoomValue;
    internal NormalZoomProperty normal;
    internal DetectPointZoomProperty detectPoint;
    internal RegionZoomProperty region;
    internal ThreeDZoomProperty threeD;
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal partial struct ZoomValue { internal uint zoomFactor; internal JalderiaPoint srcZoomPoint, dstZoomPoint, offset; internal int reserved; }
    internal partial struct NormalZoomProperty { internal uint zoomFactor; internal JalderiaPoint srcPoint, destPoint; }
    internal partial struct DetectPointZoomProperty { internal uint zoomFactor; internal int labelNo, usesJudgedLabel, offsetX, offsetY; }
    internal partial struct RegionZoomProperty { internal uint zoomFactor; internal int usesAutoZoomFactor, offsetX, offsetY; }
    internal partial struct ThreeDZoomProperty { internal uint zoomFactor; internal Jalderia3DPoint center; }
    internal enum UnitCoordinateType { }
    internal enum ZoomType { }
}
[StructLayout(LayoutKind.Sequential, Size = 124)] internal partial struct AppUnitImageProperty { internal int unitId, isCurrentUnitTarget; internal AppZoomProperty zoomProperty; internal sbyte throughModeImageSourceId; }
[StructLayout(LayoutKind.Sequential, Size = 21356)]
internal unsafe partial struct AppImageFrameProperty
{
    internal int imageFrameNo, imageType, zoomPropertyType, linkedCameraId, numTargetUnit, isTargetAllUnits, isFocusable, bDrawFrameBorder;
    internal int bDisplayMultipleUnits, bIgnorePosAdj, bLinkImageFileToCamera, currentUnitId, initCurrentUnitId, currentImageProcType, initImageProcType;
    internal int isAffineTransformEnabled, isCorrectiveAffineTransform;
    internal sbyte calibrationSourceId, imageOperateSourceId, dispContinuousCapturedImage, dispImageOperateFilteredImage, dispVariableRelatedImage, isAffineByCameraStartLineOffset;
    internal JalderiaRect framePos;
    internal AppZoomProperty frameZoomProperty;
    internal AppProductSpecifier productSpecifier;
    internal RegistImageSpecifier registImageSpecifier;
    internal fixed sbyte imageVariable[86];
    internal fixed sbyte imageFilePath[256];
    internal AppUnitImageProperty targetUnitProperty; // first of 100, 124 bytes apart
    [StructLayout(LayoutKind.Sequential, Pack = 4, Size = 44)] internal partial struct AffineParam { internal int centerPointUsing; internal double xc, yc, xm, ym, angle; }
    internal partial struct RegistImageSpecifier { internal int cameraId, registImageNo; }
}

// Parameter bodies reached only through their getters and setters (the stand-in's own layout,
// inside the size the wrapper allocates).
[StructLayout(LayoutKind.Sequential, Size = 1028)]
internal unsafe partial struct AppTriggerParamBody
{
    internal int triggerType, intervalTime, dispUpdate, captureMode;
    internal fixed byte reserved[20];
    internal fixed byte encoders[320];           // 4 x 80 at 36, then 4 x 136 at 356 (Module1.InitializeTriggerParamBody)
    internal fixed byte sequentialTriggers[544];
    internal fixed int enable[11];               // at 900, one per DeviceId
    internal enum DeviceId { }
    internal enum DispUpdate { }
    internal enum TriggerType { }
}
internal partial struct AppEncoderSettingParamBody { }
internal partial struct AppSequentialTriggerParamBody { }
[StructLayout(LayoutKind.Sequential, Size = 104528)] internal partial struct AppHistorySettingParamBody { }
internal partial struct AppHistoryOutputSettingInfo { }
internal partial struct AppRayTraxHistorySettingInfo { }
internal partial struct AppColorTraxHistorySettingInfo { }
[StructLayout(LayoutKind.Sequential, Size = 676)] internal partial struct AppCameraCommonParamBody { internal int isValid, deviceType, isColor; }
[StructLayout(LayoutKind.Sequential, Size = 0x18c)] internal unsafe partial struct AppCaptureAllocationParamBody { internal fixed int count[64]; }
[StructLayout(LayoutKind.Explicit, Size = 1596)] internal partial struct AppCaptureSettingParamBody { [FieldOffset(1584)] internal int multiCaptureEnabled; [FieldOffset(1588)] internal int captureDivideNum; [FieldOffset(1592)] internal int individualCaptureSetting; }
internal partial struct AppConnectorImageSpecifier { }
internal partial struct AppDisplayableUnitCondition { }
[StructLayout(LayoutKind.Explicit, Size = 0x3f0)]
internal unsafe partial struct AppFileNameParam
{
    [FieldOffset(0)] internal fixed sbyte baseFolder[263];
    [FieldOffset(264)] internal int subFolderEnabled;
    [FieldOffset(268)] internal int subFolderNamingRule;
    [FieldOffset(272)] internal int subFolderFileCount;
    [FieldOffset(276)] internal fixed sbyte fixedFileNameBody[72];
    [FieldOffset(348)] internal int fileNamingRule;
    [FieldOffset(352)] internal int fileNamingAutoRule;
    [FieldOffset(356)] internal int fileNamingFixedRule;
    [FieldOffset(360)] internal int fileNamingChangeCount;
    [FieldOffset(364)] internal int maxSequentialNumber;
}
internal partial struct AppFileSelectDialogParam { }
[StructLayout(LayoutKind.Sequential, Size = 0x68)] internal unsafe partial struct AppFtpParamBody { internal fixed byte hostIpAddress[4]; internal fixed sbyte userName[33]; internal fixed sbyte password[33]; }
internal unsafe partial struct AppGlobalEnvKeyCustomizeParamBody { internal fixed int function[27]; internal fixed sbyte command[27 * 257]; }
[StructLayout(LayoutKind.Sequential, Size = 164)] internal partial struct AppGlobalEnvMiscParamBody { internal AppSettingId initialSettingId; internal int vtSeriesConsoleSetting, initialScreen, controllerUnitSkipSetting, menuTransparentId, captureImgType, preferredImgType, langType, engineerLangType; }
internal unsafe partial struct AppGlobalEnvPlugDeviceParamBody { internal fixed int variable[58], bit[58], isNormalOpen[58]; internal int startTime, outputCycle, outputTime; }
internal partial struct AppGlobalEnvUserAccountParamBody { }
internal partial struct AppHistoryInfo { }
internal partial struct AppHistoryLogHeader { }
internal partial struct AppHistoryLogImageFileInfo { }
internal partial struct AppHistoryLogResultFileInfo { }
internal partial struct AppHistoryTransferCameraInfo { }
internal partial struct AppHistoryTransferCapturePos { }
internal partial struct AppImageLogHeader { }
internal partial struct AppImageLogUnitInfo { }
[StructLayout(LayoutKind.Sequential, Size = 204)] internal partial struct AppLegacyOutputItem { }
internal unsafe partial struct AppLegacyOutputItemSetting { internal AppFileNameParam fileNameParam; internal int deviceId, count; internal fixed sbyte separator[4]; internal int plcHandshakeEnabled, cclHandshakeEnabled, preference, stoCount; internal AppLegacyOutputItem* items; }
internal unsafe partial struct AppMiscParamBody { internal int groupLockPassword, groupLockPasswordEnabled, unitTestEnabled; internal fixed int outputBufferSize[8]; internal fixed sbyte settingName[61]; }
internal partial struct AppMnemonicAttribute { }
internal partial struct AppMnemonicString { }
internal partial struct AppMultiLanguageString { }
internal unsafe partial struct AppPosAdjParamBody { internal fixed byte units[32 * 168]; internal int defaultSourceIndex; }
internal partial struct AppPosAdjParamItem { }
internal partial struct AppPosAdjParamUnit { }
internal unsafe partial struct AppReadjustmentParamBody { internal int filterType, sortType, storeConditionSetting, ngMasterImageTargetDevice, okMasterImageTargetDevice, fileImageTargetDevice, imageBarTargetImageType, readjustmentModeEnabled, nonstopModeEnabled; internal fixed sbyte ngMasterImageFolderPath[256], okMasterImageFolderPath[256], fileImageFolderPath[256]; }
internal partial struct AppReferencedMnemonicAcquireContext { }
internal partial struct AppReferringUnitAcquireContext { }
internal partial struct AppRemoteDriveSpaceInfo { }
internal partial struct AppRemoteFileInfo { }
[StructLayout(LayoutKind.Sequential, Size = 0x130)] internal partial struct AppResultFormatParamBody { }
internal partial struct AppSettingEnvImageParamBody { internal int imageEnabled; }
internal enum AppSettingDataType { }
internal partial struct AppSoftwareKeyboardParam { }
[StructLayout(LayoutKind.Sequential, Size = 10388)] internal unsafe partial struct AppStoreConditionInfo { internal int isStoreEnabled, storeNum, imageNum; internal fixed sbyte images[128 * 72]; }
internal unsafe partial struct AppStoreConditionNameList { internal fixed int isStoreEnabled[10]; internal fixed sbyte names[10 * 128]; }
[StructLayout(LayoutKind.Sequential, Size = 0x44)] internal unsafe partial struct AppUnitEditParamBody { internal int lockedBySettingPassword, restrictionCommandFromExternal, autoSelection; internal fixed byte editable[56]; }
internal partial struct AppUnitParamBody { internal partial struct ExecConditionParam { } }
internal partial struct AppUnitUsage { }
internal partial struct AppVariableId { internal int valId, category, typeId, linked; }
internal partial struct ItemInfo { }
internal partial struct JalderiaBigArray { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal partial struct JalderiaVariant { internal long value, value2; internal int type, length, referenced; internal uint flags; }
internal partial struct LocusBitmap { }
internal partial struct ToolResult { }
internal partial struct UserAcountInfo { }
internal partial struct UserGroupInfo { }
internal enum CaptureImageType { }

// Languages in VapiLanguageType's order.
internal enum AppLanguageType { APP_JP, APP_EN, APP_GE, APP_TC, APP_SC, APP_KR, APP_TH, APP_FR, APP_IT, APP_ES, APP_ID, APP_PT, APP_VI }

// The wrappers cast this straight to VapiStatus.Status, so the numbers are the same.
internal enum JalderiaStatus { JALDERIA_SUCCESS = 0, SUCCESS = 0, FAILED = 1, JALDERIA_ERR_PARAM = 2, JALDERIA_ERR_NOT_FOUND = 6, JALDERIA_ERR_ALREADY_EXISTS = 9, JALDERIA_ERR_BUSY = 10, JALDERIA_ERR_OUT_OF_RANGE = 12, JALDERIA_ERR_NOT_AVAIL = 13,
    JALDERIA_ERR_INVALID_OPERATION = 14, JALDERIA_ERR_NO_SUPPORT = 99, JALDERIA_ERR_NOT_CONNECTED = 100, JALDERIA_ERR_NOT_STARTED = 101, JALDERIA_ERR_CANCELED = 102 }

namespace libded { internal static partial class std { } }
