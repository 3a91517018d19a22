// Stand-in for the native string-converter factory and its environment: which converter a
// language gets, the virtual "from native" call handed on to the per-language converters that
// Module1.cs holds, and the converter functions under the other names the wrappers use.
using System;
using System.Text;
using Keyence.Ve.Interop;

/// <summary>The converter classes; a converter block holds its kind in place of a vtable.</summary>
internal enum StringConvertKind { SJIS, ASCII, SC, TC, K, TH, WESTERN, UTF8 }

internal unsafe partial struct stringConvert
{
    /// <summary>The converter's own FromNative, picked by its kind.</summary>
    internal static string FromNative(stringConvert* c, IntPtr p)
    {
        switch (c->kind)
        {
            case StringConvertKind.SJIS: return Module1.StringConvertSJISFromNative((stringConvertSJIS*)c, p);
            case StringConvertKind.ASCII: return Module1.StringConvertASCIIFromNative((stringConvertASCII*)c, p);
            case StringConvertKind.SC: return Module1.StringConvertSCFromNative((stringConvertSC*)c, p);
            case StringConvertKind.TC: return Module1.StringConvertTCFromNative((stringConvertTC*)c, p);
            case StringConvertKind.K: return Module1.StringConvertKFromNative((stringConvertK*)c, p);
            case StringConvertKind.TH: return Module1.StringConvertTHFromNative((stringConvertTH*)c, p);
            case StringConvertKind.WESTERN: return Module1.StringConvertWESTERNFromNative((stringConvertWESTERN*)c, p);
            default: return Module1.StringConvertUTF8FromNative((stringConvertUTF8*)c, p);
        }
    }
}

internal unsafe partial class Module1
{
    internal static stringConvertController* stringConvertControllerInstance;
    internal static FileSystemStringConvertController* fileSystemStringConvertControllerInstance;

    /// <summary>
    /// Japanese text is Shift_JIS, English ASCII, Chinese GB18030/Big5, Korean EUC-KR, Thai 874,
    /// the other European languages 1252; Vietnamese, file paths (-1) and the fallback (-2) UTF-8,
    /// which is also what Marshal's ANSI strings are on Mono.
    /// </summary>
    internal static stringConvert* CreateStringConvert(int language)
    {
        stringConvert* c = (stringConvert*)@new((uint)sizeof(stringConvert));
        switch ((AppLanguageType)language)
        {
            case AppLanguageType.APP_JP: c->kind = StringConvertKind.SJIS; break;
            case AppLanguageType.APP_EN: c->kind = StringConvertKind.ASCII; break;
            case AppLanguageType.APP_TC: c->kind = StringConvertKind.TC; break;
            case AppLanguageType.APP_SC: c->kind = StringConvertKind.SC; break;
            case AppLanguageType.APP_KR: c->kind = StringConvertKind.K; break;
            case AppLanguageType.APP_TH: c->kind = StringConvertKind.TH; break;
            case AppLanguageType.APP_GE: case AppLanguageType.APP_FR: case AppLanguageType.APP_IT:
            case AppLanguageType.APP_ES: case AppLanguageType.APP_ID: case AppLanguageType.APP_PT:
                c->kind = StringConvertKind.WESTERN; break;
            default: c->kind = StringConvertKind.UTF8; break;
        }
        return c;
    }

    /// <summary>Switches a controller to another language: a new converter for it.</summary>
    internal static void sl(stringConvertController* controller, AppLanguageType language)
    {
        delete(*(stringConvert**)controller);
        *(stringConvert**)controller = null;
        InitializeStringConvert(controller, language);
    }

    internal static void so(FileSystemStringConvertController* controller, int language)
    {
        delete(*(stringConvert**)controller);
        *(int*)((byte*)controller + IntPtr.Size) = language;
        *(stringConvert**)controller = CreateStringConvert(language);
    }

    // No SSL unit and no project manager run in this host: controllers start on the fallback
    // language, or on the engineer language of the global environment.
    internal static void* GetCommSslInstance() => null;
    internal static int GetSslUnitOperationFlag(void* ssl) => 0;
    internal static void* GetProjectManagerInstance() => null;
    internal static AppGlobalEnvMiscParamBody* GetGlobalEnvParam(void* projectManager) => agd(age());
    internal static int GetEngineerLanguage(AppGlobalEnvMiscParamBody* param) => param->engineerLangType;

    /// <summary>Whether text comes back unchanged through the code page of the language's converter.</summary>
    internal static int AppWinSimServices_isEnableUnicodeForLanguage(AppWinSimServices* services, char* text, int language)
    {
        if (text == null || language < 0 || language > (int)AppLanguageType.APP_VI)
        {
            return 0;
        }
        stringConvert* converter = CreateStringConvert(language);
        int[] codePages = { 932, 20127, 54936, 950, 51949, 874, 1252, 65001 };
        Encoding encoding = Encoding.GetEncoding(codePages[(int)converter->kind]);
        delete(converter);
        string s = new string(text);
        return encoding.GetString(encoding.GetBytes(s)) == s ? 1 : 0;
    }
}

internal unsafe partial struct stringConvertController
{
    internal static stringConvertController* getInstance() => Module1.si();
    internal int getMode() { fixed (stringConvertController* p = &this) return Module1.sm(p); }
    internal string toManagedString(IntPtr s) { fixed (stringConvertController* p = &this) return Module1.sj(p, s); }
    internal IntPtr toNativeString(string s) { fixed (stringConvertController* p = &this) return Module1.sk(p, s); }
}

internal unsafe partial struct FileSystemStringConvertController
{
    internal static FileSystemStringConvertController* getInstance() => Module1.sp();
    internal int getMode() { fixed (FileSystemStringConvertController* p = &this) return Module1.ss(p); }
    internal string toManagedString(IntPtr s) { fixed (FileSystemStringConvertController* p = &this) return Module1.sq(p, s); }
    internal IntPtr toNativeString(string s) { fixed (FileSystemStringConvertController* p = &this) return Module1.sr(p, s); }
}

namespace Keyence.Ve.Interop
{
    internal static unsafe partial class NativeMethods
    {
        internal static stringConvertController* GetStringConvertController() => Module1.si();
        internal static stringConvertController* GetStringConverter() => Module1.si();
        internal static stringConvertController* getStringConvertController() => Module1.si();
        internal static int GetBufSizeControlType(stringConvertController* c) => Module1.sm(c);
        internal static string Utf8PtrToString(stringConvertController* c, IntPtr s) => Module1.sj(c, s);
        internal static string convertNativeString(stringConvertController* c, IntPtr s) => Module1.sj(c, s);
        internal static IntPtr StringToUtf8Ptr(stringConvertController* c, string s) => Module1.sk(c, s);
        internal static IntPtr MarshalString(stringConvertController* c, string s) => Module1.sk(c, s);
    }

    internal static unsafe partial class stubs
    {
        internal static stringConvertController* StringConvertControllerGetInstance() => Module1.si();
        internal static int StringConvertControllerGetEncodeMode(stringConvertController* c) => Module1.sm(c);
        internal static string StringConvertControllerToString(stringConvertController* c, IntPtr s) => Module1.sj(c, s);
        internal static IntPtr StringConvertControllerToIntPtr(stringConvertController* c, string s) => Module1.sk(c, s);
    }
}
