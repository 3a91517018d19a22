/*
 * Wraps a native result-format block of 0x130 bytes. The public constructor allocates it and
 * initialises it through Module1.anq; the internal constructor adopts a pointer. Output formats
 * are stored and read by index, exchanged as VapiOutputFormat wrappers around native
 * JalderiaOutputFormat pointers. release frees an owned block with delete.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class VapiResultFormatParamBody : IDisposable
    {
        private unsafe AppResultFormatParamBody* _uthis;
        private bool _bUnmageCreated;

        internal unsafe AppResultFormatParamBody* getPtr()
        {
            return this._uthis;
        }

        public unsafe VapiResultFormatParamBody()
        {
            // The finally frees the raw 0x130 bytes only if Module1.anq throws; a null allocation
            // leaves _uthis null.
            AppResultFormatParamBody* pResultFormatParamBody = (AppResultFormatParamBody*) Module1.@new(0x130);
            bool flag = false;
            AppResultFormatParamBody* bodyPtr;
            try
            {
                if (pResultFormatParamBody == null)
                {
                    bodyPtr = null;
                    flag = true;
                }
                else
                {
                    bodyPtr = Module1.anq(pResultFormatParamBody);
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.delete((void*) pResultFormatParamBody);
                }
            }
            this._uthis = bodyPtr;
            this._bUnmageCreated = true;
        }

        internal unsafe VapiResultFormatParamBody(AppResultFormatParamBody* uthis)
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
            this.release();
        }

        private unsafe void release()
        {
            if (this._bUnmageCreated)
            {
                Module1.delete((void*) this._uthis);
                this._uthis = (AppResultFormatParamBody*) 0;
            }
            else
            {
                this._uthis = (AppResultFormatParamBody*) 0;
            }
        }

        public unsafe VapiStatus set(int index, VapiOutputFormat format)
        {
            // format is dereferenced here, so a null format throws NullReferenceException before
            // any native call.
            JalderiaOutputFormat* jalderiaPtr = format.getPtr();
            // The native status is cast by number into VapiStatus.
            return new VapiStatus { val = (VapiStatus.Status) Module1.ani(this._uthis, index, jalderiaPtr) };
        }

        public unsafe VapiOutputFormat get(int index)
        {
            JalderiaOutputFormat* outputPtr = Module1.anh(this._uthis, index);
            // A null native result becomes a null return rather than an empty wrapper.
            if (outputPtr == null)
            {
                return null;
            }
            // Each call builds a new wrapper, so two calls for the same index give distinct
            // objects over the same native pointer.
            return new VapiOutputFormat(outputPtr);
        }

        public unsafe void loadDefaultParams()
        {
            Module1.ang(this._uthis);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.release();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
