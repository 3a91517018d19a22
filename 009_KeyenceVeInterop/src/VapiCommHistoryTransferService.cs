/*
 * Wraps a native history-transfer service object behind a lazily created managed singleton.
 * getInstance builds one wrapper, whose constructor takes its native pointer from Module1.zz. Each
 * later call forwards that pointer and its arguments to a Module1 routine and casts the returned
 * native status into a VapiStatus. Path strings go into unmanaged buffers that are freed right
 * after the call. Native events reach managed code through callbackHandler, which runs the shared
 * static callBackFunc asynchronously. ThumbnailImageInfo is a view over a native thumbnail record
 * whose fields are read and written in place.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace Keyence.Ve.Interop
{
	public class VapiCommHistoryTransferService : VapiCommServiceCommonInterface
	{
		/// <summary>
		/// Cast unchanged to the native enum in setRunningMode, so stopped must stay 0 and running
		/// 1.
		/// </summary>
		public enum RunningModeId
		{
			MODE_STOPPED,
			MODE_RUNNING
		}
		/// <summary>
		/// The values are not contiguous: 1_1 is 0, 1_2 is 1, 1_4 is 2, 1_8 is 4 and JPG follows at
		/// 5, and 3 has no name. transferHistoryImage casts them straight to the native enum.
		/// </summary>
		public enum ImageSuppressRatioId
		{
			SUPPRESS_RATIO_ID_1_1,
			SUPPRESS_RATIO_ID_1_2,
			SUPPRESS_RATIO_ID_1_4 = 2,
			SUPPRESS_RATIO_ID_1_8 = 4,
			SUPPRESS_RATIO_ID_JPG
		}
		/// <summary>
		/// There is no zero member, so default(SavedStatus) matches no name.
		/// </summary>
		public enum SavedStatus
		{
			SAVED_STATUS_SD = 1,
			SAVED_STATUS_ETHERNET
		}
		public enum CompareResultCode
		{
			COMPARE_OK,
			COMPARE_NG
		}
		/// <summary>
		/// Event kinds passed to callBackFunc, numbered 0 to 3 in declaration order.
		/// </summary>
		public enum CallbackEventType
		{
			CALLBACK_REQUEST_HISTORY_LIST,
			CALLBACK_TRANSFER_HISTORY_IMAGE,
			CALLBACK_TRANSFER_HISTORY_RESULT,
			CALLBACK_REQUEST_HISTORY_THUMBNAIL_IMAGE
		}
		/// <summary>
		/// The four int properties read and write the native record at byte offsets 0, 4, 8 and 12.
		/// Every access therefore needs a live, non-null pointer.
		/// </summary>
		public class ThumbnailImageInfo : IDisposable
		{
			private unsafe AppCommHistoryTransferService.ThumbnailImageInfo* _uthis;
			/// <summary>
			/// Set only by setUnmanageCreated; it decides whether disposal deletes the native
			/// record or just forgets it.
			/// </summary>
			private bool _bUnmageCreated;
			internal unsafe AppCommHistoryTransferService.ThumbnailImageInfo* getPtr()
			{
				return this._uthis;
			}
			/// <summary>
			/// Wraps an existing record without owning it; if the record was allocated for this
			/// wrapper, setUnmanageCreated must be called so disposal frees it.
			/// </summary>
			internal unsafe ThumbnailImageInfo(AppCommHistoryTransferService.ThumbnailImageInfo* uthis)
			{
				this._uthis = uthis;
				this._bUnmageCreated = false;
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
			/// Deletes the record only when it is owned, then nulls the pointer in either case. The
			/// properties must not be used after this runs.
			/// </summary>
			private unsafe void DisposeUnmanageData()
			{
				if (this._bUnmageCreated)
				{
					Module1.delete((void*)this._uthis);
					this._uthis = null;
					return;
				}
				this._uthis = null;
				return;
			}
			[HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
			{
				if (bDisposing)
				{
					this.DisposeUnmanageData();
				}
				else
				{
					this.DisposeUnmanageData();
				}
			}
			public void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
			public unsafe int width
			{
				get
				{
					return *(int*)this._uthis;
				}
				set
				{
					*(int*)this._uthis = value;
				}
			}
			public unsafe int height
			{
				get
				{
					return *(int*)((byte*)this._uthis + 4);
				}
				set
				{
					*(int*)((byte*)this._uthis + 4) = value;
				}
			}
			/// <summary>
			/// Int at byte offset 8, after width at 0 and height at 4. These offsets must match the
			/// native record layout.
			/// </summary>
			public unsafe int widthBytes
			{
				get
				{
					return *(int*)((byte*)this._uthis + 8);
				}
				set
				{
					*(int*)((byte*)this._uthis + 8) = value;
				}
			}
			/// <summary>
			/// Int at byte offset 12, the last of the four fields.
			/// </summary>
			public unsafe int bpp
			{
				get
				{
					return *(int*)((byte*)this._uthis + 12);
				}
				set
				{
					*(int*)((byte*)this._uthis + 12) = value;
				}
			}
		}
		public delegate void VapiCommHistoryTransferServiceCallbackFuncDelegate(int systemId, VapiCommHistoryTransferService.CallbackEventType eventType, VapiStatus status);
		private unsafe AppCommHistoryTransferService* _uthis;
		/// <summary>
		/// Set by the public constructor, but in this class disposal only nulls the pointer either
		/// way.
		/// </summary>
		private bool _bUnmageCreated;
		/// <summary>
		/// Instance returned by getInstance; it is created on first use and never reset.
		/// </summary>
		private static VapiCommHistoryTransferService _it = null;
		/// <summary>
		/// Static, so every instance shares it; callbackHandler invokes it and removeCallback sets
		/// it to null.
		/// </summary>
		public static VapiCommHistoryTransferService.VapiCommHistoryTransferServiceCallbackFuncDelegate callBackFunc;
		internal unsafe AppCommHistoryTransferService* getPtr()
		{
			return this._uthis;
		}
		/// <summary>
		/// If the assignment throws, flag stays false and the finally disposes the base before the
		/// exception propagates.
		/// </summary>
		public unsafe VapiCommHistoryTransferService()
		{
			bool flag = false;
			try
			{
				this._uthis = Module1.zz();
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
		/// <summary>
		/// Wraps a native object that already exists, and marks it as not owned.
		/// </summary>
		internal unsafe VapiCommHistoryTransferService(AppCommHistoryTransferService* uthis)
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
		/// The first call constructs the wrapper; every later call returns the same object.
		/// </summary>
		public static VapiCommHistoryTransferService getInstance()
		{
			if (VapiCommHistoryTransferService._it == null)
			{
				VapiCommHistoryTransferService._it = new VapiCommHistoryTransferService();
			}
			return VapiCommHistoryTransferService._it;
		}
		/// <summary>
		/// Uses BeginInvoke so the native caller does not wait for the handler. callBackFunc must
		/// be non-null when an event arrives.
		/// </summary>
		public void callbackHandler(int systemId, VapiCommHistoryTransferService.CallbackEventType eventType, VapiStatus status)
		{
			AsyncCallback callback = new AsyncCallback(VapiCommHistoryTransferService.callbackHandlerFinished);
			VapiCommHistoryTransferService.callBackFunc.BeginInvoke(systemId, eventType, status, callback, null);
		}
		/// <summary>
		/// Completes the asynchronous call; EndInvoke rethrows any exception the handler raised.
		/// </summary>
		public static void callbackHandlerFinished(IAsyncResult ar)
		{
			((VapiCommHistoryTransferService.VapiCommHistoryTransferServiceCallbackFuncDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
		}
		/// <summary>
		/// Detaches the native side first and only then clears the delegate.
		/// </summary>
		public unsafe void removeCallback()
		{
			Module1.zv(this._uthis);
			VapiCommHistoryTransferService.callBackFunc = null;
		}
		/// <summary>
		/// This and the other plain calls below return the native status cast unchanged into
		/// VapiStatus.Status.
		/// </summary>
		public unsafe VapiStatus startHistory(int systemId)
		{
			VapiStatus vapiStatus = default(VapiStatus);
			vapiStatus.val = (VapiStatus.Status)Module1.zu(this._uthis, systemId);
			return vapiStatus;
		}
		public unsafe VapiStatus endHistory(int systemId)
		{
			VapiStatus vapiStatus = default(VapiStatus);
			vapiStatus.val = (VapiStatus.Status)Module1.zt(this._uthis, systemId);
			return vapiStatus;
		}
		public unsafe VapiStatus setRunningMode(int systemId, VapiCommHistoryTransferService.RunningModeId runningModeId)
		{
			VapiStatus vapiStatus = default(VapiStatus);
			vapiStatus.val = (VapiStatus.Status)Module1.zr(this._uthis, systemId, (AppCommHistoryTransferService.RunningModeId)runningModeId);
			return vapiStatus;
		}
		public unsafe VapiStatus requestHistoryList(int systemId, int storeConditionId)
		{
			VapiStatus vapiStatus = default(VapiStatus);
			vapiStatus.val = (VapiStatus.Status)Module1.zq(this._uthis, systemId, storeConditionId);
			return vapiStatus;
		}
		/// <summary>
		/// The out wrapper is created before the call, and the native routine fills the memory
		/// behind its pointer. The caller receives the wrapper whatever the status, so check the
		/// status before reading it.
		/// </summary>
		public unsafe VapiStatus getSettingId(out VapiSettingId rSettingId)
		{
			rSettingId = new VapiSettingId();
			VapiStatus result = default(VapiStatus);
			AppSettingId* ptr = rSettingId.getPtr();
			result.val = (VapiStatus.Status)Module1.zn(this._uthis, ptr);
			return result;
		}
		public unsafe VapiStatus getCameraInfo(int cameraId, out VapiHistoryTransferCameraInfo rCameraInfo)
		{
			rCameraInfo = new VapiHistoryTransferCameraInfo();
			VapiStatus result = default(VapiStatus);
			AppHistoryTransferCameraInfo* ptr = rCameraInfo.getPtr();
			result.val = (VapiStatus.Status)Module1.zh(this._uthis, cameraId, ptr);
			return result;
		}
		/// <summary>
		/// productId is unboxed as long, so it must hold a boxed long; any other boxed type throws
		/// InvalidCastException.
		/// </summary>
		public unsafe VapiStatus makeImageFileName(ValueType productId, int cameraId, VapiPoint capturePos, int captureImageType, [MarshalAs(UnmanagedType.U1)] bool isHeightEnable, out string pImageFileName)
		{
			long product = (long)productId;
			// The point is dereferenced and passed to the native routine by value.
			JalderiaPoint* point = capturePos.getPtr();
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			sbyte* ptr = (sbyte*)intPtr.ToPointer();
			*ptr = 0;
			JalderiaStatus status = Module1.zg(this._uthis, product, cameraId, *point, captureImageType, ptr);
			IntPtr ptr2 = (IntPtr)((void*)ptr);
			pImageFileName = Marshal.PtrToStringAnsi(ptr2);
			Marshal.FreeHGlobal((IntPtr)((void*)ptr));
			return new VapiStatus
			{
				val = (VapiStatus.Status)status
			};
		}
		/// <summary>
		/// productId follows the same boxed-long rule. The pPath buffer lives only for the duration
		/// of the native call.
		/// </summary>
		public unsafe VapiStatus transferHistoryImage(int systemId, ValueType productId, int storeConditionId, int cameraId, int capturePosX, int capturePosY, int multipleIndex, string pPath, VapiCommHistoryTransferService.ImageSuppressRatioId suppressRatioId)
		{
			long product = (long)productId;
			IntPtr intPtr = Module1.sr(Module1.sp(), pPath);
			sbyte* pX = (sbyte*)intPtr.ToPointer();
			JalderiaStatus val = Module1.zf(this._uthis, systemId, product, storeConditionId, cameraId, capturePosX, capturePosY, multipleIndex, pX, (AppCommHistoryTransferService.ImageSuppressRatioId)suppressRatioId);
			Marshal.FreeHGlobal(intPtr);
			return new VapiStatus
			{
				val = (VapiStatus.Status)val
			};
		}
		/// <summary>
		/// productId is unboxed and pPath is converted as in transferHistoryImage.
		/// </summary>
		public unsafe VapiStatus transferHistoryResult(int systemId, ValueType productId, int storeConditionId, string pPath)
		{
			long product = (long)productId;
			IntPtr intPtr = Module1.sr(Module1.sp(), pPath);
			sbyte* pX = (sbyte*)intPtr.ToPointer();
			JalderiaStatus val = Module1.ze(this._uthis, systemId, product, storeConditionId, pX);
			Marshal.FreeHGlobal(intPtr);
			return new VapiStatus
			{
				val = (VapiStatus.Status)val
			};
		}
		public unsafe VapiStatus getStoreConditionNameList(int systemId, out VapiStoreConditionNameList rStoreConditionNameList)
		{
			rStoreConditionNameList = new VapiStoreConditionNameList();
			VapiStatus result = default(VapiStatus);
			AppStoreConditionNameList* ptr = rStoreConditionNameList.getPtr();
			result.val = (VapiStatus.Status)Module1.zd(this._uthis, systemId, ptr);
			return result;
		}
		public unsafe VapiStatus getStoreConditionInfo(int systemId, int storeConditionId, out VapiStoreConditionInfo rStoreConditionInfo)
		{
			rStoreConditionInfo = new VapiStoreConditionInfo();
			VapiStatus result = default(VapiStatus);
			AppStoreConditionInfo* ptr = rStoreConditionInfo.getPtr();
			result.val = (VapiStatus.Status)Module1.zc(this._uthis, systemId, storeConditionId, ptr);
			return result;
		}
		public unsafe VapiStatus clearHistory(int systemId, int storeConditionId)
		{
			VapiStatus vapiStatus = default(VapiStatus);
			vapiStatus.val = (VapiStatus.Status)Module1.za(this._uthis, systemId, storeConditionId);
			return vapiStatus;
		}
		/// <summary>
		/// Each branch drops the pointer and then calls the base Dispose with the same flag, even
		/// if the first step throws.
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
