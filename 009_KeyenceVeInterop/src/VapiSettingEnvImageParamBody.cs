/*
 * Wraps a native image-setting parameter block using the same ownership scheme as the other
 * parameter wrappers. The public constructor creates, initializes and owns a block. The internal
 * constructor borrows a pointer, which VapiSettingEnvServices passes from its get and check-out
 * methods. Callers load defaults and read or write an image-enabled flag, all through native
 * functions on the held pointer.
 */
using System;
#pragma warning disable 1591


namespace Keyence.Ve.Interop
{
    public class VapiSettingEnvImageParamBody : IDisposable
    {
        unsafe private AppSettingEnvImageParamBody* _uthis;
        private bool _bUnmageCreated;

        unsafe internal AppSettingEnvImageParamBody* getPtr(){
            return this._uthis;
        }
        unsafe public VapiSettingEnvImageParamBody(){
            AppSettingEnvImageParamBody* a = AppSettingEnvImageParamBody.CreateInst();
            // Remains false only when InitInst throws, so the finally destroys the created
            // instance.
            bool b_throw = false;
            try{
                if (a != null){
                    AppSettingEnvImageParamBody* o=AppSettingEnvImageParamBody.InitInst(a);
                    b_throw=true;
                    this._uthis=o;
                }else{
                    this._uthis=null;
                    b_throw=true;
                }
            }finally{
                if (!b_throw)
                    AppSettingEnvImageParamBody.DestroyInst((void*)a);
            }
            // Ownership is set even for a null pointer; disposal checks for null before
            // destroying.
            _bUnmageCreated=true;
        }

        unsafe internal VapiSettingEnvImageParamBody(AppSettingEnvImageParamBody* uthis){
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
        /// Unlike the capture-setting wrapper, an owned block is destroyed without a TermInst call
        /// first.
        /// </summary>
        unsafe private void callIDispose()
        {
            if (_bUnmageCreated)
            {
                AppSettingEnvImageParamBody* a = this._uthis;
                if (a != null)
                {
                    AppSettingEnvImageParamBody.DestroyInst((void*)a);
                }
                this._uthis = null;
            }
            else
            {
                this._uthis = null;
            }
        }

        unsafe public void loadDefaultParams()
        {
            AppSettingEnvImageParamBody.LoadDefaultParams(this._uthis);
        }

        unsafe public void setImageEnabled(bool bEnabled)
        {
            // The native side takes an int, so true is passed as 1 and false as 0.
            AppSettingEnvImageParamBody.SetImageEnabled(this._uthis, (bEnabled? 1:0));
        }

        unsafe public bool getImageEnabled()
        {
            // Any nonzero native value maps to 1, so the returned bool is true exactly when the
            // native result is nonzero.
            byte bEnabled = ((AppSettingEnvImageParamBody.GetImageEnabled(this._uthis) == 0)? (byte)0: (byte)1);
            return (bEnabled != (byte)0);
        }
#pragma warning disable
#pragma warning restore CA1063 // 適切に IDisposable を実装する
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
#pragma warning restore CA1063 // 適切に IDisposable を実装する
        protected virtual void Dispose(bool disposing)
        {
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
            GC.SuppressFinalize(this);
        }
		#endregion
    }
}
