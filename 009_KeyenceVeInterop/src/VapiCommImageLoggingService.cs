/*
 * Wraps a native image-logging service as a lazily created singleton. getInstance builds the
 * wrapper, whose constructor takes its native pointer from Module1.aao. Each method forwards that
 * pointer to a Module1 routine and casts the native status into VapiStatus. startLog begins a log
 * under a root directory and stopLog ends it. Native events go through callbackHandler to the
 * static callBackFunc, which addCallback sets before arming the native side and removeCallback
 * clears after disarming it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace Keyence.Ve.Interop
{
	public class VapiCommImageLoggingService : VapiCommServiceCommonInterface
	{
		/// <summary>
		/// Header, data and stop events are 0, 1 and 2. The aliases share those values, so a switch
		/// cannot list an alias and its original together.
		/// </summary>
		public enum CallbackEventType
		{
			CALLBACK_HEADER,
			CALLBACK_DATA,
			CALLBACK_STOP_LOG,
			// The names VisionRemocon uses: a new header adds the unit nodes, each image (Update)
			// marks its unit.
			IMAGE_NOTIFY_IMAGELOG_HEADER = CALLBACK_HEADER, NewData = CALLBACK_HEADER,
			IMAGE_NOTIFY_IMAGELOG_DATA = CALLBACK_DATA, Update = CALLBACK_DATA, IMAGE_NOTIFY_IMAGELOG_END = CALLBACK_STOP_LOG
		}
		/// <summary>
		/// param carries an event-specific integer that this class does not interpret.
		/// </summary>
		public delegate void VapiCommImageLoggingServiceCallbackFuncDelegate(int systemId, VapiCommImageLoggingService.CallbackEventType eventType, VapiStatus status, int param);
		private unsafe AppCommImageLoggingService* _uthis;
		private bool _bUnmageCreated;
		private static VapiCommImageLoggingService _it = null;
		/// <summary>
		/// Static and shared by every instance; it must be non-null whenever callbackHandler runs.
		/// </summary>
		public static VapiCommImageLoggingService.VapiCommImageLoggingServiceCallbackFuncDelegate callBackFunc;
		internal unsafe AppCommImageLoggingService* getPtr()
		{
			return this._uthis;
		}
		/// <summary>
		/// If the assignment throws, flag stays false and the finally disposes the base.
		/// </summary>
		public unsafe VapiCommImageLoggingService()
		{
			bool flag = false;
			try
			{
				this._uthis = Module1.aao();
				this._bUnmageCreated = true;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}
		internal unsafe VapiCommImageLoggingService(AppCommImageLoggingService* uthis)
		{
			bool flag = false;
			try
			{
				this._uthis = uthis;
				this._bUnmageCreated = false;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}
		internal void setUnmanageCreated()
		{
			this._bUnmageCreated = true;
		}
		private void releaseResource()
		{
			this.DisposeUnmanageData();
		}
		/// <summary>
		/// Only nulls the pointer; the native service is not released here.
		/// </summary>
		private unsafe void DisposeUnmanageData()
		{
			if (this._bUnmageCreated)
			{
				this._uthis = null;
				return;
			}
			this._uthis = null;
			return;
		}
		/// <summary>
		/// Constructs the wrapper on the first call and returns that same object afterwards.
		/// </summary>
		public static VapiCommImageLoggingService getInstance()
		{
			if (VapiCommImageLoggingService._it == null)
			{
				VapiCommImageLoggingService._it = new VapiCommImageLoggingService();
			}
			return VapiCommImageLoggingService._it;
		}
		/// <summary>
		/// rootDir is copied into an ANSI buffer that is freed after the call, so characters
		/// outside the current code page may be replaced. bNotify is sent as 1 or 0.
		/// </summary>
		public unsafe VapiStatus startLog(int systemId, string rootDir, [MarshalAs(UnmanagedType.U1)] bool bNotify)
		{
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(rootDir);
			sbyte* pX = (sbyte*)intPtr.ToPointer();
			JalderiaStatus jalderiaStatus = Module1.aan(this._uthis, systemId, pX, bNotify ? 1 : 0);
			Marshal.FreeHGlobal(intPtr);
			return new VapiStatus
			{
				val = (VapiStatus.Status)jalderiaStatus
			};
		}
		public unsafe VapiStatus stopLog(int systemId)
		{
			VapiStatus vapiStatus = default(VapiStatus);
			vapiStatus.val = (VapiStatus.Status)Module1.aam(this._uthis, systemId);
			return vapiStatus;
		}
		/// <summary>
		/// Runs the handler asynchronously so the native caller does not block.
		/// </summary>
		public void callbackHandler(int systemId, VapiCommImageLoggingService.CallbackEventType eventType, VapiStatus status, int param)
		{
			AsyncCallback callback = new AsyncCallback(VapiCommImageLoggingService.callbackHandlerFinished);
			VapiCommImageLoggingService.callBackFunc.BeginInvoke(systemId, eventType, status, param, callback, null);
		}
		public static void callbackHandlerFinished(IAsyncResult ar)
		{
			((VapiCommImageLoggingService.VapiCommImageLoggingServiceCallbackFuncDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
		}
		public unsafe void addCallback(VapiCommImageLoggingService.VapiCommImageLoggingServiceCallbackFuncDelegate func)
		{
			// The delegate is in place before the native side is armed, so the first event finds it.
			VapiCommImageLoggingService.callBackFunc = func;
			Module1.AppCommImageLoggingService_addCallback(this._uthis);
		}
		/// <summary>
		/// The header of the running image log, in a new block owned by its wrapper; the unit table
		/// it points to stays the service's. The wrapper is handed out whatever the status.
		/// </summary>
		public unsafe VapiStatus getHeaderInfo(int systemId, ref VapiImageLogHeader pHeader)
		{
			VapiImageLogHeader header = new VapiImageLogHeader();
			pHeader = header;
			JalderiaStatus status = Module1.AppCommImageLoggingService_getHeaderInfo(this._uthis, systemId, header.getPtr());
			return new VapiStatus
			{
				val = (VapiStatus.Status)status
			};
		}
		public unsafe void removeCallback()
		{
			Module1.aak(this._uthis);
			VapiCommImageLoggingService.callBackFunc = null;
		}
		/// <summary>
		/// The native routine writes the path for unitNo into a 256-byte buffer. The buffer is
		/// copied into pFilePath and then freed.
		/// </summary>
		public unsafe VapiStatus getSaveFilePath(int systemId, int unitNo, ref string pFilePath)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			sbyte* ptr = (sbyte*)intPtr.ToPointer();
			*ptr = 0;
			JalderiaStatus status = Module1.aai(this._uthis, systemId, unitNo, ptr);
			IntPtr ptr2 = (IntPtr)((void*)ptr);
			pFilePath = Marshal.PtrToStringAnsi(ptr2);
			Marshal.FreeHGlobal((IntPtr)((void*)ptr));
			return new VapiStatus
			{
				val = (VapiStatus.Status)status
			};
		}
		/// <summary>
		/// Drops the pointer, then always calls the base Dispose with the same flag.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			if (bDisposing)
			{
				try
				{
					this.DisposeUnmanageData();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.DisposeUnmanageData();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
