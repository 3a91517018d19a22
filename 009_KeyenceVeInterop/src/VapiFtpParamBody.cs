/*
 * Wraps a native FTP parameter block, with the same owned or borrowed pointer scheme as the other
 * parameter wrappers. The public constructor allocates 0x68 bytes and initialises them through
 * Module1.ano. release frees an owned block with delete alone. Setters copy managed data into
 * temporary unmanaged buffers, pass them to Module1, and free the buffers when the call returns.
 * Getters copy native data into new managed objects.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class VapiFtpParamBody : IDisposable
    {
        private unsafe AppFtpParamBody* _uthis;
        private bool _bUnmageCreated;
        /// <summary>
        /// Default host address bytes, one constant for each of the four positions 0 to 3.
        /// </summary>
        public const int DEF_FTP_IP_ADDRESS_0 = 0xc0;
        public const int DEF_FTP_IP_ADDRESS_1 = 0xa8;
        public const int DEF_FTP_IP_ADDRESS_2 = 0;
        public const int DEF_FTP_IP_ADDRESS_3 = 20;
        /// <summary>
        /// Password and user name length limits, 0x20 (32) each.
        /// </summary>
        public const int FTP_MAX_PASSWORD_LENGTH = 0x20;
        public const int FTP_MAX_USERNAME_LENGTH = 0x20;

        internal unsafe AppFtpParamBody* getPtr()
        {
            return this._uthis;
        }

        public unsafe VapiFtpParamBody()
        {
            // The finally frees the 0x68 raw bytes only if Module1.ano throws; a null allocation
            // leaves _uthis null.
            AppFtpParamBody* pFtpParamBody = (AppFtpParamBody*) Module1.@new(0x68);
            bool flag = false;
            AppFtpParamBody* bodyPtr;
            try
            {
                if (pFtpParamBody == null)
                {
                    bodyPtr = null;
                    flag = true;
                }
                else
                {
                    bodyPtr = Module1.ano(pFtpParamBody);
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.delete((void*) pFtpParamBody);
                }
            }
            this._uthis = bodyPtr;
            this._bUnmageCreated = true;
        }

        internal unsafe VapiFtpParamBody(AppFtpParamBody* uthis)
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
            this.release();
        }

        private unsafe void release()
        {
            if (this._bUnmageCreated)
            {
                // An owned block is freed with delete only; no separate teardown routine is called
                // first.
                Module1.delete((void*) this._uthis);
                this._uthis = (AppFtpParamBody*) 0;
            }
            else
            {
                this._uthis = (AppFtpParamBody*) 0;
            }
        }

        public unsafe void loadDefaultParams()
        {
            Module1.amj(this._uthis);
        }

        public unsafe void setHostIpAdress(byte[] ipAdress)
        {
            // Exactly four bytes are copied, so an array with fewer than four elements makes
            // Marshal.Copy throw before the native call.
            IntPtr hglobal = Marshal.AllocHGlobal((int) 4);
            Marshal.Copy(ipAdress, 0, hglobal, 4);
            byte* numPtr = (byte*) hglobal.ToPointer();
            Module1.ami(this._uthis, numPtr);
            // The buffer is freed right after ami returns, so the native side can't keep using
            // this pointer.
            Marshal.FreeHGlobal(hglobal);
        }

        public unsafe byte[] getHostIpAdress()
        {
            // Copies the four native bytes into a new array, so later changes to the block don't
            // show up in the returned array.
            byte* numPtr = Module1.amh(this._uthis);
            byte[] destination = new byte[4];
            Marshal.Copy((System.IntPtr) numPtr, destination, 0, 4);
            return destination;
        }

        public unsafe void setLoginUserName(string userName)
        {
            // StringToHGlobalAnsi writes a null-terminated string in the system ANSI code page and
            // returns IntPtr.Zero for a null string.
            IntPtr ptr = Marshal.StringToHGlobalAnsi(userName);
            sbyte* numPtr = (sbyte*) ptr.ToPointer();
            Module1.amg(this._uthis, numPtr);
            Marshal.FreeHGlobal(ptr);
        }

        public unsafe string getLoginUserName()
        {
            sbyte* numPtr = Module1.amf(this._uthis);
            // PtrToStringAnsi returns null when amf returns a null pointer.
            return Marshal.PtrToStringAnsi((System.IntPtr) numPtr);
        }

        public unsafe void setLoginPassword(string password)
        {
            // Same temporary ANSI buffer pattern as setLoginUserName; the buffer is freed after
            // ame returns.
            IntPtr ptr = Marshal.StringToHGlobalAnsi(password);
            sbyte* numPtr = (sbyte*) ptr.ToPointer();
            Module1.ame(this._uthis, numPtr);
            Marshal.FreeHGlobal(ptr);
        }

        public unsafe string getLoginPassword()
        {
            // Copies the native text into a new managed string each call.
            sbyte* numPtr = Module1.amd(this._uthis);
            return Marshal.PtrToStringAnsi((System.IntPtr) numPtr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.release();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
