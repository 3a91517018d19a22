/*
 * Presents a native array of 4-byte integer flags as bools. Each index is range-checked against
 * the count given at construction before the pointer is touched, and Dispose frees nothing.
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
    public class Vapi_BOOL_Array : IDisposable
    {
        private unsafe int* _arrayPtr;

        private int _arrayNum;

        internal Vapi_BOOL_Array()
        {
        }

        /// <summary>
        /// arrayNum must not exceed the number of elements at arrayPtr, since it is the only bound
        /// checked. The parameterless constructor leaves it zero, so every index throws.
        /// </summary>
        internal unsafe Vapi_BOOL_Array(int* arrayPtr, int arrayNum)
        {
            _arrayPtr = arrayPtr;
            _arrayNum = arrayNum;
        }

        public unsafe bool this[int index]
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (index < 0 || index >= _arrayNum)
                {
                    throw new IndexOutOfRangeException();
                }
                // Any nonzero integer reads as true, so a stored 5 returns true.
                return _arrayPtr[index] != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (index < 0 || index >= _arrayNum)
                {
                    throw new IndexOutOfRangeException();
                }
                // Only 1 or 0 is ever written back to native memory.
                _arrayPtr[index] = value ? 1 : 0;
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
