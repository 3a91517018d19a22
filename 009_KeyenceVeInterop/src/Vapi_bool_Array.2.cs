/*
 * Exposes a native array of one-byte bools, one byte per element. Each index is checked against
 * the count passed at construction, and nothing is copied or freed.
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
    public class Vapi_bool_Array : IDisposable
    {
        private unsafe bool* _arrayPtr;

        private int _arrayNum;

        internal Vapi_bool_Array()
        {
        }

        internal unsafe Vapi_bool_Array(bool* arrayPtr, int arrayNum)
        {
            _arrayPtr = arrayPtr;
            _arrayNum = arrayNum;
        }

        public unsafe bool this[int index]
        {
            // U1 marshals the value as a single byte rather than the default four-byte Win32 BOOL.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (index < 0 || index >= _arrayNum)
                {
                    throw new IndexOutOfRangeException();
                }
                // Reading through a byte pointer makes any nonzero byte return true, such as a 2
                // written by native code, rather than passing a raw non-canonical bool on.
                return ((byte*)_arrayPtr)[index] != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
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
