/*
 * Wraps a native miscellaneous parameter block. The only constructor is the internal one, which
 * adopts a pointer and can be given ownership through setUnmanageCreated. Setting names go through
 * a string conversion controller from Module1.si, using sk to encode and sj to decode, instead of
 * plain ANSI marshalling. Several setters return the native status code recast as VapiStatus.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class VapiMiscParamBody : IDisposable
    {
        private unsafe AppMiscParamBody* _uthis;
        private bool _bUnmageCreated;
        /// <summary>
        /// Output buffer size runs from 200 to 0x2710 (10000), with 200 as default. The group lock
        /// password runs from 0 to 0x5f5e0ff (99999999), with 0 as default.
        /// </summary>
        public const int DEF_OUTPUT_BUFFER_SIZE = 200;
        public const int DEF_GROUP_LOCK_PASSWORD = 0;
        public const int MAX_GROUP_LOCK_PASSWORD = 0x5f5e0ff;
        public const int MAX_OUTPUT_BUFFER_SIZE = 0x2710;
        public const int MIN_GROUP_LOCK_PASSWORD = 0;
        public const int MIN_OUTPUT_BUFFER_SIZE = 200;

        internal unsafe AppMiscParamBody* getPtr()
        {
            return this._uthis;
        }

        internal unsafe VapiMiscParamBody(AppMiscParamBody* uthis)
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
                // An owned block is freed with delete only; a borrowed one is just forgotten.
                Module1.delete((void*) this._uthis);
                this._uthis = (AppMiscParamBody*) 0;
            }
            else
            {
                this._uthis = (AppMiscParamBody*) 0;
            }
        }

        public unsafe void loadDefaultParams()
        {
            Module1.anf(this._uthis);
        }

        public unsafe VapiStatus setSettingName(string settingName)
        {
            stringConvertController* controllerPtr = Module1.si();
            // sk returns an unmanaged buffer that is freed once ane has returned.
            IntPtr hglobal = Module1.sk(controllerPtr, settingName);
            sbyte* textPtr = (sbyte*) hglobal.ToPointer();
            JalderiaStatus status2 = Module1.ane(this._uthis, textPtr);
            Marshal.FreeHGlobal(hglobal);
            // The native status is cast by number, so each native code maps to the
            // VapiStatus.Status value with the same number.
            return new VapiStatus { val = (VapiStatus.Status) status2 };
        }

        public unsafe string getSettingName()
        {
            sbyte* numPtr;
            stringConvertController* controllerPtr;
            IntPtr ptr;
            string str;
            // The native text stays with the block; only the managed string produced by sj is
            // returned.
            numPtr = Module1.anc(this._uthis);
            controllerPtr = Module1.si();
            ptr = (System.IntPtr) numPtr;
            str = Module1.sj(controllerPtr, ptr);
            return str;
        }

        public unsafe VapiStatus setOutputBufferSize(int deviceId, int bufferSize)
        {
            // deviceId chooses which device's buffer size is set; the native status is returned
            // unchanged.
            JalderiaStatus status = Module1.anb(this._uthis, deviceId, bufferSize);
            return new VapiStatus { val = (VapiStatus.Status) status };
        }

        public unsafe int getOutputBufferSize(int deviceId)
        {
            return Module1.ana(this._uthis, deviceId);
        }

        public unsafe void setUnitTestEnabled([MarshalAs(UnmanagedType.U1)] bool bEnabled)
        {
            // The bool is sent as 1 or 0.
            Module1.amz(this._uthis, bEnabled ? 1 : 0);
        }

        /// <summary>
        /// Any nonzero native value comes back as 1, but as an int, unlike
        /// getGroupLockPasswordEnabled, which returns a bool.
        /// </summary>
        public unsafe int getUnitTestEnabled()
        {
            bool flag = 0 != Module1.amy(this._uthis);
            return (flag ? 1 : 0);
        }

        public unsafe void setGroupLockPasswordEnabled([MarshalAs(UnmanagedType.U1)] bool bEnabled)
        {
            Module1.amx(this._uthis, bEnabled ? 1 : 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool getGroupLockPasswordEnabled()
        {
            bool flag = 0 != Module1.amw(this._uthis);
            return flag;
        }

        public unsafe VapiStatus setGroupLockPassword(int password)
        {
            // The native status is cast by number into VapiStatus.
            JalderiaStatus status = Module1.amv(this._uthis, password);
            return new VapiStatus { val = (VapiStatus.Status) status };
        }

        public unsafe int getGroupLockPassword()
        {
            return Module1.amu(this._uthis);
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
