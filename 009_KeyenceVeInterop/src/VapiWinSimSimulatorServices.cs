/*
 * Wraps a native simulator-services object behind a managed class whose methods each forward to a
 * Module1 function, passing the wrapped pointer `_uthis` and converting the results. Native
 * integer results become bools (nonzero is true) or VapiStatus and enum values. A process-wide
 * instance comes from getInstance. Native events reach managed code through callbackHandler, which
 * relays them to the shared static delegate `callBackFunc`, some synchronously and some on a
 * worker thread. The nested VapiStartupParam allocates and owns a native startup-parameter block,
 * exposes its fields at fixed byte offsets, and is copied into the native side by setStartupParam.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Remoting.Messaging;

    public class VapiWinSimSimulatorServices : IDisposable
    {
        /// <summary>
        /// Signature every managed subscriber must match; the four int parameters are passed
        /// through from callbackHandler unchanged, and their meaning depends on the event.
        /// </summary>
        public delegate void VapiWinSimSimulatorServicesCallbackDelegate(CallbackId eventType, int param1, int param2, int param3, int param4);

        /// <summary>
        /// Event codes reported through callbackHandler; the explicit values 0 to 13 must line up
        /// with the native codes, and MAX_NUM_CALLBACK is a count rather than an event.
        /// </summary>
        public enum CallbackId
        {
            CALLBACK_REQUEST_LOAD_IMAGE_PATH = 0,
            CALLBACK_NOTIFY_TRANSACTION_FINISHED = 1,
            CALLBACK_NOTIFY_SCREEN_UPDATED = 2,
            CALLBACK_NOTIFY_DEMO_TRIGGER_STARTED = 3,
            CALLBACK_REQUEST_SET_STARTUP_PARAM = 4,
            CALLBACK_NOTIFY_CHANGE_CURRENT_SETTING = 5,
            CALLBACK_REQUEST_PASSWORD_HASH = 6,
            CALLBACK_NOTIFY_CHANGE_RUNNING_MODE = 7,
            CALLBACK_NOTIFY_NEW_SETTING_FILE_CREATED = 8,
            CALLBACK_REQUEST_COPY_SIMULATOR_SETTING_FILES = 9,
            CALLBACK_REQUEST_DELETE_SIMULATOR_SETTING_FILES = 10,
            CALLBACK_NOTIFY_SCHEDULED_TRIGGER_RESULT = 11,
            CALLBACK_DSP_FATAL_ERROR = 12,
            CALLBACK_NOTIFY_GENERATION_CHANGED = 13,
            MAX_NUM_CALLBACK = 14,
        }

        /// <summary>
        /// The first four members take the implicit values 0 to 3, while MAX_NUM is pinned at 5;
        /// getInspectCameraSettingType produces these by casting the native integer directly.
        /// </summary>
        public enum InspectCameraSettingType
        {
            CAM_NORMAL,
            CAM_3D,
            CAM_LJV,
            CAM_21M,
            MAX_NUM = 5
        }

        /// <summary>
        /// Only RUN and STOP are accepted as targets by changeSystemMode(SystemMode, bool); the
        /// other values can still come back from getSystemMode.
        /// </summary>
        public enum SystemMode
        {
            SYSTEM_MODE_UNDEFINED = -1,
            SYSTEM_MODE_RUN = 1,
            SYSTEM_MODE_STOP = 2,
            SYSTEM_MODE_REMOTE_CAPTURE = 3,
            SYSTEM_MODE_CAMERA_SETTING = 4
        }

        /// <summary>
        /// Native object that every forwarding method hands to Module1 as its first argument.
        /// </summary>
        private unsafe AppWinSimSimulatorServices* _uthis;

        /// <summary>
        /// Ownership flag; for this class DestructorGenerated clears the pointer on both branches,
        /// so the flag does not change what disposal does here.
        /// </summary>
        private bool _bUnmageCreated;

        /// <summary>
        /// Cached process-wide instance, set on the first getInstance call.
        /// </summary>
        private static VapiWinSimSimulatorServices _it;

        /// <summary>
        /// Shared by all instances; callbackHandler invokes it with no null check, so it must be
        /// assigned before any native event is relayed.
        /// </summary>
        public static VapiWinSimSimulatorServicesCallbackDelegate callBackFunc;

        internal unsafe AppWinSimSimulatorServices* getPtr()
        {
            return _uthis;
        }

        /// <summary>
        /// Public construction binds to the native instance that
        /// Module1.getSimulatorServicesInstance returns and marks it as created here.
        /// </summary>
        public unsafe VapiWinSimSimulatorServices()
        {
            this._uthis = Module1.getSimulatorServicesInstance();
            this._bUnmageCreated = true;
        }

        /// <summary>
        /// Wraps a pointer that comes from elsewhere, without ownership; setUnmanageCreated can
        /// change that later.
        /// </summary>
        internal unsafe VapiWinSimSimulatorServices(AppWinSimSimulatorServices* uthis)
        {
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }

        private void _Dispose()
        {
            this.DestructorGenerated();
        }

        /// <summary>
        /// Both branches end with the pointer set to null, so after disposal any forwarding call
        /// passes null to Module1.
        /// </summary>
        private unsafe void DestructorGenerated()
        {
            if (this._bUnmageCreated)
            {
                this._uthis = null;
                return;
            }
            this._uthis = null;
        }

        /// <summary>
        /// The first call builds the instance with the public constructor, and each later call
        /// returns that same object.
        /// </summary>
        public static VapiWinSimSimulatorServices getInstance()
        {
            if (_it == null)
            {
                _it = new VapiWinSimSimulatorServices();
            }
            return _it;
        }

        /// <summary>
        /// Request-style and setting-change events run the subscriber on the calling thread, so the
        /// native side waits until it returns. All other codes run it through BeginInvoke, and the
        /// caller continues at once. For example, CALLBACK_NOTIFY_SCREEN_UPDATED (2) and
        /// CALLBACK_DSP_FATAL_ERROR (12) take the asynchronous path, and so does any value not
        /// listed, MAX_NUM_CALLBACK included.
        /// </summary>
        public void callbackHandler(CallbackId eventType, int param1, int param2, int param3, int param4)
        {
            switch (eventType)
            {
                case CallbackId.CALLBACK_REQUEST_LOAD_IMAGE_PATH:
                case CallbackId.CALLBACK_REQUEST_SET_STARTUP_PARAM:
                case CallbackId.CALLBACK_REQUEST_PASSWORD_HASH:
                case CallbackId.CALLBACK_NOTIFY_CHANGE_CURRENT_SETTING:
                case CallbackId.CALLBACK_NOTIFY_CHANGE_RUNNING_MODE:
                case CallbackId.CALLBACK_NOTIFY_NEW_SETTING_FILE_CREATED:
                case CallbackId.CALLBACK_REQUEST_COPY_SIMULATOR_SETTING_FILES:
                case CallbackId.CALLBACK_REQUEST_DELETE_SIMULATOR_SETTING_FILES:
                case CallbackId.CALLBACK_NOTIFY_GENERATION_CHANGED:
                    callBackFunc(eventType, param1, param2, param3, param4);
                    break;
                default:
                    // Every BeginInvoke gets this completion callback so that EndInvoke is called
                    // for it.
                    AsyncCallback finished = new AsyncCallback(callbackHandlerFinished);
                    callBackFunc.BeginInvoke(eventType, param1, param2, param3, param4, finished, null);
                    break;
            }
        }

        /// <summary>
        /// Recovers the delegate from the AsyncResult and calls EndInvoke on it; an exception
        /// thrown by the subscriber on the worker thread is rethrown here.
        /// </summary>
        public static void callbackHandlerFinished(IAsyncResult ar)
        {
            ((VapiWinSimSimulatorServicesCallbackDelegate)((AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
        }

        /// <summary>
        /// Dereferencing passes the startup block to Module1 by value, so the native side receives
        /// the field values as they are at the time of this call.
        /// </summary>
        public unsafe void setStartupParam(VapiStartupParam startupParam)
        {
            AppWinSimSimulatorServices.StartupParam* startupParamPtr = startupParam.getPtr();
            Module1.setStartupParam(this._uthis, *startupParamPtr);
        }

        public unsafe void terminateByEngineMode()
        {
            Module1.terminateByEngineMode(this._uthis);
        }

        public unsafe void notifyTerm()
        {
            Module1.notifyTerm(this._uthis);
        }

        public unsafe VapiStatus runUiTrigger()
        {
            VapiStatus status = new VapiStatus();
            status.val = (VapiStatus.Status)Module1.runUiTrigger(this._uthis);
            return status;
        }

        /// <summary>
        /// The managed path is converted to a native buffer with getNative and released with
        /// FreeHGlobal only after the native call returns. A null path skips the conversion and
        /// passes a null pointer. The native status is cast directly to VapiStatus.Status.
        /// </summary>
        public unsafe VapiStatus setCaptureImageFilePath(string filePath, int camId, int captureNo, VapiCaptureImageType imageType)
        {
            IntPtr nativeString = IntPtr.Zero;
            sbyte* nativePath = null;
            if (filePath != null)
            {
                nativeString = Module1.getNative(Module1.getInstance(), filePath);
                nativePath = (sbyte*)nativeString.ToPointer();
            }
            JalderiaStatus result = Module1.setCaptureImageFilePath(this._uthis, nativePath, camId, captureNo, (CaptureImageType)imageType);
            if (filePath != null)
            {
                Marshal.FreeHGlobal(nativeString);
            }
            VapiStatus status = new VapiStatus();
            status.val = (VapiStatus.Status)result;
            return status;
        }

        /// <summary>
        /// Like updateScreen and changeCurrentImageProcType, this turns the managed bool into the 1
        /// or 0 that the native function takes.
        /// </summary>
        public unsafe void updateCompositeLayer([MarshalAs(UnmanagedType.U1)] bool bSynchronized)
        {
            Module1.updateCompositeLayer(this._uthis, bSynchronized ? 1 : 0);
        }

        public unsafe void updateScreen([MarshalAs(UnmanagedType.U1)] bool bSynchronized)
        {
            Module1.updateScreen(this._uthis, bSynchronized ? 1 : 0);
        }

        public unsafe void changeCurrentImageProcType([MarshalAs(UnmanagedType.U1)] bool bForward)
        {
            Module1.changeCurrentImageProcType(this._uthis, bForward ? 1 : 0);
        }

        /// <summary>
        /// Passes 0 for the flag and skips the checks made by the other overload.
        /// </summary>
        public unsafe VapiStatus changeSystemMode()
        {
            VapiStatus status = new VapiStatus();
            status.val = (VapiStatus.Status)Module1.changeSystemMode(this._uthis, 0);
            return status;
        }

        /// <summary>
        /// Fails with INVALID_OPERATION if the native mode already equals the requested one, or if
        /// the target is neither RUN nor STOP. Otherwise only bAutoManual goes to the native
        /// changeSystemMode; the target mode is not passed. For example, current RUN, target STOP
        /// and bAutoManual true give a native call with 1; a target of CAMERA_SETTING is rejected.
        /// </summary>
        public unsafe VapiStatus changeSystemMode(SystemMode mode, [MarshalAs(UnmanagedType.U1)] bool bAutoManual)
        {
            VapiStatus status = new VapiStatus();
            if ((int)Module1.getSystemMode(this._uthis) == (int)mode)
            {
                status.val = VapiStatus.Status.INVALID_OPERATION;
                return status;
            }
            switch (mode)
            {
                case SystemMode.SYSTEM_MODE_STOP:
                case SystemMode.SYSTEM_MODE_RUN:
                    status.val = (VapiStatus.Status)Module1.changeSystemMode(this._uthis, bAutoManual ? 1 : 0);
                    return status;
            }
            status.val = VapiStatus.Status.INVALID_OPERATION;
            return status;
        }

        public unsafe SystemMode getSystemMode()
        {
            return (SystemMode)Module1.getSystemMode(this._uthis);
        }

        public unsafe void showDebugDialog()
        {
            Module1.showDebugDialog(this._uthis);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool canSaveNow()
        {
            return Module1.canSaveNow(this._uthis) != 0;
        }

        /// <summary>
        /// Maps the managed bool onto the native status values SUCCESS or FAILED.
        /// </summary>
        public unsafe void setCopySettingFilesStatus([MarshalAs(UnmanagedType.U1)] bool status)
        {
            if (status)
            {
                Module1.setCopySettingFilesStatus(this._uthis, JalderiaStatus.SUCCESS);
            }
            else
            {
                Module1.setCopySettingFilesStatus(this._uthis, JalderiaStatus.FAILED);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isConnectorInspectSetting()
        {
            return Module1.isConnectorInspectSetting(this._uthis) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isLJVCameraInspectSetting()
        {
            return Module1.isLJVCameraInspectSetting(this._uthis) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool is21MCameraInspectSetting()
        {
            return Module1.is21MCameraInspectSetting(this._uthis) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isRobotInspectSetting()
        {
            return Module1.isRobotInspectSetting(this._uthis) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isRegionExpandInspectSetting()
        {
            return Module1.isRegionExpandInspectSetting(this._uthis) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isEnableInputUiTrigger()
        {
            return Module1.isEnableInputUiTrigger(this._uthis) != 0;
        }

        public unsafe InspectCameraSettingType getInspectCameraSettingType()
        {
            return (InspectCameraSettingType)Module1.getInspectCameraSettingType(this._uthis);
        }

        /// <summary>
        /// The overload with a camera id asks about that one camera; the overload without
        /// parameters makes the native query that takes no id. The ColorTrax pair below follows the
        /// same pattern.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool existsRayTraxCapture(int cameraId)
        {
            return Module1.existsRayTraxCapture(this._uthis, cameraId) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool existsRayTraxCapture()
        {
            return Module1.existsRayTraxCapture(this._uthis) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isRayTraxCapture(int cameraId, int captureNo)
        {
            return Module1.isRayTraxCapture(this._uthis, cameraId, captureNo) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isRayTraxInputImage(VapiCaptureImageType imageType)
        {
            return Module1.isRayTraxInputImage(this._uthis, (CaptureImageType)imageType) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isRayTraxOutputImage(VapiCaptureImageType imageType)
        {
            return Module1.isRayTraxOutputImage(this._uthis, (CaptureImageType)imageType) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool existsColorTraxCapture(int cameraId)
        {
            return Module1.existsColorTraxCapture(this._uthis, cameraId) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool existsColorTraxCapture()
        {
            return Module1.existsColorTraxCapture(this._uthis) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isColorTraxCapture(int cameraId, int captureNo)
        {
            return Module1.isColorTraxCapture(this._uthis, cameraId, captureNo) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isColorTraxInputImage(VapiCaptureImageType imageType)
        {
            return Module1.isColorTraxInputImage(this._uthis, (CaptureImageType)imageType) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isColorTraxOutputImage(VapiCaptureImageType imageType)
        {
            return Module1.isColorTraxOutputImage(this._uthis, (CaptureImageType)imageType) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool accumulatesRayTraxStoredSourceImages()
        {
            return Module1.accumulatesRayTraxStoredSourceImages(this._uthis) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool accumulatesRayTraxOutputSourceImages()
        {
            return Module1.accumulatesRayTraxOutputSourceImages(this._uthis) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool accumulatesRayTraxVisionDatabaseSourceImages()
        {
            return Module1.accumulatesRayTraxVisionDatabaseSourceImages(this._uthis) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isOutputEnabled()
        {
            return Module1.isOutputEnabled(this._uthis) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isLaserScannerCamera(int cameraId)
        {
            return Module1.isLaserScannerCamera(this._uthis, cameraId) != 0;
        }

        /// <summary>
        /// The int is cast straight to the native RayTraxSimulationFileType with no range check;
        /// getRayTraxSimulationType returns the same enum as an int.
        /// </summary>
        public unsafe void setRayTraxSimulationType(int type)
        {
            Module1.setRayTraxSimulationType(this._uthis, (AppWinSimSimulatorServices.RayTraxSimulationFileType)type);
        }

        public unsafe int getRayTraxSimulationType()
        {
            return (int)Module1.getRayTraxSimulationType(this._uthis);
        }

        /// <summary>
        /// Uses the same conversion and release sequence as setCaptureImageFilePath; imageType is
        /// passed as a raw int here rather than a VapiCaptureImageType.
        /// </summary>
        public unsafe VapiStatus checkIsFileValid(string filePath, int cameraId, int imageType)
        {
            sbyte* nativePath = null;
            IntPtr nativeString = IntPtr.Zero;
            if (filePath != null)
            {
                nativeString = Module1.getNative(Module1.getInstance(), filePath);
                nativePath = (sbyte*)nativeString.ToPointer();
            }
            VapiStatus status = new VapiStatus();
            status.val = (VapiStatus.Status)Module1.checkIsFileValid(this._uthis, nativePath, cameraId, imageType);
            if (filePath != null)
            {
                Marshal.FreeHGlobal(nativeString);
            }
            return status;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this._Dispose();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed view of a native StartupParam block; each property reads or writes memory at a
        /// fixed byte offset from `_uthis`, so the offsets must match the native layout.
        /// </summary>
        public class VapiStartupParam : IDisposable
        {
            /// <summary>
            /// Pointer to the native block; it is null if the allocation in the public constructor
            /// returned null, and any property access then dereferences null.
            /// </summary>
            private unsafe AppWinSimSimulatorServices.StartupParam* _uthis;

            /// <summary>
            /// True when this wrapper must release the block with Module1.delete on disposal.
            /// </summary>
            private bool _bUnmageCreated;

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                _Dispose();
            }

            internal unsafe AppWinSimSimulatorServices.StartupParam* getPtr()
            {
                return this._uthis;
            }

            private void _Dispose()
            {
                this.DestructorGenerated();
            }

            /// <summary>
            /// Only owned blocks are released; both branches clear the pointer so that a second
            /// disposal does not delete the block again.
            /// </summary>
            private unsafe void DestructorGenerated()
            {
                if (this._bUnmageCreated)
                {
                    Module1.delete((void*)this._uthis);
                    this._uthis = null;
                    return;
                }
                this._uthis = null;
            }

            /// <summary>
            /// Allocates the raw block with Module1.@new and constructs it in place. flag is set on
            /// both normal paths, so the finally block deletes the raw memory only if
            /// constructStartupParam throws. The result is always marked as owned.
            /// </summary>
            public unsafe VapiStartupParam()
            {
                AppWinSimSimulatorServices.StartupParam* startupParamPtr;
                AppWinSimSimulatorServices.StartupParam* __this = (AppWinSimSimulatorServices.StartupParam*)Module1.@new(0x204);
                bool flag = false;
                try
                {
                    if (__this == null)
                    {
                        startupParamPtr = null;
                        flag = true;
                    }
                    else
                    {
                        startupParamPtr = Module1.constructStartupParam(__this);
                        flag = true;
                    }
                }
                finally
                {
                    if (!flag)
                    {
                        Module1.delete((void*)__this);
                    }
                }
                this._uthis = startupParamPtr;
                this._bUnmageCreated = true;
            }

            /// <summary>
            /// Wraps a block that belongs to someone else; disposal only drops the pointer unless
            /// setUnmanageCreated is called.
            /// </summary>
            internal unsafe VapiStartupParam(AppWinSimSimulatorServices.StartupParam* uthis)
            {
                this._uthis = uthis;
                this._bUnmageCreated = false;
            }

            /// <summary>
            /// Makes this wrapper responsible for deleting the block on disposal.
            /// </summary>
            internal void setUnmanageCreated()
            {
                this._bUnmageCreated = true;
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Integer at byte offset 0.
            /// </summary>
            public unsafe int controllerType
            {
                get
                {
                    return *((int*)this._uthis);
                }
                set
                {
                    *((int*)this._uthis) = value;
                }
            }

            /// <summary>
            /// Integer at byte offset 4; softwareGrade and defaultLanguageType follow at 8 and 12.
            /// </summary>
            public unsafe int region
            {
                get
                {
                    return *((int*)((long)this._uthis + 4));
                }
                set
                {
                    *((int*)((long)this._uthis + 4)) = value;
                }
            }

            public unsafe int softwareGrade
            {
                get
                {
                    return *((int*)((long)this._uthis + 8));
                }
                set
                {
                    *((int*)((long)this._uthis + 8)) = value;
                }
            }

            public unsafe int defaultLanguageType
            {
                get
                {
                    return *((int*)((long)this._uthis + 12));
                }
                set
                {
                    *((int*)((long)this._uthis + 12)) = value;
                }
            }

            /// <summary>
            /// Pointer arithmetic on an int* counts in ints, so +4 means byte offset 16; this array
            /// of four ints covers bytes 16 to 31.
            /// </summary>
            public unsafe Vapi_INT_Array connectedCameraType =>
                new Vapi_INT_Array((int*)this._uthis + 4, 4);

            /// <summary>
            /// +8 ints is byte offset 32; the four entries cover bytes 32 to 47, which ends exactly
            /// where workSpaceFolderPath begins.
            /// </summary>
            public unsafe Vapi_INT_Array cameraEnabled =>
                new Vapi_INT_Array((int*)this._uthis + 8, 4);

            /// <summary>
            /// Character buffer of 460 bytes starting at byte offset 48, read through
            /// FileSystemStringConvertController.getString.
            /// </summary>
            public unsafe string workSpaceFolderPath
            {
                get
                {
                    FileSystemStringConvertController* fileSystemStringConvertControllerPtr = Module1.getInstance();
                    return Module1.getString(fileSystemStringConvertControllerPtr, new IntPtr((byte*)this._uthis + 48));
                }
                set
                {
                    FileSystemStringConvertController* __this = Module1.getInstance();
                    // getNative returns a buffer that this setter releases with FreeHGlobal after
                    // the copy.
                    IntPtr intPtr = Module1.getNative(__this, value);
                    sbyte* start = (sbyte*)intPtr.ToPointer();
                    // Counts the bytes up to the terminating zero; for a converted path of five
                    // bytes, end stops five bytes after start and the length is 5.
                    sbyte* end = start;
                    if (*start != 0)
                    {
                        do
                        {
                            end++;
                        }
                        while (*end != 0);
                    }
                    int length = (int)(end - start);
                    // A length of 460 or more throws IndexOutOfRangeException unless getOSType
                    // returns 3 or 4; in those two cases the value is still copied into the
                    // 460-byte field.
                    if (460 <= length)
                    {
                        if (3 != Module1.getOSType(__this) && 4 != Module1.getOSType(__this))
                        {
                            throw new IndexOutOfRangeException();
                        }
                        Module1.strncpy_s((sbyte*)((long)this._uthis + 48), 460u, start, uint.MaxValue);
                        Marshal.FreeHGlobal(intPtr);
                    }
                    else
                    {
                        // Shorter values are copied with the destination size 460 given to
                        // strncpy_s.
                        Module1.strncpy_s((sbyte*)((long)this._uthis + 48), 460u, start, uint.MaxValue);
                        Marshal.FreeHGlobal(intPtr);
                    }
                }
            }

            /// <summary>
            /// Returns a wrapper around the AppSettingId that starts at byte offset 508, directly
            /// after the 460-byte path buffer (48 + 460 = 508).
            /// </summary>
            public unsafe VapiSettingId initialSettingId =>
                new VapiSettingId((AppSettingId*)((long)this._uthis + 508));
        }
    }
}
