using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Keyence.Ve.Interop
{
	public class VapiCommSystemControlService : VapiCommServiceCommonInterface
	{
		public enum SystemMode
		{
			MODE_RUNNING	  = 1,        // RUNNING MODE
			MODE_STOP	      = 2,        // STOP MODE
			MODE_REMOTE_CAPTURE = 3     // REMOTE CAPTURE MODE
		};

		public enum SettingDataType
		{
			ENVIRONMENT_SETTING       = 0x00000001,	// ENVIRONMENT SETTING
			ENV_SETTING_WITHOUT_ID_DATA	= 0x00000002,	// ENVIRONMENT SETTING except for setting ID data
			GLOBAL_VARIABLE			  = 0x00000004,	// GLOBAL VARIABLE
			INSPECT_SETTING			  = 0x00000008,	// INSPECTION
			REGISTERED_IMAGE	      = 0x00000010,	// Registered Image
			DICTIONARY				  = 0x00000020	// OCR dictionary
		};

		public class SystemInfo : IDisposable
		{
			/// <summary>
			/// Native block this object wraps; every property reads or writes it through fixed byte
			/// offsets, so it must not be used after Dispose.
			/// </summary>
			private unsafe AppCommSystemControlService.SystemInfo* _uthis;

			/// <summary>
			/// True when this object allocated the native block and must delete it; false when it
			/// only borrows a pointer owned elsewhere.
			/// </summary>
			private bool _bUnmageCreated;

			internal unsafe AppCommSystemControlService.SystemInfo* getPtr()
			{
				return _uthis;
			}

			public unsafe SystemInfo()
			{
				AppCommSystemControlService.SystemInfo* ptr;
				// Allocates the 52-byte native struct: mode at offset 0, setting id from offset 4,
				// login user name at offset 12 (33 bytes), version number at offset 48.
				AppCommSystemControlService.SystemInfo* ptr2 = (AppCommSystemControlService.SystemInfo*)(void*)Module1.@new(52u);
				bool check_flag = false;
				try
				{
					if (ptr2 != null)
					{
						// Initialises only the embedded setting id at offset 4; the other fields
						// keep whatever the allocation left until the controller fills them.
						Module1.wm((AppSettingId*)((byte*)ptr2 + 4));
						ptr = ptr2;
						check_flag = true;
					}
					else
					{
						ptr = null;
						check_flag = true;
					}
				}
				finally
				{
					// Releases the allocation only if initialising the setting id threw, so a
					// failed construction leaves no native block behind.
					if (!check_flag)
					{
						Module1.delete((void*)ptr2);
					}
				}
				_uthis = ptr;
				_bUnmageCreated = true;
			}

			/// <summary>
			/// Wraps an existing native struct without taking ownership; call setUnmanageCreated to
			/// make Dispose delete it.
			/// </summary>
			internal unsafe SystemInfo(AppCommSystemControlService.SystemInfo* uthis)
			{
				_uthis = uthis;
				_bUnmageCreated = false;
			}

			internal void setUnmanageCreated()
			{
				_bUnmageCreated = true;
			}

			private void freeMemory()
			{
				onhandleFreeMemory();
			}

			private unsafe void onhandleFreeMemory()
			{
				// Only an owned block is deleted; a borrowed pointer is just forgotten so the
				// owner can free it.
				if (_bUnmageCreated)
				{
					Module1.delete((void*)_uthis);
					_uthis = null;
				}
				else
				{
					_uthis = null;
				}
			}

			public unsafe int currentMode
			{
				get
				{
					return *(int*)_uthis;
				}
				set
				{
					*(int*)_uthis = value;
				}
			}

			/// <summary>
			/// Returns a view over the setting id inside this block, so it is valid only while this
			/// SystemInfo is not disposed.
			/// </summary>
			public unsafe VapiSettingId currentSettingId => new VapiSettingId((AppSettingId*)((byte*)_uthis + 4));

			public unsafe string currentLoginUserName
			{
				get
				{
					return Marshal.PtrToStringAnsi((IntPtr)(void*)((byte*)_uthis + 12));
				}
				set
				{
					sbyte* ptr = (sbyte*)Marshal.StringToHGlobalAnsi(value).ToPointer();
					sbyte* ptr2 = ptr;
					if (*ptr != 0)
					{
						do
						{
							checked
							{
								ptr2++;
							}
						}
						while (*ptr2 != 0);
					}
					// Length in bytes of the ANSI-converted name, counted up to its terminator; an
					// empty string gives 0.
					int num = checked((int)unchecked((long)ptr2 - (long)ptr));
					// The name field holds 33 bytes including the terminator, so at most 32
					// characters fit; longer names throw before anything is copied, and the
					// temporary ANSI buffer is freed first.
					if (33 <= num)
					{
						Marshal.FreeHGlobal((IntPtr)(void*)ptr);
						throw new IndexOutOfRangeException();
					}
					// Copies into the fixed 33-byte field at offset 12 of the native struct; the
					// length check above keeps the terminator inside that field.
					Module1.strncpy_s((sbyte*)((byte*)_uthis + 12), 33u, ptr, uint.MaxValue);
					Marshal.FreeHGlobal((IntPtr)(void*)ptr);
				}
			}

			public unsafe int versionNo
			{
				get
				{
					return *(int*)((byte*)_uthis + 48);
				}
				set
				{
					*(int*)((byte*)_uthis + 48) = value;
				}
			}

			/// <summary>
			/// Both branches free the same way; there is no finalizer, so a SystemInfo that is
			/// never disposed leaks its owned block.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose(bool bDisposing)
			{
				if (bDisposing)
				{
					onhandleFreeMemory();
					return;
				}
				onhandleFreeMemory();
			}

			public void Dispose()
			{
				Dispose(bDisposing: true);
				GC.SuppressFinalize(this);
			}
		}

		public enum CallbackEventType
		{
			CALLBACK_REQUEST_CHANGE_SYSTEM_MODE = 0, // Processing request the change in system mode
			CALLBACK_REQUEST_LOAD_SETTING = 1 // Processing request load of the setting
		};

		private unsafe AppCommSystemControlService* _uthis;

		private bool _bUnmageCreated;

		private static VapiCommSystemControlService _it;

		public static VapiCommSystemControlServiceCallbackFuncDelegate callBackFunc;

		internal unsafe AppCommSystemControlService* getPtr()
		{
			return _uthis;
		}

		public unsafe VapiCommSystemControlService()
		{
			bool check_flag = false;
			try
			{
				// The native service object is obtained, not allocated here, and this wrapper
				// never deletes it: releasing only drops the pointer.
				_uthis = Module1.adu();
				_bUnmageCreated = true;
				check_flag = true;
			}
			finally
			{
				// If obtaining the native object threw, the base part is disposed so the
				// half-built wrapper holds nothing.
				if (!check_flag)
				{
					base.Dispose(true);
				}
			}
		}

		internal unsafe VapiCommSystemControlService(AppCommSystemControlService* uthis)
		{
			bool check_flag = false;
			try
			{
				_uthis = uthis;
				_bUnmageCreated = false;
				check_flag = true;
			}
			finally
			{
				if (!check_flag)
				{
					base.Dispose(true);
				}
			}
		}

		internal void setUnmanageCreated()
		{
			_bUnmageCreated = true;
		}

		private void freeMemory()
		{
			onhandleFreeMemory();
		}

		private unsafe void onhandleFreeMemory()
		{
			// Both branches only clear the pointer; the native service object stays alive whatever
			// the ownership flag says.
			if (_bUnmageCreated)
			{
				_uthis = null;
			}
			else
			{
				_uthis = null;
			}
		}

		/// <summary>
		/// Lazily creates one shared instance; the null check is not locked, so two threads calling
		/// this at once can each create one.
		/// </summary>
		public static VapiCommSystemControlService getInstance()
		{
			if (_it == null)
			{
				_it = new VapiCommSystemControlService();
			}
			return _it;
		}

		public delegate void VapiCommSystemControlServiceCallbackFuncDelegate(int systemId, CallbackEventType eventType, VapiStatus status);

		/// <summary>
		/// Runs the registered delegate on a thread-pool thread so the native caller is not
		/// blocked; callBackFunc must be set before any event arrives.
		/// </summary>
		public void callbackHandler(int systemId, CallbackEventType eventType, VapiStatus status)
		{
			AsyncCallback asyncCallback = callbackHandlerFinished;
			callBackFunc.BeginInvoke(systemId, eventType, status, asyncCallback, null);
		}

		/// <summary>
		/// EndInvoke completes the asynchronous call and rethrows any exception the delegate threw
		/// on its worker thread.
		/// </summary>
		public static void callbackHandlerFinished(IAsyncResult ar)
		{
			((VapiCommSystemControlServiceCallbackFuncDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)(object)ar).AsyncDelegate).EndInvoke(ar);
		}

		public unsafe void removeCallback()
		{
			// Unregisters on the native side first, then clears the delegate, so no later event
			// finds callBackFunc null.
			Module1.ads(_uthis);
			callBackFunc = null;
		}

		//
		//  Function: requestChangeSystemMode
		//  Overview : Sends a request to change to running mode or stop mode
		//  Parameters:  Int32            systemId       [IN]  system identifier
		//                 SystemMode       systemMode        [IN]  System mode
		//  Return Value: AppStatus. EN_OK when successful, otherwise VAPI_ERROR
		//
		public unsafe VapiStatus requestChangeSystemMode(int systemId, SystemMode systemMode)
		{
			int num = (int)systemMode;
			VapiStatus result = default(VapiStatus);
			result.val = (VapiStatus.Status)Module1.adr(_uthis, systemId, num);
			int[] array = new int[0];
			return result;
		}

		//
		//  Function: getCurrentSystemInfo
		//  Overview : Gets system information
		//  Parameters:  Int32          systemId       [IN]  system identifier
		//           SystemInfo    pSystemInfo    [OUT] current information
		//  Return Value: AppStatus. EN_OK when successful, otherwise VAPI_ERROR
		//
		public unsafe VapiStatus getCurrentSystemInfo(int systemId, out SystemInfo pSystemInfo)
		{
			// The result object is handed out before the call, so the caller receives it even on
			// an error status and owns disposing it.
			SystemInfo systemInfo2 = new SystemInfo();
			pSystemInfo = systemInfo2;
			AppCommSystemControlService.SystemInfo* ptr = systemInfo2.getPtr();
			VapiStatus result = default(VapiStatus);
			result.val = (VapiStatus.Status)Module1.adq(_uthis, systemId, ptr);
			int[] array = new int[0];
			return result;
		}

		//
		//  Function: getControllerVersion
		//  Overview : In order to gain the version of a controller
		//  Parameters:  int         systemId       [IN]  system identifier
		//           VersionInfo   pVersion       [OUT] "Version"
		//  Return Value: AppStatus. EN_OK when successful, otherwise VAPI_ERROR
		//
		public unsafe VapiStatus getControllerVersion(int systemId, out VapiVersionInfo pVersion)
		{
			// As with system info, the version object is returned whatever status the controller
			// reports.
			VapiVersionInfo vapiVersionInfo2 = new VapiVersionInfo();
			pVersion = vapiVersionInfo2;
			AppVersionInfo* ptr = vapiVersionInfo2.getPtr();
			VapiStatus result = default(VapiStatus);
			result.val = (VapiStatus.Status)Module1.ado(_uthis, systemId, ptr);
			int[] array = new int[0];
			return result;
		}

		//
		//  Function: requestLoadSetting
		//  Overview : Sends a request to load specification of data indicated in the setting number file specified program specified position. (During stop mode)
		//  Parameters:  Int32          systemId         [IN]  system identifier
		//                 SettingDataType settingDataType   [IN]  Setting data type, see description in Vapi.h
		//                 VapiSettingId settingId (ENV_SETTING_WITHOUT_ID_DATA - optional)	[IN]  Setting number file
		//                 bool         bSettingIdChange (GLOBAL_VARIABLE, INSPECT_SETTING, REGISTERED_IMAGE; optional)	[IN]  With whether to change setting number file
		//  Return Value: AppStatus. EN_OK when successful, otherwise VAPI_ERROR
		//
		//  Note : It can become error though it is executable.
		// Because an editing process may be performed during guide object display. 
		// When sended (inputted) person calling this function must add an error process appropriately.
		//
		public unsafe VapiStatus requestLoadSetting(int systemId, int settingDataType, VapiSettingId pSettingId, [MarshalAs(UnmanagedType.U1)] bool bSettingIdChange)
		{
			// A null setting id passes a null pointer, which the overview allows for types that do
			// not need one, such as ENV_SETTING_WITHOUT_ID_DATA.
			AppSettingId* ptr = null;
			if (pSettingId != null)
			{
				ptr = pSettingId.getPtr();
			}
			VapiStatus result = default(VapiStatus);
			// The flag is sent as 1 or 0 because the native call takes an integer, not a managed
			// bool.
			result.val = (VapiStatus.Status)Module1.adp(_uthis, systemId, settingDataType, ptr, bSettingIdChange ? 1 : 0);
			int[] array = new int[0];
			return result;
		}

		//
		//  Function: getResourceMeterInfo
		//  Overview : Gets the utilization rate of resources (Memory, SDRAM, Camera I/F circuit) of the controller
		//  Parameters:  Int32         systemId       [IN]  system identifier
		//                 ResourceMeterInfo pResourceMeterInfo [OUT] The data about the resource meter
		//  Return Value: AppStatus. EN_OK when successful, otherwise VAPI_ERROR
		//
		public unsafe VapiStatus getResourceMeterInfo(int systemId, out VapiResourceMeterInfo pResourceMeterInfo)
		{
			VapiResourceMeterInfo vapiResourceMeterInfo2 = new VapiResourceMeterInfo();
			pResourceMeterInfo = vapiResourceMeterInfo2;
			AppResourceMeterInfo* ptr = vapiResourceMeterInfo2.getPtr();
			VapiStatus result = default(VapiStatus);
			result.val = (VapiStatus.Status)Module1.adn(_uthis, systemId, ptr);
			int[] array = new int[0];
			return result;
		}

		//
		// Function : getActivationInfo
		// Overview : Acquires activation information of a customer software.
		// Parameters:  Int32 systemId                 [IN]  system identifier
		//                  ApplicationId applicationId  [IN]  Corresponding application
		//                  Out SoftwareActivationInfo pActivationInfo    [OUT] Activation information of a customer software
		// Return Value : AppStatus. EN_OK when successful, otherwise VAPI_ERROR
		//
		public unsafe VapiStatus getActivationInfo(int systemId, VapiSoftwareActivationInfo.ApplicationId applicationId, out VapiSoftwareActivationInfo pActivationInfo)
		{
			VapiSoftwareActivationInfo vapiSoftwareActivationInfo2 = new VapiSoftwareActivationInfo();
			pActivationInfo = vapiSoftwareActivationInfo2;
			AppSoftwareActivationInfo* ptr = vapiSoftwareActivationInfo2.getPtr();
			VapiStatus result = default(VapiStatus);
			result.val = (VapiStatus.Status)Module1.adm(_uthis, systemId, (int)applicationId, ptr);
			int[] array = new int[0];
			return result;
		}

		//
		// Function : setActivationInfo
		// Overview : Generates activation.
		// Parameters:  Int32 systemId                 [IN]  system identifier
		//                  ApplicationId applicationId  [IN]  Corresponding application
		//                  SoftwareActivationInfo pActivationInfo    [IN]  Activation information(Only a key code is valid)
		// Return Value : AppStatus. EN_OK when successful, otherwise VAPI_ERROR
		//
		public unsafe VapiStatus setActivationInfo(int systemId, VapiSoftwareActivationInfo.ApplicationId applicationId, ref VapiSoftwareActivationInfo pActivationInfo)
		{
			VapiStatus result = default(VapiStatus);
			// The caller's existing object is passed straight through; only its key code is read.
			AppSoftwareActivationInfo* ptr = pActivationInfo.getPtr();
			result.val = (VapiStatus.Status)Module1.adl(_uthis, systemId, (int)applicationId, ptr);
			int[] array = new int[0];
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				// The base part is disposed in finally so it is released even if dropping the
				// native pointer throws.
				try
				{
					onhandleFreeMemory();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
				onhandleFreeMemory();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
