/*
 * Wraps a native unit-edit parameter block of 0x44 bytes. The public constructor allocates it and
 * initialises it through Module1.anp; the internal constructor adopts a pointer. setEditable
 * copies two int arrays into temporary unmanaged buffers for a single native call. The other
 * setters and getters pass int flags through unchanged. setDefaultParams forwards to Module1.amk.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class VapiUnitEditParamBody : IDisposable
    {
        private unsafe AppUnitEditParamBody* _uthis;
        private bool _bUnmageCreated;

        internal unsafe AppUnitEditParamBody* getPtr()
        {
            return this._uthis;
        }

        public unsafe VapiUnitEditParamBody()
        {
            // The finally frees the raw 0x44 bytes only if Module1.anp throws; a null allocation
            // leaves _uthis null.
            AppUnitEditParamBody* unitEditParamPtr = (AppUnitEditParamBody*) Module1.@new(0x44);
            bool flag = false;
            AppUnitEditParamBody* bodyPtr;
            try
            {
                if (unitEditParamPtr == null)
                {
                    bodyPtr = null;
                    flag = true;
                }
                else
                {
                    bodyPtr = Module1.anp(unitEditParamPtr);
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.delete((void*) unitEditParamPtr);
                }
            }
            this._uthis = bodyPtr;
            this._bUnmageCreated = true;
        }

        internal unsafe VapiUnitEditParamBody(AppUnitEditParamBody* uthis)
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
                // An owned block is freed with delete only; both branches null the pointer.
                Module1.delete((void*) this._uthis);
                this._uthis = (AppUnitEditParamBody*) 0;
            }
            else
            {
                this._uthis = (AppUnitEditParamBody*) 0;
            }
        }

        public unsafe void setEditable(int[] unitIdArray, int[] flagArray, int numUnits)
        {
            // Each buffer takes numUnits * 4 bytes, since an int is 4 bytes; numUnits 3 gives 12
            // bytes. Only the first numUnits elements are copied, so either array being shorter
            // makes Marshal.Copy throw.
            IntPtr unitIdBuffer = Marshal.AllocHGlobal((int) (numUnits * 4));
            Marshal.Copy(unitIdArray, 0, unitIdBuffer, numUnits);
            int* unitIdPtr = (int*) unitIdBuffer.ToPointer();
            IntPtr flagBuffer = Marshal.AllocHGlobal((int) (numUnits * 4));
            Marshal.Copy(flagArray, 0, flagBuffer, numUnits);
            int* flagPtr = (int*) flagBuffer.ToPointer();
            // Both arrays are passed with the same count, element for element.
            Module1.ams(this._uthis, unitIdPtr, flagPtr, numUnits);
            // Both buffers are freed after ams returns.
            Marshal.FreeHGlobal(unitIdBuffer);
            Marshal.FreeHGlobal(flagBuffer);
        }

        public unsafe void setAutoSelectionEnabled(int bEnabled)
        {
            // The int is passed unchanged; no bool normalisation.
            Module1.amq(this._uthis, bEnabled);
        }

        public unsafe int isAutoSelectionEnabled()
        {
            // Returns the native int as it is; treat it as zero or nonzero.
            return Module1.amp(this._uthis);
        }

        public unsafe void setRestrictionCommandFromExternal(int bEnabled)
        {
            Module1.amo(this._uthis, bEnabled);
        }

        public unsafe int isRestrictionCommandFromExternalEnabled()
        {
            return Module1.amn(this._uthis);
        }

        public unsafe void setUnitEditLockedBySettingPassword(int bEnabled)
        {
            Module1.amm(this._uthis, bEnabled);
        }

        public unsafe int isUnitEditLockedBySettingPassword()
        {
            return Module1.aml(this._uthis);
        }

        public unsafe void setDefaultParams()
        {
            Module1.amk(this._uthis);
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
