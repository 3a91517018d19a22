/*
 * Indexes a borrowed native run of result log item records and returns a non-owning wrapper per
 * element. Nothing is freed, because release does nothing.
 */
using System;
using System.Runtime.InteropServices;


namespace Keyence.Ve.Interop
{
    public class VapiResultLogItemInfo_Array : System.IDisposable
    {
        private unsafe AppResultLogItemInfo* _arrayPtr;
        private int _arrayNum;

        /// <summary>
        /// Null pointer and zero count, so any index throws.
        /// </summary>
        internal VapiResultLogItemInfo_Array()
        {
        }

        internal unsafe VapiResultLogItemInfo_Array(AppResultLogItemInfo* arrayPtr, int arrayNum)
        {
            _arrayPtr = arrayPtr;
            _arrayNum = arrayNum;
        }


        ~VapiResultLogItemInfo_Array()
        {
            Ulocalrelease();
        }
        private void Ulocalrelease()
        {
        }

        public unsafe VapiResultLogItemInfo this[int index]
        {
            get
            {
                // Bounds are checked before pointer arithmetic: with _arrayNum 4, index 3 is the
                // last valid one.
                if (index < 0 || index >= _arrayNum)
                {
                    throw new System.IndexOutOfRangeException();
                }
                // The item wrapper shares the native element, so its setters write into this
                // array's memory.
                return new VapiResultLogItemInfo(_arrayPtr + index);
            }
        }

        //デストラクタ
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (false == A_0)
            {
                Ulocalrelease();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

}
