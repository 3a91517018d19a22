/*
 * Wraps a native capture-setting parameter block in a disposable managed object. The public
 * constructor creates and initializes a native block and owns it. The internal pointer constructor
 * borrows a block owned elsewhere, for example one returned by
 * VapiSettingEnvServices.getCaptureSettingParam. _bUnmageCreated records which case applies, and
 * disposal terminates and destroys the block only when this object owns it. Getters either call
 * native accessor functions or read ints at fixed byte offsets from the block pointer, so the
 * pointer must stay valid until Dispose and no getter should be used after it.
 */
using System;
#pragma warning disable 1591


namespace Keyence.Ve.Interop
{
    public class VapiCaptureSettingParamBody : IDisposable
    {
        /// <summary>
        /// Native block pointer; null after disposal or when native creation returned null.
        /// </summary>
        unsafe private AppCaptureSettingParamBody* _uthis;
        /// <summary>
        /// True when this wrapper owns the native block and must release it on disposal; false for
        /// a borrowed pointer.
        /// </summary>
        private bool _bUnmageCreated;

        unsafe internal AppCaptureSettingParamBody* getPtr(){
            return this._uthis;
        }
        unsafe public VapiCaptureSettingParamBody(){
            AppCaptureSettingParamBody* a = AppCaptureSettingParamBody.CreateInst();
            // Stays false only if InitInst throws; the finally then destroys the raw instance so
            // it does not leak while the exception propagates.
            bool b_throw = false;
            try{
                if (a != null){
                    // The pointer returned by InitInst is the one kept, not the one from
                    // CreateInst.
                    AppCaptureSettingParamBody* o=AppCaptureSettingParamBody.InitInst(a);
                    b_throw=true;
                    this._uthis=o;
                }else{
                    // A null result from CreateInst leaves the wrapper with a null pointer instead
                    // of throwing.
                    this._uthis=null;
                    b_throw=true;
                }
            }finally{
                if (!b_throw)
                    AppCaptureSettingParamBody.DestroyInst((void*)a);
            }
            // Ownership is claimed even when the pointer is null; callIDispose skips native calls
            // for null.
            _bUnmageCreated=true;
        }

        /// <summary>
        /// Borrowing constructor: disposal only forgets the pointer and never frees the caller's
        /// block.
        /// </summary>
        unsafe internal VapiCaptureSettingParamBody(AppCaptureSettingParamBody* uthis){
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

        /// <summary>
        /// Transfers ownership of a borrowed pointer so that a later disposal terminates and
        /// destroys it.
        /// </summary>
        internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }
		#region IDisposable Support
        private void standardIDisposableDispose()
        {
            callIDispose();
        }

        /// <summary>
        /// An owned block is terminated before it is destroyed, in that order. Clearing the pointer
        /// makes a second call a no-op.
        /// </summary>
        unsafe private void callIDispose()
        {
            if (_bUnmageCreated)
            {
                AppCaptureSettingParamBody* a = this._uthis;
                if (a != null)
                {
                    AppCaptureSettingParamBody.TermInst(a);
                    AppCaptureSettingParamBody.DestroyInst((void*)a);
                }
                this._uthis = null;
            }
            else
            {
                this._uthis = null;
            }
        }

        unsafe public VapiCaptureAllocationParamBody getCaptureAllocationParam(int cameraId)
        {
            // Offsets the block pointer by cameraId * 396 bytes, so cameraId 2 gives 792 bytes.
            // The returned wrapper borrows memory inside this block and must not be used after
            // this object is disposed.
            AppCaptureAllocationParamBody* a =(AppCaptureAllocationParamBody*) ((byte*)_uthis + cameraId * 396);
            // True only when the computed address is null, such as a null block with cameraId 0.
            if (a == null)
            {
                return null;
            }
            return new VapiCaptureAllocationParamBody(a);
        }

        unsafe public bool isMultiCaptureEnabled()
        {
            bool buf = false;
            // Reads the 4-byte int at byte offset 1584; any nonzero value becomes true.
            buf = (*((int* )((byte*)_uthis + 1584)) == 0)? false : true;
            return buf;
        }

        unsafe public int getAllocatedCount(int cameraId)
        {
            return (AppCaptureSettingParamBody.GetAllocatedCount(this._uthis, cameraId));
        }

        unsafe public int getAllocatedCount()
        {
            return (AppCaptureSettingParamBody.GetAllocatedCount(this._uthis));
        }

        unsafe public bool getIndividualCaptureSetting()
        {
            bool buf = false;
            buf = ((AppCaptureSettingParamBody.GetIndividualCaptureSetting(_uthis) == 0 )? false: true);
            return buf;
        }

        unsafe public bool isSinglePositionCapture(int cameraId)
        {
            bool buf = false;
            buf = ((AppCaptureSettingParamBody.IsSinglePositionCapture(_uthis, cameraId) == 0)? false: true);
            return buf;
        }

        unsafe public int getCaptureDivideNum()
        {
            // Returns the 4-byte int at byte offset 1588 unchanged.
            return *(( int* )( ( byte* )_uthis + 1588 ));
        }

        unsafe public void getCaptureOrder(out int[] captureArray)
        {
            int* a = null;
            // 40 bytes hold 10 four-byte ints, which matches the 10 elements copied below.
            int captureArrayBufferSize = 40;
            IntPtr unmanagedPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(captureArrayBufferSize);
            a = (int*)unmanagedPointer.ToPointer();
            AppCaptureSettingParamBody.GetCaptureOrder(_uthis, a);
            // The returned array always has exactly 10 elements, and the unmanaged buffer is freed
            // after copying.
            captureArray = new int[10];
            System.Runtime.InteropServices.Marshal.Copy((IntPtr)a, captureArray, 0, 10);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPointer);
        }

        unsafe public void getCaptureOrderInCamera(out int[] captureArray, int cameraId)
        {
            int* a = null;
            int captureArrayBufferSize = 40;
            IntPtr unmanagedPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(captureArrayBufferSize);
            a = (int*)unmanagedPointer.ToPointer();
            // Same as getCaptureOrder, but the native call also takes cameraId.
            AppCaptureSettingParamBody.GetCaptureOrderInCamera(_uthis, a, cameraId);
            captureArray = new int[10];
            System.Runtime.InteropServices.Marshal.Copy((IntPtr)a, captureArray, 0, 10);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedPointer);
        }
#pragma warning disable
#pragma warning restore CA1063 // 適切に IDisposable を実装する
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
#pragma warning restore CA1063 // 適切に IDisposable を実装する
        protected virtual void Dispose(bool disposing)
        {
            // Both branches release in the same way because the object holds only native memory.
            if (disposing)
            {
                callIDispose();
            }else{
                callIDispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Disposal has already released everything, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }
		#endregion
    }
}
