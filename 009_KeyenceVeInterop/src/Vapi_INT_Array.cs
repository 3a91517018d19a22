/*
 * Bounds-checked indexer over a native int buffer supplied by the caller. Values pass through
 * unchanged in both directions, and no memory is copied or freed.
 */
using System;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace Keyence.Ve.Interop
{
    public class Vapi_INT_Array : IDisposable
    {
        private unsafe int* _arrayPtr;

        private int _arrayNum;

        /// <summary>
        /// With no pointer and a zero count, every get or set throws IndexOutOfRangeException.
        /// </summary>
        internal Vapi_INT_Array()
        {
        }

        internal unsafe Vapi_INT_Array(int* arrayPtr, int arrayNum)
        {
            _arrayPtr = arrayPtr;
            _arrayNum = arrayNum;
        }

        public unsafe int this[int index]
        {
            get
            {
                // Negative indices and indices equal to or past the count both throw, so with a
                // count of 4 the valid indices are 0 to 3.
                if (index < 0 || index >= _arrayNum)
                {
                    throw new IndexOutOfRangeException();
                }
                return _arrayPtr[index];
            }
            set
            {
                if (index < 0 || index >= _arrayNum)
                {
                    throw new IndexOutOfRangeException();
                }
                _arrayPtr[index] = value;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
