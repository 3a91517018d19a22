/*
 * Maps an index onto a native array of 16-bit integers held by pointer, checking the range before
 * each read or write. The wrapper neither copies nor frees the buffer.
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
    public class Vapi_SHORT_Array : IDisposable
    {
        private unsafe short* _arrayPtr;

        private int _arrayNum;

        internal Vapi_SHORT_Array()
        {
        }

        /// <summary>
        /// Stores the pointer and count as given, and a null pointer is not rejected here. The
        /// count is the only limit that later accesses honour.
        /// </summary>
        internal unsafe Vapi_SHORT_Array(short* arrayPtr, int arrayNum)
        {
            _arrayPtr = arrayPtr;
            _arrayNum = arrayNum;
        }

        public unsafe short this[int index]
        {
            get
            {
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
                // Element index i lands 2 * i bytes past the pointer.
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
