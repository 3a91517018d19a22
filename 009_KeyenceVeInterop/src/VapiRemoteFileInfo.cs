/*
 * Owns or borrows a 564-byte native file record and exposes its fields as properties that read and
 * write the record in place. The layout is packed: an int at 0, a 10-byte name at 4, a 4-byte
 * extension at 14, a 256-byte long name at 18, a ushort attribute at 274, a time value at 276, a
 * 32-bit size at 304 and a 256-byte path at 308, which ends exactly at 564. The public constructor
 * allocates and owns a record, while the internal one borrows a record until setUnmanageCreated is
 * called. Dispose deletes only owned records.
 */
using System;
using System.Runtime.InteropServices;
using Keyence.Ve.Interop;

namespace Keyence.Ve.Interop
{
    public partial class VapiRemoteFileInfo : IDisposable
    {
        private unsafe AppRemoteFileInfo* _uthis;
        /// <summary>
        /// Set by the public constructor and by setUnmanageCreated, and decides whether
        /// ReleaseUnmanaged deletes the record.
        /// </summary>
        private bool _bUnmageCreated;
        internal unsafe AppRemoteFileInfo* getPtr()
        {
            return _uthis;
        }

public unsafe VapiRemoteFileInfo()
{
    AppRemoteFileInfo* ptrTmp0_VAPI;
    AppRemoteFileInfo* ret0__VAPI;

    // 564 is 308 plus the 256-byte path buffer, which is the end of the last field.
    ptrTmp0_VAPI = (AppRemoteFileInfo*)Module1.@new(564u);
    // Stays false only if the call on the time field throws, so the finally block deletes the
    // half-built record before the exception leaves.
    var ownerOfptrTmp0_VAPI = false;
    try
    {
        if (ptrTmp0_VAPI != null)
        {
            Module1.yz((JalderiaTime*)((byte*)ptrTmp0_VAPI + 276));
            ret0__VAPI = ptrTmp0_VAPI;
            ownerOfptrTmp0_VAPI = true;
        }
        else
        {
            // A null allocation does not throw; the wrapper is left holding null while still
            // marked as owner.
            ret0__VAPI = null;
            ownerOfptrTmp0_VAPI = true;
        }
    }
    finally
    {
        if (ownerOfptrTmp0_VAPI == false)
            Module1.delete((void*)ptrTmp0_VAPI);
    }
    _uthis = ret0__VAPI;
    _bUnmageCreated = true;
}
        internal unsafe VapiRemoteFileInfo(AppRemoteFileInfo* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }

        private void Release()
        {
            ReleaseUnmanaged();
        }

        private unsafe void ReleaseUnmanaged()
        {
            if (_bUnmageCreated)
            {
                Module1.delete(_uthis);
                _uthis = null;
            }
            else
            {
                _uthis = null;
            }
        }

        public unsafe int nestCount
        {
            get
            {
                return *(int *)_uthis;
            }
            set
            {
                *(int *)_uthis = value; 
            }
        }
        public unsafe string fileName
        {
            get
            {
                return Marshal.PtrToStringAnsi(new IntPtr((void *)((byte *)_uthis + 4)));
            }
            set
            {
                // The string is converted to a zero-terminated ANSI copy in unmanaged memory,
                // which both paths below free, the reject path before it throws so the copy is not
                // leaked.
                sbyte *ptrToData_VAPI = (sbyte *)Marshal.StringToHGlobalAnsi(value).ToPointer();
                int intSize_VAPI = 0;
                {
                    // Counts the bytes before the terminator: an empty string stays at 0, and for
                    // "REPORT" work stops on its zero byte, giving 6.
                    sbyte *work = ptrToData_VAPI;
                    if (*ptrToData_VAPI != 0)
                    {
                        while (*(++work) != 0);
                    }
                    intSize_VAPI = (int)(work - ptrToData_VAPI);
                }
                // A length of 10 or more cannot fit with its terminator in the 10-byte buffer, so
                // at most 9 bytes are accepted, matching FILE_NAME_BYTES.
                if (10 <= intSize_VAPI)
                {
                    Marshal.FreeHGlobal((IntPtr)ptrToData_VAPI);
                    throw new IndexOutOfRangeException();
                }
                // The destination size passed matches the buffer width, and the length check above
                // already keeps the copy within it.
                Module1.strncpy_s(((sbyte *)_uthis + 4), 10u, ptrToData_VAPI, unchecked((uint)-1));
                Marshal.FreeHGlobal((IntPtr)ptrToData_VAPI);
            }
        }
        public unsafe string fileExtension
        {
            get
            {
                return Marshal.PtrToStringAnsi(new IntPtr((void *)((byte *)_uthis + 14)));
            }
            set
            {
                sbyte *ptrToData_VAPI = (sbyte *)Marshal.StringToHGlobalAnsi(value).ToPointer();
                int intSize_VAPI = 0;
                {
                    sbyte *work = ptrToData_VAPI;
                    if (*ptrToData_VAPI != 0)
                    {
                        while (*(++work) != 0);
                    }
                    intSize_VAPI = (int)(work - ptrToData_VAPI);
                }
                // Same scheme as fileName with a 4-byte buffer, so at most 3 bytes are accepted,
                // matching FILE_EXTENSION_BYTES: "TXT" fits and "JPEG" throws.
                if (4 <= intSize_VAPI)
                {
                    Marshal.FreeHGlobal((IntPtr)ptrToData_VAPI);
                    throw new IndexOutOfRangeException();
                }
                Module1.strncpy_s(((sbyte *)_uthis + 14), 4u, ptrToData_VAPI, unchecked((uint)-1));
                Marshal.FreeHGlobal((IntPtr)ptrToData_VAPI);
            }
        }
        public unsafe string longFileName
        {
            get
            {
                return Marshal.PtrToStringAnsi(new IntPtr((void *)((byte *)_uthis + 18)));
            }
            set
            {
                sbyte *ptrToData_VAPI = (sbyte *)Marshal.StringToHGlobalAnsi(value).ToPointer();
                int intSize_VAPI = 0;
                {
                    sbyte *work = ptrToData_VAPI;
                    if (*ptrToData_VAPI != 0)
                    {
                        while (*(++work) != 0);
                    }
                    intSize_VAPI = (int)(work - ptrToData_VAPI);
                }
                // Up to 255 bytes plus the terminator fit the 256-byte buffer at offset 18, which
                // ends where fileAttribute begins at 274.
                if (256 <= intSize_VAPI)
                {
                    Marshal.FreeHGlobal((IntPtr)ptrToData_VAPI);
                    throw new IndexOutOfRangeException();
                }
                Module1.strncpy_s(((sbyte *)_uthis + 18), 256u, ptrToData_VAPI, unchecked((uint)-1));
                Marshal.FreeHGlobal((IntPtr)ptrToData_VAPI);
            }
        }
        public unsafe ushort fileAttribute
        {
            get
            {
                return *(ushort *)((byte *)_uthis + 274);
            }
            set
            {
                *(ushort *)((byte *)_uthis + 274) = value; 
            }
        }
        public unsafe VapiTime fileCreateTime 
        {
            get
            {
                // There is no setter, and the returned VapiTime is handed an address inside this
                // record rather than a copy, an address that ReleaseUnmanaged may delete.
                return new VapiTime((JalderiaTime *)((byte *)_uthis + 276));
            }
        }
        public unsafe uint fileSize
        {
            get
            {
                // Stored as an int and cast, so the full uint range round-trips by bit pattern in
                // an unchecked context.
                return (uint)*(int *)((byte *)_uthis + 304);
            }
            set
            {
                *(int *)((byte *)_uthis + 304) = (int)value; 
            }
        }
        public unsafe string filePath
        {
            get
            {
                return Marshal.PtrToStringAnsi(new IntPtr((void *)((byte *)_uthis + 308)));
            }
            set
            {
                sbyte *ptrToData_VAPI = (sbyte *)Marshal.StringToHGlobalAnsi(value).ToPointer();
                int intSize_VAPI = 0;
                {
                    sbyte *work = ptrToData_VAPI;
                    if (*ptrToData_VAPI != 0)
                    {
                        while (*(++work) != 0);
                    }
                    intSize_VAPI = (int)(work - ptrToData_VAPI);
                }
                // Same 255-byte limit as longFileName; the buffer at 308 is the last field of the
                // 564-byte record.
                if (256 <= intSize_VAPI)
                {
                    Marshal.FreeHGlobal((IntPtr)ptrToData_VAPI);
                    throw new IndexOutOfRangeException();
                }
                Module1.strncpy_s(((sbyte *)_uthis + 308), 256u, ptrToData_VAPI, unchecked((uint)-1));
                Marshal.FreeHGlobal((IntPtr)ptrToData_VAPI);
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposed_VAPI)
        {
            // Both branches release the same way: an owned record is deleted and a borrowed one is
            // only forgotten.
            if (disposed_VAPI)
            {
                ReleaseUnmanaged();
            }
            else
            {
                ReleaseUnmanaged();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
