/*
 * Holds a native keyboard-check pointer in a disposable managed handle, using the same ownership
 * flag as the parameter wrappers. Its only constructor borrows the pointer, so disposal releases
 * nothing unless setUnmanageCreated is called first.
 */
using System;
#pragma warning disable 1591


namespace Keyence.Ve.Interop
{
    public partial class VapiSoftwareKeyboardCheckInterface : IDisposable
    {
        /// <summary>
        /// Borrowed native pointer passed in through the internal constructor.
        /// </summary>
        unsafe private AppSoftwareKeyboardCheckInterface* _uthis;
        /// <summary>
        /// Starts false and becomes true only through setUnmanageCreated.
        /// </summary>
        private bool _bUnmageCreated;

        unsafe internal AppSoftwareKeyboardCheckInterface* getPtr(){
            return this._uthis;
        }

        unsafe internal VapiSoftwareKeyboardCheckInterface(AppSoftwareKeyboardCheckInterface* uthis){
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            // Marks the held pointer as owned, so disposal through callIDispose treats it as
            // owned.
            this._bUnmageCreated = true;
        }
		#region IDisposable Support
        private void standardIDisposableDispose()
        {
            callIDispose();
        }
#pragma warning disable
#pragma warning restore CA1063 // 適切に IDisposable を実装する
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
#pragma warning restore CA1063 // 適切に IDisposable を実装する
        protected virtual void Dispose(bool disposing)
        {
            // Both branches make the same call regardless of the disposing argument.
            if (disposing)
            {
                callIDispose();
            }else{
                callIDispose();
            }
        }

        public void Dispose()
        {
            // Suppressing finalization after explicit disposal prevents the cleanup from running a
            // second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
		#endregion
    }
}
