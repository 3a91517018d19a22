/*
 * Gives an indexed view over contiguous native AppPosAdjParamItem records without owning them.
 * Each index read computes the record's address and wraps it in a new VapiPosAdjParamItem.
 * Dispose, destroy and release do nothing, so the memory stays with the owner of the enclosing
 * block.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class VapiPosAdjParamItem_Array : IDisposable
    {
        private unsafe AppPosAdjParamItem* _arrayPtr;
        private int _arrayNum;

        /// <summary>
        /// Leaves the pointer null and the count 0, so any index of 0 or more throws.
        /// </summary>
        internal VapiPosAdjParamItem_Array()
        {
        }

        internal unsafe VapiPosAdjParamItem_Array(AppPosAdjParamItem* arrayPtr, int arrayNum)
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

        public unsafe VapiPosAdjParamItem this[int index]
        {
            get
            {
                // With a count of 3, index 3 throws and index 2 reaches byte offset 12.
                if (index >= this._arrayNum)
                {
                    throw new System.IndexOutOfRangeException();
                }
                // Records are stepped 6 bytes apart from the start pointer.
                return new VapiPosAdjParamItem((AppPosAdjParamItem*)((byte*)this._arrayPtr + (index * 6)));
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
