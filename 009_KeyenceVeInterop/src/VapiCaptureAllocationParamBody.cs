/*
 * Wraps a native capture-allocation parameter block in a disposable managed object. Every query
 * and edit forwards to a Module1 routine, with the stored block pointer as its first argument. The
 * public constructor allocates and initialises the block and owns it. The internal constructor
 * adopts an existing pointer without owning it. _bUnmageCreated records ownership, and release,
 * reached through Dispose or destroy, tears down and frees only an owned block. After release the
 * pointer is null, so calls made after Dispose hand null to the native routines.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class VapiCaptureAllocationParamBody : IDisposable
    {
        /// <summary>
        /// Native block this wrapper works on; null after release, or when the public constructor's
        /// allocation returned null.
        /// </summary>
        private unsafe AppCaptureAllocationParamBody* _uthis;
        /// <summary>
        /// True when release must tear down and free _uthis; false for a borrowed block.
        /// </summary>
        private bool _bUnmageCreated;

        internal unsafe AppCaptureAllocationParamBody* getPtr()
        {
            return this._uthis;
        }

        public unsafe VapiCaptureAllocationParamBody()
        {
            // flag becomes false only if Module1.ann throws; the finally then frees the raw 0x18c
            // bytes before the exception leaves. A null allocation gives a null _uthis instead of
            // an exception.
            AppCaptureAllocationParamBody* pAppCaptureAllocation = (AppCaptureAllocationParamBody*) Module1.@new(0x18c);
            bool flag = false;
            AppCaptureAllocationParamBody* bodyPtr;
            try
            {
                if (pAppCaptureAllocation == null)
                {
                    bodyPtr = null;
                    flag = true;
                }
                else
                {
                    bodyPtr = Module1.ann(pAppCaptureAllocation);
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.delete((void*) pAppCaptureAllocation);
                }
            }
            this._uthis = bodyPtr;
            this._bUnmageCreated = true;
        }

        /// <summary>
        /// Adopts a block owned elsewhere; Dispose only forgets it unless setUnmanageCreated is
        /// called.
        /// </summary>
        internal unsafe VapiCaptureAllocationParamBody(AppCaptureAllocationParamBody* uthis)
        {
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

        /// <summary>
        /// Transfers ownership to this wrapper, so a later release tears down and deletes the
        /// block.
        /// </summary>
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
                AppCaptureAllocationParamBody* pAppCaptureAllocation = this._uthis;
                if (pAppCaptureAllocation != null)
                {
                    // anm runs on the block before delete frees its memory, as the counterpart of
                    // the ann call in the public constructor.
                    Module1.anm(pAppCaptureAllocation);
                    Module1.delete((void*) pAppCaptureAllocation);
                }
                // Cleared in both branches, so a second release does nothing to the native side.
                this._uthis = (AppCaptureAllocationParamBody*) 0;
            }
            else
            {
                this._uthis = (AppCaptureAllocationParamBody*) 0;
            }
        }

        /// <summary>
        /// Uses 0 as the second coordinate, so getCaptureNo(3) gives the same result as
        /// getCaptureNo(3, 0).
        /// </summary>
        public unsafe int getCaptureNo(int x)
        {
            return Module1.ald(this._uthis, x, 0);
        }

        public unsafe int getCaptureNo(int x, int y)
        {
            return Module1.ald(this._uthis, x, y);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isAllocatedCaptureNo(int captureNo)
        {
            bool flag = 0 != Module1.alb(this._uthis, captureNo);
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isAllocated(int x, int y)
        {
            bool flag = 0 != Module1.ala(this._uthis, x, y);
            return flag;
        }

        public unsafe void allocate(int x, int y, int captureCount)
        {
            Module1.akz(this._uthis, x, y, captureCount);
        }

        public unsafe void setEmpty(int x, int y)
        {
            Module1.aky(this._uthis, x, y);
        }

        public unsafe void dummyAllocate(int x, int y)
        {
            Module1.akx(this._uthis, x, y);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool hasDummyAllocate()
        {
            bool flag = 0 != Module1.akw(this._uthis);
            return flag;
        }

        public unsafe void clear()
        {
            Module1.akv(this._uthis);
        }

        public unsafe void loadDefaultParams()
        {
            Module1.aku(this._uthis);
        }

        public unsafe int getConnectedImageNum()
        {
            return Module1.akt(this._uthis);
        }

        /// <summary>
        /// Passes -1 as the coordinate for the overload without arguments.
        /// </summary>
        public unsafe int getLightChangeCaptureCount()
        {
            return Module1.aks(this._uthis, -1);
        }

        public unsafe int getLightChangeCaptureCount(int x)
        {
            return Module1.aks(this._uthis, x);
        }

        /// <summary>
        /// disposing is ignored; both the explicit path and any other caller run the same release.
        /// </summary>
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

        /// <summary>
        /// Both limits are 8, so coordinates span an 8 by 8 grid.
        /// </summary>
        public enum MaxCaputureNum
        {
            MAX_CAPTURE_NUM_X = 8,
            MAX_CAPTURE_NUM_Y = 8
        }
    }
}
