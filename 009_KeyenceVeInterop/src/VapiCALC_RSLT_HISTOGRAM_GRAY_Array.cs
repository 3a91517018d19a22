/*
 * Indexes a borrowed native run of gray histograms and hands out one non-owning wrapper per
 * element. Nothing is ever freed here, because the release routine is empty.
 */
using System;
using System.Runtime.InteropServices;


namespace Keyence.Ve.Interop
{
    public class VapiCALC_RSLT_HISTOGRAM_GRAY_Array : System.IDisposable
    {
        private unsafe CALC_RSLT_HISTOGRAM_GRAY* _arrayPtr;
        private int _arrayNum;

        /// <summary>
        /// Leaves the pointer null and the count zero, so every index throws.
        /// </summary>
        internal VapiCALC_RSLT_HISTOGRAM_GRAY_Array()
        {
        }

        internal unsafe VapiCALC_RSLT_HISTOGRAM_GRAY_Array(CALC_RSLT_HISTOGRAM_GRAY* arrayPtr, int arrayNum)
        {
            _arrayPtr = arrayPtr;
            _arrayNum = arrayNum;
        }


        ~VapiCALC_RSLT_HISTOGRAM_GRAY_Array()
        {
            Ulocalrelease();
        }
        private void Ulocalrelease()
        {
        }

        public unsafe VapiCALC_RSLT_HISTOGRAM_GRAY this[int index]
        {
            get
            {
                // With _arrayNum 3, indices 0 to 2 pass, while 3 or -1 throws before any pointer
                // arithmetic.
                if (index < 0 || index >= _arrayNum)
                {
                    throw new System.IndexOutOfRangeException();
                }
                // Pointer addition advances by whole structs, so index 2 is the third histogram.
                // The item's ownership flag stays false.
                return new VapiCALC_RSLT_HISTOGRAM_GRAY(_arrayPtr + index);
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
