/*
 * Bridges a native layer and managed code. It fills native parameter structs with default values
 * by writing to fixed byte offsets, lazily builds process-wide string-converter controllers, and
 * decodes NUL-terminated native byte strings into .NET strings using a code page per converter. It
 * also forwards native callbacks to singleton service objects. Most initializers write defaults in
 * place into caller-owned memory and return the same pointer, so the factories can allocate and
 * then initialize in one expression. Each converter controller stores a converter pointer followed
 * by an int at offset IntPtr.Size, and its getter caches the first controller that was built
 * successfully.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Keyence.Ve.Interop;

internal partial class Module1
{
    /// <summary>
    /// Sentinel telling InitializeStringConvert to read the engineer language from the global
    /// environment parameters instead of using the value passed in.
    /// </summary>
    private const AppLanguageType EnvironmentLanguage = (AppLanguageType)(-1);
    /// <summary>
    /// Sentinel passed through unchanged as the language code, so CreateStringConvert receives -2
    /// itself.
    /// </summary>
    private const AppLanguageType FallbackLanguage = (AppLanguageType)(-2);

    /// <summary>
    /// Allocates a 4-byte native object and initializes it in place, returning null when allocation
    /// fails. If InitializeWinVideo throws, the finally block frees the block, because the
    /// visibility flag is set only after initialization returns.
    /// </summary>
    internal static unsafe JalderiaVideoInterface* createJalderiaVideo()
    {
        WinVideo* winVideo = (WinVideo*)@new(4u);
        bool isAllocationExternallyVisible = false;
        WinVideo* ptr;
        try
        {
            if (winVideo != null)
            {
                ptr = InitializeWinVideo(winVideo);
                isAllocationExternallyVisible = true;
            }
            else
            {
                ptr = null;
                isAllocationExternallyVisible = true;
            }
        }
        finally
        {
            if (!isAllocationExternallyVisible)
            {
                delete(winVideo);
            }
        }
        return (JalderiaVideoInterface*)ptr;
    }

    /// <summary>
    /// Returns a constant 1 to native callers, so the feature is reported as enabled on every call.
    /// </summary>
    internal static int isEnableJalderiaVideo()
    {
        return 1;
    }

    /// <summary>
    /// Writes seven ints (28 bytes) at offsets 0 through 24, all zero except the third one at
    /// offset 8, which is set to 1.
    /// </summary>
    internal static unsafe CheckMnemonicParam* InitializeCheckMnemonicParam(CheckMnemonicParam* param)
    {
        *(int*)param = 0;
        *(int*)((byte*)param + 4) = 0;
        *(int*)((byte*)param + 8) = 1;
        *(int*)((byte*)param + 12) = 0;
        *(int*)((byte*)param + 16) = 0;
        *(int*)((byte*)param + 20) = 0;
        *(int*)((byte*)param + 24) = 0;
        return param;
    }

    /// <summary>
    /// Initializes four encoder settings and then four sequential-trigger settings in place. Each
    /// do-while counts 3, 2, 1, 0, so it runs four times.
    /// </summary>
    internal static unsafe AppTriggerParamBody* InitializeTriggerParamBody(AppTriggerParamBody* body)
    {
        // Encoder blocks start at byte 36 with an 80-byte stride, so the four blocks occupy bytes
        // 36 to 355 (36 + 4 × 80 = 356). This is exactly where the sequential blocks start.
        byte* encoderPtr = (byte*)body + 36;
        int encoderCount = 3;
        do
        {
            InitializeEncoderSetting((AppEncoderSettingParamBody*)encoderPtr);
            encoderPtr += 80;
            encoderCount = encoderCount - 1;
        }
        while (encoderCount >= 0);

        // Sequential-trigger blocks use a 136-byte stride: four blocks span bytes 356 to 899.
        byte* sequentialPtr = (byte*)body + 356;
        int sequentialCount = 3;
        do
        {
            InitializeSequentialTrigger((AppSequentialTriggerParamBody*)sequentialPtr);
            sequentialPtr += 136;
            sequentialCount = sequentialCount - 1;
        }
        while (sequentialCount >= 0);
        return body;
    }

    /// <summary>
    /// Native find-service completion: the raw status is cast into VapiStatus.val and passed to the
    /// find-service singleton.
    /// </summary>
    internal static void JalderiaCommController_FindServiceCallback(JalderiaStatus status)
    {
        VapiStatus vapiStatus;
        vapiStatus.val = (VapiStatus.Status)status;
        VapiCommControllerFindService.getInstance().callbackHandler(vapiStatus);
    }

    /// <summary>
    /// The eventType int is cast straight to the service's CallbackEventType enum, so native event
    /// codes must match that enum's values.
    /// </summary>
    internal static void JalderiaCommHistoryLoggingService_Callback(int systemId, int eventType, JalderiaStatus status)
    {
        VapiStatus vapiStatus;
        vapiStatus.val = (VapiStatus.Status)status;
        VapiCommHistoryLoggingService.getInstance().callbackHandler(systemId, (VapiCommHistoryLoggingService.CallbackEventType)eventType, vapiStatus);
    }

    /// <summary>
    /// Zeroes three consecutive 13-int arrays at offsets 0, 52 and 104 (13 × 4 = 52 bytes each,
    /// ending at byte 156). It then calls ClearToolResult, which zeroes the same three ranges.
    /// </summary>
    internal static unsafe ToolResult* InitializeToolResult(ToolResult* toolResult)
    {
        int* records = (int*)toolResult;
        int index = 12;
        do
        {
            records[index] = 0;
            index = index - 1;
        }
        while (index >= 0);

        int* polylines = (int*)((byte*)toolResult + 52);
        index = 12;
        do
        {
            polylines[index] = 0;
            index = index - 1;
        }
        while (index >= 0);

        int* points = (int*)((byte*)toolResult + 104);
        index = 12;
        do
        {
            points[index] = 0;
            index = index - 1;
        }
        while (index >= 0);

        ClearToolResult(toolResult);
        return toolResult;
    }

    /// <summary>
    /// Resets the same three 13-int ranges: index runs from 12 down to 0, covering bytes 0–51,
    /// 52–103 and 104–155.
    /// </summary>
    internal static unsafe void ClearToolResult(ToolResult* toolResult)
    {
        int* records = (int*)toolResult;
        int index = 12;
        do
        {
            records[index] = 0;
            index = index - 1;
        }
        while (index >= 0);

        int* polylines = (int*)((byte*)toolResult + 52);
        index = 12;
        do
        {
            polylines[index] = 0;
            index = index - 1;
        }
        while (index >= 0);

        int* points = (int*)((byte*)toolResult + 104);
        index = 12;
        do
        {
            points[index] = 0;
            index = index - 1;
        }
        while (index >= 0);
    }

    internal static void JalderiaCommHistoryTransferService_Callback(int systemId, int eventType, JalderiaStatus status)
    {
        VapiStatus vapiStatus;
        vapiStatus.val = (VapiStatus.Status)status;
        VapiCommHistoryTransferService.getInstance().callbackHandler(systemId, (VapiCommHistoryTransferService.CallbackEventType)eventType, vapiStatus);
    }

    internal static void JalderiaCommImageLoggingService_Callback(int systemId, int eventType, JalderiaStatus status, int param)
    {
        VapiStatus vapiStatus;
        vapiStatus.val = (VapiStatus.Status)status;
        VapiCommImageLoggingService.getInstance().callbackHandler(systemId, (VapiCommImageLoggingService.CallbackEventType)eventType, vapiStatus, param);
    }

    /// <summary>
    /// commandReply is read as a NUL-terminated ANSI string before dispatch.
    /// Marshal.PtrToStringAnsi yields null for a null pointer, so the handler may receive a null
    /// reply.
    /// </summary>
    internal static unsafe void JalderiaCommNonProcCommandService_Callback(int systemId, JalderiaStatus status, sbyte* commandReply)
    {
        VapiStatus vapiStatus;
        string s;
        s = Marshal.PtrToStringAnsi(new IntPtr(commandReply));
        vapiStatus.val = (VapiStatus.Status)status;
        VapiCommNonProcCommandService.getInstance().callbackHandler(systemId, vapiStatus, s);
    }

    internal static void JalderiaCommRemoteCaptureService_Callback(int systemId, int eventType, JalderiaStatus status)
    {
        VapiStatus vapiStatus;
        vapiStatus.val = (VapiStatus.Status)status;
        VapiCommRemoteCaptureService.getInstance().callbackHandler(systemId, (VapiCommRemoteCaptureService.CallbackEventType)eventType, vapiStatus);
    }

    /// <summary>
    /// getInstance is called for its effect alone and its result is discarded. The status is then
    /// delivered through the static callBackFunc delegate rather than through an instance handler.
    /// </summary>
    internal static void JalderiaCommRemoteDesktopService_Callback(int systemId, JalderiaStatus status)
    {
        VapiStatus vapiStatus;
        VapiStatus vapiStatus2;
        vapiStatus2.val = (VapiStatus.Status)status;
        VapiCommRemoteDesktopService.getInstance();
        vapiStatus = vapiStatus2;
        VapiCommRemoteDesktopService.callBackFunc.Invoke(systemId, vapiStatus);
    }

    internal static void JalderiaCommRemoteFileService_Callback(int systemId, int eventType, JalderiaStatus status)
    {
        VapiStatus vapiStatus;
        vapiStatus.val = (VapiStatus.Status)status;
        VapiCommRemoteFileService.getInstance().callbackHandler(systemId, (VapiCommRemoteFileService.CallbackEventType)eventType, vapiStatus);
    }

    internal static void JalderiaCommResultLoggingService_Callback(int systemId, int eventType, JalderiaStatus status)
    {
        VapiStatus vapiStatus;
        vapiStatus.val = (VapiStatus.Status)status;
        VapiCommResultLoggingService.getInstance().callbackHandler(systemId, (VapiCommResultLoggingService.CallbackEventType)eventType, vapiStatus);
    }

    internal static void JalderiaCommSettingTransferService_Callback(int systemId, int eventType, JalderiaStatus status)
    {
        VapiStatus vapiStatus;
        vapiStatus.val = (VapiStatus.Status)status;
        VapiCommSettingTransferService.getInstance().callbackHandler(systemId, (VapiCommSettingTransferService.CallbackEventType)eventType, vapiStatus);
    }

    internal static void JalderiaCommSystemControlService_Callback(int systemId, int eventType, JalderiaStatus status)
    {
        VapiStatus vapiStatus;
        vapiStatus.val = (VapiStatus.Status)status;
        VapiCommSystemControlService.getInstance().callbackHandler(systemId, (VapiCommSystemControlService.CallbackEventType)eventType, vapiStatus);
    }

    /// <summary>
    /// Writes the int 16777214 at offset 0, zeroes three 8-byte points at offsets 4, 12 and 20, and
    /// zeroes the int at offset 28.
    /// </summary>
    internal static unsafe void InitializeZoomValue(AppZoomProperty.ZoomValue* zoomValue)
    {
        *(int*)zoomValue = 16777214;
        SetPointValue((JalderiaPoint*)((byte*)zoomValue + 4), 0, 0);
        SetPointValue((JalderiaPoint*)((byte*)zoomValue + 12), 0, 0);
        SetPointValue((JalderiaPoint*)((byte*)zoomValue + 20), 0, 0);
        *(int*)((byte*)zoomValue + 28) = 0;
    }

    /// <summary>
    /// Only the 3D point at offset 4 is initialized; the leading 4 bytes are left untouched.
    /// </summary>
    internal static unsafe void InitializeThreeDZoomProperty(AppZoomProperty.ThreeDZoomProperty* property)
    {
        Initialize3DPoint((Jalderia3DPoint*)((byte*)property + 4));
    }

    /// <summary>
    /// Delegates to the zoom defaults for the AppZoomProperty embedded at byte 8 of the unit image
    /// property.
    /// </summary>
    internal static unsafe void InitAllDefaultUnitImageSetting(AppUnitImageProperty* property)
    {
        InitAllDefaultZoomSetting((AppZoomProperty*)((byte*)property + 8));
    }

    internal static unsafe void InitAllDefaultConnectorImageSetting(AppConnectorImageSpecifier* specifier)
    {
        InitializePoint((JalderiaPoint*)((byte*)specifier + 52));
    }

    internal static unsafe void InitAllDefaultDisplayableUnitCondition(AppDisplayableUnitCondition* condition)
    {
        InitializePoint((JalderiaPoint*)((byte*)condition + 4));
    }

    /// <summary>
    /// Initializes ten store-condition records, then RayTrax and ColorTrax history settings both
    /// inside the output-setting block and at two later fixed offsets.
    /// </summary>
    internal static unsafe AppHistorySettingParamBody* InitializeHistorySettingParamBody(AppHistorySettingParamBody* body)
    {
        int loopCtrl_0;
        byte* loopPtr_0 = (byte*)body;
        // A count of 9 with a do-while runs ten times, and ten records of 10388 bytes end at 10 ×
        // 10388 = 103880, the offset of the output-setting block.
        loopCtrl_0 = 9;
        do
        {
            InitializeStoreConditionInfo((AppStoreConditionInfo*)loopPtr_0);
            loopPtr_0 += 10388;
            loopCtrl_0 = loopCtrl_0 - 1;
        }
        while (loopCtrl_0 >= 0);
        AppHistoryOutputSettingInfo* outputSetting = (AppHistoryOutputSettingInfo*)((byte*)body + 103880);
        InitializeRayTraxHistorySetting((AppRayTraxHistorySettingInfo*)((byte*)outputSetting + 360));
        InitializeColorTraxHistorySetting((AppColorTraxHistorySettingInfo*)((byte*)outputSetting + 400));
        InitializeRayTraxHistorySetting((AppRayTraxHistorySettingInfo*)((byte*)body + 104368));
        InitializeColorTraxHistorySetting((AppColorTraxHistorySettingInfo*)((byte*)body + 104412));
        return body;
    }

    /// <summary>
    /// The sentinel is written to the language slot after the converter pointer before
    /// InitializeStringConvert runs. For EnvironmentLanguage it is then overwritten with the
    /// resolved engineer language, so the slot never keeps -1 once a converter exists.
    /// </summary>
    internal static unsafe stringConvertController* InitializeStringConvertController(stringConvertController* controller)
    {
        *(stringConvert**)controller = null;
        // When the SSL unit-operation flag is zero, the controller uses the -2 fallback code.
        // Otherwise it resolves the language from the environment.
        if (GetSslUnitOperationFlag(GetCommSslInstance()) == 0)
        {
            *(int*)((byte*)controller + IntPtr.Size) = (int)FallbackLanguage;
            InitializeStringConvert(controller, FallbackLanguage);
        }
        else
        {
            *(int*)((byte*)controller + IntPtr.Size) = (int)EnvironmentLanguage;
            InitializeStringConvert(controller, EnvironmentLanguage);
        }
        return controller;
    }

    /// <summary>
    /// Builds the converter only when the pointer slot is still null, so repeated calls on a ready
    /// controller do nothing. The language slot is written before CreateStringConvert is called,
    /// and any null result throws InvalidOperationException.
    /// </summary>
    internal static unsafe void InitializeStringConvert(stringConvertController* controller, AppLanguageType languageType)
    {
        if (*(stringConvert**)controller == null)
        {
            int* languagePtr;
            if (EnvironmentLanguage == languageType)
            {
                // The engineer language from the project manager's global environment replaces the
                // -1 sentinel in the slot, and that resolved value is what CreateStringConvert
                // receives.
                AppGlobalEnvMiscParamBody* globalEnvParam = GetGlobalEnvParam(GetProjectManagerInstance());
                languagePtr = (int*)((byte*)controller + IntPtr.Size);
                *languagePtr = GetEngineerLanguage(globalEnvParam);
            }
            else
            {
                languagePtr = (int*)((byte*)controller + IntPtr.Size);
                *languagePtr = (int)languageType;
            }
            *(stringConvert**)controller = CreateStringConvert(*languagePtr);
        }
        if (*(stringConvert**)controller == null)
        {
            throw new InvalidOperationException();
        }
    }

    internal static unsafe stringConvertController* GetStringConvertController()
    {
        if (stringConvertControllerInstance == null)
        {
            stringConvertController* allocated = (stringConvertController*)@new(16u);
            bool isAllocationExternallyVisible = false;
            stringConvertController* controller;
            try
            {
                if (allocated != null)
                {
                    controller = InitializeStringConvertController(allocated);
                    isAllocationExternallyVisible = true;
                }
                else
                {
                    controller = null;
                    isAllocationExternallyVisible = true;
                }
            }
            finally
            {
                if (!isAllocationExternallyVisible)
                {
                    delete(allocated);
                }
            }
            stringConvertControllerInstance = controller;
        }
        return stringConvertControllerInstance;
    }

    /// <summary>
    /// Reads the int stored right after the converter pointer, which is the resolved language code
    /// once initialization has run.
    /// </summary>
    internal static unsafe int GetLanguageType(stringConvertController* controller)
    {
        return *(int*)((byte*)controller + IntPtr.Size);
    }

    /// <summary>
    /// Always uses conversion type -1. Unlike InitializeStringConvert, it passes -1 straight to
    /// CreateStringConvert without resolving it from the environment, and it throws if no converter
    /// is returned.
    /// </summary>
    internal static unsafe FileSystemStringConvertController* InitializeFileSystemStringConvertController(FileSystemStringConvertController* controller)
    {
        *(stringConvert**)controller = null;
        *(int*)((byte*)controller + IntPtr.Size) = -1;
        stringConvert* converter = CreateStringConvert(-1);
        *(stringConvert**)controller = converter;
        if (converter == null)
        {
            throw new InvalidOperationException();
        }
        return controller;
    }

    /// <summary>
    /// Same lazy, free-on-throw allocation pattern as GetStringConvertController, caching the
    /// file-system controller in its own static field.
    /// </summary>
    internal static unsafe FileSystemStringConvertController* GetFileSystemStringConvertController()
    {
        if (fileSystemStringConvertControllerInstance == null)
        {
            FileSystemStringConvertController* allocated = (FileSystemStringConvertController*)@new(16u);
            bool isAllocationExternallyVisible = false;
            FileSystemStringConvertController* controller;
            try
            {
                if (allocated != null)
                {
                    controller = InitializeFileSystemStringConvertController(allocated);
                    isAllocationExternallyVisible = true;
                }
                else
                {
                    controller = null;
                    isAllocationExternallyVisible = true;
                }
            }
            finally
            {
                if (!isAllocationExternallyVisible)
                {
                    delete(allocated);
                }
            }
            fileSystemStringConvertControllerInstance = controller;
        }
        return fileSystemStringConvertControllerInstance;
    }

    internal static unsafe int GetConvType(FileSystemStringConvertController* controller)
    {
        return *(int*)((byte*)controller + IntPtr.Size);
    }

    /// <summary>
    /// Decodes the pointer as a NUL-terminated ANSI string using the system code page; the
    /// converter argument does not affect the result.
    /// </summary>
    internal static unsafe string StringConvertFromNative(stringConvert* converter, IntPtr ptr)
    {
        return Marshal.PtrToStringAnsi(ptr);
    }

    /// <summary>
    /// Returns unmanaged memory from Marshal.StringToHGlobalAnsi; the caller owns it and must
    /// release it with Marshal.FreeHGlobal.
    /// </summary>
    internal static unsafe IntPtr StringConvertToNative(stringConvert* converter, string str)
    {
        return Marshal.StringToHGlobalAnsi(str);
    }

    /// <summary>
    /// Maps control characters U+0010–U+0019, U+001B and U+001C to arrows and Greek letters. U+001A
    /// is left unchanged.
    /// </summary>
    internal static void ReplaceTraxSymbols(ref string text)
    {
        text = text.Replace('\u0010', '←');
        text = text.Replace('\u0011', '↑');
        text = text.Replace('\u0012', '→');
        text = text.Replace('\u0013', '↓');
        text = text.Replace('\u0014', 'γ');
        text = text.Replace('\u0015', 'θ');
        text = text.Replace('\u0016', 'μ');
        text = text.Replace('\u0017', 'σ');
        text = text.Replace('\u0018', '↖');
        text = text.Replace('\u0019', '↙');
        text = text.Replace('\u001B', '↗');
        text = text.Replace('\u001C', '↘');
    }

    /// <summary>
    /// Scans to the terminating NUL to get the byte length, copies exactly that many bytes, and
    /// decodes them with code page 932. For example, bytes 41 42 00 give length 2; a leading NUL
    /// gives an empty array and ""; a null pointer returns "" directly.
    /// </summary>
    internal static unsafe string StringConvertSJISFromNative(stringConvertSJIS* converter, IntPtr ptr)
    {
        sbyte* end;
        sbyte* start = (sbyte*)ptr.ToPointer();
        if (start != null)
        {
            end = start;
            if (*start != 0)
            {
                do
                {
                    end++;
                }
                while (*end != 0);
            }
            int length = (int)(end - start);
            byte[] bytes = new byte[length];
            Marshal.Copy(ptr, bytes, 0, length);
            return Encoding.GetEncoding(932).GetString(bytes);
        }
        return "";
    }

    /// <summary>
    /// Same scan-and-copy as the code page 932 decoder, then applies ReplaceTraxSymbols to the
    /// decoded text.
    /// </summary>
    internal static unsafe string StringConvertASCIIFromNative(stringConvertASCII* converter, IntPtr ptr)
    {
        sbyte* end;
        sbyte* start;
        byte[] bytes;
        int length;
        string text = null;
        start = (sbyte*)ptr.ToPointer();
        if (start != null)
        {
            end = start;
            if (*start != 0)
            {
                do
                {
                    end++;
                }
                while (*end != 0);
            }
            length = (int)(end - start);
            bytes = new byte[length];
            Marshal.Copy(ptr, bytes, 0, length);
            text = Encoding.GetEncoding(932).GetString(bytes);
            ReplaceTraxSymbols(ref text);
            return text;
        }
        return "";
    }

    /// <summary>
    /// Same NUL scan and copy, decoded with code page 54936, without symbol replacement.
    /// </summary>
    internal static unsafe string StringConvertSCFromNative(stringConvertSC* converter, IntPtr ptr)
    {
        sbyte* end;
        sbyte* start = (sbyte*)ptr.ToPointer();
        if (start != null)
        {
            end = start;
            if (*start != 0)
            {
                do
                {
                    end++;
                }
                while (*end != 0);
            }
            int length = (int)(end - start);
            byte[] bytes = new byte[length];
            Marshal.Copy(ptr, bytes, 0, length);
            return Encoding.GetEncoding(54936).GetString(bytes);
        }
        return "";
    }

    /// <summary>
    /// Same NUL scan and copy, decoded with code page 950, without symbol replacement.
    /// </summary>
    internal static unsafe string StringConvertTCFromNative(stringConvertTC* converter, IntPtr ptr)
    {
        sbyte* end;
        sbyte* start = (sbyte*)ptr.ToPointer();
        if (start != null)
        {
            end = start;
            if (*start != 0)
            {
                do
                {
                    end++;
                }
                while (*end != 0);
            }
            int length = (int)(end - start);
            byte[] bytes = new byte[length];
            Marshal.Copy(ptr, bytes, 0, length);
            return Encoding.GetEncoding(950).GetString(bytes);
        }
        return "";
    }

    /// <summary>
    /// Same NUL scan and copy, decoded with code page 51949, without symbol replacement.
    /// </summary>
    internal static unsafe string StringConvertKFromNative(stringConvertK* converter, IntPtr ptr)
    {
        sbyte* end;
        sbyte* start = (sbyte*)ptr.ToPointer();
        if (start != null)
        {
            end = start;
            if (*start != 0)
            {
                do
                {
                    end++;
                }
                while (*end != 0);
            }
            int length = (int)(end - start);
            byte[] bytes = new byte[length];
            Marshal.Copy(ptr, bytes, 0, length);
            return Encoding.GetEncoding(51949).GetString(bytes);
        }
        return "";
    }

    /// <summary>
    /// Decodes with code page 874 and then replaces the control-character symbols.
    /// </summary>
    internal static unsafe string StringConvertTHFromNative(stringConvertTH* converter, IntPtr ptr)
    {
        sbyte* end;
        sbyte* start;
        byte[] bytes;
        int length;
        string text = null;
        start = (sbyte*)ptr.ToPointer();
        if (start != null)
        {
            end = start;
            if (*start != 0)
            {
                do
                {
                    end++;
                }
                while (*end != 0);
            }
            length = (int)(end - start);
            bytes = new byte[length];
            Marshal.Copy(ptr, bytes, 0, length);
            text = Encoding.GetEncoding(874).GetString(bytes);
            ReplaceTraxSymbols(ref text);
            return text;
        }
        return "";
    }

    /// <summary>
    /// Decodes with code page 1252 and then replaces the control-character symbols.
    /// </summary>
    internal static unsafe string StringConvertWESTERNFromNative(stringConvertWESTERN* converter, IntPtr ptr)
    {
        sbyte* end;
        sbyte* start;
        byte[] bytes;
        int length;
        string text = null;
        start = (sbyte*)ptr.ToPointer();
        if (start != null)
        {
            end = start;
            if (*start != 0)
            {
                do
                {
                    end++;
                }
                while (*end != 0);
            }
            length = (int)(end - start);
            bytes = new byte[length];
            Marshal.Copy(ptr, bytes, 0, length);
            text = Encoding.GetEncoding(1252).GetString(bytes);
            ReplaceTraxSymbols(ref text);
            return text;
        }
        return "";
    }

    /// <summary>
    /// Decodes with code page 65001 and then replaces the control-character symbols.
    /// </summary>
    internal static unsafe string StringConvertUTF8FromNative(stringConvertUTF8* converter, IntPtr ptr)
    {
        sbyte* end;
        sbyte* start;
        byte[] bytes;
        int length;
        string text = null;
        start = (sbyte*)ptr.ToPointer();
        if (start != null)
        {
            end = start;
            if (*start != 0)
            {
                do
                {
                    end++;
                }
                while (*end != 0);
            }
            length = (int)(end - start);
            bytes = new byte[length];
            Marshal.Copy(ptr, bytes, 0, length);
            text = Encoding.GetEncoding(65001).GetString(bytes);
            ReplaceTraxSymbols(ref text);
            return text;
        }
        return "";
    }

    /// <summary>
    /// Finds an element's address in a block-paged array. The header int stores the element size
    /// shifted left by one, with the low bit as a flag. Index splits into block number and in-block
    /// offset: with perBlock 100, index 250 gives block 2 and offset 50.
    /// </summary>
    internal static unsafe void* BigArray_get(JalderiaBigArray* it, int index)
    {
        JalderiaBigArray* child;
        byte* slot;
        int header;
        int blockIndex;
        int perBlock;
        int elementSize = *(int*)it >> 1;
        perBlock = BigArrayBlockSize / elementSize;
        int offsetInBlock = index % perBlock;
        blockIndex = index / perBlock;
        child = *(JalderiaBigArray**)((byte*)it + 8);
        header = *(int*)child;
        // If the child's flag bit is set, its data at offset 8 is a flat table of block pointers
        // with stride header >> 1. Otherwise the child is another paged array, and the
        // block-pointer slot is found recursively.
        if ((header & 1) != 0)
        {
            slot = *(byte**)((byte*)child + 8) + (header >> 1) * blockIndex;
        }
        else
        {
            slot = (byte*)BigArray_get(child, blockIndex);
        }
        // The slot holds the block's base pointer; the element lies offsetInBlock × elementSize
        // bytes into that block.
        return *(byte**)slot + offsetInBlock * elementSize;
    }

    /// <summary>
    /// Clears three 32-byte variants at offsets 0, 32 and 64, and initializes the 28-byte mnemonic
    /// check block at 1080. It then sets the int right after that block (1080 + 28 = 1108) to -1.
    /// </summary>
    internal static unsafe AppMnemonicAttribute* InitializeMnemonicAttribute(AppMnemonicAttribute* attribute)
    {
        ClearVariant((JalderiaVariant*)attribute);
        ClearVariant((JalderiaVariant*)((byte*)attribute + 32));
        ClearVariant((JalderiaVariant*)((byte*)attribute + 64));
        InitializeCheckMnemonicParam((CheckMnemonicParam*)((byte*)attribute + 1080));
        *(int*)((byte*)attribute + 1108) = -1;
        return attribute;
    }

    /// <summary>
    /// Bit indexes of 1000 or more return 0 without reading memory. Otherwise the word is idx
    /// &gt;&gt; 5 and the bit is idx modulo 32, because C# masks int shift counts to 5 bits: idx 37
    /// reads word 1, bit 5.
    /// </summary>
    internal static unsafe int LocusBitmap_GetBit(LocusBitmap* it, uint idx)
    {
        if (1000u <= idx)
        {
            return 0;
        }
        int num;
        if (((1 << (int)idx) & ((int*)it)[idx >> 5]) == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return num;
    }

    /// <summary>
    /// The four-int trigger bitmap at offset 12 is zeroed both before and after the header fields
    /// are set. The header gets int 0 at offset 0, int -1 at offset 4, and zero bytes at offsets
    /// 8–10.
    /// </summary>
    internal static unsafe AppUnitParamBody.ExecConditionParam* InitializeExecConditionParam(AppUnitParamBody.ExecConditionParam* param)
    {
        int index;
        int* triggerBitmap = (int*)((byte*)param + 12);
        index = 3;
        do
        {
            triggerBitmap[index] = 0;
            index = index - 1;
        }
        while (index >= 0);
        *(int*)param = 0;
        *(int*)((byte*)param + 4) = -1;
        *((sbyte*)param + 8) = 0;
        *((sbyte*)param + 9) = 0;
        *((sbyte*)param + 10) = 0;
        index = 3;
        do
        {
            triggerBitmap[index] = 0;
            index = index - 1;
        }
        while (index >= 0);
        return param;
    }

    internal static void JalderiaVision_Callback(int eventType, int param1, int param2)
    {
        VapiVisionServices.getInstance().callbackHandler((VapiVisionServices.CallbackId)eventType, param1, param2);
    }

    /// <summary>
    /// Forwards the native error id to the auto/manual simulator service and always reports 0 back
    /// to the native caller.
    /// </summary>
    internal static int JalderiaSimulatorAutoManualCallbackError(int systemErrorId)
    {
        VapiWinSimAutoManualServices.getInstance().callbackErrorHandler(systemErrorId);
        return 0;
    }

    internal static void JalderiaSimulatorAutoManualCallbackEvent(int eventType, int param1, int param2, int param3, int param4, int param5)
    {
        VapiWinSimAutoManualServices.getInstance().callbackEventHandler(eventType, param1, param2, param3, param4, param5);
    }

    internal static void JalderiaSimulatorCallbackEvent(int systemEventId, int param0, int param1, int param2)
    {
        VapiWinSimServices.getInstance().callbackEventHandler((VapiWinSimServices.SystemEventId)systemEventId, param0, param1, param2);
    }

    /// <summary>
    /// The error id is cast to SystemErrorId before dispatch; the native caller always receives 0.
    /// </summary>
    internal static int JalderiaSimulatorCallbackError(int systemErrorId)
    {
        VapiWinSimServices.getInstance().callbackErrorHandler((VapiWinSimServices.SystemErrorId)systemErrorId);
        return 0;
    }

    internal static void JalderiaSimulatorCallbackSimulatorEvent(int eventType, int param1, int param2, int param3, int param4)
    {
        VapiWinSimSimulatorServices.getInstance().callbackHandler((VapiWinSimSimulatorServices.CallbackId)eventType, param1, param2, param3, param4);
    }
}
