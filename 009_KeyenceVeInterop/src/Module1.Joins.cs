// Joins of the module class: the names the wrappers call that stand for functions Module1.cs holds.
using System;

internal partial class Module1
{
    // Struct initialisers.
    internal static unsafe CheckMnemonicParam* pj(CheckMnemonicParam* param) => InitializeCheckMnemonicParam(param);
    /// <summary>
    /// Each initialiser join passes its pointer straight to the matching Initialize function and
    /// returns that function's result unchanged.
    /// </summary>
    internal static unsafe AppTriggerParamBody* qu(AppTriggerParamBody* body) => InitializeTriggerParamBody(body);
    internal static unsafe AppHistorySettingParamBody* se(AppHistorySettingParamBody* body) => InitializeHistorySettingParamBody(body);
    /// <summary>
    /// This join is typed to return void* rather than the parameter's own pointer type, so a caller
    /// must cast the result before reading it as an ExecConditionParam.
    /// </summary>
    internal static unsafe void* tu(AppUnitParamBody.ExecConditionParam* param) => InitializeExecConditionParam(param);
    internal static unsafe AppMnemonicAttribute* new_VAPI_JALDERIA_MNEMONIC_ATTRIBUTE(AppMnemonicAttribute* attribute) => InitializeMnemonicAttribute(attribute);
    /// <summary>
    /// Index access into the big array goes through BigArray_get, and the element comes back as
    /// void*, so the caller casts it to the type it expects.
    /// </summary>
    internal static unsafe void* JalderiaBigArray_at(JalderiaBigArray* it, int index) => BigArray_get(it, index);

    // The string converter of the current language.
    internal static unsafe stringConvertController* si() => GetStringConvertController();
    /// <summary>
    /// These four names and si all return GetStringConvertController's result, so any of them
    /// reaches the same converter.
    /// </summary>
    internal static unsafe stringConvertController* getStringConvertController() => GetStringConvertController();
    internal static unsafe stringConvertController* vapiStringConvertController() => GetStringConvertController();
    internal static unsafe stringConvertController* new_stringConvertController() => GetStringConvertController();
    internal static unsafe stringConvertController* stringConvertController_getInstance() => GetStringConvertController();
    /// <summary>
    /// sm and the getter below both give GetLanguageType's result for the controller as a plain
    /// int.
    /// </summary>
    internal static unsafe int sm(stringConvertController* controller) => GetLanguageType(controller);
    internal static unsafe int stringConvertController_getLanguage(stringConvertController* controller) => GetLanguageType(controller);
    /// <summary>
    /// Setting and changing the language both forward to sl with the same two arguments, so the two
    /// names behave alike.
    /// </summary>
    internal static unsafe void stringConvertController_setLanguage(stringConvertController* controller, AppLanguageType language) => sl(controller, language);
    internal static unsafe void stringConvertController_changeLanguage(stringConvertController* controller, AppLanguageType language) => sl(controller, language);
    /// <summary>
    /// The controller pointer is read as a pointer to a stringConvert pointer; that first field is
    /// dereferenced, and its FromNative turns the native string at ptr into a managed one.
    /// </summary>
    internal static unsafe string sj(stringConvertController* controller, IntPtr ptr) => stringConvert.FromNative(*(stringConvert**)controller, ptr);
    /// <summary>
    /// The four names down to stringConvertController_toString forward to sj unchanged.
    /// </summary>
    internal static unsafe string toManagedString(stringConvertController* controller, IntPtr ptr) => sj(controller, ptr);
    internal static unsafe string getStringFromStrPtr(stringConvertController* controller, IntPtr ptr) => sj(controller, ptr);
    internal static unsafe string stringConvertController_convertFrom(stringConvertController* controller, IntPtr ptr) => sj(controller, ptr);
    internal static unsafe string stringConvertController_toString(stringConvertController* controller, IntPtr ptr) => sj(controller, ptr);
    /// <summary>
    /// sk reads the stringConvert from the controller the same way as sj, but turns a managed
    /// string into a native pointer; the two names after it forward to sk.
    /// </summary>
    internal static unsafe IntPtr sk(stringConvertController* controller, string str) => StringConvertToNative(*(stringConvert**)controller, str);
    internal static unsafe IntPtr getUnmanageStrPtr(stringConvertController* controller, string str) => sk(controller, str);
    internal static unsafe IntPtr stringConvertController_toNative(stringConvertController* controller, string str) => sk(controller, str);

    // The file-system string converter.
    internal static unsafe FileSystemStringConvertController* sp() => GetFileSystemStringConvertController();
    /// <summary>
    /// getInstance returns the same result as sp.
    /// </summary>
    internal static unsafe FileSystemStringConvertController* getInstance() => GetFileSystemStringConvertController();
    /// <summary>
    /// ss and getOSType both give GetConvType's result for the file-system controller.
    /// </summary>
    internal static unsafe int ss(FileSystemStringConvertController* controller) => GetConvType(controller);
    internal static unsafe int getOSType(FileSystemStringConvertController* controller) => GetConvType(controller);
    /// <summary>
    /// The file-system controller is dereferenced like the language controller, so the same
    /// conversions serve both; getString and getNative forward to sq and sr.
    /// </summary>
    internal static unsafe string sq(FileSystemStringConvertController* controller, IntPtr ptr) => stringConvert.FromNative(*(stringConvert**)controller, ptr);
    internal static unsafe string getString(FileSystemStringConvertController* controller, IntPtr ptr) => sq(controller, ptr);
    internal static unsafe IntPtr sr(FileSystemStringConvertController* controller, string str) => StringConvertToNative(*(stringConvert**)controller, str);
    internal static unsafe IntPtr getNative(FileSystemStringConvertController* controller, string str) => sr(controller, str);
}

namespace Keyence.Ve.Interop
{
    /// <summary>The module class under its namespace-qualified name; its statics are global::Module1's.</summary>
    internal class Module1 : global::Module1
    {
    }
}

// Namespaces the wrappers import but take nothing from.
namespace Keyence.Ve.XForward { }
namespace Keyence.Ve.Resource { }
namespace Keyence.Ve.Interop.Resource { }
