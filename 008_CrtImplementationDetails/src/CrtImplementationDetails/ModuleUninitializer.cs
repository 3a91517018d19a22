/*
 * Keeps one stack of EventHandler delegates behind a shared lock, and runs them all when the
 * current AppDomain unloads or the process exits. The static constructor creates the lock and then
 * the single instance. That instance subscribes one wrapper to both events. AddHandler prepares
 * each delegate and pushes it under the lock.
 */
using System;

namespace CrtImplementationDetails
{
    class ModuleUninitializer : System.Collections.Stack
    {
        internal static ModuleUninitializer _ModuleUninitializer;

        /// <summary>
        /// Taken by both AddHandler and SingletonDomainUnload, so a push cannot change the stack
        /// while another thread is enumerating it.
        /// </summary>
        static private object _lock;

        [System.Security.SecuritySafeCritical]
        internal void AddHandler(System.EventHandler handler)
        {
            bool lockTaken = false;
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
                // This overload sets lockTaken only once the lock is held, so the finally block
                // releases it only if it was actually acquired.
                System.Threading.Monitor.Enter(_lock, ref lockTaken);
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_lock);
            }
        }

        [System.Security.SecurityCritical]
        static ModuleUninitializer()
        {
            _lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [System.Security.SecuritySafeCritical]
        private ModuleUninitializer()
        {
            System.EventHandler wrapper = new System.EventHandler(SingletonDomainUnload);
            // The same wrapper is attached to both DomainUnload and ProcessExit.
            System.AppDomain.CurrentDomain.DomainUnload += wrapper;
            System.AppDomain.CurrentDomain.ProcessExit += wrapper;
        }

        [System.Security.SecurityCritical]
        [System.Runtime.ConstrainedExecution.PrePrepareMethod]
        void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
                System.Threading.Monitor.Enter(_lock, ref lockTaken);
                // A Stack enumerates from its top, so handlers run in reverse order of
                // registration: the last one added runs first.
                foreach (EventHandler handler in this)
                    handler(source, arguments);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_lock);
            }
        }
    }
}
