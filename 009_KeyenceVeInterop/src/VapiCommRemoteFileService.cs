/*
 * Wraps a native remote file service object in a managed class. Each file operation copies its
 * string arguments into unmanaged buffers, calls the matching Module1 entry point with the stored
 * native pointer, frees the buffers and casts the returned JalderiaStatus into a VapiStatus. An
 * instance either creates its own native object (the public constructor, which getInstance also
 * uses) or wraps one passed in by internal code, and _bUnmageCreated records which. Events reach
 * callbackHandler, which relays them asynchronously to one static delegate that addCallback sets
 * and removeCallback clears, so all instances share a single subscriber.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Remoting.Messaging;

    public class VapiCommRemoteFileService : VapiCommServiceCommonInterface
    {
        /// <summary>
        /// Target of every forwarded call; ReleaseNative sets it to null when the object is
        /// disposed.
        /// </summary>
        private unsafe AppCommRemoteFileService* _uthis;
        /// <summary>
        /// True when this instance made the native object (public constructor or
        /// setUnmanageCreated), false when it wraps a pointer given to the internal constructor.
        /// </summary>
        private bool _bUnmageCreated;
        /// <summary>
        /// Filled lazily by getInstance.
        /// </summary>
        private static VapiCommRemoteFileService _it;
        /// <summary>
        /// Static, so it holds one subscriber for all instances; each addCallback replaces the
        /// previous delegate rather than combining with it.
        /// </summary>
        public static VapiCommRemoteFileServiceCallbackFuncDelegate callBackFunc;

        internal unsafe AppCommRemoteFileService* getPtr()
        {
            return this._uthis;
        }

        public unsafe VapiCommRemoteFileService()
        {
            // flag stays false only if an assignment inside the try throws, and then the finally
            // disposes the base before the exception leaves the constructor.
            bool flag = false;
            try
            {
                this._uthis = Module1.acb();
                this._bUnmageCreated = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Wraps a native object created elsewhere and marks it as not created here;
        /// setUnmanageCreated can mark it as created here later.
        /// </summary>
        internal unsafe VapiCommRemoteFileService(AppCommRemoteFileService* uthis)
        {
            bool flag = false;
            try
            {
                this._uthis = uthis;
                this._bUnmageCreated = false;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }

        private void Destroy()
        {
            this.ReleaseNative();
        }

        private unsafe void ReleaseNative()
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
        /// The first call builds the shared instance with the public constructor, and every later
        /// call returns that same object.
        /// </summary>
        public static VapiCommRemoteFileService getInstance()
        {
            if (_it == null)
            {
                _it = new VapiCommRemoteFileService();
            }
            return _it;
        }

        /// <summary>
        /// Needs callBackFunc to have been set by addCallback. BeginInvoke queues the subscriber on
        /// a thread-pool thread, so the native caller returns without waiting, and the completion
        /// callback makes sure EndInvoke runs.
        /// </summary>
        public void callbackHandler(int systemId, CallbackEventType eventType, VapiStatus status)
        {
            AsyncCallback callback = new AsyncCallback(VapiCommRemoteFileService.callbackHandlerFinished);
            callBackFunc.BeginInvoke(systemId, eventType, status, callback, null);
        }

        /// <summary>
        /// Gets the original delegate back through AsyncResult.AsyncDelegate, and EndInvoke
        /// completes the call and rethrows on this pool thread any exception the subscriber threw.
        /// </summary>
        public static void callbackHandlerFinished(IAsyncResult ar)
        {
            ((VapiCommRemoteFileServiceCallbackFuncDelegate) ((AsyncResult) ar).AsyncDelegate).EndInvoke(ar);
        }

        public unsafe void addCallback(VapiCommRemoteFileServiceCallbackFuncDelegate func)
        {
            // The delegate is in place before the native side is armed, so the first event finds it.
            callBackFunc = func;
            Module1.AppCommRemoteFileService_addCallback(this._uthis);
        }

        /// <summary>
        /// The native side is disarmed before the delegate is cleared, so an event that arrives in
        /// between still finds a subscriber.
        /// </summary>
        public unsafe void removeCallback()
        {
            Module1.abz(this._uthis);
            callBackFunc = null;
        }

        /// <summary>
        /// nestCount is passed as its int value (-1 for all levels, otherwise 0 to 10), and
        /// bDownloadList becomes 1 or 0. The ANSI buffer is freed as soon as the native call
        /// returns, so the native side cannot keep the pointer.
        /// </summary>
        public unsafe VapiStatus requestFileList(int systemId, string pPathPosition, NestCountCode nestCount, [MarshalAs(UnmanagedType.U1)] bool bDownloadList)
        {
            VapiStatus status;
            IntPtr ptr = Marshal.StringToHGlobalAnsi(pPathPosition);
            sbyte* ptrPtr = (sbyte*) ptr.ToPointer();
            JalderiaStatus status2 = Module1.aby(this._uthis, systemId, ptrPtr, (int) nestCount, bDownloadList ? 1 : 0);
            Marshal.FreeHGlobal(ptr);
            // The cast keeps the numeric code unchanged, and the resulting VapiStatus.Status
            // member is whichever one has that number.
            status.val = (VapiStatus.Status) status2;
            return status;
        }

        /// <summary>
        /// Behaves like the other overload with bDownloadList false, which sends 0.
        /// </summary>
        public unsafe VapiStatus requestFileList(int systemId, string pPathPosition, NestCountCode nestCount)
        {
            VapiStatus status;
            IntPtr ptr = Marshal.StringToHGlobalAnsi(pPathPosition);
            sbyte* ptrPtr = (sbyte*) ptr.ToPointer();
            JalderiaStatus status2 = Module1.aby(this._uthis, systemId, ptrPtr, (int) nestCount, 0);
            Marshal.FreeHGlobal(ptr);
            status.val = (VapiStatus.Status) status2;
            return status;
        }

        public unsafe VapiStatus getFileInfo(int systemId, string pFileName, out VapiRemoteFileInfo pFileInfoSet)
        {
            VapiRemoteFileInfo pval;
            VapiStatus status;
            IntPtr ptr = Marshal.StringToHGlobalAnsi(pFileName);
            sbyte* ptrPtr = (sbyte*) ptr.ToPointer();
            // The result object is created and handed to the out parameter before the native call,
            // so the caller always gets an object even when the status reports failure. The native
            // side fills it through the pointer from getPtr.
            pval = new VapiRemoteFileInfo();
            pFileInfoSet = pval;
            AppRemoteFileInfo* puthis = pval.getPtr();
            JalderiaStatus status2 = Module1.abw(this._uthis, systemId, ptrPtr, puthis);
            Marshal.FreeHGlobal(ptr);
            status.val = (VapiStatus.Status) status2;
            return status;
        }

        public unsafe VapiStatus makeDir(int systemId, string pPathPosition, string pPathName)
        {
            VapiStatus status;
            IntPtr ptr = Marshal.StringToHGlobalAnsi(pPathPosition);
            sbyte* ptrPtr = (sbyte*) ptr.ToPointer();
            IntPtr ptr2 = Marshal.StringToHGlobalAnsi(pPathName);
            sbyte* ptrPtr2 = (sbyte*) ptr2.ToPointer();
            JalderiaStatus status2 = Module1.abv(this._uthis, systemId, ptrPtr, ptrPtr2);
            Marshal.FreeHGlobal(ptr);
            Marshal.FreeHGlobal(ptr2);
            status.val = (VapiStatus.Status) status2;
            return status;
        }

        public unsafe VapiStatus downloadFile(int systemId, string pDstFilePath, string pSrcFilePath, OptionCode optionFlag)
        {
            VapiStatus status;
            // Here the destination path goes through Module1.sp and sr rather than
            // StringToHGlobalAnsi, but its pointer is still released with FreeHGlobal after the
            // call.
            IntPtr ptr = Module1.sr(Module1.sp(), pDstFilePath);
            sbyte* ptrPtr = (sbyte*) ptr.ToPointer();
            IntPtr ptr2 = Marshal.StringToHGlobalAnsi(pSrcFilePath);
            sbyte* ptrPtr2 = (sbyte*) ptr2.ToPointer();
            JalderiaStatus status2 = Module1.abu(this._uthis, systemId, ptrPtr, ptrPtr2, (int) optionFlag);
            Marshal.FreeHGlobal(ptr);
            Marshal.FreeHGlobal(ptr2);
            status.val = (VapiStatus.Status) status2;
            return status;
        }

        public unsafe VapiStatus uploadFile(int systemId, string pDstFilePath, string pSrcFilePath, OptionCode optionFlag)
        {
            // This mirrors downloadFile: here the source path is converted through sp and sr,
            // while the destination is copied as ANSI.
            FileSystemStringConvertController* uthis = Module1.sp();
            VapiStatus status;
            IntPtr ptr = Marshal.StringToHGlobalAnsi(pDstFilePath);
            sbyte* ptrPtr = (sbyte*) ptr.ToPointer();
            IntPtr ptr2 = Module1.sr(uthis, pSrcFilePath);
            sbyte* ptrPtr2 = (sbyte*) ptr2.ToPointer();
            JalderiaStatus status2 = Module1.abt(this._uthis, systemId, ptrPtr, ptrPtr2, (int) optionFlag);
            Marshal.FreeHGlobal(ptr);
            Marshal.FreeHGlobal(ptr2);
            status.val = (VapiStatus.Status) status2;
            return status;
        }

        public unsafe VapiStatus deleteFile(int systemId, string pPathName, OptionCode optionFlag)
        {
            VapiStatus status;
            IntPtr ptr = Marshal.StringToHGlobalAnsi(pPathName);
            sbyte* ptrPtr = (sbyte*) ptr.ToPointer();
            // optionFlag is sent as its int value, 0 for OPT_DEFAULT and 1 for OPT_FORCE.
            JalderiaStatus status2 = Module1.abs(this._uthis, systemId, ptrPtr, (int) optionFlag);
            Marshal.FreeHGlobal(ptr);
            status.val = (VapiStatus.Status) status2;
            return status;
        }

        public unsafe VapiStatus renameFile(int systemId, string pOrgPathName, string pTgtPathName, OptionCode optionFlag)
        {
            VapiStatus status;
            IntPtr ptr = Marshal.StringToHGlobalAnsi(pOrgPathName);
            sbyte* ptrPtr = (sbyte*) ptr.ToPointer();
            IntPtr ptr2 = Marshal.StringToHGlobalAnsi(pTgtPathName);
            sbyte* ptrPtr2 = (sbyte*) ptr2.ToPointer();
            JalderiaStatus status2 = Module1.abr(this._uthis, systemId, ptrPtr, ptrPtr2, (int) optionFlag);
            Marshal.FreeHGlobal(ptr);
            Marshal.FreeHGlobal(ptr2);
            status.val = (VapiStatus.Status) status2;
            return status;
        }

        public unsafe VapiStatus getDriveSpace(int systemId, string pDrivePosition, out VapiRemoteDriveSpaceInfo pSpaceInfo)
        {
            VapiRemoteDriveSpaceInfo pval;
            VapiStatus status;
            IntPtr ptr = Marshal.StringToHGlobalAnsi(pDrivePosition);
            sbyte* ptrPtr = (sbyte*) ptr.ToPointer();
            // Same pattern as getFileInfo: the caller receives the object before the native call
            // fills it.
            pval = new VapiRemoteDriveSpaceInfo();
            pSpaceInfo = pval;
            AppRemoteDriveSpaceInfo* puthis = pval.getPtr();
            JalderiaStatus status2 = Module1.abq(this._uthis, systemId, ptrPtr, puthis);
            Marshal.FreeHGlobal(ptr);
            status.val = (VapiStatus.Status) status2;
            return status;
        }

        public unsafe VapiStatus cancelFileTransfer()
        {
            VapiStatus status;
            // Takes no systemId, so the cancel applies to the native object as a whole.
            status.val = (VapiStatus.Status) Module1.abp(this._uthis);
            return status;
        }

        /// <summary>
        /// Both branches release the native pointer and then pass the same disposing value to the
        /// base. The finally makes the base disposal run even if ReleaseNative throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseNative();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Members number 0, 1 and 2, and the two aliases reuse 0 and 1, so a switch cannot list a
        /// name and its alias as separate cases. Upload has no alias.
        /// </summary>
        public enum CallbackEventType
        {
            CALLBACK_REMOTE_FILE_REQUEST_FILE_LIST,
            CALLBACK_REMOTE_FILE_DOWNLOAD_FILE,
            CALLBACK_REMOTE_FILE_UPLOAD_FILE,
            // The names VisionRemocon uses.
            REMOTE_FILE_NOTIFY_FILELIST = CALLBACK_REMOTE_FILE_REQUEST_FILE_LIST, REMOTE_FILE_NOTIFY_DOWNLOAD = CALLBACK_REMOTE_FILE_DOWNLOAD_FILE
        }

        public enum FileListCode
        {
            FILE_LIST_MAX = 0xffff
        }

        public enum NestCountCode
        {
            /// <summary>
            /// -1 asks for every nesting level, and 0 to 10 set an explicit depth.
            /// </summary>
            NEST_COUNT_ALL = -1,
            NEST_COUNT_MAX = 10,
            NEST_COUNT_MIN = 0
        }

        public enum OptionCode
        {
            OPT_DEFAULT = 0,
            OPT_FORCE = 1
        }

        /// <summary>
        /// Handlers run on a thread-pool thread through BeginInvoke, not on the thread that raised
        /// the native event.
        /// </summary>
        public delegate void VapiCommRemoteFileServiceCallbackFuncDelegate(int systemId, CallbackEventType eventType, VapiStatus status);
    }
}
