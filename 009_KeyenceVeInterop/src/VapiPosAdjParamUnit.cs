/*
 * Wraps a native position-adjustment unit of 0xa8 bytes. The public constructor allocates and
 * initialises it through Module1.to, while the internal constructor adopts a pointer. Besides
 * these native calls, the properties read and write the block directly at fixed byte offsets: the
 * item array at 0, the single-source flag at 148 and a 16-character reserved area at 152. destroy
 * and Dispose both go through biq.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class VapiPosAdjParamUnit : IDisposable
    {
        private unsafe AppPosAdjParamUnit* _uthis;
        private bool _bUnmageCreated;

        internal unsafe AppPosAdjParamUnit* getPtr()
        {
            return this._uthis;
        }

        public unsafe VapiPosAdjParamUnit()
        {
            // The finally frees the 0xa8 raw bytes only if Module1.to throws; a null allocation
            // leaves _uthis null.
            AppPosAdjParamUnit* pUnit = (AppPosAdjParamUnit*) Module1.@new(0xa8);
            bool flag = false;
            AppPosAdjParamUnit* unitPtr;
            try
            {
                if (pUnit == null)
                {
                    unitPtr = null;
                    flag = true;
                }
                else
                {
                    unitPtr = Module1.to(pUnit);
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.delete((void*) pUnit);
                }
            }
            this._uthis = unitPtr;
            this._bUnmageCreated = true;
        }

        internal unsafe VapiPosAdjParamUnit(AppPosAdjParamUnit* uthis)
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
            this.biq();
        }

        public unsafe VapiPosAdjParamItem_Array posAdjParamArray
        {
            get
            {
                // The item array starts at the unit's first byte and holds 3 records. The view
                // shares the unit's memory, so edits through it change this unit.
                return new VapiPosAdjParamItem_Array((AppPosAdjParamItem*) this._uthis, 3);
            }
        }

        public unsafe bool isSingleSource
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // An int at byte offset 148 holds the flag; any nonzero value reads true, and the
                // setter stores 1 or 0.
                return (0 != *(int*)((byte*)this._uthis + 148));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(int*)((byte*)this._uthis + 148) = value ? 1 : 0;
            }
        }

        public unsafe Vapi_char_Array reserved
        {
            get
            {
                // 0x10 characters starting at offset 152 end at 168, which is 0xa8, the last byte
                // of the block.
                return new Vapi_char_Array((sbyte*)((byte*)this._uthis + 152), 0x10);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is ignored; every call goes through biq.
            this.biq();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public enum PosAdjParamUnitNum
        {
            /// <summary>
            /// Matches the count of 3 that posAdjParamArray passes.
            /// </summary>
            POS_ADJST_PARAM_UNIT_MAX = 3
        }
    }
}
