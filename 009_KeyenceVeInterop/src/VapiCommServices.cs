/*
 * Gives managed code a native communication-services object and forwards session calls to it.
 * getInstance creates and caches an owned instance on first use and returns that same instance
 * afterwards. The public constructor can still make separate owned instances. Each session method
 * passes the stored pointer and an int system id to a native call, then wraps the int result as a
 * VapiStatus status or a bool.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Keyence.Ve.Interop
{
	public class VapiCommServices : IDisposable
	{
		public const int MAX_CONNECT_SESSION_NUM = 256;

		public const int MAX_ETHERNET_ACCEPT_SESSION_NUM = 256;
		private unsafe AppCommServices* _uthis;
		private bool _bUnmageCreated;
		/// <summary>
		/// Cached by getInstance and returned by each later call.
		/// </summary>
		private static VapiCommServices _it;
		
		internal unsafe AppCommServices* getPtr()
		{
			return _uthis;
		}

		public unsafe VapiCommServices()
		{
			_uthis = Module1.yk();
			_bUnmageCreated = true;
		}

		internal unsafe VapiCommServices(AppCommServices* uthis)
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}

		internal void setUnmanageCreated()
		{
			_bUnmageCreated = true;
		}

		private void __dtor()
		{
			__clean();
		}

		/// <summary>
		/// An owned native services object is deleted; a borrowed one is only let go.
		/// </summary>
		private unsafe void __clean()
		{
			if (_bUnmageCreated)
			{
				Module1.delete(_uthis);
				_uthis = null;
			}
			else
			{
				unsafe
				{
					_uthis = null;
				}
			}
		}
		public static VapiCommServices getInstance()
		{
			if (_it == null)
			{
				_it = new VapiCommServices();
			}
			return _it;
		}

		public VapiStatus assignSystemId(VapiCommSystemInfo pInfo)
		{
			VapiStatus result;
			unsafe
			{
				// A null pInfo throws NullReferenceException here, before any native call is made.
				AppCommSystemInfo* ptr = pInfo.getPtr();
				result.val = (VapiStatus.Status)Module1.acr(_uthis, ptr);
			}
			return result;
		}

		public VapiStatus createSession(int systemId)
		{
			VapiStatus result;
			unsafe
			{
				// VapiStatus is a struct filled through its val field, so the native int code is
				// cast straight to a Status value.
				result.val = (VapiStatus.Status)Module1.acq(_uthis, systemId);
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool isSessionAvailable(int systemId)
		{
			bool result;
			unsafe
			{
				result = (Module1.acp(_uthis, systemId) != 0);
			}
			return result;
		}

		public VapiStatus deleteSession(int systemId)
		{
			VapiStatus result;
			unsafe
			{
				result.val = (VapiStatus.Status)Module1.aco(_uthis, systemId);
			}
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				__clean();
				return;
			}
			__clean();
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
