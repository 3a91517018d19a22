/*
 * Wraps a native readjustment parameter block adopted through the internal constructor;
 * setUnmanageCreated transfers ownership. Accessor pairs cover mode flags, target devices and
 * types, master and file image folder paths, the store condition, sort and filter. Integer
 * arguments are passed through as given, with no conversion to bool. Paths are marshalled as ANSI
 * into temporary unmanaged buffers that are freed after each native call. Getters copy native text
 * into new managed strings.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class VapiReadjustmentParamBody : IDisposable
    {
        private unsafe AppReadjustmentParamBody* _uthis;
        /// <summary>
        /// Decides whether release deletes _uthis or only clears it.
        /// </summary>
        private bool _bUnmageCreated;

        internal unsafe AppReadjustmentParamBody* getPtr()
        {
            return this._uthis;
        }

        internal unsafe VapiReadjustmentParamBody(AppReadjustmentParamBody* uthis)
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
                this._uthis = (AppReadjustmentParamBody*) 0;
            }
            else
            {
                this._uthis = (AppReadjustmentParamBody*) 0;
            }
        }

        public unsafe void loadDefaultParams()
        {
            Module1.amc(this._uthis);
        }

        /// <summary>
        /// The int is passed unchanged, so any nonzero value is sent as it is, not normalised to 1.
        /// </summary>
        public unsafe void setNonstopModeEnabled(int bEnabled)
        {
            Module1.amb(this._uthis, bEnabled);
        }

        public unsafe int getNonstopModeEnabled()
        {
            // Returns the native int as it is, so callers should test it against zero, not against
            // 1.
            return Module1.ama(this._uthis);
        }

        public unsafe void setReadjustmentModeEnabled(int bEnabled)
        {
            Module1.alz(this._uthis, bEnabled);
        }

        public unsafe int getReadjustmentModeEnabled()
        {
            return Module1.aly(this._uthis);
        }

        public unsafe void setImageBarTargetImageType(int type)
        {
            Module1.alx(this._uthis, type);
        }

        public unsafe int getImageBarTargetImageType()
        {
            return Module1.alw(this._uthis);
        }

        public unsafe void setFileImageTargetDevice(int type)
        {
            Module1.alv(this._uthis, type);
        }

        public unsafe int getFileImageTargetDevice()
        {
            return Module1.alu(this._uthis);
        }

        public unsafe void setFileImageFolderPath(string path)
        {
            // The path is converted to the system ANSI code page and null-terminated; a null
            // string gives a null pointer.
            IntPtr ptr = Marshal.StringToHGlobalAnsi(path);
            sbyte* numPtr = (sbyte*) ptr.ToPointer();
            Module1.alt(this._uthis, numPtr);
            // Freed after alt returns, so the native side can't keep this pointer.
            Marshal.FreeHGlobal(ptr);
        }

        public unsafe string getFileImageFolderPath()
        {
            sbyte* numPtr = Module1.als(this._uthis);
            // A null native pointer comes back as null.
            return Marshal.PtrToStringAnsi((System.IntPtr) numPtr);
        }

        public unsafe void setOkMasterImageTargetDevice(int type)
        {
            Module1.alr(this._uthis, type);
        }

        public unsafe int getOkMasterImageTargetDevice()
        {
            return Module1.alq(this._uthis);
        }

        public unsafe void setOkMasterImageFolderPath(string path)
        {
            // Same temporary ANSI buffer pattern as setFileImageFolderPath.
            IntPtr ptr = Marshal.StringToHGlobalAnsi(path);
            sbyte* numPtr = (sbyte*) ptr.ToPointer();
            Module1.alp(this._uthis, numPtr);
            Marshal.FreeHGlobal(ptr);
        }

        public unsafe string getOkMasterImageFolderPath()
        {
            sbyte* numPtr = Module1.alo(this._uthis);
            return Marshal.PtrToStringAnsi((System.IntPtr) numPtr);
        }

        public unsafe void setNgMasterImageTargetDevice(int type)
        {
            Module1.aln(this._uthis, type);
        }

        public unsafe int getNgMasterImageTargetDevice()
        {
            return Module1.alm(this._uthis);
        }

        public unsafe void setNgMasterImageFolderPath(string path)
        {
            // Same temporary ANSI buffer pattern, freed after the native call.
            IntPtr ptr = Marshal.StringToHGlobalAnsi(path);
            sbyte* numPtr = (sbyte*) ptr.ToPointer();
            Module1.all(this._uthis, numPtr);
            Marshal.FreeHGlobal(ptr);
        }

        public unsafe string getNgMasterImageFolderPath()
        {
            sbyte* numPtr = Module1.alk(this._uthis);
            return Marshal.PtrToStringAnsi((System.IntPtr) numPtr);
        }

        public unsafe void setStoreConditionSetting(int settingNo)
        {
            // settingNo is forwarded with no range check in this wrapper.
            Module1.alj(this._uthis, settingNo);
        }

        public unsafe int getStoreConditionSetting()
        {
            return Module1.ali(this._uthis);
        }

        /// <summary>
        /// Sort and filter types are plain ints passed straight to the native routines.
        /// </summary>
        public unsafe void setSortType(int type)
        {
            Module1.alh(this._uthis, type);
        }

        public unsafe int getSortType()
        {
            return Module1.alg(this._uthis);
        }

        public unsafe void setFilterType(int type)
        {
            Module1.alf(this._uthis, type);
        }

        public unsafe int getFilterType()
        {
            return Module1.ale(this._uthis);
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
