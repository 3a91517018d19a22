/*
 * Wraps one native remote-capture object in a managed singleton. The public constructor gets that
 * object from Module1.aaz and marks it as owned, while the internal one adopts a caller's pointer.
 * requestCapture, transferImage and the two cancel methods each pass the stored pointer and their
 * arguments to a Module1 function, then turn the returned integer into a VapiStatus. Events handed
 * to callbackHandler run the static callBackFunc asynchronously with a CallbackEventType value.
 * After Dispose the pointer is null, and any later call passes null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
    public class VapiCommRemoteCaptureService
	: VapiCommServiceCommonInterface
    {
        /// <summary>
        /// Pointer passed to every Module1 call; it is null once finalizeUnmanaged has run.
        /// </summary>
        unsafe private AppCommRemoteCaptureService* _uthis;
        private bool _bUnmageCreated; // 残コードでunmanageコードが生成されている
        #region VapiCommRemoteCaptureService - Singleton
        private static VapiCommRemoteCaptureService _it;

        unsafe internal AppCommRemoteCaptureService* getPtr()
        {
            return this._uthis;
        }

        unsafe public VapiCommRemoteCaptureService()
        {
            // If Module1.aaz throws, flag stays false and the base is disposed before the
            // exception propagates.
            bool flag = false;
            try
            {
                this._uthis = Module1.aaz();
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
        /// Adopts a pointer without marking it as owned; setUnmanageCreated can change that later.
        /// </summary>
        unsafe internal VapiCommRemoteCaptureService(AppCommRemoteCaptureService* uthis)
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

        private void destruct()
        {
            this.finalizeUnmanaged();
        }

        unsafe private void finalizeUnmanaged()
        {
            // Either branch only sets the pointer to null.
            if (this._bUnmageCreated)
            {
                this._uthis = (AppCommRemoteCaptureService*)((void*)0);
            }
            else
            {
                this._uthis = (AppCommRemoteCaptureService*)((void*)0);
            }
        }

        public static VapiCommRemoteCaptureService getInstance()
        {
            if (VapiCommRemoteCaptureService._it == null)
            {
                // The first call builds the wrapper with the public constructor, so the singleton
                // owns its native object; every later call returns that same instance.
                VapiCommRemoteCaptureService._it = new VapiCommRemoteCaptureService();
            }
            return VapiCommRemoteCaptureService._it;
        }
        /// <summary>
        /// Values are 0 and 1 in the order shown, and callbackHandler passes them to the delegate
        /// unchanged.
        /// </summary>
        public enum CallbackEventType
        {
            CALLBACK_REQUEST_CAPTURE,
            CALLBACK_TRANSFER_IMAGE
        }

        public delegate void VapiCommRemoteCaptureServiceCallbackFuncDelegate(int systemId, VapiCommRemoteCaptureService.CallbackEventType eventType, VapiStatus status);

        /// <summary>
        /// Static, so one handler serves every instance; callbackHandler throws
        /// NullReferenceException while it is null.
        /// </summary>
        public static VapiCommRemoteCaptureServiceCallbackFuncDelegate callBackFunc;

        public void callbackHandler(int systemId, VapiCommRemoteCaptureService.CallbackEventType eventType, VapiStatus status)
        {
            AsyncCallback callback = new AsyncCallback(VapiCommRemoteCaptureService.callbackHandlerFinished);
            // The delegate runs on a thread-pool thread, and this method returns without waiting
            // for it.
            VapiCommRemoteCaptureService.callBackFunc.BeginInvoke(systemId, eventType, status, callback, null);
        }

        /// <summary>
        /// Called when the asynchronous handler ends; EndInvoke completes the call and rethrows any
        /// exception the handler raised.
        /// </summary>
        public static void callbackHandlerFinished(IAsyncResult ar)
        {
            ((VapiCommRemoteCaptureService.VapiCommRemoteCaptureServiceCallbackFuncDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
        }

        /// <summary>
        /// Calls the native side first, then clears the static delegate for every instance.
        /// </summary>
        unsafe public void removeCallback()
        {
            Module1.aax(this._uthis);
            VapiCommRemoteCaptureService.callBackFunc = null;
        }

        unsafe public VapiStatus requestCapture(int systemId, int unitId, [MarshalAs(UnmanagedType.U1)] bool bImmediateTrigger, [MarshalAs(UnmanagedType.U1)] bool bEnableBindCondition)
        {
            VapiStatus result = default(VapiStatus);
            // The booleans are passed as ints, so (true, false) arrives as 1, 0.
            result.val = (VapiStatus.Status)Module1.aaw(this._uthis, systemId, unitId, bImmediateTrigger ? 1 : 0, bEnableBindCondition ? 1 : 0);
            return result;
        }


        /// <summary>
        /// Same as the four-argument overload but without bEnableBindCondition, so the three-int
        /// form of Module1.aaw is called.
        /// </summary>
        unsafe public VapiStatus requestCapture(int systemId, int unitId, [MarshalAs(UnmanagedType.U1)] bool bImmediateTrigger)
        {
            VapiStatus result = default(VapiStatus);
            result.val = (VapiStatus.Status)Module1.aaw(this._uthis, systemId, unitId, bImmediateTrigger ? 1 : 0);
            return result;
        }

        unsafe public VapiStatus transferImage(int systemId, int cameraId, string imageFilePath, VapiImageFormatType imageFormat)
        {
            VapiStatus result = default(VapiStatus);
            // The path becomes a null-terminated ANSI string that is freed only after Module1.aav
            // returns; characters outside the ANSI code page may not survive the copy.
            IntPtr ptr = Marshal.StringToHGlobalAnsi(imageFilePath);
            IntPtr ptrLocalVar = ptr;
            sbyte* endPtr = (sbyte*)ptrLocalVar.ToPointer();
            result.val = (VapiStatus.Status)Module1.aav(this._uthis, systemId, cameraId, endPtr, (int)imageFormat);
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        unsafe public VapiStatus cancelCapture()
        {
            VapiStatus result = default(VapiStatus);
            // Takes no system id; only the stored pointer is passed.
            result.val = (VapiStatus.Status)Module1.aau(this._uthis);
            return result;
        }

        unsafe public VapiStatus cancelTransferImage()
        {
            VapiStatus result = default(VapiStatus);
            result.val = (VapiStatus.Status)Module1.aat(this._uthis);
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The return inside try still runs the finally, so base.Dispose(true) follows
            // finalizeUnmanaged; the other path ends with base.Dispose(false).
            if (disposing)
            {
                try
                {
                    this.finalizeUnmanaged();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                this.finalizeUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
}
