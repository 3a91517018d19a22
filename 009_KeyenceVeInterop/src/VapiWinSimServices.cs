/*
 * Wraps a native simulator services object and the info records it fills, forwarding each managed
 * call to a Module1 function with the native pointer held in _uthis as the first argument. Strings
 * cross the boundary as unmanaged heap copies, made with Marshal.StringToHGlobalAnsi or with
 * Module1 conversion calls on the objects from si() or sp(), and are released with FreeHGlobal
 * once the native call returns. Native status codes come back cast by number into VapiStatus.val.
 * The nested info classes view native structs at hard-coded byte offsets, and an ownership flag
 * decides whether Dispose deletes the struct. callbackEventHandler and callbackErrorHandler pass
 * event and error ids on to two static delegates asynchronously.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class VapiWinSimServices : IDisposable
    {
        /// <summary>
        /// Native object that every instance method passes to Module1 as its first argument; it is
        /// set by a constructor and becomes null after Dispose, after which the forwarding methods
        /// pass null.
        /// </summary>
        private unsafe global::AppWinSimServices* _uthis;
        /// <summary>
        /// True when this wrapper obtained the native object itself (public constructor or
        /// setUnmanageCreated), false when it wraps a pointer handed to the internal constructor;
        /// in this class destroyInstance only nulls the pointer in either case.
        /// </summary>
        private bool _bUnmageCreated;
        /// <summary>
        /// Shared instance behind getInstance; it is created on first use and never reset by this
        /// class.
        /// </summary>
        private static VapiWinSimServices _it;
        public const int MAX_FOLDER_PATH_BYTES = 460;
        /// <summary>
        /// Static, so one event handler is shared by all instances; callbackEventHandler calls
        /// BeginInvoke on it directly, so it has to be assigned before any event is forwarded.
        /// </summary>
        public static VapiSystemEventHandlerDelegate callBackEventFunc;
        /// <summary>
        /// Static error handler shared by all instances; callbackErrorHandler calls BeginInvoke on
        /// it directly, so it has to be assigned before any error is forwarded.
        /// </summary>
        public static VapiSystemErrorHandlerDelegate callBackErrorFunc;

        /// <summary>
        /// Internal accessor for the native pointer; it returns null once Dispose has run.
        /// </summary>
        internal unsafe global::AppWinSimServices* getPtr()
        {
            return this._uthis;
        }

        /// <summary>
        /// Obtains the native object from Module1.awx and records that this wrapper created it.
        /// </summary>
        public unsafe VapiWinSimServices()
        {
            this._uthis = global::Module1.awx();
            this._bUnmageCreated = true;
        }

        /// <summary>
        /// Wraps a pointer supplied by other interop code without marking it owned;
        /// setUnmanageCreated can mark it owned later.
        /// </summary>
        internal unsafe VapiWinSimServices(global::AppWinSimServices* uthis)
        {
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

        /// <summary>
        /// Marks a pointer wrapped by the internal constructor as owned after the fact.
        /// </summary>
        internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }

        /// <summary>
        /// Drops the reference to the native object; both branches set _uthis to null and neither
        /// releases native memory here.
        /// </summary>
        private unsafe void destroyInstance()
        {
            if (this._bUnmageCreated)
            {
                this._uthis = null;
            }
            else
            {
                this._uthis = null;
            }
        }

        /// <summary>
        /// Lazily creates the shared instance through the public constructor, so its native object
        /// comes from Module1.awx. Later calls return that same object, including after it has been
        /// disposed, because Dispose does not clear _it.
        /// </summary>
        public static VapiWinSimServices getInstance()
        {
            if (_it == null)
            {
                _it = new VapiWinSimServices();
            }
            return _it;
        }

        public unsafe void setRegistryKey(string pStrRegKey)
        {
            sbyte* nativeKey;
            // The key becomes a null-terminated ANSI copy on the unmanaged heap; a managed string
            // cannot be handed to the native sbyte* parameter directly.
            IntPtr buffer = Marshal.StringToHGlobalAnsi(pStrRegKey);
            nativeKey = (sbyte*) buffer.ToPointer();
            global::Module1.ayn(this._uthis, nativeKey);
            // The copy is freed as soon as Module1.ayn returns, so the native side can use the
            // pointer only during the call.
            Marshal.FreeHGlobal(buffer);
        }

        public unsafe VapiStatus startUpByEngineMode(ApplicationId appId, int timeoutMs)
        {
            VapiStatus status;
            // The managed ApplicationId is cast to the native ApplicationId by numeric value, and
            // timeoutMs goes through unchanged; the native status is cast straight into
            // VapiStatus.val.
            status.val = (VapiStatus.Status) global::Module1.aym(this._uthis, (global::AppWinSimServices.ApplicationId) appId, timeoutMs);
            return status;
        }

        public unsafe VapiStatus setWorkSpaceFolder(string workSpaceFolderPath)
        {
            VapiStatus status;
            global::JalderiaStatus num;
            sbyte* nativePath;
            // Same copy, call, free sequence as setRegistryKey, but here the native status is kept
            // and returned.
            IntPtr buffer = Marshal.StringToHGlobalAnsi(workSpaceFolderPath);
            nativePath = (sbyte*) buffer.ToPointer();
            num = global::Module1.ayl(this._uthis, nativePath);
            // The buffer is freed before the status is converted; the status is a plain value and
            // needs nothing from the buffer.
            Marshal.FreeHGlobal(buffer);
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe VapiStatus setVirtualDriveFolder(VapiMemoryCardDriveId driveId, string virtualDriveFolderPath)
        {
            VapiStatus status;
            global::JalderiaStatus num;
            sbyte* nativePath;
            IntPtr buffer = Marshal.StringToHGlobalAnsi(virtualDriveFolderPath);
            nativePath = (sbyte*) buffer.ToPointer();
            // driveId is passed as its int value next to the ANSI copy of the folder path, which
            // lives only for the duration of Module1.ayk.
            num = global::Module1.ayk(this._uthis, (int) driveId, nativePath);
            Marshal.FreeHGlobal(buffer);
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe VapiStatus loadDefaultSetting(SettingDataType type, VapiSettingId pSettingId)
        {
            global::JalderiaStatus num;
            // Starts as null so that a missing setting id reaches the native call as a null
            // pointer instead of throwing.
            global::AppSettingId* idPtr = null;
            if (pSettingId != null)
            {
                idPtr = pSettingId.getPtr();
            }
            num = global::Module1.ayj(this._uthis, (int) type, idPtr);
            // Runs only when Module1.ayj returns status 0; for ENVIRONMENT_SETTING it then calls
            // sl on the object from si with the value -1. Any other status or type skips this
            // step, and the native status is returned either way.
            if (((global::JalderiaStatus) 0) == num)
            {
                if (SettingDataType.ENVIRONMENT_SETTING == type)
                {
                    global::Module1.sl(global::Module1.si(), (global::AppLanguageType) (-1));
                }
            }
            VapiStatus status;
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe VapiStatus loadSetting(SettingDataType type, VapiSettingId pSettingId)
        {
            global::JalderiaStatus num;
            global::AppSettingId* idPtr = null;
            if (pSettingId != null)
            {
                idPtr = pSettingId.getPtr();
            }
            // Same flow as loadDefaultSetting, but with Module1.ayi, and the follow-up sl call
            // runs for both ENVIRONMENT_SETTING and INSPECT_SETTING. For example, a status-0 load
            // of GLOBAL_VARIABLE returns without touching the object from si.
            num = global::Module1.ayi(this._uthis, (int) type, idPtr);
            if (((global::JalderiaStatus) 0) == num)
            {
                if ((SettingDataType.ENVIRONMENT_SETTING == type) || 
                    (SettingDataType.INSPECT_SETTING == type))
                {
                    global::Module1.sl(global::Module1.si(), (global::AppLanguageType) (-1));
                }
            }
            VapiStatus status;
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe bool isSettingModified(SettingDataType type)
        {
            int num;
            // Native int mapped to bool: 0 gives false and any other value gives true.
            if (global::Module1.ayh(this._uthis, (int) type) == 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            bool flag = num != 0;
            return flag;
        }

        public unsafe bool isSettingFileReadOnly(SettingDataType type)
        {
            int num;
            // Same zero or nonzero test as isSettingModified, applied to the result of
            // Module1.ayg.
            if (global::Module1.ayg(this._uthis, (int) type) == 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            bool flag = num != 0;
            return flag;
        }

        public unsafe VapiStatus storeSetting(SettingDataType type, VapiVersionInfo pVersion, VapiSettingId pSettingId)
        {
            global::AppSettingId* idPtr;
            global::AppVersionInfo* infoPtr;
            // Both optional arguments may be null and then reach Module1.ayf as null pointers; the
            // native status is returned unchanged.
            if (pVersion != null)
            {
                infoPtr = pVersion.getPtr();
            }
            else
            {
                infoPtr = null;
            }
            if (pSettingId != null)
            {
                idPtr = pSettingId.getPtr();
            }
            else
            {
                idPtr = null;
            }
            VapiStatus status;
            status.val = (VapiStatus.Status) global::Module1.ayf(this._uthis, (int) type, infoPtr, idPtr);
            return status;
        }

        public unsafe VapiStatus storeSetting(SettingDataType type)
        {
            VapiStatus status;
            // Overload that passes only the type to Module1.ayf, with no version info and no
            // setting id.
            status.val = (VapiStatus.Status) global::Module1.ayf(this._uthis, (int) type);
            return status;
        }

        public unsafe VapiStatus setInspectSettingName(string settingName, string pSettingFilePath, bool bForce)
        {
            VapiStatus status;
            global::JalderiaStatus num;
            sbyte* nativePath;
            IntPtr pathBuffer;
            sbyte* str;
            // The name and the path are encoded differently: the name goes through sk on the
            // object from si, while the path uses StringToHGlobalAnsi. Both results are released
            // with FreeHGlobal.
            IntPtr nameBuffer = global::Module1.sk(global::Module1.si(), settingName);
            str = (sbyte*) nameBuffer.ToPointer();
            pathBuffer = Marshal.StringToHGlobalAnsi(pSettingFilePath);
            nativePath = (sbyte*) pathBuffer.ToPointer();
            // bForce is sent as 1 or 0. Both buffers stay alive until aye returns, because aye
            // reads them through raw pointers.
            num = global::Module1.aye(this._uthis, str, nativePath, bForce ? 1 : 0);
            Marshal.FreeHGlobal(nameBuffer);
            Marshal.FreeHGlobal(pathBuffer);
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe VapiStatus setInspectSettingName(string settingName, VapiSettingId pSettingId)
        {
            VapiStatus status;
            global::JalderiaStatus num;
            global::AppSettingId* idPtr;
            sbyte* str;
            IntPtr nameBuffer = global::Module1.sk(global::Module1.si(), settingName);
            str = (sbyte*) nameBuffer.ToPointer();
            // Unlike the path overload and loadSetting, pSettingId is dereferenced without a null
            // check, so a null argument throws NullReferenceException before aye is called.
            idPtr = pSettingId.getPtr();
            num = global::Module1.aye(this._uthis, str, idPtr);
            Marshal.FreeHGlobal(nameBuffer);
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe string getCurrentInspectSettingName()
        {
            // The name pointer comes from native code and is converted back with sj on the object
            // from si; this method does not free it.
            sbyte* nativeName = global::Module1.ayd(this._uthis);
            IntPtr namePtr;
            global::stringConvertController* controllerPtr = global::Module1.si();
            namePtr = (IntPtr) nativeName;
            return global::Module1.sj(controllerPtr, namePtr);
        }

        public unsafe VapiStatus getInspectSettingInfo(string inspectSettingFilePath, out InspectSettingInfo pInfo)
        {
            InspectSettingInfo info;
            VapiStatus status;
            global::JalderiaStatus num;
            global::AppWinSimServices.InspectSettingInfo* infoPtr;
            sbyte* nativePath;
            // The path is encoded with sr on the object from sp, not with the ANSI marshaller, and
            // that buffer is released with FreeHGlobal after the call.
            IntPtr ptr = global::Module1.sr(global::Module1.sp(), inspectSettingFilePath);
            nativePath = (sbyte*) ptr.ToPointer();
            // InspectSettingInfo's public constructor allocates and owns its native block, so the
            // caller should dispose the returned info.
            info = new InspectSettingInfo();
            // pInfo is assigned before Module1.ayc runs, so the caller receives the object even
            // when the status reports a failure; the native call fills the object in place through
            // the pointer from getPtr.
            pInfo = info;
            infoPtr = info.getPtr();
            num = global::Module1.ayc(this._uthis, nativePath, infoPtr);
            Marshal.FreeHGlobal(ptr);
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe VapiStatus getGlobalEnvSettingInfo(string globalEnvSettingFilePath, out GlobalEnvSettingInfo pInfo)
        {
            GlobalEnvSettingInfo info;
            VapiStatus status;
            global::JalderiaStatus num;
            global::AppWinSimServices.GlobalEnvSettingInfo* infoPtr;
            sbyte* nativePath;
            // Same pattern as getInspectSettingInfo: the path is encoded through sr on sp, and a
            // new GlobalEnvSettingInfo is handed out before Module1.ayb writes into its native
            // struct.
            IntPtr ptr = global::Module1.sr(global::Module1.sp(), globalEnvSettingFilePath);
            nativePath = (sbyte*) ptr.ToPointer();
            info = new GlobalEnvSettingInfo();
            pInfo = info;
            infoPtr = info.getPtr();
            num = global::Module1.ayb(this._uthis, nativePath, infoPtr);
            Marshal.FreeHGlobal(ptr);
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe VapiStatus getGlobalVariableInfo(string globalVariableFilePath, out GlobalVariableInfo pInfo)
        {
            GlobalVariableInfo info;
            VapiStatus status;
            global::JalderiaStatus num;
            global::AppWinSimServices.GlobalVariableInfo* infoPtr;
            sbyte* nativePath;
            // Unlike the inspect, environment and dictionary lookups, this path is converted with
            // StringToHGlobalAnsi rather than sr.
            IntPtr ptr = Marshal.StringToHGlobalAnsi(globalVariableFilePath);
            nativePath = (sbyte*) ptr.ToPointer();
            info = new GlobalVariableInfo();
            pInfo = info;
            infoPtr = info.getPtr();
            // Module1.aya fills the GlobalVariableInfo already assigned to pInfo; the status is
            // returned after the path buffer is freed.
            num = global::Module1.aya(this._uthis, nativePath, infoPtr);
            Marshal.FreeHGlobal(ptr);
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe VapiStatus getDictionaryInfo(string dictionaryFilePath, out DictionaryInfo pInfo)
        {
            DictionaryInfo info;
            VapiStatus status;
            global::JalderiaStatus num;
            global::AppWinSimServices.DictionaryInfo* infoPtr;
            sbyte* nativePath;
            // Dictionary lookup encodes its path through sr on sp, like getInspectSettingInfo,
            // before Module1.axz populates the DictionaryInfo.
            IntPtr ptr = global::Module1.sr(global::Module1.sp(), dictionaryFilePath);
            nativePath = (sbyte*) ptr.ToPointer();
            info = new DictionaryInfo();
            pInfo = info;
            infoPtr = info.getPtr();
            num = global::Module1.axz(this._uthis, nativePath, infoPtr);
            Marshal.FreeHGlobal(ptr);
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe VapiStatus getPlugInBinaryInfo(string plugInBinaryFilePath, out PlugInBinaryInfo pInfo)
        {
            PlugInBinaryInfo info;
            VapiStatus status;
            global::JalderiaStatus num;
            global::AppWinSimServices.PlugInBinaryInfo* infoPtr;
            sbyte* nativePath;
            // Plug-in lookup converts its path with StringToHGlobalAnsi, as getGlobalVariableInfo
            // does, before Module1.axy populates the PlugInBinaryInfo.
            IntPtr ptr = Marshal.StringToHGlobalAnsi(plugInBinaryFilePath);
            nativePath = (sbyte*) ptr.ToPointer();
            info = new PlugInBinaryInfo();
            pInfo = info;
            infoPtr = info.getPtr();
            num = global::Module1.axy(this._uthis, nativePath, infoPtr);
            Marshal.FreeHGlobal(ptr);
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe VapiStatus setLanguageType(VapiLanguageType languageType)
        {
            VapiStatus status;
            // The language enum is sent as its int value, and the native status is returned as it
            // is.
            status.val = (VapiStatus.Status) global::Module1.axx(this._uthis, (int) languageType);
            return status;
        }

        public unsafe VapiLanguageType getLanguageType()
        {
            // The native int is cast directly, so a number with no named member still comes back
            // as a VapiLanguageType value.
            return (VapiLanguageType) global::Module1.axw(this._uthis);
        }

        /// <summary>
        /// Whether the text can be shown in the language, that is, survives its character set.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isEnableUnicodeForLanguage(string text, VapiLanguageType languageType)
        {
            // fixed pins the managed string and yields a pointer to its UTF-16 characters without
            // copying them; a null text yields a null pointer. The pointer is valid only inside
            // the block, so the native call has to stay within it.
            fixed (char* chars = text)
            {
                return global::Module1.AppWinSimServices_isEnableUnicodeForLanguage(this._uthis, chars, (int) languageType) != 0;
            }
        }

        public unsafe VapiStatus setConvertLanguage(VapiLanguageType languageType)
        {
            VapiStatus status;
            // Module1.axs runs first; so is then called on the object from sp with the same
            // language whatever status axs returned, and only the axs status is reported.
            global::JalderiaStatus num = global::Module1.axs(this._uthis, (int) languageType);
            global::Module1.so(global::Module1.sp(), (int) languageType);
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe VapiStatus getVersion(out string pcHardwareVersion, out string pcMajorVersion, out string pcMinorVersion, out string pcHiddenVersion)
        {
            sbyte* hidden;
            sbyte* minor;
            sbyte* major;
            sbyte* hardware;
            VapiStatus status;
            IntPtr hardwarePtr;
            IntPtr majorPtr;
            IntPtr minorPtr;
            IntPtr hiddenPtr;
            global::JalderiaStatus num;
            IntPtr hiddenBuffer;
            IntPtr minorBuffer;
            IntPtr majorBuffer;
            // Each of the four version strings gets its own 8-byte unmanaged buffer, which
            // Module1.axr writes into.
            IntPtr hardwareBuffer = Marshal.AllocHGlobal(8);
            hardware = (sbyte*) hardwareBuffer.ToPointer();
            // Writing a zero first byte into each buffer means a buffer that axr leaves untouched
            // reads back as an empty string instead of uninitialized heap bytes.
            hardware[0] = 0;
            majorBuffer = Marshal.AllocHGlobal(8);
            major = (sbyte*) majorBuffer.ToPointer();
            major[0] = 0;
            minorBuffer = Marshal.AllocHGlobal(8);
            minor = (sbyte*) minorBuffer.ToPointer();
            minor[0] = 0;
            hiddenBuffer = Marshal.AllocHGlobal(8);
            hidden = (sbyte*) hiddenBuffer.ToPointer();
            hidden[0] = 0;
            // After this call each buffer is turned into a managed string with PtrToStringAnsi and
            // freed, in the order of the out parameters; all four outs are set before the status
            // is returned, even on failure.
            num = global::Module1.axr(this._uthis, hardware, major, minor, hidden);
            hardwarePtr = (IntPtr) hardware;
            pcHardwareVersion = Marshal.PtrToStringAnsi(hardwarePtr);
            Marshal.FreeHGlobal(hardwareBuffer);
            majorPtr = (IntPtr) major;
            pcMajorVersion = Marshal.PtrToStringAnsi(majorPtr);
            Marshal.FreeHGlobal(majorBuffer);
            minorPtr = (IntPtr) minor;
            pcMinorVersion = Marshal.PtrToStringAnsi(minorPtr);
            Marshal.FreeHGlobal(minorBuffer);
            hiddenPtr = (IntPtr) hidden;
            pcHiddenVersion = Marshal.PtrToStringAnsi(hiddenPtr);
            Marshal.FreeHGlobal(hiddenBuffer);
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe VapiStatus getCurrentSettingVersion(SettingDataType dataType, int dataIndex, out VapiVersionInfo pVersion)
        {
            // The new VapiVersionInfo is assigned to pVersion before Module1.axq writes into it
            // through its pointer, so the out value exists on every status.
            VapiVersionInfo info = new VapiVersionInfo();
            pVersion = info;
            VapiStatus status;
            global::AppVersionInfo* infoPtr = info.getPtr();
            // dataType is sent as an int and dataIndex goes through unchanged.
            status.val = (VapiStatus.Status) global::Module1.axq(this._uthis, (int) dataType, dataIndex, infoPtr);
            return status;
        }

        public unsafe VapiStatus copyDictionary(int dictionaryId, VapiSettingId pSettingId, VapiVersionInfo pVersionInfo)
        {
            global::AppVersionInfo* infoPtr;
            global::AppSettingId* idPtr;
            // Both the setting id and the version info are optional and become null native
            // pointers when absent; the dictionary id goes through as a plain int.
            if (pSettingId != null)
            {
                idPtr = pSettingId.getPtr();
            }
            else
            {
                idPtr = null;
            }
            if (pVersionInfo != null)
            {
                infoPtr = pVersionInfo.getPtr();
            }
            else
            {
                infoPtr = null;
            }
            VapiStatus status;
            status.val = (VapiStatus.Status) global::Module1.axp(this._uthis, dictionaryId, idPtr, infoPtr);
            return status;
        }

        public unsafe VapiStatus getOldestSettingVersion(string filePath, VapiSettingDataType dataType, out VapiVersionInfo pVersion)
        {
            VapiVersionInfo info;
            VapiStatus status;
            global::JalderiaStatus num;
            global::AppVersionInfo* infoPtr;
            sbyte* nativePath;
            // The path is encoded with sr on sp, and the buffer is freed after Module1.axn
            // returns.
            IntPtr ptr = global::Module1.sr(global::Module1.sp(), filePath);
            nativePath = (sbyte*) ptr.ToPointer();
            info = new VapiVersionInfo();
            pVersion = info;
            infoPtr = info.getPtr();
            // VapiSettingDataType is cast to the native AppSettingDataType by number, so the two
            // enums have to keep matching values.
            num = global::Module1.axn(this._uthis, nativePath, (global::AppSettingDataType) dataType, infoPtr);
            Marshal.FreeHGlobal(ptr);
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe bool inspectSettingSupportsLanguage(int langId, int inspectVersion)
        {
            int num;
            // Same zero or nonzero test as the other predicates; the detour through a byte gives
            // the same result as comparing the native int with zero.
            if (global::Module1.axm(this._uthis, langId, inspectVersion) == 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            byte num2 = (byte) num;
            return (num2 != 0);
        }

        public unsafe VapiStatus getResourceMeterInfo(string inspectSettingFilePath, out VapiResourceMeterInfo pResourceMeterInfo)
        {
            VapiResourceMeterInfo info;
            VapiStatus status;
            global::JalderiaStatus num;
            global::AppResourceMeterInfo* infoPtr;
            sbyte* nativePath;
            // Path overload: the ANSI copy of the path and the new VapiResourceMeterInfo, already
            // assigned to the out parameter, both go to Module1.axl.
            IntPtr ptr = Marshal.StringToHGlobalAnsi(inspectSettingFilePath);
            nativePath = (sbyte*) ptr.ToPointer();
            info = new VapiResourceMeterInfo();
            pResourceMeterInfo = info;
            infoPtr = info.getPtr();
            num = global::Module1.axl(this._uthis, nativePath, infoPtr);
            Marshal.FreeHGlobal(ptr);
            status.val = (VapiStatus.Status) num;
            return status;
        }

        public unsafe VapiStatus getResourceMeterInfo(VapiSettingId pSettingId, out VapiResourceMeterInfo pResourceMeterInfo)
        {
            VapiResourceMeterInfo info;
            // Setting-id overload of the same axl call; a null pSettingId is sent as a null
            // pointer rather than rejected.
            global::AppSettingId* idPtr = null;
            if (pSettingId != null)
            {
                idPtr = pSettingId.getPtr();
            }
            info = new VapiResourceMeterInfo();
            pResourceMeterInfo = info;
            VapiStatus status;
            global::AppResourceMeterInfo* infoPtr = info.getPtr();
            status.val = (VapiStatus.Status) global::Module1.axl(this._uthis, idPtr, infoPtr);
            return status;
        }

        public unsafe bool isAcceptableCamera(int cameraType)
        {
            int num;
            // True whenever Module1.axk reports a nonzero value for the camera type.
            if (global::Module1.axk(this._uthis, cameraType) == 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            bool flag = num != 0;
            return flag;
        }

        public void callbackEventHandler(SystemEventId systemEventId, int param0, int param1, int param2)
        {
            // The completion callback is static and gets the delegate back from the AsyncResult,
            // so no per-call state has to be captured.
            AsyncCallback callback = new AsyncCallback(VapiWinSimServices.callbackEventHandlerFinished);
            // BeginInvoke queues the static handler and returns at once without waiting for it;
            // the handler read from the field at this moment is the one that runs, so a later
            // reassignment does not affect calls already queued.
            callBackEventFunc.BeginInvoke(systemEventId, param0, param1, param2, callback, null);
        }

        /// <summary>
        /// Recovers the delegate from the AsyncResult and calls EndInvoke, which completes the
        /// asynchronous call and rethrows any exception the handler raised, on the thread that runs
        /// this callback.
        /// </summary>
        public static void callbackEventHandlerFinished(IAsyncResult ar)
        {
            ((VapiSystemEventHandlerDelegate) ((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
        }

        public void callbackErrorHandler(SystemErrorId systemErrorId)
        {
            // Error counterpart of callbackEventHandler: queues callBackErrorFunc with the error
            // id and returns without waiting.
            AsyncCallback callback = new AsyncCallback(VapiWinSimServices.callbackErrorHandlerFinished);
            callBackErrorFunc.BeginInvoke(systemErrorId, callback, null);
        }

        /// <summary>
        /// Completes the error handler call with EndInvoke, the same way
        /// callbackEventHandlerFinished does for events.
        /// </summary>
        public static void callbackErrorHandlerFinished(IAsyncResult ar)
        {
            ((VapiSystemErrorHandlerDelegate) ((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
        }

        public unsafe void notifySoftwareKeyboardFinished(VapiStatus status)
        {
            // Hands the keyboard result back to native code by casting the managed status value to
            // the native status type by number.
            global::Module1.axh(this._uthis, (global::JalderiaStatus) status.val);
        }

        public unsafe void notifyFileSelectDialogFinished(VapiStatus status)
        {
            // Same status hand-back for the file select dialog, through Module1.axg.
            global::Module1.axg(this._uthis, (global::JalderiaStatus) status.val);
        }

        public unsafe VapiStatus setDisplayWindowHandle(IntPtr hWnd)
        {
            // The window handle is passed as a raw native HWND pointer; nothing is read back from
            // Module1.axf, so this method always reports SUCCESS.
            global::Module1.axf(this._uthis, (global::HWND__*) hWnd.ToPointer());
            VapiStatus status;
            status.val = VapiStatus.Status.SUCCESS;
            return status;
        }

        public unsafe VapiStatus handleMouseEvent(IntPtr hWnd, int message, IntPtr wParam, IntPtr lParam, bool bDrawCursor)
        {
            // The message is sent as uint, wParam and lParam as raw pointers, and bDrawCursor as 1
            // or 0; SUCCESS is returned unconditionally, so the return value does not show whether
            // axe acted on the message.
            global::Module1.axe(this._uthis, (global::HWND__*) hWnd.ToPointer(), (uint) message, wParam.ToPointer(), lParam.ToPointer(), bDrawCursor ? 1 : 0);
            VapiStatus status;
            status.val = VapiStatus.Status.SUCCESS;
            return status;
        }

        public unsafe VapiStatus requestConsoleKeyOperation(int keycode, int subKeycode, bool bPressed)
        {
            VapiStatus status;
            // Unlike the mouse path, this returns the native status from Module1.axd; bPressed
            // becomes 1 or 0.
            status.val = (VapiStatus.Status) global::Module1.axd(this._uthis, keycode, subKeycode, bPressed ? 1 : 0);
            return status;
        }

        public unsafe bool isSystemControlBusy()
        {
            int num;
            // True whenever Module1.axc returns nonzero.
            if (global::Module1.axc(this._uthis) == 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            bool flag = num != 0;
            return flag;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches call destroyInstance, so the disposing argument does not change the
            // outcome.
            if (disposing)
            {
                this.destroyInstance();
            }
            else
            {
                this.destroyInstance();
            }
        }

        public void Dispose()
        {
            // Releases through Dispose(true) and then tells the garbage collector not to finalize
            // this object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cast by number to the native ApplicationId in startUpByEngineMode, so the members map by
        /// position from 0 to 7; reordering or inserting members changes what the native side
        /// receives.
        /// </summary>
        public enum ApplicationId
        {
            APP_ID_VISION_EDITOR,
            APP_ID_VISION_REMOCON,
            APP_ID_ACTIVE_X,
            APP_ID_STANDALONE_SIM,
            APP_ID_STANDALONE_SIM_AUTO_MANUAL,
            APP_ID_GM101_VIEWER,
            APP_ID_VISION_DATABASE,
            APP_ID_CS132_VIEWER
        }

        public enum FirmwareInfo
        {
            VA041_VERSION_TOTAL_RESOURCE_MEMORY_LIMIT = 0x1800000
        }

        /// <summary>
        /// Values are set explicitly and are not contiguous: 15 to 17 and 22 have no member, and
        /// hex is mixed with decimal. For example, MOUSE_WHEEL_PRESSED is 0x12 = 18,
        /// MOUSE_WHEEL_MOVED_DOWN is 0x15 = 21, and GESTURE_END is 30 = 0x1e.
        /// </summary>
        public enum KeyEventId
        {
            KEY_UNDEFINED = -1,
            KEY_PRESSED = 1,
            KEY_RELEASED = 2,
            KEY_REPEATED = 3,
            KEY_LONGPRESS = 4,
            KEY_SEMILONGPRESS = 5,
            KEY_DOUBLECLICK = 6,
            MOUSE_LBUTTON_PRESSED = 7,
            MOUSE_LBUTTON_RELEASED = 8,
            MOUSE_RBUTTON_PRESSED = 9,
            MOUSE_RBUTTON_RELEASED = 10,
            MOUSE_MOVE = 11,
            MOUSE_DRAGGED = 12,
            MOUSE_WHEEL_DRAGGED = 13,
            MOUSE_LBUTTON_LONGPRESSED = 14,
            MOUSE_WHEEL_PRESSED = 0x12,
            MOUSE_WHEEL_RELEASED = 0x13,
            MOUSE_WHEEL_MOVED_UP = 20,
            MOUSE_WHEEL_MOVED_DOWN = 0x15,
            MOUSE_HOVER = 0x17,
            MOUSE_DUMMY = 0x18,
            TOUCH_BEGIN = 0x19,
            TOUCH_UPDATED = 0x1a,
            TOUCH_END = 0x1b,
            GESTURE_BEGIN = 0x1c,
            GESTURE_UPDATED = 0x1d,
            GESTURE_END = 30
        }

        /// <summary>
        /// Numbered 0 to 4 and sent to Module1 as an int, so the numeric order is what the native
        /// calls see; loadSetting and loadDefaultSetting compare against specific members.
        /// </summary>
        public enum SettingDataType
        {
            ENVIRONMENT_SETTING,
            GLOBAL_VARIABLE,
            INSPECT_SETTING,
            DICTIONARY,
            PLUGIN_BINARY
        }

        /// <summary>
        /// Error ids that callbackErrorHandler passes on to callBackErrorFunc.
        /// </summary>
        public enum SystemErrorId
        {
            MEMORY_ALLOC_FAIL = 0,
            SYSTEM_EXCEPTION = 1
        }

        /// <summary>
        /// Event ids that callbackEventHandler passes on, together with three int parameters; the
        /// values run from 0 to 12, all set explicitly.
        /// </summary>
        public enum SystemEventId
        {
            SYSTEM_EVENT_CHANGE_INSPECT_SETTING = 0,
            SYSTEM_EVENT_SCREEN_UPDATED = 1,
            SYSTEM_EVENT_CHANGE_RUNNING_MODE = 2,
            SYSTEM_EVENT_SHOW_SOFT_KEYBOARD = 3,
            SYSTEM_EVENT_HIDE_SOFT_KEYBOARD = 4,
            SYSTEM_EVENT_SHOW_SOFTWARE_KEYBOARD = 5,
            SYSTEM_EVENT_HIDE_SOFTWARE_KEYBOARD = 6,
            SYSTEM_EVENT_SHOW_FILE_SELECT_DIALOG = 7,
            SYSTEM_EVENT_HIDE_FILE_SELECT_DIALOG = 8,
            SYSTEM_EVENT_CHANGE_VARIABLE_SETTING = 9,
            SYSTEM_EVENT_TRIGGER_BUTTON_PRESSED = 10,
            SYSTEM_EVENT_INTERNAL_ABORT = 11,
            SYSTEM_EVENT_PRE_CHANGE_INSPECT_SETTING = 12
        }

        public partial class DictionaryInfo : IDisposable
        {
            /// <summary>
            /// Native struct viewed at fixed offsets: an int at 0, then four 8-byte ANSI strings at
            /// 4, 12, 20 and 28, so the accessed bytes end at 36.
            /// </summary>
            private unsafe global::AppWinSimServices.DictionaryInfo* _uthis;
            /// <summary>
            /// When true, destroyInstance deletes the struct with Module1.delete; when false it
            /// only forgets the pointer and leaves the struct to whoever allocated it.
            /// </summary>
            private bool _bUnmageCreated;

            internal unsafe global::AppWinSimServices.DictionaryInfo* getPtr()
            {
                return this._uthis;
            }

            /// <summary>
            /// Wraps an existing struct without owning it; ownership stays false until
            /// setUnmanageCreated is called.
            /// </summary>
            internal unsafe DictionaryInfo(global::AppWinSimServices.DictionaryInfo* uthis)
            {
                this._uthis = uthis;
                this._bUnmageCreated = false;
            }

            internal void setUnmanageCreated()
            {
                this._bUnmageCreated = true;
            }

            /// <summary>
            /// Owned structs are deleted, and the pointer is nulled in both branches, so later
            /// property access dereferences null instead of released memory.
            /// </summary>
            private unsafe void destroyInstance()
            {
                if (this._bUnmageCreated)
                {
                    global::Module1.delete((void*) this._uthis);
                    this._uthis = null;
                }
                else
                {
                    this._uthis = null;
                }
            }

            public unsafe int validationResult
            {
                get
                {
                    // The first four bytes of the struct are read and written as an int.
                    return *((int*) this._uthis);
                }
                set
                {
                    *((int*) this._uthis) = value;
                }
            }

            public unsafe string hardwareVersion
            {
                get
                {
                    // The 8-byte field at offset 4 is read up to its first zero byte.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 4));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    // The value is converted to ANSI first so that the length check counts bytes,
                    // not UTF-16 characters.
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    // Walks to the terminating zero to measure the byte length; an empty string
                    // stops at the first byte and gives 0.
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Rejects 8 bytes or more, because the 8-byte field also needs room for the
                    // terminator. For example, "1.2.3" is 5 bytes and is copied, while "12345678"
                    // is 8 bytes and throws IndexOutOfRangeException.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        // The field size 8 is given to strncpy_s as the destination size, and the
                        // temporary ANSI copy is freed right after.
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 4, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string majorVersion
            {
                get
                {
                    // majorVersion uses the same 8-byte field pattern at offset 12, bytes 12 to
                    // 19.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 12));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte text limit as hardwareVersion.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 12, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string minorVersion
            {
                get
                {
                    // minorVersion occupies bytes 20 to 27.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 20));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte text limit applies here.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 20, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string hiddenVersion
            {
                get
                {
                    // hiddenVersion at 0x1c = 28 is the last string field, covering bytes 28 to
                    // 35.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 0x1c));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte text limit applies here.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 0x1c, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose(bool disposing)
            {
                // Both branches call destroyInstance, so an owned struct is deleted whichever
                // value disposing has.
                if (disposing)
                {
                    this.destroyInstance();
                }
                else
                {
                    this.destroyInstance();
                }
            }

            public void Dispose()
            {
                // Deletes an owned struct, then tells the garbage collector not to finalize this
                // object.
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        public partial class GlobalEnvSettingInfo : IDisposable
        {
            /// <summary>
            /// Unlike DictionaryInfo this struct has no leading int: its four 8-byte ANSI strings
            /// start at offsets 0, 8, 16 and 24.
            /// </summary>
            private unsafe global::AppWinSimServices.GlobalEnvSettingInfo* _uthis;
            /// <summary>
            /// Same ownership rule as DictionaryInfo: true makes destroyInstance call
            /// Module1.delete.
            /// </summary>
            private bool _bUnmageCreated;

            internal unsafe global::AppWinSimServices.GlobalEnvSettingInfo* getPtr()
            {
                return this._uthis;
            }

            /// <summary>
            /// Borrows the struct; ownership is set only through setUnmanageCreated.
            /// </summary>
            internal unsafe GlobalEnvSettingInfo(global::AppWinSimServices.GlobalEnvSettingInfo* uthis)
            {
                this._uthis = uthis;
                this._bUnmageCreated = false;
            }

            internal void setUnmanageCreated()
            {
                this._bUnmageCreated = true;
            }

            /// <summary>
            /// Owned structs are deleted before the pointer is nulled; borrowed ones are just
            /// forgotten.
            /// </summary>
            private unsafe void destroyInstance()
            {
                if (this._bUnmageCreated)
                {
                    global::Module1.delete((void*) this._uthis);
                    this._uthis = null;
                }
                else
                {
                    this._uthis = null;
                }
            }

            public unsafe string hardwareVersion
            {
                get
                {
                    // hardwareVersion starts at offset 0, so the struct pointer itself is the
                    // start of the string.
                    return Marshal.PtrToStringAnsi((IntPtr) ((void*) this._uthis));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Text of up to 7 bytes fits with its terminator; 8 or more throws
                    // IndexOutOfRangeException before anything is copied.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis), 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string majorVersion
            {
                get
                {
                    // majorVersion follows directly at offset 8.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 8));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte limit; the byte length comes from the pointer walk above.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 8, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string minorVersion
            {
                get
                {
                    // minorVersion at 0x10 = 16.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 0x10));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte limit applies here.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 0x10, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string hiddenVersion
            {
                get
                {
                    // hiddenVersion at 0x18 = 24 is the last field, ending at byte 31.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 0x18));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte limit applies here.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 0x18, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose(bool disposing)
            {
                // Both branches call destroyInstance, so the outcome does not depend on disposing.
                if (disposing)
                {
                    this.destroyInstance();
                }
                else
                {
                    this.destroyInstance();
                }
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        public partial class GlobalVariableInfo : IDisposable
        {
            /// <summary>
            /// Same layout as DictionaryInfo: an int at 0, followed by 8-byte ANSI strings at 4,
            /// 12, 20 and 28.
            /// </summary>
            private unsafe global::AppWinSimServices.GlobalVariableInfo* _uthis;
            /// <summary>
            /// True makes destroyInstance delete the struct; false leaves it to its allocator.
            /// </summary>
            private bool _bUnmageCreated;

            internal unsafe global::AppWinSimServices.GlobalVariableInfo* getPtr()
            {
                return this._uthis;
            }

            /// <summary>
            /// Borrows the struct without owning it.
            /// </summary>
            internal unsafe GlobalVariableInfo(global::AppWinSimServices.GlobalVariableInfo* uthis)
            {
                this._uthis = uthis;
                this._bUnmageCreated = false;
            }

            internal void setUnmanageCreated()
            {
                this._bUnmageCreated = true;
            }

            /// <summary>
            /// Deletes only an owned struct, and nulls the pointer either way.
            /// </summary>
            private unsafe void destroyInstance()
            {
                if (this._bUnmageCreated)
                {
                    global::Module1.delete((void*) this._uthis);
                    this._uthis = null;
                }
                else
                {
                    this._uthis = null;
                }
            }

            public unsafe int validationResult
            {
                get
                {
                    // validationResult is the int in the first four bytes.
                    return *((int*) this._uthis);
                }
                set
                {
                    *((int*) this._uthis) = value;
                }
            }

            public unsafe string hardwareVersion
            {
                get
                {
                    // hardwareVersion at offset 4, directly after the int.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 4));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Rejects 8 bytes or more so the text and its terminator fit the field.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 4, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string majorVersion
            {
                get
                {
                    // majorVersion at offset 12.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 12));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte limit applies here.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 12, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string minorVersion
            {
                get
                {
                    // minorVersion at offset 20.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 20));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte limit applies here.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 20, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string hiddenVersion
            {
                get
                {
                    // hiddenVersion at 0x1c = 28, the last string.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 0x1c));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte limit applies here.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 0x1c, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose(bool disposing)
            {
                // Both branches call destroyInstance.
                if (disposing)
                {
                    this.destroyInstance();
                }
                else
                {
                    this.destroyInstance();
                }
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        public class InspectSettingInfo : IDisposable
        {
            /// <summary>
            /// Native block of 0x174 = 372 bytes: name at 0 to 60, validationResult at 0x40,
            /// password at 0x44 to 0xC4, version strings from 200 to 231, sixteen ints from 0xE8,
            /// languageType at 0x128 and multiLangSettingName from 300.
            /// </summary>
            private unsafe global::AppWinSimServices.InspectSettingInfo* _uthis;
            /// <summary>
            /// Set to true by the public constructor, so disposing an instance created there
            /// deletes its block.
            /// </summary>
            private bool _bUnmageCreated;

            internal unsafe global::AppWinSimServices.InspectSettingInfo* getPtr()
            {
                return this._uthis;
            }

            public unsafe InspectSettingInfo()
            {
                // Allocates 0x174 bytes with Module1.@new and then runs Module1.aww on them,
                // keeping the pointer that aww returns; if @new returns null, aww is skipped and
                // _uthis ends up null.
                global::AppWinSimServices.InspectSettingInfo* obj = (global::AppWinSimServices.InspectSettingInfo*) global::Module1.@new(0x174);
                bool constructed = false;
                global::AppWinSimServices.InspectSettingInfo* infoPtr;
                try
                {
                    if (obj != null)
                    {
                        infoPtr = global::Module1.aww(obj);
                    }
                    else
                    {
                        infoPtr = null;
                    }
                    // Set only after aww returns, so the finally block can tell an exception apart
                    // from normal completion.
                    constructed = true;
                }
                finally
                {
                    // If aww threw, the raw allocation is deleted here so it is not lost, and the
                    // exception continues to the caller.
                    if (!constructed)
                    {
                        global::Module1.delete((void*) obj);
                    }
                }
                this._uthis = infoPtr;
                this._bUnmageCreated = true;
            }

            /// <summary>
            /// Borrows an existing struct, for example one owned by native code, without deleting
            /// it on Dispose.
            /// </summary>
            internal unsafe InspectSettingInfo(global::AppWinSimServices.InspectSettingInfo* uthis)
            {
                this._uthis = uthis;
                this._bUnmageCreated = false;
            }

            internal void setUnmanageCreated()
            {
                this._bUnmageCreated = true;
            }

            /// <summary>
            /// An owned block is deleted with Module1.delete; the pointer is nulled in both
            /// branches.
            /// </summary>
            private unsafe void destroyInstance()
            {
                if (this._bUnmageCreated)
                {
                    global::Module1.delete((void*) this._uthis);
                    this._uthis = null;
                }
                else
                {
                    this._uthis = null;
                }
            }

            public unsafe string name
            {
                get
                {
                    // The name is decoded through sj on the object from si rather than as ANSI,
                    // matching how the setter encodes it with sk.
                    global::stringConvertController* controllerPtr = global::Module1.si();
                    IntPtr namePtr;
                    namePtr = (IntPtr) ((void*) this._uthis);
                    return global::Module1.sj(controllerPtr, namePtr);
                }
                set
                {
                    sbyte* str;
                    global::stringConvertController* controllerPtr;
                    int length;
                    sbyte* end;
                    IntPtr buffer;
                    controllerPtr = global::Module1.si();
                    // Encodes the value with sk on the same object, so the byte count below
                    // reflects that encoding.
                    buffer = global::Module1.sk(controllerPtr, value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Fewer than 61 bytes fit the 0x3d-byte field with its terminator. At 61 or
                    // more, the method throws IndexOutOfRangeException unless sm on the object
                    // returns 3 or 4, in which case the text is still given to strncpy_s with
                    // destination size 0x3d. For example, 60 bytes are copied, while 61 bytes
                    // throw when sm returns any other value.
                    if (61 <= length)
                    {
                        if ((3 != global::Module1.sm(controllerPtr)) && 
                            (4 != global::Module1.sm(controllerPtr)))
                        {
                            throw new IndexOutOfRangeException();
                        }
                        else
                        {
                            global::Module1.strncpy_s((sbyte*) this._uthis, 0x3d, str, uint.MaxValue);
                            Marshal.FreeHGlobal((IntPtr) ((void*) str));
                        }
                    }
                    else
                    {
                        // Short names take this branch: the text is copied into the 61-byte field
                        // at offset 0 and the encoded buffer is freed.
                        global::Module1.strncpy_s((sbyte*) this._uthis, 0x3d, str, uint.MaxValue);
                        Marshal.FreeHGlobal(buffer);
                    }
                }
            }

            public unsafe int validationResult
            {
                get
                {
                    // int at 0x40 = 64; bytes 61 to 63 lie between the end of name and this field.
                    return *((int*) (((sbyte*) this._uthis) + 0x40));
                }
                set
                {
                    *((int*) (((sbyte*) this._uthis) + 0x40)) = value;
                }
            }

            public unsafe string password
            {
                get
                {
                    // ANSI field at 0x44 = 68 with room for 0x81 = 129 bytes.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 0x44));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Accepts up to 128 bytes of text plus the terminator; 129 or more throws
                    // IndexOutOfRangeException.
                    if (0x81 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 0x44, 0x81, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string hardwareVersion
            {
                get
                {
                    // First of four 8-byte version strings, at 200, 208 (0xd0), 216 (0xd8) and 224
                    // (0xe0).
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 200));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Version text is limited to 7 bytes, like the other info classes.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 200, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string majorVersion
            {
                get
                {
                    // majorVersion at 0xd0 = 208.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 0xd0));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte limit applies here.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 0xd0, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string minorVersion
            {
                get
                {
                    // minorVersion at 0xd8 = 216.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 0xd8));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte limit applies here.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 0xd8, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string hiddenVersion
            {
                get
                {
                    // hiddenVersion at 0xe0 = 224, ending at 231 just before activationCode.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 0xe0));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte limit applies here.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 0xe0, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe Vapi_INT_Array activationCode
            {
                get
                {
                    // Built from a pointer to 0x10 = 16 ints starting at 0xE8 = 232, which span 64
                    // bytes up to 296 where languageType begins; there is no setter.
                    return new Vapi_INT_Array((int*) (((sbyte*) this._uthis) + 0xe8), 0x10);
                }
            }

            public unsafe int languageType
            {
                get
                {
                    // int at 0x128 = 296; multiLangSettingName passes this value to sl around each
                    // of its conversions.
                    return *((int*) (((sbyte*) this._uthis) + 0x128));
                }
                set
                {
                    *((int*) (((sbyte*) this._uthis) + 0x128)) = value;
                }
            }

            public unsafe string multiLangSettingName
            {
                get
                {
                    global::stringConvertController* controllerPtr = global::Module1.si();
                    IntPtr namePtr;
                    // Keeps the value sm reports for the object from si, so that it can be passed
                    // back to sl once the conversion is done.
                    global::AppLanguageType type = (global::AppLanguageType) global::Module1.sm(controllerPtr);
                    // Passes this block's stored languageType to sl before decoding the field at
                    // offset 300 with sj.
                    global::Module1.sl(controllerPtr, (global::AppLanguageType) (*((int*) (((sbyte*) this._uthis) + 0x128))));
                    namePtr = (IntPtr) (((sbyte*) this._uthis) + 300);
                    string str = global::Module1.sj(controllerPtr, namePtr);
                    // The saved value goes back to sl before the string is returned.
                    global::Module1.sl(controllerPtr, type);
                    return str;
                }
                set
                {
                    sbyte* str;
                    global::stringConvertController* controllerPtr = global::Module1.si();
                    global::AppLanguageType type = (global::AppLanguageType) global::Module1.sm(controllerPtr);
                    int length;
                    IntPtr ptr;
                    // The setter also reads languageType from offset 0x128 and passes it to sl
                    // before encoding with sk.
                    int settingLanguage = (*((int*) (((sbyte*) this._uthis) + 0x128)));
                    global::Module1.sl(controllerPtr, (global::AppLanguageType) settingLanguage);
                    ptr = global::Module1.sk(controllerPtr, value);
                    str = (sbyte*) ptr.ToPointer();
                    sbyte* end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 61-byte rule as name, measured after the sl call: 0x3d bytes or more
                    // throw unless sm returns 3 or 4.
                    if (0x3d <= length)
                    {
                        if ((3 != global::Module1.sm(controllerPtr)) && 
                            (4 != global::Module1.sm(controllerPtr)))
                        {
                            throw new IndexOutOfRangeException();
                        }
                        else
                        {
                            global::Module1.strncpy_s(((sbyte*) this._uthis) + 300, 0x3d, str, uint.MaxValue);
                            Marshal.FreeHGlobal((IntPtr) ((void*) str));
                            // The value saved from sm is passed back to sl after the copy, on both
                            // copying branches.
                            global::Module1.sl(controllerPtr, type);
                        }
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 300, 0x3d, str, uint.MaxValue);
                        Marshal.FreeHGlobal(ptr);
                        global::Module1.sl(controllerPtr, type);
                    }
                }
            }

            public unsafe bool isConnector()
            {
                int num;
                // True whenever Module1.axb returns nonzero for this block.
                if (global::Module1.axb(this._uthis) == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool flag = num != 0;
                return flag;
            }

            public unsafe bool isXRCamera()
            {
                int num;
                // True whenever Module1.axa returns nonzero; isExtended uses the same call.
                if (global::Module1.axa(this._uthis) == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool flag = num != 0;
                return flag;
            }

            public unsafe bool isLJVCamera()
            {
                int num;
                // True whenever Module1.awz returns nonzero; isExtended uses the same call.
                if (global::Module1.awz(this._uthis) == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool flag = num != 0;
                return flag;
            }

            public unsafe bool is21MCamera()
            {
                int num;
                // True whenever Module1.awy returns nonzero; isExtended uses the same call.
                if (global::Module1.awy(this._uthis) == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool flag = num != 0;
                return flag;
            }

            public unsafe bool isExtended()
            {
                int num;
                // False only when all three checks behind isXRCamera, isLJVCamera and is21MCamera
                // return 0. The && chain stops at the first nonzero result, so the remaining
                // native checks are then skipped.
                if (((global::Module1.axa(this._uthis) == 0) && 
                     (global::Module1.awz(this._uthis) == 0)) && 
                     (global::Module1.awy(this._uthis) == 0))
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                return num != 0;
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose(bool disposing)
            {
                // Both branches call destroyInstance, so an owned block is deleted in either case.
                if (disposing)
                {
                    this.destroyInstance();
                }
                else
                {
                    this.destroyInstance();
                }
            }

            public void Dispose()
            {
                // Deletes an owned block, then suppresses finalization for this object.
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        public partial class PlugInBinaryInfo : IDisposable
        {
            /// <summary>
            /// Same layout as GlobalEnvSettingInfo: four 8-byte ANSI strings at offsets 0, 8, 16
            /// and 24.
            /// </summary>
            private unsafe global::AppWinSimServices.PlugInBinaryInfo* _uthis;
            /// <summary>
            /// True makes destroyInstance call Module1.delete on the struct.
            /// </summary>
            private bool _bUnmageCreated;

            internal unsafe global::AppWinSimServices.PlugInBinaryInfo* getPtr()
            {
                return this._uthis;
            }

            /// <summary>
            /// Borrows the struct; setUnmanageCreated turns on ownership.
            /// </summary>
            internal unsafe PlugInBinaryInfo(global::AppWinSimServices.PlugInBinaryInfo* uthis)
            {
                this._uthis = uthis;
                this._bUnmageCreated = false;
            }

            internal void setUnmanageCreated()
            {
                this._bUnmageCreated = true;
            }

            /// <summary>
            /// Deletes only an owned struct; the pointer is cleared either way.
            /// </summary>
            private unsafe void destroyInstance()
            {
                if (this._bUnmageCreated)
                {
                    global::Module1.delete((void*) this._uthis);
                    this._uthis = null;
                }
                else
                {
                    this._uthis = null;
                }
            }

            public unsafe string hardwareVersion
            {
                get
                {
                    // hardwareVersion starts at offset 0, so the struct pointer is the string
                    // start.
                    return Marshal.PtrToStringAnsi((IntPtr) ((void*) this._uthis));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Up to 7 bytes of text fit with the terminator; 8 or more throws
                    // IndexOutOfRangeException.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis), 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string majorVersion
            {
                get
                {
                    // majorVersion at offset 8.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 8));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte limit applies here.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 8, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string minorVersion
            {
                get
                {
                    // minorVersion at 0x10 = 16.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 0x10));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte limit applies here.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 0x10, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            public unsafe string hiddenVersion
            {
                get
                {
                    // hiddenVersion at 0x18 = 24, the final field.
                    return Marshal.PtrToStringAnsi((IntPtr) (((sbyte*) this._uthis) + 0x18));
                }
                set
                {
                    sbyte* str;
                    sbyte* end;
                    int length;
                    IntPtr buffer = Marshal.StringToHGlobalAnsi(value);
                    str = (sbyte*) buffer.ToPointer();
                    end = str;
                    if (str[0] != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (end[0] != 0);
                    }
                    length = (int) (end - str);
                    // Same 7-byte limit applies here.
                    if (8 <= length)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        global::Module1.strncpy_s(((sbyte*) this._uthis) + 0x18, 8, str, uint.MaxValue);
                        Marshal.FreeHGlobal((IntPtr) ((void*) str));
                    }
                }
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose(bool disposing)
            {
                // Both branches call destroyInstance.
                if (disposing)
                {
                    this.destroyInstance();
                }
                else
                {
                    this.destroyInstance();
                }
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Signature of callBackErrorFunc; it runs through BeginInvoke on a thread-pool thread, not
        /// on the thread that called callbackErrorHandler.
        /// </summary>
        public delegate void VapiSystemErrorHandlerDelegate(SystemErrorId systemErrorId);

        /// <summary>
        /// Signature of callBackEventFunc; the three int parameters reach it unchanged from
        /// callbackEventHandler, and it also runs asynchronously on a thread-pool thread.
        /// </summary>
        public delegate void VapiSystemEventHandlerDelegate(SystemEventId systemEventId, int param0, int param1, int param2);
    }
}
