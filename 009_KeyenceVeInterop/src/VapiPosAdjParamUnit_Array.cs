/*
 * Gives an indexed view over contiguous native AppPosAdjParamUnit blocks of 0xa8 (168) bytes each,
 * without owning them. The indexer checks both bounds and wraps the computed address. Dispose does
 * nothing.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class VapiPosAdjParamUnit_Array : IDisposable
    {
        private unsafe AppPosAdjParamUnit* _arrayPtr;
        private int _arrayNum;

        /// <summary>
        /// Pointer null and count 0, so every index throws.
        /// </summary>
        internal VapiPosAdjParamUnit_Array()
        {
        }

        internal unsafe VapiPosAdjParamUnit_Array(AppPosAdjParamUnit* arrayPtr, int arrayNum)
        {
            this._arrayPtr = arrayPtr;
            this._arrayNum = arrayNum;
        }

        private void destroy()
        {
        }

        private void release()
        {
        }

        public unsafe VapiPosAdjParamUnit this[int index]
        {
            get
            {
                // With a count of 3, the valid indexes are 0, 1 and 2.
                if (index < 0 || index >= this._arrayNum)
                {
                    throw new System.IndexOutOfRangeException();
                }
                // Index 2 gives byte offset 336. The unit comes from the internal constructor, so
                // it starts with _bUnmageCreated false.
                return new VapiPosAdjParamUnit((AppPosAdjParamUnit*) ((byte*)this._arrayPtr + (0xa8 * index)));
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
