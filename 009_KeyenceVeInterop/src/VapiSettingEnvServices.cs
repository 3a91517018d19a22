/*
 * Provides the managed entry point to the native setting-environment service, usually reached
 * through the lazily created getInstance singleton. The public constructor takes the service
 * pointer from a native accessor instead of allocating one, so disposal only drops the pointer.
 * Data methods copy buffers into temporary unmanaged memory, call native code, wrap the returned
 * int in a VapiStatus and free the memory. These buffers are the raw settings info, an ANSI
 * password string and activation-code ints. Parameter blocks are exposed through get and
 * check-out/check-in methods, and every wrapper returned borrows native memory, so disposing it
 * never frees that memory.
 */
using System;
using System.Runtime.InteropServices;
#pragma warning disable 1591


namespace Keyence.Ve.Interop
{
    public class VapiSettingEnvServices : IDisposable
    {
        /// <summary>
        /// Service pointer supplied by the native accessor or by the internal constructor.
        /// </summary>
        unsafe private AppSettingEnvServices* _uthis;
        private bool _bUnmageCreated;

        unsafe internal AppSettingEnvServices* getPtr(){
            return this._uthis;
        }
        /// <summary>
        /// Uses the pointer returned by the native accessor; nothing is created, so nothing is
        /// destroyed later.
        /// </summary>
        unsafe public VapiSettingEnvServices(){
            this._uthis=AppSettingEnvServices.getSettingEnvServices();
            _bUnmageCreated=true;
        }

        unsafe internal VapiSettingEnvServices(AppSettingEnvServices* uthis){
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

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
        /// Both branches only clear the pointer, so the ownership flag has no effect in this class.
        /// </summary>
        unsafe private void callIDispose()
        {
            if (_bUnmageCreated)
            {
                //Unmanaged側に返すものは何もないってHelpに書いてある。
                this._uthis = null;
            }
            else
            {
                this._uthis = null;
            }
        }

        /// <summary>
        /// Cached instance returned by getInstance.
        /// </summary>
        private static VapiSettingEnvServices _it;
        //===========================================================
        //
        // 概要：インスタンスを取得する。
        //
        // 戻り値：VapiSettingEnvServices クラスのインスタンス
        //
        //===========================================================
        public static VapiSettingEnvServices getInstance()
        {
            // The first call creates the instance and later calls return the same object; disposal
            // does not reset this field.
            if (_it == null)
                _it = new VapiSettingEnvServices();

            return _it;
        }

        // 定数 -- Start
        public const int MAX_APP_SETTING_ENV_INFO = 36864;
        public const int MAX_PASSWORD_STRING_LENGTH = 128;
        public const int ACTIVATION_CODE_LENGTH = 16;
        // 定数 -- End


        unsafe public VapiStatus setAppSettingEnvInfo(byte[] pInfo, int size, bool bSetDirty)
        {
            // The buffer is always MAX_APP_SETTING_ENV_INFO (36864) bytes, and size bytes are
            // copied into it, so size must not exceed 36864 or pInfo.Length.
            IntPtr unmanagedPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(MAX_APP_SETTING_ENV_INFO);
            System.Runtime.InteropServices.Marshal.Copy(pInfo, 0, unmanagedPointer, size);
            sbyte* pInfo_0 = (sbyte*)unmanagedPointer.ToPointer();
            // The native int result is cast to VapiStatus.Status, and bSetDirty is passed as 1 or
            // 0.
            VapiStatus returnValue = new VapiStatus((VapiStatus.Status)AppSettingEnvServices.SetAppSettingEnvInfo(_uthis, pInfo_0, size, (bSetDirty? 1:0)));
            System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)pInfo_0);
            return returnValue;
        }

        unsafe public VapiStatus setPassword(string pPassword, bool bSetDirty)
        {
            // Converts the string to a null-terminated ANSI copy in unmanaged memory, which is
            // freed after the call.
            IntPtr unmanagedPointer = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(pPassword);
            sbyte* pPassword_0 = (sbyte*)unmanagedPointer.ToPointer();
            VapiStatus returnValue = new VapiStatus((VapiStatus.Status)AppSettingEnvServices.SetPassword(_uthis, pPassword_0, (bSetDirty? 1:0)));
            System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)pPassword_0);
            return returnValue;
        }

        unsafe public VapiStatus getPassword(out string pPassword)
        {
            // The buffer has 129 bytes, enough for 128 characters plus the terminator.
            IntPtr unmanagedPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(MAX_PASSWORD_STRING_LENGTH + 1);;
            sbyte* pPassword_0 = (sbyte*)unmanagedPointer.ToPointer();
            *pPassword_0 = 0;
            // The first byte was zeroed above, so a buffer the native side leaves untouched reads
            // back as an empty string.
            VapiStatus returnValue = new VapiStatus((VapiStatus.Status)AppSettingEnvServices.GetPassword(_uthis, pPassword_0));
            pPassword = System.Runtime.InteropServices.Marshal.PtrToStringAnsi((IntPtr)pPassword_0);
            System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)pPassword_0);
            return returnValue;
        }

        unsafe public VapiStatus setActivationCode(int[] pCode, bool bSetDirty)
        {
            // Only ACTIVATION_CODE_LENGTH - 1 = 15 ints (60 bytes) are sent, so pCode needs at
            // least 15 elements.
            int activationCodeSize = Marshal.SizeOf(typeof(int)) * (ACTIVATION_CODE_LENGTH - 1);
            IntPtr unmanagedPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(activationCodeSize);
            System.Runtime.InteropServices.Marshal.Copy(pCode, 0, unmanagedPointer, ACTIVATION_CODE_LENGTH - 1);
            int* pCode_0 = (int*)unmanagedPointer.ToPointer();
            VapiStatus returnValue = new VapiStatus((VapiStatus.Status)AppSettingEnvServices.SetActivationCode(_uthis, pCode_0, (bSetDirty? 1:0)));
            IntPtr transunmanaged = (IntPtr)pCode_0;
            System.Runtime.InteropServices.Marshal.FreeHGlobal(transunmanaged);
            return returnValue;
        }

        unsafe public VapiStatus getActivationCode(out int[] pCode)
        {
            // The getter uses the full 16 ints (64 bytes), one more than setActivationCode sends.
            int activationCodeSize = Marshal.SizeOf(typeof(int)) * ACTIVATION_CODE_LENGTH;
            IntPtr unmanagedPointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(activationCodeSize);
            int* pCode_0 = (int*)unmanagedPointer.ToPointer();
            VapiStatus returnValue = new VapiStatus((VapiStatus.Status)AppSettingEnvServices.GetActivationCode(_uthis, pCode_0));
            // The returned array always has 16 elements, whatever status the native call reports.
            pCode = new int[ACTIVATION_CODE_LENGTH];
            System.Runtime.InteropServices.Marshal.Copy((IntPtr)pCode_0, pCode, 0, ACTIVATION_CODE_LENGTH);
            System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)pCode_0);
            return returnValue;
        }

        unsafe public VapiTriggerParamBody checkOutTriggerParam()
        {
            // Returns a borrowed wrapper; the matching checkInTriggerParam takes no argument.
            AppTriggerParamBody* a =AppSettingEnvServices.CheckOutTriggerParam(_uthis);
            if (a == null)
            {
                return null;
            }
            return new VapiTriggerParamBody(a);
        }

        /// <summary>
        /// Only converts the native int result to a VapiStatus.
        /// </summary>
        unsafe public VapiStatus checkInTriggerParam()
        {
            VapiStatus returnValue = new VapiStatus((VapiStatus.Status)AppSettingEnvServices.CheckInTriggerParam(_uthis));
            return returnValue;
        }

        unsafe public VapiCameraCommonParamBody checkOutCameraCommonParam(int cameraId)
        {
            // The same cameraId should be passed to checkInCameraCommonParam.
            AppCameraCommonParamBody* a =AppSettingEnvServices.CheckOutCameraCommonParam(_uthis, cameraId);
            if (a == null)
            {
                return null;
            }
            return new VapiCameraCommonParamBody(a);
        }

        unsafe public VapiStatus checkInCameraCommonParam(int cameraId)
        {
            VapiStatus returnValue = new VapiStatus((VapiStatus.Status)AppSettingEnvServices.CheckInCameraCommonParam(_uthis, cameraId));
            return returnValue;
        }

        unsafe public VapiTriggerParamBody getTriggerParam()
        {
            // Returns a borrowed wrapper, or null when the native side has no block.
            AppTriggerParamBody* a =AppSettingEnvServices.GetTriggerParam(_uthis);
            if (a == null)
            {
                return null;
            }
            return new VapiTriggerParamBody(a);
        }

        unsafe public VapiCameraCommonParamBody getCameraCommonParam(int cameraId)
        {
            // A null native result for the given cameraId becomes a null return.
            AppCameraCommonParamBody* a =AppSettingEnvServices.GetCameraCommonParam(_uthis, cameraId);
            if (a == null)
            {
                return null;
            }
            return new VapiCameraCommonParamBody(a);
        }

        unsafe public VapiHistorySettingParamBody checkOutHistorySettingParam()
        {
            AppHistorySettingParamBody* a =AppSettingEnvServices.CheckOutHistorySettingParam(_uthis);
            if (a == null)
            {
                return null;
            }
            return new VapiHistorySettingParamBody(a);
        }

        unsafe public VapiStatus checkInHistorySettingParam(bool bIsDisableNotify)
        {
            // bIsDisableNotify is passed to native code as 1 or 0.
            VapiStatus returnValue = new VapiStatus((VapiStatus.Status)AppSettingEnvServices.CheckInHistorySettingParam(_uthis, (bIsDisableNotify? 1:0)));
            return returnValue;
        }

        unsafe public VapiHistorySettingParamBody getHistorySettingParam()
        {
            AppHistorySettingParamBody* a =AppSettingEnvServices.GetHistorySettingParam(_uthis);
            if (a == null)
            {
                return null;
            }
            return new VapiHistorySettingParamBody(a);
        }

        unsafe public VapiMiscParamBody checkOutMiscParam()
        {
            AppMiscParamBody* a =AppSettingEnvServices.CheckOutMiscParam(_uthis);
            if (a == null)
            {
                return null;
            }
            return new VapiMiscParamBody(a);
        }

        unsafe public VapiStatus checkInMiscParam(bool bIsDisableNotify)
        {
            // bIsDisableNotify is converted to 1 or 0 as in the other check-in methods.
            VapiStatus returnValue = new VapiStatus((VapiStatus.Status)AppSettingEnvServices.CheckInMiscParam(_uthis, (bIsDisableNotify? 1:0)));
            return returnValue;
        }

        unsafe public VapiMiscParamBody getMiscParam()
        {
            AppMiscParamBody* a =AppSettingEnvServices.GetMiscParam(_uthis);
            if (a == null)
            {
                return null;
            }
            return new VapiMiscParamBody(a);
        }

        unsafe public VapiCaptureSettingParamBody getCaptureSettingParam()
        {
            // Capture settings are offered only through this get method here, with no
            // check-out/check-in pair.
            AppCaptureSettingParamBody* a =AppSettingEnvServices.GetCaptureSettingParam(_uthis);
            if (a == null)
            {
                return null;
            }
            return new VapiCaptureSettingParamBody(a);
        }

        unsafe public VapiSettingEnvImageParamBody checkOutSettingEnvImageParam()
        {
            // The result borrows the native block, so disposing the wrapper leaves that block
            // alive.
            AppSettingEnvImageParamBody* a =AppSettingEnvServices.CheckOutSettingEnvImageParam(_uthis);
            if (a == null)
            {
                return null;
            }
            return new VapiSettingEnvImageParamBody(a);
        }

        unsafe public VapiStatus checkInSettingEnvImageParam(bool bIsDisableNotify)
        {
            // Passes bIsDisableNotify as 1 or 0 and wraps the native status.
            VapiStatus returnValue = new VapiStatus((VapiStatus.Status)AppSettingEnvServices.CheckInSettingEnvImageParam(_uthis, (bIsDisableNotify? 1:0)));
            return returnValue;
        }

        unsafe public VapiSettingEnvImageParamBody getSettingEnvImageParam()
        {
            AppSettingEnvImageParamBody* a =AppSettingEnvServices.GetSettingEnvImageParam(_uthis);
            if (a == null)
            {
                return null;
            }
            return new VapiSettingEnvImageParamBody(a);
        }
#pragma warning disable
#pragma warning restore CA1063 // 適切に IDisposable を実装する
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
#pragma warning restore CA1063 // 適切に IDisposable を実装する
        protected virtual void Dispose(bool disposing)
        {
            // Both paths behave the same because disposal only drops a pointer.
            if (disposing)
            {
                callIDispose();
            }else{
                callIDispose();
            }
        }

        public void Dispose()
        {
            // After Dispose the pointer is null, but getInstance still returns this same object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
		#endregion
    }
}
