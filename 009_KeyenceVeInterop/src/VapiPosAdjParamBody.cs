/*
 * Wraps a native position-adjustment parameter block adopted through the internal constructor;
 * setUnmanageCreated can transfer ownership. destroy and Dispose both go through biv.
 * getDefaultPosAdjSourceIndex forwards to Module1.ajr with the stored pointer.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class VapiPosAdjParamBody : IDisposable
    {
        private unsafe AppPosAdjParamBody* _uthis;
        /// <summary>
        /// Set by setUnmanageCreated; the internal constructor starts it false.
        /// </summary>
        private bool _bUnmageCreated;

        internal unsafe AppPosAdjParamBody* getPtr()
        {
            return this._uthis;
        }

        internal unsafe VapiPosAdjParamBody(AppPosAdjParamBody* uthis)
        {
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }

        private void destroy()
        {
            this.biv();
        }

        public unsafe int getDefaultPosAdjSourceIndex()
        {
            return Module1.ajr(this._uthis);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is ignored; every call goes through biv.
            this.biv();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public enum PosAdjParamNum
        {
            /// <summary>
            /// 0x20, that is 32.
            /// </summary>
            POS_ADJST_PARAM_MAX = 0x20
        }
    }
}
