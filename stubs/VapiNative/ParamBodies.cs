// Stand-in for the native library's parameter bodies (trigger, capture allocation and setting,
// history and store conditions, file names, output, FTP, misc, readjustment, unit edit, result
// format, global environment, plug device, key customize, setting-environment image) and the
// strings kept in settings. Each body is plain memory: its constructor loads defaults, its
// setters check the ranges the wrappers name and write, its getters read.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Keyence.Ve.Interop;

internal unsafe partial class Module1
{
    internal const JalderiaStatus Success = JalderiaStatus.JALDERIA_SUCCESS;
    internal const JalderiaStatus OutOfRange = JalderiaStatus.JALDERIA_ERR_OUT_OF_RANGE;

    internal static int Set(int* field, int value, int min, int max)
    {
        if (value < min || value > max)
        {
            return (int)OutOfRange;
        }
        *field = value;
        return (int)Success;
    }

    /// <summary>Copies a string into a field of size bytes; one that does not fit is refused.</summary>
    internal static JalderiaStatus SetText(sbyte* field, int size, sbyte* text)
    {
        int len = 0;
        while (text != null && text[len] != 0)
        {
            len++;
        }
        if (len >= size)
        {
            return JalderiaStatus.JALDERIA_ERR_PARAM;
        }
        strncpy_s(field, size, text, uint.MaxValue);
        return Success;
    }

    // Trigger: type, interval 1..999 ms, display update, capture mode, one enable per device.
    internal static void InitializeEncoderSetting(AppEncoderSettingParamBody* p) { }
    internal static void InitializeSequentialTrigger(AppSequentialTriggerParamBody* p) { }
    internal static void xf(AppTriggerParamBody* p)
    {
        p->triggerType = 0;
        p->intervalTime = 1;
        p->dispUpdate = 0;
        for (int i = 0; i < 11; i++)
        {
            p->enable[i] = 1;
        }
    }
    internal static int xo(AppTriggerParamBody* p) => p->triggerType;
    internal static int xn(AppTriggerParamBody* p, AppTriggerParamBody.TriggerType v) => Set(&p->triggerType, (int)v, 0, 1);
    internal static int xl(AppTriggerParamBody* p) => p->dispUpdate;
    internal static int xk(AppTriggerParamBody* p, AppTriggerParamBody.DispUpdate v) => Set(&p->dispUpdate, (int)v, 0, 1);
    internal static int xj(AppTriggerParamBody* p) => p->intervalTime;
    internal static int xi(AppTriggerParamBody* p, int v) => Set(&p->intervalTime, v, 1, 999);
    internal static int xh(AppTriggerParamBody* p, AppTriggerParamBody.DeviceId id) => (uint)id < 11 ? p->enable[(int)id] : 0;
    internal static int xg(AppTriggerParamBody* p, AppTriggerParamBody.DeviceId id, int v) => (uint)id < 11 ? Set(&p->enable[(int)id], v, 0, 1) : (int)OutOfRange;
    internal static int xa(AppTriggerParamBody* p) => p->captureMode;

    // Camera common parameters, filled by the engine.
    internal static AppCameraCommonParamBody* xp(AppCameraCommonParamBody* p) { Zeroed(p); p->deviceType = -1; return p; }
    internal static int wz(AppCameraCommonParamBody* p) => p->deviceType >= 0 ? 1 : 0;
    internal static int wy(AppCameraCommonParamBody* p) => p->deviceType;
    internal static int wx(AppCameraCommonParamBody* p) => p->isColor;

    // Capture allocation: an 8 x 8 grid of capture counts (0 empty, -1 dummy); capture numbers
    // run through the allocated positions row by row.
    internal static AppCaptureAllocationParamBody* ann(AppCaptureAllocationParamBody* p) { aku(p); return p; }
    internal static void anm(AppCaptureAllocationParamBody* p) { }
    internal static void akv(AppCaptureAllocationParamBody* p) => Zeroed(p);
    internal static void aku(AppCaptureAllocationParamBody* p) { akv(p); akz(p, 0, 0, 1); }
    internal static void akz(AppCaptureAllocationParamBody* p, int x, int y, int count) => p->count[y * 8 + x] = count;
    internal static void aky(AppCaptureAllocationParamBody* p, int x, int y) => p->count[y * 8 + x] = 0;
    internal static void akx(AppCaptureAllocationParamBody* p, int x, int y) => p->count[y * 8 + x] = -1;
    internal static int ala(AppCaptureAllocationParamBody* p, int x, int y) => p->count[y * 8 + x] != 0 ? 1 : 0;
    internal static int alb(AppCaptureAllocationParamBody* p, int captureNo) => captureNo >= 0 && captureNo < CaptureCount(p, 64) ? 1 : 0;
    internal static int ald(AppCaptureAllocationParamBody* p, int x, int y) => p->count[y * 8 + x] > 0 ? CaptureCount(p, y * 8 + x) : -1;
    internal static int akt(AppCaptureAllocationParamBody* p) { int n = 0; for (int i = 0; i < 64; i++) if (p->count[i] > 0) n++; return n; }
    internal static int akw(AppCaptureAllocationParamBody* p) { for (int i = 0; i < 64; i++) if (p->count[i] < 0) return 1; return 0; }
    internal static int aks(AppCaptureAllocationParamBody* p, int x) { int n = 0; for (int i = 0; i < 64; i++) if (x < 0 || i == x) n = Math.Max(n, p->count[i]); return n; }
    internal static int CaptureCount(AppCaptureAllocationParamBody* p, int end) { int n = 0; for (int i = 0; i < end; i++) n += Math.Max(0, p->count[i]); return n; }

    // History setting: 10 store conditions of 10388 bytes.
    internal static void InitializeStoreConditionInfo(AppStoreConditionInfo* p) => stubs.AppStoreConditionInfoConstructor(p);
    internal static void InitializeRayTraxHistorySetting(AppRayTraxHistorySettingInfo* p) { }
    internal static void InitializeColorTraxHistorySetting(AppColorTraxHistorySettingInfo* p) { }
    internal static void agf(AppHistorySettingParamBody* p) { Zero(p, 104528); InitializeHistorySettingParamBody(p); }
    internal static int agh(AppHistorySettingParamBody* p, int index, AppStoreConditionInfo* info)
    {
        if ((uint)index >= 10)
        {
            return (int)OutOfRange;
        }
        *((AppStoreConditionInfo*)((byte*)p + 10388 * index)) = *info;
        return (int)Success;
    }

    // FTP: host address, user name, password.
    internal static AppFtpParamBody* ano(AppFtpParamBody* p) { amj(p); return p; }
    internal static void amj(AppFtpParamBody* p)
    {
        Zeroed(p);
        p->hostIpAddress[0] = 0xc0;
        p->hostIpAddress[1] = 0xa8;
        p->hostIpAddress[3] = 20;
    }
    internal static byte* amh(AppFtpParamBody* p) => p->hostIpAddress;
    internal static void ami(AppFtpParamBody* p, byte* a) { for (int i = 0; i < 4; i++) p->hostIpAddress[i] = a[i]; }
    internal static sbyte* amf(AppFtpParamBody* p) => p->userName;
    internal static void amg(AppFtpParamBody* p, sbyte* s) => strncpy_s(p->userName, 33, s, uint.MaxValue);
    internal static sbyte* amd(AppFtpParamBody* p) => p->password;
    internal static void ame(AppFtpParamBody* p, sbyte* s) => strncpy_s(p->password, 33, s, uint.MaxValue);

    // Misc: group lock password 0..99999999, unit test, output buffer 200..10000 per device, setting name.
    internal static void anf(AppMiscParamBody* p)
    {
        Zeroed(p);
        for (int i = 0; i < 8; i++)
        {
            p->outputBufferSize[i] = 200;
        }
    }
    internal static int amu(AppMiscParamBody* p) => p->groupLockPassword;
    internal static JalderiaStatus amv(AppMiscParamBody* p, int v) => (JalderiaStatus)Set(&p->groupLockPassword, v, 0, 99999999);
    internal static int amw(AppMiscParamBody* p) => p->groupLockPasswordEnabled;
    internal static void amx(AppMiscParamBody* p, int v) => p->groupLockPasswordEnabled = v;
    internal static int amy(AppMiscParamBody* p) => p->unitTestEnabled;
    internal static void amz(AppMiscParamBody* p, int v) => p->unitTestEnabled = v;
    internal static int ana(AppMiscParamBody* p, int deviceId) => (uint)deviceId < 8 ? p->outputBufferSize[deviceId] : 0;
    internal static JalderiaStatus anb(AppMiscParamBody* p, int deviceId, int size) => (uint)deviceId < 8 ? (JalderiaStatus)Set(&p->outputBufferSize[deviceId], size, 200, 10000) : OutOfRange;
    internal static sbyte* anc(AppMiscParamBody* p) => p->settingName;
    internal static JalderiaStatus ane(AppMiscParamBody* p, sbyte* s) => SetText(p->settingName, 61, s);

    // Readjustment: filters, store condition, three image folders with their target devices, modes.
    internal static void amc(AppReadjustmentParamBody* p) => Zeroed(p);
    internal static int ale(AppReadjustmentParamBody* p) => p->filterType;
    internal static void alf(AppReadjustmentParamBody* p, int v) => p->filterType = v;
    internal static int alg(AppReadjustmentParamBody* p) => p->sortType;
    internal static void alh(AppReadjustmentParamBody* p, int v) => p->sortType = v;
    internal static int ali(AppReadjustmentParamBody* p) => p->storeConditionSetting;
    internal static void alj(AppReadjustmentParamBody* p, int v) => p->storeConditionSetting = v;
    internal static sbyte* alk(AppReadjustmentParamBody* p) => p->ngMasterImageFolderPath;
    internal static void all(AppReadjustmentParamBody* p, sbyte* s) => strncpy_s(p->ngMasterImageFolderPath, 256, s, uint.MaxValue);
    internal static int alm(AppReadjustmentParamBody* p) => p->ngMasterImageTargetDevice;
    internal static void aln(AppReadjustmentParamBody* p, int v) => p->ngMasterImageTargetDevice = v;
    internal static sbyte* alo(AppReadjustmentParamBody* p) => p->okMasterImageFolderPath;
    internal static void alp(AppReadjustmentParamBody* p, sbyte* s) => strncpy_s(p->okMasterImageFolderPath, 256, s, uint.MaxValue);
    internal static int alq(AppReadjustmentParamBody* p) => p->okMasterImageTargetDevice;
    internal static void alr(AppReadjustmentParamBody* p, int v) => p->okMasterImageTargetDevice = v;
    internal static sbyte* als(AppReadjustmentParamBody* p) => p->fileImageFolderPath;
    internal static void alt(AppReadjustmentParamBody* p, sbyte* s) => strncpy_s(p->fileImageFolderPath, 256, s, uint.MaxValue);
    internal static int alu(AppReadjustmentParamBody* p) => p->fileImageTargetDevice;
    internal static void alv(AppReadjustmentParamBody* p, int v) => p->fileImageTargetDevice = v;
    internal static int alw(AppReadjustmentParamBody* p) => p->imageBarTargetImageType;
    internal static void alx(AppReadjustmentParamBody* p, int v) => p->imageBarTargetImageType = v;
    internal static int aly(AppReadjustmentParamBody* p) => p->readjustmentModeEnabled;
    internal static void alz(AppReadjustmentParamBody* p, int v) => p->readjustmentModeEnabled = v;
    internal static int ama(AppReadjustmentParamBody* p) => p->nonstopModeEnabled;
    internal static void amb(AppReadjustmentParamBody* p, int v) => p->nonstopModeEnabled = v;

    // Unit edit: three switches and an editable bit per unit.
    internal static AppUnitEditParamBody* anp(AppUnitEditParamBody* p) { amk(p); return p; }
    internal static void amk(AppUnitEditParamBody* p) => Zeroed(p);
    internal static int aml(AppUnitEditParamBody* p) => p->lockedBySettingPassword;
    internal static void amm(AppUnitEditParamBody* p, int v) => p->lockedBySettingPassword = v;
    internal static int amn(AppUnitEditParamBody* p) => p->restrictionCommandFromExternal;
    internal static void amo(AppUnitEditParamBody* p, int v) => p->restrictionCommandFromExternal = v;
    internal static int amp(AppUnitEditParamBody* p) => p->autoSelection;
    internal static void amq(AppUnitEditParamBody* p, int v) => p->autoSelection = v;
    internal static void ams(AppUnitEditParamBody* p, int* unitIds, int* flags, int count)
    {
        for (int i = 0; i < count; i++)
        {
            if ((uint)unitIds[i] < 56 * 8)
            {
                int bit = 1 << (unitIds[i] & 7);
                p->editable[unitIds[i] >> 3] = (byte)(flags[i] != 0 ? p->editable[unitIds[i] >> 3] | bit : p->editable[unitIds[i] >> 3] & ~bit);
            }
        }
    }

    // Result format: 19 output formats.
    internal static AppResultFormatParamBody* anq(AppResultFormatParamBody* p) { ang(p); return p; }
    internal static void ang(AppResultFormatParamBody* p) { for (int i = 0; i < 19; i++) NativeMethods.JalderiaOutputFormatLoadDefaultParams(anh(p, i)); }
    internal static JalderiaOutputFormat* anh(AppResultFormatParamBody* p, int index) => (uint)index < 19 ? (JalderiaOutputFormat*)p + index : null;
    internal static int ani(AppResultFormatParamBody* p, int index, JalderiaOutputFormat* f)
    {
        if ((uint)index >= 19)
        {
            return (int)OutOfRange;
        }
        *anh(p, index) = *f;
        return (int)Success;
    }

    // Global environment: its misc parameters live as long as the program.
    internal static AppGlobalEnvMiscParamBody* agd(AppGlobalEnvServices* p)
    {
        if (globalEnvMiscParam == null)
        {
            globalEnvMiscParam = (AppGlobalEnvMiscParamBody*)@new((uint)sizeof(AppGlobalEnvMiscParamBody));
            afq(globalEnvMiscParam);
        }
        return globalEnvMiscParam;
    }
    private static AppGlobalEnvMiscParamBody* globalEnvMiscParam;

    internal static void afq(AppGlobalEnvMiscParamBody* p) { Zeroed(p); p->initialSettingId.deviceId = 1; }
    internal static int afs(AppGlobalEnvMiscParamBody* p, AppSettingId* id) { p->initialSettingId = *id; return (int)Success; }
    internal static int afp(AppGlobalEnvMiscParamBody* p) => p->langType;
    internal static int afo(AppGlobalEnvMiscParamBody* p, int lang, int engineer) { p->langType = lang; if (engineer != 0) p->engineerLangType = lang; return (int)Success; }
    internal static int afn(AppGlobalEnvMiscParamBody* p) => p->preferredImgType;
    internal static int afm(AppGlobalEnvMiscParamBody* p, int v) { p->preferredImgType = v; return (int)Success; }
    internal static int afl(AppGlobalEnvMiscParamBody* p) => p->captureImgType;
    internal static int afk(AppGlobalEnvMiscParamBody* p, int v) { p->captureImgType = v; return (int)Success; }
    internal static int afj(AppGlobalEnvMiscParamBody* p) => p->menuTransparentId;
    internal static int afi(AppGlobalEnvMiscParamBody* p, int v) { p->menuTransparentId = v; return (int)Success; }
    internal static int afh(AppGlobalEnvMiscParamBody* p) => p->controllerUnitSkipSetting;
    internal static int afg(AppGlobalEnvMiscParamBody* p, int v) { p->controllerUnitSkipSetting = v; return (int)Success; }
    internal static int aff(AppGlobalEnvMiscParamBody* p) => p->initialScreen;
    internal static int afe(AppGlobalEnvMiscParamBody* p, int v) { p->initialScreen = v; return (int)Success; }
    internal static int afd(AppGlobalEnvMiscParamBody* p) => p->vtSeriesConsoleSetting;
    internal static int afc(AppGlobalEnvMiscParamBody* p, int v) { p->vtSeriesConsoleSetting = v; return (int)Success; }

    // Plug device: 32 outputs and 26 inputs, each with a variable, a bit 0..31 and normally open;
    // output start time 1..999, cycle up to 1000, output time 0..999.
    internal static void agc(AppGlobalEnvPlugDeviceParamBody* p)
    {
        Zeroed(p);
        for (int i = 0; i < 58; i++)
        {
            p->isNormalOpen[i] = 1;
        }
        p->startTime = 5;
        p->outputCycle = 15;
        p->outputTime = 10;
    }
    internal static int afx(AppGlobalEnvPlugDeviceParamBody* p, int pin, int variableId, int bit) => pin >= 0 && pin <= 31 ? PlugVariable(p, pin, variableId, bit) : (int)OutOfRange;
    internal static int afv(AppGlobalEnvPlugDeviceParamBody* p, int pin, int variableId, int bit) => pin >= 32 && pin <= 57 ? PlugVariable(p, pin, variableId, bit) : (int)OutOfRange;
    internal static int PlugVariable(AppGlobalEnvPlugDeviceParamBody* p, int pin, int variableId, int bit)
    {
        if (Set(&p->bit[pin], bit, 0, 31) != 0)
        {
            return (int)OutOfRange;
        }
        p->variable[pin] = variableId;
        return (int)Success;
    }
    internal static int afz(AppGlobalEnvPlugDeviceParamBody* p, int pin, int v) => (uint)pin < 58 ? Set(&p->isNormalOpen[pin], v, 0, 1) : (int)OutOfRange;
    internal static int agb(AppGlobalEnvPlugDeviceParamBody* p, int startTime, int cycle, int outputTime)
    {
        if (startTime < 1 || startTime > 999 || cycle > 1000 || outputTime < 0 || outputTime > 999)
        {
            return (int)OutOfRange;
        }
        p->startTime = startTime;
        p->outputCycle = cycle;
        p->outputTime = outputTime;
        return (int)Success;
    }

    // Key customize: a function and a command per key operation (3) and key (9).
    internal static void afb(AppGlobalEnvKeyCustomizeParamBody* p)
    {
        Type[] defaults = { typeof(VapiGlobalEnvKeyCustomizeParamBody.DefaultValeSimplePress), typeof(VapiGlobalEnvKeyCustomizeParamBody.DefaultValeSimultaneous1Press), typeof(VapiGlobalEnvKeyCustomizeParamBody.DefaultValeSimultaneous2Press) };
        Zeroed(p);
        for (int op = 0; op < 3; op++)
        {
            FieldInfo[] keys = defaults[op].GetFields(BindingFlags.Public | BindingFlags.Static);
            for (int key = 0; key < 9; key++)
            {
                p->function[op * 9 + key] = (int)keys[key].GetValue(null);
            }
        }
    }
    internal static void afa(AppGlobalEnvKeyCustomizeParamBody* p) => afb(p);
    internal static sbyte* aew(AppGlobalEnvKeyCustomizeParamBody* p, int op, int key) => (uint)op < 3 && (uint)key < 9 ? p->command + (op * 9 + key) * 257 : null;
    internal static JalderiaStatus aez(AppGlobalEnvKeyCustomizeParamBody* p, int op, int key, int function, sbyte* command)
    {
        if ((uint)op >= 3 || (uint)key >= 9)
        {
            return JalderiaStatus.JALDERIA_ERR_PARAM;
        }
        p->function[op * 9 + key] = function;
        return SetText(aew(p, op, key), 257, command);
    }
    internal static JalderiaStatus AppGlobalEnvKeyCustomizeParamBody_getFunction(AppGlobalEnvKeyCustomizeParamBody* p, int op, int key, int* function)
    {
        if ((uint)op >= 3 || (uint)key >= 9)
        {
            return JalderiaStatus.JALDERIA_ERR_PARAM;
        }
        *function = p->function[op * 9 + key];
        return Success;
    }
    /// <summary>A function is shown under its identifier; no function (-1) as "-".</summary>
    internal static void AppGlobalEnvKeyCustomizeParamBody_getFunctionName(int function, sbyte* name, int size)
    {
        IntPtr text = Marshal.StringToHGlobalAnsi(function == (int)VapiKeyFunction.KEY_CUSTOM_UNDEFINED ? "-" : ((VapiKeyFunction)function).ToString());
        strncpy_s(name, size, (sbyte*)text, uint.MaxValue);
        Marshal.FreeHGlobal(text);
    }

    // Position adjustment, filled by the engine.
    internal static int ajr(AppPosAdjParamBody* p) => p->defaultSourceIndex;

    // Strings kept in settings: a mnemonic string of 86 bytes, a multi-language name.
    internal static AppMnemonicString* new_VAPI_JALDERIA_MNEMONIC_STRING(AppMnemonicString* p) { Zero(p, 86); return p; }
    internal static AppMnemonicString* new_VAPI_JALDERIA_MNEMONIC_STRING(AppMnemonicString* p, sbyte* s) { strncpy_s((sbyte*)p, 86, s, uint.MaxValue); return p; }
    internal static sbyte* VAPI_JALDERIA_MNEMONIC_STRING_c_str(AppMnemonicString* p) => (sbyte*)p;
    internal static void adk(AppMultiLanguageString* p, int language, int length) => Zero(p, length + 1);
    internal static void adj(AppMultiLanguageString* p) { }
    internal static AppWinSimServices.InspectSettingInfo* aww(AppWinSimServices.InspectSettingInfo* p) { Zero(p, 0x174); return p; }
}

internal unsafe partial struct AppSettingEnvImageParamBody
{
    internal static AppSettingEnvImageParamBody* CreateInst() => (AppSettingEnvImageParamBody*)Module1.@new((uint)sizeof(AppSettingEnvImageParamBody));
    internal static AppSettingEnvImageParamBody* InitInst(AppSettingEnvImageParamBody* p) { LoadDefaultParams(p); return p; }
    internal static void DestroyInst(void* p) => Module1.delete(p);
    internal static void LoadDefaultParams(AppSettingEnvImageParamBody* p) => p->imageEnabled = 1;
    internal static int GetImageEnabled(AppSettingEnvImageParamBody* p) => p->imageEnabled;
    internal static void SetImageEnabled(AppSettingEnvImageParamBody* p, int v) => p->imageEnabled = v;
}

/// <summary>4 cameras' capture allocations (396 bytes each), then the multi-capture flag at 1584
/// and the capture divide number at 1588 (read by the wrapper).</summary>
internal unsafe partial struct AppCaptureSettingParamBody
{
    internal static AppCaptureSettingParamBody* CreateInst() => (AppCaptureSettingParamBody*)Module1.@new((uint)sizeof(AppCaptureSettingParamBody));
    internal static AppCaptureSettingParamBody* InitInst(AppCaptureSettingParamBody* p)
    {
        for (int camera = 0; camera < 4; camera++)
        {
            Module1.ann(Allocation(p, camera));
        }
        p->captureDivideNum = 1;
        return p;
    }
    internal static void TermInst(AppCaptureSettingParamBody* p) { }
    internal static void DestroyInst(void* p) => Module1.delete(p);
    internal static AppCaptureAllocationParamBody* Allocation(AppCaptureSettingParamBody* p, int camera) => (AppCaptureAllocationParamBody*)p + camera;
    internal static int GetAllocatedCount(AppCaptureSettingParamBody* p, int camera) => Module1.CaptureCount(Allocation(p, camera), 64);
    internal static int GetAllocatedCount(AppCaptureSettingParamBody* p) { int n = 0; for (int c = 0; c < 4; c++) n += GetAllocatedCount(p, c); return n; }
    internal static int GetIndividualCaptureSetting(AppCaptureSettingParamBody* p) => p->individualCaptureSetting;
    internal static int IsSinglePositionCapture(AppCaptureSettingParamBody* p, int camera) => Module1.akt(Allocation(p, camera)) == 1 ? 1 : 0;

    /// <summary>The first 10 capture numbers in camera order, -1 after the last.</summary>
    internal static void GetCaptureOrder(AppCaptureSettingParamBody* p, int* order) => GetCaptureOrderInCamera(p, order, -1);

    internal static void GetCaptureOrderInCamera(AppCaptureSettingParamBody* p, int* order, int camera)
    {
        int n = 0;
        int first = 0;
        for (int c = 0; c < 4; c++)
        {
            int count = GetAllocatedCount(p, c);
            for (int i = 0; i < count && (camera < 0 || c == camera); i++)
            {
                if (n < 10) order[n++] = first + i;
            }
            first += count;
        }
        while (n < 10) order[n++] = -1;
    }
}

namespace Keyence.Ve.Interop
{
    internal static unsafe partial class stubs
    {
        // File name: base folder (263 bytes at 0), sub folder switch, rule and file count at 264,
        // 268, 272, fixed name body (72 bytes at 276), naming rules, change count and maximum
        // sequential number at 348..364 (read by the wrapper).
        internal static AppFileNameParam* AppFileNameParamConstructor(AppFileNameParam* p) { AppFileNameParamLoadDefaultParams(p); return p; }
        internal static void AppFileNameParamLoadDefaultParams(AppFileNameParam* p)
        {
            Module1.Zeroed(p);
            p->subFolderEnabled = p->subFolderNamingRule = p->fileNamingRule = 1;
            p->subFolderFileCount = p->maxSequentialNumber = 1000;
        }
        internal static void* AppFileNameParamGetBaseFolder(AppFileNameParam* p) => p->baseFolder;
        internal static JalderiaStatus AppFileNameParamSetBaseFolder(AppFileNameParam* p, sbyte* s) => Module1.SetText(p->baseFolder, 255, s);
        internal static void* AppFileNameParamGetFixedFileNameBody(AppFileNameParam* p) => p->fixedFileNameBody;
        internal static JalderiaStatus AppFileNameParamSetFixedFileNameBody(AppFileNameParam* p, sbyte* s) => Module1.SetText(p->fixedFileNameBody, 64, s);
        internal static int AppFileNameParamGetSubFolderEnabled(AppFileNameParam* p) => p->subFolderEnabled;
        internal static int AppFileNameParamSetSubFolderEnabled(AppFileNameParam* p, int v) => Module1.Set(&p->subFolderEnabled, v, 0, 1);
        internal static int AppFileNameParamGetSubFolderNamingRule(AppFileNameParam* p) => p->subFolderNamingRule;
        internal static int AppFileNameParamSetSubFolderNamingRule(AppFileNameParam* p, int v) => Module1.Set(&p->subFolderNamingRule, v, 0, int.MaxValue);
        internal static int AppFileNameParamGetSubFolderFileCount(AppFileNameParam* p) => p->subFolderFileCount;
        internal static int AppFileNameParamSetSubFolderFileCount(AppFileNameParam* p, int v) => Module1.Set(&p->subFolderFileCount, v, 1, 10000);
        internal static int AppFileNameParamGetFileNamingRule(AppFileNameParam* p) => p->fileNamingRule;
        internal static int AppFileNameParamSetFileNamingRule(AppFileNameParam* p, int v) => Module1.Set(&p->fileNamingRule, v, 0, int.MaxValue);
        internal static int AppFileNameParamGetFileNamingAutoRule(AppFileNameParam* p) => p->fileNamingAutoRule;
        internal static int AppFileNameParamSetFileNamingAutoRule(AppFileNameParam* p, int v) => Module1.Set(&p->fileNamingAutoRule, v, 0, int.MaxValue);
        internal static int AppFileNameParamGetFileNamingFixedRule(AppFileNameParam* p) => p->fileNamingFixedRule;
        internal static int AppFileNameParamSetFileNamingFixedRule(AppFileNameParam* p, int v) => Module1.Set(&p->fileNamingFixedRule, v, 0, int.MaxValue);
        internal static int AppFileNameParamGetFileNamingChangeCount(AppFileNameParam* p) => p->fileNamingChangeCount;
        internal static int AppFileNameParamSetFileNamingChangeCount(AppFileNameParam* p, int v) => Module1.Set(&p->fileNamingChangeCount, v, 0, int.MaxValue);
        internal static int AppFileNameParamGetMaxSequenctialNumber(AppFileNameParam* p) => p->maxSequentialNumber;
        internal static int AppFileNameParamSetMaxSequenctialNumber(AppFileNameParam* p, int v) => Module1.Set(&p->maxSequentialNumber, v, 1, 1000000);

        // Legacy output: device, up to 10000 items of 204 bytes kept in extension memory,
        // separator of up to 3 bytes, handshakes, preference, STO count, file name.
        internal static AppLegacyOutputItemSetting* AppLegacyOutputItemSettingConstructor(AppLegacyOutputItemSetting* p) { Module1.Zeroed(p); AppLegacyOutputItemSettingLoadDefaultParams(p); return p; }
        internal static void AppLegacyOutputItemSettingLoadDefaultParams(AppLegacyOutputItemSetting* p)
        {
            AppLegacyOutputItemSettingFreeExtensionMem(p);
            Module1.Zeroed(p);
            p->separator[0] = (sbyte)',';
            AppFileNameParamLoadDefaultParams(&p->fileNameParam);
        }
        internal static void AppLegacyOutputItemSettingFreeExtensionMem(AppLegacyOutputItemSetting* p) { Module1.delete(p->items); p->items = null; p->count = 0; }
        internal static int AppLegacyOutputItemSettingGetCount(AppLegacyOutputItemSetting* p) => p->count;

        internal static int AppLegacyOutputItemSettingSetCount(AppLegacyOutputItemSetting* p, int count)
        {
            if (count < 0 || count > 10000)
            {
                return (int)Module1.OutOfRange;
            }
            AppLegacyOutputItem* items = (AppLegacyOutputItem*)Module1.@new((uint)(count * sizeof(AppLegacyOutputItem)));
            for (int i = 0; i < Math.Min(count, p->count); i++)
            {
                items[i] = p->items[i];
            }
            Module1.delete(p->items);
            p->items = items;
            p->count = count;
            return (int)Module1.Success;
        }

        internal static AppLegacyOutputItem* AppLegacyOutputItemSettingGetOutputItem(AppLegacyOutputItemSetting* p, int index) => (uint)index < (uint)p->count ? p->items + index : null;
        internal static int AppLegacyOutputItemSettingSetOutputItem(AppLegacyOutputItemSetting* p, int index, AppLegacyOutputItem* item)
        {
            if ((uint)index >= (uint)p->count)
            {
                return (int)Module1.OutOfRange;
            }
            p->items[index] = *item;
            return (int)Module1.Success;
        }
        internal static void* AppLegacyOutputItemSettingGetSeparator(AppLegacyOutputItemSetting* p) => p->separator;
        internal static JalderiaStatus AppLegacyOutputItemSettingSetSeparator(AppLegacyOutputItemSetting* p, sbyte* s) => Module1.SetText(p->separator, 4, s);
        internal static int AppLegacyOutputItemSettingGetDeviceId(AppLegacyOutputItemSetting* p) => p->deviceId;
        internal static int AppLegacyOutputItemSettingSetDeviceId(AppLegacyOutputItemSetting* p, int v) { p->deviceId = v; return 0; }
        internal static int AppLegacyOutputItemSettingGetPlcHandshakeEnabled(AppLegacyOutputItemSetting* p) => p->plcHandshakeEnabled;
        internal static int AppLegacyOutputItemSettingSetPlcHandshakeEnabled(AppLegacyOutputItemSetting* p, int v) { p->plcHandshakeEnabled = v; return 0; }
        internal static int AppLegacyOutputItemSettingGetCclHandshakeEnabled(AppLegacyOutputItemSetting* p) => p->cclHandshakeEnabled;
        internal static int AppLegacyOutputItemSettingSetCclHandshakeEnabled(AppLegacyOutputItemSetting* p, int v) { p->cclHandshakeEnabled = v; return 0; }
        internal static int AppLegacyOutputItemSettingGetPreference(AppLegacyOutputItemSetting* p) => p->preference;
        internal static int AppLegacyOutputItemSettingSetPreference(AppLegacyOutputItemSetting* p, int v) { p->preference = v; return 0; }
        internal static int AppLegacyOutputItemSettingGetStoCount(AppLegacyOutputItemSetting* p) => p->stoCount;
        internal static int AppLegacyOutputItemSettingSetStoCount(AppLegacyOutputItemSetting* p, int v) { p->stoCount = v; return 0; }
        internal static AppFileNameParam* AppLegacyOutputItemSettingGetFileNameParam(AppLegacyOutputItemSetting* p) => &p->fileNameParam;
        internal static int AppLegacyOutputItemSettingSetFileNameParam(AppLegacyOutputItemSetting* p, AppFileNameParam* f) { p->fileNameParam = *f; return 0; }

        // Store condition: enabled, series count, and up to 128 image variables of 72 bytes.
        internal static AppStoreConditionInfo* AppStoreConditionInfoConstructor(AppStoreConditionInfo* p) { AppStoreConditionInfoClear(p); return p; }
        internal static void AppStoreConditionInfoClear(AppStoreConditionInfo* p) { Module1.Zeroed(p); p->storeNum = 1; }
        internal static int AppStoreConditionInfoGetIsStoreEnabled(AppStoreConditionInfo* p) => p->isStoreEnabled;
        internal static int AppStoreConditionInfoSetIsStoreEnabled(AppStoreConditionInfo* p, int v) { p->isStoreEnabled = v; return 0; }
        internal static int AppStoreConditionInfoGetStoreNum(AppStoreConditionInfo* p) => p->storeNum;
        internal static int AppStoreConditionInfoSetStoreNum(AppStoreConditionInfo* p, int v) => Module1.Set(&p->storeNum, v, 1, int.MaxValue);

        internal static JalderiaStatus AppStoreConditionInfoAddStoreImage(AppStoreConditionInfo* p, sbyte* name)
        {
            if (StoreImageIndex(p, name) >= 0)
            {
                return (JalderiaStatus)VapiStatus.Status.ALREADY_EXISTS;
            }
            if (p->imageNum >= 128)
            {
                return (JalderiaStatus)VapiStatus.Status.ENTRIES_OVER_FLOW;
            }
            JalderiaStatus status = Module1.SetText(p->images + 72 * p->imageNum, 72, name);
            if (status == Module1.Success)
            {
                p->imageNum++;
            }
            return status;
        }

        internal static JalderiaStatus AppStoreConditionInfoRemoveStoreImage(AppStoreConditionInfo* p, sbyte* name)
        {
            int index = StoreImageIndex(p, name);
            if (index < 0)
            {
                return JalderiaStatus.JALDERIA_ERR_NOT_FOUND;
            }
            for (int i = index * 72; i < (p->imageNum - 1) * 72; i++)
            {
                p->images[i] = p->images[i + 72];
            }
            p->imageNum--;
            return Module1.Success;
        }

        internal static int StoreImageIndex(AppStoreConditionInfo* p, sbyte* name)
        {
            string text = Marshal.PtrToStringAnsi((IntPtr)name);
            for (int i = 0; i < p->imageNum; i++)
            {
                if (Marshal.PtrToStringAnsi((IntPtr)(p->images + 72 * i)) == text) return i;
            }
            return -1;
        }
    }

    internal static unsafe partial class NativeMethods
    {
        // Store condition names: an enabled flag and a name per condition.
        internal static JalderiaStatus AppStoreConditionNameListSetIsStoreEnabled(AppStoreConditionNameList* p, int index, int v) => (uint)index < 10 ? (JalderiaStatus)Module1.Set(&p->isStoreEnabled[index], v, 0, 1) : Module1.OutOfRange;
        internal static JalderiaStatus AppStoreConditionNameListSetStoreConditionName(AppStoreConditionNameList* p, int index, sbyte* name) => (uint)index < 10 ? Module1.SetText(p->names + 128 * index, 128, name) : Module1.OutOfRange;
    }
}
