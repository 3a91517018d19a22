// Stand-in for the native library's small records and their constructors, destructors and
// member functions: geometry, colour, time, setting id, versions, zoom and image-frame
// properties, variants, variable ids, history and log records, contexts. All of it is plain
// memory: constructors fill in defaults, getters and setters read and write the fields.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    internal static void Zero(void* p, int size)
    {
        for (int i = 0; i < size; i++)
        {
            ((byte*)p)[i] = 0;
        }
    }

    internal static T* Zeroed<T>(T* p) where T : unmanaged
    {
        Zero(p, sizeof(T));
        return p;
    }

    // Geometry
    internal static void InitializePoint(JalderiaPoint* p) => SetPointValue(p, 0, 0);
    internal static void SetPointValue(JalderiaPoint* p, int x, int y) { p->x_ = x; p->y_ = y; }
    internal static void Initialize3DPoint(Jalderia3DPoint* p) => Zeroed(p);

    // Colour: red, green, blue, alpha
    internal static JalderiaColor* xz(JalderiaColor* p, byte r, byte g, byte b, byte a) { Zeroed(p); p->r = r; p->g = g; p->b = b; p->a = a; return p; }
    internal static JalderiaColor* xz(JalderiaColor* p) => Zeroed(p);
    internal static void ya(JalderiaColor* p) { }

    // Time: year, month, day, hour, minute, second, tick
    internal static JalderiaTime* yz(JalderiaTime* p) => Zeroed(p);
    internal static int apk(JalderiaTime* t) => t->month >= 1 && t->month <= 12 && t->day >= 1 && t->day <= 31 && t->hour >= 0 && t->hour < 24
        && t->minute >= 0 && t->minute < 60 && t->second >= 0 && t->second < 60 ? 1 : 0;

    // Setting id: a drive and a setting number; -1 marks it invalid.
    internal static AppSettingId* wm(AppSettingId* p) { p->setInValid(); return p; }
    internal static AppSettingId* wm(AppSettingId* p, int deviceId, int settingNumber) { p->deviceId = deviceId; p->settingNumber = settingNumber; return p; }

    // Controller record
    internal static int acn(AppCommSystemInfo* p) => p->controllerType;
    internal static int acm(AppCommSystemInfo* p) => p->protocolVersion;
    internal static int acl(AppCommSystemInfo* p) => p->languageType;
    internal static sbyte ack(AppCommSystemInfo* p) => p->softwareGrade;

    // Zoom and image-frame properties
    internal static void InitAllDefaultZoomSetting(AppZoomProperty* p)
    {
        Zeroed(p);
        InitializeZoomValue(&p->zoomValue);
        p->normal.zoomFactor = 16777214;
        p->detectPoint.zoomFactor = 100;
        p->detectPoint.labelNo = -1;
        p->detectPoint.usesJudgedLabel = 1;
        p->region.zoomFactor = 100;
        InitializeThreeDZoomProperty(&p->threeD);
    }

    internal static AppImageFrameProperty* aeo(AppImageFrameProperty* p, int imageFrameNo)
    {
        Zeroed(p);
        p->imageFrameNo = imageFrameNo;
        p->isFocusable = 1;
        p->numTargetUnit = 100;
        p->currentUnitId = p->initCurrentUnitId = -1;
        InitAllDefaultZoomSetting(&p->frameZoomProperty);
        p->productSpecifier._ctor(-3, 0);
        for (int i = 0; i < 100; i++)
        {
            AppUnitImageProperty.AppUnitImageProperty_(&p->targetUnitProperty + i);
        }
        return p;
    }

    internal static void sb(AppImageFrameProperty* p) { }

    // Contexts, position-adjust items, accounts, dialog and keyboard parameters: zeroed records.
    internal static AppReferencedMnemonicAcquireContext* new_VAPI_JALDERIA_REFERENCED_MNEMONIC_ACQUIRE_CONTEXT(AppReferencedMnemonicAcquireContext* p) { Zero(p, 16); return p; }
    internal static AppReferringUnitAcquireContext* new_VAPI_JALDERIA_REFERRING_UNIT_ACQUIRE_CONTEXT(AppReferringUnitAcquireContext* p) { Zero(p, 40); return p; }
    internal static void VAPI_JALDERIA_REFERRING_UNIT_ACQUIRE_CONTEXT_destroy(AppReferringUnitAcquireContext* p) { }
    internal static AppPosAdjParamItem* new_VAPI_JALDERIA_POS_ADJ_PARAM(AppPosAdjParamItem* p) { Zero(p, 6); return p; }
    internal static void VAPI_JALDERIA_POS_ADJ_PARAM_destroy(AppPosAdjParamItem* p) { }
    internal static AppPosAdjParamUnit* to(AppPosAdjParamUnit* p) { Zero(p, 0xa8); return p; }
    internal static UserAcountInfo* rl(UserAcountInfo* p) { Zero(p, 0x40); return p; }
    internal static WinVideo* InitializeWinVideo(WinVideo* p) => p;

    /// <summary>Simulator start-up parameters, 516 bytes: the setting id at 508 starts invalid.</summary>
    internal static AppWinSimSimulatorServices.StartupParam* constructStartupParam(AppWinSimSimulatorServices.StartupParam* p) { Zero(p, 0x204); wm((AppSettingId*)((byte*)p + 508)); return p; }

    /// <summary>The file dialog's parameters live in the engine; the wrapper only borrows them.</summary>
    internal static AppFileSelectDialogParam* aev() => fileSelectDialogParam != null ? fileSelectDialogParam : fileSelectDialogParam = (AppFileSelectDialogParam*)@new(671 * 4);
    private static AppFileSelectDialogParam* fileSelectDialogParam;

    internal static AppSoftwareKeyboardParam* AppSoftwareKeyboardParam_new() => (AppSoftwareKeyboardParam*)@new(133424);
    internal static int IsInvalidChar(sbyte c) => c >= 0 && (c < 0x20 || c == 0x7f) ? 1 : 0;
    internal static int IsPermitChar(sbyte c) => IsInvalidChar(c) == 0 ? 1 : 0;
    internal static int IsValidFileNameChar(sbyte c) => IsInvalidChar(c) == 0 && "\\/:*?\"<>|".IndexOf((char)c) < 0 ? 1 : 0;

    // Variants: the value (or string or array pointer) at 0, type at 16, length at 20,
    // referenced at 24, flags at 28 (bit 31: big array). The stand-in makes only flat arrays.
    internal const int BigArrayBlockSize = 0x10000;
    internal static void ClearVariant(JalderiaVariant* v) { Zeroed(v); v->type = -1; }
    internal static JalderiaVariant* JalderiaVariant_construct(JalderiaVariant* v) { ClearVariant(v); return v; }
    internal static int JalderiaVariant_type_get(JalderiaVariant* v) => v->type;
    internal static int JalderiaVariant_length_get(JalderiaVariant* v) => v->length;
    internal static void* JalderiaVariant_value_get(JalderiaVariant* v) => &v->value;
    internal static void* JalderiaVariant_str_get(JalderiaVariant* v) => (void*)v->value;
    internal static void* JalderiaVariant_array_get(JalderiaVariant* v) => (void*)v->value;
    internal static int JalderiaVariant_bIsArray(JalderiaVariant* v) => v->type >= 18 && v->type != 23 && v->type <= 34 ? 1 : 0;
    internal static int JalderiaVariant_bIsReferenced(JalderiaVariant* v) => v->referenced;
    internal static void JalderiaVariant_set(JalderiaVariant* v, int type, void* array, int length) { v->type = type; v->value = (long)array; v->length = length; }
    internal static void JalderiaVariant_set(JalderiaVariant* v, int i) { v->type = 1; v->value = i; v->length = 1; }
    internal static void JalderiaVariant_set(JalderiaVariant* v, double d) { v->type = 0; *(double*)&v->value = d; v->length = 1; }
    internal static void JalderiaVariant_set(JalderiaVariant* v, sbyte* s) { v->type = 8; v->value = (long)s; v->length = 1; }
}

internal unsafe partial struct JalderiaPoint
{
    internal JalderiaPoint* JalderiaPoint_JalderiaPoint() => JalderiaPoint_JalderiaPoint(0, 0);
    internal JalderiaPoint* JalderiaPoint_JalderiaPoint(int x, int y) { set(x, y); fixed (JalderiaPoint* p = &this) return p; }
    internal void JalderiaPoint_destroy() { }
    internal void set(int x, int y) { x_ = x; y_ = y; }
    internal void set(JalderiaPoint* p) => this = *p;
    internal int isEqual(JalderiaPoint* p) => x_ == p->x_ && y_ == p->y_ ? 1 : 0;
}

internal unsafe partial struct JalderiaPos
{
    internal JalderiaPos* JalderiaPos_JalderiaPos() => JalderiaPos_JalderiaPos(0, 0, 0);
    internal JalderiaPos* JalderiaPos_JalderiaPos(double x, double y, double t) { set(x, y, t); fixed (JalderiaPos* p = &this) return p; }
    internal void JalderiaPos_destroy() { }
    internal void set(double x, double y, double t) { x_ = x; y_ = y; t_ = t; }
    internal void set(JalderiaPos* p) => this = *p;
}

internal unsafe partial struct JalderiaRect
{
    internal JalderiaRect* JalderiaRect_JalderiaRect() => JalderiaRect_JalderiaRect(0);
    internal JalderiaRect* JalderiaRect_JalderiaRect(int v) => JalderiaRect_JalderiaRect(v, v, v, v);
    internal JalderiaRect* JalderiaRect_JalderiaRect(int l, int t, int r, int b) { left_ = l; top_ = t; right_ = r; bottom_ = b; fixed (JalderiaRect* p = &this) return p; }
    internal void JalderiaRect_destroy() { }
    internal int getWidth() => right_ - left_;
    internal int getHeight() => bottom_ - top_;
    internal void setWidth(int width) => right_ = left_ + width;
    internal void setHeight(int height) => bottom_ = top_ + height;
    internal int isNullRect() => left_ == 0 && top_ == 0 && right_ == 0 && bottom_ == 0 ? 1 : 0;
    internal int isEqual(JalderiaRect* r) => left_ == r->left_ && top_ == r->top_ && right_ == r->right_ && bottom_ == r->bottom_ ? 1 : 0;

    internal void normalize()
    {
        if (left_ > right_) { int v = left_; left_ = right_; right_ = v; }
        if (top_ > bottom_) { int v = top_; top_ = bottom_; bottom_ = v; }
    }

    /// <summary>Keeps the common part of both rectangles; rectangles that do not meet give the null rectangle.</summary>
    internal void intersectRect(JalderiaRect* r)
    {
        left_ = Math.Max(left_, r->left_);
        top_ = Math.Max(top_, r->top_);
        right_ = Math.Min(right_, r->right_);
        bottom_ = Math.Min(bottom_, r->bottom_);
        if (left_ >= right_ || top_ >= bottom_)
        {
            left_ = top_ = right_ = bottom_ = 0;
        }
    }
}

internal unsafe partial struct AppSettingId
{
    internal int isValid() => deviceId >= 0 && settingNumber >= 0 ? 1 : 0;
    internal int isEqual(AppSettingId* id) => deviceId == id->deviceId && settingNumber == id->settingNumber ? 1 : 0;
    internal void setInValid() { deviceId = -1; settingNumber = -1; }
}

/// <summary>Four version parts of 8 bytes: hardware, major, minor, hidden.</summary>
internal unsafe partial struct AppVersionInfo
{
    internal static AppVersionInfo* __ctor(AppVersionInfo* p) => Module1.Zeroed(p);

    /// <summary>The chosen parts joined by dots, each padded to two digits when asked.</summary>
    internal JalderiaStatus GetVersionString(sbyte* dst, VersionType type, sbyte zeroPadding, sbyte wi)
    {
        string text = "";
        fixed (AppVersionInfo* p = &this)
        {
            for (int i = 0; i < 4; i++)
            {
                if (((int)type & (1 << i)) == 0) continue;
                string part = Marshal.PtrToStringAnsi((IntPtr)((sbyte*)p + 8 * i));
                text += (text.Length > 0 ? "." : "") + (zeroPadding != 0 ? part.PadLeft(2, '0') : part);
            }
        }
        IntPtr s = Marshal.StringToHGlobalAnsi(text);
        Module1.strncpy_s(dst, 17u, (sbyte*)s, uint.MaxValue);
        Marshal.FreeHGlobal(s);
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    // Which project a version belongs to is the engine's knowledge; without it the version is unknown.
    internal int GetProjectVersion() => -1;
    internal int IsAcceptableVersion() => 0;
    internal int IsCurrentVersion() => 0;
    internal int IsPastVersion() => 0;
}

internal unsafe partial struct AppResourceMeterInfo { internal static AppResourceMeterInfo* __ctor1(AppResourceMeterInfo* p) => Module1.Zeroed(p); }

/// <summary>A product in the history: a store and either a history offset or a group and an offset in it.</summary>
internal unsafe partial struct AppProductSpecifier
{
    internal AppProductSpecifier* _ctor(int storeId, int histOffset) => _ctor(storeId, histOffset, 0);
    internal AppProductSpecifier* _ctor(int storeId, int groupOffset, int inGroupOffset) { this.storeId = storeId; this.histOffset = groupOffset; this.inGroupOffset = inGroupOffset; fixed (AppProductSpecifier* p = &this) return p; }
    internal int getStoreId() => storeId;
    internal int getHistOffset() => histOffset;
    internal int getGroupOffset() => histOffset;
    internal int getInGroupOffset() => inGroupOffset;
    internal int setStoreId(int v) { storeId = v; return 0; }
    internal int setHistOffset(int v) { histOffset = v; return 0; }
    internal int setGroupOffset(int v) { histOffset = v; return 0; }
    internal int setInGroupOffset(int v) { inGroupOffset = v; return 0; }
}

internal unsafe partial struct AppSoftwareActivationInfo { internal AppSoftwareActivationInfo* _ctor() { fixed (AppSoftwareActivationInfo* p = &this) return Module1.Zeroed(p); } }

internal unsafe partial struct AppDispPatternProperty
{
    internal AppDispPatternProperty* _ctor(int dispPatternNo)
    {
        fixed (AppDispPatternProperty* p = &this)
        {
            Module1.Zeroed(p);
            p->dispPatternNo = dispPatternNo;
            p->linkedImageFrameNo = p->currentFocusedImageFrameNo = p->initFocusedImageFrameNo = -1;
            return p;
        }
    }
}

internal unsafe partial struct AppCustomMenuEntryParamBody
{
    internal AppCustomMenuEntryParamBody* _ctor() { fixed (AppCustomMenuEntryParamBody* p = &this) { Module1.Zeroed(p); p->toolId = p->dispToolId = p->fixedFrameId = -1; return p; } }
    internal void _dtor() { }
    internal int getRegistType() => registType;
    internal int getToolId() => toolId;
    internal int getDispToolId() => dispToolId;
    internal int getFixedFrameId() => fixedFrameId;
    internal int canEditOnRunningMode() => editableOnRunningMode;
    internal void* getMnemonicStr() { fixed (sbyte* s = mnemonic) return s; }
    internal sbyte* getMultiLangNameP(int language) { fixed (sbyte* s = name) return s; }
    internal sbyte* getMultiLangHelpStrP(int language) { fixed (sbyte* s = helpStr) return s; }
}

internal unsafe partial struct AppZoomProperty
{
    internal static AppZoomProperty* AppZoomProperty_(AppZoomProperty* p) { Module1.InitAllDefaultZoomSetting(p); return p; }
    internal static void n_Destructor(AppZoomProperty* p) { }

    internal unsafe partial struct ZoomValue
    {
        internal static ZoomValue* ZoomValue_(ZoomValue* p) { Module1.InitializeZoomValue(p); return p; }
        internal static void n_Destructor(ZoomValue* p, int flags) { }
    }
}

internal unsafe partial struct AppUnitImageProperty
{
    internal static AppUnitImageProperty* AppUnitImageProperty_(AppUnitImageProperty* p)
    {
        Module1.Zeroed(p);
        p->unitId = -1;
        Module1.InitAllDefaultUnitImageSetting(p);
        return p;
    }
}

internal unsafe partial struct AppResultLogHeader { internal AppResultLogHeader* AppResultLogHeader_AppResultLogHeader() { fixed (AppResultLogHeader* p = &this) { Module1.Zeroed(p); p->settingId.setInValid(); return p; } } }
internal unsafe partial struct AppCaptureFilePathElement { internal AppCaptureFilePathElement* AppCaptureFilePathElement_AppCaptureFilePathElement() { fixed (AppCaptureFilePathElement* p = &this) return Module1.Zeroed(p); } }

namespace Keyence.Ve.Interop
{
    internal static unsafe partial class NativeMethods
    {
        internal static void JalderiaTimeCtor(JalderiaTime* p) => Module1.yz(p);
        internal static void ToolResultCtor(ToolResult* p) => Module1.InitializeToolResult(p);
        internal static void AppSettingIdCtor(AppSettingId* p) => Module1.wm(p);
        internal static void ConstructSettingId(AppSettingId* p) => Module1.wm(p);
        internal static AppHistoryLogImageFileInfo* AppHistoryLogImageFileInfoCtor(AppHistoryLogImageFileInfo* p) { AppHistoryLogImageFileInfoClear(p); return p; }
        internal static void AppHistoryLogImageFileInfoClear(AppHistoryLogImageFileInfo* p) => Module1.Zero(p, 568);
        internal static AppHistoryLogResultFileInfo* AppHistoryLogResultFileInfoCtor(AppHistoryLogResultFileInfo* p) { AppHistoryLogResultFileInfoClear(p); return p; }
        internal static void AppHistoryLogResultFileInfoClear(AppHistoryLogResultFileInfo* p) => Module1.Zero(p, 528);
        internal static AppHistoryTransferCameraInfo* ConstructHistoryTransferCameraInfo(AppHistoryTransferCameraInfo* p) { Module1.Zero(p, 3828); return p; }
        internal static AppHistoryTransferCapturePos* ConstructHistoryTransferCapturePos(AppHistoryTransferCapturePos* p) { Module1.Zero(p, 20); return p; }

        // Output format: padding, integer digits, decimal digits (at 4, 8, 12).
        internal static JalderiaOutputFormat* JalderiaOutputFormatCtor(JalderiaOutputFormat* p) { JalderiaOutputFormatLoadDefaultParams(p); return p; }
        internal static void JalderiaOutputFormatLoadDefaultParams(JalderiaOutputFormat* p) { Module1.Zeroed(p); p->integerDigits = 5; p->decimalDigits = 3; }

        // Variable id: "<category letter><number>", e.g. "L12"; category local, global, system, image.
        internal static AppVariableId* AppVariableIdCtor(AppVariableId* p) { AppVariableIdClear(p); return p; }
        internal static AppVariableId* AppVariableIdCtor(AppVariableId* p, int valId, int category) { AppVariableIdClear(p); p->valId = valId; p->category = category; return p; }

        internal static AppVariableId* AppVariableIdCtor(AppVariableId* p, sbyte* text)
        {
            AppVariableIdClear(p);
            string s = Marshal.PtrToStringAnsi((IntPtr)text) ?? "";
            int valId;
            if (s.Length > 1 && "LGSI".IndexOf(s[0]) >= 0 && int.TryParse(s.Substring(1), out valId))
            {
                p->category = "LGSI".IndexOf(s[0]);
                p->valId = valId;
            }
            return p;
        }

        internal static void AppVariableIdDtor(AppVariableId* p) { }
        internal static void AppVariableIdClear(AppVariableId* p) { p->valId = -1; p->category = -1; p->typeId = -1; p->linked = 0; }
        internal static void AppVariableIdSetValId(AppVariableId* p, int v) => p->valId = v;
        internal static void AppVariableIdSetCategory(AppVariableId* p, int v) => p->category = v;
        internal static void AppVariableIdSetTypeId(AppVariableId* p, int v) => p->typeId = v;
        internal static int AppVariableIdGetValId(AppVariableId* p) => p->valId;
        internal static int AppVariableIdGetTypeId(AppVariableId* p) => p->typeId;
        internal static int AppVariableIdIsValid(AppVariableId* p) => p->valId >= 0 && p->category >= 0 ? 1 : 0;
        internal static int AppVariableIdIsLocal(AppVariableId* p) => p->category == 0 ? 1 : 0;
        internal static int AppVariableIdIsGlobal(AppVariableId* p) => p->category == 1 ? 1 : 0;
        internal static int AppVariableIdIsSystem(AppVariableId* p) => p->category == 2 ? 1 : 0;
        internal static int AppVariableIdIsImage(AppVariableId* p) => p->category == 3 ? 1 : 0;
        internal static int AppVariableIdIsLinked(AppVariableId* p) => p->linked;
        internal static int AppVariableIdIsConsistent(AppVariableId* p) => AppVariableIdIsValid(p) != 0 && p->typeId >= 0 ? 1 : 0;
    }
}
