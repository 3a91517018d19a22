/*
 * Wraps a native history-logging service pointer for managed callers. getInstance hands out a
 * lazily created shared instance, and its start, stop, header and callback methods pass the stored
 * pointer to Module1 functions and turn each native status code into a VapiStatus. Events reach
 * callbackHandler, which runs the one static delegate asynchronously and finishes it in
 * callbackHandlerFinished. The delegate is registered with addCallback and cleared with
 * removeCallback. Disposal nulls the stored pointer and then defers to the base class.
 */
using System;
using System.Runtime.InteropServices;
using Keyence.Ve.XForward;

namespace Keyence.Ve.Interop
{
    public class VapiCommHistoryLoggingService : VapiCommServiceCommonInterface
    {
        /// <summary>
        /// Event kinds passed to the registered delegate. The aliases share the three underlying
        /// values, so Update compares equal to CALLBACK_DATA.
        /// </summary>
        public enum CallbackEventType
        {
            CALLBACK_HEADER,
            CALLBACK_DATA,
            CALLBACK_STOP_LOG,
            // The names VisionRemocon uses: a new header adds the history node, each stored
            // history (Update) marks it.
            HISTORY_NOTIFY_HISTORYLOG_HEADER = CALLBACK_HEADER, NewData = CALLBACK_HEADER,
            HISTORY_NOTIFY_HISTORYLOG_DATA = CALLBACK_DATA, Update = CALLBACK_DATA, HISTORY_NOTIFY_HISTORYLOG_END = CALLBACK_STOP_LOG
        };

        public delegate void VapiCommHistoryLoggingServiceCallbackFuncDelegate(int systemId, CallbackEventType eventType, VapiStatus status);

        private unsafe AppCommHistoryLoggingService* _uthis;
        /// <summary>
        /// True when the pointer came from the public constructor or was marked by
        /// setUnmanageCreated. False when it was handed in through the internal constructor.
        /// </summary>
        private bool _bUnmageCreated;

        /// <summary>
        /// Backs getInstance and stays null until the first call creates it.
        /// </summary>
        private static VapiCommHistoryLoggingService _it = null;

        /// <summary>
        /// Static, so one delegate serves every instance. addCallback replaces it and
        /// removeCallback sets it back to null.
        /// </summary>
        public static VapiCommHistoryLoggingServiceCallbackFuncDelegate callBackFunc;

        internal unsafe AppCommHistoryLoggingService* getPtr()
        {
            return this._uthis;
        }

        public unsafe VapiCommHistoryLoggingService()
        {
            bool bSuccess = false;
            try
            {
                this._uthis = Module1.yv();
                this._bUnmageCreated = true;

                bSuccess = true;
            }
            finally
            {
                // If the native call threw, bSuccess is still false, so the base part is disposed
                // before the exception leaves the constructor.
                if (bSuccess == false)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Wraps a pointer supplied by other interop code. The flag stays false until
        /// setUnmanageCreated marks it.
        /// </summary>
        internal unsafe VapiCommHistoryLoggingService(AppCommHistoryLoggingService* uthis)
        {
            bool bSuccess = false;
            try
            {
                this._uthis = uthis;
                this._bUnmageCreated = false;

                bSuccess = true;
            }
            finally
            {
                if (bSuccess == false)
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
            releaseNative();
        }

        private unsafe void releaseNative()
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


        public static VapiCommHistoryLoggingService getInstance()
        {
            if (_it == null)
            {
                _it = new VapiCommHistoryLoggingService();
            }
            return _it;
        }

        public void callbackHandler(int systemId, CallbackEventType eventType, VapiStatus status)
        {
            AsyncCallback ac;
            ac = new AsyncCallback(callbackHandlerFinished);
            // BeginInvoke runs the delegate on a thread-pool thread, so this handler returns
            // without waiting for it. callbackHandlerFinished runs when the delegate completes.
            callBackFunc.BeginInvoke(systemId, eventType, status, ac, null);
        }

        public static void callbackHandlerFinished(IAsyncResult ar)
        {
            System.Runtime.Remoting.Messaging.AsyncResult r = (System.Runtime.Remoting.Messaging.AsyncResult)ar;
            VapiCommHistoryLoggingServiceCallbackFuncDelegate c = (VapiCommHistoryLoggingServiceCallbackFuncDelegate)r.AsyncDelegate;
            // EndInvoke completes the asynchronous call and rethrows, on the completion thread,
            // any exception the delegate raised.
            c.EndInvoke(ar);
        }
        
        public unsafe void addCallback(VapiCommHistoryLoggingServiceCallbackFuncDelegate func)
        {
            // The delegate is in place before the native side is armed, so the first event finds it.
            callBackFunc = func;
            Module1.AppCommHistoryLoggingService_addCallback(this._uthis);
        }

        /// <summary>
        /// The header of the running history log, in a new block owned by its wrapper, handed out
        /// whatever the status.
        /// </summary>
        public unsafe VapiStatus getHeaderInfo(int systemId, ref VapiHistoryLogHeader pHeader)
        {
            VapiStatus result;
            VapiHistoryLogHeader header = new VapiHistoryLogHeader();
            pHeader = header;
            result.val = (VapiStatus.Status)Module1.AppCommHistoryLoggingService_getHeaderInfo(this._uthis, systemId, header.getPtr());

            return result;
        }

        public unsafe void removeCallback()
        {
            // Unregisters on the native side first and clears the static delegate afterwards, the
            // reverse of the order used by addCallback.
            Module1.yr(this._uthis);
            callBackFunc = null;
        }

        public unsafe VapiStatus startLog(int systemId, string pRootPath, [MarshalAs(UnmanagedType.U1)] bool bNotify, VapiCommServiceCommonInterface.ServerSeries serverSeries)
        {
            VapiStatus result;
            JalderiaStatus r;
            // The returned block is used as a byte string for the native call and must be released
            // with FreeHGlobal.
            IntPtr ____systemMemory_p9_byte_pRootPath = Module1.sr(Module1.sp(), pRootPath);
            sbyte* pRootPath_c = (sbyte*)____systemMemory_p9_byte_pRootPath.ToPointer();
            // bNotify goes across as 1 or 0. serverSeries is cast straight to the native enum, so
            // the two enums must keep the same numeric values.
            r = Module1.yq(this._uthis, systemId, pRootPath_c, bNotify ? 1 : 0, (AppCommServiceBase.ServerSeries)serverSeries);
            // Freed only after the native call returns, because pRootPath_c points into this
            // block.
            Marshal.FreeHGlobal(____systemMemory_p9_byte_pRootPath);
            result.val = (VapiStatus.Status)r;

            return result;
        }

        public VapiStatus startLog(int systemId, string pRootPath, [MarshalAs(UnmanagedType.U1)] bool bNotify)
        {
            // Overload without a series, defaulting to SERVER_CVX.
            return startLog(systemId, pRootPath, bNotify, VapiCommServiceCommonInterface.ServerSeries.SERVER_CVX);
        }

        public unsafe VapiStatus stopLog(int systemId)
        {
            VapiStatus result;
            // The native code is cast directly to VapiStatus.Status, so both code sets must keep
            // the same numeric values.
            result.val = (VapiStatus.Status)Module1.yp(this._uthis, systemId);

            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Both branches release the pointer and then pass the same flag to the base class. The
            // finally block makes the base Dispose run even if releaseNative throws.
            if (A_0)
            {
                try
                {
                    this.releaseNative();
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
                    this.releaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
