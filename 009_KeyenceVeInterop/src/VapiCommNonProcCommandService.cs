/*
 * Wraps one native command-service object in a managed singleton, so that managed code can send
 * command strings and receive replies. getInstance builds the wrapper with the public constructor,
 * which keeps the pointer from Module1.aas and marks it as owned; the internal constructor adopts
 * a pointer made elsewhere. sendCommand and removeCallback pass that pointer to Module1 functions.
 * Replies handed to callbackHandler go to the static callBackFunc on a thread-pool thread. After
 * Dispose the stored pointer is null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
    public class VapiCommNonProcCommandService : VapiCommServiceCommonInterface
    {
        unsafe private AppCommNonProcCommandService* _uthis;
        private bool _bUnmageCreated; // 残コードでunmanageコードが生成されている
        #region VapiCommNonProcCommandService - Singleton
        private static VapiCommNonProcCommandService _it;

        public const int MAX_NUM_COMMAND_CHAR = 256;

        unsafe internal AppCommNonProcCommandService* getPtr()
        {
            return this._uthis;
        }

        unsafe public VapiCommNonProcCommandService()
        {
            // flag turns true only once every step has finished; if Module1.aas throws, the
            // finally disposes the base before the exception leaves the constructor.
            bool flag = false;
            try
            {
                this._uthis = Module1.aas();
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

        unsafe internal VapiCommNonProcCommandService(AppCommNonProcCommandService* uthis)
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
            // Both branches just set the pointer to null, so ownership makes no difference here.
            if (this._bUnmageCreated)
            {
                this._uthis = (AppCommNonProcCommandService*)((void*)0);
            }
            else
            {
                this._uthis = (AppCommNonProcCommandService*)((void*)0);
            }
        }

        public static VapiCommNonProcCommandService getInstance()
        {
            if (VapiCommNonProcCommandService._it == null)
            {
                VapiCommNonProcCommandService._it = new VapiCommNonProcCommandService();
            }
            return VapiCommNonProcCommandService._it;
        }
        public delegate void VapiCommNonProcCommandServiceCallbackFuncDelegate(int systemId, VapiStatus status, string commandReply);
        
        /// <summary>
        /// Static, so one delegate serves every instance; callbackHandler throws
        /// NullReferenceException if it is still null.
        /// </summary>
        public static VapiCommNonProcCommandServiceCallbackFuncDelegate callBackFunc;

        public void callbackHandler(int systemId, VapiStatus status, string commandReply)
        {
            // BeginInvoke queues the delegate on a thread-pool thread and returns at once;
            // callbackHandlerFinished runs when the delegate ends.
            AsyncCallback callback = new AsyncCallback(VapiCommNonProcCommandService.callbackHandlerFinished);
            VapiCommNonProcCommandService.callBackFunc.BeginInvoke(systemId, status, commandReply, callback, null);
        }
        /// <summary>
        /// EndInvoke on the original delegate completes the asynchronous call and rethrows any
        /// exception the handler raised.
        /// </summary>
        public static void callbackHandlerFinished(IAsyncResult ar)
        {
            ((VapiCommNonProcCommandService.VapiCommNonProcCommandServiceCallbackFuncDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
        }

        unsafe public void removeCallback()
        {
            Module1.aaq(this._uthis);
            VapiCommNonProcCommandService.callBackFunc = null;
        }


        unsafe public VapiStatus sendCommand(int systemId, string commandString)
        {
            VapiStatus result = default(VapiStatus);
            // The command is copied to unmanaged memory as a null-terminated ANSI string, so "RUN"
            // takes four bytes; characters outside the ANSI code page may not survive.
            IntPtr ptr = Marshal.StringToHGlobalAnsi(commandString);
            IntPtr ptrLocalVar = ptr;
            sbyte* endPtr = (sbyte*)ptrLocalVar.ToPointer();
            result.val = (VapiStatus.Status)Module1.aap(this._uthis, systemId, endPtr);
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The return inside try still runs the finally, so base.Dispose(true) follows
            // finalizeUnmanaged even if it throws; the other path passes false.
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
